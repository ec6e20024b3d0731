/*
 * Sets the connection settings from con and asks for a connection; any failure disconnects and
 * throws S_Excepcion without the original error.
 */
using Util;

namespace TalteTec
{
    public class BD_Conectar
    {
        public void Conectar(Obj_Conectar con)
        {
            try
            {
                S_ConexionBD.setConnectionStringBuilder(con);
                if (S_ConexionBD.getConexion() != null)
                {
                }
            }
            catch
            {
                S_ConexionBD.Desconectar();
                throw new S_Excepcion();
            }
        }
    }
}
