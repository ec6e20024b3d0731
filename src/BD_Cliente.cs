/*
 * Reads client, client-contact, consumption-point, permission and gramaje data into DataTables,
 * and replaces the gramaje set of one client and point inside one transaction. The three search
 * methods follow one pattern. A search value and column name become either a LIKE over a fixed
 * column list or a LIKE on one bracketed column. A vigente filter and caller-supplied SQL are
 * appended after an always-true WHERE, and the command is handed to
 * S_ConsultasGenericas.Consultas_2_Dimensiones_DT to run. The query methods take their connection
 * from S_ConexionBD.getConexion, while setGramajesCliente opens, uses and closes its own.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Util;

namespace TalteTec
{
    public class BD_Cliente
    {
        /// <summary>
        /// Searches the getClientes view. With columna "Cualquiera" the value is matched anywhere
        /// in seven text columns. Otherwise it is matched with LIKE against the one named column,
        /// so the caller must supply its own % wildcards for a partial match there. filtroAdicional
        /// is appended verbatim after the other conditions, so it must be SQL that can follow a
        /// WHERE list, such as " and ..." or an order by; a null appends nothing.
        /// </summary>
        public DataTable getClientes(String filtroValor, String columna, Boolean vigentes, String filtroAdicional)
        {
            // A null search value becomes an empty string, so in the single-column case @filtro is
            // sent as "" and LIKE '' matches only empty values.
            String valorBuscado = filtroValor ?? "";
            if (columna.Equals("Cualquiera"))
            {
                // Wraps the value in % wildcards, so "ana" becomes "%ana%". A null value
                // concatenates as empty and yields "%%", which matches every non-null text in
                // those columns.
                valorBuscado = "%" + filtroValor + "%";
                // From here on, filtroValor holds the SQL fragment; the search text itself travels
                // only in valorBuscado.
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
                // Closing brackets in the column name are doubled so it stays one quoted
                // identifier: "a]b" becomes [a]]b]. A column name the view lacks makes the query
                // fail when it runs.
                filtroValor = " and [" + columna.Replace("]", "]]") + "] like @filtro";
            }

            String filtrarVigencia = "";
            if (vigentes)
            {
                filtrarVigencia = " and vigente=1 ";
            }

            SqlCommand cmd = new SqlCommand();
            cmd.Connection = S_ConexionBD.getConexion();
            // The WHERE starts with a column compared with itself, so every fragment can begin
            // with "and" whether or not any other condition is present. Fragments are joined in
            // the order vigencia, search, filtroAdicional.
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
                                      + " Vigente "
                                      + " from getClientes where [Código Cliente]=[Código Cliente]"
                                      + filtrarVigencia + filtroValor + filtroAdicional;
            // One parameter serves every LIKE in the fragment, and AddWithValue types it from the
            // string in valorBuscado.
            cmd.Parameters.AddWithValue("@filtro", valorBuscado);

            return new S_ConsultasGenericas().Consultas_2_Dimensiones_DT(cmd);
        }

        /// <summary>
        /// Returns the getClientes rows whose code equals codCliente.CodCliente, with the same
        /// columns as the search. The parameter type is inferred from the property's runtime value.
        /// </summary>
        public DataTable getDetalleCliente(Obj_Cliente codCliente)
        {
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
                                      + " Vigente "
                                      + " from getClientes where [Código Cliente]=@codCliente";
            cmd.Parameters.AddWithValue("@codCliente", codCliente.CodCliente);

            return new S_ConsultasGenericas().Consultas_2_Dimensiones_DT(cmd);
        }

        /// <summary>
        /// Uses the same search pattern as getClientes over getClienteContacto, which returns
        /// client columns alongside contact columns. The "Cualquiera" list covers every returned
        /// column, so a number can match a code, a phone or the price factor. The vigentes flag
        /// tests the client's Vigente column, not [Contacto Vigente]. Conditions are appended in
        /// the order search, vigencia, filtroAdicional.
        /// </summary>
        public DataTable getClienteContacto(String filtroValor, String columna, Boolean vigentes, String filtroAdicional)
        {
            String valorBuscado = filtroValor ?? "";
            if (columna.Equals("Cualquiera"))
            {
                valorBuscado = "%" + filtroValor + "%";
                filtroValor = " and ([Código Cliente] like @filtro or "
                + " [Razón Social] like @filtro or "
                + " Giro like @filtro or "
                + " [Nombre Fantasía] like @filtro or "
                + " Rut like @filtro or "
                + " [Dirección Facturación] like @filtro or "
                + " [Comuna Facturación] like @filtro or "
                + " [Ciudad Facturación] like @filtro or "
                + " Teléfono like @filtro or "
                + " Email like @filtro or "
                + " [Factor Precio] like @filtro or "
                + " Vigente like @filtro or "
                + " [Código Contacto] like @filtro or "
                + " [Nombre Contacto] like @filtro or "
                + " [Comuna Contacto] like @filtro or "
                + " [Dirección Contacto] like @filtro or "
                + " [Email Contacto] like @filtro or "
                + " [Fax Contacto] like @filtro or "
                + " [Teléfono1 Contacto] like @filtro or "
                + " [Teléfono2 Contacto] like @filtro or "
                + " [Contacto Vigente] like @filtro) ";
            }
            else
            {
                filtroValor = " and [" + columna.Replace("]", "]]") + "] like @filtro";
            }

            String vigencia="";
            if (vigentes)
            {
                vigencia = " and Vigente=1 ";
            }

            if (filtroAdicional == null) filtroAdicional = "";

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
                                      + " [Ciudad Facturación],  "
                                      + " Teléfono, "
                                      + " Email, "
                                      + " [Factor Precio], "
                                      + " Vigente, "
                                      + " [Código Contacto], "
                                      + " [Nombre Contacto], "
                                      + " [Comuna Contacto], "
                                      + " [Dirección Contacto], "
                                      + " [Email Contacto],  "
                                      + " [Fax Contacto], "
                                      + " [Teléfono1 Contacto], "
                                      + " [Teléfono2 Contacto], "
                                      + " [Contacto Vigente] "
                                      + " from dbo.getClienteContacto where [Código Cliente]=[Código Cliente] " + filtroValor + vigencia + filtroAdicional;
            cmd.Parameters.AddWithValue("@filtro", valorBuscado);

            return new S_ConsultasGenericas().Consultas_2_Dimensiones_DT(cmd);
        }

        /// <summary>
        /// Searches the getPuntosConsumo view with the same pattern, using [Código Punto] compared
        /// with itself as the base WHERE. [Razón Social Cliente] is returned but is not part of the
        /// "Cualquiera" search.
        /// </summary>
        public DataTable getPuntosConsumo(String filtroValor, String columna, Boolean vigentes, String filtroAdicional)
        {
            String valorBuscado = filtroValor ?? "";
            if (columna.Equals("Cualquiera"))
            {
                valorBuscado = "%" + filtroValor + "%";
                filtroValor = " and ([Código Punto] like @filtro or "
                        + " [Punto Consumo] like @filtro or "
                        + " Dirección like @filtro or "
                        + " Comuna like @filtro or "
                        + " Vigente like @filtro or "
                        + " [Código Cliente] like @filtro or "
                        + " Cliente like @filtro)";
            }
            else
            {
                filtroValor = " and [" + columna.Replace("]", "]]") + "] like @filtro";
            }

            if (filtroAdicional == null) filtroAdicional = "";

            String filtroVE = "";
            if (vigentes) filtroVE = " and vigente=1 ";

            SqlCommand cmd = new SqlCommand();
            cmd.Connection = S_ConexionBD.getConexion();
            cmd.CommandText = " select "
                                    + " [Código Punto], "
                                    + " [Punto Consumo], "
                                    + " Dirección, "
                                    + " Comuna, "
                                    + " Vigente, "
                                    + " [Código Cliente], "
                                    + " Cliente, "
                                    + " [Razón Social Cliente] "
                                    + " from getPuntosConsumo where [Código Punto]=[Código Punto] " + filtroVE + filtroValor + filtroAdicional;
            cmd.Parameters.AddWithValue("@filtro", valorBuscado);

            return new S_ConsultasGenericas().Consultas_2_Dimensiones_DT(cmd);
        }

        /// <summary>
        /// Lists client permissions from getPermisosCliente. A null cl drops the WHERE entirely and
        /// returns the permissions of every client; otherwise the code is sent as text, so 15
        /// becomes "15".
        /// </summary>
        public DataTable getPermisosCliente(Obj_Cliente cl)
        {
            String conCliente = "";
            if (cl != null) conCliente = "where [Código Cliente]=@codCliente";

            SqlCommand cmd = new SqlCommand();
            cmd.Connection = S_ConexionBD.getConexion();
            cmd.CommandText = "select "
            + "[Código Cliente], "
            + "[Cliente], "
            + "[Código Permiso], "
            + "[Permiso] "
            + "from dbo.getPermisosCliente " + conCliente;
            // The parameter is added only when the WHERE references it; the same null test guards
            // both steps.
            if (cl != null) cmd.Parameters.AddWithValue("@codCliente", cl.CodCliente.ToString());

            return new S_ConsultasGenericas().Consultas_2_Dimensiones_DT(cmd);
        }

        public DataTable getGramajesCliente(String filtroValor, String columna, String filtroAdicional, String orderBy)
        {
            // Delegates to ConsultaBD.BuscarCualquierColumna with the getGramajes view and [Código
            // Producto]. Filtering, column matching and ordering are left to that helper and the
            // arguments passed here.
            return ConsultaBD.BuscarCualquierColumna(columna, filtroValor, String.Empty, filtroAdicional, orderBy, "getGramajes", "[Código Producto]", false, S_ConexionBD.getConexion());
        }

        /// <summary>
        /// Replaces the gramaje rows of one client and consumption point with listaGramajes inside
        /// one transaction: the existing rows are deleted, then dbo.setGramajesCliente runs once
        /// per entry. Client and point are read from the first entry only, so every entry is
        /// expected to share them. An empty or null list fails after the transaction has started,
        /// is rolled back, and is reported as "Error al guardar los gramajes".
        /// </summary>
        internal void setGramajesCliente(List<Obj_Gramaje> listaGramajes)
        {
            SqlConnection cn = null;
            SqlTransaction transaction = null;

            try
            {
                cn = S_ConexionBD.getConexion();
                cn.Open();
                // The delete and all the inserts share this transaction, so a failure on any entry
                // restores the previous gramajes.
                transaction = cn.BeginTransaction();

                SqlCommand cmd = new SqlCommand();
                cmd.Connection = cn;
                cmd.Transaction = transaction;
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = "delete from gramaje_cliente where cod_cliente=@COD_CLIENTE and cod_punto=@COD_PUNTO";
                cmd.Parameters.Add("@COD_CLIENTE",SqlDbType.Decimal).Value = listaGramajes[0].CodCliente;
                cmd.Parameters.Add("@COD_PUNTO", SqlDbType.Decimal).Value = listaGramajes[0].CodPunto;
                cmd.ExecuteNonQuery();

                // The same command object is reused: its parameters are cleared and it is switched
                // to a stored procedure, keeping the connection and the transaction.
                cmd.Parameters.Clear();
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "dbo.setGramajesCliente";
                cmd.Parameters.Add("@COD_CLIENTE", SqlDbType.Decimal).Value = listaGramajes[0].CodCliente;
                cmd.Parameters.Add("@COD_PUNTO", SqlDbType.Decimal).Value = listaGramajes[0].CodPunto;
                // Product, quantity, unit and fixed-ration flag are declared once without values
                // and filled for each entry in the loop.
                cmd.Parameters.Add("@COD_PRODUCTO", SqlDbType.Decimal);
                cmd.Parameters.Add("@CANTIDAD", SqlDbType.Decimal);
                cmd.Parameters.Add("@UNIDAD_MEDIDA", SqlDbType.VarChar);
                cmd.Parameters.Add("@FIJAR_PESO_RACION", SqlDbType.Bit);

                foreach (Obj_Gramaje g in listaGramajes)
                {
                    cmd.Parameters["@COD_PRODUCTO"].Value=g.CodProducto;
                    cmd.Parameters["@CANTIDAD"].Value=g.Cantidad;
                    cmd.Parameters["@UNIDAD_MEDIDA"].Value=g.UnidadMedida;
                    cmd.Parameters["@FIJAR_PESO_RACION"].Value = g.FijarPesoRacion;

                    cmd.ExecuteNonQuery();
                }

                transaction.Commit();
            }
            catch (SqlException e)
            {
                // transaction is still null if Open or BeginTransaction failed, so Rollback may
                // throw; the empty catch keeps that from replacing the original error.
                try{transaction.Rollback();}catch{}

                Console.WriteLine(e.Message);

                // 2627 is SQL Server's unique-key violation and is reported as an existing
                // gramaje. 50000 is the number given to errors raised with ad hoc message text,
                // and that text is passed on unchanged. In every branch the SqlException is kept
                // as the inner exception.
                if (e.Number == 2627)
                    throw new Exception("El gramaje ya existe!", e);
                else if (e.Number == 50000)
                    throw new Exception(e.Message, e);
                else
                    throw new Exception("Error al guardar los gramajes", e);
            }
            catch (Exception e)
            {
                // Non-SQL failures, such as the index error from an empty list or the null
                // reference from a null list, are rolled back the same way and reported with the
                // generic message.
                try { transaction.Rollback(); }
                catch { }

                Console.WriteLine(e.Message);
                throw new Exception("Error al guardar los gramajes", e);
            }
            finally
            {
                // Closing in finally releases the connection whether the save committed, rolled
                // back or threw.
                if (cn != null) cn.Close();
            }
        }
    }
}
