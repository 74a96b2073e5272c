using System;
using System.Windows.Forms;

namespace Capturer
{
    static class Program
    {
        /// <summary>
        /// Starts the capture tool's main window.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FrmCapturer());
        }
    }
}
