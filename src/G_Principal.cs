/*
 * Main client window: it opens a database connection, checks a client's code and password, and
 * then fills tab pages for the weekly order, the monthly menu (minuta), order history, billing and
 * configuration. State is shared through fields. `cliente` is set only by a successful `ingresar`
 * and cleared by `cerrarSesion`. `puntos` lines up index by index with the consumption-point combo
 * that `puntoSeleccionado` reads. Each page loads when it is added to the tab control, entered or
 * made visible. Each page keeps a marker of the client or point it was loaded for, so a reload is
 * skipped or a save is aimed correctly. The client group is enabled only after `conectar`
 * succeeds, so a connection always comes before a login.
 */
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
        /// <summary>
        /// Logged-in client; null before login and after `cerrarSesion`. Many methods throw when it
        /// is null. Several pages compare it by reference, and each `ingresar` builds a new object,
        /// so logging in again with the same code still counts as a new client.
        /// </summary>
        internal Obj_ClientePedido cliente;
        /// <summary>
        /// Built again on each login. It decides which extra tab pages are added and, with
        /// permission "4", whether the price columns of several grids are shown.
        /// </summary>
        internal GH_Seguridad seguridad;
        /// <summary>
        /// Consumption points of the logged-in client, in the same order as the items of
        /// `comboBoxPuntoConsumo`. The last entry is always the company delivery entry, so the list
        /// is never empty after a login.
        /// </summary>
        internal List<Obj_PuntoConsumo> puntos = new List<Obj_PuntoConsumo>();

        public G_Principal()
        {
            InitializeComponent();
            buttonConectar.Image = Properties.Resources.plug_connect;
            buttonDesconectar.Image = Properties.Resources.plug_disconnect;
            // Starts disconnected: only the connection fields and Conectar are usable, and the
            // client group stays disabled.
            setConectado(false);
        }

        private void mostrarError(Exception ex)
        {
            // Shows only the exception message, owned by this window. It is used by every event
            // handler below.
            MessageBox.Show(this, ex.Message, "TalteTec", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        #region Conexión

        internal void conectar(string servidor, string baseDatos, string usuario, string contrasena)
        {
            // The values go through `Obj_Conectar` before `BD_Conectar.Conectar` uses them. If
            // that call throws, `setConectado(true)` is never reached and the form stays in its
            // disconnected state.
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
            // The client session is closed first, so the client pages are removed before the
            // connection goes away.
            cerrarSesion();
            S_ConexionBD.Desconectar();
            setConectado(false);
        }

        private void setConectado(bool conectado)
        {
            // `conectado` flips every dependent control. For true, the four connection text boxes
            // and Conectar are disabled, and Desconectar and the client group are enabled. For
            // false it is the reverse.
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
                // The wait cursor is set inside the try, and `finally` restores it whether the
                // connection succeeds or throws.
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
            // Closing any previous session first means a failed login leaves no client and no
            // pages behind.
            cerrarSesion();
            Obj_ClientePedido cl = new Obj_ClientePedido();
            cl.CodCliente = codCliente;
            cl.Contraseña = contrasena;

            // The client is looked up by code. The stored `Password` column is compared with the
            // encrypted form of the typed password. An unknown code and a wrong password give the
            // same message.
            DataTable datos = new BD_ClientePedido().getClientesconPassword(cl.CodCliente.ToString(), "Código Cliente", true, "");
            if (datos.Rows.Count == 0 || !datos.Rows[0]["Password"].ToString().Equals(new S_Cifrado().Encriptar(cl.Contraseña)))
                throw new S_Excepcion("E", "El código del cliente o la contraseña son incorrectos");

            cl.NombreFantasia = datos.Rows[0]["Nombre Fantasía"].ToString();
            // `cliente` and `seguridad` are set before the pages are added. Adding `tabPagePedido`
            // raises `tabPagePedido_ParentChanged`, and that calls `iniciarPedido`, which needs
            // both.
            cliente = cl;
            seguridad = new GH_Seguridad();

            // The list is rebuilt from the database, one entry per row, in query order.
            puntos.Clear();
            foreach (DataRow rw in new BD_Cliente().getPuntosConsumo(cl.CodCliente.ToString(), "Código Cliente", true, "").Rows)
            {
                Obj_PuntoConsumo pc = new Obj_PuntoConsumo();
                pc.CodPunto = rw["Código Punto"].ToString();
                pc.NombrePunto = rw["Punto Consumo"].ToString();
                puntos.Add(pc);
            }
            Obj_PuntoConsumo empresa = new Obj_PuntoConsumo();
            // The extra company delivery entry carries the text "null" as its code.
            // `cargarGramajes` writes the same text for a point with no code.
            empresa.CodPunto = "null";
            empresa.NombrePunto = "Entrega a Empresa";
            puntos.Add(empresa);

            // The combo is filled in the same order as `puntos`, so combo index i is `puntos[i]`.
            comboBoxPuntoConsumo.Items.Clear();
            foreach (Obj_PuntoConsumo pc in puntos)
                comboBoxPuntoConsumo.Items.Add(nombrePunto(pc));
            // Index 0 always exists because the company entry was just added. It must be selected
            // before the pages are added, because `iniciarPedido` calls `cargarPedido`, which
            // calls `puntoSeleccionado`.
            comboBoxPuntoConsumo.SelectedIndex = 0;

            labelCliente.Text = cl.NombreFantasia.ToString();
            // The order and menu pages are always added. History, billing and configuration are
            // handed to `seguridad.setSeguridad` together with the client.
            tabControlPrincipal.TabPages.Add(tabPagePedido);
            tabControlPrincipal.TabPages.Add(tabPageMinuta);
            seguridad.setSeguridad(tabControlPrincipal, tabPageHistorial, tabPageFacturacion, tabPageConfiguracion, cl);
        }

        /// <summary>
        /// Quita las páginas del cliente anterior.
        /// </summary>
        internal void cerrarSesion()
        {
            // The tab pages, the combo and the label are cleared, but `puntos` is not. With the
            // combo empty, `puntoSeleccionado` throws until the next login. Removing the pages
            // also raises `tabPagePedido_ParentChanged`, which does nothing because the parent is
            // then null.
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
            // `SelectedIndex` is -1 when the combo is empty or nothing is chosen.
            if (comboBoxPuntoConsumo.SelectedIndex < 0)
                throw new S_Excepcion("E", "Seleccione el punto de consumo");
            // Relies on the combo and `puntos` sharing indices, as `ingresar` builds them.
            return puntos[comboBoxPuntoConsumo.SelectedIndex];
        }

        /// <summary>
        /// Nombre del punto de consumo; sin nombre es la entrega a la empresa.
        /// </summary>
        private string nombrePunto(Obj_PuntoConsumo pc)
        {
            // A point whose name holds `DBNull.Value` is shown with the same text as the company
            // entry. Any other name is shown through `ToString`.
            return pc.NombrePunto == DBNull.Value ? "Entrega a Empresa" : pc.NombrePunto.ToString();
        }

        internal void cambiarContrasena(string nuevaContrasena)
        {
            // A password can only be changed for a client who has logged in.
            if (cliente == null)
                throw new S_Excepcion("E", "Ingrese como cliente antes de cambiar la contraseña");
            // The new password is set on the logged-in client object, then
            // `BD_ClientePedido.cifrarContraseña` stores it.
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
                // The field is cleared only after a successful change, so a rejected password
                // stays in the box.
                textBoxNuevaContrasena.Text = "";
                MessageBox.Show(this, "La contraseña fue cambiada", "TalteTec", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex) { mostrarError(ex); }
        }

        #endregion

        #region Pedido semanal

        /// <summary>
        /// Finished products loaded by `iniciarPedido`; row i matches item i of
        /// `comboBoxProductoPedido`.
        /// </summary>
        internal DataTable productosPedido;
        /// <summary>
        /// Formats of the chosen product; row i matches item i of `comboBoxFormatoPedido`. It is
        /// null while no product is chosen, and `agregarLinea` checks for that.
        /// </summary>
        internal DataTable formatosPedido;
        /// <summary>
        /// Used by `cargarFormatos`; it is created again each time the order page starts.
        /// </summary>
        private GH_Configuracion configuracionPedido;
        /// <summary>
        /// A single helper for the form's lifetime. It builds empty order tables, fills and clears
        /// the order grid, and sums the selection.
        /// </summary>
        private readonly GH_Pedidos pedidos = new GH_Pedidos();

        /// <summary>
        /// Prepara la página al ingresar el cliente: la semana siguiente, los productos, las columnas de precio
        /// según el permiso 4 y el pedido ya guardado de esa semana.
        /// </summary>
        internal void iniciarPedido()
        {
            configuracionPedido = new GH_Configuracion();
            // One week ahead of today. For example, on a Wednesday the default week is the one
            // holding next Wednesday. The year comes from that same date.
            DateTime proxima = DateTime.Today.AddDays(7);
            textBoxSemanaPedido.Text = semanaDe(proxima).ToString();
            textBoxAnioPedido.Text = proxima.Year.ToString();

            // Both combos are emptied. Products are listed in the order of the returned table, so
            // indices keep matching `productosPedido`.
            productosPedido = new BD_Producto().getProductoTerminado(String.Empty, "Cualquiera", true, String.Empty, " Descripción", false);
            comboBoxProductoPedido.Items.Clear();
            comboBoxFormatoPedido.Items.Clear();
            foreach (DataRow rw in productosPedido.Rows)
                comboBoxProductoPedido.Items.Add(rw["Descripción"].ToString());

            // Permission "4" controls whether the list-price and net-total columns are shown for
            // this client.
            seguridad.setSeguridad(dataGridViewPedido, "DGVPPrecioLista", cliente, "4", false);
            seguridad.setSeguridad(dataGridViewPedido, "DGVPTotalNeto", cliente, "4", false);

            // Shows any order already saved for the default week and the selected point.
            cargarPedido(textBoxSemanaPedido.Text, textBoxAnioPedido.Text);
        }

        /// <summary>
        /// Número de semana como lo cuentan los informes (P_Minuta): semanas de lunes a domingo, FirstFourDayWeek.
        /// </summary>
        private static int semanaDe(DateTime fecha)
        {
            // Weeks start on Monday, and week 1 is the first one with at least four days in the
            // new year. For example, if January 1 is a Thursday, the week from the Monday before
            // it through Sunday the 4th is week 1.
            return System.Globalization.CultureInfo.CurrentCulture.Calendar.GetWeekOfYear(fecha, System.Globalization.CalendarWeekRule.FirstFourDayWeek, DayOfWeek.Monday);
        }

        /// <summary>
        /// Semana y año escritos (validados por Obj_Tiempo); el mes es el del lunes de esa semana.
        /// </summary>
        internal Obj_Tiempo semanaPedido(string semana, string anio)
        {
            // Week and year go through `Obj_Tiempo` and are read back from it. `int.Parse` then
            // works on the stored values.
            Obj_Tiempo t = new Obj_Tiempo();
            t.NumeroSemana = semana;
            t.Anio = anio;
            // The month is the month of the week's Monday. For example, if that Monday is the 29th
            // of one month, `Mes` is that month even though most of the week falls in the next
            // one.
            t.Mes = Utilidades.getPrimerDiaSemana(int.Parse(t.Anio), int.Parse(t.NumeroSemana.ToString())).Month.ToString();
            return t;
        }

        /// <summary>
        /// Carga en la grilla el pedido guardado del cliente y punto elegidos para la semana indicada.
        /// Devuelve la cantidad de líneas cargadas.
        /// </summary>
        internal int cargarPedido(string semana, string anio)
        {
            if (cliente == null)
                throw new S_Excepcion("E", "Ingrese como cliente antes de cargar el pedido");
            // The week is turned into `Obj_Tiempo` before anything is loaded, so a bad week or
            // year throws before the grid changes.
            Obj_Tiempo t = semanaPedido(semana, anio);
            Obj_PuntoConsumo pc = puntoSeleccionado();

            DateTime primerDia = Utilidades.getPrimerDiaSemana(int.Parse(t.Anio), int.Parse(t.NumeroSemana.ToString()));
            labelFechasSemanaPedido.Text = "Del " + primerDia.ToShortDateString() + " al " + Utilidades.getUltimoDiaSemana(int.Parse(t.Anio), int.Parse(t.NumeroSemana.ToString())).ToShortDateString();
            // Both pickers start on the week's Monday, so new lines default to that day.
            dateTimePickerConsumoPedido.Value = primerDia;
            dateTimePickerDespachoPedido.Value = primerDia;

            // An empty table with the grid's columns; only matching saved lines are added to it.
            DataTable pedido = pedidos.getDTPedidos(false);
            // All saved detail lines for the client and point come back, and the week is filtered
            // here by comparing the text of `Semana` and `Año`. Source columns `Formato` and
            // `Cantidad` go into `Medida` and `Cantidad Producto`.
            foreach (DataRow rw in new BD_Pedido().getDetallePedido(cliente, pc, "").Rows)
            {
                if (!rw["Semana"].ToString().Equals(t.NumeroSemana.ToString()) || !rw["Año"].ToString().Equals(t.Anio))
                    continue;
                DataRow fila = pedido.NewRow();
                fila["Código Formato"] = rw["Código Formato"].ToString();
                fila["Producto"] = rw["Producto"].ToString();
                fila["Medida"] = rw["Formato"].ToString();
                fila["Tamaño"] = rw["Tamaño"].ToString();
                fila["Unidad Medida"] = rw["Unidad Medida"].ToString();
                fila["Cantidad Producto"] = rw["Cantidad"].ToString();
                fila["Fecha Consumo"] = rw["Fecha Consumo"].ToString();
                fila["Fecha Despacho"] = rw["Fecha Despacho"].ToString();
                fila["Precio Lista"] = rw["Precio Lista"].ToString();
                fila["Total Neto"] = rw["Total Neto"].ToString();
                fila["Semana"] = rw["Semana"].ToString();
                fila["Mes"] = rw["Mes"].ToString();
                fila["Año"] = rw["Año"].ToString();
                pedido.Rows.Add(fila);
            }

            // The grid is cleared before it is filled, so lines of the previous week do not
            // remain.
            pedidos.limpiar(dataGridViewPedido);
            pedidos.setPedido(pedido, dataGridViewPedido, false);
            mostrarSumaPedido();
            // A return of 0 means no order is saved for that week and point.
            return pedido.Rows.Count;
        }

        /// <summary>
        /// Formatos del producto elegido para el cliente y punto, primero los preferidos.
        /// </summary>
        internal void cargarFormatos(int indiceProducto)
        {
            comboBoxFormatoPedido.Items.Clear();
            // Clearing the format list first means a negative index leaves no format to pick, and
            // `agregarLinea` then reports "Seleccione el formato".
            formatosPedido = null;
            if (indiceProducto < 0)
                return;
            Obj_Producto p = new Obj_Producto();
            p.CodProducto = productosPedido.Rows[indiceProducto]["Código Producto"].ToString();
            // Uses the currently selected point, so it throws if no point is chosen.
            formatosPedido = configuracionPedido.getFormatosPreferidos(p, cliente, puntoSeleccionado());
            foreach (DataRow rw in formatosPedido.Rows)
                comboBoxFormatoPedido.Items.Add(rw["Formato"].ToString() + " " + rw["Tamaño"].ToString() + " " + rw["Unidad Medida"].ToString());
            // The first format is preselected only when the product has at least one.
            if (comboBoxFormatoPedido.Items.Count > 0)
                comboBoxFormatoPedido.SelectedIndex = 0;
        }

        /// <summary>
        /// Agrega a la grilla una línea con el producto y formato elegidos; la semana, mes y año de la línea son
        /// los de su fecha de consumo.
        /// </summary>
        internal void agregarLinea(int indiceProducto, int indiceFormato, string cantidad, DateTime fechaConsumo, DateTime fechaDespacho)
        {
            if (cliente == null)
                throw new S_Excepcion("E", "Ingrese como cliente antes de agregar productos");
            if (indiceProducto < 0)
                throw new S_Excepcion("E", "Seleccione el producto");
            // A null `formatosPedido` means no product has loaded its formats yet.
            if (formatosPedido == null || indiceFormato < 0)
                throw new S_Excepcion("E", "Seleccione el formato");

            // The values pass through `Obj_Producto` and `Obj_Pedido` properties and are read back
            // from them when the row is built.
            DataRow formato = formatosPedido.Rows[indiceFormato];
            Obj_Producto p = new Obj_Producto();
            p.CodFormato = formato["Código Formato"].ToString();
            p.PrecioLista = formato["Precio Lista"].ToString();

            Obj_Pedido dp = new Obj_Pedido();
            dp.Cantidad = cantidad;
            // Only the date part of each picker value is kept.
            dp.FechaConsumo = fechaConsumo.Date.ToString();
            dp.FechaDespacho = fechaDespacho.Date.ToString();

            Obj_Tiempo t = new Obj_Tiempo();
            // Week, month and year come from the consumption date, not from the week typed in the
            // text boxes. For example, a consumption date on the Monday of week 12 gives a line
            // tagged Semana 12 whatever week is shown.
            t.NumeroSemana = semanaDe(fechaConsumo).ToString();
            t.Mes = fechaConsumo.Month.ToString();
            t.Anio = fechaConsumo.Year.ToString();

            // A one-row table built with the grid's columns. Unlike `cargarPedido`, the grid is
            // not cleared with `limpiar` before `setPedido` gets it.
            DataTable pedido = pedidos.getDTPedidos(false);
            DataRow fila = pedido.NewRow();
            fila["Código Formato"] = p.CodFormato.ToString();
            fila["Producto"] = productosPedido.Rows[indiceProducto]["Descripción"].ToString();
            fila["Medida"] = formato["Formato"].ToString();
            fila["Tamaño"] = formato["Tamaño"].ToString();
            fila["Unidad Medida"] = formato["Unidad Medida"].ToString();
            fila["Cantidad Producto"] = dp.Cantidad.ToString();
            fila["Fecha Consumo"] = dp.FechaConsumo.ToString();
            fila["Fecha Despacho"] = dp.FechaDespacho.ToString();
            fila["Precio Lista"] = p.PrecioLista.ToString();
            // Net total is left empty; the saved value appears after `guardarPedido` reloads the
            // week.
            fila["Total Neto"] = "";
            fila["Semana"] = t.NumeroSemana.ToString();
            fila["Mes"] = t.Mes;
            fila["Año"] = t.Anio;
            pedido.Rows.Add(fila);
            pedidos.setPedido(pedido, dataGridViewPedido, false);
        }

        /// <summary>
        /// Quita de la grilla las líneas seleccionadas.
        /// </summary>
        internal void quitarLineas()
        {
            // Rows are collected from the selected cells without repeats. Selecting three cells of
            // one row removes that row once, and selecting whole rows works too because their
            // cells are selected.
            List<DataGridViewRow> filas = new List<DataGridViewRow>();
            foreach (DataGridViewCell celda in dataGridViewPedido.SelectedCells)
                if (!filas.Contains(celda.OwningRow))
                    filas.Add(celda.OwningRow);
            if (filas.Count == 0)
                throw new S_Excepcion("E", "Seleccione la línea que desea quitar");
            // This only changes the grid; the database changes on the next `guardarPedido`.
            foreach (DataGridViewRow fila in filas)
                dataGridViewPedido.Rows.Remove(fila);
        }

        /// <summary>
        /// Guarda la grilla con BD_Pedido.setPedido: Insertar si la semana aún no tiene pedido guardado, Actualizar si ya lo tiene.
        /// Luego carga de nuevo la semana como quedó guardada. Devuelve la opción usada.
        /// </summary>
        internal Listados.Opciones guardarPedido(string semana, string anio)
        {
            if (cliente == null)
                throw new S_Excepcion("E", "Ingrese como cliente antes de guardar el pedido");
            Obj_Tiempo t = semanaPedido(semana, anio);
            Obj_PuntoConsumo pc = puntoSeleccionado();

            // The choice rests only on whether any saved line of the client and point carries the
            // typed week and year.
            Listados.Opciones opcion = Listados.Opciones.Insertar;
            foreach (DataRow rw in new BD_Pedido().getDetallePedido(cliente, pc, "").Rows)
                if (rw["Semana"].ToString().Equals(t.NumeroSemana.ToString()) && rw["Año"].ToString().Equals(t.Anio))
                    opcion = Listados.Opciones.Actualizar;

            // The grid itself is handed to `BD_Pedido.setPedido` together with the week's
            // `Obj_Tiempo`.
            new BD_Pedido().setPedido(cliente, pc, t, dataGridViewPedido, opcion);
            // Reloading replaces the grid with the lines of the typed week as stored.
            cargarPedido(semana, anio);
            return opcion;
        }

        /// <summary>
        /// Tablas del informe (resumen y detalle) de la semana indicada, desde una tabla con los nombres de columna de la grilla.
        /// </summary>
        internal List<DataTable> informePedido(string semana, string anio)
        {
            if (cliente == null)
                throw new S_Excepcion("E", "Ingrese como cliente antes de ver el informe");
            Obj_Tiempo t = semanaPedido(semana, anio);

            // The grid is copied into a table whose columns use the grid columns' `Name`, not
            // their header text, because `imprimirInformePedido` reads it by those names.
            DataTable grilla = new DataTable();
            foreach (DataGridViewColumn col in dataGridViewPedido.Columns)
                grilla.Columns.Add(col.Name);
            foreach (DataGridViewRow fila in dataGridViewPedido.Rows)
            {
                DataRow rw = grilla.NewRow();
                foreach (DataGridViewColumn col in dataGridViewPedido.Columns)
                    rw[col.Name] = fila.Cells[col.Name].Value;
                grilla.Rows.Add(rw);
            }
            // Index 0 of the result is the summary table and index 1 is the detail, as the preview
            // and print handlers use them.
            return pedidos.imprimirInformePedido(cliente, puntoSeleccionado(), t, grilla);
        }

        private void tabPagePedido_ParentChanged(object sender, EventArgs e)
        {
            // Runs whenever the page is put into the tab control while a client is logged in,
            // which means on each login. Removal leaves `Parent` null and is ignored.
            if (tabPagePedido.Parent != null && cliente != null)
                iniciarPedido();
        }

        private void buttonCargarPedido_Click(object sender, EventArgs e)
        {
            try { cargarPedido(textBoxSemanaPedido.Text, textBoxAnioPedido.Text); }
            catch (Exception ex) { mostrarError(ex); }
        }

        private void comboBoxProductoPedido_SelectedIndexChanged(object sender, EventArgs e)
        {
            // `cargarFormatos` handles a negative index, the state after the product combo is
            // cleared.
            try { cargarFormatos(comboBoxProductoPedido.SelectedIndex); }
            catch (Exception ex) { mostrarError(ex); }
        }

        private void buttonAgregarLineaPedido_Click(object sender, EventArgs e)
        {
            try
            {
                agregarLinea(comboBoxProductoPedido.SelectedIndex, comboBoxFormatoPedido.SelectedIndex, textBoxCantidadPedido.Text,
                    dateTimePickerConsumoPedido.Value, dateTimePickerDespachoPedido.Value);
                // Quantity is cleared only when the line was added.
                textBoxCantidadPedido.Text = "";
            }
            catch (Exception ex) { mostrarError(ex); }
        }

        private void buttonQuitarLineaPedido_Click(object sender, EventArgs e)
        {
            try { quitarLineas(); }
            catch (Exception ex) { mostrarError(ex); }
        }

        private void dataGridViewPedido_SelectionChanged(object sender, EventArgs e)
        {
            // The summary label follows every change of selection in the order grid.
            try { mostrarSumaPedido(); }
            catch (Exception ex) { mostrarError(ex); }
        }

        /// <summary>
        /// Suma y cantidad de las celdas seleccionadas de la grilla (GH_Pedidos.pedidoCambiaSeleccion).
        /// </summary>
        private void mostrarSumaPedido()
        {
            List<decimal> suma = pedidos.pedidoCambiaSeleccion(dataGridViewPedido);
            // Item 0 is the sum and item 1 the cell count. With an English culture, a sum of
            // 1234.567 shows as "1,234.57", and 5 shows as "5" because the decimals are optional.
            labelSumaPedido.Text = "Suma: " + suma[0].ToString("#,##0.##") + "   Celdas: " + suma[1].ToString("0");
        }

        private void buttonGuardarPedido_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                guardarPedido(textBoxSemanaPedido.Text, textBoxAnioPedido.Text);
                // The cursor is restored on both paths before any dialog is shown, since there is
                // no `finally` here.
                Cursor = Cursors.Default;
                MessageBox.Show(this, "El pedido fue guardado", "TalteTec", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex) { Cursor = Cursors.Default; mostrarError(ex); }
        }

        private void buttonVistaPreviaPedido_Click(object sender, EventArgs e)
        {
            try
            {
                List<DataTable> informe = informePedido(textBoxSemanaPedido.Text, textBoxAnioPedido.Text);
                // Summary first, detail second; the preview is owned by this window.
                new P_InfoPedido().Preliminar(informe[0], informe[1], this);
            }
            catch (Exception ex) { mostrarError(ex); }
        }

        private void buttonImprimirPedido_Click(object sender, EventArgs e)
        {
            try
            {
                List<DataTable> informe = informePedido(textBoxSemanaPedido.Text, textBoxAnioPedido.Text);
                // Same tables as the preview, sent to the printer without an owner.
                new P_InfoPedido().Imprimir(informe[0], informe[1]);
            }
            catch (Exception ex) { mostrarError(ex); }
        }

        #endregion

        #region Minuta

        /// <summary>
        /// Productos que se pueden poner en la minuta del cliente: los de getProductosParaMinuta y los propios
        /// del cliente (NOCC, con su código y su precio granel; la minuta guarda también el nombre).
        /// </summary>
        internal DataTable productosMinuta;
        /// <summary>
        /// Client for whom `productosMinuta` was built. When it is the same object as `cliente`,
        /// `cargarListasMinuta` skips the product reload.
        /// </summary>
        private Obj_ClientePedido clienteMinuta;
        /// <summary>
        /// Minuta cargada o recién guardada (código, mes y año) y su punto de consumo; null mientras es nueva.
        /// </summary>
        internal Obj_Minuta minutaCargada;
        /// <summary>
        /// Point object of `minutaCargada`. `guardarMinuta` compares it by reference with the
        /// current selection to choose Actualizar.
        /// </summary>
        private Obj_PuntoConsumo puntoMinuta;

        /// <summary>
        /// Llena las listas de la página (tipos de plato y formatos de Listados) y, para el cliente
        /// que ingresó, sus productos para minuta.
        /// </summary>
        internal void cargarListasMinuta()
        {
            // The fixed lists and defaults are filled only once, the first time the plate-type
            // combo is empty.
            if (comboBoxMinutaTipoPlato.Items.Count == 0)
            {
                foreach (Listados.TipoPlatos tp in Enum.GetValues(typeof(Listados.TipoPlatos)))
                    comboBoxMinutaTipoPlato.Items.Add(tp.GetDescription());
                foreach (Listados.TipoFormato tf in Enum.GetValues(typeof(Listados.TipoFormato)))
                {
                    comboBoxMinutaTipoFormato.Items.Add(tf.ToString());
                    // Format names are added with `ToString`, so `buscarMinutaProductos` can turn
                    // them back into `Listados.TipoFormato` with `Enum.Parse`.
                    comboBoxMinutaProdFormato.Items.Add(tf.ToString());
                }
                comboBoxMinutaTipoPlato.SelectedIndex = 0;
                comboBoxMinutaTipoFormato.SelectedIndex = 0;
                textBoxMinutaAlternativa.Text = "1";
                comboBoxMinutaProdFormato.SelectedIndex = 0;
                // The menu and the product report both default to the current month and year.
                textBoxMinutaMes.Text = textBoxMinutaProdMes.Text = DateTime.Today.Month.ToString();
                textBoxMinutaAnio.Text = textBoxMinutaProdAnio.Text = DateTime.Today.Year.ToString();
            }
            // Product reload is skipped with no client or when the list already belongs to this
            // client object.
            if (cliente == null || cliente == clienteMinuta)
                return;

            DataTable productos = new BD_Producto().getProductosParaMinuta("%", "Descripción", " order by [Descripción]", false);
            // The client's own products are appended to the same table under its column names.
            // Their other columns, such as `Peso Ración Tipo`, stay `DBNull`, which shows as an
            // empty string.
            foreach (DataRow rw in new BD_Producto().getProductosNOCC(cliente.CodCliente.ToString(), "Código Cliente", " order by [Producto NOCC]", false).Rows)
            {
                DataRow nocc = productos.NewRow();
                nocc["Código Producto"] = rw["Código Producto NOCC"];
                nocc["Descripción"] = rw["Producto NOCC"];
                nocc["Precio x Kilo"] = rw["Precio Granel"];
                productos.Rows.Add(nocc);
            }
            // Combo item i is row i of `productosMinuta`.
            productosMinuta = productos;
            comboBoxMinutaProducto.Items.Clear();
            foreach (DataRow rw in productos.Rows)
                comboBoxMinutaProducto.Items.Add(rw["Descripción"].ToString());

            // The grid, loaded menu and status belonged to the previous client, so they are reset.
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
            // The row is taken by combo index. The product's formats are scanned, and the first
            // whose `Tipo Formato` equals the chosen name gives the bulk price. A null
            // `tipoFormato` never matches, so the list price is used.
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
            // Product index and format are checked here; the other values are checked as they pass
            // through `Obj_Producto` and `Obj_Minuta`.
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

            // Column order is code, name, consumption date, plate type, alternative, portion
            // weight, rations, price per kilo and format, the same order `cargarMinuta` uses.
            // `FechaConsumo` is either `DBNull` (shown empty) or a `DateTime`.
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
            // Lists are refreshed first, so a client change also resets the product list and the
            // loaded menu before loading.
            cargarListasMinuta();
            Obj_Minuta m = new Obj_Minuta();
            m.Mes = mes;
            m.Anio = anio;
            Obj_PuntoConsumo pc = puntoSeleccionado();

            // All of the client's menu lines come back ordered by consumption date. Month, year
            // and point are then filtered here by comparing text.
            DataTable detalle = new BD_Minuta().getDetalleMinutasCliente(cliente.CodCliente.ToString(), "Código Cliente", " order by [Fecha Consumo]", false);
            dataGridViewMinuta.Rows.Clear();
            minutaCargada = null;
            puntoMinuta = null;
            foreach (DataRow rw in detalle.Rows)
            {
                if (!rw["Mes"].ToString().Equals(m.Mes.ToString()) || !rw["Año"].ToString().Equals(m.Anio.ToString())
                    || !rw["Código Punto"].ToString().Equals(pc.CodPunto.ToString()))
                    continue;
                // The code of the first matching row is taken as the menu code for the whole load,
                // and the point is recorded with it.
                if (minutaCargada == null)
                {
                    m.CodMinuta = rw["Código Minuta"].ToString();
                    minutaCargada = m;
                    puntoMinuta = pc;
                }
                // The stored date is parsed and shown as a short date; a null date shows empty.
                dataGridViewMinuta.Rows.Add(rw["Código Producto"].ToString(), rw["Producto"].ToString(),
                                            rw["Fecha Consumo"] == DBNull.Value ? "" : DateTime.Parse(rw["Fecha Consumo"].ToString()).ToShortDateString(),
                                            rw["Tipo Plato"].ToString(), rw["Alternativa"].ToString(), rw["Peso Ración"].ToString(),
                                            rw["Cantidad Raciones"].ToString(), rw["Precio Granel"].ToString(), rw["Tipo Formato"].ToString());
            }
            // With no matching line, `minutaCargada` stays null and the label reads as a new menu.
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
            // Every saved menu is marked as current.
            m.Vigente = true;
            Obj_PuntoConsumo pc = puntoSeleccionado();
            Listados.Opciones opcion = Listados.Opciones.Insertar;
            // Actualizar needs the same point object and the same month and year text as the
            // loaded menu. For example, after loading month 3 and changing the box to 4, saving
            // inserts a new menu instead.
            if (minutaCargada != null && puntoMinuta == pc && minutaCargada.Mes.Equals(m.Mes) && minutaCargada.Anio.Equals(m.Anio))
            {
                m.CodMinuta = minutaCargada.CodMinuta;
                opcion = Listados.Opciones.Actualizar;
            }

            new BD_Minuta().setMinuta(m, cliente, pc, dataGridViewMinuta, opcion);
            // The saved menu becomes the loaded one, so saving again with the same month, year and
            // point takes the Actualizar branch.
            minutaCargada = m;
            puntoMinuta = pc;
            mostrarEstadoMinuta(m, pc);
        }

        private void mostrarEstadoMinuta(Obj_Minuta m, Obj_PuntoConsumo pc)
        {
            // For example, month "3" with the company point gives a period such as "3/<year>,
            // Entrega a Empresa".
            string periodo = m.Mes + "/" + m.Anio + ", " + nombrePunto(pc);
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
            // `t` is filled before the format check so the out value is always assigned.
            t = new Obj_Tiempo();
            t.Mes = mes;
            t.Anio = anio;
            if (string.IsNullOrEmpty(formato))
                throw new S_Excepcion("E", "Seleccione el formato");

            // The query filters by month only and is ordered by consumption date and plate type.
            // The format name is turned back into the enum.
            DataTable datos = new BD_Minuta().getDetalleMinutas(t.Mes, "Mes", null, " order by [Fecha Consumo], [Tipo Plato]", false,
                                                                (Listados.TipoFormato)Enum.Parse(typeof(Listados.TipoFormato), formato));
            // `Clone` copies only the columns, so rows of the typed year are then imported into it
            // in query order.
            DataTable delAnio = datos.Clone();
            foreach (DataRow rw in datos.Rows)
                if (rw["Año"].ToString().Equals(t.Anio))
                    delAnio.ImportRow(rw);

            // The grid shows the same filtered table that is returned for the report.
            dataGridViewMinutaProductos.DataSource = delAnio;
            return delAnio;
        }

        private void tabPageMinuta_Enter(object sender, EventArgs e)
        {
            // Lists load when the page is entered, and the product list follows the current
            // client.
            try { cargarListasMinuta(); }
            catch (Exception ex) { mostrarError(ex); }
        }

        private void comboBoxMinutaProducto_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // -1 after the product combo is cleared.
                if (comboBoxMinutaProducto.SelectedIndex < 0)
                    return;
                DataRow rw = productosMinuta.Rows[comboBoxMinutaProducto.SelectedIndex];
                // The product's typical portion weight is offered as the default.
                textBoxMinutaPesoRacion.Text = rw["Peso Ración Tipo"].ToString();
                textBoxMinutaPrecioKilo.Text = precioKiloMinuta(comboBoxMinutaProducto.SelectedIndex, (string)comboBoxMinutaTipoFormato.SelectedItem);
            }
            catch (Exception ex) { mostrarError(ex); }
        }

        private void comboBoxMinutaTipoFormato_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The price is recomputed for the chosen product whenever the format changes.
                if (comboBoxMinutaProducto.SelectedIndex >= 0)
                    textBoxMinutaPrecioKilo.Text = precioKiloMinuta(comboBoxMinutaProducto.SelectedIndex, (string)comboBoxMinutaTipoFormato.SelectedItem);
            }
            catch (Exception ex) { mostrarError(ex); }
        }

        private void buttonMinutaAgregar_Click(object sender, EventArgs e)
        {
            try
            {
                // The plate type is passed as the description shown in the combo.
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
                // The wait cursor is restored in `finally`.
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
                // As with the order, the cursor is reset on both paths before any dialog.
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
                // Search only shows the rows; the period `t` is not used here.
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
                // The same search feeds the preview with its period and rows.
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

        /// <summary>
        /// True while the history grid is being rebound, so its `SelectionChanged` handler does not
        /// load details for rows chosen by the binding.
        /// </summary>
        private bool cargandoPedidos;

        /// <summary>
        /// Carga los pedidos del cliente ingresado (BD_Pedido.getPedidos por su código); sus líneas se ven al elegir uno.
        /// </summary>
        internal void buscarPedidos()
        {
            cargandoPedidos = true;
            try
            {
                // The old detail is cleared so it cannot be shown next to another list of orders.
                dataGridViewDetallePedido.DataSource = null;
                dataGridViewPedidos.DataSource = new BD_Pedido().getPedidos(cliente.CodCliente.ToString(), "Código Cliente", true, "");
                dataGridViewPedidos.Columns["Código Cliente"].Visible = false;
                // No order is selected after loading; details appear only when the user picks one.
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
            // Lines are fetched by the order code of the given row.
            dataGridViewDetallePedido.DataSource = new BD_Pedido().getDetallePedido(pedidoDeFila(fila).CodPedido.ToString(), "Código Pedido", false, "");
            foreach (string columna in new string[] { "Código Pedido", "Semana", "Mes", "Año", "Código Cliente", "Nombre Fantasía", "Código Punto", "Código Formato" })
                dataGridViewDetallePedido.Columns[columna].Visible = false;
            // Permission "4" decides whether the detail's `Precio Lista` column is shown.
            seguridad.setSeguridad(dataGridViewDetallePedido, "Precio Lista", cliente, "4", false);
            Utilidades.FillAllCells(dataGridViewDetallePedido, true);
        }

        /// <summary>
        /// Abre el detalle del pedido de la fila indicada en el sistema de producción.
        /// </summary>
        internal void verDetalleProduccion(int fila)
        {
            // Only the order code is set on the `Obj_Pedido` handed to `GH_Detalle`.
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
            // Reads the `Código Pedido` cell of that row index.
            p.CodPedido = dataGridViewPedidos.Rows[fila].Cells["Código Pedido"].Value.ToString();
            return p;
        }

        /// <summary>
        /// Índice de la fila elegida en la grilla; sin fila elegida lanza el mensaje dado.
        /// </summary>
        private int filaSeleccionada(DataGridView grilla, string mensaje)
        {
            // Only whole selected rows count, so a lone selected cell is not enough.
            if (grilla.SelectedRows.Count == 0)
                throw new S_Excepcion("E", mensaje);
            return grilla.SelectedRows[0].Index;
        }

        private void tabPageHistorial_VisibleChanged(object sender, EventArgs e)
        {
            // Orders reload each time the page becomes visible while a client is logged in.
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
            // Ignores selections raised during `buscarPedidos`, and clearing with no row left.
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

        /// <summary>
        /// Same role as `cargandoPedidos`, for the invoice grid.
        /// </summary>
        private bool cargandoFacturas;

        /// <summary>
        /// Facturas del cliente ingresado para el mes y año dados; un mes sin facturas deja la lista vacía.
        /// </summary>
        internal void buscarFacturas(string mes, string anio)
        {
            cargandoFacturas = true;
            try
            {
                // Old invoice lines are cleared before the new list is loaded.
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
            // Only the invoice code is set; it comes from the row's `Código Factura` cell.
            f.CodFactura = dataGridViewFacturas.Rows[fila].Cells["Código Factura"].Value.ToString();
            new GH_Facturacion().buscarDetalleFacturas(f, dataGridViewDetalleFactura);
        }

        /// <summary>
        /// Abre la guía de despacho de la línea de factura indicada.
        /// </summary>
        internal void verGuia(int fila)
        {
            Obj_GuiaDespacho g = new Obj_GuiaDespacho();
            // Guide code comes from the `Código Guía` cell of the invoice line.
            g.CodGuia = dataGridViewDetalleFactura.Rows[fila].Cells["Código Guía"].Value.ToString();
            new GH_Detalle().detalleGuia(this, g);
        }

        private void buttonBuscarFacturas_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                // The month and year spinners' decimal values are passed as text.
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
            // A double click on the column header has row index -1 and is ignored.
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

        /// <summary>
        /// Configuration helper of this page, separate from `configuracionPedido`.
        /// </summary>
        private GH_Configuracion configuracion;
        /// <summary>
        /// Client the page was last loaded for. It is set at the end of `cargarConfiguracion`, so a
        /// failed load is retried the next time the page is shown.
        /// </summary>
        private Obj_ClientePedido clienteConfiguracion;
        /// <summary>
        /// Point whose gramajes are in the grid; `guardarGramajes` reloads this point, not the
        /// current combo.
        /// </summary>
        private Obj_PuntoConsumo puntoGramajes;
        /// <summary>
        /// Product and point of the formats in the grid; `guardarFormatos` writes for
        /// `puntoFormatos`.
        /// </summary>
        private Obj_Producto productoFormatos;
        private Obj_PuntoConsumo puntoFormatos;
        /// <summary>
        /// Suppresses the own-products selection handler while that grid is rebound.
        /// </summary>
        private bool cargandoProductosNOCC;

        /// <summary>
        /// Carga la página para el cliente ingresado: productos, unidades, gramajes del punto elegido y productos propios.
        /// </summary>
        internal void cargarConfiguracion()
        {
            configuracion = new GH_Configuracion();
            // Display and value members are set before `DataSource`, so the combo shows
            // descriptions and `SelectedValue` is the product code.
            comboBoxProductoFormato.DisplayMember = "Descripción";
            comboBoxProductoFormato.ValueMember = "Código Producto";
            comboBoxProductoFormato.DataSource = new BD_Producto().getProductoTerminado(String.Empty, "Cualquiera", true, String.Empty, " Descripción", false);
            dataGridViewFormatos.Rows.Clear();
            labelPuntoFormatos.Text = "";

            DGVGUnidadMedida.Items.Clear();
            // A blank first unit lets a row have no unit chosen.
            DGVGUnidadMedida.Items.Add("");
            foreach (object unidad in new BD_UnidadMedida().getListaUnidadesMedida())
                DGVGUnidadMedida.Items.Add(unidad.ToString());
            // Gramajes load for the selected point, so this throws if no point is chosen.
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
            // A point without a code gets the text "null", the same code as the company entry.
            gr.CodPunto = pc.CodPunto == DBNull.Value ? "null" : pc.CodPunto;
            // Tables and grid rows are cleared before refilling, so rows of the previous point do
            // not remain.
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
            // `EndEdit` commits a cell still being edited, so its value is included in the save.
            dataGridViewGramajes.EndEdit();
            configuracion.setGramajes(dataGridViewGramajes);
            // Rereading the same point shows the stored result, without the rows removed for
            // having no quantity.
            cargarGramajes(puntoGramajes);
        }

        /// <summary>
        /// Formatos del producto, primero los preferidos del cliente en el punto de consumo.
        /// </summary>
        internal void verFormatos(Obj_Producto p, Obj_PuntoConsumo pc)
        {
            // Permission "4" decides whether list price and bulk price are shown.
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
                // Each row gives its format code and the preferred check value; the single "all
                // points" box applies to every row.
                p.CodFormato = rw.Cells["DGVFCodFormato"].Value.ToString();
                p.FormatoPreferido = rw.Cells["DGVFPreferido"].Value;
                p.FormatoPreferidoTodosPuntos = checkBoxTodosPuntos.Checked;
                formatos.Add(p);
            }
            // Written for the point the formats were shown for, not the one now selected.
            new BD_Producto().setFormatoPreferido(formatos, cliente, puntoFormatos);
            // Preferred formats are cleared in the helper before `verFormatos` reads them again.
            configuracion.limpiarFormatosPreferidos();
            verFormatos(productoFormatos, puntoFormatos);
        }

        /// <summary>
        /// Abre la receta del producto; un doble clic en un insumo de la receta abre el detalle del insumo.
        /// </summary>
        internal void verReceta(Obj_Producto p)
        {
            // If `detalleReceta` opens an owned window, the count grows and the last owned form is
            // taken as the recipe window. If nothing opens, the method stops here.
            int abiertas = OwnedForms.Length;
            new GH_Detalle().detalleReceta(this, p, cliente, seguridad);
            if (OwnedForms.Length == abiertas)
                return;
            // The first grid found in that window is treated as the recipe list.
            DataGridView receta = buscarGrilla(OwnedForms[OwnedForms.Length - 1]);
            if (receta == null)
                return;
            receta.Parent.Text += " (doble clic en un insumo: detalle del insumo)";
            // The handler reads the `Código Material` cell of the double-clicked row.
            receta.CellDoubleClick += grillaReceta_CellDoubleClick;
        }

        /// <summary>
        /// Abre el detalle del insumo con el código dado, desde la ventana de la receta.
        /// </summary>
        internal void verInsumo(Form receta, string codInsumo)
        {
            Obj_Producto p = new Obj_Producto();
            p.CodInsumo = codInsumo;
            // The recipe window owns the ingredient detail, so the detail opens over it.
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
                // No product is selected after loading, so the edit boxes keep their text until
                // the user picks a row.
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
            // Values are added by position into the table from `getDTProductosNOCC`: code, client
            // code, name, bulk price and the option's name (for example "Insertar"), so their
            // order must match that table's columns.
            productos.Rows.Add(p.CodProductoNOCC, cliente.CodCliente, p.ProductoNOCC, p.PrecioGranel, opcion.ToString());
            bd.setProductoNOCC(productos);
            // The list is read again after every change.
            buscarProductosNOCC();
        }

        private Obj_Producto productoSeleccionado()
        {
            if (comboBoxProductoFormato.SelectedIndex < 0)
                throw new S_Excepcion("E", "Seleccione el producto");
            Obj_Producto p = new Obj_Producto();
            // `SelectedValue` is the product code because of the `ValueMember` set in
            // `cargarConfiguracion`.
            p.CodProducto = comboBoxProductoFormato.SelectedValue.ToString();
            return p;
        }

        private static DataGridView buscarGrilla(Control contenedor)
        {
            foreach (Control c in contenedor.Controls)
            {
                // The control itself is checked before its children, so the search returns the
                // first grid found depth-first in `Controls` order, or null if there is none.
                DataGridView grilla = c as DataGridView ?? buscarGrilla(c);
                if (grilla != null)
                    return grilla;
            }
            return null;
        }

        private void tabPageConfiguracion_VisibleChanged(object sender, EventArgs e)
        {
            // Loads once per client object; a new login makes a new object and reloads.
            if (!tabPageConfiguracion.Visible || cliente == null || clienteConfiguracion == cliente)
                return;
            try { cargarConfiguracion(); }
            catch (Exception ex) { mostrarError(ex); }
        }

        private void buttonCargarGramajes_Click(object sender, EventArgs e)
        {
            // Unlike saving, this reloads for the point now chosen in the combo.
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
            // A double click on the header row is ignored.
            if (e.RowIndex < 0)
                return;
            DataGridView receta = (DataGridView)sender;
            // `FindForm` gives the recipe window that owns this grid.
            try { verInsumo(receta.FindForm(), receta.Rows[e.RowIndex].Cells["Código Material"].Value.ToString()); }
            catch (Exception ex) { mostrarError(ex); }
        }

        private void dataGridViewProductosNOCC_SelectionChanged(object sender, EventArgs e)
        {
            // Ignores selections raised while the grid is rebound.
            if (cargandoProductosNOCC || dataGridViewProductosNOCC.SelectedRows.Count == 0)
                return;
            DataGridViewRow rw = dataGridViewProductosNOCC.SelectedRows[0];
            textBoxProductoNOCC.Text = rw.Cells["Producto NOCC"].Value.ToString();
            textBoxPrecioGranel.Text = rw.Cells["Precio Granel"].Value.ToString();
        }

        private void buttonAgregarNOCC_Click(object sender, EventArgs e)
        {
            // A new own product is sent with the code "null".
            try { setProductoNOCC("null", textBoxProductoNOCC.Text, textBoxPrecioGranel.Text, Listados.Opciones.Insertar); }
            catch (Exception ex) { mostrarError(ex); }
        }

        private void buttonModificarNOCC_Click(object sender, EventArgs e)
        {
            try
            {
                DataGridViewRow rw = dataGridViewProductosNOCC.Rows[filaSeleccionada(dataGridViewProductosNOCC, "Seleccione un producto propio")];
                // The selected row's code is sent with the name and price typed in the boxes.
                setProductoNOCC(rw.Cells["Código Producto NOCC"].Value.ToString(), textBoxProductoNOCC.Text, textBoxPrecioGranel.Text, Listados.Opciones.Actualizar);
            }
            catch (Exception ex) { mostrarError(ex); }
        }

        private void buttonEliminarNOCC_Click(object sender, EventArgs e)
        {
            try
            {
                DataGridViewRow rw = dataGridViewProductosNOCC.Rows[filaSeleccionada(dataGridViewProductosNOCC, "Seleccione un producto propio")];
                // Deletion sends the row's stored values, not the text in the boxes.
                setProductoNOCC(rw.Cells["Código Producto NOCC"].Value.ToString(), rw.Cells["Producto NOCC"].Value.ToString(),
                                rw.Cells["Precio Granel"].Value.ToString(), Listados.Opciones.Eliminar);
            }
            catch (Exception ex) { mostrarError(ex); }
        }

        #endregion
    }
}
