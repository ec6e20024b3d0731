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

        /// <summary>
        /// Productos que se pueden poner en la minuta del cliente: los de getProductosParaMinuta y los propios
        /// del cliente (NOCC, con su código y su precio granel; la minuta guarda también el nombre).
        /// </summary>
        internal DataTable productosMinuta;
        private Obj_ClientePedido clienteMinuta;
        /// <summary>
        /// Minuta cargada o recién guardada (código, mes y año) y su punto de consumo; null mientras es nueva.
        /// </summary>
        internal Obj_Minuta minutaCargada;
        private Obj_PuntoConsumo puntoMinuta;

        /// <summary>
        /// Llena las listas de la página (tipos de plato y formatos de Listados) y, para el cliente
        /// que ingresó, sus productos para minuta.
        /// </summary>
        internal void cargarListasMinuta()
        {
            if (comboBoxMinutaTipoPlato.Items.Count == 0)
            {
                foreach (Listados.TipoPlatos tp in Enum.GetValues(typeof(Listados.TipoPlatos)))
                    comboBoxMinutaTipoPlato.Items.Add(tp.GetDescription());
                foreach (Listados.TipoFormato tf in Enum.GetValues(typeof(Listados.TipoFormato)))
                {
                    comboBoxMinutaTipoFormato.Items.Add(tf.ToString());
                    comboBoxMinutaProdFormato.Items.Add(tf.ToString());
                }
                comboBoxMinutaTipoPlato.SelectedIndex = 0;
                comboBoxMinutaTipoFormato.SelectedIndex = 0;
                textBoxMinutaAlternativa.Text = "1";
                comboBoxMinutaProdFormato.SelectedIndex = 0;
                textBoxMinutaMes.Text = textBoxMinutaProdMes.Text = DateTime.Today.Month.ToString();
                textBoxMinutaAnio.Text = textBoxMinutaProdAnio.Text = DateTime.Today.Year.ToString();
            }
            if (cliente == null || cliente == clienteMinuta)
                return;

            DataTable productos = new BD_Producto().getProductosParaMinuta("%", "Descripción", " order by [Descripción]", false);
            foreach (DataRow rw in new BD_Producto().getProductosNOCC(cliente.CodCliente.ToString(), "Código Cliente", " order by [Producto NOCC]", false).Rows)
            {
                DataRow nocc = productos.NewRow();
                nocc["Código Producto"] = rw["Código Producto NOCC"];
                nocc["Descripción"] = rw["Producto NOCC"];
                nocc["Precio x Kilo"] = rw["Precio Granel"];
                productos.Rows.Add(nocc);
            }
            productosMinuta = productos;
            comboBoxMinutaProducto.Items.Clear();
            foreach (DataRow rw in productos.Rows)
                comboBoxMinutaProducto.Items.Add(rw["Descripción"].ToString());

            clienteMinuta = cliente;
            minutaCargada = null;
            puntoMinuta = null;
            dataGridViewMinuta.Rows.Clear();
            labelMinutaEstado.Text = "";
        }

        /// <summary>
        /// Precio por kilo del producto en el formato elegido: getPrecioGranel con el formato del producto de ese
        /// tipo; si el producto no tiene ese formato (o es propio del cliente), el precio de la lista de productos.
        /// </summary>
        internal string precioKiloMinuta(int producto, string tipoFormato)
        {
            DataRow rw = productosMinuta.Rows[producto];
            Obj_Producto prod = new Obj_Producto();
            prod.CodProducto = rw["Código Producto"].ToString();
            foreach (DataRow formato in new BD_Producto().getProductoFormato(prod, true).Rows)
                if (formato["Tipo Formato"].ToString().Equals(tipoFormato))
                    return new BD_Producto().getPrecioGranel(prod.CodProducto.ToString(), formato["Código Formato"].ToString());
            return rw["Precio x Kilo"].ToString();
        }

        /// <summary>
        /// Agrega una línea a la grilla de la minuta, validada por Obj_Producto y Obj_Minuta.
        /// </summary>
        internal void agregarLineaMinuta(int producto, string fechaConsumo, string tipoPlato, string alternativa,
                                         string pesoRacion, string raciones, string precioKilo, string tipoFormato)
        {
            if (producto < 0)
                throw new S_Excepcion("E", "Seleccione el producto");
            if (string.IsNullOrEmpty(tipoFormato))
                throw new S_Excepcion("E", "Seleccione el formato");
            DataRow rw = productosMinuta.Rows[producto];

            Obj_Producto prod = new Obj_Producto();
            prod.CodProducto = rw["Código Producto"].ToString();
            prod.ProductoNOCC = rw["Descripción"].ToString();
            prod.PesoRacion = pesoRacion;

            Obj_Minuta min = new Obj_Minuta();
            min.FechaConsumo = fechaConsumo;
            min.TipoPlato = tipoPlato;
            min.Alternativa = alternativa;
            min.Cantidad = raciones;
            min.CostoGranel = precioKilo;

            dataGridViewMinuta.Rows.Add(prod.CodProducto.ToString(), prod.ProductoNOCC.ToString(),
                                        min.FechaConsumo == DBNull.Value ? "" : ((DateTime)min.FechaConsumo).ToShortDateString(),
                                        min.TipoPlato.ToString(), min.Alternativa.ToString(), prod.PesoRacion.ToString(),
                                        min.Cantidad.ToString(), min.CostoGranel.ToString(), tipoFormato);
        }

        /// <summary>
        /// Carga la minuta guardada del cliente para el mes, año y punto de consumo seleccionado
        /// (getDetalleMinutasCliente); sin líneas guardadas la minuta queda como nueva.
        /// </summary>
        internal void cargarMinuta(string mes, string anio)
        {
            cargarListasMinuta();
            Obj_Minuta m = new Obj_Minuta();
            m.Mes = mes;
            m.Anio = anio;
            Obj_PuntoConsumo pc = puntoSeleccionado();

            DataTable detalle = new BD_Minuta().getDetalleMinutasCliente(cliente.CodCliente.ToString(), "Código Cliente", " order by [Fecha Consumo]", false);
            dataGridViewMinuta.Rows.Clear();
            minutaCargada = null;
            puntoMinuta = null;
            foreach (DataRow rw in detalle.Rows)
            {
                if (!rw["Mes"].ToString().Equals(m.Mes.ToString()) || !rw["Año"].ToString().Equals(m.Anio.ToString())
                    || !rw["Código Punto"].ToString().Equals(pc.CodPunto.ToString()))
                    continue;
                if (minutaCargada == null)
                {
                    m.CodMinuta = rw["Código Minuta"].ToString();
                    minutaCargada = m;
                    puntoMinuta = pc;
                }
                dataGridViewMinuta.Rows.Add(rw["Código Producto"].ToString(), rw["Producto"].ToString(),
                                            rw["Fecha Consumo"] == DBNull.Value ? "" : DateTime.Parse(rw["Fecha Consumo"].ToString()).ToShortDateString(),
                                            rw["Tipo Plato"].ToString(), rw["Alternativa"].ToString(), rw["Peso Ración"].ToString(),
                                            rw["Cantidad Raciones"].ToString(), rw["Precio Granel"].ToString(), rw["Tipo Formato"].ToString());
            }
            mostrarEstadoMinuta(m, pc);
        }

        /// <summary>
        /// Guarda la grilla con BD_Minuta.setMinuta: Actualizar si es la minuta cargada (mismo mes, año y punto),
        /// si no Insertar una nueva.
        /// </summary>
        internal void guardarMinuta(string mes, string anio)
        {
            Obj_Minuta m = new Obj_Minuta();
            m.Mes = mes;
            m.Anio = anio;
            m.Vigente = true;
            Obj_PuntoConsumo pc = puntoSeleccionado();
            Listados.Opciones opcion = Listados.Opciones.Insertar;
            if (minutaCargada != null && puntoMinuta == pc && minutaCargada.Mes.Equals(m.Mes) && minutaCargada.Anio.Equals(m.Anio))
            {
                m.CodMinuta = minutaCargada.CodMinuta;
                opcion = Listados.Opciones.Actualizar;
            }

            new BD_Minuta().setMinuta(m, cliente, pc, dataGridViewMinuta, opcion);
            minutaCargada = m;
            puntoMinuta = pc;
            mostrarEstadoMinuta(m, pc);
        }

        private void mostrarEstadoMinuta(Obj_Minuta m, Obj_PuntoConsumo pc)
        {
            string periodo = m.Mes + "/" + m.Anio + ", " + (pc.NombrePunto == DBNull.Value ? "Entrega a Empresa" : pc.NombrePunto.ToString());
            if (minutaCargada == null)
                labelMinutaEstado.Text = "Minuta nueva (" + periodo + ")";
            else
                labelMinutaEstado.Text = "Minuta N° " + minutaCargada.CodMinuta + " (" + periodo + ")";
        }

        /// <summary>
        /// Minuta de productos del mes (getDetalleMinutas, en bolsa o bandeja) ordenada por fecha de consumo,
        /// como la recorre P_Minuta.
        /// </summary>
        internal DataTable buscarMinutaProductos(string mes, string anio, string formato, out Obj_Tiempo t)
        {
            t = new Obj_Tiempo();
            t.Mes = mes;
            t.Anio = anio;
            if (string.IsNullOrEmpty(formato))
                throw new S_Excepcion("E", "Seleccione el formato");

            DataTable datos = new BD_Minuta().getDetalleMinutas(t.Mes, "Mes", null, " order by [Fecha Consumo], [Tipo Plato]", false,
                                                                (Listados.TipoFormato)Enum.Parse(typeof(Listados.TipoFormato), formato));
            DataTable delAnio = datos.Clone();
            foreach (DataRow rw in datos.Rows)
                if (rw["Año"].ToString().Equals(t.Anio))
                    delAnio.ImportRow(rw);

            dataGridViewMinutaProductos.DataSource = delAnio;
            return delAnio;
        }

        private void tabPageMinuta_Enter(object sender, EventArgs e)
        {
            try { cargarListasMinuta(); }
            catch (Exception ex) { mostrarError(ex); }
        }

        private void comboBoxMinutaProducto_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (comboBoxMinutaProducto.SelectedIndex < 0)
                    return;
                DataRow rw = productosMinuta.Rows[comboBoxMinutaProducto.SelectedIndex];
                textBoxMinutaPesoRacion.Text = rw["Peso Ración Tipo"].ToString();
                textBoxMinutaPrecioKilo.Text = precioKiloMinuta(comboBoxMinutaProducto.SelectedIndex, (string)comboBoxMinutaTipoFormato.SelectedItem);
            }
            catch (Exception ex) { mostrarError(ex); }
        }

        private void comboBoxMinutaTipoFormato_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (comboBoxMinutaProducto.SelectedIndex >= 0)
                    textBoxMinutaPrecioKilo.Text = precioKiloMinuta(comboBoxMinutaProducto.SelectedIndex, (string)comboBoxMinutaTipoFormato.SelectedItem);
            }
            catch (Exception ex) { mostrarError(ex); }
        }

        private void buttonMinutaAgregar_Click(object sender, EventArgs e)
        {
            try
            {
                agregarLineaMinuta(comboBoxMinutaProducto.SelectedIndex, textBoxMinutaFecha.Text, (string)comboBoxMinutaTipoPlato.SelectedItem,
                                   textBoxMinutaAlternativa.Text, textBoxMinutaPesoRacion.Text, textBoxMinutaRaciones.Text,
                                   textBoxMinutaPrecioKilo.Text, (string)comboBoxMinutaTipoFormato.SelectedItem);
            }
            catch (Exception ex) { mostrarError(ex); }
        }

        private void buttonMinutaCargar_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                cargarMinuta(textBoxMinutaMes.Text, textBoxMinutaAnio.Text);
            }
            catch (Exception ex) { mostrarError(ex); }
            finally { Cursor = Cursors.Default; }
        }

        private void buttonMinutaGuardar_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                guardarMinuta(textBoxMinutaMes.Text, textBoxMinutaAnio.Text);
                Cursor = Cursors.Default;
                MessageBox.Show(this, "La minuta fue guardada", "TalteTec", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex) { Cursor = Cursors.Default; mostrarError(ex); }
        }

        private void buttonMinutaProdBuscar_Click(object sender, EventArgs e)
        {
            try
            {
                Obj_Tiempo t;
                buscarMinutaProductos(textBoxMinutaProdMes.Text, textBoxMinutaProdAnio.Text, (string)comboBoxMinutaProdFormato.SelectedItem, out t);
            }
            catch (Exception ex) { mostrarError(ex); }
        }

        private void buttonMinutaProdPreliminar_Click(object sender, EventArgs e)
        {
            try
            {
                Obj_Tiempo t;
                DataTable datos = buscarMinutaProductos(textBoxMinutaProdMes.Text, textBoxMinutaProdAnio.Text, (string)comboBoxMinutaProdFormato.SelectedItem, out t);
                new P_Minuta().Preliminar(t, datos, this);
            }
            catch (Exception ex) { mostrarError(ex); }
        }

        private void buttonMinutaProdImprimir_Click(object sender, EventArgs e)
        {
            try
            {
                Obj_Tiempo t;
                DataTable datos = buscarMinutaProductos(textBoxMinutaProdMes.Text, textBoxMinutaProdAnio.Text, (string)comboBoxMinutaProdFormato.SelectedItem, out t);
                new P_Minuta().Imprimir(t, datos);
            }
            catch (Exception ex) { mostrarError(ex); }
        }

        #endregion

        #region Historial de pedidos
        #endregion

        #region Facturación
        #endregion

        #region Configuración
        #endregion
    }
}
