/*
 * Holds the settings needed to open a database connection: user name, password, server and
 * database name. Each setter rejects empty text and stores the value with every single quote
 * doubled, so the getters return already-escaped text. The user name, password and database name
 * are also capped at 30 characters. A property that has never been set reads as null.
 */
using System;
using System.Windows.Forms;
using Util;

namespace TalteTec
{
    ///<summary>Clase para la conexión, almacenará todos los datos de conexión</summary>
    public class Obj_Conectar
    {
        #region Atributos
            /// <summary>
            /// These backing fields start null and are filled only through the property setters
            /// below.
            /// </summary>
            string nombre_usuario;
            string contrasena;
            string server;
            string baseDatos;
        #endregion

        #region Propiedades
            public string Nombre_Usuario
            {
                get
                {
                    return this.nombre_usuario;
                }
                set
                {
                    // The 30-character limit is checked before quotes are doubled, so a stored
                    // value can be longer than 30: "O'Brien" (7 characters) is stored as
                    // "O''Brien" (8).
                    if (value == null | value.Equals("")) throw new S_Excepcion("E", "El nombre de usuario no debe estar vacío");
                    if (value.Length > 30) throw new S_Excepcion("E", "El nombre de usuario no puede tener más de 30 caracteres");

                    this.nombre_usuario = value.Replace("'", "''");
                }
            }

            public string Contrasena
            {
                get
                {
                    return this.contrasena;
                }
                set
                {
                    if (value == null | value.Equals("")) throw new S_Excepcion("E", "La contraseña no debe estar vacía");
                    if (value.Length > 30) throw new S_Excepcion("E", "La contraseña no puede tener más de 30 caracteres");
                        
                    // Doubling single quotes is the SQL string-literal escape; the getter returns
                    // the doubled form, not the text the caller passed in.
                    this.contrasena = value.Replace("'", "''");
                }
            }

            public string Servidor
            {
                get
                {
                    return this.server;
                }
                set
                {
                    if (value == null | value.Equals("")) throw new S_Excepcion("E", "El nombre o dirección IP del servidor no debe estar vacío");
                    // The stored server always ends with "\SQLEXPRESS,1433". For example, "srv"
                    // becomes "srv\SQLEXPRESS,1433", so callers pass only the host name or IP.
                    this.server = value.Replace("'", "''") + "\\SQLEXPRESS,1433";
                }
            }

            public string Base_Datos
            {
                get
                {
                    return this.baseDatos;
                }
                set
                {
                    if (value == null | value.Equals("")) throw new S_Excepcion("E", "El nombre de la base de datos no debe estar vacío");
                    if (value.Length > 30) throw new S_Excepcion("E", "El nombre de la base de datos no puede tener más de 30 caracteres");

                    this.baseDatos = value.Replace("'", "''");
                }
            }
        #endregion
    }
}
