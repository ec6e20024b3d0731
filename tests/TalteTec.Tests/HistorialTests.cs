/*
 * Drives G_Principal through the same methods its pages call after a client logs in, and checks
 * the grids for orders, invoices and the detail windows they open. The helper Ventana logs a
 * client in, runs an action that must open exactly one new G_Detalle owned by a given form, and
 * collects every DataGridView inside a control tree. Windows are created without being shown and
 * are disposed by using blocks. The tests depend on sample data: client 1 with password clave1 has
 * orders with lines, November 2026 invoices with a dispatch guide, and access to a product's
 * recipe.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using TalteTec;
using Xunit;

namespace TalteTec.Tests
{
    /// <summary>
    /// Ventana principal con un cliente ingresado, y las ventanas de detalle que abre (sin esperar diálogos).
    /// </summary>
    internal static class Ventana
    {
        /// <summary>
        /// Returns a logged-in window that is never shown; the caller must dispose it.
        /// </summary>
        internal static G_Principal Ingresar(string codCliente, string contrasena)
        {
            BaseDatos.Conectar();
            G_Principal v = new G_Principal();
            v.ingresar(codCliente, contrasena);
            return v;
        }

        /// <summary>
        /// Ejecuta la apertura y devuelve la única ventana de detalle nueva de la dueña.
        /// </summary>
        internal static G_Detalle Abrir(Form duena, Action abrir)
        {
            // The owned-form count is taken first so the new window can be detected by the
            // difference.
            int antes = duena.OwnedForms.Length;
            abrir();
            // Processes pending window messages before the owned forms are counted again.
            Application.DoEvents();
            Assert.Equal(antes + 1, duena.OwnedForms.Length);
            // The last owned form is taken to be the new one, and it must be a G_Detalle.
            return Assert.IsType<G_Detalle>(duena.OwnedForms[duena.OwnedForms.Length - 1]);
        }

        /// <summary>
        /// Searches depth-first through nested containers in Controls order, so index 0 is the
        /// first grid found in that walk.
        /// </summary>
        internal static List<DataGridView> Grillas(Control contenedor)
        {
            List<DataGridView> grillas = new List<DataGridView>();
            foreach (Control c in contenedor.Controls)
            {
                if (c is DataGridView)
                    grillas.Add((DataGridView)c);
                grillas.AddRange(Grillas(c));
            }
            return grillas;
        }
    }

    /// <summary>
    /// Trabajos 7, 8, 14 y 15: historial de pedidos, facturas y ventanas de detalle, como los llama la ventana.
    /// </summary>
    public class HistorialTests
    {
        [Fact]
        public void Historial_pedidosDelCliente_susLineasYSuDetalleEnProduccion()
        {
            using (G_Principal v = Ventana.Ingresar("1", "clave1"))
            {
                // Every order listed must belong to the logged-in client.
                v.buscarPedidos();
                Assert.NotEmpty(v.dataGridViewPedidos.Rows);
                foreach (DataGridViewRow rw in v.dataGridViewPedidos.Rows)
                    Assert.Equal("1", rw.Cells["Código Cliente"].Value.ToString());

                // fila is declared outside the loop because it is used after it. The loop stops at
                // the first order whose lines grid is not empty.
                int fila = 0;
                for (; fila < v.dataGridViewPedidos.Rows.Count; fila++)
                {
                    v.verLineasPedido(fila);
                    if (v.dataGridViewDetallePedido.Rows.Count > 0)
                        break;
                }
                // If no order has lines, the loop runs to the end and fila equals the row count.
                Assert.True(fila < v.dataGridViewPedidos.Rows.Count, "Ningún pedido del cliente 1 tiene líneas");
                string codPedido = v.dataGridViewPedidos.Rows[fila].Cells["Código Pedido"].Value.ToString();
                foreach (DataGridViewRow rw in v.dataGridViewDetallePedido.Rows)
                    Assert.Equal(codPedido, rw.Cells["Código Pedido"].Value.ToString());

                // The lambda captures fila, which now holds the order found above.
                using (G_Detalle detalle = Ventana.Abrir(v, () => v.verDetalleProduccion(fila)))
                    Assert.NotEmpty(Ventana.Grillas(detalle)[0].Rows);
            }
        }

        [Fact]
        public void Facturas_deUnMes_susLineasYLaGuia_yUnMesSinFacturasVacio()
        {
            using (G_Principal v = Ventana.Ingresar("1", "clave1"))
            {
                // Month and year are passed as strings, as the page supplies them.
                v.buscarFacturas("11", "2026");
                Assert.NotEmpty(v.dataGridViewFacturas.Rows);
                v.verDetalleFactura(0);
                Assert.NotEmpty(v.dataGridViewDetalleFactura.Rows);

                int linea = 0;
                // Lines whose Código Guía is DBNull have no dispatch guide, so they are skipped
                // until a line with one is found.
                while (linea < v.dataGridViewDetalleFactura.Rows.Count && v.dataGridViewDetalleFactura.Rows[linea].Cells["Código Guía"].Value == DBNull.Value)
                    linea++;
                Assert.True(linea < v.dataGridViewDetalleFactura.Rows.Count, "La factura no tiene líneas con guía");
                using (G_Detalle guia = Ventana.Abrir(v, () => v.verGuia(linea)))
                    Assert.NotEmpty(Ventana.Grillas(guia)[0].Rows);

                // A month with no invoices must leave the grid empty, so the previous results are
                // not kept.
                v.buscarFacturas("1", "2000");
                Assert.Empty(v.dataGridViewFacturas.Rows);
            }
        }

        [Fact]
        public void Receta_cantidadesSoloConPermiso8_conSuInsumoYElCliente()
        {
            Obj_Producto p = new Obj_Producto();
            BaseDatos.Conectar();
            // Finds the first vigente finished product that has recipe rows, checking each product
            // with a separate getReceta call.
            foreach (DataRow rw in new BD_Producto().getProductoTerminado(String.Empty, "Cualquiera", true, String.Empty, " Descripción", false).Rows)
                if (new BD_Producto().getReceta(rw["Código Producto"].ToString(), "Código Producto", String.Empty, false).Rows.Count > 0)
                {
                    p.CodProducto = rw["Código Producto"].ToString();
                    break;
                }
            Assert.NotEqual(DBNull.Value, p.CodProducto);

            using (G_Principal v = Ventana.Ingresar("1", "clave1"))
            {
                using (G_Detalle receta = Ventana.Abrir(v, () => v.verReceta(p)))
                {
                    DataGridView insumos = Ventana.Grillas(receta)[0];
                    // For client 1 the quantity and unit columns are present and visible, and the
                    // product code column is left out.
                    Assert.True(insumos.Columns["Cantidad"].Visible);
                    Assert.True(insumos.Columns["Unidad Medida"].Visible);
                    Assert.False(insumos.Columns.Contains("Código Producto"));
                    // The input window is opened from the recipe window and owned by it, not by
                    // the main window, so Abrir watches receta. It holds two grids.
                    using (G_Detalle insumo = Ventana.Abrir(receta, () => v.verInsumo(receta, insumos.Rows[0].Cells["Código Material"].Value.ToString())))
                        Assert.Equal(2, Ventana.Grillas(insumo).Count);
                }
                using (G_Detalle cliente = Ventana.Abrir(v, () => v.verDetalleCliente()))
                {
                    Assert.Equal("Detalle del cliente", cliente.Text);
                    Assert.NotEmpty(Ventana.Grillas(cliente)[0].Rows);
                }
            }
            // For client 2 the recipe window does not have the quantity and unit columns at all;
            // they are not merely hidden.
            using (G_Principal v = Ventana.Ingresar("2", "clave2"))
            using (G_Detalle receta = Ventana.Abrir(v, () => v.verReceta(p)))
            {
                DataGridView insumos = Ventana.Grillas(receta)[0];
                Assert.False(insumos.Columns.Contains("Cantidad"));
                Assert.False(insumos.Columns.Contains("Unidad Medida"));
            }
        }
    }
}
