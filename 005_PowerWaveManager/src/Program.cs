using System;
using System.Diagnostics;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using NLog;

namespace PowerWaveManager
{
    static class Program
    {
        private static string AssemblyNameOfGARSAREX = "GARSAREX";
        private static string RequiredVersionOfGARSAREX = "2.1";
        private static Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>The GARSAREX library's file name and version, as the About box shows them.</summary>
        public static string FileNameOfGARSAREX { get; private set; }
        public static string FileVersionOfGARSAREX { get; private set; }

        /// <summary>
        /// "-l culture" (given when the language box restarts the program) sets the culture that
        /// Localizer.InitializeCultureResources reads; Form1 handles the other arguments. As the
        /// suite's other programs do, it stops when the GARSAREX library has the wrong version.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            int i = Array.IndexOf(args, "-l");
            if (i >= 0 && i + 1 < args.Length)
            {
                Thread.CurrentThread.CurrentCulture = Thread.CurrentThread.CurrentUICulture = new CultureInfo(args[i + 1]);
            }

            AssemblyMetadata assemblyMetadata = AssemblyMetadata.GetRequiredAssemblyInfo(AssemblyNameOfGARSAREX, RequiredVersionOfGARSAREX, GARSAREX.ArcLink.Actions.General.GetPCTProductType);
            FileNameOfGARSAREX = assemblyMetadata.AssemblyFileName;
            FileVersionOfGARSAREX = assemblyMetadata.FileVersion;
            if (assemblyMetadata.IsProductVersionMismatch)
            {
                string msg = string.Format("You have the wrong version of {1}.{0}{0}Required product version {2}.{0}Actual product version {3}.",
                    Environment.NewLine, assemblyMetadata.AssemblyFileName, assemblyMetadata.RequiredVersion, assemblyMetadata.ProductVersion);
                MessageBox.Show(msg, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1(args, -1, -1));
        }

        /// <summary>Writes the exception to the program's log at the given level.</summary>
        public static void Log(Exception ex, TraceEventType eventType = TraceEventType.Error)
        {
            LogLevel level = eventType switch
            {
                TraceEventType.Critical => LogLevel.Fatal,
                TraceEventType.Error => LogLevel.Error,
                TraceEventType.Warning => LogLevel.Warn,
                TraceEventType.Information => LogLevel.Info,
                _ => LogLevel.Debug
            };
            logger.Log(level, ex);
        }
    }
}
