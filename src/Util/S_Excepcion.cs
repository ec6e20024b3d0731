using System;

namespace Util
{
    /// <summary>
    /// Excepción de la aplicación: un tipo ("E" para error) y el mensaje que se muestra al usuario.
    /// </summary>
    public class S_Excepcion : Exception
    {
        public string Tipo { get; private set; }

        /// <summary>
        /// Forma sin datos que lanza BD_Conectar cuando no se puede conectar al servidor.
        /// </summary>
        public S_Excepcion()
            : this("E", "Error al conectar, verifique su nombre de usuario y contraseña")
        {
        }

        public S_Excepcion(string tipo, string mensaje)
            : base(mensaje)
        {
            Tipo = tipo;
        }
    }
}
