using System;
using System.Windows.Forms;

namespace PIOD144_DIO
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // The driver is opened in Form1_Load once this message loop starts.
            Application.Run(new Form1());
        }
    }
}
