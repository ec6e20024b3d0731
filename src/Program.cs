/*
 * Starts the application. It forces the current user's first-day-of-week regional setting to "0"
 * and switches the main thread to the es-CL culture. When that culture's decimal separator is not
 * a dot, it adds a message filter, then runs the main form.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Globalization;
using System.Threading;
using Util;


namespace TalteTec
{
    /// <summary>
    /// Clase con el punto de entrada.
    /// </summary>
    static class Program
    {

        /// <summary>
        /// Método que aloja el punto de entrada principal de la aplicación.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // The key is opened writable so the value can be changed; the change is written to the
            // user's registry and outlasts this process.
            RegistryKey key = Registry.CurrentUser.OpenSubKey("Control Panel\\International", true);
            string val = (string) key.GetValue("iFirstDayOfWeek");

            if (!val.Equals("0"))
            {
                key.SetValue("iFirstDayOfWeek", "0");
            }
            key.Close();

            // Set before any form is built, so DateTime.Parse and decimal.Parse calls on this
            // thread use es-CL.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("es-CL", false);
            Thread.CurrentThread.CurrentCulture = new CultureInfo("es-CL", false);

            // Checked after the culture switch, so it tests the es-CL number format rather than
            // the machine's.
            if (CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator != ".")
                Application.AddMessageFilter(new S_DecimalConverterFilter());
                    

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new G_Principal());


        }
    }
}
