/*
 * Runs a machine reset as soon as the dialog is shown, then closes the dialog. ResetAndWaitAsync
 * raises the base-class events that pause keep-alive and turn on error handling. It resets the
 * machine, then resets the connection and polls for readiness on a worker thread. In finally it
 * undoes both events in reverse order and closes, whether the reset succeeded or threw.
 */
using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using GARSAREX;
using PowerWaveManager.BusinessLogic;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;

namespace PowerWaveManager
{
    /// <summary>
    /// Resets the connected power source and waits until it answers and is ready again; closes
    /// itself when done. Keep-alive is paused while the machine restarts.
    /// </summary>
    public class ResetSystemForm : PowerWaveManagerForm
    {
        private readonly Label lblStatus;

        public ResetSystemForm()
        {
            Text = Application.ProductName;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            // With no control box the user cannot close the dialog mid-reset; the finally block is
            // its only closing path here.
            ControlBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(360, 90);
            lblStatus = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, Text = Localizer.GetLocalizedUIString("msg_resettingSystem") };
            Controls.Add(lblStatus);
            // Starting on Shown rather than in the constructor makes the status label visible
            // before the work begins.
            Shown += async (s, e) => await ResetAndWaitAsync();
        }

        private async Task ResetAndWaitAsync()
        {
            try
            {
                OnPauseKeepAlive();
                OnEnableHandlingError();
                await CommonHelpers.ResetMachine(true);
                // The polling runs on a thread-pool thread, so Thread.Sleep does not freeze the
                // UI.
                await Task.Run(() =>
                {
                    GARSAREXHelper.BLConnection.ResetConnection();
                    // Polls at most 30 times, one second apart (about 30 s), and stops early once
                    // SystemIsReady is true; if it never is, the loop just ends without an error.
                    for (int i = 0; i < 30 && !GARSAREXHelper.SystemIsReady(); i++)
                    {
                        System.Threading.Thread.Sleep(1000);
                    }
                });
            }
            catch (ServerException ex)
            {
                OnServerException(ex);
            }
            catch (ArcLinkError ex)
            {
                OnArclinkError(ex);
            }
            catch (Exception ex)
            {
                OnException(ex);
            }
            finally
            {
                OnDisableHandlingError();
                OnResumeKeepAlive();
                Close();
            }
        }
    }
}
