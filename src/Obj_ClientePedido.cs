/*
 * Extends the customer record with a password that must be non-empty and at most 20 characters.
 */
using System;
using Util;

namespace TalteTec
{
    public class Obj_ClientePedido : Obj_Cliente
    {
        private string PASSWORD;
        public string Contraseña
        {
            get { return this.PASSWORD; }
            set
            {
                if (value.Equals(""))
                    throw new S_Excepcion("E", "La contraseña no debe estar vacía");
                if (value.Length > 20)
                    throw new S_Excepcion("E", "La contraseña no puede tener más de 20 carácteres");
                // Single quotes are doubled after the length check, so "a'b" is stored as "a''b".
                this.PASSWORD = value.Replace("'", "''").Trim();
            }
        }
    }
}
