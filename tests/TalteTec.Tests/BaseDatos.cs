using System.Globalization;
using System.Threading;
using Xunit;

// Todas las pruebas comparten la conexión estática de S_ConexionBD, por eso no corren en paralelo.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TalteTec.Tests
{
    /// <summary>
    /// Conexión a la base de datos de ejemplo (stubs/sqlserver.sh start), como lo hace G_Principal.
    /// </summary>
    internal static class BaseDatos
    {
        internal const string Servidor = "localhost";
        internal const string Base = "TalteTec";
        internal const string Usuario = "talte_app";
        internal const string Contrasena = "Talte.2026";

        internal static void Conectar()
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("es-CL", false);
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("es-CL", false);
            Obj_Conectar con = new Obj_Conectar();
            con.Servidor = Servidor;
            con.Base_Datos = Base;
            con.Nombre_Usuario = Usuario;
            con.Contrasena = Contrasena;
            new BD_Conectar().Conectar(con);
        }
    }
}
