/*
 * Shows restore progress in the status label and loads a chosen backup file into the restore tab.
 * InitProgress stores a format string that UpdateProgress fills with a whole-number percent, and
 * ClearProgress blanks the label and drops the format. Progress text therefore appears only
 * between an InitProgress whose format holds "{0}" and the next ClearProgress. LoadFile locks the
 * restore controls and has the form controller import the file. It then re-enables the tabs and
 * checkboxes the file supports and selects the first usable tab. Any failure while loading is
 * wrapped in a localized restore-failure message and passed to OnException.
 */
using System;
using System.Windows.Forms;
using PowerWaveManager.BusinessLogic;
using PowerWaveManager.BusinessLogic.Feedhead;
using NLog;
using PowerWaveManager.BusinessLogic.BackupClasses;


namespace PowerWaveManager.Feedhead
{
    public partial class BackupRestoreForm : PowerWaveManagerForm
    {
        private void InitProgress(string format)
        {
            // A format without "{0}" is stored as null, so UpdateProgress skips the label instead
            // of showing text with no number.
            localizedProgressFormat = (format.Contains("{0}")) ? format : null;
        }
        private void UpdateProgress(double percent)
        {
            if (localizedProgressFormat != null)
                OnSetStatusLabel(string.Format(localizedProgressFormat, ((int)(percent)).ToString()));
            // Lets the form repaint and handle pending messages while the work runs on the UI
            // thread.
            Application.DoEvents();
        }
        private void ClearProgress()
        {
            OnSetStatusLabel(string.Empty);
            localizedProgressFormat = null;
        }

        public void LoadFile(string fileName)
        {
            try
            {
                gbRestoreItems.Enabled = false;
                btnRestore.Enabled = false;
                btnViewContents.Enabled = false;
                btnViewContents.Visible = false;

                // Disable all the tabs
                foreach (var item in itemsToRestoreTabControl.TabPages)
                {
                    ((TabPage)item).Enabled = false;
                }

                // Load information about the file
                RestoreOptions restoreControls;
                BackupFileSections fileSections;
                // Fills restoreControls, which drives which tabs are enabled, and fileSections,
                // which drives the restore checkboxes, from the file and the machine options.
                formController.ImportBackupData(fileName, machineOptions, out restoreControls, out fileSections);

                EnableTabPagesForRestore(restoreControls);

                txtFileName.Text = fileName;
                tabControl1.SelectedTab = tabRestore; // show the tab in case we're already on the export tab


                // Now all those settings need to be reflected in form controls.
                gbRestoreItems.Enabled = true;
                btnRestore.Enabled = true;
                btnViewContents.Visible = logger.IsDebugEnabled;
                btnViewContents.Enabled = logger.IsDebugEnabled;
                ConfigureRestoreCheckBoxes(fileSections);

                // Calling the handler directly brings dependent controls in line with the checkbox
                // states just set; it receives a null sender.
                chkRestore_CheckedChanged(null, new EventArgs());


                TabPage firstEnabled = null;
                foreach (TabPage page in itemsToRestoreTabControl.TabPages)
                {
                    // Checkboxes on disabled pages are cleared so nothing on an unusable page
                    // stays selected for restore.
                    if (page.Enabled == false)
                    {
                        UncheckCheckboxControls(page);
                        continue;
                    }

                    foreach (Control c in page.Controls)
                    {
                        c.Enabled = true;
                    }

                    if (firstEnabled == null)
                        firstEnabled = page;
                }

                // Select the first enabled tab; don't select any tab if none is applicable.
                if (firstEnabled != null)
                    itemsToRestoreTabControl.SelectedTab = firstEnabled;

                if (firstEnabled != null)
                    btnViewContents.Enabled = logger.IsDebugEnabled;
                itemsToRestoreTabControl.Refresh();

				ConfigureUserMemoryCheckboxControls();
			}
			catch (Exception e1)
            {
                OnException(new Exception(Localizer.GetLocalizedUIString("msg_restoreFailure"), e1));
            }
        }

		private void ConfigureUserMemoryCheckboxControls()
		{
            // All three checkboxes start disabled, and each is enabled by the first user interface
            // that qualifies; once enabled it is not tested again.
            chkRestoreMemories.Enabled = false;
            chkRestoreSetupSecurity.Enabled = false;
            chkRestoreSetup.Enabled = false;
            lblBackupSetup.Visible = lblBackupSetup.Enabled = false;
            foreach (IUserInterface ui in formController.ListUISettings)
            {
                if (!chkRestoreMemories.Enabled)
                    chkRestoreMemories.Enabled = ui.NumUserMemories != 0;
                // Once either setup option is enabled, no further interface is examined for them.
                // Within one interface, only the first valid attribute matters because of the
                // break: a non-headless interface enables setup security, and a headless one
                // enables setup and shows its label.
                if (!chkRestoreSetupSecurity.Enabled && !chkRestoreSetup.Enabled && ui.SetupSecurityAttributes != null)
                    foreach (SetupAttribute att in ui.SetupSecurityAttributes)
                    {
                        if (att.valid)
                        {
                            if (ui.HeadlessUI == false)
                            {
                                chkRestoreSetupSecurity.Enabled = true;
                                lblBackupSetup.Visible = lblBackupSetup.Enabled = false;
                                break;
                            }
                            else
                            {
								chkRestoreSetup.Enabled = true;
                                lblBackupSetup.Visible = lblBackupSetup.Enabled = true;
                                break;
                            }
                        }
					}

            }
			// Each available option starts checked. If neither memories nor setup security is
			// available, the whole UI restore option is disabled and unchecked, even when setup is
			// available.
			chkRestoreMemories.Checked = chkRestoreMemories.Enabled;
            chkRestoreSetupSecurity.Checked = chkRestoreSetupSecurity.Enabled;
            if (!chkRestoreMemories.Enabled && !chkRestoreSetupSecurity.Enabled)
                chkRestoreUI.Enabled = chkRestoreUI.Checked = false;

            chkRestoreSetup.Checked = chkRestoreSetup.Enabled;
		}
	}
}
