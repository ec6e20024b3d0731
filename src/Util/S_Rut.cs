/*
 * Validates a RUT by stripping dots and hyphens, computing the modulo-11 check digit of the body,
 * and comparing it with the last character.
 */
namespace Util
{
    /// <summary>
    /// Validación del RUT chileno: cuerpo seguido del dígito verificador (módulo 11, 'K' para 10).
    /// </summary>
    public class S_Rut
    {
        public bool Validar(string rut)
        {
            rut = rut.Replace(".", "").Replace("-", "").Trim().ToUpper();
            if (rut.Length < 2)
                return false;

            int suma = 0, factor = 2;
            for (int i = rut.Length - 2; i >= 0; i--)
            {
                if (!char.IsDigit(rut[i]))
                    return false;
                suma += (rut[i] - '0') * factor;
                factor = factor == 7 ? 2 : factor + 1;
            }

            // For 12.345.678-5 the weighted sum is 138, 138 % 11 = 6 and 11 - 6 = 5, so the check
            // digit must be '5'.
            int resto = 11 - suma % 11;
            char dv = resto == 11 ? '0' : resto == 10 ? 'K' : (char)('0' + resto);
            return rut[rut.Length - 1] == dv;
        }
    }
}
