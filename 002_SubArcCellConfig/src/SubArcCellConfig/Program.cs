/*
 * Entry point that checks the installation before starting the SubArcWizard UI. It stops if ja-JP
 * or ru-RU folders exist under the current directory. It also stops if the GARSAREX version check
 * reports a mismatch. Only after both checks does it enable visual styles and run the wizard. Any
 * exception thrown along the way ends in HandleError's message box, after which Main returns.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;


[assembly: MivaVio.Component( "sub_arc_cell" )]


namespace SubArcCellConfig
{
    static class Program
    {

        [STAThread]
        static void Main()
        {
            try
            {
                // The check uses the current working directory, not the executable's folder. The
                // message text comes from Localizer, which loads SubArcCellConfig.xml on first
                // lookup and returns an empty string if the key is in neither the local nor the
                // default table.
                if ( Directory.Exists( Directory.GetCurrentDirectory() + @"\ja-JP" ) ||
                    Directory.Exists( Directory.GetCurrentDirectory() + @"\ru-RU" ) )
                {
                    MessageBox.Show( Localizer.GetLocalizedUIString( "msg_oldResources" ), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error );
                    return;
                }

                //GARSAREX
                MivaVio.AssemblyMetadata assemblyMetadata = MivaVio.AssemblyMetadata.GetRequiredAssemblyInfo( AssemblyNameOfGARSAREX, RequiredVersionOfGARSAREX, GARSAREX.ArcLink.Actions.General.GetPCTProductType );
                // Exits without starting the wizard when the installed GARSAREX product version
                // differs from RequiredVersionOfGARSAREX.
                if ( assemblyMetadata.IsProductVersionMismatch )
                {
                    string requiredProductVersion = string.Format( "You have the wrong version of {0}.", assemblyMetadata.AssemblyFileName );
                    string actualProductVersion = string.Format( "Required product version {0}.", assemblyMetadata.RequiredVersion );
                    string productVersion = string.Format( "Actual product version {0}.", assemblyMetadata.ProductVersion );

                    // Index 0 is the line break, so the text is the first sentence, a blank line,
                    // then the next two sentences on their own lines.
                    string msg = string.Format( "{1}{0}{0}{2}{0}{3}", Environment.NewLine, requiredProductVersion, actualProductVersion, productVersion );
                    MessageBox.Show( msg, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error );
                    return;
                }

                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault( false );
                Application.Run( new SubArcWizard() );
            }
            catch ( System.Exception ex )
            {
                HandleError( ex );
            }
        }

        private static string AssemblyNameOfGARSAREX = "GARSAREX";
        private static string RequiredVersionOfGARSAREX = "2.1";


        public static void HandleError( Exception ex )
        {
            MessageBox.Show( MyDebugInstance( ex ), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error );
        }

        private static string MyDebugInstance( Exception ex )
        {
            // A null Data, InnerException or TargetSite becomes null, which concatenation turns
            // into empty text, so each label still appears with nothing after it.
            return "Error Message:  " + ex.Message + Environment.NewLine +
                "Data:           " + ((ex.Data != null) ? ex.Data.ToString() : null) + Environment.NewLine +
                "Help Link:       " + ex.HelpLink + Environment.NewLine +
                "Inner Exception: " + ((ex.InnerException != null) ? ex.InnerException.ToString() : null) + Environment.NewLine +
                "Source:          " + ex.Source + Environment.NewLine +
                "Stack Trace:     " + ex.StackTrace + Environment.NewLine +
                "Target Site:     " + ((ex.TargetSite != null) ? ex.TargetSite.ToString() : null);
        }
    }
}
