/*
 * Opens read-only detail windows for an insumo, a dispatch guide, a client, an order and a recipe.
 * Each method loads a header DataTable and one or two lists through the BD_ classes, then binds
 * the lists to new DataGridViews and hides key columns. Everything is passed to a new G_Detalle,
 * which is shown with Show(f). Any failure, including a lookup that returns no rows so Rows[0]
 * throws, is replaced by an S_Excepcion with the same fixed message. The form itself serves as the
 * parent of the grids while they are bound.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using Util;

namespace TalteTec
{
    public class GH_Detalle : Form
    {
        private System.ComponentModel.IContainer components = null;

        public GH_Detalle()
        {
        }

        private void setDataGridOptions(DataGridView dgv)
        {
            this.Controls.Add(dgv);
            dgv.AutoGenerateColumns = true;
            dgv.AllowUserToAddRows = false;
            dgv.ReadOnly = true;
            dgv.StandardTab = true;
            dgv.RowHeadersWidth = 15;
        }
        /// <summary>
        /// Método que despliega el detalle del insumo.
        /// </summary>
        /// <param name="f">Formulario padre.</param>
        /// <param name="p">Producto</param>
        internal void detalleInsumo(Form f, Obj_Producto p)
        {
            try
            {
                // Rows[0] of this table is read further down, so an insumo with no match ends in
                // the catch below.
                DataTable detalleInsumo = new BD_Producto().getProductoInsumo(p.CodInsumo.ToString(), "Código Insumo", false, "", true);

                DataGridView ficha = new DataGridView();
                setDataGridOptions(ficha);
                ficha.DataSource = new BD_Producto().getDetalleTecnico(p.CodInsumo.ToString(), "Código Insumo", " order by Descripción", false);
                // Each list is filtered by this insumo's code, so that code column repeats on
                // every row and is hidden.
                ficha.Columns["Código Insumo"].Visible = false;

                DataGridView historial = new DataGridView();
                setDataGridOptions(historial);
                historial.DataSource = new BD_Producto().getPrecioInsumo(p.CodInsumo.ToString(), "Código Insumo", " order by [Fecha Desde] desc", false);
                historial.Columns["Código Insumo"].Visible = false;

                new G_Detalle(detalleInsumo, "Detalle Insumo", detalleInsumo.Rows[0]["Insumo"].ToString(), ficha, "Ficha Técnica", true,
                              historial, "Historial de Precios", true,0).Show(f);
               
            }
            catch
            {
                throw new S_Excepcion("E", "No se puede iniciar la ventana de detalles");
            }
        }

        internal void detalleGuia(Form f, Obj_GuiaDespacho g)
        {
            try
            {
                DataTable detalleGuia = new BD_GuiaDespacho().getGuiaDespacho(g.CodGuia.ToString(), "Código Guía", false, "", false);

                DataGridView productosGuia = new DataGridView();
                setDataGridOptions(productosGuia);
                productosGuia.DataSource = new BD_GuiaDespacho().getDetalleGuia(g);
                // The guide code is the same on every product line, so its column is hidden.
                productosGuia.Columns["Código Guía"].Visible = false;
                

                new G_Detalle(detalleGuia, "Detalle guía de despacho", "Guía de despacho a " + detalleGuia.Rows[0]["Razón Social"].ToString(), productosGuia, "Detalle de Productos",false,null,null,false,0).Show(f);

            }
            catch { throw new S_Excepcion("E", "No se puede iniciar la ventana de detalles"); }
        }

        internal void detalleCliente(Form f, Obj_Cliente c)
        {
            try
            {
                DataTable detalleCliente = new BD_Cliente().getClientes(c.CodCliente.ToString(), "Código Cliente", false, "");

                DataGridView puntos = new DataGridView();
                setDataGridOptions(puntos);
                // The list holds only this client's points, so the point code and the three client
                // columns are hidden.
                puntos.DataSource = new BD_Cliente().getPuntosConsumo(c.CodCliente.ToString(), "Código Cliente", true, "");
                puntos.Columns["Código Punto"].Visible = false;
                puntos.Columns["Código Cliente"].Visible = false;
                puntos.Columns["Cliente"].Visible = false;
                puntos.Columns["Razón Social Cliente"].Visible = false;

                new G_Detalle(detalleCliente, "Detalle del cliente", detalleCliente.Rows[0]["Nombre Fantasía"].ToString(), puntos, "Puntos de Consumo",
                              false, null, "", false,0).Show(f);

            }
            catch { throw new S_Excepcion("E", "No se puede iniciar la ventana de detalles"); }
        }

        internal void detallePedido(Form f, Obj_Pedido p)
        {
            try
            {
                // One query result feeds both parts: the grid shows every row, and the header
                // keeps only the first.
                DataTable detallePedido = new BD_Pedido().getPedidosSP(p.CodPedido.ToString(), "Código Pedido", false, "", false);

                DataGridView productosPedido = new DataGridView();
                setDataGridOptions(productosPedido);
                // The copy is taken before the removals below, so the grid keeps every column and
                // every row.
                productosPedido.DataSource = detallePedido.Copy();

                // Product-line columns are dropped so that the header table keeps only order-level
                // fields.
                detallePedido.Columns.Remove("Código Producto");
                detallePedido.Columns.Remove("Código Formato");
                detallePedido.Columns.Remove("Producto");
                detallePedido.Columns.Remove("Formato");
                detallePedido.Columns.Remove("Tamaño");
                detallePedido.Columns.Remove("Unidad Medida");
                detallePedido.Columns.Remove("Peso Bruto");
                detallePedido.Columns.Remove("Cantidad");
                detallePedido.Columns.Remove("Fecha Consumo");
                detallePedido.Columns.Remove("Fecha Despacho");
                detallePedido.Columns.Remove("Fecha Est. Producción");
                detallePedido.Columns.Remove("Código Cliente");
                detallePedido.Columns.Remove("Nombre Fantasía Cliente");
                detallePedido.Columns.Remove("Rut");
                detallePedido.Columns.Remove("Código Punto");
                detallePedido.Columns.Remove("Precio Lista");
                detallePedido.Columns.Remove("Impuesto");
                detallePedido.Columns.Remove("Vigente");
                // Rows to drop are collected first and removed afterward, because removing from
                // Rows during foreach throws. Only the row at index 0 stays as the header.
                List<DataRow> filas = new List<DataRow>();
                foreach (DataRow dr in detallePedido.Rows)
                {
                    if (detallePedido.Rows.IndexOf(dr) != 0)
                        filas.Add(dr);
                }
                foreach (DataRow dr in filas)
                    detallePedido.Rows.Remove(dr);

                productosPedido.Columns["Código Pedido"].Visible = false;
                productosPedido.Columns["Semana"].Visible         = false;
                productosPedido.Columns["Año"].Visible            = false;
                productosPedido.Columns["Código Producto"].Visible = false;
                productosPedido.Columns["Código Formato"].Visible = false;
                productosPedido.Columns["Peso Bruto"].Visible = false;
                productosPedido.Columns["Código Cliente"].Visible = false;
                productosPedido.Columns["Razón Social Cliente"].Visible = false;
                productosPedido.Columns["Nombre Fantasía Cliente"].Visible = false;
                productosPedido.Columns["Rut"].Visible = false;
                productosPedido.Columns["Código Punto"].Visible = false;
                productosPedido.Columns["Punto Consumo"].Visible = false; 
                productosPedido.Columns["Vigente"].Visible = false;
                productosPedido.Columns["Precio Lista"].Visible = false; 
                productosPedido.Columns["Impuesto"].Visible = false;
                // Puts product, format, size, unit, quantity and the three dates first, in that
                // order, and shows the dates as day-month-year.
                productosPedido.Columns["Producto"].DisplayIndex = 0;
                productosPedido.Columns["Formato"].DisplayIndex = 1;
                productosPedido.Columns["Tamaño"].DisplayIndex = 2;
                productosPedido.Columns["Unidad Medida"].DisplayIndex = 3;
                productosPedido.Columns["Cantidad"].DisplayIndex = 4;
                productosPedido.Columns["Fecha Consumo"].DisplayIndex = 5;
                productosPedido.Columns["Fecha Despacho"].DisplayIndex = 6;
                productosPedido.Columns["Fecha Est. Producción"].DisplayIndex = 7;
                productosPedido.Columns["Fecha Consumo"].DefaultCellStyle.Format="dd-MM-yyyy";
                productosPedido.Columns["Fecha Despacho"].DefaultCellStyle.Format = "dd-MM-yyyy";
                productosPedido.Columns["Fecha Est. Producción"].DefaultCellStyle.Format = "dd-MM-yyyy";

                // The subtitle reads Razón Social Cliente and Semana from the single header row.
                // Those columns were not removed above, so they are still present.
                new G_Detalle(detallePedido, "Detalle del pedido en sistema producción", "Pedido " + detallePedido.Rows[0]["Razón Social Cliente"].ToString() + " para la semana " + detallePedido.Rows[0]["Semana"].ToString(), productosPedido, "Detalle de productos",
                              false, null, null, false,0).Show(f);

            }
            catch { throw new S_Excepcion("E", "No se puede iniciar la ventana de detalles"); }
        }


        internal void detalleReceta(Form f, Obj_Producto p, Obj_Cliente cl, GH_Seguridad ghs)
        {
            try
            {
                DataTable detalleProducto = new BD_Producto().getProductoTerminado(p.CodProducto.ToString(), "Código Producto", true, String.Empty, String.Empty, false);
                // Cost columns are removed from the header table before it is shown.
                detalleProducto.Columns.Remove("Costo Producto");
                detalleProducto.Columns.Remove("Fecha Costo");

                DataGridView dgvReceta = new DataGridView();
                setDataGridOptions(dgvReceta);
                dgvReceta.DataSource = new BD_Producto().getReceta(p.CodProducto.ToString(), "Código Producto", String.Empty, false);
                // The product code is removed outright because every recipe row belongs to the
                // same product.
                dgvReceta.Columns.Remove("Código Producto");
                // Cantidad and Unidad Medida start hidden and are then each handed to
                // ghs.setSeguridad together with the client cl.
                dgvReceta.Columns["Cantidad"].Visible = false;
                dgvReceta.Columns["Unidad Medida"].Visible = false;
                ghs.setSeguridad(dgvReceta,"Cantidad",cl,"8",true);
                ghs.setSeguridad(dgvReceta, "Unidad Medida", cl, "8", true);

                new G_Detalle(detalleProducto, "Receta", detalleProducto.Rows[0]["Descripción"].ToString(), dgvReceta, "Receta", false, null, "", false,0).Show(f);

            }
            catch { throw new S_Excepcion("E", "No se puede iniciar la ventana de detalles"); }
        }

        protected override void Dispose(bool disposing)
        {
            // components is only created in InitializeComponent, so it is disposed only when that
            // method has run.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "PG_Detalle";
        }

    }
}
