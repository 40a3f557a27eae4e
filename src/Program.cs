/*
 * Starts the main window with a language code taken from the first argument. "DE" or "EN" in any
 * letter case is accepted; anything else, or no argument, gives "EN".
 */
using System;
using System.Windows.Forms;

namespace DiaCleaner
{
    static class Program
    {
        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        /// </summary>
        [STAThread]
        static void Main(String[] parms)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            string aLang = "EN";
            string aProjectDir = "C://";
            // Without arguments a default array is used, so parms[0] below always exists.
            if (parms.Length < 1) {parms = new string[] { aLang, aProjectDir }; }
            if (parms[0].Length > 0) 
            { 
                if ((parms[0].ToUpper() == "DE") || (parms[0].ToUpper() == "EN" ))
                { 
                    aLang = parms[0].ToUpper().Trim(new char[] { ' ' });
                }
                else
                {
                    aLang = "EN";
                }
            } else {
                aLang = "EN";
            }
            Application.Run(new DiaCleanerMain(aLang));
        }
    }
}
