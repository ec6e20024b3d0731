/*
 * Reads and saves orders in SQL Server for a Windows Forms screen. The three readers build a
 * SELECT over the getPedidos or getDetallePedido views and pass the text to S_ConsultasGenericas,
 * which returns a DataTable. Each reader adds a LIKE filter on one named column, or on every
 * listed column when the column is "Cualquiera", then an optional raw SQL fragment and an optional
 * Vigente=1 condition. setPedido saves one order from the rows of a DataGridView inside a single
 * transaction. It first calls setPedido once for each distinct week, month and year in the grid,
 * then calls setDetallePedido once per grid row, and commits only when every call has succeeded.
 */
using System;
using Util;

using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace TalteTec
{
    public class BD_Pedido
    {
        /// <summary>
        /// Returns order headers. Example: columna "Semana" with filtroValor "12" gives " and
        /// [Semana] like '12'". With no wildcard, that matches only the exact text. Column
        /// "Cualquiera" with "12" puts % on both sides in every listed column, so any column
        /// containing 12 matches.
        /// </summary>
        internal DataTable getPedidos(string filtroValor, string columna, bool vigente, string filtroAdicional)
        {
            // Doubling single quotes keeps a value such as O'Neil inside its string literal. A
            // null value is left as is and concatenates as empty text, so "Cualquiera" with null
            // becomes like '%%', which matches every non-null value.
            if (filtroValor != null) filtroValor = filtroValor.Replace("'", "''");
            // Doubling ] keeps the column name inside its bracketed identifier. columna must not
            // be null, because this line dereferences it.
            columna = columna.Replace("]", "]]");
            if (columna.Equals("Cualquiera"))
                filtroValor = " and ([Código Pedido] like '%" + filtroValor + "%' or [Código Cliente] like '%" + filtroValor + "%' or [Código Punto] like '%" + filtroValor + "%' or [Semana] like '%" + filtroValor + "%' or [Año] like '%" + filtroValor + "%' or [Vigente] like '%" + filtroValor + "%' or [Cerrado] like '%" + filtroValor + "%' )";
            else
                filtroValor = " and [" + columna + "] like '" + filtroValor + "'";

            // The extra fragment is appended as raw SQL right after the column filter, so it must
            // begin with its own connector such as " and".
            if (filtroAdicional == null) filtroAdicional = "";

            string filtroVigente = ""; ;

            if (vigente)
                filtroVigente = " and Vigente=1";

            // [Código Pedido]=[Código Pedido] is a placeholder condition, so every appended filter
            // can start with " and". The set statement runs in the same batch, before the select.
            string sentencia =
                " set ansi_nulls off; select [Código Pedido], [Código Cliente], [Código Punto], [Semana], [Mes], [Año], [Vigente], [Cerrado]  from getPedidos where [Código Pedido]=[Código Pedido] " + filtroValor + filtroAdicional + filtroVigente;

            return new S_ConsultasGenericas().Consultas_2_Dimensiones_DT(S_ConexionBD.getConexion(), sentencia);
        }

        /// <summary>
        /// Saves one order for client cl at point pc from the grid rows. t is read only when the
        /// grid has no rows. The grid must have the cells DGVPSemana, DGVPMes, DGVPAnio,
        /// DGVPCodFormato, DGVPCantidad, DGVPFechaConsumo, DGVPFechaDespacho and DGVPPrecioLista. A
        /// null cell value throws inside the try, which rolls back and reports the generic save
        /// error.
        /// </summary>
        internal void setPedido(Obj_Cliente cl, Obj_PuntoConsumo pc, Obj_Tiempo t, DataGridView dataGridView_pedidos, Listados.Opciones opcion )
        {
            SqlConnection conex= null;
            SqlTransaction tran=null;
            try
            {
                // The connection is opened here and closed in finally. The one transaction covers
                // both the header loop and the detail loop.
                conex = S_ConexionBD.getConexion();
                conex.Open();
                tran = conex.BeginTransaction();
                SqlCommand comando = new SqlCommand();
                comando.Connection = conex;
                comando.Transaction = tran;

                // crear una tabla temporal para las fechasDespacho (distintas)
                DataTable fechasDistintas = new DataTable();
                // Columns added without a type hold strings, so the comparisons below are done on
                // the ToString text of each cell.
                fechasDistintas.Columns.Add("Semana");
                fechasDistintas.Columns.Add("Mes");
                fechasDistintas.Columns.Add("Año");

                bool existe;
                // Collects distinct week/month/year triples in a linear scan. Example: rows with
                // weeks 10, 10 and 11 in the same month and year leave two entries.
                foreach (DataGridViewRow fila in dataGridView_pedidos.Rows)
                {
                    existe = false;
                    foreach(DataRow fecha in fechasDistintas.Rows)
                        if (fecha["Semana"].ToString().Equals(fila.Cells["DGVPSemana"].Value.ToString()) & fecha["Año"].ToString().Equals(fila.Cells["DGVPAnio"].Value.ToString()) & fecha["Mes"].ToString().Equals(fila.Cells["DGVPMes"].Value.ToString()) )
                            existe = true;
                    if (!existe)
                    {
                        DataRow new_row = fechasDistintas.NewRow();
                        new_row["Semana"] = fila.Cells["DGVPSemana"].Value.ToString();
                        new_row["Mes"] = fila.Cells["DGVPMes"].Value.ToString();
                        new_row["Año"] = fila.Cells["DGVPAnio"].Value.ToString();
                        fechasDistintas.Rows.Add(new_row);
                    }
                }
                // With an empty grid, one entry is still added. It has the week text "null" and
                // t's month and year, so the header loop below runs once.
                if (fechasDistintas.Rows.Count == 0)
                {
                    DataRow new_row = fechasDistintas.NewRow();
                    new_row["Semana"] = "null";
                    new_row["Mes"] = t.Mes;
                    new_row["Año"] = t.Anio;
                    fechasDistintas.Rows.Add(new_row);
                }



                // One command object is reused. Its parameters are declared once here, and only
                // their values change on each pass.
                comando.CommandText = "setPedido";
                comando.CommandType = CommandType.StoredProcedure;
                comando.Parameters.Add("@COD_PEDIDO", SqlDbType.Decimal);
                comando.Parameters.Add("@COD_CLIENTE", SqlDbType.Decimal);
                comando.Parameters.Add("@COD_PUNTO", SqlDbType.Decimal);
                comando.Parameters.Add("@SEMANA", SqlDbType.SmallInt);
                comando.Parameters.Add("@MES", SqlDbType.SmallInt);
                comando.Parameters.Add("@ANIO", SqlDbType.SmallInt);
                comando.Parameters.Add("@opcion", SqlDbType.VarChar);

                foreach (DataRow fila in fechasDistintas.Rows)
                {
                    Obj_Pedido p = new Obj_Pedido();
                    Obj_Tiempo ti = new Obj_Tiempo();

                    // The order code parameter is always sent as DBNull, so this method never
                    // supplies an order number.
                    p.CodPedido = DBNull.Value;
                    ti.NumeroSemana = fila["Semana"].ToString();
                    ti.Mes=fila["Mes"].ToString();
                    ti.Anio=fila["Año"].ToString();                   

                    comando.Parameters["@COD_PEDIDO"].Value = p.CodPedido;
                    comando.Parameters["@COD_CLIENTE"].Value = cl.CodCliente;
                    comando.Parameters["@COD_PUNTO"].Value = pc.CodPunto;
                    comando.Parameters["@SEMANA"].Value = ti.NumeroSemana;
                    comando.Parameters["@MES"].Value = ti.Mes;
                    comando.Parameters["@ANIO"].Value = ti.Anio;
                    // opcion.ToString() sends the enum member's name as varchar.
                    comando.Parameters["@opcion"].Value = opcion.ToString();

                    // One header call runs per distinct period. A key violation from any of these
                    // calls reaches the SqlException handler and rolls back everything done so
                    // far.
                    comando.ExecuteNonQuery();

                }

                // Clear drops the header parameters so the detail procedure gets only its own set.
                // No order code is passed, so each detail row carries only client, point, format,
                // quantity, dates and price.
                comando.Parameters.Clear();
                comando.CommandText = "setDetallePedido";
                comando.CommandType = CommandType.StoredProcedure;
                comando.Parameters.Add("@COD_FORMATO", SqlDbType.Decimal);
                comando.Parameters.Add("@COD_CLIENTE", SqlDbType.Decimal);
                comando.Parameters.Add("@COD_PUNTO", SqlDbType.Decimal);
                comando.Parameters.Add("@CANTIDAD", SqlDbType.Decimal);
                comando.Parameters.Add("@FECHA_CONSUMO", SqlDbType.DateTime);
                comando.Parameters.Add("@FECHA_DESPACHO", SqlDbType.DateTime);
                comando.Parameters.Add("@PRECIO_LISTA", SqlDbType.Decimal);

                foreach (DataGridViewRow fila in dataGridView_pedidos.Rows)
                {
                    Obj_Producto p = new Obj_Producto();
                    Obj_Pedido dp = new Obj_Pedido();

                    // Cell values are passed as text. Conversion to Decimal and DateTime happens
                    // when the command runs, so text that does not parse makes ExecuteNonQuery
                    // throw, and the whole order rolls back.
                    p.CodFormato = fila.Cells["DGVPCodFormato"].Value.ToString();
                    dp.Cantidad = fila.Cells["DGVPCantidad"].Value.ToString();
                    dp.FechaConsumo = fila.Cells["DGVPFechaConsumo"].Value.ToString();
                    dp.FechaDespacho = fila.Cells["DGVPFechaDespacho"].Value.ToString();
                    p.PrecioLista = fila.Cells["DGVPPrecioLista"].Value.ToString();
                    


                    comando.Parameters["@COD_FORMATO"].Value = p.CodFormato;
                    comando.Parameters["@COD_CLIENTE"].Value = cl.CodCliente;
                    comando.Parameters["@COD_PUNTO"].Value = pc.CodPunto;
                    comando.Parameters["@CANTIDAD"].Value = dp.Cantidad;
                    comando.Parameters["@FECHA_CONSUMO"].Value = dp.FechaConsumo;
                    comando.Parameters["@FECHA_DESPACHO"].Value = dp.FechaDespacho;
                    comando.Parameters["@PRECIO_LISTA"].Value = p.PrecioLista;

                    comando.ExecuteNonQuery();
                }
                // The commit comes only after both loops finish, so headers and details are saved
                // together or not at all.
                tran.Commit();
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                
                // tran is still null if the failure came before BeginTransaction, for example when
                // Open fails. The empty catch swallows the error from Rollback, so the original
                // exception is the one reported.
                try
                {
                    tran.Rollback();
                }
                catch{}

                Console.WriteLine(ex.Message);
                // 2627 is SQL Server's unique or primary key violation number, which here is
                // reported as an order that already exists.
                if(ex.Number==2627)
                    throw new Exception("El pedido ya existe!", ex);
                else
                    throw new Exception("Error al guardar el pedido. Intente guardar nuevamente,\nsi el problema persiste llame a su administrador de sistemas", ex);
            }
            catch (Exception ex)
            {
                
                // Covers errors outside SQL Server, such as a null grid cell or a value that
                // cannot be converted. It rolls back in the same way.
                try
                {
                    tran.Rollback();
                }
                catch{}
                Console.WriteLine(ex.Message);
                
                throw new Exception("Error al guardar el pedido. Intente guardar nuevamente,\nsi el problema persiste llame a su administrador de sistemas", ex);

            }
            finally
            {
                // Runs on every path, including after a rethrow, so the connection opened above is
                // always closed.
                if (conex != null)
                    conex.Close();
            }

        }

        /// <summary>
        /// Same filter construction as getPedidos, over the getDetallePedido view with its wider
        /// column list. The extra fragment is appended before the Vigente condition.
        /// </summary>
        internal DataTable getDetallePedido(string filtroValor, string columna, bool vigente, string filtroAdicional)
        {
            if (filtroValor != null) filtroValor = filtroValor.Replace("'", "''");
            columna = columna.Replace("]", "]]");
            if (columna.Equals("Cualquiera"))
                filtroValor = " and ([Código Pedido] like '%" + filtroValor + "%' or [Semana] like '%" + filtroValor + "%' or [Mes] like '%" + filtroValor + "%' or [Año] like '%" + filtroValor + "%' or [Código Cliente] like '%" + filtroValor + "%' or [Nombre Fantasía] like '%" + filtroValor + "%' or [Código Punto] like '%" + filtroValor + "%' or [Punto Consumo] like '%" + filtroValor + "%' or [Código Formato] like '%" + filtroValor + "%' or [Producto] like '%" + filtroValor + "%' or [Formato] like '%" + filtroValor + "%' or [Tamaño] like '%" + filtroValor + "%' or [Unidad Medida] like '%" + filtroValor + "%' or [Cantidad] like '%" + filtroValor + "%' or [Fecha Consumo] like '%" + filtroValor + "%' or [Fecha Despacho] like '%" + filtroValor + "%' or [Fecha Producción] like '%" + filtroValor + "%' or [Precio Lista] like '%" + filtroValor + "%' )";
            else
                filtroValor = " and [" + columna + "] like '" + filtroValor + "'";

            if (filtroAdicional == null) filtroAdicional = "";

            string filtroVigente = ""; ;

            if (vigente)
                filtroVigente = " and Vigente=1";

            string sentencia =

                " set ansi_nulls off; select [Código Pedido], [Semana], [Mes], [Año], [Código Cliente], [Nombre Fantasía], [Código Punto], [Punto Consumo], [Código Formato], [Producto], [Formato], [Tamaño], [Unidad Medida], [Cantidad], [Fecha Consumo], [Fecha Despacho], [Fecha Producción], [Precio Lista]  from getDetallePedido where [Código Pedido]=[Código Pedido] " + filtroValor + filtroAdicional + filtroVigente;

            return new S_ConsultasGenericas().Consultas_2_Dimensiones_DT(S_ConexionBD.getConexion(), sentencia);
        }

        /// <summary>
        /// Returns detail lines for one client and consumption point. The client code and the point
        /// name are bound as parameters. The point is matched by its name (NombrePunto), not by its
        /// code, and [Total Neto] is added to the columns.
        /// </summary>
        internal DataTable getDetallePedido(Obj_Cliente cl, Obj_PuntoConsumo pc, string filtroAdicional)
        {
            // The extra fragment is appended as raw SQL after the parameterized conditions.
            if (filtroAdicional == null) filtroAdicional = "";

            SqlCommand comando = new SqlCommand();
            comando.Connection = S_ConexionBD.getConexion();

            comando.CommandText = " set ansi_nulls off; select [Código Pedido], [Semana], [Mes], [Año], [Código Cliente], [Nombre Fantasía], [Código Punto], [Punto Consumo], [Código Formato], [Producto], [Formato], [Tamaño], [Unidad Medida], [Cantidad], [Fecha Consumo], [Fecha Despacho], [Fecha Producción], [Precio Lista], [Total Neto]  from getDetallePedido where [Código Cliente]=@cl and [Punto Consumo]=@pc " + filtroAdicional;

            comando.Parameters.Add("@cl", SqlDbType.Decimal).Value = cl.CodCliente;
            comando.Parameters.Add("@pc", SqlDbType.VarChar).Value = pc.NombrePunto;

            return new S_ConsultasGenericas().Consultas_2_Dimensiones_DT(comando);
        }

        /// <summary>
        /// Same filter construction as the readers above. It can also limit the result to 200 rows
        /// and reads Produccion.dbo.getPedidos by its three-part name. Here the extra fragment
        /// comes after the Vigente condition, so it can end the query, for example with an order
        /// by.
        /// </summary>
        internal DataTable getPedidosSP(string filtroValor, string columna, bool vigente, string filtroAdicional, bool primeros200)
        {
            if (filtroValor != null) filtroValor = filtroValor.Replace("'", "''");
            columna = columna.Replace("]", "]]");
            if (columna.Equals("Cualquiera"))
                filtroValor = " and ([Código Pedido] like '%" + filtroValor + "%' or  [Semana] like '%" + filtroValor + "%' or  [Año] like '%" + filtroValor + "%' or  [Cantidad] like '%" + filtroValor + "%' or  [Fecha Consumo] like '%" + filtroValor + "%' or  [Fecha Despacho] like '%" + filtroValor + "%' or  [Fecha Est. Producción] like '%" + filtroValor + "%' or  [Razón Social Cliente] like '%" + filtroValor + "%' or  [Nombre Fantasía Cliente] like '%" + filtroValor + "%' or  [Rut] like '%" + filtroValor + "%' or  [Punto Consumo] like '%" + filtroValor + "%' or  [Código Producto] like '%" + filtroValor + "%' or  [Código Formato] like '%" + filtroValor + "%' or  Producto like '%" + filtroValor + "%' or  [Formato] like '%" + filtroValor + "%' or  [Tamaño] like '%" + filtroValor + "%' or  [Unidad Medida] like '%" + filtroValor + "%' or  [Vigente] like '%" + filtroValor + "%' )";
            else
                filtroValor = " and [" + columna + "] like '" + filtroValor + "'";

            if (filtroAdicional == null) filtroAdicional = "";

            string prim200 = "";
            string filtroVigente = "";
            if (primeros200)
                prim200 = " top 200 ";
            if (vigente)
                filtroVigente = " and Vigente=1";

            // The select runs between "execute as user" and "revert" in one batch. The view is
            // read with that database user's permissions, and the original security context is
            // restored afterwards.
            string sentencia =
                " execute as user='usuario_consulta' " +
                " select " + prim200 +
                " [Código Pedido], " +
                " [Semana], " +
                " [Año], " +
                " [Código Producto], " +
                " [Código Formato], " +
                " Producto, " +
                " [Formato], " +
                " [Tamaño], " +
                " [Unidad Medida], " +
                " [Peso Bruto], " +
                " [Cantidad], " +
                " [Fecha Consumo], " +
                " [Fecha Despacho], " +
                " [Fecha Est. Producción], " +
                " [Código Cliente], " +
                " [Razón Social Cliente], " +
                " [Nombre Fantasía Cliente], " +
                " [Rut], " +
                " [Código Punto], " +
                " [Punto Consumo], " +
                " [Precio Lista], " +
                " [Impuesto], " +
                " [Vigente] " +
                " from Produccion.dbo.getPedidos where [Código Pedido]=[Código Pedido] " + filtroValor + filtroVigente + filtroAdicional + " revert ";

            return new S_ConsultasGenericas().Consultas_2_Dimensiones_DT(S_ConexionBD.getConexion(), sentencia);
        }
    }
}
