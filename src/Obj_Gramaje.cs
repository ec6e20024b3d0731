/*
 * Holds a quantity of grams or servings, its unit and a flag, tied to a customer code, a product
 * code and a point code, all as object-typed fields. The three codes are validated by handing the
 * value to the matching record type and keeping what its getter returns, so their rules live in
 * those types. Cantidad treats null, DBNull.Value, "null" and "" as unset, while UnidadMedida
 * treats all but the empty text as unset. Bad quantity or unit input throws a plain Exception
 * rather than S_Excepcion.
 */
using System;

namespace TalteTec
{
    public class Obj_Gramaje
    {
        #region Campos

        object _CodCliente;
        object _CodProducto;
        object _Cantidad;
        object _UnidadMedida;
        object _FijarPesoRacion;
        object _CodPunto;

        #endregion
        #region Propiedades

        public object CodCliente
        {
            get
            {
                // Reading an unset code writes DBNull.Value into the field, so later reads return
                // that same value.
                if (_CodCliente == null) _CodCliente = DBNull.Value;
                return _CodCliente;
            }
            set
            {
                // A throwaway Obj_Cliente runs the customer-code rules, so "007" is stored as "7"
                // and "null" as DBNull.Value, and its S_Excepcion passes straight to the caller.
                Obj_Cliente c = new Obj_Cliente();
                c.CodCliente = value;
                _CodCliente = c.CodCliente;
            }
        }
        public object CodPunto
        {
            get
            {
                if (_CodPunto == null) _CodPunto = DBNull.Value;
                return _CodPunto;
            }
            set
            {
                // Same delegation through Obj_PuntoConsumo; whatever its CodPunto getter returns
                // is what gets stored.
                Obj_PuntoConsumo c = new Obj_PuntoConsumo();
                c.CodPunto = value;
                _CodPunto = c.CodPunto;
            }
        }
        public object CodProducto
        {
            get
            {
                if (_CodProducto == null) _CodProducto = DBNull.Value;
                return _CodProducto;
            }
            set
            {
                Obj_Producto c = new Obj_Producto();
                c.CodProducto = value;
                _CodProducto = c.CodProducto;
            }
        }
        public object Cantidad
        {
            get
            {
                if (_Cantidad == null) _Cantidad = DBNull.Value;
                return _Cantidad;
            }
            set
            {
                int enteros = 0;
                int decimales = 0;
            
                int Permitidos_enteros = 8;
                int Permitidos_decimales = 2;

                String Mensaje_NumericoEnteros = "La cantidad de gramos o raciones no puede tener más de " + Permitidos_enteros.ToString() + " enteros.";
                String Mensaje_NumericoDecimales = "La cantidad de gramos o raciones no puede tener más de " + Permitidos_decimales.ToString() + " decimales";
                String Mensaje_TipoDato = "La cantidad de gramos o raciones debe ser numérica.";
                String Mensaje_negativo = "La cantidad de gramos o raciones no puede ser menor que cero.";

                // null, DBNull.Value, "null" and "" all leave the quantity unset as DBNull.Value,
                // so it is optional here, unlike in Obj_Factura.
                if (value == null) _Cantidad = DBNull.Value;
                else if (value.ToString().Equals("null") | value == DBNull.Value) _Cantidad = DBNull.Value;
                else if (value.ToString() == String.Empty) _Cantidad = DBNull.Value;
                else
                {
                    string _negativo = String.Empty;
                    // Surrounding spaces and a leading plus sign are dropped, so " 5" or "+5" is not read as ",5".
                    value = value.ToString().Trim().TrimStart('+');
                    // Every minus sign is removed and one is remembered, so the sign survives the
                    // non-digit replacement below and reaches decimal.Parse as a prefix.
                    if (value.ToString().StartsWith("-"))
                    {
                        value = value.ToString().Replace("-", "");
                        _negativo = "-";
                    }
                    // Each non-digit character becomes the culture's separator, so "2.5", "2,5"
                    // and "2 5" all read as two and a half; with a ',' culture "2.50" becomes
                    // "2,50", giving 1 integer and 2 decimal characters.
                    value = System.Text.RegularExpressions.Regex.Replace(value.ToString(), @"\D", separador);

                    string[] valores = value.ToString().Split(separador.ToCharArray());
                    if (valores.GetLength(0) > 0) enteros = valores[0].Length;
                    if (valores.GetLength(0) > 1) decimales = valores[1].Length;
                    if (enteros > Permitidos_enteros) throw new Exception(Mensaje_NumericoEnteros);
                    if (decimales > Permitidos_decimales) throw new Exception(Mensaje_NumericoDecimales);
                    try
                    {
                        decimal _temporal = decimal.Parse(_negativo + value.ToString());
                        // A negative parse result is rejected with its own message; "-0" parses as
                        // 0 and is accepted.
                        if (_temporal < 0) throw new Exception(Mensaje_negativo);
                        _Cantidad = _temporal;
                    }
                    catch (System.FormatException) { throw new Exception(Mensaje_TipoDato); }
                }
            }
        }
        public object UnidadMedida
        {
            get
            {
                if (_UnidadMedida == null) _UnidadMedida = DBNull.Value;
                return _UnidadMedida;
            }
            set
            {
                int Permitidos_medida = 20;
                 if (value == null) _UnidadMedida = DBNull.Value;
                 else if (value.ToString().Equals("null") | value == DBNull.Value) _UnidadMedida = DBNull.Value;
                 else
                 {
                     // Whitespace-only text is rejected here, but the length test runs on the
                     // untrimmed text, so up to 20 characters including surrounding spaces are
                     // allowed.
                     if(value.ToString().Trim() == String.Empty)throw new Exception("La unidad de medida del tamaño de la ración no puede estar vacía.");
                     if (value.ToString().Length > Permitidos_medida) throw new Exception("La unidad de medida del tamaño de la ración no puede tener más de " + Permitidos_medida.ToString() + " carácteres");                     
                     _UnidadMedida = value.ToString().Trim();
                 }
            }
        }
        public object FijarPesoRacion
        {
            get
            {
                // The flag defaults to false rather than DBNull.Value, both on first read and when
                // set to null or an empty string; other text must parse as a bool.
                if (_FijarPesoRacion == null) _FijarPesoRacion = false;
                return _FijarPesoRacion;
            }
            set
            {
                if (value == null) _FijarPesoRacion = false;
                else if (value.ToString() == String.Empty) _FijarPesoRacion = false;
                else
                {
                    try{ _FijarPesoRacion = Boolean.Parse(value.ToString()); }
                    catch { throw new Exception("El formato de de la fijación del peso de la ración es incorrecto."); }
                }
            }
        }
        #endregion
        #region Internos

        private String separador = System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;

        #endregion
    }
}
