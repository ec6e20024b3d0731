/*
 * Fills one grid with a client's invoices for a given month and year, and another with the lines
 * of a single invoice, both through BD_Factura queries. Each method binds the returned DataTable,
 * hides or reorders columns by header name, then calls S_Convertir.FillAllCells. Those headers
 * must match the query's column names exactly, since the Columns indexer returns null for an
 * unknown name and the next property access throws.
 */
using System.Data;
using System.Windows.Forms;
using Util;

namespace TalteTec
{
    public class GH_Facturacion
    {
        internal void buscarFacturas(Obj_Cliente cl,string mes,string anio,DataGridView facturas)
        {
            int mesNum;
            int anioNum;
            // TryParse leaves 0 when the text is not a number, so bad input puts 0 into the date
            // filter rather than failing.
            int.TryParse(mes, out mesNum);
            int.TryParse(anio, out anioNum);
            // The extra condition is appended as SQL text, but only parsed ints enter it; mes "3"
            // adds " and datepart(month,[Fecha Factura])=3".
            DataTable dt_facturas = new BD_Factura().getFactura(cl.CodCliente.ToString(), "Código Cliente", true, " and datepart(month,[Fecha Factura])=" + mesNum + " and datepart(year,[Fecha Factura])=" + anioNum, true);
            facturas.DataSource = dt_facturas;
            facturas.Columns["Código Factura"].Visible = false;
            facturas.Columns["Electrónica"].Visible = false;
            facturas.Columns["Exenta"].Visible = false;
            facturas.Columns["Condiciones Venta"].Visible = false;
            facturas.Columns["Orden Compra"].Visible = false;
            facturas.Columns["Código Cliente"].Visible = false;
            facturas.Columns["Cliente"].Visible = false;
            facturas.Columns["Rut Cliente"].Visible = false;
            facturas.Columns["Giro"].Visible = false;
            facturas.Columns["Dirección Facturación"].Visible = false;
            facturas.Columns["Comuna Facturación"].Visible = false;
            facturas.Columns["Teléfono"].Visible = false;
            facturas.Columns["Iva"].Visible = false;
            facturas.Columns["Otros Impuestos"].Visible = false;
            facturas.Columns["Otros Impuestos Recuperables"].Visible = false;
            facturas.Columns["Total"].Visible = false;
            facturas.Columns["Fecha Impresión"].Visible = false;
            facturas.Columns["Observación"].Visible = false;
            facturas.Columns["Vigente"].Visible = false;
            // Binding can leave a row selected, so the selection is cleared.
            facturas.ClearSelection();
            new S_Convertir().FillAllCells(facturas, true);
        }

        internal void buscarDetalleFacturas(Obj_Factura f, DataGridView detalleFactura) {
            detalleFactura.DataSource = new BD_Factura().getDetalleFactura(f);
            detalleFactura.Columns["Código Factura"].Visible = false;
            detalleFactura.Columns["Código Guía"].Visible = false;
            // DisplayIndex changes only the on-screen order, putting quantity, description and net
            // price first.
            detalleFactura.Columns["Cantidad"].DisplayIndex = 0;
            detalleFactura.Columns["Descripción"].DisplayIndex = 1;
            detalleFactura.Columns["Precio Neto"].DisplayIndex = 2;
            new S_Convertir().FillAllCells(detalleFactura, true);
        }
    }
}
