using System;
using System.Windows.Forms;

namespace UnInstCleanup
{
    static class Program
    {
        /// <summary>
        /// Starts the cleanup dialog; FrmMain reads the command line itself.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FrmMain());
        }
    }
}
