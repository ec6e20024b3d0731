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

        // Historial de pedidos

        // Facturación

        // Configuración

    }
}
