using System;
using System.Windows.Forms;

namespace BrareDor
{
    static class Program
    {
        /// <summary>
        /// The start: a file given on the command line is opened by the main window once it loads.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            if (args.Length > 0)
            {
                MainForm.ShellOpenFileName = args[0];
            }
            Application.Run(new MainForm());
        }
    }
}
