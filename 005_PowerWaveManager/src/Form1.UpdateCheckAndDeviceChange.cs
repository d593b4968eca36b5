/*
 * Runs an updater executable off the UI thread, turns its exit code into a status icon, and
 * forwards device-change messages to the hosted child form. UpdateAvailable awaits RunUpdateCheck
 * and returns true only for exit code 2.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Forms;
using PowerWaveManager;
using PowerWaveManager.Properties;

namespace PowerWaveManager
{
    public partial class Form1 : Form

    {
        /// <summary>
        /// Any exception from the check is logged and yields false, so callers treat failure the
        /// same as no update.
        /// </summary>
        private async Task<bool> UpdateAvailable()
        {
            try
            {
                int result = await RunUpdateCheck();
                switch (result)
                {
                    case 0:
                        pictureBoxUpdateStatus.Image = Resources.accept; // latest version
                        break;
                    case 1:
                        pictureBoxUpdateStatus.Image = Resources.error; // error
                        break;
                    case 2:
                        pictureBoxUpdateStatus.Image = Resources.software_update_available; // update available
                        break;
                    // Other exit codes leave the current icon unchanged but are still logged
                    // below.
                    default:
                        break;
                }
                logger.Debug($"LEUpdate status: {result}");
                return result == 2;
            }
            catch (Exception e)
            {
                logger.Error("Failed to check for Power Wave Manager update. Error: " + e.Message);
            }
            return false;
        }


        private Task<int> RunUpdateCheck()
        {
            return Task.Run(() => {
                string leupdate = Application.StartupPath + "\\LEUpdate.exe";
                // A missing updater reports 0, so the icon shows up to date rather than an error.
                if (!System.IO.File.Exists(leupdate))
                    return 0;
                System.Diagnostics.Process UpdateCheckProc = System.Diagnostics.Process.Start(leupdate, "/quickcheck /justcheck /noerr");
                // This blocks a thread-pool thread, not the UI thread, until the updater exits.
                UpdateCheckProc.WaitForExit();
                return UpdateCheckProc.ExitCode;
            });
        }


        protected override void WndProc(ref Message msg)
        {
            if (msg.Msg == WmDeviceChange && currentChildForm is PowerWaveManagerForm pwm)
            {
                pwm.NotifyDriveChanged(ref msg);
            }

            // The base handler runs for every message, including device changes already passed to
            // the child form.
            base.WndProc(ref msg);
        }

    }
}
