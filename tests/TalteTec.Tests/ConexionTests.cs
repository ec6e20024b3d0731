/*
 * Runs three checks against the sample database over the static connection that BaseDatos.Conectar
 * opens: logging in with the sample credentials and then failing with a wrong password, reading
 * the permissions of client 1, and inserting the same permission twice for client 2. Every test
 * connects again first, because the first test disconnects and xUnit does not fix the order in
 * which tests run. Permission codes are compared through Codigos, which sorts them so that the
 * order of the returned rows does not matter.
 */
using System.Data;
using Util;
using Xunit;

namespace TalteTec.Tests
{
    /// <summary>
    /// Conexión (trabajo 2) y lo que el programa espera del servidor: lecturas con parámetros y
    /// transacciones que se deshacen cuando falla una sentencia.
    /// </summary>
    public class ConexionTests
    {
        [Fact]
        public void Conectar_conElIngresoDeEjemplo_conectaYConOtraContraseñaFalla()
        {
            BaseDatos.Conectar();
            Assert.NotNull(S_ConexionBD.getConexion());

            // Disconnecting first means the null check at the end passes only if the failed
            // attempt leaves no connection behind.
            S_ConexionBD.Desconectar();
            Obj_Conectar con = new Obj_Conectar();
            con.Servidor = BaseDatos.Servidor;
            con.Base_Datos = BaseDatos.Base;
            con.Nombre_Usuario = BaseDatos.Usuario;
            con.Contrasena = "otra";
            S_Excepcion ex = Assert.Throws<S_Excepcion>(() => new BD_Conectar().Conectar(con));
            Assert.Equal("Error al conectar, verifique su nombre de usuario y contraseña", ex.Message);
            Assert.Null(S_ConexionBD.getConexion());
        }

        [Fact]
        public void PermisosCliente_leeSoloLosDelCliente()
        {
            BaseDatos.Conectar();
            Obj_Cliente cl = new Obj_Cliente();
            cl.CodCliente = "1";

            DataTable permisos = new BD_Cliente().getPermisosCliente(cl);

            Assert.Equal(new[] { "2", "3", "4", "6", "8" }, Codigos(permisos));
        }

        [Fact]
        public void SetPermiso_repetido_avisaQueExisteYDejaUnaFila()
        {
            BaseDatos.Conectar();
            Obj_Cliente cl = new Obj_Cliente();
            cl.CodCliente = "2";
            Obj_Util p = new Obj_Util();
            p.Permiso = "Facturación";
            BD_Util bd = new BD_Util();
            try
            {
                bd.setPermiso(cl, p, Listados.Opciones.Insertar);
                S_Excepcion ex = Assert.Throws<S_Excepcion>(() => bd.setPermiso(cl, p, Listados.Opciones.Insertar));
                Assert.Equal("El permiso ya existe!", ex.Message);
                Assert.Equal(new[] { "3" }, Codigos(new BD_Cliente().getPermisosCliente(cl)));
            }
            finally
            {
                // The permission is removed even when an assertion above fails, so client 2 has no
                // permissions again for later runs; the check after the block confirms this.
                bd.setPermiso(cl, p, Listados.Opciones.Eliminar);
            }
            Assert.Empty(Codigos(new BD_Cliente().getPermisosCliente(cl)));
        }

        private static string[] Codigos(DataTable permisos)
        {
            string[] codigos = new string[permisos.Rows.Count];
            for (int i = 0; i < codigos.Length; i++)
                codigos[i] = permisos.Rows[i]["Código Permiso"].ToString();
            System.Array.Sort(codigos);
            return codigos;
        }
    }
}
