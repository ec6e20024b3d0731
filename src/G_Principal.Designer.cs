namespace TalteTec
{
    partial class G_Principal
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.groupBoxConexion = new System.Windows.Forms.GroupBox();
            this.labelServidor = new System.Windows.Forms.Label();
            this.textBoxServidor = new System.Windows.Forms.TextBox();
            this.labelBaseDatos = new System.Windows.Forms.Label();
            this.textBoxBaseDatos = new System.Windows.Forms.TextBox();
            this.labelUsuario = new System.Windows.Forms.Label();
            this.textBoxUsuario = new System.Windows.Forms.TextBox();
            this.labelContrasena = new System.Windows.Forms.Label();
            this.textBoxContrasena = new System.Windows.Forms.TextBox();
            this.buttonConectar = new System.Windows.Forms.Button();
            this.buttonDesconectar = new System.Windows.Forms.Button();
            this.groupBoxCliente = new System.Windows.Forms.GroupBox();
            this.labelCodCliente = new System.Windows.Forms.Label();
            this.textBoxCodCliente = new System.Windows.Forms.TextBox();
            this.labelContrasenaCliente = new System.Windows.Forms.Label();
            this.textBoxContrasenaCliente = new System.Windows.Forms.TextBox();
            this.buttonIngresar = new System.Windows.Forms.Button();
            this.labelCliente = new System.Windows.Forms.Label();
            this.labelPuntoConsumo = new System.Windows.Forms.Label();
            this.comboBoxPuntoConsumo = new System.Windows.Forms.ComboBox();
            this.labelNuevaContrasena = new System.Windows.Forms.Label();
            this.textBoxNuevaContrasena = new System.Windows.Forms.TextBox();
            this.buttonCambiarContrasena = new System.Windows.Forms.Button();
            this.tabControlPrincipal = new System.Windows.Forms.TabControl();
            this.tabPagePedido = new System.Windows.Forms.TabPage();
            this.tabPageMinuta = new System.Windows.Forms.TabPage();
            this.tabPageHistorial = new System.Windows.Forms.TabPage();
            this.tabPageFacturacion = new System.Windows.Forms.TabPage();
            this.tabPageConfiguracion = new System.Windows.Forms.TabPage();
            this.groupBoxConexion.SuspendLayout();
            this.groupBoxCliente.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxConexion
            // 
            this.groupBoxConexion.Controls.Add(this.labelServidor);
            this.groupBoxConexion.Controls.Add(this.textBoxServidor);
            this.groupBoxConexion.Controls.Add(this.labelBaseDatos);
            this.groupBoxConexion.Controls.Add(this.textBoxBaseDatos);
            this.groupBoxConexion.Controls.Add(this.labelUsuario);
            this.groupBoxConexion.Controls.Add(this.textBoxUsuario);
            this.groupBoxConexion.Controls.Add(this.labelContrasena);
            this.groupBoxConexion.Controls.Add(this.textBoxContrasena);
            this.groupBoxConexion.Controls.Add(this.buttonConectar);
            this.groupBoxConexion.Controls.Add(this.buttonDesconectar);
            this.groupBoxConexion.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBoxConexion.Height = 55;
            this.groupBoxConexion.Text = "Conexión";
            this.labelServidor.Text = "Servidor";
            this.labelServidor.SetBounds(10, 24, 55, 20);
            this.textBoxServidor.SetBounds(65, 21, 120, 20);
            this.labelBaseDatos.Text = "Base de datos";
            this.labelBaseDatos.SetBounds(195, 24, 80, 20);
            this.textBoxBaseDatos.SetBounds(275, 21, 110, 20);
            this.labelUsuario.Text = "Usuario";
            this.labelUsuario.SetBounds(395, 24, 50, 20);
            this.textBoxUsuario.SetBounds(445, 21, 110, 20);
            this.labelContrasena.Text = "Contraseña";
            this.labelContrasena.SetBounds(565, 24, 70, 20);
            this.textBoxContrasena.SetBounds(635, 21, 110, 20);
            this.textBoxContrasena.UseSystemPasswordChar = true;
            this.buttonConectar.Text = "Conectar";
            this.buttonConectar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonConectar.SetBounds(760, 18, 100, 26);
            this.buttonConectar.Click += new System.EventHandler(this.buttonConectar_Click);
            this.buttonDesconectar.Text = "Desconectar";
            this.buttonDesconectar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonDesconectar.SetBounds(865, 18, 110, 26);
            this.buttonDesconectar.Click += new System.EventHandler(this.buttonDesconectar_Click);
            // 
            // groupBoxCliente
            // 
            this.groupBoxCliente.Controls.Add(this.labelCodCliente);
            this.groupBoxCliente.Controls.Add(this.textBoxCodCliente);
            this.groupBoxCliente.Controls.Add(this.labelContrasenaCliente);
            this.groupBoxCliente.Controls.Add(this.textBoxContrasenaCliente);
            this.groupBoxCliente.Controls.Add(this.buttonIngresar);
            this.groupBoxCliente.Controls.Add(this.labelCliente);
            this.groupBoxCliente.Controls.Add(this.labelPuntoConsumo);
            this.groupBoxCliente.Controls.Add(this.comboBoxPuntoConsumo);
            this.groupBoxCliente.Controls.Add(this.labelNuevaContrasena);
            this.groupBoxCliente.Controls.Add(this.textBoxNuevaContrasena);
            this.groupBoxCliente.Controls.Add(this.buttonCambiarContrasena);
            this.groupBoxCliente.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBoxCliente.Height = 85;
            this.groupBoxCliente.Text = "Cliente";
            this.labelCodCliente.Text = "Código";
            this.labelCodCliente.SetBounds(10, 24, 55, 20);
            this.textBoxCodCliente.SetBounds(65, 21, 60, 20);
            this.labelContrasenaCliente.Text = "Contraseña";
            this.labelContrasenaCliente.SetBounds(135, 24, 70, 20);
            this.textBoxContrasenaCliente.SetBounds(205, 21, 110, 20);
            this.textBoxContrasenaCliente.UseSystemPasswordChar = true;
            this.buttonIngresar.Text = "Ingresar";
            this.buttonIngresar.SetBounds(325, 18, 80, 26);
            this.buttonIngresar.Click += new System.EventHandler(this.buttonIngresar_Click);
            this.labelCliente.SetBounds(415, 24, 250, 20);
            this.labelCliente.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Bold);
            this.labelPuntoConsumo.Text = "Punto de consumo";
            this.labelPuntoConsumo.SetBounds(10, 55, 110, 20);
            this.comboBoxPuntoConsumo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPuntoConsumo.SetBounds(120, 52, 250, 20);
            this.labelNuevaContrasena.Text = "Nueva contraseña";
            this.labelNuevaContrasena.SetBounds(415, 55, 115, 20);
            this.textBoxNuevaContrasena.SetBounds(530, 52, 110, 20);
            this.textBoxNuevaContrasena.UseSystemPasswordChar = true;
            this.buttonCambiarContrasena.Text = "Cambiar contraseña";
            this.buttonCambiarContrasena.SetBounds(650, 49, 130, 26);
            this.buttonCambiarContrasena.Click += new System.EventHandler(this.buttonCambiarContrasena_Click);
            // 
            // tabControlPrincipal: las páginas se agregan al ingresar el cliente (GH_Seguridad agrega historial,
            // facturación y configuración según sus permisos).
            // 
            this.tabControlPrincipal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPagePedido.Text = "Pedido Semanal";
            this.tabPageMinuta.Text = "Minuta";
            this.tabPageHistorial.Text = "Historial de Pedidos";
            this.tabPageFacturacion.Text = "Facturación";
            this.tabPageConfiguracion.Text = "Configuración";
            // 
            // Página Pedido semanal
            // 
            this.dataGridViewPedido = new System.Windows.Forms.DataGridView();
            this.panelPedidoDatos = new System.Windows.Forms.Panel();
            this.panelPedidoBotones = new System.Windows.Forms.Panel();
            this.labelSemanaPedido = new System.Windows.Forms.Label();
            this.textBoxSemanaPedido = new System.Windows.Forms.TextBox();
            this.labelAnioPedido = new System.Windows.Forms.Label();
            this.textBoxAnioPedido = new System.Windows.Forms.TextBox();
            this.labelFechasSemanaPedido = new System.Windows.Forms.Label();
            this.buttonCargarPedido = new System.Windows.Forms.Button();
            this.labelProductoPedido = new System.Windows.Forms.Label();
            this.comboBoxProductoPedido = new System.Windows.Forms.ComboBox();
            this.labelFormatoPedido = new System.Windows.Forms.Label();
            this.comboBoxFormatoPedido = new System.Windows.Forms.ComboBox();
            this.labelCantidadPedido = new System.Windows.Forms.Label();
            this.textBoxCantidadPedido = new System.Windows.Forms.TextBox();
            this.labelFechaConsumoPedido = new System.Windows.Forms.Label();
            this.dateTimePickerConsumoPedido = new System.Windows.Forms.DateTimePicker();
            this.labelFechaDespachoPedido = new System.Windows.Forms.Label();
            this.dateTimePickerDespachoPedido = new System.Windows.Forms.DateTimePicker();
            this.buttonAgregarLineaPedido = new System.Windows.Forms.Button();
            this.buttonQuitarLineaPedido = new System.Windows.Forms.Button();
            this.labelSumaPedido = new System.Windows.Forms.Label();
            this.buttonGuardarPedido = new System.Windows.Forms.Button();
            this.buttonVistaPreviaPedido = new System.Windows.Forms.Button();
            this.buttonImprimirPedido = new System.Windows.Forms.Button();
            this.DGVPCodFormato = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DGVPProducto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DGVPMedida = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DGVPTamano = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DGVPUnidad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DGVPCantidad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DGVPFechaConsumo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DGVPFechaDespacho = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DGVPPrecioLista = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DGVPTotalNeto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DGVPSemana = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DGVPMes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DGVPAnio = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPedido)).BeginInit();
            this.tabPagePedido.Controls.Add(this.dataGridViewPedido);
            this.tabPagePedido.Controls.Add(this.panelPedidoBotones);
            this.tabPagePedido.Controls.Add(this.panelPedidoDatos);
            // Se cargan productos, semana siguiente y pedido guardado cuando el ingreso agrega la página.
            this.tabPagePedido.ParentChanged += new System.EventHandler(this.tabPagePedido_ParentChanged);
            this.panelPedidoDatos.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelPedidoDatos.Height = 100;
            this.panelPedidoDatos.Controls.Add(this.labelSemanaPedido);
            this.panelPedidoDatos.Controls.Add(this.textBoxSemanaPedido);
            this.panelPedidoDatos.Controls.Add(this.labelAnioPedido);
            this.panelPedidoDatos.Controls.Add(this.textBoxAnioPedido);
            this.panelPedidoDatos.Controls.Add(this.labelFechasSemanaPedido);
            this.panelPedidoDatos.Controls.Add(this.buttonCargarPedido);
            this.panelPedidoDatos.Controls.Add(this.labelProductoPedido);
            this.panelPedidoDatos.Controls.Add(this.comboBoxProductoPedido);
            this.panelPedidoDatos.Controls.Add(this.labelFormatoPedido);
            this.panelPedidoDatos.Controls.Add(this.comboBoxFormatoPedido);
            this.panelPedidoDatos.Controls.Add(this.labelCantidadPedido);
            this.panelPedidoDatos.Controls.Add(this.textBoxCantidadPedido);
            this.panelPedidoDatos.Controls.Add(this.labelFechaConsumoPedido);
            this.panelPedidoDatos.Controls.Add(this.dateTimePickerConsumoPedido);
            this.panelPedidoDatos.Controls.Add(this.labelFechaDespachoPedido);
            this.panelPedidoDatos.Controls.Add(this.dateTimePickerDespachoPedido);
            this.panelPedidoDatos.Controls.Add(this.buttonAgregarLineaPedido);
            this.panelPedidoDatos.Controls.Add(this.buttonQuitarLineaPedido);
            this.labelSemanaPedido.Text = "Semana";
            this.labelSemanaPedido.SetBounds(10, 13, 50, 20);
            this.textBoxSemanaPedido.SetBounds(60, 10, 40, 20);
            this.labelAnioPedido.Text = "Año";
            this.labelAnioPedido.SetBounds(110, 13, 30, 20);
            this.textBoxAnioPedido.SetBounds(140, 10, 50, 20);
            this.buttonCargarPedido.Text = "Cargar";
            this.buttonCargarPedido.SetBounds(200, 7, 80, 26);
            this.buttonCargarPedido.Click += new System.EventHandler(this.buttonCargarPedido_Click);
            this.labelFechasSemanaPedido.SetBounds(290, 13, 400, 20);
            this.labelProductoPedido.Text = "Producto";
            this.labelProductoPedido.SetBounds(10, 43, 55, 20);
            this.comboBoxProductoPedido.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxProductoPedido.SetBounds(65, 40, 300, 20);
            this.comboBoxProductoPedido.SelectedIndexChanged += new System.EventHandler(this.comboBoxProductoPedido_SelectedIndexChanged);
            this.labelFormatoPedido.Text = "Formato";
            this.labelFormatoPedido.SetBounds(375, 43, 50, 20);
            this.comboBoxFormatoPedido.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFormatoPedido.SetBounds(425, 40, 300, 20);
            this.labelCantidadPedido.Text = "Cantidad";
            this.labelCantidadPedido.SetBounds(735, 43, 55, 20);
            this.textBoxCantidadPedido.SetBounds(790, 40, 70, 20);
            this.labelFechaConsumoPedido.Text = "Fecha consumo";
            this.labelFechaConsumoPedido.SetBounds(10, 73, 90, 20);
            this.dateTimePickerConsumoPedido.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerConsumoPedido.SetBounds(100, 70, 120, 20);
            this.labelFechaDespachoPedido.Text = "Fecha despacho";
            this.labelFechaDespachoPedido.SetBounds(235, 73, 95, 20);
            this.dateTimePickerDespachoPedido.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerDespachoPedido.SetBounds(330, 70, 120, 20);
            this.buttonAgregarLineaPedido.Text = "Agregar";
            this.buttonAgregarLineaPedido.SetBounds(465, 67, 90, 26);
            this.buttonAgregarLineaPedido.Click += new System.EventHandler(this.buttonAgregarLineaPedido_Click);
            this.buttonQuitarLineaPedido.Text = "Quitar línea";
            this.buttonQuitarLineaPedido.SetBounds(560, 67, 90, 26);
            this.buttonQuitarLineaPedido.Click += new System.EventHandler(this.buttonQuitarLineaPedido_Click);
            this.panelPedidoBotones.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelPedidoBotones.Height = 40;
            this.panelPedidoBotones.Controls.Add(this.labelSumaPedido);
            this.panelPedidoBotones.Controls.Add(this.buttonGuardarPedido);
            this.panelPedidoBotones.Controls.Add(this.buttonVistaPreviaPedido);
            this.panelPedidoBotones.Controls.Add(this.buttonImprimirPedido);
            this.labelSumaPedido.SetBounds(10, 12, 400, 20);
            this.buttonGuardarPedido.Text = "Guardar";
            this.buttonGuardarPedido.SetBounds(600, 7, 100, 26);
            this.buttonGuardarPedido.Click += new System.EventHandler(this.buttonGuardarPedido_Click);
            this.buttonVistaPreviaPedido.Text = "Vista preliminar";
            this.buttonVistaPreviaPedido.SetBounds(710, 7, 120, 26);
            this.buttonVistaPreviaPedido.Click += new System.EventHandler(this.buttonVistaPreviaPedido_Click);
            this.buttonImprimirPedido.Text = "Imprimir";
            this.buttonImprimirPedido.SetBounds(840, 7, 100, 26);
            this.buttonImprimirPedido.Click += new System.EventHandler(this.buttonImprimirPedido_Click);
            // Columnas en el orden en que GH_Pedidos.setPedido llena las celdas (sin las de gramos de minuta).
            this.dataGridViewPedido.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewPedido.AllowUserToAddRows = false;
            this.dataGridViewPedido.AllowUserToDeleteRows = false;
            this.dataGridViewPedido.ReadOnly = true;
            this.dataGridViewPedido.RowHeadersVisible = false;
            this.dataGridViewPedido.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DGVPCodFormato,
            this.DGVPProducto,
            this.DGVPMedida,
            this.DGVPTamano,
            this.DGVPUnidad,
            this.DGVPCantidad,
            this.DGVPFechaConsumo,
            this.DGVPFechaDespacho,
            this.DGVPPrecioLista,
            this.DGVPTotalNeto,
            this.DGVPSemana,
            this.DGVPMes,
            this.DGVPAnio});
            this.dataGridViewPedido.SelectionChanged += new System.EventHandler(this.dataGridViewPedido_SelectionChanged);
            this.DGVPCodFormato.Name = "DGVPCodFormato";
            this.DGVPCodFormato.HeaderText = "Código Formato";
            this.DGVPProducto.Name = "DGVPProducto";
            this.DGVPProducto.HeaderText = "Producto";
            this.DGVPMedida.Name = "DGVPMedida";
            this.DGVPMedida.HeaderText = "Formato";
            this.DGVPTamano.Name = "DGVPTamano";
            this.DGVPTamano.HeaderText = "Tamaño";
            this.DGVPUnidad.Name = "DGVPUnidad";
            this.DGVPUnidad.HeaderText = "Unidad Medida";
            this.DGVPCantidad.Name = "DGVPCantidad";
            this.DGVPCantidad.HeaderText = "Cantidad";
            this.DGVPFechaConsumo.Name = "DGVPFechaConsumo";
            this.DGVPFechaConsumo.HeaderText = "Fecha Consumo";
            this.DGVPFechaDespacho.Name = "DGVPFechaDespacho";
            this.DGVPFechaDespacho.HeaderText = "Fecha Despacho";
            this.DGVPPrecioLista.Name = "DGVPPrecioLista";
            this.DGVPPrecioLista.HeaderText = "Precio Lista";
            this.DGVPTotalNeto.Name = "DGVPTotalNeto";
            this.DGVPTotalNeto.HeaderText = "Total Neto";
            this.DGVPSemana.Name = "DGVPSemana";
            this.DGVPSemana.HeaderText = "Semana";
            this.DGVPMes.Name = "DGVPMes";
            this.DGVPMes.HeaderText = "Mes";
            this.DGVPAnio.Name = "DGVPAnio";
            this.DGVPAnio.HeaderText = "Año";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPedido)).EndInit();

            // 
            // Página Minuta
            // 
            this.groupBoxMinutaCliente = new System.Windows.Forms.GroupBox();
            this.panelMinutaEntrada = new System.Windows.Forms.Panel();
            this.labelMinutaMes = new System.Windows.Forms.Label();
            this.textBoxMinutaMes = new System.Windows.Forms.TextBox();
            this.labelMinutaAnio = new System.Windows.Forms.Label();
            this.textBoxMinutaAnio = new System.Windows.Forms.TextBox();
            this.buttonMinutaCargar = new System.Windows.Forms.Button();
            this.buttonMinutaGuardar = new System.Windows.Forms.Button();
            this.labelMinutaEstado = new System.Windows.Forms.Label();
            this.labelMinutaProducto = new System.Windows.Forms.Label();
            this.comboBoxMinutaProducto = new System.Windows.Forms.ComboBox();
            this.labelMinutaFecha = new System.Windows.Forms.Label();
            this.textBoxMinutaFecha = new System.Windows.Forms.TextBox();
            this.labelMinutaTipoPlato = new System.Windows.Forms.Label();
            this.comboBoxMinutaTipoPlato = new System.Windows.Forms.ComboBox();
            this.labelMinutaAlternativa = new System.Windows.Forms.Label();
            this.textBoxMinutaAlternativa = new System.Windows.Forms.TextBox();
            this.labelMinutaPesoRacion = new System.Windows.Forms.Label();
            this.textBoxMinutaPesoRacion = new System.Windows.Forms.TextBox();
            this.labelMinutaRaciones = new System.Windows.Forms.Label();
            this.textBoxMinutaRaciones = new System.Windows.Forms.TextBox();
            this.labelMinutaPrecioKilo = new System.Windows.Forms.Label();
            this.textBoxMinutaPrecioKilo = new System.Windows.Forms.TextBox();
            this.labelMinutaTipoFormato = new System.Windows.Forms.Label();
            this.comboBoxMinutaTipoFormato = new System.Windows.Forms.ComboBox();
            this.buttonMinutaAgregar = new System.Windows.Forms.Button();
            this.dataGridViewMinuta = new System.Windows.Forms.DataGridView();
            this.DGVMCodProducto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DGVMProducto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DGVMFechaConsumo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DGVMTipoPlato = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DGVMAlternativa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DGVMPesoRacion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DGVMCantidadRacion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DGVMPrecioKilo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DGVMTipoFormato = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBoxMinutaProductos = new System.Windows.Forms.GroupBox();
            this.panelMinutaProductos = new System.Windows.Forms.Panel();
            this.labelMinutaProdMes = new System.Windows.Forms.Label();
            this.textBoxMinutaProdMes = new System.Windows.Forms.TextBox();
            this.labelMinutaProdAnio = new System.Windows.Forms.Label();
            this.textBoxMinutaProdAnio = new System.Windows.Forms.TextBox();
            this.labelMinutaProdFormato = new System.Windows.Forms.Label();
            this.comboBoxMinutaProdFormato = new System.Windows.Forms.ComboBox();
            this.buttonMinutaProdBuscar = new System.Windows.Forms.Button();
            this.buttonMinutaProdPreliminar = new System.Windows.Forms.Button();
            this.buttonMinutaProdImprimir = new System.Windows.Forms.Button();
            this.dataGridViewMinutaProductos = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewMinuta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewMinutaProductos)).BeginInit();
            this.tabPageMinuta.Controls.Add(this.groupBoxMinutaCliente);
            this.tabPageMinuta.Enter += new System.EventHandler(this.tabPageMinuta_Enter);
            this.tabPageMinuta.Controls.Add(this.groupBoxMinutaProductos);
            // Minuta del cliente: periodo, línea a agregar y grilla con las columnas DGVM* que lee BD_Minuta.setMinuta
            this.groupBoxMinutaCliente.Text = "Minuta del cliente (punto de consumo seleccionado)";
            this.groupBoxMinutaCliente.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxMinutaCliente.Controls.Add(this.dataGridViewMinuta);
            this.groupBoxMinutaCliente.Controls.Add(this.panelMinutaEntrada);
            this.panelMinutaEntrada.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelMinutaEntrada.Height = 80;
            this.panelMinutaEntrada.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.labelMinutaMes, this.textBoxMinutaMes, this.labelMinutaAnio, this.textBoxMinutaAnio,
                this.buttonMinutaCargar, this.buttonMinutaGuardar, this.labelMinutaEstado,
                this.labelMinutaProducto, this.comboBoxMinutaProducto, this.labelMinutaFecha, this.textBoxMinutaFecha,
                this.labelMinutaTipoPlato, this.comboBoxMinutaTipoPlato, this.labelMinutaAlternativa, this.textBoxMinutaAlternativa,
                this.labelMinutaPesoRacion, this.textBoxMinutaPesoRacion, this.labelMinutaRaciones, this.textBoxMinutaRaciones,
                this.labelMinutaPrecioKilo, this.textBoxMinutaPrecioKilo, this.labelMinutaTipoFormato, this.comboBoxMinutaTipoFormato,
                this.buttonMinutaAgregar});
            this.labelMinutaMes.Text = "Mes";
            this.labelMinutaMes.SetBounds(5, 8, 30, 20);
            this.textBoxMinutaMes.SetBounds(35, 5, 30, 20);
            this.labelMinutaAnio.Text = "Año";
            this.labelMinutaAnio.SetBounds(75, 8, 30, 20);
            this.textBoxMinutaAnio.SetBounds(105, 5, 45, 20);
            this.buttonMinutaCargar.Text = "Cargar";
            this.buttonMinutaCargar.SetBounds(160, 2, 80, 26);
            this.buttonMinutaCargar.Click += new System.EventHandler(this.buttonMinutaCargar_Click);
            this.buttonMinutaGuardar.Text = "Guardar";
            this.buttonMinutaGuardar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonMinutaGuardar.SetBounds(245, 2, 90, 26);
            this.buttonMinutaGuardar.Click += new System.EventHandler(this.buttonMinutaGuardar_Click);
            this.labelMinutaEstado.SetBounds(345, 8, 600, 20);
            this.labelMinutaEstado.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Bold);
            this.labelMinutaProducto.Text = "Producto";
            this.labelMinutaProducto.SetBounds(5, 34, 250, 16);
            this.comboBoxMinutaProducto.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMinutaProducto.SetBounds(5, 51, 260, 20);
            this.comboBoxMinutaProducto.SelectedIndexChanged += new System.EventHandler(this.comboBoxMinutaProducto_SelectedIndexChanged);
            this.labelMinutaFecha.Text = "Fecha consumo";
            this.labelMinutaFecha.SetBounds(270, 34, 90, 16);
            this.textBoxMinutaFecha.SetBounds(270, 51, 85, 20);
            this.labelMinutaTipoPlato.Text = "Tipo plato";
            this.labelMinutaTipoPlato.SetBounds(360, 34, 120, 16);
            this.comboBoxMinutaTipoPlato.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMinutaTipoPlato.SetBounds(360, 51, 125, 20);
            this.labelMinutaAlternativa.Text = "Alternativa";
            this.labelMinutaAlternativa.SetBounds(490, 34, 90, 16);
            this.textBoxMinutaAlternativa.SetBounds(490, 51, 95, 20);
            this.labelMinutaPesoRacion.Text = "Peso ración";
            this.labelMinutaPesoRacion.SetBounds(590, 34, 75, 16);
            this.textBoxMinutaPesoRacion.SetBounds(590, 51, 70, 20);
            this.labelMinutaRaciones.Text = "Raciones";
            this.labelMinutaRaciones.SetBounds(665, 34, 70, 16);
            this.textBoxMinutaRaciones.SetBounds(665, 51, 65, 20);
            this.labelMinutaPrecioKilo.Text = "Precio x kilo";
            this.labelMinutaPrecioKilo.SetBounds(735, 34, 80, 16);
            this.textBoxMinutaPrecioKilo.SetBounds(735, 51, 75, 20);
            this.labelMinutaTipoFormato.Text = "Formato";
            this.labelMinutaTipoFormato.SetBounds(815, 34, 80, 16);
            this.comboBoxMinutaTipoFormato.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMinutaTipoFormato.SetBounds(815, 51, 85, 20);
            this.comboBoxMinutaTipoFormato.SelectedIndexChanged += new System.EventHandler(this.comboBoxMinutaTipoFormato_SelectedIndexChanged);
            this.buttonMinutaAgregar.Text = "Agregar";
            this.buttonMinutaAgregar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonMinutaAgregar.SetBounds(905, 48, 90, 26);
            this.buttonMinutaAgregar.Click += new System.EventHandler(this.buttonMinutaAgregar_Click);
            this.dataGridViewMinuta.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewMinuta.AllowUserToAddRows = false;
            this.dataGridViewMinuta.RowHeadersWidth = 25;
            this.dataGridViewMinuta.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.DGVMCodProducto, this.DGVMProducto, this.DGVMFechaConsumo, this.DGVMTipoPlato, this.DGVMAlternativa,
                this.DGVMPesoRacion, this.DGVMCantidadRacion, this.DGVMPrecioKilo, this.DGVMTipoFormato});
            this.DGVMCodProducto.Name = "DGVMCodProducto";
            this.DGVMCodProducto.HeaderText = "Código";
            this.DGVMCodProducto.ReadOnly = true;
            this.DGVMCodProducto.Width = 60;
            this.DGVMProducto.Name = "DGVMProducto";
            this.DGVMProducto.HeaderText = "Producto";
            this.DGVMProducto.ReadOnly = true;
            this.DGVMProducto.Width = 260;
            this.DGVMFechaConsumo.Name = "DGVMFechaConsumo";
            this.DGVMFechaConsumo.HeaderText = "Fecha Consumo";
            this.DGVMFechaConsumo.Width = 95;
            this.DGVMTipoPlato.Name = "DGVMTipoPlato";
            this.DGVMTipoPlato.HeaderText = "Tipo Plato";
            this.DGVMTipoPlato.ReadOnly = true;
            this.DGVMTipoPlato.Width = 115;
            this.DGVMAlternativa.Name = "DGVMAlternativa";
            this.DGVMAlternativa.HeaderText = "Alternativa";
            this.DGVMAlternativa.Width = 85;
            this.DGVMPesoRacion.Name = "DGVMPesoRacion";
            this.DGVMPesoRacion.HeaderText = "Peso Ración";
            this.DGVMPesoRacion.Width = 85;
            this.DGVMCantidadRacion.Name = "DGVMCantidadRacion";
            this.DGVMCantidadRacion.HeaderText = "Raciones";
            this.DGVMCantidadRacion.Width = 75;
            this.DGVMPrecioKilo.Name = "DGVMPrecioKilo";
            this.DGVMPrecioKilo.HeaderText = "Precio x Kilo";
            this.DGVMPrecioKilo.Width = 85;
            this.DGVMTipoFormato.Name = "DGVMTipoFormato";
            this.DGVMTipoFormato.HeaderText = "Formato";
            this.DGVMTipoFormato.ReadOnly = true;
            this.DGVMTipoFormato.Width = 75;
            // Minuta de productos del mes (BD_Minuta.getDetalleMinutas y P_Minuta)
            this.groupBoxMinutaProductos.Text = "Minuta de productos";
            this.groupBoxMinutaProductos.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBoxMinutaProductos.Height = 190;
            this.groupBoxMinutaProductos.Controls.Add(this.dataGridViewMinutaProductos);
            this.groupBoxMinutaProductos.Controls.Add(this.panelMinutaProductos);
            this.panelMinutaProductos.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelMinutaProductos.Height = 32;
            this.panelMinutaProductos.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.labelMinutaProdMes, this.textBoxMinutaProdMes, this.labelMinutaProdAnio, this.textBoxMinutaProdAnio,
                this.labelMinutaProdFormato, this.comboBoxMinutaProdFormato,
                this.buttonMinutaProdBuscar, this.buttonMinutaProdPreliminar, this.buttonMinutaProdImprimir});
            this.labelMinutaProdMes.Text = "Mes";
            this.labelMinutaProdMes.SetBounds(5, 8, 30, 20);
            this.textBoxMinutaProdMes.SetBounds(35, 5, 30, 20);
            this.labelMinutaProdAnio.Text = "Año";
            this.labelMinutaProdAnio.SetBounds(75, 8, 30, 20);
            this.textBoxMinutaProdAnio.SetBounds(105, 5, 45, 20);
            this.labelMinutaProdFormato.Text = "Formato";
            this.labelMinutaProdFormato.SetBounds(160, 8, 55, 20);
            this.comboBoxMinutaProdFormato.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMinutaProdFormato.SetBounds(215, 5, 90, 20);
            this.buttonMinutaProdBuscar.Text = "Buscar";
            this.buttonMinutaProdBuscar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonMinutaProdBuscar.SetBounds(315, 2, 90, 26);
            this.buttonMinutaProdBuscar.Click += new System.EventHandler(this.buttonMinutaProdBuscar_Click);
            this.buttonMinutaProdPreliminar.Text = "Vista previa";
            this.buttonMinutaProdPreliminar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonMinutaProdPreliminar.SetBounds(410, 2, 110, 26);
            this.buttonMinutaProdPreliminar.Click += new System.EventHandler(this.buttonMinutaProdPreliminar_Click);
            this.buttonMinutaProdImprimir.Text = "Imprimir";
            this.buttonMinutaProdImprimir.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonMinutaProdImprimir.SetBounds(525, 2, 95, 26);
            this.buttonMinutaProdImprimir.Click += new System.EventHandler(this.buttonMinutaProdImprimir_Click);
            this.dataGridViewMinutaProductos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewMinutaProductos.AllowUserToAddRows = false;
            this.dataGridViewMinutaProductos.AllowUserToDeleteRows = false;
            this.dataGridViewMinutaProductos.ReadOnly = true;
            this.dataGridViewMinutaProductos.RowHeadersVisible = false;
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewMinuta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewMinutaProductos)).EndInit();

            // 
            // Página Historial de pedidos
            // 

            // 
            // Página Facturación
            // 

            // 
            // Página Configuración
            // 

            // 
            // G_Principal
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1100, 720);
            this.Controls.Add(this.tabControlPrincipal);
            this.Controls.Add(this.groupBoxCliente);
            this.Controls.Add(this.groupBoxConexion);
            this.Name = "G_Principal";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "TalteTec - Pedidos de clientes";
            this.groupBoxConexion.ResumeLayout(false);
            this.groupBoxConexion.PerformLayout();
            this.groupBoxCliente.ResumeLayout(false);
            this.groupBoxCliente.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxConexion;
        private System.Windows.Forms.Label labelServidor;
        internal System.Windows.Forms.TextBox textBoxServidor;
        private System.Windows.Forms.Label labelBaseDatos;
        internal System.Windows.Forms.TextBox textBoxBaseDatos;
        private System.Windows.Forms.Label labelUsuario;
        internal System.Windows.Forms.TextBox textBoxUsuario;
        private System.Windows.Forms.Label labelContrasena;
        internal System.Windows.Forms.TextBox textBoxContrasena;
        internal System.Windows.Forms.Button buttonConectar;
        internal System.Windows.Forms.Button buttonDesconectar;
        private System.Windows.Forms.GroupBox groupBoxCliente;
        private System.Windows.Forms.Label labelCodCliente;
        internal System.Windows.Forms.TextBox textBoxCodCliente;
        private System.Windows.Forms.Label labelContrasenaCliente;
        internal System.Windows.Forms.TextBox textBoxContrasenaCliente;
        internal System.Windows.Forms.Button buttonIngresar;
        internal System.Windows.Forms.Label labelCliente;
        private System.Windows.Forms.Label labelPuntoConsumo;
        internal System.Windows.Forms.ComboBox comboBoxPuntoConsumo;
        private System.Windows.Forms.Label labelNuevaContrasena;
        internal System.Windows.Forms.TextBox textBoxNuevaContrasena;
        internal System.Windows.Forms.Button buttonCambiarContrasena;
        internal System.Windows.Forms.TabControl tabControlPrincipal;
        internal System.Windows.Forms.TabPage tabPagePedido;
        internal System.Windows.Forms.TabPage tabPageMinuta;
        internal System.Windows.Forms.TabPage tabPageHistorial;
        internal System.Windows.Forms.TabPage tabPageFacturacion;
        internal System.Windows.Forms.TabPage tabPageConfiguracion;

        // Pedido semanal
        internal System.Windows.Forms.DataGridView dataGridViewPedido;
        private System.Windows.Forms.Panel panelPedidoDatos;
        private System.Windows.Forms.Panel panelPedidoBotones;
        private System.Windows.Forms.Label labelSemanaPedido;
        internal System.Windows.Forms.TextBox textBoxSemanaPedido;
        private System.Windows.Forms.Label labelAnioPedido;
        internal System.Windows.Forms.TextBox textBoxAnioPedido;
        internal System.Windows.Forms.Label labelFechasSemanaPedido;
        internal System.Windows.Forms.Button buttonCargarPedido;
        private System.Windows.Forms.Label labelProductoPedido;
        internal System.Windows.Forms.ComboBox comboBoxProductoPedido;
        private System.Windows.Forms.Label labelFormatoPedido;
        internal System.Windows.Forms.ComboBox comboBoxFormatoPedido;
        private System.Windows.Forms.Label labelCantidadPedido;
        internal System.Windows.Forms.TextBox textBoxCantidadPedido;
        private System.Windows.Forms.Label labelFechaConsumoPedido;
        internal System.Windows.Forms.DateTimePicker dateTimePickerConsumoPedido;
        private System.Windows.Forms.Label labelFechaDespachoPedido;
        internal System.Windows.Forms.DateTimePicker dateTimePickerDespachoPedido;
        internal System.Windows.Forms.Button buttonAgregarLineaPedido;
        internal System.Windows.Forms.Button buttonQuitarLineaPedido;
        internal System.Windows.Forms.Label labelSumaPedido;
        internal System.Windows.Forms.Button buttonGuardarPedido;
        internal System.Windows.Forms.Button buttonVistaPreviaPedido;
        internal System.Windows.Forms.Button buttonImprimirPedido;
        private System.Windows.Forms.DataGridViewTextBoxColumn DGVPCodFormato;
        private System.Windows.Forms.DataGridViewTextBoxColumn DGVPProducto;
        private System.Windows.Forms.DataGridViewTextBoxColumn DGVPMedida;
        private System.Windows.Forms.DataGridViewTextBoxColumn DGVPTamano;
        private System.Windows.Forms.DataGridViewTextBoxColumn DGVPUnidad;
        private System.Windows.Forms.DataGridViewTextBoxColumn DGVPCantidad;
        private System.Windows.Forms.DataGridViewTextBoxColumn DGVPFechaConsumo;
        private System.Windows.Forms.DataGridViewTextBoxColumn DGVPFechaDespacho;
        private System.Windows.Forms.DataGridViewTextBoxColumn DGVPPrecioLista;
        private System.Windows.Forms.DataGridViewTextBoxColumn DGVPTotalNeto;
        private System.Windows.Forms.DataGridViewTextBoxColumn DGVPSemana;
        private System.Windows.Forms.DataGridViewTextBoxColumn DGVPMes;
        private System.Windows.Forms.DataGridViewTextBoxColumn DGVPAnio;

        // Minuta
        private System.Windows.Forms.GroupBox groupBoxMinutaCliente;
        private System.Windows.Forms.Panel panelMinutaEntrada;
        private System.Windows.Forms.Label labelMinutaMes;
        internal System.Windows.Forms.TextBox textBoxMinutaMes;
        private System.Windows.Forms.Label labelMinutaAnio;
        internal System.Windows.Forms.TextBox textBoxMinutaAnio;
        internal System.Windows.Forms.Button buttonMinutaCargar;
        internal System.Windows.Forms.Button buttonMinutaGuardar;
        internal System.Windows.Forms.Label labelMinutaEstado;
        private System.Windows.Forms.Label labelMinutaProducto;
        internal System.Windows.Forms.ComboBox comboBoxMinutaProducto;
        private System.Windows.Forms.Label labelMinutaFecha;
        internal System.Windows.Forms.TextBox textBoxMinutaFecha;
        private System.Windows.Forms.Label labelMinutaTipoPlato;
        internal System.Windows.Forms.ComboBox comboBoxMinutaTipoPlato;
        private System.Windows.Forms.Label labelMinutaAlternativa;
        internal System.Windows.Forms.TextBox textBoxMinutaAlternativa;
        private System.Windows.Forms.Label labelMinutaPesoRacion;
        internal System.Windows.Forms.TextBox textBoxMinutaPesoRacion;
        private System.Windows.Forms.Label labelMinutaRaciones;
        internal System.Windows.Forms.TextBox textBoxMinutaRaciones;
        private System.Windows.Forms.Label labelMinutaPrecioKilo;
        internal System.Windows.Forms.TextBox textBoxMinutaPrecioKilo;
        private System.Windows.Forms.Label labelMinutaTipoFormato;
        internal System.Windows.Forms.ComboBox comboBoxMinutaTipoFormato;
        internal System.Windows.Forms.Button buttonMinutaAgregar;
        internal System.Windows.Forms.DataGridView dataGridViewMinuta;
        private System.Windows.Forms.DataGridViewTextBoxColumn DGVMCodProducto;
        private System.Windows.Forms.DataGridViewTextBoxColumn DGVMProducto;
        private System.Windows.Forms.DataGridViewTextBoxColumn DGVMFechaConsumo;
        private System.Windows.Forms.DataGridViewTextBoxColumn DGVMTipoPlato;
        private System.Windows.Forms.DataGridViewTextBoxColumn DGVMAlternativa;
        private System.Windows.Forms.DataGridViewTextBoxColumn DGVMPesoRacion;
        private System.Windows.Forms.DataGridViewTextBoxColumn DGVMCantidadRacion;
        private System.Windows.Forms.DataGridViewTextBoxColumn DGVMPrecioKilo;
        private System.Windows.Forms.DataGridViewTextBoxColumn DGVMTipoFormato;
        private System.Windows.Forms.GroupBox groupBoxMinutaProductos;
        private System.Windows.Forms.Panel panelMinutaProductos;
        private System.Windows.Forms.Label labelMinutaProdMes;
        internal System.Windows.Forms.TextBox textBoxMinutaProdMes;
        private System.Windows.Forms.Label labelMinutaProdAnio;
        internal System.Windows.Forms.TextBox textBoxMinutaProdAnio;
        private System.Windows.Forms.Label labelMinutaProdFormato;
        internal System.Windows.Forms.ComboBox comboBoxMinutaProdFormato;
        internal System.Windows.Forms.Button buttonMinutaProdBuscar;
        internal System.Windows.Forms.Button buttonMinutaProdPreliminar;
        internal System.Windows.Forms.Button buttonMinutaProdImprimir;
        internal System.Windows.Forms.DataGridView dataGridViewMinutaProductos;

        // Historial de pedidos

        // Facturación

        // Configuración

    }
}
