/*
 * Reads product, input, price, recipe, technical detail and format data, and saves preferred
 * formats and client-specific (NOCC) products. Most readers follow one pattern: they double the
 * quotes, build a LIKE filter on one column or on all listed columns for "Cualquiera", optionally
 * add Vigente=1 and top 200, append a raw extra fragment, and pass the SQL text to
 * S_ConsultasGenericas. The readers for finished products, formats and preferred formats delegate
 * instead to ConsultaBD.BuscarCualquierColumna, giving it the view, its key column and the name of
 * a validity column. setFormatoPreferido saves a list in one transaction. The NOCC writers save
 * one product or every row of a table shaped by getDTProductosNOCC.
 */
using System;
using Util;

using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace TalteTec
{
    public class BD_Producto
    {
        /// <summary>
        /// Returns inputs from getProductoInsumo. Here the Vigente condition is appended before the
        /// column filter. Without an order by in the extra fragment, which 200 rows top 200 returns
        /// is chosen by the server.
        /// </summary>
        internal DataTable getProductoInsumo(string filtroValor, string columna, bool vigente, string filtroAdicional, bool primeros200)
        {
            // Doubling quotes keeps the value inside its literal. A null value concatenates as
            // empty text, so "Cualquiera" with null becomes like '%%'.
            if (filtroValor != null) filtroValor = filtroValor.Replace("'", "''");
            columna = columna.Replace("]", "]]");
            if (columna.Equals("Cualquiera"))
                filtroValor = " and ([Código Insumo] like '%" + filtroValor + "%' or [Tipo Producto] like '%" + filtroValor + "%' or Insumo like '%" + filtroValor + "%' or Tamaño like '%" + filtroValor + "%' or [Unidad Medida] like '%" + filtroValor + "%' or Volumen like '%" + filtroValor + "%' or Merma like '%" + filtroValor + "%' or Vigente  like '%" + filtroValor + "%')";
            else
                filtroValor = " and [" + columna + "] like '" + filtroValor + "'";

            string filtroVigente = "";
            if (vigente)
                filtroVigente = " and Vigente=1";

            string prim200 = "";
            if (primeros200)
                prim200 = " top 200 ";

            // The extra fragment goes last, so it may carry further " and" conditions or an order
            // by.
            if (filtroAdicional == null) filtroAdicional = "";

            return new S_ConsultasGenericas().Consultas_2_Dimensiones_DT(S_ConexionBD.getConexion(), " select " + prim200 + " [Código Insumo],  [Tipo Producto],  Insumo,  Tamaño,  [Unidad Medida],  Volumen,  Merma,  [Código SubProducto],  SubProducto,  Vigente from getProductoInsumo where [Código Insumo]=[Código Insumo] "+filtroVigente +filtroValor+ filtroAdicional);
        }

        /// <summary>
        /// Returns input prices with their validity range from dbo.getPrecioInsumo. There is no
        /// Vigente option. The column filter is followed directly by the extra fragment.
        /// </summary>
        internal DataTable getPrecioInsumo(string filtroValor, string columna, string filtroAdicional, bool primeros200)
        {
            if (filtroValor != null) filtroValor = filtroValor.Replace("'", "''");
            columna = columna.Replace("]", "]]");
            if (columna.Equals("Cualquiera"))
                filtroValor = " and ([Código Insumo] like '%" + filtroValor + "%' or Insumo like '%" + filtroValor + "%' or Precio like '%" + filtroValor + "%' or [Fecha Desde] like '%" + filtroValor + "%' or [Fecha Hasta] like '%" + filtroValor + "%')";
            else
                filtroValor = " and [" + columna + "] like '" + filtroValor + "'";

            if (filtroAdicional == null) filtroAdicional = "";

            string prim200 = "";
            if (primeros200)
                prim200 = " top 200 ";

            return new S_ConsultasGenericas().Consultas_2_Dimensiones_DT(S_ConexionBD.getConexion(), " select " + prim200 + " [Código Insumo], Insumo, Precio, [Fecha Desde], [Fecha Hasta]  from dbo.getPrecioInsumo where [Código Insumo]=[Código Insumo] " + filtroValor + filtroAdicional);
        }


        /// <summary>
        /// Returns the technical specification lines of each input from dbo.getDetalleTecnico,
        /// using the same filter construction and optional top 200.
        /// </summary>
        internal DataTable getDetalleTecnico(string filtroValor, string columna, string filtroAdicional, bool primeros200)
        {
            if (filtroValor != null) filtroValor = filtroValor.Replace("'", "''");
            columna = columna.Replace("]", "]]");
            if (columna.Equals("Cualquiera"))
                filtroValor = " and ([Código Insumo] like '%" + filtroValor + "%' or [Código Especificación] like '%" + filtroValor + "%' or Cantidad  like '%" + filtroValor + "%' or Descripción like '%" + filtroValor + "%')";
            else
                filtroValor = " and [" + columna + "] like '" + filtroValor + "'";

            if (filtroAdicional == null) filtroAdicional = "";
            string prim200 = "";
            if (primeros200)
                prim200 = " top 200 ";

            return new S_ConsultasGenericas().Consultas_2_Dimensiones_DT(S_ConexionBD.getConexion(), " select " + prim200 + " [Código Insumo], [Código Especificación],  Descripción,  [Unidad Medida],  Cantidad  from dbo.getDetalleTecnico where [Código Insumo]=[Código Insumo] " + filtroValor + filtroAdicional);
        }


        /// <summary>
        /// Returns product classifications. Clasificación=Clasificación is the placeholder
        /// condition that lets each filter start with " and". No row limit is offered.
        /// </summary>
        internal DataTable getTipoProducto(string filtroValor, string columna, bool vigente, string filtroAdicional)
        {
            if (filtroValor != null) filtroValor = filtroValor.Replace("'", "''");
            columna = columna.Replace("]", "]]");
            if (columna.Equals("Cualquiera"))
                filtroValor = " and (Clasificación like '%" + filtroValor + "%' or Descripción like '%" + filtroValor + "%' or Vigente like '%" + filtroValor + "%')";
            else
                filtroValor = " and [" + columna + "] like '" + filtroValor + "'";

            string filtroVigente = "";
            if (vigente)
                filtroVigente = " and Vigente=1";

            if (filtroAdicional == null) filtroAdicional = "";

            return new S_ConsultasGenericas().Consultas_2_Dimensiones_DT(S_ConexionBD.getConexion(), " select [Código Clasificación], Clasificación, Descripción, Vigente  from getTipoProducto where Clasificación=Clasificación " + filtroVigente + filtroValor + filtroAdicional);

        }

        /// <summary>
        /// Passes the column name "Vigente", not a condition, and an empty string when validity is
        /// not requested. The filter values go to BuscarCualquierColumna unchanged, with
        /// getProductosTerminados as the view and "Código Producto" as the key column.
        /// </summary>
        internal DataTable getProductoTerminado(string filtroValor, string columna, bool vigente, string filtroAdicional, string orderBy, bool primeros200)
        {
            string filtroVigente = string.Empty;
            if (vigente)
                filtroVigente = "Vigente";

            return ConsultaBD.BuscarCualquierColumna(columna, filtroValor, filtroVigente, filtroAdicional, orderBy, "getProductosTerminados", "Código Producto", primeros200, S_ConexionBD.getConexion());
       }

        /// <summary>
        /// Returns recipe lines from Produccion.dbo.getReceta. The query runs between "execute as
        /// user" and "revert" in one batch, so it is read with that database user's permissions.
        /// </summary>
        internal DataTable getReceta(string filtroValor, string columna, string filtroAdicional, bool primeros200)
        {
            if (filtroValor != null) filtroValor = filtroValor.Replace("'", "''");
            columna = columna.Replace("]", "]]");
            if (columna.Equals("Cualquiera"))
                filtroValor = " and ([Código Insumo] like '%" + filtroValor + "%' or [Código Producto] like '%" + filtroValor + "%' or Insumo like '%" + filtroValor + "%' or [Tipo Insumo] like '%" + filtroValor + "%' or Cantidad like '%" + filtroValor + "%' or [Unidad Medida] like '%" + filtroValor + "%')";
            else
                filtroValor = " and [" + columna + "] like '" + filtroValor + "'";

            if (filtroAdicional == null) filtroAdicional = "";

            string prim200 = "";
            if (primeros200)
                prim200 = " top 200 ";

            return new S_ConsultasGenericas().Consultas_2_Dimensiones_DT(S_ConexionBD.getConexion(), " execute as user='usuario_consulta' " +
                "select " + prim200 + " [Código Producto]," +
                " [Código Material]," +
                " [Código Derivado]," +
                " Insumo," +
                " [Tipo Insumo]," +
                " Cantidad," +
                " [Unidad Medida]," +
                " [Observación] " +
                " from Produccion.dbo.getReceta where [Código Material]=[Código Material] " + filtroValor + filtroAdicional + "revert ");
        }

        /// <summary>
        /// Returns products available for a menu (minuta), including recipe weight, alternative
        /// type and price per kilo, with the same filter construction as the other readers.
        /// </summary>
        internal DataTable getProductosParaMinuta( string filtroValor, string columna, string filtroAdicional, bool primeros200)
        {
            if (filtroValor != null) filtroValor = filtroValor.Replace("'", "''");
            columna = columna.Replace("]", "]]");
            if (columna.Equals("Cualquiera"))
                filtroValor = " and ([Código Producto] like '%" + filtroValor + "%' or [Descripción] like '%" + filtroValor + "%' or [Tipo Alternativa] like '%" + filtroValor + "%' or [Precio x Kilo] like '%" + filtroValor + "%' )";
            else
                filtroValor = " and [" + columna + "] like '" + filtroValor + "'";

            if (filtroAdicional == null) filtroAdicional = "";

            string prim200 = "";
            if (primeros200)
                prim200 = " top 200 ";

            return new S_ConsultasGenericas().Consultas_2_Dimensiones_DT(S_ConexionBD.getConexion(), " select " + prim200 + "[Código Producto], [Descripción], [Peso Receta], [Unidad Medida], [Tipo Alternativa], [Peso Ración Tipo], [Precio x Kilo]  from dbo.getProductosParaMinuta where [Código Producto]=[Código Producto] " + filtroValor + filtroAdicional);
        }

        /// <summary>
        /// Returns the formats of one product. The product code is bound as a Decimal parameter,
        /// and only the optional Vigente condition is appended to the text.
        /// </summary>
        internal DataTable getProductoFormato(Obj_Producto codP, bool vigente)
        {
            string filtroVigente = "";
            if (vigente)
                filtroVigente = " and Vigente=1";

            SqlCommand comando = new SqlCommand();
            comando.Connection = S_ConexionBD.getConexion();
            comando.CommandText = "select [Código Formato], [Código Producto], Producto, Formato, [Tamaño], [Unidad Medida], [Tipo Formato], [Porciones x Envase], [Peso Volumétrico], [Peso Bruto], [Precio Lista], [Precio Lista Granel], Impuesto, Vigente from getProductoFormato where [Código Producto]=@codP" + filtroVigente;
            comando.Parameters.Add("@codP", SqlDbType.Decimal).Value = codP.CodProducto;

            return new S_ConsultasGenericas().Consultas_2_Dimensiones_DT(comando);
        }


        /// <summary>
        /// Searches formats through BuscarCualquierColumna over getProductoFormato, keyed by
        /// "Código Formato". The validity column is passed by name when requested.
        /// </summary>
        internal DataTable getProductoFormato(string filtroValor, string columna, bool vigente, string filtroAdicional,string orderBy, bool primeros200)
        {
            string filtroVigente = "";
            if (vigente)
                filtroVigente = "Vigente";

            return ConsultaBD.BuscarCualquierColumna(columna, filtroValor, filtroVigente, filtroAdicional, orderBy, "getProductoFormato", "Código Formato", primeros200, S_ConexionBD.getConexion());
        }

        /// <summary>
        /// Searches the getFormatoPreferido view. Its validity column name contains a space, so it
        /// is passed already in brackets.
        /// </summary>
        internal DataTable getProductoFormatoPreferido(string filtroValor, string columna, bool vigente, string filtroAdicional, string orderBy, bool primeros200)
        {
            string filtroVigente = "";
            if (vigente)
                filtroVigente = "[Formato Vigente]";

            return ConsultaBD.BuscarCualquierColumna(columna, filtroValor, filtroVigente, filtroAdicional, orderBy, "getFormatoPreferido", "Código Formato", primeros200, S_ConexionBD.getConexion());
        }

        /// <summary>
        /// Saves the preferred-format flags of each product in formatos for one client and point.
        /// Client and point are set once, and the three format values are reassigned per item. An
        /// empty list commits without any call. A failure in any item rolls back the whole list.
        /// </summary>
        internal void setFormatoPreferido(List<Obj_Producto> formatos, Obj_Cliente cl, Obj_PuntoConsumo pc)
        {
            SqlConnection conex = null;
            SqlTransaction tran = null;
            try
            {
                conex = S_ConexionBD.getConexion();
                conex.Open();
                tran = conex.BeginTransaction();
                SqlCommand comando = new SqlCommand();
                comando.Connection = conex;
                comando.Transaction = tran;

                comando.CommandType = CommandType.StoredProcedure;
                comando.CommandText = "setFormatoPreferido";
                comando.Parameters.Add("@COD_CLIENTE", SqlDbType.Decimal).Value = cl.CodCliente;
                comando.Parameters.Add("@COD_PUNTO", SqlDbType.Decimal).Value = pc.CodPunto;
                comando.Parameters.Add("@COD_FORMATO", SqlDbType.Decimal);
                comando.Parameters.Add("@FORMATO_PREFERIDO", SqlDbType.Bit);
                comando.Parameters.Add("@TODOS_PUNTOCONSUMO", SqlDbType.Bit);
                

                foreach (Obj_Producto p in formatos)
                {
                    comando.Parameters["@COD_FORMATO"].Value = p.CodFormato;
                    comando.Parameters["@FORMATO_PREFERIDO"].Value = p.FormatoPreferido;
                    comando.Parameters["@TODOS_PUNTOCONSUMO"].Value = p.FormatoPreferidoTodosPuntos;
                    
                    comando.ExecuteNonQuery();

                }
                tran.Commit();
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                // tran is null if Open or BeginTransaction failed. The empty catch swallows the
                // resulting error so the original exception is reported.
                try { tran.Rollback(); } catch { }
                Console.WriteLine(ex.Message);
                // 2627 is SQL Server's unique key violation number. 50000 is the number RAISERROR
                // uses for a message string, so that message from the procedure is passed on to
                // the user unchanged.
                if (ex.Number == 2627)
                    throw new Exception("El formato preferido ya existe!", ex);
                else if (ex.Number == 50000)
                    throw new Exception(ex.Message, ex);
                else
                    throw new Exception("Error al guardar el formato preferido", ex);
            }
            catch (Exception ex)
            {
                try { tran.Rollback(); } catch { }
                Console.WriteLine(ex.Message);

                throw new Exception("Error al guardar el formato preferido", ex);

            }
            finally
            {
                if (conex != null)
                    conex.Close();
            }
        }

        /// <summary>
        /// Calls the scalar function dbo.getPrecioGranel for one product and format, passing null
        /// for its last three arguments. The codes arrive as text and are converted to Decimal when
        /// the command runs. The single cell of the single result row is returned as text.
        /// </summary>
        internal string getPrecioGranel(string codProducto, string codFormato)
        {
            SqlCommand comando = new SqlCommand();
            comando.Connection = S_ConexionBD.getConexion();
            comando.CommandText = " select dbo.getPrecioGranel(@codP,@codF,null,null,null);";
            comando.Parameters.Add("@codP", SqlDbType.Decimal).Value = codProducto;
            comando.Parameters.Add("@codF", SqlDbType.Decimal).Value = codFormato;

            return new S_ConsultasGenericas().Consultas_2_Dimensiones_DT(comando).Rows[0][0].ToString();
        }

        /// <summary>
        /// Returns client-specific (NOCC) products. [Código Cliente]=[Código Cliente] is the
        /// placeholder condition that lets the filters start with " and".
        /// </summary>
        internal DataTable getProductosNOCC(string filtroValor, string columna, string filtroAdicional, bool primeros200)
        {
            if (filtroValor != null) filtroValor = filtroValor.Replace("'", "''");
            columna = columna.Replace("]", "]]");
            if (columna.Equals("Cualquiera"))
                filtroValor = " and ([Código Producto NOCC] like '%" + filtroValor + "%' or [Código Cliente] like '%" + filtroValor + "%' or [Producto NOCC] like '%" + filtroValor + "%' or [Precio Granel] like '%" + filtroValor + "%' or [Fecha] like '%" + filtroValor + "%'  )";
            else
                filtroValor = " and [" + columna + "] like '" + filtroValor + "'";

            if (filtroAdicional == null) filtroAdicional = "";

            string prim200 = "";
            if (primeros200)
                prim200 = " top 200 ";

            string sentencia = "select " + prim200 + "[Código Producto NOCC], [Código Cliente], [Producto NOCC], [Precio Granel], [Fecha]  from dbo.getProductosNOCC where [Código Cliente]=[Código Cliente] " + filtroValor + filtroAdicional;

            return new S_ConsultasGenericas().Consultas_2_Dimensiones_DT(S_ConexionBD.getConexion(), sentencia);
        }

        /// <summary>
        /// Saves one NOCC product through dbo.setProductoNOCC. There is no transaction, because
        /// only one statement runs. opcion is sent as its enum member name, and any failure is
        /// rethrown with a fixed message and the original as inner exception.
        /// </summary>
        internal void setProductoNOCC(Obj_Cliente cl, Obj_Producto p, Listados.Opciones opcion)
        {
            SqlConnection conex = null;
            try
            {
                conex = S_ConexionBD.getConexion();
                conex.Open();
                SqlCommand comando = new SqlCommand();
                comando.CommandText = "exec dbo.setProductoNOCC @codP,@codC,@prod,@pre,@op;";
                comando.Connection = conex;
                comando.Parameters.Add("@codP",SqlDbType.BigInt).Value=p.CodProductoNOCC;
                comando.Parameters.Add("@codC",SqlDbType.Int).Value=cl.CodCliente;
                comando.Parameters.Add("@prod",SqlDbType.VarChar).Value=p.ProductoNOCC;
                comando.Parameters.Add("@pre",SqlDbType.Decimal).Value=p.PrecioGranel;
                comando.Parameters.Add("@op",SqlDbType.VarChar).Value=opcion.ToString();

                comando.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw new Exception("Error al guardar el producto propio", ex);
            }
            finally
            {
                if (conex != null)
                    conex.Close();
            }

        }
        /// <summary>
        /// Saves every row of productos with one reused command and no transaction. If one row
        /// fails, the rows already executed stay saved and the remaining rows are skipped. The
        /// table must have the column names created by getDTProductosNOCC.
        /// </summary>
        internal void setProductoNOCC(DataTable productos)
        {
            SqlConnection conex = null;
            try
            {
                conex = S_ConexionBD.getConexion();
                conex.Open();
                SqlCommand comando = new SqlCommand();
                comando.CommandText = "exec dbo.setProductoNOCC @codP,@codC,@prod,@pre,@op;";
                comando.Connection = conex;
                comando.Parameters.Add("@codP", SqlDbType.BigInt);
                comando.Parameters.Add("@codC", SqlDbType.Int);
                comando.Parameters.Add("@prod", SqlDbType.VarChar);
                comando.Parameters.Add("@pre", SqlDbType.Decimal);
                comando.Parameters.Add("@op", SqlDbType.VarChar);

                foreach(DataRow fila in productos.Rows)
                {
                    // Row values are passed as stored. Conversion to BigInt, Int and Decimal
                    // happens at execution, so text that does not parse ends the loop with the
                    // wrapped error.
                    comando.Parameters["@codP"].Value = fila["Código Producto NOCC"];
                    comando.Parameters["@codC"].Value = fila["Código Cliente"];
                    comando.Parameters["@prod"].Value = fila["Producto NOCC"];
                    comando.Parameters["@pre"].Value = fila["Precio Granel"];
                    comando.Parameters["@op"].Value = fila["Opción"];
                    comando.ExecuteNonQuery();
                }

            }
            catch (Exception ex) { throw new Exception("Error al guardar los productos propios", ex); }
            finally
            {
                if (conex != null)
                    conex.Close();
            }

        }
        /// <summary>
        /// Builds the empty table that the batch setProductoNOCC overload reads, with matching
        /// column names. Its string columns hold the text the caller fills in, and "Opción" holds
        /// the operation text for each row.
        /// </summary>
        internal DataTable getDTProductosNOCC()
        {
            DataTable prod = new DataTable();
            prod.Columns.Add("Código Producto NOCC");
            prod.Columns.Add("Código Cliente");
            prod.Columns.Add("Producto NOCC");
            prod.Columns.Add("Precio Granel");
            prod.Columns.Add("Opción");
            return prod;
        }
    }
}
