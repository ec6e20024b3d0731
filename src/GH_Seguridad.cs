/*
 * Answers client permission checks from a permission table that the constructor loads once and
 * keeps for the object's life, so an existing instance does not see later changes. Each
 * setSeguridad overload scans every row for a matching client code and permission code, compared
 * as strings. Depending on the overload it then returns the result, adds tab pages, or hides,
 * removes or blanks a price column.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;

namespace TalteTec
{
    class GH_Seguridad
    {
        private DataTable permisosCliente;

        public GH_Seguridad()
        {
            BD_Cliente bd_cliente = new BD_Cliente();
            permisosCliente = bd_cliente.getPermisosCliente(null);
        }

        /// <summary>
        /// True if any row pairs this client with the code; the loop does not stop at the first
        /// match.
        /// </summary>
        internal bool setSeguridad(Obj_Cliente cl, string codPermiso)
        {
            bool tienePermisos = false;
            foreach (DataRow rw in this.permisosCliente.Rows)
            {
                if (rw["Código Cliente"].ToString().Equals(cl.CodCliente))
                    if (rw["Código Permiso"].ToString().Equals(codPermiso))
                        tienePermisos = true;
            }
            return tienePermisos;
        }

        /// <summary>
        /// Adds a page once for each matching row, in permission-row order, for codes 2, 3 and 6.
        /// Nothing here removes pages.
        /// </summary>
        internal void setSeguridad(TabControl tabControlPrincipal, TabPage historialPedidos, TabPage facturacion, TabPage configuracion, Obj_Cliente cl)
        {
            foreach (DataRow rw in this.permisosCliente.Rows)
            {
                if (rw["Código Cliente"].ToString().Equals(cl.CodCliente) && rw["Código Permiso"].ToString().Equals("2"))
                    tabControlPrincipal.TabPages.Add(historialPedidos);
                if (rw["Código Cliente"].ToString().Equals(cl.CodCliente) && rw["Código Permiso"].ToString().Equals("3"))
                    tabControlPrincipal.TabPages.Add(facturacion);
                if (rw["Código Cliente"].ToString().Equals(cl.CodCliente) && rw["Código Permiso"].ToString().Equals("6"))
                    tabControlPrincipal.TabPages.Add(configuracion);
            }
        }

        internal void setSeguridad(DataGridView productos, String nombreColumnaPrecio, Obj_Cliente cl, string codPermiso, Boolean eliminar)
        {
            bool tienePermisos = false;
            foreach (DataRow rw in this.permisosCliente.Rows)
            {
                if (rw["Código Cliente"].ToString().Equals(cl.CodCliente))
                    if (rw["Código Permiso"].ToString().Equals(codPermiso))
                        tienePermisos = true;
            }
            // The column is hidden first, so with eliminar false it stays in the grid but
            // invisible.
            productos.Columns[nombreColumnaPrecio].Visible = tienePermisos;

            if (!tienePermisos)
                if (eliminar)
                    productos.Columns.Remove(productos.Columns[nombreColumnaPrecio]);

        }

        internal bool setSeguridad(DataTable productos, String nombreColumnaPrecio, Obj_Cliente cl, string codPermiso, Boolean eliminar)
        {
            bool tienePermisos = false;
            foreach (DataRow rw in this.permisosCliente.Rows)
            {
                if (rw["Código Cliente"].ToString().Equals(cl.CodCliente))
                    if (rw["Código Permiso"].ToString().Equals(codPermiso))
                        tienePermisos = true;
            }
            

            // Without permission, eliminar drops the column entirely; otherwise every row's value
            // in it is set to DBNull and the column stays.
            if (!tienePermisos)
                if (eliminar)
                    productos.Columns.Remove(nombreColumnaPrecio);
                else
                    foreach (DataRow rw in productos.Rows)
                        rw[nombreColumnaPrecio] = DBNull.Value;

            return tienePermisos;
           
        }

    }
}
