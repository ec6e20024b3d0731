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

            // 
            // Página Minuta
            // 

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

        // Minuta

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
