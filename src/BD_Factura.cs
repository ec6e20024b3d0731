/*
 * Reads invoices, invoice lines and invoice print data into DataTables from views in the
 * Produccion database. Every query is wrapped in "execute as user='usuario_reportes'" and
 * "revert", so the select runs under that database user's permissions and the session then returns
 * to the caller's context. getFactura builds its filter the same way as the client searches and
 * can cap the result with top 200. The two detail methods filter by one invoice code.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Util;


namespace TalteTec
{
    class BD_Factura
    {
        /// <summary>
        /// Searches getFactura. vigente adds " and Vigente=1", primeros200 puts " top 200 " right
        /// after select, and the search value is matched either across the invoice columns or in
        /// one named column. Fragments follow the base WHERE in the order vigencia, search,
        /// filtroAdicional, and revert is appended last, so filtroAdicional sits inside the
        /// impersonated statement.
        /// </summary>
        internal DataTable getFactura(String filtroValor, String columna, Boolean vigente, String filtroAdicional, Boolean primeros200)
        {
            String filtroVigencia = "";

            if (vigente) 
                filtroVigencia = " and Vigente=1";
            
            if (filtroAdicional == null) 
                filtroAdicional = "";

            String primero200 = "";

            // Unless filtroAdicional supplies an order by, the query does not define which 200
            // rows top returns.
            if (primeros200) 
                primero200 = " top 200 ";

            String valorBuscado = filtroValor ?? "";
            if (columna.Equals("Cualquiera"))
            {
                valorBuscado = "%" + filtroValor + "%";
                // Amount and date columns such as Neto or [Fecha Factura] are converted to text by
                // SQL Server for LIKE, so a search for "15" can hit an amount or a date as well as
                // a code. Giro, the billing address and comuna, and Teléfono are returned but not
                // searched.
                filtroValor = " and ([Código Factura] like @filtro or "
                +"[Número Factura] like @filtro or "
                +"Electrónica like @filtro or "
                +" [Fecha Factura] like @filtro or "
                +" Exenta like @filtro or "
                +" [Condiciones Venta] like @filtro or "
                +" [Orden Compra] like @filtro or "
                + " [Código Cliente] like @filtro or "
                +" Cliente like @filtro or "
                +" [Rut Cliente] like @filtro or "
                +" Neto like @filtro or "
                +" Iva like @filtro or "
                +" [Otros Impuestos] like @filtro or "
                +" [Otros Impuestos Recuperables] like @filtro or "
                +" Total like @filtro or "
                +" [Fecha Impresión] like @filtro or "
                +" Observación like @filtro or "
                +" Vigente like @filtro)";
            }
            else
            {
                filtroValor = " and [" + columna.Replace("]", "]]") + "] like @filtro";
            }

            SqlCommand cmd = new SqlCommand();
            cmd.Connection = S_ConexionBD.getConexion();
            // The three-part name Produccion.dbo.getFactura reads that database whatever the
            // connection's default database is. The leading space in each fragment keeps keywords
            // apart when the strings are joined.
            cmd.CommandText = " execute as user='usuario_reportes'  select " + primero200
                                      + " [Código Factura], "
                                      + " [Número Factura], "
                                      + " Electrónica, "
                                      + " [Fecha Factura], "
                                      + " Exenta, "
                                      + " [Condiciones Venta], "
                                      + " [Orden Compra], "
                                      + " [Código Cliente], "
                                      + " Cliente, "
                                      + " [Rut Cliente], "
                                      + " Giro, "
                                      + " [Dirección Facturación], "
                                      + " [Comuna Facturación], "
                                      + " [Teléfono], "
                                      + " Neto, "
                                      + " Iva, "
                                      + " [Otros Impuestos], "
                                      + " [Otros Impuestos Recuperables], "
                                      + " Total, "
                                      + " [Fecha Impresión], "
                                      + " Observación, "
                                      + " Vigente "
                                      + " from Produccion.dbo.getFactura where [Código Factura]=[Código Factura] "
                                      + filtroVigencia + filtroValor + filtroAdicional + " revert ";
            cmd.Parameters.AddWithValue("@filtro", valorBuscado);

            return new S_ConsultasGenericas().Consultas_2_Dimensiones_DT(cmd);
        }

        /// <summary>
        /// Returns the lines of one invoice (guide code, description, quantity and net price) for
        /// codFactura.CodFactura, under the same execute as and revert wrapping.
        /// </summary>
        internal DataTable getDetalleFactura(Obj_Factura codFactura)
        {
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = S_ConexionBD.getConexion();
            cmd.CommandText = " execute as user='usuario_reportes'  select "
                                      + " [Código Factura], "
                                      + " [Código Guía], "
                                      + " Descripción, "
                                      + " Cantidad, "
                                      + " [Precio Neto] "
                                      + " from Produccion.dbo.getDetalleFactura where [Código Factura]=@codFactura"
                                      + " revert ";
            cmd.Parameters.AddWithValue("@codFactura", codFactura.CodFactura);

            return new S_ConsultasGenericas().Consultas_2_Dimensiones_DT(cmd);
        }

        /// <summary>
        /// Returns print data for invoice f.CodFactura from getFacturaImprime, with header, client
        /// and line columns side by side in each returned row.
        /// </summary>
        internal DataTable getFacturaImprime(Obj_Factura f)
        {
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = S_ConexionBD.getConexion();
            cmd.CommandText = " execute as user='usuario_reportes'  select "
                                      + " [Código Factura], "
                                      + " [Número Factura], "
                                      + " [Electrónica], "
                                      + " [Fecha Factura], "
                                      + " [Neto], "
                                      + " [Iva], "
                                      + " [Otros Impuestos], "
                                      + " [Otros Impuestos Recuperables], "
                                      + " [Total], "
                                      + " [Exenta], "
                                      + " [Fecha Impresión], "
                                      + " [Observación], "
                                      + " [Condiciones Venta], "
                                      + " [Orden Compra], "
                                      + " [Vigente], "
                                      + " [Código Cliente], "
                                      + " [Razón Social], "
                                      + " [Giro], "
                                      + " [Nombre Cliente], "
                                      + " [Rut], "
                                      + " [Dirección Facturación], "
                                      + " [Comuna Facturación], "
                                      + " [Teléfono], "
                                      + " [Email], "
                                      + " [Código Guía], "
                                      + " [Cantidad], "
                                      + " [Descripción], "
                                      + " [Precio Neto], "
                                      + " [Total Unitario] "
                                      + " from Produccion.dbo.getFacturaImprime where [Código Factura] = @codFactura"
                                      + " revert ";
            cmd.Parameters.AddWithValue("@codFactura", f.CodFactura);

            return new S_ConsultasGenericas().Consultas_2_Dimensiones_DT(cmd);
        }
    }
}
