using System;
using System.Windows.Forms;

namespace Scanner
{
    static class Program
    {
        /// <summary>
        /// Starts the scanner window; FrmScanner reads the command line itself (-source, -aquire [file]).
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FrmScanner());
        }
    }
}
