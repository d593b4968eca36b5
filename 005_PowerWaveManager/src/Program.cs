using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace PowerWaveManager
{
    static class Program
    {
        /// <summary>
        /// "-l culture" (given when the language box restarts the program) sets the culture that
        /// Localizer.InitializeCultureResources reads; Form1 handles the other arguments.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            int i = Array.IndexOf(args, "-l");
            if (i >= 0 && i + 1 < args.Length)
            {
                Thread.CurrentThread.CurrentCulture = Thread.CurrentThread.CurrentUICulture = new CultureInfo(args[i + 1]);
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1(args, -1, -1));
        }
    }
}
