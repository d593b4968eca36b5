/*
 * Sets the checked, enabled and in two cases visible state of each restore check box from flags on
 * a dynamic object that says which sections a backup holds. Because the parameter is dynamic, each
 * flag such as UI or Ethernet is resolved by name at run time, so a missing member throws when
 * this method runs.
 */
using NLog;
using GARSAREX;
using GarroRix;

namespace PowerWaveManager.Feedhead
{
    public partial class BackupRestoreForm : PowerWaveManagerForm
    {
        private void ConfigureRestoreCheckBoxes(dynamic backupPresent)
        {
            // Scratch variable that is reassigned as it goes; later lines read whatever was last
            // assigned to it.
            bool enabled;

            // The UI box is checked and enabled if the backup has either UI or job memory data.
            chkRestoreUI.Checked = chkRestoreUI.Enabled = enabled =
                                 (backupPresent.UI ||
                                  backupPresent.JobMemories);

            // Security, memories and setup are always unchecked and disabled, whatever the backup
            // holds.
            chkRestoreSetupSecurity.Checked = false;
            chkRestoreSetupSecurity.Enabled = enabled = false;

            chkRestoreMemories.Checked = false;
            chkRestoreMemories.Enabled = enabled = false;

            chkRestoreSetup.Checked = false;
            chkRestoreSetup.Enabled = enabled = false;
            lblBackupSetup.Enabled = enabled = false;
            lblBackupSetup.Visible = enabled = false;
            // The variable is false after the line above, so these three boxes are always
            // disabled.
            chkRestoreCommunicationSetup.Enabled = enabled;
            chkRestoreTCP.Enabled = enabled;
            chkRestoreNetSecurity.Enabled = enabled;
            chkRestoreNetwork.Checked = false;
            // The network box starts unchecked even when Ethernet data is present, so the user
            // must opt in.
            chkRestoreNetwork.Enabled = enabled = backupPresent.Ethernet;

            chkRestoreWeldScore.Checked = enabled = backupPresent.WeldScoreSector;
            chkRestoreWeldScore.Enabled = enabled =
                                        (backupPresent.WeldScoreSector);

            chkRestoreCableSettings.Checked = enabled = backupPresent.CableSettings;
            // The sense lead box's enabled state follows CableSettings, but its checked state is
            // left unchanged.
            chkRestoreCableSettings.Enabled = enabled =
                chkRestoreSenseLead.Enabled = backupPresent.CableSettings;

            chkRestoreMiscellaneous.Checked = enabled = backupPresent.Misc;
            chkRestoreMiscellaneous.Enabled = enabled = backupPresent.Misc;

            // This box follows the Misc flag, the same as the miscellaneous box.
            chkRestoreWeldControllerSettings.Checked = enabled = backupPresent.Misc;
            chkRestoreWeldControllerSettings.Enabled = enabled = backupPresent.Misc;

            chkRestoreAdvancedWeldControllerSettings.Checked = enabled = backupPresent.AdvancedWeldController;
            chkRestoreAdvancedWeldControllerSettings.Enabled = enabled =
                                backupPresent.AdvancedWeldController;

            chkRestoreDeviceNet.Checked = enabled = backupPresent.DeviceNet;
            chkRestoreDeviceNet.Enabled = enabled = backupPresent.DeviceNet;
            chkRestoreDNConfiguration.Enabled = enabled = backupPresent.DeviceNet;
            chkDNMacID.Enabled = enabled = backupPresent.DeviceNet;
            // The MAC ID box always starts unchecked, even when DeviceNet data exists.
            chkDNMacID.Checked = false;

            // Example: if only WirePackage is true, this box is checked, all five sub-boxes are
            // enabled, only the WP box is checked and the MN box stays unchecked.
            chkRestorePMConfig.Checked = enabled =
              (backupPresent.OutOfLimitActions ||
               backupPresent.ProfileLimits ||
               backupPresent.WeldProfileSelection ||
               backupPresent.WirePackage);
            chkRestorePMConfig.Enabled = enabled;
            chkRestorePM_MN.Checked = false;
            chkRestorePM_MN.Enabled = enabled;
            chkRestorePM_OOLA.Checked = backupPresent.OutOfLimitActions;
            chkRestorePM_OOLA.Enabled = enabled;
            chkRestorePM_PLs.Checked = backupPresent.ProfileLimits;
            chkRestorePM_PLs.Enabled = enabled;
            chkRestorePM_PSM.Checked = backupPresent.WeldProfileSelection;
            chkRestorePM_PSM.Enabled = enabled;
            chkRestorePM_WP.Checked = backupPresent.WirePackage;
            chkRestorePM_WP.Enabled = enabled;

            chkRestoreWireFeeder.Checked = enabled = backupPresent.WireFeeder;
            chkRestorePushPull.Enabled = enabled = backupPresent.WireFeeder;
            chkRestoreWireFeeder.Enabled = enabled = backupPresent.WireFeeder;

            // The SaaS box is never pre-checked; it is only enabled when the backup has SaaS data.
            cbRestoreSaaS.Checked = false;
            cbRestoreSaaS.Enabled = backupPresent.SaaS;

            chkRestoreSleepHibernate.Checked = enabled = backupPresent.SleepHibernate;
            // Unlike the other boxes, this one and the timers box are hidden when the backup lacks
            // their data.
            chkRestoreSleepHibernate.Visible = enabled = backupPresent.SleepHibernate;
            chkRestoreSleepHibernate.Enabled = enabled;

            chkRestoreSupervisoryOutputTimers.Checked = enabled = backupPresent.SupervisoryTimers;
            chkRestoreSupervisoryOutputTimers.Visible = enabled = backupPresent.SupervisoryTimers;
            chkRestoreSupervisoryOutputTimers.Enabled = enabled;
        }
    }
}
