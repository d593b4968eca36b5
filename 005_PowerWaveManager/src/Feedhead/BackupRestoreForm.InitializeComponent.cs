namespace PowerWaveManager.Feedhead
{
    public partial class BackupRestoreForm : PowerWaveManagerForm
    {
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BackupRestoreForm));
            this.button1 = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tabPage9 = new System.Windows.Forms.TabPage();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabBackup = new System.Windows.Forms.TabPage();
            this.tableLayoutPanelBackup = new System.Windows.Forms.TableLayoutPanel();
            this.progressBarBackup = new System.Windows.Forms.ProgressBar();
            this.gbBackupItems = new System.Windows.Forms.GroupBox();
            this.itemsToBackupTabControl = new System.Windows.Forms.TabControl();
            this.bkupNetworkTab = new System.Windows.Forms.TabPage();
            this.tableLayoutPanelNetwork = new System.Windows.Forms.TableLayoutPanel();
            this.lblBackupNetwork = new System.Windows.Forms.Label();
            this.lblBackupCommunicationSetup = new System.Windows.Forms.Label();
            this.lblBackupTCP = new System.Windows.Forms.Label();
            this.lblBackupNetSecurity = new System.Windows.Forms.Label();
            this.bkupUITab = new System.Windows.Forms.TabPage();
            this.tableLayoutPanelUserInterface = new System.Windows.Forms.TableLayoutPanel();
            this.lblBackupUI = new System.Windows.Forms.Label();
            this.lblBackupMemories = new System.Windows.Forms.Label();
            this.lblBackupSetupSecurity = new System.Windows.Forms.Label();
            this.bkupCableTab = new System.Windows.Forms.TabPage();
            this.tableLayoutPanelCableSettings = new System.Windows.Forms.TableLayoutPanel();
            this.lblBackupCableSettings = new System.Windows.Forms.Label();
            this.lblBackupSenseLeadSettings = new System.Windows.Forms.Label();
            this.bkupMiscTab = new System.Windows.Forms.TabPage();
            this.tableLayoutPanelMisc = new System.Windows.Forms.TableLayoutPanel();
            this.lblSupervisoryOutputTimers = new System.Windows.Forms.Label();
            this.lblBackupMiscellaneous = new System.Windows.Forms.Label();
            this.lblBackupWCCommandOptions = new System.Windows.Forms.Label();
            this.lblBackupAdvancedWCSettings = new System.Windows.Forms.Label();
            this.lblSleepHibernate = new System.Windows.Forms.Label();
            this.bkupDeviceNetTab = new System.Windows.Forms.TabPage();
            this.tableLayoutPanelDeviceNet = new System.Windows.Forms.TableLayoutPanel();
            this.lblBackupDNSettings = new System.Windows.Forms.Label();
            this.lblBackupDNMacId = new System.Windows.Forms.Label();
            this.lblBackupDNSetup = new System.Windows.Forms.Label();
            this.bkupProdMonTab = new System.Windows.Forms.TabPage();
            this.tableLayoutPanelProdMon = new System.Windows.Forms.TableLayoutPanel();
            this.lblBackupPMConfig = new System.Windows.Forms.Label();
            this.lblBackupPMProfileSelectionMethod = new System.Windows.Forms.Label();
            this.lblBackupPMOOLActions = new System.Windows.Forms.Label();
            this.lblBackupPMWirePackage = new System.Windows.Forms.Label();
            this.lblBackupPMProfileLimits = new System.Windows.Forms.Label();
            this.bkupWireFeederTab = new System.Windows.Forms.TabPage();
            this.tableLayoutPanelWireFeeder = new System.Windows.Forms.TableLayoutPanel();
            this.lblBackupSetup = new System.Windows.Forms.Label();
            this.lblBackupWireFeederSettings = new System.Windows.Forms.Label();
            this.lblBackupPushPullOptions = new System.Windows.Forms.Label();
            this.bkupWeldScoreTab = new System.Windows.Forms.TabPage();
            this.tableLayoutPanelWeldScore = new System.Windows.Forms.TableLayoutPanel();
            this.lblBackupWeldScore = new System.Windows.Forms.Label();
            this.bkupCheckPointTab = new System.Windows.Forms.TabPage();
            this.tableLayoutPanelSaaSSettings = new System.Windows.Forms.TableLayoutPanel();
            this.lblBackupPMEmailMachineName = new System.Windows.Forms.Label();
            this.lblSaaSSettings = new System.Windows.Forms.Label();
            this.bkupAnybusTab = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblAnyBusSettings = new System.Windows.Forms.Label();
            this.lblAnyBusGroupJobSetup = new System.Windows.Forms.Label();
            this.bkupWiFiTab = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_bkup_wifi_mqtt = new System.Windows.Forms.Label();
            this.lbl_bkup_wifisettings = new System.Windows.Forms.Label();
            this.lbl_bkup_wifi_static_settings = new System.Windows.Forms.Label();
            this.lbl_bkup_wifi_main_connect = new System.Windows.Forms.Label();
            this.bkupWaterCoolerTab = new System.Windows.Forms.TabPage();
            this.labelWaterCooler = new System.Windows.Forms.Label();
            this.bkupWeldModeSettingsTabPage = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.lblWeldModeFavorites = new System.Windows.Forms.Label();
            this.bkupJobModeInterfaceTab = new System.Windows.Forms.TabPage();
            this.lblJobMemories = new System.Windows.Forms.Label();
            this.btnBackup = new System.Windows.Forms.Button();
            this.btnBackupToLEM = new System.Windows.Forms.Button();
            this.lblBackupInfo = new System.Windows.Forms.Label();
            this.tabRestore = new System.Windows.Forms.TabPage();
            this.tableLayoutPanelRestore = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelFileToRestore = new System.Windows.Forms.TableLayoutPanel();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.btnBrowseFromLEM = new System.Windows.Forms.Button();
            this.txtFileName = new System.Windows.Forms.TextBox();
            this.lblFileName = new System.Windows.Forms.Label();
            this.gbRestoreItems = new System.Windows.Forms.GroupBox();
            this.itemsToRestoreTabControl = new System.Windows.Forms.TabControl();
            this.networkTabPage = new System.Windows.Forms.TabPage();
            this.tableLayoutPanelNetworkSettings = new System.Windows.Forms.TableLayoutPanel();
            this.chkRestoreNetwork = new System.Windows.Forms.CheckBox();
            this.chkRestoreCommunicationSetup = new System.Windows.Forms.CheckBox();
            this.chkRestoreTCP = new System.Windows.Forms.CheckBox();
            this.chkRestoreNetSecurity = new System.Windows.Forms.CheckBox();
            this.userInterfaceTabPage = new System.Windows.Forms.TabPage();
            this.tableLayoutPanelUI = new System.Windows.Forms.TableLayoutPanel();
            this.chkRestoreUI = new System.Windows.Forms.CheckBox();
            this.chkRestoreMemories = new System.Windows.Forms.CheckBox();
            this.chkRestoreSetupSecurity = new System.Windows.Forms.CheckBox();
            this.cableSettingsTabPage = new System.Windows.Forms.TabPage();
            this.tableLayoutPanelCable = new System.Windows.Forms.TableLayoutPanel();
            this.chkRestoreCableSettings = new System.Windows.Forms.CheckBox();
            this.chkRestoreSenseLead = new System.Windows.Forms.CheckBox();
            this.miscTabPage = new System.Windows.Forms.TabPage();
            this.tableLayoutPanelMsc = new System.Windows.Forms.TableLayoutPanel();
            this.chkRestoreSupervisoryOutputTimers = new System.Windows.Forms.CheckBox();
            this.chkRestoreMiscellaneous = new System.Windows.Forms.CheckBox();
            this.chkRestoreWeldControllerSettings = new System.Windows.Forms.CheckBox();
            this.chkRestoreAdvancedWeldControllerSettings = new System.Windows.Forms.CheckBox();
            this.chkRestoreSleepHibernate = new System.Windows.Forms.CheckBox();
            this.deviceNetTabPage = new System.Windows.Forms.TabPage();
            this.tableLayoutPanelDevice = new System.Windows.Forms.TableLayoutPanel();
            this.chkRestoreDeviceNet = new System.Windows.Forms.CheckBox();
            this.chkDNMacID = new System.Windows.Forms.CheckBox();
            this.chkRestoreDNConfiguration = new System.Windows.Forms.CheckBox();
            this.prodMonTabPage = new System.Windows.Forms.TabPage();
            this.tableLayoutPanelPM = new System.Windows.Forms.TableLayoutPanel();
            this.chkRestorePMConfig = new System.Windows.Forms.CheckBox();
            this.chkRestorePM_WP = new System.Windows.Forms.CheckBox();
            this.chkRestorePM_PLs = new System.Windows.Forms.CheckBox();
            this.chkRestorePM_PSM = new System.Windows.Forms.CheckBox();
            this.chkRestorePM_OOLA = new System.Windows.Forms.CheckBox();
            this.wireFeederTabPage = new System.Windows.Forms.TabPage();
            this.tableLayoutPanelWF = new System.Windows.Forms.TableLayoutPanel();
            this.chkRestoreSetup = new System.Windows.Forms.CheckBox();
            this.chkRestoreWireFeeder = new System.Windows.Forms.CheckBox();
            this.chkRestorePushPull = new System.Windows.Forms.CheckBox();
            this.weldScoreTabPage = new System.Windows.Forms.TabPage();
            this.tableLayoutPanelWS = new System.Windows.Forms.TableLayoutPanel();
            this.chkRestoreWeldScore = new System.Windows.Forms.CheckBox();
            this.saasTabPage = new System.Windows.Forms.TabPage();
            this.tableLayoutPanelSaaS = new System.Windows.Forms.TableLayoutPanel();
            this.chkRestorePM_MN = new System.Windows.Forms.CheckBox();
            this.cbRestoreSaaS = new System.Windows.Forms.CheckBox();
            this.anybusTabPage = new System.Windows.Forms.TabPage();
            this.tableLayoutPanelanybusTabPage = new System.Windows.Forms.TableLayoutPanel();
            this.chkRestoreAnybusSettings = new System.Windows.Forms.CheckBox();
            this.chkRestoreAnybusSettingsGeneral = new System.Windows.Forms.CheckBox();
            this.chkRestoreAnybusSettingsBusSpecific = new System.Windows.Forms.CheckBox();
            this.chkRestoreGroupsJobs = new System.Windows.Forms.CheckBox();
            this.chkRestoreAnybusGroups = new System.Windows.Forms.CheckBox();
            this.chkRestoreAnybusJobs = new System.Windows.Forms.CheckBox();
            this.wifiTabPage = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.chkRestoreWifiMQTT = new System.Windows.Forms.CheckBox();
            this.chkRestoreWifiConfigSettings = new System.Windows.Forms.CheckBox();
            this.chkRestoreWifiStaticSettings = new System.Windows.Forms.CheckBox();
            this.chkRestoreWifiMainConnectSettings = new System.Windows.Forms.CheckBox();
            this.chkRestoreWifiSettings = new System.Windows.Forms.CheckBox();
            this.waterCoolerTabPage = new System.Windows.Forms.TabPage();
            this.chkBoxWaterCooler = new System.Windows.Forms.CheckBox();
            this.weldModeSettingsTabPage = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.chkRestoreFavorites = new System.Windows.Forms.CheckBox();
            this.jobModeInterfaceTabPage = new System.Windows.Forms.TabPage();
            this.tableLayoutPanelJobModeInterface = new System.Windows.Forms.TableLayoutPanel();
            this.chkRestoreJobMemories = new System.Windows.Forms.CheckBox();
            this.progressBarRestore = new System.Windows.Forms.ProgressBar();
            this.btnRestore = new System.Windows.Forms.Button();
            this.btnViewContents = new System.Windows.Forms.Button();
            this.lblRestoreInfo = new System.Windows.Forms.Label();
            this.tableLayoutPanelMain.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabBackup.SuspendLayout();
            this.tableLayoutPanelBackup.SuspendLayout();
            this.gbBackupItems.SuspendLayout();
            this.itemsToBackupTabControl.SuspendLayout();
            this.bkupNetworkTab.SuspendLayout();
            this.tableLayoutPanelNetwork.SuspendLayout();
            this.bkupUITab.SuspendLayout();
            this.tableLayoutPanelUserInterface.SuspendLayout();
            this.bkupCableTab.SuspendLayout();
            this.tableLayoutPanelCableSettings.SuspendLayout();
            this.bkupMiscTab.SuspendLayout();
            this.tableLayoutPanelMisc.SuspendLayout();
            this.bkupDeviceNetTab.SuspendLayout();
            this.tableLayoutPanelDeviceNet.SuspendLayout();
            this.bkupProdMonTab.SuspendLayout();
            this.tableLayoutPanelProdMon.SuspendLayout();
            this.bkupWireFeederTab.SuspendLayout();
            this.tableLayoutPanelWireFeeder.SuspendLayout();
            this.bkupWeldScoreTab.SuspendLayout();
            this.tableLayoutPanelWeldScore.SuspendLayout();
            this.bkupCheckPointTab.SuspendLayout();
            this.tableLayoutPanelSaaSSettings.SuspendLayout();
            this.bkupAnybusTab.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.bkupWiFiTab.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.bkupWaterCoolerTab.SuspendLayout();
            this.bkupWeldModeSettingsTabPage.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.bkupJobModeInterfaceTab.SuspendLayout();
            this.tabRestore.SuspendLayout();
            this.tableLayoutPanelRestore.SuspendLayout();
            this.tableLayoutPanelFileToRestore.SuspendLayout();
            this.gbRestoreItems.SuspendLayout();
            this.itemsToRestoreTabControl.SuspendLayout();
            this.networkTabPage.SuspendLayout();
            this.tableLayoutPanelNetworkSettings.SuspendLayout();
            this.userInterfaceTabPage.SuspendLayout();
            this.tableLayoutPanelUI.SuspendLayout();
            this.cableSettingsTabPage.SuspendLayout();
            this.tableLayoutPanelCable.SuspendLayout();
            this.miscTabPage.SuspendLayout();
            this.tableLayoutPanelMsc.SuspendLayout();
            this.deviceNetTabPage.SuspendLayout();
            this.tableLayoutPanelDevice.SuspendLayout();
            this.prodMonTabPage.SuspendLayout();
            this.tableLayoutPanelPM.SuspendLayout();
            this.wireFeederTabPage.SuspendLayout();
            this.tableLayoutPanelWF.SuspendLayout();
            this.weldScoreTabPage.SuspendLayout();
            this.tableLayoutPanelWS.SuspendLayout();
            this.saasTabPage.SuspendLayout();
            this.tableLayoutPanelSaaS.SuspendLayout();
            this.anybusTabPage.SuspendLayout();
            this.tableLayoutPanelanybusTabPage.SuspendLayout();
            this.wifiTabPage.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.waterCoolerTabPage.SuspendLayout();
            this.weldModeSettingsTabPage.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.jobModeInterfaceTabPage.SuspendLayout();
            this.tableLayoutPanelJobModeInterface.SuspendLayout();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Image = ((System.Drawing.Image)(resources.GetObject("button1.Image")));
            this.button1.Location = new System.Drawing.Point(8, 224);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(180, 34);
            this.button1.TabIndex = 1;
            this.button1.Text = "Backup";
            this.button1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button1.UseVisualStyleBackColor = true;
            // 
            // progressBar1
            // 
            this.progressBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar1.Location = new System.Drawing.Point(8, 195);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(443, 23);
            this.progressBar1.TabIndex = 30;
            // 
            // tabControl2
            // 
            this.tabControl2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl2.Location = new System.Drawing.Point(8, 19);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(443, 170);
            this.tabControl2.TabIndex = 40;
            // 
            // tabPage9
            // 
            this.tabPage9.AutoScroll = true;
            this.tabPage9.Location = new System.Drawing.Point(4, 22);
            this.tabPage9.Name = "tabPage9";
            this.tabPage9.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage9.Size = new System.Drawing.Size(435, 144);
            this.tabPage9.TabIndex = 2;
            this.tabPage9.Text = "WeldScore";
            this.tabPage9.UseVisualStyleBackColor = true;
            // 
            // tabPage8
            // 
            this.tabPage8.AutoScroll = true;
            this.tabPage8.Location = new System.Drawing.Point(4, 22);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Size = new System.Drawing.Size(435, 144);
            this.tabPage8.TabIndex = 6;
            this.tabPage8.Text = "Wire Feeder";
            this.tabPage8.UseVisualStyleBackColor = true;
            // 
            // tabPage7
            // 
            this.tabPage7.AutoScroll = true;
            this.tabPage7.Location = new System.Drawing.Point(4, 22);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage7.Size = new System.Drawing.Size(435, 144);
            this.tabPage7.TabIndex = 3;
            this.tabPage7.Text = "CheckPoint";
            this.tabPage7.UseVisualStyleBackColor = true;
            // 
            // tabPage6
            // 
            this.tabPage6.Location = new System.Drawing.Point(4, 22);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Size = new System.Drawing.Size(435, 144);
            this.tabPage6.TabIndex = 8;
            this.tabPage6.Text = "DeviceNet";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // tabPage5
            // 
            this.tabPage5.AutoScroll = true;
            this.tabPage5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(435, 144);
            this.tabPage5.TabIndex = 5;
            this.tabPage5.Text = "Miscellaneous";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // tabPage4
            // 
            this.tabPage4.AutoScroll = true;
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(435, 144);
            this.tabPage4.TabIndex = 4;
            this.tabPage4.Text = "Cable Settings";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            this.tabPage3.AutoScroll = true;
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(435, 144);
            this.tabPage3.TabIndex = 1;
            this.tabPage3.Text = "User Interface";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.AutoScroll = true;
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(435, 144);
            this.tabPage2.TabIndex = 0;
            this.tabPage2.Text = "Network";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanelMain
            // 
            this.tableLayoutPanelMain.AutoScroll = true;
            this.tableLayoutPanelMain.AutoSize = true;
            this.tableLayoutPanelMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelMain.ColumnCount = 1;
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.Controls.Add(this.tabControl1, 0, 0);
            this.tableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelMain.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelMain.Margin = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            this.tableLayoutPanelMain.RowCount = 1;
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 677F));
            this.tableLayoutPanelMain.Size = new System.Drawing.Size(1067, 677);
            this.tableLayoutPanelMain.TabIndex = 5;
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabBackup);
            this.tabControl1.Controls.Add(this.tabRestore);
            this.tabControl1.Location = new System.Drawing.Point(4, 4);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(4);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1059, 669);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabBackup
            // 
            this.tabBackup.AutoScroll = true;
            this.tabBackup.Controls.Add(this.tableLayoutPanelBackup);
            this.tabBackup.Location = new System.Drawing.Point(4, 22);
            this.tabBackup.Margin = new System.Windows.Forms.Padding(4);
            this.tabBackup.Name = "tabBackup";
            this.tabBackup.Padding = new System.Windows.Forms.Padding(4);
            this.tabBackup.Size = new System.Drawing.Size(1051, 643);
            this.tabBackup.TabIndex = 0;
            this.tabBackup.Text = "Backup";
            this.tabBackup.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanelBackup
            // 
            this.tableLayoutPanelBackup.AutoScroll = true;
            this.tableLayoutPanelBackup.AutoSize = true;
            this.tableLayoutPanelBackup.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelBackup.ColumnCount = 2;
            this.tableLayoutPanelBackup.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelBackup.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelBackup.Controls.Add(this.progressBarBackup, 0, 2);
            this.tableLayoutPanelBackup.Controls.Add(this.gbBackupItems, 0, 1);
            this.tableLayoutPanelBackup.Controls.Add(this.btnBackup, 0, 3);
            this.tableLayoutPanelBackup.Controls.Add(this.btnBackupToLEM, 1, 3);
            this.tableLayoutPanelBackup.Controls.Add(this.lblBackupInfo, 0, 4);
            this.tableLayoutPanelBackup.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanelBackup.Location = new System.Drawing.Point(4, 4);
            this.tableLayoutPanelBackup.Margin = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanelBackup.Name = "tableLayoutPanelBackup";
            this.tableLayoutPanelBackup.RowCount = 5;
            this.tableLayoutPanelBackup.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanelBackup.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanelBackup.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelBackup.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelBackup.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanelBackup.Size = new System.Drawing.Size(1043, 410);
            this.tableLayoutPanelBackup.TabIndex = 5;
            // 
            // progressBarBackup
            // 
            this.tableLayoutPanelBackup.SetColumnSpan(this.progressBarBackup, 2);
            this.progressBarBackup.Dock = System.Windows.Forms.DockStyle.Top;
            this.progressBarBackup.Location = new System.Drawing.Point(4, 311);
            this.progressBarBackup.Margin = new System.Windows.Forms.Padding(4);
            this.progressBarBackup.Name = "progressBarBackup";
            this.progressBarBackup.Size = new System.Drawing.Size(1035, 28);
            this.progressBarBackup.TabIndex = 30;
            // 
            // gbBackupItems
            // 
            this.gbBackupItems.AutoSize = true;
            this.gbBackupItems.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelBackup.SetColumnSpan(this.gbBackupItems, 2);
            this.gbBackupItems.Controls.Add(this.itemsToBackupTabControl);
            this.gbBackupItems.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbBackupItems.Location = new System.Drawing.Point(4, 54);
            this.gbBackupItems.Margin = new System.Windows.Forms.Padding(4);
            this.gbBackupItems.Name = "gbBackupItems";
            this.gbBackupItems.Padding = new System.Windows.Forms.Padding(4);
            this.gbBackupItems.Size = new System.Drawing.Size(1035, 249);
            this.gbBackupItems.TabIndex = 4;
            this.gbBackupItems.TabStop = false;
            this.gbBackupItems.Text = "Items to backup";
            // 
            // itemsToBackupTabControl
            // 
            this.itemsToBackupTabControl.Controls.Add(this.bkupNetworkTab);
            this.itemsToBackupTabControl.Controls.Add(this.bkupUITab);
            this.itemsToBackupTabControl.Controls.Add(this.bkupCableTab);
            this.itemsToBackupTabControl.Controls.Add(this.bkupMiscTab);
            this.itemsToBackupTabControl.Controls.Add(this.bkupDeviceNetTab);
            this.itemsToBackupTabControl.Controls.Add(this.bkupProdMonTab);
            this.itemsToBackupTabControl.Controls.Add(this.bkupWireFeederTab);
            this.itemsToBackupTabControl.Controls.Add(this.bkupWeldScoreTab);
            this.itemsToBackupTabControl.Controls.Add(this.bkupCheckPointTab);
            this.itemsToBackupTabControl.Controls.Add(this.bkupAnybusTab);
            this.itemsToBackupTabControl.Controls.Add(this.bkupWiFiTab);
            this.itemsToBackupTabControl.Controls.Add(this.bkupWaterCoolerTab);
            this.itemsToBackupTabControl.Controls.Add(this.bkupWeldModeSettingsTabPage);
            this.itemsToBackupTabControl.Controls.Add(this.bkupJobModeInterfaceTab);
            this.itemsToBackupTabControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.itemsToBackupTabControl.Location = new System.Drawing.Point(4, 17);
            this.itemsToBackupTabControl.Margin = new System.Windows.Forms.Padding(4);
            this.itemsToBackupTabControl.Multiline = true;
            this.itemsToBackupTabControl.Name = "itemsToBackupTabControl";
            this.itemsToBackupTabControl.SelectedIndex = 0;
            this.itemsToBackupTabControl.Size = new System.Drawing.Size(1027, 228);
            this.itemsToBackupTabControl.TabIndex = 42;
            // 
            // bkupNetworkTab
            // 
            this.bkupNetworkTab.AutoScroll = true;
            this.bkupNetworkTab.Controls.Add(this.tableLayoutPanelNetwork);
            this.bkupNetworkTab.Location = new System.Drawing.Point(4, 22);
            this.bkupNetworkTab.Margin = new System.Windows.Forms.Padding(4);
            this.bkupNetworkTab.Name = "bkupNetworkTab";
            this.bkupNetworkTab.Padding = new System.Windows.Forms.Padding(4);
            this.bkupNetworkTab.Size = new System.Drawing.Size(1019, 202);
            this.bkupNetworkTab.TabIndex = 0;
            this.bkupNetworkTab.Text = "Network";
            this.bkupNetworkTab.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanelNetwork
            // 
            this.tableLayoutPanelNetwork.AutoSize = true;
            this.tableLayoutPanelNetwork.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelNetwork.ColumnCount = 2;
            this.tableLayoutPanelNetwork.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanelNetwork.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelNetwork.Controls.Add(this.lblBackupNetwork, 0, 0);
            this.tableLayoutPanelNetwork.Controls.Add(this.lblBackupCommunicationSetup, 1, 3);
            this.tableLayoutPanelNetwork.Controls.Add(this.lblBackupTCP, 1, 1);
            this.tableLayoutPanelNetwork.Controls.Add(this.lblBackupNetSecurity, 1, 2);
            this.tableLayoutPanelNetwork.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanelNetwork.Location = new System.Drawing.Point(4, 4);
            this.tableLayoutPanelNetwork.Margin = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanelNetwork.Name = "tableLayoutPanelNetwork";
            this.tableLayoutPanelNetwork.RowCount = 4;
            this.tableLayoutPanelNetwork.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelNetwork.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelNetwork.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelNetwork.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelNetwork.Size = new System.Drawing.Size(1011, 84);
            this.tableLayoutPanelNetwork.TabIndex = 38;
            // 
            // lblBackupNetwork
            // 
            this.lblBackupNetwork.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblBackupNetwork.AutoEllipsis = true;
            this.lblBackupNetwork.AutoSize = true;
            this.tableLayoutPanelNetwork.SetColumnSpan(this.lblBackupNetwork, 2);
            this.lblBackupNetwork.Location = new System.Drawing.Point(4, 4);
            this.lblBackupNetwork.Margin = new System.Windows.Forms.Padding(4);
            this.lblBackupNetwork.Name = "lblBackupNetwork";
            this.lblBackupNetwork.Size = new System.Drawing.Size(86, 13);
            this.lblBackupNetwork.TabIndex = 34;
            this.lblBackupNetwork.Text = "Network settings";
            this.lblBackupNetwork.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBackupCommunicationSetup
            // 
            this.lblBackupCommunicationSetup.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblBackupCommunicationSetup.AutoEllipsis = true;
            this.lblBackupCommunicationSetup.AutoSize = true;
            this.lblBackupCommunicationSetup.Location = new System.Drawing.Point(31, 67);
            this.lblBackupCommunicationSetup.Margin = new System.Windows.Forms.Padding(4);
            this.lblBackupCommunicationSetup.Name = "lblBackupCommunicationSetup";
            this.lblBackupCommunicationSetup.Size = new System.Drawing.Size(108, 13);
            this.lblBackupCommunicationSetup.TabIndex = 37;
            this.lblBackupCommunicationSetup.Text = "Communication setup";
            this.lblBackupCommunicationSetup.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBackupTCP
            // 
            this.lblBackupTCP.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblBackupTCP.AutoEllipsis = true;
            this.lblBackupTCP.AutoSize = true;
            this.lblBackupTCP.Location = new System.Drawing.Point(31, 25);
            this.lblBackupTCP.Margin = new System.Windows.Forms.Padding(4);
            this.lblBackupTCP.Name = "lblBackupTCP";
            this.lblBackupTCP.Size = new System.Drawing.Size(107, 13);
            this.lblBackupTCP.TabIndex = 35;
            this.lblBackupTCP.Text = "TCP/IP configuration";
            this.lblBackupTCP.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBackupNetSecurity
            // 
            this.lblBackupNetSecurity.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblBackupNetSecurity.AutoEllipsis = true;
            this.lblBackupNetSecurity.AutoSize = true;
            this.lblBackupNetSecurity.Location = new System.Drawing.Point(31, 46);
            this.lblBackupNetSecurity.Margin = new System.Windows.Forms.Padding(4);
            this.lblBackupNetSecurity.Name = "lblBackupNetSecurity";
            this.lblBackupNetSecurity.Size = new System.Drawing.Size(84, 13);
            this.lblBackupNetSecurity.TabIndex = 36;
            this.lblBackupNetSecurity.Text = "Security settings";
            this.lblBackupNetSecurity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // bkupUITab
            // 
            this.bkupUITab.AutoScroll = true;
            this.bkupUITab.Controls.Add(this.tableLayoutPanelUserInterface);
            this.bkupUITab.Location = new System.Drawing.Point(4, 22);
            this.bkupUITab.Margin = new System.Windows.Forms.Padding(4);
            this.bkupUITab.Name = "bkupUITab";
            this.bkupUITab.Padding = new System.Windows.Forms.Padding(4);
            this.bkupUITab.Size = new System.Drawing.Size(1019, 202);
            this.bkupUITab.TabIndex = 1;
            this.bkupUITab.Text = "User Interface";
            this.bkupUITab.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanelUserInterface
            // 
            this.tableLayoutPanelUserInterface.AutoSize = true;
            this.tableLayoutPanelUserInterface.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelUserInterface.ColumnCount = 2;
            this.tableLayoutPanelUserInterface.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanelUserInterface.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelUserInterface.Controls.Add(this.lblBackupUI, 0, 0);
            this.tableLayoutPanelUserInterface.Controls.Add(this.lblBackupMemories, 1, 2);
            this.tableLayoutPanelUserInterface.Controls.Add(this.lblBackupSetupSecurity, 1, 1);
            this.tableLayoutPanelUserInterface.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanelUserInterface.Location = new System.Drawing.Point(4, 4);
            this.tableLayoutPanelUserInterface.Margin = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanelUserInterface.Name = "tableLayoutPanelUserInterface";
            this.tableLayoutPanelUserInterface.RowCount = 3;
            this.tableLayoutPanelUserInterface.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelUserInterface.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelUserInterface.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanelUserInterface.Size = new System.Drawing.Size(1011, 67);
            this.tableLayoutPanelUserInterface.TabIndex = 34;
            // 
            // lblBackupUI
            // 
            this.lblBackupUI.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblBackupUI.AutoEllipsis = true;
            this.lblBackupUI.AutoSize = true;
            this.tableLayoutPanelUserInterface.SetColumnSpan(this.lblBackupUI, 2);
            this.lblBackupUI.Location = new System.Drawing.Point(4, 4);
            this.lblBackupUI.Margin = new System.Windows.Forms.Padding(4);
            this.lblBackupUI.Name = "lblBackupUI";
            this.lblBackupUI.Size = new System.Drawing.Size(113, 13);
            this.lblBackupUI.TabIndex = 31;
            this.lblBackupUI.Text = "User Interface settings";
            this.lblBackupUI.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBackupMemories
            // 
            this.lblBackupMemories.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblBackupMemories.AutoEllipsis = true;
            this.lblBackupMemories.AutoSize = true;
            this.lblBackupMemories.Location = new System.Drawing.Point(31, 48);
            this.lblBackupMemories.Margin = new System.Windows.Forms.Padding(4);
            this.lblBackupMemories.Name = "lblBackupMemories";
            this.lblBackupMemories.Size = new System.Drawing.Size(98, 13);
            this.lblBackupMemories.TabIndex = 33;
            this.lblBackupMemories.Text = "Memories and limits";
            this.lblBackupMemories.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBackupSetupSecurity
            // 
            this.lblBackupSetupSecurity.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblBackupSetupSecurity.AutoEllipsis = true;
            this.lblBackupSetupSecurity.AutoSize = true;
            this.lblBackupSetupSecurity.Location = new System.Drawing.Point(31, 25);
            this.lblBackupSetupSecurity.Margin = new System.Windows.Forms.Padding(4);
            this.lblBackupSetupSecurity.Name = "lblBackupSetupSecurity";
            this.lblBackupSetupSecurity.Size = new System.Drawing.Size(117, 13);
            this.lblBackupSetupSecurity.TabIndex = 32;
            this.lblBackupSetupSecurity.Text = "Setup/Security settings";
            this.lblBackupSetupSecurity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // bkupCableTab
            // 
            this.bkupCableTab.AutoScroll = true;
            this.bkupCableTab.Controls.Add(this.tableLayoutPanelCableSettings);
            this.bkupCableTab.Location = new System.Drawing.Point(4, 22);
            this.bkupCableTab.Margin = new System.Windows.Forms.Padding(4);
            this.bkupCableTab.Name = "bkupCableTab";
            this.bkupCableTab.Padding = new System.Windows.Forms.Padding(4);
            this.bkupCableTab.Size = new System.Drawing.Size(1019, 202);
            this.bkupCableTab.TabIndex = 4;
            this.bkupCableTab.Text = "Cable Settings";
            this.bkupCableTab.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanelCableSettings
            // 
            this.tableLayoutPanelCableSettings.AutoSize = true;
            this.tableLayoutPanelCableSettings.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelCableSettings.ColumnCount = 2;
            this.tableLayoutPanelCableSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanelCableSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelCableSettings.Controls.Add(this.lblBackupCableSettings, 0, 0);
            this.tableLayoutPanelCableSettings.Controls.Add(this.lblBackupSenseLeadSettings, 1, 1);
            this.tableLayoutPanelCableSettings.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanelCableSettings.Location = new System.Drawing.Point(4, 4);
            this.tableLayoutPanelCableSettings.Margin = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanelCableSettings.Name = "tableLayoutPanelCableSettings";
            this.tableLayoutPanelCableSettings.RowCount = 2;
            this.tableLayoutPanelCableSettings.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelCableSettings.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelCableSettings.Size = new System.Drawing.Size(1011, 42);
            this.tableLayoutPanelCableSettings.TabIndex = 44;
            // 
            // lblBackupCableSettings
            // 
            this.lblBackupCableSettings.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblBackupCableSettings.AutoEllipsis = true;
            this.lblBackupCableSettings.AutoSize = true;
            this.tableLayoutPanelCableSettings.SetColumnSpan(this.lblBackupCableSettings, 2);
            this.lblBackupCableSettings.Location = new System.Drawing.Point(4, 4);
            this.lblBackupCableSettings.Margin = new System.Windows.Forms.Padding(4);
            this.lblBackupCableSettings.Name = "lblBackupCableSettings";
            this.lblBackupCableSettings.Size = new System.Drawing.Size(73, 13);
            this.lblBackupCableSettings.TabIndex = 42;
            this.lblBackupCableSettings.Text = "Cable settings";
            this.lblBackupCableSettings.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBackupSenseLeadSettings
            // 
            this.lblBackupSenseLeadSettings.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblBackupSenseLeadSettings.AutoEllipsis = true;
            this.lblBackupSenseLeadSettings.AutoSize = true;
            this.lblBackupSenseLeadSettings.Location = new System.Drawing.Point(31, 25);
            this.lblBackupSenseLeadSettings.Margin = new System.Windows.Forms.Padding(4);
            this.lblBackupSenseLeadSettings.Name = "lblBackupSenseLeadSettings";
            this.lblBackupSenseLeadSettings.Size = new System.Drawing.Size(103, 13);
            this.lblBackupSenseLeadSettings.TabIndex = 43;
            this.lblBackupSenseLeadSettings.Text = "Sense Lead settings";
            this.lblBackupSenseLeadSettings.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // bkupMiscTab
            // 
            this.bkupMiscTab.AutoScroll = true;
            this.bkupMiscTab.Controls.Add(this.tableLayoutPanelMisc);
            this.bkupMiscTab.ForeColor = System.Drawing.SystemColors.ControlText;
            this.bkupMiscTab.Location = new System.Drawing.Point(4, 22);
            this.bkupMiscTab.Margin = new System.Windows.Forms.Padding(4);
            this.bkupMiscTab.Name = "bkupMiscTab";
            this.bkupMiscTab.Size = new System.Drawing.Size(1019, 202);
            this.bkupMiscTab.TabIndex = 5;
            this.bkupMiscTab.Text = "Miscellaneous";
            this.bkupMiscTab.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanelMisc
            // 
            this.tableLayoutPanelMisc.AutoSize = true;
            this.tableLayoutPanelMisc.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelMisc.ColumnCount = 2;
            this.tableLayoutPanelMisc.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanelMisc.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelMisc.Controls.Add(this.lblSupervisoryOutputTimers, 0, 4);
            this.tableLayoutPanelMisc.Controls.Add(this.lblBackupMiscellaneous, 0, 0);
            this.tableLayoutPanelMisc.Controls.Add(this.lblBackupWCCommandOptions, 1, 1);
            this.tableLayoutPanelMisc.Controls.Add(this.lblBackupAdvancedWCSettings, 1, 2);
            this.tableLayoutPanelMisc.Controls.Add(this.lblSleepHibernate, 0, 3);
            this.tableLayoutPanelMisc.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanelMisc.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelMisc.Margin = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanelMisc.Name = "tableLayoutPanelMisc";
            this.tableLayoutPanelMisc.RowCount = 5;
            this.tableLayoutPanelMisc.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMisc.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMisc.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMisc.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMisc.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMisc.Size = new System.Drawing.Size(1019, 105);
            this.tableLayoutPanelMisc.TabIndex = 42;
            // 
            // lblSupervisoryOutputTimers
            // 
            this.lblSupervisoryOutputTimers.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblSupervisoryOutputTimers.AutoSize = true;
            this.tableLayoutPanelMisc.SetColumnSpan(this.lblSupervisoryOutputTimers, 2);
            this.lblSupervisoryOutputTimers.Location = new System.Drawing.Point(4, 88);
            this.lblSupervisoryOutputTimers.Margin = new System.Windows.Forms.Padding(4);
            this.lblSupervisoryOutputTimers.Name = "lblSupervisoryOutputTimers";
            this.lblSupervisoryOutputTimers.Size = new System.Drawing.Size(131, 13);
            this.lblSupervisoryOutputTimers.TabIndex = 43;
            this.lblSupervisoryOutputTimers.Text = "Supervisory Output Timers";
            // 
            // lblBackupMiscellaneous
            // 
            this.lblBackupMiscellaneous.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblBackupMiscellaneous.AutoEllipsis = true;
            this.lblBackupMiscellaneous.AutoSize = true;
            this.tableLayoutPanelMisc.SetColumnSpan(this.lblBackupMiscellaneous, 2);
            this.lblBackupMiscellaneous.Location = new System.Drawing.Point(4, 4);
            this.lblBackupMiscellaneous.Margin = new System.Windows.Forms.Padding(4);
            this.lblBackupMiscellaneous.Name = "lblBackupMiscellaneous";
            this.lblBackupMiscellaneous.Size = new System.Drawing.Size(116, 13);
            this.lblBackupMiscellaneous.TabIndex = 41;
            this.lblBackupMiscellaneous.Text = "Weld Controller options";
            this.lblBackupMiscellaneous.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBackupWCCommandOptions
            // 
            this.lblBackupWCCommandOptions.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblBackupWCCommandOptions.AutoEllipsis = true;
            this.lblBackupWCCommandOptions.AutoSize = true;
            this.lblBackupWCCommandOptions.Location = new System.Drawing.Point(31, 25);
            this.lblBackupWCCommandOptions.Margin = new System.Windows.Forms.Padding(4);
            this.lblBackupWCCommandOptions.Name = "lblBackupWCCommandOptions";
            this.lblBackupWCCommandOptions.Size = new System.Drawing.Size(165, 13);
            this.lblBackupWCCommandOptions.TabIndex = 41;
            this.lblBackupWCCommandOptions.Text = "Weld Controller command options";
            this.lblBackupWCCommandOptions.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBackupAdvancedWCSettings
            // 
            this.lblBackupAdvancedWCSettings.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblBackupAdvancedWCSettings.AutoEllipsis = true;
            this.lblBackupAdvancedWCSettings.AutoSize = true;
            this.lblBackupAdvancedWCSettings.Location = new System.Drawing.Point(31, 46);
            this.lblBackupAdvancedWCSettings.Margin = new System.Windows.Forms.Padding(4);
            this.lblBackupAdvancedWCSettings.Name = "lblBackupAdvancedWCSettings";
            this.lblBackupAdvancedWCSettings.Size = new System.Drawing.Size(168, 13);
            this.lblBackupAdvancedWCSettings.TabIndex = 41;
            this.lblBackupAdvancedWCSettings.Text = "Advanced Weld Controller options";
            this.lblBackupAdvancedWCSettings.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSleepHibernate
            // 
            this.lblSleepHibernate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblSleepHibernate.AutoSize = true;
            this.tableLayoutPanelMisc.SetColumnSpan(this.lblSleepHibernate, 2);
            this.lblSleepHibernate.Location = new System.Drawing.Point(4, 67);
            this.lblSleepHibernate.Margin = new System.Windows.Forms.Padding(4);
            this.lblSleepHibernate.Name = "lblSleepHibernate";
            this.lblSleepHibernate.Size = new System.Drawing.Size(104, 13);
            this.lblSleepHibernate.TabIndex = 42;
            this.lblSleepHibernate.Text = "Sleep and Hibernate";
            // 
            // bkupDeviceNetTab
            // 
            this.bkupDeviceNetTab.Controls.Add(this.tableLayoutPanelDeviceNet);
            this.bkupDeviceNetTab.Location = new System.Drawing.Point(4, 22);
            this.bkupDeviceNetTab.Margin = new System.Windows.Forms.Padding(4);
            this.bkupDeviceNetTab.Name = "bkupDeviceNetTab";
            this.bkupDeviceNetTab.Size = new System.Drawing.Size(1019, 202);
            this.bkupDeviceNetTab.TabIndex = 8;
            this.bkupDeviceNetTab.Text = "DeviceNet";
            this.bkupDeviceNetTab.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanelDeviceNet
            // 
            this.tableLayoutPanelDeviceNet.AutoSize = true;
            this.tableLayoutPanelDeviceNet.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelDeviceNet.ColumnCount = 2;
            this.tableLayoutPanelDeviceNet.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanelDeviceNet.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelDeviceNet.Controls.Add(this.lblBackupDNSettings, 0, 0);
            this.tableLayoutPanelDeviceNet.Controls.Add(this.lblBackupDNMacId, 1, 2);
            this.tableLayoutPanelDeviceNet.Controls.Add(this.lblBackupDNSetup, 1, 1);
            this.tableLayoutPanelDeviceNet.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanelDeviceNet.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelDeviceNet.Margin = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanelDeviceNet.Name = "tableLayoutPanelDeviceNet";
            this.tableLayoutPanelDeviceNet.RowCount = 3;
            this.tableLayoutPanelDeviceNet.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelDeviceNet.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelDeviceNet.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelDeviceNet.Size = new System.Drawing.Size(1019, 63);
            this.tableLayoutPanelDeviceNet.TabIndex = 44;
            // 
            // lblBackupDNSettings
            // 
            this.lblBackupDNSettings.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblBackupDNSettings.AutoEllipsis = true;
            this.lblBackupDNSettings.AutoSize = true;
            this.tableLayoutPanelDeviceNet.SetColumnSpan(this.lblBackupDNSettings, 2);
            this.lblBackupDNSettings.Location = new System.Drawing.Point(4, 4);
            this.lblBackupDNSettings.Margin = new System.Windows.Forms.Padding(4);
            this.lblBackupDNSettings.Name = "lblBackupDNSettings";
            this.lblBackupDNSettings.Size = new System.Drawing.Size(97, 13);
            this.lblBackupDNSettings.TabIndex = 41;
            this.lblBackupDNSettings.Text = "DeviceNet settings";
            this.lblBackupDNSettings.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBackupDNMacId
            // 
            this.lblBackupDNMacId.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblBackupDNMacId.AutoEllipsis = true;
            this.lblBackupDNMacId.AutoSize = true;
            this.lblBackupDNMacId.Location = new System.Drawing.Point(31, 46);
            this.lblBackupDNMacId.Margin = new System.Windows.Forms.Padding(4);
            this.lblBackupDNMacId.Name = "lblBackupDNMacId";
            this.lblBackupDNMacId.Size = new System.Drawing.Size(44, 13);
            this.lblBackupDNMacId.TabIndex = 43;
            this.lblBackupDNMacId.Text = "MAC ID";
            this.lblBackupDNMacId.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBackupDNSetup
            // 
            this.lblBackupDNSetup.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblBackupDNSetup.AutoEllipsis = true;
            this.lblBackupDNSetup.AutoSize = true;
            this.lblBackupDNSetup.Location = new System.Drawing.Point(31, 25);
            this.lblBackupDNSetup.Margin = new System.Windows.Forms.Padding(4);
            this.lblBackupDNSetup.Name = "lblBackupDNSetup";
            this.lblBackupDNSetup.Size = new System.Drawing.Size(87, 13);
            this.lblBackupDNSetup.TabIndex = 42;
            this.lblBackupDNSetup.Text = "DeviceNet setup";
            this.lblBackupDNSetup.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // bkupProdMonTab
            // 
            this.bkupProdMonTab.AutoScroll = true;
            this.bkupProdMonTab.Controls.Add(this.tableLayoutPanelProdMon);
            this.bkupProdMonTab.Location = new System.Drawing.Point(4, 22);
            this.bkupProdMonTab.Margin = new System.Windows.Forms.Padding(4);
            this.bkupProdMonTab.Name = "bkupProdMonTab";
            this.bkupProdMonTab.Padding = new System.Windows.Forms.Padding(4);
            this.bkupProdMonTab.Size = new System.Drawing.Size(1019, 202);
            this.bkupProdMonTab.TabIndex = 3;
            this.bkupProdMonTab.Text = "CheckPoint";
            this.bkupProdMonTab.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanelProdMon
            // 
            this.tableLayoutPanelProdMon.AutoSize = true;
            this.tableLayoutPanelProdMon.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelProdMon.ColumnCount = 2;
            this.tableLayoutPanelProdMon.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanelProdMon.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelProdMon.Controls.Add(this.lblBackupPMConfig, 0, 0);
            this.tableLayoutPanelProdMon.Controls.Add(this.lblBackupPMProfileSelectionMethod, 1, 1);
            this.tableLayoutPanelProdMon.Controls.Add(this.lblBackupPMOOLActions, 1, 2);
            this.tableLayoutPanelProdMon.Controls.Add(this.lblBackupPMWirePackage, 1, 4);
            this.tableLayoutPanelProdMon.Controls.Add(this.lblBackupPMProfileLimits, 1, 3);
            this.tableLayoutPanelProdMon.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanelProdMon.Location = new System.Drawing.Point(4, 4);
            this.tableLayoutPanelProdMon.Margin = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanelProdMon.Name = "tableLayoutPanelProdMon";
            this.tableLayoutPanelProdMon.RowCount = 7;
            this.tableLayoutPanelProdMon.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelProdMon.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelProdMon.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelProdMon.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelProdMon.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelProdMon.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelProdMon.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelProdMon.Size = new System.Drawing.Size(1011, 105);
            this.tableLayoutPanelProdMon.TabIndex = 44;
            // 
            // lblBackupPMConfig
            // 
            this.lblBackupPMConfig.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblBackupPMConfig.AutoEllipsis = true;
            this.lblBackupPMConfig.AutoSize = true;
            this.tableLayoutPanelProdMon.SetColumnSpan(this.lblBackupPMConfig, 2);
            this.lblBackupPMConfig.Location = new System.Drawing.Point(4, 4);
            this.lblBackupPMConfig.Margin = new System.Windows.Forms.Padding(4);
            this.lblBackupPMConfig.Name = "lblBackupPMConfig";
            this.lblBackupPMConfig.Size = new System.Drawing.Size(174, 13);
            this.lblBackupPMConfig.TabIndex = 37;
            this.lblBackupPMConfig.Text = "Production Monitoring configuration";
            this.lblBackupPMConfig.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBackupPMProfileSelectionMethod
            // 
            this.lblBackupPMProfileSelectionMethod.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblBackupPMProfileSelectionMethod.AutoEllipsis = true;
            this.lblBackupPMProfileSelectionMethod.AutoSize = true;
            this.lblBackupPMProfileSelectionMethod.Location = new System.Drawing.Point(31, 25);
            this.lblBackupPMProfileSelectionMethod.Margin = new System.Windows.Forms.Padding(4);
            this.lblBackupPMProfileSelectionMethod.Name = "lblBackupPMProfileSelectionMethod";
            this.lblBackupPMProfileSelectionMethod.Size = new System.Drawing.Size(109, 13);
            this.lblBackupPMProfileSelectionMethod.TabIndex = 38;
            this.lblBackupPMProfileSelectionMethod.Text = "Weld Profile selection";
            this.lblBackupPMProfileSelectionMethod.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBackupPMOOLActions
            // 
            this.lblBackupPMOOLActions.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblBackupPMOOLActions.AutoEllipsis = true;
            this.lblBackupPMOOLActions.AutoSize = true;
            this.lblBackupPMOOLActions.Location = new System.Drawing.Point(31, 46);
            this.lblBackupPMOOLActions.Margin = new System.Windows.Forms.Padding(4);
            this.lblBackupPMOOLActions.Name = "lblBackupPMOOLActions";
            this.lblBackupPMOOLActions.Size = new System.Drawing.Size(93, 13);
            this.lblBackupPMOOLActions.TabIndex = 39;
            this.lblBackupPMOOLActions.Text = "Out-of-limit actions";
            this.lblBackupPMOOLActions.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBackupPMWirePackage
            // 
            this.lblBackupPMWirePackage.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblBackupPMWirePackage.AutoEllipsis = true;
            this.lblBackupPMWirePackage.AutoSize = true;
            this.lblBackupPMWirePackage.Location = new System.Drawing.Point(31, 88);
            this.lblBackupPMWirePackage.Margin = new System.Windows.Forms.Padding(4);
            this.lblBackupPMWirePackage.Name = "lblBackupPMWirePackage";
            this.lblBackupPMWirePackage.Size = new System.Drawing.Size(74, 13);
            this.lblBackupPMWirePackage.TabIndex = 41;
            this.lblBackupPMWirePackage.Text = "Wire package";
            this.lblBackupPMWirePackage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBackupPMProfileLimits
            // 
            this.lblBackupPMProfileLimits.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblBackupPMProfileLimits.AutoEllipsis = true;
            this.lblBackupPMProfileLimits.AutoSize = true;
            this.lblBackupPMProfileLimits.Location = new System.Drawing.Point(31, 67);
            this.lblBackupPMProfileLimits.Margin = new System.Windows.Forms.Padding(4);
            this.lblBackupPMProfileLimits.Name = "lblBackupPMProfileLimits";
            this.lblBackupPMProfileLimits.Size = new System.Drawing.Size(61, 13);
            this.lblBackupPMProfileLimits.TabIndex = 40;
            this.lblBackupPMProfileLimits.Text = "Profile limits";
            this.lblBackupPMProfileLimits.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // bkupWireFeederTab
            // 
            this.bkupWireFeederTab.AutoScroll = true;
            this.bkupWireFeederTab.Controls.Add(this.tableLayoutPanelWireFeeder);
            this.bkupWireFeederTab.Location = new System.Drawing.Point(4, 22);
            this.bkupWireFeederTab.Margin = new System.Windows.Forms.Padding(4);
            this.bkupWireFeederTab.Name = "bkupWireFeederTab";
            this.bkupWireFeederTab.Size = new System.Drawing.Size(1019, 202);
            this.bkupWireFeederTab.TabIndex = 6;
            this.bkupWireFeederTab.Text = "Wire Feeder";
            this.bkupWireFeederTab.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanelWireFeeder
            // 
            this.tableLayoutPanelWireFeeder.AutoSize = true;
            this.tableLayoutPanelWireFeeder.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelWireFeeder.ColumnCount = 2;
            this.tableLayoutPanelWireFeeder.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanelWireFeeder.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelWireFeeder.Controls.Add(this.lblBackupSetup, 1, 1);
            this.tableLayoutPanelWireFeeder.Controls.Add(this.lblBackupWireFeederSettings, 0, 0);
            this.tableLayoutPanelWireFeeder.Controls.Add(this.lblBackupPushPullOptions, 1, 2);
            this.tableLayoutPanelWireFeeder.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanelWireFeeder.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelWireFeeder.Margin = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanelWireFeeder.Name = "tableLayoutPanelWireFeeder";
            this.tableLayoutPanelWireFeeder.RowCount = 3;
            this.tableLayoutPanelWireFeeder.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelWireFeeder.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelWireFeeder.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelWireFeeder.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanelWireFeeder.Size = new System.Drawing.Size(1019, 63);
            this.tableLayoutPanelWireFeeder.TabIndex = 41;
            // 
            // lblBackupSetup
            // 
            this.lblBackupSetup.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblBackupSetup.AutoEllipsis = true;
            this.lblBackupSetup.AutoSize = true;
            this.lblBackupSetup.Enabled = false;
            this.lblBackupSetup.Location = new System.Drawing.Point(31, 25);
            this.lblBackupSetup.Margin = new System.Windows.Forms.Padding(4);
            this.lblBackupSetup.Name = "lblBackupSetup";
            this.lblBackupSetup.Size = new System.Drawing.Size(74, 13);
            this.lblBackupSetup.TabIndex = 41;
            this.lblBackupSetup.Text = "Setup settings";
            this.lblBackupSetup.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblBackupSetup.Visible = false;
            // 
            // lblBackupWireFeederSettings
            // 
            this.lblBackupWireFeederSettings.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblBackupWireFeederSettings.AutoEllipsis = true;
            this.lblBackupWireFeederSettings.AutoSize = true;
            this.tableLayoutPanelWireFeeder.SetColumnSpan(this.lblBackupWireFeederSettings, 2);
            this.lblBackupWireFeederSettings.Location = new System.Drawing.Point(4, 4);
            this.lblBackupWireFeederSettings.Margin = new System.Windows.Forms.Padding(4);
            this.lblBackupWireFeederSettings.Name = "lblBackupWireFeederSettings";
            this.lblBackupWireFeederSettings.Size = new System.Drawing.Size(104, 13);
            this.lblBackupWireFeederSettings.TabIndex = 39;
            this.lblBackupWireFeederSettings.Text = "Wire Feeder settings";
            this.lblBackupWireFeederSettings.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBackupPushPullOptions
            // 
            this.lblBackupPushPullOptions.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblBackupPushPullOptions.AutoEllipsis = true;
            this.lblBackupPushPullOptions.AutoSize = true;
            this.lblBackupPushPullOptions.Location = new System.Drawing.Point(31, 46);
            this.lblBackupPushPullOptions.Margin = new System.Windows.Forms.Padding(4);
            this.lblBackupPushPullOptions.Name = "lblBackupPushPullOptions";
            this.lblBackupPushPullOptions.Size = new System.Drawing.Size(90, 13);
            this.lblBackupPushPullOptions.TabIndex = 40;
            this.lblBackupPushPullOptions.Text = "Push/Pull options";
            this.lblBackupPushPullOptions.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // bkupWeldScoreTab
            // 
            this.bkupWeldScoreTab.AutoScroll = true;
            this.bkupWeldScoreTab.Controls.Add(this.tableLayoutPanelWeldScore);
            this.bkupWeldScoreTab.Location = new System.Drawing.Point(4, 22);
            this.bkupWeldScoreTab.Margin = new System.Windows.Forms.Padding(4);
            this.bkupWeldScoreTab.Name = "bkupWeldScoreTab";
            this.bkupWeldScoreTab.Padding = new System.Windows.Forms.Padding(4);
            this.bkupWeldScoreTab.Size = new System.Drawing.Size(1019, 202);
            this.bkupWeldScoreTab.TabIndex = 2;
            this.bkupWeldScoreTab.Text = "WeldScore";
            this.bkupWeldScoreTab.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanelWeldScore
            // 
            this.tableLayoutPanelWeldScore.AutoSize = true;
            this.tableLayoutPanelWeldScore.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelWeldScore.ColumnCount = 1;
            this.tableLayoutPanelWeldScore.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelWeldScore.Controls.Add(this.lblBackupWeldScore, 0, 0);
            this.tableLayoutPanelWeldScore.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanelWeldScore.Location = new System.Drawing.Point(4, 4);
            this.tableLayoutPanelWeldScore.Margin = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanelWeldScore.Name = "tableLayoutPanelWeldScore";
            this.tableLayoutPanelWeldScore.RowCount = 1;
            this.tableLayoutPanelWeldScore.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelWeldScore.Size = new System.Drawing.Size(1011, 21);
            this.tableLayoutPanelWeldScore.TabIndex = 31;
            // 
            // lblBackupWeldScore
            // 
            this.lblBackupWeldScore.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblBackupWeldScore.AutoEllipsis = true;
            this.lblBackupWeldScore.AutoSize = true;
            this.lblBackupWeldScore.Location = new System.Drawing.Point(4, 4);
            this.lblBackupWeldScore.Margin = new System.Windows.Forms.Padding(4);
            this.lblBackupWeldScore.Name = "lblBackupWeldScore";
            this.lblBackupWeldScore.Size = new System.Drawing.Size(124, 13);
            this.lblBackupWeldScore.TabIndex = 30;
            this.lblBackupWeldScore.Text = "WeldScore™ parameters";
            this.lblBackupWeldScore.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // bkupCheckPointTab
            // 
            this.bkupCheckPointTab.Controls.Add(this.tableLayoutPanelSaaSSettings);
            this.bkupCheckPointTab.Location = new System.Drawing.Point(4, 22);
            this.bkupCheckPointTab.Margin = new System.Windows.Forms.Padding(4);
            this.bkupCheckPointTab.Name = "bkupCheckPointTab";
            this.bkupCheckPointTab.Padding = new System.Windows.Forms.Padding(4);
            this.bkupCheckPointTab.Size = new System.Drawing.Size(1019, 202);
            this.bkupCheckPointTab.TabIndex = 9;
            this.bkupCheckPointTab.Text = "CheckPoint";
            this.bkupCheckPointTab.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanelSaaSSettings
            // 
            this.tableLayoutPanelSaaSSettings.AutoSize = true;
            this.tableLayoutPanelSaaSSettings.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelSaaSSettings.ColumnCount = 2;
            this.tableLayoutPanelSaaSSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanelSaaSSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelSaaSSettings.Controls.Add(this.lblBackupPMEmailMachineName, 1, 1);
            this.tableLayoutPanelSaaSSettings.Controls.Add(this.lblSaaSSettings, 0, 0);
            this.tableLayoutPanelSaaSSettings.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanelSaaSSettings.Location = new System.Drawing.Point(4, 4);
            this.tableLayoutPanelSaaSSettings.Margin = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanelSaaSSettings.Name = "tableLayoutPanelSaaSSettings";
            this.tableLayoutPanelSaaSSettings.RowCount = 2;
            this.tableLayoutPanelSaaSSettings.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelSaaSSettings.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelSaaSSettings.Size = new System.Drawing.Size(1011, 42);
            this.tableLayoutPanelSaaSSettings.TabIndex = 39;
            // 
            // lblBackupPMEmailMachineName
            // 
            this.lblBackupPMEmailMachineName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblBackupPMEmailMachineName.AutoEllipsis = true;
            this.lblBackupPMEmailMachineName.AutoSize = true;
            this.lblBackupPMEmailMachineName.Location = new System.Drawing.Point(31, 25);
            this.lblBackupPMEmailMachineName.Margin = new System.Windows.Forms.Padding(4);
            this.lblBackupPMEmailMachineName.Name = "lblBackupPMEmailMachineName";
            this.lblBackupPMEmailMachineName.Size = new System.Drawing.Size(101, 13);
            this.lblBackupPMEmailMachineName.TabIndex = 44;
            this.lblBackupPMEmailMachineName.Text = "Power-source name";
            this.lblBackupPMEmailMachineName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSaaSSettings
            // 
            this.lblSaaSSettings.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblSaaSSettings.AutoEllipsis = true;
            this.lblSaaSSettings.AutoSize = true;
            this.tableLayoutPanelSaaSSettings.SetColumnSpan(this.lblSaaSSettings, 2);
            this.lblSaaSSettings.Location = new System.Drawing.Point(4, 4);
            this.lblSaaSSettings.Margin = new System.Windows.Forms.Padding(4);
            this.lblSaaSSettings.Name = "lblSaaSSettings";
            this.lblSaaSSettings.Size = new System.Drawing.Size(101, 13);
            this.lblSaaSSettings.TabIndex = 38;
            this.lblSaaSSettings.Text = "CheckPoint settings";
            this.lblSaaSSettings.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // bkupAnybusTab
            // 
            this.bkupAnybusTab.Controls.Add(this.tableLayoutPanel1);
            this.bkupAnybusTab.Location = new System.Drawing.Point(4, 22);
            this.bkupAnybusTab.Margin = new System.Windows.Forms.Padding(4);
            this.bkupAnybusTab.Name = "bkupAnybusTab";
            this.bkupAnybusTab.Padding = new System.Windows.Forms.Padding(4);
            this.bkupAnybusTab.Size = new System.Drawing.Size(1019, 202);
            this.bkupAnybusTab.TabIndex = 10;
            this.bkupAnybusTab.Text = "Anybus";
            this.bkupAnybusTab.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.lblAnyBusSettings, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblAnyBusGroupJobSetup, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(4, 4);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1011, 46);
            this.tableLayoutPanel1.TabIndex = 39;
            // 
            // lblAnyBusSettings
            // 
            this.lblAnyBusSettings.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblAnyBusSettings.AutoEllipsis = true;
            this.lblAnyBusSettings.AutoSize = true;
            this.lblAnyBusSettings.Location = new System.Drawing.Point(4, 4);
            this.lblAnyBusSettings.Margin = new System.Windows.Forms.Padding(4);
            this.lblAnyBusSettings.Name = "lblAnyBusSettings";
            this.lblAnyBusSettings.Size = new System.Drawing.Size(81, 13);
            this.lblAnyBusSettings.TabIndex = 38;
            this.lblAnyBusSettings.Text = "Anybus settings";
            this.lblAnyBusSettings.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblAnyBusGroupJobSetup
            // 
            this.lblAnyBusGroupJobSetup.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblAnyBusGroupJobSetup.AutoEllipsis = true;
            this.lblAnyBusGroupJobSetup.AutoSize = true;
            this.lblAnyBusGroupJobSetup.Enabled = false;
            this.lblAnyBusGroupJobSetup.Location = new System.Drawing.Point(4, 27);
            this.lblAnyBusGroupJobSetup.Margin = new System.Windows.Forms.Padding(4);
            this.lblAnyBusGroupJobSetup.Name = "lblAnyBusGroupJobSetup";
            this.lblAnyBusGroupJobSetup.Size = new System.Drawing.Size(106, 13);
            this.lblAnyBusGroupJobSetup.TabIndex = 39;
            this.lblAnyBusGroupJobSetup.Text = "Group and Job setup";
            this.lblAnyBusGroupJobSetup.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // bkupWiFiTab
            // 
            this.bkupWiFiTab.Controls.Add(this.tableLayoutPanel2);
            this.bkupWiFiTab.Location = new System.Drawing.Point(4, 22);
            this.bkupWiFiTab.Margin = new System.Windows.Forms.Padding(4);
            this.bkupWiFiTab.Name = "bkupWiFiTab";
            this.bkupWiFiTab.Size = new System.Drawing.Size(1019, 202);
            this.bkupWiFiTab.TabIndex = 11;
            this.bkupWiFiTab.Text = "Wifi";
            this.bkupWiFiTab.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.Controls.Add(this.lbl_bkup_wifi_mqtt, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.lbl_bkup_wifisettings, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.lbl_bkup_wifi_static_settings, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.lbl_bkup_wifi_main_connect, 0, 2);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 4;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(1019, 84);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // lbl_bkup_wifi_mqtt
            // 
            this.lbl_bkup_wifi_mqtt.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl_bkup_wifi_mqtt.AutoEllipsis = true;
            this.lbl_bkup_wifi_mqtt.AutoSize = true;
            this.lbl_bkup_wifi_mqtt.Location = new System.Drawing.Point(4, 67);
            this.lbl_bkup_wifi_mqtt.Margin = new System.Windows.Forms.Padding(4);
            this.lbl_bkup_wifi_mqtt.Name = "lbl_bkup_wifi_mqtt";
            this.lbl_bkup_wifi_mqtt.Size = new System.Drawing.Size(79, 13);
            this.lbl_bkup_wifi_mqtt.TabIndex = 3;
            this.lbl_bkup_wifi_mqtt.Text = "MQTT Settings";
            this.lbl_bkup_wifi_mqtt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_bkup_wifisettings
            // 
            this.lbl_bkup_wifisettings.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl_bkup_wifisettings.AutoEllipsis = true;
            this.lbl_bkup_wifisettings.AutoSize = true;
            this.lbl_bkup_wifisettings.Location = new System.Drawing.Point(4, 4);
            this.lbl_bkup_wifisettings.Margin = new System.Windows.Forms.Padding(4);
            this.lbl_bkup_wifisettings.Name = "lbl_bkup_wifisettings";
            this.lbl_bkup_wifisettings.Size = new System.Drawing.Size(110, 13);
            this.lbl_bkup_wifisettings.TabIndex = 0;
            this.lbl_bkup_wifisettings.Text = "Configuration Settings";
            this.lbl_bkup_wifisettings.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_bkup_wifi_static_settings
            // 
            this.lbl_bkup_wifi_static_settings.AutoSize = true;
            this.lbl_bkup_wifi_static_settings.Location = new System.Drawing.Point(4, 25);
            this.lbl_bkup_wifi_static_settings.Margin = new System.Windows.Forms.Padding(4);
            this.lbl_bkup_wifi_static_settings.Name = "lbl_bkup_wifi_static_settings";
            this.lbl_bkup_wifi_static_settings.Size = new System.Drawing.Size(75, 13);
            this.lbl_bkup_wifi_static_settings.TabIndex = 1;
            this.lbl_bkup_wifi_static_settings.Text = "Static Settings";
            this.lbl_bkup_wifi_static_settings.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_bkup_wifi_main_connect
            // 
            this.lbl_bkup_wifi_main_connect.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl_bkup_wifi_main_connect.AutoEllipsis = true;
            this.lbl_bkup_wifi_main_connect.AutoSize = true;
            this.lbl_bkup_wifi_main_connect.Location = new System.Drawing.Point(4, 46);
            this.lbl_bkup_wifi_main_connect.Margin = new System.Windows.Forms.Padding(4);
            this.lbl_bkup_wifi_main_connect.Name = "lbl_bkup_wifi_main_connect";
            this.lbl_bkup_wifi_main_connect.Size = new System.Drawing.Size(128, 13);
            this.lbl_bkup_wifi_main_connect.TabIndex = 2;
            this.lbl_bkup_wifi_main_connect.Text = "Main Connection Settings";
            this.lbl_bkup_wifi_main_connect.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // bkupWaterCoolerTab
            // 
            this.bkupWaterCoolerTab.Controls.Add(this.labelWaterCooler);
            this.bkupWaterCoolerTab.Location = new System.Drawing.Point(4, 22);
            this.bkupWaterCoolerTab.Margin = new System.Windows.Forms.Padding(4);
            this.bkupWaterCoolerTab.Name = "bkupWaterCoolerTab";
            this.bkupWaterCoolerTab.Padding = new System.Windows.Forms.Padding(4);
            this.bkupWaterCoolerTab.Size = new System.Drawing.Size(1019, 202);
            this.bkupWaterCoolerTab.TabIndex = 12;
            this.bkupWaterCoolerTab.Text = "Water Cooler";
            this.bkupWaterCoolerTab.UseVisualStyleBackColor = true;
            // 
            // labelWaterCooler
            // 
            this.labelWaterCooler.AutoSize = true;
            this.labelWaterCooler.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelWaterCooler.Location = new System.Drawing.Point(4, 4);
            this.labelWaterCooler.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelWaterCooler.Name = "labelWaterCooler";
            this.labelWaterCooler.Size = new System.Drawing.Size(69, 13);
            this.labelWaterCooler.TabIndex = 0;
            this.labelWaterCooler.Text = "Water Cooler";
            // 
            // bkupWeldModeSettingsTabPage
            // 
            this.bkupWeldModeSettingsTabPage.Controls.Add(this.tableLayoutPanel5);
            this.bkupWeldModeSettingsTabPage.Location = new System.Drawing.Point(4, 22);
            this.bkupWeldModeSettingsTabPage.Margin = new System.Windows.Forms.Padding(4);
            this.bkupWeldModeSettingsTabPage.Name = "bkupWeldModeSettingsTabPage";
            this.bkupWeldModeSettingsTabPage.Padding = new System.Windows.Forms.Padding(4);
            this.bkupWeldModeSettingsTabPage.Size = new System.Drawing.Size(1019, 202);
            this.bkupWeldModeSettingsTabPage.TabIndex = 13;
            this.bkupWeldModeSettingsTabPage.Text = "Weld Mode";
            this.bkupWeldModeSettingsTabPage.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.ColumnCount = 1;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel5.Controls.Add(this.lblWeldModeFavorites, 0, 0);
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.Location = new System.Drawing.Point(4, 4);
            this.tableLayoutPanel5.Margin = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 2;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.Size = new System.Drawing.Size(1011, 194);
            this.tableLayoutPanel5.TabIndex = 0;
            // 
            // lblWeldModeFavorites
            // 
            this.lblWeldModeFavorites.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblWeldModeFavorites.AutoSize = true;
            this.lblWeldModeFavorites.Location = new System.Drawing.Point(4, 4);
            this.lblWeldModeFavorites.Margin = new System.Windows.Forms.Padding(4);
            this.lblWeldModeFavorites.Name = "lblWeldModeFavorites";
            this.lblWeldModeFavorites.Size = new System.Drawing.Size(108, 13);
            this.lblWeldModeFavorites.TabIndex = 0;
            this.lblWeldModeFavorites.Text = "Weld Mode Favorites";
            // 
            // bkupJobModeInterfaceTab
            // 
            this.bkupJobModeInterfaceTab.Controls.Add(this.lblJobMemories);
            this.bkupJobModeInterfaceTab.Location = new System.Drawing.Point(4, 22);
            this.bkupJobModeInterfaceTab.Name = "bkupJobModeInterfaceTab";
            this.bkupJobModeInterfaceTab.Size = new System.Drawing.Size(1019, 202);
            this.bkupJobModeInterfaceTab.TabIndex = 14;
            this.bkupJobModeInterfaceTab.Text = "Automation Interface";
            this.bkupJobModeInterfaceTab.UseVisualStyleBackColor = true;
            // 
            // lblJobMemories
            // 
            this.lblJobMemories.AutoSize = true;
            this.lblJobMemories.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblJobMemories.Location = new System.Drawing.Point(0, 0);
            this.lblJobMemories.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblJobMemories.Name = "lblJobMemories";
            this.lblJobMemories.Size = new System.Drawing.Size(72, 13);
            this.lblJobMemories.TabIndex = 1;
            this.lblJobMemories.Text = "Job Memories";
            // 
            // btnBackup
            // 
            this.btnBackup.AutoSize = true;
            this.btnBackup.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnBackup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBackup.Image = ((System.Drawing.Image)(resources.GetObject("btnBackup.Image")));
            this.btnBackup.Location = new System.Drawing.Point(4, 347);
            this.btnBackup.Margin = new System.Windows.Forms.Padding(4);
            this.btnBackup.Name = "btnBackup";
            this.btnBackup.Padding = new System.Windows.Forms.Padding(4);
            this.btnBackup.Size = new System.Drawing.Size(90, 38);
            this.btnBackup.TabIndex = 1;
            this.btnBackup.Text = "Backup";
            this.btnBackup.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnBackup.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnBackup.UseVisualStyleBackColor = true;
            this.btnBackup.Click += new System.EventHandler(this.btnBackup_Click);
            // 
            // btnBackupToLEM
            // 
            this.btnBackupToLEM.AutoSize = true;
            this.btnBackupToLEM.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnBackupToLEM.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBackupToLEM.Image = ((System.Drawing.Image)(resources.GetObject("btnBackupToLEM.Image")));
            this.btnBackupToLEM.Location = new System.Drawing.Point(102, 347);
            this.btnBackupToLEM.Margin = new System.Windows.Forms.Padding(4);
            this.btnBackupToLEM.Name = "btnBackupToLEM";
            this.btnBackupToLEM.Padding = new System.Windows.Forms.Padding(4);
            this.btnBackupToLEM.Size = new System.Drawing.Size(174, 38);
            this.btnBackupToLEM.TabIndex = 2;
            this.btnBackupToLEM.Text = "Backup To Zalberix USB";
            this.btnBackupToLEM.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnBackupToLEM.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnBackupToLEM.UseVisualStyleBackColor = true;
            this.btnBackupToLEM.Click += new System.EventHandler(this.btnBackup_Click);
            // 
            // lblBackupInfo
            // 
            this.lblBackupInfo.AutoEllipsis = true;
            this.lblBackupInfo.AutoSize = true;
            this.tableLayoutPanelBackup.SetColumnSpan(this.lblBackupInfo, 2);
            this.lblBackupInfo.Location = new System.Drawing.Point(4, 393);
            this.lblBackupInfo.Margin = new System.Windows.Forms.Padding(4);
            this.lblBackupInfo.Name = "lblBackupInfo";
            this.lblBackupInfo.Size = new System.Drawing.Size(915, 13);
            this.lblBackupInfo.TabIndex = 0;
            this.lblBackupInfo.Text = "This allows you to create a backup file that contains your welder\'s Production Mon" +
    "itoring configuration, WeldScore parameters, User Interface settings, Ethernet s" +
    "ettings, and version information.";
            this.lblBackupInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabRestore
            // 
            this.tabRestore.AutoScroll = true;
            this.tabRestore.Controls.Add(this.tableLayoutPanelRestore);
            this.tabRestore.Location = new System.Drawing.Point(4, 22);
            this.tabRestore.Margin = new System.Windows.Forms.Padding(4);
            this.tabRestore.Name = "tabRestore";
            this.tabRestore.Padding = new System.Windows.Forms.Padding(4);
            this.tabRestore.Size = new System.Drawing.Size(1051, 643);
            this.tabRestore.TabIndex = 1;
            this.tabRestore.Text = "Restore";
            this.tabRestore.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanelRestore
            // 
            this.tableLayoutPanelRestore.AutoScroll = true;
            this.tableLayoutPanelRestore.AutoSize = true;
            this.tableLayoutPanelRestore.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelRestore.ColumnCount = 3;
            this.tableLayoutPanelRestore.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelRestore.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelRestore.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelRestore.Controls.Add(this.tableLayoutPanelFileToRestore, 0, 0);
            this.tableLayoutPanelRestore.Controls.Add(this.gbRestoreItems, 0, 1);
            this.tableLayoutPanelRestore.Controls.Add(this.progressBarRestore, 0, 2);
            this.tableLayoutPanelRestore.Controls.Add(this.btnRestore, 0, 3);
            this.tableLayoutPanelRestore.Controls.Add(this.btnViewContents, 1, 3);
            this.tableLayoutPanelRestore.Controls.Add(this.lblRestoreInfo, 0, 4);
            this.tableLayoutPanelRestore.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanelRestore.Location = new System.Drawing.Point(4, 4);
            this.tableLayoutPanelRestore.Margin = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanelRestore.Name = "tableLayoutPanelRestore";
            this.tableLayoutPanelRestore.RowCount = 4;
            this.tableLayoutPanelRestore.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelRestore.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelRestore.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelRestore.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelRestore.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanelRestore.Size = new System.Drawing.Size(1043, 402);
            this.tableLayoutPanelRestore.TabIndex = 4;
            // 
            // tableLayoutPanelFileToRestore
            // 
            this.tableLayoutPanelFileToRestore.AutoSize = true;
            this.tableLayoutPanelFileToRestore.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelFileToRestore.ColumnCount = 4;
            this.tableLayoutPanelRestore.SetColumnSpan(this.tableLayoutPanelFileToRestore, 3);
            this.tableLayoutPanelFileToRestore.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelFileToRestore.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelFileToRestore.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelFileToRestore.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelFileToRestore.Controls.Add(this.btnBrowse, 2, 0);
            this.tableLayoutPanelFileToRestore.Controls.Add(this.btnBrowseFromLEM, 3, 0);
            this.tableLayoutPanelFileToRestore.Controls.Add(this.txtFileName, 1, 0);
            this.tableLayoutPanelFileToRestore.Controls.Add(this.lblFileName, 0, 0);
            this.tableLayoutPanelFileToRestore.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanelFileToRestore.Location = new System.Drawing.Point(4, 4);
            this.tableLayoutPanelFileToRestore.Margin = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanelFileToRestore.Name = "tableLayoutPanelFileToRestore";
            this.tableLayoutPanelFileToRestore.RowCount = 1;
            this.tableLayoutPanelFileToRestore.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelFileToRestore.Size = new System.Drawing.Size(1035, 39);
            this.tableLayoutPanelFileToRestore.TabIndex = 0;
            // 
            // btnBrowse
            // 
            this.btnBrowse.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnBrowse.AutoSize = true;
            this.btnBrowse.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnBrowse.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBrowse.Image = global::PowerWaveManager.Properties.Resources.folder;
            this.btnBrowse.Location = new System.Drawing.Point(955, 4);
            this.btnBrowse.Margin = new System.Windows.Forms.Padding(4);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Padding = new System.Windows.Forms.Padding(4);
            this.btnBrowse.Size = new System.Drawing.Size(34, 31);
            this.btnBrowse.TabIndex = 2;
            this.btnBrowse.Text = "...";
            this.btnBrowse.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // btnBrowseFromLEM
            // 
            this.btnBrowseFromLEM.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnBrowseFromLEM.AutoSize = true;
            this.btnBrowseFromLEM.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnBrowseFromLEM.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBrowseFromLEM.Image = global::PowerWaveManager.Properties.Resources.USB_Flash_Drive_Icon;
            this.btnBrowseFromLEM.Location = new System.Drawing.Point(997, 4);
            this.btnBrowseFromLEM.Margin = new System.Windows.Forms.Padding(4);
            this.btnBrowseFromLEM.Name = "btnBrowseFromLEM";
            this.btnBrowseFromLEM.Padding = new System.Windows.Forms.Padding(4);
            this.btnBrowseFromLEM.Size = new System.Drawing.Size(34, 31);
            this.btnBrowseFromLEM.TabIndex = 2;
            this.btnBrowseFromLEM.Text = "...";
            this.btnBrowseFromLEM.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnBrowseFromLEM.UseVisualStyleBackColor = true;
            this.btnBrowseFromLEM.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // txtFileName
            // 
            this.txtFileName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFileName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFileName.Location = new System.Drawing.Point(85, 9);
            this.txtFileName.Margin = new System.Windows.Forms.Padding(4);
            this.txtFileName.MinimumSize = new System.Drawing.Size(265, 20);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.ReadOnly = true;
            this.txtFileName.Size = new System.Drawing.Size(862, 21);
            this.txtFileName.TabIndex = 0;
            // 
            // lblFileName
            // 
            this.lblFileName.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblFileName.AutoEllipsis = true;
            this.lblFileName.AutoSize = true;
            this.lblFileName.Location = new System.Drawing.Point(4, 13);
            this.lblFileName.Margin = new System.Windows.Forms.Padding(4);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Size = new System.Drawing.Size(73, 13);
            this.lblFileName.TabIndex = 1;
            this.lblFileName.Text = "File to restore:";
            this.lblFileName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gbRestoreItems
            // 
            this.gbRestoreItems.AutoSize = true;
            this.gbRestoreItems.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelRestore.SetColumnSpan(this.gbRestoreItems, 3);
            this.gbRestoreItems.Controls.Add(this.itemsToRestoreTabControl);
            this.gbRestoreItems.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbRestoreItems.Location = new System.Drawing.Point(4, 51);
            this.gbRestoreItems.Margin = new System.Windows.Forms.Padding(4);
            this.gbRestoreItems.Name = "gbRestoreItems";
            this.gbRestoreItems.Padding = new System.Windows.Forms.Padding(4);
            this.gbRestoreItems.Size = new System.Drawing.Size(1035, 231);
            this.gbRestoreItems.TabIndex = 3;
            this.gbRestoreItems.TabStop = false;
            this.gbRestoreItems.Text = "Items to restore";
            // 
            // itemsToRestoreTabControl
            // 
            this.itemsToRestoreTabControl.Controls.Add(this.networkTabPage);
            this.itemsToRestoreTabControl.Controls.Add(this.userInterfaceTabPage);
            this.itemsToRestoreTabControl.Controls.Add(this.cableSettingsTabPage);
            this.itemsToRestoreTabControl.Controls.Add(this.miscTabPage);
            this.itemsToRestoreTabControl.Controls.Add(this.deviceNetTabPage);
            this.itemsToRestoreTabControl.Controls.Add(this.prodMonTabPage);
            this.itemsToRestoreTabControl.Controls.Add(this.wireFeederTabPage);
            this.itemsToRestoreTabControl.Controls.Add(this.weldScoreTabPage);
            this.itemsToRestoreTabControl.Controls.Add(this.saasTabPage);
            this.itemsToRestoreTabControl.Controls.Add(this.anybusTabPage);
            this.itemsToRestoreTabControl.Controls.Add(this.wifiTabPage);
            this.itemsToRestoreTabControl.Controls.Add(this.waterCoolerTabPage);
            this.itemsToRestoreTabControl.Controls.Add(this.weldModeSettingsTabPage);
            this.itemsToRestoreTabControl.Controls.Add(this.jobModeInterfaceTabPage);
            this.itemsToRestoreTabControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.itemsToRestoreTabControl.Location = new System.Drawing.Point(4, 17);
            this.itemsToRestoreTabControl.Margin = new System.Windows.Forms.Padding(4);
            this.itemsToRestoreTabControl.Multiline = true;
            this.itemsToRestoreTabControl.Name = "itemsToRestoreTabControl";
            this.itemsToRestoreTabControl.SelectedIndex = 0;
            this.itemsToRestoreTabControl.Size = new System.Drawing.Size(1027, 210);
            this.itemsToRestoreTabControl.TabIndex = 39;
            this.itemsToRestoreTabControl.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.itemsToRestoreTabControl_Selecting);
            // 
            // networkTabPage
            // 
            this.networkTabPage.AutoScroll = true;
            this.networkTabPage.Controls.Add(this.tableLayoutPanelNetworkSettings);
            this.networkTabPage.Location = new System.Drawing.Point(4, 22);
            this.networkTabPage.Margin = new System.Windows.Forms.Padding(4);
            this.networkTabPage.Name = "networkTabPage";
            this.networkTabPage.Padding = new System.Windows.Forms.Padding(4);
            this.networkTabPage.Size = new System.Drawing.Size(1019, 184);
            this.networkTabPage.TabIndex = 0;
            this.networkTabPage.Text = "Network";
            this.networkTabPage.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanelNetworkSettings
            // 
            this.tableLayoutPanelNetworkSettings.AutoSize = true;
            this.tableLayoutPanelNetworkSettings.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelNetworkSettings.ColumnCount = 2;
            this.tableLayoutPanelNetworkSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanelNetworkSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelNetworkSettings.Controls.Add(this.chkRestoreNetwork, 0, 0);
            this.tableLayoutPanelNetworkSettings.Controls.Add(this.chkRestoreCommunicationSetup, 1, 3);
            this.tableLayoutPanelNetworkSettings.Controls.Add(this.chkRestoreTCP, 1, 1);
            this.tableLayoutPanelNetworkSettings.Controls.Add(this.chkRestoreNetSecurity, 1, 2);
            this.tableLayoutPanelNetworkSettings.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanelNetworkSettings.Location = new System.Drawing.Point(4, 4);
            this.tableLayoutPanelNetworkSettings.Margin = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanelNetworkSettings.Name = "tableLayoutPanelNetworkSettings";
            this.tableLayoutPanelNetworkSettings.RowCount = 4;
            this.tableLayoutPanelNetworkSettings.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelNetworkSettings.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelNetworkSettings.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelNetworkSettings.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelNetworkSettings.Size = new System.Drawing.Size(1011, 100);
            this.tableLayoutPanelNetworkSettings.TabIndex = 7;
            // 
            // chkRestoreNetwork
            // 
            this.chkRestoreNetwork.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkRestoreNetwork.AutoSize = true;
            this.tableLayoutPanelNetworkSettings.SetColumnSpan(this.chkRestoreNetwork, 2);
            this.chkRestoreNetwork.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkRestoreNetwork.Location = new System.Drawing.Point(4, 4);
            this.chkRestoreNetwork.Margin = new System.Windows.Forms.Padding(4);
            this.chkRestoreNetwork.Name = "chkRestoreNetwork";
            this.chkRestoreNetwork.Size = new System.Drawing.Size(105, 17);
            this.chkRestoreNetwork.TabIndex = 3;
            this.chkRestoreNetwork.Text = "Network settings";
            this.chkRestoreNetwork.UseVisualStyleBackColor = true;
            this.chkRestoreNetwork.CheckedChanged += new System.EventHandler(this.chkRestore_CheckedChanged);
            // 
            // chkRestoreCommunicationSetup
            // 
            this.chkRestoreCommunicationSetup.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkRestoreCommunicationSetup.AutoSize = true;
            this.chkRestoreCommunicationSetup.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkRestoreCommunicationSetup.Location = new System.Drawing.Point(31, 79);
            this.chkRestoreCommunicationSetup.Margin = new System.Windows.Forms.Padding(4);
            this.chkRestoreCommunicationSetup.Name = "chkRestoreCommunicationSetup";
            this.chkRestoreCommunicationSetup.Size = new System.Drawing.Size(127, 17);
            this.chkRestoreCommunicationSetup.TabIndex = 6;
            this.chkRestoreCommunicationSetup.Text = "Communication setup";
            this.chkRestoreCommunicationSetup.UseVisualStyleBackColor = true;
            // 
            // chkRestoreTCP
            // 
            this.chkRestoreTCP.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkRestoreTCP.AutoSize = true;
            this.chkRestoreTCP.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkRestoreTCP.Location = new System.Drawing.Point(31, 29);
            this.chkRestoreTCP.Margin = new System.Windows.Forms.Padding(4);
            this.chkRestoreTCP.Name = "chkRestoreTCP";
            this.chkRestoreTCP.Size = new System.Drawing.Size(126, 17);
            this.chkRestoreTCP.TabIndex = 4;
            this.chkRestoreTCP.Text = "TCP/IP configuration";
            this.chkRestoreTCP.UseVisualStyleBackColor = true;
            // 
            // chkRestoreNetSecurity
            // 
            this.chkRestoreNetSecurity.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkRestoreNetSecurity.AutoSize = true;
            this.chkRestoreNetSecurity.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkRestoreNetSecurity.Location = new System.Drawing.Point(31, 54);
            this.chkRestoreNetSecurity.Margin = new System.Windows.Forms.Padding(4);
            this.chkRestoreNetSecurity.Name = "chkRestoreNetSecurity";
            this.chkRestoreNetSecurity.Size = new System.Drawing.Size(103, 17);
            this.chkRestoreNetSecurity.TabIndex = 5;
            this.chkRestoreNetSecurity.Text = "Security settings";
            this.chkRestoreNetSecurity.UseVisualStyleBackColor = true;
            // 
            // userInterfaceTabPage
            // 
            this.userInterfaceTabPage.AutoScroll = true;
            this.userInterfaceTabPage.Controls.Add(this.tableLayoutPanelUI);
            this.userInterfaceTabPage.Location = new System.Drawing.Point(4, 22);
            this.userInterfaceTabPage.Margin = new System.Windows.Forms.Padding(4);
            this.userInterfaceTabPage.Name = "userInterfaceTabPage";
            this.userInterfaceTabPage.Padding = new System.Windows.Forms.Padding(4);
            this.userInterfaceTabPage.Size = new System.Drawing.Size(1019, 184);
            this.userInterfaceTabPage.TabIndex = 1;
            this.userInterfaceTabPage.Text = "User Interface";
            this.userInterfaceTabPage.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanelUI
            // 
            this.tableLayoutPanelUI.AutoSize = true;
            this.tableLayoutPanelUI.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelUI.ColumnCount = 2;
            this.tableLayoutPanelUI.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanelUI.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelUI.Controls.Add(this.chkRestoreUI, 0, 0);
            this.tableLayoutPanelUI.Controls.Add(this.chkRestoreMemories, 1, 2);
            this.tableLayoutPanelUI.Controls.Add(this.chkRestoreSetupSecurity, 1, 1);
            this.tableLayoutPanelUI.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanelUI.Location = new System.Drawing.Point(4, 4);
            this.tableLayoutPanelUI.Margin = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanelUI.Name = "tableLayoutPanelUI";
            this.tableLayoutPanelUI.RowCount = 3;
            this.tableLayoutPanelUI.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelUI.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelUI.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelUI.Size = new System.Drawing.Size(1011, 75);
            this.tableLayoutPanelUI.TabIndex = 3;
            // 
            // chkRestoreUI
            // 
            this.chkRestoreUI.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkRestoreUI.AutoSize = true;
            this.chkRestoreUI.Checked = true;
            this.chkRestoreUI.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tableLayoutPanelUI.SetColumnSpan(this.chkRestoreUI, 2);
            this.chkRestoreUI.Location = new System.Drawing.Point(4, 4);
            this.chkRestoreUI.Margin = new System.Windows.Forms.Padding(4);
            this.chkRestoreUI.Name = "chkRestoreUI";
            this.chkRestoreUI.Size = new System.Drawing.Size(132, 17);
            this.chkRestoreUI.TabIndex = 0;
            this.chkRestoreUI.Text = "User Interface settings";
            this.chkRestoreUI.UseVisualStyleBackColor = true;
            this.chkRestoreUI.CheckedChanged += new System.EventHandler(this.chkRestore_CheckedChanged);
            // 
            // chkRestoreMemories
            // 
            this.chkRestoreMemories.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkRestoreMemories.AutoSize = true;
            this.chkRestoreMemories.Checked = true;
            this.chkRestoreMemories.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkRestoreMemories.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkRestoreMemories.Location = new System.Drawing.Point(31, 54);
            this.chkRestoreMemories.Margin = new System.Windows.Forms.Padding(4);
            this.chkRestoreMemories.Name = "chkRestoreMemories";
            this.chkRestoreMemories.Size = new System.Drawing.Size(117, 17);
            this.chkRestoreMemories.TabIndex = 2;
            this.chkRestoreMemories.Text = "Memories and limits";
            this.chkRestoreMemories.UseVisualStyleBackColor = true;
            // 
            // chkRestoreSetupSecurity
            // 
            this.chkRestoreSetupSecurity.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkRestoreSetupSecurity.AutoSize = true;
            this.chkRestoreSetupSecurity.Checked = true;
            this.chkRestoreSetupSecurity.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkRestoreSetupSecurity.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkRestoreSetupSecurity.Location = new System.Drawing.Point(31, 29);
            this.chkRestoreSetupSecurity.Margin = new System.Windows.Forms.Padding(4);
            this.chkRestoreSetupSecurity.Name = "chkRestoreSetupSecurity";
            this.chkRestoreSetupSecurity.Size = new System.Drawing.Size(136, 17);
            this.chkRestoreSetupSecurity.TabIndex = 1;
            this.chkRestoreSetupSecurity.Text = "Setup/Security settings";
            this.chkRestoreSetupSecurity.UseVisualStyleBackColor = true;
            // 
            // cableSettingsTabPage
            // 
            this.cableSettingsTabPage.AutoScroll = true;
            this.cableSettingsTabPage.Controls.Add(this.tableLayoutPanelCable);
            this.cableSettingsTabPage.Location = new System.Drawing.Point(4, 22);
            this.cableSettingsTabPage.Margin = new System.Windows.Forms.Padding(4);
            this.cableSettingsTabPage.Name = "cableSettingsTabPage";
            this.cableSettingsTabPage.Padding = new System.Windows.Forms.Padding(4);
            this.cableSettingsTabPage.Size = new System.Drawing.Size(1019, 184);
            this.cableSettingsTabPage.TabIndex = 4;
            this.cableSettingsTabPage.Text = "Cable Settings";
            this.cableSettingsTabPage.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanelCable
            // 
            this.tableLayoutPanelCable.AutoSize = true;
            this.tableLayoutPanelCable.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelCable.ColumnCount = 2;
            this.tableLayoutPanelCable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanelCable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelCable.Controls.Add(this.chkRestoreCableSettings, 0, 0);
            this.tableLayoutPanelCable.Controls.Add(this.chkRestoreSenseLead, 1, 1);
            this.tableLayoutPanelCable.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanelCable.Location = new System.Drawing.Point(4, 4);
            this.tableLayoutPanelCable.Margin = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanelCable.Name = "tableLayoutPanelCable";
            this.tableLayoutPanelCable.RowCount = 2;
            this.tableLayoutPanelCable.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelCable.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelCable.Size = new System.Drawing.Size(1011, 50);
            this.tableLayoutPanelCable.TabIndex = 36;
            // 
            // chkRestoreCableSettings
            // 
            this.chkRestoreCableSettings.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkRestoreCableSettings.AutoSize = true;
            this.chkRestoreCableSettings.Checked = true;
            this.chkRestoreCableSettings.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tableLayoutPanelCable.SetColumnSpan(this.chkRestoreCableSettings, 2);
            this.chkRestoreCableSettings.Location = new System.Drawing.Point(4, 4);
            this.chkRestoreCableSettings.Margin = new System.Windows.Forms.Padding(4);
            this.chkRestoreCableSettings.Name = "chkRestoreCableSettings";
            this.chkRestoreCableSettings.Size = new System.Drawing.Size(92, 17);
            this.chkRestoreCableSettings.TabIndex = 34;
            this.chkRestoreCableSettings.Text = "Cable settings";
            this.chkRestoreCableSettings.UseVisualStyleBackColor = true;
            this.chkRestoreCableSettings.CheckedChanged += new System.EventHandler(this.chkRestore_CheckedChanged);
            // 
            // chkRestoreSenseLead
            // 
            this.chkRestoreSenseLead.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkRestoreSenseLead.AutoSize = true;
            this.chkRestoreSenseLead.Checked = true;
            this.chkRestoreSenseLead.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkRestoreSenseLead.Location = new System.Drawing.Point(31, 29);
            this.chkRestoreSenseLead.Margin = new System.Windows.Forms.Padding(4);
            this.chkRestoreSenseLead.Name = "chkRestoreSenseLead";
            this.chkRestoreSenseLead.Size = new System.Drawing.Size(122, 17);
            this.chkRestoreSenseLead.TabIndex = 35;
            this.chkRestoreSenseLead.Text = "Sense Lead settings";
            this.chkRestoreSenseLead.UseVisualStyleBackColor = true;
            // 
            // miscTabPage
            // 
            this.miscTabPage.AutoScroll = true;
            this.miscTabPage.Controls.Add(this.tableLayoutPanelMsc);
            this.miscTabPage.ForeColor = System.Drawing.SystemColors.ControlText;
            this.miscTabPage.Location = new System.Drawing.Point(4, 22);
            this.miscTabPage.Margin = new System.Windows.Forms.Padding(4);
            this.miscTabPage.Name = "miscTabPage";
            this.miscTabPage.Size = new System.Drawing.Size(1019, 184);
            this.miscTabPage.TabIndex = 5;
            this.miscTabPage.Text = "Miscellaneous";
            this.miscTabPage.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanelMsc
            // 
            this.tableLayoutPanelMsc.AutoSize = true;
            this.tableLayoutPanelMsc.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelMsc.ColumnCount = 2;
            this.tableLayoutPanelMsc.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanelMsc.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelMsc.Controls.Add(this.chkRestoreSupervisoryOutputTimers, 0, 4);
            this.tableLayoutPanelMsc.Controls.Add(this.chkRestoreMiscellaneous, 0, 0);
            this.tableLayoutPanelMsc.Controls.Add(this.chkRestoreWeldControllerSettings, 1, 1);
            this.tableLayoutPanelMsc.Controls.Add(this.chkRestoreAdvancedWeldControllerSettings, 1, 2);
            this.tableLayoutPanelMsc.Controls.Add(this.chkRestoreSleepHibernate, 0, 3);
            this.tableLayoutPanelMsc.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanelMsc.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelMsc.Margin = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanelMsc.Name = "tableLayoutPanelMsc";
            this.tableLayoutPanelMsc.RowCount = 5;
            this.tableLayoutPanelMsc.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMsc.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMsc.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMsc.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMsc.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMsc.Size = new System.Drawing.Size(1019, 125);
            this.tableLayoutPanelMsc.TabIndex = 36;
            // 
            // chkRestoreSupervisoryOutputTimers
            // 
            this.chkRestoreSupervisoryOutputTimers.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkRestoreSupervisoryOutputTimers.AutoSize = true;
            this.chkRestoreSupervisoryOutputTimers.Checked = true;
            this.chkRestoreSupervisoryOutputTimers.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tableLayoutPanelMsc.SetColumnSpan(this.chkRestoreSupervisoryOutputTimers, 2);
            this.chkRestoreSupervisoryOutputTimers.Location = new System.Drawing.Point(4, 104);
            this.chkRestoreSupervisoryOutputTimers.Margin = new System.Windows.Forms.Padding(4);
            this.chkRestoreSupervisoryOutputTimers.Name = "chkRestoreSupervisoryOutputTimers";
            this.chkRestoreSupervisoryOutputTimers.Size = new System.Drawing.Size(150, 17);
            this.chkRestoreSupervisoryOutputTimers.TabIndex = 37;
            this.chkRestoreSupervisoryOutputTimers.Text = "Supervisory Output Timers";
            this.chkRestoreSupervisoryOutputTimers.UseVisualStyleBackColor = true;
            // 
            // chkRestoreMiscellaneous
            // 
            this.chkRestoreMiscellaneous.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkRestoreMiscellaneous.AutoSize = true;
            this.chkRestoreMiscellaneous.Checked = true;
            this.chkRestoreMiscellaneous.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tableLayoutPanelMsc.SetColumnSpan(this.chkRestoreMiscellaneous, 2);
            this.chkRestoreMiscellaneous.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkRestoreMiscellaneous.Location = new System.Drawing.Point(4, 4);
            this.chkRestoreMiscellaneous.Margin = new System.Windows.Forms.Padding(4);
            this.chkRestoreMiscellaneous.Name = "chkRestoreMiscellaneous";
            this.chkRestoreMiscellaneous.Size = new System.Drawing.Size(135, 17);
            this.chkRestoreMiscellaneous.TabIndex = 35;
            this.chkRestoreMiscellaneous.Text = "Weld Controller options";
            this.chkRestoreMiscellaneous.UseVisualStyleBackColor = true;
            this.chkRestoreMiscellaneous.CheckedChanged += new System.EventHandler(this.chkRestore_CheckedChanged);
            // 
            // chkRestoreWeldControllerSettings
            // 
            this.chkRestoreWeldControllerSettings.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkRestoreWeldControllerSettings.AutoSize = true;
            this.chkRestoreWeldControllerSettings.Checked = true;
            this.chkRestoreWeldControllerSettings.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkRestoreWeldControllerSettings.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkRestoreWeldControllerSettings.Location = new System.Drawing.Point(31, 29);
            this.chkRestoreWeldControllerSettings.Margin = new System.Windows.Forms.Padding(4);
            this.chkRestoreWeldControllerSettings.Name = "chkRestoreWeldControllerSettings";
            this.chkRestoreWeldControllerSettings.Size = new System.Drawing.Size(184, 17);
            this.chkRestoreWeldControllerSettings.TabIndex = 35;
            this.chkRestoreWeldControllerSettings.Text = "Weld Controller command options";
            this.chkRestoreWeldControllerSettings.UseVisualStyleBackColor = true;
            // 
            // chkRestoreAdvancedWeldControllerSettings
            // 
            this.chkRestoreAdvancedWeldControllerSettings.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkRestoreAdvancedWeldControllerSettings.AutoSize = true;
            this.chkRestoreAdvancedWeldControllerSettings.Checked = true;
            this.chkRestoreAdvancedWeldControllerSettings.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkRestoreAdvancedWeldControllerSettings.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkRestoreAdvancedWeldControllerSettings.Location = new System.Drawing.Point(31, 54);
            this.chkRestoreAdvancedWeldControllerSettings.Margin = new System.Windows.Forms.Padding(4);
            this.chkRestoreAdvancedWeldControllerSettings.Name = "chkRestoreAdvancedWeldControllerSettings";
            this.chkRestoreAdvancedWeldControllerSettings.Size = new System.Drawing.Size(187, 17);
            this.chkRestoreAdvancedWeldControllerSettings.TabIndex = 35;
            this.chkRestoreAdvancedWeldControllerSettings.Text = "Advanced Weld Controller options";
            this.chkRestoreAdvancedWeldControllerSettings.UseVisualStyleBackColor = true;
            // 
            // chkRestoreSleepHibernate
            // 
            this.chkRestoreSleepHibernate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkRestoreSleepHibernate.AutoSize = true;
            this.chkRestoreSleepHibernate.Checked = true;
            this.chkRestoreSleepHibernate.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tableLayoutPanelMsc.SetColumnSpan(this.chkRestoreSleepHibernate, 2);
            this.chkRestoreSleepHibernate.Location = new System.Drawing.Point(4, 79);
            this.chkRestoreSleepHibernate.Margin = new System.Windows.Forms.Padding(4);
            this.chkRestoreSleepHibernate.Name = "chkRestoreSleepHibernate";
            this.chkRestoreSleepHibernate.Size = new System.Drawing.Size(123, 17);
            this.chkRestoreSleepHibernate.TabIndex = 36;
            this.chkRestoreSleepHibernate.Text = "Sleep and Hibernate";
            this.chkRestoreSleepHibernate.UseVisualStyleBackColor = true;
            // 
            // deviceNetTabPage
            // 
            this.deviceNetTabPage.Controls.Add(this.tableLayoutPanelDevice);
            this.deviceNetTabPage.Location = new System.Drawing.Point(4, 22);
            this.deviceNetTabPage.Margin = new System.Windows.Forms.Padding(4);
            this.deviceNetTabPage.Name = "deviceNetTabPage";
            this.deviceNetTabPage.Size = new System.Drawing.Size(1019, 184);
            this.deviceNetTabPage.TabIndex = 8;
            this.deviceNetTabPage.Text = "DeviceNet";
            this.deviceNetTabPage.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanelDevice
            // 
            this.tableLayoutPanelDevice.AutoSize = true;
            this.tableLayoutPanelDevice.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelDevice.ColumnCount = 2;
            this.tableLayoutPanelDevice.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanelDevice.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelDevice.Controls.Add(this.chkRestoreDeviceNet, 0, 0);
            this.tableLayoutPanelDevice.Controls.Add(this.chkDNMacID, 1, 2);
            this.tableLayoutPanelDevice.Controls.Add(this.chkRestoreDNConfiguration, 1, 1);
            this.tableLayoutPanelDevice.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanelDevice.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelDevice.Margin = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanelDevice.Name = "tableLayoutPanelDevice";
            this.tableLayoutPanelDevice.RowCount = 3;
            this.tableLayoutPanelDevice.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelDevice.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelDevice.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelDevice.Size = new System.Drawing.Size(1019, 75);
            this.tableLayoutPanelDevice.TabIndex = 38;
            // 
            // chkRestoreDeviceNet
            // 
            this.chkRestoreDeviceNet.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkRestoreDeviceNet.AutoSize = true;
            this.chkRestoreDeviceNet.Checked = true;
            this.chkRestoreDeviceNet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tableLayoutPanelDevice.SetColumnSpan(this.chkRestoreDeviceNet, 2);
            this.chkRestoreDeviceNet.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkRestoreDeviceNet.Location = new System.Drawing.Point(4, 4);
            this.chkRestoreDeviceNet.Margin = new System.Windows.Forms.Padding(4);
            this.chkRestoreDeviceNet.Name = "chkRestoreDeviceNet";
            this.chkRestoreDeviceNet.Size = new System.Drawing.Size(116, 17);
            this.chkRestoreDeviceNet.TabIndex = 35;
            this.chkRestoreDeviceNet.Text = "DeviceNet settings";
            this.chkRestoreDeviceNet.UseVisualStyleBackColor = true;
            this.chkRestoreDeviceNet.CheckedChanged += new System.EventHandler(this.chkRestore_CheckedChanged);
            // 
            // chkDNMacID
            // 
            this.chkDNMacID.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkDNMacID.AutoSize = true;
            this.chkDNMacID.Location = new System.Drawing.Point(31, 54);
            this.chkDNMacID.Margin = new System.Windows.Forms.Padding(4);
            this.chkDNMacID.Name = "chkDNMacID";
            this.chkDNMacID.Size = new System.Drawing.Size(63, 17);
            this.chkDNMacID.TabIndex = 37;
            this.chkDNMacID.Text = "MAC ID";
            this.chkDNMacID.UseVisualStyleBackColor = true;
            this.chkDNMacID.CheckedChanged += new System.EventHandler(this.chkDNMacID_CheckedChanged);
            // 
            // chkRestoreDNConfiguration
            // 
            this.chkRestoreDNConfiguration.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkRestoreDNConfiguration.AutoSize = true;
            this.chkRestoreDNConfiguration.Checked = true;
            this.chkRestoreDNConfiguration.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkRestoreDNConfiguration.Location = new System.Drawing.Point(31, 29);
            this.chkRestoreDNConfiguration.Margin = new System.Windows.Forms.Padding(4);
            this.chkRestoreDNConfiguration.Name = "chkRestoreDNConfiguration";
            this.chkRestoreDNConfiguration.Size = new System.Drawing.Size(106, 17);
            this.chkRestoreDNConfiguration.TabIndex = 36;
            this.chkRestoreDNConfiguration.Text = "DeviceNet setup";
            this.chkRestoreDNConfiguration.UseVisualStyleBackColor = true;
            // 
            // prodMonTabPage
            // 
            this.prodMonTabPage.AutoScroll = true;
            this.prodMonTabPage.Controls.Add(this.tableLayoutPanelPM);
            this.prodMonTabPage.Location = new System.Drawing.Point(4, 22);
            this.prodMonTabPage.Margin = new System.Windows.Forms.Padding(4);
            this.prodMonTabPage.Name = "prodMonTabPage";
            this.prodMonTabPage.Padding = new System.Windows.Forms.Padding(4);
            this.prodMonTabPage.Size = new System.Drawing.Size(1019, 184);
            this.prodMonTabPage.TabIndex = 3;
            this.prodMonTabPage.Text = "Process Monitoring";
            this.prodMonTabPage.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanelPM
            // 
            this.tableLayoutPanelPM.AutoSize = true;
            this.tableLayoutPanelPM.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelPM.ColumnCount = 2;
            this.tableLayoutPanelPM.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanelPM.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelPM.Controls.Add(this.chkRestorePMConfig, 0, 0);
            this.tableLayoutPanelPM.Controls.Add(this.chkRestorePM_WP, 1, 4);
            this.tableLayoutPanelPM.Controls.Add(this.chkRestorePM_PLs, 1, 3);
            this.tableLayoutPanelPM.Controls.Add(this.chkRestorePM_PSM, 1, 1);
            this.tableLayoutPanelPM.Controls.Add(this.chkRestorePM_OOLA, 1, 2);
            this.tableLayoutPanelPM.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanelPM.Location = new System.Drawing.Point(4, 4);
            this.tableLayoutPanelPM.Margin = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanelPM.Name = "tableLayoutPanelPM";
            this.tableLayoutPanelPM.RowCount = 7;
            this.tableLayoutPanelPM.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelPM.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelPM.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelPM.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelPM.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelPM.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelPM.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelPM.Size = new System.Drawing.Size(1011, 125);
            this.tableLayoutPanelPM.TabIndex = 16;
            // 
            // chkRestorePMConfig
            // 
            this.chkRestorePMConfig.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkRestorePMConfig.AutoSize = true;
            this.chkRestorePMConfig.Checked = true;
            this.chkRestorePMConfig.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tableLayoutPanelPM.SetColumnSpan(this.chkRestorePMConfig, 2);
            this.chkRestorePMConfig.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkRestorePMConfig.Location = new System.Drawing.Point(4, 4);
            this.chkRestorePMConfig.Margin = new System.Windows.Forms.Padding(4);
            this.chkRestorePMConfig.Name = "chkRestorePMConfig";
            this.chkRestorePMConfig.Size = new System.Drawing.Size(193, 17);
            this.chkRestorePMConfig.TabIndex = 8;
            this.chkRestorePMConfig.Text = "Production Monitoring configuration";
            this.chkRestorePMConfig.UseVisualStyleBackColor = true;
            this.chkRestorePMConfig.CheckedChanged += new System.EventHandler(this.chkRestore_CheckedChanged);
            // 
            // chkRestorePM_WP
            // 
            this.chkRestorePM_WP.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkRestorePM_WP.AutoSize = true;
            this.chkRestorePM_WP.Location = new System.Drawing.Point(31, 104);
            this.chkRestorePM_WP.Margin = new System.Windows.Forms.Padding(4);
            this.chkRestorePM_WP.Name = "chkRestorePM_WP";
            this.chkRestorePM_WP.Size = new System.Drawing.Size(93, 17);
            this.chkRestorePM_WP.TabIndex = 12;
            this.chkRestorePM_WP.Text = "Wire package";
            this.chkRestorePM_WP.UseVisualStyleBackColor = true;
            // 
            // chkRestorePM_PLs
            // 
            this.chkRestorePM_PLs.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkRestorePM_PLs.AutoSize = true;
            this.chkRestorePM_PLs.Location = new System.Drawing.Point(31, 79);
            this.chkRestorePM_PLs.Margin = new System.Windows.Forms.Padding(4);
            this.chkRestorePM_PLs.Name = "chkRestorePM_PLs";
            this.chkRestorePM_PLs.Size = new System.Drawing.Size(80, 17);
            this.chkRestorePM_PLs.TabIndex = 10;
            this.chkRestorePM_PLs.Text = "Profile limits";
            this.chkRestorePM_PLs.UseVisualStyleBackColor = true;
            // 
            // chkRestorePM_PSM
            // 
            this.chkRestorePM_PSM.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkRestorePM_PSM.AutoSize = true;
            this.chkRestorePM_PSM.Location = new System.Drawing.Point(31, 29);
            this.chkRestorePM_PSM.Margin = new System.Windows.Forms.Padding(4);
            this.chkRestorePM_PSM.Name = "chkRestorePM_PSM";
            this.chkRestorePM_PSM.Size = new System.Drawing.Size(128, 17);
            this.chkRestorePM_PSM.TabIndex = 11;
            this.chkRestorePM_PSM.Text = "Weld Profile selection";
            this.chkRestorePM_PSM.UseVisualStyleBackColor = true;
            // 
            // chkRestorePM_OOLA
            // 
            this.chkRestorePM_OOLA.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkRestorePM_OOLA.AutoSize = true;
            this.chkRestorePM_OOLA.Location = new System.Drawing.Point(31, 54);
            this.chkRestorePM_OOLA.Margin = new System.Windows.Forms.Padding(4);
            this.chkRestorePM_OOLA.Name = "chkRestorePM_OOLA";
            this.chkRestorePM_OOLA.Size = new System.Drawing.Size(112, 17);
            this.chkRestorePM_OOLA.TabIndex = 14;
            this.chkRestorePM_OOLA.Text = "Out-of-limit actions";
            this.chkRestorePM_OOLA.UseVisualStyleBackColor = true;
            // 
            // wireFeederTabPage
            // 
            this.wireFeederTabPage.AutoScroll = true;
            this.wireFeederTabPage.Controls.Add(this.tableLayoutPanelWF);
            this.wireFeederTabPage.Location = new System.Drawing.Point(4, 22);
            this.wireFeederTabPage.Margin = new System.Windows.Forms.Padding(4);
            this.wireFeederTabPage.Name = "wireFeederTabPage";
            this.wireFeederTabPage.Size = new System.Drawing.Size(1019, 184);
            this.wireFeederTabPage.TabIndex = 6;
            this.wireFeederTabPage.Text = "Wire Feeder";
            this.wireFeederTabPage.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanelWF
            // 
            this.tableLayoutPanelWF.AutoSize = true;
            this.tableLayoutPanelWF.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelWF.ColumnCount = 2;
            this.tableLayoutPanelWF.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanelWF.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelWF.Controls.Add(this.chkRestoreSetup, 1, 1);
            this.tableLayoutPanelWF.Controls.Add(this.chkRestoreWireFeeder, 0, 0);
            this.tableLayoutPanelWF.Controls.Add(this.chkRestorePushPull, 1, 2);
            this.tableLayoutPanelWF.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanelWF.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelWF.Margin = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanelWF.Name = "tableLayoutPanelWF";
            this.tableLayoutPanelWF.RowCount = 3;
            this.tableLayoutPanelWF.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelWF.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelWF.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelWF.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanelWF.Size = new System.Drawing.Size(1019, 75);
            this.tableLayoutPanelWF.TabIndex = 39;
            // 
            // chkRestoreSetup
            // 
            this.chkRestoreSetup.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkRestoreSetup.AutoSize = true;
            this.chkRestoreSetup.Enabled = false;
            this.chkRestoreSetup.Location = new System.Drawing.Point(31, 29);
            this.chkRestoreSetup.Margin = new System.Windows.Forms.Padding(4);
            this.chkRestoreSetup.Name = "chkRestoreSetup";
            this.chkRestoreSetup.Size = new System.Drawing.Size(93, 17);
            this.chkRestoreSetup.TabIndex = 39;
            this.chkRestoreSetup.Text = "Setup settings";
            this.chkRestoreSetup.UseVisualStyleBackColor = true;
            this.chkRestoreSetup.Visible = false;
            // 
            // chkRestoreWireFeeder
            // 
            this.chkRestoreWireFeeder.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkRestoreWireFeeder.AutoSize = true;
            this.chkRestoreWireFeeder.Checked = true;
            this.chkRestoreWireFeeder.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tableLayoutPanelWF.SetColumnSpan(this.chkRestoreWireFeeder, 2);
            this.chkRestoreWireFeeder.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkRestoreWireFeeder.Location = new System.Drawing.Point(4, 4);
            this.chkRestoreWireFeeder.Margin = new System.Windows.Forms.Padding(4);
            this.chkRestoreWireFeeder.Name = "chkRestoreWireFeeder";
            this.chkRestoreWireFeeder.Size = new System.Drawing.Size(123, 17);
            this.chkRestoreWireFeeder.TabIndex = 37;
            this.chkRestoreWireFeeder.Text = "Wire Feeder settings";
            this.chkRestoreWireFeeder.UseVisualStyleBackColor = true;
            this.chkRestoreWireFeeder.CheckedChanged += new System.EventHandler(this.chkRestore_CheckedChanged);
            // 
            // chkRestorePushPull
            // 
            this.chkRestorePushPull.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkRestorePushPull.AutoSize = true;
            this.chkRestorePushPull.Location = new System.Drawing.Point(31, 54);
            this.chkRestorePushPull.Margin = new System.Windows.Forms.Padding(4);
            this.chkRestorePushPull.Name = "chkRestorePushPull";
            this.chkRestorePushPull.Size = new System.Drawing.Size(109, 17);
            this.chkRestorePushPull.TabIndex = 38;
            this.chkRestorePushPull.Text = "Push/Pull options";
            this.chkRestorePushPull.UseVisualStyleBackColor = true;
            // 
            // weldScoreTabPage
            // 
            this.weldScoreTabPage.AutoScroll = true;
            this.weldScoreTabPage.Controls.Add(this.tableLayoutPanelWS);
            this.weldScoreTabPage.Location = new System.Drawing.Point(4, 22);
            this.weldScoreTabPage.Margin = new System.Windows.Forms.Padding(4);
            this.weldScoreTabPage.Name = "weldScoreTabPage";
            this.weldScoreTabPage.Padding = new System.Windows.Forms.Padding(4);
            this.weldScoreTabPage.Size = new System.Drawing.Size(1019, 184);
            this.weldScoreTabPage.TabIndex = 2;
            this.weldScoreTabPage.Text = "WeldScore";
            this.weldScoreTabPage.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanelWS
            // 
            this.tableLayoutPanelWS.AutoSize = true;
            this.tableLayoutPanelWS.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelWS.ColumnCount = 1;
            this.tableLayoutPanelWS.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelWS.Controls.Add(this.chkRestoreWeldScore, 0, 0);
            this.tableLayoutPanelWS.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanelWS.Location = new System.Drawing.Point(4, 4);
            this.tableLayoutPanelWS.Margin = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanelWS.Name = "tableLayoutPanelWS";
            this.tableLayoutPanelWS.RowCount = 1;
            this.tableLayoutPanelWS.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelWS.Size = new System.Drawing.Size(1011, 25);
            this.tableLayoutPanelWS.TabIndex = 10;
            // 
            // chkRestoreWeldScore
            // 
            this.chkRestoreWeldScore.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkRestoreWeldScore.AutoSize = true;
            this.chkRestoreWeldScore.Checked = true;
            this.chkRestoreWeldScore.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkRestoreWeldScore.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkRestoreWeldScore.Location = new System.Drawing.Point(4, 4);
            this.chkRestoreWeldScore.Margin = new System.Windows.Forms.Padding(4);
            this.chkRestoreWeldScore.Name = "chkRestoreWeldScore";
            this.chkRestoreWeldScore.Size = new System.Drawing.Size(143, 17);
            this.chkRestoreWeldScore.TabIndex = 9;
            this.chkRestoreWeldScore.Text = "WeldScore™ parameters";
            this.chkRestoreWeldScore.UseVisualStyleBackColor = true;
            // 
            // saasTabPage
            // 
            this.saasTabPage.Controls.Add(this.tableLayoutPanelSaaS);
            this.saasTabPage.Location = new System.Drawing.Point(4, 22);
            this.saasTabPage.Margin = new System.Windows.Forms.Padding(4);
            this.saasTabPage.Name = "saasTabPage";
            this.saasTabPage.Padding = new System.Windows.Forms.Padding(4);
            this.saasTabPage.Size = new System.Drawing.Size(1019, 184);
            this.saasTabPage.TabIndex = 9;
            this.saasTabPage.Text = "CheckPoint";
            this.saasTabPage.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanelSaaS
            // 
            this.tableLayoutPanelSaaS.AutoSize = true;
            this.tableLayoutPanelSaaS.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelSaaS.ColumnCount = 2;
            this.tableLayoutPanelSaaS.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanelSaaS.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelSaaS.Controls.Add(this.chkRestorePM_MN, 1, 1);
            this.tableLayoutPanelSaaS.Controls.Add(this.cbRestoreSaaS, 0, 0);
            this.tableLayoutPanelSaaS.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanelSaaS.Location = new System.Drawing.Point(4, 4);
            this.tableLayoutPanelSaaS.Margin = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanelSaaS.Name = "tableLayoutPanelSaaS";
            this.tableLayoutPanelSaaS.RowCount = 2;
            this.tableLayoutPanelSaaS.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelSaaS.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelSaaS.Size = new System.Drawing.Size(1011, 50);
            this.tableLayoutPanelSaaS.TabIndex = 6;
            // 
            // chkRestorePM_MN
            // 
            this.chkRestorePM_MN.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkRestorePM_MN.AutoSize = true;
            this.chkRestorePM_MN.Location = new System.Drawing.Point(31, 29);
            this.chkRestorePM_MN.Margin = new System.Windows.Forms.Padding(4);
            this.chkRestorePM_MN.Name = "chkRestorePM_MN";
            this.chkRestorePM_MN.Size = new System.Drawing.Size(120, 17);
            this.chkRestorePM_MN.TabIndex = 16;
            this.chkRestorePM_MN.Text = "Power source name";
            this.chkRestorePM_MN.UseVisualStyleBackColor = true;
            // 
            // cbRestoreSaaS
            // 
            this.cbRestoreSaaS.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cbRestoreSaaS.AutoSize = true;
            this.tableLayoutPanelSaaS.SetColumnSpan(this.cbRestoreSaaS, 2);
            this.cbRestoreSaaS.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cbRestoreSaaS.Location = new System.Drawing.Point(4, 4);
            this.cbRestoreSaaS.Margin = new System.Windows.Forms.Padding(4);
            this.cbRestoreSaaS.Name = "cbRestoreSaaS";
            this.cbRestoreSaaS.Size = new System.Drawing.Size(120, 17);
            this.cbRestoreSaaS.TabIndex = 5;
            this.cbRestoreSaaS.Text = "CheckPoint settings";
            this.cbRestoreSaaS.UseVisualStyleBackColor = true;
            this.cbRestoreSaaS.CheckedChanged += new System.EventHandler(this.chkRestore_CheckedChanged);
            // 
            // anybusTabPage
            // 
            this.anybusTabPage.AutoScroll = true;
            this.anybusTabPage.Controls.Add(this.tableLayoutPanelanybusTabPage);
            this.anybusTabPage.ForeColor = System.Drawing.SystemColors.ControlText;
            this.anybusTabPage.Location = new System.Drawing.Point(4, 22);
            this.anybusTabPage.Margin = new System.Windows.Forms.Padding(4);
            this.anybusTabPage.Name = "anybusTabPage";
            this.anybusTabPage.Size = new System.Drawing.Size(1019, 184);
            this.anybusTabPage.TabIndex = 10;
            this.anybusTabPage.Text = "Anybus";
            this.anybusTabPage.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanelanybusTabPage
            // 
            this.tableLayoutPanelanybusTabPage.AutoSize = true;
            this.tableLayoutPanelanybusTabPage.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelanybusTabPage.ColumnCount = 2;
            this.tableLayoutPanelanybusTabPage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanelanybusTabPage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelanybusTabPage.Controls.Add(this.chkRestoreAnybusSettings, 0, 0);
            this.tableLayoutPanelanybusTabPage.Controls.Add(this.chkRestoreAnybusSettingsGeneral, 1, 1);
            this.tableLayoutPanelanybusTabPage.Controls.Add(this.chkRestoreAnybusSettingsBusSpecific, 1, 2);
            this.tableLayoutPanelanybusTabPage.Controls.Add(this.chkRestoreGroupsJobs, 0, 3);
            this.tableLayoutPanelanybusTabPage.Controls.Add(this.chkRestoreAnybusGroups, 1, 4);
            this.tableLayoutPanelanybusTabPage.Controls.Add(this.chkRestoreAnybusJobs, 1, 5);
            this.tableLayoutPanelanybusTabPage.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanelanybusTabPage.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelanybusTabPage.Margin = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanelanybusTabPage.Name = "tableLayoutPanelanybusTabPage";
            this.tableLayoutPanelanybusTabPage.RowCount = 5;
            this.tableLayoutPanelanybusTabPage.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelanybusTabPage.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelanybusTabPage.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelanybusTabPage.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelanybusTabPage.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelanybusTabPage.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelanybusTabPage.Size = new System.Drawing.Size(1019, 150);
            this.tableLayoutPanelanybusTabPage.TabIndex = 36;
            // 
            // chkRestoreAnybusSettings
            // 
            this.chkRestoreAnybusSettings.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkRestoreAnybusSettings.AutoSize = true;
            this.chkRestoreAnybusSettings.Checked = true;
            this.chkRestoreAnybusSettings.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tableLayoutPanelanybusTabPage.SetColumnSpan(this.chkRestoreAnybusSettings, 2);
            this.chkRestoreAnybusSettings.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkRestoreAnybusSettings.Location = new System.Drawing.Point(4, 4);
            this.chkRestoreAnybusSettings.Margin = new System.Windows.Forms.Padding(4);
            this.chkRestoreAnybusSettings.Name = "chkRestoreAnybusSettings";
            this.chkRestoreAnybusSettings.Size = new System.Drawing.Size(100, 17);
            this.chkRestoreAnybusSettings.TabIndex = 35;
            this.chkRestoreAnybusSettings.Text = "Anybus settings";
            this.chkRestoreAnybusSettings.UseVisualStyleBackColor = true;
            // 
            // chkRestoreAnybusSettingsGeneral
            // 
            this.chkRestoreAnybusSettingsGeneral.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkRestoreAnybusSettingsGeneral.AutoSize = true;
            this.chkRestoreAnybusSettingsGeneral.Checked = true;
            this.chkRestoreAnybusSettingsGeneral.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkRestoreAnybusSettingsGeneral.Enabled = false;
            this.chkRestoreAnybusSettingsGeneral.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkRestoreAnybusSettingsGeneral.Location = new System.Drawing.Point(31, 29);
            this.chkRestoreAnybusSettingsGeneral.Margin = new System.Windows.Forms.Padding(4);
            this.chkRestoreAnybusSettingsGeneral.Name = "chkRestoreAnybusSettingsGeneral";
            this.chkRestoreAnybusSettingsGeneral.Size = new System.Drawing.Size(102, 17);
            this.chkRestoreAnybusSettingsGeneral.TabIndex = 37;
            this.chkRestoreAnybusSettingsGeneral.Text = "General settings";
            this.chkRestoreAnybusSettingsGeneral.UseVisualStyleBackColor = true;
            this.chkRestoreAnybusSettingsGeneral.Visible = false;
            // 
            // chkRestoreAnybusSettingsBusSpecific
            // 
            this.chkRestoreAnybusSettingsBusSpecific.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkRestoreAnybusSettingsBusSpecific.AutoSize = true;
            this.chkRestoreAnybusSettingsBusSpecific.Checked = true;
            this.chkRestoreAnybusSettingsBusSpecific.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkRestoreAnybusSettingsBusSpecific.Enabled = false;
            this.chkRestoreAnybusSettingsBusSpecific.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkRestoreAnybusSettingsBusSpecific.Location = new System.Drawing.Point(31, 54);
            this.chkRestoreAnybusSettingsBusSpecific.Margin = new System.Windows.Forms.Padding(4);
            this.chkRestoreAnybusSettingsBusSpecific.Name = "chkRestoreAnybusSettingsBusSpecific";
            this.chkRestoreAnybusSettingsBusSpecific.Size = new System.Drawing.Size(122, 17);
            this.chkRestoreAnybusSettingsBusSpecific.TabIndex = 38;
            this.chkRestoreAnybusSettingsBusSpecific.Text = "Bus specific settings";
            this.chkRestoreAnybusSettingsBusSpecific.UseVisualStyleBackColor = true;
            this.chkRestoreAnybusSettingsBusSpecific.Visible = false;
            // 
            // chkRestoreGroupsJobs
            // 
            this.chkRestoreGroupsJobs.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkRestoreGroupsJobs.AutoSize = true;
            this.tableLayoutPanelanybusTabPage.SetColumnSpan(this.chkRestoreGroupsJobs, 2);
            this.chkRestoreGroupsJobs.Enabled = false;
            this.chkRestoreGroupsJobs.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkRestoreGroupsJobs.Location = new System.Drawing.Point(4, 79);
            this.chkRestoreGroupsJobs.Margin = new System.Windows.Forms.Padding(4);
            this.chkRestoreGroupsJobs.Name = "chkRestoreGroupsJobs";
            this.chkRestoreGroupsJobs.Size = new System.Drawing.Size(125, 17);
            this.chkRestoreGroupsJobs.TabIndex = 36;
            this.chkRestoreGroupsJobs.Text = "Group and Job setup";
            this.chkRestoreGroupsJobs.UseVisualStyleBackColor = true;
            // 
            // chkRestoreAnybusGroups
            // 
            this.chkRestoreAnybusGroups.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkRestoreAnybusGroups.AutoSize = true;
            this.chkRestoreAnybusGroups.Enabled = false;
            this.chkRestoreAnybusGroups.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkRestoreAnybusGroups.Location = new System.Drawing.Point(31, 104);
            this.chkRestoreAnybusGroups.Margin = new System.Windows.Forms.Padding(4);
            this.chkRestoreAnybusGroups.Name = "chkRestoreAnybusGroups";
            this.chkRestoreAnybusGroups.Size = new System.Drawing.Size(84, 17);
            this.chkRestoreAnybusGroups.TabIndex = 35;
            this.chkRestoreAnybusGroups.Text = "Group setup";
            this.chkRestoreAnybusGroups.UseVisualStyleBackColor = true;
            this.chkRestoreAnybusGroups.Visible = false;
            // 
            // chkRestoreAnybusJobs
            // 
            this.chkRestoreAnybusJobs.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkRestoreAnybusJobs.AutoSize = true;
            this.chkRestoreAnybusJobs.Enabled = false;
            this.chkRestoreAnybusJobs.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkRestoreAnybusJobs.Location = new System.Drawing.Point(31, 129);
            this.chkRestoreAnybusJobs.Margin = new System.Windows.Forms.Padding(4);
            this.chkRestoreAnybusJobs.Name = "chkRestoreAnybusJobs";
            this.chkRestoreAnybusJobs.Size = new System.Drawing.Size(72, 17);
            this.chkRestoreAnybusJobs.TabIndex = 35;
            this.chkRestoreAnybusJobs.Text = "Job setup";
            this.chkRestoreAnybusJobs.UseVisualStyleBackColor = true;
            this.chkRestoreAnybusJobs.Visible = false;
            // 
            // wifiTabPage
            // 
            this.wifiTabPage.Controls.Add(this.tableLayoutPanel3);
            this.wifiTabPage.Location = new System.Drawing.Point(4, 22);
            this.wifiTabPage.Margin = new System.Windows.Forms.Padding(4);
            this.wifiTabPage.Name = "wifiTabPage";
            this.wifiTabPage.Size = new System.Drawing.Size(1019, 184);
            this.wifiTabPage.TabIndex = 11;
            this.wifiTabPage.Text = "Wifi";
            this.wifiTabPage.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.Controls.Add(this.chkRestoreWifiMQTT, 1, 4);
            this.tableLayoutPanel3.Controls.Add(this.chkRestoreWifiConfigSettings, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.chkRestoreWifiStaticSettings, 1, 2);
            this.tableLayoutPanel3.Controls.Add(this.chkRestoreWifiMainConnectSettings, 1, 3);
            this.tableLayoutPanel3.Controls.Add(this.chkRestoreWifiSettings, 0, 0);
            this.tableLayoutPanel3.Location = new System.Drawing.Point(5, 0);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 5;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(1004, 125);
            this.tableLayoutPanel3.TabIndex = 0;
            // 
            // chkRestoreWifiMQTT
            // 
            this.chkRestoreWifiMQTT.AutoSize = true;
            this.chkRestoreWifiMQTT.Location = new System.Drawing.Point(31, 104);
            this.chkRestoreWifiMQTT.Margin = new System.Windows.Forms.Padding(4);
            this.chkRestoreWifiMQTT.Name = "chkRestoreWifiMQTT";
            this.chkRestoreWifiMQTT.Size = new System.Drawing.Size(98, 17);
            this.chkRestoreWifiMQTT.TabIndex = 4;
            this.chkRestoreWifiMQTT.Text = "MQTT Settings";
            this.chkRestoreWifiMQTT.UseVisualStyleBackColor = true;
            // 
            // chkRestoreWifiConfigSettings
            // 
            this.chkRestoreWifiConfigSettings.AutoSize = true;
            this.chkRestoreWifiConfigSettings.Checked = true;
            this.chkRestoreWifiConfigSettings.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkRestoreWifiConfigSettings.Location = new System.Drawing.Point(31, 29);
            this.chkRestoreWifiConfigSettings.Margin = new System.Windows.Forms.Padding(4);
            this.chkRestoreWifiConfigSettings.Name = "chkRestoreWifiConfigSettings";
            this.chkRestoreWifiConfigSettings.Size = new System.Drawing.Size(129, 17);
            this.chkRestoreWifiConfigSettings.TabIndex = 0;
            this.chkRestoreWifiConfigSettings.Text = "Configuration Settings";
            this.chkRestoreWifiConfigSettings.UseVisualStyleBackColor = true;
            // 
            // chkRestoreWifiStaticSettings
            // 
            this.chkRestoreWifiStaticSettings.AutoSize = true;
            this.chkRestoreWifiStaticSettings.Location = new System.Drawing.Point(31, 54);
            this.chkRestoreWifiStaticSettings.Margin = new System.Windows.Forms.Padding(4);
            this.chkRestoreWifiStaticSettings.Name = "chkRestoreWifiStaticSettings";
            this.chkRestoreWifiStaticSettings.Size = new System.Drawing.Size(94, 17);
            this.chkRestoreWifiStaticSettings.TabIndex = 1;
            this.chkRestoreWifiStaticSettings.Text = "Static Settings";
            this.chkRestoreWifiStaticSettings.UseVisualStyleBackColor = true;
            // 
            // chkRestoreWifiMainConnectSettings
            // 
            this.chkRestoreWifiMainConnectSettings.AutoSize = true;
            this.chkRestoreWifiMainConnectSettings.Location = new System.Drawing.Point(31, 79);
            this.chkRestoreWifiMainConnectSettings.Margin = new System.Windows.Forms.Padding(4);
            this.chkRestoreWifiMainConnectSettings.Name = "chkRestoreWifiMainConnectSettings";
            this.chkRestoreWifiMainConnectSettings.Size = new System.Drawing.Size(152, 17);
            this.chkRestoreWifiMainConnectSettings.TabIndex = 2;
            this.chkRestoreWifiMainConnectSettings.Text = "Direct Connection Settings";
            this.chkRestoreWifiMainConnectSettings.UseVisualStyleBackColor = true;
            // 
            // chkRestoreWifiSettings
            // 
            this.chkRestoreWifiSettings.AutoSize = true;
            this.chkRestoreWifiSettings.Checked = true;
            this.chkRestoreWifiSettings.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tableLayoutPanel3.SetColumnSpan(this.chkRestoreWifiSettings, 2);
            this.chkRestoreWifiSettings.Location = new System.Drawing.Point(4, 4);
            this.chkRestoreWifiSettings.Margin = new System.Windows.Forms.Padding(4);
            this.chkRestoreWifiSettings.Name = "chkRestoreWifiSettings";
            this.chkRestoreWifiSettings.Size = new System.Drawing.Size(85, 17);
            this.chkRestoreWifiSettings.TabIndex = 3;
            this.chkRestoreWifiSettings.Text = "Wifi Settings";
            this.chkRestoreWifiSettings.UseVisualStyleBackColor = true;
            this.chkRestoreWifiSettings.CheckedChanged += new System.EventHandler(this.chkRestore_CheckedChanged);
            // 
            // waterCoolerTabPage
            // 
            this.waterCoolerTabPage.Controls.Add(this.chkBoxWaterCooler);
            this.waterCoolerTabPage.Location = new System.Drawing.Point(4, 22);
            this.waterCoolerTabPage.Margin = new System.Windows.Forms.Padding(4);
            this.waterCoolerTabPage.Name = "waterCoolerTabPage";
            this.waterCoolerTabPage.Padding = new System.Windows.Forms.Padding(4);
            this.waterCoolerTabPage.Size = new System.Drawing.Size(1019, 184);
            this.waterCoolerTabPage.TabIndex = 12;
            this.waterCoolerTabPage.Text = "Water Cooler";
            this.waterCoolerTabPage.UseVisualStyleBackColor = true;
            // 
            // chkBoxWaterCooler
            // 
            this.chkBoxWaterCooler.AutoSize = true;
            this.chkBoxWaterCooler.Checked = true;
            this.chkBoxWaterCooler.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBoxWaterCooler.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkBoxWaterCooler.Location = new System.Drawing.Point(4, 4);
            this.chkBoxWaterCooler.Margin = new System.Windows.Forms.Padding(4);
            this.chkBoxWaterCooler.Name = "chkBoxWaterCooler";
            this.chkBoxWaterCooler.Size = new System.Drawing.Size(1011, 17);
            this.chkBoxWaterCooler.TabIndex = 0;
            this.chkBoxWaterCooler.Text = "Water Cooler Settings";
            this.chkBoxWaterCooler.UseVisualStyleBackColor = true;
            // 
            // weldModeSettingsTabPage
            // 
            this.weldModeSettingsTabPage.Controls.Add(this.tableLayoutPanel4);
            this.weldModeSettingsTabPage.Location = new System.Drawing.Point(4, 22);
            this.weldModeSettingsTabPage.Margin = new System.Windows.Forms.Padding(4);
            this.weldModeSettingsTabPage.Name = "weldModeSettingsTabPage";
            this.weldModeSettingsTabPage.Padding = new System.Windows.Forms.Padding(4);
            this.weldModeSettingsTabPage.Size = new System.Drawing.Size(1019, 184);
            this.weldModeSettingsTabPage.TabIndex = 13;
            this.weldModeSettingsTabPage.Text = "Weld Mode";
            this.weldModeSettingsTabPage.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 1;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Controls.Add(this.chkRestoreFavorites, 0, 0);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(4, 4);
            this.tableLayoutPanel4.Margin = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 2;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(1011, 176);
            this.tableLayoutPanel4.TabIndex = 0;
            // 
            // chkRestoreFavorites
            // 
            this.chkRestoreFavorites.AutoSize = true;
            this.chkRestoreFavorites.Location = new System.Drawing.Point(4, 4);
            this.chkRestoreFavorites.Margin = new System.Windows.Forms.Padding(4);
            this.chkRestoreFavorites.Name = "chkRestoreFavorites";
            this.chkRestoreFavorites.Size = new System.Drawing.Size(127, 17);
            this.chkRestoreFavorites.TabIndex = 0;
            this.chkRestoreFavorites.Text = "Weld Mode Favorites";
            this.chkRestoreFavorites.UseVisualStyleBackColor = true;
            // 
            // jobModeInterfaceTabPage
            // 
            this.jobModeInterfaceTabPage.Controls.Add(this.tableLayoutPanelJobModeInterface);
            this.jobModeInterfaceTabPage.Location = new System.Drawing.Point(4, 22);
            this.jobModeInterfaceTabPage.Name = "jobModeInterfaceTabPage";
            this.jobModeInterfaceTabPage.Size = new System.Drawing.Size(1019, 184);
            this.jobModeInterfaceTabPage.TabIndex = 14;
            this.jobModeInterfaceTabPage.Text = "Automation Interface";
            this.jobModeInterfaceTabPage.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanelJobModeInterface
            // 
            this.tableLayoutPanelJobModeInterface.AutoSize = true;
            this.tableLayoutPanelJobModeInterface.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelJobModeInterface.ColumnCount = 2;
            this.tableLayoutPanelJobModeInterface.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanelJobModeInterface.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelJobModeInterface.Controls.Add(this.chkRestoreJobMemories, 0, 0);
            this.tableLayoutPanelJobModeInterface.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanelJobModeInterface.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelJobModeInterface.Margin = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanelJobModeInterface.Name = "tableLayoutPanelJobModeInterface";
            this.tableLayoutPanelJobModeInterface.RowCount = 2;
            this.tableLayoutPanelJobModeInterface.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelJobModeInterface.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelJobModeInterface.Size = new System.Drawing.Size(1019, 25);
            this.tableLayoutPanelJobModeInterface.TabIndex = 37;
            // 
            // chkRestoreJobMemories
            // 
            this.chkRestoreJobMemories.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkRestoreJobMemories.AutoSize = true;
            this.chkRestoreJobMemories.Checked = true;
            this.chkRestoreJobMemories.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tableLayoutPanelJobModeInterface.SetColumnSpan(this.chkRestoreJobMemories, 2);
            this.chkRestoreJobMemories.Location = new System.Drawing.Point(4, 4);
            this.chkRestoreJobMemories.Margin = new System.Windows.Forms.Padding(4);
            this.chkRestoreJobMemories.Name = "chkRestoreJobMemories";
            this.chkRestoreJobMemories.Size = new System.Drawing.Size(91, 17);
            this.chkRestoreJobMemories.TabIndex = 34;
            this.chkRestoreJobMemories.Text = "Job Memories";
            this.chkRestoreJobMemories.UseVisualStyleBackColor = true;
            // 
            // progressBarRestore
            // 
            this.tableLayoutPanelRestore.SetColumnSpan(this.progressBarRestore, 3);
            this.progressBarRestore.Dock = System.Windows.Forms.DockStyle.Top;
            this.progressBarRestore.Location = new System.Drawing.Point(4, 290);
            this.progressBarRestore.Margin = new System.Windows.Forms.Padding(4);
            this.progressBarRestore.Name = "progressBarRestore";
            this.progressBarRestore.Size = new System.Drawing.Size(1035, 28);
            this.progressBarRestore.TabIndex = 31;
            // 
            // btnRestore
            // 
            this.btnRestore.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnRestore.AutoSize = true;
            this.btnRestore.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnRestore.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRestore.Image = ((System.Drawing.Image)(resources.GetObject("btnRestore.Image")));
            this.btnRestore.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnRestore.Location = new System.Drawing.Point(4, 326);
            this.btnRestore.Margin = new System.Windows.Forms.Padding(4);
            this.btnRestore.Name = "btnRestore";
            this.btnRestore.Padding = new System.Windows.Forms.Padding(4);
            this.btnRestore.Size = new System.Drawing.Size(94, 38);
            this.btnRestore.TabIndex = 6;
            this.btnRestore.Text = "Restore";
            this.btnRestore.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnRestore.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnRestore.UseVisualStyleBackColor = true;
            this.btnRestore.Click += new System.EventHandler(this.btnRestore_Click);
            // 
            // btnViewContents
            // 
            this.btnViewContents.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnViewContents.AutoSize = true;
            this.btnViewContents.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnViewContents.Enabled = false;
            this.btnViewContents.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnViewContents.Location = new System.Drawing.Point(106, 333);
            this.btnViewContents.Margin = new System.Windows.Forms.Padding(4);
            this.btnViewContents.Name = "btnViewContents";
            this.btnViewContents.Size = new System.Drawing.Size(113, 23);
            this.btnViewContents.TabIndex = 7;
            this.btnViewContents.Text = "View file contents...";
            this.btnViewContents.UseVisualStyleBackColor = true;
            this.btnViewContents.Visible = false;
            this.btnViewContents.Click += new System.EventHandler(this.btnViewContents_Click);
            // 
            // lblRestoreInfo
            // 
            this.lblRestoreInfo.AutoEllipsis = true;
            this.lblRestoreInfo.AutoSize = true;
            this.tableLayoutPanelRestore.SetColumnSpan(this.lblRestoreInfo, 3);
            this.lblRestoreInfo.Location = new System.Drawing.Point(4, 372);
            this.lblRestoreInfo.Margin = new System.Windows.Forms.Padding(4);
            this.lblRestoreInfo.Name = "lblRestoreInfo";
            this.lblRestoreInfo.Size = new System.Drawing.Size(1030, 26);
            this.lblRestoreInfo.TabIndex = 5;
            this.lblRestoreInfo.Text = resources.GetString("lblRestoreInfo.Text");
            this.lblRestoreInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // BackupRestoreForm
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1067, 677);
            this.Controls.Add(this.tableLayoutPanelMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "BackupRestoreForm";
            this.ShowInTaskbar = false;
            this.Text = "BackupRestoreForm";
            this.Load += new System.EventHandler(this.BackupRestoreForm_Load);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.BackupRestoreForm_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.BackupRestoreForm_DragEnter);
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabBackup.ResumeLayout(false);
            this.tabBackup.PerformLayout();
            this.tableLayoutPanelBackup.ResumeLayout(false);
            this.tableLayoutPanelBackup.PerformLayout();
            this.gbBackupItems.ResumeLayout(false);
            this.itemsToBackupTabControl.ResumeLayout(false);
            this.bkupNetworkTab.ResumeLayout(false);
            this.bkupNetworkTab.PerformLayout();
            this.tableLayoutPanelNetwork.ResumeLayout(false);
            this.tableLayoutPanelNetwork.PerformLayout();
            this.bkupUITab.ResumeLayout(false);
            this.bkupUITab.PerformLayout();
            this.tableLayoutPanelUserInterface.ResumeLayout(false);
            this.tableLayoutPanelUserInterface.PerformLayout();
            this.bkupCableTab.ResumeLayout(false);
            this.bkupCableTab.PerformLayout();
            this.tableLayoutPanelCableSettings.ResumeLayout(false);
            this.tableLayoutPanelCableSettings.PerformLayout();
            this.bkupMiscTab.ResumeLayout(false);
            this.bkupMiscTab.PerformLayout();
            this.tableLayoutPanelMisc.ResumeLayout(false);
            this.tableLayoutPanelMisc.PerformLayout();
            this.bkupDeviceNetTab.ResumeLayout(false);
            this.bkupDeviceNetTab.PerformLayout();
            this.tableLayoutPanelDeviceNet.ResumeLayout(false);
            this.tableLayoutPanelDeviceNet.PerformLayout();
            this.bkupProdMonTab.ResumeLayout(false);
            this.bkupProdMonTab.PerformLayout();
            this.tableLayoutPanelProdMon.ResumeLayout(false);
            this.tableLayoutPanelProdMon.PerformLayout();
            this.bkupWireFeederTab.ResumeLayout(false);
            this.bkupWireFeederTab.PerformLayout();
            this.tableLayoutPanelWireFeeder.ResumeLayout(false);
            this.tableLayoutPanelWireFeeder.PerformLayout();
            this.bkupWeldScoreTab.ResumeLayout(false);
            this.bkupWeldScoreTab.PerformLayout();
            this.tableLayoutPanelWeldScore.ResumeLayout(false);
            this.tableLayoutPanelWeldScore.PerformLayout();
            this.bkupCheckPointTab.ResumeLayout(false);
            this.bkupCheckPointTab.PerformLayout();
            this.tableLayoutPanelSaaSSettings.ResumeLayout(false);
            this.tableLayoutPanelSaaSSettings.PerformLayout();
            this.bkupAnybusTab.ResumeLayout(false);
            this.bkupAnybusTab.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.bkupWiFiTab.ResumeLayout(false);
            this.bkupWiFiTab.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.bkupWaterCoolerTab.ResumeLayout(false);
            this.bkupWaterCoolerTab.PerformLayout();
            this.bkupWeldModeSettingsTabPage.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            this.bkupJobModeInterfaceTab.ResumeLayout(false);
            this.bkupJobModeInterfaceTab.PerformLayout();
            this.tabRestore.ResumeLayout(false);
            this.tabRestore.PerformLayout();
            this.tableLayoutPanelRestore.ResumeLayout(false);
            this.tableLayoutPanelRestore.PerformLayout();
            this.tableLayoutPanelFileToRestore.ResumeLayout(false);
            this.tableLayoutPanelFileToRestore.PerformLayout();
            this.gbRestoreItems.ResumeLayout(false);
            this.itemsToRestoreTabControl.ResumeLayout(false);
            this.networkTabPage.ResumeLayout(false);
            this.networkTabPage.PerformLayout();
            this.tableLayoutPanelNetworkSettings.ResumeLayout(false);
            this.tableLayoutPanelNetworkSettings.PerformLayout();
            this.userInterfaceTabPage.ResumeLayout(false);
            this.userInterfaceTabPage.PerformLayout();
            this.tableLayoutPanelUI.ResumeLayout(false);
            this.tableLayoutPanelUI.PerformLayout();
            this.cableSettingsTabPage.ResumeLayout(false);
            this.cableSettingsTabPage.PerformLayout();
            this.tableLayoutPanelCable.ResumeLayout(false);
            this.tableLayoutPanelCable.PerformLayout();
            this.miscTabPage.ResumeLayout(false);
            this.miscTabPage.PerformLayout();
            this.tableLayoutPanelMsc.ResumeLayout(false);
            this.tableLayoutPanelMsc.PerformLayout();
            this.deviceNetTabPage.ResumeLayout(false);
            this.deviceNetTabPage.PerformLayout();
            this.tableLayoutPanelDevice.ResumeLayout(false);
            this.tableLayoutPanelDevice.PerformLayout();
            this.prodMonTabPage.ResumeLayout(false);
            this.prodMonTabPage.PerformLayout();
            this.tableLayoutPanelPM.ResumeLayout(false);
            this.tableLayoutPanelPM.PerformLayout();
            this.wireFeederTabPage.ResumeLayout(false);
            this.wireFeederTabPage.PerformLayout();
            this.tableLayoutPanelWF.ResumeLayout(false);
            this.tableLayoutPanelWF.PerformLayout();
            this.weldScoreTabPage.ResumeLayout(false);
            this.weldScoreTabPage.PerformLayout();
            this.tableLayoutPanelWS.ResumeLayout(false);
            this.tableLayoutPanelWS.PerformLayout();
            this.saasTabPage.ResumeLayout(false);
            this.saasTabPage.PerformLayout();
            this.tableLayoutPanelSaaS.ResumeLayout(false);
            this.tableLayoutPanelSaaS.PerformLayout();
            this.anybusTabPage.ResumeLayout(false);
            this.anybusTabPage.PerformLayout();
            this.tableLayoutPanelanybusTabPage.ResumeLayout(false);
            this.tableLayoutPanelanybusTabPage.PerformLayout();
            this.wifiTabPage.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.waterCoolerTabPage.ResumeLayout(false);
            this.waterCoolerTabPage.PerformLayout();
            this.weldModeSettingsTabPage.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.jobModeInterfaceTabPage.ResumeLayout(false);
            this.jobModeInterfaceTabPage.PerformLayout();
            this.tableLayoutPanelJobModeInterface.ResumeLayout(false);
            this.tableLayoutPanelJobModeInterface.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
