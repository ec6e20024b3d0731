/*
 * Prints or previews, on landscape A4 with zero margins, a table of the given DataTable's rows:
 * consumption week, its first and last days, product, dish type, alternative and a price-per-kilo
 * or observation column. Preliminar and Imprimir store the table and Obj_Tiempo in fields.
 * PrintDocument then raises BeginPrint, which resets the page number and row cursor, and then
 * PrintPage once per page, which resumes from nro_hoja and i. A page holds 40 lines: one per row,
 * plus a blank one wherever the week changes. Imprimir counts pages the same way, and PrintPage
 * reads the page range from pgSettings.
 */
#region

using System;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Globalization;
using System.Windows.Forms;
using TalteTec.Properties;
using Util;

#endregion

namespace TalteTec
{
    /// <summary>
    /// Clase que sirve para imprimir o visualizar la minuta de los productos de la semana seleccionada (DaldeTec)
    /// </summary>
    public class P_Minuta
    {
        /// <summary>
        /// PrintDocument whose BeginPrint and PrintPage handlers, hooked in the constructor, draw
        /// every preview and printout.
        /// </summary>
        private readonly PrintDocument printDoc = new PrintDocument();
        private readonly PaperSize papel = new PaperSize();
        /// <summary>
        /// Page settings shared by both entry points; PrintPage reads FromPage and ToPage from here
        /// rather than from the PrintDocument, so whoever starts a print must set them here.
        /// </summary>
        private readonly PageSettings pgSettings = new PageSettings();
        /// <summary>
        /// Vertical drawing position on the current page, advanced row by row and set back to the
        /// top at the start of each drawn page.
        /// </summary>
        private float PosicionY;
        /// <summary>
        /// Height of one table row, computed in PrintPage from altoArial and the 10-point font.
        /// </summary>
        private float altoLetra;
        private DataTable datos;
        private Font fuente14B = new Font("Arial", 14, FontStyle.Bold);
        private Font fuente16B = new Font("Arial", 16, FontStyle.Bold);
        private Font fuente10 = new Font("Arial", 10);
        private Font fuente10B = new Font("Arial", 10, FontStyle.Bold);
        private Font fuente12 = new Font("Arial", 12);
        private Font fuente9 = new Font("Arial", 9);
        private readonly float altoArial = 1.533203f; // Este valor se obtiene de la relación que existe entre la altura que ocupa Arial tamaño 10.
        /// <summary>
        /// Row count of datos, copied when Preliminar or Imprimir is called; the row loops stop
        /// when i reaches it.
        /// </summary>
        private int cantidad_registros; // segun un tamaño específico

        /// <summary>
        /// Number of the page about to be drawn; starts at 1 in BeginPrint and grows as PrintPage
        /// skips or finishes pages.
        /// </summary>
        private int nro_hoja;
        /// <summary>
        /// Index of the next row of datos to draw; kept across PrintPage calls so each page
        /// continues where the previous one stopped.
        /// </summary>
        private int i;
        /// <summary>
        /// Month and year shown in the title and in the document name.
        /// </summary>
        private Obj_Tiempo t;

        /// <summary>
        /// Hooks the print handlers and builds landscape A4 page settings with every margin at
        /// zero; PrintPage places everything from fixed offsets adjusted by the printer's hard
        /// margins.
        /// </summary>
        public P_Minuta()
        {
            printDoc.PrintPage += printDoc_PrintPage;
            printDoc.BeginPrint += printDoc_BeginPrint;
            // A4 size (hundredths of an inch), set while the paper is still Custom: RawKind alone leaves it 0 x 0,
            // so the preview has no page to draw on and Imprimir's A4 check below compares against 0.
            papel.Width = 827;
            papel.Height = 1169;
            papel.RawKind = (int) PaperKind.A4;
            pgSettings.PaperSize = papel;
            pgSettings.Landscape = true;
            pgSettings.Margins.Top = 0;
            pgSettings.Margins.Left = 0;
            pgSettings.Margins.Right = 0;
            pgSettings.Margins.Bottom = 0;
            i = 0;
        }
        
        /// <summary>
        /// Runs at the start of every preview render or print job; without resetting nro_hoja and
        /// i, a second run would start past the last row of the previous one and draw only
        /// headings.
        /// </summary>
        private void printDoc_BeginPrint(object sender, PrintEventArgs e)
        {
            nro_hoja = 1;
            i = 0;
        }

        /// <summary>
        /// Shows a modeless preview owned by win; the preview renders the document itself, which
        /// raises BeginPrint and PrintPage. Any exception thrown while setting up or showing it
        /// becomes an error message box.
        /// </summary>
        public void Preliminar(Obj_Tiempo t, DataTable datos, IWin32Window win)
        {
            this.datos = datos;
            this.t = t;
            cantidad_registros = datos.Rows.Count;
            try
            {
                // PrintPage only draws pages from FromPage to ToPage, which start at 0 (as P_InfoPedido.Preliminar sets them).
                pgSettings.PrinterSettings.FromPage = 1;
                // Using the row count as the last page lets the preview go on until the rows run
                // out, since PrintPage stops by itself when a page ends short of 40 lines;
                // Math.Max keeps page 1 in range for an empty table so its headings still draw.
                pgSettings.PrinterSettings.ToPage = Math.Max(1, cantidad_registros);
                printDoc.DefaultPageSettings = pgSettings;
                var preview = new PrintPreviewDialog {ClientSize = new Size(800, 600), ShowIcon = false, MainMenuStrip = null, Document = printDoc};
                preview.Show(win);
            }
            catch
            {
                MessageBox.Show("Ocurrió un problema al mostrar la vista preliminar", "Error de impresión",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Counts pages, lets the user pick printer and page range, copies the choice to where
        /// PrintPage reads it, and prints. A cancelled dialog prints nothing, and any exception,
        /// such as an unparsable date, shows an error message box.
        /// </summary>
        public void Imprimir(Obj_Tiempo t, DataTable datos)
        {
            this.datos = datos;
            this.t = t;
            cantidad_registros = datos.Rows.Count;
            try
            {
                var r = 0;
                var division = 1;
                decimal res = 0;
                // Counts printed lines the same way PrintPage does: one per row, plus one blank
                // separator whenever the next row falls in a different week. division starts at 1
                // for the last row, which the loop stops before.
                while (r < (cantidad_registros - 1))
                {
                    var sem_actual =
                        CultureInfo.CurrentCulture.Calendar.GetWeekOfYear(
                            DateTime.Parse(datos.Rows[r]["Fecha Consumo"].ToString()), CalendarWeekRule.FirstFourDayWeek,
                            DayOfWeek.Monday);
                    var sem_sgte =
                        CultureInfo.CurrentCulture.Calendar.GetWeekOfYear(
                            DateTime.Parse(datos.Rows[r + 1]["Fecha Consumo"].ToString()), CalendarWeekRule.FirstFourDayWeek,
                            DayOfWeek.Monday);
                    if (sem_actual != sem_sgte)
                        division++;
                    r++;
                    division++;
                }
                // Rounds up to whole pages of 40 lines. For example, 50 rows with one week change
                // give 49 loop passes, so division = 1 + 49 + 1 = 51, and 51 / 40 = 1.275 becomes
                // 2 pages; an empty or one-row table gives 1 / 40, which becomes 1 page.
                res = (decimal) division/40;
                if ((res%1) > 0)
                    res = (int) res + 1;
                var dialogo = new PrintDialog
                                  {
                                      UseEXDialog = true,
                                      AllowPrintToFile = false,
                                      AllowCurrentPage = false,
                                      AllowSelection = false,
                                      AllowSomePages = true
                                  };
                // The dialog starts from the same landscape A4, zero-margin settings that
                // PrintPage lays out for.
                dialogo.PrinterSettings.DefaultPageSettings.PaperSize = pgSettings.PaperSize;
                dialogo.PrinterSettings.DefaultPageSettings.Landscape = pgSettings.Landscape;
                dialogo.PrinterSettings.DefaultPageSettings.Margins = pgSettings.Margins;
                // The range defaults to all counted pages, and MaximumPage keeps the user from
                // asking for more.
                dialogo.PrinterSettings.FromPage = 1;
                dialogo.PrinterSettings.ToPage = (int) res;
                dialogo.PrinterSettings.MinimumPage = 1;
                dialogo.PrinterSettings.MaximumPage = (int) res;
                var dialogResult = dialogo.ShowDialog();
                if (dialogResult == DialogResult.OK)
                {
                    // PrintPage reads the range from pgSettings, so the dialog's choice has to be
                    // copied here.
                    pgSettings.PrinterSettings.FromPage = dialogo.PrinterSettings.FromPage;
                    pgSettings.PrinterSettings.ToPage = dialogo.PrinterSettings.ToPage;
                    pgSettings.PrinterSettings.PrinterName = dialogo.PrinterSettings.PrinterName;
                    printDoc.DefaultPageSettings = dialogo.PrinterSettings.DefaultPageSettings;
                    // In landscape the paper's height is the page width, and the title box alone
                    // reaches x = 1162 when the hard margin is 0, so any paper shorter than A4 is
                    // swapped back to papel.
                    if (printDoc.DefaultPageSettings.PaperSize.Height < papel.Height)
                        printDoc.DefaultPageSettings.PaperSize = pgSettings.PaperSize;
                    printDoc.PrinterSettings = dialogo.PrinterSettings;
                    // The job name repeats the page title: the month of t, parsed with the current
                    // culture from a day-month-year string and written as its full month name
                    // through ToCapital, followed by the year.
                    printDoc.DocumentName = "Minuta de productos CookChill " +
                                            new S_Convertir().ToCapital(
                                                DateTime.Parse("01-" + t.Mes + "-" + t.Anio).ToString("MMMM")) + " de " + t.Anio;
                    // Print raises BeginPrint, then PrintPage until HasMorePages is false.
                    printDoc.Print();
                }
            }
            catch
            {
                MessageBox.Show("Ocurrió un problema al intentar imprimir", "Error de impresión", MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Draws one page. Pages before FromPage are skipped by consuming their rows without
        /// drawing. A page inside the range gets the logo, page number, title, header row and up to
        /// 40 lines of rows. Pages past ToPage are not drawn.
        /// </summary>
        public void printDoc_PrintPage(object sender, PrintPageEventArgs e)
        {
            var r = 0; // registros

            // Verificar páginas inválidas
            while (nro_hoja < pgSettings.PrinterSettings.FromPage) // seguimos llevando la cuenta del número de páginas 
                // listas para imprimirse, si llegamos a la página a imprimir empezamos a imprimir
            {
                nro_hoja++;
                r = 0;
                // Consumes rows with the same line count as the drawing loop below, so that i
                // lands on the first row of the next page.
                while (i < cantidad_registros && r < 40)
                {
                    var sem_actual =
                        CultureInfo.CurrentCulture.Calendar.GetWeekOfYear(DateTime.Parse(datos.Rows[i]["Fecha Consumo"].ToString()),
                                                                          CalendarWeekRule.FirstFourDayWeek, DayOfWeek.Monday);
                    var sem_sgte = CultureInfo.CurrentCulture.Calendar.GetWeekOfYear(
                        DateTime.Parse(datos.Rows[i + 1]["Fecha Consumo"].ToString()), CalendarWeekRule.FirstFourDayWeek,
                        DayOfWeek.Monday);
                    if (sem_actual != sem_sgte)
                        r++;
                    i++;
                    r++;
                }
            }
            if (nro_hoja >= pgSettings.PrinterSettings.FromPage && nro_hoja <= pgSettings.PrinterSettings.ToPage) // si nos
                // encontramos en las páginas válidas se imprime
            {
                var printerBounds = new S_PrinterBounds(e);
                var topMargin = printerBounds.HardMarginLeft;
                var leftMargin = printerBounds.HardMarginTop;
                var printHeight = e.MarginBounds.Bottom;
                // topMargin ends as 62 minus the hard left margin and serves as the horizontal
                // start of the table. leftMargin has the hard top margin subtracted and then added
                // back, so it comes back to 30 and serves as the vertical start.
                topMargin = 62 - printerBounds.HardMarginLeft;
                leftMargin = 30 - printerBounds.HardMarginTop;
                var totalAncho = topMargin + 950;
                leftMargin += printerBounds.HardMarginTop;

                // With the 10-point font this is 1.533203 × 10 + 2 ≈ 17.33 units per row.
                altoLetra = altoArial * fuente10.Size + 2;
                // The logo and page number go one row below the vertical start, at about 30 +
                // 17.33 = 47.33.
                PosicionY = leftMargin;
                PosicionY += altoLetra;

                // Column edges run left to right with widths 40, 80, 80, 500, 120, 80 and 85; with
                // a hard left margin of 0 they fall at 62, 102, 182, 262, 762, 882 and 962, with
                // the right edge at 1047.
                var x_semana = topMargin;
                var x_desde = x_semana + 40;
                var x_hasta = x_desde + 80;
                var x_producto = x_hasta + 80;
                var x_tipo_plato = x_producto + 500;
                var x_tipo_alnt = x_tipo_plato + 120;
                var x_granel = x_tipo_alnt + 80;
                var ancho = x_granel + 85;

                r = 0; // se bloquea la ejecución del código si el número de registros es mayor al número máximo por página
                var granel = false;
                decimal res = 0;

                try
                {
                    // Empty and null cells are skipped. Any value that fails to parse abandons the sum, so
                    // the last column stays "Observación".
                    foreach (DataRow row in datos.Rows)
                        if (!row["Precio Granel"].ToString().Equals(""))
                            res += decimal.Parse(row["Precio Granel"].ToString());
                    // A positive total over the whole table, not just this page, puts the price
                    // column on every page.
                    if (res > 0)
                        granel = true;
                }
                catch
                {
                }

                Brush Pen = Brushes.Black;
                // Centers the title in its 1100-wide box.
                var stringFormat = new StringFormat {Alignment = StringAlignment.Center};

                e.Graphics.CompositingQuality = CompositingQuality.HighQuality;
                e.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
                // Inicio
                e.Graphics.DrawImageUnscaled(Resources.CookChill_Transparente_256, topMargin, (int)PosicionY);
                e.Graphics.DrawString("Página " + nro_hoja, fuente10, Pen, getRectangleF(topMargin + 900, PosicionY, 100, altoArial * fuente10.Size));
                PosicionY += altoLetra;
                e.Graphics.DrawString(
                    "Minuta de productos CookChill " +
                    new S_Convertir().ToCapital(DateTime.Parse("01-" + t.Mes + "-" + t.Anio).ToString("MMMM")) + " de " + t.Anio,
                    fuente16B, Pen, getRectangleF(topMargin, PosicionY, 1100, altoArial*fuente16B.Size), stringFormat);
                // Moves two rows down to leave space under the title before the header row.
                PosicionY += altoLetra*2;

                // Header row: a top border across the full width and a separator at each column
                // edge, one row high; the first data row's top border closes it.
                e.Graphics.DrawLine(Pens.Black, x_semana, PosicionY, ancho, PosicionY);
                e.Graphics.DrawLine(Pens.Black, x_semana, PosicionY, x_semana, PosicionY + altoLetra);
                e.Graphics.DrawLine(Pens.Black, x_desde, PosicionY, x_desde, PosicionY + altoLetra);
                e.Graphics.DrawLine(Pens.Black, x_hasta, PosicionY, x_hasta, PosicionY + altoLetra);
                e.Graphics.DrawLine(Pens.Black, x_producto, PosicionY, x_producto, PosicionY + altoLetra);
                e.Graphics.DrawLine(Pens.Black, x_tipo_plato, PosicionY, x_tipo_plato, PosicionY + altoLetra);
                e.Graphics.DrawLine(Pens.Black, x_tipo_alnt, PosicionY, x_tipo_alnt, PosicionY + altoLetra);
                e.Graphics.DrawLine(Pens.Black, x_granel, PosicionY, x_granel, PosicionY + altoLetra);
                e.Graphics.DrawLine(Pens.Black, ancho, PosicionY, ancho, PosicionY + altoLetra);

                e.Graphics.DrawString("Sem.", fuente10B, Pen, x_semana, PosicionY);
                e.Graphics.DrawString("Desde", fuente10B, Pen, x_desde, PosicionY);
                e.Graphics.DrawString("Hasta", fuente10B, Pen, x_hasta, PosicionY);
                e.Graphics.DrawString("Producto", fuente10B, Pen, x_producto, PosicionY);
                e.Graphics.DrawString("Tipo Plato", fuente10B, Pen, x_tipo_plato, PosicionY);
                e.Graphics.DrawString("Alternativa", fuente10B, Pen, x_tipo_alnt, PosicionY);
                if (granel)
                    e.Graphics.DrawString("Precio x Kilo", fuente10B, Pen, x_granel, PosicionY);
                else
                    e.Graphics.DrawString("Observación", fuente10B, Pen, x_granel, PosicionY);

                PosicionY += altoLetra;
                // Draws rows from i until the table ends or 40 lines are used; r counts from the 0
                // set above.
                while (i < cantidad_registros && r < 40)
                {
                    // Each row draws its own top and bottom borders and every column separator
                    // before its text.
                    e.Graphics.DrawLine(Pens.Black, x_semana, PosicionY, ancho, PosicionY);
                    e.Graphics.DrawLine(Pens.Black, x_semana, PosicionY, x_semana, PosicionY + altoLetra);
                    e.Graphics.DrawLine(Pens.Black, x_desde, PosicionY, x_desde, PosicionY + altoLetra);
                    e.Graphics.DrawLine(Pens.Black, x_hasta, PosicionY, x_hasta, PosicionY + altoLetra);
                    e.Graphics.DrawLine(Pens.Black, x_producto, PosicionY, x_producto, PosicionY + altoLetra);
                    e.Graphics.DrawLine(Pens.Black, x_tipo_plato, PosicionY, x_tipo_plato, PosicionY + altoLetra);
                    e.Graphics.DrawLine(Pens.Black, x_tipo_alnt, PosicionY, x_tipo_alnt, PosicionY + altoLetra);
                    e.Graphics.DrawLine(Pens.Black, x_granel, PosicionY, x_granel, PosicionY + altoLetra);
                    e.Graphics.DrawLine(Pens.Black, ancho, PosicionY, ancho, PosicionY + altoLetra);
                    e.Graphics.DrawLine(Pens.Black, x_semana, PosicionY + altoLetra, ancho, PosicionY + altoLetra);
                    // Week number with Monday-started weeks, where week 1 is the first with four
                    // days in the year, then the dates Utilidades gives as the first and last day
                    // of the row's week.
                    var actual = DateTime.Parse(datos.Rows[i]["Fecha Consumo"].ToString());
                    e.Graphics.DrawString(
                        CultureInfo.CurrentCulture.Calendar.GetWeekOfYear(actual, CalendarWeekRule.FirstFourDayWeek,
                                                                    DayOfWeek.Monday).ToString(), fuente10, Pen, x_semana,
                        PosicionY);
                    e.Graphics.DrawString(Utilidades.getPrimerDiaSemana(actual).ToShortDateString(), fuente10, Pen, x_desde, PosicionY);
                    e.Graphics.DrawString(Utilidades.getUltimoDiaSemana(actual).ToShortDateString(), fuente10, Pen, x_hasta,
                                            PosicionY);
                    // The product name alone is drawn into a box one row high and 550 wide instead
                    // of at a point.
                    e.Graphics.DrawString(datos.Rows[i]["Producto"].ToString(), fuente10, Pen,
                                          getRectangleF(x_producto, PosicionY, 550, altoLetra));
                    e.Graphics.DrawString(datos.Rows[i]["Tipo Plato"].ToString(), fuente10, Pen, x_tipo_plato, PosicionY);
                    e.Graphics.DrawString(datos.Rows[i]["Tipo Alternativa"].ToString(), fuente10, Pen, x_tipo_alnt, PosicionY);
                    // In observation mode the last cell stays empty.
                    if (granel)
                        e.Graphics.DrawString(datos.Rows[i]["Precio Granel"].ToString(), fuente10, Pen, x_granel, PosicionY);
                    PosicionY += altoLetra;
                    // A week change adds a blank row's height and counts as one of the 40 lines.
                    // For the last row, Rows[i + 1] throws, and the empty catch skips the gap.
                    try
                    {
                        var sem_actual =
                            CultureInfo.CurrentCulture.Calendar.GetWeekOfYear(actual, CalendarWeekRule.FirstFourDayWeek,
                                                                              DayOfWeek.Monday);
                        var sem_sgte =
                            CultureInfo.CurrentCulture.Calendar.GetWeekOfYear(
                                DateTime.Parse(datos.Rows[i + 1]["Fecha Consumo"].ToString()), CalendarWeekRule.FirstFourDayWeek,
                                DayOfWeek.Monday);
                        if (sem_actual != sem_sgte)
                        {
                            PosicionY += altoLetra;
                            r++;
                        }
                    }
                    catch
                    {
                    }
                    i++;
                    r++;
                }
                //La cantidad de datos a mostrar aún no termina, cuando termine se salta a una nueva página

                if (r >= 40)
                {
                    nro_hoja++;
                    if (nro_hoja <= pgSettings.PrinterSettings.ToPage)
                        e.HasMorePages = true; // hasta llegar a la página indicada (puede ser diferente al número de páginas totales)
                }
                else
                    e.HasMorePages = false;
                stringFormat.Dispose();
            }
        }

        /// <summary>
        /// Builds the layout box used for the page number, the title and the product cells.
        /// </summary>
        private RectangleF getRectangleF(float PosicionH, float PosicionV, float Ancho, float Alto)
        {
            var rectf = new RectangleF(PosicionH, PosicionV, Ancho, Alto);
            return rectf;
        }
    }
}
