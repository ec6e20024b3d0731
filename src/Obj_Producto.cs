/*
 * Holds one product's data in object-typed properties whose setters check and normalize incoming
 * values, usually text, before storing them, and whose getters return DBNull.Value for anything
 * not set. Text setters cap and trim strings, code setters parse integers and store them back as
 * canonical strings, numeric setters count the digits on each side of the decimal separator before
 * parsing a decimal, and date and flag setters parse with DateTime.Parse and bool.Parse. Rejected
 * input raises Util.S_Excepcion with code "E" and a Spanish message, except in PesoRacion,
 * FormatoPreferido and FormatoPreferidoTodosPuntos, which throw plain Exception. The flag passed
 * to the constructor only changes how PesoRacion treats empty text. Properties do not depend on
 * one another, so they can be set in any order.
 */
using System;
using System.Globalization;

namespace TalteTec
{
    /// <summary>
    /// Every property is typed object so that a setter can take text from a form, a number,
    /// DBNull.Value or the literal string "null". In many of the setters that literal is the way to
    /// clear a value, while in others it is rejected or simply stored or parsed like any other
    /// text.
    /// </summary>
    public class Obj_Producto
    {
        // general
        private Object COD_PRODUCTO;
        /// <summary>
        /// Backing fields stay null until their setter runs. Getters turn null into DBNull.Value,
        /// and setters store DBNull.Value when they accept an empty or "null" input, so an unset
        /// value and a cleared one look the same from outside.
        /// </summary>
        private Object DESCRIPCION;
        /// <summary>
        /// Holds a decimal after a successful set, or DBNull.Value. Like the other numeric fields
        /// it never holds the raw input text.
        /// </summary>
        private Object PESO_BASE;
        private Object UNIDAD_MEDIDA;
        private Object TIEMPO_COCCION;
        private Object CLASIFICACION;
        private Object COSTO_PRODUCTO;
        private Object IMPUESTO;
        private Object TIPO_EQUIPO;
        /// <summary>
        /// Holds the parsed insumo code as a string, so "007" is kept as "7".
        /// </summary>
        private Object COD_INSUMO;
        /// <summary>
        /// Backs CodTipoProducto. The field name is shorter than the property's.
        /// </summary>
        private Object COD_TIPO;
        private Object TIPO_PRODUCTO;
        /// <summary>
        /// Backs the Insumo property. No property named after this field reads or writes it.
        /// </summary>
        private Object PRODUCTO;
        private Object TAMANO;
        private Object VOLUMEN;
        private Object MERMA;
        private Object CANTIDAD_INSUMO;
        /// <summary>
        /// Backs UnidadMedidaInsumo.
        /// </summary>
        private Object MEDIDA_INSUMO;
        /// <summary>
        /// FECHA_DESDE, FECHA_HASTA and FECHA_COSTO hold DateTime values parsed with the current
        /// culture, or DBNull.Value.
        /// </summary>
        private Object FECHA_DESDE;
        private Object FECHA_HASTA;
        private Object DESCRIPCION_TIPO_PRODUCTO;
        private Object COD_FORMATO;
        private Object FORMATO;
        private Object PESO_VOLUMETRICO;
        private Object PRECIO_LISTA;
        private Object PESO_BRUTO;
        private Object PORCIONES;
        private Object PROPORCION;
        private Object FECHA_COSTO;
        private Object TIPO_ALTERNATIVA;
        /// <summary>
        /// Backs BatchPorTurno, whose limits (two integer digits, one decimal) are tighter than
        /// those of the other decimal fields.
        /// </summary>
        private Object BATCH_TURNO;
        
        // propiedades observacion
        private Object OBSERVACION;

        // NOCC
        private object COD_PRODUCTO_NOCC;
        /// <summary>
        /// The NOCC code is parsed as Int64 with an 18-character limit, wider than the 8-character
        /// int used for COD_PRODUCTO. The NOCC description allows 200 characters instead of 100.
        /// </summary>
        private object PRODUCTO_NOCC;
        private object PRECIO_GRANEL;

        // misceláneo
        private object PRECIO;
        /// <summary>
        /// Holds a bool once set, because Vigente parses its input with bool.Parse.
        /// </summary>
        private object VIGENTE;
        private object TIPO_FORMATO;
        /// <summary>
        /// This is the only field whose getter writes into it, replacing null with DBNull.Value on
        /// first read.
        /// </summary>
        private object _PesoRacion;

        //---- Constructores
        public Obj_Producto()
        {
            // With the flag false, an empty string passed to PesoRacion raises the "empty" message
            // instead of clearing the value.
            permiteValoresVacios = false;
        }

        /// <summary>
        /// The flag is only read by the PesoRacion setter. None of the other properties look at it.
        /// </summary>
        public Obj_Producto(bool permiteValoresVacios)
        {
            // When true, PesoRacion stores DBNull.Value for empty text rather than rejecting it.
            this.permiteValoresVacios = permiteValoresVacios;
        }

        //---- Propiedades
        private bool permiteValoresVacios;
        /// <summary>
        /// Stays null until read or written. The getter turns null into false rather than
        /// DBNull.Value, unlike the other properties.
        /// </summary>
        private object _FormatoPreferido = null;
        private object _FormatoPreferidoTodosPuntos = null;
        /// <summary>
        /// Captured once per instance from the current thread's culture, for example "," under a
        /// Spanish culture and "." under an English one. Numeric setters replace "." with it so
        /// that either separator typed by a user splits correctly and is accepted by decimal.Parse.
        /// </summary>
        string separador = NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;

        /// <summary>
        /// Optional numeric code, stored as a normalized string rather than an int.
        /// </summary>
        public object CodProducto
        {
            get
            {
                if (this.COD_PRODUCTO == null)
                    return DBNull.Value;
                else
                    return this.COD_PRODUCTO; ;
            }
            set
            {
                // Equals on the object compares by type too, so only the empty string matches
                // here. A boxed number never does.
                if (value.Equals(""))
                    this.COD_PRODUCTO = DBNull.Value;
                else if (value.Equals("null"))
                    this.COD_PRODUCTO = DBNull.Value;
                else
                {
                    // The length is measured on the raw text before parsing. "000000012" has 9
                    // characters and is rejected even though its value is 12, while "-1234567"
                    // passes here and is rejected by the sign check below.
                    if (value.ToString().Length > 8)
                        throw new Util.S_Excepcion("E", "El código del producto no puede tener más de 8 dígitos.");
                    try
                    {
                        // int.Parse throws FormatException for text like "12a" and
                        // OverflowException for values beyond int range. Both fall to the general
                        // catch and become the "must be numeric" message.
                        int numero = int.Parse(value.ToString());

                        if (numero < 0)
                            throw new Util.S_Excepcion("E", "El código del producto no puede ser menor que cero");

                        // Storing the parsed number's text drops leading zeros, for example "0042"
                        // becomes "42".
                        this.COD_PRODUCTO = numero.ToString();
                    }
                    catch (Util.S_Excepcion) { throw; }
                    catch
                    {
                        throw new Util.S_Excepcion("E", "El código del producto debe ser numérico");
                    }
                }
            }
        }

        /// <summary>
        /// Required text of up to 100 characters. Unlike the code setters, "null" has no special
        /// meaning here and is stored as the text itself.
        /// </summary>
        public object Descripcion
        {
            get
            {
                if (this.DESCRIPCION == null)
                    return DBNull.Value;
                else
                    return this.DESCRIPCION; ;
            }
            set
            {
                if (value.Equals(""))
                    throw new Util.S_Excepcion("E", "La descripción del producto no puede estar vacía.");

                // The limit applies before trimming, so 98 letters plus 3 trailing spaces is
                // rejected even though the trimmed text would fit.
                if (value.ToString().Length > 100)
                    throw new Util.S_Excepcion("E", "La descripción del producto no puede tener más de 100 carácteres");

                // Only the trimmed text is stored, so surrounding spaces never reach the getter.
                this.DESCRIPCION = value.ToString().Trim();
            }
        }

        /// <summary>
        /// Optional decimal with up to 8 integer and 2 decimal digits. Empty text, "null" and
        /// DBNull.Value all clear it.
        /// </summary>
        public object PesoBase
        {
            get
            {
                if (this.PESO_BASE == null)
                    return DBNull.Value;
                else
                    return this.PESO_BASE;
            }
            set
            {
                int enteros = 0;
                int decimales = 0;

                int parteEntera = 8;
                int parteDecimal = 2;

                string mensajeParteEntera = "El peso de la receta no puede tener más de " + parteEntera.ToString() + " enteros.";
                string mensajeParteDecimal = "El peso de la receta no puede tener más de " + parteDecimal.ToString() + " decimales";
                string mensajeNumerico = "El peso de la receta debe ser numérico.";

                // Example under a Spanish culture: "12.75" becomes "12,75". Under an English
                // culture separador is "." and the text is unchanged. From here on value holds
                // text, so a DBNull.Value input is now the empty string.
                value = value.ToString().Replace(".", separador);

                // Splitting on the separator gives ["12", "75"] for the example, so enteros is 2
                // and decimales is 2. A value with two separators, such as "1.234,5" under
                // Spanish, becomes "1,234,5" and splits into three parts, so only the first two
                // are counted.
                string[] partes = value.ToString().Split(separador.ToCharArray());

                if (partes.GetLength(0) > 0)
                    enteros = partes[0].Length;

                if (partes.GetLength(0) > 1)
                    decimales = partes[1].Length;

                // A DBNull.Value input reaches this chain as empty text, because its ToString is
                // empty and value was replaced by that text earlier, so it is cleared by the
                // empty-text branch.
                if (value == null)
                    PESO_BASE = DBNull.Value;
                else if (value.ToString().Equals("null") | value == DBNull.Value)
                    PESO_BASE = DBNull.Value;
                else if (value.ToString().Equals(""))
                    PESO_BASE = DBNull.Value;
                else
                {
                    // A leading minus sign is counted as a digit, so "-12345678" has 9 characters
                    // before the separator and is rejected.
                    if (enteros > parteEntera)
                        throw new Util.S_Excepcion("E", mensajeParteEntera);

                    if (decimales > parteDecimal)
                        throw new Util.S_Excepcion("E", mensajeParteDecimal);

                    // decimal.Parse reads the current culture, so "12,75" under Spanish yields
                    // 12.75m. Text such as "abc" passes the digit counts (3 integer digits) and
                    // fails here instead.
                    try
                    {
                        PESO_BASE = decimal.Parse(value.ToString());
                    }
                    catch (FormatException)
                    {
                        throw new Util.S_Excepcion("E", mensajeNumerico);
                    }
                }
            }
        }

        /// <summary>
        /// Required text of up to 20 characters, trimmed before storing. There is no "null" case,
        /// so that literal is stored as text.
        /// </summary>
        public object UnidadMedida
        {
            get
            {
                if (this.UNIDAD_MEDIDA == null)
                    return DBNull.Value;
                else
                    return this.UNIDAD_MEDIDA; ;
            }
            set
            {
                if (value.Equals(""))
                    throw new Util.S_Excepcion("E", "La unidad de medida no puede estar vacía");

                if (value.ToString().Length > 20)
                    throw new Util.S_Excepcion("E", "La unidad de medida no puede tener más de 20 carácteres");

                this.UNIDAD_MEDIDA = value.ToString().Trim();
            }
        }

        /// <summary>
        /// Optional decimal with up to 8 integer and 2 decimal digits that must not be negative. It
        /// throws plain Exception rather than Util.S_Excepcion.
        /// </summary>
        public object PesoRacion
        {
            get
            {
                // The getter caches DBNull.Value in the field on first read, so later reads return
                // the same object without the null test succeeding again.
                if (this._PesoRacion == null)
                    this._PesoRacion = DBNull.Value;

                return this._PesoRacion;
            }
            set
            {
                #region Validaciones
                int enteros = 0;
                int decimales = 0;

                int parteEntera = 8;
                int parteDecimal = 2;

                string mensajeVacio = "El peso de la ración no puede estar vacío.";
                string mensajeParteEntera = "El peso de la ración no puede tener más de " + parteEntera.ToString() + " enteros.";
                string mensajeParteDecimal = "El peso de la ración no puede tener más de " + parteDecimal.ToString() + " decimales";
                string mensajeNumerico = "El peso de la ración debe ser numérico.";
                string mensajeMenorALaPartida = "El peso de la ración no puede ser menor que cero.";
                #endregion

                // Null, the text "null" and DBNull.Value clear the value. Empty text only clears
                // it when the constructor allowed empty values.
                if (value == null)
                    this._PesoRacion = DBNull.Value;
                else if (value.ToString().Equals("null") | value == DBNull.Value)
                    this._PesoRacion = DBNull.Value;
                else if (this.permiteValoresVacios && value.ToString() == string.Empty)
                    this._PesoRacion = DBNull.Value;
                else
                {
                    // Reached only for empty text when empty values are not allowed, because the
                    // allowed case was handled by the previous branch.
                    if (!this.permiteValoresVacios && value.ToString() == string.Empty)
                        throw new Exception(mensajeVacio);

                    string signo = string.Empty;

                    // The sign is taken off so the regex below does not turn it into a separator.
                    // Every minus sign is removed, so "-1-2" becomes "12" with signo "-".
                    if (value.ToString().StartsWith("-"))
                    {
                        value = value.ToString().Replace("-", "");
                        signo = "-";
                    }

                    // Every non-digit character becomes the separator, not just ".". Under
                    // Spanish, "12.5" and "12 5" both become "12,5", and "1.234,5" becomes
                    // "1,234,5".
                    value = System.Text.RegularExpressions.Regex.Replace(value.ToString(), @"\D", separador);

                    // For "1,234,5" the split gives three parts: enteros is 1 and decimales is 3,
                    // so the decimal check below rejects it.
                    string[] partes = value.ToString().Split(separador.ToCharArray());

                    if (partes.GetLength(0) > 0)
                        enteros = partes[0].Length;

                    if (partes.GetLength(0) > 1)
                        decimales = partes[1].Length;

                    // Because the sign was removed earlier, "-12345678" counts only 8 integer
                    // digits here, unlike the other decimal setters.
                    if (enteros > parteEntera)
                        throw new Exception(mensajeParteEntera);

                    if (decimales > parteDecimal)
                        throw new Exception(mensajeParteDecimal);

                    try
                    {
                        // The sign is put back before parsing. "-3" parses to -3 and is rejected
                        // below, while "-0" parses to 0 and is accepted.
                        decimal resultado = decimal.Parse(signo + value.ToString());

                        // This exception is thrown inside the try but is not a FormatException, so
                        // it leaves the setter with its own message instead of the numeric one.
                        if (resultado < 0.0M)
                            throw new Exception(mensajeMenorALaPartida);

                        this._PesoRacion = resultado;
                    }
                    catch (FormatException)
                    {
                        // Reached for text that still does not parse after normalization, for
                        // example a lone separator left from input "." or "-".
                        throw new Exception(mensajeNumerico);
                    }//catch
                }//else
            }//set
        }

        /// <summary>
        /// Optional whole number of at most short range, stored as a string. Only empty text clears
        /// it. The text "null" goes on to parsing and gets the numeric message.
        /// </summary>
        public object TiempoCoccion
        {
            get
            {
                if (this.TIEMPO_COCCION == null)
                    return DBNull.Value;
                else
                    return this.TIEMPO_COCCION;
            }
            set
            {
                if (value.Equals(""))
                    this.TIEMPO_COCCION = DBNull.Value;
                else
                {
                    try
                    {
                        // short holds -32768 to 32767. "40000" overflows and "1.5" fails to parse,
                        // and both fall to the general catch and its message.
                        short valor = short.Parse(value.ToString());

                        if (valor < 0)
                            throw new Util.S_Excepcion("E", "El tiempo de cocción no debe ser menor que cero.");

                        // The number is stored as text, so "015" is kept as "15".
                        TIEMPO_COCCION = valor.ToString();

                    }
                    catch (Util.S_Excepcion) { throw; }
                    catch
                    {
                        throw new Util.S_Excepcion("E", "El tiempo de cocción debe ser numérico y menor a 32000");
                    }
                }
            }
        }

        /// <summary>
        /// Required decimal with up to 2 integer digits and 1 decimal. For example "12.5" is
        /// accepted, while "100" and "2.25" are rejected. The text "null" clears it.
        /// </summary>
        public object BatchPorTurno
        {
            get
            {
                if (BATCH_TURNO == null)
                    return DBNull.Value;
                else
                    return this.BATCH_TURNO;
            }
            set
            {
                int enteros = 0;
                int decimales = 0;

                int parteEntera = 2;
                int parteDecimal = 1;

                string mensajeVacio = "Debe ingresar la cantidad de batchs por turno.";
                string mensajeParteEntera = "La cantidad de batchs por turno no puede tener más de " + parteEntera.ToString() + " enteros.";
                string mensajeParteDecimal = "La cantidad de batchs por turno no puede tener más de " + parteDecimal.ToString() + " decimales";
                string mensajeNumerico = "La cantidad de batchs por turno debe ser numérica.";
                
                // The same separator normalization as PesoBase, so "1.5" under Spanish becomes
                // "1,5" before counting.
                value = value.ToString().Replace(".", separador);

                string[] partes = value.ToString().Split(separador.ToCharArray());

                if (partes.GetLength(0) > 0)
                    enteros = partes[0].Length;

                if (partes.GetLength(0) > 1)
                    decimales = partes[1].Length;

                // Empty text, including a DBNull.Value input whose ToString is empty, is refused
                // before the "null" test.
                if (value.ToString().Equals(""))
                    throw new Util.S_Excepcion("E", mensajeVacio);

                if (value == null || value.ToString().Equals("null"))
                    BATCH_TURNO = DBNull.Value;
                else
                {
                    // The minus sign counts as a digit, so "-9" already uses the 2 integer places
                    // and "-10" is rejected.
                    if (enteros > parteEntera)
                        throw new Util.S_Excepcion("E", mensajeParteEntera);

                    if (decimales > parteDecimal)
                        throw new Util.S_Excepcion("E", mensajeParteDecimal);

                    try
                    {
                        // The parsed decimal is stored, not the text, so the getter returns a
                        // decimal.
                        BATCH_TURNO = decimal.Parse(value.ToString());
                    }
                    catch (FormatException)
                    {
                        throw new Util.S_Excepcion("E", mensajeNumerico);
                    }
                }
            }
        }

        /// <summary>
        /// Optional text of up to 50 characters. Empty text clears it, but "null" is stored as
        /// text.
        /// </summary>
        public object Clasificacion
        {
            get
            {
                if (this.CLASIFICACION == null)
                    return DBNull.Value;
                else
                    return this.CLASIFICACION; ;
            }
            set
            {
                if (value.Equals(""))
                    this.CLASIFICACION = DBNull.Value;
                else
                {
                    // The 50-character limit is checked on the untrimmed text.
                    if (value.ToString().Length > 50)
                        throw new Util.S_Excepcion("E", "La clasificación del producto no puede tener más de 50 carácteres");

                    this.CLASIFICACION = value.ToString().Trim();
                }
            }
        }

        /// <summary>
        /// Optional text of up to 30 characters, trimmed when stored. Empty text clears it.
        /// </summary>
        public object TipoAlternativa
        {
            get
            {
                if (this.TIPO_ALTERNATIVA == null)
                    return DBNull.Value;
                else
                    return this.TIPO_ALTERNATIVA; ;
            }
            set
            {
                if (value.Equals(""))
                    this.TIPO_ALTERNATIVA = DBNull.Value;
                else
                {
                    if (value.ToString().Length > 30)
                        throw new Util.S_Excepcion("E", "El tipo de alternativa del producto no puede tener más de 30 carácteres");

                    this.TIPO_ALTERNATIVA = value.ToString().Trim();
                }
            }
        }

        /// <summary>
        /// Optional decimal with up to 8 integer and 2 decimal digits. Null or empty text clears
        /// it. The text "null" is not special here: it counts 4 integer digits and then fails
        /// parsing with the numeric message.
        /// </summary>
        public object CostoProducto
        {
            get
            {
                if (this.COSTO_PRODUCTO == null)
                    return DBNull.Value;
                else
                    return this.COSTO_PRODUCTO;
            }
            set
            {
                int enteros = 0;
                int decimales = 0;

                int parteEntera = 8;
                int parteDecimal = 2;

                string mensajeParteEntera = "El costo producto no puede tener más de " + parteEntera.ToString() + " enteros.";
                string mensajeParteDecimal = "El costo producto no puede tener más de " + parteDecimal.ToString() + " decimales";
                string mensajeNumerico = "El costo producto debe ser numérico.";

                // The same separator normalization as the other decimal setters. "1500.50" becomes
                // "1500,50" under Spanish, giving 4 integer and 2 decimal digits.
                value = value.ToString().Replace(".", separador);

                string[] partes = value.ToString().Split(separador.ToCharArray());

                if (partes.GetLength(0) > 0)
                    enteros = partes[0].Length;

                if (partes.GetLength(0) > 1)
                    decimales = partes[1].Length;

                // Because value is text by now, a DBNull.Value input shows up as the empty string
                // and clears the cost.
                if (value == null || value.ToString().Equals(""))
                    COSTO_PRODUCTO = DBNull.Value;
                else
                {
                    if (enteros > parteEntera)
                        throw new Util.S_Excepcion("E", mensajeParteEntera);

                    if (decimales > parteDecimal)
                        throw new Util.S_Excepcion("E", mensajeParteDecimal);

                    try
                    {
                        // The parsed decimal is stored, not the text, so the getter returns a
                        // decimal.
                        COSTO_PRODUCTO = decimal.Parse(value.ToString());
                    }
                    catch (FormatException)
                    {
                        throw new Util.S_Excepcion("E", mensajeNumerico);
                    }
                }
            }
        }

        /// <summary>
        /// Optional date parsed with DateTime.Parse under the current culture. The order of day and
        /// month is whatever that culture reads, whatever the error message says.
        /// </summary>
        public object FechaCosto
        {
            get
            {
                if (this.FECHA_COSTO == null)
                    return DBNull.Value;
                else
                    return this.FECHA_COSTO;
            }
            set
            {
                // Null or empty text clears the date. Anything else must parse, or the single
                // format message is raised.
                if (value == null || value.ToString().Equals(""))
                    FECHA_COSTO = DBNull.Value;
                else
                {
                    try
                    {
                        FECHA_COSTO = DateTime.Parse(value.ToString());

                    }
                    catch
                    {
                        // Every parse failure, including a null-reference or format error, is
                        // reported with this one message.
                        throw new Util.S_Excepcion("E", "La fecha del costo debe estar en formato dd-mm-aaaa");
                    }
                }
            }
        }

        /// <summary>
        /// Optional text of up to 20 characters. Comparing ToString() with "" means a DBNull.Value
        /// input, whose text is empty, also clears it.
        /// </summary>
        public object TipoEquipo
        {
            get
            {
                if (this.TIPO_EQUIPO == null)
                    return DBNull.Value;
                else
                    return this.TIPO_EQUIPO; ;
            }
            set
            {
                if (value.ToString().Equals(""))
                    this.TIPO_EQUIPO = DBNull.Value;
                else
                {
                    if (value.ToString().Length > 20)
                        throw new Util.S_Excepcion("E", "El tipo de equipo no puede tener más de 20 carácteres");

                    // The value is trimmed only after the 20-character check.
                    this.TIPO_EQUIPO = value.ToString().Trim();
                }
            }
        }

        /// <summary>
        /// Required decimal with up to 3 integer and 2 decimal digits. For example "19" and "19.50"
        /// pass, "1000" fails on integer digits and "12.345" fails on decimals.
        /// </summary>
        public object Impuesto
        {
            get
            {
                if (this.IMPUESTO == null)
                    return DBNull.Value;
                else
                    return this.IMPUESTO;
            }
            set
            {
                int enteros = 0;
                int decimales = 0;

                int parteEntera = 3;
                int parteDecimal = 2;

                string mensajeParteVacio = "El impuesto no puede estar vacío.";
                string mensajeParteEntera = "El impuesto no puede tener más de " + parteEntera.ToString() + " enteros.";
                string mensajeParteDecimal = "El impuesto no puede tener más de " + parteDecimal.ToString() + " decimales";
                string mensajeNumerico = "El impuesto debe ser numérico.";

                value = value.ToString().Replace(".", separador);

                string[] partes = value.ToString().Split(separador.ToCharArray());

                if (partes.GetLength(0) > 0)
                    enteros = partes[0].Length;

                if (partes.GetLength(0) > 1)
                    decimales = partes[1].Length;

                // Both empty text and "null" are refused with the same "empty" message, so this
                // property cannot be cleared through its setter.
                if (value.ToString().Equals(""))
                    throw new Util.S_Excepcion("E", mensajeParteVacio);

                if (value == null || value.ToString().Equals("null"))
                    throw new Util.S_Excepcion("E", mensajeParteVacio);

                if (enteros > parteEntera)
                    throw new Util.S_Excepcion("E", mensajeParteEntera);

                if (decimales > parteDecimal)
                    throw new Util.S_Excepcion("E", mensajeParteDecimal);

                try
                {
                    // Assignment happens only after all the checks, so a rejected value leaves the
                    // previous tax untouched.
                    IMPUESTO = decimal.Parse(value.ToString());
                }
                catch (FormatException)
                {
                    throw new Util.S_Excepcion("E", mensajeNumerico);
                }
            }
        }

        /// <summary>
        /// Required integer code with no length limit, so only int range bounds it: "2147483648"
        /// overflows and gets the numeric message. The text "null" clears it.
        /// </summary>
        public object CodInsumo
        {
            get
            {
                if (this.COD_INSUMO == null)
                    return DBNull.Value;
                else
                    return this.COD_INSUMO; ;
            }
            set
            {
                // Empty text is refused, while "null" is the way to clear the code.
                if (value.Equals(""))
                    throw new Util.S_Excepcion("E", "El código del insumo no puede estar vacío");

                if (value.Equals("null"))
                    COD_INSUMO = DBNull.Value;
                else
                {
                    try
                    {

                        // A non-negative int is required. The parsed number's text is stored,
                        // which drops leading zeros.
                        int numero = int.Parse(value.ToString());

                        if (numero < 0)
                            throw new Util.S_Excepcion("E", "El código del insumo no puede ser menor que cero");

                        COD_INSUMO = numero.ToString();

                    }
                    catch (Util.S_Excepcion) { throw; }
                    catch
                    {
                        throw new Util.S_Excepcion("E", "El código del insumo debe ser numérico");
                    }
                }
            }
        }

        /// <summary>
        /// Required integer code of at most 5 characters, stored as a string. The text "null"
        /// clears it.
        /// </summary>
        public object CodTipoProducto
        {
            get
            {
                if (this.COD_TIPO == null)
                    return DBNull.Value;
                else
                    return this.COD_TIPO;
            }
            set
            {
                if (value.Equals(""))
                    throw new Util.S_Excepcion("E", "El código del tipo de producto o clasificación no puede estar vacío");

                if (value.Equals("null"))
                    COD_TIPO = DBNull.Value;
                else
                {
                    // The 5-character limit counts a minus sign, so "-1234" passes here and is
                    // rejected as negative after parsing.
                    if (value.ToString().Length > 5)
                        throw new Util.S_Excepcion("E", "El código del tipo de producto o clasificación no puede tener más de 5 dígitos.");
                    try
                    {
                        int numero = int.Parse(value.ToString());

                        if (numero < 0)
                            throw new Util.S_Excepcion("E", "El código del tipo de producto o clasificación no puede ser menor que cero");

                        this.COD_TIPO = numero.ToString();
                    }
                    catch (Util.S_Excepcion) { throw; }
                    catch
                    {
                        throw new Util.S_Excepcion("E", "El código del tipo de producto o clasificación debe ser numérico");
                    }
                }
            }
        }

        /// <summary>
        /// Required text of up to 20 characters. The text "null" clears it and empty text is
        /// refused.
        /// </summary>
        public object TipoProducto
        {
            get
            {
                if (this.TIPO_PRODUCTO == null)
                    return DBNull.Value;
                else
                    return this.TIPO_PRODUCTO; ;
            }
            set
            {
                if (value.Equals(""))
                    throw new Util.S_Excepcion("E", "La clasificación o tipo de producto no puede estar vacío");

                if (value.Equals("null"))
                    TIPO_PRODUCTO = DBNull.Value;
                else
                {
                    if (value.ToString().Length > 20)
                        throw new Util.S_Excepcion("E", "La clasificación o tipo de producto no puede tener más de 20 carácteres");

                    this.TIPO_PRODUCTO = value.ToString().Trim();
                }
            }
        }

        /// <summary>
        /// Optional text of up to 50 characters. Empty text clears it, but "null" is stored as
        /// text.
        /// </summary>
        public object DescripcionTipoProducto
        {
            get
            {
                if (this.DESCRIPCION_TIPO_PRODUCTO == null)
                    return DBNull.Value;
                else
                    return this.DESCRIPCION_TIPO_PRODUCTO;
            }
            set
            {
                if (value.Equals(""))
                    this.DESCRIPCION_TIPO_PRODUCTO = DBNull.Value;
                else
                {
                    if (value.ToString().Length > 50)
                        throw new Util.S_Excepcion("E", "La descripción tipo de producto no puede tener más de 50 carácteres");

                    this.DESCRIPCION_TIPO_PRODUCTO = value.ToString().Trim();
                }
            }
        }

        /// <summary>
        /// Stores into PRODUCTO, required and limited to 100 characters. There is no "null" case,
        /// so that literal is stored as text.
        /// </summary>
        public object Insumo
        {
            get
            {
                if (this.PRODUCTO == null)
                    return DBNull.Value;
                else
                    return this.PRODUCTO;
            }
            set
            {
                if (value.Equals(""))
                    throw new Util.S_Excepcion("E", "El nombre del producto no puede estar vacío");

                if (value.ToString().Length > 100)
                    throw new Util.S_Excepcion("E", "El nombre del producto no puede tener más de 100 carácteres");

                this.PRODUCTO = value.ToString().Trim();
            }
        }

        /// <summary>
        /// Optional text of up to 100 characters. Empty text clears it.
        /// </summary>
        public object Observacion
        {
            get
            {
                if (this.OBSERVACION == null)
                    return DBNull.Value;
                else
                    return this.OBSERVACION;
            }
            set
            {
                if (value.Equals(""))
                    this.OBSERVACION = DBNull.Value;
                else
                {
                    // The limit is checked on the untrimmed text, so padding counts toward the 100
                    // characters.
                    if (value.ToString().Length > 100)
                        throw new Util.S_Excepcion("E", "La observación no puede tener más de 100 carácteres");

                    this.OBSERVACION = value.ToString().Trim();
                }
            }
        }

        /// <summary>
        /// Required decimal with up to 8 integer and 2 decimal digits. Empty text and "null" both
        /// raise the message stored in mensajeParteEntera, which is the "cannot be empty" text, not
        /// an integer-digit message.
        /// </summary>
        public object Tamano
        {
            get
            {
                if (this.TAMANO == null)
                    return DBNull.Value;
                else
                    return this.TAMANO; ;
            }
            set
            {
                int enteros = 0;
                int decimales = 0;

                int parteEntera = 8;
                int parteDecimal = 2;

                string mensajeParteEntera = "El tamaño del producto no puede estar vacío.";
                string mensajeParteEnteraMayorQuePermitido = "El tamaño del producto no puede tener más de " + parteEntera.ToString() + " enteros.";
                string mensajeParteDecimal = "El tamaño del producto no puede tener más de " + parteDecimal.ToString() + " decimales";
                string mensajeNumerico = "El tamaño del producto debe ser numérico.";

                // The same separator normalization as the other decimal setters. "25.5" becomes
                // "25,5" under Spanish.
                value = value.ToString().Replace(".", separador);

                string[] partes = value.ToString().Split(separador.ToCharArray());

                if (partes.GetLength(0) > 0)
                    enteros = partes[0].Length;

                if (partes.GetLength(0) > 1)
                    decimales = partes[1].Length;

                if (value.ToString().Equals(""))
                    throw new Util.S_Excepcion("E", mensajeParteEntera);

                // The non-short-circuit | evaluates both sides, and value is already text at this
                // point, so the null test is never true here.
                if (value == null | value.ToString().Equals("null"))
                    throw new Util.S_Excepcion("E", mensajeParteEntera);

                if (enteros > parteEntera)
                    throw new Util.S_Excepcion("E", mensajeParteEnteraMayorQuePermitido);

                if (decimales > parteDecimal)
                    throw new Util.S_Excepcion("E", mensajeParteDecimal);

                try
                {
                    TAMANO = decimal.Parse(value.ToString());
                }
                catch (FormatException)
                {
                    throw new Util.S_Excepcion("E", mensajeNumerico);
                }
            }
        }

        /// <summary>
        /// Optional decimal with up to 8 integer and 2 decimal digits. Empty text, "null" and a
        /// DBNull.Value input (empty once converted to text) all clear it.
        /// </summary>
        public object Volumen
        {
            get
            {
                if (this.VOLUMEN == null)
                    return DBNull.Value;
                else
                    return this.VOLUMEN; ;
            }
            set
            {
                int enteros = 0;
                int decimales = 0;

                int parteEntera = 8;
                int parteDecimal = 2;

                string mensajeParteEntera = "El volumen no puede tener más de " + parteEntera.ToString() + " enteros.";
                string mensajeParteDecimal = "El volumen no puede tener más de " + parteDecimal.ToString() + " decimales";
                string mensajeNumerico = "El volumen debe ser numérico.";

                // The same separator normalization as the other decimal setters, so "1.25" under
                // Spanish becomes "1,25", giving 1 integer and 2 decimal digits.
                value = value.ToString().Replace(".", separador);

                string[] partes = value.ToString().Split(separador.ToCharArray());

                if (partes.GetLength(0) > 0)
                    enteros = partes[0].Length;

                if (partes.GetLength(0) > 1)
                    decimales = partes[1].Length;

                if (value.ToString().Equals(""))
                    VOLUMEN = DBNull.Value;
                else
                    if (value == null || value.ToString().Equals("null"))
                        VOLUMEN = DBNull.Value;
                    else
                    {
                        if (enteros > parteEntera)
                            throw new Util.S_Excepcion("E", mensajeParteEntera);
                        if (decimales > parteDecimal)
                            throw new Util.S_Excepcion("E", mensajeParteDecimal);

                        try
                        {
                            VOLUMEN = decimal.Parse(value.ToString());
                        }
                        catch (FormatException)
                        {
                            throw new Util.S_Excepcion("E", mensajeNumerico);
                        }
                    }
            }
        }

        /// <summary>
        /// Optional decimal with up to 6 integer and 4 decimal digits. For example "0.0525" is
        /// accepted and "0.12345" is rejected on its 5 decimals.
        /// </summary>
        public object Merma
        {
            get
            {
                if (this.MERMA == null)
                    return DBNull.Value;
                else
                    return this.MERMA; ;
            }
            set
            {
                int enteros = 0;
                int decimales = 0;

                int parteEntera = 6;
                int parteDecimal = 4;

                string mensajeParteEntera = "La merma no puede tener más de " + parteEntera.ToString() + " enteros.";
                string mensajeParteDecimal = "La merma no puede tener más de " + parteDecimal.ToString() + " decimales";
                string mensajeNumerico = "La merma debe ser numérica.";

                // The same separator normalization as the other decimal setters. "12.5" under
                // Spanish becomes "12,5".
                value = value.ToString().Replace(".", separador);

                string[] partes = value.ToString().Split(separador.ToCharArray());

                if (partes.GetLength(0) > 0)
                    enteros = partes[0].Length;

                if (partes.GetLength(0) > 1)
                    decimales = partes[1].Length;

                // Empty text, including a DBNull.Value input, clears the value. "null" also clears
                // it.
                if (value.ToString().Equals(""))
                    MERMA = DBNull.Value;
                else if (value == null || value.ToString().Equals("null"))
                    MERMA = DBNull.Value;
                else
                {
                    if (enteros > parteEntera)
                        throw new Util.S_Excepcion("E", mensajeParteEntera);

                    if (decimales > parteDecimal)
                        throw new Util.S_Excepcion("E", mensajeParteDecimal);

                    try
                    {
                        MERMA = decimal.Parse(value.ToString());
                    }
                    catch (FormatException)
                    {
                        throw new Util.S_Excepcion("E", mensajeNumerico);
                    }
                }
            }
        }

        /// <summary>
        /// Optional decimal with up to 8 integer and 2 decimal digits. Empty text and "null" clear
        /// it.
        /// </summary>
        public object Precio
        {
            get
            {
                if (this.PRECIO == null)
                    return DBNull.Value;
                else
                    return this.PRECIO;
            }
            set
            {
                int enteros = 0;
                int decimales = 0;

                int parteEntera = 8;
                int parteDecimal = 2;

                string mensajeParteEntera = "El precio del insumo no puede tener más de " + parteEntera.ToString() + " enteros.";
                string mensajeParteDecimal = "El precio del insumo no puede tener más de " + parteDecimal.ToString() + " decimales";
                string mensajeNumerico = "El precio del insumo debe ser numérico.";

                // The same separator normalization as the other decimal setters. "1990.90" becomes
                // "1990,90" under Spanish.
                value = value.ToString().Replace(".", separador);

                string[] partes = value.ToString().Split(separador.ToCharArray());

                if (partes.GetLength(0) > 0)
                    enteros = partes[0].Length;

                if (partes.GetLength(0) > 1)
                    decimales = partes[1].Length;

                if (value.ToString().Equals(""))
                    PRECIO = DBNull.Value;
                else if (value == null || value.ToString().Equals("null"))
                    PRECIO = DBNull.Value;
                else
                {
                    if (enteros > parteEntera)
                        throw new Util.S_Excepcion("E", mensajeParteEntera);

                    if (decimales > parteDecimal)
                        throw new Util.S_Excepcion("E", mensajeParteDecimal);

                    try
                    {
                        // The parsed decimal is stored only when both digit counts are within
                        // limits.
                        PRECIO = decimal.Parse(value.ToString());
                    }
                    catch (FormatException)
                    {
                        throw new Util.S_Excepcion("E", mensajeNumerico);
                    }
                }//else
            }//set
        }

        /// <summary>
        /// Date with three distinct cases: null, DBNull.Value or "null" clear it, empty text is
        /// refused, and anything else must parse under the current culture.
        /// </summary>
        public object FechaDesde
        {
            get
            {
                if (this.FECHA_DESDE == null)
                    return DBNull.Value;
                else
                    return this.FECHA_DESDE; ;
            }
            set
            {
                if (value == null)
                    this.FECHA_DESDE = DBNull.Value;
                else
                {
                    // DBNull.Value.Equals("") is false, so a DBNull input passes this check and is
                    // cleared by the next one.
                    if (value.Equals(""))
                        throw new Util.S_Excepcion("E", "La fecha desde del precio no puede estar vacía.");

                    // DBNull.Value is a single shared instance, so the reference comparison
                    // identifies it. The | operator evaluates both sides.
                    if (value == DBNull.Value | value.Equals("null"))
                        this.FECHA_DESDE = DBNull.Value;
                    else
                    {
                        try
                        {
                            // DateTime.Parse reads the current culture, for example "05-03-2024"
                            // under a Spanish culture is read day first.
                            FECHA_DESDE = DateTime.Parse(value.ToString());

                        }
                        catch
                        {
                            throw new Util.S_Excepcion("E", "La fecha desde del precio debe estar en formato dd-mm-aaaa");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Optional date: null or empty text clears it, and anything else must parse under the
        /// current culture.
        /// </summary>
        public object FechaHasta
        {
            get
            {
                if (this.FECHA_HASTA == null)
                    return DBNull.Value;
                else
                    return this.FECHA_HASTA; ;
            }
            set
            {
                if (value == null || value.Equals(""))
                    this.FECHA_HASTA = DBNull.Value;
                else
                {
                    try
                    {
                        // Any parse failure, whatever its exception type, is replaced by the
                        // format message in the catch below.
                        FECHA_HASTA = DateTime.Parse(value.ToString());

                    }
                    catch
                    {
                        throw new Util.S_Excepcion("E", "La fecha hasta del precio debe estar en formato dd-mm-aaaa");
                    }
                }
            }
        }

        /// <summary>
        /// Required decimal with up to 8 integer and 2 decimal digits. Empty text and "null" are
        /// both refused, so the quantity cannot be cleared through the setter.
        /// </summary>
        public object CantidadInsumo
        {
            get
            {
                if (this.CANTIDAD_INSUMO == null)
                    return DBNull.Value;
                else
                    return this.CANTIDAD_INSUMO;
            }
            set
            {
                int enteros = 0;
                int decimales = 0;

                int parteEntera = 8;
                int parteDecimal = 2;

                string mensajeParteVacio = "La cantidad no puede estar vacía.";
                string mensajeParteEntera = "La cantidad no puede tener más de " + parteEntera.ToString() + " enteros.";
                string mensajeParteDecimal = "La cantidad no puede tener más de " + parteDecimal.ToString() + " decimales";
                string mensajeNumerico = "La cantidad debe ser numérica.";

                // The same separator normalization as the other decimal setters. "2.5" under
                // Spanish becomes "2,5", giving 1 integer and 1 decimal digit.
                value = value.ToString().Replace(".", separador);

                string[] partes = value.ToString().Split(separador.ToCharArray());

                if (partes.GetLength(0) > 0)
                    enteros = partes[0].Length;

                if (partes.GetLength(0) > 1)
                    decimales = partes[1].Length;

                if (value.ToString().Equals(""))
                    throw new Util.S_Excepcion("E", mensajeParteVacio);

                if (value == null || value.ToString().Equals("null"))
                    throw new Util.S_Excepcion("E", mensajeParteVacio);

                if (enteros > parteEntera)
                    throw new Util.S_Excepcion("E", mensajeParteEntera);

                if (decimales > parteDecimal)
                    throw new Util.S_Excepcion("E", mensajeParteDecimal);

                try
                {
                    // The parsed decimal is stored. For example "2,5" under Spanish gives 2.5m.
                    CANTIDAD_INSUMO = decimal.Parse(value.ToString());
                }
                catch (FormatException)
                {
                    throw new Util.S_Excepcion("E", mensajeNumerico);
                }
            }
        }

        /// <summary>
        /// Required text of up to 20 characters, trimmed when stored, with the same rules as
        /// UnidadMedida.
        /// </summary>
        public object UnidadMedidaInsumo
        {
            get
            {
                if (this.MEDIDA_INSUMO == null)
                    return DBNull.Value;
                else
                    return this.MEDIDA_INSUMO; ;
            }
            set
            {
                if (value.Equals(""))
                    throw new Util.S_Excepcion("E", "La unidad de medida del insumo no puede estar vacía");

                if (value.ToString().Length > 20)
                    throw new Util.S_Excepcion("E", "La unidad de medida del insumo no puede tener más de 20 carácteres");

                this.MEDIDA_INSUMO = value.ToString().Trim();
            }
        }

        /// <summary>
        /// Flag stored as bool. bool.Parse accepts "true" or "false" in any case, with surrounding
        /// spaces. Text such as "1" or "si", empty text and "null" are all rejected with the format
        /// message.
        /// </summary>
        public object Vigente
        {
            get
            {
                if (this.VIGENTE == null)
                    return DBNull.Value;
                else
                    return this.VIGENTE;
            }
            set
            {
                // This only runs when nothing was set yet, and the parse below overwrites the
                // field on success.
                if (this.VIGENTE == null)
                    this.VIGENTE = DBNull.Value;

                try
                {
                    this.VIGENTE = bool.Parse(value.ToString());
                }
                catch
                {
                    throw new Util.S_Excepcion("E", "El formato de la vigencia es incorrecto.");
                }

            }
        }

        /// <summary>
        /// Whole number from 0 to 100, stored as a string. Empty text is refused and "null" clears
        /// it.
        /// </summary>
        public object Proporcion
        {
            get
            {
                if (this.PROPORCION == null)
                    return DBNull.Value;
                else
                    return this.PROPORCION; ;
            }
            set
            {
                if (value.Equals(""))
                    throw new Util.S_Excepcion("E", "La proporción puede estar vacía");

                if (value.Equals("null"))
                    PROPORCION = DBNull.Value;
                else
                {
                    try
                    {

                        // Parsed as a short and then range-checked.
                        short valor = short.Parse(value.ToString());

                        // For example "-5" is rejected here and "150" by the upper bound, each
                        // with its own message, because the S_Excepcion catch rethrows them
                        // unchanged.
                        if (valor < 0)
                            throw new Util.S_Excepcion("E", "La proporcion no puede ser menor que cero");

                        // 100 itself is accepted. Text beyond short range, such as "70000", never
                        // reaches this test and gets the general 0-to-100 message.
                        if (valor > 100)
                            throw new Util.S_Excepcion("E", "La proporcion no puede ser mayor que 100");

                        // Stored as the parsed number's text, so "050" becomes "50".
                        PROPORCION = valor.ToString();

                    }
                    catch (Util.S_Excepcion) { throw; }
                    catch
                    {
                        throw new Util.S_Excepcion("E", "La proporcion debe ser numérica entre 0 y 100");
                    }
                }
            }
        }

        /// <summary>
        /// Required integer code of at most 8 characters, stored as a normalized string. The text
        /// "null" clears it.
        /// </summary>
        public object CodFormato
        {
            get
            {
                if (this.COD_FORMATO == null)
                    return DBNull.Value;
                else
                    return this.COD_FORMATO;
            }
            set
            {
                if (value.Equals(""))
                    throw new Util.S_Excepcion("E", "El código del producto formato no debe estar vacío");

                if (value.Equals("null"))
                    COD_FORMATO = DBNull.Value;
                else
                {
                    // The length is checked on the raw text, so leading zeros count: "000000001"
                    // (9 characters) is rejected.
                    if (value.ToString().Length > 8)
                        throw new Util.S_Excepcion("E", "El código del producto formato no puede tener más de 8 dígitos");
                    try
                    {

                        // int.Parse failures and overflows both end in the general catch with the
                        // numeric message.
                        int numero = int.Parse(value.ToString());

                        if (numero < 0)
                            throw new Util.S_Excepcion("E", "El código del producto formato no debe ser menor que cero");

                        this.COD_FORMATO = numero.ToString();

                    }
                    catch (Util.S_Excepcion) { throw; }
                    catch
                    {
                        throw new Util.S_Excepcion("E", "El código del producto formato debe ser numérico");
                    }
                }
            }
        }

        /// <summary>
        /// Required text of up to 50 characters, trimmed when stored. "null" is not special and is
        /// stored as text.
        /// </summary>
        public object Formato
        {
            get
            {
                if (this.FORMATO == null)
                    return DBNull.Value;
                else

                    return this.FORMATO; ;
            }
            set
            {
                if (value.Equals(""))
                    throw new Util.S_Excepcion("E", "La descripción del formato no debe estar vacía");

                if (value.ToString().Length > 50)
                    throw new Util.S_Excepcion("E", "La descripción del formato no puede tener más de 50 carácteres");

                this.FORMATO = value.ToString().Trim();
            }
        }

        /// <summary>
        /// Optional decimal with up to 8 integer and 2 decimal digits. Empty text and "null" clear
        /// it.
        /// </summary>
        public object PesoVolumetrico
        {
            get
            {
                if (this.PESO_VOLUMETRICO == null)
                    return DBNull.Value;
                else
                    return this.PESO_VOLUMETRICO;
            }
            set
            {
                int enteros = 0;
                int decimales = 0;

                int parteEntera = 8;
                int parteDecimal = 2;

                string mensajeParteEntera = "El peso volumétrico no puede tener más de " + parteEntera.ToString() + " enteros.";
                string mensajeParteDecimal = "El peso volumétrico no puede tener más de " + parteDecimal.ToString() + " decimales";
                string mensajeNumerico = "El peso volumétrico debe ser numérico.";

                // The same separator normalization as the other decimal setters. "0.75" under
                // Spanish becomes "0,75", giving 1 integer and 2 decimal digits.
                value = value.ToString().Replace(".", separador);

                string[] partes = value.ToString().Split(separador.ToCharArray());

                if (partes.GetLength(0) > 0)
                    enteros = partes[0].Length;

                if (partes.GetLength(0) > 1)
                    decimales = partes[1].Length;

                if (value.ToString().Equals(""))
                    PESO_VOLUMETRICO = DBNull.Value;
                else
                    if (value == null || value.ToString().Equals("null"))
                        PESO_VOLUMETRICO = DBNull.Value;
                    else
                    {
                        if (enteros > parteEntera)
                            throw new Util.S_Excepcion("E", mensajeParteEntera);

                        if (decimales > parteDecimal)
                            throw new Util.S_Excepcion("E", mensajeParteDecimal);

                        try
                        {
                            // The parsed decimal is stored only after both digit checks pass.
                            PESO_VOLUMETRICO = decimal.Parse(value.ToString());
                        }
                        catch (FormatException)
                        {
                            throw new Util.S_Excepcion("E", mensajeNumerico);
                        }
                    }
            }
        }

        /// <summary>
        /// Required decimal with up to 8 integer and 2 decimal digits. Empty text and "null" are
        /// both refused with the same message.
        /// </summary>
        public object PesoBruto
        {
            get
            {
                if (this.PESO_BRUTO == null)
                    return DBNull.Value;
                else
                    return PESO_BRUTO;
            }
            set
            {
                int enteros = 0;
                int decimales = 0;

                int parteEntera = 8;
                int parteDecimal = 2;

                string mensajeParteVacio = "El peso bruto no puede estar vacío.";
                string mensajeParteEntera = "El peso bruto no puede tener más de " + parteEntera.ToString() + " enteros.";
                string mensajeParteDecimal = "El peso bruto no puede tener más de " + parteDecimal.ToString() + " decimales";
                string mensajeNumerico = "El peso bruto debe ser numérico.";

                // The same separator normalization as the other decimal setters. "1250.5" under
                // Spanish becomes "1250,5".
                value = value.ToString().Replace(".", separador);

                string[] partes = value.ToString().Split(separador.ToCharArray());

                if (partes.GetLength(0) > 0)
                    enteros = partes[0].Length;

                if (partes.GetLength(0) > 1)
                    decimales = partes[1].Length;

                if (value.ToString().Equals(""))
                    throw new Util.S_Excepcion("E", mensajeParteVacio);

                if (value == null || value.ToString().Equals("null"))
                    throw new Util.S_Excepcion("E", mensajeParteVacio);

                if (enteros > parteEntera)
                    throw new Util.S_Excepcion("E", mensajeParteEntera);

                if (decimales > parteDecimal)
                    throw new Util.S_Excepcion("E", mensajeParteDecimal);

                try
                {
                    // The parsed decimal is stored, replacing any earlier value only on success.
                    PESO_BRUTO = decimal.Parse(value.ToString());
                }
                catch (FormatException)
                {
                    throw new Util.S_Excepcion("E", mensajeNumerico);
                }
            }
        }

        /// <summary>
        /// Required decimal with up to 8 integer and 2 decimal digits. Empty text and "null" are
        /// both refused, so a list price, once set, can only be replaced.
        /// </summary>
        public object PrecioLista
        {
            get
            {
                if (this.PRECIO_LISTA == null)
                    return DBNull.Value;
                else
                    return this.PRECIO_LISTA;
            }
            set
            {
                int enteros = 0;
                int decimales = 0;

                int parteEntera = 8;
                int parteDecimal = 2;

                string mensajeParteVacio = "El precio de lista no puede estar vacío.";
                string mensajeParteEntera = "El precio de lista no puede tener más de " + parteEntera.ToString() + " enteros.";
                string mensajeParteDecimal = "El precio de lista no puede tener más de " + parteDecimal.ToString() + " decimales";
                string mensajeNumerico = "El precio de lista debe ser numérico.";

                // The same separator normalization as the other decimal setters. "3490.00" under
                // Spanish becomes "3490,00".
                value = value.ToString().Replace(".", separador);

                string[] partes = value.ToString().Split(separador.ToCharArray());

                if (partes.GetLength(0) > 0)
                    enteros = partes[0].Length;

                if (partes.GetLength(0) > 1)
                    decimales = partes[1].Length;

                if (value.ToString().Equals(""))
                    throw new Util.S_Excepcion("E", mensajeParteVacio);

                if (value == null || value.ToString().Equals("null"))
                    throw new Util.S_Excepcion("E", mensajeParteVacio);

                if (enteros > parteEntera)
                    throw new Util.S_Excepcion("E", mensajeParteEntera);

                if (decimales > parteDecimal)
                    throw new Util.S_Excepcion("E", mensajeParteDecimal);

                try
                {
                    // The parsed decimal is stored once the text passes all checks.
                    PRECIO_LISTA = decimal.Parse(value.ToString());
                }
                catch (FormatException)
                {
                    throw new Util.S_Excepcion("E", mensajeNumerico);
                }
            }
        }

        /// <summary>
        /// Optional whole number within short range, not negative, stored as a string. Empty text
        /// clears it, and "null" gets the numeric message.
        /// </summary>
        public object Porciones
        {
            get
            {
                if (this.PORCIONES == null)
                    return DBNull.Value;
                else
                    return this.PORCIONES;
            }
            set
            {
                if (value.Equals(""))
                    this.PORCIONES = DBNull.Value;
                else
                {
                    try
                    {

                        // For example "4" is stored as "4", "-1" gets the negative message, and
                        // "40000" overflows into the general message.
                        short valor = short.Parse(value.ToString());

                        if (valor < 0)
                            throw new Util.S_Excepcion("E", "Las porciones por envase no pueden ser menor que cero");

                        this.PORCIONES = valor.ToString();

                    }
                    catch (Util.S_Excepcion) { throw; }
                    catch
                    {
                        throw new Util.S_Excepcion("E", "Las porciones por envase deben ser numéricas y menor a 32000");
                    }
                }
            }
        }

        /// <summary>
        /// Required text of up to 50 characters. Unlike most text setters, both empty text and
        /// "null" are refused, so it cannot be cleared.
        /// </summary>
        public object TipoFormato
        {
            get
            {
                if (this.TIPO_FORMATO == null)
                    return DBNull.Value;
                else

                    return this.TIPO_FORMATO; ;
            }
            set
            {
                if (value.Equals("") || value.Equals("null"))
                    throw new Util.S_Excepcion("E", "Debe ingresar o seleccionar un tipo de formato.");

                // The length is checked before trimming, so padding counts toward the 50
                // characters.
                if (value.ToString().Length > 50)
                    throw new Util.S_Excepcion("E", "El tipo de formato no puede tener más de 50 carácteres");

                this.TIPO_FORMATO = value.ToString().Trim();
            }
        }

        /// <summary>
        /// Flag that reads as false until a valid value is set. It throws plain Exception rather
        /// than Util.S_Excepcion on bad input.
        /// </summary>
        public object FormatoPreferido
        {
            get
            {
                if (this._FormatoPreferido == null)
                    this._FormatoPreferido = false;

                return this._FormatoPreferido;
            }
            set
            {
                // Null and empty text both reset the flag to false rather than to DBNull.Value. A
                // DBNull.Value input has empty text and is reset the same way.
                if (value == null)
                    _FormatoPreferido = false;
                else if (value.ToString() == string.Empty)
                    _FormatoPreferido = false;
                else
                {
                    try
                    {
                        // bool.Parse accepts "true" or "false" in any case. "1" or "yes" reaches
                        // the catch.
                        this._FormatoPreferido = bool.Parse(value.ToString());
                    }
                    catch
                    {
                        throw new Exception("El formato de el formato preferido es incorrecto.");
                    }
                }
            }
        }

        /// <summary>
        /// Same rules as FormatoPreferido, applied to its own backing field.
        /// </summary>
        public object FormatoPreferidoTodosPuntos
        {
            get
            {
                if (this._FormatoPreferidoTodosPuntos == null)
                    this._FormatoPreferidoTodosPuntos = false;

                return this._FormatoPreferidoTodosPuntos;
            }
            set
            {
                // Null and empty text reset the flag to false, so the getter never returns
                // DBNull.Value for this property.
                if (value == null)
                    _FormatoPreferidoTodosPuntos = false;
                else if (value.ToString() == string.Empty)
                    _FormatoPreferidoTodosPuntos = false;
                else
                {
                    try
                    {
                        // Text other than "true" or "false" in any case is rejected with plain
                        // Exception.
                        this._FormatoPreferidoTodosPuntos = bool.Parse(value.ToString());
                    }
                    catch
                    {
                        throw new Exception("El formato de de seleccion de todos los puntos es incorrecto.");
                    }
                }
            }
        }

        /// <summary>
        /// Required numeric code of up to 18 characters, parsed as Int64 and stored as a normalized
        /// string. The text "null" clears it.
        /// </summary>
        public object CodProductoNOCC
        {
            get
            {
                if (this.COD_PRODUCTO_NOCC == null)
                    return DBNull.Value;
                else
                    return this.COD_PRODUCTO_NOCC;
            }
            set
            {
                if (value.Equals(""))
                    throw new Util.S_Excepcion("E", "El código del producto no puede estar vacío.Ingrese o seleccione un código de producto");

                if (value.Equals("null"))
                {
                    this.COD_PRODUCTO_NOCC = DBNull.Value;
                }
                else
                {
                    // Eighteen nines is 999,999,999,999,999,999, below the Int64 maximum of
                    // 9,223,372,036,854,775,807, so any text passing this check as plain digits
                    // parses without overflow.
                    if (value.ToString().Length > 18)
                        throw new Util.S_Excepcion("E", "El código del producto no puede tener más de 18 dígitos.");
                    try
                    {

                        // Text with signs, spaces or letters still reaches the general catch
                        // through a FormatException.
                        System.Int64 numero = System.Int64.Parse(value.ToString());

                        if (numero < 0)
                            throw new Util.S_Excepcion("E", "El código del producto no puede ser menor que cero");

                        // Leading zeros are dropped when the parsed number is stored, so "000123"
                        // becomes "123".
                        this.COD_PRODUCTO_NOCC = numero.ToString();

                    }
                    catch (Util.S_Excepcion) { throw; }
                    catch
                    {
                        throw new Util.S_Excepcion("E", "El código del producto debe ser numérico");
                    }
                }
            }
        }

        /// <summary>
        /// Required text of up to 200 characters, trimmed when stored. There is no "null" case
        /// here.
        /// </summary>
        public object ProductoNOCC
        {
            get
            {
                if (this.PRODUCTO_NOCC == null)
                    return DBNull.Value;
                else
                    return this.PRODUCTO_NOCC;
            }
            set
            {
                if (value.Equals(""))
                    throw new Util.S_Excepcion("E", "La descripción del producto no puede estar vacía.");

                if (value.ToString().Length > 200)
                    throw new Util.S_Excepcion("E", "La descripción del producto no puede tener más de 200 carácteres");

                this.PRODUCTO_NOCC = value.ToString().Trim();
            }
        }

        /// <summary>
        /// Decimal with up to 8 integer and 2 decimal digits. Empty text is refused, "null" clears
        /// it, and other text must pass the digit counts and parse.
        /// </summary>
        public object PrecioGranel
        {
            get
            {
                if (this.PRECIO_GRANEL == null)
                    return DBNull.Value;
                else
                    return this.PRECIO_GRANEL;
            }
            set
            {
                int enteros = 0;
                int decimales = 0;

                int parteEntera = 8;
                int parteDecimal = 2;

                string mensajeParteVacio = "El precio del producto no puede estar vacío.";
                string mensajeParteEntera = "El precio del producto no puede tener más de " + parteEntera.ToString() + " enteros.";
                string mensajeParteDecimal = "El precio del producto no puede tener más de " + parteDecimal.ToString() + " decimales";
                string mensajeNumerico = "El precio del producto debe ser numérico.";

                // The same separator normalization as the other decimal setters. "850.5" under
                // Spanish becomes "850,5", giving 3 integer and 1 decimal digit.
                value = value.ToString().Replace(".", separador);

                string[] partes = value.ToString().Split(separador.ToCharArray());

                if (partes.GetLength(0) > 0)
                    enteros = partes[0].Length;

                if (partes.GetLength(0) > 1)
                    decimales = partes[1].Length;

                // An empty value is refused with its message.
                if (value.ToString().Equals(""))
                    throw new Util.S_Excepcion("E", mensajeParteVacio);
                else if (value == null || value.ToString().Equals("null"))
                    PRECIO_GRANEL = DBNull.Value;
                else
                {
                    // A leading minus sign counts toward the 8 integer digits, as in the other
                    // setters that only replace ".".
                    if (enteros > parteEntera)
                        throw new Util.S_Excepcion("E", mensajeParteEntera);

                    if (decimales > parteDecimal)
                        throw new Util.S_Excepcion("E", mensajeParteDecimal);

                    try
                    {
                        // The parsed decimal is stored. Text like "abc" passes both digit checks
                        // and fails only here.
                        PRECIO_GRANEL = decimal.Parse(value.ToString());
                    }
                    catch (FormatException)
                    {
                        throw new Util.S_Excepcion("E", mensajeNumerico);
                    }
                }//else
            }//set
        }
    }
}
