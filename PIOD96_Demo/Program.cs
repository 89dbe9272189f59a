/*
 * Starts the Windows Forms message loop with Form1 as the main window, after enabling visual
 * styles.
 */
using System;
using System.Windows.Forms;

namespace PIOD96_Demo
{
    static class Program
    {
        /// <summary>
        /// 應用程式的主要進入點。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
