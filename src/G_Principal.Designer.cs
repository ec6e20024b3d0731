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
            this.linkLabelDetalleCliente = new System.Windows.Forms.LinkLabel();
            this.panelHistorial = new System.Windows.Forms.Panel();
            this.buttonBuscarPedidos = new System.Windows.Forms.Button();
            this.buttonDetallePedido = new System.Windows.Forms.Button();
            this.groupBoxPedidos = new System.Windows.Forms.GroupBox();
            this.dataGridViewPedidos = new System.Windows.Forms.DataGridView();
            this.groupBoxDetallePedido = new System.Windows.Forms.GroupBox();
            this.dataGridViewDetallePedido = new System.Windows.Forms.DataGridView();
            this.linkLabelDetalleCliente.Text = "Ver detalle";
            this.linkLabelDetalleCliente.SetBounds(670, 24, 90, 20);
            this.linkLabelDetalleCliente.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelDetalleCliente_LinkClicked);
            this.groupBoxCliente.Controls.Add(this.linkLabelDetalleCliente);
            this.panelHistorial.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelHistorial.Height = 36;
            this.panelHistorial.Controls.Add(this.buttonBuscarPedidos);
            this.panelHistorial.Controls.Add(this.buttonDetallePedido);
            this.buttonBuscarPedidos.Text = "Actualizar";
            this.buttonBuscarPedidos.SetBounds(6, 5, 100, 26);
            this.buttonBuscarPedidos.Click += new System.EventHandler(this.buttonBuscarPedidos_Click);
            this.buttonDetallePedido.Text = "Detalle en producción";
            this.buttonDetallePedido.SetBounds(112, 5, 150, 26);
            this.buttonDetallePedido.Click += new System.EventHandler(this.buttonDetallePedido_Click);
            this.groupBoxPedidos.Text = "Pedidos";
            this.groupBoxPedidos.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupBoxPedidos.Width = 430;
            this.groupBoxPedidos.Controls.Add(this.dataGridViewPedidos);
            this.dataGridViewPedidos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewPedidos.AllowUserToAddRows = false;
            this.dataGridViewPedidos.AllowUserToDeleteRows = false;
            this.dataGridViewPedidos.ReadOnly = true;
            this.dataGridViewPedidos.MultiSelect = false;
            this.dataGridViewPedidos.RowHeadersWidth = 15;
            this.dataGridViewPedidos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewPedidos.SelectionChanged += new System.EventHandler(this.dataGridViewPedidos_SelectionChanged);
            this.groupBoxDetallePedido.Text = "Productos del pedido";
            this.groupBoxDetallePedido.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxDetallePedido.Controls.Add(this.dataGridViewDetallePedido);
            this.dataGridViewDetallePedido.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewDetallePedido.AllowUserToAddRows = false;
            this.dataGridViewDetallePedido.AllowUserToDeleteRows = false;
            this.dataGridViewDetallePedido.ReadOnly = true;
            this.dataGridViewDetallePedido.RowHeadersWidth = 15;
            this.tabPageHistorial.Controls.Add(this.groupBoxDetallePedido);
            this.tabPageHistorial.Controls.Add(this.groupBoxPedidos);
            this.tabPageHistorial.Controls.Add(this.panelHistorial);
            this.tabPageHistorial.VisibleChanged += new System.EventHandler(this.tabPageHistorial_VisibleChanged);

            // 
            // Página Facturación
            // 
            this.panelFacturacion = new System.Windows.Forms.Panel();
            this.labelMes = new System.Windows.Forms.Label();
            this.numericUpDownMes = new System.Windows.Forms.NumericUpDown();
            this.labelAnio = new System.Windows.Forms.Label();
            this.numericUpDownAnio = new System.Windows.Forms.NumericUpDown();
            this.buttonBuscarFacturas = new System.Windows.Forms.Button();
            this.buttonVerGuia = new System.Windows.Forms.Button();
            this.groupBoxFacturas = new System.Windows.Forms.GroupBox();
            this.dataGridViewFacturas = new System.Windows.Forms.DataGridView();
            this.groupBoxDetalleFactura = new System.Windows.Forms.GroupBox();
            this.dataGridViewDetalleFactura = new System.Windows.Forms.DataGridView();
            this.panelFacturacion.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelFacturacion.Height = 36;
            this.panelFacturacion.Controls.Add(this.labelMes);
            this.panelFacturacion.Controls.Add(this.numericUpDownMes);
            this.panelFacturacion.Controls.Add(this.labelAnio);
            this.panelFacturacion.Controls.Add(this.numericUpDownAnio);
            this.panelFacturacion.Controls.Add(this.buttonBuscarFacturas);
            this.panelFacturacion.Controls.Add(this.buttonVerGuia);
            this.labelMes.Text = "Mes";
            this.labelMes.SetBounds(6, 10, 35, 20);
            this.numericUpDownMes.Minimum = 1;
            this.numericUpDownMes.Maximum = 12;
            this.numericUpDownMes.Value = System.DateTime.Today.Month;
            this.numericUpDownMes.SetBounds(41, 7, 50, 20);
            this.labelAnio.Text = "Año";
            this.labelAnio.SetBounds(101, 10, 35, 20);
            this.numericUpDownAnio.Minimum = 2000;
            this.numericUpDownAnio.Maximum = 9999;
            this.numericUpDownAnio.Value = System.DateTime.Today.Year;
            this.numericUpDownAnio.SetBounds(136, 7, 65, 20);
            this.buttonBuscarFacturas.Text = "Buscar";
            this.buttonBuscarFacturas.SetBounds(211, 5, 90, 26);
            this.buttonBuscarFacturas.Click += new System.EventHandler(this.buttonBuscarFacturas_Click);
            this.buttonVerGuia.Text = "Ver guía de despacho";
            this.buttonVerGuia.SetBounds(307, 5, 150, 26);
            this.buttonVerGuia.Click += new System.EventHandler(this.buttonVerGuia_Click);
            this.groupBoxFacturas.Text = "Facturas";
            this.groupBoxFacturas.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupBoxFacturas.Width = 430;
            this.groupBoxFacturas.Controls.Add(this.dataGridViewFacturas);
            this.dataGridViewFacturas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewFacturas.AllowUserToAddRows = false;
            this.dataGridViewFacturas.AllowUserToDeleteRows = false;
            this.dataGridViewFacturas.ReadOnly = true;
            this.dataGridViewFacturas.MultiSelect = false;
            this.dataGridViewFacturas.RowHeadersWidth = 15;
            this.dataGridViewFacturas.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewFacturas.SelectionChanged += new System.EventHandler(this.dataGridViewFacturas_SelectionChanged);
            this.groupBoxDetalleFactura.Text = "Detalle de la factura (doble clic: guía de despacho)";
            this.groupBoxDetalleFactura.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxDetalleFactura.Controls.Add(this.dataGridViewDetalleFactura);
            this.dataGridViewDetalleFactura.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewDetalleFactura.AllowUserToAddRows = false;
            this.dataGridViewDetalleFactura.AllowUserToDeleteRows = false;
            this.dataGridViewDetalleFactura.ReadOnly = true;
            this.dataGridViewDetalleFactura.MultiSelect = false;
            this.dataGridViewDetalleFactura.RowHeadersWidth = 15;
            this.dataGridViewDetalleFactura.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewDetalleFactura.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewDetalleFactura_CellDoubleClick);
            this.tabPageFacturacion.Controls.Add(this.groupBoxDetalleFactura);
            this.tabPageFacturacion.Controls.Add(this.groupBoxFacturas);
            this.tabPageFacturacion.Controls.Add(this.panelFacturacion);

            // 
            // Página Configuración
            // 
            this.groupBoxGramajes = new System.Windows.Forms.GroupBox();
            this.panelGramajes = new System.Windows.Forms.Panel();
            this.buttonCargarGramajes = new System.Windows.Forms.Button();
            this.buttonGuardarGramajes = new System.Windows.Forms.Button();
            this.labelPuntoGramajes = new System.Windows.Forms.Label();
            this.dataGridViewGramajes = new System.Windows.Forms.DataGridView();
            this.DGVGCodCliente = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DGVGCodPunto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DGVGCodProducto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DGVGProducto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DGVGGramaje = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DGVGUnidadMedida = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.DGVGFijarPeso = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.groupBoxFormatos = new System.Windows.Forms.GroupBox();
            this.panelFormatos = new System.Windows.Forms.Panel();
            this.labelProductoFormato = new System.Windows.Forms.Label();
            this.comboBoxProductoFormato = new System.Windows.Forms.ComboBox();
            this.buttonVerFormatos = new System.Windows.Forms.Button();
            this.buttonReceta = new System.Windows.Forms.Button();
            this.checkBoxTodosPuntos = new System.Windows.Forms.CheckBox();
            this.buttonGuardarFormatos = new System.Windows.Forms.Button();
            this.labelPuntoFormatos = new System.Windows.Forms.Label();
            this.dataGridViewFormatos = new System.Windows.Forms.DataGridView();
            this.DGVFCodProducto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DGVFCodFormato = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DGVFFormato = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DGVFTamano = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DGVFUnidadMedida = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DGVFTipoFormato = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DGVFPrecioLista = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DGVFPrecioGranel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DGVFPreferido = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.groupBoxProductosNOCC = new System.Windows.Forms.GroupBox();
            this.panelProductosNOCC = new System.Windows.Forms.Panel();
            this.labelProductoNOCC = new System.Windows.Forms.Label();
            this.textBoxProductoNOCC = new System.Windows.Forms.TextBox();
            this.labelPrecioGranel = new System.Windows.Forms.Label();
            this.textBoxPrecioGranel = new System.Windows.Forms.TextBox();
            this.buttonAgregarNOCC = new System.Windows.Forms.Button();
            this.buttonModificarNOCC = new System.Windows.Forms.Button();
            this.buttonEliminarNOCC = new System.Windows.Forms.Button();
            this.dataGridViewProductosNOCC = new System.Windows.Forms.DataGridView();
            // gramajes
            this.groupBoxGramajes.Text = "Gramajes";
            this.groupBoxGramajes.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupBoxGramajes.Width = 470;
            this.groupBoxGramajes.Controls.Add(this.dataGridViewGramajes);
            this.groupBoxGramajes.Controls.Add(this.panelGramajes);
            this.panelGramajes.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelGramajes.Height = 34;
            this.panelGramajes.Controls.Add(this.buttonCargarGramajes);
            this.panelGramajes.Controls.Add(this.buttonGuardarGramajes);
            this.panelGramajes.Controls.Add(this.labelPuntoGramajes);
            this.buttonCargarGramajes.Text = "Cargar";
            this.buttonCargarGramajes.SetBounds(4, 4, 80, 26);
            this.buttonCargarGramajes.Click += new System.EventHandler(this.buttonCargarGramajes_Click);
            this.buttonGuardarGramajes.Text = "Guardar";
            this.buttonGuardarGramajes.SetBounds(90, 4, 80, 26);
            this.buttonGuardarGramajes.Click += new System.EventHandler(this.buttonGuardarGramajes_Click);
            this.labelPuntoGramajes.SetBounds(178, 9, 285, 20);
            this.dataGridViewGramajes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewGramajes.AllowUserToAddRows = false;
            this.dataGridViewGramajes.AllowUserToDeleteRows = false;
            this.dataGridViewGramajes.RowHeadersWidth = 15;
            this.dataGridViewGramajes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.DGVGCodCliente, this.DGVGCodPunto, this.DGVGCodProducto, this.DGVGProducto,
                this.DGVGGramaje, this.DGVGUnidadMedida, this.DGVGFijarPeso});
            this.DGVGCodCliente.Name = "DGVGCodCliente";
            this.DGVGCodCliente.Visible = false;
            this.DGVGCodPunto.Name = "DGVGCodPunto";
            this.DGVGCodPunto.Visible = false;
            this.DGVGCodProducto.Name = "DGVGCodProducto";
            this.DGVGCodProducto.Visible = false;
            this.DGVGProducto.Name = "DGVGProducto";
            this.DGVGProducto.HeaderText = "Producto";
            this.DGVGProducto.ReadOnly = true;
            this.DGVGGramaje.Name = "DGVGGramaje";
            this.DGVGGramaje.HeaderText = "Cantidad";
            this.DGVGUnidadMedida.Name = "DGVGUnidadMedida";
            this.DGVGUnidadMedida.HeaderText = "Unidad";
            this.DGVGFijarPeso.Name = "DGVGFijarPeso";
            this.DGVGFijarPeso.HeaderText = "Fijar peso ración";
            // formatos preferidos
            this.groupBoxFormatos.Text = "Formatos preferidos";
            this.groupBoxFormatos.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBoxFormatos.Height = 275;
            this.groupBoxFormatos.Controls.Add(this.dataGridViewFormatos);
            this.groupBoxFormatos.Controls.Add(this.panelFormatos);
            this.panelFormatos.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelFormatos.Height = 64;
            this.panelFormatos.Controls.Add(this.labelProductoFormato);
            this.panelFormatos.Controls.Add(this.comboBoxProductoFormato);
            this.panelFormatos.Controls.Add(this.buttonVerFormatos);
            this.panelFormatos.Controls.Add(this.buttonReceta);
            this.panelFormatos.Controls.Add(this.checkBoxTodosPuntos);
            this.panelFormatos.Controls.Add(this.buttonGuardarFormatos);
            this.panelFormatos.Controls.Add(this.labelPuntoFormatos);
            this.labelProductoFormato.Text = "Producto";
            this.labelProductoFormato.SetBounds(4, 9, 60, 20);
            this.comboBoxProductoFormato.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxProductoFormato.SetBounds(64, 6, 250, 20);
            this.buttonVerFormatos.Text = "Ver formatos";
            this.buttonVerFormatos.SetBounds(320, 4, 100, 26);
            this.buttonVerFormatos.Click += new System.EventHandler(this.buttonVerFormatos_Click);
            this.buttonReceta.Text = "Receta";
            this.buttonReceta.SetBounds(426, 4, 80, 26);
            this.buttonReceta.Click += new System.EventHandler(this.buttonReceta_Click);
            this.checkBoxTodosPuntos.Text = "Para todos los puntos de consumo";
            this.checkBoxTodosPuntos.SetBounds(4, 36, 230, 22);
            this.buttonGuardarFormatos.Text = "Guardar";
            this.buttonGuardarFormatos.SetBounds(240, 34, 80, 26);
            this.buttonGuardarFormatos.Click += new System.EventHandler(this.buttonGuardarFormatos_Click);
            this.labelPuntoFormatos.SetBounds(328, 39, 280, 20);
            this.dataGridViewFormatos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewFormatos.AllowUserToAddRows = false;
            this.dataGridViewFormatos.AllowUserToDeleteRows = false;
            this.dataGridViewFormatos.RowHeadersWidth = 15;
            this.dataGridViewFormatos.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dataGridViewFormatos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.DGVFCodProducto, this.DGVFCodFormato, this.DGVFFormato, this.DGVFTamano, this.DGVFUnidadMedida,
                this.DGVFTipoFormato, this.DGVFPrecioLista, this.DGVFPrecioGranel, this.DGVFPreferido});
            this.DGVFCodProducto.Name = "DGVFCodProducto";
            this.DGVFCodProducto.Visible = false;
            this.DGVFCodFormato.Name = "DGVFCodFormato";
            this.DGVFCodFormato.Visible = false;
            this.DGVFFormato.Name = "DGVFFormato";
            this.DGVFFormato.HeaderText = "Formato";
            this.DGVFFormato.ReadOnly = true;
            this.DGVFTamano.Name = "DGVFTamano";
            this.DGVFTamano.HeaderText = "Tamaño";
            this.DGVFTamano.ReadOnly = true;
            this.DGVFUnidadMedida.Name = "DGVFUnidadMedida";
            this.DGVFUnidadMedida.HeaderText = "Unidad";
            this.DGVFUnidadMedida.ReadOnly = true;
            this.DGVFTipoFormato.Name = "DGVFTipoFormato";
            this.DGVFTipoFormato.HeaderText = "Tipo formato";
            this.DGVFTipoFormato.ReadOnly = true;
            this.DGVFPrecioLista.Name = "DGVFPrecioLista";
            this.DGVFPrecioLista.HeaderText = "Precio lista";
            this.DGVFPrecioLista.ReadOnly = true;
            this.DGVFPrecioGranel.Name = "DGVFPrecioGranel";
            this.DGVFPrecioGranel.HeaderText = "Precio lista granel";
            this.DGVFPrecioGranel.ReadOnly = true;
            this.DGVFPreferido.Name = "DGVFPreferido";
            this.DGVFPreferido.HeaderText = "Preferido";
            // productos de otros proveedores
            this.groupBoxProductosNOCC.Text = "Productos propios (de otros proveedores)";
            this.groupBoxProductosNOCC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxProductosNOCC.Controls.Add(this.dataGridViewProductosNOCC);
            this.groupBoxProductosNOCC.Controls.Add(this.panelProductosNOCC);
            this.panelProductosNOCC.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelProductosNOCC.Height = 64;
            this.panelProductosNOCC.Controls.Add(this.labelProductoNOCC);
            this.panelProductosNOCC.Controls.Add(this.textBoxProductoNOCC);
            this.panelProductosNOCC.Controls.Add(this.labelPrecioGranel);
            this.panelProductosNOCC.Controls.Add(this.textBoxPrecioGranel);
            this.panelProductosNOCC.Controls.Add(this.buttonAgregarNOCC);
            this.panelProductosNOCC.Controls.Add(this.buttonModificarNOCC);
            this.panelProductosNOCC.Controls.Add(this.buttonEliminarNOCC);
            this.labelProductoNOCC.Text = "Producto";
            this.labelProductoNOCC.SetBounds(4, 9, 60, 20);
            this.textBoxProductoNOCC.SetBounds(64, 6, 250, 20);
            this.labelPrecioGranel.Text = "Precio granel";
            this.labelPrecioGranel.SetBounds(324, 9, 85, 20);
            this.textBoxPrecioGranel.SetBounds(409, 6, 90, 20);
            this.buttonAgregarNOCC.Text = "Agregar";
            this.buttonAgregarNOCC.SetBounds(64, 34, 80, 26);
            this.buttonAgregarNOCC.Click += new System.EventHandler(this.buttonAgregarNOCC_Click);
            this.buttonModificarNOCC.Text = "Modificar";
            this.buttonModificarNOCC.SetBounds(150, 34, 80, 26);
            this.buttonModificarNOCC.Click += new System.EventHandler(this.buttonModificarNOCC_Click);
            this.buttonEliminarNOCC.Text = "Eliminar";
            this.buttonEliminarNOCC.SetBounds(236, 34, 80, 26);
            this.buttonEliminarNOCC.Click += new System.EventHandler(this.buttonEliminarNOCC_Click);
            this.dataGridViewProductosNOCC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewProductosNOCC.AllowUserToAddRows = false;
            this.dataGridViewProductosNOCC.AllowUserToDeleteRows = false;
            this.dataGridViewProductosNOCC.ReadOnly = true;
            this.dataGridViewProductosNOCC.MultiSelect = false;
            this.dataGridViewProductosNOCC.RowHeadersWidth = 15;
            this.dataGridViewProductosNOCC.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewProductosNOCC.SelectionChanged += new System.EventHandler(this.dataGridViewProductosNOCC_SelectionChanged);
            this.tabPageConfiguracion.Controls.Add(this.groupBoxProductosNOCC);
            this.tabPageConfiguracion.Controls.Add(this.groupBoxFormatos);
            this.tabPageConfiguracion.Controls.Add(this.groupBoxGramajes);
            this.tabPageConfiguracion.VisibleChanged += new System.EventHandler(this.tabPageConfiguracion_VisibleChanged);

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
        internal System.Windows.Forms.LinkLabel linkLabelDetalleCliente;
        private System.Windows.Forms.Panel panelHistorial;
        internal System.Windows.Forms.Button buttonBuscarPedidos;
        internal System.Windows.Forms.Button buttonDetallePedido;
        private System.Windows.Forms.GroupBox groupBoxPedidos;
        internal System.Windows.Forms.DataGridView dataGridViewPedidos;
        private System.Windows.Forms.GroupBox groupBoxDetallePedido;
        internal System.Windows.Forms.DataGridView dataGridViewDetallePedido;

        // Facturación
        private System.Windows.Forms.Panel panelFacturacion;
        private System.Windows.Forms.Label labelMes;
        internal System.Windows.Forms.NumericUpDown numericUpDownMes;
        private System.Windows.Forms.Label labelAnio;
        internal System.Windows.Forms.NumericUpDown numericUpDownAnio;
        internal System.Windows.Forms.Button buttonBuscarFacturas;
        internal System.Windows.Forms.Button buttonVerGuia;
        private System.Windows.Forms.GroupBox groupBoxFacturas;
        internal System.Windows.Forms.DataGridView dataGridViewFacturas;
        private System.Windows.Forms.GroupBox groupBoxDetalleFactura;
        internal System.Windows.Forms.DataGridView dataGridViewDetalleFactura;

        // Configuración
        private System.Windows.Forms.GroupBox groupBoxGramajes;
        private System.Windows.Forms.Panel panelGramajes;
        internal System.Windows.Forms.Button buttonCargarGramajes;
        internal System.Windows.Forms.Button buttonGuardarGramajes;
        internal System.Windows.Forms.Label labelPuntoGramajes;
        internal System.Windows.Forms.DataGridView dataGridViewGramajes;
        internal System.Windows.Forms.DataGridViewTextBoxColumn DGVGCodCliente;
        internal System.Windows.Forms.DataGridViewTextBoxColumn DGVGCodPunto;
        internal System.Windows.Forms.DataGridViewTextBoxColumn DGVGCodProducto;
        internal System.Windows.Forms.DataGridViewTextBoxColumn DGVGProducto;
        internal System.Windows.Forms.DataGridViewTextBoxColumn DGVGGramaje;
        internal System.Windows.Forms.DataGridViewComboBoxColumn DGVGUnidadMedida;
        internal System.Windows.Forms.DataGridViewCheckBoxColumn DGVGFijarPeso;
        private System.Windows.Forms.GroupBox groupBoxFormatos;
        private System.Windows.Forms.Panel panelFormatos;
        private System.Windows.Forms.Label labelProductoFormato;
        internal System.Windows.Forms.ComboBox comboBoxProductoFormato;
        internal System.Windows.Forms.Button buttonVerFormatos;
        internal System.Windows.Forms.Button buttonReceta;
        internal System.Windows.Forms.CheckBox checkBoxTodosPuntos;
        internal System.Windows.Forms.Button buttonGuardarFormatos;
        internal System.Windows.Forms.Label labelPuntoFormatos;
        internal System.Windows.Forms.DataGridView dataGridViewFormatos;
        internal System.Windows.Forms.DataGridViewTextBoxColumn DGVFCodProducto;
        internal System.Windows.Forms.DataGridViewTextBoxColumn DGVFCodFormato;
        internal System.Windows.Forms.DataGridViewTextBoxColumn DGVFFormato;
        internal System.Windows.Forms.DataGridViewTextBoxColumn DGVFTamano;
        internal System.Windows.Forms.DataGridViewTextBoxColumn DGVFUnidadMedida;
        internal System.Windows.Forms.DataGridViewTextBoxColumn DGVFTipoFormato;
        internal System.Windows.Forms.DataGridViewTextBoxColumn DGVFPrecioLista;
        internal System.Windows.Forms.DataGridViewTextBoxColumn DGVFPrecioGranel;
        internal System.Windows.Forms.DataGridViewCheckBoxColumn DGVFPreferido;
        private System.Windows.Forms.GroupBox groupBoxProductosNOCC;
        private System.Windows.Forms.Panel panelProductosNOCC;
        private System.Windows.Forms.Label labelProductoNOCC;
        internal System.Windows.Forms.TextBox textBoxProductoNOCC;
        private System.Windows.Forms.Label labelPrecioGranel;
        internal System.Windows.Forms.TextBox textBoxPrecioGranel;
        internal System.Windows.Forms.Button buttonAgregarNOCC;
        internal System.Windows.Forms.Button buttonModificarNOCC;
        internal System.Windows.Forms.Button buttonEliminarNOCC;
        internal System.Windows.Forms.DataGridView dataGridViewProductosNOCC;

    }
}
