using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Util;

namespace TalteTec
{
    /// <summary>
    /// Ventana principal: conexión a la base de datos, ingreso del cliente y las páginas de trabajo.
    /// Los métodos internos hacen el trabajo y lanzan la excepción; los eventos muestran su mensaje.
    /// </summary>
    public partial class G_Principal : Form
    {
        internal Obj_ClientePedido cliente;
        internal GH_Seguridad seguridad;
        internal List<Obj_PuntoConsumo> puntos = new List<Obj_PuntoConsumo>();

        public G_Principal()
        {
            InitializeComponent();
            buttonConectar.Image = Properties.Resources.plug_connect;
            buttonDesconectar.Image = Properties.Resources.plug_disconnect;
            setConectado(false);
        }

        private void mostrarError(Exception ex)
        {
            MessageBox.Show(this, ex.Message, "TalteTec", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        #region Conexión

        internal void conectar(string servidor, string baseDatos, string usuario, string contrasena)
        {
            Obj_Conectar con = new Obj_Conectar();
            con.Servidor = servidor;
            con.Base_Datos = baseDatos;
            con.Nombre_Usuario = usuario;
            con.Contrasena = contrasena;
            new BD_Conectar().Conectar(con);
            setConectado(true);
        }

        internal void desconectar()
        {
            cerrarSesion();
            S_ConexionBD.Desconectar();
            setConectado(false);
        }

        private void setConectado(bool conectado)
        {
            groupBoxConexion.Enabled = true;
            textBoxServidor.Enabled = textBoxBaseDatos.Enabled = textBoxUsuario.Enabled = textBoxContrasena.Enabled = !conectado;
            buttonConectar.Enabled = !conectado;
            buttonDesconectar.Enabled = conectado;
            groupBoxCliente.Enabled = conectado;
        }

        private void buttonConectar_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                conectar(textBoxServidor.Text, textBoxBaseDatos.Text, textBoxUsuario.Text, textBoxContrasena.Text);
            }
            catch (Exception ex) { mostrarError(ex); }
            finally { Cursor = Cursors.Default; }
        }

        private void buttonDesconectar_Click(object sender, EventArgs e)
        {
            try { desconectar(); }
            catch (Exception ex) { mostrarError(ex); }
        }

        #endregion

        #region Ingreso del cliente

        /// <summary>
        /// Valida código y contraseña del cliente contra la base de datos, agrega las páginas que sus permisos
        /// permiten y carga sus puntos de consumo (más la entrega a la empresa).
        /// </summary>
        internal void ingresar(string codCliente, string contrasena)
        {
            cerrarSesion();
            Obj_ClientePedido cl = new Obj_ClientePedido();
            cl.CodCliente = codCliente;
            cl.Contraseña = contrasena;

            DataTable datos = new BD_ClientePedido().getClientesconPassword(cl.CodCliente.ToString(), "Código Cliente", true, "");
            if (datos.Rows.Count == 0 || !datos.Rows[0]["Password"].ToString().Equals(new S_Cifrado().Encriptar(cl.Contraseña)))
                throw new S_Excepcion("E", "El código del cliente o la contraseña son incorrectos");

            cl.NombreFantasia = datos.Rows[0]["Nombre Fantasía"].ToString();
            cliente = cl;
            seguridad = new GH_Seguridad();

            puntos.Clear();
            foreach (DataRow rw in new BD_Cliente().getPuntosConsumo(cl.CodCliente.ToString(), "Código Cliente", true, "").Rows)
            {
                Obj_PuntoConsumo pc = new Obj_PuntoConsumo();
                pc.CodPunto = rw["Código Punto"].ToString();
                pc.NombrePunto = rw["Punto Consumo"].ToString();
                puntos.Add(pc);
            }
            Obj_PuntoConsumo empresa = new Obj_PuntoConsumo();
            empresa.CodPunto = "null";
            empresa.NombrePunto = "Entrega a Empresa";
            puntos.Add(empresa);

            comboBoxPuntoConsumo.Items.Clear();
            foreach (Obj_PuntoConsumo pc in puntos)
                comboBoxPuntoConsumo.Items.Add(pc.NombrePunto == DBNull.Value ? "Entrega a Empresa" : pc.NombrePunto);
            comboBoxPuntoConsumo.SelectedIndex = 0;

            labelCliente.Text = cl.NombreFantasia.ToString();
            tabControlPrincipal.TabPages.Add(tabPagePedido);
            tabControlPrincipal.TabPages.Add(tabPageMinuta);
            seguridad.setSeguridad(tabControlPrincipal, tabPageHistorial, tabPageFacturacion, tabPageConfiguracion, cl);
        }

        /// <summary>
        /// Quita las páginas del cliente anterior.
        /// </summary>
        internal void cerrarSesion()
        {
            cliente = null;
            tabControlPrincipal.TabPages.Clear();
            comboBoxPuntoConsumo.Items.Clear();
            labelCliente.Text = "";
        }

        /// <summary>
        /// Punto de consumo elegido; sin nombre es la entrega a la empresa.
        /// </summary>
        internal Obj_PuntoConsumo puntoSeleccionado()
        {
            if (comboBoxPuntoConsumo.SelectedIndex < 0)
                throw new S_Excepcion("E", "Seleccione el punto de consumo");
            return puntos[comboBoxPuntoConsumo.SelectedIndex];
        }

        internal void cambiarContrasena(string nuevaContrasena)
        {
            if (cliente == null)
                throw new S_Excepcion("E", "Ingrese como cliente antes de cambiar la contraseña");
            cliente.Contraseña = nuevaContrasena;
            new BD_ClientePedido().cifrarContraseña(cliente);
        }

        private void buttonIngresar_Click(object sender, EventArgs e)
        {
            try { ingresar(textBoxCodCliente.Text, textBoxContrasenaCliente.Text); }
            catch (Exception ex) { mostrarError(ex); }
        }

        private void buttonCambiarContrasena_Click(object sender, EventArgs e)
        {
            try
            {
                cambiarContrasena(textBoxNuevaContrasena.Text);
                textBoxNuevaContrasena.Text = "";
                MessageBox.Show(this, "La contraseña fue cambiada", "TalteTec", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex) { mostrarError(ex); }
        }

        #endregion

        #region Pedido semanal
        #endregion

        #region Minuta
        #endregion

        #region Historial de pedidos

        private bool cargandoPedidos;

        /// <summary>
        /// Carga los pedidos del cliente ingresado (BD_Pedido.getPedidos por su código); sus líneas se ven al elegir uno.
        /// </summary>
        internal void buscarPedidos()
        {
            cargandoPedidos = true;
            try
            {
                dataGridViewDetallePedido.DataSource = null;
                dataGridViewPedidos.DataSource = new BD_Pedido().getPedidos(cliente.CodCliente.ToString(), "Código Cliente", true, "");
                dataGridViewPedidos.Columns["Código Cliente"].Visible = false;
                dataGridViewPedidos.ClearSelection();
                Utilidades.FillAllCells(dataGridViewPedidos, true);
            }
            finally { cargandoPedidos = false; }
        }

        /// <summary>
        /// Muestra las líneas del pedido de la fila indicada (BD_Pedido.getDetallePedido por el código del pedido).
        /// </summary>
        internal void verLineasPedido(int fila)
        {
            dataGridViewDetallePedido.DataSource = new BD_Pedido().getDetallePedido(pedidoDeFila(fila).CodPedido.ToString(), "Código Pedido", false, "");
            foreach (string columna in new string[] { "Código Pedido", "Semana", "Mes", "Año", "Código Cliente", "Nombre Fantasía", "Código Punto", "Código Formato" })
                dataGridViewDetallePedido.Columns[columna].Visible = false;
            seguridad.setSeguridad(dataGridViewDetallePedido, "Precio Lista", cliente, "4", false);
            Utilidades.FillAllCells(dataGridViewDetallePedido, true);
        }

        /// <summary>
        /// Abre el detalle del pedido de la fila indicada en el sistema de producción.
        /// </summary>
        internal void verDetalleProduccion(int fila)
        {
            new GH_Detalle().detallePedido(this, pedidoDeFila(fila));
        }

        /// <summary>
        /// Abre el detalle del cliente ingresado.
        /// </summary>
        internal void verDetalleCliente()
        {
            if (cliente == null)
                throw new S_Excepcion("E", "Ingrese como cliente antes de ver su detalle");
            new GH_Detalle().detalleCliente(this, cliente);
        }

        private Obj_Pedido pedidoDeFila(int fila)
        {
            Obj_Pedido p = new Obj_Pedido();
            p.CodPedido = dataGridViewPedidos.Rows[fila].Cells["Código Pedido"].Value.ToString();
            return p;
        }

        /// <summary>
        /// Índice de la fila elegida en la grilla; sin fila elegida lanza el mensaje dado.
        /// </summary>
        private int filaSeleccionada(DataGridView grilla, string mensaje)
        {
            if (grilla.SelectedRows.Count == 0)
                throw new S_Excepcion("E", mensaje);
            return grilla.SelectedRows[0].Index;
        }

        private void tabPageHistorial_VisibleChanged(object sender, EventArgs e)
        {
            if (!tabPageHistorial.Visible || cliente == null)
                return;
            try { buscarPedidos(); }
            catch (Exception ex) { mostrarError(ex); }
        }

        private void buttonBuscarPedidos_Click(object sender, EventArgs e)
        {
            try { buscarPedidos(); }
            catch (Exception ex) { mostrarError(ex); }
        }

        private void dataGridViewPedidos_SelectionChanged(object sender, EventArgs e)
        {
            if (cargandoPedidos || dataGridViewPedidos.SelectedRows.Count == 0)
                return;
            try { verLineasPedido(dataGridViewPedidos.SelectedRows[0].Index); }
            catch (Exception ex) { mostrarError(ex); }
        }

        private void buttonDetallePedido_Click(object sender, EventArgs e)
        {
            try { verDetalleProduccion(filaSeleccionada(dataGridViewPedidos, "Seleccione un pedido")); }
            catch (Exception ex) { mostrarError(ex); }
        }

        private void linkLabelDetalleCliente_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try { verDetalleCliente(); }
            catch (Exception ex) { mostrarError(ex); }
        }

        #endregion

        #region Facturación

        private bool cargandoFacturas;

        /// <summary>
        /// Facturas del cliente ingresado para el mes y año dados; un mes sin facturas deja la lista vacía.
        /// </summary>
        internal void buscarFacturas(string mes, string anio)
        {
            cargandoFacturas = true;
            try
            {
                dataGridViewDetalleFactura.DataSource = null;
                new GH_Facturacion().buscarFacturas(cliente, mes, anio, dataGridViewFacturas);
            }
            finally { cargandoFacturas = false; }
        }

        /// <summary>
        /// Muestra las líneas de la factura de la fila indicada.
        /// </summary>
        internal void verDetalleFactura(int fila)
        {
            Obj_Factura f = new Obj_Factura();
            f.CodFactura = dataGridViewFacturas.Rows[fila].Cells["Código Factura"].Value.ToString();
            new GH_Facturacion().buscarDetalleFacturas(f, dataGridViewDetalleFactura);
        }

        /// <summary>
        /// Abre la guía de despacho de la línea de factura indicada.
        /// </summary>
        internal void verGuia(int fila)
        {
            Obj_GuiaDespacho g = new Obj_GuiaDespacho();
            g.CodGuia = dataGridViewDetalleFactura.Rows[fila].Cells["Código Guía"].Value.ToString();
            new GH_Detalle().detalleGuia(this, g);
        }

        private void buttonBuscarFacturas_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                buscarFacturas(numericUpDownMes.Value.ToString(), numericUpDownAnio.Value.ToString());
            }
            catch (Exception ex) { mostrarError(ex); }
            finally { Cursor = Cursors.Default; }
        }

        private void dataGridViewFacturas_SelectionChanged(object sender, EventArgs e)
        {
            if (cargandoFacturas || dataGridViewFacturas.SelectedRows.Count == 0)
                return;
            try { verDetalleFactura(dataGridViewFacturas.SelectedRows[0].Index); }
            catch (Exception ex) { mostrarError(ex); }
        }

        private void dataGridViewDetalleFactura_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;
            try { verGuia(e.RowIndex); }
            catch (Exception ex) { mostrarError(ex); }
        }

        private void buttonVerGuia_Click(object sender, EventArgs e)
        {
            try { verGuia(filaSeleccionada(dataGridViewDetalleFactura, "Seleccione una línea de la factura")); }
            catch (Exception ex) { mostrarError(ex); }
        }

        #endregion

        #region Configuración

        private GH_Configuracion configuracion;
        private Obj_ClientePedido clienteConfiguracion;
        private Obj_PuntoConsumo puntoGramajes;
        private Obj_Producto productoFormatos;
        private Obj_PuntoConsumo puntoFormatos;
        private bool cargandoProductosNOCC;

        /// <summary>
        /// Carga la página para el cliente ingresado: productos, unidades, gramajes del punto elegido y productos propios.
        /// </summary>
        internal void cargarConfiguracion()
        {
            configuracion = new GH_Configuracion();
            comboBoxProductoFormato.DisplayMember = "Descripción";
            comboBoxProductoFormato.ValueMember = "Código Producto";
            comboBoxProductoFormato.DataSource = new BD_Producto().getProductoTerminado(String.Empty, "Cualquiera", true, String.Empty, " Descripción", false);
            dataGridViewFormatos.Rows.Clear();
            labelPuntoFormatos.Text = "";

            DGVGUnidadMedida.Items.Clear();
            DGVGUnidadMedida.Items.Add("");
            foreach (object unidad in new BD_UnidadMedida().getListaUnidadesMedida())
                DGVGUnidadMedida.Items.Add(unidad.ToString());
            cargarGramajes(puntoSeleccionado());
            buscarProductosNOCC();
            clienteConfiguracion = cliente;
        }

        /// <summary>
        /// Gramajes del cliente para el punto de consumo (sin punto: la entrega a la empresa), uno por producto terminado.
        /// </summary>
        internal void cargarGramajes(Obj_PuntoConsumo pc)
        {
            Obj_Gramaje gr = new Obj_Gramaje();
            gr.CodCliente = cliente.CodCliente;
            gr.CodPunto = pc.CodPunto == DBNull.Value ? "null" : pc.CodPunto;
            configuracion.limpiarTablas();
            dataGridViewGramajes.Rows.Clear();
            configuracion.setDTGramajesProductos(configuracion.getGramajesProductos(gr), dataGridViewGramajes, DGVGUnidadMedida);
            // Mono convierte lo escrito en una celda al tipo del valor que tenía (decimal) y descarta en silencio lo que no
            // calza, un vacío o un texto; como texto, lo escrito llega a Obj_Gramaje, que lo valida con su mensaje.
            foreach (DataGridViewRow rw in dataGridViewGramajes.Rows)
                rw.Cells["DGVGGramaje"].Value = rw.Cells["DGVGGramaje"].Value.ToString();
            puntoGramajes = pc;
            labelPuntoGramajes.Text = "Punto de consumo: " + nombrePunto(pc);
        }

        /// <summary>
        /// Guarda los gramajes de la grilla (las filas sin cantidad se quitan) y los vuelve a leer.
        /// </summary>
        internal void guardarGramajes()
        {
            dataGridViewGramajes.EndEdit();
            configuracion.setGramajes(dataGridViewGramajes);
            cargarGramajes(puntoGramajes);
        }

        /// <summary>
        /// Formatos del producto, primero los preferidos del cliente en el punto de consumo.
        /// </summary>
        internal void verFormatos(Obj_Producto p, Obj_PuntoConsumo pc)
        {
            configuracion.setFormatoDT(dataGridViewFormatos, configuracion.getFormatosPreferidos(p, cliente, pc));
            seguridad.setSeguridad(dataGridViewFormatos, "DGVFPrecioLista", cliente, "4", false);
            seguridad.setSeguridad(dataGridViewFormatos, "DGVFPrecioGranel", cliente, "4", false);
            productoFormatos = p;
            puntoFormatos = pc;
            labelPuntoFormatos.Text = "Punto de consumo: " + nombrePunto(pc);
        }

        /// <summary>
        /// Guarda la marca de preferido de cada formato de la grilla (y si vale para todos los puntos) y los vuelve a leer.
        /// </summary>
        internal void guardarFormatos()
        {
            dataGridViewFormatos.EndEdit();
            List<Obj_Producto> formatos = new List<Obj_Producto>();
            foreach (DataGridViewRow rw in dataGridViewFormatos.Rows)
            {
                Obj_Producto p = new Obj_Producto();
                p.CodFormato = rw.Cells["DGVFCodFormato"].Value.ToString();
                p.FormatoPreferido = rw.Cells["DGVFPreferido"].Value;
                p.FormatoPreferidoTodosPuntos = checkBoxTodosPuntos.Checked;
                formatos.Add(p);
            }
            new BD_Producto().setFormatoPreferido(formatos, cliente, puntoFormatos);
            configuracion.limpiarFormatosPreferidos();
            verFormatos(productoFormatos, puntoFormatos);
        }

        /// <summary>
        /// Abre la receta del producto; un doble clic en un insumo de la receta abre el detalle del insumo.
        /// </summary>
        internal void verReceta(Obj_Producto p)
        {
            int abiertas = OwnedForms.Length;
            new GH_Detalle().detalleReceta(this, p, cliente, seguridad);
            if (OwnedForms.Length == abiertas)
                return;
            DataGridView receta = buscarGrilla(OwnedForms[OwnedForms.Length - 1]);
            if (receta == null)
                return;
            receta.Parent.Text += " (doble clic en un insumo: detalle del insumo)";
            receta.CellDoubleClick += grillaReceta_CellDoubleClick;
        }

        /// <summary>
        /// Abre el detalle del insumo con el código dado, desde la ventana de la receta.
        /// </summary>
        internal void verInsumo(Form receta, string codInsumo)
        {
            Obj_Producto p = new Obj_Producto();
            p.CodInsumo = codInsumo;
            new GH_Detalle().detalleInsumo(receta, p);
        }

        /// <summary>
        /// Productos propios del cliente (de otros proveedores).
        /// </summary>
        internal void buscarProductosNOCC()
        {
            cargandoProductosNOCC = true;
            try
            {
                dataGridViewProductosNOCC.DataSource = new BD_Producto().getProductosNOCC(cliente.CodCliente.ToString(), "Código Cliente", "", false);
                dataGridViewProductosNOCC.Columns["Código Producto NOCC"].Visible = false;
                dataGridViewProductosNOCC.Columns["Código Cliente"].Visible = false;
                dataGridViewProductosNOCC.ClearSelection();
                Utilidades.FillAllCells(dataGridViewProductosNOCC, true);
            }
            finally { cargandoProductosNOCC = false; }
        }

        /// <summary>
        /// Agrega (código "null"), modifica o elimina un producto propio del cliente y vuelve a leer la lista.
        /// </summary>
        internal void setProductoNOCC(string codProducto, string producto, string precioGranel, Listados.Opciones opcion)
        {
            Obj_Producto p = new Obj_Producto();
            p.CodProductoNOCC = codProducto;
            p.ProductoNOCC = producto;
            p.PrecioGranel = precioGranel;

            BD_Producto bd = new BD_Producto();
            DataTable productos = bd.getDTProductosNOCC();
            productos.Rows.Add(p.CodProductoNOCC, cliente.CodCliente, p.ProductoNOCC, p.PrecioGranel, opcion.ToString());
            bd.setProductoNOCC(productos);
            buscarProductosNOCC();
        }

        private string nombrePunto(Obj_PuntoConsumo pc)
        {
            return pc.NombrePunto == DBNull.Value ? "Entrega a Empresa" : pc.NombrePunto.ToString();
        }

        private Obj_Producto productoSeleccionado()
        {
            if (comboBoxProductoFormato.SelectedIndex < 0)
                throw new S_Excepcion("E", "Seleccione el producto");
            Obj_Producto p = new Obj_Producto();
            p.CodProducto = comboBoxProductoFormato.SelectedValue.ToString();
            return p;
        }

        private static DataGridView buscarGrilla(Control contenedor)
        {
            foreach (Control c in contenedor.Controls)
            {
                DataGridView grilla = c as DataGridView ?? buscarGrilla(c);
                if (grilla != null)
                    return grilla;
            }
            return null;
        }

        private void tabPageConfiguracion_VisibleChanged(object sender, EventArgs e)
        {
            if (!tabPageConfiguracion.Visible || cliente == null || clienteConfiguracion == cliente)
                return;
            try { cargarConfiguracion(); }
            catch (Exception ex) { mostrarError(ex); }
        }

        private void buttonCargarGramajes_Click(object sender, EventArgs e)
        {
            try { cargarGramajes(puntoSeleccionado()); }
            catch (Exception ex) { mostrarError(ex); }
        }

        private void buttonGuardarGramajes_Click(object sender, EventArgs e)
        {
            try { guardarGramajes(); }
            catch (Exception ex) { mostrarError(ex); }
        }

        private void buttonVerFormatos_Click(object sender, EventArgs e)
        {
            try { verFormatos(productoSeleccionado(), puntoSeleccionado()); }
            catch (Exception ex) { mostrarError(ex); }
        }

        private void buttonGuardarFormatos_Click(object sender, EventArgs e)
        {
            try { guardarFormatos(); }
            catch (Exception ex) { mostrarError(ex); }
        }

        private void buttonReceta_Click(object sender, EventArgs e)
        {
            try { verReceta(productoSeleccionado()); }
            catch (Exception ex) { mostrarError(ex); }
        }

        private void grillaReceta_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;
            DataGridView receta = (DataGridView)sender;
            try { verInsumo(receta.FindForm(), receta.Rows[e.RowIndex].Cells["Código Material"].Value.ToString()); }
            catch (Exception ex) { mostrarError(ex); }
        }

        private void dataGridViewProductosNOCC_SelectionChanged(object sender, EventArgs e)
        {
            if (cargandoProductosNOCC || dataGridViewProductosNOCC.SelectedRows.Count == 0)
                return;
            DataGridViewRow rw = dataGridViewProductosNOCC.SelectedRows[0];
            textBoxProductoNOCC.Text = rw.Cells["Producto NOCC"].Value.ToString();
            textBoxPrecioGranel.Text = rw.Cells["Precio Granel"].Value.ToString();
        }

        private void buttonAgregarNOCC_Click(object sender, EventArgs e)
        {
            try { setProductoNOCC("null", textBoxProductoNOCC.Text, textBoxPrecioGranel.Text, Listados.Opciones.Insertar); }
            catch (Exception ex) { mostrarError(ex); }
        }

        private void buttonModificarNOCC_Click(object sender, EventArgs e)
        {
            try
            {
                DataGridViewRow rw = dataGridViewProductosNOCC.Rows[filaSeleccionada(dataGridViewProductosNOCC, "Seleccione un producto propio")];
                setProductoNOCC(rw.Cells["Código Producto NOCC"].Value.ToString(), textBoxProductoNOCC.Text, textBoxPrecioGranel.Text, Listados.Opciones.Actualizar);
            }
            catch (Exception ex) { mostrarError(ex); }
        }

        private void buttonEliminarNOCC_Click(object sender, EventArgs e)
        {
            try
            {
                DataGridViewRow rw = dataGridViewProductosNOCC.Rows[filaSeleccionada(dataGridViewProductosNOCC, "Seleccione un producto propio")];
                setProductoNOCC(rw.Cells["Código Producto NOCC"].Value.ToString(), rw.Cells["Producto NOCC"].Value.ToString(),
                                rw.Cells["Precio Granel"].Value.ToString(), Listados.Opciones.Eliminar);
            }
            catch (Exception ex) { mostrarError(ex); }
        }

        #endregion
    }
}
