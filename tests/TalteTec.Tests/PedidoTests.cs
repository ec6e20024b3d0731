/*
 * Tests that drive the main window's internal methods against the sample database, covering client
 * login, password change, saving and reloading a weekly order, and the order report. xUnit builds
 * a new instance for each test. The constructor calls BaseDatos.Conectar, creates the window and
 * connects it with the server, database, user and password that BaseDatos exposes. Dispose
 * disconnects the window and then disposes it. The order test clears client 1's week 10 of 2031
 * before and after it runs. The password test writes "clave2" back in a finally block, so each
 * test can be run again.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using TalteTec;
using Util;
using Xunit;

namespace TalteTec.Tests
{
    /// <summary>
    /// Trabajos 3 a 6 a través de la ventana principal (sus métodos internos) y la base de datos de ejemplo:
    /// ingreso del cliente, cambio de contraseña, pedido semanal e informe del pedido.
    /// </summary>
    public class PedidoTests : IDisposable
    {
        // Semana lejana, sin pedidos de ejemplo, para que las pruebas no choquen con los datos de muestra.
        const string Semana = "10";
        /// <summary>
        /// Both constants go to the window as strings and are parsed with int.Parse and short.Parse
        /// in this class, so they must stay numeric and within short range.
        /// </summary>
        const string Anio = "2031";

        readonly G_Principal ventana;

        public PedidoTests()
        {
            BaseDatos.Conectar();
            ventana = new G_Principal();
            ventana.conectar(BaseDatos.Servidor, BaseDatos.Base, BaseDatos.Usuario, BaseDatos.Contrasena);
        }

        public void Dispose()
        {
            ventana.desconectar();
            ventana.Dispose();
        }

        [Fact]
        public void Ingresar_muestraLasPaginasDeSusPermisos_yRechazaLaContraseñaIncorrecta()
        {
            // Client 1 with the right password gets five tab pages, including the history page,
            // and "Entrega a Empresa" as the last consumption point.
            ventana.ingresar("1", "clave1");
            Assert.Equal(5, ventana.tabControlPrincipal.TabPages.Count);
            Assert.True(ventana.tabControlPrincipal.TabPages.Contains(ventana.tabPageHistorial));
            Assert.Equal("Entrega a Empresa", ventana.comboBoxPuntoConsumo.Items[ventana.comboBoxPuntoConsumo.Items.Count - 1]);

            // A second login on the same window leaves only two pages, so login rebuilds the page
            // set instead of adding to it.
            ventana.ingresar("2", "clave2");
            Assert.Equal(2, ventana.tabControlPrincipal.TabPages.Count);

            // A known client code with another client's password is rejected, and every tab page
            // is removed, so a failed login shows no client's pages.
            S_Excepcion ex = Assert.Throws<S_Excepcion>(() => ventana.ingresar("1", "clave2"));
            Assert.Equal("El código del cliente o la contraseña son incorrectos", ex.Message);
            Assert.Empty(ventana.tabControlPrincipal.TabPages);
        }

        [Fact]
        public void CambiarContrasena_elSiguienteIngresoSoloAceptaLaNueva()
        {
            try
            {
                ventana.ingresar("2", "clave2");
                ventana.cambiarContrasena("nueva2");
                Assert.Throws<S_Excepcion>(() => ventana.ingresar("2", "clave2"));
                ventana.ingresar("2", "nueva2");

                // Sin conexión el cambio no se guarda, y se avisa.
                S_ConexionBD.Desconectar();
                // With S_ConexionBD disconnected, the change must throw, and any exception type
                // passes. After reconnecting, the login with "nueva2" proves the failed change
                // stored nothing.
                Assert.ThrowsAny<Exception>(() => ventana.cambiarContrasena("otra2"));
                BaseDatos.Conectar();
                ventana.ingresar("2", "nueva2");
            }
            finally
            {
                // Runs even when an assertion fails, writing "clave2" back through
                // BD_ClientePedido.cifrarContraseña so other tests and later runs can log in as
                // client 2.
                Obj_ClientePedido cl = new Obj_ClientePedido();
                cl.CodCliente = "2";
                cl.Contraseña = "clave2";
                new BD_ClientePedido().cifrarContraseña(cl);
            }
            // Confirms that the restore worked.
            ventana.ingresar("2", "clave2");
        }

        [Fact]
        public void Pedido_seGuarda_seCargaConSusTotales_yseActualiza()
        {
            // Logs in as client 1 because borrarPedidoDePrueba only clears client 1's rows.
            ventana.ingresar("1", "clave1");
            // Clears rows an interrupted earlier run may have left, so the first load below
            // returns 0 and the first save inserts.
            borrarPedidoDePrueba();
            try
            {
                // Both lines are dated from this Monday and the day after, with a dispatch date
                // two days before the Monday.
                DateTime lunes = Utilidades.getPrimerDiaSemana(int.Parse(Anio), int.Parse(Semana));
                Assert.Equal(0, ventana.cargarPedido(Semana, Anio));

                // indiceProducto gives the row of product "101" in productosPedido, and
                // cargarFormatos fills formatosPedido for that row. Format indexes 0 and 1 match
                // the formatosPedido rows read back below.
                int producto = indiceProducto("101");
                ventana.cargarFormatos(producto);
                Assert.True(ventana.formatosPedido.Rows.Count >= 2, "el producto de ejemplo necesita dos formatos");
                ventana.agregarLinea(producto, 0, "3", lunes, lunes.AddDays(-2));
                ventana.agregarLinea(producto, 1, "2,5", lunes.AddDays(1), lunes.AddDays(-2));

                // The week has no stored order, so the first save returns Insertar.
                Assert.Equal(Listados.Opciones.Insertar, ventana.guardarPedido(Semana, Anio));

                // La grilla se vacía y se vuelve a cargar desde la base de datos.
                new GH_Pedidos().limpiar(ventana.dataGridViewPedido);
                Assert.Equal(2, ventana.cargarPedido(Semana, Anio));
                // Lines are found by format code, so the test does not depend on the order in
                // which cargarPedido returns them.
                DataGridViewRow primera = fila(ventana.formatosPedido.Rows[0]["Código Formato"].ToString());
                DataGridViewRow segunda = fila(ventana.formatosPedido.Rows[1]["Código Formato"].ToString());
                Assert.Equal(3m, primera.Cells["DGVPCantidad"].Value);
                Assert.Equal(2.5m, segunda.Cells["DGVPCantidad"].Value);
                // The list price of the first format is copied into the line, and the net total is
                // quantity times price; with a price of 1000 the expected total is 3000.
                decimal precio = decimal.Parse(ventana.formatosPedido.Rows[0]["Precio Lista"].ToString());
                Assert.Equal(precio, primera.Cells["DGVPPrecioLista"].Value);
                Assert.Equal(3m * precio, primera.Cells["DGVPTotalNeto"].Value);

                // Una línea menos y la semana se guarda de nuevo, ahora con Actualizar.
                ventana.dataGridViewPedido.ClearSelection();
                // Selecting one cell of the first line marks that line for quitarLineas.
                primera.Cells["DGVPProducto"].Selected = true;
                ventana.quitarLineas();
                // The week is now stored, so saving returns Actualizar, and only the 2.5 line is
                // left in the grid.
                Assert.Equal(Listados.Opciones.Actualizar, ventana.guardarPedido(Semana, Anio));
                Assert.Equal(1, ventana.dataGridViewPedido.Rows.Count);
                Assert.Equal(2.5m, ventana.dataGridViewPedido.Rows[0].Cells["DGVPCantidad"].Value);
            }
            finally
            {
                borrarPedidoDePrueba();
            }
        }

        [Fact]
        public void InformePedido_sumaLosKilosConvirtiendoElTamaño()
        {
            // Builds an order table in memory and loads it into the grid, so the report is
            // computed from the grid without saving anything.
            ventana.ingresar("1", "clave1");
            GH_Pedidos gh = new GH_Pedidos();
            DataTable pedido = gh.getDTPedidos(false);
            agregar(pedido, "500", "g", "3", Semana);     // 1,5 kg, se muestra 2
            agregar(pedido, "500", "g", "3", Semana);     // 1,5 kg, se muestra 2
            agregar(pedido, "2", "kg", "4", "11");         // otra semana: no entra al informe
            gh.limpiar(ventana.dataGridViewPedido);
            gh.setPedido(pedido, ventana.dataGridViewPedido, false);

            // Element 0 holds the summary with total kilos and week, and element 1 holds the
            // report lines.
            List<DataTable> informe = ventana.informePedido(Semana, Anio);

            // Only the two week-10 rows count. If the week-11 row were included, the total would
            // be 7 kg. Each line shows its rounded 2, but the summary is 3 (1.5 + 1.5), not 4, so
            // the sum uses the unrounded kilos.
            Assert.Equal(2, informe[1].Rows.Count);
            Assert.Equal("2", informe[1].Rows[0]["Total"].ToString());
            Assert.Equal("3", informe[0].Rows[0]["Total Kg Pedido"].ToString());
            Assert.Equal(Semana, informe[0].Rows[0]["Semana"].ToString());
        }

        /// <summary>
        /// Linear search of the order grid by format code. It throws with the code in the message
        /// when no line matches.
        /// </summary>
        DataGridViewRow fila(string codFormato)
        {
            foreach (DataGridViewRow rw in ventana.dataGridViewPedido.Rows)
                if (rw.Cells["DGVPCodFormato"].Value.ToString() == codFormato)
                    return rw;
            throw new Exception("Falta la línea del formato " + codFormato);
        }

        /// <summary>
        /// Returns the index of the product in productosPedido, which is what cargarFormatos and
        /// agregarLinea take, not the product code.
        /// </summary>
        int indiceProducto(string codProducto)
        {
            for (int i = 0; i < ventana.productosPedido.Rows.Count; i++)
                if (ventana.productosPedido.Rows[i]["Código Producto"].ToString() == codProducto)
                    return i;
            throw new Exception("Falta el producto " + codProducto + " en los datos de ejemplo");
        }

        /// <summary>
        /// Fills every column of the order table. Only size, unit, quantity and week vary, and
        /// every row shares format code 1 and list price 1000, with the net total left empty.
        /// </summary>
        static void agregar(DataTable pedido, string tamano, string unidad, string cantidad, string semana)
        {
            DataRow rw = pedido.NewRow();
            rw["Código Formato"] = "1";
            rw["Producto"] = "Producto de prueba";
            rw["Medida"] = "Bolsa";
            rw["Tamaño"] = tamano;
            rw["Unidad Medida"] = unidad;
            rw["Cantidad Producto"] = cantidad;
            rw["Fecha Consumo"] = "10-03-2031";
            rw["Fecha Despacho"] = "08-03-2031";
            rw["Precio Lista"] = "1000";
            rw["Total Neto"] = "";
            rw["Semana"] = semana;
            rw["Mes"] = "3";
            rw["Año"] = Anio;
            pedido.Rows.Add(rw);
        }

        /// <summary>
        /// Deja la semana de prueba del cliente 1 sin pedido, para que la prueba pueda repetirse.
        /// </summary>
        static void borrarPedidoDePrueba()
        {
            // Detail rows are deleted first, while the subquery can still find their pedido rows
            // by client, week and year. The same command is then reused with new text and keeps
            // its three parameters.
            SqlConnection cn = S_ConexionBD.getConexion();
            cn.Open();
            try
            {
                SqlCommand cmd = new SqlCommand("delete from detalle_pedido where cod_pedido in (select cod_pedido from pedido where cod_cliente=@cl and semana=@sem and anio=@anio)", cn);
                cmd.Parameters.AddWithValue("@cl", 1);
                cmd.Parameters.AddWithValue("@sem", short.Parse(Semana));
                cmd.Parameters.AddWithValue("@anio", short.Parse(Anio));
                cmd.ExecuteNonQuery();
                cmd.CommandText = "delete from pedido where cod_cliente=@cl and semana=@sem and anio=@anio";
                cmd.ExecuteNonQuery();
            }
            finally
            {
                // The connection is closed even if a delete throws.
                cn.Close();
            }
        }
    }
}
