/*
 * Holds a single permission text with the same DBNull conventions used in Obj_GuiaDespacho: unset,
 * null, "null" or DBNull.Value all read back as DBNull.Value.
 */
using System;
using System.Data.SqlClient;
using Util;

namespace TalteTec
{
    public class Obj_Util
    {
        #region Atributos
        private Object PERMISO = null;
        #endregion

        #region Propiedades
        public Object Permiso
        {

            #region Obtenemos el permiso de la ent comercio
            get
            {
                if (PERMISO == null)
                    return DBNull.Value;
                else
                    return PERMISO;
            }
            #endregion

            #region Definimos el permiso de la ent comercio
            set
            {
                Int32 LARGO_MAXIMO = 100;

                // Null, the text "null" and DBNull.Value all clear the field. After that, "" is
                // rejected, and other text is limited to 100 characters counted before Trim.
                if (value == null)
                    PERMISO = DBNull.Value;

                else if (value.Equals("null") | value == DBNull.Value)
                    PERMISO = DBNull.Value;
                else
                {
                    if (value.Equals(""))
                        throw new S_Excepcion("E", "El permiso no puede estar vacío.");

                    if (value.ToString().Length > LARGO_MAXIMO)
                        throw new S_Excepcion("E", "El permiso no puede tener más de " + LARGO_MAXIMO.ToString() + " carácteres");

                    PERMISO = value.ToString().Trim();
                }
            }
            #endregion
        }
        #endregion
    }
}
