/*
 * Builds, fills and summarizes order data for the UI. getDTPedidos defines an untyped table
 * layout, and setPedido copies such a table into a DataGridView as typed cells.
 * pedidoCambiaSeleccion hands the grid's selected cells to S_Convertir, and imprimirInformePedido
 * turns grid-style rows for one week into a summary table and a detail table for a report.
 * getDTPedidos and setPedido both take the conGRminuta flag and must get the same value, or the
 * column lookups and the cell order stop matching. The class keeps no state between calls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Util;

namespace TalteTec
{
    class GH_Pedidos
    {
        public GH_Pedidos()
        {
            
        }

        /// <summary>
        /// Removes the grid's rows but keeps its columns, so the grid is ready for a fresh
        /// setPedido call.
        /// </summary>
        internal void limpiar(DataGridView datagrid)
        {
            datagrid.Rows.Clear();
        }

        /// <summary>
        /// Columns are added without a type, so they hold strings, which setPedido later parses.
        /// The three minuta columns go between Cantidad Producto and Fecha Consumo, which gives 13
        /// columns without them and 16 with them.
        /// </summary>
        internal DataTable getDTPedidos(bool conGRminuta)
        {
            DataTable pedido = new DataTable();
            pedido.Columns.Add("Código Formato");
            pedido.Columns.Add("Producto");
            pedido.Columns.Add("Medida");
            pedido.Columns.Add("Tamaño");
            pedido.Columns.Add("Unidad Medida");
            pedido.Columns.Add("Cantidad Producto");
            if (conGRminuta)
            {
                pedido.Columns.Add("Gramos Minuta");
                pedido.Columns.Add("Diferencia (Gr)");
                pedido.Columns.Add("Diferencia ($)");
            }
            pedido.Columns.Add("Fecha Consumo");
            pedido.Columns.Add("Fecha Despacho");
            pedido.Columns.Add("Precio Lista");
            pedido.Columns.Add("Total Neto");
            pedido.Columns.Add("Semana");
            pedido.Columns.Add("Mes");
            pedido.Columns.Add("Año");

            return pedido;
        }

        /// <summary>
        /// Appends one grid row per table row, adding cells in the same order as the getDTPedidos
        /// columns, so the target grid's columns must follow that order. A blank or non-numeric
        /// value in a decimal or date column makes Parse throw partway through the loop, and rows
        /// added before that stay in the grid.
        /// </summary>
        internal void setPedido(DataTable pedido, DataGridView pedidosView, bool conGRminuta) {
            foreach (DataRow rw in pedido.Rows) {
                DataGridViewRow row = new DataGridViewRow();

                DataGridViewTextBoxCell cel = new DataGridViewTextBoxCell();
                cel.Value = rw["Código Formato"].ToString();
                row.Cells.Add(cel);

                cel = new DataGridViewTextBoxCell();
                cel.Value = rw["Producto"].ToString();
                row.Cells.Add(cel);

                cel = new DataGridViewTextBoxCell();
                cel.Value = rw["Medida"].ToString();
                row.Cells.Add(cel);
                
                cel = new DataGridViewTextBoxCell();
                cel.Value = decimal.Parse(rw["Tamaño"].ToString());
                // ValueType tells the grid that this cell holds a decimal rather than text, which
                // it uses for formatting and editing.
                cel.ValueType = typeof(decimal);
                row.Cells.Add(cel);

                cel = new DataGridViewTextBoxCell();
                cel.Value = rw["Unidad Medida"].ToString();
                row.Cells.Add(cel);

                cel = new DataGridViewTextBoxCell();
                cel.Value = decimal.Parse(rw["Cantidad Producto"].ToString());
                cel.ValueType = typeof(decimal);
                row.Cells.Add(cel);

                if (conGRminuta)
                {
                    cel = new DataGridViewTextBoxCell();
                    cel.Value = decimal.Parse(rw["Gramos Minuta"].ToString());
                    cel.ValueType = typeof(decimal);
                    row.Cells.Add(cel);

                    cel = new DataGridViewTextBoxCell();
                    cel.Value = decimal.Parse(rw["Diferencia (Gr)"].ToString());
                    cel.ValueType = typeof(decimal);
                    row.Cells.Add(cel);

                    cel = new DataGridViewTextBoxCell();
                    cel.ValueType = typeof(decimal);
                    cel.Value = decimal.Parse(rw["Diferencia ($)"].ToString());
                    row.Cells.Add(cel);
                }

                cel = new DataGridViewTextBoxCell();
                cel.Value = DateTime.Parse(rw["Fecha Consumo"].ToString());            
                // Dates are shown day first with dashes, whatever culture DateTime.Parse used to
                // read them.
                cel.Style.Format = "dd-MM-yyyy";
                cel.ValueType = typeof(DateTime);
                row.Cells.Add(cel);

                cel = new DataGridViewTextBoxCell();
                cel.Value = DateTime.Parse(rw["Fecha Despacho"].ToString());
                cel.Style.Format = "dd-MM-yyyy";
                cel.ValueType = typeof(DateTime);
                row.Cells.Add(cel);

                cel = new DataGridViewTextBoxCell();
                // Only an empty string becomes DBNull, which leaves the price cell blank; any
                // other value must parse as a decimal.
                if (rw["Precio Lista"].Equals(""))
                    cel.Value = DBNull.Value;
                else
                    cel.Value = decimal.Parse(rw["Precio Lista"].ToString());
                    
                cel.ValueType = typeof(decimal);
                row.Cells.Add(cel);

                cel = new DataGridViewTextBoxCell();
                if(rw["Total Neto"].Equals(""))
                    cel.Value = DBNull.Value;
                else
                    cel.Value = decimal.Parse(rw["Total Neto"].ToString()); 
                cel.ValueType = typeof(decimal); 
                    
                row.Cells.Add(cel);

                cel = new DataGridViewTextBoxCell();
                cel.Value = rw["Semana"].ToString();
                row.Cells.Add(cel);

                cel = new DataGridViewTextBoxCell();
                cel.Value = rw["Mes"].ToString();
                row.Cells.Add(cel);

                cel = new DataGridViewTextBoxCell();
                cel.Value = rw["Año"].ToString();
                row.Cells.Add(cel);
                
                pedidosView.Rows.Add(row);
            }

            // Runs after the loop so it sees every row just added.
            S_Convertir converter = new S_Convertir();
            converter.FillAllCells(pedidosView, true);

        }

        /// <summary>
        /// Returns whatever list S_Convertir builds from the currently selected cells.
        /// </summary>
        internal List<decimal> pedidoCambiaSeleccion(DataGridView pedidos)
        {
            S_Convertir converter = new S_Convertir();

            return converter.sumarCeldasDatagrid(pedidos.SelectedCells, 0);
        }

        /// <summary>
        /// Reads rows by their DGVP-prefixed grid column names, not the getDTPedidos names, so
        /// pedidos must use the grid's own column layout. Only rows whose week matches
        /// tiem.NumeroSemana, compared as text, are kept. The summary table comes back first and
        /// the detail table second.
        /// </summary>
        internal List<DataTable> imprimirInformePedido(Obj_ClientePedido cl, Obj_PuntoConsumo pc, Obj_Tiempo tiem, DataTable pedidos)
        {
            decimal sumaKg = 0;

            DataTable Tamanos;
            BD_UnidadMedida conv = new BD_UnidadMedida();
            // Loaded once here and reused by every size conversion in the loop.
            Tamanos = conv.getConversiones();

            P_InfoPedido pedido = new P_InfoPedido();

            DataTable dtDetallePedido = pedido.getDTDetalleProductos();
           
            foreach(DataRow rw in pedidos.Rows)
                if (rw["DGVPSemana"].ToString() == tiem.NumeroSemana.ToString())
                {
                    decimal cantidad = 0;
                    // Quantity times the bulk factor for the row's size and unit, so 4 with a
                    // factor of 2.5 gives 10. Any parse or conversion error leaves cantidad at 0,
                    // so the row still appears with Total 0 and adds nothing to the sum.
                    try
                    {
                        cantidad = decimal.Parse(rw["DGVPCantidad"].ToString()) * new S_Convertir().getTamanoGranel(Tamanos, rw["DGVPTamano"].ToString(), rw["DGVPUnidad"].ToString());
                    }
                    catch { 
                        // error al convertir 
                    }
                    DataRow rowDetalles = dtDetallePedido.NewRow();
                    rowDetalles["Código Producto"] = rw["DGVPCodFormato"];
                    rowDetalles["Producto"] = rw["DGVPProducto"];
                    rowDetalles["Tamaño"] = rw["DGVPTamano"];
                    rowDetalles["Medida"] = rw["DGVPUnidad"];
                    rowDetalles["Cantidad"] = rw["DGVPCantidad"];
                    // Rounds half away from zero to a whole number, so 12.5 becomes 13.
                    rowDetalles["Total"] = decimal.Round(cantidad,0,MidpointRounding.AwayFromZero);
                    rowDetalles["Fecha Consumo"] = rw["DGVPFechaConsumo"];
                    dtDetallePedido.Rows.Add(rowDetalles);

                    // The unrounded amount is summed, so the summary can differ from the detail
                    // Totals: two rows of 0.5 each show 1, yet the summary shows 1, not 2.
                    sumaKg = sumaKg + cantidad;
                }

            DataTable dtResumenPedido = pedido.getDTResumenProductos();
            DataRow rowResumen = dtResumenPedido.NewRow();

            rowResumen["Cliente"] = cl.NombreFantasia;
            // A point with no name in the data is labeled as delivery to the company.
            if (pc.NombrePunto == DBNull.Value)
                rowResumen["Punto"] = "Entrega a Empresa";
            else
                rowResumen["Punto"] = pc.NombrePunto;
            rowResumen["Semana"] = tiem.NumeroSemana;
            rowResumen["Año"] = tiem.Anio;
            // Stored as text, unlike the week and year above.
            rowResumen["Total Kg Pedido"] = decimal.Round(sumaKg, 0, MidpointRounding.AwayFromZero).ToString();
            
            dtResumenPedido.Rows.Add(rowResumen);

            List<DataTable> listaTablas = new List<DataTable>();
            listaTablas.Add(dtResumenPedido);
            listaTablas.Add(dtDetallePedido);

            return listaTablas;
        }
    }
}
