using System;
using System.Windows.Forms;

namespace DrareNix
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
            // Runs MainForm on this STA thread until that form closes.
            Application.Run(new MainForm());
        }
    }
}
