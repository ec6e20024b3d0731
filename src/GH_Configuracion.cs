/*
 * Keeps lazily loaded product, format and client gramaje tables per instance and merges them in
 * memory for configuration grids. It copies the results cell by cell into DataGridViews, and reads
 * an edited grid back into Obj_Gramaje objects for BD_Cliente to save. Each cached table is filled
 * from BD_Producto or BD_Cliente on first use. It is then reused until limpiarTablas or
 * limpiarFormatosPreferidos sets it back to null. The grid writers depend on the target grid
 * already having columns in the same order as the cells they add.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace TalteTec
{
    public class GH_Configuracion
    {
        /// <summary>
        /// Cache of all finished products, filled on the first getGramajesProductos call.
        /// </summary>
        DataTable productosTerminados;
        /// <summary>
        /// Cache of every product's formats; getFormatos filters it per product.
        /// </summary>
        DataTable productoFormato;
        /// <summary>
        /// Cache of the gramajes for the client and point of the first call made after a reset.
        /// </summary>
        DataTable gramajesCliente;
        /// <summary>
        /// Cache of formats with their preferences; only limpiarFormatosPreferidos resets it.
        /// </summary>
        DataTable productoFormatoPreferidos;

        /// <summary>
        /// Método que reinicia los objetos para que se carguen nuevamente.
        /// </summary>
        internal void limpiarTablas()
        {
            // productoFormatoPreferidos is left as is here; limpiarFormatosPreferidos resets it
            // separately.
            this.productosTerminados = null;
            this.productoFormato = null;
            this.gramajesCliente = null;
        }
        /// <summary>
        /// Método que retorna los gramajes de un cliente específico.
        /// </summary>
        /// <param name="gr">Gramaje</param>
        /// <returns></returns>
        internal DataTable getGramajesCliente(Obj_Gramaje gr)
        {
            // Called to load gramajesCliente if needed. The merged table it builds is discarded,
            // and the raw client rows are returned.
            this.getGramajesProductos(gr);
            return gramajesCliente;
        }
        /// <summary>
        /// Método que obtiene los gramajes de los productos respectivos.
        /// </summary>
        /// <param name="gr">Gramaje</param>
        /// <returns></returns>
        internal DataTable getGramajesProductos(Obj_Gramaje gr)
        {
            //si no se han cargado los productos terminados
            if (productosTerminados == null)
                productosTerminados = new BD_Producto().getProductoTerminado(String.Empty, "Cualquiera", true, String.Empty, " Descripción", false);

            //si no se ha cargado los gramajes de los clientes
            if (gramajesCliente == null)
            {
                // Loaded once per instance, so a later call with a different gr still reuses these
                // rows until limpiarTablas runs. When CodPunto prints as empty (as DBNull does),
                // only rows with a null Código Punto are fetched; otherwise the point code is
                // inserted as a number.
                String filtroPunto = " and [Código Punto] is null ";
                if (gr.CodPunto.ToString() != String.Empty)
                    filtroPunto = " and [Código Punto] = " + gr.CodPunto.ToString();
                gramajesCliente = new BD_Cliente().getGramajesCliente(gr.CodCliente.ToString(), "[Código Cliente]", filtroPunto, "Producto"); 
            }
            // Builds an in-memory left join: one row per finished product, filled from the
            // client's gramaje when the product codes match as strings. For example, with products
            // A and B and a gramaje only for A at 120, A gets 120 and its unit, while B gets null
            // quantity and unit plus the product's own Fijar Peso Ración.
            DataTable tablaGramaje = getDTGramajes();

            foreach (DataRow drProducto in productosTerminados.Rows)
            {
                DataRow dr = tablaGramaje.NewRow();

                dr["Código Cliente"] = gr.CodCliente;
                dr["Código Punto"] = gr.CodPunto;
                dr["Código Producto"] = drProducto["Código Producto"];
                dr["Producto"] = drProducto["Descripción"];
                dr["Código Producto"] = drProducto["Código Producto"];
                bool encontrado = false;
                // The first matching gramaje wins because of the break, so any duplicate for the
                // same product is ignored.
                foreach (DataRow drGramaje in gramajesCliente.Rows)
                {
                    if (drProducto["Código Producto"].ToString() == drGramaje["Código Producto"].ToString())
                    {
                        encontrado = true;
                        dr["Cantidad"] = drGramaje["Cantidad"];
                        dr["Unidad Medida"] = drGramaje["Unidad Medida"];
                        dr["Fijar Peso Ración"] = drGramaje["Fijar Peso Ración"];
                        break;
                    }
                }
                if (!encontrado)
                {
                    dr["Cantidad"] = DBNull.Value;
                    dr["Unidad Medida"] = DBNull.Value;
                    dr["Fijar Peso Ración"] = drProducto["Fijar Peso Ración"];

                }

                tablaGramaje.Rows.Add(dr);
            }

            return tablaGramaje;
        }
        /// <summary>
        /// Método que retorna la tabla de gramajes
        /// </summary>
        /// <returns></returns>
        internal DataTable getDTGramajes()
        {
            // Columns added by name only are string-typed, so values copied into them are stored
            // as text.
            DataTable auxTable = new DataTable();
            auxTable.Columns.Add("Código Cliente");
            auxTable.Columns.Add("Código Punto");
            auxTable.Columns.Add("Código Producto");
            auxTable.Columns.Add("Producto");
            auxTable.Columns.Add("Cantidad");
            auxTable.Columns.Add("Unidad Medida");
            auxTable.Columns.Add("Fijar Peso Ración");
            return auxTable;
        }
        /// <summary>
        /// Método que llena los gramajes de un producto.
        /// </summary>
        /// <param name="gramajesData">Gramaje</param>
        /// <param name="gramajes">DataGridView con gramajes</param>
        /// <param name="unidadesMedida">Comboxbox con el listado de unidades</param>
        internal void setDTGramajesProductos(DataTable gramajesData, DataGridView gramajes, DataGridViewComboBoxColumn unidadesMedida)
        {
            // Cells are added in the same order as the grid's columns, so the grid layout and this
            // sequence must keep matching.
            foreach (DataRow d in gramajesData.Rows)
            {
                DataGridViewRow fila = new DataGridViewRow();
                DataGridViewCell celda = new DataGridViewTextBoxCell();
                celda.Value = d["Código Cliente"].ToString();
                fila.Cells.Add(celda);

                celda = new DataGridViewTextBoxCell();
                // A missing point is shown as the text "null", and setGramajes later reads this
                // cell back unchanged.
                celda.Value = d["Código Punto"] == DBNull.Value ? "null" : d["Código Punto"].ToString();
                fila.Cells.Add(celda);

                celda = new DataGridViewTextBoxCell();
                celda.Value = d["Código Producto"].ToString();
                fila.Cells.Add(celda);

                celda = new DataGridViewTextBoxCell();
                celda.Value = d["Producto"].ToString();
                fila.Cells.Add(celda);

                decimal cantidad;
                cantidad = 0;
                celda = new DataGridViewTextBoxCell();
                // Parsed with the current culture. An empty or non-numeric quantity leaves the
                // cell empty rather than zero.
                if (Decimal.TryParse(d["Cantidad"].ToString(), out cantidad))
                    celda.Value = cantidad;
                else
                    celda.Value = DBNull.Value;
                fila.Cells.Add(celda);

                // Cloning the column's template gives the new cell that column's combo settings,
                // such as its list of units.
                celda = (DataGridViewCell)unidadesMedida.CellTemplate.Clone();
                celda.Value = d["Unidad Medida"].ToString();
                fila.Cells.Add(celda);

                bool fijarPeso = false;
                celda = new DataGridViewCheckBoxCell();
                // Only text that bool.TryParse accepts, such as True or False, sets the box.
                // Anything else, including empty, leaves it unchecked.
                bool.TryParse(d["Fijar Peso Ración"].ToString(), out fijarPeso);
                celda.Value = fijarPeso;
                fila.Cells.Add(celda);

                gramajes.Rows.Add(fila);
            }
            Util.Utilidades.FillAllCells(gramajes, true);
        }
        /// <summary>
        /// Método que retorna los formatos de un producto.
        /// </summary>
        /// <param name="p">Producto</param>
        /// <returns></returns>
        internal DataTable getFormatos(Obj_Producto p)
        {
            // Filled once with the formats of every product, then filtered in memory on each call.
            if (productoFormato == null)
                productoFormato = new BD_Producto().getProductoFormato(String.Empty, "Cualquiera", true, String.Empty, " Tamaño", false);

            // Clone copies only the schema, so the result is a separate table holding copies of
            // the matching rows' values.
            DataTable auxTable = productoFormato.Clone();
                    
            foreach (DataRow dr in productoFormato.Rows)
            {
                if(dr["Código Producto"].ToString()==p.CodProducto.ToString())
                    auxTable.Rows.Add(dr.ItemArray);
            }

            return auxTable;
        }
        /// <summary>
        /// Método que retorna la tabla con los formatos de un prodcuto al que se le agrega si es preferido
        /// </summary>
        /// <param name="p"></param>
        /// <param name="cl"></param>
        /// <param name="pc"></param>
        /// <returns></returns>
        internal DataTable getFormatosPreferidos(Obj_Producto p, Obj_Cliente cl, Obj_PuntoConsumo pc)
        {
            if (productoFormatoPreferidos == null)
                productoFormatoPreferidos = new BD_Producto().getProductoFormatoPreferido(String.Empty, "Cualquiera", true, String.Empty, " [Tamaño]", false);

            // Works in two passes. The first takes rows for this product, client and point. The
            // second adds the product's generic rows, those with empty client and point, whose
            // Código Formato is not already present. For example, formats F1 and F2 with a client
            // preference on F1 give the client's F1 row followed by the generic F2.
            DataTable auxTable = productoFormatoPreferidos.Clone();
            //primero se obtienen los preferidos
            foreach (DataRow dr in productoFormatoPreferidos.Rows)
            {
                /*
                 * Se busca el formato preferido considerando:
                 * Producto
                 * Cliente
                 * Punto de Consumo
                 */
                if (dr["Código Producto"].ToString() == p.CodProducto.ToString() & dr["Código Cliente"].ToString() == cl.CodCliente.ToString() &
                     dr["Código Punto"].ToString() == pc.CodPunto.ToString())
                {
                        auxTable.Rows.Add(dr.ItemArray);//se agrega el formato preferido del cliente y punto
                }
                }    
            //luego se agregan los formatos que no están preferidos
            foreach (DataRow dr in productoFormatoPreferidos.Rows)
            {
                if (dr["Código Producto"].ToString() == p.CodProducto.ToString() & dr["Código Cliente"].ToString() == String.Empty & dr["Código Punto"].ToString() == String.Empty)
                {
                    bool existe = false; 
                    foreach (DataRow drConEspecificaciones in auxTable.Rows)
                    {
                        if (dr["Código Formato"].ToString() == drConEspecificaciones["Código Formato"].ToString())
                            existe = true;
                    }
                    if (!existe)
                    {
                        // Blanks the client-specific fields and Formato Preferido before copying,
                        // so the row appears as a generic, non-preferred format. These assignments
                        // are made on the cached row itself.
                        dr["Código Cliente"] = DBNull.Value;
                        dr["Cliente"] = DBNull.Value;
                        dr["Rut Cliente"] = DBNull.Value;
                        dr["Código Punto"] = DBNull.Value;
                        dr["Punto Consumo"] = DBNull.Value;
                        dr["Formato Preferido"] = DBNull.Value;
                        auxTable.Rows.Add(dr.ItemArray);
                    }
                }
            }
            return auxTable;
        }
        /// <summary>
        /// Método que limpia los formatos que están cargados;
        /// </summary>
        internal void limpiarFormatosPreferidos()
        {
            this.productoFormatoPreferidos = null;
        }
        /// <summary>
        /// Método que guarda las configuraciones en el data grid view
        /// </summary>
        /// <param name="dataGridDestino"></param>
        /// <param name="formatosOrigen"></param>
        internal void setFormatoDT(DataGridView dataGridDestino, DataTable formatosOrigen)
        {
            // Clearing first makes each call replace the grid's rows rather than append to them.
            dataGridDestino.Rows.Clear();

            foreach (DataRow dr in formatosOrigen.Rows)
            {
                DataGridViewRow fila = new DataGridViewRow();
                DataGridViewCell celda = new DataGridViewTextBoxCell();
                celda.Value = dr["Código Producto"].ToString();
                fila.Cells.Add(celda);

                celda = new DataGridViewTextBoxCell();
                celda.Value = dr["Código Formato"].ToString();
                fila.Cells.Add(celda);

                celda = new DataGridViewTextBoxCell();
                celda.Value = dr["Formato"].ToString();
                fila.Cells.Add(celda);

                celda = new DataGridViewTextBoxCell();
                celda.Value = dr["Tamaño"].ToString();
                fila.Cells.Add(celda);

                celda = new DataGridViewTextBoxCell();
                celda.Value = dr["Unidad Medida"].ToString();
                fila.Cells.Add(celda);

                celda = new DataGridViewTextBoxCell();
                celda.Value = dr["Tipo Formato"].ToString();
                fila.Cells.Add(celda);

                celda = new DataGridViewTextBoxCell();
                celda.Value = dr["Precio Lista"].ToString();
                fila.Cells.Add(celda);

                celda = new DataGridViewTextBoxCell();
                celda.Value = dr["Precio Lista Granel"].ToString();
                fila.Cells.Add(celda);

                bool preferido = false;
                celda = new DataGridViewCheckBoxCell();
                Boolean.TryParse(dr["Formato Preferido"].ToString(), out preferido);
                celda.Value = preferido;
                // Setting ValueType to bool makes the cell treat its value as a Boolean, matching
                // the value parsed above.
                celda.ValueType = typeof(bool);
                fila.Cells.Add(celda);

                dataGridDestino.Rows.Add(fila);
            }
        }
        /// <summary>
        /// Método que guarda los gramajes ingresados en la grilla
        /// </summary>
        /// <param name="gramajes"></param>
        internal void setGramajes(DataGridView gramajes)
        {
            // Removes rows whose gramaje is empty one at a time, restarting the scan after each
            // removal because changing a collection during foreach throws. The loop stops after a
            // full pass removes nothing. These rows disappear from the grid the user sees.
            bool eliminado = true;
            while (eliminado)
            {
                eliminado = false;
                foreach (DataGridViewRow dr in gramajes.Rows)
                {
                    if (dr.Cells["DGVGGramaje"].Value.ToString() == String.Empty)
                    {
                        gramajes.Rows.Remove(dr);
                        eliminado = true;
                        break;
                    }
                }
            }
            // Each remaining row becomes one Obj_Gramaje read by column name, and the whole list
            // goes to BD_Cliente.setGramajesCliente in a single call.
            List<Obj_Gramaje> grams = new List<Obj_Gramaje>();
            Obj_Gramaje gram;
            foreach (DataGridViewRow dr in gramajes.Rows)
            {
                gram = new Obj_Gramaje();
                gram.CodCliente = dr.Cells["DGVGCodCliente"].Value;
                gram.CodPunto = dr.Cells["DGVGCodPunto"].Value;
                gram.CodProducto = dr.Cells["DGVGCodProducto"].Value;
                gram.Cantidad = dr.Cells["DGVGGramaje"].Value;
                gram.UnidadMedida = dr.Cells["DGVGUnidadMedida"].Value;
                gram.FijarPesoRacion = dr.Cells["DGVGFijarPeso"].Value;
                grams.Add(gram);
            }
            new BD_Cliente().setGramajesCliente(grams);
        }
    }
}
