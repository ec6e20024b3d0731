using System.Security.Cryptography;
using System.Text;

namespace Util
{
    /// <summary>
    /// Cifrado de contraseñas de clientes: el texto que se guarda en cliente.password y se compara al ingresar.
    /// </summary>
    public class S_Cifrado
    {
        /// <summary>
        /// Resumen SHA-256 del texto (UTF-8) en hexadecimal con mayúsculas; determinista y de un solo sentido.
        /// </summary>
        public string Encriptar(string texto)
        {
            using (SHA256 sha = SHA256.Create())
            {
                StringBuilder resultado = new StringBuilder();
                foreach (byte b in sha.ComputeHash(Encoding.UTF8.GetBytes(texto)))
                    resultado.Append(b.ToString("X2"));
                return resultado.ToString();
            }
        }
    }
}
