/*
 * Saves a minuta header for a client, consumption point, month and year, with detail rows read
 * from a DataGridView, in one transaction; two search methods read minuta detail. setMinuta calls
 * setMinutaCliente first and takes the code it returns, deletes the old detail when updating, and
 * then calls setDetalleMinutaCliente once per filled grid row. getDetalleMinutas picks its view by
 * format and groups the rows under execute as ... revert. getDetalleMinutasCliente reads
 * per-client detail with ANSI_NULLS off.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Util;

namespace TalteTec
{
    public class BD_Minuta
    {
        /// <summary>
        /// The grid must contain the DGVM* columns read below. Every cell in a row that has a
        /// product code must be non-null, because each value is turned into a string with ToString.
        /// opcion is sent to the header procedure by its enum name and also decides whether
        /// existing detail is deleted first.
        /// </summary>
        internal void setMinuta(Obj_Minuta m, Obj_Cliente cl, Obj_PuntoConsumo pc, DataGridView dataGridView_minuta, Listados.Opciones opcion)
        {
            SqlConnection cn=null;
            SqlTransaction transaction=null;

            try
            {
                cn = S_ConexionBD.getConexion();
                cn.Open();
                // The header call, the optional delete and all the detail inserts share this
                // transaction, so a bad row undoes the header as well.
                transaction = cn.BeginTransaction();

                SqlCommand cmd = new SqlCommand();
                cmd.Connection = cn;
                cmd.Transaction = transaction;
                cmd.CommandText = "setMinutaCliente";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add("@COD_MINUTA", SqlDbType.Decimal);
                cmd.Parameters.Add("@COD_PUNTO", SqlDbType.Decimal);
                cmd.Parameters.Add("@COD_CLIENTE", SqlDbType.Decimal);
                cmd.Parameters.Add("@MES", SqlDbType.SmallInt);
                cmd.Parameters.Add("@ANIO", SqlDbType.SmallInt);
                cmd.Parameters.Add("@VIGENTE", SqlDbType.Bit);
                cmd.Parameters.Add("@opcion", SqlDbType.VarChar);
                cmd.Parameters["@COD_MINUTA"].Value=m.CodMinuta;
                cmd.Parameters["@COD_PUNTO"].Value=pc.CodPunto;
                cmd.Parameters["@COD_CLIENTE"].Value=cl.CodCliente;
                cmd.Parameters["@MES"].Value=m.Mes;
                cmd.Parameters["@ANIO"].Value=m.Anio;
                cmd.Parameters["@VIGENTE"].Value=m.Vigente;
                // The procedure receives the enum name as text, for example "Actualizar".
                cmd.Parameters["@opcion"].Value = opcion.ToString();

                // Each row read overwrites m.CodMinuta with its first column, so the last row
                // wins; if the procedure returns no rows, the code passed in is kept. The detail
                // rows below use this value, which lets a code produced by the procedure reach
                // them.
                SqlDataReader dr = cmd.ExecuteReader();
                while (dr.Read()) m.CodMinuta = dr[0].ToString();
                // The reader must be closed before the same connection runs another command,
                // because SqlClient allows only one open reader per connection unless MARS is
                // enabled.
                dr.Close();

                cmd.Parameters.Clear();

                // Only an update removes the existing detail lines, so the inserts below replace
                // the previous set rather than add to it.
                if (opcion == Listados.Opciones.Actualizar)
                {
                    cmd.CommandText = "set ansi_nulls off; delete from detalle_minuta_cliente where cod_minuta=@codMinuta";
                    cmd.CommandType = CommandType.Text;
                    cmd.Parameters.Add("@codMinuta", SqlDbType.Decimal).Value=m.CodMinuta;
                    cmd.ExecuteNonQuery();
                    cmd.Parameters.Clear();
                }
                cmd.CommandText = "setDetalleMinutaCliente";
                cmd.CommandType = CommandType.StoredProcedure;
                // The detail parameters are declared once with types only, and their values are
                // set per row. The string values are converted to these types when each call
                // executes, so a date or number that fails conversion aborts the whole save.
                cmd.Parameters.Add("@COD_MINUTA", SqlDbType.Decimal);
                cmd.Parameters.Add("@COD_PRODUCTO", SqlDbType.Decimal);
                cmd.Parameters.Add("@PRODUCTO", SqlDbType.VarChar);
                cmd.Parameters.Add("@FECHA_CONSUMO", SqlDbType.DateTime);
                cmd.Parameters.Add("@TIPO_PLATO", SqlDbType.VarChar);
                cmd.Parameters.Add("@ALTERNATIVA", SqlDbType.SmallInt);
                cmd.Parameters.Add("@PESO_RACION", SqlDbType.Decimal);
                cmd.Parameters.Add("@CANTIDAD_RACIONES", SqlDbType.Decimal);
                cmd.Parameters.Add("@PRECIO_GRANEL", SqlDbType.Decimal);
                cmd.Parameters.Add("@TIPO_FORMATO", SqlDbType.VarChar);

                foreach (DataGridViewRow r in dataGridView_minuta.Rows)
                {
                    // Rows without a product code, such as the grid's empty new-row line, are
                    // skipped.
                    if (r.Cells["DGVMCodProducto"].Value != null)
                    {
                        // min and prod only carry this row's cell text into the parameters.
                        Obj_Minuta min = new Obj_Minuta();
                        Obj_Producto prod = new Obj_Producto();
                        prod.CodProducto=r.Cells["DGVMCodProducto"].Value.ToString();
                        prod.ProductoNOCC=r.Cells["DGVMProducto"].Value.ToString();
                        min.FechaConsumo=r.Cells["DGVMFechaConsumo"].Value.ToString();
                        prod.Descripcion=r.Cells["DGVMProducto"].Value.ToString();
                        min.TipoPlato=r.Cells["DGVMTipoPlato"].Value.ToString();
                        min.Alternativa=r.Cells["DGVMAlternativa"].Value.ToString();
                        prod.PesoRacion=r.Cells["DGVMPesoRacion"].Value.ToString();
                        min.Cantidad=r.Cells["DGVMCantidadRacion"].Value.ToString();
                        min.CostoGranel=r.Cells["DGVMPrecioKilo"].Value.ToString();

                        // Every detail row is tied to the header code obtained above.
                        cmd.Parameters["@COD_MINUTA"].Value=m.CodMinuta;
                        cmd.Parameters["@COD_PRODUCTO"].Value=prod.CodProducto;
                        cmd.Parameters["@PRODUCTO"].Value = prod.ProductoNOCC;
                        cmd.Parameters["@FECHA_CONSUMO"].Value = min.FechaConsumo;
                        cmd.Parameters["@TIPO_PLATO"].Value=min.TipoPlato;
                        cmd.Parameters["@ALTERNATIVA"].Value = min.Alternativa;
                        cmd.Parameters["@PESO_RACION"].Value = prod.PesoRacion;
                        cmd.Parameters["@CANTIDAD_RACIONES"].Value = min.Cantidad;
                        cmd.Parameters["@PRECIO_GRANEL"].Value = min.CostoGranel;
                        cmd.Parameters["@TIPO_FORMATO"].Value = r.Cells["DGVMTipoFormato"].Value.ToString();

                        cmd.ExecuteNonQuery();
                    }
                }

                // The commit comes only after the header and every detail row have been written.
                transaction.Commit();
            }
            catch (SqlException e)
            {
                // If Open or BeginTransaction failed, transaction is null and Rollback throws; the
                // empty catch keeps the original error.
                try { transaction.Rollback(); }
                catch {}

                Console.WriteLine(e.Message);

                // 2627 is SQL Server's unique-key violation and is reported as a minuta that
                // already exists for the point and period. Other SQL errors get the generic save
                // message. The SqlException is kept as the inner exception.
                if (e.Number == 2627)
                    throw new Exception("Ya existe una minuta para este punto de consumo en el periodo seleccionado!", e);
                else
                    throw new Exception("Error al guardar la minuta", e);

            }
            catch (Exception e)
            {
                // Non-SQL failures, such as a null cell or a value that fails parameter
                // conversion, also roll back and surface as the generic save message.
                try { transaction.Rollback(); }
                catch { }

                Console.WriteLine(e.Message);
                throw new Exception("Error al guardar la minuta", e);
            }
            finally
            {
                if (cn!=null) cn.Close();
            }
        }

        /// <summary>
        /// Searches minuta detail in the view chosen by formato, matching the value across the
        /// listed columns for "Cualquiera" or in one named column. Results are grouped over every
        /// selected column, which collapses identical rows. order is appended after the group by,
        /// so it must be a complete order by clause or empty; a null appends nothing.
        /// </summary>
        internal DataTable getDetalleMinutas(String filtroValor, String columna, String filtroAdicional, String order, Boolean primeros200, Listados.TipoFormato formato)
        {
            String valorBuscado = filtroValor ?? "";
            if (columna.Equals("Cualquiera"))
            {
                valorBuscado = "%" + filtroValor + "%";
                filtroValor = " and ( [Código Minuta] like @filtro or "
                +"[Mes] like @filtro or "
                +"[Año] like @filtro or "
                +"[Código Producto] like @filtro or "
                +"[Producto] like @filtro or "
                +"[Fecha Consumo] like @filtro or "
                +"[Tipo Plato] like @filtro or "
                +"[Alternativa] like @filtro or "
                +"[Tipo Alternativa] like @filtro )";
            }
            else
            {
                filtroValor = " and [" + columna.Replace("]", "]]") + "] like @filtro";
            }

            if (filtroAdicional == null) filtroAdicional = "";

            String primero200 = "";
            if (primeros200) primero200 = " top 200 ";

            String sql = " execute as user='usuario_reportes'  select " + primero200
                        + " [Código Minuta], "
                        + " Semana, "
                        + " [Mes], "
                        + " [Año], "
                        + " [Código Producto], "
                        + " [Producto], "
                        + " [Peso Receta], "
                        + " [Peso Ración Tipo], "
                        + " [Peso Ración Fijo], "
                        + " [Unidad Medida], "
                        + " [Batch x Turno], "
                        + " [Fecha Consumo], "
                        + " [Tipo Plato], "
                        + " [Alternativa], "
                        + " [Tipo Alternativa], "
                        + " [Precio Granel], "
                        + " [Total Pedidos] ";
            // Only Bolsa and Bandeja add a FROM clause. Both views must expose the same columns,
            // because the select list is shared.
            if (formato == Listados.TipoFormato.Bolsa)
                sql += " from dbo.getDetalleMinuta ";
            else if (formato == Listados.TipoFormato.Bandeja)
                sql += " from dbo.getDetalleMinutaBandeja ";

            // filtroAdicional comes before the group by, so it must be a condition starting with
            // and. top 200 applies to the grouped rows.
            sql += " where [Código Minuta]=[Código Minuta] " + filtroValor + filtroAdicional +
                   " group by [Código Minuta],Semana,Mes,Año,[Código Producto],[producto],[Peso Receta], [Peso Ración Tipo], [Unidad Medida],  [Batch x Turno], [Fecha Consumo], [Tipo Plato], Alternativa, [Tipo Alternativa], [Precio Granel], [Peso Ración Fijo], [Total Pedidos] " + order;

            // revert ends the execute as context opened at the start of the statement, after the
            // order by has been applied.
            sql += " revert ";

            SqlCommand cmd = new SqlCommand();
            cmd.Connection = S_ConexionBD.getConexion();
            cmd.CommandText = sql;
            cmd.Parameters.AddWithValue("@filtro", valorBuscado);

            return new S_ConsultasGenericas().Consultas_2_Dimensiones_DT(cmd);
        }

        /// <summary>
        /// Searches dbo.getDetalleMinutaCliente under the caller's own context, with the same
        /// search-value pattern, an optional top 200 and filtroAdicional appended last. Unlike
        /// getDetalleMinutas, it returns client, point and ration columns without grouping.
        /// </summary>
        internal DataTable getDetalleMinutasCliente(String filtroValor, String columna, String filtroAdicional, Boolean primeros200)
        {
            String valorBuscado = filtroValor ?? "";
            if (columna.Equals("Cualquiera"))
            {
                valorBuscado = "%" + filtroValor + "%";
                filtroValor = " and ( [Código Minuta] like @filtro or "
                +"[Código Cliente] like @filtro or "
                +"[Cliente] like @filtro or "
                +"[Código Punto] like @filtro or "
                +"[Punto Consumo] like @filtro or "
                +"[Fecha Consumo] like @filtro or "
                +"[Código Producto] like @filtro or "
                +"[Producto] like @filtro or "
                +"[Tipo Plato] like @filtro or "
                +"[Alternativa] like @filtro or "
                +"[Peso Ración] like @filtro or "
                +"[Cantidad Raciones] like @filtro or "
                +"[Precio Granel] like @filtro or "
                +"[Precio Ración] like @filtro )";
            }
            else
            {
                filtroValor = " and [" + columna.Replace("]", "]]") + "] like @filtro";
            }

            if (filtroAdicional == null) filtroAdicional = "";

            String primero200 = "";
            if (primeros200) primero200 = " top 200 ";

            SqlCommand cmd = new SqlCommand();
            cmd.Connection = S_ConexionBD.getConexion();
            // SET ANSI_NULLS OFF runs first in the same batch and applies to the select that
            // follows it.
            cmd.CommandText = " set ansi_nulls off; "
                        + " select " + primero200
                        + " [Código Minuta], "
                        + " [Mes], "
                        + " [Año], "
                        + " [Semana Consumo], "
                        + " [Año Consumo], "
                        + " [Código Cliente], "
                        + " [Cliente], "
                        + " [Código Punto], "
                        + " [Punto Consumo], "
                        + " [Fecha Consumo], "
                        + " [Código Producto], "
                        + " [Producto], "
                        + " [Tipo Plato], "
                        + " [Alternativa], "
                        + " [Peso Ración], "
                        + " [Cantidad Raciones], "
                        + " [Precio Granel], "
                        + " [Precio Ración], "
                        + " [Tipo Formato], "
                        + " [Peso Ración Fijo] "
                        + " from dbo.getDetalleMinutaCliente where [Código Minuta]=[Código Minuta] " + filtroValor + filtroAdicional;
            cmd.Parameters.AddWithValue("@filtro", valorBuscado);

            return new S_ConsultasGenericas().Consultas_2_Dimensiones_DT(cmd);
        }
    }
 }
