/*
 * Holds one customer record whose public properties each take an object, check it in the setter
 * and throw S_Excepcion with a Spanish message when a rule is broken. CodCliente and Rut are
 * parsed and stored back as normalized strings, FactorPrecio as a decimal and Vigente as a bool,
 * while free text is length-checked and trimmed. Ciudad, Telefono and Email are optional and turn
 * an empty string into DBNull.Value. Each getter maps a never-set field to DBNull.Value, so
 * callers never read null. ValidarRut reads the Rut and Dv fields directly, so both setters must
 * have run first.
 */
using System;
using Util;

namespace TalteTec
{
    public class Obj_Cliente
    {
        /// <summary>
        /// Every field is typed object and stays null until its setter succeeds; a setter that
        /// throws leaves the previous value untouched.
        /// </summary>
        private object COD_CLIENTE;
        private object RAZON_SOCIAL;
        private object GIRO;
        private object NOMBRE_FANTASIA;
        private object RUT;
        private object DV;
        private object DIRECCION_FACTURACION;
        private object COMUNA_FACTURACION;
        private object CIUDAD_FACTURACION;
        private object TELEFONO;
        private object EMAIL;
        private object FACTOR_PRECIO;
        private object VIGENTE;


        public object CodCliente
        {
            get
            {
                if (this.COD_CLIENTE == null) return System.DBNull.Value;
                return this.COD_CLIENTE;
            }
            set
            {
                // The literal text "null" is a separate case from "": it clears the code to
                // DBNull.Value, while an empty string is rejected.
                if (value.Equals(""))
                    throw new S_Excepcion("E", "El código del cliente no debe estar vacío.\nSeleccione el cliente o ingrese el código del cliente.");
                else if (value.Equals("null"))
                    this.COD_CLIENTE = System.DBNull.Value;
                else
                {
                    // The length is checked on the raw text before parsing, so "00012" (5
                    // characters) passes and is stored as "12", while "000012" is rejected even
                    // though its value is small.
                    if (value.ToString().Length > 5)
                        throw new S_Excepcion("E", "El código del cliente no puede tener más de 5 dígitos");
                    // int.Parse turns the text into a number and ToString writes it back, which
                    // drops leading zeros; a negative result such as "-1234" gets its own message,
                    // and the S_Excepcion catch below rethrows it so the general catch does not
                    // replace it with the "must be numeric" message.
                    try { int valor = int.Parse(value.ToString()); if (valor < 0) throw new S_Excepcion("E", "El código del cliente no debe ser menor que cero"); else this.COD_CLIENTE = valor.ToString(); }
                    catch (S_Excepcion) { throw; }
                    catch { throw new S_Excepcion("E", "El código del cliente debe ser numérico"); }
                }
            }
        }
        public object RazonSocial
        {
            get
            {
                if (this.RAZON_SOCIAL == null) return System.DBNull.Value;
                return this.RAZON_SOCIAL;
            }
            set
            {
                if (value.Equals(""))
                    throw new S_Excepcion("E", "La razón social no debe estar vacía");
                // Length is measured before Trim, so surrounding spaces count toward the 100
                // characters; a value of only spaces passes the empty check and is stored as an
                // empty string.
                if (value.ToString().Length > 100)
                    throw new S_Excepcion("E", "La razón social del cliente no puede tener más de 100 carácteres");
                this.RAZON_SOCIAL = value.ToString().Trim();
            }
        }
        public object Giro
        {
            get
            {
                if (this.GIRO == null) return System.DBNull.Value;
                return this.GIRO;
            }
            set
            {
                if (value.Equals(""))
                    throw new S_Excepcion("E", "El giro no debe estar vacío");
                if (value.ToString().Length > 100)
                    throw new S_Excepcion("E", "El giro no puede tener más de 100 carácteres");
                this.GIRO = value.ToString().Trim();
            }
        }
        public object NombreFantasia
        {
            get
            {
                if (this.NOMBRE_FANTASIA == null) return System.DBNull.Value;
                return this.NOMBRE_FANTASIA;
            }
            set
            {
                if (value.Equals(""))
                    throw new S_Excepcion("E", "El nombre de fantasía no debe estar vacío");
                if (value.ToString().Length > 100)
                    throw new S_Excepcion("E", "El nombre de fantasía no puede tener más de 100 carácteres");
                this.NOMBRE_FANTASIA = value.ToString().Trim();
            }
        }
        public object Rut
        {
            get
            {
                if (this.RUT == null) return System.DBNull.Value;
                return this.RUT;
            }
            set
            {
                if (value.Equals(""))
                    throw new S_Excepcion("E", "El rut del cliente no puede estar vacío");
                // Nine characters at most means the largest accepted magnitude is 999999999, below
                // int.MaxValue (2147483647), so int.Parse cannot overflow on input that passes
                // this check.
                if (value.ToString().Length > 9)
                    throw new S_Excepcion("E", "El rut del cliente no puede tener más de 9 dígitos");
                // As with CodCliente, the number is stored as its canonical string, so "012345678"
                // becomes "12345678"; ValidarRut later joins this normalized form with the Dv.
                try { int valor = int.Parse(value.ToString()); if (valor < 0) throw new S_Excepcion("E", "El rut del cliente no puede ser menor que cero"); else this.RUT = valor.ToString(); }
                catch (S_Excepcion) { throw; }
                catch { throw new S_Excepcion("E", "El rut debe ser numérico"); }
            }
        }
        public object Dv
        {
            get
            {
                if (this.DV == null) return System.DBNull.Value;
                return this.DV;
            }
            set
            {
                if (value.Equals(""))
                    throw new S_Excepcion("E", "El dígito verificador no puede estar vacío");
                // The length test runs before Trim, so " k" with a leading space is rejected; a
                // single letter is upper-cased, turning "k" into "K".
                if (value.ToString().Length > 1)
                    throw new S_Excepcion("E", "El dígito verificador no puede tener más de 1 carácter");
                this.DV = value.ToString().ToUpper().Trim();
            }
        }
        public object DireccionFacturacion
        {
            get
            {
                if (this.DIRECCION_FACTURACION == null) return System.DBNull.Value;
                return this.DIRECCION_FACTURACION;
            }
            set
            {
                if (value.Equals(""))
                    throw new S_Excepcion("E", "La dirección de facturación no puede estar vacía");
                if (value.ToString().Length > 100)
                    throw new S_Excepcion("E", "La dirección de facturación no puede tener más de 100 carácteres");
                this.DIRECCION_FACTURACION = value.ToString().Trim();
            }
        }

        public object ComunaFacturacion
        {
            get
            {
                if (this.COMUNA_FACTURACION == null) return System.DBNull.Value;
                return this.COMUNA_FACTURACION;
            }
            set
            {
                if (value.Equals(""))
                    throw new S_Excepcion("E", "La comuna de facturación no puede estar vacía");
                if (value.ToString().Length > 50)
                    throw new S_Excepcion("E", "La comuna de facturación no puede tener más de 50 carácteres");
                this.COMUNA_FACTURACION = value.ToString().Trim();
            }
        }
        public object CiudadFacturacion
        {
            get
            {
                if (this.CIUDAD_FACTURACION == null) return System.DBNull.Value;
                return this.CIUDAD_FACTURACION;
            }
            set
            {
                // Unlike the fields above, the city is optional: an empty string stores
                // DBNull.Value instead of throwing, and Telefono and Email below follow the same
                // rule with their own limits.
                if (value.Equals(""))
                    this.CIUDAD_FACTURACION = System.DBNull.Value;
                else
                {
                    if (value.ToString().Length > 50)
                        throw new S_Excepcion("E", "La ciudad de facturación no puede tener más de 50 carácteres");
                    this.CIUDAD_FACTURACION = value.ToString().Trim();
                }
            }
        }
        public object Telefono
        {
            get
            {
                if (this.TELEFONO == null) return System.DBNull.Value;
                return this.TELEFONO;
            }
            set
            {
                if (value.Equals(""))
                    this.TELEFONO = System.DBNull.Value;
                else
                {
                    if (value.ToString().Length > 20)
                        throw new S_Excepcion("E", "El teléfono del cliente no puede tener más de 20 carácteres");
                    this.TELEFONO = value.ToString().Trim();
                }
            }
        }
        public object Email
        {
            get
            {
                if (this.EMAIL == null) return System.DBNull.Value;
                return this.EMAIL;
            }
            set
            {
                if (value.Equals(""))
                    this.EMAIL = System.DBNull.Value;
                else
                {
                    if (value.ToString().Length > 100)
                        throw new S_Excepcion("E", "El email del cliente no puede tener más de 100 carácteres");
                    this.EMAIL = value.ToString().Trim();
                }
            }
        }
        public object FactorPrecio
        {
            get
            {
                if (this.FACTOR_PRECIO == null) return System.DBNull.Value;
                return this.FACTOR_PRECIO;
            }
            set
            {
                int enteros = 0;
                int decimales = 0;

                // At most 1 integer character and 3 decimal characters are allowed; a minus sign
                // counts toward the integer part, so "-1" has two integer characters.
                int Permitidos_enteros = 1;
                int Permitidos_decimales = 3;

                String Mensaje_CampoVacio = "El factor precio no puede estar vacío";
                String Mensaje_NumericoEnteros = "El factor precio no puede tener más de " + Permitidos_enteros.ToString() + " enteros.";
                String Mensaje_NumericoDecimales = "El factor precio no puede tener más de " + Permitidos_decimales.ToString() + " decimales";
                String Mensaje_TipoDato = "El factor precio debe ser numérico.";


                // Any '.' is first rewritten to the current culture's decimal separator, read when
                // the object is built, so decimal.Parse below treats it as a decimal point; the
                // text is then split on that separator to count characters on each side. With a
                // ',' culture, "1.25" becomes "1,25", splits into "1" and "25", and passes with 1
                // integer and 2 decimal characters.
                value = value.ToString().Replace(".", separador);
                string[] valores = value.ToString().Split(separador.ToCharArray());
                if (valores.GetLength(0) > 0) enteros = valores[0].Length;
                if (valores.GetLength(0) > 1) decimales = valores[1].Length;

                if (value == null | value.ToString().Equals("")) throw new S_Excepcion("E", Mensaje_CampoVacio);
                else if (value.ToString().Equals("null")) throw new S_Excepcion("E", Mensaje_CampoVacio);
                else
                {
                    // Only the first two pieces are counted, so "1.2.3" passes these checks and is
                    // rejected by decimal.Parse as a format error; with a '.' culture, "1,5" is
                    // not split and fails here with 3 integer characters.
                    if (enteros > Permitidos_enteros) throw new S_Excepcion("E", Mensaje_NumericoEnteros);
                    if (decimales > Permitidos_decimales) throw new S_Excepcion("E", Mensaje_NumericoDecimales);

                    try { FACTOR_PRECIO = decimal.Parse(value.ToString()); }
                    catch (System.FormatException) { throw new S_Excepcion("E", Mensaje_TipoDato); }
                }
            }
        }
        public object Vigente
        {
            get
            {
                if (this.VIGENTE == null) return System.DBNull.Value;
                return this.VIGENTE;
            }
            set
            {
                // Boolean.Parse accepts "True" or "False" in any letter case, so a bool passed in
                // round-trips through ToString; any other text throws FormatException rather than
                // S_Excepcion.
                this.VIGENTE = Boolean.Parse(value.ToString());
            }
        }

        //Validaciones
        private String separador = System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;
        public void ValidarRut()
        {
            //validar rut
            S_Rut Rut = new S_Rut();
            // The stored Rut and Dv fields are joined without a separator, so "12345678" and "K"
            // become "12345678K", and S_Rut.Validar decides whether the pair is correct; a false
            // result becomes an S_Excepcion.
            if (!Rut.Validar(this.RUT.ToString() + this.DV.ToString()))
                throw new S_Excepcion("E", "El Rut del cliente es incorrecto");

        }
    }
}
