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
        #endregion

        #region Facturación
        #endregion

        #region Configuración
        #endregion
    }
}
