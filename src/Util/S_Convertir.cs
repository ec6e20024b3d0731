using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Windows.Forms;

namespace Util
{
    /// <summary>
    /// Conversiones de valores y ajustes de grillas usados por los formularios e informes.
    /// </summary>
    public class S_Convertir
    {
        /// <summary>
        /// Ajusta cada columna al contenido de todas sus celdas; con llenar, la última columna visible ocupa el espacio restante.
        /// </summary>
        public void FillAllCells(DataGridView grilla, bool llenar)
        {
            grilla.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
            DataGridViewColumn ultima = grilla.Columns.GetLastColumn(DataGridViewElementStates.Visible, DataGridViewElementStates.None);
            if (llenar && ultima != null)
                ultima.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }

        /// <summary>
        /// Suma las celdas numéricas seleccionadas a partir de valorInicial. Devuelve la suma y la cantidad de celdas sumadas.
        /// </summary>
        public List<decimal> sumarCeldasDatagrid(IEnumerable celdas, int valorInicial)
        {
            decimal suma = valorInicial;
            decimal cantidad = 0;
            foreach (DataGridViewCell celda in celdas)
            {
                decimal valor;
                if (celda.Value != null && decimal.TryParse(celda.Value.ToString(), out valor))
                {
                    suma += valor;
                    cantidad++;
                }
            }
            return new List<decimal> { suma, cantidad };
        }

        /// <summary>
        /// Tamaño expresado en kilos (unidad a granel), según la tabla de conversiones (Desde, Hasta, Operando, Factor).
        /// </summary>
        public decimal getTamanoGranel(DataTable conversiones, string tamano, string unidad)
        {
            const string granel = "kg";
            decimal valor = decimal.Parse(tamano);
            if (unidad.Trim().Equals(granel, StringComparison.OrdinalIgnoreCase))
                return valor;

            foreach (DataRow rw in conversiones.Rows)
            {
                bool directa = rw["Desde"].ToString().Equals(unidad.Trim(), StringComparison.OrdinalIgnoreCase) && rw["Hasta"].ToString().Equals(granel, StringComparison.OrdinalIgnoreCase);
                bool inversa = rw["Desde"].ToString().Equals(granel, StringComparison.OrdinalIgnoreCase) && rw["Hasta"].ToString().Equals(unidad.Trim(), StringComparison.OrdinalIgnoreCase);
                if (!directa && !inversa)
                    continue;
                decimal factor = decimal.Parse(rw["Factor"].ToString());
                bool multiplica = rw["Operando"].ToString().Trim().Equals("*");
                return multiplica == directa ? valor * factor : valor / factor;
            }
            throw new S_Excepcion("E", "No existe conversión de " + unidad + " a " + granel);
        }

        /// <summary>
        /// Primera letra de cada palabra en mayúscula.
        /// </summary>
        public string ToCapital(string texto)
        {
            return CultureInfo.CurrentCulture.TextInfo.ToTitleCase(texto.ToLower());
        }

        /// <summary>
        /// Número con separador de miles y hasta dos decimales.
        /// </summary>
        public string ToMoneda(string valor)
        {
            return decimal.Parse(valor).ToString("#,##0.##");
        }
    }
}
