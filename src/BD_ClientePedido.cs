/*
 * Adds two operations to the client data access. One search also returns the Password column; the
 * other method stores the value produced by S_Cifrado.Encriptar as a client's password. The search
 * builds its SQL the same way as getClientes, and the update runs on its own opened connection
 * without a transaction.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Util;

namespace TalteTec
{
    public class BD_ClientePedido:BD_Cliente
    {
        /// <summary>
        /// Applies the same filters and fragment order as getClientes, reading dbo.getClientes and
        /// including Password among the returned columns.
        /// </summary>
        internal DataTable getClientesconPassword(String filtroValor, String columna, Boolean vigentes, String filtroAdicional)
        {
            String valorBuscado = filtroValor ?? "";
            if (columna.Equals("Cualquiera"))
            {
                valorBuscado = "%" + filtroValor + "%";
                filtroValor = " and ([Código Cliente] like @filtro or "
                +" [Razón Social] like @filtro or "
                +" Giro like @filtro or "
                +" [Nombre Fantasía] like @filtro or "
                +" Rut like @filtro or "
                +" [Dirección Facturación] like @filtro or "
                +" Email like @filtro) ";
            }
            else
            {
                filtroValor = " and [" + columna.Replace("]", "]]") + "] like @filtro";
            }

            String filtrarVigencia = "";
            if (vigentes)
            {
                filtrarVigencia = " and vigente=1 ";
            }

            SqlCommand cmd = new SqlCommand();
            cmd.Connection = S_ConexionBD.getConexion();
            cmd.CommandText = " select "
                                      + " [Código Cliente], "
                                      + " [Razón Social], "
                                      + " Giro, "
                                      + " [Nombre Fantasía], "
                                      + " Rut, "
                                      + " [Dirección Facturación], "
                                      + " [Comuna Facturación], "
                                      + " [Ciudad Facturación], "
                                      + " Teléfono, "
                                      + " Email, "
                                      + " [Factor Precio], "
                                      + " Password, "
                                      + " Vigente "
                                      + " from dbo.getClientes where [Código Cliente]=[Código Cliente]"
                                      + filtrarVigencia + filtroValor + filtroAdicional;
            cmd.Parameters.AddWithValue("@filtro", valorBuscado);

            return new S_ConsultasGenericas().Consultas_2_Dimensiones_DT(cmd);
        }

        /// <summary>
        /// Overwrites the password of the cliente row whose cod_cliente equals cl.CodCliente with
        /// the output of Encriptar applied to cl.Contraseña. A code that matches no row updates
        /// nothing and raises no error. Any exception, including one from Encriptar or a null cl,
        /// is wrapped as "Error al cifrar la contraseña".
        /// </summary>
        internal void cifrarContraseña(Obj_ClientePedido cl)
        {
            SqlConnection cn=null;

            try
            {
                cn = S_ConexionBD.getConexion();
                cn.Open();

                SqlCommand cmd = new SqlCommand();
                cmd.Connection = cn;
                cmd.CommandText = "update cliente set password=@password where cod_cliente=@codCliente";
                cmd.Parameters.AddWithValue("@password", new S_Cifrado().Encriptar(cl.Contraseña));
                cmd.Parameters.AddWithValue("@codCliente", cl.CodCliente);

                cmd.ExecuteNonQuery();
            }
            catch (Exception ex) { throw new Exception("Error al cifrar la contraseña", ex); }
            finally
            {
                // The connection is closed whether or not the update succeeded.
                if (cn != null) cn.Close();
            }
        }
    }
}
