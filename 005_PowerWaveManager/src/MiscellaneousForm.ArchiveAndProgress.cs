/*
 * Part of a form that checks, before an operation, whether the custom weld set on a controller
 * matches the file the user picked, and drives a progress bar and status label. CheckForArchive
 * builds the expected file path from the controller's user version and checksum and asks the user
 * when it differs from the chosen file name. ProgressCallback may be called from another thread,
 * so it passes the work to the UI thread before UpdateProgress touches controls. InitProgress
 * stores the label format that UpdateProgress fills in, and ClearProgress resets the bar, the
 * label and that format.
 */
namespace PowerWaveManager
{
    using GARSAREX;
    using GarroRix;
    using NLog;
    using PowerWaveManager.BusinessLogic;
    using PowerWaveManager.BusinessLogic.GARSAREXHelpers;
    using System;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    public partial class MiscellaneousForm : PowerWaveManagerForm
    {
        // Detect if previously selected custom weld set differs from the selected file.
        // Ask the user whether to continue.
        private bool CheckForArchive(int weldCtrlObj, string saveDirectory)
        {
            bool flag = false;
            string nameFromVersion;

            UInt32 checksum = ReadWeldController.GetWeldSetUserChecksum(weldCtrlObj);
            string version = ReadWeldController.GetWeldSetUserVersion(weldCtrlObj);
            string userName = string.Empty;
            int weldSetFlag = 11;
            ulong id = Convert.ToUInt32(checksum);
            string newFileName = this.controller.GenerateWeldSetFileName(version, userName, id, weldSetFlag);
            if (newFileName != null)
            {
                // An empty or null generated name becomes the word "empty" or "null", so the
                // comparison with the text box below still has a string to compare against.
                if (!(newFileName != string.Empty))
                {
                    nameFromVersion = "empty"; //if empty make sure it isn't null
                }
                else
                {
                    nameFromVersion = saveDirectory + newFileName;
                }
            }
            else
            {
                nameFromVersion = "null";
            }

            // No version and a zero checksum mean the controller holds no custom weld set, so the
            // method returns false without asking.
            if ((version == string.Empty) && (checksum == 0))
            {
                flag = false;
            }
            else if (this.txtFileName.Text != nameFromVersion && hasCompletedUpload != true)
            {
                if (this.hasSelectWeldSetOptions == true)
                {
                    // Answering No returns true; answering Yes leaves the result false.
                    if (MessageBox.Show(this, Localizer.GetLocalizedUIString("msg_CustomWeldSetDoesnotMatchSelectedFile"), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    {
                        flag = true;
                    }
                }
                else
                {
                    flag = false;
                }
            }
            newFileName = string.Empty;
            return flag;
        }

        /// <summary>
        /// Determines whether process should continue.
        /// </summary>
        /// <returns>True if process can continue; otherwise, false</returns>
        private bool ShouldContinue()
        {
            if (this.userCancelledOperation)
            {
                // The assignment clears the flag and yields false, so a cancellation is reported
                // once and the next call returns true.
                return this.userCancelledOperation = false;
            }

            return true;
        }

        /// <summary>
        /// Updates progress bar and text field as progress callback.
        /// </summary>
        /// <param name="percent">Progress percentage.</param>
        /// <returns>Boolean flag whether process should continue.</returns>
        private bool ProgressCallback(double percent)
        {
            // BeginInvoke queues the update and returns at once, so this callback returns true
            // before the bar changes.
            if (this.InvokeRequired) // prevent COMException: Marshalling for cross-thread operations is not supported for this type.
            {
                this.BeginInvoke((MethodInvoker)delegate
                {
                    this.UpdateProgress(percent);
                });
            }
            else
            {
                this.UpdateProgress(percent);
            }

            return true;
        }

        private void InitProgress(string format)
        {
            // A format without {0} is stored as null, and later updates then move only the bar and
            // leave the label alone.
            this.localizedProgressFormat = format.Contains("{0}") ? format : null;
        }

        private void UpdateProgress(double percent)
        {
            if (double.IsNaN(percent))
            {
                return;
            }

            // The percent is truncated, so 42.9 shows as 42; ProgressBar.Value throws for values
            // outside its Minimum to Maximum range.
            this.pbProgress.Value = (int)percent;

            if (this.localizedProgressFormat != null)
            {
                this.lblProgress.Text = string.Format(this.localizedProgressFormat, ((int)percent).ToString());
            }

            // DoEvents lets the bar and label repaint while the caller keeps the UI thread busy.
            Application.DoEvents();
        }

        private void ClearProgress()
        {
            this.pbProgress.Value = 0;
            this.lblProgress.Text = string.Empty;
            // Dropping the format stops later updates from writing the label until InitProgress is
            // called again.
            this.localizedProgressFormat = null;
            Application.DoEvents();
        }

        private void DisplayStatus(string status)
        {
            this.lblProgress.Text = status;
            Application.DoEvents();
        }
    }
}
