/*
 * Holds one invoice, with header amounts and the fields of a detail line, as object-typed fields
 * that setters validate and getters return as DBNull.Value when unset. Codes and whole-number
 * amounts go through long.Parse and are stored as normalized strings, dates become DateTime, flags
 * become bool, and quantity and prices become decimal after a character count around the current
 * culture's decimal separator. Required fields throw S_Excepcion on empty input, while optional
 * ones store DBNull.Value or 0. Rule breaks surface as S_Excepcion with Spanish messages, except
 * in the boolean setters, which let Boolean.Parse errors through.
 */
using System;
using Util;

namespace TalteTec
{
    public class Obj_Factura
    {
        /// <summary>
        /// Each field stays null until its setter succeeds; a failing setter leaves the old value
        /// in place.
        /// </summary>
        private Object COD_FACTURA;
        private Object NUMERO_FACTURA;
        private Object FECHA;
        private Object NETO;
        private Object IVA;
        private Object OTROS_IMPUESTOS;
        private Object OTROS_IMPUESTOS_RECUPERABLES;
        private Object TOTAL;
        private Object FECHA_IMPRESION;
        private Object OBSERVACION;
        private Object CONDICIONES_VENTA;
        private Object ORDEN_COMPRA;
        private Object DESCRIPCION;
        private Object CANTIDAD;
        private Object PRECIO_NETO;
        private Object PRECIO_LISTA;
        private Object ELECTRONICA;
        private Object EXENTA;
        private Object VIGENTE;

        public Object CodFactura
        {
            get
            {
                if (this.COD_FACTURA == null) return System.DBNull.Value;
                return this.COD_FACTURA;
            }
            set
            {
                // Empty text is rejected but the literal "null" clears the code to DBNull.Value,
                // the same pattern as the customer code.
                if (value.Equals(""))
                    throw new S_Excepcion("E", "El código de la factura no debe estar vacío");
                else if (value.Equals("null"))
                    this.COD_FACTURA = System.DBNull.Value;
                else
                {
                    // Eighteen characters keep every accepted value within long's range, since
                    // long.MaxValue has 19 digits, so long.Parse fails here only on non-numeric
                    // text; "000123" is stored as "123".
                    if (value.ToString().Length > 18)
                        throw new S_Excepcion("E", "El código de la factura no puede tener más de 18 dígitos");
                    // The S_Excepcion catch rethrows the negative-value message so the general
                    // catch only maps parse failures to the "must be numeric" message.
                    try { long valor = long.Parse(value.ToString()); if (valor < 0) throw new S_Excepcion("E", "El código de la factura no debe ser menor que cero"); else this.COD_FACTURA = valor.ToString(); }
                    catch (S_Excepcion) { throw; }
                    catch { throw new S_Excepcion("E", "El código de la factura debe ser numérico"); }
                }
            }
        }

        public Object NumeroFactura
        {
            get
            {
                if (this.NUMERO_FACTURA == null) return System.DBNull.Value;
                return this.NUMERO_FACTURA;
            }
            set
            {
                if (value.Equals(""))
                    throw new S_Excepcion("E", "El número de la factura no debe estar vacío");
                else if (value.Equals("null"))
                    this.NUMERO_FACTURA = System.DBNull.Value;
                else
                {
                    // Same rules as CodFactura with a 10-character limit; a 10-digit number such
                    // as 9999999999 exceeds int.MaxValue, so parsing with long keeps it from
                    // overflowing.
                    if (value.ToString().Length > 10)
                        throw new S_Excepcion("E", "El número de la factura no puede tener más de 10 dígitos");
                    try { long valor = long.Parse(value.ToString()); if (valor < 0) throw new S_Excepcion("E", "El número de la factura no debe ser menor que cero"); else this.NUMERO_FACTURA = valor.ToString(); }
                    catch (S_Excepcion) { throw; }
                    catch { throw new S_Excepcion("E", "El número de la factura debe ser numérico"); }
                }
            }
        }
        public Object Electronica
        {
            get
            {
                if (this.ELECTRONICA == null) return System.DBNull.Value;
                return this.ELECTRONICA;
            }
            set
            {
                // Boolean.Parse accepts "True" or "False" in any case; other text throws
                // FormatException, which is not wrapped in S_Excepcion.
                this.ELECTRONICA = Boolean.Parse(value.ToString());
            }
        }

        public Object Fecha
        {
            get
            {
                if (this.FECHA == null) return System.DBNull.Value;
                return this.FECHA;
            }
            set
            {
                if (value.Equals(""))
                    throw new S_Excepcion("E", "La fecha de la factura no puede estar vacía");
                else if (value.Equals("null"))
                    this.FECHA = System.DBNull.Value;
                else
                {
                    // The 10-character cap matches a dd-mm-aaaa string; longer text, for example
                    // one carrying a time of day, is rejected before parsing.
                    if (value.ToString().Length > 10)
                        throw new S_Excepcion("E", "La fecha de la factura debe tener 8 carácteres en formato dd-mm-aaaa");
                    // DateTime.Parse follows the current culture, so whether the first number is
                    // read as the day or the month depends on the machine's settings; the field
                    // holds a DateTime, not a string.
                    try { this.FECHA = DateTime.Parse(value.ToString()); }
                    catch { throw new S_Excepcion("E", "La fecha de la factura debe estar en formato dd-mm-aaaa"); }
                }
            }
        }

        public Object Neto
        {
            get
            {
                if (this.NETO == null) return System.DBNull.Value;
                return this.NETO;
            }
            set
            {
                // Required: empty text throws, unlike OtrosImpuestos, which defaults to 0.
                if (value.Equals(""))
                    throw new S_Excepcion("E", "El valor neto no debe estar vacío");
                // Neto has no length limit: text beyond long's range throws OverflowException,
                // which the general catch reports as "must be numeric and integer", as it does for
                // decimals such as "10.5".
                try { long valor = long.Parse(value.ToString()); if (valor < 0) throw new S_Excepcion("E", "El valor neto no debe ser menor que cero"); else this.NETO = valor.ToString(); }
                catch (S_Excepcion) { throw; }
                catch { throw new S_Excepcion("E", "El valor neto debe ser numérico y entero"); }
            }
        }

        public Object Iva
        {
            get
            {
                if (this.IVA == null) return System.DBNull.Value;
                return this.IVA;
            }
            set
            {
                if (value.Equals(""))
                    throw new S_Excepcion("E", "El IVA no puede estar vacío");
                // Iva follows the same rule as Neto: required, whole, non-negative and stored as a
                // normalized string.
                try { long valor = long.Parse(value.ToString()); if (valor < 0) throw new S_Excepcion("E", "El IVA no puede ser menor que cero"); else this.IVA = valor.ToString(); }
                catch (S_Excepcion) { throw; }
                catch { throw new S_Excepcion("E", "El IVA debe ser numérico y entero"); }
            }
        }
        public Object OtrosImpuestos
        {
            get
            {
                if (this.OTROS_IMPUESTOS == null) return System.DBNull.Value;
                return this.OTROS_IMPUESTOS;
            }
            set
            {
                // Empty input is allowed here and stores the int 0, while a parsed value is stored
                // as a string, so readers may see either type.
                if (value.Equals(""))
                    this.OTROS_IMPUESTOS = 0;
                else
                {
                    try { long valor = long.Parse(value.ToString()); if (valor < 0) throw new S_Excepcion("E", "Otros Impuestos no debe ser menor que cero"); else this.OTROS_IMPUESTOS = valor.ToString(); }
                    catch (S_Excepcion) { throw; }
                    catch { throw new S_Excepcion("E", "Otros Impuestos debe ser numérico y entero"); }
                }
            }
        }
        public Object OtrosImpuestosRecuperables
        {
            get
            {
                if (this.OTROS_IMPUESTOS_RECUPERABLES == null) return System.DBNull.Value;
                return this.OTROS_IMPUESTOS_RECUPERABLES;
            }
            set
            {
                // Same defaulting as OtrosImpuestos: empty becomes the int 0.
                if (value.Equals(""))
                    this.OTROS_IMPUESTOS_RECUPERABLES = 0;
                else
                {
                    try { long valor = long.Parse(value.ToString()); if (valor < 0) throw new S_Excepcion("E", "Otros Impuestos Recuperables no debe ser menor que cero"); else this.OTROS_IMPUESTOS_RECUPERABLES = valor.ToString(); }
                    catch (S_Excepcion) { throw; }
                    catch { throw new S_Excepcion("E", "Otros Impuestos Recuperables debe ser numérico y entero"); }
                }
            }
        }

        public Object Total
        {
            get
            {
                if (this.TOTAL == null) return System.DBNull.Value;
                return this.TOTAL;
            }
            set
            {
                if (value.Equals(""))
                    throw new S_Excepcion("E", "El total no puede estar vacío");
                // Total is not compared with Neto, Iva or the other taxes here; each amount is
                // checked only on its own.
                try { long valor = long.Parse(value.ToString()); if (valor < 0) throw new S_Excepcion("E", "El total no puede ser menor que cero"); else this.TOTAL = valor.ToString(); }
                catch (S_Excepcion) { throw; }
                catch { throw new S_Excepcion("E", "El total debe ser numérico y entero"); }
            }
        }
        public Object Exenta
        {
            get
            {
                if (this.EXENTA == null) return System.DBNull.Value;
                return this.EXENTA;
            }
            set
            {
                this.EXENTA = Boolean.Parse(value.ToString());
            }
        }

        public Object Observacion
        {
            get
            {
                if (this.OBSERVACION == null) return System.DBNull.Value;
                return this.OBSERVACION;
            }
            set
            {
                // Observacion, CondicionesVenta and OrdenCompra are optional: empty text stores
                // DBNull.Value, otherwise the length is checked before Trim and the trimmed text
                // is kept.
                if (value.Equals(""))
                    this.OBSERVACION = System.DBNull.Value;
                else
                {
                    if (value.ToString().Length > 200)
                        throw new S_Excepcion("E", "La observación no debe tener más de 200 carácteres");
                    this.OBSERVACION = value.ToString().Trim();
                }
            }
        }
        public Object CondicionesVenta
        {
            get
            {
                if (this.CONDICIONES_VENTA == null) return System.DBNull.Value;
                return this.CONDICIONES_VENTA;
            }
            set
            {
                if (value.Equals(""))
                    this.CONDICIONES_VENTA = System.DBNull.Value;
                else
                {
                    if (value.ToString().Length > 20)
                        throw new S_Excepcion("E", "Las condiciones de venta no deben tener más de 20 carácteres");
                    this.CONDICIONES_VENTA = value.ToString().Trim();
                }
            }
        }
        public Object OrdenCompra
        {
            get
            {
                if (this.ORDEN_COMPRA == null) return System.DBNull.Value;
                return this.ORDEN_COMPRA;
            }
            set
            {
                if (value.Equals(""))
                    this.ORDEN_COMPRA = System.DBNull.Value;
                else
                {
                    if (value.ToString().Length > 20)
                        throw new S_Excepcion("E", "La orden de compra no debe tener más de 20 carácteres");
                    this.ORDEN_COMPRA = value.ToString().Trim();
                }
            }
        }

        public Object FechaImpresion
        {
            get
            {
                if (this.FECHA_IMPRESION == null) return System.DBNull.Value;
                return this.FECHA_IMPRESION;
            }
            set
            {
                // Unlike Fecha, the print date is optional: both "" and "null" store DBNull.Value,
                // and there is no length cap before DateTime.Parse, so a value with a time part is
                // accepted.
                if (value.Equals(""))
                    this.FECHA_IMPRESION = System.DBNull.Value;
                else if (value.Equals("null"))
                    this.FECHA_IMPRESION = System.DBNull.Value;
                else
                {
                    try { this.FECHA_IMPRESION = DateTime.Parse(value.ToString()); }
                    catch { throw new S_Excepcion("E", "La fecha de impresión de la factura debe estar en formato dd-mm-aaaa"); }
                }
            }
        }
        public Object Vigente
        {
            get
            {
                if (this.VIGENTE == null) return System.DBNull.Value;
                return this.VIGENTE;
            }
            set
            {
                // Vigente and Exenta parse their flags with the same Boolean.Parse rule as
                // Electronica.
                this.VIGENTE = Boolean.Parse(value.ToString());
            }
        }

        public Object Descripcion
        {
            get
            {
                if (this.DESCRIPCION == null) return System.DBNull.Value;
                return DESCRIPCION;
            }
            set
            {
                // The detail description is required and limited to 100 characters counted before
                // Trim.
                if (value.Equals(""))
                    throw new S_Excepcion("E", "Debe indicar una descripción para el detalle de la factura.");
                if (value.ToString().Length > 100)
                    throw new S_Excepcion("E", "La descripción del detalle de la factura no debe tener más de 100 carácteres");
                DESCRIPCION = value.ToString().Trim();
            }
        }

        public Object Cantidad
        {
            get
            {
                if (this.CANTIDAD == null) return System.DBNull.Value;
                return this.CANTIDAD;
            }
            set
            {
                int enteros = 0;
                int decimales = 0;
                // Up to 8 integer and 2 decimal characters, so 99999999.99 is the largest plain
                // value that passes.
                int PermitidosEnteros = 8;
                int PermitidosDecimales = 2;

                String MensajeCampoVacio = "La cantidad no puede estar vacía.";
                String MensajeEnteros = "La cantidad no puede tener más de " + PermitidosEnteros.ToString() + " enteros.";
                String MensajeDecimales = "La cantidad no puede tener más de " + PermitidosDecimales.ToString() + " decimales";
                String MensajeNumerico = "La cantidad debe ser numérico.";


                // The '.' is mapped to the culture's separator so both the character count and
                // decimal.Parse see one decimal mark; with a ',' culture, "1500.25" becomes
                // "1500,25", splitting into 4 integer and 2 decimal characters.
                value = value.ToString().Replace(".", separador);
                string[] valores = value.ToString().Split(separador.ToCharArray());
                // A value with no separator yields one piece, leaving decimales at 0; "" also
                // yields one empty piece, so the counts run without error before the empty check.
                if (valores.GetLength(0) > 0) enteros = valores[0].Length;
                if (valores.GetLength(0) > 1) decimales = valores[1].Length;

                // Empty and "null" both throw, so unlike the optional fields a quantity must
                // always be given.
                if (value == null | value.ToString().Equals("")) throw new S_Excepcion("E", MensajeCampoVacio);
                if (value.ToString().Equals("null")) throw new S_Excepcion("E", MensajeCampoVacio);
                if (enteros > PermitidosEnteros) throw new S_Excepcion("E", MensajeEnteros);
                if (decimales > PermitidosDecimales) throw new S_Excepcion("E", MensajeDecimales);
                // Text such as "1.2.3" passes the character counts, since only the first two
                // pieces are measured, and is rejected here as a FormatException.
                try { CANTIDAD = decimal.Parse(value.ToString()); }
                catch (System.FormatException) { throw new S_Excepcion("E", MensajeNumerico); }
            }
        }

        public Object PrecioUnitarioNeto
        {
            get
            {
                if (this.PRECIO_NETO == null) return System.DBNull.Value;
                return this.PRECIO_NETO;
            }
            set
            {
                int enteros = 0;
                int decimales = 0;
                int PermitidosEnteros = 8;
                int PermitidosDecimales = 2;

                String MensajeCampoVacio = "El precio unitario neto no puede estar vacío.";
                String MensajeEnteros = "El precio unitario neto no puede tener más de " + PermitidosEnteros.ToString() + " enteros.";
                String MensajeDecimales = "El precio unitario neto no puede tener más de " + PermitidosDecimales.ToString() + " decimales";
                String MensajeNumerico = "El precio unitario neto debe ser numérico.";


                // Same separator mapping and 8-integer, 2-decimal limits as Cantidad; the result
                // is stored as a decimal.
                value = value.ToString().Replace(".", separador);
                string[] valores = value.ToString().Split(separador.ToCharArray());
                if (valores.GetLength(0) > 0) enteros = valores[0].Length;
                if (valores.GetLength(0) > 1) decimales = valores[1].Length;

                if (value == null | value.ToString().Equals("")) throw new S_Excepcion("E", MensajeCampoVacio);
                if (value.ToString().Equals("null")) throw new S_Excepcion("E", MensajeCampoVacio);
                if (enteros > PermitidosEnteros) throw new S_Excepcion("E", MensajeEnteros);
                if (decimales > PermitidosDecimales) throw new S_Excepcion("E", MensajeDecimales);
                // The character limits keep any value far inside decimal's range, so overflow
                // cannot reach this parse.
                try { PRECIO_NETO = decimal.Parse(value.ToString()); }
                catch (System.FormatException) { throw new S_Excepcion("E", MensajeNumerico); }
            }
        }
        public Object PrecioLista
        {
            get
            {
                if (this.PRECIO_LISTA == null) return System.DBNull.Value;
                return this.PRECIO_LISTA;
            }
            set
            {
                int enteros = 0;
                int decimales = 0;
                int PermitidosEnteros = 8;
                int PermitidosDecimales = 2;

                String MensajeCampoVacio = "El precio lista neto no puede estar vacía.";
                String MensajeEnteros = "El precio lista neto no puede tener más de " + PermitidosEnteros.ToString() + " enteros.";
                String MensajeDecimales = "El precio lista neto no puede tener más de " + PermitidosDecimales.ToString() + " decimales";
                String MensajeNumerico = "El precio lista neto debe ser numérico.";


                // Identical rules to PrecioUnitarioNeto, applied to the list price.
                value = value.ToString().Replace(".", separador);
                string[] valores = value.ToString().Split(separador.ToCharArray());
                if (valores.GetLength(0) > 0) enteros = valores[0].Length;
                if (valores.GetLength(0) > 1) decimales = valores[1].Length;

                if (value == null | value.ToString().Equals("")) throw new S_Excepcion("E", MensajeCampoVacio);
                if (value.ToString().Equals("null")) throw new S_Excepcion("E", MensajeCampoVacio);
                if (enteros > PermitidosEnteros) throw new S_Excepcion("E", MensajeEnteros);
                if (decimales > PermitidosDecimales) throw new S_Excepcion("E", MensajeDecimales);
                try { PRECIO_LISTA = decimal.Parse(value.ToString()); }
                catch (System.FormatException) { throw new S_Excepcion("E", MensajeNumerico); }
            }
        }

        //internos
        private String separador = System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;
    }
}
