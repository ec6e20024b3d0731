/*
 * Holds one menu record and turns loosely typed input, often text, into typed values or
 * DBNull.Value. Each setter treats null and DBNull.Value as no value, and most also treat the text
 * "null" that way. Otherwise a setter checks length, sign and format and throws S_Excepcion with a
 * user-facing message on failure. Numeric amounts are measured by splitting on the decimal
 * separator from BD_Util and are then parsed as decimal; small integers go through Int16 and are
 * stored back as text; dates become DateTime. Every getter returns DBNull.Value for an unset
 * field, so a fresh object reads as all DBNull.
 */
using System;
using System.Windows.Forms;
using Util;

namespace TalteTec
{
    ///<summary>Clase para las minutas, almacenará todos los datos necesarios para realizar cualquier operación en base de datos con las minutas</summary>
    public class Obj_Minuta
    {
        #region Atributos
            /// <summary>
            /// Each field stays null until its setter runs; a setter stores a decimal, DateTime,
            /// bool, a string of digits or text, or DBNull.Value.
            /// </summary>
            private object COD_MINUTA;
            private object MES;
            private object ANIO;
            private object FECHA_CONSUMO;
            private object COSTO_GRANEL;
            private object TIPO_PLATO;
            private object ALTERNATIVA;
            private object TIPO_ALTERNATIVA;
            private object CANTIDAD;
            private object VIGENTE;
            /// <summary>
            /// Read once per instance at construction; the numeric setters replace "." with this
            /// separator and split on it, so its characters decide where the integer part ends.
            /// </summary>
            private string separador = new BD_Util().getSeparadorDecimales();
        #endregion

        #region Propiedades

            public object CodMinuta
            {
                get
                {
                    // An unset field reads as DBNull.Value, the same value the setter stores for
                    // null input, so callers never see a plain null.
                    if (COD_MINUTA == null)
                        return DBNull.Value;
                    else
                        return this.COD_MINUTA;
                }
                set
                {
                    // parteEntera and parteDecimal count the characters before and after the
                    // separator; they are computed before the null check and used only in the
                    // validation branch.
                    int parteEntera = 0;
                    int parteDecimal = 0;
                    int maxLenParteEntera = 8;
                    int maxLenParteDecimal = 0;
                    String msjLenVacia = "El código de la minuta no puede estar vacío.";
                    String msjMaxlenEntera = "El código de la minuta no puede tener más de " + maxLenParteEntera.ToString() + " enteros.";
                    String msjMaxlenDecimal = "El código de la minuta no puede tener más de " + maxLenParteDecimal.ToString() + " decimales";
                    String msjNoDecimalValido = "El código de la minuta debe ser numérico.";
                    String msjNoPesoNeg = "El código de la minuta no puede ser menor que cero.";
                    
                    // Null and DBNull become the text "null", which the branch below maps to
                    // DBNull.Value; any other input is turned to text with dots replaced by the
                    // separator, so with a comma separator "12.5" and "12,5" are measured the same
                    // way.
                    value = value == null || value == DBNull.Value ? "null" : value.ToString().Replace(".", this.separador);
                    
                    // Split treats each character of the separator as a delimiter. With separator
                    // ",", "1234,5" gives {"1234","5"}, so parteEntera is 4 and parteDecimal is 1;
                    // "-12" gives parteEntera 3 because the sign is counted.
                    String[] cod = value.ToString().Split(this.separador.ToCharArray());
                    if (cod.GetLength(0) > 0)
                        parteEntera = cod[0].Length;

                    if (cod.GetLength(0) > 1)
                        parteDecimal = cod[1].Length;

                    // Only the text "null" reaches DBNull here; an empty string falls through to
                    // the empty check and throws.
                    if (value == null) 
                        this.COD_MINUTA = DBNull.Value;
                    else if (value.ToString().Equals("null") | value == DBNull.Value)
                        this.COD_MINUTA = DBNull.Value;
                    else
                    {
                        if (value.ToString().Equals("")) throw new S_Excepcion("E", msjLenVacia);
                        if (parteEntera > maxLenParteEntera) throw new S_Excepcion("E", msjMaxlenEntera);
                        // With zero decimals allowed, any character after the separator is
                        // rejected: "15,0" fails here even though it is a whole number.
                        if (parteDecimal > maxLenParteDecimal ) throw new S_Excepcion("E", msjMaxlenDecimal);

                        try
                        {
                            // decimal.Parse reads the text with the current thread culture. Only
                            // its FormatException becomes the "must be numeric" message; the
                            // negative-value S_Excepcion thrown inside the try passes out
                            // unchanged.
                            Decimal cod_minuta = decimal.Parse(value.ToString());
                            if (cod_minuta < 0) throw new S_Excepcion("E", msjNoPesoNeg);
                            this.COD_MINUTA = cod_minuta;
                            
                        }
                        catch (FormatException)
                        {

                            throw new S_Excepcion("E", msjNoDecimalValido);
                        }

                    }
                }
            }
            public object Mes
            {
                get
                {
                    if (MES == null)
                        return DBNull.Value;
                    else
                        return this.MES;
                }
                set
                {
                    // Mes, Anio and Alternativa share one pattern: null, DBNull.Value or the text
                    // "null" clear the field. Otherwise the text is length-checked, parsed as
                    // Int16, checked for sign and stored as the parsed number's text.
                    if (value == null) 
                        this.MES = DBNull.Value;
                    else if (value.ToString().Equals("null") | value == DBNull.Value)
                        this.MES = DBNull.Value;
                    else
                    {
                        if (value.ToString().Equals("")) throw new S_Excepcion("E", "El mes de la minuta no puede estar vacío.");
                        // Length counts characters, sign included: "12" passes, while "123" and
                        // "-10" fail here. "-1" passes this check and is then rejected as
                        // negative. The only limits are this length and the sign check, so "0"
                        // through "99" are accepted.
                        if (value.ToString().Length > 2) throw new S_Excepcion("E", "El mes de la minuta no puede tener más de 2 dígitos.");
                        try
                        {
                            // The S_Excepcion catch rethrows the negative-value message as is;
                            // every other failure, such as the text "ab", becomes the generic
                            // message below.
                            Int16 mes = Int16.Parse(value.ToString());
                            if (mes < 0) throw new S_Excepcion("E", "El mes de la minuta no debe ser menor que cero.");
                            // The parsed value's text is stored, so "07" is kept as "7" and " 7"
                            // (two characters, whitespace allowed by Int16.Parse) also becomes
                            // "7".
                            this.MES = mes.ToString();
                            
                        }
                        catch (S_Excepcion) { throw; }
                        catch
                        {
                            throw new S_Excepcion("E", "El mes de la minuta debe ser numérico, entero y menor a 32000");
                        }

                    }
                }
            }
            public object Anio
            {
                get
                {
                    if (ANIO == null)
                        return DBNull.Value;
                    else
                        return this.ANIO;
                }
                set
                {
                    int maxLen = 4;

                    if (value == null) 
                        this.ANIO = DBNull.Value;
                    else if (value.ToString().Equals("null") | value == DBNull.Value)
                        this.ANIO = DBNull.Value;
                    else
                    {
                        if (value.ToString().Equals("")) throw new S_Excepcion("E", "El año de la minuta no puede estar vacío.");
                        // With four characters the largest input is "9999", inside Int16's range,
                        // so a positive year never overflows; "-999" parses and is then rejected
                        // as negative.
                        if (value.ToString().Length > maxLen) throw new S_Excepcion("E", "El año de la minuta no puede tener más de " + maxLen.ToString()  + " dígitos.");
                        try
                        {
                            Int16 anio = Int16.Parse(value.ToString());
                            if (anio < 0) throw new S_Excepcion("E", "El año de la minuta no debe ser menor que cero.");
                            this.ANIO = anio.ToString();
                            
                        }
                        catch (S_Excepcion) { throw; }
                        catch
                        {
                            throw new S_Excepcion("E", "El año de la minuta debe ser numérico, entero y menor a 32000");
                        }

                    }
                }
            }
            public object FechaConsumo
            {
                get
                {
                    if (FECHA_CONSUMO == null)
                        return DBNull.Value;
                    else
                        return this.FECHA_CONSUMO;
                }

                set
                {
                    // Null, an empty string, DBNull.Value and the text "null" all clear the date;
                    // value.Equals("") is true only for a string, so any other object goes on to
                    // parsing.
                    if (value == null) 
                        this.FECHA_CONSUMO = DBNull.Value;

                    else if (value.Equals("")) 
                        this.FECHA_CONSUMO = DBNull.Value;
                    else if (value == DBNull.Value | value.Equals("null")) 
                        this.FECHA_CONSUMO = DBNull.Value;
                    else
                    {
                        try
                        {
                            // Any object is turned to text and parsed with the current culture, so
                            // a DateTime passed in round-trips through its own string form; the
                            // stored value is always a DateTime.
                            this.FECHA_CONSUMO = DateTime.Parse(value.ToString());
                        }
                        catch
                        {
                            throw new S_Excepcion("E", "La fecha del consumo debe estar en formato dd-mm-aaaa");
                        }
                    }
                }
            }
            public object CostoGranel
            {
                get
                {
                    if (COSTO_GRANEL == null)
                        return DBNull.Value;
                    else
                        return this.COSTO_GRANEL;
                }
                set
                {
                    // Costs allow up to 8 integer and 2 decimal characters. With separator ",",
                    // "1234.567" becomes "1234,567", splits into 4 and 3 characters and throws the
                    // decimals message; "1234.56" is stored as the decimal 1234.56.
                    int parteEntera = 0;
                    int parteDecimal = 0;
                    int maxLenParteEntera = 8;
                    int maxLenParteDecimal = 2;
                    
                    String msjMaxlenEntera = "El costo de la ración no puede tener más de " + maxLenParteEntera.ToString() + " enteros.";
                    String msjMaxlenDecimal = "El costo de la ración no puede tener más de " + maxLenParteDecimal.ToString() + " decimales";
                    String msjNoDecimalValido = "El costo de la ración debe ser numérico.";
                    String msjNoPesoNeg = "El costo de la ración no puede ser menor que cero.";
                    
                    value = value == null || value == DBNull.Value ? "null" : value.ToString().Replace(".", this.separador);
                    
                    String[] cod = value.ToString().Split(this.separador.ToCharArray());
                    if (cod.GetLength(0) > 0)
                        parteEntera = cod[0].Length;

                    if (cod.GetLength(0) > 1)
                        parteDecimal = cod[1].Length;

                    // Unlike the code and quantity setters, an empty string here clears the cost
                    // to DBNull.Value instead of throwing.
                    if (value == null) 
                        this.COSTO_GRANEL = DBNull.Value;
                    else if (value.ToString().Equals("null") | value == DBNull.Value)
                        this.COSTO_GRANEL = DBNull.Value;
                    else if (value.ToString().Equals("")) 
                        this.COSTO_GRANEL = DBNull.Value;
                    else
                    {
                        if (parteEntera > maxLenParteEntera) throw new S_Excepcion("E", msjMaxlenEntera);
                        if (parteDecimal > maxLenParteDecimal) throw new S_Excepcion("E", msjMaxlenDecimal);

                        try
                        {
                            // A negative cost throws its own message, which leaves the
                            // FormatException handler untouched and reaches the caller as thrown.
                            Decimal costo_granel = decimal.Parse(value.ToString());
                            if (costo_granel < 0) throw new S_Excepcion("E", msjNoPesoNeg);
                            this.COSTO_GRANEL = costo_granel;
                            
                        }
                        catch (FormatException)
                        {
                            throw new S_Excepcion("E", msjNoDecimalValido);
                        }
                    }
                }
            }
            public object TipoPlato
            {
                get
                {
                    if (TIPO_PLATO == null)
                        return DBNull.Value;
                    else
                        return this.TIPO_PLATO;
                }

                set
                {
                    int maxLen = 20;

                    // value.Equals("null") and value.Equals("") compare the object itself, so they
                    // match only when a string is passed; other objects are converted with
                    // ToString before the length check.
                    if (value == null) 
                        this.TIPO_PLATO = DBNull.Value;
                    else if (value.Equals("null") | value == DBNull.Value) 
                        this.TIPO_PLATO = DBNull.Value;
                    else
                    {
                        if (value.Equals("")) throw new S_Excepcion("E", "El tipo de plato no puede estar vacío, debe ingresar un valor.");
                        // Length is checked before trimming, so surrounding spaces count toward
                        // the 20-character limit; the trimmed text is what gets stored.
                        if (value.ToString().Length > maxLen) throw new S_Excepcion("E", "El tipo de plato no puede tener más de " + maxLen.ToString() + " carácteres");
                        this.TIPO_PLATO = value.ToString().Trim();


                    }
                }
            }
            public object TipoAlternativa
            {
                get
                {
                    if (TIPO_ALTERNATIVA == null)
                        return DBNull.Value;
                    else
                        return this.TIPO_ALTERNATIVA;
                }

                set
                {
                    // Same rules as TipoPlato, with a 30-character limit.
                    int maxLen = 30;

                    if (value == null) 
                        this.TIPO_ALTERNATIVA = DBNull.Value;
                    else if (value.Equals("null") | value == DBNull.Value) 
                        this.TIPO_ALTERNATIVA = DBNull.Value;
                    else
                    {
                        if (value.Equals("")) throw new S_Excepcion("E", "El tipo de alternativa no puede estar vacío, debe ingresar un valor.");
                        if (value.ToString().Length > maxLen) throw new S_Excepcion("E", "El tipo de alternativa no puede tener más de " + maxLen.ToString() + " carácteres");
                        this.TIPO_ALTERNATIVA = value.ToString().Trim();


                    }
                }
            }
            public object Alternativa
            {
                get
                {
                    if (ALTERNATIVA == null)
                        return DBNull.Value;
                    else
                        return this.ALTERNATIVA;
                }
                set
                {
                    int maxLen = 5;
                    if (value == null) 
                        this.ALTERNATIVA = DBNull.Value;
                    else if (value.ToString().Equals("null") | value == DBNull.Value) 
                        this.ALTERNATIVA = DBNull.Value;
                    else
                    {
                        if (value.ToString().Equals("")) throw new S_Excepcion("E", "La alternativa no puede estar vacía, debe ingresar un valor.");
                        // Five characters allow "99999", but Int16 tops out at 32767, so "40000"
                        // passes this check, fails to parse and gets the generic message below.
                        if (value.ToString().Length > maxLen) throw new S_Excepcion("E", "La alternativa no puede tener más de " + maxLen.ToString() + " dígitos.");
                        try
                        {
                            Int16 ree = Int16.Parse(value.ToString());
                            if (ree < 0) throw new S_Excepcion("E", "La alternativa no debe ser menor que cero.");
                            this.ALTERNATIVA = ree.ToString();
                            
                        }
                        catch (S_Excepcion) { throw; }
                        catch
                        {
                            throw new S_Excepcion("E", "La alternativa debe ser numérica, entera y menor a 32000");
                        }

                    }
                }
            }
            public object Vigente
            {
                get
                {
                    if (VIGENTE == null)
                        return DBNull.Value;
                    else
                        return this.VIGENTE;
                }
                set
                {
                    // Only null and DBNull.Value clear the flag; here the text "null" is not
                    // special and fails parsing.
                    if (value == null || value == DBNull.Value)
                    {
                        this.VIGENTE = DBNull.Value;
                        return;
                    }

                    try
                    {
                        // Boolean.Parse accepts "True" or "false" in any letter case, and a bool
                        // argument works because its ToString gives "True" or "False"; "1", "0" or
                        // "" throw and become S_Excepcion.
                        this.VIGENTE = Boolean.Parse(value.ToString());
                    }
                    catch
                    {

                        throw new S_Excepcion("E", "El formato de la vigencia es incorrecto.");
                    }
                }
            }

            public object Cantidad
            {
                get
                {
                    if (CANTIDAD == null)
                        return DBNull.Value;
                    else
                        return this.CANTIDAD;
                }
                set
                {
                    int parteEntera = 0;
                    int parteDecimal = 0;
                    // Quantities allow up to 9 integer characters and one decimal. With separator
                    // ",", "2.5" is stored as 2.5, while "2.55" is rejected.
                    int maxLenParteEntera = 9;
                    int maxLenParteDecimal = 1;
                    String msjLenVacia = "La cantidad no puede estar vacía.";
                    String msjMaxlenEntera = "La cantidad no puede tener más de " + maxLenParteEntera.ToString() + " enteros.";
                    String msjMaxlenDecimal = "La cantidad no puede tener más de " + maxLenParteDecimal.ToString() + " decimales";
                    String msjNoDecimalValido = "La cantidad debe ser numérica.";
                    String msjNoPesoNeg = "La cantidad no puede ser menor que cero.";
                    value = value == null || value == DBNull.Value ? "null" : value.ToString().Replace(".", this.separador);
                    
                    String[] cant = value.ToString().Split(this.separador.ToCharArray());
                    if (cant.GetLength(0) > 0)
                        parteEntera = cant[0].Length;

                    if (cant.GetLength(0) > 1)
                            parteDecimal = cant[1].Length;

                    if (value == null) 
                        this.CANTIDAD = DBNull.Value;
                    else if (value.ToString().Equals("null") | value == DBNull.Value)
                        this.CANTIDAD = DBNull.Value;
                    else
                    {
                        // An empty string throws here, while CostoGranel turns it into
                        // DBNull.Value.
                        if (value.ToString().Equals("")) throw new S_Excepcion("E", msjLenVacia);
                        if (parteEntera > maxLenParteEntera) throw new S_Excepcion("E", msjMaxlenEntera);
                        if (parteDecimal > maxLenParteDecimal) throw new S_Excepcion("E", msjMaxlenDecimal);
                        try
                        {
                            Decimal cant_porcio = decimal.Parse(value.ToString());
                            if (cant_porcio < 0) throw new S_Excepcion("E", msjNoPesoNeg);
                            this.CANTIDAD = cant_porcio;
                            
                        }
                        catch (FormatException)
                        {

                            throw new S_Excepcion("E", msjNoDecimalValido);
                        }

                    }
                }
            }
        #endregion
    }
}
