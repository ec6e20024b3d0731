/*
 * Tests for rules that work without a database: the RUT check digit, validation messages of the
 * Obj_* setters, null and DBNull handling, culture-independent decimals, the sum of a grid
 * selection, and week boundaries. The constructor sets es-CL for each test, and the factor test
 * switches to en-US for one block and then restores es-CL.
 */
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using TalteTec;
using Util;
using Xunit;

namespace TalteTec.Tests
{
    /// <summary>
    /// Reglas que los trabajos usan sin base de datos: RUT, mensajes de los Obj_*, suma de la selección y semanas.
    /// </summary>
    public class ReglasTests
    {
        public ReglasTests()
        {
            // es-CL uses a comma as the decimal separator, which the "2,5" cell in the selection
            // test depends on.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("es-CL", false);
        }

        /// <summary>
        /// The cases follow the Chilean modulo-11 check. For 12345678 the weighted sum is 138, and
        /// 11 − 138 mod 11 = 5. For 10000013 the sum is 12, which gives 10, written as K.
        /// </summary>
        [Theory]
        [InlineData("12345678", "5", true)]
        [InlineData("12345678", "4", false)]
        [InlineData("10000013", "K", true)]
        public void ValidarRut_aceptaSoloElDigitoCorrecto(string rut, string dv, bool valido)
        {
            Obj_Cliente cl = new Obj_Cliente();
            cl.Rut = rut;
            cl.Dv = dv;
            // A valid RUT passes when ValidarRut throws nothing.
            if (valido)
                cl.ValidarRut();
            else
                Assert.Equal("El Rut del cliente es incorrecto", Assert.Throws<S_Excepcion>(() => cl.ValidarRut()).Message);
        }

        [Fact]
        public void Conectar_sinServidor_daElMensajeDelServidorVacio()
        {
            Obj_Conectar con = new Obj_Conectar();
            Assert.Equal("El nombre o dirección IP del servidor no debe estar vacío",
                         Assert.Throws<S_Excepcion>(() => con.Servidor = "").Message);
            con.Servidor = "localhost";
            // Setting "localhost" reads back with the SQLEXPRESS instance and port 1433 appended.
            Assert.Equal("localhost\\SQLEXPRESS,1433", con.Servidor);
        }

        [Fact]
        public void Contraseña_largaOVacia_esRechazada()
        {
            Obj_ClientePedido cl = new Obj_ClientePedido();
            Assert.Equal("La contraseña no debe estar vacía", Assert.Throws<S_Excepcion>(() => cl.Contraseña = "").Message);
            // Twenty characters is the limit, so 21 is rejected.
            Assert.Equal("La contraseña no puede tener más de 20 carácteres", Assert.Throws<S_Excepcion>(() => cl.Contraseña = new string('x', 21)).Message);
            Assert.Equal("El código del cliente debe ser numérico", Assert.Throws<S_Excepcion>(() => cl.CodCliente = "a1").Message);
        }

        [Fact]
        public void NullYDBNull_dejanVacíosLosValoresOpcionales()
        {
            Obj_Minuta m = new Obj_Minuta();
            m.CodMinuta = "5";
            // Setting null after a value reads back as DBNull.Value, so null and DBNull end in the
            // same state.
            m.CodMinuta = null;
            Assert.Equal(System.DBNull.Value, m.CodMinuta);
            m.CodMinuta = System.DBNull.Value;
            m.CostoGranel = null;
            m.Cantidad = System.DBNull.Value;
            m.Vigente = System.DBNull.Value;
            Assert.Equal(System.DBNull.Value, m.Cantidad);

            // Obj_Pedido must accept null and DBNull without throwing, as Obj_Minuta does.
            Obj_Pedido p = new Obj_Pedido();
            p.FechaDespacho = null;
            p.Cantidad = System.DBNull.Value;
            p.Vigente = null;
            Assert.Equal(System.DBNull.Value, p.Cantidad);
        }

        [Fact]
        public void Factores_vacíosSeRechazan_yElDecimalNoDependeDeLaCultura()
        {
            Obj_Cliente cl = new Obj_Cliente();
            Assert.Equal("El factor precio no puede estar vacío", Assert.Throws<S_Excepcion>(() => cl.FactorPrecio = "").Message);

            // en-US uses a period as the decimal separator. "3.5" must read back unchanged, so
            // Factor does not reformat with the current culture. The finally block restores es-CL
            // for the rest of this instance.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US", false);
            try
            {
                Obj_UnidadMedida u = new Obj_UnidadMedida();
                u.Factor = "3.5";
                Assert.Equal("3.5", u.Factor);
            }
            finally { Thread.CurrentThread.CurrentCulture = new CultureInfo("es-CL", false); }
        }

        [Fact]
        public void PedidoCambiaSeleccion_sumaSoloLasCeldasNumericas()
        {
            DataGridView grilla = new DataGridView();
            grilla.Columns.Add("DGVPProducto", "Producto");
            grilla.Columns.Add("DGVPCantidad", "Cantidad");
            grilla.Rows.Add("Pollo", "2,5");
            grilla.Rows.Add("Arroz", "4");
            // The grid is placed on a form and its control is created before its cells are
            // selected.
            new Form().Controls.Add(grilla);
            grilla.CreateControl();
            grilla.ClearSelection();
            grilla.Rows[0].Cells[0].Selected = true;
            grilla.Rows[0].Cells[1].Selected = true;
            grilla.Rows[1].Cells[1].Selected = true;

            // The selection holds "Pollo", "2,5" and "4". Element 0 is the sum of the numeric
            // cells (2.5 + 4 = 6.5) and element 1 is their count (2), so the text cell is ignored.
            List<decimal> suma = new GH_Pedidos().pedidoCambiaSeleccion(grilla);

            Assert.Equal(6.5m, suma[0]);
            Assert.Equal(2m, suma[1]);
        }

        [Fact]
        public void Semana_vaDeLunesADomingo_comoLaNumeranLosInformes()
        {
            // The calendar comes from the es-CL culture set in the constructor.
            Calendar cal = CultureInfo.CurrentCulture.Calendar;
            System.DateTime lunes = Utilidades.getPrimerDiaSemana(2026, 51);
            // In 2026 week 1 starts on Monday, December 29, 2025, and 50 weeks later is Monday,
            // December 14.
            Assert.Equal(new System.DateTime(2026, 12, 14), lunes);
            Assert.Equal(51, cal.GetWeekOfYear(lunes, CalendarWeekRule.FirstFourDayWeek, System.DayOfWeek.Monday));
            // The last day is the Sunday six days after that Monday.
            Assert.Equal(new System.DateTime(2026, 12, 20), Utilidades.getUltimoDiaSemana(2026, 51));
            // The overload taking a date returns the Monday of its week: Thursday the 17th maps to
            // the 14th.
            Assert.Equal(lunes, Utilidades.getPrimerDiaSemana(new System.DateTime(2026, 12, 17)));
            // January 1, 2027 is a Friday, so week 1 starts on Monday, January 4, as the first
            // week with four days in the new year.
            Assert.Equal(new System.DateTime(2027, 1, 4), Utilidades.getPrimerDiaSemana(2027, 1));
        }
    }
}
