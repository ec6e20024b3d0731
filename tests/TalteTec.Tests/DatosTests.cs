/*
 * Runs the data-layer classes and S_ConexionBD directly against the sample database and compares
 * what they return with known sample values. Each test first calls BaseDatos.Conectar. Results are
 * compared as string arrays built by Col and Lista, so tests do not depend on column types unless
 * they check a typed value on purpose. The one test that writes inserts the unit "tz" and deletes
 * it with raw SQL in a finally block, so later runs see the same counts. The connection-string
 * test replaces the shared connection and restores the default one in its own finally block.
 */
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Util;
using Xunit;

namespace TalteTec.Tests
{
    /// <summary>
    /// Llamadas de la capa de datos que ninguna pantalla alcanza (trabajos 16 a 19), contra los datos
    /// de ejemplo de db/90_datos.sql.
    /// </summary>
    public class DatosTests
    {
        // Trabajo 16: unidades de medida y conversiones

        [Fact]
        public void UnidadesMedida_listasYDescripciones()
        {
            // The BD_ classes below are used only after this call; the connection-string test at
            // the end calls it again to restore the default connection for the tests that follow
            // it.
            BaseDatos.Conectar();
            BD_UnidadMedida bd = new BD_UnidadMedida();
            // Expected units in sorted order. The DataTable column and the BD_Util list are sorted
            // before comparing, but getListaUnidadesMedida is compared as returned, so it must
            // already come back in this order.
            string[] todas = { "cc", "g", "kg", "lt", "ml", "un" };

            DataTable unidades = bd.getUnidadesMedida();
            Assert.Equal(todas, Col(unidades, "Unidad de Medida").OrderBy(u => u));
            // The column name contains spaces, so DataTable.Select needs it in brackets.
            Assert.Equal("Kilogramo", unidades.Select("[Unidad de Medida]='kg'")[0]["Descripción"]);
            Assert.Equal(todas, Lista(bd.getListaUnidadesMedida()));
            Assert.Equal(todas, Lista(new BD_Util().getUnidadesMedida()).OrderBy(u => u));

            Assert.Equal("Kilogramo", bd.getDescripcion("kg"));
            // A unit whose description is NULL and a unit that does not exist return the same
            // fallback text instead of null or an exception.
            Assert.Equal("Sin descripción", bd.getDescripcion("cc"));   // descripción NULL
            // The single quote in the unit checks that the lookup still returns the fallback when
            // the value contains a quote.
            Assert.Equal("Sin descripción", bd.getDescripcion("x'y"));  // unidad que no existe
        }

        [Fact]
        public void Conversiones_seLeenYConviertenEnAmbosSentidos()
        {
            BaseDatos.Conectar();
            DataTable conv = new BD_UnidadMedida().getConversiones();
            DataTable convUtil = new BD_Util().getConversiones();
            // Both classes read the same ten sample conversions.
            Assert.Equal(10, conv.Rows.Count);
            Assert.Equal(10, convUtil.Rows.Count);
            DataRow kgG = convUtil.Select("Desde='kg' and Hasta='g'")[0];
            Assert.Equal("*", kgG["Operando"]);
            // Factor compares equal to 1000m only if the column holds a decimal, not a string or
            // double.
            Assert.Equal(1000m, kgG["Factor"]);
            Assert.Equal(0.12m, conv.Select("Desde='un' and Hasta='kg'")[0]["Factor"]);

            // 2.5 kg times the factor 1000 gives 2500 g.
            Assert.Equal(2500m, BD_UnidadMedida.convertirUnidadMedida("2.5", "kg", "g"));
            // The reverse direction uses the same kg→g row and divides: 350 / 1000 = 0.35.
            Assert.Equal(0.35m, BD_UnidadMedida.convertirUnidadMedida("350", "g", "kg"));
            // With equal units the quantity comes back unchanged.
            Assert.Equal(7m, BD_UnidadMedida.convertirUnidadMedida("7", "kg", "kg"));
            // A quantity that is not numeric raises S_Excepcion, whose message names both units.
            Assert.Equal("No se puede convertir la cantidad de kg a g",
                         Assert.Throws<S_Excepcion>(() => BD_UnidadMedida.convertirUnidadMedida("dos", "kg", "g")).Message);
        }

        [Fact]
        public void SetUnidadMedida_unidadYConversion_seLeenDeVuelta()
        {
            BaseDatos.Conectar();
            BD_UnidadMedida bd = new BD_UnidadMedida();
            Obj_UnidadMedida u = new Obj_UnidadMedida();
            u.Unidad_Medida = "tz";
            u.Descripcion = "Taza";
            Obj_UnidadMedida hasta = new Obj_UnidadMedida();
            hasta.Unidad_Medida = "ml";
            hasta.Operando = "*";
            hasta.Factor = "237,5";
            try
            {
                // The third argument picks what is written. "Unidad Medida" stores only the unit,
                // so the target unit can be null. "Conversion" stores a conversion from u to
                // hasta.
                bd.setUnidadMedida(u, null, "Unidad Medida");
                Assert.Equal("Taza", bd.getDescripcion("tz"));

                bd.setUnidadMedida(u, hasta, "Conversion");
                // Assert.Single also proves that exactly one conversion from "tz" was stored.
                DataRow r = Assert.Single(bd.getConversiones().Select("Desde='tz'"));
                Assert.Equal("ml", r["Hasta"]);
                Assert.Equal("*", r["Operando"]);
                Assert.Equal(237.5m, r["Factor"]);
            }
            finally
            {
                // BD_UnidadMedida no borra: se limpia directamente.
                SqlConnection cn = S_ConexionBD.getConexion();
                // Cleanup opens the shared connection itself and closes it in the inner finally,
                // even if a delete fails.
                cn.Open();
                try
                {
                    // Conversion rows are deleted before the unit row. A conversion may name "tz"
                    // in either column.
                    foreach (string sql in new[] { "delete from conversion where unidad_medida=@u or uni_unidad_medida=@u",
                                                   "delete from unidad_medida where unidad_medida=@u" })
                    {
                        SqlCommand cmd = new SqlCommand(sql, cn);
                        cmd.Parameters.AddWithValue("@u", "tz");
                        cmd.ExecuteNonQuery();
                    }
                }
                finally { cn.Close(); }
            }
            // After cleanup, neither the unit nor its conversion may remain, so a rerun starts
            // from the sample data.
            Assert.DoesNotContain("tz", Lista(bd.getListaUnidadesMedida()));
            Assert.Empty(bd.getConversiones().Select("Desde='tz'"));
        }

        // Trabajo 17: registro de auditoría, parámetros y permisos

        [Fact]
        public void GetRegistro_conUnFiltroYConFiltrosPorColumnaSeccionYFechas()
        {
            BaseDatos.Conectar();
            BD_Util bd = new BD_Util();

            // An empty filter returns all nine audit entries, newest first.
            DataTable todo = bd.getRegistro("");
            Assert.Equal(9, todo.Rows.Count);
            Assert.Equal("1010", todo.Rows[0]["Código"]);   // el más reciente primero

            // The date text matches exactly one entry, 1008.
            DataTable porFecha = bd.getRegistro("10-12-2026");  // convert(varchar, fecha, 105)
            Assert.Equal("1008", Assert.Single(porFecha.Rows.Cast<DataRow>())["Código"]);

            // The long overload takes column/value pairs, a section and a date column with a
            // from/to range. Even with Código paired with an empty value, two November "Insertar"
            // entries by "talte" in Pedidos remain, newest first.
            DataTable filtrado = bd.getRegistro("Nombre Usuario", "talte", "Acción Realizada", "Insertar", "Código", "",
                                                "Pedidos", "Fecha Registro", "01-11-2026", "30-11-2026");
            Assert.Equal(new[] { "1004", "1001" }, Col(filtrado, "Código"));
        }

        [Fact]
        public void GetRegistroSecciones_empiezaConCualquierSeccion()
        {
            BaseDatos.Conectar();
            var secciones = new BD_Util().getRegistroSecciones();
            // Entry 0 is the "any section" placeholder. The rest are the sections found, compared
            // after sorting.
            Assert.Equal("Cualquier Sección", secciones[0]);
            Assert.Equal(new[] { "Clientes", "Configuración", "Minuta", "Pedidos", "Unidades de Medida" },
                         secciones.Skip(1).OrderBy(s => s));
        }

        [Fact]
        public void GetParametros_enCualquierColumnaYEnUnaColumna()
        {
            BaseDatos.Conectar();
            BD_Util bd = new BD_Util();

            // "Cualquiera" searches every column. The third argument is appended as the ORDER BY
            // clause, so codes 3 to 6 come back in order.
            DataTable cualquiera = bd.getParametros("pedidos", "Cualquiera", " order by [Código Parámetro]");
            Assert.Equal(new[] { "3", "4", "5", "6" }, Col(cualquiera, "Código Parámetro"));

            // With a null ordering clause the search on the Parámetro column still works and finds
            // only IVA, whose value is the decimal 19.
            DataRow iva = Assert.Single(bd.getParametros("IVA", "Parámetro", null).Rows.Cast<DataRow>());
            Assert.Equal(19m, iva["Valor Numérico"]);
        }

        [Fact]
        public void GetPermisos_todosPorNombre()
        {
            BaseDatos.Conectar();
            DataTable permisos = new BD_Util().getPermisos();
            // Rows are ordered by permission name, so the codes are not in numeric order. Row 0,
            // Administración, is not vigente and row 1 is.
            Assert.Equal(new[] { "9", "6", "3", "2", "5", "7", "1", "8", "4" }, Col(permisos, "COD_PERMISO"));
            Assert.Equal("Administración", permisos.Rows[0]["PERMISO"]);
            Assert.Equal(false, permisos.Rows[0]["VIGENTE"]);
            Assert.Equal(true, permisos.Rows[1]["VIGENTE"]);
        }

        // Trabajo 18: regiones, comunas y nombres de columnas

        [Fact]
        public void RegionesComunasYColumnas()
        {
            BaseDatos.Conectar();
            BD_Util bd = new BD_Util();
            // Region codes are zero-padded strings.
            Assert.Equal(new[] { "05", "08", "13" }, Lista(bd.getCodigosRegiones()));

            // An empty region returns all eleven communes sorted by name. "Ñuñoa" comes after
            // "Maipú", so the sort places Ñ after M.
            string[] comunas = Lista(bd.getNombreComunas(""));
            Assert.Equal(11, comunas.Length);
            Assert.Equal(new[] { "Concepción", "Las Condes", "Maipú", "Ñuñoa" }, comunas.Take(4));
            Assert.Equal(new[] { "Concepción", "San Pedro de la Paz", "Talcahuano" }, Lista(bd.getNombreComunas("08")));

            // getNombreColumnas takes the name of a query method and returns the column headers of
            // its result in order.
            Assert.Equal(new[] { "Código Clasificación", "Clasificación", "Descripción", "Vigente" },
                         Lista(bd.getNombreColumnas("getTipoProducto")));
        }

        // Trabajo 19: otras consultas

        [Fact]
        public void ClienteContactoYDetalleCliente()
        {
            BaseDatos.Conectar();
            BD_Cliente bd = new BD_Cliente();

            // The flag keeps only vigente rows: five contacts with it false, four with it true
            // because client 3 drops out.
            Assert.Equal(4, bd.getClienteContacto("", "Cualquiera", true, null).Rows.Count);   // sin el cliente 3
            Assert.Equal(5, bd.getClienteContacto("", "Cualquiera", false, null).Rows.Count);
            DataRow jorge = Assert.Single(bd.getClienteContacto("Jorge Muñoz", "Nombre Contacto", true, null).Rows.Cast<DataRow>());
            Assert.Equal("Casino Los Andes", jorge["Nombre Fantasía"]);
            Assert.Equal("+56 2 2345 6799", jorge["Fax Contacto"]);
            // The fourth argument is an extra condition appended to the query, so it starts with "
            // and ".
            DataRow ana = Assert.Single(bd.getClienteContacto("", "Cualquiera", true, " and [Código Cliente]=2").Rows.Cast<DataRow>());
            Assert.Equal("Ana Rodríguez", ana["Nombre Contacto"]);

            // Only CodCliente is set; getDetalleCliente looks the client up by that code.
            Obj_Cliente cl = new Obj_Cliente();
            cl.CodCliente = "2";
            DataRow c = Assert.Single(bd.getDetalleCliente(cl).Rows.Cast<DataRow>());
            Assert.Equal("Fundación Educacional San Martín", c["Razón Social"]);
            Assert.Equal("65012345-K", c["Rut"]);
            // Factor Precio is read as a decimal.
            Assert.Equal(0.95m, c["Factor Precio"]);
        }

        [Fact]
        public void TipoProducto_vigentesYPorColumna()
        {
            BaseDatos.Conectar();
            BD_Producto bd = new BD_Producto();
            // With the vigente flag true, classifications 1 to 5 come back.
            Assert.Equal(new[] { "1", "2", "3", "4", "5" },
                         Col(bd.getTipoProducto("", "Cualquiera", true, null), "Código Clasificación").OrderBy(s => s));
            // With the flag false, a search for "MP" in the Clasificación column still finds
            // exactly one row.
            DataRow mp = Assert.Single(bd.getTipoProducto("MP", "Clasificación", false, null).Rows.Cast<DataRow>());
            Assert.Equal("Materia prima", mp["Descripción"]);
        }

        [Fact]
        public void Devoluciones_primeros200YEnCualquierColumna()
        {
            BaseDatos.Conectar();
            BD_GuiaDespacho bd = new BD_GuiaDespacho();
            // A search on one column with the flag true and a search on every column with it false
            // each find a single return. Values go through ToString, so the column types are not
            // pinned.
            DataRow rechazo = Assert.Single(bd.getDevoluciones("Rechazo", "Tipo Guía", null, true).Rows.Cast<DataRow>());
            Assert.Equal("2", rechazo["Código Devolución"].ToString());
            Assert.Equal("3006", rechazo["Número Guía Rechazada"].ToString());
            DataRow envase = Assert.Single(bd.getDevoluciones("envase", "Cualquiera", null, false).Rows.Cast<DataRow>());
            Assert.Equal("5004", envase["Código Guía Rechazada"].ToString());
        }

        [Fact]
        public void FacturaImprime_cabeceraYLineas()
        {
            BaseDatos.Conectar();
            Obj_Factura f = new Obj_Factura();
            f.CodFactura = "7003";
            // Three rows, one per invoice line. Each row repeats the header columns, so row 0 is
            // enough to check the header.
            DataTable t = new BD_Factura().getFacturaImprime(f);
            Assert.Equal(3, t.Rows.Count);
            DataRow r = t.Rows[0];
            Assert.Equal("12010", r["Número Factura"].ToString());
            Assert.Equal(80000L, r["Neto"]);
            // Neto and Total are long values; 80000 with 19% tax gives 80000 × 1.19 = 95200.
            Assert.Equal(95200L, r["Total"]);
            Assert.Equal("Servicios de Alimentación Los Andes SpA", r["Razón Social"]);
            Assert.Equal(new[] { "Arroz graneado Bolsa 500 g", "Carbonada Bolsa 2 kg", "Leche asada Bandeja 6 un" },
                         Col(t, "Descripción").OrderBy(s => s));
        }

        [Fact]
        public void SetConnectionString_laContraseñaAparteReemplazaLaDeLaCadena()
        {
            // Starts without a shared connection, so setConnectionString builds a new one.
            S_ConexionBD.Desconectar();
            try
            {
                S_ConexionBD.setConnectionString("Data Source=" + BaseDatos.Servidor + "\\SQLEXPRESS,1433;Initial Catalog=" +
                                                 BaseDatos.Base + ";User ID=" + BaseDatos.Usuario + ";Password=otra", BaseDatos.Contrasena);
                Assert.NotNull(S_ConexionBD.getConexion());
                Assert.Equal(new[] { "05", "08", "13" }, Lista(new BD_Util().getCodigosRegiones()));

                // Otra cadena, sin Desconectar antes, reemplaza la conexión anterior.
                S_ConexionBD.setConnectionString("Data Source=" + BaseDatos.Servidor + "\\SQLEXPRESS,1433;Initial Catalog=Produccion;User ID=" +
                                                 BaseDatos.Usuario, BaseDatos.Contrasena);
                // The second call, made without Desconectar, already points the shared connection
                // at the "Produccion" catalog.
                Assert.Equal("Produccion", S_ConexionBD.getConexion().Database);
            }
            finally
            {
                // Drops the test connection and reconnects with the defaults, so later tests are
                // unaffected whatever happened above.
                S_ConexionBD.Desconectar();
                BaseDatos.Conectar();
            }
        }

        /// <summary>
        /// Reads one column of every row as strings; a database NULL becomes an empty string
        /// through DBNull.ToString.
        /// </summary>
        private static string[] Col(DataTable t, string columna)
        {
            return t.Rows.Cast<DataRow>().Select(r => r[columna].ToString()).ToArray();
        }

        /// <summary>
        /// Flattens any non-generic sequence, such as a list or array from the data layer, into
        /// strings; a null element would throw.
        /// </summary>
        private static string[] Lista(IEnumerable lista)
        {
            return lista.Cast<object>().Select(o => o.ToString()).ToArray();
        }
    }
}
