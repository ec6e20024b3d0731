/*
 * Holds one dispatch guide's header, transport and detail-line values as loosely typed objects,
 * and validates and normalizes each value as it is assigned. Most setters reject bad input by
 * throwing S_Excepcion with a Spanish message. Integers are stored as canonical strings, decimals
 * as decimal and dates as DateTime, and several optional fields map an empty string or the text
 * "null" to DBNull.Value. Each getter returns DBNull.Value for a field never assigned, so a new
 * instance reads as all DBNull. No setter reads another property's field; Cantidad,
 * PrecioUnitarioNeto and PrecioLista share only the separador field, so assignment order does not
 * matter.
 */
using System;
using System.Data.SqlClient;
using Util;

namespace TalteTec
{
    public class Obj_GuiaDespacho
    {
        #region Atributos
        /// <summary>
        /// Every backing field starts as null, meaning never assigned. The getters turn that into
        /// DBNull.Value, and the setters store DBNull.Value, a string, a decimal, a DateTime or a
        /// bool depending on the property.
        /// </summary>
        private Object COD_GUIA = null;
        private Object NUMERO_GUIA = null;
        private Object FECHA = null;
        private Object DIRECCION_DESPACHO = null;
        private Object COMUNA_DESPACHO = null;
        private Object NETO = null;
        private Object IVA = null;
        private Object OTROS_IMPUESTOS = null;
        private Object TOTAL = null;
        private Object TIPO_GUIA = null;
        private Object FECHA_IMPRESION = null;
        private Object OBSERVACION = null;
        private Object DESCRIPCION = null;
        private Object CANTIDAD = null;
        private Object PRECIO_UNITARIO = null;
        private Object PRECIO_LISTA = null;
        private Object CHOFER = null;
        private Object RUT_CHOFER = null;
        private Object PATENTE = null;
        private Object PATENTE_ACOPLADO = null;
        private Object ELECTRONICA = null;
        private Object VIGENTE = null;
        private Object TRASPASO = null;
        private Object FECHA_DEVOLUCION = null;
        private Object MOTIVO_DEVOLUCION = null;
        /// <summary>
        /// The current culture's decimal separator, read once when the instance is created. The
        /// three decimal setters use it to count integer and decimal digits and to rewrite a typed
        /// "." before decimal.Parse.
        /// </summary>
        private string separador = System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;
        #endregion

        #region Propiedades

        public Object CodGuia
        {

            #region Obtenemos el código de la guía
            // While the field is still null this returns DBNull.Value; once a setter has stored
            // DBNull.Value or a value, that is returned unchanged.
            get
            {
                if (COD_GUIA == null)
                    return DBNull.Value;
                else
                    return COD_GUIA;
            }
            #endregion

            #region Definimos el código de la guía
            set
            {

                // Equals on the object matches only a string "", so an empty entry is rejected,
                // while the text "null" below clears the field to DBNull.Value.
                if (value.Equals(""))
                    throw new S_Excepcion("E", "El código de la guía de despacho no debe estar vacío");

                if (value.Equals("null"))
                    COD_GUIA = DBNull.Value;
                else
                {
                    // The length is checked on the raw text, so a sign or spaces count too.
                    // Eighteen nines (999999999999999999) is still below long.MaxValue, so any
                    // text that passes this check cannot overflow long.Parse.
                    if (value.ToString().Length > 18)
                        throw new S_Excepcion("E", "El código de la guía de despacho no puede tener más de 18 dígitos");

                    // The first catch rethrows the negative-value S_Excepcion unchanged, so the
                    // catch-all below does not relabel it as "must be numeric".
                    try
                    {
                        // long.Parse uses the current culture's integer style: surrounding
                        // whitespace and a leading sign are accepted, but a decimal point or group
                        // separators are not.
                        long resultado = long.Parse(value.ToString());
                        if (resultado < 0)
                            throw new S_Excepcion("E", "El código de la guía de despacho no debe ser menor que cero");

                        // The value is stored as the canonical string of the parsed number, so
                        // "007" is stored as "7" and " 42 " as "42".
                        COD_GUIA = resultado.ToString();
                    }
                    catch (S_Excepcion) { throw; }
                    catch
                    {
                        // Any other failure, such as bad format or overflow, is reported as
                        // non-numeric.
                        throw new S_Excepcion("E", "El código de la guía de despacho debe ser numérico");
                    }
                }
            }
            #endregion

        }

        public Object NumeroGuia
        {

            #region Obtenemos el número de la guía
            get
            {
                if (NUMERO_GUIA == null)
                    return DBNull.Value;
                else
                    return NUMERO_GUIA;
            }
            #endregion

            #region Definimos el número de la guía
            set
            {

                if (value.Equals(""))
                    throw new S_Excepcion("E", "El número de la guía de despacho no debe estar vacío");

                if (value.Equals("null"))
                    NUMERO_GUIA = DBNull.Value;
                else
                {
                    // Ten characters can exceed int.MaxValue (2147483647): "3000000000" passes
                    // this check, but int.Parse then throws OverflowException, which the catch-all
                    // reports as non-numeric.
                    if (value.ToString().Length > 10)
                        throw new S_Excepcion("E", "El número de la guía de despacho no puede tener más de 10 dígitos");

                    try
                    {
                        int resultado = int.Parse(value.ToString());
                        if (resultado < 0)
                            throw new S_Excepcion("E", "El número de la guía de despacho no debe ser menor que cero");

                         // The value is stored as a canonical string, the same as CodGuia: "0012"
                         // becomes "12".
                         NUMERO_GUIA = resultado.ToString();
                    }
                    catch (S_Excepcion) { throw; }
                    catch
                    {
                        throw new S_Excepcion("E", "El número de la guía de despacho debe ser numérico");
                    }
                }
            }
            #endregion

        }

        public Object Electronica
        {

            #region Obtenemos el dato que indica si la guía es electrónica o no
            get
            {
                if (ELECTRONICA == null)
                    return DBNull.Value;
                else
                    return ELECTRONICA;
            }
            #endregion

            #region Definimos el dato que indica si la guía es electrónica o no
            set
            {
                // bool.Parse accepts "true" or "false" in any case with surrounding whitespace,
                // and a boxed bool works through its "True"/"False" text. Anything else, including
                // "" or DBNull.Value, throws FormatException rather than S_Excepcion, and there is
                // no path back to DBNull.Value.
                ELECTRONICA = bool.Parse(value.ToString());
            }

            #endregion
        }

        public Object Fecha
        {

            #region Obtenemos la fecha de la guía
            get
            {
                if (FECHA == null)
                    return DBNull.Value;
                else
                    return FECHA;
            }
            #endregion

            #region Definimos la fecha de la guía
            set
            {

                if (value.Equals(""))
                    throw new S_Excepcion("E", "La fecha de la guía de despacho no puede estar vacía");

                if (value.Equals("null"))
                    FECHA = DBNull.Value;
                else
                {
                    try
                    {
                        // DateTime.Parse follows the current culture, so the dd-mm-aaaa format
                        // named in the error message is not enforced; any text the culture can
                        // read is accepted, and a time part is kept if one is given.
                        FECHA = DateTime.Parse(value.ToString());

                    }
                    catch
                    {
                        throw new S_Excepcion("E", "La fecha de la guía de despacho debe estar en formato dd-mm-aaaa");
                    }
                }
            }
            #endregion

        }

        public Object DireccionDespacho
        {

            #region Obtenemos la dirección del despacho
            get
            {
                if (DIRECCION_DESPACHO == null)
                    return DBNull.Value;
                else
                    return DIRECCION_DESPACHO;
            }
            #endregion

            #region Definimos la dirección del despacho
            set
            {

                if (value.Equals(""))
                    throw new S_Excepcion("E", "La dirección de la guía de despacho no debe estar vacía");

                if (value.Equals("null"))
                    DIRECCION_DESPACHO = DBNull.Value;
                else
                {
                    // The length is measured before Trim, so 99 letters plus two trailing spaces
                    // are rejected. Text made only of spaces passes the "" check and is stored as
                    // an empty string.
                    if (value.ToString().Length > 100)
                        throw new S_Excepcion("E", "La dirección de la guía de despacho no puede tener más de 100 carácteres");

                    DIRECCION_DESPACHO = value.ToString().Trim();
                }
            }
            #endregion

        }

        public Object ComunaDespacho
        {

            #region Obtenemos la comuna del despacho
            get
            {
                if (COMUNA_DESPACHO == null)
                    return DBNull.Value;
                else
                    return COMUNA_DESPACHO;
            }
            #endregion

            #region Definimos la comuna del despacho
            set
            {

                if (value.Equals(""))
                    throw new S_Excepcion("E", "La comuna de la guía de despacho no debe estar vacía");

                if (value.Equals("null"))
                    COMUNA_DESPACHO = DBNull.Value;
                else
                {
                    // The same rules as DireccionDespacho, with a 50-character limit counted
                    // before trimming.
                    if (value.ToString().Length > 50)
                        throw new S_Excepcion("E", "La comuna de la guía de despacho no puede tener más de 50 carácteres");

                    COMUNA_DESPACHO = value.ToString().Trim();
                }
            }
            #endregion

        }

        public Object Neto
        {

            #region Obtenemos el neto
            get
            {
                if (NETO == null)
                    return DBNull.Value;
                else
                    return NETO;
            }
            #endregion

            #region Definimos el neto
            set
            {

                // There is no "null" branch here, so "null" reaches long.Parse and is reported as
                // non-numeric; once set, Neto cannot be cleared back to DBNull.Value through this
                // setter.
                if (value.Equals(""))
                    throw new S_Excepcion("E", "El neto no debe estar vacío");


                try
                {
                    // Only whole numbers pass: "100.5" fails long.Parse and becomes the
                    // non-numeric error, and "-1" parses but is rejected as negative.
                    long resultado = long.Parse(value.ToString());

                    if (resultado < 0)
                        throw new S_Excepcion("E", "El neto no debe ser menor que cero");

                    // The value is stored as a canonical string, so " 0100" becomes "100".
                    NETO = resultado.ToString();

                }
                catch (S_Excepcion) { throw; }
                catch
                {
                    throw new S_Excepcion("E", "El neto debe ser numérico");
                }
            }
            #endregion

        }

        public Object Iva
        {

            #region Obtenemos el iva
            get
            {
                if (IVA == null)
                    return DBNull.Value;
                else
                    return IVA;
            }
            #endregion

            #region Definimos el iva
            set
            {

                if (value.Equals(""))
                    throw new S_Excepcion("E", "El IVA no puede estar vacío");


                try
                {
                    // This follows the same rules as Neto: required, whole, non-negative, no
                    // "null" clearing, and stored as a canonical string.
                    long resultado = long.Parse(value.ToString());

                    if (resultado < 0)
                        throw new S_Excepcion("E", "El IVA no puede ser menor que cero");

                    IVA = resultado.ToString();

                }
                catch (S_Excepcion) { throw; }
                catch
                {
                    throw new S_Excepcion("E", "El IVA debe ser numérico");
                }
            }
            #endregion

        }

        public Object Total
        {

            #region Obtenemos el total
            get
            {
                if (TOTAL == null)
                    return DBNull.Value;
                else
                    return TOTAL;
            }
            #endregion

            #region Definimos el total
            set
            {

                if (value.Equals(""))
                    throw new S_Excepcion("E", "El total no puede estar vacío");


                try
                {
                    // This follows the same rules as Neto and Iva; nothing here checks that Total
                    // matches Neto plus Iva plus OtrosImpuestos.
                    long resultado = long.Parse(value.ToString());

                    if (resultado < 0)
                        throw new S_Excepcion("E", "El total no puede ser menor que cero");

                    TOTAL = resultado.ToString();

                }
                catch (S_Excepcion) { throw; }
                catch
                {
                    throw new S_Excepcion("E", "El total debe ser numérico");
                }
            }
            #endregion

        }

        public Object OtrosImpuestos
        {

            #region Obtenemos el valor del otros impuestos
            get
            {
                if (OTROS_IMPUESTOS == null)
                    return DBNull.Value;
                else
                    return OTROS_IMPUESTOS;
            }
            #endregion

            #region Definimos el valor de Otros impuestos
            set
            {

                // Unlike Neto, Iva and Total this amount is optional: "" clears it to
                // DBNull.Value. "null" is not mapped and fails as non-numeric.
                if (value.Equals(""))
                    OTROS_IMPUESTOS = DBNull.Value;
                else
                {

                    try
                    {
                        long resultado = long.Parse(value.ToString());

                        if (resultado < 0)
                            throw new S_Excepcion("E", "Otros impuestos no debe ser menor que cero");

                        OTROS_IMPUESTOS = resultado.ToString();

                    }
                    catch (S_Excepcion) { throw; }
                    catch
                    {
                        throw new S_Excepcion("E", "Otros impuestos debe ser numérico");
                    }
                }
            }
            #endregion

        }

        public Object Tipo
        {

            #region Obtenemos el tipo de guía de despacho
            get
            {
                if (TIPO_GUIA == null)
                    return DBNull.Value;
                else
                    return TIPO_GUIA;
            }
            #endregion

            #region Definimos el tipo de guía de despacho
            set
            {

                if (value.Equals(""))
                    throw new S_Excepcion("E", "Debe indicar el tipo de guía de despacho");

                if (value.Equals("null"))
                    TIPO_GUIA = DBNull.Value;
                else
                {
                    // The limit of 20 characters is counted before trimming; "" is rejected and
                    // "null" clears the field to DBNull.Value.
                    if (value.ToString().Length > 20)
                        throw new S_Excepcion("E", "El tipo de guía de despacho no puede tener más de 20 carácteres");

                    TIPO_GUIA = value.ToString().Trim();
                }
            }
            #endregion

        }

        public Object FechaImpresion
        {

            #region Obtenemos la fecha de impresión de la guía
            get
            {
                if (FECHA_IMPRESION == null)
                    return DBNull.Value;
                else
                    return FECHA_IMPRESION;
            }
            #endregion

            #region Definimos la fecha de impresión de la guía
            set
            {

                // This date is optional: both "" and "null" clear it to DBNull.Value, and any
                // other text must parse with DateTime.Parse under the current culture.
                if (value.Equals(""))
                    FECHA_IMPRESION = DBNull.Value;

                else if (value.Equals("null"))
                    FECHA_IMPRESION = DBNull.Value;

                else
                {
                    try
                    {
                        FECHA_IMPRESION = DateTime.Parse(value.ToString());

                    }
                    catch
                    {
                        throw new S_Excepcion("E", "La fecha de impresión de la guía de despacho debe estar en formato dd-mm-aaaa");
                    }
                }
            }
            #endregion

        }

        public Object Observacion
        {
            #region Obtenemos la observación
            get
            {
                if (OBSERVACION == null)
                    return DBNull.Value;
                else
                    return OBSERVACION;
            }
            #endregion

            #region Definimos la observación
            set
            {

                // Only "" clears the field. The text "null" is not special here and is stored as
                // the four letters "null".
                if (value.Equals(""))
                    OBSERVACION = DBNull.Value;
                else
                {
                    if (value.ToString().Length > 200)
                        throw new S_Excepcion("E", "La observación no debe tener más de 200 carácteres");

                    OBSERVACION = value.ToString().Trim();
                }
            }
            #endregion

        }

        public Object Chofer
        {

            #region Obtenemos el nombre del chofer
            get
            {
                if (CHOFER == null)
                    return DBNull.Value;
                else
                    return CHOFER;
            }
            #endregion

            #region Definimos el nombre del chofer
            set
            {

                // The same as Observacion: "" clears the field, "null" is stored as text, and the
                // 100-character limit is counted before Trim.
                if (value.Equals(""))
                    CHOFER = DBNull.Value;

                else
                {
                    if (value.ToString().Length > 100)
                        throw new S_Excepcion("E", "El nombre del chofer no debe tener más de 100 carácteres");

                    CHOFER = value.ToString().Trim();
                }
            }
            #endregion

        }

        public Object RutChofer
        {

            #region Obtenemos el rut del chofer
            get
            {
                if (RUT_CHOFER == null)
                    return DBNull.Value;
                else
                    return RUT_CHOFER;
            }
            #endregion

            #region Definimos el rut del chofer
            set
            {

                if (value.Equals(""))
                    RUT_CHOFER = DBNull.Value;

                else
                {
                    // The length is counted before trimming, and the untrimmed text is what
                    // S_Rut.Validar receives below; only the stored copy is trimmed.
                    if (value.ToString().Length > 15)
                        throw new S_Excepcion("E", "El rut del chofer no debe tener más de 15 carácteres");

                    // The check is left to S_Rut.Validar; a false result becomes an S_Excepcion,
                    // and nothing is stored.
                    if (!new S_Rut().Validar(value.ToString()))
                        throw new S_Excepcion("E", "El rut del chofer es incorrecto!");

                    RUT_CHOFER = value.ToString().Trim();
                }
            }
            #endregion

        }

        public Object Patente
        {

            #region Obtenemos la patente
            get
            {
                if (PATENTE == null)
                    return DBNull.Value;
                else
                    return PATENTE;
            }
            #endregion

            #region Definimos la patente
            set
            {

                if (value.Equals(""))
                    PATENTE = DBNull.Value;

                else
                {
                    // Six characters at most, counted before Trim; "" clears the field and "null"
                    // is stored as text.
                    if (value.ToString().Length > 6)
                        throw new S_Excepcion("E", "La patente no debe tener más de 6 carácteres");

                    PATENTE = value.ToString().Trim();
                }
            }
            #endregion

        }

        public Object PatenteAcoplado
        {

            #region Obtenemos la patente del acoplado
            get
            {
                if (PATENTE_ACOPLADO == null)
                    return DBNull.Value;
                else
                    return PATENTE_ACOPLADO;
            }
            #endregion

            #region Definimos la patente del acoplado
            set
            {

                if (value.Equals(""))
                    PATENTE_ACOPLADO = DBNull.Value;

                else
                {
                    // The same rules as Patente, for the trailer plate.
                    if (value.ToString().Length > 6)
                        throw new S_Excepcion("E", "La patente del acoplado no debe tener más de 6 carácteres");

                    PATENTE_ACOPLADO = value.ToString().Trim();
                }
            }
            #endregion

        }

        public Object Traspaso
        {

            #region Obtenemos la el dato que indica si la guía es de traspaso
            get
            {
                if (TRASPASO == null)
                    return DBNull.Value;
                else
                    return TRASPASO;
            }
            #endregion

            #region Definimos la el dato que indica si la guía es de traspaso
            set
            {
                // This works like Electronica: bool.Parse on the text, a FormatException for
                // anything but true or false, and no way back to DBNull.Value.
                TRASPASO = bool.Parse(value.ToString());
            }

            #endregion
        }

        public Object Vigente
        {

            #region Obtenemos la el dato que indica si la guía es de Vigente
            get
            {
                if (VIGENTE == null)
                    return DBNull.Value;
                else
                    return VIGENTE;
            }
            #endregion

            #region Definimos la el dato que indica si la guía es de Vigente
            set
            {
                // This works like Electronica and Traspaso.
                VIGENTE = bool.Parse(value.ToString());
            }

            #endregion

        }

        public Object Descripcion
        {

            #region Obtenemos la descripción del detalle de la guía
            get
            {
                if (DESCRIPCION == null)
                    return DBNull.Value;
                else
                    return DESCRIPCION;
            }
            #endregion

            #region Definimos la descripción del detalle de la guía
            set
            {

                // The description is required and has no DBNull path: "" throws, and "null" is
                // stored as literal text.
                if (value.Equals(""))
                    throw new S_Excepcion("E", "Debe indicar una descripción para el detalle de la guía.");

                else
                {
                    if (value.ToString().Length > 200)
                        throw new S_Excepcion("E", "La descripción del detalle de la guía no debe tener más de 200 carácteres");

                    DESCRIPCION = value.ToString().Trim();
                }
            }
            #endregion

        }

        public Object Cantidad
        {

            #region Obtenemos la cantidad del detalle de la guía
            get
            {
                if (CANTIDAD == null)
                    return DBNull.Value;
                else
                    return CANTIDAD;
            }
            #endregion

            #region Definimos la cantidad del detalle de la guía
            set
            {
                // A quantity is limited to 8 integer characters and 2 decimal characters, and it
                // must be at least 1.
                Int32 cantidadEnteros = 0;
                Int32 cantidadDecimales = 0;
                Int32 cantidadEnterosMaxima = 8;
                Int32 cantidadDecimalesMaxima = 2;

                string MENSAJE_VACIO = "La cantidad no puede estar vacía.";
                string MENSAJE_MAXIMO_ENTEROS = "La cantidad no puede tener más de " + cantidadEnterosMaxima.ToString() + " enteros.";
                string MENSAJE_MAXIMO_DECIMALES = "La cantidad no puede tener más de " + cantidadDecimalesMaxima.ToString() + " decimales";
                string MENSAJE_NO_NUMERICO = "La cantidad debe ser numérica.";
                string MENSAJE_NO_MENOR_QUE_UNO = "La cantidad no puede ser menor que 1.";

                // A typed "." is turned into the culture separator, so "2.5" works in a comma
                // culture. A dot meant as a thousands mark also becomes a decimal mark, so "1.000"
                // becomes "1,000" with 3 decimals and is rejected below. From here on, value is
                // always a string.
                value = value.ToString().Replace(".", separador);
                // Split always returns at least one element. Characters before the first separator
                // count as integers, a sign included, and those between the first and second
                // separator count as decimals. In a comma culture "12.5" becomes ["12","5"],
                // giving 2 and 1.
                string[] existeComa = value.ToString().Split(separador.ToCharArray());
                if (existeComa.GetLength(0) > 0)
                    cantidadEnteros = existeComa[0].Length;

                if (existeComa.GetLength(0) > 1)
                    cantidadDecimales = existeComa[1].Length;

                if (value == null)
                    CANTIDAD = DBNull.Value;
                else if (value.ToString().Equals("null") | value == DBNull.Value)
                    CANTIDAD = DBNull.Value;
                else
                {
                    if (value.ToString().Equals(""))
                        throw new S_Excepcion("E", MENSAJE_VACIO);

                    // Both digit limits are checked on the text before parsing, so "123456789" is
                    // rejected for having 9 integers before decimal.Parse runs.
                    if (cantidadEnteros > cantidadEnterosMaxima)
                        throw new S_Excepcion("E", MENSAJE_MAXIMO_ENTEROS);

                    if (cantidadDecimales > cantidadDecimalesMaxima)
                        throw new S_Excepcion("E", MENSAJE_MAXIMO_DECIMALES);

                    try
                    {
                        // decimal.Parse uses the current culture, and the result is stored as a
                        // boxed decimal rather than a string as in Neto.
                        decimal resultado = decimal.Parse(value.ToString());

                        // Only FormatException is caught below, so this S_Excepcion passes
                        // straight out. For example, "0.5" passes the digit limits, parses to 0.5
                        // and is rejected here.
                        if (resultado < 1)
                            throw new S_Excepcion("E", MENSAJE_NO_MENOR_QUE_UNO);

                        CANTIDAD = resultado;

                    }
                    catch (FormatException)
                    {
                        // Text that is not a number in the current culture, such as "abc" or
                        // "1,2,3", ends up here.
                        throw new S_Excepcion("E", MENSAJE_NO_NUMERICO);
                    }
                }
            }
            #endregion
        }

        public Object PrecioUnitarioNeto
        {

            #region Obtenemos el precio unitario neto del detalle de la guía
            get
            {
                if (PRECIO_UNITARIO == null)
                    return DBNull.Value;
                else
                    return PRECIO_UNITARIO;
            }
            #endregion

            #region Definimos el precio unitario neto del detalle de la guía
            set
            {
                // The same digit limits as Cantidad, but the price is required and has no lower
                // bound, so 0 and negative prices are accepted.
                Int32 cantidadEnteros = 0;
                Int32 cantidadDecimales = 0;
                Int32 cantidadEnterosMaxima = 8;
                Int32 cantidadDecimalesMaxima = 2;

                string MENSAJE_VACIO = "El precio unitario neto no puede estar vacío.";
                string MENSAJE_MAXIMO_ENTEROS = "El precio unitario neto no puede tener más de " + cantidadEnterosMaxima.ToString() + " enteros.";
                string MENSAJE_MAXIMO_DECIMALES = "El precio unitario neto no puede tener más de " + cantidadDecimalesMaxima.ToString() + " decimales";
                string MENSAJE_NO_NUMERICO = "El precio unitario neto debe ser numérico.";

                // The dot is rewritten to the culture separator and split exactly as in Cantidad:
                // "1500.5" in a comma culture gives 4 integers and 1 decimal.
                value = value.ToString().Replace(".", separador);
                string[] existeComa = value.ToString().Split(separador.ToCharArray());
                if (existeComa.GetLength(0) > 0)
                    cantidadEnteros = existeComa[0].Length;

                if (existeComa.GetLength(0) > 1)
                    cantidadDecimales = existeComa[1].Length;

                // Both "" and the text "null" are rejected with the same empty message, so this
                // price can never be DBNull.Value once a setter has run.
                if (value == null | value.ToString().Equals(""))
                    throw new S_Excepcion("E", MENSAJE_VACIO);

                if (value.ToString().Equals("null"))
                    throw new S_Excepcion("E", MENSAJE_VACIO);

                if (cantidadEnteros > cantidadEnterosMaxima)
                    throw new S_Excepcion("E", MENSAJE_MAXIMO_ENTEROS);

                if (cantidadDecimales > cantidadDecimalesMaxima)
                    throw new S_Excepcion("E", MENSAJE_MAXIMO_DECIMALES);

                try
                {
                    // The value is stored as a boxed decimal, so "1500.5" is kept as 1500.5.
                    PRECIO_UNITARIO = decimal.Parse(value.ToString());

                }
                catch (FormatException)
                {
                    throw new S_Excepcion("E", MENSAJE_NO_NUMERICO);
                }
            }
            #endregion
        }

        public Object PrecioLista
        {

            #region Obtenemos el precio de lista del detalle de la guía
            get
            {
                if (PRECIO_LISTA == null)
                    return DBNull.Value;
                else
                    return PRECIO_LISTA;
            }
            #endregion

            #region Definimos el precio de lista del detalle de la guía
            set
            {
                // The same rules as PrecioUnitarioNeto: required, 8 integer and 2 decimal
                // characters, any sign, and stored as decimal.
                Int32 cantidadEnteros = 0;
                Int32 cantidadDecimales = 0;
                Int32 cantidadEnterosMaxima = 8;
                Int32 cantidadDecimalesMaxima = 2;

                string MENSAJE_VACIO = "El precio de lista no puede estar vacío.";
                string MENSAJE_MAXIMO_ENTEROS = "El precio de lista no puede tener más de " + cantidadEnterosMaxima.ToString() + " enteros.";
                string MENSAJE_MAXIMO_DECIMALES = "El precio de lista no puede tener más de " + cantidadDecimalesMaxima.ToString() + " decimales";
                string MENSAJE_NO_NUMERICO = "El precio de lista debe ser numérico.";

                value = value.ToString().Replace(".", separador);
                string[] existeComa = value.ToString().Split(separador.ToCharArray());
                if (existeComa.GetLength(0) > 0)
                    cantidadEnteros = existeComa[0].Length;

                if (existeComa.GetLength(0) > 1)
                    cantidadDecimales = existeComa[1].Length;

                if (value == null | value.ToString().Equals(""))
                    throw new S_Excepcion("E", MENSAJE_VACIO);

                if (value.ToString().Equals("null"))
                    throw new S_Excepcion("E", MENSAJE_VACIO);

                if (cantidadEnteros > cantidadEnterosMaxima)
                    throw new S_Excepcion("E", MENSAJE_MAXIMO_ENTEROS);

                if (cantidadDecimales > cantidadDecimalesMaxima)
                    throw new S_Excepcion("E", MENSAJE_MAXIMO_DECIMALES);

                try
                {
                    PRECIO_LISTA = decimal.Parse(value.ToString());

                }
                catch (FormatException)
                {
                    throw new S_Excepcion("E", MENSAJE_NO_NUMERICO);
                }
            }
            #endregion
        }

        public Object FechaDevolucion
        {

            #region Obtenemos la fecha la devolución
            get
            {
                if (FECHA_DEVOLUCION == null)
                    return DBNull.Value;
                else
                    return FECHA_DEVOLUCION;
            }
            #endregion

            #region Definimos la fecha de la devolución
            set
            {

                // The return date is optional: "" and "null" both clear it, and any other text
                // must parse as a current-culture date.
                if (value.Equals(""))
                    FECHA_DEVOLUCION = DBNull.Value;

                else if (value.Equals("null"))
                    FECHA_DEVOLUCION = DBNull.Value;

                else
                {
                    try
                    {
                        FECHA_DEVOLUCION = DateTime.Parse(value.ToString());

                    }
                    catch
                    {
                        throw new S_Excepcion("E", "La fecha de devolución de la guía de despacho debe estar en formato dd-mm-aaaa");
                    }
                }
            }
            #endregion

        }

        public Object Motivo
        {

            #region Obtenemos el motivo de la devolución
            get
            {
                if (MOTIVO_DEVOLUCION == null)
                    return DBNull.Value;
                else
                    return MOTIVO_DEVOLUCION;
            }
            #endregion

            #region Definimos el motivo de la devolución
            set
            {

                // "" clears the return reason; up to 500 characters are allowed, counted before
                // Trim, and "null" is stored as text.
                if (value.Equals(""))
                    MOTIVO_DEVOLUCION = DBNull.Value;

                else
                {
                    if (value.ToString().Length > 500)
                        throw new S_Excepcion("E", "El motivo de la devolución no debe tener más de 500 carácteres");

                    MOTIVO_DEVOLUCION = value.ToString().Trim();
                }
            }
            #endregion
        }

        #endregion
    }
}
