using System;
using System.Windows.Forms;

namespace WineApp
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Both of these calls must come before any form or control is created.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // The application ends when this first form closes.
            Application.Run(new SpalshScreen());
        }
    }
}
