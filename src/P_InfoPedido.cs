/*
 * Prints or previews an order report with one page per row of the resumen table. Each page draws
 * that row's client, point, week and total kilos, then a boxed table of every row in the detalle
 * table. Callers build tables with the columns from getDTResumenProductos and
 * getDTDetalleProductos, fill them, and call Preliminar or Imprimir, which store the tables and
 * the page count. The PrintDocument then raises BeginPrint, which resets nro_hoja, and then
 * PrintPage once per sheet. PrintPage reads the page range kept in pgSettings.PrinterSettings to
 * choose rows and decide when to stop.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Drawing.Printing;

namespace TalteTec
{
    public class P_InfoPedido
    {
        PrintDocument printDoc = new PrintDocument();
        PaperSize papel = new PaperSize();
        PageSettings pgSettings = new PageSettings();
        float PosicionY;

        Font fuente8 = new Font("Arial", 8);
        Font fuente10 = new Font("Arial", 10);
        Font fuente10B = new Font("Arial", 10, FontStyle.Bold);
        Font fuente12 = new Font("Arial", 12);
        Font fuente12B = new Font("Arial", 12, FontStyle.Bold);
        Font fuente14B = new Font("Arial", 14, FontStyle.Bold);
        Font fuente18B = new Font("Arial", 18, FontStyle.Bold);
        /// <summary>
        /// Line-height factor per font point: a line is altoArial times the font size plus 2. A
        /// 12-point line is therefore about 20.11 units and a 14-point line about 23.13.
        /// </summary>
        readonly float altoArial = 1.509114F;
        float altoLetra;

        DataTable resumen;
        DataTable detalle;

        int cantidad_hojas;
        /// <summary>
        /// 1-based number of the page being drawn, which is also the resumen row index plus one.
        /// BeginPrint resets it and PrintPage advances it.
        /// </summary>
        int nro_hoja;

        public P_InfoPedido()
        {            
            printDoc.PrintPage += new PrintPageEventHandler(this.printDoc_PrintPage);
            printDoc.BeginPrint += new PrintEventHandler(this.printDoc_BeginPrint);

            // Letter paper; the margins below are set from this size, so it must be assigned
            // first. The size (hundredths of an inch) is set while the paper is still Custom:
            // RawKind alone leaves it 0 x 0.
            papel.Width = 850;
            papel.Height = 1100;
            papel.RawKind = (int)PaperKind.Letter;
            pgSettings.PaperSize = papel;

            pgSettings.Margins.Top = 0;
            pgSettings.Margins.Left = 0;
            pgSettings.Margins.Right = papel.Width;
            pgSettings.Margins.Bottom = papel.Height;
        }

        void printDoc_BeginPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            // BeginPrint fires at the start of every print job, including each preview rendering,
            // so drawing always restarts from the first page.
            nro_hoja = 1;
        }

        public void Preliminar(DataTable resumen, DataTable detalle, IWin32Window win)
        {
            this.resumen = resumen;
            this.detalle  = detalle;
            // Pages equal resumen rows. With an empty resumen, the Rows[0] lookup below throws and
            // the catch shows the preview error message.
            this.cantidad_hojas = resumen.Rows.Count;

            try
            {
                // The full range 1..cantidad_hojas is set so the preview draws every page. This
                // also replaces any narrower range left in pgSettings by an earlier Imprimir.
                pgSettings.PrinterSettings.FromPage = 1;
                pgSettings.PrinterSettings.ToPage = this.cantidad_hojas;
                pgSettings.PrinterSettings.MinimumPage = 1;
                pgSettings.PrinterSettings.MaximumPage = this.cantidad_hojas;
                printDoc.DocumentName = "Informe de Pedido " + resumen.Rows[0]["Cliente"].ToString() + " " + resumen.Rows[0]["Punto"].ToString() + " semana " + resumen.Rows[0]["Semana"].ToString();
                
                PrintPreviewDialog ppv = new PrintPreviewDialog();

                ppv.ClientSize = new System.Drawing.Size(900, 700);
                ppv.ShowIcon = false;
                ppv.MainMenuStrip = null;
                ppv.PrintPreviewControl.Zoom = 1;
                printDoc.DefaultPageSettings = pgSettings;
                ppv.Document = printDoc;
                ppv.Show(win);
            }
            catch
            {
                MessageBox.Show("Ocurrió un problema al mostrar la vista preliminar", "Error de impresión", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public void Imprimir(DataTable resumen, DataTable detalle)
        {
            this.resumen = resumen;
            this.detalle = detalle;
            this.cantidad_hojas = resumen.Rows.Count;

            try
            {
                PrintDialog dialog = new PrintDialog();

                dialog.UseEXDialog = true;
                dialog.AllowPrintToFile = false;
                dialog.AllowCurrentPage = false;
                dialog.AllowSelection = false;
                dialog.AllowSomePages = true;
                dialog.PrinterSettings.DefaultPageSettings.PaperSize = pgSettings.PaperSize;
                dialog.PrinterSettings.DefaultPageSettings.Landscape = pgSettings.Landscape;
                dialog.PrinterSettings.DefaultPageSettings.Margins = pgSettings.Margins;
                dialog.PrinterSettings.FromPage = 1;
                dialog.PrinterSettings.ToPage = this.cantidad_hojas;
                dialog.PrinterSettings.MinimumPage = 1;
                dialog.PrinterSettings.MaximumPage = this.cantidad_hojas;

                DialogResult result = dialog.ShowDialog();

                if (result == System.Windows.Forms.DialogResult.OK)
                {
                    // The user's range is copied into pgSettings because PrintPage reads FromPage
                    // and ToPage from there, not from printDoc.
                    pgSettings.PrinterSettings.FromPage = dialog.PrinterSettings.FromPage;
                    pgSettings.PrinterSettings.ToPage = dialog.PrinterSettings.ToPage;
                    pgSettings.PrinterSettings.PrinterName = dialog.PrinterSettings.PrinterName;

                    printDoc.DefaultPageSettings = dialog.PrinterSettings.DefaultPageSettings;
                    // A chosen paper shorter than the 1100 letter height is swapped for the letter
                    // size, so the layout keeps its full page height; taller paper is kept.
                    if (printDoc.DefaultPageSettings.PaperSize.Height < papel.Height)
                        printDoc.DefaultPageSettings.PaperSize = pgSettings.PaperSize;
                    printDoc.PrinterSettings = dialog.PrinterSettings;
                    printDoc.DocumentName = "Informe de Pedido " + resumen.Rows[0]["Cliente"].ToString() + " " + resumen.Rows[0]["Punto"].ToString() + " semana " + resumen.Rows[0]["Semana"].ToString();
                    printDoc.Print();
                }
            }
            catch
            {
                MessageBox.Show("Ocurrió un problema al intentar imprimir", "Error de impresión", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        void printDoc_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Skips to the first requested page. With FromPage 3, nro_hoja goes from 1 to 3 and
            // the first sheet shows resumen row index 2.
            while (nro_hoja < pgSettings.PrinterSettings.FromPage)
                nro_hoja++;

            // A page past ToPage draws nothing and leaves HasMorePages false, which ends the job.
            if (nro_hoja >= pgSettings.PrinterSettings.FromPage && nro_hoja <= pgSettings.PrinterSettings.ToPage)
            {
                Util.S_PrinterBounds bounds = new Util.S_PrinterBounds(e);
                
                int MargenLeft = bounds.HardMarginLeft;
                int MargenTop = bounds.HardMarginTop;

                int xLeft = MargenLeft + (0);
                int xRight = xLeft + 730;
                int yBottom = e.MarginBounds.Bottom;

                // The left edge is 62 less the hard left margin reported by S_PrinterBounds. With
                // HardMarginLeft 25, MargenLeft is 37 and xRight is 767.
                MargenLeft = 62 - bounds.HardMarginLeft;
                xLeft = MargenLeft  + (0);
                xRight = xLeft + 730;

                // Subtracting and then adding the hard top margin cancels out, so MargenTop always
                // ends at 30.
                MargenTop = 30 - bounds.HardMarginTop;

                MargenTop += bounds.HardMarginTop;
 
                altoLetra = (altoArial * fuente12.Size) + 2;

                // The cursor starts at 30 and moves down two 12-point lines, to about 70.2, before
                // the title is drawn.
                PosicionY = MargenTop;
                PosicionY += altoLetra;

                //Alineación horizontal de los campos

                int HColumna1 = MargenLeft;
                int HColumna2 = HColumna1 + 250;
                int HColumna3 = HColumna2 + 200;

                Brush pen = Brushes.Black;

                StringFormat format = new StringFormat();
                format.Alignment = StringAlignment.Center;

                PosicionY += altoLetra;

                // The cast applies before the multiplication, so the height is (int)20.11 * 2 =
                // 40. The title is centred on the rectangle's midpoint x by the Center-aligned
                // format.
                Rectangle RectangleTitulo = new Rectangle(MargenLeft, (int)PosicionY, xRight - MargenLeft, (int)altoLetra * 2);

                e.Graphics.DrawString("Informe de Pedido", fuente18B, Brushes.Black, RectangleTitulo.Left + (RectangleTitulo.Right - RectangleTitulo.Left) / 2, PosicionY, format);

                PosicionY += altoLetra * 2;


                // nro_hoja - 1 turns the 1-based page number into the resumen row index. Semana
                // and Año must be integer text, or int.Parse throws.
                int semana = int.Parse(resumen.Rows[nro_hoja - 1]["Semana"].ToString());
                int año = int.Parse(resumen.Rows[nro_hoja - 1]["Año"].ToString());

                PosicionY += altoLetra;

                e.Graphics.DrawString("Empresa: " + new Util.S_Convertir().ToCapital(resumen.Rows[nro_hoja - 1]["Cliente"].ToString()), fuente14B, pen, HColumna1, PosicionY);

                PosicionY += (altoArial * fuente14B.Size) + 2;

                e.Graphics.DrawString("Punto de Consumo: " + new Util.S_Convertir().ToCapital(resumen.Rows[nro_hoja - 1]["Punto"].ToString()), fuente14B, pen, HColumna1, PosicionY);

                PosicionY += (altoArial * fuente14B.Size) + 2;

                // The week range comes from the Util.Utilidades helpers for the row's year and
                // week. Each date is written as day, month name and year in the current culture.
                e.Graphics.DrawString("Semana de consumo: " + semana + ", del " + (Util.Utilidades.getPrimerDiaSemana(año, semana)).ToString("d \"de\" MMMM \"de\" yyyy") + " al " + (Util.Utilidades.getUltimoDiaSemana(año, semana)).ToString("d \"de\" MMMM \"de\" yyyy"), fuente12, pen, HColumna1, PosicionY);

                PosicionY += altoLetra * 2;

                // With MargenLeft 37, the column x positions are 37, 107, 437, 517, 597 and 672,
                // and the last column runs to xRight at 767.
                int HColumna4 = HColumna1;
                int HColumna5 = HColumna4 + 70;
                int HColumna6 = HColumna5 + 330;
                int HColumna7 = HColumna6 + 80;
                int HColumna8 = HColumna7 + 80;
                int HColumna9 = HColumna8 + 75;

                int cant_items_1 = detalle.Rows.Count;

                // The box is two lines for the two-line headers plus one line per detalle row. For
                // example, 5 rows give 20.11 * 7, truncated to 140.
                Rectangle RectangleArticulo = new Rectangle(MargenLeft, (int)PosicionY, xRight - MargenLeft, (int)(altoLetra * (cant_items_1+2)));
                e.Graphics.DrawRectangle(Pens.Black, RectangleArticulo);               

                PosicionY = RectangleArticulo.Top;

                // The newline in these headers splits them over two lines, which is why the cursor
                // moves down two lines before the first data row.
                e.Graphics.DrawString("Código\nFormato", fuente12B, pen, HColumna4, PosicionY);
                e.Graphics.DrawString("Producto", fuente12B, pen, HColumna5, PosicionY);
                e.Graphics.DrawString("Tamaño", fuente12B, pen, HColumna6, PosicionY);
                e.Graphics.DrawString("Cantidad\nBolsas", fuente12B, pen, HColumna7, PosicionY);
                e.Graphics.DrawString("Total\nKilos", fuente12B, pen, HColumna8, PosicionY);
                e.Graphics.DrawString("Fecha\nConsumo", fuente12B, pen, HColumna9, PosicionY);

                PosicionY += altoLetra * 2;
                e.Graphics.DrawLine(Pens.Black, RectangleArticulo.Left , PosicionY, RectangleArticulo.Right, PosicionY);

                e.Graphics.DrawLine(Pens.Black, HColumna4, RectangleArticulo.Top, HColumna4, RectangleArticulo.Bottom);
                e.Graphics.DrawLine(Pens.Black, HColumna5, RectangleArticulo.Top, HColumna5, RectangleArticulo.Bottom);
                e.Graphics.DrawLine(Pens.Black, HColumna6, RectangleArticulo.Top, HColumna6, RectangleArticulo.Bottom);
                e.Graphics.DrawLine(Pens.Black, HColumna7, RectangleArticulo.Top, HColumna7, RectangleArticulo.Bottom);
                e.Graphics.DrawLine(Pens.Black, HColumna8, RectangleArticulo.Top, HColumna8, RectangleArticulo.Bottom);
                e.Graphics.DrawLine(Pens.Black, HColumna9, RectangleArticulo.Top, HColumna9, RectangleArticulo.Bottom);
                
                decimal totalKilos = 0;
                foreach (DataRow rowDetalle in detalle.Rows)
                {
                    // Code and product are drawn into cell-sized rectangles, so long text wraps
                    // and is cut at the cell edge. The other columns are drawn at a point and can
                    // spill into the next column.
                    e.Graphics.DrawString(rowDetalle["Código Producto"].ToString(), fuente12, pen, this.getRectangleF(HColumna4, PosicionY, HColumna5 - HColumna4, altoLetra));
                    e.Graphics.DrawString(rowDetalle["Producto"].ToString(), fuente10, pen, this.getRectangleF(HColumna5, PosicionY, HColumna6 - HColumna5, altoLetra));
                    e.Graphics.DrawString(rowDetalle["Tamaño"].ToString() + " " + rowDetalle["Medida"].ToString(), fuente12, pen, HColumna6, PosicionY);
                    e.Graphics.DrawString(rowDetalle["Cantidad"].ToString(), fuente12, pen, HColumna7, PosicionY);
                    e.Graphics.DrawString(rowDetalle["Total"].ToString(), fuente12, pen, HColumna8, PosicionY);
                    // Fecha Consumo is parsed with the current culture and shown as a short date;
                    // unparsable text throws.
                    e.Graphics.DrawString(DateTime.Parse(rowDetalle["Fecha Consumo"].ToString()).ToShortDateString(), fuente12, pen, HColumna9, PosicionY);
                    // Each row draws a line at its own top, so the first one redraws the header
                    // separator and the box bottom closes the last row.
                    e.Graphics.DrawLine(Pens.Black, RectangleArticulo.Left, PosicionY, RectangleArticulo.Right, PosicionY);
                    totalKilos += decimal.Parse(rowDetalle["Total"].ToString());

                    PosicionY += altoLetra;
                }

                PosicionY += altoLetra;

                e.Graphics.DrawString("Fecha del informe: " + DateTime.Now.ToString(), fuente8, pen, HColumna1, PosicionY);
                // The printed total comes from the resumen row's Total Kg Pedido, formatted by
                // S_Convertir.ToMoneda.
                e.Graphics.DrawString("Total kilos pedido: " + new Util.S_Convertir().ToMoneda(resumen.Rows[nro_hoja-1]["Total Kg Pedido"].ToString()), fuente12, pen, HColumna3, PosicionY);

                PosicionY += altoLetra * 2;

                e.Graphics.DrawString("Este informe NO muestra cambios solicitados por medios diferentes al sistema \"Arme su Pedido\"", fuente8, pen, HColumna1, PosicionY);

                // Another page is requested only while rows remain and the next page is within
                // ToPage. With 4 rows and ToPage 2, nro_hoja becomes 3 after page 2 and the job
                // ends.
                if (nro_hoja < cantidad_hojas)
                {
                    nro_hoja++;
                    if (nro_hoja <= pgSettings.PrinterSettings.ToPage)
                        e.HasMorePages = true;
                }
                else
                    e.HasMorePages = false;
            }
        }

        private RectangleF getRectangleF(float PosicionH, float PosicionV, float Ancho, float Alto)
        {
            RectangleF rec_nro_item = new RectangleF(PosicionH, PosicionV, Ancho, Alto);

            return rec_nro_item;
        }

        /// <summary>
        /// Columns are added by name only, so each one holds text. PrintPage parses Semana and Año
        /// back from that text.
        /// </summary>
        internal DataTable getDTResumenProductos()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("Cliente");
            dt.Columns.Add("Punto");
            dt.Columns.Add("Semana");
            dt.Columns.Add("Año");
            dt.Columns.Add("Total Kg Pedido");

            return dt;
        }

        /// <summary>
        /// These column names must match the lookups in PrintPage exactly, or the row indexer
        /// throws. Fecha Consumo and Total are parsed back from their text when printing.
        /// </summary>
        internal DataTable getDTDetalleProductos()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("Código Producto");
            dt.Columns.Add("Producto");
            dt.Columns.Add("Tamaño");
            dt.Columns.Add("Medida");
            dt.Columns.Add("Cantidad");
            dt.Columns.Add("Total");
            dt.Columns.Add("Fecha Consumo");

            return dt;
        }
    }
}
