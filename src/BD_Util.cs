/*
 * Builds SQL text or SqlCommand objects for lookup lists, the audit log view, parameters,
 * permissions and unit conversions. It hands them to S_ConsultasGenericas or Util.ConsultaBD,
 * which return either an ArrayList of single values or a DataTable. Most queries are built by
 * string concatenation: caller values go through escaparTexto and caller-chosen column names
 * through escaparColumna before they are inserted. setPermiso instead uses typed parameters and
 * its own transaction. The class has no fields, and each method asks S_ConexionBD.getConexion()
 * for a connection, so no state carries over between calls.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using Util;

namespace TalteTec
{
    public class BD_Util
    {
        /// <summary>
        /// Doubles each single quote so the value stays inside a T-SQL '...' literal; for example,
        /// it's becomes it''s. Null is returned unchanged and concatenates as an empty string.
        /// </summary>
        private static string escaparTexto(string valor)
        {
            return valor == null ? valor : valor.Replace("'", "''");
        }

        /// <summary>
        /// Doubles each closing bracket so a column name stays inside [...]; for example, a]b
        /// becomes a]]b. Null passes through unchanged.
        /// </summary>
        private static string escaparColumna(string columna)
        {
            return columna == null ? columna : columna.Replace("]", "]]");
        }

        internal ArrayList getUnidadesMedida()
        {
            S_ConsultasGenericas sw = new S_ConsultasGenericas();
            return sw.Consultas_1_Dimension(S_ConexionBD.getConexion(), "select unidad_medida from unidad_medida");
        }

        public ArrayList getNombreColumnas(string nombreTabla)
        {
            S_ConsultasGenericas obj = new S_ConsultasGenericas();
            // Matches on table name only, across every schema the connection can see. There is no
            // order by, so names come back in whatever order the server returns them.
            return obj.Consultas_1_Dimension(S_ConexionBD.getConexion(), " SELECT column_name FROM information_schema.columns WHERE table_name = '"+escaparTexto(nombreTabla)+"'");
        }

        public ArrayList getCodigosRegiones()
        {
            S_ConsultasGenericas sw = new S_ConsultasGenericas();
            return sw.Consultas_1_Dimension(S_ConexionBD.getConexion(), "select cod_region from region order by cod_region");
        }

        /// <summary>
        /// cod_region must not be null, because Equals is called on it. An empty string lists every
        /// comuna in alphabetical order.
        /// </summary>
        public ArrayList getNombreComunas(string cod_region)
        {
            if (cod_region.Equals(""))
                return new S_ConsultasGenericas().Consultas_1_Dimension(S_ConexionBD.getConexion(), "execute as user='app_usuario' select comuna from Produccion.dbo.comuna order by comuna revert");
            else
                return new S_ConsultasGenericas().Consultas_1_Dimension(S_ConexionBD.getConexion(), "execute as user='app_usuario' select comuna from Produccion.dbo.comuna where cod_region='" + escaparTexto(cod_region) + "' order by comuna revert");
        }

        /// <summary>
        /// Each filtro_valorN must be non-null, and an empty one skips its filter. For example,
        /// filtro1 "Código" with filtro_valor1 "12" appends and [Código] like '%12%', which is a
        /// contains match.
        /// </summary>
        public DataTable getRegistro(string filtro1, string filtro_valor1, string filtro2, string filtro_valor2, string filtro3, string filtro_valor3, string seccion, string rango_fecha, string fecha_desde, string fecha_hasta)
        {
            String filtro = "";
            if (!filtro_valor1.Equals(""))
                filtro += " and [" + escaparColumna(filtro1) + "] like '%" + escaparTexto(filtro_valor1) + "%' ";
            if (!filtro_valor2.Equals(""))
                filtro += " and [" + escaparColumna(filtro2) + "] like '%" + escaparTexto(filtro_valor2) + "%' ";
            if (!filtro_valor3.Equals(""))
                filtro += " and [" + escaparColumna(filtro3) + "] like '%" + escaparTexto(filtro_valor3) + "%' ";

            // "Cualquier Sección" means no section filter. It is the same text that
            // getRegistroSecciones passes along with its list.
            if (!seccion.Equals("Cualquier Sección"))
                filtro += " and [Sección Afectada] like '%" + escaparTexto(seccion) + "%'";
            // rango_fecha names the date column to compare. between includes both ends, and the
            // bounds are sent as string literals for the server to convert.
            if (!rango_fecha.Equals(""))
                filtro += " and [" + escaparColumna(rango_fecha) + "] between '" + escaparTexto(fecha_desde) + "' and '" + escaparTexto(fecha_hasta) + "'";

            string cadena = "select  [Nombre Usuario], [Nombre Completo], [Fecha Registro], [Sección Afectada], [Acción Realizada], [Código], [Valor Antiguo], [Valor Nuevo] " +
                             "from dbo.getRegistro " +
                             "where [Nombre Usuario]=[Nombre Usuario]" + filtro +
                             " order by [Fecha Registro] desc";


            S_ConsultasGenericas sw = new S_ConsultasGenericas();
            return sw.Consultas_2_Dimensiones_DT(S_ConexionBD.getConexion(), cadena);
        }

        /// <summary>
        /// filtro_valor must not be null. A non-empty value is searched as a substring in every
        /// listed column except Código. Dates are converted with style 105 (dd-mm-yyyy), so 05-03
        /// matches records dated 5 March of any year.
        /// </summary>
        public DataTable getRegistro(String filtro_valor)
        {
            filtro_valor = escaparTexto(filtro_valor);
            if (!filtro_valor.Equals(""))
                filtro_valor = " where ( [Nombre Usuario] like '%" + filtro_valor + "%' or [Nombre Completo] like '%" + filtro_valor + "%' or " +
                                        "convert(varchar,[Fecha Registro],105) like '%" + filtro_valor + "%' or [Sección Afectada] like '%" + filtro_valor + "%' or " +
                                         "[Acción Realizada] like '%" + filtro_valor + "%' or [Valor Antiguo] like '%" + filtro_valor + "%' or [Valor Nuevo] like '%" + filtro_valor + "%' )";
            string cadena = "select  [Nombre Usuario], [Nombre Completo], [Fecha Registro], [Sección Afectada], [Acción Realizada], [Código], [Valor Antiguo], [Valor Nuevo] " +
                             "from dbo.getRegistro " + filtro_valor +
                             " order by [Fecha Registro] desc";
            S_ConsultasGenericas sw = new S_ConsultasGenericas();
            return sw.Consultas_2_Dimensiones_DT(S_ConexionBD.getConexion(), cadena);
        }

        public List<string> getRegistroSecciones()
        {
            List<String> secciones = null;
            try
            {
                SqlCommand comando = new SqlCommand();
                comando.Connection = S_ConexionBD.getConexion();
                // Grouping returns one row per distinct SECCION.
                comando.CommandText = "select SECCION from REGISTRO group by SECCION";
                
                // Any failure while building or running the query is replaced by an S_Excepcion
                // with a fixed message, so the original error is not passed on.
                secciones = new S_ConsultasGenericas().Consultas_1_Dimension(comando, "Cualquier Sección");
            }
            catch
            {
                throw new S_Excepcion("E", "No se puede obtener el listado con secciones");
            }
            return secciones;
        }

        internal DataTable getParametros(String filtroValor, String columna,String filtroAdicional)
        {
            filtroValor = escaparTexto(filtroValor);
            // With "Cualquiera", the value is searched as a substring in all six value columns.
            // Any other column name uses like with no added wildcards, so "10" matches only the
            // exact text unless the caller includes % or _.
            if(columna.Equals("Cualquiera"))
                filtroValor = " and ([Código Parámetro] like '%" + filtroValor + "%' or Parámetro like '%" + filtroValor + "%' or [Valor Numérico] " + 
                                      "like '%" + filtroValor + "%' or [Valor Texto] like '%" + filtroValor + "%' or [Valor Fecha] like '%" + 
                                                   filtroValor + "%' or [Valor Lógico] like '%" + filtroValor + "%')";
            else
                filtroValor = " and [" + escaparColumna(columna) + "] like '" + filtroValor + "'";

            // filtroAdicional is appended verbatim after the filters, so it can carry further
            // conditions or an order by. Null becomes empty.
            if (filtroAdicional == null)
                filtroAdicional = "";

            S_ConsultasGenericas swg = new S_ConsultasGenericas();
            return swg.Consultas_2_Dimensiones_DT(S_ConexionBD.getConexion(), " select [Código Parámetro], Parámetro, [Valor Numérico], [Valor Texto], [Valor Fecha], [Valor Lógico]  "+ 
                                                                              "from getParametros where [Código Parámetro]=[Código Parámetro] "+ 
                                                                              filtroValor + filtroAdicional);
        }

        internal string getSeparadorDecimales()
        {
            // Reads the separator of the current thread's culture, for example "." under en-US and
            // "," under a culture that writes decimals with a comma.
            return System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;
        }

        internal DataTable getPermisos()
        {
            SqlCommand comando=new SqlCommand();
            comando.Connection=S_ConexionBD.getConexion();
            comando.CommandText="select COD_PERMISO, PERMISO, VIGENTE from PERMISOS order by PERMISO";
            S_ConsultasGenericas swg = new S_ConsultasGenericas();
            return swg.Consultas_2_Dimensiones_DT(comando);
        }

        /// <summary>
        /// Runs dbo.setPermisos for the client code, permission and opcion inside one transaction.
        /// opcion is sent as its enum member name via ToString.
        /// </summary>
        internal void setPermiso(Obj_Cliente cl, Obj_Util p, Listados.Opciones opcion)
        {
            SqlConnection cnn = null;
            SqlTransaction tran = null;
            try
            {
                cnn = S_ConexionBD.getConexion();
                cnn.Open();
                tran = cnn.BeginTransaction();
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = cnn;
                cmd.Transaction = tran;
                cmd.CommandText = " exec dbo.setPermisos @codCL,@permiso,@opcion";
                cmd.Parameters.Add("@codCL",SqlDbType.Decimal);
                cmd.Parameters.Add("@permiso",SqlDbType.VarChar);
                cmd.Parameters.Add("@opcion", SqlDbType.VarChar);
                cmd.Parameters["@codCL"].Value=cl.CodCliente;
                cmd.Parameters["@permiso"].Value = p.Permiso;
                cmd.Parameters["@opcion"].Value = opcion.ToString();
                cmd.ExecuteNonQuery();
                tran.Commit();
            }
            catch (SqlException sqlE)
            {
                // tran is still null if Open or BeginTransaction failed, so Rollback can throw.
                // That failure and any other rollback failure are swallowed, so the mapped
                // S_Excepcion is what reaches the caller.
                try
                {
                    tran.Rollback();
                }
                catch{ }

                Console.WriteLine(sqlE.Message);

                //numero de violacion de constraint clave primaria o unique
                if (sqlE.Number==2627)
                    throw new S_Excepcion("E", "El permiso ya existe!");
                else
                    throw new S_Excepcion("E", "Error al guardar el permiso");
            }
            catch (Exception e)
            {
                try
                {
                    tran.Rollback();
                }
                catch { }

                Console.WriteLine(e.Message);
                throw new S_Excepcion("E", "Error al guardar el permiso");
            }
            finally
            {
                // Runs on success and failure alike, closing the connection after the exception to
                // rethrow has already been created.
                if (cnn != null)
                    cnn.Close();
            }
        }

        internal DataTable getConversiones()
        {
            // Renames the two unit columns to Desde and Hasta. Operando and Factor are returned as
            // stored.
            SqlCommand comando = new SqlCommand("select unidad_medida as 'Desde', uni_unidad_medida as 'Hasta'," +
                                                "Operando,Factor from conversion", S_ConexionBD.getConexion());
            return Util.ConsultaBD.GetTabla(comando);
        }
    }
}
