/*
 * Holds a month, a year and a week number, checks each when it is set, and raises Util.S_Excepcion
 * with code "E" on bad input. Mes and Anio keep the parsed number as normalized text and return
 * null until set. NumeroSemana keeps a boxed short and returns DBNull.Value until set, or after it
 * is given null or "null".
 */
using System;

namespace TalteTec
{
    public class Obj_Tiempo
    {
        private string mes;
        public string Mes
        {
            get
            {
                return mes;
            }
            set
            {
                if (value.Equals(""))
                    throw new Util.S_Excepcion("E", "El mes no debe estar vacío.");
                // Together with the sign check below, the two-character limit bounds accepted
                // months to 0 through 99. "-1" passes this length check and is then refused as
                // negative.
                if (value.Length > 2)
                    throw new Util.S_Excepcion("E", "El mes no puede tener más de 2 dígitos.");
                
                try
                {
                    // short.Parse normalizes the text, so "07" is stored as "7". The catch pair
                    // below keeps the negative-value message from being replaced by the
                    // not-numeric one.
                    short numero = short.Parse(value);
                    if (numero < 0)
                        throw new Util.S_Excepcion("E", "El mes no debe ser menor que cero.");
                    else
                        mes = numero.ToString();
                }
                catch (Util.S_Excepcion) { throw; }
                catch
                {
                    throw new Util.S_Excepcion("E", "El mes debe ser numérico.");
                }
                 
            }
        }
        private string anio;
        public string Anio
        {
            get
            {
                return anio;
            }
            set
            {
                if (value.Equals(""))
                    throw new Util.S_Excepcion("E", "El año no debe estar vacío.");
                // Four characters with no negative sign allowed gives a range of 0 to 9999, which
                // fits in a short.
                if (value.Length > 4)
                    throw new Util.S_Excepcion("E", "El año no puede tener más de 4 dígitos.");

                try
                {
                    short numero = short.Parse(value);
                    if (numero < 0)
                        throw new Util.S_Excepcion("E", "El año no debe ser menor que cero.");
                    else
                        anio = numero.ToString();
                }
                catch (Util.S_Excepcion) { throw; }
                catch
                {
                    throw new Util.S_Excepcion("E", "El año debe ser numérico.");
                }

            }
        }
        private object _NumeroSemana;

        public object NumeroSemana
        {
            get
            {
                if (_NumeroSemana == null)
                    return DBNull.Value;
                else
                    return _NumeroSemana;
            }
            set
            {
                int largo_maximo=2;

                // Unlike Mes and Anio, null and the text "null" are accepted here and clear the
                // value to DBNull. An empty string is still an error.
                if (value == null)
                    _NumeroSemana = DBNull.Value;
                else if (value.ToString().Equals("null"))
                    _NumeroSemana = DBNull.Value;
                else
                {
                    if (value.ToString().Equals(""))
                        throw new Util.S_Excepcion("E", "El número de semana no puede estar vacío.");
                    
                    if (value.ToString().Length > largo_maximo)
                        throw new Util.S_Excepcion("E", "El número de semana no puede tener más de " + largo_maximo.ToString() + " dígitos.");

                    try
                    {
                        // The value is kept as a boxed short, not as text, so the getter hands
                        // back a short; the two-character limit keeps it within 0 to 99.
                        short numero = short.Parse(value.ToString());
                        if (numero < 0)
                            throw new Util.S_Excepcion("E", "El número de semana no debe ser menor que cero.");
                        else
                            _NumeroSemana = numero;
                    }
                    catch (Util.S_Excepcion) { throw; }
                    catch
                    {
                        throw new Util.S_Excepcion("E", "El número de semana debe ser numérico, entero y menor a 32000");
                    }
                
                }
                
            }
        }
    }
}
