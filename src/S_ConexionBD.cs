/*
 * Keeps one connection string and one SqlConnection in static fields shared by the whole
 * application. setConnectionStringBuilder and setConnectionString first drop any existing
 * connection, then store a new string. getConexion creates the connection on first use, opens and
 * closes it once to check the login, and returns it closed, so callers open it themselves.
 */
#region

using System.Data.SqlClient;
using Util;

#endregion

namespace TalteTec
{
    /// <summary>
    /// Conexión al servidor (DaldeTec)
    /// </summary>
    public static class S_ConexionBD
    {
        private static string StringConexion = null;
        private static SqlConnection ConexionSQL = null;

        public static void setConnectionStringBuilder(Obj_Conectar c)
        {
            Desconectar();
            var conexion = new SqlConnectionStringBuilder
            {
                DataSource = c.Servidor,
                InitialCatalog = c.Base_Datos,
                UserID = c.Nombre_Usuario,
                Password = c.Contrasena
            };
            StringConexion = conexion.ConnectionString;
        }

        /// <summary>
        /// The password argument overrides any password already present in cadena.
        /// </summary>
        public static void setConnectionString(string cadena, string password)
        {
            Desconectar();
            var conexion = new SqlConnectionStringBuilder {ConnectionString = cadena, Password = password};
            StringConexion = conexion.ConnectionString;
        }

        public static SqlConnection getConexion()
        {
            // Without a stored string nothing is created and the field is returned as it stands;
            // once created, the same connection is returned until Desconectar clears it.
            if (StringConexion != null)
            {
                if (ConexionSQL == null)
                {
                    try
                    {
                        ConexionSQL = new SqlConnection(StringConexion);
                        ConexionSQL.Open();
                        ConexionSQL.Close();
                    }
                    catch (SqlException)
                    {
                        // A failed check clears both fields, so the connection string must be set
                        // again before retrying.
                        ConexionSQL = null;
                        StringConexion = null;
                        throw new S_Excepcion("E", "Error al conectar, verifique su nombre de usuario y contraseña");
                    }
                    catch
                    {
                        ConexionSQL = null;
                        StringConexion = null;
                        throw new S_Excepcion("E", "Error al conectar, verifique su nombre de usuario y contraseña");
                    }
                }
            }
            return ConexionSQL;
        }

        /// <summary>
        /// Clears the string first, so getConexion will not rebuild a connection from it.
        /// </summary>
        public static void Desconectar()
        {
            try
            {
                StringConexion = null;
                if (ConexionSQL != null)
                    ConexionSQL.Dispose();
                ConexionSQL = null;
            }
            catch
            {
                new S_Excepcion("E", "Error al desconectar del servidor");
            }
        }
    }
}
