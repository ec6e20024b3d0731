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

        // Minuta

        // Historial de pedidos

        // Facturación

        // Configuración

    }
}
