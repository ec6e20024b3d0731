using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace TalteTec
{
    /// <summary>
    /// Ventana de detalle: muestra los campos de una fila de datos y debajo una o dos grillas con su título.
    /// </summary>
    public class G_Detalle : Form
    {
        /// <param name="datos">Tabla cuya fila número fila se muestra como pares nombre: valor.</param>
        /// <param name="ajustar1">Si la primera grilla ajusta sus columnas al contenido y llena el ancho.</param>
        /// <param name="grilla2">Segunda grilla, o null.</param>
        /// <param name="ajustar2">Lo mismo para la segunda grilla.</param>
        public G_Detalle(DataTable datos, string titulo, string subtitulo, DataGridView grilla1, string tituloGrilla1, bool ajustar1,
                         DataGridView grilla2, string tituloGrilla2, bool ajustar2, int fila)
        {
            this.Text = titulo;
            this.Size = new Size(900, 600);
            this.StartPosition = FormStartPosition.CenterParent;

            TableLayoutPanel grillas = new TableLayoutPanel();
            grillas.Dock = DockStyle.Fill;
            grillas.ColumnCount = 1;
            agregarGrilla(grillas, grilla1, tituloGrilla1, ajustar1);
            if (grilla2 != null)
                agregarGrilla(grillas, grilla2, tituloGrilla2, ajustar2);
            this.Controls.Add(grillas);

            TableLayoutPanel campos = new TableLayoutPanel();
            campos.Dock = DockStyle.Top;
            campos.AutoSize = true;
            campos.ColumnCount = 4;
            if (datos.Rows.Count > fila)
                foreach (DataColumn c in datos.Columns)
                {
                    campos.Controls.Add(new Label { Text = c.ColumnName + ":", AutoSize = true, Font = new Font(this.Font, FontStyle.Bold) });
                    campos.Controls.Add(new Label { Text = datos.Rows[fila][c].ToString(), AutoSize = true });
                }
            this.Controls.Add(campos);

            Label lblSubtitulo = new Label();
            lblSubtitulo.Text = subtitulo;
            lblSubtitulo.Dock = DockStyle.Top;
            lblSubtitulo.Height = 30;
            lblSubtitulo.Font = new Font(this.Font.FontFamily, 12, FontStyle.Bold);
            this.Controls.Add(lblSubtitulo);
        }

        private void agregarGrilla(TableLayoutPanel panel, DataGridView grilla, string tituloGrilla, bool ajustar)
        {
            GroupBox grupo = new GroupBox();
            grupo.Text = tituloGrilla;
            grupo.Dock = DockStyle.Fill;
            grilla.Dock = DockStyle.Fill;
            grupo.Controls.Add(grilla);
            panel.RowStyles.Add(new RowStyle(SizeType.Percent, 50));
            panel.Controls.Add(grupo);
            if (ajustar)
                Util.Utilidades.FillAllCells(grilla, true);

            // Mono vuelve a generar las columnas de una grilla enlazada cuando crea su ventana: al terminar el enlace
            // se repone la forma que le dio GH_Detalle (columnas quitadas u ocultas, orden y formato).
            List<Tuple<string, bool, int, string>> forma = new List<Tuple<string, bool, int, string>>();
            foreach (DataGridViewColumn c in grilla.Columns)
                forma.Add(Tuple.Create(c.Name, c.Visible, c.DisplayIndex, c.DefaultCellStyle.Format));
            forma.Sort((a, b) => a.Item3.CompareTo(b.Item3));
            grilla.DataBindingComplete += (s, e) =>
            {
                List<DataGridViewColumn> sobrantes = new List<DataGridViewColumn>();
                foreach (DataGridViewColumn c in grilla.Columns)
                    if (forma.Find(f => f.Item1 == c.Name) == null)
                        sobrantes.Add(c);
                foreach (DataGridViewColumn c in sobrantes)
                    grilla.Columns.Remove(c);
                foreach (Tuple<string, bool, int, string> f in forma)
                {
                    DataGridViewColumn c = grilla.Columns[f.Item1];
                    c.Visible = f.Item2;
                    c.DefaultCellStyle.Format = f.Item4;
                    c.DisplayIndex = f.Item3;
                }
                if (ajustar)
                    Util.Utilidades.FillAllCells(grilla, true);
            };
        }
    }
}
