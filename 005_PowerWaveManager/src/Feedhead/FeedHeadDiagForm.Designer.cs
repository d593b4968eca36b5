using PWMLib;

namespace PowerWaveManager.Feedhead {
    partial class FeedHeadDiagForm {        
        /// <summary>
        /// Method for setting all properties and adding components.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FeedHeadDiagForm));
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.imgWarning = new System.Windows.Forms.PictureBox();
            this.imgCrushHand = new System.Windows.Forms.PictureBox();
            this.imgWarning1 = new System.Windows.Forms.PictureBox();
            this.imgCrushHand1 = new System.Windows.Forms.PictureBox();
            this.toolTip2 = new System.Windows.Forms.ToolTip(this.components);
            this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelModuleSelect = new System.Windows.Forms.TableLayoutPanel();
            this.txtWDModel = new System.Windows.Forms.Label();
            this.lblWDModel = new System.Windows.Forms.Label();
            this.btnBlinkLight = new System.Windows.Forms.Button();
            this.comboModuleSelect = new System.Windows.Forms.ComboBox();
            this.lblModuleSelect = new System.Windows.Forms.Label();
            this.tableLayoutPanelControl1 = new System.Windows.Forms.TableLayoutPanel();
            this.tabControl1 = new System.Windows.Forms.TabControl();            
            this.tabSettings = new System.Windows.Forms.TabPage();            
            this.tableLayoutPanel_tabSettings = new System.Windows.Forms.TableLayoutPanel();
            this.gbPushPull = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel_PushPull = new System.Windows.Forms.TableLayoutPanel();
            this.lblGunOffset = new System.Windows.Forms.Label();
            this.udGunOffset = new System.Windows.Forms.NumericUpDown();
            this.udStallFactor = new System.Windows.Forms.NumericUpDown();
            this.lblStallFactor = new System.Windows.Forms.Label();
            this.gbFeederSelection = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel_FeederSelection = new System.Windows.Forms.TableLayoutPanel();
            this.lblNoSettings = new System.Windows.Forms.Label();
            this.btnChangeFeederSelect = new System.Windows.Forms.Button();
            this.lblGear = new System.Windows.Forms.Label();
            this.lblFeeder = new System.Windows.Forms.Label();
            this.lblFeederSelect = new System.Windows.Forms.Label();
            this.lblGearSelect = new System.Windows.Forms.Label();
            this.gbShutdownBehavior = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel_shutdownBehavior = new System.Windows.Forms.TableLayoutPanel();
            this.cbShutdown2 = new System.Windows.Forms.ComboBox();
            this.lblShutdown2 = new System.Windows.Forms.Label();
            this.cbShutdown1 = new System.Windows.Forms.ComboBox();
            this.lblShutdown1 = new System.Windows.Forms.Label();
            this.btnApply = new System.Windows.Forms.Button();
            this.lblParameterNotice = new System.Windows.Forms.Label();
            this.tabDiagnostics = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel_tabDiagnostics = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelTop = new System.Windows.Forms.TableLayoutPanel();
            this.gbWfsFeedback = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel_WfsFeedback = new System.Windows.Forms.TableLayoutPanel();
            this.lblActualWfsAux = new System.Windows.Forms.Label();
            this.txtActualWfsAux = new System.Windows.Forms.TextBox();
            this.lblMinWfs = new System.Windows.Forms.Label();
            this.txtSetWfs = new System.Windows.Forms.TextBox();
            this.lblMaxWfs = new System.Windows.Forms.Label();
            this.txtMinWfs = new System.Windows.Forms.TextBox();
            this.lblActualWfs = new System.Windows.Forms.Label();
            this.txtActualWfs = new System.Windows.Forms.TextBox();
            this.lblSetWfs = new System.Windows.Forms.Label();
            this.txtMaxWfs = new System.Windows.Forms.TextBox();
            this.ledMotorCommand = new CustomControls.LEDLight();
            this.ledMotorStatus = new CustomControls.LEDLight();
            this.lblMotorCommand = new System.Windows.Forms.Label();
            this.lblMotorStatus = new System.Windows.Forms.Label();
            this.tableLayoutPanelBottom = new System.Windows.Forms.TableLayoutPanel();
            this.gbStatus = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel_Status = new System.Windows.Forms.TableLayoutPanel();
            this.ledWaterFault = new CustomControls.LEDLight();
            this.lblWaterFault = new System.Windows.Forms.Label();
            this.ledShutdown1Fault = new CustomControls.LEDLight();
            this.lblShutdown1Fault = new System.Windows.Forms.Label();
            this.ledMotorTemp = new CustomControls.LEDLight();
            this.lblMotorTemp = new System.Windows.Forms.Label();
            this.ledMotorStuck = new CustomControls.LEDLight();
            this.lblMotorStuck = new System.Windows.Forms.Label();
            this.ledMotorOverCurrent = new CustomControls.LEDLight();
            this.lblMotorOverA = new System.Windows.Forms.Label();
            this.ledMotorOverLoad = new CustomControls.LEDLight();
            this.lblMotorOverL = new System.Windows.Forms.Label();
            this.ledMotorOverVoltage = new CustomControls.LEDLight();
            this.lblMotorOverV = new System.Windows.Forms.Label();
            this.ledMiscellaneous = new CustomControls.LEDLight();
            this.lblMiscellaneous = new System.Windows.Forms.Label();
            this.gbColdInch = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel_ColdInch = new System.Windows.Forms.TableLayoutPanel();
            this.btnColdInchRev = new System.Windows.Forms.Button();
            this.btnColdInchFwd = new System.Windows.Forms.Button();
            this.udColdInch = new System.Windows.Forms.NumericUpDown();
            this.lblInchingF = new System.Windows.Forms.Label();
            this.lblInchingHwF = new System.Windows.Forms.Label();
            this.lblInchingHwR = new System.Windows.Forms.Label();
            this.ledColdInchFwd = new CustomControls.LEDLight();
            this.lblInchingR = new System.Windows.Forms.Label();
            this.ledColdInchFwdIO = new CustomControls.LEDLight();
            this.ledColdInchRevIO = new CustomControls.LEDLight();
            this.ledColdInchRev = new CustomControls.LEDLight();
            this.lblColdInchSpeed = new System.Windows.Forms.Label();
            this.gbPowerFeedback = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel_PowerFeedback = new System.Windows.Forms.TableLayoutPanel();
            this.lblMotorA_Aux = new System.Windows.Forms.Label();
            this.txtMotorA_Aux = new System.Windows.Forms.TextBox();
            this.lblMotorV = new System.Windows.Forms.Label();
            this.txtInputLineV = new System.Windows.Forms.TextBox();
            this.lblMotorA = new System.Windows.Forms.Label();
            this.txtMotorV = new System.Windows.Forms.TextBox();
            this.lblInLineV = new System.Windows.Forms.Label();
            this.txtMotorA = new System.Windows.Forms.TextBox();
            this.lblMotorTimer = new System.Windows.Forms.Label();
            this.txtMotorTimer = new System.Windows.Forms.TextBox();
            this.btnMotorTimerClear = new System.Windows.Forms.Button();
            this.gbMisc = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel_Misc = new System.Windows.Forms.TableLayoutPanel();            
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel_PurgeGas = new System.Windows.Forms.TableLayoutPanel();
            this.btnPurgeGas = new System.Windows.Forms.Button();
            this.ledSolenoid = new CustomControls.LEDLight();
            this.lblSolenoid = new System.Windows.Forms.Label();
            this.tableLayoutPanel_SenseLeadPolarity_GasFlowRate = new System.Windows.Forms.TableLayoutPanel();
            this.txtGasFlowRate = new System.Windows.Forms.TextBox();
            this.lblGasFlowRate = new System.Windows.Forms.Label();
            this.lblSenseLead = new System.Windows.Forms.Label();
            this.lblSenseLeadPol = new System.Windows.Forms.Label();
            this.lblGasType = new System.Windows.Forms.Label();
            this.txtGasType = new System.Windows.Forms.Label();
            this.tabCalibration = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel_tabCalibration = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel_Top = new System.Windows.Forms.TableLayoutPanel();
            this.lblWarning = new System.Windows.Forms.Label();
            this.tableLayoutPanel_Bottom = new System.Windows.Forms.TableLayoutPanel();
            this.btnApplyRatio = new System.Windows.Forms.Button();
            this.gbAutoDriveSA_WFSCalibration = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel_AutoDriveSA_Cal = new System.Windows.Forms.TableLayoutPanel();
            this.ledFastFeedFwd = new CustomControls.LEDLight();
            this.hlpWFSCommand = new System.Windows.Forms.PictureBox();
            this.btnFastFeedFwd = new System.Windows.Forms.Button();
            this.lblWFSCommand = new System.Windows.Forms.Label();
            this.udWFSCommand = new System.Windows.Forms.NumericUpDown();
            this.lblWFSFeedback = new System.Windows.Forms.Label();
            this.txtWFSFeedback = new System.Windows.Forms.TextBox();
            this.lblWFSMeasured = new System.Windows.Forms.Label();
            this.lblRatio = new System.Windows.Forms.Label();
            this.btnRestoreDefaults = new System.Windows.Forms.Button();
            this.txtWFSMeasured = new System.Windows.Forms.TextBox();
            this.hlpWFSFeedback = new System.Windows.Forms.PictureBox();
            this.hlpWFSMeasured = new System.Windows.Forms.PictureBox();
            this.hlpWFSRatio = new System.Windows.Forms.PictureBox();
            this.lblFastFeedFwd = new System.Windows.Forms.Label();
            this.txtRatio = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.imgWarning)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgCrushHand)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgWarning1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgCrushHand1)).BeginInit();
            this.tableLayoutPanelMain.SuspendLayout();
            this.tableLayoutPanelModuleSelect.SuspendLayout();
            this.tableLayoutPanelControl1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabSettings.SuspendLayout();
            this.tableLayoutPanel_tabSettings.SuspendLayout();
            this.gbPushPull.SuspendLayout();
            this.tableLayoutPanel_PushPull.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udGunOffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udStallFactor)).BeginInit();
            this.gbFeederSelection.SuspendLayout();
            this.tableLayoutPanel_FeederSelection.SuspendLayout();
            this.gbShutdownBehavior.SuspendLayout();
            this.tableLayoutPanel_shutdownBehavior.SuspendLayout();
            this.tabDiagnostics.SuspendLayout();
            this.tableLayoutPanel_tabDiagnostics.SuspendLayout();
            this.tableLayoutPanelTop.SuspendLayout();
            this.gbWfsFeedback.SuspendLayout();
            this.tableLayoutPanel_WfsFeedback.SuspendLayout();
            this.tableLayoutPanelBottom.SuspendLayout();
            this.gbStatus.SuspendLayout();
            this.tableLayoutPanel_Status.SuspendLayout();
            this.gbColdInch.SuspendLayout();
            this.tableLayoutPanel_ColdInch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udColdInch)).BeginInit();
            this.gbPowerFeedback.SuspendLayout();
            this.tableLayoutPanel_PowerFeedback.SuspendLayout();
            this.gbMisc.SuspendLayout();
            this.tableLayoutPanel_Misc.SuspendLayout();
            this.tableLayoutPanel_PurgeGas.SuspendLayout();
            this.tableLayoutPanel_SenseLeadPolarity_GasFlowRate.SuspendLayout();
            this.tabCalibration.SuspendLayout();
            this.tableLayoutPanel_tabCalibration.SuspendLayout();
            this.tableLayoutPanel_Top.SuspendLayout();
            this.tableLayoutPanel_Bottom.SuspendLayout();
            this.gbAutoDriveSA_WFSCalibration.SuspendLayout();
            this.tableLayoutPanel_AutoDriveSA_Cal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hlpWFSCommand)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udWFSCommand)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hlpWFSFeedback)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hlpWFSMeasured)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hlpWFSRatio)).BeginInit();
            this.SuspendLayout();
            // 
            // toolTip1
            // 
            this.toolTip1.AutomaticDelay = 200;
            this.toolTip1.AutoPopDelay = 10000;
            this.toolTip1.InitialDelay = 200;
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ReshowDelay = 40;
            this.toolTip1.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Warning;
            this.toolTip1.ToolTipTitle = "Warning";
            this.toolTip1.Popup += new System.Windows.Forms.PopupEventHandler(this.toolTip1_Popup);
            // 
            // imgWarning
            // 
            this.imgWarning.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.imgWarning.Image = ((System.Drawing.Image)(resources.GetObject("imgWarning.Image")));
            this.imgWarning.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.imgWarning.Location = new System.Drawing.Point(707, 3);
            this.imgWarning.Name = "imgWarning";
            this.imgWarning.Size = new System.Drawing.Size(64, 64);
            this.imgWarning.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.imgWarning.TabIndex = 16;
            this.imgWarning.TabStop = false;
            this.toolTip1.SetToolTip(this.imgWarning, "Use caution when viewing or changing these settings.");
            // 
            // imgCrushHand
            // 
            this.imgCrushHand.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.imgCrushHand.Image = ((System.Drawing.Image)(resources.GetObject("imgCrushHand.Image")));
            this.imgCrushHand.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.imgCrushHand.Location = new System.Drawing.Point(707, 73);
            this.imgCrushHand.Name = "imgCrushHand";
            this.imgCrushHand.Size = new System.Drawing.Size(64, 47);
            this.imgCrushHand.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.imgCrushHand.TabIndex = 17;
            this.imgCrushHand.TabStop = false;
            this.toolTip1.SetToolTip(this.imgCrushHand, "These settings may cause feeder gears to start moving.\r\nKeep hands away from gears" +
        " at all times.");
            // 
            // imgWarning1
            // 
            this.imgWarning1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.imgWarning1.Image = ((System.Drawing.Image)(resources.GetObject("imgWarning1.Image")));
            this.imgWarning1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.imgWarning1.Location = new System.Drawing.Point(707, 3);
            this.imgWarning1.Name = "imgWarning1";
            this.imgWarning1.Size = new System.Drawing.Size(64, 64);
            this.imgWarning1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.imgWarning1.TabIndex = 16;
            this.imgWarning1.TabStop = false;
            this.toolTip1.SetToolTip(this.imgWarning1, "Use caution when viewing or changing these settings.");
            // 
            // imgCrushHand1
            // 
            this.imgCrushHand1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.imgCrushHand1.Image = ((System.Drawing.Image)(resources.GetObject("imgCrushHand1.Image")));
            this.imgCrushHand1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.imgCrushHand1.Location = new System.Drawing.Point(707, 73);
            this.imgCrushHand1.Name = "imgCrushHand1";
            this.imgCrushHand1.Size = new System.Drawing.Size(64, 47);
            this.imgCrushHand1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.imgCrushHand1.TabIndex = 17;
            this.imgCrushHand1.TabStop = false;
            this.toolTip1.SetToolTip(this.imgCrushHand1, "These settings may cause feeder gears to start moving.\r\nKeep hands away from gears" +
        " at all times.");
            // 
            // toolTip2
            // 
            this.toolTip2.AutomaticDelay = 200;
            this.toolTip2.AutoPopDelay = 10000;
            this.toolTip2.InitialDelay = 200;
            this.toolTip2.IsBalloon = true;
            this.toolTip2.ReshowDelay = 40;
            this.toolTip2.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Warning;
            this.toolTip2.ToolTipTitle = "Warning";
            this.toolTip2.Popup += new System.Windows.Forms.PopupEventHandler(this.toolTip2_Popup);
            // 
            // tableLayoutPanelMain
            // 
            this.tableLayoutPanelMain.AutoScroll = true;
            this.tableLayoutPanelMain.AutoSize = true;
            this.tableLayoutPanelMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelMain.ColumnCount = 1;
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.Controls.Add(this.tableLayoutPanelModuleSelect, 0, 0);
            this.tableLayoutPanelMain.Controls.Add(this.tableLayoutPanelControl1, 0, 1);
            this.tableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelMain.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tableLayoutPanelMain.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            this.tableLayoutPanelMain.RowCount = 2;
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.Size = new System.Drawing.Size(800, 550);
            this.tableLayoutPanelMain.TabIndex = 3;
            // 
            // tableLayoutPanelModuleSelect
            // 
            this.tableLayoutPanelModuleSelect.AutoSize = true;
            this.tableLayoutPanelModuleSelect.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelModuleSelect.ColumnCount = 3;
            this.tableLayoutPanelModuleSelect.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelModuleSelect.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelModuleSelect.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelModuleSelect.Controls.Add(this.txtWDModel, 0, 1);
            this.tableLayoutPanelModuleSelect.Controls.Add(this.lblWDModel, 1, 1);
            this.tableLayoutPanelModuleSelect.Controls.Add(this.btnBlinkLight, 2, 0);
            this.tableLayoutPanelModuleSelect.Controls.Add(this.comboModuleSelect, 1, 0);
            this.tableLayoutPanelModuleSelect.Controls.Add(this.lblModuleSelect, 0, 0);
            this.tableLayoutPanelModuleSelect.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanelModuleSelect.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelModuleSelect.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelModuleSelect.Name = "tableLayoutPanelModuleSelect";
            this.tableLayoutPanelModuleSelect.RowCount = 2;
            this.tableLayoutPanelModuleSelect.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelModuleSelect.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelModuleSelect.Size = new System.Drawing.Size(800, 44);
            this.tableLayoutPanelModuleSelect.TabIndex = 8;
            // 
            // txtWDModel
            // 
            this.txtWDModel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.txtWDModel.AutoEllipsis = true;
            this.txtWDModel.AutoSize = true;
            this.txtWDModel.Location = new System.Drawing.Point(31, 29);
            this.txtWDModel.Margin = new System.Windows.Forms.Padding(2);
            this.txtWDModel.Name = "txtWDModel";
            this.txtWDModel.Size = new System.Drawing.Size(99, 13);
            this.txtWDModel.TabIndex = 20;
            this.txtWDModel.Text = "Wire Feeder model:";
            // 
            // lblWDModel
            // 
            this.lblWDModel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblWDModel.AutoEllipsis = true;
            this.lblWDModel.AutoSize = true;
            this.lblWDModel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblWDModel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblWDModel.Location = new System.Drawing.Point(134, 29);
            this.lblWDModel.Margin = new System.Windows.Forms.Padding(2);
            this.lblWDModel.Name = "lblWDModel";
            this.lblWDModel.Size = new System.Drawing.Size(27, 13);
            this.lblWDModel.TabIndex = 21;
            this.lblWDModel.Text = "n/a";
            // 
            // btnBlinkLight
            // 
            this.btnBlinkLight.AutoSize = true;
            this.btnBlinkLight.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnBlinkLight.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnBlinkLight.Location = new System.Drawing.Point(704, 3);
            this.btnBlinkLight.Name = "btnBlinkLight";
            this.tableLayoutPanelModuleSelect.SetRowSpan(this.btnBlinkLight, 2);
            this.btnBlinkLight.Size = new System.Drawing.Size(93, 23);
            this.btnBlinkLight.TabIndex = 1;
            this.btnBlinkLight.Text = "Blink status light";
            this.btnBlinkLight.UseVisualStyleBackColor = true;
            this.btnBlinkLight.Click += new System.EventHandler(this.btnBlinkLight_Click);
            // 
            // comboModuleSelect
            // 
            this.comboModuleSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.comboModuleSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboModuleSelect.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.comboModuleSelect.FormattingEnabled = true;
            this.comboModuleSelect.Location = new System.Drawing.Point(135, 3);
            this.comboModuleSelect.Name = "comboModuleSelect";
            this.comboModuleSelect.Size = new System.Drawing.Size(563, 21);
            this.comboModuleSelect.TabIndex = 0;
            this.comboModuleSelect.SelectedIndexChanged += new System.EventHandler(this.comboModuleSelect_SelectedIndexChanged);
            this.comboModuleSelect.SelectionChangeCommitted += new System.EventHandler(this.comboModuleSelect_SelectionChangeCommitted);
            // 
            // lblModuleSelect
            // 
            this.lblModuleSelect.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblModuleSelect.AutoEllipsis = true;
            this.lblModuleSelect.AutoSize = true;
            this.lblModuleSelect.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblModuleSelect.Location = new System.Drawing.Point(3, 7);
            this.lblModuleSelect.Margin = new System.Windows.Forms.Padding(3);
            this.lblModuleSelect.MaximumSize = new System.Drawing.Size(200, 0);
            this.lblModuleSelect.Name = "lblModuleSelect";
            this.lblModuleSelect.Size = new System.Drawing.Size(126, 13);
            this.lblModuleSelect.TabIndex = 7;
            this.lblModuleSelect.Text = "Selected Feeder Module:";
            this.lblModuleSelect.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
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
            this.tableLayoutPanelControl1.Location = new System.Drawing.Point(0, 44);
            this.tableLayoutPanelControl1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelControl1.Name = "tableLayoutPanelControl1";
            this.tableLayoutPanelControl1.RowCount = 1;
            this.tableLayoutPanelControl1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelControl1.Size = new System.Drawing.Size(800, 506);
            this.tableLayoutPanelControl1.TabIndex = 9;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabSettings);            
            this.tabControl1.Controls.Add(this.tabDiagnostics);
            this.tabControl1.Controls.Add(this.tabCalibration);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(3, 3);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(794, 500);
            this.tabControl1.TabIndex = 2;
            this.tabControl1.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabControls_Selected);
            // 
            // tabSettings
            // 
            this.tabSettings.AutoScroll = true;
            this.tabSettings.Controls.Add(this.tableLayoutPanel_tabSettings);
            this.tabSettings.Location = new System.Drawing.Point(4, 22);
            this.tabSettings.Name = "tabSettings";
            this.tabSettings.Padding = new System.Windows.Forms.Padding(3);
            this.tabSettings.Size = new System.Drawing.Size(786, 474);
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
            this.tableLayoutPanel_tabSettings.Controls.Add(this.gbPushPull, 0, 0);
            this.tableLayoutPanel_tabSettings.Controls.Add(this.gbFeederSelection, 0, 1);
            this.tableLayoutPanel_tabSettings.Controls.Add(this.gbShutdownBehavior, 0, 2);
            this.tableLayoutPanel_tabSettings.Controls.Add(this.btnApply, 0, 4);
            this.tableLayoutPanel_tabSettings.Controls.Add(this.lblParameterNotice, 0, 3);
            this.tableLayoutPanel_tabSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_tabSettings.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel_tabSettings.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel_tabSettings.Name = "tableLayoutPanel_tabSettings";
            this.tableLayoutPanel_tabSettings.RowCount = 5;
            this.tableLayoutPanel_tabSettings.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_tabSettings.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_tabSettings.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_tabSettings.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_tabSettings.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_tabSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel_tabSettings.Size = new System.Drawing.Size(780, 468);
            this.tableLayoutPanel_tabSettings.TabIndex = 6;
            // 
            // gbPushPull
            // 
            this.gbPushPull.AutoSize = true;
            this.gbPushPull.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbPushPull.Controls.Add(this.tableLayoutPanel_PushPull);
            this.gbPushPull.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbPushPull.Enabled = false;
            this.gbPushPull.Location = new System.Drawing.Point(3, 3);
            this.gbPushPull.Name = "gbPushPull";
            this.gbPushPull.Size = new System.Drawing.Size(774, 73);
            this.gbPushPull.TabIndex = 0;
            this.gbPushPull.TabStop = false;
            this.gbPushPull.Text = "Push/pull options";
            this.gbPushPull.Visible = false;
            // 
            // tableLayoutPanel_PushPull
            // 
            this.tableLayoutPanel_PushPull.AutoSize = true;
            this.tableLayoutPanel_PushPull.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel_PushPull.ColumnCount = 2;
            this.tableLayoutPanel_PushPull.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_PushPull.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_PushPull.Controls.Add(this.lblGunOffset, 0, 1);
            this.tableLayoutPanel_PushPull.Controls.Add(this.udGunOffset, 1, 1);
            this.tableLayoutPanel_PushPull.Controls.Add(this.udStallFactor, 1, 0);
            this.tableLayoutPanel_PushPull.Controls.Add(this.lblStallFactor, 0, 0);
            this.tableLayoutPanel_PushPull.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel_PushPull.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel_PushPull.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel_PushPull.Name = "tableLayoutPanel_PushPull";
            this.tableLayoutPanel_PushPull.RowCount = 2;
            this.tableLayoutPanel_PushPull.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_PushPull.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_PushPull.Size = new System.Drawing.Size(768, 54);
            this.tableLayoutPanel_PushPull.TabIndex = 6;
            // 
            // lblGunOffset
            // 
            this.lblGunOffset.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblGunOffset.AutoEllipsis = true;
            this.lblGunOffset.AutoSize = true;
            this.lblGunOffset.Enabled = false;
            this.lblGunOffset.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblGunOffset.Location = new System.Drawing.Point(4, 34);
            this.lblGunOffset.Margin = new System.Windows.Forms.Padding(3);
            this.lblGunOffset.Name = "lblGunOffset";
            this.lblGunOffset.Size = new System.Drawing.Size(59, 13);
            this.lblGunOffset.TabIndex = 3;
            this.lblGunOffset.Text = "Gun offset:";
            this.lblGunOffset.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblGunOffset.Visible = false;
            // 
            // udGunOffset
            // 
            this.udGunOffset.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.udGunOffset.Enabled = false;
            this.udGunOffset.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.udGunOffset.Location = new System.Drawing.Point(69, 30);
            this.udGunOffset.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.udGunOffset.Minimum = new decimal(new int[] {
            255,
            0,
            0,
            -2147483648});
            this.udGunOffset.Name = "udGunOffset";
            this.udGunOffset.Size = new System.Drawing.Size(64, 21);
            this.udGunOffset.TabIndex = 1;
            this.udGunOffset.Tag = "701";
            this.udGunOffset.Visible = false;
            this.udGunOffset.ValueChanged += new System.EventHandler(this.udGunOffset_ValueChanged);
            // 
            // udStallFactor
            // 
            this.udStallFactor.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.udStallFactor.Enabled = false;
            this.udStallFactor.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.udStallFactor.Location = new System.Drawing.Point(69, 3);
            this.udStallFactor.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.udStallFactor.Name = "udStallFactor";
            this.udStallFactor.Size = new System.Drawing.Size(64, 21);
            this.udStallFactor.TabIndex = 0;
            this.udStallFactor.Tag = "701";
            this.udStallFactor.Visible = false;
            this.udStallFactor.ValueChanged += new System.EventHandler(this.udStallFactor_ValueChanged);
            // 
            // lblStallFactor
            // 
            this.lblStallFactor.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblStallFactor.AutoEllipsis = true;
            this.lblStallFactor.AutoSize = true;
            this.lblStallFactor.Enabled = false;
            this.lblStallFactor.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblStallFactor.Location = new System.Drawing.Point(3, 7);
            this.lblStallFactor.Margin = new System.Windows.Forms.Padding(3);
            this.lblStallFactor.Name = "lblStallFactor";
            this.lblStallFactor.Size = new System.Drawing.Size(60, 13);
            this.lblStallFactor.TabIndex = 2;
            this.lblStallFactor.Text = "Stall factor:";
            this.lblStallFactor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblStallFactor.Visible = false;
            // 
            // gbFeederSelection
            // 
            this.gbFeederSelection.AutoSize = true;
            this.gbFeederSelection.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbFeederSelection.Controls.Add(this.tableLayoutPanel_FeederSelection);
            this.gbFeederSelection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbFeederSelection.Location = new System.Drawing.Point(3, 82);
            this.gbFeederSelection.Name = "gbFeederSelection";
            this.gbFeederSelection.Size = new System.Drawing.Size(774, 127);
            this.gbFeederSelection.TabIndex = 1;
            this.gbFeederSelection.TabStop = false;
            this.gbFeederSelection.Text = "Feeder/gear selection";
            this.gbFeederSelection.Visible = false;
            // 
            // tableLayoutPanel_FeederSelection
            // 
            this.tableLayoutPanel_FeederSelection.AutoSize = true;
            this.tableLayoutPanel_FeederSelection.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel_FeederSelection.ColumnCount = 3;
            this.tableLayoutPanel_FeederSelection.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_FeederSelection.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_FeederSelection.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_FeederSelection.Controls.Add(this.lblNoSettings, 0, 3);
            this.tableLayoutPanel_FeederSelection.Controls.Add(this.btnChangeFeederSelect, 1, 2);
            this.tableLayoutPanel_FeederSelection.Controls.Add(this.lblGear, 0, 1);
            this.tableLayoutPanel_FeederSelection.Controls.Add(this.lblFeeder, 0, 0);
            this.tableLayoutPanel_FeederSelection.Controls.Add(this.lblFeederSelect, 1, 0);
            this.tableLayoutPanel_FeederSelection.Controls.Add(this.lblGearSelect, 1, 1);
            this.tableLayoutPanel_FeederSelection.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel_FeederSelection.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel_FeederSelection.Name = "tableLayoutPanel_FeederSelection";
            this.tableLayoutPanel_FeederSelection.RowCount = 4;
            this.tableLayoutPanel_FeederSelection.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_FeederSelection.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_FeederSelection.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_FeederSelection.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_FeederSelection.Size = new System.Drawing.Size(768, 108);
            this.tableLayoutPanel_FeederSelection.TabIndex = 0;
            // 
            // lblNoSettings
            // 
            this.lblNoSettings.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblNoSettings.AutoEllipsis = true;
            this.lblNoSettings.AutoSize = true;
            this.tableLayoutPanel_FeederSelection.SetColumnSpan(this.lblNoSettings, 3);
            this.lblNoSettings.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblNoSettings.Location = new System.Drawing.Point(3, 92);
            this.lblNoSettings.Margin = new System.Windows.Forms.Padding(3);
            this.lblNoSettings.Name = "lblNoSettings";
            this.lblNoSettings.Size = new System.Drawing.Size(222, 13);
            this.lblNoSettings.TabIndex = 3;
            this.lblNoSettings.Text = "There are no settings available for this feeder.";
            this.lblNoSettings.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblNoSettings.Visible = false;
            // 
            // btnChangeFeederSelect
            // 
            this.btnChangeFeederSelect.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnChangeFeederSelect.AutoSize = true;
            this.btnChangeFeederSelect.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel_FeederSelection.SetColumnSpan(this.btnChangeFeederSelect, 2);
            this.btnChangeFeederSelect.Image = ((System.Drawing.Image)(resources.GetObject("btnChangeFeederSelect.Image")));
            this.btnChangeFeederSelect.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnChangeFeederSelect.Location = new System.Drawing.Point(52, 57);
            this.btnChangeFeederSelect.Name = "btnChangeFeederSelect";
            this.btnChangeFeederSelect.Padding = new System.Windows.Forms.Padding(3);
            this.btnChangeFeederSelect.Size = new System.Drawing.Size(130, 29);
            this.btnChangeFeederSelect.TabIndex = 2;
            this.btnChangeFeederSelect.Text = "Change selection...";
            this.btnChangeFeederSelect.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnChangeFeederSelect.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnChangeFeederSelect.UseVisualStyleBackColor = true;
            this.btnChangeFeederSelect.Click += new System.EventHandler(this.btnChangeFeederSelect_Click);
            // 
            // lblGear
            // 
            this.lblGear.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblGear.AutoEllipsis = true;
            this.lblGear.AutoSize = true;
            this.lblGear.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblGear.Location = new System.Drawing.Point(13, 34);
            this.lblGear.Margin = new System.Windows.Forms.Padding(3);
            this.lblGear.Name = "lblGear";
            this.lblGear.Size = new System.Drawing.Size(33, 13);
            this.lblGear.TabIndex = 4;
            this.lblGear.Text = "Gear:";
            this.lblGear.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblFeeder
            // 
            this.lblFeeder.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblFeeder.AutoEllipsis = true;
            this.lblFeeder.AutoSize = true;
            this.lblFeeder.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblFeeder.Location = new System.Drawing.Point(3, 7);
            this.lblFeeder.Margin = new System.Windows.Forms.Padding(3);
            this.lblFeeder.Name = "lblFeeder";
            this.lblFeeder.Size = new System.Drawing.Size(43, 13);
            this.lblFeeder.TabIndex = 3;
            this.lblFeeder.Text = "Feeder:";
            this.lblFeeder.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblFeederSelect
            // 
            this.lblFeederSelect.AutoSize = true;
            this.lblFeederSelect.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblFeederSelect.UseCompatibleTextRendering = true;
            this.lblFeederSelect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFeederSelect.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblFeederSelect.Location = new System.Drawing.Point(52, 3);
            this.lblFeederSelect.Margin = new System.Windows.Forms.Padding(3);
            this.lblFeederSelect.Name = "lblFeederSelect";
            this.lblFeederSelect.Padding = new System.Windows.Forms.Padding(3);
            this.lblFeederSelect.Size = new System.Drawing.Size(92, 21);
            this.lblFeederSelect.TabIndex = 5;
            this.lblFeederSelect.Text = "feeder selection";
            // 
            // lblGearSelect
            // 
            this.lblGearSelect.AutoSize = true;
            this.lblGearSelect.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblGearSelect.UseCompatibleTextRendering = true;
            this.lblGearSelect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblGearSelect.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblGearSelect.Location = new System.Drawing.Point(52, 30);
            this.lblGearSelect.Margin = new System.Windows.Forms.Padding(3);
            this.lblGearSelect.Name = "lblGearSelect";
            this.lblGearSelect.Padding = new System.Windows.Forms.Padding(3);
            this.lblGearSelect.Size = new System.Drawing.Size(92, 21);
            this.lblGearSelect.TabIndex = 6;
            this.lblGearSelect.Text = "gear selection";
            // 
            // gbShutdownBehavior
            // 
            this.gbShutdownBehavior.AutoSize = true;
            this.gbShutdownBehavior.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbShutdownBehavior.Controls.Add(this.tableLayoutPanel_shutdownBehavior);
            this.gbShutdownBehavior.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbShutdownBehavior.Location = new System.Drawing.Point(3, 215);
            this.gbShutdownBehavior.Name = "gbShutdownBehavior";
            this.gbShutdownBehavior.Size = new System.Drawing.Size(774, 73);
            this.gbShutdownBehavior.TabIndex = 4;
            this.gbShutdownBehavior.TabStop = false;
            this.gbShutdownBehavior.Text = "Shutdown input behavior";
            this.gbShutdownBehavior.Visible = false;
            // 
            // tableLayoutPanel_shutdownBehavior
            // 
            this.tableLayoutPanel_shutdownBehavior.AutoSize = true;
            this.tableLayoutPanel_shutdownBehavior.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel_shutdownBehavior.ColumnCount = 2;
            this.tableLayoutPanel_shutdownBehavior.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_shutdownBehavior.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_shutdownBehavior.Controls.Add(this.cbShutdown2, 1, 1);
            this.tableLayoutPanel_shutdownBehavior.Controls.Add(this.lblShutdown2, 0, 1);
            this.tableLayoutPanel_shutdownBehavior.Controls.Add(this.cbShutdown1, 1, 0);
            this.tableLayoutPanel_shutdownBehavior.Controls.Add(this.lblShutdown1, 0, 0);
            this.tableLayoutPanel_shutdownBehavior.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel_shutdownBehavior.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel_shutdownBehavior.Name = "tableLayoutPanel_shutdownBehavior";
            this.tableLayoutPanel_shutdownBehavior.RowCount = 2;
            this.tableLayoutPanel_shutdownBehavior.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_shutdownBehavior.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_shutdownBehavior.Size = new System.Drawing.Size(768, 54);
            this.tableLayoutPanel_shutdownBehavior.TabIndex = 8;
            // 
            // cbShutdown2
            // 
            this.cbShutdown2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cbShutdown2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbShutdown2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbShutdown2.FormattingEnabled = true;
            this.cbShutdown2.Location = new System.Drawing.Point(76, 30);
            this.cbShutdown2.Name = "cbShutdown2";
            this.cbShutdown2.Size = new System.Drawing.Size(130, 21);
            this.cbShutdown2.TabIndex = 5;
            this.cbShutdown2.DropDown += new System.EventHandler(this.cbShutdown1_DropDown);
            this.cbShutdown2.DropDownClosed += new System.EventHandler(this.cbShutdown1_DropDownClosed);
            // 
            // lblShutdown2
            // 
            this.lblShutdown2.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblShutdown2.AutoEllipsis = true;
            this.lblShutdown2.AutoSize = true;
            this.lblShutdown2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblShutdown2.Location = new System.Drawing.Point(3, 34);
            this.lblShutdown2.Margin = new System.Windows.Forms.Padding(3);
            this.lblShutdown2.Name = "lblShutdown2";
            this.lblShutdown2.Size = new System.Drawing.Size(67, 13);
            this.lblShutdown2.TabIndex = 6;
            this.lblShutdown2.Text = "Shutdown 2:";
            this.lblShutdown2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbShutdown1
            // 
            this.cbShutdown1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cbShutdown1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbShutdown1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbShutdown1.FormattingEnabled = true;
            this.cbShutdown1.Location = new System.Drawing.Point(76, 3);
            this.cbShutdown1.Name = "cbShutdown1";
            this.cbShutdown1.Size = new System.Drawing.Size(130, 21);
            this.cbShutdown1.TabIndex = 0;
            this.cbShutdown1.DropDown += new System.EventHandler(this.cbShutdown1_DropDown);
            this.cbShutdown1.DropDownClosed += new System.EventHandler(this.cbShutdown1_DropDownClosed);
            // 
            // lblShutdown1
            // 
            this.lblShutdown1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblShutdown1.AutoEllipsis = true;
            this.lblShutdown1.AutoSize = true;
            this.lblShutdown1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblShutdown1.Location = new System.Drawing.Point(3, 7);
            this.lblShutdown1.Margin = new System.Windows.Forms.Padding(3);
            this.lblShutdown1.Name = "lblShutdown1";
            this.lblShutdown1.Size = new System.Drawing.Size(67, 13);
            this.lblShutdown1.TabIndex = 4;
            this.lblShutdown1.Text = "Shutdown 1:";
            this.lblShutdown1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnApply
            // 
            this.btnApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnApply.AutoSize = true;
            this.btnApply.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnApply.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnApply.Image = ((System.Drawing.Image)(resources.GetObject("btnApply.Image")));
            this.btnApply.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnApply.Location = new System.Drawing.Point(3, 436);
            this.btnApply.Name = "btnApply";
            this.btnApply.Padding = new System.Windows.Forms.Padding(3);
            this.btnApply.Size = new System.Drawing.Size(121, 29);
            this.btnApply.TabIndex = 5;
            this.btnApply.Text = "Apply Settings";
            this.btnApply.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnApply.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // lblParameterNotice
            // 
            this.lblParameterNotice.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblParameterNotice.AutoEllipsis = true;
            this.lblParameterNotice.AutoSize = true;
            this.lblParameterNotice.Location = new System.Drawing.Point(3, 294);
            this.lblParameterNotice.Margin = new System.Windows.Forms.Padding(3);
            this.lblParameterNotice.Name = "lblParameterNotice";
            this.lblParameterNotice.Size = new System.Drawing.Size(283, 13);
            this.lblParameterNotice.TabIndex = 6;
            this.lblParameterNotice.Text = "Note:  See Setup Parameters for additional feeder settings.";
            this.lblParameterNotice.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblParameterNotice.Visible = false;
            // 
            // tabDiagnostics
            // 
            this.tabDiagnostics.AutoScroll = true;
            this.tabDiagnostics.Controls.Add(this.tableLayoutPanel_tabDiagnostics);
            this.tabDiagnostics.Location = new System.Drawing.Point(4, 22);
            this.tabDiagnostics.Name = "tabDiagnostics";
            this.tabDiagnostics.Padding = new System.Windows.Forms.Padding(3);
            this.tabDiagnostics.Size = new System.Drawing.Size(786, 474);
            this.tabDiagnostics.TabIndex = 0;
            this.tabDiagnostics.Text = "Diagnostics";
            this.tabDiagnostics.UseVisualStyleBackColor = true;            
            // 
            // tableLayoutPanel_tabDiagnostics
            // 
            this.tableLayoutPanel_tabDiagnostics.AutoSize = true;
            this.tableLayoutPanel_tabDiagnostics.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel_tabDiagnostics.ColumnCount = 1;
            this.tableLayoutPanel_tabDiagnostics.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_tabDiagnostics.Controls.Add(this.tableLayoutPanelTop, 0, 0);
            this.tableLayoutPanel_tabDiagnostics.Controls.Add(this.tableLayoutPanelBottom, 0, 1);
            this.tableLayoutPanel_tabDiagnostics.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_tabDiagnostics.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel_tabDiagnostics.Name = "tableLayoutPanel_tabDiagnostics";
            this.tableLayoutPanel_tabDiagnostics.RowCount = 2;
            this.tableLayoutPanel_tabDiagnostics.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_tabDiagnostics.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_tabDiagnostics.Size = new System.Drawing.Size(780, 468);
            this.tableLayoutPanel_tabDiagnostics.TabIndex = 9;
            // 
            // tableLayoutPanelTop
            // 
            this.tableLayoutPanelTop.AutoSize = true;
            this.tableLayoutPanelTop.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelTop.ColumnCount = 2;
            this.tableLayoutPanelTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelTop.Controls.Add(this.gbWfsFeedback, 0, 0);
            this.tableLayoutPanelTop.Controls.Add(this.imgWarning, 1, 0);
            this.tableLayoutPanelTop.Controls.Add(this.imgCrushHand, 0, 1);
            this.tableLayoutPanelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanelTop.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanelTop.Name = "tableLayoutPanelTop";
            this.tableLayoutPanelTop.RowCount = 2;
            this.tableLayoutPanelTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanelTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 107F));
            this.tableLayoutPanelTop.Size = new System.Drawing.Size(774, 177);
            this.tableLayoutPanelTop.TabIndex = 9;
            // 
            // gbWfsFeedback
            // 
            this.gbWfsFeedback.AutoSize = true;
            this.gbWfsFeedback.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbWfsFeedback.Controls.Add(this.tableLayoutPanel_WfsFeedback);
            this.gbWfsFeedback.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbWfsFeedback.Location = new System.Drawing.Point(3, 3);
            this.gbWfsFeedback.Name = "gbWfsFeedback";
            this.tableLayoutPanelTop.SetRowSpan(this.gbWfsFeedback, 2);
            this.gbWfsFeedback.Size = new System.Drawing.Size(698, 171);
            this.gbWfsFeedback.TabIndex = 0;
            this.gbWfsFeedback.TabStop = false;
            this.gbWfsFeedback.Text = "WFS feedback";
            // 
            // tableLayoutPanel_WfsFeedback
            // 
            this.tableLayoutPanel_WfsFeedback.AutoScroll = true;
            this.tableLayoutPanel_WfsFeedback.AutoSize = true;
            this.tableLayoutPanel_WfsFeedback.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel_WfsFeedback.ColumnCount = 4;
            this.tableLayoutPanel_WfsFeedback.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_WfsFeedback.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_WfsFeedback.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_WfsFeedback.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_WfsFeedback.Controls.Add(this.lblActualWfsAux, 3, 1);
            this.tableLayoutPanel_WfsFeedback.Controls.Add(this.txtActualWfsAux, 2, 1);
            this.tableLayoutPanel_WfsFeedback.Controls.Add(this.lblMinWfs, 1, 3);
            this.tableLayoutPanel_WfsFeedback.Controls.Add(this.txtSetWfs, 0, 0);
            this.tableLayoutPanel_WfsFeedback.Controls.Add(this.lblMaxWfs, 1, 2);
            this.tableLayoutPanel_WfsFeedback.Controls.Add(this.txtMinWfs, 0, 3);
            this.tableLayoutPanel_WfsFeedback.Controls.Add(this.lblActualWfs, 1, 1);
            this.tableLayoutPanel_WfsFeedback.Controls.Add(this.txtActualWfs, 0, 1);
            this.tableLayoutPanel_WfsFeedback.Controls.Add(this.lblSetWfs, 1, 0);
            this.tableLayoutPanel_WfsFeedback.Controls.Add(this.txtMaxWfs, 0, 2);
            this.tableLayoutPanel_WfsFeedback.Controls.Add(this.ledMotorCommand, 0, 4);
            this.tableLayoutPanel_WfsFeedback.Controls.Add(this.ledMotorStatus, 0, 5);
            this.tableLayoutPanel_WfsFeedback.Controls.Add(this.lblMotorCommand, 1, 4);
            this.tableLayoutPanel_WfsFeedback.Controls.Add(this.lblMotorStatus, 1, 5);
            this.tableLayoutPanel_WfsFeedback.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_WfsFeedback.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel_WfsFeedback.Name = "tableLayoutPanel_WfsFeedback";
            this.tableLayoutPanel_WfsFeedback.RowCount = 6;
            this.tableLayoutPanel_WfsFeedback.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_WfsFeedback.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_WfsFeedback.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_WfsFeedback.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_WfsFeedback.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_WfsFeedback.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_WfsFeedback.Size = new System.Drawing.Size(692, 152);
            this.tableLayoutPanel_WfsFeedback.TabIndex = 8;
            // 
            // lblActualWfsAux
            // 
            this.lblActualWfsAux.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblActualWfsAux.AutoEllipsis = true;
            this.lblActualWfsAux.AutoSize = true;
            this.lblActualWfsAux.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblActualWfsAux.Location = new System.Drawing.Point(225, 34);
            this.lblActualWfsAux.Margin = new System.Windows.Forms.Padding(3);
            this.lblActualWfsAux.Name = "lblActualWfsAux";
            this.lblActualWfsAux.Size = new System.Drawing.Size(207, 13);
            this.lblActualWfsAux.TabIndex = 9;
            this.lblActualWfsAux.Text = "Actual WFS (Auxilary for Push/Pull setups)";
            this.lblActualWfsAux.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtActualWfsAux
            // 
            this.txtActualWfsAux.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtActualWfsAux.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtActualWfsAux.Location = new System.Drawing.Point(159, 30);
            this.txtActualWfsAux.Name = "txtActualWfsAux";
            this.txtActualWfsAux.ReadOnly = true;
            this.txtActualWfsAux.Size = new System.Drawing.Size(60, 21);
            this.txtActualWfsAux.TabIndex = 8;
            // 
            // lblMinWfs
            // 
            this.lblMinWfs.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblMinWfs.AutoEllipsis = true;
            this.lblMinWfs.AutoSize = true;
            this.lblMinWfs.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblMinWfs.Location = new System.Drawing.Point(69, 88);
            this.lblMinWfs.Margin = new System.Windows.Forms.Padding(3);
            this.lblMinWfs.Name = "lblMinWfs";
            this.lblMinWfs.Size = new System.Drawing.Size(75, 13);
            this.lblMinWfs.TabIndex = 7;
            this.lblMinWfs.Text = "Minimum WFS";
            this.lblMinWfs.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtSetWfs
            // 
            this.txtSetWfs.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtSetWfs.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSetWfs.Location = new System.Drawing.Point(3, 3);
            this.txtSetWfs.Name = "txtSetWfs";
            this.txtSetWfs.ReadOnly = true;
            this.txtSetWfs.Size = new System.Drawing.Size(60, 21);
            this.txtSetWfs.TabIndex = 0;
            // 
            // lblMaxWfs
            // 
            this.lblMaxWfs.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblMaxWfs.AutoEllipsis = true;
            this.lblMaxWfs.AutoSize = true;
            this.lblMaxWfs.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblMaxWfs.Location = new System.Drawing.Point(69, 61);
            this.lblMaxWfs.Margin = new System.Windows.Forms.Padding(3);
            this.lblMaxWfs.Name = "lblMaxWfs";
            this.lblMaxWfs.Size = new System.Drawing.Size(78, 13);
            this.lblMaxWfs.TabIndex = 5;
            this.lblMaxWfs.Text = "Maximum WFS";
            this.lblMaxWfs.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtMinWfs
            // 
            this.txtMinWfs.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtMinWfs.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMinWfs.Location = new System.Drawing.Point(3, 84);
            this.txtMinWfs.Name = "txtMinWfs";
            this.txtMinWfs.ReadOnly = true;
            this.txtMinWfs.Size = new System.Drawing.Size(60, 21);
            this.txtMinWfs.TabIndex = 6;
            // 
            // lblActualWfs
            // 
            this.lblActualWfs.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblActualWfs.AutoEllipsis = true;
            this.lblActualWfs.AutoSize = true;
            this.lblActualWfs.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblActualWfs.Location = new System.Drawing.Point(69, 34);
            this.lblActualWfs.Margin = new System.Windows.Forms.Padding(3);
            this.lblActualWfs.Name = "lblActualWfs";
            this.lblActualWfs.Size = new System.Drawing.Size(64, 13);
            this.lblActualWfs.TabIndex = 3;
            this.lblActualWfs.Text = "Actual WFS";
            this.lblActualWfs.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtActualWfs
            // 
            this.txtActualWfs.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtActualWfs.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtActualWfs.Location = new System.Drawing.Point(3, 30);
            this.txtActualWfs.Name = "txtActualWfs";
            this.txtActualWfs.ReadOnly = true;
            this.txtActualWfs.Size = new System.Drawing.Size(60, 21);
            this.txtActualWfs.TabIndex = 2;
            // 
            // lblSetWfs
            // 
            this.lblSetWfs.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblSetWfs.AutoEllipsis = true;
            this.lblSetWfs.AutoSize = true;
            this.lblSetWfs.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblSetWfs.Location = new System.Drawing.Point(69, 7);
            this.lblSetWfs.Margin = new System.Windows.Forms.Padding(3);
            this.lblSetWfs.Name = "lblSetWfs";
            this.lblSetWfs.Size = new System.Drawing.Size(50, 13);
            this.lblSetWfs.TabIndex = 1;
            this.lblSetWfs.Text = "Set WFS";
            this.lblSetWfs.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtMaxWfs
            // 
            this.txtMaxWfs.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtMaxWfs.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMaxWfs.Location = new System.Drawing.Point(3, 57);
            this.txtMaxWfs.Name = "txtMaxWfs";
            this.txtMaxWfs.ReadOnly = true;
            this.txtMaxWfs.Size = new System.Drawing.Size(60, 21);
            this.txtMaxWfs.TabIndex = 4;
            // 
            // ledMotorCommand
            // 
            this.ledMotorCommand.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.ledMotorCommand.BackColor = System.Drawing.Color.Transparent;
            this.ledMotorCommand.BulbColor = CustomControls.LEDLight.ledColor.Green;
            this.ledMotorCommand.BulbSize = CustomControls.LEDLight.ledSize.Small;
            this.ledMotorCommand.Location = new System.Drawing.Point(47, 111);
            this.ledMotorCommand.Name = "ledMotorCommand";
            this.ledMotorCommand.On = false;
            this.ledMotorCommand.Size = new System.Drawing.Size(16, 16);
            this.ledMotorCommand.TabIndex = 10;
            // 
            // ledMotorStatus
            // 
            this.ledMotorStatus.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.ledMotorStatus.BackColor = System.Drawing.Color.Transparent;
            this.ledMotorStatus.BulbColor = CustomControls.LEDLight.ledColor.Green;
            this.ledMotorStatus.BulbSize = CustomControls.LEDLight.ledSize.Small;
            this.ledMotorStatus.Location = new System.Drawing.Point(47, 133);
            this.ledMotorStatus.Name = "ledMotorStatus";
            this.ledMotorStatus.On = false;
            this.ledMotorStatus.Size = new System.Drawing.Size(16, 16);
            this.ledMotorStatus.TabIndex = 11;
            // 
            // lblMotorCommand
            // 
            this.lblMotorCommand.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblMotorCommand.AutoSize = true;
            this.lblMotorCommand.Location = new System.Drawing.Point(69, 112);
            this.lblMotorCommand.Name = "lblMotorCommand";
            this.lblMotorCommand.Size = new System.Drawing.Size(84, 13);
            this.lblMotorCommand.TabIndex = 12;
            this.lblMotorCommand.Text = "Motor Command";
            // 
            // lblMotorStatus
            // 
            this.lblMotorStatus.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblMotorStatus.AutoSize = true;
            this.lblMotorStatus.Location = new System.Drawing.Point(69, 134);
            this.lblMotorStatus.Name = "lblMotorStatus";
            this.lblMotorStatus.Size = new System.Drawing.Size(67, 13);
            this.lblMotorStatus.TabIndex = 13;
            this.lblMotorStatus.Text = "Motor Status";
            // 
            // tableLayoutPanelBottom
            // 
            this.tableLayoutPanelBottom.AutoScroll = true;
            this.tableLayoutPanelBottom.AutoSize = true;
            this.tableLayoutPanelBottom.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelBottom.ColumnCount = 2;
            this.tableLayoutPanelBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelBottom.Controls.Add(this.gbStatus, 0, 0);
            this.tableLayoutPanelBottom.Controls.Add(this.gbColdInch, 1, 0);
            this.tableLayoutPanelBottom.Controls.Add(this.gbPowerFeedback, 0, 1);
            this.tableLayoutPanelBottom.Controls.Add(this.gbMisc, 1, 1);
            this.tableLayoutPanelBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelBottom.Location = new System.Drawing.Point(0, 183);
            this.tableLayoutPanelBottom.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelBottom.Name = "tableLayoutPanelBottom";
            this.tableLayoutPanelBottom.RowCount = 4;
            this.tableLayoutPanelBottom.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelBottom.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelBottom.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelBottom.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelBottom.Size = new System.Drawing.Size(780, 285);
            this.tableLayoutPanelBottom.TabIndex = 8;
            // 
            // gbStatus
            // 
            this.gbStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbStatus.AutoSize = true;
            this.gbStatus.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbStatus.Controls.Add(this.tableLayoutPanel_Status);
            this.gbStatus.Location = new System.Drawing.Point(3, 3);
            this.gbStatus.Name = "gbStatus";
            this.gbStatus.Size = new System.Drawing.Size(206, 211);
            this.gbStatus.TabIndex = 18;
            this.gbStatus.TabStop = false;
            this.gbStatus.Text = "Status";
            // 
            // tableLayoutPanel_Status
            // 
            this.tableLayoutPanel_Status.AutoScroll = true;
            this.tableLayoutPanel_Status.AutoSize = true;
            this.tableLayoutPanel_Status.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel_Status.ColumnCount = 2;
            this.tableLayoutPanel_Status.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_Status.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_Status.Controls.Add(this.ledWaterFault, 0, 0);
            this.tableLayoutPanel_Status.Controls.Add(this.lblWaterFault, 1, 0);
            this.tableLayoutPanel_Status.Controls.Add(this.ledShutdown1Fault, 0, 1);
            this.tableLayoutPanel_Status.Controls.Add(this.lblShutdown1Fault, 1, 1);
            this.tableLayoutPanel_Status.Controls.Add(this.ledMotorTemp, 0, 2);
            this.tableLayoutPanel_Status.Controls.Add(this.lblMotorTemp, 1, 2);
            this.tableLayoutPanel_Status.Controls.Add(this.ledMotorStuck, 0, 3);
            this.tableLayoutPanel_Status.Controls.Add(this.lblMotorStuck, 1, 3);
            this.tableLayoutPanel_Status.Controls.Add(this.ledMotorOverCurrent, 0, 4);
            this.tableLayoutPanel_Status.Controls.Add(this.lblMotorOverA, 1, 4);
            this.tableLayoutPanel_Status.Controls.Add(this.ledMotorOverLoad, 0, 5);
            this.tableLayoutPanel_Status.Controls.Add(this.lblMotorOverL, 1, 5);
            this.tableLayoutPanel_Status.Controls.Add(this.ledMotorOverVoltage, 0, 6);
            this.tableLayoutPanel_Status.Controls.Add(this.lblMotorOverV, 1, 6);
            this.tableLayoutPanel_Status.Controls.Add(this.ledMiscellaneous, 0, 7);
            this.tableLayoutPanel_Status.Controls.Add(this.lblMiscellaneous, 1, 7);
            this.tableLayoutPanel_Status.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_Status.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel_Status.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel_Status.Name = "tableLayoutPanel_Status";
            this.tableLayoutPanel_Status.RowCount = 9;
            this.tableLayoutPanel_Status.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_Status.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_Status.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_Status.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_Status.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_Status.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_Status.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_Status.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_Status.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_Status.Size = new System.Drawing.Size(200, 192);
            this.tableLayoutPanel_Status.TabIndex = 8;
            // 
            // ledWaterFault
            // 
            this.ledWaterFault.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ledWaterFault.BackColor = System.Drawing.Color.Transparent;
            this.ledWaterFault.BulbColor = CustomControls.LEDLight.ledColor.Red;
            this.ledWaterFault.BulbSize = CustomControls.LEDLight.ledSize.Small;
            this.ledWaterFault.Location = new System.Drawing.Point(4, 4);
            this.ledWaterFault.Margin = new System.Windows.Forms.Padding(4);
            this.ledWaterFault.Name = "ledWaterFault";
            this.ledWaterFault.On = false;
            this.ledWaterFault.Size = new System.Drawing.Size(16, 16);
            this.ledWaterFault.TabIndex = 0;
            this.ledWaterFault.TabStop = false;
            // 
            // lblWaterFault
            // 
            this.lblWaterFault.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblWaterFault.AutoEllipsis = true;
            this.lblWaterFault.AutoSize = true;
            this.lblWaterFault.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblWaterFault.Location = new System.Drawing.Point(27, 5);
            this.lblWaterFault.Margin = new System.Windows.Forms.Padding(3);
            this.lblWaterFault.Name = "lblWaterFault";
            this.lblWaterFault.Size = new System.Drawing.Size(59, 13);
            this.lblWaterFault.TabIndex = 13;
            this.lblWaterFault.Text = "Water fault";
            this.lblWaterFault.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ledShutdown1Fault
            // 
            this.ledShutdown1Fault.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ledShutdown1Fault.BackColor = System.Drawing.Color.Transparent;
            this.ledShutdown1Fault.BulbColor = CustomControls.LEDLight.ledColor.Red;
            this.ledShutdown1Fault.BulbSize = CustomControls.LEDLight.ledSize.Small;
            this.ledShutdown1Fault.Location = new System.Drawing.Point(4, 28);
            this.ledShutdown1Fault.Margin = new System.Windows.Forms.Padding(4);
            this.ledShutdown1Fault.Name = "ledShutdown1Fault";
            this.ledShutdown1Fault.On = false;
            this.ledShutdown1Fault.Size = new System.Drawing.Size(16, 16);
            this.ledShutdown1Fault.TabIndex = 14;
            this.ledShutdown1Fault.TabStop = false;
            // 
            // lblShutdown1Fault
            // 
            this.lblShutdown1Fault.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblShutdown1Fault.AutoEllipsis = true;
            this.lblShutdown1Fault.AutoSize = true;
            this.lblShutdown1Fault.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblShutdown1Fault.Location = new System.Drawing.Point(27, 29);
            this.lblShutdown1Fault.Margin = new System.Windows.Forms.Padding(3);
            this.lblShutdown1Fault.Name = "lblShutdown1Fault";
            this.lblShutdown1Fault.Size = new System.Drawing.Size(90, 13);
            this.lblShutdown1Fault.TabIndex = 15;
            this.lblShutdown1Fault.Text = "Shutdown-1 input";
            this.lblShutdown1Fault.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ledMotorTemp
            // 
            this.ledMotorTemp.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ledMotorTemp.BackColor = System.Drawing.Color.Transparent;
            this.ledMotorTemp.BulbColor = CustomControls.LEDLight.ledColor.Red;
            this.ledMotorTemp.BulbSize = CustomControls.LEDLight.ledSize.Small;
            this.ledMotorTemp.Location = new System.Drawing.Point(4, 52);
            this.ledMotorTemp.Margin = new System.Windows.Forms.Padding(4);
            this.ledMotorTemp.Name = "ledMotorTemp";
            this.ledMotorTemp.On = false;
            this.ledMotorTemp.Size = new System.Drawing.Size(16, 16);
            this.ledMotorTemp.TabIndex = 23;
            this.ledMotorTemp.TabStop = false;
            // 
            // lblMotorTemp
            // 
            this.lblMotorTemp.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblMotorTemp.AutoEllipsis = true;
            this.lblMotorTemp.AutoSize = true;
            this.lblMotorTemp.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblMotorTemp.Location = new System.Drawing.Point(27, 53);
            this.lblMotorTemp.Margin = new System.Windows.Forms.Padding(3);
            this.lblMotorTemp.Name = "lblMotorTemp";
            this.lblMotorTemp.Size = new System.Drawing.Size(93, 13);
            this.lblMotorTemp.TabIndex = 22;
            this.lblMotorTemp.Text = "Motor temperature";
            this.lblMotorTemp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ledMotorStuck
            // 
            this.ledMotorStuck.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ledMotorStuck.BackColor = System.Drawing.Color.Transparent;
            this.ledMotorStuck.BulbColor = CustomControls.LEDLight.ledColor.Red;
            this.ledMotorStuck.BulbSize = CustomControls.LEDLight.ledSize.Small;
            this.ledMotorStuck.Location = new System.Drawing.Point(4, 76);
            this.ledMotorStuck.Margin = new System.Windows.Forms.Padding(4);
            this.ledMotorStuck.Name = "ledMotorStuck";
            this.ledMotorStuck.On = false;
            this.ledMotorStuck.Size = new System.Drawing.Size(16, 16);
            this.ledMotorStuck.TabIndex = 24;
            this.ledMotorStuck.TabStop = false;
            // 
            // lblMotorStuck
            // 
            this.lblMotorStuck.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblMotorStuck.AutoEllipsis = true;
            this.lblMotorStuck.AutoSize = true;
            this.lblMotorStuck.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblMotorStuck.Location = new System.Drawing.Point(27, 77);
            this.lblMotorStuck.Margin = new System.Windows.Forms.Padding(3);
            this.lblMotorStuck.Name = "lblMotorStuck";
            this.lblMotorStuck.Size = new System.Drawing.Size(63, 13);
            this.lblMotorStuck.TabIndex = 25;
            this.lblMotorStuck.Text = "Motor stuck";
            this.lblMotorStuck.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ledMotorOverCurrent
            // 
            this.ledMotorOverCurrent.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ledMotorOverCurrent.BackColor = System.Drawing.Color.Transparent;
            this.ledMotorOverCurrent.BulbColor = CustomControls.LEDLight.ledColor.Red;
            this.ledMotorOverCurrent.BulbSize = CustomControls.LEDLight.ledSize.Small;
            this.ledMotorOverCurrent.Location = new System.Drawing.Point(4, 100);
            this.ledMotorOverCurrent.Margin = new System.Windows.Forms.Padding(4);
            this.ledMotorOverCurrent.Name = "ledMotorOverCurrent";
            this.ledMotorOverCurrent.On = false;
            this.ledMotorOverCurrent.Size = new System.Drawing.Size(16, 16);
            this.ledMotorOverCurrent.TabIndex = 16;
            this.ledMotorOverCurrent.TabStop = false;
            // 
            // lblMotorOverA
            // 
            this.lblMotorOverA.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblMotorOverA.AutoEllipsis = true;
            this.lblMotorOverA.AutoSize = true;
            this.lblMotorOverA.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblMotorOverA.Location = new System.Drawing.Point(27, 101);
            this.lblMotorOverA.Margin = new System.Windows.Forms.Padding(3);
            this.lblMotorOverA.Name = "lblMotorOverA";
            this.lblMotorOverA.Size = new System.Drawing.Size(94, 13);
            this.lblMotorOverA.TabIndex = 17;
            this.lblMotorOverA.Text = "Motor over current";
            this.lblMotorOverA.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ledMotorOverLoad
            // 
            this.ledMotorOverLoad.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ledMotorOverLoad.BackColor = System.Drawing.Color.Transparent;
            this.ledMotorOverLoad.BulbColor = CustomControls.LEDLight.ledColor.Red;
            this.ledMotorOverLoad.BulbSize = CustomControls.LEDLight.ledSize.Small;
            this.ledMotorOverLoad.Location = new System.Drawing.Point(4, 124);
            this.ledMotorOverLoad.Margin = new System.Windows.Forms.Padding(4);
            this.ledMotorOverLoad.Name = "ledMotorOverLoad";
            this.ledMotorOverLoad.On = false;
            this.ledMotorOverLoad.Size = new System.Drawing.Size(16, 16);
            this.ledMotorOverLoad.TabIndex = 18;
            this.ledMotorOverLoad.TabStop = false;
            // 
            // lblMotorOverL
            // 
            this.lblMotorOverL.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblMotorOverL.AutoEllipsis = true;
            this.lblMotorOverL.AutoSize = true;
            this.lblMotorOverL.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblMotorOverL.Location = new System.Drawing.Point(27, 125);
            this.lblMotorOverL.Margin = new System.Windows.Forms.Padding(3);
            this.lblMotorOverL.Name = "lblMotorOverL";
            this.lblMotorOverL.Size = new System.Drawing.Size(81, 13);
            this.lblMotorOverL.TabIndex = 19;
            this.lblMotorOverL.Text = "Motor over load";
            this.lblMotorOverL.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ledMotorOverVoltage
            // 
            this.ledMotorOverVoltage.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ledMotorOverVoltage.BackColor = System.Drawing.Color.Transparent;
            this.ledMotorOverVoltage.BulbColor = CustomControls.LEDLight.ledColor.Red;
            this.ledMotorOverVoltage.BulbSize = CustomControls.LEDLight.ledSize.Small;
            this.ledMotorOverVoltage.Location = new System.Drawing.Point(4, 148);
            this.ledMotorOverVoltage.Margin = new System.Windows.Forms.Padding(4);
            this.ledMotorOverVoltage.Name = "ledMotorOverVoltage";
            this.ledMotorOverVoltage.On = false;
            this.ledMotorOverVoltage.Size = new System.Drawing.Size(16, 16);
            this.ledMotorOverVoltage.TabIndex = 20;
            this.ledMotorOverVoltage.TabStop = false;
            // 
            // lblMotorOverV
            // 
            this.lblMotorOverV.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblMotorOverV.AutoEllipsis = true;
            this.lblMotorOverV.AutoSize = true;
            this.lblMotorOverV.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblMotorOverV.Location = new System.Drawing.Point(27, 149);
            this.lblMotorOverV.Margin = new System.Windows.Forms.Padding(3);
            this.lblMotorOverV.Name = "lblMotorOverV";
            this.lblMotorOverV.Size = new System.Drawing.Size(96, 13);
            this.lblMotorOverV.TabIndex = 21;
            this.lblMotorOverV.Text = "Motor over voltage";
            this.lblMotorOverV.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ledMiscellaneous
            // 
            this.ledMiscellaneous.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ledMiscellaneous.BackColor = System.Drawing.Color.Transparent;
            this.ledMiscellaneous.BulbColor = CustomControls.LEDLight.ledColor.Red;
            this.ledMiscellaneous.BulbSize = CustomControls.LEDLight.ledSize.Small;
            this.ledMiscellaneous.Location = new System.Drawing.Point(4, 172);
            this.ledMiscellaneous.Margin = new System.Windows.Forms.Padding(4);
            this.ledMiscellaneous.Name = "ledMiscellaneous";
            this.ledMiscellaneous.On = false;
            this.ledMiscellaneous.Size = new System.Drawing.Size(16, 16);
            this.ledMiscellaneous.TabIndex = 27;
            this.ledMiscellaneous.TabStop = false;
            // 
            // lblMiscellaneous
            // 
            this.lblMiscellaneous.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblMiscellaneous.AutoEllipsis = true;
            this.lblMiscellaneous.AutoSize = true;
            this.lblMiscellaneous.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblMiscellaneous.Location = new System.Drawing.Point(27, 173);
            this.lblMiscellaneous.Margin = new System.Windows.Forms.Padding(3);
            this.lblMiscellaneous.Name = "lblMiscellaneous";
            this.lblMiscellaneous.Size = new System.Drawing.Size(74, 13);
            this.lblMiscellaneous.TabIndex = 26;
            this.lblMiscellaneous.Text = "Miscellaneous";
            this.lblMiscellaneous.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gbColdInch
            // 
            this.gbColdInch.AutoSize = true;
            this.gbColdInch.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbColdInch.Controls.Add(this.tableLayoutPanel_ColdInch);
            this.gbColdInch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbColdInch.Location = new System.Drawing.Point(215, 3);
            this.gbColdInch.Name = "gbColdInch";
            this.gbColdInch.Size = new System.Drawing.Size(562, 211);
            this.gbColdInch.TabIndex = 19;
            this.gbColdInch.TabStop = false;
            this.gbColdInch.Text = "Cold-inch wire";
            // 
            // tableLayoutPanel_ColdInch
            // 
            this.tableLayoutPanel_ColdInch.AutoSize = true;
            this.tableLayoutPanel_ColdInch.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel_ColdInch.ColumnCount = 4;
            this.tableLayoutPanel_ColdInch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_ColdInch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_ColdInch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_ColdInch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_ColdInch.Controls.Add(this.btnColdInchRev, 0, 2);
            this.tableLayoutPanel_ColdInch.Controls.Add(this.btnColdInchFwd, 0, 0);
            this.tableLayoutPanel_ColdInch.Controls.Add(this.udColdInch, 0, 4);
            this.tableLayoutPanel_ColdInch.Controls.Add(this.lblInchingF, 3, 0);
            this.tableLayoutPanel_ColdInch.Controls.Add(this.lblInchingHwF, 3, 1);
            this.tableLayoutPanel_ColdInch.Controls.Add(this.lblInchingHwR, 3, 3);
            this.tableLayoutPanel_ColdInch.Controls.Add(this.ledColdInchFwd, 2, 0);
            this.tableLayoutPanel_ColdInch.Controls.Add(this.lblInchingR, 3, 2);
            this.tableLayoutPanel_ColdInch.Controls.Add(this.ledColdInchFwdIO, 2, 1);
            this.tableLayoutPanel_ColdInch.Controls.Add(this.ledColdInchRevIO, 2, 3);
            this.tableLayoutPanel_ColdInch.Controls.Add(this.ledColdInchRev, 2, 2);
            this.tableLayoutPanel_ColdInch.Controls.Add(this.lblColdInchSpeed, 1, 4);
            this.tableLayoutPanel_ColdInch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_ColdInch.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel_ColdInch.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel_ColdInch.Name = "tableLayoutPanel_ColdInch";
            this.tableLayoutPanel_ColdInch.RowCount = 6;
            this.tableLayoutPanel_ColdInch.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_ColdInch.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_ColdInch.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_ColdInch.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_ColdInch.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_ColdInch.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_ColdInch.Size = new System.Drawing.Size(556, 192);
            this.tableLayoutPanel_ColdInch.TabIndex = 0;
            // 
            // btnColdInchRev
            // 
            this.btnColdInchRev.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.btnColdInchRev.AutoSize = true;
            this.btnColdInchRev.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel_ColdInch.SetColumnSpan(this.btnColdInchRev, 2);
            this.btnColdInchRev.Image = ((System.Drawing.Image)(resources.GetObject("btnColdInchRev.Image")));
            this.btnColdInchRev.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnColdInchRev.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnColdInchRev.Location = new System.Drawing.Point(3, 53);
            this.btnColdInchRev.Name = "btnColdInchRev";
            this.btnColdInchRev.Padding = new System.Windows.Forms.Padding(3);
            this.tableLayoutPanel_ColdInch.SetRowSpan(this.btnColdInchRev, 2);
            this.btnColdInchRev.Size = new System.Drawing.Size(114, 44);
            this.btnColdInchRev.TabIndex = 1;
            this.btnColdInchRev.Tag = "537";
            this.btnColdInchRev.Text = "Inch reverse";
            this.btnColdInchRev.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnColdInchRev.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnColdInchRev.UseVisualStyleBackColor = true;
            this.btnColdInchRev.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnColdInchFwdRev_MouseDown);
            this.btnColdInchRev.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnColdInchFwdRev_MouseUp);
            // 
            // btnColdInchFwd
            // 
            this.btnColdInchFwd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.btnColdInchFwd.AutoSize = true;
            this.btnColdInchFwd.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel_ColdInch.SetColumnSpan(this.btnColdInchFwd, 2);
            this.btnColdInchFwd.Image = ((System.Drawing.Image)(resources.GetObject("btnColdInchFwd.Image")));
            this.btnColdInchFwd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnColdInchFwd.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnColdInchFwd.Location = new System.Drawing.Point(3, 3);
            this.btnColdInchFwd.Name = "btnColdInchFwd";
            this.btnColdInchFwd.Padding = new System.Windows.Forms.Padding(3);
            this.tableLayoutPanel_ColdInch.SetRowSpan(this.btnColdInchFwd, 2);
            this.btnColdInchFwd.Size = new System.Drawing.Size(114, 44);
            this.btnColdInchFwd.TabIndex = 0;
            this.btnColdInchFwd.Tag = "536";
            this.btnColdInchFwd.Text = "Inch forward";
            this.btnColdInchFwd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnColdInchFwd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnColdInchFwd.UseVisualStyleBackColor = true;
            this.btnColdInchFwd.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnColdInchFwdRev_MouseDown);
            this.btnColdInchFwd.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnColdInchFwdRev_MouseUp);
            // 
            // udColdInch
            // 
            this.udColdInch.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.udColdInch.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.udColdInch.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.udColdInch.Location = new System.Drawing.Point(3, 103);
            this.udColdInch.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.udColdInch.Name = "udColdInch";
            this.udColdInch.Size = new System.Drawing.Size(60, 21);
            this.udColdInch.TabIndex = 2;
            this.udColdInch.ValueChanged += new System.EventHandler(this.udColdInch_ValueChanged);
            // 
            // lblInchingF
            // 
            this.lblInchingF.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblInchingF.AutoEllipsis = true;
            this.lblInchingF.AutoSize = true;
            this.lblInchingF.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblInchingF.Location = new System.Drawing.Point(147, 6);
            this.lblInchingF.Margin = new System.Windows.Forms.Padding(3);
            this.lblInchingF.Name = "lblInchingF";
            this.lblInchingF.Size = new System.Drawing.Size(42, 13);
            this.lblInchingF.TabIndex = 9;
            this.lblInchingF.Text = "Inching";
            this.lblInchingF.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblInchingHwF
            // 
            this.lblInchingHwF.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblInchingHwF.AutoEllipsis = true;
            this.lblInchingHwF.AutoSize = true;
            this.lblInchingHwF.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblInchingHwF.Location = new System.Drawing.Point(147, 31);
            this.lblInchingHwF.Margin = new System.Windows.Forms.Padding(3);
            this.lblInchingHwF.Name = "lblInchingHwF";
            this.lblInchingHwF.Size = new System.Drawing.Size(54, 13);
            this.lblInchingHwF.TabIndex = 10;
            this.lblInchingHwF.Text = "I/O status";
            this.lblInchingHwF.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblInchingHwR
            // 
            this.lblInchingHwR.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblInchingHwR.AutoEllipsis = true;
            this.lblInchingHwR.AutoSize = true;
            this.lblInchingHwR.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblInchingHwR.Location = new System.Drawing.Point(147, 81);
            this.lblInchingHwR.Margin = new System.Windows.Forms.Padding(3);
            this.lblInchingHwR.Name = "lblInchingHwR";
            this.lblInchingHwR.Size = new System.Drawing.Size(54, 13);
            this.lblInchingHwR.TabIndex = 12;
            this.lblInchingHwR.Text = "I/O status";
            this.lblInchingHwR.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ledColdInchFwd
            // 
            this.ledColdInchFwd.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ledColdInchFwd.BackColor = System.Drawing.Color.Transparent;
            this.ledColdInchFwd.BulbColor = CustomControls.LEDLight.ledColor.Green;
            this.ledColdInchFwd.BulbSize = CustomControls.LEDLight.ledSize.Small;
            this.ledColdInchFwd.Location = new System.Drawing.Point(124, 4);
            this.ledColdInchFwd.Margin = new System.Windows.Forms.Padding(4);
            this.ledColdInchFwd.Name = "ledColdInchFwd";
            this.ledColdInchFwd.On = false;
            this.ledColdInchFwd.Size = new System.Drawing.Size(16, 17);
            this.ledColdInchFwd.TabIndex = 5;
            this.ledColdInchFwd.TabStop = false;
            // 
            // lblInchingR
            // 
            this.lblInchingR.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblInchingR.AutoEllipsis = true;
            this.lblInchingR.AutoSize = true;
            this.lblInchingR.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblInchingR.Location = new System.Drawing.Point(147, 56);
            this.lblInchingR.Margin = new System.Windows.Forms.Padding(3);
            this.lblInchingR.Name = "lblInchingR";
            this.lblInchingR.Size = new System.Drawing.Size(42, 13);
            this.lblInchingR.TabIndex = 11;
            this.lblInchingR.Text = "Inching";
            this.lblInchingR.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ledColdInchFwdIO
            // 
            this.ledColdInchFwdIO.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ledColdInchFwdIO.BackColor = System.Drawing.Color.Transparent;
            this.ledColdInchFwdIO.BulbColor = CustomControls.LEDLight.ledColor.Green;
            this.ledColdInchFwdIO.BulbSize = CustomControls.LEDLight.ledSize.Small;
            this.ledColdInchFwdIO.Location = new System.Drawing.Point(124, 29);
            this.ledColdInchFwdIO.Margin = new System.Windows.Forms.Padding(4);
            this.ledColdInchFwdIO.Name = "ledColdInchFwdIO";
            this.ledColdInchFwdIO.On = false;
            this.ledColdInchFwdIO.Size = new System.Drawing.Size(16, 17);
            this.ledColdInchFwdIO.TabIndex = 6;
            this.ledColdInchFwdIO.TabStop = false;
            // 
            // ledColdInchRevIO
            // 
            this.ledColdInchRevIO.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ledColdInchRevIO.BackColor = System.Drawing.Color.Transparent;
            this.ledColdInchRevIO.BulbColor = CustomControls.LEDLight.ledColor.Green;
            this.ledColdInchRevIO.BulbSize = CustomControls.LEDLight.ledSize.Small;
            this.ledColdInchRevIO.Location = new System.Drawing.Point(124, 79);
            this.ledColdInchRevIO.Margin = new System.Windows.Forms.Padding(4);
            this.ledColdInchRevIO.Name = "ledColdInchRevIO";
            this.ledColdInchRevIO.On = false;
            this.ledColdInchRevIO.Size = new System.Drawing.Size(16, 17);
            this.ledColdInchRevIO.TabIndex = 8;
            this.ledColdInchRevIO.TabStop = false;
            // 
            // ledColdInchRev
            // 
            this.ledColdInchRev.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ledColdInchRev.BackColor = System.Drawing.Color.Transparent;
            this.ledColdInchRev.BulbColor = CustomControls.LEDLight.ledColor.Green;
            this.ledColdInchRev.BulbSize = CustomControls.LEDLight.ledSize.Small;
            this.ledColdInchRev.Location = new System.Drawing.Point(124, 54);
            this.ledColdInchRev.Margin = new System.Windows.Forms.Padding(4);
            this.ledColdInchRev.Name = "ledColdInchRev";
            this.ledColdInchRev.On = false;
            this.ledColdInchRev.Size = new System.Drawing.Size(16, 17);
            this.ledColdInchRev.TabIndex = 7;
            this.ledColdInchRev.TabStop = false;
            // 
            // lblColdInchSpeed
            // 
            this.lblColdInchSpeed.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblColdInchSpeed.AutoEllipsis = true;
            this.lblColdInchSpeed.AutoSize = true;
            this.tableLayoutPanel_ColdInch.SetColumnSpan(this.lblColdInchSpeed, 3);
            this.lblColdInchSpeed.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblColdInchSpeed.Location = new System.Drawing.Point(69, 107);
            this.lblColdInchSpeed.Margin = new System.Windows.Forms.Padding(3);
            this.lblColdInchSpeed.Name = "lblColdInchSpeed";
            this.lblColdInchSpeed.Size = new System.Drawing.Size(108, 13);
            this.lblColdInchSpeed.TabIndex = 4;
            this.lblColdInchSpeed.Text = "Cold-inch speed (ipm)";
            this.lblColdInchSpeed.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gbPowerFeedback
            // 
            this.gbPowerFeedback.AutoSize = true;
            this.gbPowerFeedback.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbPowerFeedback.Controls.Add(this.tableLayoutPanel_PowerFeedback);
            this.gbPowerFeedback.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbPowerFeedback.Location = new System.Drawing.Point(3, 220);
            this.gbPowerFeedback.Name = "gbPowerFeedback";
            this.tableLayoutPanelBottom.SetRowSpan(this.gbPowerFeedback, 2);
            this.gbPowerFeedback.Size = new System.Drawing.Size(206, 156);
            this.gbPowerFeedback.TabIndex = 1;
            this.gbPowerFeedback.TabStop = false;
            this.gbPowerFeedback.Text = "Power feedback";
            // 
            // tableLayoutPanel_PowerFeedback
            // 
            this.tableLayoutPanel_PowerFeedback.AutoSize = true;
            this.tableLayoutPanel_PowerFeedback.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel_PowerFeedback.ColumnCount = 3;
            this.tableLayoutPanel_PowerFeedback.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_PowerFeedback.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_PowerFeedback.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_PowerFeedback.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel_PowerFeedback.Controls.Add(this.lblMotorA_Aux, 1, 2);
            this.tableLayoutPanel_PowerFeedback.Controls.Add(this.txtMotorA_Aux, 0, 2);
            this.tableLayoutPanel_PowerFeedback.Controls.Add(this.lblMotorV, 1, 3);
            this.tableLayoutPanel_PowerFeedback.Controls.Add(this.txtInputLineV, 0, 0);
            this.tableLayoutPanel_PowerFeedback.Controls.Add(this.lblMotorA, 1, 1);
            this.tableLayoutPanel_PowerFeedback.Controls.Add(this.txtMotorV, 0, 3);
            this.tableLayoutPanel_PowerFeedback.Controls.Add(this.lblInLineV, 1, 0);
            this.tableLayoutPanel_PowerFeedback.Controls.Add(this.txtMotorA, 0, 1);
            this.tableLayoutPanel_PowerFeedback.Controls.Add(this.lblMotorTimer, 1, 4);
            this.tableLayoutPanel_PowerFeedback.Controls.Add(this.txtMotorTimer, 0, 4);
            this.tableLayoutPanel_PowerFeedback.Controls.Add(this.btnMotorTimerClear, 2, 4);
            this.tableLayoutPanel_PowerFeedback.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_PowerFeedback.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel_PowerFeedback.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel_PowerFeedback.Name = "tableLayoutPanel_PowerFeedback";
            this.tableLayoutPanel_PowerFeedback.RowCount = 5;
            this.tableLayoutPanel_PowerFeedback.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_PowerFeedback.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_PowerFeedback.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_PowerFeedback.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_PowerFeedback.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_PowerFeedback.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel_PowerFeedback.Size = new System.Drawing.Size(200, 137);
            this.tableLayoutPanel_PowerFeedback.TabIndex = 8;
            // 
            // lblMotorA_Aux
            // 
            this.lblMotorA_Aux.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblMotorA_Aux.AutoEllipsis = true;
            this.lblMotorA_Aux.AutoSize = true;
            this.tableLayoutPanel_PowerFeedback.SetColumnSpan(this.lblMotorA_Aux, 2);
            this.lblMotorA_Aux.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblMotorA_Aux.Location = new System.Drawing.Point(69, 61);
            this.lblMotorA_Aux.Margin = new System.Windows.Forms.Padding(3);
            this.lblMotorA_Aux.MaximumSize = new System.Drawing.Size(180, 0);
            this.lblMotorA_Aux.Name = "lblMotorA_Aux";
            this.lblMotorA_Aux.Size = new System.Drawing.Size(128, 13);
            this.lblMotorA_Aux.TabIndex = 10;
            this.lblMotorA_Aux.Text = "Motor amperage (auxilary)";
            this.lblMotorA_Aux.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtMotorA_Aux
            // 
            this.txtMotorA_Aux.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtMotorA_Aux.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMotorA_Aux.Location = new System.Drawing.Point(3, 57);
            this.txtMotorA_Aux.Name = "txtMotorA_Aux";
            this.txtMotorA_Aux.ReadOnly = true;
            this.txtMotorA_Aux.Size = new System.Drawing.Size(60, 21);
            this.txtMotorA_Aux.TabIndex = 9;
            // 
            // lblMotorV
            // 
            this.lblMotorV.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblMotorV.AutoEllipsis = true;
            this.lblMotorV.AutoSize = true;
            this.tableLayoutPanel_PowerFeedback.SetColumnSpan(this.lblMotorV, 2);
            this.lblMotorV.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblMotorV.Location = new System.Drawing.Point(69, 88);
            this.lblMotorV.Margin = new System.Windows.Forms.Padding(3);
            this.lblMotorV.MaximumSize = new System.Drawing.Size(180, 0);
            this.lblMotorV.Name = "lblMotorV";
            this.lblMotorV.Size = new System.Drawing.Size(72, 13);
            this.lblMotorV.TabIndex = 5;
            this.lblMotorV.Text = "Motor voltage";
            this.lblMotorV.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtInputLineV
            // 
            this.txtInputLineV.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtInputLineV.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtInputLineV.Location = new System.Drawing.Point(3, 3);
            this.txtInputLineV.Name = "txtInputLineV";
            this.txtInputLineV.ReadOnly = true;
            this.txtInputLineV.Size = new System.Drawing.Size(60, 21);
            this.txtInputLineV.TabIndex = 0;
            // 
            // lblMotorA
            // 
            this.lblMotorA.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblMotorA.AutoEllipsis = true;
            this.lblMotorA.AutoSize = true;
            this.tableLayoutPanel_PowerFeedback.SetColumnSpan(this.lblMotorA, 2);
            this.lblMotorA.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblMotorA.Location = new System.Drawing.Point(69, 34);
            this.lblMotorA.Margin = new System.Windows.Forms.Padding(3);
            this.lblMotorA.MaximumSize = new System.Drawing.Size(180, 0);
            this.lblMotorA.Name = "lblMotorA";
            this.lblMotorA.Size = new System.Drawing.Size(84, 13);
            this.lblMotorA.TabIndex = 3;
            this.lblMotorA.Text = "Motor amperage";
            this.lblMotorA.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtMotorV
            // 
            this.txtMotorV.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtMotorV.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMotorV.Location = new System.Drawing.Point(3, 84);
            this.txtMotorV.Name = "txtMotorV";
            this.txtMotorV.ReadOnly = true;
            this.txtMotorV.Size = new System.Drawing.Size(60, 21);
            this.txtMotorV.TabIndex = 4;
            // 
            // lblInLineV
            // 
            this.lblInLineV.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblInLineV.AutoEllipsis = true;
            this.lblInLineV.AutoSize = true;
            this.tableLayoutPanel_PowerFeedback.SetColumnSpan(this.lblInLineV, 2);
            this.lblInLineV.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblInLineV.Location = new System.Drawing.Point(69, 7);
            this.lblInLineV.Margin = new System.Windows.Forms.Padding(3);
            this.lblInLineV.MaximumSize = new System.Drawing.Size(180, 0);
            this.lblInLineV.Name = "lblInLineV";
            this.lblInLineV.Size = new System.Drawing.Size(88, 13);
            this.lblInLineV.TabIndex = 1;
            this.lblInLineV.Text = "Input line voltage";
            this.lblInLineV.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtMotorA
            // 
            this.txtMotorA.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtMotorA.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMotorA.Location = new System.Drawing.Point(3, 30);
            this.txtMotorA.Name = "txtMotorA";
            this.txtMotorA.ReadOnly = true;
            this.txtMotorA.Size = new System.Drawing.Size(60, 21);
            this.txtMotorA.TabIndex = 2;
            // 
            // lblMotorTimer
            // 
            this.lblMotorTimer.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblMotorTimer.AutoEllipsis = true;
            this.lblMotorTimer.AutoSize = true;
            this.lblMotorTimer.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblMotorTimer.Location = new System.Drawing.Point(69, 116);
            this.lblMotorTimer.Margin = new System.Windows.Forms.Padding(3);
            this.lblMotorTimer.MaximumSize = new System.Drawing.Size(180, 0);
            this.lblMotorTimer.Name = "lblMotorTimer";
            this.lblMotorTimer.Size = new System.Drawing.Size(59, 13);
            this.lblMotorTimer.TabIndex = 7;
            this.lblMotorTimer.Text = "Motor timer";
            this.lblMotorTimer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtMotorTimer
            // 
            this.txtMotorTimer.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtMotorTimer.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMotorTimer.Location = new System.Drawing.Point(3, 112);
            this.txtMotorTimer.Name = "txtMotorTimer";
            this.txtMotorTimer.ReadOnly = true;
            this.txtMotorTimer.Size = new System.Drawing.Size(60, 21);
            this.txtMotorTimer.TabIndex = 6;
            // 
            // btnMotorTimerClear
            // 
            this.btnMotorTimerClear.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnMotorTimerClear.AutoSize = true;
            this.btnMotorTimerClear.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnMotorTimerClear.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMotorTimerClear.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnMotorTimerClear.Location = new System.Drawing.Point(134, 111);
            this.btnMotorTimerClear.MinimumSize = new System.Drawing.Size(0, 23);
            this.btnMotorTimerClear.Name = "btnMotorTimerClear";
            this.btnMotorTimerClear.Size = new System.Drawing.Size(45, 23);
            this.btnMotorTimerClear.TabIndex = 8;
            this.btnMotorTimerClear.Text = "Reset";
            this.btnMotorTimerClear.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnMotorTimerClear.UseVisualStyleBackColor = true;
            this.btnMotorTimerClear.Click += new System.EventHandler(this.btnResetMotorRuntimeTimer_Click);
            // 
            // gbMisc
            // 
            this.gbMisc.AutoSize = true;
            this.gbMisc.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbMisc.Controls.Add(this.tableLayoutPanel_Misc);
            this.gbMisc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbMisc.Location = new System.Drawing.Point(215, 220);
            this.gbMisc.Name = "gbMisc";
            this.gbMisc.Size = new System.Drawing.Size(562, 134);
            this.gbMisc.TabIndex = 4;
            this.gbMisc.TabStop = false;
            this.gbMisc.Text = "Miscellaneous";
            // 
            // tableLayoutPanel_Misc
            // 
            this.tableLayoutPanel_Misc.AutoSize = true;
            this.tableLayoutPanel_Misc.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel_Misc.ColumnCount = 1;
            this.tableLayoutPanel_Misc.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_Misc.Controls.Add(this.tableLayoutPanel1, 0, 3);
            this.tableLayoutPanel_Misc.Controls.Add(this.tableLayoutPanel_PurgeGas, 0, 0);
            this.tableLayoutPanel_Misc.Controls.Add(this.tableLayoutPanel_SenseLeadPolarity_GasFlowRate, 0, 1);
            this.tableLayoutPanel_Misc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_Misc.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel_Misc.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel_Misc.Name = "tableLayoutPanel_Misc";
            this.tableLayoutPanel_Misc.RowCount = 4;
            this.tableLayoutPanel_Misc.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_Misc.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_Misc.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_Misc.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_Misc.Size = new System.Drawing.Size(556, 115);
            this.tableLayoutPanel_Misc.TabIndex = 19;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 115);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(556, 1);
            this.tableLayoutPanel1.TabIndex = 48;
            // 
            // tableLayoutPanel_PurgeGas
            // 
            this.tableLayoutPanel_PurgeGas.AutoSize = true;
            this.tableLayoutPanel_PurgeGas.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel_PurgeGas.ColumnCount = 4;
            this.tableLayoutPanel_PurgeGas.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_PurgeGas.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_PurgeGas.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_PurgeGas.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_PurgeGas.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel_PurgeGas.Controls.Add(this.btnPurgeGas, 0, 1);
            this.tableLayoutPanel_PurgeGas.Controls.Add(this.ledSolenoid, 1, 1);
            this.tableLayoutPanel_PurgeGas.Controls.Add(this.lblSolenoid, 2, 1);
            this.tableLayoutPanel_PurgeGas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_PurgeGas.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel_PurgeGas.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel_PurgeGas.Name = "tableLayoutPanel_PurgeGas";
            this.tableLayoutPanel_PurgeGas.RowCount = 3;
            this.tableLayoutPanel_PurgeGas.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_PurgeGas.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_PurgeGas.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_PurgeGas.Size = new System.Drawing.Size(556, 50);
            this.tableLayoutPanel_PurgeGas.TabIndex = 22;
            // 
            // btnPurgeGas
            // 
            this.btnPurgeGas.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPurgeGas.AutoSize = true;
            this.btnPurgeGas.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnPurgeGas.Image = ((System.Drawing.Image)(resources.GetObject("btnPurgeGas.Image")));
            this.btnPurgeGas.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPurgeGas.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnPurgeGas.Location = new System.Drawing.Point(3, 3);
            this.btnPurgeGas.Name = "btnPurgeGas";
            this.btnPurgeGas.Padding = new System.Windows.Forms.Padding(3);
            this.btnPurgeGas.Size = new System.Drawing.Size(103, 44);
            this.btnPurgeGas.TabIndex = 0;
            this.btnPurgeGas.Text = "Purge gas";
            this.btnPurgeGas.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPurgeGas.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnPurgeGas.UseVisualStyleBackColor = true;
            this.btnPurgeGas.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnPurgeGas_MouseDown);
            this.btnPurgeGas.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnPurgeGas_MouseUp);
            // 
            // ledSolenoid
            // 
            this.ledSolenoid.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.ledSolenoid.BackColor = System.Drawing.Color.Transparent;
            this.ledSolenoid.BulbColor = CustomControls.LEDLight.ledColor.Green;
            this.ledSolenoid.BulbSize = CustomControls.LEDLight.ledSize.Small;
            this.ledSolenoid.Location = new System.Drawing.Point(113, 17);
            this.ledSolenoid.Margin = new System.Windows.Forms.Padding(4);
            this.ledSolenoid.Name = "ledSolenoid";
            this.ledSolenoid.On = false;
            this.ledSolenoid.Size = new System.Drawing.Size(16, 16);
            this.ledSolenoid.TabIndex = 10;
            this.ledSolenoid.TabStop = false;
            // 
            // lblSolenoid
            // 
            this.lblSolenoid.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblSolenoid.AutoEllipsis = true;
            this.lblSolenoid.AutoSize = true;
            this.lblSolenoid.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblSolenoid.Location = new System.Drawing.Point(136, 18);
            this.lblSolenoid.Margin = new System.Windows.Forms.Padding(3);
            this.lblSolenoid.Name = "lblSolenoid";
            this.lblSolenoid.Size = new System.Drawing.Size(48, 13);
            this.lblSolenoid.TabIndex = 11;
            this.lblSolenoid.Text = "Solenoid";
            this.lblSolenoid.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tableLayoutPanel_SenseLeadPolarity_GasFlowRate
            // 
            this.tableLayoutPanel_SenseLeadPolarity_GasFlowRate.AutoSize = true;
            this.tableLayoutPanel_SenseLeadPolarity_GasFlowRate.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel_SenseLeadPolarity_GasFlowRate.ColumnCount = 2;
            this.tableLayoutPanel_SenseLeadPolarity_GasFlowRate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_SenseLeadPolarity_GasFlowRate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_SenseLeadPolarity_GasFlowRate.Controls.Add(this.txtGasFlowRate, 1, 0);
            this.tableLayoutPanel_SenseLeadPolarity_GasFlowRate.Controls.Add(this.lblGasFlowRate, 0, 0);
            this.tableLayoutPanel_SenseLeadPolarity_GasFlowRate.Controls.Add(this.lblSenseLead, 0, 2);
            this.tableLayoutPanel_SenseLeadPolarity_GasFlowRate.Controls.Add(this.lblSenseLeadPol, 1, 2);
            this.tableLayoutPanel_SenseLeadPolarity_GasFlowRate.Controls.Add(this.lblGasType, 0, 1);
            this.tableLayoutPanel_SenseLeadPolarity_GasFlowRate.Controls.Add(this.txtGasType, 1, 1);
            this.tableLayoutPanel_SenseLeadPolarity_GasFlowRate.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel_SenseLeadPolarity_GasFlowRate.Location = new System.Drawing.Point(0, 50);
            this.tableLayoutPanel_SenseLeadPolarity_GasFlowRate.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel_SenseLeadPolarity_GasFlowRate.Name = "tableLayoutPanel_SenseLeadPolarity_GasFlowRate";
            this.tableLayoutPanel_SenseLeadPolarity_GasFlowRate.RowCount = 4;
            this.tableLayoutPanel_SenseLeadPolarity_GasFlowRate.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_SenseLeadPolarity_GasFlowRate.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_SenseLeadPolarity_GasFlowRate.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_SenseLeadPolarity_GasFlowRate.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_SenseLeadPolarity_GasFlowRate.Size = new System.Drawing.Size(556, 65);
            this.tableLayoutPanel_SenseLeadPolarity_GasFlowRate.TabIndex = 23;
            // 
            // txtGasFlowRate
            // 
            this.txtGasFlowRate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtGasFlowRate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtGasFlowRate.Location = new System.Drawing.Point(108, 3);
            this.txtGasFlowRate.Name = "txtGasFlowRate";
            this.txtGasFlowRate.ReadOnly = true;
            this.txtGasFlowRate.Size = new System.Drawing.Size(60, 21);
            this.txtGasFlowRate.TabIndex = 13;
            // 
            // lblGasFlowRate
            // 
            this.lblGasFlowRate.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblGasFlowRate.AutoEllipsis = true;
            this.lblGasFlowRate.AutoSize = true;
            this.lblGasFlowRate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblGasFlowRate.Location = new System.Drawing.Point(3, 7);
            this.lblGasFlowRate.Margin = new System.Windows.Forms.Padding(3);
            this.lblGasFlowRate.Name = "lblGasFlowRate";
            this.lblGasFlowRate.Size = new System.Drawing.Size(99, 13);
            this.lblGasFlowRate.TabIndex = 12;
            this.lblGasFlowRate.Text = "Gas flow rate (cfh) :";
            this.lblGasFlowRate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblSenseLead
            // 
            this.lblSenseLead.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblSenseLead.AutoEllipsis = true;
            this.lblSenseLead.AutoSize = true;
            this.lblSenseLead.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblSenseLead.Location = new System.Drawing.Point(3, 49);
            this.lblSenseLead.Margin = new System.Windows.Forms.Padding(3);
            this.lblSenseLead.Name = "lblSenseLead";
            this.lblSenseLead.Size = new System.Drawing.Size(99, 13);
            this.lblSenseLead.TabIndex = 12;
            this.lblSenseLead.Text = "Sense lead polarity:";
            this.lblSenseLead.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblSenseLeadPol
            // 
            this.lblSenseLeadPol.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblSenseLeadPol.AutoEllipsis = true;
            this.lblSenseLeadPol.AutoSize = true;
            this.lblSenseLeadPol.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblSenseLeadPol.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblSenseLeadPol.Location = new System.Drawing.Point(108, 49);
            this.lblSenseLeadPol.Margin = new System.Windows.Forms.Padding(3);
            this.lblSenseLeadPol.Name = "lblSenseLeadPol";
            this.lblSenseLeadPol.Size = new System.Drawing.Size(44, 13);
            this.lblSenseLeadPol.TabIndex = 13;
            this.lblSenseLeadPol.Text = "Positive";
            this.lblSenseLeadPol.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblGasType
            // 
            this.lblGasType.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblGasType.AutoEllipsis = true;
            this.lblGasType.AutoSize = true;
            this.lblGasType.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblGasType.Location = new System.Drawing.Point(43, 30);
            this.lblGasType.Margin = new System.Windows.Forms.Padding(3);
            this.lblGasType.Name = "lblGasType";
            this.lblGasType.Size = new System.Drawing.Size(59, 13);
            this.lblGasType.TabIndex = 14;
            this.lblGasType.Text = "Gas Type :";
            this.lblGasType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtGasType
            // 
            this.txtGasType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtGasType.AutoEllipsis = true;
            this.txtGasType.AutoSize = true;
            this.txtGasType.ForeColor = System.Drawing.SystemColors.Highlight;
            this.txtGasType.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtGasType.Location = new System.Drawing.Point(108, 30);
            this.txtGasType.Margin = new System.Windows.Forms.Padding(3);
            this.txtGasType.Name = "txtGasType";
            this.txtGasType.Size = new System.Drawing.Size(19, 13);
            this.txtGasType.TabIndex = 15;
            this.txtGasType.Text = "Air";
            this.txtGasType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabCalibration
            // 
            this.tabCalibration.AutoScroll = true;
            this.tabCalibration.Controls.Add(this.tableLayoutPanel_tabCalibration);
            this.tabCalibration.Location = new System.Drawing.Point(4, 22);
            this.tabCalibration.Name = "tabCalibration";
            this.tabCalibration.Padding = new System.Windows.Forms.Padding(3);
            this.tabCalibration.Size = new System.Drawing.Size(786, 474);
            this.tabCalibration.TabIndex = 2;
            this.tabCalibration.Text = "Calibration";
            this.tabCalibration.UseVisualStyleBackColor = true;            
            // 
            // tableLayoutPanel_tabCalibration
            // 
            this.tableLayoutPanel_tabCalibration.AutoSize = true;
            this.tableLayoutPanel_tabCalibration.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel_tabCalibration.ColumnCount = 1;
            this.tableLayoutPanel_tabCalibration.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_tabCalibration.Controls.Add(this.tableLayoutPanel_Top, 0, 0);
            this.tableLayoutPanel_tabCalibration.Controls.Add(this.tableLayoutPanel_Bottom, 0, 1);
            this.tableLayoutPanel_tabCalibration.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_tabCalibration.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel_tabCalibration.Name = "tableLayoutPanel_tabCalibration";
            this.tableLayoutPanel_tabCalibration.RowCount = 2;
            this.tableLayoutPanel_tabCalibration.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_tabCalibration.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_tabCalibration.Size = new System.Drawing.Size(780, 468);
            this.tableLayoutPanel_tabCalibration.TabIndex = 9;
            // 
            // tableLayoutPanel_Top
            // 
            this.tableLayoutPanel_Top.AutoSize = true;
            this.tableLayoutPanel_Top.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel_Top.ColumnCount = 2;
            this.tableLayoutPanel_Top.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_Top.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_Top.Controls.Add(this.lblWarning, 0, 0);
            this.tableLayoutPanel_Top.Controls.Add(this.imgWarning1, 1, 0);
            this.tableLayoutPanel_Top.Controls.Add(this.imgCrushHand1, 1, 1);
            this.tableLayoutPanel_Top.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel_Top.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel_Top.Name = "tableLayoutPanel_Top";
            this.tableLayoutPanel_Top.RowCount = 2;
            this.tableLayoutPanel_Top.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_Top.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_Top.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_Top.Size = new System.Drawing.Size(774, 123);
            this.tableLayoutPanel_Top.TabIndex = 9;
            // 
            // lblWarning
            // 
            this.lblWarning.AutoEllipsis = true;
            this.lblWarning.AutoSize = true;
            this.lblWarning.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWarning.ForeColor = System.Drawing.Color.Red;
            this.lblWarning.Location = new System.Drawing.Point(3, 3);
            this.lblWarning.Margin = new System.Windows.Forms.Padding(3);
            this.lblWarning.Name = "lblWarning";
            this.tableLayoutPanel_Top.SetRowSpan(this.lblWarning, 2);
            this.lblWarning.Size = new System.Drawing.Size(687, 39);
            this.lblWarning.TabIndex = 18;
            this.lblWarning.Text = resources.GetString("lblWarning.Text");
            // 
            // tableLayoutPanel_Bottom
            // 
            this.tableLayoutPanel_Bottom.AutoScroll = true;
            this.tableLayoutPanel_Bottom.AutoSize = true;
            this.tableLayoutPanel_Bottom.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel_Bottom.ColumnCount = 2;
            this.tableLayoutPanel_Bottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_Bottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_Bottom.Controls.Add(this.btnApplyRatio, 0, 1);
            this.tableLayoutPanel_Bottom.Controls.Add(this.gbAutoDriveSA_WFSCalibration, 0, 0);
            this.tableLayoutPanel_Bottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_Bottom.Location = new System.Drawing.Point(0, 129);
            this.tableLayoutPanel_Bottom.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel_Bottom.Name = "tableLayoutPanel_Bottom";
            this.tableLayoutPanel_Bottom.RowCount = 2;
            this.tableLayoutPanel_Bottom.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_Bottom.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_Bottom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel_Bottom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel_Bottom.Size = new System.Drawing.Size(780, 339);
            this.tableLayoutPanel_Bottom.TabIndex = 8;
            // 
            // btnApplyRatio
            // 
            this.btnApplyRatio.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnApplyRatio.AutoSize = true;
            this.btnApplyRatio.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnApplyRatio.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnApplyRatio.Image = ((System.Drawing.Image)(resources.GetObject("btnApplyRatio.Image")));
            this.btnApplyRatio.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnApplyRatio.Location = new System.Drawing.Point(3, 307);
            this.btnApplyRatio.Name = "btnApplyRatio";
            this.btnApplyRatio.Padding = new System.Windows.Forms.Padding(3);
            this.btnApplyRatio.Size = new System.Drawing.Size(121, 29);
            this.btnApplyRatio.TabIndex = 6;
            this.btnApplyRatio.Text = "Apply Settings";
            this.btnApplyRatio.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnApplyRatio.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnApplyRatio.UseVisualStyleBackColor = true;
            this.btnApplyRatio.Click += new System.EventHandler(this.btn_ApplyRatio);
            // 
            // gbAutoDriveSA_WFSCalibration
            // 
            this.gbAutoDriveSA_WFSCalibration.AutoSize = true;
            this.gbAutoDriveSA_WFSCalibration.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel_Bottom.SetColumnSpan(this.gbAutoDriveSA_WFSCalibration, 2);
            this.gbAutoDriveSA_WFSCalibration.Controls.Add(this.tableLayoutPanel_AutoDriveSA_Cal);
            this.gbAutoDriveSA_WFSCalibration.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbAutoDriveSA_WFSCalibration.Location = new System.Drawing.Point(3, 3);
            this.gbAutoDriveSA_WFSCalibration.Name = "gbAutoDriveSA_WFSCalibration";
            this.gbAutoDriveSA_WFSCalibration.Size = new System.Drawing.Size(774, 177);
            this.gbAutoDriveSA_WFSCalibration.TabIndex = 1;
            this.gbAutoDriveSA_WFSCalibration.TabStop = false;
            this.gbAutoDriveSA_WFSCalibration.Text = "AutoDrive SA - WFS Calibration";
            // 
            // tableLayoutPanel_AutoDriveSA_Cal
            // 
            this.tableLayoutPanel_AutoDriveSA_Cal.AutoSize = true;
            this.tableLayoutPanel_AutoDriveSA_Cal.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel_AutoDriveSA_Cal.ColumnCount = 7;
            this.tableLayoutPanel_AutoDriveSA_Cal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_AutoDriveSA_Cal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_AutoDriveSA_Cal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_AutoDriveSA_Cal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_AutoDriveSA_Cal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_AutoDriveSA_Cal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_AutoDriveSA_Cal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_AutoDriveSA_Cal.Controls.Add(this.ledFastFeedFwd, 5, 0);
            this.tableLayoutPanel_AutoDriveSA_Cal.Controls.Add(this.hlpWFSCommand, 2, 0);
            this.tableLayoutPanel_AutoDriveSA_Cal.Controls.Add(this.btnFastFeedFwd, 3, 0);
            this.tableLayoutPanel_AutoDriveSA_Cal.Controls.Add(this.lblWFSCommand, 0, 0);
            this.tableLayoutPanel_AutoDriveSA_Cal.Controls.Add(this.udWFSCommand, 1, 0);
            this.tableLayoutPanel_AutoDriveSA_Cal.Controls.Add(this.lblWFSFeedback, 0, 1);
            this.tableLayoutPanel_AutoDriveSA_Cal.Controls.Add(this.txtWFSFeedback, 1, 1);
            this.tableLayoutPanel_AutoDriveSA_Cal.Controls.Add(this.lblWFSMeasured, 0, 2);
            this.tableLayoutPanel_AutoDriveSA_Cal.Controls.Add(this.lblRatio, 0, 3);
            this.tableLayoutPanel_AutoDriveSA_Cal.Controls.Add(this.btnRestoreDefaults, 0, 5);
            this.tableLayoutPanel_AutoDriveSA_Cal.Controls.Add(this.txtWFSMeasured, 1, 2);
            this.tableLayoutPanel_AutoDriveSA_Cal.Controls.Add(this.hlpWFSFeedback, 2, 1);
            this.tableLayoutPanel_AutoDriveSA_Cal.Controls.Add(this.hlpWFSMeasured, 2, 2);
            this.tableLayoutPanel_AutoDriveSA_Cal.Controls.Add(this.hlpWFSRatio, 2, 3);
            this.tableLayoutPanel_AutoDriveSA_Cal.Controls.Add(this.lblFastFeedFwd, 6, 0);
            this.tableLayoutPanel_AutoDriveSA_Cal.Controls.Add(this.txtRatio, 1, 3);
            this.tableLayoutPanel_AutoDriveSA_Cal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_AutoDriveSA_Cal.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel_AutoDriveSA_Cal.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel_AutoDriveSA_Cal.Name = "tableLayoutPanel_AutoDriveSA_Cal";
            this.tableLayoutPanel_AutoDriveSA_Cal.RowCount = 6;
            this.tableLayoutPanel_AutoDriveSA_Cal.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_AutoDriveSA_Cal.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_AutoDriveSA_Cal.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_AutoDriveSA_Cal.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_AutoDriveSA_Cal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel_AutoDriveSA_Cal.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_AutoDriveSA_Cal.Size = new System.Drawing.Size(768, 158);
            this.tableLayoutPanel_AutoDriveSA_Cal.TabIndex = 8;
            // 
            // ledFastFeedFwd
            // 
            this.ledFastFeedFwd.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ledFastFeedFwd.BackColor = System.Drawing.Color.Transparent;
            this.ledFastFeedFwd.BulbColor = CustomControls.LEDLight.ledColor.Green;
            this.ledFastFeedFwd.BulbSize = CustomControls.LEDLight.ledSize.Small;
            this.ledFastFeedFwd.Location = new System.Drawing.Point(320, 9);
            this.ledFastFeedFwd.Margin = new System.Windows.Forms.Padding(4);
            this.ledFastFeedFwd.Name = "ledFastFeedFwd";
            this.ledFastFeedFwd.On = false;
            this.ledFastFeedFwd.Size = new System.Drawing.Size(16, 17);
            this.ledFastFeedFwd.TabIndex = 22;
            this.ledFastFeedFwd.TabStop = false;
            // 
            // hlpWFSCommand
            // 
            this.hlpWFSCommand.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.hlpWFSCommand.Cursor = System.Windows.Forms.Cursors.Hand;
            this.hlpWFSCommand.Image = ((System.Drawing.Image)(resources.GetObject("hlpWFSCommand.Image")));
            this.hlpWFSCommand.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.hlpWFSCommand.Location = new System.Drawing.Point(157, 6);
            this.hlpWFSCommand.MaximumSize = new System.Drawing.Size(720, 0);
            this.hlpWFSCommand.Name = "hlpWFSCommand";
            this.hlpWFSCommand.Size = new System.Drawing.Size(22, 22);
            this.hlpWFSCommand.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.hlpWFSCommand.TabIndex = 18;
            this.hlpWFSCommand.TabStop = false;
            this.hlpWFSCommand.Tag = "msg_hlpWFSCommand";
            this.hlpWFSCommand.Click += new System.EventHandler(this.HelpButtonClick);
            this.hlpWFSCommand.MouseLeave += new System.EventHandler(this.HelpButtonMouseLeave);
            // 
            // btnFastFeedFwd
            // 
            this.btnFastFeedFwd.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnFastFeedFwd.AutoSize = true;
            this.btnFastFeedFwd.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnFastFeedFwd.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnFastFeedFwd.Image = ((System.Drawing.Image)(resources.GetObject("btnFastFeedFwd.Image")));
            this.btnFastFeedFwd.Location = new System.Drawing.Point(185, 3);
            this.btnFastFeedFwd.Name = "btnFastFeedFwd";
            this.btnFastFeedFwd.Padding = new System.Windows.Forms.Padding(3);
            this.btnFastFeedFwd.Size = new System.Drawing.Size(128, 29);
            this.btnFastFeedFwd.TabIndex = 17;
            this.btnFastFeedFwd.Tag = "536";
            this.btnFastFeedFwd.Text = "Fast Forward";
            this.btnFastFeedFwd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnFastFeedFwd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnFastFeedFwd.UseVisualStyleBackColor = true;
            this.btnFastFeedFwd.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnFastFeedFwd_MouseDown);
            this.btnFastFeedFwd.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnFastFeedFwd_MouseUp);
            // 
            // lblWFSCommand
            // 
            this.lblWFSCommand.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblWFSCommand.AutoEllipsis = true;
            this.lblWFSCommand.AutoSize = true;
            this.lblWFSCommand.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblWFSCommand.Location = new System.Drawing.Point(4, 11);
            this.lblWFSCommand.Margin = new System.Windows.Forms.Padding(3);
            this.lblWFSCommand.Name = "lblWFSCommand";
            this.lblWFSCommand.Size = new System.Drawing.Size(81, 13);
            this.lblWFSCommand.TabIndex = 4;
            this.lblWFSCommand.Text = "WFS Command";
            this.lblWFSCommand.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // udWFSCommand
            // 
            this.udWFSCommand.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.udWFSCommand.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.udWFSCommand.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.udWFSCommand.Location = new System.Drawing.Point(91, 7);
            this.udWFSCommand.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.udWFSCommand.Name = "udWFSCommand";
            this.udWFSCommand.Size = new System.Drawing.Size(60, 21);
            this.udWFSCommand.TabIndex = 2;
            this.udWFSCommand.ValueChanged += new System.EventHandler(this.udWFSCommand_ValueChanged);
            // 
            // lblWFSFeedback
            // 
            this.lblWFSFeedback.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblWFSFeedback.AutoEllipsis = true;
            this.lblWFSFeedback.AutoSize = true;
            this.lblWFSFeedback.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblWFSFeedback.Location = new System.Drawing.Point(3, 42);
            this.lblWFSFeedback.Margin = new System.Windows.Forms.Padding(3);
            this.lblWFSFeedback.Name = "lblWFSFeedback";
            this.lblWFSFeedback.Size = new System.Drawing.Size(82, 13);
            this.lblWFSFeedback.TabIndex = 9;
            this.lblWFSFeedback.Text = "Feedback WFS";
            this.lblWFSFeedback.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtWFSFeedback
            // 
            this.txtWFSFeedback.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtWFSFeedback.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtWFSFeedback.Location = new System.Drawing.Point(91, 38);
            this.txtWFSFeedback.Name = "txtWFSFeedback";
            this.txtWFSFeedback.ReadOnly = true;
            this.txtWFSFeedback.Size = new System.Drawing.Size(60, 21);
            this.txtWFSFeedback.TabIndex = 15;
            this.txtWFSFeedback.Text = "------";
            // 
            // lblWFSMeasured
            // 
            this.lblWFSMeasured.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblWFSMeasured.AutoEllipsis = true;
            this.lblWFSMeasured.AutoSize = true;
            this.lblWFSMeasured.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblWFSMeasured.Location = new System.Drawing.Point(4, 70);
            this.lblWFSMeasured.Margin = new System.Windows.Forms.Padding(3);
            this.lblWFSMeasured.Name = "lblWFSMeasured";
            this.lblWFSMeasured.Size = new System.Drawing.Size(81, 13);
            this.lblWFSMeasured.TabIndex = 10;
            this.lblWFSMeasured.Text = "Measured WFS";
            this.lblWFSMeasured.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRatio
            // 
            this.lblRatio.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblRatio.AutoEllipsis = true;
            this.lblRatio.AutoSize = true;
            this.lblRatio.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblRatio.Location = new System.Drawing.Point(53, 98);
            this.lblRatio.Margin = new System.Windows.Forms.Padding(3);
            this.lblRatio.Name = "lblRatio";
            this.lblRatio.Size = new System.Drawing.Size(32, 13);
            this.lblRatio.TabIndex = 12;
            this.lblRatio.Text = "Ratio";
            this.lblRatio.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnRestoreDefaults
            // 
            this.btnRestoreDefaults.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnRestoreDefaults.AutoSize = true;
            this.btnRestoreDefaults.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel_AutoDriveSA_Cal.SetColumnSpan(this.btnRestoreDefaults, 4);
            this.btnRestoreDefaults.Enabled = false;
            this.btnRestoreDefaults.Location = new System.Drawing.Point(93, 132);
            this.btnRestoreDefaults.Name = "btnRestoreDefaults";
            this.btnRestoreDefaults.Size = new System.Drawing.Size(129, 23);
            this.btnRestoreDefaults.TabIndex = 13;
            this.btnRestoreDefaults.Text = "Restore factory defaults";
            this.btnRestoreDefaults.UseVisualStyleBackColor = true;
            this.btnRestoreDefaults.Click += new System.EventHandler(this.btnRestoreDefaults_Click);
            // 
            // txtWFSMeasured
            // 
            this.txtWFSMeasured.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtWFSMeasured.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtWFSMeasured.Location = new System.Drawing.Point(91, 66);
            this.txtWFSMeasured.Name = "txtWFSMeasured";
            this.txtWFSMeasured.Size = new System.Drawing.Size(60, 21);
            this.txtWFSMeasured.TabIndex = 16;
            this.txtWFSMeasured.TextChanged += new System.EventHandler(this.txtWFSMeasured_TextChanged);
            // 
            // hlpWFSFeedback
            // 
            this.hlpWFSFeedback.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.hlpWFSFeedback.Cursor = System.Windows.Forms.Cursors.Hand;
            this.hlpWFSFeedback.Image = ((System.Drawing.Image)(resources.GetObject("hlpWFSFeedback.Image")));
            this.hlpWFSFeedback.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.hlpWFSFeedback.Location = new System.Drawing.Point(157, 38);
            this.hlpWFSFeedback.MaximumSize = new System.Drawing.Size(720, 0);
            this.hlpWFSFeedback.Name = "hlpWFSFeedback";
            this.hlpWFSFeedback.Size = new System.Drawing.Size(22, 22);
            this.hlpWFSFeedback.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.hlpWFSFeedback.TabIndex = 19;
            this.hlpWFSFeedback.TabStop = false;
            this.hlpWFSFeedback.Tag = "msg_hlpWFSFeedback";
            this.hlpWFSFeedback.Click += new System.EventHandler(this.HelpButtonClick);
            this.hlpWFSFeedback.MouseLeave += new System.EventHandler(this.HelpButtonMouseLeave);
            // 
            // hlpWFSMeasured
            // 
            this.hlpWFSMeasured.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.hlpWFSMeasured.Cursor = System.Windows.Forms.Cursors.Hand;
            this.hlpWFSMeasured.Image = ((System.Drawing.Image)(resources.GetObject("hlpWFSMeasured.Image")));
            this.hlpWFSMeasured.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.hlpWFSMeasured.Location = new System.Drawing.Point(157, 66);
            this.hlpWFSMeasured.MaximumSize = new System.Drawing.Size(720, 0);
            this.hlpWFSMeasured.Name = "hlpWFSMeasured";
            this.hlpWFSMeasured.Size = new System.Drawing.Size(22, 22);
            this.hlpWFSMeasured.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.hlpWFSMeasured.TabIndex = 20;
            this.hlpWFSMeasured.TabStop = false;
            this.hlpWFSMeasured.Tag = "msg_hlpWFSMeasured";
            this.hlpWFSMeasured.Click += new System.EventHandler(this.HelpButtonClick);
            this.hlpWFSMeasured.MouseLeave += new System.EventHandler(this.HelpButtonMouseLeave);
            // 
            // hlpWFSRatio
            // 
            this.hlpWFSRatio.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.hlpWFSRatio.Cursor = System.Windows.Forms.Cursors.Hand;
            this.hlpWFSRatio.Image = ((System.Drawing.Image)(resources.GetObject("hlpWFSRatio.Image")));
            this.hlpWFSRatio.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.hlpWFSRatio.Location = new System.Drawing.Point(157, 94);
            this.hlpWFSRatio.MaximumSize = new System.Drawing.Size(720, 0);
            this.hlpWFSRatio.Name = "hlpWFSRatio";
            this.hlpWFSRatio.Size = new System.Drawing.Size(22, 22);
            this.hlpWFSRatio.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.hlpWFSRatio.TabIndex = 21;
            this.hlpWFSRatio.TabStop = false;
            this.hlpWFSRatio.Tag = "msg_hlpWFSRatio";
            this.hlpWFSRatio.Click += new System.EventHandler(this.HelpButtonClick);
            this.hlpWFSRatio.MouseLeave += new System.EventHandler(this.HelpButtonMouseLeave);
            // 
            // lblFastFeedFwd
            // 
            this.lblFastFeedFwd.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblFastFeedFwd.AutoEllipsis = true;
            this.lblFastFeedFwd.AutoSize = true;
            this.lblFastFeedFwd.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblFastFeedFwd.Location = new System.Drawing.Point(343, 11);
            this.lblFastFeedFwd.Margin = new System.Windows.Forms.Padding(3);
            this.lblFastFeedFwd.Name = "lblFastFeedFwd";
            this.lblFastFeedFwd.Size = new System.Drawing.Size(45, 13);
            this.lblFastFeedFwd.TabIndex = 23;
            this.lblFastFeedFwd.Text = "Feeding";
            this.lblFastFeedFwd.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtRatio
            // 
            this.txtRatio.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtRatio.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRatio.Location = new System.Drawing.Point(91, 94);
            this.txtRatio.Name = "txtRatio";
            this.txtRatio.ReadOnly = true;
            this.txtRatio.Size = new System.Drawing.Size(60, 21);
            this.txtRatio.TabIndex = 24;
            // 
            // FeedHeadDiagForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(800, 550);
            this.Controls.Add(this.tableLayoutPanelMain);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FeedHeadDiagForm";
            this.Text = "FeedHeadForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FeedHeadDiagForm_FormClosing);
            this.Load += new System.EventHandler(this.FeedHeadDiagForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.imgWarning)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgCrushHand)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgWarning1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgCrushHand1)).EndInit();
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.tableLayoutPanelMain.PerformLayout();
            this.tableLayoutPanelModuleSelect.ResumeLayout(false);
            this.tableLayoutPanelModuleSelect.PerformLayout();
            this.tableLayoutPanelControl1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabSettings.ResumeLayout(false);
            this.tabSettings.PerformLayout();
            this.tableLayoutPanel_tabSettings.ResumeLayout(false);
            this.tableLayoutPanel_tabSettings.PerformLayout();
            this.gbPushPull.ResumeLayout(false);
            this.gbPushPull.PerformLayout();
            this.tableLayoutPanel_PushPull.ResumeLayout(false);
            this.tableLayoutPanel_PushPull.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udGunOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udStallFactor)).EndInit();
            this.gbFeederSelection.ResumeLayout(false);
            this.gbFeederSelection.PerformLayout();
            this.tableLayoutPanel_FeederSelection.ResumeLayout(false);
            this.tableLayoutPanel_FeederSelection.PerformLayout();
            this.gbShutdownBehavior.ResumeLayout(false);
            this.gbShutdownBehavior.PerformLayout();
            this.tableLayoutPanel_shutdownBehavior.ResumeLayout(false);
            this.tableLayoutPanel_shutdownBehavior.PerformLayout();
            this.tabDiagnostics.ResumeLayout(false);
            this.tabDiagnostics.PerformLayout();
            this.tableLayoutPanel_tabDiagnostics.ResumeLayout(false);
            this.tableLayoutPanel_tabDiagnostics.PerformLayout();
            this.tableLayoutPanelTop.ResumeLayout(false);
            this.tableLayoutPanelTop.PerformLayout();
            this.gbWfsFeedback.ResumeLayout(false);
            this.gbWfsFeedback.PerformLayout();
            this.tableLayoutPanel_WfsFeedback.ResumeLayout(false);
            this.tableLayoutPanel_WfsFeedback.PerformLayout();
            this.tableLayoutPanelBottom.ResumeLayout(false);
            this.tableLayoutPanelBottom.PerformLayout();
            this.gbStatus.ResumeLayout(false);
            this.gbStatus.PerformLayout();
            this.tableLayoutPanel_Status.ResumeLayout(false);
            this.tableLayoutPanel_Status.PerformLayout();
            this.gbColdInch.ResumeLayout(false);
            this.gbColdInch.PerformLayout();
            this.tableLayoutPanel_ColdInch.ResumeLayout(false);
            this.tableLayoutPanel_ColdInch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udColdInch)).EndInit();
            this.gbPowerFeedback.ResumeLayout(false);
            this.gbPowerFeedback.PerformLayout();
            this.tableLayoutPanel_PowerFeedback.ResumeLayout(false);
            this.tableLayoutPanel_PowerFeedback.PerformLayout();
            this.gbMisc.ResumeLayout(false);
            this.gbMisc.PerformLayout();
            this.tableLayoutPanel_Misc.ResumeLayout(false);
            this.tableLayoutPanel_Misc.PerformLayout();
            this.tableLayoutPanel_PurgeGas.ResumeLayout(false);
            this.tableLayoutPanel_PurgeGas.PerformLayout();
            this.tableLayoutPanel_SenseLeadPolarity_GasFlowRate.ResumeLayout(false);
            this.tableLayoutPanel_SenseLeadPolarity_GasFlowRate.PerformLayout();
            this.tabCalibration.ResumeLayout(false);
            this.tabCalibration.PerformLayout();
            this.tableLayoutPanel_tabCalibration.ResumeLayout(false);
            this.tableLayoutPanel_tabCalibration.PerformLayout();
            this.tableLayoutPanel_Top.ResumeLayout(false);
            this.tableLayoutPanel_Top.PerformLayout();
            this.tableLayoutPanel_Bottom.ResumeLayout(false);
            this.tableLayoutPanel_Bottom.PerformLayout();
            this.gbAutoDriveSA_WFSCalibration.ResumeLayout(false);
            this.gbAutoDriveSA_WFSCalibration.PerformLayout();
            this.tableLayoutPanel_AutoDriveSA_Cal.ResumeLayout(false);
            this.tableLayoutPanel_AutoDriveSA_Cal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hlpWFSCommand)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udWFSCommand)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hlpWFSFeedback)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hlpWFSMeasured)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hlpWFSRatio)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        
    }
}
