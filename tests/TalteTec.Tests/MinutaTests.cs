/*
 * Tests the Minuta page methods of G_Principal against the sample database. The client minuta test
 * saves lines for an unused period, reloads them in a second window, updates the same minuta and
 * checks that a new minuta for that period is refused. borrarMinutaDePrueba deletes that period's
 * rows before and after the test, so reruns start empty. The products minuta is checked for both
 * formats and for date order. Its print preview is printed into a bitmap through
 * ControladorEnImagen, and dark pixels are counted to show that lines were drawn.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using TalteTec;
using Xunit;

namespace TalteTec.Tests
{
    /// <summary>
    /// Minuta del cliente (trabajo 12) y minuta de productos (trabajo 13) contra la base de ejemplo,
    /// por los métodos que usa la página Minuta de G_Principal.
    /// </summary>
    public class MinutaTests
    {
        // Periodo que los datos de ejemplo no usan; la prueba borra al final lo que guarda.
        private const string Mes = "7";
        /// <summary>
        /// Both values are strings because the page takes strings; they are parsed to smallint only
        /// for the cleanup query.
        /// </summary>
        private const string Anio = "2099";

        private static G_Principal ingresar()
        {
            BaseDatos.Conectar();
            G_Principal g = new G_Principal();
            g.ingresar("1", "clave1");
            return g;
        }

        /// <summary>
        /// Deletes the detail lines before the headers, on one connection, for every minuta in the
        /// test period regardless of client.
        /// </summary>
        private static void borrarMinutaDePrueba()
        {
            SqlConnection cn = S_ConexionBD.getConexion();
            try
            {
                cn.Open();
                SqlCommand cmd = new SqlCommand("delete from detalle_minuta_cliente where cod_minuta in "
                                              + "(select cod_minuta from minuta_cliente where mes=@mes and anio=@anio)", cn);
                // short.Parse("7") gives 7 and short.Parse("2099") gives 2099, matching the
                // smallint columns.
                cmd.Parameters.Add("@mes", SqlDbType.SmallInt).Value = short.Parse(Mes);
                cmd.Parameters.Add("@anio", SqlDbType.SmallInt).Value = short.Parse(Anio);
                cmd.ExecuteNonQuery();
                // The same command and parameters are reused with the header delete.
                cmd.CommandText = "delete from minuta_cliente where mes=@mes and anio=@anio";
                cmd.ExecuteNonQuery();
            }
            finally { cn.Close(); }
        }

        [Fact]
        public void MinutaCliente_seGuardaSeCargaSeActualizaYNoSeDuplica()
        {
            using (G_Principal g = ingresar())
            {
                // Deleted first so a minuta left by a failed run does not trigger the duplicate
                // check.
                borrarMinutaDePrueba();
                try
                {
                    g.cargarMinuta(Mes, Anio);
                    // When the period has no minuta, nothing is loaded.
                    Assert.Null(g.minutaCargada);
                    g.agregarLineaMinuta(0, "02-07-2099", "Plato de Fondo", "1", "250", "40", "3500", "Bolsa");
                    g.agregarLineaMinuta(1, "09-07-2099", "Postre", "2", "120,5", "40", "", "Bandeja");
                    g.guardarMinuta(Mes, Anio);
                    // After saving, minutaCargada holds the code of the new minuta.
                    object codigo = g.minutaCargada.CodMinuta;

                    // A separate window loads from the database, so the values checked come from
                    // storage and not from the first window's grid.
                    using (G_Principal otra = ingresar())
                    {
                        otra.cargarMinuta(Mes, Anio);
                        Assert.Equal(codigo.ToString(), otra.minutaCargada.CodMinuta.ToString());
                        Assert.Equal(2, otra.dataGridViewMinuta.Rows.Count);
                        // The expected product for each row is the description at the same index
                        // in the first window's productosMinuta.
                        DataGridViewRowValores(otra, 0, g.productosMinuta.Rows[0]["Descripción"].ToString(), "02-07-2099", "Plato de Fondo", "1", 250m, 40m, "Bolsa");
                        DataGridViewRowValores(otra, 1, g.productosMinuta.Rows[1]["Descripción"].ToString(), "09-07-2099", "Postre", "2", 120.5m, 40m, "Bandeja");

                        // Edits one row and removes the other before saving again. Reloading must
                        // keep the same code, which shows an update in place, and must show one
                        // row with 55 portions.
                        otra.dataGridViewMinuta.Rows[0].Cells["DGVMCantidadRacion"].Value = "55";
                        otra.dataGridViewMinuta.Rows.RemoveAt(1);
                        otra.guardarMinuta(Mes, Anio);
                        otra.cargarMinuta(Mes, Anio);
                        Assert.Equal(codigo.ToString(), otra.minutaCargada.CodMinuta.ToString());
                        Assert.Equal(1, otra.dataGridViewMinuta.Rows.Count);
                        Assert.Equal(55m, decimal.Parse(otra.dataGridViewMinuta.Rows[0].Cells["DGVMCantidadRacion"].Value.ToString()));
                    }

                    using (G_Principal nueva = ingresar())
                    {
                        // This window loads only the lists and never calls cargarMinuta, so saving
                        // attempts a second minuta for the same period and must fail with the
                        // duplicate message.
                        nueva.cargarListasMinuta();
                        nueva.agregarLineaMinuta(0, "03-07-2099", "Entrada", "1", "100", "10", "", "Bolsa");
                        Exception ex = Assert.ThrowsAny<Exception>(() => nueva.guardarMinuta(Mes, Anio));
                        Assert.Equal("Ya existe una minuta para este punto de consumo en el periodo seleccionado!", ex.Message);
                    }
                }
                finally { borrarMinutaDePrueba(); }
            }
        }

        /// <summary>
        /// Compares one grid row; numeric cells are parsed to decimal instead of compared as text.
        /// </summary>
        private static void DataGridViewRowValores(G_Principal g, int fila, string producto, string fecha, string tipoPlato,
                                                   string alternativa, decimal peso, decimal raciones, string formato)
        {
            var celdas = g.dataGridViewMinuta.Rows[fila].Cells;
            Assert.Equal(producto, celdas["DGVMProducto"].Value.ToString());
            Assert.Equal(fecha, celdas["DGVMFechaConsumo"].Value.ToString());
            Assert.Equal(tipoPlato, celdas["DGVMTipoPlato"].Value.ToString());
            Assert.Equal(alternativa, celdas["DGVMAlternativa"].Value.ToString());
            Assert.Equal(peso, decimal.Parse(celdas["DGVMPesoRacion"].Value.ToString()));
            Assert.Equal(raciones, decimal.Parse(celdas["DGVMCantidadRacion"].Value.ToString()));
            Assert.Equal(formato, celdas["DGVMTipoFormato"].Value.ToString());
        }

        [Theory]
        [InlineData("Bolsa")]
        [InlineData("Bandeja")]
        public void MinutaProductos_deDiciembre2026_porFormato(string formato)
        {
            BaseDatos.Conectar();
            using (G_Principal g = new G_Principal())
            {
                Obj_Tiempo t;
                // t receives the period data that the print preview needs.
                DataTable datos = g.buscarMinutaProductos("12", "2026", formato, out t);
                Assert.NotEmpty(datos.Rows);
                // Starting at DateTime.MinValue lets the first row pass. Each later row must not
                // be earlier than the one before, so the rows are in ascending date order.
                DateTime anterior = DateTime.MinValue;
                foreach (DataRow rw in datos.Rows)
                {
                    Assert.Equal("12", rw["Mes"].ToString());
                    Assert.Equal("2026", rw["Año"].ToString());
                    DateTime fecha = DateTime.Parse(rw["Fecha Consumo"].ToString());
                    Assert.True(fecha >= anterior);
                    anterior = fecha;
                }
            }
        }

        [Fact]
        public void MinutaProductos_vistaPreliminar_dibujaLasLineas()
        {
            BaseDatos.Conectar();
            using (G_Principal g = new G_Principal())
            {
                Obj_Tiempo t;
                DataTable datos = g.buscarMinutaProductos("12", "2026", "Bolsa", out t);
                Assert.True(tintaBajoLosTitulos(g, t, datos) > 0);
            }
        }

        /// <summary>
        /// Abre la vista previa como lo hace el botón y cuenta los puntos oscuros de la tabla, bajo los títulos.
        /// </summary>
        private static int tintaBajoLosTitulos(G_Principal g, Obj_Tiempo t, DataTable datos)
        {
            // Preliminar opens a PrintPreviewDialog owned by g. The newest owned form is taken as
            // that dialog, and the cast fails if it is anything else.
            new P_Minuta().Preliminar(t, datos, g);
            Form vista = g.OwnedForms[g.OwnedForms.Length - 1];
            PrintDocument doc = ((PrintPreviewDialog)vista).Document;
            using (Bitmap hoja = new Bitmap(1200, 1200))
            {
                // Replacing the controller makes Print draw the pages into the bitmap instead of
                // the preview.
                doc.PrintController = new ControladorEnImagen(hoja);
                doc.Print();
                vista.Close();
                int tinta = 0;
                // Every second pixel is sampled in both directions, only in rows 120 to 499 so the
                // titles above are left out. Brightness below 0.5 counts as ink.
                for (int px = 0; px < hoja.Width; px += 2)
                    for (int py = 120; py < 500; py += 2)
                        if (hoja.GetPixel(px, py).GetBrightness() < 0.5f)
                            tinta++;
                return tinta;
            }
        }

        /// <summary>
        /// Dibuja cada página sobre la misma imagen, en blanco al empezar.
        /// </summary>
        private class ControladorEnImagen : PrintController
        {
            /// <summary>
            /// Every page is drawn on this same bitmap, so after Print it holds only the last page.
            /// </summary>
            private readonly Bitmap hoja;
            public ControladorEnImagen(Bitmap hoja) { this.hoja = hoja; }

            /// <summary>
            /// Each page gets a new Graphics on the bitmap, cleared to white, so earlier pages do
            /// not add to the ink count.
            /// </summary>
            public override Graphics OnStartPage(PrintDocument document, PrintPageEventArgs e)
            {
                Graphics gr = Graphics.FromImage(hoja);
                gr.Clear(Color.White);
                return gr;
            }
        }
    }
}
