/*
 * Entry point: sets the application-wide visual-style and text-rendering defaults, then runs
 * Form1's message loop until that form closes.
 */
using System;
using System.Windows.Forms;

namespace PIOD168_DIO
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
