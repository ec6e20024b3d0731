using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace Util
{
    /// <summary>
    /// Consultas de lectura sobre la conexión compartida, que se recibe cerrada: el adaptador la abre y la cierra.
    /// </summary>
    public class S_ConsultasGenericas
    {
        /// <summary>
        /// Primera columna de cada fila del resultado.
        /// </summary>
        public ArrayList Consultas_1_Dimension(SqlConnection cn, string sentencia)
        {
            return new ArrayList(columna(Consultas_2_Dimensiones_DT(cn, sentencia)));
        }

        /// <summary>
        /// Primera columna de cada fila, precedida por la entrada "todos" (por ejemplo "Cualquier Sección").
        /// </summary>
        public List<string> Consultas_1_Dimension(SqlCommand comando, string todos)
        {
            List<string> lista = new List<string> { todos };
            lista.AddRange(columna(Consultas_2_Dimensiones_DT(comando)));
            return lista;
        }

        public DataTable Consultas_2_Dimensiones_DT(SqlConnection cn, string sentencia)
        {
            return Consultas_2_Dimensiones_DT(new SqlCommand(sentencia, cn));
        }

        public DataTable Consultas_2_Dimensiones_DT(SqlCommand comando)
        {
            DataTable tabla = new DataTable();
            using (SqlDataAdapter adaptador = new SqlDataAdapter(comando))
                adaptador.Fill(tabla);
            return tabla;
        }

        private static List<string> columna(DataTable tabla)
        {
            List<string> valores = new List<string>();
            foreach (DataRow rw in tabla.Rows)
                valores.Add(rw[0].ToString());
            return valores;
        }
    }
}
