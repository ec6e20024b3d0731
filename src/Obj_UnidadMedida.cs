/*
 * Holds one unit of measure as plain strings plus a bool, and validates each string on assignment
 * with S_Excepcion. The text setters trim the input and double any apostrophe. Empty optional text
 * is stored as the literal word "null" rather than DBNull.Value. The factor is normalized to a
 * decimal string that uses a dot.
 */
using System;
using Util;

namespace TalteTec
{
    public class Obj_UnidadMedida
    {

        #region Atributos
        /// <summary>
        /// These are strings with no DBNull handling: a getter returns null until its setter has
        /// run.
        /// </summary>
        private string UNIDAD_MEDIDA;
        private string DESCRIPCION;
        private string FACTOR;
        private string OPERANDO;
        private string ESTADO;
        private bool VIGENTE;
        #endregion

        #region Propiedades

        public string Unidad_Medida
        {
            #region Obtenemos la unidad de medida
            get
            {
                return UNIDAD_MEDIDA;
            }
            #endregion

            #region Definimos la unidad de medida
            set
            {
                if (value.Equals(""))
                    throw new S_Excepcion("E", "La unidad de medida no puede estar vacía.\nIngrese o seleccione la unidad de medida.");

                if (value.Length > 20)
                    throw new S_Excepcion("E", "La unidad de medida no puede tener más de 20 carácteres");

                // The length is checked before Trim and before apostrophes are doubled, so the
                // stored text can exceed 20 characters: "a'b" is stored as "a''b".
                UNIDAD_MEDIDA = value.Trim().Replace("'", "''");
            }
            #endregion

        }

        public string Descripcion
        {

            #region Obtenemos la descripción
            get
            {
                return DESCRIPCION;
            }
            #endregion

            #region Definimos la descripción
            set
            {
                // An empty description is stored as the four-letter string "null", not as null or
                // DBNull.Value.
                if (value.Equals(""))
                    DESCRIPCION = "null";

                else
                {
                    if (value.Length > 50)
                        throw new S_Excepcion("E", "La descripción no puede tener más de 50 carácteres");

                    DESCRIPCION = value.Trim().Replace("'", "''");
                }

            }
            #endregion

        }

        public string Estado
        {
            #region Obtenemos el estado
            get
            {
                return ESTADO;
            }
            #endregion

            #region Definimos el estado
            set
            {
                // The same as Descripcion: "" becomes the text "null", and there is a 10-character
                // limit before trimming.
                if (value.Equals(""))
                    ESTADO = "null";

                else
                {
                    if (value.Length > 10)
                        throw new S_Excepcion("E", "El estado no puede tener más de 10 carácteres");

                    ESTADO = value.Trim().Replace("'", "''");
                }

            }
            #endregion

        }

        public string Factor
        {

            #region Obtenemos el factor
            get
            {
                return FACTOR;
            }
            #endregion

            #region Definimos el factor
            set
            {

                // Treats "." as the decimal mark so either separator can be typed.
                // Convert.ToDecimal then parses it with es-CL's decimal comma, whatever the current culture.
                value = value.Replace(".", ",");

                if ( value == null | value.Equals(""))
                    throw new S_Excepcion("E", "El factor no puede estar vacío");

                // Only the first comma splits the value. Its integer part may have 12 characters
                // at most, so "1234567890123,5" is rejected.
                if (value.Contains(",") && value.Substring(0, value.IndexOf(",")).Length > 12)
                    throw new S_Excepcion("E", "El factor no puede tener más de 12 enteros");

                // At most 5 characters after the first comma are allowed: "0,123456" has 6 and is
                // rejected.
                if (value.Contains(",") && value.Substring(value.IndexOf(",") + 1, value.Length - value.IndexOf(",") - 1).Length > 5)
                    throw new S_Excepcion("E", "El factor no puede tener más de 5 decimales");

                // Without a comma the whole text is one integer part, limited to 18 characters.
                if (!value.Contains(",") && value.Length > 18)
                    throw new S_Excepcion("E", "El factor es muy largo\nFormato: 00000,00000");

                try
                {
                    // "3.5" becomes "3,5", parses to 3.5, and is stored as "3.5" with a dot.
                    FACTOR = Convert.ToDecimal(value, System.Globalization.CultureInfo.GetCultureInfo("es-CL")).ToString().Replace(",", ".");
                }
                catch (FormatException)
                {
                    // Only FormatException is turned into S_Excepcion; other conversion failures
                    // from Convert.ToDecimal pass through unchanged.
                    throw new S_Excepcion("E", "El factor debe ser numérico");
                }

            }
            #endregion

        }

        public string Operando
        {
            #region Obtenemos el operando
            get
            {
                return OPERANDO;
            }
            #endregion

            #region Definimos el operando
            set
            {
                if (value.Equals(""))
                    throw new S_Excepcion("E", "El operando no puede estar vacío");

                // The operand is exactly one character, stored as given with no Trim and no
                // apostrophe doubling.
                if (value.Length > 1)
                    throw new S_Excepcion("E", "El operando no puede tener más de 1 carácter");

                OPERANDO = value;
            }
            #endregion

        }

        public bool Vigente
        {

            #region Obtenemos si está vigente
            get
            {
                return VIGENTE;
            }
            #endregion

            #region Definimos si está vigente
            set
            {
                VIGENTE = value;
            }
            #endregion

        }
        #endregion
    }
}
