/*
 * Holds a consumption point's fields as loosely typed objects and checks each value when it is
 * set. A failed rule raises Util.S_Excepcion with code "E" and a Spanish message. Several setters
 * turn empty or "null" input into DBNull.Value. Every getter returns DBNull.Value for a field
 * never set, so a reader gets either a checked value or DBNull and never a plain null.
 */
using System;

namespace TalteTec
{
    public class Obj_PuntoConsumo
    {
        private object COD_PUNTO;
        public object CodPunto
        {
            get
            {
                if (COD_PUNTO == null)
                    return DBNull.Value;
                else
                    return COD_PUNTO;
            }
            set
            {
                // The empty string throws, while the literal text "null" stores DBNull, so these
                // two inputs are handled differently.
                if (value.Equals(""))
                    throw new Util.S_Excepcion("E", "El código del punto de consumo no debe estar vacío");

                if (value.Equals("null"))
                    COD_PUNTO = DBNull.Value;
                else
                {
                    // Length is checked on the raw text before parsing. "-1234" (5 characters)
                    // therefore reaches the sign check, while "123456" is rejected here.
                    if (value.ToString().Length > 5)
                        throw new Util.S_Excepcion("E", "El código del punto de consumo no puede tener más de 5 dígitos");
                    else
                    {
                        // The first catch below rethrows the negative-value error, so the general
                        // catch doesn't replace its message with the not-numeric one.
                        try
                        {
                            // The stored form is the parsed integer turned back into text, so
                            // leading zeros are dropped: "00042" is kept as "42".
                            int cod = int.Parse(value.ToString());
                            if (cod < 0)
                                throw new Util.S_Excepcion("E", "El código del punto de consumo no debe ser menor que cero");
                            else
                                COD_PUNTO = cod.ToString();
                        }
                        catch (Util.S_Excepcion) { throw; }
                        catch
                        {
                            throw new Util.S_Excepcion("E", "El código del punto de consumo debe ser numérico");
                        }
                    }
                }
            }

        }
        private object NOMBRE;
        public object NombrePunto
        {
            get
            {
                if (NOMBRE == null)
                    return DBNull.Value;
                else
                    return NOMBRE;
            }
            set
            {
                int largo_maximo = 100;

                // Four inputs leave the name as DBNull: null, DBNull itself, the text "null", and
                // the exact text "Entrega a Empresa".
                if (value == null)
                    NOMBRE = DBNull.Value;
                else if (value.Equals("null") | value == DBNull.Value)
                    NOMBRE = DBNull.Value;
                else if (value.Equals("Entrega a Empresa"))
                {
                    NOMBRE = DBNull.Value;
                }
                else
                {
                    // An empty or whitespace-only name is rejected.
                    if (value.ToString().Trim().Equals(""))
                        throw new Util.S_Excepcion("E", "El nombre del punto de consumo no puede estar vacío.");
                       
                    // The 100-character limit is measured before trimming. A padded name can be
                    // refused even when its trimmed form would fit, and the stored name is
                    // trimmed.
                    if (value.ToString().Length > largo_maximo)
                        throw new Util.S_Excepcion("E", "El nombre del punto de consumo no puede tener más de " + largo_maximo.ToString() + " carácteres");
                    else
                        NOMBRE = value.ToString().Trim();
                }
            }
        }
        private object DIRECCION;
        public object Direccion
        {
            get
            {
                if (DIRECCION == null)
                    return DBNull.Value;
                else
                    return DIRECCION;
            }
            set
            {
                // Only the exact empty string becomes DBNull. Blank text such as "   " passes the
                // length check and is stored trimmed as an empty string.
                if (value.Equals(""))
                    DIRECCION = DBNull.Value;
                else
                {
                    if (value.ToString().Length > 100)
                        throw new Util.S_Excepcion("E", "La dirección del punto de consumo no puede tener más de 100 carácteres");
                    else
                        DIRECCION = value.ToString().Trim();
                }
            }
        }
        private object COMUNA;
        public object Comuna
        {
            get
            {
                if (COMUNA == null)
                    return DBNull.Value;
                else
                    return COMUNA;
            }
            set
            {
                if (value.Equals(""))
                    COMUNA = DBNull.Value;
                else
                {
                    // Same rule as Direccion, with a 50-character limit measured on the untrimmed
                    // text.
                    if (value.ToString().Length > 50)
                        throw new Util.S_Excepcion("E", "La comuna del punto de consumo no debe tener más de 50 carácteres");
                    else
                        COMUNA = value.ToString().Trim();
                }
            }
        }
        private object VIGENTE;
        public object Vigente
        {
            get
            {
                if (VIGENTE == null)
                    return DBNull.Value;
                else
                    return VIGENTE;
            }
            set
            {
                // Null or a database null clears the value; anything else goes to the parse below.
                if (value == null || value == DBNull.Value)
                {
                    VIGENTE = DBNull.Value;
                    return;
                }
                
                try
                {
                    // bool.Parse accepts only true or false, in any letter case and with
                    // surrounding spaces, so "1" or "si" fall to the error below. The stored value
                    // is a boxed bool.
                    VIGENTE = bool.Parse(value.ToString());
                }
                catch
                {
                    throw new Util.S_Excepcion("E", "El formato de la vigencia es incorrecto.");
                }
              
            }
        }
    }
}
