/*
 * Runs a Windows Forms dialog for choosing which machine settings to back up and which to restore.
 * The constructor fills the captions from the localizer, hides items the machine options don't
 * support, and forwards the controller's backup and restore progress events to the two progress
 * bars. The Load handler then removes whole backup and restore tab pairs for hardware the machine
 * lacks. A shared CheckedChanged handler keeps the restore checkboxes in parent and child groups,
 * so toggling a parent sets the Checked and often the Enabled state of its dependents. Drive
 * changes and a hidden key chord adjust which buttons are shown.
 */
using GARSAREX;
using GarroRix;
using NLog;
using PWMLib;
using PowerWaveManager.BusinessLogic.BackupClasses;
using System;
using System.Windows.Forms;


namespace PowerWaveManager.Feedhead
{
    public partial class BackupRestoreForm : PowerWaveManagerForm
    {
        private Logger logger = NLog.LogManager.GetCurrentClassLogger();
        /// <summary>
        /// InitializeComponent runs first because every later step reads or writes control fields.
        /// machineOptions must be stored before SetControlText, which reads SupportsMQTT at its
        /// end.
        /// </summary>
        public BackupRestoreForm(MachineOptions options)
        {
            InitializeComponent();
            GARSAREXFunctions.FixDialogFont(this);

            this.machineOptions = options;
            // Each form gets its own controller. The progress handlers subscribed at the end of
            // this constructor carry its reports to the bars.
            this.formController = new BackupRestoreClass();

            SetControlText();

            // In the chained assignment the option value goes to Enabled and the same value to
            // Visible, so an unsupported item is both hidden and disabled. This runs after
            // SetControlText, so the caption is already set when visibility is decided.
            lblSleepHibernate.Visible = lblSleepHibernate.Enabled = machineOptions.SupportsSleepHibernate;

            lblSupervisoryOutputTimers.Visible = lblSupervisoryOutputTimers.Enabled = machineOptions.SupportsSupervisoryTimers;

            // The restore group and button start disabled, and both bars start at zero. Nothing in
            // the constructor turns the restore controls on.
            gbRestoreItems.Enabled = false;
            btnRestore.Enabled = false;
            progressBarBackup.Value = 0;
            progressBarRestore.Value = 0;

            // The detector receives this form, and its arrival, addition and removal events are
            // subscribed once for the form's lifetime.
            driveDetector = new DriveDetector(this);
            driveDetector.DeviceArrived += OnDriveArrived;
            driveDetector.DeviceAdded += OnDriveAdded;
            driveDetector.DeviceRemoved += OnDriveRemoved;

            // Invoke runs the update on the thread that owns the bar and blocks the caller until
            // it finishes, so a report raised on a worker thread never touches the control
            // directly. Invoke throws if the form's window handle does not exist yet or has been
            // destroyed.
            formController.BackupProgressChanged += (int progress) =>
            {
                progressBarBackup.Invoke(new Action(() => { 
                    progressBarBackup.Value = progress;
                }));
            };

            // The value is passed through unchanged, so it must lie within progressBarRestore's
            // Minimum..Maximum or setting Value throws ArgumentOutOfRangeException. The same holds
            // for the backup bar above.
            formController.RestoreProgressChanged += (int progress) =>
            {
                progressBarRestore.Invoke(new Action(() => {
                    progressBarRestore.Value = progress;
                }));
            };
        }

        public bool IsPerformingBackup { get; set; } = false;

        public bool IsPerformingRestore { get; set; } = false;

        /// <summary>
        /// Pulls each caption from Localizer by key, reusing several keys so that a backup label
        /// and its matching restore checkbox show the same text. It runs from the constructor,
        /// before the Load handler disposes any tab. That order matters because the TabPages
        /// lookups near the end would return null for a removed page and the assignment would
        /// throw.
        /// </summary>
        private void SetControlText()
        {
            this.btnBackup.Text = Localizer.GetLocalizedUIString("backup_btnBackup");
            this.btnRestore.Text = Localizer.GetLocalizedUIString("backup_btnRestore");
            this.btnViewContents.Text = Localizer.GetLocalizedUIString("backup_btnViewContents");
            this.gbRestoreItems.Text = Localizer.GetLocalizedUIString("backup_gbRestoreItems");

            // Only the backup group caption is guarded. An empty lookup leaves the group's
            // existing text in place, while every other control in this method takes the result
            // even when it is empty.
            if (Localizer.GetLocalizedUIString("backup_gbBackupItems") != string.Empty)
            {
                this.gbBackupItems.Text = Localizer.GetLocalizedUIString("backup_gbBackupItems");
            }
            
            // The tab captions reuse the button keys, so the Backup tab and the Backup button read
            // alike, and likewise for Restore.
            this.tabBackup.Text = Localizer.GetLocalizedUIString("backup_btnBackup");
            this.tabRestore.Text = Localizer.GetLocalizedUIString("backup_btnRestore");
            this.lblBackupInfo.Text = Localizer.GetLocalizedUIString("backup_lblInfo");
            this.lblFileName.Text = Localizer.GetLocalizedUIString("backup_lblFileName");
            this.lblRestoreInfo.Text = Localizer.GetLocalizedUIString("backup_lblRestoreInfo");
            this.chkRestoreUI.Text = Localizer.GetLocalizedUIString("backup_chkRestoreUI");
            this.chkRestoreSetupSecurity.Text = Localizer.GetLocalizedUIString("backup_chkRestoreSetupSecurity");
            this.chkRestoreMemories.Text = Localizer.GetLocalizedUIString("backup_chkRestoreMemories");
            this.chkRestoreNetSecurity.Text = Localizer.GetLocalizedUIString("backup_chkRestoreNetSecurity");
            this.chkRestoreNetwork.Text = Localizer.GetLocalizedUIString("backup_chkRestoreNetwork");
            this.chkRestorePMConfig.Text = Localizer.GetLocalizedUIString("backup_chkRestorePMConfig");
            this.chkRestoreSetup.Text = Localizer.GetLocalizedUIString("backup_chkRestoreSetup");
            this.chkRestoreTCP.Text = Localizer.GetLocalizedUIString("backup_chkRestoreTCP");
            this.chkRestoreWeldScore.Text = Localizer.GetLocalizedUIString("backup_chkRestoreWeldScore");
            this.chkRestorePM_MN.Text = Localizer.GetLocalizedUIString("backup_chkRestorePM_MN");
            this.chkRestoreCableSettings.Text = Localizer.GetLocalizedUIString("backup_chkRestoreCableSettings");
            this.chkRestoreDeviceNet.Text = Localizer.GetLocalizedUIString("backup_chkRestoreDeviceNet");
            this.chkRestoreDNConfiguration.Text = Localizer.GetLocalizedUIString("backup_chkRestoreDNConfiguration");
            this.chkRestoreMiscellaneous.Text = Localizer.GetLocalizedUIString("backup_chkRestoreMiscellaneous");
            this.chkRestoreWeldControllerSettings.Text = Localizer.GetLocalizedUIString("backup_chkRestoreWeldControllerSettings");
            this.chkRestoreAdvancedWeldControllerSettings.Text = Localizer.GetLocalizedUIString("backup_chkRestoreAdvancedWeldControllerSettings");
            this.chkRestorePM_OOLA.Text = Localizer.GetLocalizedUIString("backup_chkRestorePM_OOLA");
            this.chkRestorePM_PLs.Text = Localizer.GetLocalizedUIString("backup_chkRestorePM_PLs");
            this.chkRestorePM_PSM.Text = Localizer.GetLocalizedUIString("backup_chkRestorePM_PSM");
            this.chkRestorePM_WP.Text = Localizer.GetLocalizedUIString("backup_chkRestorePM_WP");
            this.chkRestorePushPull.Text = Localizer.GetLocalizedUIString("backup_chkRestorePushPull");
            this.chkRestoreSenseLead.Text = Localizer.GetLocalizedUIString("backup_chkRestoreSenseLead");
            this.chkRestoreWireFeeder.Text = Localizer.GetLocalizedUIString("backup_chkRestoreWireFeeder");
            this.chkRestoreCommunicationSetup.Text = Localizer.GetLocalizedUIString("backup_chkCommunicationSetup");

            // One lookup feeds two controls through a chained assignment. The SaaS and Anybus
            // lines below use the same pattern to pair a backup label with its restore checkbox.
            this.chkDNMacID.Text = this.lblBackupDNMacId.Text = Localizer.GetLocalizedUIString("backup_dnMacId");

            // Backup-side labels reuse the restore checkbox keys, so each listed backup item reads
            // the same as its restore option.
            this.lblBackupCableSettings.Text = Localizer.GetLocalizedUIString("backup_chkRestoreCableSettings");
            this.lblBackupDNSettings.Text = Localizer.GetLocalizedUIString("backup_chkRestoreDeviceNet");
            this.lblBackupDNSetup.Text = Localizer.GetLocalizedUIString("backup_chkRestoreDNConfiguration");
            this.lblBackupPMEmailMachineName.Text = Localizer.GetLocalizedUIString("backup_chkRestorePM_MN");
            this.lblBackupPMOOLActions.Text = Localizer.GetLocalizedUIString("backup_chkRestorePM_OOLA");
            this.lblBackupPMProfileLimits.Text = Localizer.GetLocalizedUIString("backup_chkRestorePM_PLs");
            this.lblBackupPMProfileSelectionMethod.Text = Localizer.GetLocalizedUIString("backup_chkRestorePM_PSM");
            this.lblBackupPMWirePackage.Text = Localizer.GetLocalizedUIString("backup_chkRestorePM_WP");
            this.lblBackupPushPullOptions.Text = Localizer.GetLocalizedUIString("backup_chkRestorePushPull");
            this.lblBackupSenseLeadSettings.Text = Localizer.GetLocalizedUIString("backup_chkRestoreSenseLead");
            this.lblBackupMiscellaneous.Text = Localizer.GetLocalizedUIString("backup_chkRestoreMiscellaneous");
            this.lblBackupWCCommandOptions.Text = Localizer.GetLocalizedUIString("backup_chkRestoreWeldControllerSettings");
            this.lblBackupAdvancedWCSettings.Text = Localizer.GetLocalizedUIString("backup_chkRestoreAdvancedWeldControllerSettings");
            this.lblBackupWireFeederSettings.Text = Localizer.GetLocalizedUIString("backup_chkRestoreWireFeeder");
            this.lblSaaSSettings.Text = this.cbRestoreSaaS.Text = Localizer.GetLocalizedUIString("backup_chkRestoreCheckPoint");
            this.lblAnyBusSettings.Text = this.chkRestoreAnybusSettings.Text = Localizer.GetLocalizedUIString("backup_chkRestoreAnybus");
            this.lblBackupMemories.Text = Localizer.GetLocalizedUIString("backup_chkRestoreMemories");
            this.lblBackupSetupSecurity.Text = Localizer.GetLocalizedUIString("backup_chkRestoreSetupSecurity");
            this.lblBackupNetSecurity.Text = Localizer.GetLocalizedUIString("backup_chkRestoreNetSecurity"); 
            this.lblBackupNetwork.Text = Localizer.GetLocalizedUIString("backup_chkRestoreNetwork");
            this.lblBackupPMConfig.Text = Localizer.GetLocalizedUIString("backup_chkRestorePMConfig");
            this.lblBackupSetup.Text = Localizer.GetLocalizedUIString("backup_chkRestoreSetup");
            this.lblBackupTCP.Text = Localizer.GetLocalizedUIString("backup_chkRestoreTCP");
            this.lblBackupUI.Text = Localizer.GetLocalizedUIString("backup_chkRestoreUI");
            this.lblBackupWeldScore.Text = Localizer.GetLocalizedUIString("backup_chkRestoreWeldScore");
            this.lblBackupCommunicationSetup.Text = Localizer.GetLocalizedUIString("backup_chkCommunicationSetup");

            // Pages are found by their Name in each TabPages collection, and the restore page and
            // backup page of a pair get one shared caption. A name with no matching page yields
            // null, and the assignment then throws NullReferenceException.
            this.itemsToRestoreTabControl.TabPages["networkTabPage"].Text = itemsToBackupTabControl.TabPages["bkupNetworkTab"].Text = Localizer.GetLocalizedUIString("backup_tabEthernet");
            this.itemsToRestoreTabControl.TabPages["userInterfaceTabPage"].Text = itemsToBackupTabControl.TabPages["bkupUITab"].Text = Localizer.GetLocalizedUIString("backup_tabUserInterface");
            this.itemsToRestoreTabControl.TabPages["weldScoreTabPage"].Text = itemsToBackupTabControl.TabPages["bkupWeldScoreTab"].Text = Localizer.GetLocalizedUIString("backup_tabWeldScore");
            this.itemsToRestoreTabControl.TabPages["cableSettingsTabPage"].Text = itemsToBackupTabControl.TabPages["bkupCableTab"].Text = Localizer.GetLocalizedUIString("backup_tabCableSettings");
            this.itemsToRestoreTabControl.TabPages["miscTabPage"].Text = itemsToBackupTabControl.TabPages["bkupMiscTab"].Text = Localizer.GetLocalizedUIString("backup_tabMisc");
            this.itemsToRestoreTabControl.TabPages["deviceNetTabPage"].Text = itemsToBackupTabControl.TabPages["bkupDeviceNetTab"].Text = Localizer.GetLocalizedUIString("backup_tabDeviceNet");
            this.itemsToRestoreTabControl.TabPages["prodMonTabPage"].Text = itemsToBackupTabControl.TabPages["bkupProdMonTab"].Text = Localizer.GetLocalizedUIString("backup_tabProdMon");
            this.itemsToRestoreTabControl.TabPages["wireFeederTabPage"].Text = itemsToBackupTabControl.TabPages["bkupWireFeederTab"].Text = Localizer.GetLocalizedUIString("backup_tabWireFeeder");
            // The SaaS pair and the Anybus pair take their captions from keys outside the backup_
            // prefix.
            this.itemsToRestoreTabControl.TabPages["saasTabPage"].Text = itemsToBackupTabControl.TabPages["bkupCheckPointTab"].Text = Localizer.GetLocalizedUIString("commStatus_chartLeftTitle");
            this.itemsToRestoreTabControl.TabPages["anybusTabPage"].Text = itemsToBackupTabControl.TabPages["bkupAnybusTab"].Text = Localizer.GetLocalizedUIString("form1_nodeAnyBus");

            // The label and the restore box share one caption. The label's visibility is set by
            // the constructor right after this method returns.
            this.lblSleepHibernate.Text = Localizer.GetLocalizedUIString("misc_gbSleepHibernate");
            this.chkRestoreSleepHibernate.Text = Localizer.GetLocalizedUIString("misc_gbSleepHibernate");
            // The MQTT items follow SupportsMQTT here. The CheckedChanged handler later rewrites
            // chkRestoreWifiMQTT.Enabled from chkRestoreWifiSettings, so this Enabled value holds
            // only until that handler runs for chkRestoreUI or with no checkbox sender.
            lbl_bkup_wifi_mqtt.Enabled = lbl_bkup_wifi_mqtt.Visible = chkRestoreWifiMQTT.Visible = chkRestoreWifiMQTT.Enabled = machineOptions.SupportsMQTT;
        }

        private string localizedProgressFormat;
        private int ticksStartRestore;
        /// <summary>
        /// formController and machineOptions are assigned once in the constructor and read by the
        /// handlers afterwards. isUSBDriveAccessAllowed starts true.
        /// </summary>
        private BackupRestoreClass formController;
        private MachineOptions machineOptions;
        private bool isUSBDriveAccessAllowed = true;

        /// <summary>
        /// Control fields for the designer layout. The constructor calls InitializeComponent before
        /// any of them is read.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private TabControl tabControl1;
        private TabPage tabBackup;
        private TabPage tabRestore;
        private Button btnBackup;
        private Button btnBackupToLEM;
        private Label lblBackupInfo;
        private GroupBox gbRestoreItems;
        private CheckBox chkRestoreMemories;
        private CheckBox chkRestoreSetupSecurity;
        private CheckBox chkRestoreUI;
        private Button btnBrowse;
        private Button btnBrowseFromLEM;
        private Label lblFileName;
        private TextBox txtFileName;
        private Button btnViewContents;
        private Button btnRestore;
        private CheckBox chkRestoreWeldScore;
        private CheckBox chkRestorePMConfig;
        private CheckBox chkRestorePM_OOLA;
        private CheckBox chkRestorePM_WP;
        private CheckBox chkRestorePM_PSM;
        private CheckBox chkRestorePM_PLs;
        private GroupBox gbBackupItems;
        private ProgressBar progressBarBackup;
        private ProgressBar progressBarRestore;
        private TabControl itemsToRestoreTabControl;
        private TabPage networkTabPage;
        private CheckBox chkRestoreNetwork;
        private CheckBox chkRestoreTCP;
        private CheckBox chkRestoreNetSecurity;
        private TabPage userInterfaceTabPage;
        private TabPage weldScoreTabPage;
        private TabPage prodMonTabPage;
        private TabPage cableSettingsTabPage;
        private CheckBox chkRestoreCableSettings;
        private TabPage miscTabPage;
        private TabPage wireFeederTabPage;
        private CheckBox chkRestoreMiscellaneous;
        private CheckBox chkRestoreWeldControllerSettings;
        private CheckBox chkRestoreAdvancedWeldControllerSettings;
        private TabPage deviceNetTabPage;
        private CheckBox chkRestoreDeviceNet;
        private CheckBox chkRestoreDNConfiguration;
        private CheckBox chkRestoreSenseLead;
        private CheckBox chkRestoreWireFeeder;
        private CheckBox chkRestorePushPull;
        private Button button1;
        private ProgressBar progressBar1;
        private TabControl tabControl2;
        private TabPage tabPage9;
        private TabPage tabPage8;
        private TabPage tabPage7;
        private TabPage tabPage6;
        private TabPage tabPage5;
        private TabPage tabPage4;
        private TabPage tabPage3;
        private TabPage tabPage2;
        private TabControl itemsToBackupTabControl;
        private TabPage bkupNetworkTab;
        private Label lblBackupNetwork;
        private Label lblBackupTCP;
        private Label lblBackupNetSecurity;
        private TabPage bkupUITab;
        private Label lblBackupUI;
        private Label lblBackupSetupSecurity;
        private Label lblBackupMemories;
        private TabPage bkupCableTab;
        private Label lblBackupSenseLeadSettings;
        private Label lblBackupCableSettings;
        private TabPage bkupMiscTab;
        private Label lblBackupMiscellaneous;
        private Label lblBackupWCCommandOptions;
        private Label lblBackupAdvancedWCSettings;
        private TabPage bkupDeviceNetTab;
        private Label lblBackupDNSetup;
        private Label lblBackupDNSettings;
        private TabPage bkupProdMonTab;
        private Label lblBackupPMConfig;
        private Label lblBackupPMProfileSelectionMethod;
        private Label lblBackupPMWirePackage;
        private Label lblBackupPMOOLActions;
        private Label lblBackupPMProfileLimits;
        private TabPage bkupWireFeederTab;
        private Label lblBackupPushPullOptions;
        private Label lblBackupWireFeederSettings;
        private TabPage bkupWeldScoreTab;
        private Label lblBackupWeldScore;
        private Label lblBackupCommunicationSetup;
        private CheckBox chkRestoreCommunicationSetup;
        private CheckBox chkDNMacID;
        private Label lblBackupDNMacId;
        private TabPage bkupCheckPointTab;
        private Label lblSaaSSettings;
        private TabPage saasTabPage;
        private CheckBox cbRestoreSaaS;
        private TableLayoutPanel tableLayoutPanelBackup;
        private TableLayoutPanel tableLayoutPanelNetwork;
        private TableLayoutPanel tableLayoutPanelUserInterface;
        private TableLayoutPanel tableLayoutPanelCableSettings;
        private TableLayoutPanel tableLayoutPanelMisc;
        private TableLayoutPanel tableLayoutPanelDeviceNet;
        private TableLayoutPanel tableLayoutPanelProdMon;
        private TableLayoutPanel tableLayoutPanelWireFeeder;
        private TableLayoutPanel tableLayoutPanelWeldScore;
        private TableLayoutPanel tableLayoutPanelSaaSSettings;
        private TableLayoutPanel tableLayoutPanelRestore;
        private TableLayoutPanel tableLayoutPanelFileToRestore;
        private TableLayoutPanel tableLayoutPanelNetworkSettings;
        private TableLayoutPanel tableLayoutPanelUI;
        private TableLayoutPanel tableLayoutPanelCable;
        private TableLayoutPanel tableLayoutPanelMsc;
        private TableLayoutPanel tableLayoutPanelDevice;
        private TableLayoutPanel tableLayoutPanelPM;
        private TableLayoutPanel tableLayoutPanelWF;
        private TableLayoutPanel tableLayoutPanelWS;
        private TableLayoutPanel tableLayoutPanelSaaS;
        private TableLayoutPanel tableLayoutPanelMain;
        private Label lblRestoreInfo;
        private CheckBox chkRestoreSetup;
        private Label lblBackupSetup;
        private TabPage bkupAnybusTab;
        private TableLayoutPanel tableLayoutPanel1;
        private Label lblAnyBusSettings;
        private TabPage anybusTabPage;
        private TableLayoutPanel tableLayoutPanelanybusTabPage;
        private CheckBox chkRestoreAnybusSettings;
        private CheckBox chkRestoreAnybusSettingsGeneral;
        private CheckBox chkRestoreGroupsJobs;
        private CheckBox chkRestoreAnybusGroups;
        private CheckBox chkRestoreAnybusJobs;
        private CheckBox chkRestoreAnybusSettingsBusSpecific;
        private Label lblAnyBusGroupJobSetup;
        private TabPage bkupWiFiTab;
        private TableLayoutPanel tableLayoutPanel2;
        private Label lbl_bkup_wifisettings;
        private Label lbl_bkup_wifi_static_settings;
        private Label lbl_bkup_wifi_main_connect;
        private TabPage wifiTabPage;
        private TableLayoutPanel tableLayoutPanel3;
        private CheckBox chkRestoreWifiConfigSettings;
        private CheckBox chkRestoreWifiStaticSettings;
        private CheckBox chkRestoreWifiMainConnectSettings;
        private CheckBox chkRestoreWifiSettings;
        private TabPage waterCoolerTabPage;
        private CheckBox chkBoxWaterCooler;
        private TabPage bkupWaterCoolerTab;
        private Label labelWaterCooler;
        private Label lblSleepHibernate;
        private CheckBox chkRestoreSleepHibernate;
        private TabPage bkupWeldModeSettingsTabPage;
        private TabPage weldModeSettingsTabPage;
        private TableLayoutPanel tableLayoutPanel4;
        private CheckBox chkRestoreFavorites;
        private TableLayoutPanel tableLayoutPanel5;
        private Label lblWeldModeFavorites;
        private Label lblBackupPMEmailMachineName;
        private CheckBox chkRestorePM_MN;
        private Label lbl_bkup_wifi_mqtt;
        private CheckBox chkRestoreWifiMQTT;
        private Label lblSupervisoryOutputTimers;
        private CheckBox chkRestoreSupervisoryOutputTimers;
        private TabPage bkupJobModeInterfaceTab;
        private TabPage jobModeInterfaceTabPage;
        private TableLayoutPanel tableLayoutPanelJobModeInterface;
        private CheckBox chkRestoreJobMemories;
        private Label lblJobMemories;

        /// <summary>
        /// Runs after the constructor has set captions and visibility. It wires the key chord, sets
        /// the USB button visibility, and removes tab pairs for features the machine lacks.
        /// </summary>
        private void BackupRestoreForm_Load(object sender, EventArgs e)
        {
            this.KeyDown += BackupRestoreForm_KeyDown;
            // The two USB buttons appear only when at least one drive is in USBDriveList.
            // USBDriveStatusChange repeats the same test on later changes.
            btnBackupToLEM.Visible = btnBrowseFromLEM.Visible = USBDriveList.Count > 0;

            // disable some features according to the machine capabilities
            if (!machineOptions.HasAnybus)
            {
                // Disposing a TabPage removes it from its parent TabControl. Each missing feature
                // therefore drops its backup tab and its restore tab together, keeping the two tab
                // lists matched. This is safe only because SetControlText has already finished
                // with these pages.
                bkupAnybusTab.Dispose();
                anybusTabPage.Dispose();
            }

            if (!machineOptions.HasWifi)
            {
                bkupWiFiTab.Dispose();
                wifiTabPage.Dispose();
            }

            if (!machineOptions.HasSmartCooler)
            {
                bkupWaterCoolerTab.Dispose();
                waterCoolerTabPage.Dispose();
            }
            else
            {
                // The water cooler titles are set here rather than in SetControlText because this
                // branch is reached only when the pages are kept. One lookup feeds both tabs and
                // the label.
                var title = Localizer.GetLocalizedUIString("msg_WaterCooler");
                this.waterCoolerTabPage.Text = title;
                this.bkupWaterCoolerTab.Text = title;
                this.labelWaterCooler.Text = title;
            }

            if (!machineOptions.HasAutomationInterface)
            {
                bkupJobModeInterfaceTab.Dispose();
                jobModeInterfaceTabPage.Dispose();
            }

            if (!machineOptions.SupportsFavorites)
            {
                bkupWeldModeSettingsTabPage.Dispose();
                weldModeSettingsTabPage.Dispose();
            }
        }

        /// <summary>
        /// Ctrl+Alt+Shift+F1 reveals and enables btnViewContents, and any other combination is
        /// ignored. Nothing in this class hides the button again, so it stays visible for the life
        /// of the form.
        /// </summary>
        private void BackupRestoreForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.Alt && e.Shift && e.KeyCode == Keys.F1)
            {
                btnViewContents.Visible = true;
                btnViewContents.Enabled = true;
            }
        }

        /// <summary>
        /// Re-applies the Load handler's rule whenever it is called on a drive change, so the two
        /// USB buttons appear or disappear as drives are attached or removed.
        /// </summary>
        protected override void USBDriveStatusChange()
        {
            btnBackupToLEM.Visible = btnBrowseFromLEM.Visible = USBDriveList.Count > 0;
        }

        /// <summary>
        /// Shared handler for the restore checkboxes. Each block maps one parent box onto its
        /// dependents. A block runs when the sender is that parent, or when the sender is not a
        /// CheckBox (me is null); in that case every keyed block runs in order and brings the whole
        /// tree into line. Chained assignments give the dependents the parent's Checked value, so
        /// unchecking a parent usually disables its children too.
        /// </summary>
        private void chkRestore_CheckedChanged(object sender, EventArgs e)
        {
            // The as operator yields null for a null sender or a sender that isn't a CheckBox, and
            // that null selects the full refresh below.
            var me = sender as CheckBox;
            // Here the dependents follow chkRestoreUI only while they are enabled. The
            // chkRestoreUI block further down then sets both boxes again, this time together with
            // their Enabled state.
            if (chkRestoreUI != null && me == chkRestoreUI)
            {
                if (chkRestoreSetupSecurity.Enabled)
                {
                    chkRestoreSetupSecurity.Checked = chkRestoreUI.Checked;
                }
                if (chkRestoreMemories.Enabled)
                {
                    chkRestoreMemories.Checked = chkRestoreUI.Checked;
                }
            }

            // If we're restoring the wire feeder, we want to always use the
            // setup tab information since it's possible the C6 will not accept
            // an incoming message if the setup tab doesn't match the wire feeder
            // tab.

            // Example - In the following, the C6 was expecting diameter = 0, and we
            // got a message with diameter = 3. As such, the machine never enters the
            // restore state, and eventually times out.

            // RestoreWireFeeder Diameter=3 - machine sets variable explicitly mark
            // the incoming message

            // RestoreWireFeeder OLA=63 - we don't record Diameter from the incoming
            // message (because variable explicitly mark not set), and do a max
            // check of Diameter and WireFeederDiameter (initialized to zero) and
            // set WireFeederDiameter to 3 (yes 3 is higher than the previous zero)

            // RestoreWireFeeder WireFlowOffset=4

            // BeginRestore - pass
            // EndRestore - fail - see MachineStatusRestore.Transition() - see new
            // message - but current wire feeder diameter = 0, so out of order
            // message is detected

            if (chkRestoreWireFeeder != null && me == chkRestoreWireFeeder && chkRestoreSetup.Enabled)
            {
                chkRestoreSetup.Checked = chkRestoreWireFeeder.Checked;
            }

            // Example: unchecking chkRestoreNetwork sets Checked and Enabled to false on
            // chkRestoreCommunicationSetup, chkRestoreTCP and chkRestoreNetSecurity. Checking it
            // turns all three back on and checked, replacing any earlier individual choice.
            if (me == null || me == chkRestoreNetwork)
            {
                chkRestoreCommunicationSetup.Enabled = chkRestoreCommunicationSetup.Checked = chkRestoreNetwork.Checked;
                chkRestoreTCP.Enabled = chkRestoreNetSecurity.Enabled = chkRestoreTCP.Checked = chkRestoreNetSecurity.Checked = chkRestoreNetwork.Checked;
            }

            if (me == null || me == chkRestoreCableSettings)
            {
                chkRestoreSenseLead.Enabled = chkRestoreSenseLead.Checked = chkRestoreCableSettings.Checked;
            }

            if (me == null || me == chkRestoreDeviceNet)
            {
                // chkDNMacID gains or loses only Enabled here, not Checked, so the MAC ID item
                // stays opt-in when DeviceNet is turned on.
                chkRestoreDNConfiguration.Enabled = chkRestoreDNConfiguration.Checked = chkDNMacID.Enabled = chkRestoreDeviceNet.Checked;
            }

            // This test sits outside any sender check. Every call, whichever box changed, clears
            // chkDNMacID while chkRestoreDeviceNet is unchecked.
            if (!chkRestoreDeviceNet.Checked)
            {
                chkDNMacID.Checked = false;
            }

            if (me == null || me == chkRestoreWireFeeder)
            {
                chkRestorePushPull.Enabled = chkRestorePushPull.Checked = chkRestoreWireFeeder.Checked;
            }

            // The production monitoring group rule is kept in
            // SetProductionMonitoringCheckboxesAsAGroup rather than written inline here.
            if (me == null || me == chkRestorePMConfig)
            {
                SetProductionMonitoringCheckboxesAsAGroup();
            }

            if (me == null || me == chkRestoreMiscellaneous)
            {
                // Both weld controller boxes follow chkRestoreMiscellaneous. Unchecking it leaves
                // both unchecked and disabled, and checking it leaves both checked and enabled.
                chkRestoreWeldControllerSettings.Enabled = chkRestoreWeldControllerSettings.Checked = chkRestoreMiscellaneous.Checked;
                chkRestoreAdvancedWeldControllerSettings.Enabled = chkRestoreAdvancedWeldControllerSettings.Checked = chkRestoreMiscellaneous.Checked;
            }

            if (me == null || me == chkRestoreAnybusSettings)
            {
                // The Anybus sub-boxes are re-checked only while they are enabled. This handler
                // never changes their Enabled state, unlike the network or cable groups.
                if (chkRestoreAnybusSettingsGeneral.Enabled)
                {
                    chkRestoreAnybusSettingsGeneral.Checked = chkRestoreAnybusSettings.Checked;
                }
                if (chkRestoreAnybusSettingsBusSpecific.Enabled)
                {
                    chkRestoreAnybusSettingsBusSpecific.Checked = chkRestoreAnybusSettings.Checked;
                }
            }

            if (me == null || me == chkRestoreGroupsJobs)
            {
                if (chkRestoreAnybusGroups.Enabled)
                {
                    chkRestoreAnybusGroups.Checked = chkRestoreGroupsJobs.Checked;
                }
                if (chkRestoreAnybusJobs.Enabled)
                {
                    chkRestoreAnybusJobs.Checked = chkRestoreGroupsJobs.Checked;
                }
            }

            if (me == null || me == chkRestoreWifiSettings)
            {
                // Config settings follow chkRestoreWifiSettings for both Checked and Enabled.
                // Static and main-connect settings gain or lose only Enabled, so their checked
                // state survives a Wi-Fi toggle.
                chkRestoreWifiConfigSettings.Checked = chkRestoreWifiConfigSettings.Enabled = chkRestoreWifiSettings.Checked;
                chkRestoreWifiStaticSettings.Enabled = chkRestoreWifiMainConnectSettings.Enabled = chkRestoreWifiSettings.Checked;
            }

            // Setup security and memories are set to the UI box's value for both Checked and
            // Enabled, whatever their own Enabled flag was. This overrides the guarded copy at the
            // top of the handler.
            if (me == null || me == chkRestoreUI)
            {
                chkRestoreSetupSecurity.Checked = chkRestoreSetupSecurity.Enabled = chkRestoreUI.Checked;
                chkRestoreWifiMQTT.Checked = chkRestoreWifiMQTT.Enabled = chkRestoreWifiSettings.Checked; // setup wifi is also chkRestoreWifiMQTT.Enabled so wifi settings is the requirement
                chkRestoreMemories.Checked = chkRestoreMemories.Enabled = chkRestoreUI.Checked;
            }

            // On a full refresh this block runs after the production monitoring group.
            // chkRestorePM_MN therefore ends up with Enabled and Checked taken from cbRestoreSaaS
            // rather than from chkRestorePMConfig.
            if (me == null || me == cbRestoreSaaS)
            {
                chkRestorePM_MN.Checked = chkRestorePM_MN.Enabled = cbRestoreSaaS.Checked;
            }
        }
        
        /// <summary>
        /// Copies chkRestorePMConfig.Checked through one chained assignment into Enabled and
        /// Checked of chkRestorePM_WP, chkRestorePM_PLs, chkRestorePM_OOLA and chkRestorePM_PSM,
        /// and into Enabled only of chkRestorePM_MN. Example: unchecking the config box leaves
        /// those four unchecked and disabled, and chkRestorePM_MN disabled with its Checked value
        /// unchanged.
        /// </summary>
        private void SetProductionMonitoringCheckboxesAsAGroup()
        {
            chkRestorePM_WP.Enabled = chkRestorePM_WP.Checked =
            chkRestorePM_PLs.Enabled = chkRestorePM_PLs.Checked =
            chkRestorePM_OOLA.Enabled = chkRestorePM_OOLA.Checked =
            chkRestorePM_PSM.Enabled = chkRestorePM_PSM.Checked =
            chkRestorePM_MN.Enabled = chkRestorePMConfig.Checked;
        }
    }
}
