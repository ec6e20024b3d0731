/*
 * Holds one order and, like the menu record class, converts loose input into typed values or
 * DBNull.Value, throwing S_Excepcion with a user-facing message when validation fails. The order
 * code is parsed as Int64 and kept as text. The amount is split on BD_Util's decimal separator and
 * parsed as decimal, the three dates become DateTime, and the active flag becomes a bool. Each
 * date setter treats empty or null-like input differently. Unset fields read as DBNull.Value.
 */
using System;
using System.Windows.Forms;
using Util;

namespace TalteTec
{
    ///<summary>Clase para los pedidos, almacenará todos los datos necesarios para realizar cualquier operación en base de datos con los pedidos</summary>
    public class Obj_Pedido
    {
        #region Atributos
            private object COD_PEDIDO;
            private object CANTIDAD;
            private object FECHA_CONSUMO;
            private object FECHA_DESPACHO;
            private object FECHA_ESTIMADA_PRODUCCION;
            private object VIGENTE;
            private string separador = new BD_Util().getSeparadorDecimales();
        #endregion

        #region Propiedades
            public object CodPedido
            {
                get
                {
                    if (COD_PEDIDO == null)
                        return DBNull.Value;
                    else
                        return this.COD_PEDIDO;
                }
                set
                {
                    // Up to 18 characters, sign included; every 18-digit number fits in Int64, so
                    // a digit string of allowed length never overflows.
                    int maxLen = 18;
    
                    if (value == null) 
                        this.COD_PEDIDO = DBNull.Value;
                    else if (value.ToString().Equals("null") | value == DBNull.Value) 
                        this.COD_PEDIDO = DBNull.Value;
                    else
                    {
                        if (value.ToString().Equals("")) throw new S_Excepcion("E", "El código del pedido no puede estar vacío.");
                        if (value.ToString().Length > maxLen) throw new S_Excepcion("E", "El código del pedido no puede tener más de " + maxLen.ToString() + " dígitos.");
                        try
                        {
                            // The S_Excepcion catch lets the negative-value message through; any
                            // other parse failure becomes the generic message.
                            Int64 numero = Int64.Parse(value.ToString());
                            if (numero < 0) throw new S_Excepcion("E", "El código del pedido no debe ser menor que cero.");
                            // The parsed number's text is stored, so leading zeros are dropped:
                            // "000123" is stored as "123".
                            this.COD_PEDIDO = numero.ToString();
                        }
                        catch (S_Excepcion) { throw; }
                        catch
                        {

                            throw new S_Excepcion("E", "El código del pedido debe ser numérico y entero.");
                        }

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
                    // Up to 8 integer and 2 decimal characters, measured after dots are replaced
                    // by the separator. With separator ",", "100.25" gives 3 and 2 and passes;
                    // "100.255" fails on decimals.
                    int maxLenParteEntera = 8;
                    int maxLenParteDecimal = 2;
                    String msjLenVacia = "La cantidad pedida no puede estar vacía.";
                    String msjMaxlenEntera = "La cantidad pedida no puede tener más de " + maxLenParteEntera.ToString() + " enteros.";
                    String msjMaxlenDecimal = "La cantidad pedida no puede tener más de " + maxLenParteDecimal.ToString() + " decimales";
                    String msjNoDecimalValido = "La cantidad pedida debe ser numérica.";
                    String msjNoPesoNeg = "La cantidad pedida no puede ser menor que cero.";

                    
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
                        // An empty string is rejected rather than cleared.
                        if (value.ToString().Equals("")) throw new S_Excepcion("E", msjLenVacia);
                        if (parteEntera > maxLenParteEntera) throw new S_Excepcion("E", msjMaxlenEntera);
                        if (parteDecimal > maxLenParteDecimal) throw new S_Excepcion("E", msjMaxlenDecimal);

                        try
                        {
                            // Parsed with the thread's current culture; only FormatException is
                            // translated, so the negative-value message surfaces exactly as
                            // thrown.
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
                    // Null, "", DBNull.Value and "null" all clear the consumption date; any other
                    // input is parsed to a DateTime.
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
                            this.FECHA_CONSUMO = DateTime.Parse(value.ToString());
                        }
                        catch
                        {
                            throw new S_Excepcion("E", "La fecha de consumo debe estar en formato dd-mm-aaaa");
                        }
                    }
                }
            }
            public object FechaEstimadaProduccion
            {
                get
                {
                    if (FECHA_ESTIMADA_PRODUCCION == null)
                        return DBNull.Value;
                    else
                        return this.FECHA_ESTIMADA_PRODUCCION;
                }

                set
                {
                    // Here an empty string throws instead of clearing, while null, DBNull.Value
                    // and "null" still store DBNull.Value.
                    if (value == null) 
                        this.FECHA_ESTIMADA_PRODUCCION = DBNull.Value;
                    else if (value.Equals(""))
                        throw new S_Excepcion("E", "La fecha estimada de produccion no puede estar vacía.");
                    else if (value == DBNull.Value | value.Equals("null")) 
                        this.FECHA_ESTIMADA_PRODUCCION = DBNull.Value;
                    else
                    {
                        try
                        {
                            this.FECHA_ESTIMADA_PRODUCCION = DateTime.Parse(value.ToString());
                        }
                        catch
                        {
                            throw new S_Excepcion("E", "La fecha estimada de produccion debe estar en formato dd-mm-aaaa");
                        }
                    }
                }
            }
            public object FechaDespacho
            {
                get
                {
                    if (FECHA_DESPACHO == null)
                        return DBNull.Value;
                    else
                        return this.FECHA_DESPACHO;
                }

                set
                {
                    // Only null and "" clear the dispatch date; DBNull.Value and "null" are not
                    // special-cased here and go to DateTime.Parse.
                    if (value == null || value.Equals("")) 
                        this.FECHA_DESPACHO = DBNull.Value;
                    else
                    {
                        try
                        {
                            // Stored as a DateTime parsed with the current culture.
                            this.FECHA_DESPACHO = DateTime.Parse(value.ToString());
                        }
                        catch
                        {
                            throw new S_Excepcion("E", "La fecha de despacho debe estar en formato dd-mm-aaaa");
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
                    // Null and DBNull clear the flag; other input goes through Boolean.Parse, so
                    // only text such as "true" or "False", or a bool, is accepted.
                    if (value == null || value == DBNull.Value)
                    {
                        this.VIGENTE = DBNull.Value;
                        return;
                    }

                    try
                    {
                        this.VIGENTE = Boolean.Parse(value.ToString());
                    }
                    catch
                    {

                        throw new S_Excepcion("E", "El formato de la vigencia es incorrecto.");
                    }
                }
            }
        #endregion
    }
}
