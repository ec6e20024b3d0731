/*
 * Reads units of measure and their conversions, and converts quantities between units.
 * convertirUnidadMedida loads the conversion table into the static cache conv on first use and
 * reuses it afterwards. setUnidadMedida clears that cache after saving a conversion, so the next
 * conversion reloads from the database.
 */
using Util;

using System;
using System.Collections;
using System.Data;

namespace TalteTec
{
    public class BD_UnidadMedida
    {
        /// <summary>
        /// Shared by all callers. null means the conversions have not been loaded yet or must be
        /// reloaded.
        /// </summary>
        private static DataTable conv = null;

        public DataTable getUnidadesMedida()
        {
            return new S_ConsultasGenericas().Consultas_2_Dimensiones_DT(S_ConexionBD.getConexion(), "select unidad_medida as 'Unidad de Medida',descripcion as 'Descripción' from unidad_medida");
        }

        public DataTable getConversiones()
        {
            return new S_ConsultasGenericas().Consultas_2_Dimensiones_DT(S_ConexionBD.getConexion(), "select unidad_medida as 'Desde', uni_unidad_medida as 'Hasta',Operando,Factor from conversion");
        }

        /// <summary>
        /// Example: "2.5" is rewritten with the decimal separator returned by BD_Util and parsed as
        /// 2.5. A row for the pair with operando "*" and factor 1000 gives 2500, and "/" gives
        /// 0.0025. When the units are equal, when no row matches, or when the operand is neither,
        /// the parsed value is returned unchanged. If several rows match, the last one wins. Parse
        /// errors and division by zero become S_Excepcion.
        /// </summary>
        public static decimal convertirUnidadMedida(string cantidadOTamano, string desde, string hasta)
        {
            decimal res = 0;
            // This line is outside the try, so a null quantity throws directly and is not turned
            // into S_Excepcion.
            cantidadOTamano = cantidadOTamano.Replace(".", new BD_Util().getSeparadorDecimales());
            try
            {
                res = decimal.Parse(cantidadOTamano);
                if (!desde.Equals(hasta))
                {
                    if (conv == null)
                        conv = new S_ConsultasGenericas().Consultas_2_Dimensiones_DT(S_ConexionBD.getConexion(), "select unidad_medida as 'Desde', uni_unidad_medida as 'Hasta',Operando,Factor from conversion");
                    foreach (DataRow row in conv.Rows)
                        if (row["Desde"].ToString().Equals(desde) && row["Hasta"].ToString().Equals(hasta))
                        {
                            string operando = row["Operando"].ToString();
                            string factor = row["Factor"].ToString();
                            if (operando.Equals("*"))
                                res = (decimal.Parse(cantidadOTamano)) * (decimal.Parse(factor));
                            else if (operando.Equals("/"))
                                res = (decimal.Parse(cantidadOTamano)) / (decimal.Parse(factor));
                        }
                }
            }
            catch
            {
                throw new S_Excepcion("E", "No se puede convertir la cantidad de " + desde + " a " + hasta);
            }
            return res;
        }

        public ArrayList getListaUnidadesMedida()
        {
            return new S_ConsultasGenericas().Consultas_1_Dimension(S_ConexionBD.getConexion(), "select unidad_medida from unidad_medida order by unidad_medida");
        }


        /// <summary>
        /// opcion selects which procedure call runs: "Unidad Medida" saves a unit and its
        /// description, and "Conversion" saves a conversion from u1 to u2. Any other value runs
        /// nothing. Null properties are sent as empty text, or DBNull for the factor. Any failure
        /// becomes an S_Excepcion chosen by opcion, and the original error is not attached.
        /// </summary>
        public void setUnidadMedida(Obj_UnidadMedida u1, Obj_UnidadMedida u2, string opcion)
        {
            System.Data.SqlClient.SqlConnection conex = null;
            try
            {
                conex = S_ConexionBD.getConexion();
                conex.Open();
                if (opcion.Equals("Unidad Medida"))
                {
                    System.Data.SqlClient.SqlCommand comando = new System.Data.SqlClient.SqlCommand("exec dbo.setUnidadMedida @unidad,@descripcion,null,null,null,@opcion", conex);
                    comando.Parameters.AddWithValue("@unidad", (object)u1.Unidad_Medida ?? "");
                    comando.Parameters.AddWithValue("@descripcion", (object)u1.Descripcion ?? "");
                    comando.Parameters.AddWithValue("@opcion", opcion);
                    comando.ExecuteNonQuery();
                }
                else if (opcion.Equals("Conversion"))
                {
                    System.Data.SqlClient.SqlCommand comando = new System.Data.SqlClient.SqlCommand("exec dbo.setUnidadMedida @unidad,null,@hasta,@operando,@factor,@opcion", conex);
                    comando.Parameters.AddWithValue("@unidad", (object)u1.Unidad_Medida ?? "");
                    comando.Parameters.AddWithValue("@hasta", (object)u2.Unidad_Medida ?? "");
                    comando.Parameters.AddWithValue("@operando", (object)u2.Operando ?? "");
                    comando.Parameters.AddWithValue("@factor", (object)u2.Factor ?? DBNull.Value);
                    comando.Parameters.AddWithValue("@opcion", opcion);
                    comando.ExecuteNonQuery();
                    // Clearing the cache makes the next convertirUnidadMedida call reload the
                    // conversions, including the one just saved.
                    conv = null;
                }

            }
            catch
            {
                if (opcion.Equals("Unidad Medida"))
                    throw new S_Excepcion("E", "No se puede guardar la unidad de medida");
                else
                    throw new S_Excepcion("E", "No se puede guardar la conversión");
            }
            finally
            {
                if (conex != null)
                    conex.Close();
            }
        }

        /// <summary>
        /// Looks up the description of one unit. The quotes are doubled, and isnull returns 'Sin
        /// descripción' when no unit matches.
        /// </summary>
        public string getDescripcion(string unidad_medida)
        {
            if (unidad_medida != null) unidad_medida = unidad_medida.Replace("'", "''");
            return new S_ConsultasGenericas().Consultas_1_Dimension(S_ConexionBD.getConexion(), "select isnull((select descripcion from unidad_medida where unidad_medida='" + unidad_medida + "'),'Sin descripción')").ToArray().GetValue(0).ToString();
        }

    }
}
