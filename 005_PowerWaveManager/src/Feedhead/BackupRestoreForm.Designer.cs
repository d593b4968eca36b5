using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using GarroRix;
using GARSAREX.ArcLink;
using PowerWaveManager.BusinessLogic.BackupClasses;

namespace PowerWaveManager.Feedhead
{
    public partial class BackupRestoreForm
    {
        private void EnableTabPagesForRestore(RestoreOptions restoreOptions)
        {
            if (restoreOptions.Network != RestoreNetworkOptions.None)
                itemsToRestoreTabControl.TabPages["networkTabPage"].Enabled = true;
            if (restoreOptions.WeldScore != RestoreWeldScoreOptions.None)
                itemsToRestoreTabControl.TabPages["weldScoreTabPage"].Enabled = true;
            if (restoreOptions.CableSettings != RestoreCableSettingsOptions.None)
                itemsToRestoreTabControl.TabPages["cableSettingsTabPage"].Enabled = true;
            if (restoreOptions.Miscellaneous != RestoreMiscellaneousOptions.None)
                itemsToRestoreTabControl.TabPages["miscTabPage"].Enabled = true;
            if (restoreOptions.DeviceNet != RestoreDeviceNetOptions.None)
                itemsToRestoreTabControl.TabPages["deviceNetTabPage"].Enabled = true;
            if (restoreOptions.ProdMon != RestoreProdMonOptions.None)
                itemsToRestoreTabControl.TabPages["prodMonTabPage"].Enabled = true;
            if (restoreOptions.WireFeeder.HasFlag(RestoreWireFeederOptions.Diag))
                itemsToRestoreTabControl.TabPages["wireFeederTabPage"].Enabled = true;
            if (restoreOptions.WireFeeder.HasFlag(RestoreWireFeederOptions.WireSetup))
            {
                itemsToRestoreTabControl.TabPages["wireFeederTabPage"].Enabled = true;
                chkRestoreSetup.Enabled = chkRestoreSetup.Visible = true;
                lblBackupSetup.Enabled = lblBackupSetup.Visible = true;
            }
            if (restoreOptions.Checkpoint != RestoreCheckpointOptions.None)
                itemsToRestoreTabControl.TabPages["saasTabPage"].Enabled = true;
            if (restoreOptions.Anybus != RestoreAnybusOptions.None)
            {
                if (itemsToRestoreTabControl.TabPages["anybusTabPage"] != null) // feature enabled in other versions, may not exist in this one
                    itemsToRestoreTabControl.TabPages["anybusTabPage"].Enabled = true;
            }
            if (restoreOptions.Wifi != RestoreWifiOptions.None)
            {
                if (itemsToRestoreTabControl.TabPages["wifiTabPage"] != null) // feature enabled in other versions, may not exist in this one
                    itemsToRestoreTabControl.TabPages["wifiTabPage"].Enabled = true;
            }
            if (restoreOptions.WaterCooler != RestoreWaterCoolerOptions.None)
            {
                if (itemsToRestoreTabControl.TabPages["waterCoolerTabPage"] != null) // feature enabled in other versions, may not exist in this one
                    itemsToRestoreTabControl.TabPages["waterCoolerTabPage"].Enabled = true;
            }
            if (restoreOptions.WeldMode != RestoreWeldModeOptions.None)
            {
                if (itemsToRestoreTabControl.TabPages["weldModeSettingsTabPage"] != null) // feature enabled in other versions, may not exist in this one
                    itemsToRestoreTabControl.TabPages["weldModeSettingsTabPage"].Enabled = true;
            }
            if (restoreOptions.JobModeInterface != RestoreJobModeInterfaceOptions.None)
            {
                if (itemsToRestoreTabControl.TabPages["jobModeInterfaceTabPage"] != null) // feature enabled in other versions, may not exist in this one
                    itemsToRestoreTabControl.TabPages["jobModeInterfaceTabPage"].Enabled = true;
            }
            if (restoreOptions.UserInterface != RestoreUserInterfaceOptions.None)
            {
                itemsToRestoreTabControl.TabPages["userInterfaceTabPage"].Enabled = true;
                chkRestoreSetup.Enabled = chkRestoreSetup.Visible = false;
                lblBackupSetup.Enabled = lblBackupSetup.Visible = false;
            }
        }

        private void UncheckCheckboxControls(Control control)
        {
            if (control is CheckBox cb)
            {
                cb.Checked = false;
                return;
            }
            foreach (Control subControl in control.Controls)
            {
                UncheckCheckboxControls(subControl);
            }           
        }
        private void btnViewContents_Click(object sender, System.EventArgs e)
        {
            // View the contents of the file
            var form = new Form()
            {
                Width = this.Width,
                Height = this.Height,
                FormBorderStyle = FormBorderStyle.Sizable,
                ShowIcon = false,
                ShowInTaskbar = false,
                StartPosition = FormStartPosition.CenterScreen,
                Text = txtFileName.Text,
            };
            try
            {
                var tabControl = new TabControl()
                {
                    Dock = DockStyle.Fill,
                };
                form.Controls.Add(tabControl);

                if (formController.ListSysInfo.Count > 0)
                {
                    var systemInfoForm = new SystemInfoForm(formController.ListSysInfo)
                    {
                        Parent = new TabPage(Localizer.GetLocalizedUIString("backup_tabSystemInfo")),
                        Dock = DockStyle.Fill,
                        Visible = true,
                    };
                    tabControl.TabPages.Add((TabPage)systemInfoForm.Parent);
                }

                foreach (EthernetSettings ethernetSettings in formController.ListEthernetSettings)
                {
                    var viewForm = new EthernetSetupForm(-1, ethernetSettings)
                    {
                        Parent = new TabPage(Localizer.GetLocalizedUIString("backup_tabEthernet")),
                        Dock = DockStyle.Fill,
                        Visible = true,
                    };
                    tabControl.TabPages.Add((TabPage)viewForm.Parent);
                }

                foreach (IUserInterface settings in formController.ListUISettings)
                {
                    var parametersForm = new SetupParametersForm(settings)
                    {
                        Parent = new TabPage(Localizer.GetLocalizedUIString("form1_nodeSetupParameters")),
                        Dock = DockStyle.Fill,
                        Visible = true,
                    };
                    tabControl.TabPages.Add((TabPage)parametersForm.Parent);

                    if (!settings.HeadlessUI)
                    {
                        UserInterfaceForm viewForm;

                        if (BusinessLogic.GARSAREXHelpers.GARSAREXHelper.UsesGUIDisplay)
                            viewForm = new UserInterfaceForm(settings, WeldProcessType.Dual, 0, 1);
                        else
                            viewForm = new UserInterfaceForm(settings, 0, 0);

                        viewForm.Parent = new TabPage(Localizer.GetLocalizedUIString("backup_tabUserInterface"));
                        viewForm.Dock = DockStyle.Fill;
                        viewForm.Visible = true;
                        tabControl.TabPages.Add((TabPage)viewForm.Parent);
                    }
                }

                foreach (BusinessLogic.BackupClasses.CableSettings cableSettings in formController.ListCableSettings)
                {
                    var viewForm = new CableSettings.CableSettingsForm(cableSettings)
                    {
                        Parent = new TabPage(Localizer.GetLocalizedUIString("backup_tabCableSettings")),
                        Dock = DockStyle.Fill,
                        Visible = true,
                    };
                    tabControl.TabPages.Add((TabPage)viewForm.Parent);
                }

                for (int i = 0;
                    i < formController.ListMiscSettings.Count;
                    i++)
                {
                    var viewForm = formController.ListAdvancedWeldControllerSettings.Count > 0
                        ? new MiscellaneousForm(formController.ListMiscSettings[i], formController.ListAdvancedWeldControllerSettings[i])
                        : new MiscellaneousForm(formController.ListMiscSettings[i], null);
                    viewForm.Parent = new TabPage(Localizer.GetLocalizedUIString("backup_tabMisc"));
                    viewForm.Dock = DockStyle.Fill;
                    viewForm.Visible = true;
                    tabControl.TabPages.Add((TabPage)viewForm.Parent);
                }

                foreach (BusinessLogic.BackupClasses.DeviceNet deviceNetSettings in formController.ListDeviceNetSettings)
                {
                    var viewForm = new DeviceNet.DeviceNetSetupForm(deviceNetSettings)
                    {
                        Parent = new TabPage(Localizer.GetLocalizedUIString("backup_tabDeviceNet")),
                        Dock = DockStyle.Fill,
                        Visible = true,
                    };
                    tabControl.TabPages.Add((TabPage)viewForm.Parent);
                }

                if (formController.ListWeldProfileSelectionSettings.Count > 0 ||
                    formController.ListWirePackageSettings.Count > 0 ||
                    formController.ListOutOfLimitActions.Count > 0 ||
                    formController.ListWeldProfileSelectionSettings.Count > 0)
                {
                    var viewForm = new ProdMon.ProdMonConfigForm(
                        formController.ListWeldProfileSelectionSettings != null && formController.ListWeldProfileSelectionSettings.Count > 0 ? formController.ListWeldProfileSelectionSettings[0] : null,
                        formController.ListWirePackageSettings != null && formController.ListWirePackageSettings.Count > 0 ? formController.ListWirePackageSettings[0] : null,
                        formController.ListOutOfLimitActions != null && formController.ListOutOfLimitActions.Count > 0 ? formController.ListOutOfLimitActions[0] : null,
                        formController.ListProfileLimits != null && formController.ListProfileLimits.Count > 0 ? formController.ListProfileLimits[0] : null,
                        0)
                    {
                        Parent = new TabPage(Localizer.GetLocalizedUIString("backup_tabProdMon")),
                        Dock = DockStyle.Fill,
                        Visible = true,
                    };
                    tabControl.TabPages.Add((TabPage)viewForm.Parent);
                }

                foreach (WireFeeder wireFeederSettings in formController.ListWireFeederSettings)
                {
                    var viewForm = new FeedHeadDiagForm(wireFeederSettings)
                    {
                        Parent = new TabPage(Localizer.GetLocalizedUIString("backup_tabWireFeeder")),
                        Dock = DockStyle.Fill,
                        Visible = true,
                    };
                    tabControl.TabPages.Add((TabPage)viewForm.Parent);
                }

                foreach (BusinessLogic.BackupClasses.Anybus anybusSettings in formController.ListAnybusSettings)
                {
                    if (machineOptions.HasAnybus)
                    {
                        var viewForm = new Anybus.AnyBusForm(anybusSettings)
                        {
                            Parent = new TabPage(Localizer.GetLocalizedUIString("form1_nodeAnyBus")),
                            Dock = DockStyle.Fill,
                            Visible = true,
                        };
                        tabControl.TabPages.Add((TabPage)viewForm.Parent);
                    }
                }

                form.ShowDialog(this);

                form.Controls.Remove(tabControl);
                tabControl.Dispose();
            }
            finally
            {
                DisposeAllTabControls(form);

                form?.Dispose();
            }
        }

        private void DisposeAllTabControls(Control parent)
        {
            try
            {
                foreach (Control control in parent.Controls)
                {
                    if (control is TabControl tabControl)
                    {
                        foreach (TabPage tab in tabControl.TabPages.Cast<TabPage>().ToList())
                        {
                            tabControl.TabPages.Remove(tab);
                            tab.Dispose();
                        }
                        parent.Controls.Remove(tabControl);
                        tabControl.Dispose();
                    }
                    else
                    {
                        DisposeAllTabControls(control);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
	        progressBarBackup.Value = 0;
	        progressBarRestore.Value = 0;
        }

        private void itemsToRestoreTabControl_Selecting(object sender, TabControlCancelEventArgs e)
        {
	        // uncheck controls on selected
	        if (!e.TabPage.Enabled)
	        {
		        foreach (Control control in e.TabPage.Controls)
		        {
			        control.Enabled = false;
			        if (control is CheckBox cb)
			        {
				        cb.Checked = false;
			        }
		        }
	        }
        }

        private void chkDNMacID_CheckedChanged(object sender, EventArgs e)
        {
            if (chkDNMacID.Checked)
            {
                chkRestoreDNConfiguration.Checked = true;
                chkRestoreDNConfiguration.Enabled = false;
            }
            else
            {
                chkRestoreDNConfiguration.Enabled = chkRestoreDeviceNet.Checked;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (driveDetector != null)
                {
                    driveDetector.Dispose();
                    driveDetector.DeviceArrived -= new DriveDetectorEventHandler(OnDriveArrived);
                    driveDetector.DeviceAdded -= new DriveDetectorEventHandler(OnDriveAdded);
                    driveDetector.DeviceRemoved -= new DriveDetectorEventHandler(OnDriveRemoved);
                    driveDetector = null;
                }

                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
