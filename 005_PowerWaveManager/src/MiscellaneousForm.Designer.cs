namespace PowerWaveManager
{
    public partial class MiscellaneousForm : PowerWaveManagerForm
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MiscellaneousForm));
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelSelectModule = new System.Windows.Forms.TableLayoutPanel();
            this.lblModuleSelect = new System.Windows.Forms.Label();
            this.comboModuleSelect = new System.Windows.Forms.ComboBox();
            this.lblModule = new System.Windows.Forms.Label();
            this.txtModule = new System.Windows.Forms.Label();
            this.btnBlinkLight = new System.Windows.Forms.Button();
            this.tableLayoutPanelControl1 = new System.Windows.Forms.TableLayoutPanel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabSettings = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel_tabSettings = new System.Windows.Forms.TableLayoutPanel();
            this.gbWeldController = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelWeldControlOptions = new System.Windows.Forms.TableLayoutPanel();
            this.cbEnableAutoDriveRollSelection = new System.Windows.Forms.CheckBox();
            this.hlpForEnableAutoDriveRollSelection = new System.Windows.Forms.PictureBox();
            this.chkRetractStartRamping = new System.Windows.Forms.CheckBox();
            this.hlpRetractStartRamping = new System.Windows.Forms.PictureBox();
            this.hlpTrimInVolts = new System.Windows.Forms.PictureBox();
            this.chkTrimVolts = new System.Windows.Forms.CheckBox();
            this.hlpWorkpointInAmps = new System.Windows.Forms.PictureBox();
            this.chkWorkpointAmps = new System.Windows.Forms.CheckBox();
            this.hlpSenseLeadLossAction = new System.Windows.Forms.PictureBox();
            this.hlpAmpCTWDSelection = new System.Windows.Forms.PictureBox();
            this.lblSenseLeadLossAction = new System.Windows.Forms.Label();
            this.cbSenseLeadLossAction = new System.Windows.Forms.ComboBox();
            this.lblAmpCTWDSelection = new System.Windows.Forms.Label();
            this.cbAmpCTWDSelection = new System.Windows.Forms.ComboBox();
            this.hlpWeldSetSelection = new System.Windows.Forms.PictureBox();
            this.lblWeldSetSelection = new System.Windows.Forms.Label();
            this.cbWeldSetSelection = new System.Windows.Forms.ComboBox();
            this.hlpAutoDrive = new System.Windows.Forms.PictureBox();
            this.hlpTouchRetractStarting = new System.Windows.Forms.PictureBox();
            this.chkAutoDriveEnable = new System.Windows.Forms.CheckBox();
            this.chkTouchRetractStarting = new System.Windows.Forms.CheckBox();
            this.hlpSystemTypeSelection = new System.Windows.Forms.PictureBox();
            this.lblSystemTypeSelection = new System.Windows.Forms.Label();
            this.cbSystemTypeSelection = new System.Windows.Forms.ComboBox();
            this.hlpForceSmartCooler = new System.Windows.Forms.PictureBox();
            this.chkFaultIfNoCooler = new System.Windows.Forms.CheckBox();
            this.button_weldSequencerLock = new System.Windows.Forms.Button();
            this.gbSleepHibernate = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelSleepHibernate = new System.Windows.Forms.TableLayoutPanel();
            this.hlpUISleepTimeout = new System.Windows.Forms.PictureBox();
            this.hlpHibernationTimeout = new System.Windows.Forms.PictureBox();
            this.lblUISleepTimeout = new System.Windows.Forms.Label();
            this.numUISleepTimeout = new System.Windows.Forms.NumericUpDown();
            this.chkHibernationEnable = new System.Windows.Forms.CheckBox();
            this.numHibernationTimeout = new System.Windows.Forms.NumericUpDown();
            this.lblUITimeoutUnits = new System.Windows.Forms.Label();
            this.lblHibernationTimeoutUnits = new System.Windows.Forms.Label();
            this.gbEcoDesign = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelECOTests = new System.Windows.Forms.TableLayoutPanel();
            this.gbIdleWattsTest = new System.Windows.Forms.GroupBox();
            this.buttonECOHibernate = new System.Windows.Forms.Button();
            this.gbEfficiencyTest = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelEfficiencyTest = new System.Windows.Forms.TableLayoutPanel();
            this.buttonECOTestOutput = new System.Windows.Forms.Button();
            this.imgWarnSmall = new System.Windows.Forms.PictureBox();
            this.ledOutput = new PowerWaveManager.CustomControls.LEDLight();
            this.updnECOWorkpoint = new System.Windows.Forms.NumericUpDown();
            this.lblWorkpoint = new System.Windows.Forms.Label();
            this.groupBoxSupervisoryOutputTimers = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelSupervisoryOutput = new System.Windows.Forms.TableLayoutPanel();
            this.labelArcStartTimerUnits = new System.Windows.Forms.Label();
            this.numArcStartTimeout = new System.Windows.Forms.NumericUpDown();
            this.checkBoxEnableArcStartTimer = new System.Windows.Forms.CheckBox();
            this.helpArcStartTimer = new System.Windows.Forms.PictureBox();
            this.checkBoxEnableTouchSenseTimer = new System.Windows.Forms.CheckBox();
            this.helpBurnbackTimer = new System.Windows.Forms.PictureBox();
            this.helpTouchSenseTimer = new System.Windows.Forms.PictureBox();
            this.numBurnbackTimeout = new System.Windows.Forms.NumericUpDown();
            this.checkBoxEnableBurnbackTimer = new System.Windows.Forms.CheckBox();
            this.numTouchSenseTimout = new System.Windows.Forms.NumericUpDown();
            this.labelBurnbackTimerUnits = new System.Windows.Forms.Label();
            this.labelTouchSenseTimerUnits = new System.Windows.Forms.Label();
            this.btnApply = new System.Windows.Forms.Button();
            this.tabTime = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel_tabTime = new System.Windows.Forms.TableLayoutPanel();
            this.gbMachineTime = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelWelderMachineTime = new System.Windows.Forms.TableLayoutPanel();
            this.lblCurrentTime = new System.Windows.Forms.Label();
            this.lblWelderTime = new System.Windows.Forms.Label();
            this.pbCloudHelp = new System.Windows.Forms.PictureBox();
            this.btnSyncTime = new System.Windows.Forms.Button();
            this.gbTimeSystem = new System.Windows.Forms.GroupBox();
            this.lblTimeFormat = new System.Windows.Forms.Label();
            this.rbUseUTCTime = new System.Windows.Forms.RadioButton();
            this.rbUseLocalTime = new System.Windows.Forms.RadioButton();
            this.gbArcTime = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelArcTime = new System.Windows.Forms.TableLayoutPanel();
            this.btnResetArcTime = new System.Windows.Forms.Button();
            this.lblArcTime = new System.Windows.Forms.Label();
            this.lblHMS = new System.Windows.Forms.Label();
            this.chkShowDays = new System.Windows.Forms.CheckBox();
            this.txtArcTime = new System.Windows.Forms.Label();
            this.groupBoxNTPTimeServer = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelNTPServer = new System.Windows.Forms.TableLayoutPanel();
            this.btnSetNTPName = new System.Windows.Forms.Button();
            this.labelDHCPHostname = new System.Windows.Forms.Label();
            this.txtNTPServer = new System.Windows.Forms.TextBox();
            this.tabCustomWeldSet = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel_tabCustomWeldSet = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel_FileToRestore = new System.Windows.Forms.TableLayoutPanel();
            this.hlpBrowseandReleaseNotes = new System.Windows.Forms.PictureBox();
            this.lblFileName = new System.Windows.Forms.Label();
            this.txtFileName = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.gbWeldSetFile = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel_gbWeldSetFile = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_WeldSetName = new System.Windows.Forms.Label();
            this.txtWeldSetName = new System.Windows.Forms.TextBox();
            this.lbl_WeldSetChecksum = new System.Windows.Forms.Label();
            this.txtWeldSetChecksum = new System.Windows.Forms.TextBox();
            this.pbProgress = new System.Windows.Forms.ProgressBar();
            this.lblProgress = new System.Windows.Forms.Label();
            this.gbWeldSetPowerSourceOperations = new System.Windows.Forms.GroupBox();
            this.TableLayoutPanel_WeldSetPowerSourceOperations = new System.Windows.Forms.TableLayoutPanel();
            this.hlpWeldSetRemove = new System.Windows.Forms.PictureBox();
            this.hlpWeldSetInstall = new System.Windows.Forms.PictureBox();
            this.hlpWeldSetBackup = new System.Windows.Forms.PictureBox();
            this.btnBackup = new System.Windows.Forms.Button();
            this.btnRestore = new System.Windows.Forms.Button();
            this.btnErase = new System.Windows.Forms.Button();
            this.lblCustomWelSetInfoInfo = new System.Windows.Forms.Label();
            this.tableLayoutPanelMain.SuspendLayout();
            this.tableLayoutPanelSelectModule.SuspendLayout();
            this.tableLayoutPanelControl1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabSettings.SuspendLayout();
            this.tableLayoutPanel_tabSettings.SuspendLayout();
            this.gbWeldController.SuspendLayout();
            this.tableLayoutPanelWeldControlOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hlpForEnableAutoDriveRollSelection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hlpRetractStartRamping)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hlpTrimInVolts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hlpWorkpointInAmps)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hlpSenseLeadLossAction)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hlpAmpCTWDSelection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hlpWeldSetSelection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hlpAutoDrive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hlpTouchRetractStarting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hlpSystemTypeSelection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hlpForceSmartCooler)).BeginInit();
            this.gbSleepHibernate.SuspendLayout();
            this.tableLayoutPanelSleepHibernate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hlpUISleepTimeout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hlpHibernationTimeout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUISleepTimeout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHibernationTimeout)).BeginInit();
            this.gbEcoDesign.SuspendLayout();
            this.tableLayoutPanelECOTests.SuspendLayout();
            this.gbIdleWattsTest.SuspendLayout();
            this.gbEfficiencyTest.SuspendLayout();
            this.tableLayoutPanelEfficiencyTest.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgWarnSmall)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.updnECOWorkpoint)).BeginInit();
            this.groupBoxSupervisoryOutputTimers.SuspendLayout();
            this.tableLayoutPanelSupervisoryOutput.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numArcStartTimeout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.helpArcStartTimer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.helpBurnbackTimer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.helpTouchSenseTimer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numBurnbackTimeout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTouchSenseTimout)).BeginInit();
            this.tabTime.SuspendLayout();
            this.tableLayoutPanel_tabTime.SuspendLayout();
            this.gbMachineTime.SuspendLayout();
            this.tableLayoutPanelWelderMachineTime.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbCloudHelp)).BeginInit();
            this.gbTimeSystem.SuspendLayout();
            this.gbArcTime.SuspendLayout();
            this.tableLayoutPanelArcTime.SuspendLayout();
            this.groupBoxNTPTimeServer.SuspendLayout();
            this.tableLayoutPanelNTPServer.SuspendLayout();
            this.tabCustomWeldSet.SuspendLayout();
            this.tableLayoutPanel_tabCustomWeldSet.SuspendLayout();
            this.tableLayoutPanel_FileToRestore.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hlpBrowseandReleaseNotes)).BeginInit();
            this.gbWeldSetFile.SuspendLayout();
            this.tableLayoutPanel_gbWeldSetFile.SuspendLayout();
            this.gbWeldSetPowerSourceOperations.SuspendLayout();
            this.TableLayoutPanel_WeldSetPowerSourceOperations.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hlpWeldSetRemove)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hlpWeldSetInstall)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hlpWeldSetBackup)).BeginInit();
            this.SuspendLayout();
            // 
            // toolTip1
            // 
            this.toolTip1.AutomaticDelay = 100;
            this.toolTip1.AutoPopDelay = 30000;
            this.toolTip1.InitialDelay = 100;
            this.toolTip1.ReshowDelay = 100;
            this.toolTip1.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.toolTip1.Popup += new System.Windows.Forms.PopupEventHandler(this.toolTip1_Popup);
            // 
            // tableLayoutPanelMain
            // 
            this.tableLayoutPanelMain.AutoScroll = true;
            this.tableLayoutPanelMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelMain.ColumnCount = 1;
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.Controls.Add(this.tableLayoutPanelSelectModule, 0, 0);
            this.tableLayoutPanelMain.Controls.Add(this.tableLayoutPanelControl1, 0, 1);
            this.tableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelMain.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelMain.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            this.tableLayoutPanelMain.RowCount = 2;
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.Size = new System.Drawing.Size(991, 863);
            this.tableLayoutPanelMain.TabIndex = 23;
            // 
            // tableLayoutPanelSelectModule
            // 
            this.tableLayoutPanelSelectModule.AutoScroll = true;
            this.tableLayoutPanelSelectModule.AutoSize = true;
            this.tableLayoutPanelSelectModule.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelSelectModule.ColumnCount = 3;
            this.tableLayoutPanelSelectModule.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelSelectModule.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelSelectModule.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelSelectModule.Controls.Add(this.lblModuleSelect, 0, 0);
            this.tableLayoutPanelSelectModule.Controls.Add(this.comboModuleSelect, 1, 0);
            this.tableLayoutPanelSelectModule.Controls.Add(this.lblModule, 0, 1);
            this.tableLayoutPanelSelectModule.Controls.Add(this.txtModule, 1, 1);
            this.tableLayoutPanelSelectModule.Controls.Add(this.btnBlinkLight, 2, 0);
            this.tableLayoutPanelSelectModule.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanelSelectModule.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelSelectModule.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelSelectModule.Name = "tableLayoutPanelSelectModule";
            this.tableLayoutPanelSelectModule.RowCount = 2;
            this.tableLayoutPanelSelectModule.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelSelectModule.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelSelectModule.Size = new System.Drawing.Size(991, 67);
            this.tableLayoutPanelSelectModule.TabIndex = 0;
            // 
            // lblModuleSelect
            // 
            this.lblModuleSelect.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblModuleSelect.AutoEllipsis = true;
            this.lblModuleSelect.AutoSize = true;
            this.lblModuleSelect.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblModuleSelect.Location = new System.Drawing.Point(7, 11);
            this.lblModuleSelect.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.lblModuleSelect.MaximumSize = new System.Drawing.Size(475, 0);
            this.lblModuleSelect.Name = "lblModuleSelect";
            this.lblModuleSelect.Size = new System.Drawing.Size(151, 16);
            this.lblModuleSelect.TabIndex = 19;
            this.lblModuleSelect.Text = "Selected Power Source:";
            this.lblModuleSelect.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboModuleSelect
            // 
            this.comboModuleSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.comboModuleSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboModuleSelect.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.comboModuleSelect.FormattingEnabled = true;
            this.comboModuleSelect.Location = new System.Drawing.Point(172, 7);
            this.comboModuleSelect.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.comboModuleSelect.Name = "comboModuleSelect";
            this.comboModuleSelect.Size = new System.Drawing.Size(683, 25);
            this.comboModuleSelect.TabIndex = 18;
            this.comboModuleSelect.SelectedIndexChanged += new System.EventHandler(this.comboModuleSelect_SelectedIndexChanged);
            // 
            // lblModule
            // 
            this.lblModule.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblModule.AutoEllipsis = true;
            this.lblModule.AutoSize = true;
            this.lblModule.Enabled = false;
            this.lblModule.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblModule.Location = new System.Drawing.Point(66, 45);
            this.lblModule.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.lblModule.MaximumSize = new System.Drawing.Size(475, 0);
            this.lblModule.Name = "lblModule";
            this.lblModule.Size = new System.Drawing.Size(92, 16);
            this.lblModule.TabIndex = 21;
            this.lblModule.Text = "Power source:";
            this.lblModule.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblModule.Visible = false;
            // 
            // txtModule
            // 
            this.txtModule.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtModule.AutoEllipsis = true;
            this.txtModule.AutoSize = true;
            this.txtModule.Enabled = false;
            this.txtModule.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.txtModule.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtModule.Location = new System.Drawing.Point(170, 44);
            this.txtModule.Margin = new System.Windows.Forms.Padding(5, 2, 5, 2);
            this.txtModule.Name = "txtModule";
            this.txtModule.Size = new System.Drawing.Size(33, 17);
            this.txtModule.TabIndex = 22;
            this.txtModule.Text = "n/a";
            this.txtModule.Visible = false;
            // 
            // btnBlinkLight
            // 
            this.btnBlinkLight.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnBlinkLight.AutoSize = true;
            this.btnBlinkLight.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnBlinkLight.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBlinkLight.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnBlinkLight.Location = new System.Drawing.Point(869, 6);
            this.btnBlinkLight.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.btnBlinkLight.Name = "btnBlinkLight";
            this.btnBlinkLight.Size = new System.Drawing.Size(115, 27);
            this.btnBlinkLight.TabIndex = 20;
            this.btnBlinkLight.Text = "Blink status light";
            this.btnBlinkLight.UseVisualStyleBackColor = true;
            this.btnBlinkLight.Click += new System.EventHandler(this.btnBlinkLight_Click);
            // 
            // tableLayoutPanelControl1
            // 
            this.tableLayoutPanelControl1.AutoScroll = true;
            this.tableLayoutPanelControl1.AutoSize = true;
            this.tableLayoutPanelControl1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelControl1.ColumnCount = 1;
            this.tableLayoutPanelControl1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelControl1.Controls.Add(this.tabControl1, 0, 0);
            this.tableLayoutPanelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelControl1.Location = new System.Drawing.Point(0, 67);
            this.tableLayoutPanelControl1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelControl1.Name = "tableLayoutPanelControl1";
            this.tableLayoutPanelControl1.RowCount = 1;
            this.tableLayoutPanelControl1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelControl1.Size = new System.Drawing.Size(991, 796);
            this.tableLayoutPanelControl1.TabIndex = 27;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabSettings);
            this.tabControl1.Controls.Add(this.tabTime);
            this.tabControl1.Controls.Add(this.tabCustomWeldSet);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(7, 6);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(977, 784);
            this.tabControl1.TabIndex = 2;
            // 
            // tabSettings
            // 
            this.tabSettings.AutoScroll = true;
            this.tabSettings.Controls.Add(this.tableLayoutPanel_tabSettings);
            this.tabSettings.Location = new System.Drawing.Point(4, 25);
            this.tabSettings.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.tabSettings.Name = "tabSettings";
            this.tabSettings.Size = new System.Drawing.Size(969, 755);
            this.tabSettings.TabIndex = 1;
            this.tabSettings.Text = "Settings";
            this.tabSettings.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel_tabSettings
            // 
            this.tableLayoutPanel_tabSettings.AutoSize = true;
            this.tableLayoutPanel_tabSettings.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel_tabSettings.ColumnCount = 1;
            this.tableLayoutPanel_tabSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_tabSettings.Controls.Add(this.gbWeldController, 0, 0);
            this.tableLayoutPanel_tabSettings.Controls.Add(this.gbSleepHibernate, 0, 1);
            this.tableLayoutPanel_tabSettings.Controls.Add(this.groupBoxSupervisoryOutputTimers, 0, 2);
            this.tableLayoutPanel_tabSettings.Controls.Add(this.btnApply, 0, 3);
            this.tableLayoutPanel_tabSettings.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel_tabSettings.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel_tabSettings.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel_tabSettings.Name = "tableLayoutPanel_tabSettings";
            this.tableLayoutPanel_tabSettings.RowCount = 5;
            this.tableLayoutPanel_tabSettings.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_tabSettings.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_tabSettings.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_tabSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_tabSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel_tabSettings.Size = new System.Drawing.Size(948, 812);
            this.tableLayoutPanel_tabSettings.TabIndex = 6;
            // 
            // gbWeldController
            // 
            this.gbWeldController.AutoSize = true;
            this.gbWeldController.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbWeldController.Controls.Add(this.tableLayoutPanelWeldControlOptions);
            this.gbWeldController.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbWeldController.Location = new System.Drawing.Point(3, 2);
            this.gbWeldController.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gbWeldController.Name = "gbWeldController";
            this.gbWeldController.Padding = new System.Windows.Forms.Padding(0);
            this.gbWeldController.Size = new System.Drawing.Size(1075, 337);
            this.gbWeldController.TabIndex = 22;
            this.gbWeldController.TabStop = false;
            this.gbWeldController.Text = "Weld Controller options";
            // 
            // tableLayoutPanelWeldControlOptions
            // 
            this.tableLayoutPanelWeldControlOptions.AutoSize = true;
            this.tableLayoutPanelWeldControlOptions.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelWeldControlOptions.ColumnCount = 7;
            this.tableLayoutPanelWeldControlOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelWeldControlOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelWeldControlOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelWeldControlOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tableLayoutPanelWeldControlOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelWeldControlOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanelWeldControlOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelWeldControlOptions.Controls.Add(this.cbEnableAutoDriveRollSelection, 4, 8);
            this.tableLayoutPanelWeldControlOptions.Controls.Add(this.hlpForEnableAutoDriveRollSelection, 2, 8);
            this.tableLayoutPanelWeldControlOptions.Controls.Add(this.chkRetractStartRamping, 1, 9);
            this.tableLayoutPanelWeldControlOptions.Controls.Add(this.hlpRetractStartRamping, 0, 9);
            this.tableLayoutPanelWeldControlOptions.Controls.Add(this.hlpTrimInVolts, 0, 6);
            this.tableLayoutPanelWeldControlOptions.Controls.Add(this.chkTrimVolts, 1, 6);
            this.tableLayoutPanelWeldControlOptions.Controls.Add(this.hlpWorkpointInAmps, 0, 5);
            this.tableLayoutPanelWeldControlOptions.Controls.Add(this.chkWorkpointAmps, 1, 5);
            this.tableLayoutPanelWeldControlOptions.Controls.Add(this.hlpSenseLeadLossAction, 0, 3);
            this.tableLayoutPanelWeldControlOptions.Controls.Add(this.hlpAmpCTWDSelection, 0, 2);
            this.tableLayoutPanelWeldControlOptions.Controls.Add(this.lblSenseLeadLossAction, 1, 3);
            this.tableLayoutPanelWeldControlOptions.Controls.Add(this.cbSenseLeadLossAction, 2, 3);
            this.tableLayoutPanelWeldControlOptions.Controls.Add(this.lblAmpCTWDSelection, 1, 2);
            this.tableLayoutPanelWeldControlOptions.Controls.Add(this.cbAmpCTWDSelection, 2, 2);
            this.tableLayoutPanelWeldControlOptions.Controls.Add(this.hlpWeldSetSelection, 0, 1);
            this.tableLayoutPanelWeldControlOptions.Controls.Add(this.lblWeldSetSelection, 1, 1);
            this.tableLayoutPanelWeldControlOptions.Controls.Add(this.cbWeldSetSelection, 2, 1);
            this.tableLayoutPanelWeldControlOptions.Controls.Add(this.hlpAutoDrive, 0, 7);
            this.tableLayoutPanelWeldControlOptions.Controls.Add(this.hlpTouchRetractStarting, 0, 8);
            this.tableLayoutPanelWeldControlOptions.Controls.Add(this.chkAutoDriveEnable, 1, 7);
            this.tableLayoutPanelWeldControlOptions.Controls.Add(this.chkTouchRetractStarting, 1, 8);
            this.tableLayoutPanelWeldControlOptions.Controls.Add(this.hlpSystemTypeSelection, 0, 0);
            this.tableLayoutPanelWeldControlOptions.Controls.Add(this.lblSystemTypeSelection, 1, 0);
            this.tableLayoutPanelWeldControlOptions.Controls.Add(this.cbSystemTypeSelection, 2, 0);
            this.tableLayoutPanelWeldControlOptions.Controls.Add(this.hlpForceSmartCooler, 2, 5);
            this.tableLayoutPanelWeldControlOptions.Controls.Add(this.chkFaultIfNoCooler, 4, 5);
            this.tableLayoutPanelWeldControlOptions.Controls.Add(this.button_weldSequencerLock, 6, 0);
            this.tableLayoutPanelWeldControlOptions.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanelWeldControlOptions.Location = new System.Drawing.Point(0, 15);
            this.tableLayoutPanelWeldControlOptions.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelWeldControlOptions.Name = "tableLayoutPanelWeldControlOptions";
            this.tableLayoutPanelWeldControlOptions.RowCount = 10;
            this.tableLayoutPanelWeldControlOptions.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelWeldControlOptions.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelWeldControlOptions.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelWeldControlOptions.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelWeldControlOptions.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelWeldControlOptions.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelWeldControlOptions.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelWeldControlOptions.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelWeldControlOptions.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelWeldControlOptions.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelWeldControlOptions.Size = new System.Drawing.Size(1075, 322);
            this.tableLayoutPanelWeldControlOptions.TabIndex = 25;
            // 
            // cbEnableAutoDriveRollSelection
            // 
            this.cbEnableAutoDriveRollSelection.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cbEnableAutoDriveRollSelection.AutoSize = true;
            this.tableLayoutPanelWeldControlOptions.SetColumnSpan(this.cbEnableAutoDriveRollSelection, 3);
            this.cbEnableAutoDriveRollSelection.Enabled = false;
            this.cbEnableAutoDriveRollSelection.Location = new System.Drawing.Point(269, 259);
            this.cbEnableAutoDriveRollSelection.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cbEnableAutoDriveRollSelection.Name = "cbEnableAutoDriveRollSelection";
            this.cbEnableAutoDriveRollSelection.Size = new System.Drawing.Size(250, 20);
            this.cbEnableAutoDriveRollSelection.TabIndex = 62;
            this.cbEnableAutoDriveRollSelection.Text = "Enable Drive Roll Selection Assistant";
            this.cbEnableAutoDriveRollSelection.UseVisualStyleBackColor = true;
            this.cbEnableAutoDriveRollSelection.CheckedChanged += new System.EventHandler(this.cbEnableAutoDriveRollSelection_CheckedChanged);
            // 
            // hlpForEnableAutoDriveRollSelection
            // 
            this.hlpForEnableAutoDriveRollSelection.Cursor = System.Windows.Forms.Cursors.Hand;
            this.hlpForEnableAutoDriveRollSelection.Image = global::PowerWaveManager.Properties.Resources.help;
            this.hlpForEnableAutoDriveRollSelection.Location = new System.Drawing.Point(224, 256);
            this.hlpForEnableAutoDriveRollSelection.Margin = new System.Windows.Forms.Padding(5);
            this.hlpForEnableAutoDriveRollSelection.Name = "hlpForEnableAutoDriveRollSelection";
            this.hlpForEnableAutoDriveRollSelection.Size = new System.Drawing.Size(29, 27);
            this.hlpForEnableAutoDriveRollSelection.TabIndex = 61;
            this.hlpForEnableAutoDriveRollSelection.TabStop = false;
            this.hlpForEnableAutoDriveRollSelection.Tag = "msg_hlpEnableAutoDriveRollSelection";
            this.hlpForEnableAutoDriveRollSelection.Click += new System.EventHandler(this.HelpButtonClick);
            this.hlpForEnableAutoDriveRollSelection.MouseLeave += new System.EventHandler(this.HelpButtonMouseLeave);
            // 
            // chkRetractStartRamping
            // 
            this.chkRetractStartRamping.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkRetractStartRamping.AutoSize = true;
            this.chkRetractStartRamping.Location = new System.Drawing.Point(39, 295);
            this.chkRetractStartRamping.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.chkRetractStartRamping.Name = "chkRetractStartRamping";
            this.chkRetractStartRamping.Size = new System.Drawing.Size(160, 20);
            this.chkRetractStartRamping.TabIndex = 44;
            this.chkRetractStartRamping.Text = "Retract Start Ramping";
            this.chkRetractStartRamping.UseVisualStyleBackColor = true;
            this.chkRetractStartRamping.CheckedChanged += new System.EventHandler(this.chkRetractStartRamping_CheckChanged);
            // 
            // hlpRetractStartRamping
            // 
            this.hlpRetractStartRamping.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.hlpRetractStartRamping.Cursor = System.Windows.Forms.Cursors.Hand;
            this.hlpRetractStartRamping.Image = global::PowerWaveManager.Properties.Resources.help;
            this.hlpRetractStartRamping.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.hlpRetractStartRamping.Location = new System.Drawing.Point(7, 294);
            this.hlpRetractStartRamping.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.hlpRetractStartRamping.MaximumSize = new System.Drawing.Size(540, 0);
            this.hlpRetractStartRamping.Name = "hlpRetractStartRamping";
            this.hlpRetractStartRamping.Size = new System.Drawing.Size(22, 22);
            this.hlpRetractStartRamping.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.hlpRetractStartRamping.TabIndex = 43;
            this.hlpRetractStartRamping.TabStop = false;
            this.hlpRetractStartRamping.Tag = "msg_hlpRetractStartRamping";
            this.hlpRetractStartRamping.Click += new System.EventHandler(this.HelpButtonClick);
            this.hlpRetractStartRamping.MouseLeave += new System.EventHandler(this.HelpButtonMouseLeave);
            // 
            // hlpTrimInVolts
            // 
            this.hlpTrimInVolts.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.hlpTrimInVolts.Cursor = System.Windows.Forms.Cursors.Hand;
            this.hlpTrimInVolts.Image = global::PowerWaveManager.Properties.Resources.help;
            this.hlpTrimInVolts.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.hlpTrimInVolts.Location = new System.Drawing.Point(7, 189);
            this.hlpTrimInVolts.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.hlpTrimInVolts.MaximumSize = new System.Drawing.Size(540, 0);
            this.hlpTrimInVolts.Name = "hlpTrimInVolts";
            this.hlpTrimInVolts.Size = new System.Drawing.Size(22, 22);
            this.hlpTrimInVolts.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.hlpTrimInVolts.TabIndex = 23;
            this.hlpTrimInVolts.TabStop = false;
            this.hlpTrimInVolts.Tag = "msg_hlpTrimInVolts";
            this.hlpTrimInVolts.Click += new System.EventHandler(this.HelpButtonClick);
            this.hlpTrimInVolts.MouseLeave += new System.EventHandler(this.HelpButtonMouseLeave);
            // 
            // chkTrimVolts
            // 
            this.chkTrimVolts.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkTrimVolts.AutoSize = true;
            this.chkTrimVolts.Location = new System.Drawing.Point(39, 190);
            this.chkTrimVolts.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.chkTrimVolts.Name = "chkTrimVolts";
            this.chkTrimVolts.Size = new System.Drawing.Size(102, 20);
            this.chkTrimVolts.TabIndex = 1;
            this.chkTrimVolts.Text = "Trim in Volts";
            this.chkTrimVolts.UseVisualStyleBackColor = true;
            this.chkTrimVolts.CheckedChanged += new System.EventHandler(this.Modified);
            // 
            // hlpWorkpointInAmps
            // 
            this.hlpWorkpointInAmps.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.hlpWorkpointInAmps.Cursor = System.Windows.Forms.Cursors.Hand;
            this.hlpWorkpointInAmps.Image = global::PowerWaveManager.Properties.Resources.help;
            this.hlpWorkpointInAmps.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.hlpWorkpointInAmps.Location = new System.Drawing.Point(7, 155);
            this.hlpWorkpointInAmps.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.hlpWorkpointInAmps.MaximumSize = new System.Drawing.Size(540, 0);
            this.hlpWorkpointInAmps.Name = "hlpWorkpointInAmps";
            this.hlpWorkpointInAmps.Size = new System.Drawing.Size(22, 22);
            this.hlpWorkpointInAmps.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.hlpWorkpointInAmps.TabIndex = 24;
            this.hlpWorkpointInAmps.TabStop = false;
            this.hlpWorkpointInAmps.Tag = "msg_hlpWorkpointInAmps";
            this.hlpWorkpointInAmps.Click += new System.EventHandler(this.HelpButtonClick);
            this.hlpWorkpointInAmps.MouseLeave += new System.EventHandler(this.HelpButtonMouseLeave);
            // 
            // chkWorkpointAmps
            // 
            this.chkWorkpointAmps.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkWorkpointAmps.AutoSize = true;
            this.chkWorkpointAmps.Location = new System.Drawing.Point(39, 156);
            this.chkWorkpointAmps.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.chkWorkpointAmps.Name = "chkWorkpointAmps";
            this.chkWorkpointAmps.Size = new System.Drawing.Size(141, 20);
            this.chkWorkpointAmps.TabIndex = 0;
            this.chkWorkpointAmps.Text = "Workpoint in Amps";
            this.chkWorkpointAmps.UseVisualStyleBackColor = true;
            this.chkWorkpointAmps.CheckedChanged += new System.EventHandler(this.Modified);
            // 
            // hlpSenseLeadLossAction
            // 
            this.hlpSenseLeadLossAction.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.hlpSenseLeadLossAction.Cursor = System.Windows.Forms.Cursors.Hand;
            this.hlpSenseLeadLossAction.Image = global::PowerWaveManager.Properties.Resources.help;
            this.hlpSenseLeadLossAction.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.hlpSenseLeadLossAction.Location = new System.Drawing.Point(7, 120);
            this.hlpSenseLeadLossAction.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.hlpSenseLeadLossAction.MaximumSize = new System.Drawing.Size(540, 0);
            this.hlpSenseLeadLossAction.Name = "hlpSenseLeadLossAction";
            this.hlpSenseLeadLossAction.Size = new System.Drawing.Size(22, 22);
            this.hlpSenseLeadLossAction.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.hlpSenseLeadLossAction.TabIndex = 45;
            this.hlpSenseLeadLossAction.TabStop = false;
            this.hlpSenseLeadLossAction.Tag = "msg_hlpSenseLeadLossAction";
            this.hlpSenseLeadLossAction.Click += new System.EventHandler(this.HelpButtonClick);
            this.hlpSenseLeadLossAction.MouseLeave += new System.EventHandler(this.HelpButtonMouseLeave);
            // 
            // hlpAmpCTWDSelection
            // 
            this.hlpAmpCTWDSelection.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.hlpAmpCTWDSelection.Cursor = System.Windows.Forms.Cursors.Hand;
            this.hlpAmpCTWDSelection.Image = global::PowerWaveManager.Properties.Resources.help;
            this.hlpAmpCTWDSelection.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.hlpAmpCTWDSelection.Location = new System.Drawing.Point(7, 84);
            this.hlpAmpCTWDSelection.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.hlpAmpCTWDSelection.MaximumSize = new System.Drawing.Size(540, 0);
            this.hlpAmpCTWDSelection.Name = "hlpAmpCTWDSelection";
            this.hlpAmpCTWDSelection.Size = new System.Drawing.Size(22, 22);
            this.hlpAmpCTWDSelection.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.hlpAmpCTWDSelection.TabIndex = 25;
            this.hlpAmpCTWDSelection.TabStop = false;
            this.hlpAmpCTWDSelection.Tag = "msg_hlpAmpCTWDSelection";
            this.hlpAmpCTWDSelection.Click += new System.EventHandler(this.HelpButtonClick);
            this.hlpAmpCTWDSelection.MouseLeave += new System.EventHandler(this.HelpButtonMouseLeave);
            // 
            // lblSenseLeadLossAction
            // 
            this.lblSenseLeadLossAction.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblSenseLeadLossAction.AutoEllipsis = true;
            this.lblSenseLeadLossAction.AutoSize = true;
            this.lblSenseLeadLossAction.Location = new System.Drawing.Point(39, 123);
            this.lblSenseLeadLossAction.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.lblSenseLeadLossAction.Name = "lblSenseLeadLossAction";
            this.lblSenseLeadLossAction.Size = new System.Drawing.Size(152, 16);
            this.lblSenseLeadLossAction.TabIndex = 46;
            this.lblSenseLeadLossAction.Text = "Sense Lead Loss Action";
            this.lblSenseLeadLossAction.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbSenseLeadLossAction
            // 
            this.cbSenseLeadLossAction.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tableLayoutPanelWeldControlOptions.SetColumnSpan(this.cbSenseLeadLossAction, 3);
            this.cbSenseLeadLossAction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSenseLeadLossAction.FormattingEnabled = true;
            this.cbSenseLeadLossAction.Location = new System.Drawing.Point(226, 119);
            this.cbSenseLeadLossAction.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.cbSenseLeadLossAction.Name = "cbSenseLeadLossAction";
            this.cbSenseLeadLossAction.Size = new System.Drawing.Size(303, 24);
            this.cbSenseLeadLossAction.TabIndex = 47;
            this.cbSenseLeadLossAction.SelectedIndexChanged += new System.EventHandler(this.Modified);
            // 
            // lblAmpCTWDSelection
            // 
            this.lblAmpCTWDSelection.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblAmpCTWDSelection.AutoEllipsis = true;
            this.lblAmpCTWDSelection.AutoSize = true;
            this.lblAmpCTWDSelection.Location = new System.Drawing.Point(39, 87);
            this.lblAmpCTWDSelection.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.lblAmpCTWDSelection.Name = "lblAmpCTWDSelection";
            this.lblAmpCTWDSelection.Size = new System.Drawing.Size(177, 16);
            this.lblAmpCTWDSelection.TabIndex = 2;
            this.lblAmpCTWDSelection.Text = "Amperage CTWD Selection:";
            this.lblAmpCTWDSelection.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbAmpCTWDSelection
            // 
            this.cbAmpCTWDSelection.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tableLayoutPanelWeldControlOptions.SetColumnSpan(this.cbAmpCTWDSelection, 3);
            this.cbAmpCTWDSelection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAmpCTWDSelection.FormattingEnabled = true;
            this.cbAmpCTWDSelection.Location = new System.Drawing.Point(226, 83);
            this.cbAmpCTWDSelection.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.cbAmpCTWDSelection.Name = "cbAmpCTWDSelection";
            this.cbAmpCTWDSelection.Size = new System.Drawing.Size(303, 24);
            this.cbAmpCTWDSelection.TabIndex = 2;
            this.cbAmpCTWDSelection.SelectedIndexChanged += new System.EventHandler(this.Modified);
            // 
            // hlpWeldSetSelection
            // 
            this.hlpWeldSetSelection.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.hlpWeldSetSelection.Cursor = System.Windows.Forms.Cursors.Hand;
            this.hlpWeldSetSelection.Image = global::PowerWaveManager.Properties.Resources.help;
            this.hlpWeldSetSelection.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.hlpWeldSetSelection.Location = new System.Drawing.Point(7, 48);
            this.hlpWeldSetSelection.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.hlpWeldSetSelection.MaximumSize = new System.Drawing.Size(540, 0);
            this.hlpWeldSetSelection.Name = "hlpWeldSetSelection";
            this.hlpWeldSetSelection.Size = new System.Drawing.Size(22, 22);
            this.hlpWeldSetSelection.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.hlpWeldSetSelection.TabIndex = 26;
            this.hlpWeldSetSelection.TabStop = false;
            this.hlpWeldSetSelection.Tag = "msg_hlpWeldSetSelection";
            this.hlpWeldSetSelection.Click += new System.EventHandler(this.HelpButtonClick);
            this.hlpWeldSetSelection.MouseLeave += new System.EventHandler(this.HelpButtonMouseLeave);
            // 
            // lblWeldSetSelection
            // 
            this.lblWeldSetSelection.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblWeldSetSelection.AutoEllipsis = true;
            this.lblWeldSetSelection.AutoSize = true;
            this.lblWeldSetSelection.Location = new System.Drawing.Point(39, 51);
            this.lblWeldSetSelection.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.lblWeldSetSelection.Name = "lblWeldSetSelection";
            this.lblWeldSetSelection.Size = new System.Drawing.Size(124, 16);
            this.lblWeldSetSelection.TabIndex = 27;
            this.lblWeldSetSelection.Text = "Weld Set Selection:";
            this.lblWeldSetSelection.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbWeldSetSelection
            // 
            this.cbWeldSetSelection.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tableLayoutPanelWeldControlOptions.SetColumnSpan(this.cbWeldSetSelection, 3);
            this.cbWeldSetSelection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbWeldSetSelection.FormattingEnabled = true;
            this.cbWeldSetSelection.Location = new System.Drawing.Point(226, 47);
            this.cbWeldSetSelection.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.cbWeldSetSelection.Name = "cbWeldSetSelection";
            this.cbWeldSetSelection.Size = new System.Drawing.Size(303, 24);
            this.cbWeldSetSelection.TabIndex = 28;
            this.cbWeldSetSelection.SelectedIndexChanged += new System.EventHandler(this.Modified);
            // 
            // hlpAutoDrive
            // 
            this.hlpAutoDrive.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.hlpAutoDrive.Cursor = System.Windows.Forms.Cursors.Hand;
            this.hlpAutoDrive.Image = global::PowerWaveManager.Properties.Resources.help;
            this.hlpAutoDrive.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.hlpAutoDrive.Location = new System.Drawing.Point(7, 223);
            this.hlpAutoDrive.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.hlpAutoDrive.MaximumSize = new System.Drawing.Size(540, 0);
            this.hlpAutoDrive.Name = "hlpAutoDrive";
            this.hlpAutoDrive.Size = new System.Drawing.Size(22, 22);
            this.hlpAutoDrive.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.hlpAutoDrive.TabIndex = 30;
            this.hlpAutoDrive.TabStop = false;
            this.hlpAutoDrive.Tag = "msg_hlpAutoDrive";
            this.hlpAutoDrive.Click += new System.EventHandler(this.HelpButtonClick);
            this.hlpAutoDrive.MouseLeave += new System.EventHandler(this.HelpButtonMouseLeave);
            // 
            // hlpTouchRetractStarting
            // 
            this.hlpTouchRetractStarting.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.hlpTouchRetractStarting.Cursor = System.Windows.Forms.Cursors.Hand;
            this.hlpTouchRetractStarting.Image = global::PowerWaveManager.Properties.Resources.help;
            this.hlpTouchRetractStarting.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.hlpTouchRetractStarting.Location = new System.Drawing.Point(7, 258);
            this.hlpTouchRetractStarting.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.hlpTouchRetractStarting.MaximumSize = new System.Drawing.Size(540, 0);
            this.hlpTouchRetractStarting.Name = "hlpTouchRetractStarting";
            this.hlpTouchRetractStarting.Size = new System.Drawing.Size(22, 22);
            this.hlpTouchRetractStarting.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.hlpTouchRetractStarting.TabIndex = 34;
            this.hlpTouchRetractStarting.TabStop = false;
            this.hlpTouchRetractStarting.Tag = "msg_hlpTouchRetractStarting";
            this.hlpTouchRetractStarting.Click += new System.EventHandler(this.HelpButtonClick);
            this.hlpTouchRetractStarting.MouseLeave += new System.EventHandler(this.HelpButtonMouseLeave);
            // 
            // chkAutoDriveEnable
            // 
            this.chkAutoDriveEnable.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkAutoDriveEnable.AutoSize = true;
            this.chkAutoDriveEnable.Location = new System.Drawing.Point(39, 224);
            this.chkAutoDriveEnable.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.chkAutoDriveEnable.Name = "chkAutoDriveEnable";
            this.chkAutoDriveEnable.Size = new System.Drawing.Size(107, 20);
            this.chkAutoDriveEnable.TabIndex = 38;
            this.chkAutoDriveEnable.Text = "Autodrive SA";
            this.chkAutoDriveEnable.UseVisualStyleBackColor = true;
            this.chkAutoDriveEnable.CheckedChanged += new System.EventHandler(this.chkAutoDriveDisable_CheckChanged);
            // 
            // chkTouchRetractStarting
            // 
            this.chkTouchRetractStarting.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkTouchRetractStarting.AutoSize = true;
            this.chkTouchRetractStarting.Location = new System.Drawing.Point(39, 259);
            this.chkTouchRetractStarting.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.chkTouchRetractStarting.Name = "chkTouchRetractStarting";
            this.chkTouchRetractStarting.Size = new System.Drawing.Size(161, 20);
            this.chkTouchRetractStarting.TabIndex = 39;
            this.chkTouchRetractStarting.Text = "Touch Retract Starting";
            this.chkTouchRetractStarting.UseVisualStyleBackColor = true;
            this.chkTouchRetractStarting.CheckedChanged += new System.EventHandler(this.chkTouchRetractStarting_CheckChanged);
            // 
            // hlpSystemTypeSelection
            // 
            this.hlpSystemTypeSelection.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.hlpSystemTypeSelection.Cursor = System.Windows.Forms.Cursors.Hand;
            this.hlpSystemTypeSelection.Image = global::PowerWaveManager.Properties.Resources.help;
            this.hlpSystemTypeSelection.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.hlpSystemTypeSelection.Location = new System.Drawing.Point(7, 9);
            this.hlpSystemTypeSelection.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.hlpSystemTypeSelection.MaximumSize = new System.Drawing.Size(540, 0);
            this.hlpSystemTypeSelection.Name = "hlpSystemTypeSelection";
            this.hlpSystemTypeSelection.Size = new System.Drawing.Size(22, 22);
            this.hlpSystemTypeSelection.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.hlpSystemTypeSelection.TabIndex = 40;
            this.hlpSystemTypeSelection.TabStop = false;
            this.hlpSystemTypeSelection.Tag = "msg_hlpSystemTypeSelection";
            this.hlpSystemTypeSelection.Click += new System.EventHandler(this.HelpButtonClick);
            this.hlpSystemTypeSelection.MouseLeave += new System.EventHandler(this.HelpButtonMouseLeave);
            // 
            // lblSystemTypeSelection
            // 
            this.lblSystemTypeSelection.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblSystemTypeSelection.AutoEllipsis = true;
            this.lblSystemTypeSelection.AutoSize = true;
            this.lblSystemTypeSelection.Location = new System.Drawing.Point(39, 12);
            this.lblSystemTypeSelection.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.lblSystemTypeSelection.Name = "lblSystemTypeSelection";
            this.lblSystemTypeSelection.Size = new System.Drawing.Size(142, 16);
            this.lblSystemTypeSelection.TabIndex = 41;
            this.lblSystemTypeSelection.Text = "Sytem Type Selection:";
            this.lblSystemTypeSelection.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbSystemTypeSelection
            // 
            this.cbSystemTypeSelection.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tableLayoutPanelWeldControlOptions.SetColumnSpan(this.cbSystemTypeSelection, 3);
            this.cbSystemTypeSelection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSystemTypeSelection.FormattingEnabled = true;
            this.cbSystemTypeSelection.Location = new System.Drawing.Point(226, 8);
            this.cbSystemTypeSelection.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.cbSystemTypeSelection.Name = "cbSystemTypeSelection";
            this.cbSystemTypeSelection.Size = new System.Drawing.Size(303, 24);
            this.cbSystemTypeSelection.TabIndex = 42;
            this.cbSystemTypeSelection.SelectedIndexChanged += new System.EventHandler(this.Modified);
            // 
            // hlpForceSmartCooler
            // 
            this.hlpForceSmartCooler.Cursor = System.Windows.Forms.Cursors.Hand;
            this.hlpForceSmartCooler.Image = global::PowerWaveManager.Properties.Resources.help;
            this.hlpForceSmartCooler.Location = new System.Drawing.Point(223, 153);
            this.hlpForceSmartCooler.Margin = new System.Windows.Forms.Padding(4);
            this.hlpForceSmartCooler.Name = "hlpForceSmartCooler";
            this.hlpForceSmartCooler.Size = new System.Drawing.Size(22, 22);
            this.hlpForceSmartCooler.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.hlpForceSmartCooler.TabIndex = 58;
            this.hlpForceSmartCooler.TabStop = false;
            this.hlpForceSmartCooler.Tag = "msg_hlpFaultIfNoWaterCooler";
            this.hlpForceSmartCooler.Click += new System.EventHandler(this.HelpButtonClick);
            this.hlpForceSmartCooler.MouseLeave += new System.EventHandler(this.HelpButtonMouseLeave);
            // 
            // chkFaultIfNoCooler
            // 
            this.chkFaultIfNoCooler.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkFaultIfNoCooler.AutoSize = true;
            this.chkFaultIfNoCooler.Location = new System.Drawing.Point(269, 156);
            this.chkFaultIfNoCooler.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.chkFaultIfNoCooler.Name = "chkFaultIfNoCooler";
            this.chkFaultIfNoCooler.Size = new System.Drawing.Size(244, 20);
            this.chkFaultIfNoCooler.TabIndex = 48;
            this.chkFaultIfNoCooler.Text = "Fault if No Smart Water Cooler found";
            this.chkFaultIfNoCooler.UseVisualStyleBackColor = true;
            // 
            // button_weldSequencerLock
            // 
            this.button_weldSequencerLock.AutoSize = true;
            this.button_weldSequencerLock.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_weldSequencerLock.Location = new System.Drawing.Point(567, 4);
            this.button_weldSequencerLock.Margin = new System.Windows.Forms.Padding(4);
            this.button_weldSequencerLock.Name = "button_weldSequencerLock";
            this.button_weldSequencerLock.Size = new System.Drawing.Size(344, 33);
            this.button_weldSequencerLock.TabIndex = 63;
            this.button_weldSequencerLock.Text = "Disable Weld Sequencer Lockout";
            this.button_weldSequencerLock.UseVisualStyleBackColor = true;
            this.button_weldSequencerLock.Click += new System.EventHandler(this.button_weldSequencerLock_Click);
            // 
            // gbSleepHibernate
            // 
            this.gbSleepHibernate.AutoSize = true;
            this.gbSleepHibernate.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbSleepHibernate.Controls.Add(this.tableLayoutPanelSleepHibernate);
            this.gbSleepHibernate.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbSleepHibernate.Location = new System.Drawing.Point(3, 343);
            this.gbSleepHibernate.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gbSleepHibernate.Name = "gbSleepHibernate";
            this.gbSleepHibernate.Padding = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.gbSleepHibernate.Size = new System.Drawing.Size(1075, 266);
            this.gbSleepHibernate.TabIndex = 23;
            this.gbSleepHibernate.TabStop = false;
            this.gbSleepHibernate.Text = "Sleep and Hibernate";
            // 
            // tableLayoutPanelSleepHibernate
            // 
            this.tableLayoutPanelSleepHibernate.AutoSize = true;
            this.tableLayoutPanelSleepHibernate.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelSleepHibernate.ColumnCount = 6;
            this.tableLayoutPanelSleepHibernate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelSleepHibernate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelSleepHibernate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelSleepHibernate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelSleepHibernate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanelSleepHibernate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelSleepHibernate.Controls.Add(this.hlpUISleepTimeout, 0, 0);
            this.tableLayoutPanelSleepHibernate.Controls.Add(this.hlpHibernationTimeout, 0, 1);
            this.tableLayoutPanelSleepHibernate.Controls.Add(this.lblUISleepTimeout, 1, 0);
            this.tableLayoutPanelSleepHibernate.Controls.Add(this.numUISleepTimeout, 2, 0);
            this.tableLayoutPanelSleepHibernate.Controls.Add(this.chkHibernationEnable, 1, 1);
            this.tableLayoutPanelSleepHibernate.Controls.Add(this.numHibernationTimeout, 2, 1);
            this.tableLayoutPanelSleepHibernate.Controls.Add(this.lblUITimeoutUnits, 3, 0);
            this.tableLayoutPanelSleepHibernate.Controls.Add(this.lblHibernationTimeoutUnits, 3, 1);
            this.tableLayoutPanelSleepHibernate.Controls.Add(this.gbEcoDesign, 0, 2);
            this.tableLayoutPanelSleepHibernate.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanelSleepHibernate.Location = new System.Drawing.Point(7, 21);
            this.tableLayoutPanelSleepHibernate.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tableLayoutPanelSleepHibernate.Name = "tableLayoutPanelSleepHibernate";
            this.tableLayoutPanelSleepHibernate.RowCount = 5;
            this.tableLayoutPanelSleepHibernate.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelSleepHibernate.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelSleepHibernate.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelSleepHibernate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 12F));
            this.tableLayoutPanelSleepHibernate.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelSleepHibernate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanelSleepHibernate.Size = new System.Drawing.Size(1061, 239);
            this.tableLayoutPanelSleepHibernate.TabIndex = 0;
            // 
            // hlpUISleepTimeout
            // 
            this.hlpUISleepTimeout.Image = global::PowerWaveManager.Properties.Resources.help;
            this.hlpUISleepTimeout.Location = new System.Drawing.Point(7, 6);
            this.hlpUISleepTimeout.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.hlpUISleepTimeout.Name = "hlpUISleepTimeout";
            this.hlpUISleepTimeout.Size = new System.Drawing.Size(22, 22);
            this.hlpUISleepTimeout.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.hlpUISleepTimeout.TabIndex = 0;
            this.hlpUISleepTimeout.TabStop = false;
            this.hlpUISleepTimeout.Click += new System.EventHandler(this.HelpButtonClick);
            this.hlpUISleepTimeout.MouseLeave += new System.EventHandler(this.HelpButtonMouseLeave);
            // 
            // hlpHibernationTimeout
            // 
            this.hlpHibernationTimeout.Image = global::PowerWaveManager.Properties.Resources.help;
            this.hlpHibernationTimeout.Location = new System.Drawing.Point(7, 40);
            this.hlpHibernationTimeout.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.hlpHibernationTimeout.Name = "hlpHibernationTimeout";
            this.hlpHibernationTimeout.Size = new System.Drawing.Size(22, 22);
            this.hlpHibernationTimeout.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.hlpHibernationTimeout.TabIndex = 2;
            this.hlpHibernationTimeout.TabStop = false;
            this.hlpHibernationTimeout.Click += new System.EventHandler(this.HelpButtonClick);
            this.hlpHibernationTimeout.MouseLeave += new System.EventHandler(this.HelpButtonMouseLeave);
            // 
            // lblUISleepTimeout
            // 
            this.lblUISleepTimeout.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblUISleepTimeout.AutoSize = true;
            this.lblUISleepTimeout.Location = new System.Drawing.Point(39, 9);
            this.lblUISleepTimeout.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.lblUISleepTimeout.Name = "lblUISleepTimeout";
            this.lblUISleepTimeout.Size = new System.Drawing.Size(114, 16);
            this.lblUISleepTimeout.TabIndex = 3;
            this.lblUISleepTimeout.Text = "UI Sleep Timeout:";
            // 
            // numUISleepTimeout
            // 
            this.numUISleepTimeout.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numUISleepTimeout.Location = new System.Drawing.Point(246, 6);
            this.numUISleepTimeout.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.numUISleepTimeout.Maximum = new decimal(new int[] {
            1440,
            0,
            0,
            0});
            this.numUISleepTimeout.Name = "numUISleepTimeout";
            this.numUISleepTimeout.Size = new System.Drawing.Size(120, 22);
            this.numUISleepTimeout.TabIndex = 6;
            this.numUISleepTimeout.ValueChanged += new System.EventHandler(this.Modified);
            // 
            // chkHibernationEnable
            // 
            this.chkHibernationEnable.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkHibernationEnable.AutoSize = true;
            this.chkHibernationEnable.Location = new System.Drawing.Point(39, 41);
            this.chkHibernationEnable.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.chkHibernationEnable.Name = "chkHibernationEnable";
            this.chkHibernationEnable.Size = new System.Drawing.Size(201, 20);
            this.chkHibernationEnable.TabIndex = 5;
            this.chkHibernationEnable.Text = "System Hibernation Timeout:";
            this.chkHibernationEnable.UseVisualStyleBackColor = true;
            this.chkHibernationEnable.CheckedChanged += new System.EventHandler(this.Modified);
            // 
            // numHibernationTimeout
            // 
            this.numHibernationTimeout.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numHibernationTimeout.Location = new System.Drawing.Point(246, 40);
            this.numHibernationTimeout.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.numHibernationTimeout.Maximum = new decimal(new int[] {
            1440,
            0,
            0,
            0});
            this.numHibernationTimeout.Minimum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numHibernationTimeout.Name = "numHibernationTimeout";
            this.numHibernationTimeout.Size = new System.Drawing.Size(120, 22);
            this.numHibernationTimeout.TabIndex = 7;
            this.numHibernationTimeout.Value = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numHibernationTimeout.ValueChanged += new System.EventHandler(this.Modified);
            // 
            // lblUITimeoutUnits
            // 
            this.lblUITimeoutUnits.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblUITimeoutUnits.AutoSize = true;
            this.lblUITimeoutUnits.Location = new System.Drawing.Point(372, 9);
            this.lblUITimeoutUnits.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.lblUITimeoutUnits.Name = "lblUITimeoutUnits";
            this.lblUITimeoutUnits.Size = new System.Drawing.Size(61, 16);
            this.lblUITimeoutUnits.TabIndex = 9;
            this.lblUITimeoutUnits.Text = "(Minutes)";
            // 
            // lblHibernationTimeoutUnits
            // 
            this.lblHibernationTimeoutUnits.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblHibernationTimeoutUnits.AutoSize = true;
            this.lblHibernationTimeoutUnits.Location = new System.Drawing.Point(372, 43);
            this.lblHibernationTimeoutUnits.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.lblHibernationTimeoutUnits.Name = "lblHibernationTimeoutUnits";
            this.lblHibernationTimeoutUnits.Size = new System.Drawing.Size(61, 16);
            this.lblHibernationTimeoutUnits.TabIndex = 10;
            this.lblHibernationTimeoutUnits.Text = "(Minutes)";
            // 
            // gbEcoDesign
            // 
            this.tableLayoutPanelSleepHibernate.SetColumnSpan(this.gbEcoDesign, 6);
            this.gbEcoDesign.Controls.Add(this.tableLayoutPanelECOTests);
            this.gbEcoDesign.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbEcoDesign.Location = new System.Drawing.Point(4, 72);
            this.gbEcoDesign.Margin = new System.Windows.Forms.Padding(4);
            this.gbEcoDesign.Name = "gbEcoDesign";
            this.gbEcoDesign.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.gbEcoDesign.Size = new System.Drawing.Size(1053, 151);
            this.gbEcoDesign.TabIndex = 14;
            this.gbEcoDesign.TabStop = false;
            this.gbEcoDesign.Text = "ECODESIGN";
            // 
            // tableLayoutPanelECOTests
            // 
            this.tableLayoutPanelECOTests.AutoSize = true;
            this.tableLayoutPanelECOTests.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelECOTests.ColumnCount = 3;
            this.tableLayoutPanelECOTests.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelECOTests.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelECOTests.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelECOTests.Controls.Add(this.gbIdleWattsTest, 1, 0);
            this.tableLayoutPanelECOTests.Controls.Add(this.gbEfficiencyTest, 0, 0);
            this.tableLayoutPanelECOTests.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelECOTests.Location = new System.Drawing.Point(4, 19);
            this.tableLayoutPanelECOTests.Margin = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanelECOTests.Name = "tableLayoutPanelECOTests";
            this.tableLayoutPanelECOTests.RowCount = 2;
            this.tableLayoutPanelECOTests.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelECOTests.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelECOTests.Size = new System.Drawing.Size(1045, 128);
            this.tableLayoutPanelECOTests.TabIndex = 14;
            // 
            // gbIdleWattsTest
            // 
            this.gbIdleWattsTest.AutoSize = true;
            this.gbIdleWattsTest.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbIdleWattsTest.Controls.Add(this.buttonECOHibernate);
            this.gbIdleWattsTest.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbIdleWattsTest.Location = new System.Drawing.Point(327, 4);
            this.gbIdleWattsTest.Margin = new System.Windows.Forms.Padding(4);
            this.gbIdleWattsTest.Name = "gbIdleWattsTest";
            this.gbIdleWattsTest.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tableLayoutPanelECOTests.SetRowSpan(this.gbIdleWattsTest, 2);
            this.gbIdleWattsTest.Size = new System.Drawing.Size(129, 120);
            this.gbIdleWattsTest.TabIndex = 15;
            this.gbIdleWattsTest.TabStop = false;
            this.gbIdleWattsTest.Text = "Idle Watts Test";
            // 
            // buttonECOHibernate
            // 
            this.buttonECOHibernate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.buttonECOHibernate.AutoSize = true;
            this.buttonECOHibernate.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonECOHibernate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.buttonECOHibernate.Image = global::PowerWaveManager.Properties.Resources.graydot;
            this.buttonECOHibernate.Location = new System.Drawing.Point(11, 44);
            this.buttonECOHibernate.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.buttonECOHibernate.Name = "buttonECOHibernate";
            this.buttonECOHibernate.Padding = new System.Windows.Forms.Padding(4);
            this.buttonECOHibernate.Size = new System.Drawing.Size(110, 35);
            this.buttonECOHibernate.TabIndex = 5;
            this.buttonECOHibernate.Text = "Hibernate";
            this.buttonECOHibernate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonECOHibernate.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonECOHibernate.UseVisualStyleBackColor = true;
            this.buttonECOHibernate.Click += new System.EventHandler(this.buttonECOHibernate_Click);
            // 
            // gbEfficiencyTest
            // 
            this.gbEfficiencyTest.AutoSize = true;
            this.gbEfficiencyTest.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbEfficiencyTest.Controls.Add(this.tableLayoutPanelEfficiencyTest);
            this.gbEfficiencyTest.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbEfficiencyTest.Location = new System.Drawing.Point(4, 4);
            this.gbEfficiencyTest.Margin = new System.Windows.Forms.Padding(4);
            this.gbEfficiencyTest.Name = "gbEfficiencyTest";
            this.gbEfficiencyTest.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tableLayoutPanelECOTests.SetRowSpan(this.gbEfficiencyTest, 2);
            this.gbEfficiencyTest.Size = new System.Drawing.Size(315, 120);
            this.gbEfficiencyTest.TabIndex = 14;
            this.gbEfficiencyTest.TabStop = false;
            this.gbEfficiencyTest.Text = "Efficiency Test";
            // 
            // tableLayoutPanelEfficiencyTest
            // 
            this.tableLayoutPanelEfficiencyTest.AutoSize = true;
            this.tableLayoutPanelEfficiencyTest.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelEfficiencyTest.ColumnCount = 4;
            this.tableLayoutPanelEfficiencyTest.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelEfficiencyTest.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelEfficiencyTest.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelEfficiencyTest.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanelEfficiencyTest.Controls.Add(this.buttonECOTestOutput, 0, 1);
            this.tableLayoutPanelEfficiencyTest.Controls.Add(this.imgWarnSmall, 2, 1);
            this.tableLayoutPanelEfficiencyTest.Controls.Add(this.ledOutput, 1, 1);
            this.tableLayoutPanelEfficiencyTest.Controls.Add(this.updnECOWorkpoint, 1, 0);
            this.tableLayoutPanelEfficiencyTest.Controls.Add(this.lblWorkpoint, 0, 0);
            this.tableLayoutPanelEfficiencyTest.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelEfficiencyTest.Location = new System.Drawing.Point(4, 19);
            this.tableLayoutPanelEfficiencyTest.Margin = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanelEfficiencyTest.Name = "tableLayoutPanelEfficiencyTest";
            this.tableLayoutPanelEfficiencyTest.RowCount = 2;
            this.tableLayoutPanelEfficiencyTest.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelEfficiencyTest.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelEfficiencyTest.Size = new System.Drawing.Size(307, 97);
            this.tableLayoutPanelEfficiencyTest.TabIndex = 0;
            // 
            // buttonECOTestOutput
            // 
            this.buttonECOTestOutput.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.buttonECOTestOutput.AutoSize = true;
            this.buttonECOTestOutput.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonECOTestOutput.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.buttonECOTestOutput.Image = ((System.Drawing.Image)(resources.GetObject("buttonECOTestOutput.Image")));
            this.buttonECOTestOutput.Location = new System.Drawing.Point(4, 47);
            this.buttonECOTestOutput.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.buttonECOTestOutput.Name = "buttonECOTestOutput";
            this.buttonECOTestOutput.Padding = new System.Windows.Forms.Padding(4);
            this.buttonECOTestOutput.Size = new System.Drawing.Size(153, 35);
            this.buttonECOTestOutput.TabIndex = 21;
            this.buttonECOTestOutput.Text = "Turn output ON";
            this.buttonECOTestOutput.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonECOTestOutput.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonECOTestOutput.UseVisualStyleBackColor = true;
            this.buttonECOTestOutput.Click += new System.EventHandler(this.buttonECOTestOutput_Click);
            // 
            // imgWarnSmall
            // 
            this.imgWarnSmall.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.imgWarnSmall.Image = global::PowerWaveManager.Properties.Resources.warning;
            this.imgWarnSmall.Location = new System.Drawing.Point(254, 53);
            this.imgWarnSmall.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.imgWarnSmall.MaximumSize = new System.Drawing.Size(840, 0);
            this.imgWarnSmall.Name = "imgWarnSmall";
            this.imgWarnSmall.Size = new System.Drawing.Size(22, 22);
            this.imgWarnSmall.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.imgWarnSmall.TabIndex = 20;
            this.imgWarnSmall.TabStop = false;
            this.imgWarnSmall.Visible = false;
            // 
            // ledOutput
            // 
            this.ledOutput.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ledOutput.BackColor = System.Drawing.Color.Transparent;
            this.ledOutput.BulbColor = PowerWaveManager.CustomControls.LEDLight.ledColor.Red;
            this.ledOutput.BulbSize = PowerWaveManager.CustomControls.LEDLight.ledSize.Large;
            this.ledOutput.Location = new System.Drawing.Point(184, 44);
            this.ledOutput.Margin = new System.Windows.Forms.Padding(5);
            this.ledOutput.Name = "ledOutput";
            this.ledOutput.On = false;
            this.ledOutput.Size = new System.Drawing.Size(43, 41);
            this.ledOutput.TabIndex = 19;
            this.ledOutput.TabStop = false;
            // 
            // updnECOWorkpoint
            // 
            this.updnECOWorkpoint.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.updnECOWorkpoint.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.updnECOWorkpoint.Location = new System.Drawing.Point(165, 4);
            this.updnECOWorkpoint.Margin = new System.Windows.Forms.Padding(4);
            this.updnECOWorkpoint.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
            this.updnECOWorkpoint.Minimum = new decimal(new int[] {
            32768,
            0,
            0,
            -2147483648});
            this.updnECOWorkpoint.Name = "updnECOWorkpoint";
            this.updnECOWorkpoint.Size = new System.Drawing.Size(81, 24);
            this.updnECOWorkpoint.TabIndex = 18;
            this.updnECOWorkpoint.ValueChanged += new System.EventHandler(this.updnECOWorkpoint_ValueChanged);
            // 
            // lblWorkpoint
            // 
            this.lblWorkpoint.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblWorkpoint.AutoEllipsis = true;
            this.lblWorkpoint.AutoSize = true;
            this.lblWorkpoint.Location = new System.Drawing.Point(33, 8);
            this.lblWorkpoint.Margin = new System.Windows.Forms.Padding(4);
            this.lblWorkpoint.Name = "lblWorkpoint";
            this.lblWorkpoint.Size = new System.Drawing.Size(124, 16);
            this.lblWorkpoint.TabIndex = 10;
            this.lblWorkpoint.Text = "Amperage setpoint:";
            this.lblWorkpoint.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBoxSupervisoryOutputTimers
            // 
            this.groupBoxSupervisoryOutputTimers.AutoSize = true;
            this.groupBoxSupervisoryOutputTimers.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBoxSupervisoryOutputTimers.Controls.Add(this.tableLayoutPanelSupervisoryOutput);
            this.groupBoxSupervisoryOutputTimers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxSupervisoryOutputTimers.Location = new System.Drawing.Point(3, 613);
            this.groupBoxSupervisoryOutputTimers.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBoxSupervisoryOutputTimers.Name = "groupBoxSupervisoryOutputTimers";
            this.groupBoxSupervisoryOutputTimers.Padding = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.groupBoxSupervisoryOutputTimers.Size = new System.Drawing.Size(1075, 129);
            this.groupBoxSupervisoryOutputTimers.TabIndex = 24;
            this.groupBoxSupervisoryOutputTimers.TabStop = false;
            this.groupBoxSupervisoryOutputTimers.Text = "Fault Timers";
            this.groupBoxSupervisoryOutputTimers.Visible = false;
            // 
            // tableLayoutPanelSupervisoryOutput
            // 
            this.tableLayoutPanelSupervisoryOutput.AutoSize = true;
            this.tableLayoutPanelSupervisoryOutput.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelSupervisoryOutput.ColumnCount = 5;
            this.tableLayoutPanelSupervisoryOutput.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelSupervisoryOutput.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelSupervisoryOutput.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelSupervisoryOutput.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelSupervisoryOutput.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelSupervisoryOutput.Controls.Add(this.labelArcStartTimerUnits, 3, 2);
            this.tableLayoutPanelSupervisoryOutput.Controls.Add(this.numArcStartTimeout, 2, 2);
            this.tableLayoutPanelSupervisoryOutput.Controls.Add(this.checkBoxEnableArcStartTimer, 1, 2);
            this.tableLayoutPanelSupervisoryOutput.Controls.Add(this.helpArcStartTimer, 0, 2);
            this.tableLayoutPanelSupervisoryOutput.Controls.Add(this.checkBoxEnableTouchSenseTimer, 1, 1);
            this.tableLayoutPanelSupervisoryOutput.Controls.Add(this.helpBurnbackTimer, 0, 0);
            this.tableLayoutPanelSupervisoryOutput.Controls.Add(this.helpTouchSenseTimer, 0, 1);
            this.tableLayoutPanelSupervisoryOutput.Controls.Add(this.numBurnbackTimeout, 2, 0);
            this.tableLayoutPanelSupervisoryOutput.Controls.Add(this.checkBoxEnableBurnbackTimer, 1, 0);
            this.tableLayoutPanelSupervisoryOutput.Controls.Add(this.numTouchSenseTimout, 2, 1);
            this.tableLayoutPanelSupervisoryOutput.Controls.Add(this.labelBurnbackTimerUnits, 3, 0);
            this.tableLayoutPanelSupervisoryOutput.Controls.Add(this.labelTouchSenseTimerUnits, 3, 1);
            this.tableLayoutPanelSupervisoryOutput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelSupervisoryOutput.Location = new System.Drawing.Point(7, 21);
            this.tableLayoutPanelSupervisoryOutput.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tableLayoutPanelSupervisoryOutput.Name = "tableLayoutPanelSupervisoryOutput";
            this.tableLayoutPanelSupervisoryOutput.RowCount = 3;
            this.tableLayoutPanelSupervisoryOutput.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelSupervisoryOutput.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelSupervisoryOutput.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelSupervisoryOutput.Size = new System.Drawing.Size(1061, 102);
            this.tableLayoutPanelSupervisoryOutput.TabIndex = 0;
            // 
            // labelArcStartTimerUnits
            // 
            this.labelArcStartTimerUnits.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelArcStartTimerUnits.AutoSize = true;
            this.labelArcStartTimerUnits.Location = new System.Drawing.Point(321, 77);
            this.labelArcStartTimerUnits.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelArcStartTimerUnits.Name = "labelArcStartTimerUnits";
            this.labelArcStartTimerUnits.Size = new System.Drawing.Size(69, 16);
            this.labelArcStartTimerUnits.TabIndex = 16;
            this.labelArcStartTimerUnits.Text = "(Seconds)";
            // 
            // numArcStartTimeout
            // 
            this.numArcStartTimeout.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numArcStartTimeout.DecimalPlaces = 2;
            this.numArcStartTimeout.Location = new System.Drawing.Point(195, 74);
            this.numArcStartTimeout.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.numArcStartTimeout.Maximum = new decimal(new int[] {
            120,
            0,
            0,
            0});
            this.numArcStartTimeout.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.numArcStartTimeout.Name = "numArcStartTimeout";
            this.numArcStartTimeout.Size = new System.Drawing.Size(120, 22);
            this.numArcStartTimeout.TabIndex = 15;
            this.numArcStartTimeout.Value = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            // 
            // checkBoxEnableArcStartTimer
            // 
            this.checkBoxEnableArcStartTimer.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxEnableArcStartTimer.AutoSize = true;
            this.checkBoxEnableArcStartTimer.Location = new System.Drawing.Point(39, 75);
            this.checkBoxEnableArcStartTimer.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.checkBoxEnableArcStartTimer.Name = "checkBoxEnableArcStartTimer";
            this.checkBoxEnableArcStartTimer.Size = new System.Drawing.Size(120, 20);
            this.checkBoxEnableArcStartTimer.TabIndex = 14;
            this.checkBoxEnableArcStartTimer.Text = "Arc Start Timer:";
            this.checkBoxEnableArcStartTimer.UseVisualStyleBackColor = true;
            // 
            // helpArcStartTimer
            // 
            this.helpArcStartTimer.Image = global::PowerWaveManager.Properties.Resources.help;
            this.helpArcStartTimer.Location = new System.Drawing.Point(7, 74);
            this.helpArcStartTimer.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.helpArcStartTimer.Name = "helpArcStartTimer";
            this.helpArcStartTimer.Size = new System.Drawing.Size(22, 22);
            this.helpArcStartTimer.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.helpArcStartTimer.TabIndex = 13;
            this.helpArcStartTimer.TabStop = false;
            this.helpArcStartTimer.Click += new System.EventHandler(this.HelpButtonClick);
            this.helpArcStartTimer.MouseLeave += new System.EventHandler(this.HelpButtonMouseLeave);
            // 
            // checkBoxEnableTouchSenseTimer
            // 
            this.checkBoxEnableTouchSenseTimer.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxEnableTouchSenseTimer.AutoSize = true;
            this.checkBoxEnableTouchSenseTimer.Location = new System.Drawing.Point(39, 41);
            this.checkBoxEnableTouchSenseTimer.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.checkBoxEnableTouchSenseTimer.Name = "checkBoxEnableTouchSenseTimer";
            this.checkBoxEnableTouchSenseTimer.Size = new System.Drawing.Size(150, 20);
            this.checkBoxEnableTouchSenseTimer.TabIndex = 12;
            this.checkBoxEnableTouchSenseTimer.Text = "Touch Sense Timer:";
            this.checkBoxEnableTouchSenseTimer.UseVisualStyleBackColor = true;
            // 
            // helpBurnbackTimer
            // 
            this.helpBurnbackTimer.Image = global::PowerWaveManager.Properties.Resources.help;
            this.helpBurnbackTimer.Location = new System.Drawing.Point(7, 6);
            this.helpBurnbackTimer.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.helpBurnbackTimer.Name = "helpBurnbackTimer";
            this.helpBurnbackTimer.Size = new System.Drawing.Size(22, 22);
            this.helpBurnbackTimer.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.helpBurnbackTimer.TabIndex = 0;
            this.helpBurnbackTimer.TabStop = false;
            this.helpBurnbackTimer.Click += new System.EventHandler(this.HelpButtonClick);
            this.helpBurnbackTimer.MouseLeave += new System.EventHandler(this.HelpButtonMouseLeave);
            // 
            // helpTouchSenseTimer
            // 
            this.helpTouchSenseTimer.Image = global::PowerWaveManager.Properties.Resources.help;
            this.helpTouchSenseTimer.Location = new System.Drawing.Point(7, 40);
            this.helpTouchSenseTimer.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.helpTouchSenseTimer.Name = "helpTouchSenseTimer";
            this.helpTouchSenseTimer.Size = new System.Drawing.Size(22, 22);
            this.helpTouchSenseTimer.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.helpTouchSenseTimer.TabIndex = 2;
            this.helpTouchSenseTimer.TabStop = false;
            this.helpTouchSenseTimer.Click += new System.EventHandler(this.HelpButtonClick);
            this.helpTouchSenseTimer.MouseLeave += new System.EventHandler(this.HelpButtonMouseLeave);
            // 
            // numBurnbackTimeout
            // 
            this.numBurnbackTimeout.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numBurnbackTimeout.DecimalPlaces = 2;
            this.numBurnbackTimeout.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numBurnbackTimeout.Location = new System.Drawing.Point(195, 6);
            this.numBurnbackTimeout.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.numBurnbackTimeout.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            65536});
            this.numBurnbackTimeout.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.numBurnbackTimeout.Name = "numBurnbackTimeout";
            this.numBurnbackTimeout.Size = new System.Drawing.Size(120, 22);
            this.numBurnbackTimeout.TabIndex = 6;
            this.numBurnbackTimeout.Value = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            // 
            // checkBoxEnableBurnbackTimer
            // 
            this.checkBoxEnableBurnbackTimer.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxEnableBurnbackTimer.AutoSize = true;
            this.checkBoxEnableBurnbackTimer.Location = new System.Drawing.Point(39, 7);
            this.checkBoxEnableBurnbackTimer.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.checkBoxEnableBurnbackTimer.Name = "checkBoxEnableBurnbackTimer";
            this.checkBoxEnableBurnbackTimer.Size = new System.Drawing.Size(127, 20);
            this.checkBoxEnableBurnbackTimer.TabIndex = 5;
            this.checkBoxEnableBurnbackTimer.Text = "Burnback Timer:";
            this.checkBoxEnableBurnbackTimer.UseVisualStyleBackColor = true;
            // 
            // numTouchSenseTimout
            // 
            this.numTouchSenseTimout.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numTouchSenseTimout.DecimalPlaces = 2;
            this.numTouchSenseTimout.Location = new System.Drawing.Point(195, 40);
            this.numTouchSenseTimout.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.numTouchSenseTimout.Maximum = new decimal(new int[] {
            120,
            0,
            0,
            0});
            this.numTouchSenseTimout.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.numTouchSenseTimout.Name = "numTouchSenseTimout";
            this.numTouchSenseTimout.Size = new System.Drawing.Size(120, 22);
            this.numTouchSenseTimout.TabIndex = 7;
            this.numTouchSenseTimout.Value = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            // 
            // labelBurnbackTimerUnits
            // 
            this.labelBurnbackTimerUnits.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelBurnbackTimerUnits.AutoSize = true;
            this.labelBurnbackTimerUnits.Location = new System.Drawing.Point(321, 9);
            this.labelBurnbackTimerUnits.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelBurnbackTimerUnits.Name = "labelBurnbackTimerUnits";
            this.labelBurnbackTimerUnits.Size = new System.Drawing.Size(69, 16);
            this.labelBurnbackTimerUnits.TabIndex = 9;
            this.labelBurnbackTimerUnits.Text = "(Seconds)";
            // 
            // labelTouchSenseTimerUnits
            // 
            this.labelTouchSenseTimerUnits.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelTouchSenseTimerUnits.AutoSize = true;
            this.labelTouchSenseTimerUnits.Location = new System.Drawing.Point(321, 43);
            this.labelTouchSenseTimerUnits.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelTouchSenseTimerUnits.Name = "labelTouchSenseTimerUnits";
            this.labelTouchSenseTimerUnits.Size = new System.Drawing.Size(69, 16);
            this.labelTouchSenseTimerUnits.TabIndex = 10;
            this.labelTouchSenseTimerUnits.Text = "(Seconds)";
            // 
            // btnApply
            // 
            this.btnApply.AutoSize = true;
            this.btnApply.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnApply.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnApply.Image = global::PowerWaveManager.Properties.Resources.go_next;
            this.btnApply.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnApply.Location = new System.Drawing.Point(3, 746);
            this.btnApply.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnApply.Name = "btnApply";
            this.btnApply.Padding = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.btnApply.Size = new System.Drawing.Size(148, 39);
            this.btnApply.TabIndex = 2;
            this.btnApply.Text = "Apply Settings";
            this.btnApply.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnApply.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // tabTime
            // 
            this.tabTime.AutoScroll = true;
            this.tabTime.Controls.Add(this.tableLayoutPanel_tabTime);
            this.tabTime.Location = new System.Drawing.Point(4, 25);
            this.tabTime.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.tabTime.Name = "tabTime";
            this.tabTime.Size = new System.Drawing.Size(969, 755);
            this.tabTime.TabIndex = 0;
            this.tabTime.Text = "Time";
            this.tabTime.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel_tabTime
            // 
            this.tableLayoutPanel_tabTime.AutoSize = true;
            this.tableLayoutPanel_tabTime.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel_tabTime.ColumnCount = 1;
            this.tableLayoutPanel_tabTime.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_tabTime.Controls.Add(this.gbMachineTime, 0, 0);
            this.tableLayoutPanel_tabTime.Controls.Add(this.gbArcTime, 0, 2);
            this.tableLayoutPanel_tabTime.Controls.Add(this.groupBoxNTPTimeServer, 0, 1);
            this.tableLayoutPanel_tabTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_tabTime.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel_tabTime.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.tableLayoutPanel_tabTime.Name = "tableLayoutPanel_tabTime";
            this.tableLayoutPanel_tabTime.RowCount = 4;
            this.tableLayoutPanel_tabTime.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_tabTime.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_tabTime.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_tabTime.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_tabTime.Size = new System.Drawing.Size(969, 755);
            this.tableLayoutPanel_tabTime.TabIndex = 9;
            // 
            // gbMachineTime
            // 
            this.gbMachineTime.AutoSize = true;
            this.gbMachineTime.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbMachineTime.Controls.Add(this.tableLayoutPanelWelderMachineTime);
            this.gbMachineTime.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbMachineTime.Location = new System.Drawing.Point(7, 6);
            this.gbMachineTime.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.gbMachineTime.Name = "gbMachineTime";
            this.gbMachineTime.Padding = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.gbMachineTime.Size = new System.Drawing.Size(955, 189);
            this.gbMachineTime.TabIndex = 22;
            this.gbMachineTime.TabStop = false;
            this.gbMachineTime.Text = "Machine time";
            // 
            // tableLayoutPanelWelderMachineTime
            // 
            this.tableLayoutPanelWelderMachineTime.AutoSize = true;
            this.tableLayoutPanelWelderMachineTime.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelWelderMachineTime.ColumnCount = 5;
            this.tableLayoutPanelWelderMachineTime.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelWelderMachineTime.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelWelderMachineTime.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelWelderMachineTime.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tableLayoutPanelWelderMachineTime.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelWelderMachineTime.Controls.Add(this.lblCurrentTime, 0, 0);
            this.tableLayoutPanelWelderMachineTime.Controls.Add(this.lblWelderTime, 0, 1);
            this.tableLayoutPanelWelderMachineTime.Controls.Add(this.pbCloudHelp, 1, 1);
            this.tableLayoutPanelWelderMachineTime.Controls.Add(this.btnSyncTime, 2, 1);
            this.tableLayoutPanelWelderMachineTime.Controls.Add(this.gbTimeSystem, 4, 1);
            this.tableLayoutPanelWelderMachineTime.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanelWelderMachineTime.Location = new System.Drawing.Point(7, 21);
            this.tableLayoutPanelWelderMachineTime.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelWelderMachineTime.Name = "tableLayoutPanelWelderMachineTime";
            this.tableLayoutPanelWelderMachineTime.RowCount = 2;
            this.tableLayoutPanelWelderMachineTime.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableLayoutPanelWelderMachineTime.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelWelderMachineTime.Size = new System.Drawing.Size(941, 162);
            this.tableLayoutPanelWelderMachineTime.TabIndex = 26;
            // 
            // lblCurrentTime
            // 
            this.lblCurrentTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblCurrentTime.AutoEllipsis = true;
            this.lblCurrentTime.AutoSize = true;
            this.tableLayoutPanelWelderMachineTime.SetColumnSpan(this.lblCurrentTime, 3);
            this.lblCurrentTime.Location = new System.Drawing.Point(7, 11);
            this.lblCurrentTime.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.lblCurrentTime.Name = "lblCurrentTime";
            this.lblCurrentTime.Size = new System.Drawing.Size(239, 16);
            this.lblCurrentTime.TabIndex = 0;
            this.lblCurrentTime.Text = "Current local time on the welder\'s clock:";
            this.lblCurrentTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblWelderTime
            // 
            this.lblWelderTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblWelderTime.AutoEllipsis = true;
            this.lblWelderTime.AutoSize = true;
            this.lblWelderTime.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.lblWelderTime.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblWelderTime.Location = new System.Drawing.Point(7, 85);
            this.lblWelderTime.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.lblWelderTime.Name = "lblWelderTime";
            this.lblWelderTime.Size = new System.Drawing.Size(308, 29);
            this.lblWelderTime.TabIndex = 2;
            this.lblWelderTime.Text = "1/1/20xx, 12/00/00 AM";
            this.lblWelderTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pbCloudHelp
            // 
            this.pbCloudHelp.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.pbCloudHelp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbCloudHelp.Image = global::PowerWaveManager.Properties.Resources.help;
            this.pbCloudHelp.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pbCloudHelp.Location = new System.Drawing.Point(329, 89);
            this.pbCloudHelp.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.pbCloudHelp.Name = "pbCloudHelp";
            this.pbCloudHelp.Size = new System.Drawing.Size(22, 22);
            this.pbCloudHelp.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbCloudHelp.TabIndex = 25;
            this.pbCloudHelp.TabStop = false;
            this.pbCloudHelp.Tag = "msg_hlpClockSyncCloud";
            this.pbCloudHelp.Click += new System.EventHandler(this.HelpButtonClick);
            this.pbCloudHelp.MouseLeave += new System.EventHandler(this.HelpButtonMouseLeave);
            // 
            // btnSyncTime
            // 
            this.btnSyncTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnSyncTime.AutoSize = true;
            this.btnSyncTime.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnSyncTime.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnSyncTime.Image = global::PowerWaveManager.Properties.Resources.sync;
            this.btnSyncTime.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSyncTime.Location = new System.Drawing.Point(365, 73);
            this.btnSyncTime.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.btnSyncTime.Name = "btnSyncTime";
            this.btnSyncTime.Size = new System.Drawing.Size(150, 54);
            this.btnSyncTime.TabIndex = 3;
            this.btnSyncTime.Text = "Synchronize";
            this.btnSyncTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSyncTime.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSyncTime.UseVisualStyleBackColor = true;
            this.btnSyncTime.Click += new System.EventHandler(this.btnSyncTime_Click);
            // 
            // gbTimeSystem
            // 
            this.gbTimeSystem.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.gbTimeSystem.AutoSize = true;
            this.gbTimeSystem.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbTimeSystem.Controls.Add(this.lblTimeFormat);
            this.gbTimeSystem.Controls.Add(this.rbUseUTCTime);
            this.gbTimeSystem.Controls.Add(this.rbUseLocalTime);
            this.gbTimeSystem.Location = new System.Drawing.Point(533, 40);
            this.gbTimeSystem.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gbTimeSystem.Name = "gbTimeSystem";
            this.gbTimeSystem.Padding = new System.Windows.Forms.Padding(0);
            this.gbTimeSystem.Size = new System.Drawing.Size(169, 120);
            this.gbTimeSystem.TabIndex = 26;
            this.gbTimeSystem.TabStop = false;
            this.gbTimeSystem.Text = "Time Format";
            // 
            // lblTimeFormat
            // 
            this.lblTimeFormat.AutoEllipsis = true;
            this.lblTimeFormat.AutoSize = true;
            this.lblTimeFormat.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblTimeFormat.Location = new System.Drawing.Point(3, 22);
            this.lblTimeFormat.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTimeFormat.Name = "lblTimeFormat";
            this.lblTimeFormat.Size = new System.Drawing.Size(162, 16);
            this.lblTimeFormat.TabIndex = 2;
            this.lblTimeFormat.Text = "Currently Using UTC Time";
            // 
            // rbUseUTCTime
            // 
            this.rbUseUTCTime.AutoSize = true;
            this.rbUseUTCTime.Location = new System.Drawing.Point(28, 81);
            this.rbUseUTCTime.Margin = new System.Windows.Forms.Padding(4);
            this.rbUseUTCTime.Name = "rbUseUTCTime";
            this.rbUseUTCTime.Size = new System.Drawing.Size(118, 20);
            this.rbUseUTCTime.TabIndex = 1;
            this.rbUseUTCTime.TabStop = true;
            this.rbUseUTCTime.Text = "Use UTC Time";
            this.rbUseUTCTime.UseVisualStyleBackColor = true;
            // 
            // rbUseLocalTime
            // 
            this.rbUseLocalTime.AutoSize = true;
            this.rbUseLocalTime.Location = new System.Drawing.Point(28, 48);
            this.rbUseLocalTime.Margin = new System.Windows.Forms.Padding(4);
            this.rbUseLocalTime.Name = "rbUseLocalTime";
            this.rbUseLocalTime.Size = new System.Drawing.Size(123, 20);
            this.rbUseLocalTime.TabIndex = 0;
            this.rbUseLocalTime.TabStop = true;
            this.rbUseLocalTime.Text = "Use Local Time";
            this.rbUseLocalTime.UseVisualStyleBackColor = true;
            // 
            // gbArcTime
            // 
            this.gbArcTime.AutoSize = true;
            this.gbArcTime.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbArcTime.Controls.Add(this.tableLayoutPanelArcTime);
            this.gbArcTime.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbArcTime.Location = new System.Drawing.Point(7, 271);
            this.gbArcTime.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.gbArcTime.Name = "gbArcTime";
            this.gbArcTime.Padding = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.gbArcTime.Size = new System.Drawing.Size(955, 126);
            this.gbArcTime.TabIndex = 23;
            this.gbArcTime.TabStop = false;
            this.gbArcTime.Text = "Arc Time";
            // 
            // tableLayoutPanelArcTime
            // 
            this.tableLayoutPanelArcTime.AutoSize = true;
            this.tableLayoutPanelArcTime.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelArcTime.ColumnCount = 3;
            this.tableLayoutPanelArcTime.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelArcTime.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelArcTime.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelArcTime.Controls.Add(this.btnResetArcTime, 2, 1);
            this.tableLayoutPanelArcTime.Controls.Add(this.lblArcTime, 0, 0);
            this.tableLayoutPanelArcTime.Controls.Add(this.lblHMS, 1, 1);
            this.tableLayoutPanelArcTime.Controls.Add(this.chkShowDays, 0, 2);
            this.tableLayoutPanelArcTime.Controls.Add(this.txtArcTime, 0, 1);
            this.tableLayoutPanelArcTime.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanelArcTime.Location = new System.Drawing.Point(7, 21);
            this.tableLayoutPanelArcTime.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelArcTime.Name = "tableLayoutPanelArcTime";
            this.tableLayoutPanelArcTime.RowCount = 3;
            this.tableLayoutPanelArcTime.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelArcTime.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelArcTime.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelArcTime.Size = new System.Drawing.Size(941, 99);
            this.tableLayoutPanelArcTime.TabIndex = 5;
            // 
            // btnResetArcTime
            // 
            this.btnResetArcTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnResetArcTime.AutoSize = true;
            this.btnResetArcTime.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnResetArcTime.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnResetArcTime.Location = new System.Drawing.Point(211, 34);
            this.btnResetArcTime.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.btnResetArcTime.Name = "btnResetArcTime";
            this.btnResetArcTime.Size = new System.Drawing.Size(52, 27);
            this.btnResetArcTime.TabIndex = 4;
            this.btnResetArcTime.Text = "Reset";
            this.btnResetArcTime.UseVisualStyleBackColor = true;
            this.btnResetArcTime.Visible = false;
            this.btnResetArcTime.Click += new System.EventHandler(this.btnResetArcTime_Click);
            // 
            // lblArcTime
            // 
            this.lblArcTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblArcTime.AutoEllipsis = true;
            this.lblArcTime.AutoSize = true;
            this.tableLayoutPanelArcTime.SetColumnSpan(this.lblArcTime, 3);
            this.lblArcTime.Location = new System.Drawing.Point(7, 6);
            this.lblArcTime.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.lblArcTime.Name = "lblArcTime";
            this.lblArcTime.Size = new System.Drawing.Size(182, 16);
            this.lblArcTime.TabIndex = 0;
            this.lblArcTime.Text = "Total Arc Time for this welder:";
            // 
            // lblHMS
            // 
            this.lblHMS.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblHMS.AutoEllipsis = true;
            this.lblHMS.AutoSize = true;
            this.lblHMS.Location = new System.Drawing.Point(116, 39);
            this.lblHMS.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.lblHMS.Name = "lblHMS";
            this.lblHMS.Size = new System.Drawing.Size(81, 16);
            this.lblHMS.TabIndex = 2;
            this.lblHMS.Text = "(HH:MM:SS)";
            this.lblHMS.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkShowDays
            // 
            this.chkShowDays.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkShowDays.AutoSize = true;
            this.chkShowDays.Location = new System.Drawing.Point(7, 73);
            this.chkShowDays.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.chkShowDays.Name = "chkShowDays";
            this.chkShowDays.Size = new System.Drawing.Size(95, 20);
            this.chkShowDays.TabIndex = 3;
            this.chkShowDays.Text = "Show days";
            this.chkShowDays.UseVisualStyleBackColor = true;
            // 
            // txtArcTime
            // 
            this.txtArcTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtArcTime.AutoEllipsis = true;
            this.txtArcTime.AutoSize = true;
            this.txtArcTime.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtArcTime.ForeColor = System.Drawing.SystemColors.Highlight;
            this.txtArcTime.Location = new System.Drawing.Point(7, 33);
            this.txtArcTime.Margin = new System.Windows.Forms.Padding(7, 0, 7, 0);
            this.txtArcTime.Name = "txtArcTime";
            this.txtArcTime.Size = new System.Drawing.Size(28, 29);
            this.txtArcTime.TabIndex = 5;
            this.txtArcTime.Text = "0";
            // 
            // groupBoxNTPTimeServer
            // 
            this.groupBoxNTPTimeServer.AutoSize = true;
            this.groupBoxNTPTimeServer.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBoxNTPTimeServer.Controls.Add(this.tableLayoutPanelNTPServer);
            this.groupBoxNTPTimeServer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxNTPTimeServer.Location = new System.Drawing.Point(3, 203);
            this.groupBoxNTPTimeServer.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBoxNTPTimeServer.Name = "groupBoxNTPTimeServer";
            this.groupBoxNTPTimeServer.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBoxNTPTimeServer.Size = new System.Drawing.Size(963, 60);
            this.groupBoxNTPTimeServer.TabIndex = 24;
            this.groupBoxNTPTimeServer.TabStop = false;
            this.groupBoxNTPTimeServer.Text = "NTP Server";
            // 
            // tableLayoutPanelNTPServer
            // 
            this.tableLayoutPanelNTPServer.AutoSize = true;
            this.tableLayoutPanelNTPServer.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelNTPServer.ColumnCount = 3;
            this.tableLayoutPanelNTPServer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelNTPServer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelNTPServer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelNTPServer.Controls.Add(this.btnSetNTPName, 2, 0);
            this.tableLayoutPanelNTPServer.Controls.Add(this.labelDHCPHostname, 0, 0);
            this.tableLayoutPanelNTPServer.Controls.Add(this.txtNTPServer, 1, 0);
            this.tableLayoutPanelNTPServer.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanelNTPServer.Location = new System.Drawing.Point(3, 17);
            this.tableLayoutPanelNTPServer.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tableLayoutPanelNTPServer.Name = "tableLayoutPanelNTPServer";
            this.tableLayoutPanelNTPServer.RowCount = 1;
            this.tableLayoutPanelNTPServer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelNTPServer.Size = new System.Drawing.Size(957, 41);
            this.tableLayoutPanelNTPServer.TabIndex = 0;
            // 
            // btnSetNTPName
            // 
            this.btnSetNTPName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnSetNTPName.AutoSize = true;
            this.btnSetNTPName.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnSetNTPName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnSetNTPName.Image = global::PowerWaveManager.Properties.Resources.go_next;
            this.btnSetNTPName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnSetNTPName.Location = new System.Drawing.Point(370, 5);
            this.btnSetNTPName.Margin = new System.Windows.Forms.Padding(5);
            this.btnSetNTPName.Name = "btnSetNTPName";
            this.btnSetNTPName.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnSetNTPName.Size = new System.Drawing.Size(79, 31);
            this.btnSetNTPName.TabIndex = 23;
            this.btnSetNTPName.Text = "Apply";
            this.btnSetNTPName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSetNTPName.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSetNTPName.UseVisualStyleBackColor = true;
            this.btnSetNTPName.Click += new System.EventHandler(this.btnSetNTPServer_Click);
            // 
            // labelDHCPHostname
            // 
            this.labelDHCPHostname.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelDHCPHostname.AutoEllipsis = true;
            this.labelDHCPHostname.AutoSize = true;
            this.labelDHCPHostname.Location = new System.Drawing.Point(3, 12);
            this.labelDHCPHostname.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelDHCPHostname.Name = "labelDHCPHostname";
            this.labelDHCPHostname.Padding = new System.Windows.Forms.Padding(11, 0, 0, 0);
            this.labelDHCPHostname.Size = new System.Drawing.Size(58, 16);
            this.labelDHCPHostname.TabIndex = 14;
            this.labelDHCPHostname.Text = "Name:";
            this.labelDHCPHostname.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtNTPServer
            // 
            this.txtNTPServer.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtNTPServer.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.txtNTPServer.Location = new System.Drawing.Point(67, 8);
            this.txtNTPServer.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtNTPServer.MinimumSize = new System.Drawing.Size(91, 4);
            this.txtNTPServer.Name = "txtNTPServer";
            this.txtNTPServer.Size = new System.Drawing.Size(295, 24);
            this.txtNTPServer.TabIndex = 15;
            // 
            // tabCustomWeldSet
            // 
            this.tabCustomWeldSet.AutoScroll = true;
            this.tabCustomWeldSet.Controls.Add(this.tableLayoutPanel_tabCustomWeldSet);
            this.tabCustomWeldSet.Location = new System.Drawing.Point(4, 25);
            this.tabCustomWeldSet.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.tabCustomWeldSet.Name = "tabCustomWeldSet";
            this.tabCustomWeldSet.Size = new System.Drawing.Size(969, 744);
            this.tabCustomWeldSet.TabIndex = 2;
            this.tabCustomWeldSet.Text = "Custom Weld Set";
            this.tabCustomWeldSet.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel_tabCustomWeldSet
            // 
            this.tableLayoutPanel_tabCustomWeldSet.AutoSize = true;
            this.tableLayoutPanel_tabCustomWeldSet.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel_tabCustomWeldSet.ColumnCount = 5;
            this.tableLayoutPanel_tabCustomWeldSet.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_tabCustomWeldSet.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_tabCustomWeldSet.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_tabCustomWeldSet.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_tabCustomWeldSet.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_tabCustomWeldSet.Controls.Add(this.tableLayoutPanel_FileToRestore, 0, 0);
            this.tableLayoutPanel_tabCustomWeldSet.Controls.Add(this.gbWeldSetFile, 0, 2);
            this.tableLayoutPanel_tabCustomWeldSet.Controls.Add(this.pbProgress, 0, 4);
            this.tableLayoutPanel_tabCustomWeldSet.Controls.Add(this.lblProgress, 0, 5);
            this.tableLayoutPanel_tabCustomWeldSet.Controls.Add(this.gbWeldSetPowerSourceOperations, 0, 7);
            this.tableLayoutPanel_tabCustomWeldSet.Controls.Add(this.lblCustomWelSetInfoInfo, 4, 10);
            this.tableLayoutPanel_tabCustomWeldSet.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel_tabCustomWeldSet.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel_tabCustomWeldSet.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.tableLayoutPanel_tabCustomWeldSet.Name = "tableLayoutPanel_tabCustomWeldSet";
            this.tableLayoutPanel_tabCustomWeldSet.RowCount = 12;
            this.tableLayoutPanel_tabCustomWeldSet.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_tabCustomWeldSet.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 9F));
            this.tableLayoutPanel_tabCustomWeldSet.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_tabCustomWeldSet.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel_tabCustomWeldSet.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_tabCustomWeldSet.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_tabCustomWeldSet.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 7F));
            this.tableLayoutPanel_tabCustomWeldSet.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_tabCustomWeldSet.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_tabCustomWeldSet.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 11F));
            this.tableLayoutPanel_tabCustomWeldSet.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_tabCustomWeldSet.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_tabCustomWeldSet.Size = new System.Drawing.Size(969, 475);
            this.tableLayoutPanel_tabCustomWeldSet.TabIndex = 9;
            // 
            // tableLayoutPanel_FileToRestore
            // 
            this.tableLayoutPanel_FileToRestore.AutoSize = true;
            this.tableLayoutPanel_FileToRestore.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel_FileToRestore.ColumnCount = 4;
            this.tableLayoutPanel_tabCustomWeldSet.SetColumnSpan(this.tableLayoutPanel_FileToRestore, 5);
            this.tableLayoutPanel_FileToRestore.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_FileToRestore.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_FileToRestore.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_FileToRestore.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_FileToRestore.Controls.Add(this.hlpBrowseandReleaseNotes, 2, 0);
            this.tableLayoutPanel_FileToRestore.Controls.Add(this.lblFileName, 0, 0);
            this.tableLayoutPanel_FileToRestore.Controls.Add(this.txtFileName, 1, 0);
            this.tableLayoutPanel_FileToRestore.Controls.Add(this.btnBrowse, 3, 0);
            this.tableLayoutPanel_FileToRestore.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel_FileToRestore.Location = new System.Drawing.Point(7, 6);
            this.tableLayoutPanel_FileToRestore.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.tableLayoutPanel_FileToRestore.Name = "tableLayoutPanel_FileToRestore";
            this.tableLayoutPanel_FileToRestore.RowCount = 1;
            this.tableLayoutPanel_FileToRestore.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_FileToRestore.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 58F));
            this.tableLayoutPanel_FileToRestore.Size = new System.Drawing.Size(955, 51);
            this.tableLayoutPanel_FileToRestore.TabIndex = 24;
            // 
            // hlpBrowseandReleaseNotes
            // 
            this.hlpBrowseandReleaseNotes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.hlpBrowseandReleaseNotes.Cursor = System.Windows.Forms.Cursors.Hand;
            this.hlpBrowseandReleaseNotes.Image = global::PowerWaveManager.Properties.Resources.help;
            this.hlpBrowseandReleaseNotes.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.hlpBrowseandReleaseNotes.Location = new System.Drawing.Point(868, 14);
            this.hlpBrowseandReleaseNotes.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.hlpBrowseandReleaseNotes.Name = "hlpBrowseandReleaseNotes";
            this.hlpBrowseandReleaseNotes.Size = new System.Drawing.Size(22, 22);
            this.hlpBrowseandReleaseNotes.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.hlpBrowseandReleaseNotes.TabIndex = 40;
            this.hlpBrowseandReleaseNotes.TabStop = false;
            this.hlpBrowseandReleaseNotes.Tag = "msg_hlpWeldSetBrowseEmpty";
            this.hlpBrowseandReleaseNotes.Click += new System.EventHandler(this.HelpButtonClick);
            this.hlpBrowseandReleaseNotes.MouseLeave += new System.EventHandler(this.HelpButtonMouseLeave);
            // 
            // lblFileName
            // 
            this.lblFileName.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblFileName.AutoEllipsis = true;
            this.lblFileName.AutoSize = true;
            this.lblFileName.Location = new System.Drawing.Point(7, 17);
            this.lblFileName.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Size = new System.Drawing.Size(80, 16);
            this.lblFileName.TabIndex = 1;
            this.lblFileName.Text = "File to install";
            this.lblFileName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtFileName
            // 
            this.txtFileName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFileName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFileName.Location = new System.Drawing.Point(101, 13);
            this.txtFileName.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.txtFileName.MinimumSize = new System.Drawing.Size(468, 20);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.ReadOnly = true;
            this.txtFileName.Size = new System.Drawing.Size(753, 24);
            this.txtFileName.TabIndex = 0;
            // 
            // btnBrowse
            // 
            this.btnBrowse.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnBrowse.AutoSize = true;
            this.btnBrowse.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnBrowse.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBrowse.Image = global::PowerWaveManager.Properties.Resources.folder;
            this.btnBrowse.Location = new System.Drawing.Point(904, 6);
            this.btnBrowse.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Padding = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.btnBrowse.Size = new System.Drawing.Size(44, 39);
            this.btnBrowse.TabIndex = 2;
            this.btnBrowse.Text = "...";
            this.btnBrowse.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // gbWeldSetFile
            // 
            this.gbWeldSetFile.AutoSize = true;
            this.gbWeldSetFile.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel_tabCustomWeldSet.SetColumnSpan(this.gbWeldSetFile, 5);
            this.gbWeldSetFile.Controls.Add(this.tableLayoutPanel_gbWeldSetFile);
            this.gbWeldSetFile.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbWeldSetFile.Location = new System.Drawing.Point(7, 78);
            this.gbWeldSetFile.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.gbWeldSetFile.Name = "gbWeldSetFile";
            this.gbWeldSetFile.Padding = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.gbWeldSetFile.Size = new System.Drawing.Size(955, 99);
            this.gbWeldSetFile.TabIndex = 23;
            this.gbWeldSetFile.TabStop = false;
            this.gbWeldSetFile.Text = "Weld Set information";
            // 
            // tableLayoutPanel_gbWeldSetFile
            // 
            this.tableLayoutPanel_gbWeldSetFile.AutoSize = true;
            this.tableLayoutPanel_gbWeldSetFile.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel_gbWeldSetFile.ColumnCount = 5;
            this.tableLayoutPanel_gbWeldSetFile.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 47F));
            this.tableLayoutPanel_gbWeldSetFile.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_gbWeldSetFile.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_gbWeldSetFile.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_gbWeldSetFile.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_gbWeldSetFile.Controls.Add(this.lbl_WeldSetName, 1, 0);
            this.tableLayoutPanel_gbWeldSetFile.Controls.Add(this.txtWeldSetName, 2, 0);
            this.tableLayoutPanel_gbWeldSetFile.Controls.Add(this.lbl_WeldSetChecksum, 1, 1);
            this.tableLayoutPanel_gbWeldSetFile.Controls.Add(this.txtWeldSetChecksum, 2, 1);
            this.tableLayoutPanel_gbWeldSetFile.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel_gbWeldSetFile.Location = new System.Drawing.Point(7, 21);
            this.tableLayoutPanel_gbWeldSetFile.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel_gbWeldSetFile.Name = "tableLayoutPanel_gbWeldSetFile";
            this.tableLayoutPanel_gbWeldSetFile.RowCount = 3;
            this.tableLayoutPanel_gbWeldSetFile.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_gbWeldSetFile.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_gbWeldSetFile.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_gbWeldSetFile.Size = new System.Drawing.Size(941, 72);
            this.tableLayoutPanel_gbWeldSetFile.TabIndex = 5;
            // 
            // lbl_WeldSetName
            // 
            this.lbl_WeldSetName.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lbl_WeldSetName.AutoEllipsis = true;
            this.lbl_WeldSetName.AutoSize = true;
            this.lbl_WeldSetName.Location = new System.Drawing.Point(77, 10);
            this.lbl_WeldSetName.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.lbl_WeldSetName.Name = "lbl_WeldSetName";
            this.lbl_WeldSetName.Size = new System.Drawing.Size(47, 16);
            this.lbl_WeldSetName.TabIndex = 0;
            this.lbl_WeldSetName.Text = "Name:";
            this.lbl_WeldSetName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtWeldSetName
            // 
            this.txtWeldSetName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtWeldSetName.Enabled = false;
            this.txtWeldSetName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtWeldSetName.Location = new System.Drawing.Point(138, 6);
            this.txtWeldSetName.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.txtWeldSetName.Name = "txtWeldSetName";
            this.txtWeldSetName.ReadOnly = true;
            this.txtWeldSetName.Size = new System.Drawing.Size(320, 24);
            this.txtWeldSetName.TabIndex = 3;
            // 
            // lbl_WeldSetChecksum
            // 
            this.lbl_WeldSetChecksum.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lbl_WeldSetChecksum.AutoEllipsis = true;
            this.lbl_WeldSetChecksum.AutoSize = true;
            this.lbl_WeldSetChecksum.Location = new System.Drawing.Point(54, 46);
            this.lbl_WeldSetChecksum.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.lbl_WeldSetChecksum.Name = "lbl_WeldSetChecksum";
            this.lbl_WeldSetChecksum.Size = new System.Drawing.Size(70, 16);
            this.lbl_WeldSetChecksum.TabIndex = 2;
            this.lbl_WeldSetChecksum.Text = "Checksum";
            this.lbl_WeldSetChecksum.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtWeldSetChecksum
            // 
            this.txtWeldSetChecksum.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtWeldSetChecksum.Enabled = false;
            this.txtWeldSetChecksum.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtWeldSetChecksum.Location = new System.Drawing.Point(138, 42);
            this.txtWeldSetChecksum.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.txtWeldSetChecksum.Name = "txtWeldSetChecksum";
            this.txtWeldSetChecksum.ReadOnly = true;
            this.txtWeldSetChecksum.Size = new System.Drawing.Size(320, 24);
            this.txtWeldSetChecksum.TabIndex = 4;
            // 
            // pbProgress
            // 
            this.tableLayoutPanel_tabCustomWeldSet.SetColumnSpan(this.pbProgress, 5);
            this.pbProgress.Dock = System.Windows.Forms.DockStyle.Top;
            this.pbProgress.Location = new System.Drawing.Point(7, 214);
            this.pbProgress.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.pbProgress.Name = "pbProgress";
            this.pbProgress.Size = new System.Drawing.Size(955, 26);
            this.pbProgress.TabIndex = 32;
            // 
            // lblProgress
            // 
            this.lblProgress.AutoEllipsis = true;
            this.lblProgress.AutoSize = true;
            this.tableLayoutPanel_tabCustomWeldSet.SetColumnSpan(this.lblProgress, 5);
            this.lblProgress.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblProgress.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProgress.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblProgress.Location = new System.Drawing.Point(7, 252);
            this.lblProgress.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.lblProgress.Name = "lblProgress";
            this.lblProgress.Size = new System.Drawing.Size(955, 17);
            this.lblProgress.TabIndex = 38;
            this.lblProgress.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // gbWeldSetPowerSourceOperations
            // 
            this.gbWeldSetPowerSourceOperations.AutoSize = true;
            this.gbWeldSetPowerSourceOperations.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel_tabCustomWeldSet.SetColumnSpan(this.gbWeldSetPowerSourceOperations, 5);
            this.gbWeldSetPowerSourceOperations.Controls.Add(this.TableLayoutPanel_WeldSetPowerSourceOperations);
            this.gbWeldSetPowerSourceOperations.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbWeldSetPowerSourceOperations.Location = new System.Drawing.Point(7, 288);
            this.gbWeldSetPowerSourceOperations.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.gbWeldSetPowerSourceOperations.Name = "gbWeldSetPowerSourceOperations";
            this.gbWeldSetPowerSourceOperations.Padding = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.gbWeldSetPowerSourceOperations.Size = new System.Drawing.Size(955, 86);
            this.gbWeldSetPowerSourceOperations.TabIndex = 40;
            this.gbWeldSetPowerSourceOperations.TabStop = false;
            this.gbWeldSetPowerSourceOperations.Text = "Weld Set Power Source operations";
            // 
            // TableLayoutPanel_WeldSetPowerSourceOperations
            // 
            this.TableLayoutPanel_WeldSetPowerSourceOperations.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.TableLayoutPanel_WeldSetPowerSourceOperations.AutoSize = true;
            this.TableLayoutPanel_WeldSetPowerSourceOperations.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.TableLayoutPanel_WeldSetPowerSourceOperations.ColumnCount = 8;
            this.TableLayoutPanel_WeldSetPowerSourceOperations.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 49.99998F));
            this.TableLayoutPanel_WeldSetPowerSourceOperations.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TableLayoutPanel_WeldSetPowerSourceOperations.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.TableLayoutPanel_WeldSetPowerSourceOperations.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50.00002F));
            this.TableLayoutPanel_WeldSetPowerSourceOperations.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TableLayoutPanel_WeldSetPowerSourceOperations.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.TableLayoutPanel_WeldSetPowerSourceOperations.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TableLayoutPanel_WeldSetPowerSourceOperations.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TableLayoutPanel_WeldSetPowerSourceOperations.Controls.Add(this.hlpWeldSetRemove, 7, 0);
            this.TableLayoutPanel_WeldSetPowerSourceOperations.Controls.Add(this.hlpWeldSetInstall, 1, 0);
            this.TableLayoutPanel_WeldSetPowerSourceOperations.Controls.Add(this.hlpWeldSetBackup, 4, 0);
            this.TableLayoutPanel_WeldSetPowerSourceOperations.Controls.Add(this.btnBackup, 3, 0);
            this.TableLayoutPanel_WeldSetPowerSourceOperations.Controls.Add(this.btnRestore, 0, 0);
            this.TableLayoutPanel_WeldSetPowerSourceOperations.Controls.Add(this.btnErase, 6, 0);
            this.TableLayoutPanel_WeldSetPowerSourceOperations.Location = new System.Drawing.Point(12, 28);
            this.TableLayoutPanel_WeldSetPowerSourceOperations.Margin = new System.Windows.Forms.Padding(0);
            this.TableLayoutPanel_WeldSetPowerSourceOperations.Name = "TableLayoutPanel_WeldSetPowerSourceOperations";
            this.TableLayoutPanel_WeldSetPowerSourceOperations.RowCount = 1;
            this.TableLayoutPanel_WeldSetPowerSourceOperations.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.TableLayoutPanel_WeldSetPowerSourceOperations.Size = new System.Drawing.Size(498, 54);
            this.TableLayoutPanel_WeldSetPowerSourceOperations.TabIndex = 39;
            // 
            // hlpWeldSetRemove
            // 
            this.hlpWeldSetRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.hlpWeldSetRemove.Cursor = System.Windows.Forms.Cursors.Hand;
            this.hlpWeldSetRemove.Image = global::PowerWaveManager.Properties.Resources.help;
            this.hlpWeldSetRemove.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.hlpWeldSetRemove.Location = new System.Drawing.Point(468, 16);
            this.hlpWeldSetRemove.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.hlpWeldSetRemove.Name = "hlpWeldSetRemove";
            this.hlpWeldSetRemove.Size = new System.Drawing.Size(23, 22);
            this.hlpWeldSetRemove.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.hlpWeldSetRemove.TabIndex = 46;
            this.hlpWeldSetRemove.TabStop = false;
            this.hlpWeldSetRemove.Tag = "msg_hlpWeldSetRemove_CustomSelected";
            this.hlpWeldSetRemove.Click += new System.EventHandler(this.HelpButtonClick);
            this.hlpWeldSetRemove.MouseLeave += new System.EventHandler(this.HelpButtonMouseLeave);
            // 
            // hlpWeldSetInstall
            // 
            this.hlpWeldSetInstall.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.hlpWeldSetInstall.Cursor = System.Windows.Forms.Cursors.Hand;
            this.hlpWeldSetInstall.Image = global::PowerWaveManager.Properties.Resources.help;
            this.hlpWeldSetInstall.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.hlpWeldSetInstall.Location = new System.Drawing.Point(127, 16);
            this.hlpWeldSetInstall.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.hlpWeldSetInstall.Name = "hlpWeldSetInstall";
            this.hlpWeldSetInstall.Size = new System.Drawing.Size(22, 22);
            this.hlpWeldSetInstall.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.hlpWeldSetInstall.TabIndex = 45;
            this.hlpWeldSetInstall.TabStop = false;
            this.hlpWeldSetInstall.Tag = "msg_hlpWeldSetInstall";
            this.hlpWeldSetInstall.Click += new System.EventHandler(this.HelpButtonClick);
            this.hlpWeldSetInstall.MouseLeave += new System.EventHandler(this.HelpButtonMouseLeave);
            // 
            // hlpWeldSetBackup
            // 
            this.hlpWeldSetBackup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.hlpWeldSetBackup.Cursor = System.Windows.Forms.Cursors.Hand;
            this.hlpWeldSetBackup.Image = global::PowerWaveManager.Properties.Resources.help;
            this.hlpWeldSetBackup.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.hlpWeldSetBackup.Location = new System.Drawing.Point(299, 16);
            this.hlpWeldSetBackup.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.hlpWeldSetBackup.Name = "hlpWeldSetBackup";
            this.hlpWeldSetBackup.Size = new System.Drawing.Size(22, 22);
            this.hlpWeldSetBackup.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.hlpWeldSetBackup.TabIndex = 44;
            this.hlpWeldSetBackup.TabStop = false;
            this.hlpWeldSetBackup.Tag = "msg_hlpWeldSetBackup";
            this.hlpWeldSetBackup.Click += new System.EventHandler(this.HelpButtonClick);
            this.hlpWeldSetBackup.MouseLeave += new System.EventHandler(this.HelpButtonMouseLeave);
            // 
            // btnBackup
            // 
            this.btnBackup.AutoSize = true;
            this.btnBackup.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnBackup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnBackup.Enabled = false;
            this.btnBackup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBackup.Image = ((System.Drawing.Image)(resources.GetObject("btnBackup.Image")));
            this.btnBackup.Location = new System.Drawing.Point(178, 6);
            this.btnBackup.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.btnBackup.Name = "btnBackup";
            this.btnBackup.Padding = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.btnBackup.Size = new System.Drawing.Size(107, 42);
            this.btnBackup.TabIndex = 33;
            this.btnBackup.Text = "Archive";
            this.btnBackup.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnBackup.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnBackup.UseVisualStyleBackColor = true;
            this.btnBackup.Click += new System.EventHandler(this.btnBackup_Click);
            // 
            // btnRestore
            // 
            this.btnRestore.AutoSize = true;
            this.btnRestore.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnRestore.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnRestore.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRestore.Image = ((System.Drawing.Image)(resources.GetObject("btnRestore.Image")));
            this.btnRestore.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnRestore.Location = new System.Drawing.Point(7, 6);
            this.btnRestore.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.btnRestore.Name = "btnRestore";
            this.btnRestore.Padding = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.btnRestore.Size = new System.Drawing.Size(106, 42);
            this.btnRestore.TabIndex = 34;
            this.btnRestore.Text = "Install";
            this.btnRestore.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnRestore.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnRestore.UseVisualStyleBackColor = true;
            this.btnRestore.Click += new System.EventHandler(this.btnRestore_Click);
            // 
            // btnErase
            // 
            this.btnErase.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnErase.AutoSize = true;
            this.btnErase.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnErase.Enabled = false;
            this.btnErase.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnErase.Image = global::PowerWaveManager.Properties.Resources.edit_clear;
            this.btnErase.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnErase.Location = new System.Drawing.Point(350, 7);
            this.btnErase.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.btnErase.Name = "btnErase";
            this.btnErase.Padding = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.btnErase.Size = new System.Drawing.Size(104, 39);
            this.btnErase.TabIndex = 35;
            this.btnErase.Text = "Remove";
            this.btnErase.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnErase.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnErase.UseVisualStyleBackColor = true;
            this.btnErase.Click += new System.EventHandler(this.btnErase_Click);
            // 
            // lblCustomWelSetInfoInfo
            // 
            this.lblCustomWelSetInfoInfo.AutoEllipsis = true;
            this.lblCustomWelSetInfoInfo.AutoSize = true;
            this.tableLayoutPanel_tabCustomWeldSet.SetColumnSpan(this.lblCustomWelSetInfoInfo, 5);
            this.lblCustomWelSetInfoInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCustomWelSetInfoInfo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblCustomWelSetInfoInfo.Location = new System.Drawing.Point(7, 397);
            this.lblCustomWelSetInfoInfo.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.lblCustomWelSetInfoInfo.Name = "lblCustomWelSetInfoInfo";
            this.lblCustomWelSetInfoInfo.Size = new System.Drawing.Size(953, 72);
            this.lblCustomWelSetInfoInfo.TabIndex = 36;
            this.lblCustomWelSetInfoInfo.Text = resources.GetString("lblCustomWelSetInfoInfo.Text");
            // 
            // MiscellaneousForm
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(991, 863);
            this.Controls.Add(this.tableLayoutPanelMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.Name = "MiscellaneousForm";
            this.Text = "MiscellaneousForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MiscellaneousForm_FormClosing);
            this.Load += new System.EventHandler(this.MiscellaneousForm_Load);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.MiscellaneousForm_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.MiscellaneousForm_DragEnter);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MiscellaneousForm_KeyDown);
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.tableLayoutPanelMain.PerformLayout();
            this.tableLayoutPanelSelectModule.ResumeLayout(false);
            this.tableLayoutPanelSelectModule.PerformLayout();
            this.tableLayoutPanelControl1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabSettings.ResumeLayout(false);
            this.tabSettings.PerformLayout();
            this.tableLayoutPanel_tabSettings.ResumeLayout(false);
            this.tableLayoutPanel_tabSettings.PerformLayout();
            this.gbWeldController.ResumeLayout(false);
            this.gbWeldController.PerformLayout();
            this.tableLayoutPanelWeldControlOptions.ResumeLayout(false);
            this.tableLayoutPanelWeldControlOptions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hlpForEnableAutoDriveRollSelection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hlpRetractStartRamping)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hlpTrimInVolts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hlpWorkpointInAmps)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hlpSenseLeadLossAction)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hlpAmpCTWDSelection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hlpWeldSetSelection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hlpAutoDrive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hlpTouchRetractStarting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hlpSystemTypeSelection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hlpForceSmartCooler)).EndInit();
            this.gbSleepHibernate.ResumeLayout(false);
            this.gbSleepHibernate.PerformLayout();
            this.tableLayoutPanelSleepHibernate.ResumeLayout(false);
            this.tableLayoutPanelSleepHibernate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hlpUISleepTimeout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hlpHibernationTimeout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUISleepTimeout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHibernationTimeout)).EndInit();
            this.gbEcoDesign.ResumeLayout(false);
            this.gbEcoDesign.PerformLayout();
            this.tableLayoutPanelECOTests.ResumeLayout(false);
            this.tableLayoutPanelECOTests.PerformLayout();
            this.gbIdleWattsTest.ResumeLayout(false);
            this.gbIdleWattsTest.PerformLayout();
            this.gbEfficiencyTest.ResumeLayout(false);
            this.gbEfficiencyTest.PerformLayout();
            this.tableLayoutPanelEfficiencyTest.ResumeLayout(false);
            this.tableLayoutPanelEfficiencyTest.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgWarnSmall)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.updnECOWorkpoint)).EndInit();
            this.groupBoxSupervisoryOutputTimers.ResumeLayout(false);
            this.groupBoxSupervisoryOutputTimers.PerformLayout();
            this.tableLayoutPanelSupervisoryOutput.ResumeLayout(false);
            this.tableLayoutPanelSupervisoryOutput.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numArcStartTimeout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.helpArcStartTimer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.helpBurnbackTimer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.helpTouchSenseTimer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numBurnbackTimeout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTouchSenseTimout)).EndInit();
            this.tabTime.ResumeLayout(false);
            this.tabTime.PerformLayout();
            this.tableLayoutPanel_tabTime.ResumeLayout(false);
            this.tableLayoutPanel_tabTime.PerformLayout();
            this.gbMachineTime.ResumeLayout(false);
            this.gbMachineTime.PerformLayout();
            this.tableLayoutPanelWelderMachineTime.ResumeLayout(false);
            this.tableLayoutPanelWelderMachineTime.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbCloudHelp)).EndInit();
            this.gbTimeSystem.ResumeLayout(false);
            this.gbTimeSystem.PerformLayout();
            this.gbArcTime.ResumeLayout(false);
            this.gbArcTime.PerformLayout();
            this.tableLayoutPanelArcTime.ResumeLayout(false);
            this.tableLayoutPanelArcTime.PerformLayout();
            this.groupBoxNTPTimeServer.ResumeLayout(false);
            this.groupBoxNTPTimeServer.PerformLayout();
            this.tableLayoutPanelNTPServer.ResumeLayout(false);
            this.tableLayoutPanelNTPServer.PerformLayout();
            this.tabCustomWeldSet.ResumeLayout(false);
            this.tabCustomWeldSet.PerformLayout();
            this.tableLayoutPanel_tabCustomWeldSet.ResumeLayout(false);
            this.tableLayoutPanel_tabCustomWeldSet.PerformLayout();
            this.tableLayoutPanel_FileToRestore.ResumeLayout(false);
            this.tableLayoutPanel_FileToRestore.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hlpBrowseandReleaseNotes)).EndInit();
            this.gbWeldSetFile.ResumeLayout(false);
            this.gbWeldSetFile.PerformLayout();
            this.tableLayoutPanel_gbWeldSetFile.ResumeLayout(false);
            this.tableLayoutPanel_gbWeldSetFile.PerformLayout();
            this.gbWeldSetPowerSourceOperations.ResumeLayout(false);
            this.gbWeldSetPowerSourceOperations.PerformLayout();
            this.TableLayoutPanel_WeldSetPowerSourceOperations.ResumeLayout(false);
            this.TableLayoutPanel_WeldSetPowerSourceOperations.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hlpWeldSetRemove)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hlpWeldSetInstall)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hlpWeldSetBackup)).EndInit();
            this.ResumeLayout(false);

        }
            private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMain;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelSelectModule;
        private System.Windows.Forms.Label lblModuleSelect;
        private System.Windows.Forms.ComboBox comboModuleSelect;
        private System.Windows.Forms.Label lblModule;
        private System.Windows.Forms.Label txtModule;
        private System.Windows.Forms.Button btnBlinkLight;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelControl1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabSettings;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_tabSettings;
        private System.Windows.Forms.GroupBox gbWeldController;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelWeldControlOptions;
        private System.Windows.Forms.CheckBox cbEnableAutoDriveRollSelection;
        private System.Windows.Forms.PictureBox hlpForEnableAutoDriveRollSelection;
        private System.Windows.Forms.CheckBox chkRetractStartRamping;
        private System.Windows.Forms.PictureBox hlpRetractStartRamping;
        private System.Windows.Forms.PictureBox hlpTrimInVolts;
        private System.Windows.Forms.CheckBox chkTrimVolts;
        private System.Windows.Forms.PictureBox hlpWorkpointInAmps;
        private System.Windows.Forms.CheckBox chkWorkpointAmps;
        private System.Windows.Forms.PictureBox hlpSenseLeadLossAction;
        private System.Windows.Forms.PictureBox hlpAmpCTWDSelection;
        private System.Windows.Forms.Label lblSenseLeadLossAction;
        private System.Windows.Forms.ComboBox cbSenseLeadLossAction;
        private System.Windows.Forms.Label lblAmpCTWDSelection;
        private System.Windows.Forms.ComboBox cbAmpCTWDSelection;
        private System.Windows.Forms.PictureBox hlpWeldSetSelection;
        private System.Windows.Forms.Label lblWeldSetSelection;
        private System.Windows.Forms.ComboBox cbWeldSetSelection;
        private System.Windows.Forms.PictureBox hlpAutoDrive;
        private System.Windows.Forms.PictureBox hlpTouchRetractStarting;
        private System.Windows.Forms.CheckBox chkAutoDriveEnable;
        private System.Windows.Forms.CheckBox chkTouchRetractStarting;
        private System.Windows.Forms.PictureBox hlpSystemTypeSelection;
        private System.Windows.Forms.Label lblSystemTypeSelection;
        private System.Windows.Forms.ComboBox cbSystemTypeSelection;
        private System.Windows.Forms.PictureBox hlpForceSmartCooler;
        private System.Windows.Forms.CheckBox chkFaultIfNoCooler;
        private System.Windows.Forms.Button button_weldSequencerLock;
        private System.Windows.Forms.GroupBox gbSleepHibernate;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelSleepHibernate;
        private System.Windows.Forms.PictureBox hlpUISleepTimeout;
        private System.Windows.Forms.PictureBox hlpHibernationTimeout;
        private System.Windows.Forms.Label lblUISleepTimeout;
        private System.Windows.Forms.NumericUpDown numUISleepTimeout;
        private System.Windows.Forms.CheckBox chkHibernationEnable;
        private System.Windows.Forms.NumericUpDown numHibernationTimeout;
        private System.Windows.Forms.Label lblUITimeoutUnits;
        private System.Windows.Forms.Label lblHibernationTimeoutUnits;
        private System.Windows.Forms.GroupBox gbEcoDesign;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelECOTests;
        private System.Windows.Forms.GroupBox gbIdleWattsTest;
        private System.Windows.Forms.Button buttonECOHibernate;
        private System.Windows.Forms.GroupBox gbEfficiencyTest;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelEfficiencyTest;
        private System.Windows.Forms.Button buttonECOTestOutput;
        private System.Windows.Forms.PictureBox imgWarnSmall;
        private PowerWaveManager.CustomControls.LEDLight ledOutput;
        private System.Windows.Forms.NumericUpDown updnECOWorkpoint;
        private System.Windows.Forms.Label lblWorkpoint;
        private System.Windows.Forms.GroupBox groupBoxSupervisoryOutputTimers;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelSupervisoryOutput;
        private System.Windows.Forms.Label labelArcStartTimerUnits;
        private System.Windows.Forms.NumericUpDown numArcStartTimeout;
        private System.Windows.Forms.CheckBox checkBoxEnableArcStartTimer;
        private System.Windows.Forms.PictureBox helpArcStartTimer;
        private System.Windows.Forms.CheckBox checkBoxEnableTouchSenseTimer;
        private System.Windows.Forms.PictureBox helpBurnbackTimer;
        private System.Windows.Forms.PictureBox helpTouchSenseTimer;
        private System.Windows.Forms.NumericUpDown numBurnbackTimeout;
        private System.Windows.Forms.CheckBox checkBoxEnableBurnbackTimer;
        private System.Windows.Forms.NumericUpDown numTouchSenseTimout;
        private System.Windows.Forms.Label labelBurnbackTimerUnits;
        private System.Windows.Forms.Label labelTouchSenseTimerUnits;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.TabPage tabTime;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_tabTime;
        private System.Windows.Forms.GroupBox gbMachineTime;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelWelderMachineTime;
        private System.Windows.Forms.Label lblCurrentTime;
        private System.Windows.Forms.Label lblWelderTime;
        private System.Windows.Forms.PictureBox pbCloudHelp;
        private System.Windows.Forms.Button btnSyncTime;
        private System.Windows.Forms.GroupBox gbTimeSystem;
        private System.Windows.Forms.Label lblTimeFormat;
        private System.Windows.Forms.RadioButton rbUseUTCTime;
        private System.Windows.Forms.RadioButton rbUseLocalTime;
        private System.Windows.Forms.GroupBox gbArcTime;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelArcTime;
        private System.Windows.Forms.Button btnResetArcTime;
        private System.Windows.Forms.Label lblArcTime;
        private System.Windows.Forms.Label lblHMS;
        private System.Windows.Forms.CheckBox chkShowDays;
        private System.Windows.Forms.Label txtArcTime;
        private System.Windows.Forms.GroupBox groupBoxNTPTimeServer;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelNTPServer;
        private System.Windows.Forms.Button btnSetNTPName;
        private System.Windows.Forms.Label labelDHCPHostname;
        private System.Windows.Forms.TextBox txtNTPServer;
        private System.Windows.Forms.TabPage tabCustomWeldSet;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_tabCustomWeldSet;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_FileToRestore;
        private System.Windows.Forms.PictureBox hlpBrowseandReleaseNotes;
        private System.Windows.Forms.Label lblFileName;
        private System.Windows.Forms.TextBox txtFileName;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.GroupBox gbWeldSetFile;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_gbWeldSetFile;
        private System.Windows.Forms.Label lbl_WeldSetName;
        private System.Windows.Forms.TextBox txtWeldSetName;
        private System.Windows.Forms.Label lbl_WeldSetChecksum;
        private System.Windows.Forms.TextBox txtWeldSetChecksum;
        private System.Windows.Forms.ProgressBar pbProgress;
        private System.Windows.Forms.Label lblProgress;
        private System.Windows.Forms.GroupBox gbWeldSetPowerSourceOperations;
        private System.Windows.Forms.TableLayoutPanel TableLayoutPanel_WeldSetPowerSourceOperations;
        private System.Windows.Forms.PictureBox hlpWeldSetRemove;
        private System.Windows.Forms.PictureBox hlpWeldSetInstall;
        private System.Windows.Forms.PictureBox hlpWeldSetBackup;
        private System.Windows.Forms.Button btnBackup;
        private System.Windows.Forms.Button btnRestore;
        private System.Windows.Forms.Button btnErase;
        private System.Windows.Forms.Label lblCustomWelSetInfoInfo;
    }
}
