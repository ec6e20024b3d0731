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
        }
    }
}
