using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace Util
{
    /// <summary>
    /// Búsquedas genéricas sobre las vistas de la base de datos.
    /// </summary>
    public static class ConsultaBD
    {
        public static DataTable GetTabla(SqlCommand comando)
        {
            return new S_ConsultasGenericas().Consultas_2_Dimensiones_DT(comando);
        }

        /// <summary>
        /// Todas las columnas de la vista. Con columna "Cualquiera" busca filtroValor dentro de cualquier columna;
        /// si no, la columna dada debe ser igual a filtroValor. filtroVigente es el nombre de la columna que debe valer 1,
        /// filtroAdicional se agrega tal cual y orderBy es la lista de orden sin la palabra "order by".
        /// </summary>
        public static DataTable BuscarCualquierColumna(string columna, string filtroValor, string filtroVigente, string filtroAdicional,
                                                       string orderBy, string vista, string columnaClave, bool primeros200, SqlConnection cn)
        {
            SqlCommand comando = new SqlCommand();
            comando.Connection = cn;
            string clave = nombre(columnaClave);
            string sentencia = " select " + (primeros200 ? " top 200 " : "") + " * from " + vista + " where " + clave + "=" + clave;

            if (filtroVigente != "")
                sentencia += " and " + filtroVigente + "=1";

            if (columna == "Cualquiera")
            {
                SqlCommand columnas = new SqlCommand("select column_name from information_schema.columns where table_name=@vista", cn);
                columnas.Parameters.AddWithValue("@vista", vista);
                List<string> condiciones = new List<string>();
                foreach (DataRow rw in new S_ConsultasGenericas().Consultas_2_Dimensiones_DT(columnas).Rows)
                    condiciones.Add(nombre(rw[0].ToString()) + " like @filtro");
                sentencia += " and (" + string.Join(" or ", condiciones) + ")";
                comando.Parameters.AddWithValue("@filtro", "%" + filtroValor + "%");
            }
            else
            {
                sentencia += " and " + nombre(columna) + " like @filtro";
                comando.Parameters.AddWithValue("@filtro", filtroValor);
            }

            sentencia += filtroAdicional ?? "";
            if (!string.IsNullOrEmpty(orderBy))
                sentencia += " order by " + orderBy;

            comando.CommandText = sentencia;
            return new S_ConsultasGenericas().Consultas_2_Dimensiones_DT(comando);
        }

        /// <summary>
        /// Nombre de columna entre corchetes, llegue con o sin ellos.
        /// </summary>
        private static string nombre(string columna)
        {
            return "[" + columna.Trim().TrimStart('[').TrimEnd(']').Replace("]", "]]") + "]";
        }
    }
}
