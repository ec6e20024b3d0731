/*
 * Reads dispatch guides, guide lines and devoluciones into DataTables. getGuiaDespacho and
 * getDetalleGuia run inside execute as user='usuario_reportes' ... revert against Produccion.dbo
 * views, while getDevoluciones reads dbo.getDevoluciones under the caller's own context. The two
 * search methods share the search-value pattern of the other data classes: a LIKE across a fixed
 * column list for "Cualquiera", or on one bracketed column otherwise, plus an optional top 200.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Util;

namespace TalteTec
{
    class BD_GuiaDespacho
    {
        /// <summary>
        /// Searches getGuiaDespacho. Conditions follow the base WHERE in the order vigencia,
        /// search, filtroAdicional, with revert appended after them, so filtroAdicional may carry
        /// an order by but stays inside the impersonated statement.
        /// </summary>
        internal DataTable getGuiaDespacho(String filtroValor, String columna, Boolean vigente, String filtroAdicional, Boolean primero200)
        {
            String filtroVigencia = "";
            if (vigente) filtroVigencia = " and Vigente=1";

            if (filtroAdicional == null) filtroAdicional = "";

            String primero20 = "";
            // Without an order by in filtroAdicional, top 200 returns a subset of the matching
            // guides that the query does not define.
            if (primero200) primero20 = " top 200 ";

            String valorBuscado = filtroValor ?? "";
            if (columna.Equals("Cualquiera"))
            {
                valorBuscado = "%" + filtroValor + "%";
                // Covers every returned column except [Código Pedido], which can still be searched
                // by naming it in columna. Amounts and dates are converted to text for LIKE, so
                // "%10%" matches a total of 1100 as well as guide number 10.
                filtroValor = " and ([Código Guía] like @filtro or "
                +" [Código Cliente] like @filtro or "
                +" [Razón Social] like @filtro or "
                +" Rut like @filtro or "
                +" [Código Punto] like @filtro or "
                +" [Punto Consumo] like @filtro or "
                +" [Código Factura] like @filtro or "
                +" [Número Guía] like @filtro or "
                +" Eléctronica like @filtro or "
                +" [Fecha Guía] like @filtro or "
                +" [Dirección Despacho] like @filtro or "
                +" [Comuna Despacho] like @filtro or "
                +" Neto like @filtro or "
                +" Iva like @filtro or "
                +" Impuesto like @filtro or "
                +" Total like @filtro or "
                +" [Tipo Guía] like @filtro or "
                +" [Fecha Impresión] like @filtro or "
                +" Observación like @filtro or "
                +" Chofer like @filtro or "
                +" [Rut Chofer] like @filtro or "
                +" Patente like @filtro or "
                +" [Patente Acoplado] like @filtro or "
                +" Traspaso like @filtro or "
                +" Vigente like @filtro)";
            }
            else
            {
                filtroValor = " and [" + columna.Replace("]", "]]") + "] like @filtro";
            }

            SqlCommand cmd = new SqlCommand();
            cmd.Connection = S_ConexionBD.getConexion();
            // The select and the search list both spell Eléctronica this way, and both must match
            // the view's column name.
            cmd.CommandText = " execute as user='usuario_reportes' "
                                      + " select " + primero20
                                      + "[Código Guía], "
                                      + " [Código Cliente],"
                                      + "[Razón Social], "
                                      + "Rut, "
                                      + "[Código Punto], "
                                      + "[Punto Consumo], "
                                      + "[Código Pedido], "
                                      + "[Código Factura], "
                                      + "[Número Guía], "
                                      + "Eléctronica, "
                                      + "[Fecha Guía], "
                                      + "[Dirección Despacho], "
                                      + "[Comuna Despacho], "
                                      + "Neto, "
                                      + "Iva, "
                                      + "Impuesto, "
                                      + "Total, "
                                      + "[Tipo Guía], "
                                      + "[Fecha Impresión], "
                                      + "Observación, "
                                      + "Chofer, "
                                      + "[Rut Chofer], "
                                      + "Patente, "
                                      + "[Patente Acoplado], "
                                      + "Traspaso, "
                                      + "Vigente "
                                      + "from Produccion.dbo.getGuiaDespacho where [Código Guía]=[Código Guía] " 
                                      + filtroVigencia + filtroValor + filtroAdicional + " revert ";
            cmd.Parameters.AddWithValue("@filtro", valorBuscado);

            return new S_ConsultasGenericas().Consultas_2_Dimensiones_DT(cmd);
        }

        /// <summary>
        /// Returns the lines of guide codG.CodGuia from getDetalleGuia: format, quantity,
        /// description, size, unit, prices, tax and gross weight.
        /// </summary>
        internal DataTable getDetalleGuia(Obj_GuiaDespacho codG)
        {
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = S_ConexionBD.getConexion();
            cmd.CommandText = " execute as user='usuario_reportes' "
                                      + " select "
                                      + "[Código Guía], "
                                      + "[Código Formato], "
                                      + "Cantidad, "
                                      + "Descripción, "
                                      + "[Tamaño], "
                                      + "[Unidad Medida], "
                                      + "[Precio Unitario], "
                                      + "[Precio Total], "
                                      + "[Impuesto], "
                                      + "[Valor Impuesto], "
                                      + "[Precio Lista], "
                                      + "[Peso Bruto] "
                                      + "from Produccion.dbo.getDetalleGuia where [Código Guía]=@codGuia" + " revert ";
            cmd.Parameters.AddWithValue("@codGuia", codG.CodGuia);

            return new S_ConsultasGenericas().Consultas_2_Dimensiones_DT(cmd);
        }

        /// <summary>
        /// Searches dbo.getDevoluciones without impersonation and without a vigencia flag. Unlike
        /// the other searches, filtroAdicional is appended before the search fragment. It must
        /// therefore be a condition beginning with and: an order by there would be followed by the
        /// search's "and" and the statement would not parse.
        /// </summary>
        internal DataTable getDevoluciones(String filtroValor, String columna, String filtroAdicional, Boolean primeros200)
        {
            if (filtroAdicional == null) filtroAdicional = "";

            String primeros20 = "";
            if (primeros200) primeros20 = " top 200 ";

            String valorBuscado = filtroValor ?? "";
            if (columna.Equals("Cualquiera"))
            {
                valorBuscado = "%" + filtroValor + "%";
                filtroValor = " and ( [Código Devolución] like @filtro or "
                +"[Código Guía] like @filtro or "
                +"[Código Guía Rechazada] like @filtro or "
                +"[Número Guía Rechazada] like @filtro or "
                +"[Tipo Guía] like @filtro or "
                +"Fecha like @filtro or "
                +"Motivo like @filtro or "
                +"[Código Cliente] like @filtro or "
                +"[Código Punto] like @filtro  )";
            }
            else
            {
                filtroValor = " and [" + columna.Replace("]", "]]") + "] like @filtro";
            }

            SqlCommand cmd = new SqlCommand();
            cmd.Connection = S_ConexionBD.getConexion();
            // With columna "Cualquiera" and value "7", the WHERE becomes [Código
            // Devolución]=[Código Devolución], then filtroAdicional, then and ( ... like @filtro
            // ... ), with @filtro set to "%7%".
            cmd.CommandText = " select " + primeros20
                                       + "[Código Devolución], "
                                       + "[Código Guía], "
                                       + "[Código Guía Rechazada], "
                                       + "[Número Guía Rechazada], "
                                       + "[Tipo Guía], "
                                       + "Fecha, "
                                       + "Motivo, "
                                       + "[Código Cliente], "
                                       + "[Código Punto] " 
                                       + " from dbo.getDevoluciones where [Código Devolución]=[Código Devolución]"
                                       + filtroAdicional + filtroValor;
            cmd.Parameters.AddWithValue("@filtro", valorBuscado);

            return new S_ConsultasGenericas().Consultas_2_Dimensiones_DT(cmd);
        }
    }
}
