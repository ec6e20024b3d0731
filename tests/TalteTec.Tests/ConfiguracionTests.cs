/*
 * Drives the main window G_Principal after logging in as client 1 through Ventana.Ingresar. The
 * tests fill its grids and call its save methods as a user would, then read the stored data back
 * through the data-layer classes to check it. Three areas are covered: amounts per product
 * (gramajes) for a consumption point and for delivery without a point, the preferred format of a
 * product, and the client's own products. Each test records what it changes and restores it
 * afterwards, deleting rows directly with SQL where the window cannot, so the sample data stays
 * the same between runs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Data.SqlClient;
using System.Windows.Forms;
using TalteTec;
using Util;
using Xunit;

namespace TalteTec.Tests
{
    /// <summary>
    /// Trabajos 9, 10 y 11: la página de configuración como la usa el cliente; cada prueba deja los datos como estaban.
    /// </summary>
    public class ConfiguracionTests
    {
        /// <summary>
        /// A point whose code is DBNull, the delivery without a point, is passed to
        /// getGramajesCliente as the text "null" rather than as a value.
        /// </summary>
        private static DataTable leerGramajes(G_Principal v, Obj_PuntoConsumo pc)
        {
            Obj_Gramaje gr = new Obj_Gramaje();
            gr.CodCliente = v.cliente.CodCliente;
            gr.CodPunto = pc.CodPunto == DBNull.Value ? "null" : pc.CodPunto;
            return new GH_Configuracion().getGramajesCliente(gr);
        }

        /// <summary>
        /// Used after saving to find a product's row again by its code rather than by its position.
        /// It returns null when no row matches, and a null cell value in that column throws.
        /// </summary>
        private static DataGridViewRow filaProducto(DataGridView grilla, string columna, string codigo)
        {
            foreach (DataGridViewRow rw in grilla.Rows)
                if (rw.Cells[columna].Value.ToString() == codigo)
                    return rw;
            return null;
        }

        [Fact]
        public void Gramajes_guardadosYLeidos_paraUnPuntoYSinPunto()
        {
            using (G_Principal v = Ventana.Ingresar("1", "clave1"))
            {
                string unidad = new BD_UnidadMedida().getListaUnidadesMedida()[0].ToString();
                v.cargarConfiguracion();
                // El primer punto del cliente y la entrega a la empresa (sin punto).
                foreach (int indice in new int[] { 0, v.puntos.Count - 1 })
                {
                    v.comboBoxPuntoConsumo.SelectedIndex = indice;
                    Obj_PuntoConsumo pc = v.puntoSeleccionado();
                    // The number of stored rows before the change decides below how the test
                    // restores them, and the same count is checked again at the end of each pass.
                    int antes = leerGramajes(v, pc).Rows.Count;
                    v.cargarGramajes(pc);
                    DataGridViewRow rw = v.dataGridViewGramajes.Rows[0];
                    string codProducto = rw.Cells["DGVGCodProducto"].Value.ToString();
                    object[] original = { rw.Cells["DGVGGramaje"].Value, rw.Cells["DGVGUnidadMedida"].Value, rw.Cells["DGVGFijarPeso"].Value };

                    rw.Cells["DGVGGramaje"].Value = "123,45";
                    rw.Cells["DGVGUnidadMedida"].Value = unidad;
                    rw.Cells["DGVGFijarPeso"].Value = true;
                    v.guardarGramajes();

                    // The filter is built from the product code, and taking element 0 throws if
                    // the save stored nothing for that product.
                    DataRow leido = leerGramajes(v, pc).Select("[Código Producto] = '" + codProducto + "'")[0];
                    Assert.Equal(123.45m, Convert.ToDecimal(leido["Cantidad"]));
                    Assert.Equal(unidad, leido["Unidad Medida"].ToString());
                    Assert.True(Convert.ToBoolean(leido["Fijar Peso Ración"]));
                    Assert.Equal(123.45m, Convert.ToDecimal(filaProducto(v.dataGridViewGramajes, "DGVGCodProducto", codProducto).Cells["DGVGGramaje"].Value));

                    // Se deja como estaba; setGramajes no puede guardar una lista vacía, así que el último gramaje se borra aquí.
                    rw = filaProducto(v.dataGridViewGramajes, "DGVGCodProducto", codProducto);
                    rw.Cells["DGVGGramaje"].Value = original[0];
                    rw.Cells["DGVGUnidadMedida"].Value = original[1];
                    rw.Cells["DGVGFijarPeso"].Value = original[2];
                    if (antes > 0)
                        v.guardarGramajes();
                    else
                        borrarGramajes(v.cliente.CodCliente, pc.CodPunto);
                    Assert.Equal(antes, leerGramajes(v, pc).Rows.Count);
                }

                v.cargarGramajes(v.puntoSeleccionado());
                v.dataGridViewGramajes.Rows[0].Cells["DGVGGramaje"].Value = "abc";
                // Assert.Throws requires exactly Exception, so a subclass such as S_Excepcion
                // thrown for "abc" would fail this check.
                Assert.Equal("La cantidad de gramos o raciones debe ser numérica.", Assert.Throws<Exception>(() => v.guardarGramajes()).Message);
            }
        }

        private static void borrarGramajes(object codCliente, object codPunto)
        {
            // With ANSI_NULLS off, cod_punto=@pc also matches rows whose cod_punto is NULL when
            // codPunto is DBNull, which is how the gramajes without a point get deleted; with it
            // on, that comparison matches nothing.
            SqlCommand cmd = new SqlCommand("set ansi_nulls off; delete from gramaje_cliente where cod_cliente=@cl and cod_punto=@pc", S_ConexionBD.getConexion());
            cmd.Parameters.Add("@cl", SqlDbType.Decimal).Value = codCliente;
            cmd.Parameters.Add("@pc", SqlDbType.Decimal).Value = codPunto;
            // The shared connection is opened here and closed again in finally, so it must be
            // closed when this method is called, since SqlConnection.Open throws on a connection
            // that is already open.
            cmd.Connection.Open();
            try { cmd.ExecuteNonQuery(); }
            finally { cmd.Connection.Close(); }
        }

        [Fact]
        public void FormatoPreferido_guardado_seLeePrimero()
        {
            using (G_Principal v = Ventana.Ingresar("1", "clave1"))
            {
                v.cargarConfiguracion();
                v.comboBoxPuntoConsumo.SelectedIndex = 0;
                Obj_PuntoConsumo pc = v.puntoSeleccionado();
                Obj_Producto p = null;
                // Tries the products in the combo in order until one has more than one format; p
                // is left as that product and used for the checks below.
                foreach (DataRow rw in ((DataTable)v.comboBoxProductoFormato.DataSource).Rows)
                {
                    p = new Obj_Producto();
                    p.CodProducto = rw["Código Producto"].ToString();
                    v.verFormatos(p, pc);
                    if (v.dataGridViewFormatos.Rows.Count > 1)
                        break;
                }
                Assert.True(v.dataGridViewFormatos.Rows.Count > 1, "Ningún producto tiene dos formatos");

                // The original values are keyed by format code, because after saving, the
                // preferred format moves to the first row and row positions no longer match.
                Dictionary<string, object> original = new Dictionary<string, object>();
                foreach (DataGridViewRow rw in v.dataGridViewFormatos.Rows)
                    original[rw.Cells["DGVFCodFormato"].Value.ToString()] = rw.Cells["DGVFPreferido"].Value;
                int ultima = v.dataGridViewFormatos.Rows.Count - 1;
                string elegido = v.dataGridViewFormatos.Rows[ultima].Cells["DGVFCodFormato"].Value.ToString();

                foreach (DataGridViewRow rw in v.dataGridViewFormatos.Rows)
                    rw.Cells["DGVFPreferido"].Value = rw.Index == ultima;
                v.checkBoxTodosPuntos.Checked = false;
                v.guardarFormatos();

                Assert.Equal(elegido, v.dataGridViewFormatos.Rows[0].Cells["DGVFCodFormato"].Value.ToString());
                Assert.True((bool)v.dataGridViewFormatos.Rows[0].Cells["DGVFPreferido"].Value);
                DataRow primero = new GH_Configuracion().getFormatosPreferidos(p, v.cliente, pc).Rows[0];
                Assert.Equal(elegido, primero["Código Formato"].ToString());

                foreach (DataGridViewRow rw in v.dataGridViewFormatos.Rows)
                    rw.Cells["DGVFPreferido"].Value = original[rw.Cells["DGVFCodFormato"].Value.ToString()];
                v.guardarFormatos();
                foreach (DataGridViewRow rw in v.dataGridViewFormatos.Rows)
                    Assert.Equal(original[rw.Cells["DGVFCodFormato"].Value.ToString()], rw.Cells["DGVFPreferido"].Value);
            }
        }

        [Fact]
        public void ProductoPropio_agregadoModificadoYEliminado()
        {
            // The tick count makes the name unique, so searching by name finds only the product
            // this run inserts.
            string nombre = "Producto de prueba " + DateTime.Now.Ticks;
            using (G_Principal v = Ventana.Ingresar("1", "clave1"))
            {
                Assert.Equal("El precio del producto no puede estar vacío.",
                             Assert.Throws<S_Excepcion>(() => v.setProductoNOCC("null", nombre, "", Listados.Opciones.Insertar)).Message);

                // The code the database gives the product is read back from the row found by name,
                // and is then used for the update and the delete.
                v.setProductoNOCC("null", nombre, "1500", Listados.Opciones.Insertar);
                DataRow fila = Assert.Single(new BD_Producto().getProductosNOCC(nombre, "Producto NOCC", "", false).Rows.Cast<DataRow>());
                Assert.Equal("1", fila["Código Cliente"].ToString());
                Assert.Equal(1500m, Convert.ToDecimal(fila["Precio Granel"]));
                string codigo = fila["Código Producto NOCC"].ToString();

                // The price is typed with a decimal comma and is expected back as 1750.5.
                v.setProductoNOCC(codigo, nombre, "1750,5", Listados.Opciones.Actualizar);
                fila = Assert.Single(new BD_Producto().getProductosNOCC(codigo, "Código Producto NOCC", "", false).Rows.Cast<DataRow>());
                Assert.Equal(1750.5m, Convert.ToDecimal(fila["Precio Granel"]));

                // Un código que ya existe no se agrega otra vez, y el error llega a la ventana.
                Assert.ThrowsAny<Exception>(() => v.setProductoNOCC(codigo, nombre, "10", Listados.Opciones.Insertar));
                Assert.Single(new BD_Producto().getProductosNOCC(codigo, "Código Producto NOCC", "", false).Rows);

                v.setProductoNOCC(codigo, nombre, "1750,5", Listados.Opciones.Eliminar);
                Assert.Empty(new BD_Producto().getProductosNOCC(codigo, "Código Producto NOCC", "", false).Rows);
            }
        }
    }
}
