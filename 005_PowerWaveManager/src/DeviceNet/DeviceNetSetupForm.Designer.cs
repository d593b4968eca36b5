using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GarroRix;
using PowerWaveManager.CustomControls;

namespace PowerWaveManager.DeviceNet
{
    public partial class DeviceNetSetupForm : PowerWaveManagerForm
    {
        /// <summary>
        /// Designer-built layout; many checkboxes, radios and combos share udMacID_ValueChanged as
        /// their change handler.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.Windows.Forms.Label lbl0EmptyFillerLabel;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeviceNetSetupForm));
            toolTip1 = new System.Windows.Forms.ToolTip(components);
            tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
            tableLayoutPanelModuleSelect = new System.Windows.Forms.TableLayoutPanel();
            lblModuleSelect = new System.Windows.Forms.Label();
            comboModuleSelect = new System.Windows.Forms.ComboBox();
            btnBlinkLight = new System.Windows.Forms.Button();
            lblModule = new System.Windows.Forms.Label();
            txtModule = new System.Windows.Forms.Label();
            tableLayoutPanelControl1 = new System.Windows.Forms.TableLayoutPanel();
            tabControl1 = new System.Windows.Forms.TabControl();
            tabStatus = new System.Windows.Forms.TabPage();
            TableLayoutPanelMain_tabStatus = new System.Windows.Forms.TableLayoutPanel();
            pictureBoxDeviceNet = new System.Windows.Forms.PictureBox();
            tabStatus_tableLayoutPanel_ProductCodeRevision = new System.Windows.Forms.TableLayoutPanel();
            lblProdCode = new System.Windows.Forms.Label();
            lblVendorRev = new System.Windows.Forms.Label();
            txtVendorRev = new System.Windows.Forms.TextBox();
            txtProdCode = new System.Windows.Forms.TextBox();
            tabStatus_tableLayoutPanel_DeviceNetErrors = new System.Windows.Forms.TableLayoutPanel();
            lblDnetErrs = new System.Windows.Forms.Label();
            ledErrors = new PowerWaveManager.CustomControls.LEDLight();
            txtDnErrors = new System.Windows.Forms.TextBox();
            tableLayoutPanel_ConnState = new System.Windows.Forms.TableLayoutPanel();
            gbConnState = new System.Windows.Forms.GroupBox();
            tableLayoutPanel_ConnectionState = new System.Windows.Forms.TableLayoutPanel();
            lblIOPerSec = new System.Windows.Forms.Label();
            lblPollEPR = new System.Windows.Forms.Label();
            txtIoScansPerSec = new System.Windows.Forms.TextBox();
            txtPolledEPR = new System.Windows.Forms.TextBox();
            lblExplState = new System.Windows.Forms.Label();
            lblPollState = new System.Windows.Forms.Label();
            txtExpState = new System.Windows.Forms.TextBox();
            txtPolledState = new System.Windows.Forms.TextBox();
            tabConfig = new System.Windows.Forms.TabPage();
            tableLayoutPanelMain_tabConfiguration = new System.Windows.Forms.TableLayoutPanel();
            gbSysControl = new System.Windows.Forms.GroupBox();
            tableLayoutPanel_SysControl = new System.Windows.Forms.TableLayoutPanel();
            tableLayoutPanel_SysConfiguration = new System.Windows.Forms.TableLayoutPanel();
            lblInterfaceSupport = new System.Windows.Forms.Label();
            lblBaudRate = new System.Windows.Forms.Label();
            cbBaudRate = new System.Windows.Forms.ComboBox();
            lblMacId = new System.Windows.Forms.Label();
            udMacID = new System.Windows.Forms.NumericUpDown();
            cbInterfaceSupport = new System.Windows.Forms.ComboBox();
            tableLayoutPanel_NumericUpDowns = new System.Windows.Forms.TableLayoutPanel();
            udColdInchWFS = new System.Windows.Forms.NumericUpDown();
            udAnScansBtwUpdates = new System.Windows.Forms.NumericUpDown();
            udMeterTimeConst = new System.Windows.Forms.NumericUpDown();
            udTAST = new System.Windows.Forms.NumericUpDown();
            lblTAST = new System.Windows.Forms.Label();
            lblColdInchWFS = new System.Windows.Forms.Label();
            lblMeterTimeConst = new System.Windows.Forms.Label();
            lblAnScansBtwUpdates = new System.Windows.Forms.Label();
            tableLayoutPanel_CheckBoxes = new System.Windows.Forms.TableLayoutPanel();
            chkRestoreSettings = new System.Windows.Forms.CheckBox();
            chkFaultNoPolled = new System.Windows.Forms.CheckBox();
            chkReportOuterLim = new System.Windows.Forms.CheckBox();
            chkPassiveMode = new System.Windows.Forms.CheckBox();
            gbEventLogging = new System.Windows.Forms.GroupBox();
            tableLayoutPanelEventLogging = new System.Windows.Forms.TableLayoutPanel();
            chkLogSwErrors = new System.Windows.Forms.CheckBox();
            chkLogInitErrors = new System.Windows.Forms.CheckBox();
            chkLogDeallocEvents = new System.Windows.Forms.CheckBox();
            chkLogBusErrors = new System.Windows.Forms.CheckBox();
            chkLogCnxTimeout = new System.Windows.Forms.CheckBox();
            gbANChannels = new System.Windows.Forms.GroupBox();
            tableLayoutPanel_ANChannels = new System.Windows.Forms.TableLayoutPanel();
            lblActive = new System.Windows.Forms.Label();
            lblHysteresis = new System.Windows.Forms.Label();
            udAn1Hyst = new System.Windows.Forms.NumericUpDown();
            udAn2Hyst = new System.Windows.Forms.NumericUpDown();
            udAn3Hyst = new System.Windows.Forms.NumericUpDown();
            lblAn1Hyst = new System.Windows.Forms.Label();
            lblAn3Hyst = new System.Windows.Forms.Label();
            lblAn2Hyst = new System.Windows.Forms.Label();
            chkAn1Active = new System.Windows.Forms.CheckBox();
            chkAn2Active = new System.Windows.Forms.CheckBox();
            chkAn3Active = new System.Windows.Forms.CheckBox();
            gbPolledIO = new System.Windows.Forms.GroupBox();
            tableLayoutPanel_PolledIO = new System.Windows.Forms.TableLayoutPanel();
            lblWorkpointInput = new System.Windows.Forms.Label();
            pnlWorkpointInput = new System.Windows.Forms.Panel();
            tableLayoutPanel_WorkpointInput = new System.Windows.Forms.TableLayoutPanel();
            rbWPUnscaled = new System.Windows.Forms.RadioButton();
            rbWPEng = new System.Windows.Forms.RadioButton();
            lblTrimInput = new System.Windows.Forms.Label();
            pnlTrimInput = new System.Windows.Forms.Panel();
            tableLayoutPanel_TrimInput = new System.Windows.Forms.TableLayoutPanel();
            rbTrimUnscaled = new System.Windows.Forms.RadioButton();
            rbTrimEng = new System.Windows.Forms.RadioButton();
            lblAnalogOutput = new System.Windows.Forms.Label();
            pnlAnalogOutput = new System.Windows.Forms.Panel();
            tableLayoutPanel_AnalogOutput = new System.Windows.Forms.TableLayoutPanel();
            rbWeldScore = new System.Windows.Forms.RadioButton();
            rbCommandedWFS = new System.Windows.Forms.RadioButton();
            rbActualWFS = new System.Windows.Forms.RadioButton();
            btnApply = new System.Windows.Forms.Button();
            tabMonitor = new System.Windows.Forms.TabPage();
            tableLayoutPanelMain_tabMonitor = new System.Windows.Forms.TableLayoutPanel();
            tableLayoutPanel_Various = new System.Windows.Forms.TableLayoutPanel();
            lblRawPollIOData = new System.Windows.Forms.Label();
            txtRawPollIOData = new System.Windows.Forms.TextBox();
            lblAN1Fanout = new System.Windows.Forms.Label();
            txtAN1Fanout = new System.Windows.Forms.TextBox();
            lblAN2Fanout = new System.Windows.Forms.Label();
            txtAN2Fanout = new System.Windows.Forms.TextBox();
            lblAN3Fanout = new System.Windows.Forms.Label();
            txtAN3Fanout = new System.Windows.Forms.TextBox();
            lblStateEn1 = new System.Windows.Forms.Label();
            txtStateEn1 = new System.Windows.Forms.TextBox();
            lblStateEn2 = new System.Windows.Forms.Label();
            txtStateEn2 = new System.Windows.Forms.TextBox();
            groupBoxProdAssembly = new System.Windows.Forms.GroupBox();
            tableLayoutPanel_ProdAss = new System.Windows.Forms.TableLayoutPanel();
            groupBox_AnalogReference123 = new System.Windows.Forms.GroupBox();
            tableLayoutPanel_AnalogReference123 = new System.Windows.Forms.TableLayoutPanel();
            lblANRef1ArcControl = new System.Windows.Forms.Label();
            lblANRef1 = new System.Windows.Forms.Label();
            lblANRef2TrimVolts = new System.Windows.Forms.Label();
            lblANRef2 = new System.Windows.Forms.Label();
            lblANRef3WorkPointWFS = new System.Windows.Forms.Label();
            lblANRef3 = new System.Windows.Forms.Label();
            groupBox_ProdAssByte0 = new System.Windows.Forms.GroupBox();
            tableLayoutPanel_ProdAssByte0 = new System.Windows.Forms.TableLayoutPanel();
            lbl0FaultReset = new System.Windows.Forms.Label();
            lbl0Trigger = new System.Windows.Forms.Label();
            lbl0GasPurge = new System.Windows.Forms.Label();
            lbl0DisableOut = new System.Windows.Forms.Label();
            lbl0ColdInchRev = new System.Windows.Forms.Label();
            lbl0ColdInchFwd = new System.Windows.Forms.Label();
            lbl0TouchSense = new System.Windows.Forms.Label();
            groupBox_ProdAssByte1 = new System.Windows.Forms.GroupBox();
            tableLayoutPanel_ProdAssByte1 = new System.Windows.Forms.TableLayoutPanel();
            tableLayoutPanellbl1SchedSelect = new System.Windows.Forms.TableLayoutPanel();
            lbl1SchedSelectVal = new System.Windows.Forms.Label();
            lbl1SchedSelect = new System.Windows.Forms.Label();
            lbl1ProcSelReady = new System.Windows.Forms.Label();
            lbl1AttrRq = new System.Windows.Forms.Label();
            lbl1PMAlarmReset = new System.Windows.Forms.Label();
            groupBoxConsAssembly = new System.Windows.Forms.GroupBox();
            tableLayoutPanel_ConsAss = new System.Windows.Forms.TableLayoutPanel();
            groupBox_ConsAssByte0 = new System.Windows.Forms.GroupBox();
            tableLayoutPanel_ConsAssByte0 = new System.Windows.Forms.TableLayoutPanel();
            lbl0DNFault = new System.Windows.Forms.Label();
            lbl0WireStick = new System.Windows.Forms.Label();
            lbl0TouchSensed = new System.Windows.Forms.Label();
            lbl0InvFault = new System.Windows.Forms.Label();
            lbl0GasFault = new System.Windows.Forms.Label();
            lbl0WaterFault = new System.Windows.Forms.Label();
            lbl0WireFault = new System.Windows.Forms.Label();
            lbl0ArcDetect = new System.Windows.Forms.Label();
            groupBox_ConsAssByte1 = new System.Windows.Forms.GroupBox();
            tableLayoutPanel_ConsAssByte1 = new System.Windows.Forms.TableLayoutPanel();
            lbl1ProcSelAck = new System.Windows.Forms.Label();
            lbl1LimError = new System.Windows.Forms.Label();
            lbl1WeldComp = new System.Windows.Forms.Label();
            lbl1PMAlarm = new System.Windows.Forms.Label();
            lbl1GasPurge = new System.Windows.Forms.Label();
            tableLayoutPanellbl1FeedHead = new System.Windows.Forms.TableLayoutPanel();
            lbl1FeedHeadSel = new System.Windows.Forms.Label();
            lbl1FeedHead = new System.Windows.Forms.Label();
            lbl1ToggleBit = new System.Windows.Forms.Label();
            lbl1AttrRes = new System.Windows.Forms.Label();
            groupBox_AnalogFeedback123 = new System.Windows.Forms.GroupBox();
            tableLayoutPanel_AnalogFeedBack123 = new System.Windows.Forms.TableLayoutPanel();
            labelANFbk1Volts = new System.Windows.Forms.Label();
            lblANFbk1 = new System.Windows.Forms.Label();
            labelANFbk2Amps = new System.Windows.Forms.Label();
            lblANFbk2 = new System.Windows.Forms.Label();
            labelANFbk3WFS = new System.Windows.Forms.Label();
            lblANFbk3 = new System.Windows.Forms.Label();
            tabTrace = new System.Windows.Forms.TabPage();
            tableLayoutPanelMain_tabTrace = new System.Windows.Forms.TableLayoutPanel();
            tableLayoutPanelTrace = new System.Windows.Forms.TableLayoutPanel();
            lstTrace = new GarroRix.ListViewDblBuf();
            columnHeader5 = new System.Windows.Forms.ColumnHeader();
            columnHeader6 = new System.Windows.Forms.ColumnHeader();
            columnHeader1 = new System.Windows.Forms.ColumnHeader();
            columnHeader2 = new System.Windows.Forms.ColumnHeader();
            columnHeader3 = new System.Windows.Forms.ColumnHeader();
            columnHeader4 = new System.Windows.Forms.ColumnHeader();
            tableLayoutPanelTraceRecord = new System.Windows.Forms.TableLayoutPanel();
            gbTraceType = new System.Windows.Forms.GroupBox();
            tableLayoutPanel_TraceType = new System.Windows.Forms.TableLayoutPanel();
            rbTraceCont = new System.Windows.Forms.RadioButton();
            rbTraceStop = new System.Windows.Forms.RadioButton();
            chkMonitorBus = new System.Windows.Forms.CheckBox();
            tableLayoutPanel_Buttons = new System.Windows.Forms.TableLayoutPanel();
            btnStartTrace = new System.Windows.Forms.Button();
            btnStopTrace = new System.Windows.Forms.Button();
            btnReadTrace = new System.Windows.Forms.Button();
            btnSave = new System.Windows.Forms.Button();
            gbRecOut = new System.Windows.Forms.GroupBox();
            tableLayoutPanel_RecOut = new System.Windows.Forms.TableLayoutPanel();
            rbTraceOut0 = new System.Windows.Forms.RadioButton();
            rbTraceOut1 = new System.Windows.Forms.RadioButton();
            rbTraceOut2 = new System.Windows.Forms.RadioButton();
            rbTraceOut3 = new System.Windows.Forms.RadioButton();
            txtTraceTxCare = new System.Windows.Forms.TextBox();
            lblTraceTxEquals = new System.Windows.Forms.Label();
            txtTraceTxMatch = new System.Windows.Forms.TextBox();
            gbRecIn = new System.Windows.Forms.GroupBox();
            tableLayoutPanel_RecIn = new System.Windows.Forms.TableLayoutPanel();
            rbTraceIn0 = new System.Windows.Forms.RadioButton();
            rbTraceIn1 = new System.Windows.Forms.RadioButton();
            rbTraceIn2 = new System.Windows.Forms.RadioButton();
            rbTraceIn3 = new System.Windows.Forms.RadioButton();
            txtTraceRxCare = new System.Windows.Forms.TextBox();
            lblTraceRxEquals = new System.Windows.Forms.Label();
            txtTraceRxMatch = new System.Windows.Forms.TextBox();
            tabWeldLimits = new System.Windows.Forms.TabPage();
            tabSeqMemory = new System.Windows.Forms.TabPage();
            lbl0EmptyFillerLabel = new System.Windows.Forms.Label();
            tableLayoutPanelMain.SuspendLayout();
            tableLayoutPanelModuleSelect.SuspendLayout();
            tableLayoutPanelControl1.SuspendLayout();
            tabControl1.SuspendLayout();
            tabStatus.SuspendLayout();
            TableLayoutPanelMain_tabStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxDeviceNet)).BeginInit();
            tabStatus_tableLayoutPanel_ProductCodeRevision.SuspendLayout();
            tabStatus_tableLayoutPanel_DeviceNetErrors.SuspendLayout();
            tableLayoutPanel_ConnState.SuspendLayout();
            gbConnState.SuspendLayout();
            tableLayoutPanel_ConnectionState.SuspendLayout();
            tabConfig.SuspendLayout();
            tableLayoutPanelMain_tabConfiguration.SuspendLayout();
            gbSysControl.SuspendLayout();
            tableLayoutPanel_SysControl.SuspendLayout();
            tableLayoutPanel_SysConfiguration.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(udMacID)).BeginInit();
            tableLayoutPanel_NumericUpDowns.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(udColdInchWFS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(udAnScansBtwUpdates)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(udMeterTimeConst)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(udTAST)).BeginInit();
            tableLayoutPanel_CheckBoxes.SuspendLayout();
            gbEventLogging.SuspendLayout();
            tableLayoutPanelEventLogging.SuspendLayout();
            gbANChannels.SuspendLayout();
            tableLayoutPanel_ANChannels.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(udAn1Hyst)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(udAn2Hyst)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(udAn3Hyst)).BeginInit();
            gbPolledIO.SuspendLayout();
            tableLayoutPanel_PolledIO.SuspendLayout();
            pnlWorkpointInput.SuspendLayout();
            tableLayoutPanel_WorkpointInput.SuspendLayout();
            pnlTrimInput.SuspendLayout();
            tableLayoutPanel_TrimInput.SuspendLayout();
            pnlAnalogOutput.SuspendLayout();
            tableLayoutPanel_AnalogOutput.SuspendLayout();
            tabMonitor.SuspendLayout();
            tableLayoutPanelMain_tabMonitor.SuspendLayout();
            tableLayoutPanel_Various.SuspendLayout();
            groupBoxProdAssembly.SuspendLayout();
            tableLayoutPanel_ProdAss.SuspendLayout();
            groupBox_AnalogReference123.SuspendLayout();
            tableLayoutPanel_AnalogReference123.SuspendLayout();
            groupBox_ProdAssByte0.SuspendLayout();
            tableLayoutPanel_ProdAssByte0.SuspendLayout();
            groupBox_ProdAssByte1.SuspendLayout();
            tableLayoutPanel_ProdAssByte1.SuspendLayout();
            tableLayoutPanellbl1SchedSelect.SuspendLayout();
            groupBoxConsAssembly.SuspendLayout();
            tableLayoutPanel_ConsAss.SuspendLayout();
            groupBox_ConsAssByte0.SuspendLayout();
            tableLayoutPanel_ConsAssByte0.SuspendLayout();
            groupBox_ConsAssByte1.SuspendLayout();
            tableLayoutPanel_ConsAssByte1.SuspendLayout();
            tableLayoutPanellbl1FeedHead.SuspendLayout();
            groupBox_AnalogFeedback123.SuspendLayout();
            tableLayoutPanel_AnalogFeedBack123.SuspendLayout();
            tabTrace.SuspendLayout();
            tableLayoutPanelMain_tabTrace.SuspendLayout();
            tableLayoutPanelTrace.SuspendLayout();
            tableLayoutPanelTraceRecord.SuspendLayout();
            gbTraceType.SuspendLayout();
            tableLayoutPanel_TraceType.SuspendLayout();
            tableLayoutPanel_Buttons.SuspendLayout();
            gbRecOut.SuspendLayout();
            tableLayoutPanel_RecOut.SuspendLayout();
            gbRecIn.SuspendLayout();
            tableLayoutPanel_RecIn.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbl0EmptyFillerLabel
            // 
            lbl0EmptyFillerLabel.Anchor = System.Windows.Forms.AnchorStyles.None;
            lbl0EmptyFillerLabel.AutoEllipsis = true;
            lbl0EmptyFillerLabel.AutoSize = true;
            lbl0EmptyFillerLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            lbl0EmptyFillerLabel.Location = new System.Drawing.Point(39, 99);
            lbl0EmptyFillerLabel.Margin = new System.Windows.Forms.Padding(1);
            lbl0EmptyFillerLabel.Name = "lbl0EmptyFillerLabel";
            lbl0EmptyFillerLabel.Size = new System.Drawing.Size(0, 13);
            lbl0EmptyFillerLabel.TabIndex = 8;
            // 
            // toolTip1
            // 
            toolTip1.AutomaticDelay = 100;
            toolTip1.AutoPopDelay = 30000;
            toolTip1.InitialDelay = 100;
            toolTip1.ReshowDelay = 20;
            toolTip1.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // 
            // tableLayoutPanelMain
            // 
            tableLayoutPanelMain.AutoScroll = true;
            tableLayoutPanelMain.AutoSize = true;
            tableLayoutPanelMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tableLayoutPanelMain.ColumnCount = 1;
            tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanelMain.Controls.Add(tableLayoutPanelModuleSelect, 0, 0);
            tableLayoutPanelMain.Controls.Add(tableLayoutPanelControl1, 0, 1);
            tableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanelMain.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            tableLayoutPanelMain.RowCount = 2;
            tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tableLayoutPanelMain.Size = new System.Drawing.Size(800, 550);
            tableLayoutPanelMain.TabIndex = 11;
            // 
            // tableLayoutPanelModuleSelect
            // 
            tableLayoutPanelModuleSelect.AutoSize = true;
            tableLayoutPanelModuleSelect.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tableLayoutPanelModuleSelect.ColumnCount = 3;
            tableLayoutPanelModuleSelect.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanelModuleSelect.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanelModuleSelect.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanelModuleSelect.Controls.Add(lblModuleSelect, 0, 0);
            tableLayoutPanelModuleSelect.Controls.Add(comboModuleSelect, 1, 0);
            tableLayoutPanelModuleSelect.Controls.Add(btnBlinkLight, 2, 0);
            tableLayoutPanelModuleSelect.Controls.Add(lblModule, 0, 1);
            tableLayoutPanelModuleSelect.Controls.Add(txtModule, 1, 1);
            tableLayoutPanelModuleSelect.Dock = System.Windows.Forms.DockStyle.Top;
            tableLayoutPanelModuleSelect.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanelModuleSelect.Margin = new System.Windows.Forms.Padding(0);
            tableLayoutPanelModuleSelect.Name = "tableLayoutPanelModuleSelect";
            tableLayoutPanelModuleSelect.RowCount = 2;
            tableLayoutPanelModuleSelect.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanelModuleSelect.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanelModuleSelect.Size = new System.Drawing.Size(800, 48);
            tableLayoutPanelModuleSelect.TabIndex = 0;
            // 
            // lblModuleSelect
            // 
            lblModuleSelect.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lblModuleSelect.AutoEllipsis = true;
            lblModuleSelect.AutoSize = true;
            lblModuleSelect.Location = new System.Drawing.Point(3, 8);
            lblModuleSelect.Margin = new System.Windows.Forms.Padding(3);
            lblModuleSelect.MaximumSize = new System.Drawing.Size(200, 0);
            lblModuleSelect.Name = "lblModuleSelect";
            lblModuleSelect.Size = new System.Drawing.Size(143, 13);
            lblModuleSelect.TabIndex = 10;
            lblModuleSelect.Text = "Selected DeviceNet module:";
            lblModuleSelect.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboModuleSelect
            // 
            comboModuleSelect.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            comboModuleSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboModuleSelect.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            comboModuleSelect.FormattingEnabled = true;
            comboModuleSelect.Location = new System.Drawing.Point(152, 4);
            comboModuleSelect.Name = "comboModuleSelect";
            comboModuleSelect.Size = new System.Drawing.Size(545, 21);
            comboModuleSelect.TabIndex = 0;
            comboModuleSelect.SelectedIndexChanged += new System.EventHandler(comboModuleSelect_SelectedIndexChanged);
            // 
            // btnBlinkLight
            // 
            btnBlinkLight.AutoSize = true;
            btnBlinkLight.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            btnBlinkLight.Dock = System.Windows.Forms.DockStyle.Left;
            btnBlinkLight.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btnBlinkLight.Location = new System.Drawing.Point(703, 3);
            btnBlinkLight.Name = "btnBlinkLight";
            btnBlinkLight.Size = new System.Drawing.Size(94, 23);
            btnBlinkLight.TabIndex = 1;
            btnBlinkLight.Text = "Blink status light";
            btnBlinkLight.UseVisualStyleBackColor = true;
            btnBlinkLight.Click += new System.EventHandler(btnBlinkLight_Click);
            // 
            // lblModule
            // 
            lblModule.Anchor = System.Windows.Forms.AnchorStyles.Right;
            lblModule.AutoEllipsis = true;
            lblModule.AutoSize = true;
            lblModule.Enabled = false;
            lblModule.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblModule.Location = new System.Drawing.Point(48, 32);
            lblModule.Margin = new System.Windows.Forms.Padding(3);
            lblModule.MaximumSize = new System.Drawing.Size(200, 0);
            lblModule.Name = "lblModule";
            lblModule.Size = new System.Drawing.Size(98, 13);
            lblModule.TabIndex = 23;
            lblModule.Text = "DeviceNet module:";
            lblModule.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            lblModule.Visible = false;
            // 
            // txtModule
            // 
            txtModule.Anchor = System.Windows.Forms.AnchorStyles.Left;
            txtModule.AutoEllipsis = true;
            txtModule.AutoSize = true;
            txtModule.Enabled = false;
            txtModule.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            txtModule.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            txtModule.Location = new System.Drawing.Point(151, 32);
            txtModule.Margin = new System.Windows.Forms.Padding(2);
            txtModule.Name = "txtModule";
            txtModule.Size = new System.Drawing.Size(27, 13);
            txtModule.TabIndex = 24;
            txtModule.Text = "n/a";
            txtModule.Visible = false;
            // 
            // tableLayoutPanelControl1
            // 
            tableLayoutPanelControl1.AutoSize = true;
            tableLayoutPanelControl1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tableLayoutPanelControl1.ColumnCount = 1;
            tableLayoutPanelControl1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanelControl1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tableLayoutPanelControl1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tableLayoutPanelControl1.Controls.Add(tabControl1, 0, 0);
            tableLayoutPanelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanelControl1.Location = new System.Drawing.Point(0, 48);
            tableLayoutPanelControl1.Margin = new System.Windows.Forms.Padding(0);
            tableLayoutPanelControl1.Name = "tableLayoutPanelControl1";
            tableLayoutPanelControl1.RowCount = 1;
            tableLayoutPanelControl1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanelControl1.Size = new System.Drawing.Size(800, 502);
            tableLayoutPanelControl1.TabIndex = 1;
            // 
            // tabControl1
            // 
            tabControl1.Controls.Add(tabStatus);
            tabControl1.Controls.Add(tabConfig);
            tabControl1.Controls.Add(tabMonitor);
            tabControl1.Controls.Add(tabTrace);
            tabControl1.Controls.Add(tabWeldLimits);
            tabControl1.Controls.Add(tabSeqMemory);
            tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            tabControl1.Location = new System.Drawing.Point(3, 3);
            tabControl1.Name = "tabControl1";
            tabControl1.SelectedIndex = 0;
            tabControl1.Size = new System.Drawing.Size(794, 496);
            tabControl1.TabIndex = 2;
            tabControl1.SelectedIndexChanged += new System.EventHandler(tabControl1_SelectedIndexChanged);
            // 
            // tabStatus
            // 
            tabStatus.AutoScroll = true;
            tabStatus.Controls.Add(TableLayoutPanelMain_tabStatus);
            tabStatus.Location = new System.Drawing.Point(4, 22);
            tabStatus.Margin = new System.Windows.Forms.Padding(0);
            tabStatus.Name = "tabStatus";
            tabStatus.Size = new System.Drawing.Size(786, 470);
            tabStatus.TabIndex = 1;
            tabStatus.Text = "Status";
            tabStatus.UseVisualStyleBackColor = true;
            // 
            // TableLayoutPanelMain_tabStatus
            // 
            TableLayoutPanelMain_tabStatus.AutoSize = true;
            TableLayoutPanelMain_tabStatus.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            TableLayoutPanelMain_tabStatus.ColumnCount = 1;
            TableLayoutPanelMain_tabStatus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            TableLayoutPanelMain_tabStatus.Controls.Add(pictureBoxDeviceNet, 0, 4);
            TableLayoutPanelMain_tabStatus.Controls.Add(tabStatus_tableLayoutPanel_ProductCodeRevision, 0, 0);
            TableLayoutPanelMain_tabStatus.Controls.Add(tabStatus_tableLayoutPanel_DeviceNetErrors, 0, 2);
            TableLayoutPanelMain_tabStatus.Controls.Add(tableLayoutPanel_ConnState, 0, 1);
            TableLayoutPanelMain_tabStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            TableLayoutPanelMain_tabStatus.Location = new System.Drawing.Point(0, 0);
            TableLayoutPanelMain_tabStatus.Margin = new System.Windows.Forms.Padding(0);
            TableLayoutPanelMain_tabStatus.Name = "TableLayoutPanelMain_tabStatus";
            TableLayoutPanelMain_tabStatus.RowCount = 4;
            TableLayoutPanelMain_tabStatus.RowStyles.Add(new System.Windows.Forms.RowStyle());
            TableLayoutPanelMain_tabStatus.RowStyles.Add(new System.Windows.Forms.RowStyle());
            TableLayoutPanelMain_tabStatus.RowStyles.Add(new System.Windows.Forms.RowStyle());
            TableLayoutPanelMain_tabStatus.RowStyles.Add(new System.Windows.Forms.RowStyle());
            TableLayoutPanelMain_tabStatus.RowStyles.Add(new System.Windows.Forms.RowStyle());
            TableLayoutPanelMain_tabStatus.Size = new System.Drawing.Size(786, 470);
            TableLayoutPanelMain_tabStatus.TabIndex = 14;
            // 
            // pictureBoxDeviceNet
            // 
            pictureBoxDeviceNet.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            pictureBoxDeviceNet.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxDeviceNet.Image")));
            pictureBoxDeviceNet.Location = new System.Drawing.Point(655, 419);
            pictureBoxDeviceNet.Name = "pictureBoxDeviceNet";
            pictureBoxDeviceNet.Size = new System.Drawing.Size(128, 48);
            pictureBoxDeviceNet.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureBoxDeviceNet.TabIndex = 13;
            pictureBoxDeviceNet.TabStop = false;
            // 
            // tabStatus_tableLayoutPanel_ProductCodeRevision
            // 
            tabStatus_tableLayoutPanel_ProductCodeRevision.AutoSize = true;
            tabStatus_tableLayoutPanel_ProductCodeRevision.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tabStatus_tableLayoutPanel_ProductCodeRevision.ColumnCount = 2;
            tabStatus_tableLayoutPanel_ProductCodeRevision.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tabStatus_tableLayoutPanel_ProductCodeRevision.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tabStatus_tableLayoutPanel_ProductCodeRevision.Controls.Add(lblProdCode, 0, 0);
            tabStatus_tableLayoutPanel_ProductCodeRevision.Controls.Add(lblVendorRev, 0, 1);
            tabStatus_tableLayoutPanel_ProductCodeRevision.Controls.Add(txtVendorRev, 1, 1);
            tabStatus_tableLayoutPanel_ProductCodeRevision.Controls.Add(txtProdCode, 1, 0);
            tabStatus_tableLayoutPanel_ProductCodeRevision.Dock = System.Windows.Forms.DockStyle.Fill;
            tabStatus_tableLayoutPanel_ProductCodeRevision.Location = new System.Drawing.Point(3, 3);
            tabStatus_tableLayoutPanel_ProductCodeRevision.Name = "tabStatus_tableLayoutPanel_ProductCodeRevision";
            tabStatus_tableLayoutPanel_ProductCodeRevision.RowCount = 2;
            tabStatus_tableLayoutPanel_ProductCodeRevision.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tabStatus_tableLayoutPanel_ProductCodeRevision.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tabStatus_tableLayoutPanel_ProductCodeRevision.Size = new System.Drawing.Size(780, 54);
            tabStatus_tableLayoutPanel_ProductCodeRevision.TabIndex = 1;
            // 
            // lblProdCode
            // 
            lblProdCode.Anchor = System.Windows.Forms.AnchorStyles.Right;
            lblProdCode.AutoEllipsis = true;
            lblProdCode.AutoSize = true;
            lblProdCode.Location = new System.Drawing.Point(16, 7);
            lblProdCode.Margin = new System.Windows.Forms.Padding(3);
            lblProdCode.Name = "lblProdCode";
            lblProdCode.Size = new System.Drawing.Size(129, 13);
            lblProdCode.TabIndex = 0;
            lblProdCode.Text = "DeviceNet Product Code:";
            lblProdCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblVendorRev
            // 
            lblVendorRev.Anchor = System.Windows.Forms.AnchorStyles.Right;
            lblVendorRev.AutoEllipsis = true;
            lblVendorRev.AutoSize = true;
            lblVendorRev.Location = new System.Drawing.Point(3, 34);
            lblVendorRev.Margin = new System.Windows.Forms.Padding(3);
            lblVendorRev.Name = "lblVendorRev";
            lblVendorRev.Size = new System.Drawing.Size(142, 13);
            lblVendorRev.TabIndex = 1;
            lblVendorRev.Text = "DeviceNet Vendor Revision:";
            lblVendorRev.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtVendorRev
            // 
            txtVendorRev.Dock = System.Windows.Forms.DockStyle.Fill;
            txtVendorRev.Enabled = false;
            txtVendorRev.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtVendorRev.Location = new System.Drawing.Point(151, 30);
            txtVendorRev.Name = "txtVendorRev";
            txtVendorRev.ReadOnly = true;
            txtVendorRev.Size = new System.Drawing.Size(626, 21);
            txtVendorRev.TabIndex = 1;
            // 
            // txtProdCode
            // 
            txtProdCode.Dock = System.Windows.Forms.DockStyle.Fill;
            txtProdCode.Enabled = false;
            txtProdCode.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtProdCode.Location = new System.Drawing.Point(151, 3);
            txtProdCode.Name = "txtProdCode";
            txtProdCode.ReadOnly = true;
            txtProdCode.Size = new System.Drawing.Size(626, 21);
            txtProdCode.TabIndex = 0;
            // 
            // tabStatus_tableLayoutPanel_DeviceNetErrors
            // 
            tabStatus_tableLayoutPanel_DeviceNetErrors.AutoSize = true;
            tabStatus_tableLayoutPanel_DeviceNetErrors.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tabStatus_tableLayoutPanel_DeviceNetErrors.ColumnCount = 3;
            tabStatus_tableLayoutPanel_DeviceNetErrors.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tabStatus_tableLayoutPanel_DeviceNetErrors.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tabStatus_tableLayoutPanel_DeviceNetErrors.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tabStatus_tableLayoutPanel_DeviceNetErrors.Controls.Add(lblDnetErrs, 0, 0);
            tabStatus_tableLayoutPanel_DeviceNetErrors.Controls.Add(ledErrors, 1, 0);
            tabStatus_tableLayoutPanel_DeviceNetErrors.Controls.Add(txtDnErrors, 2, 0);
            tabStatus_tableLayoutPanel_DeviceNetErrors.Dock = System.Windows.Forms.DockStyle.Fill;
            tabStatus_tableLayoutPanel_DeviceNetErrors.Location = new System.Drawing.Point(3, 208);
            tabStatus_tableLayoutPanel_DeviceNetErrors.Name = "tabStatus_tableLayoutPanel_DeviceNetErrors";
            tabStatus_tableLayoutPanel_DeviceNetErrors.RowCount = 1;
            tabStatus_tableLayoutPanel_DeviceNetErrors.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tabStatus_tableLayoutPanel_DeviceNetErrors.Size = new System.Drawing.Size(780, 29);
            tabStatus_tableLayoutPanel_DeviceNetErrors.TabIndex = 3;
            // 
            // lblDnetErrs
            // 
            lblDnetErrs.Anchor = System.Windows.Forms.AnchorStyles.Right;
            lblDnetErrs.AutoSize = true;
            lblDnetErrs.Location = new System.Drawing.Point(3, 8);
            lblDnetErrs.Margin = new System.Windows.Forms.Padding(3);
            lblDnetErrs.Name = "lblDnetErrs";
            lblDnetErrs.Size = new System.Drawing.Size(90, 13);
            lblDnetErrs.TabIndex = 11;
            lblDnetErrs.Text = "DeviceNet errors:";
            lblDnetErrs.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ledErrors
            // 
            ledErrors.Anchor = System.Windows.Forms.AnchorStyles.Left;
            ledErrors.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            ledErrors.BackColor = System.Drawing.Color.Transparent;
            ledErrors.BulbColor = PowerWaveManager.CustomControls.LEDLight.ledColor.Green;
            ledErrors.BulbSize = PowerWaveManager.CustomControls.LEDLight.ledSize.Small;
            ledErrors.Location = new System.Drawing.Point(99, 6);
            ledErrors.Name = "ledErrors";
            ledErrors.On = true;
            ledErrors.Size = new System.Drawing.Size(16, 16);
            ledErrors.TabIndex = 12;
            // 
            // txtDnErrors
            // 
            txtDnErrors.Dock = System.Windows.Forms.DockStyle.Fill;
            txtDnErrors.Enabled = false;
            txtDnErrors.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtDnErrors.Location = new System.Drawing.Point(121, 3);
            txtDnErrors.Multiline = true;
            txtDnErrors.Name = "txtDnErrors";
            txtDnErrors.ReadOnly = true;
            txtDnErrors.Size = new System.Drawing.Size(656, 23);
            txtDnErrors.TabIndex = 3;
            // 
            // tableLayoutPanel_ConnState
            // 
            tableLayoutPanel_ConnState.AutoSize = true;
            tableLayoutPanel_ConnState.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tableLayoutPanel_ConnState.ColumnCount = 1;
            tableLayoutPanel_ConnState.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel_ConnState.Controls.Add(gbConnState, 0, 0);
            tableLayoutPanel_ConnState.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel_ConnState.Location = new System.Drawing.Point(3, 63);
            tableLayoutPanel_ConnState.Name = "tableLayoutPanel_ConnState";
            tableLayoutPanel_ConnState.RowCount = 1;
            tableLayoutPanel_ConnState.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel_ConnState.Size = new System.Drawing.Size(780, 139);
            tableLayoutPanel_ConnState.TabIndex = 4;
            // 
            // gbConnState
            // 
            gbConnState.AutoSize = true;
            gbConnState.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            gbConnState.Controls.Add(tableLayoutPanel_ConnectionState);
            gbConnState.Dock = System.Windows.Forms.DockStyle.Top;
            gbConnState.Location = new System.Drawing.Point(3, 3);
            gbConnState.Name = "gbConnState";
            gbConnState.Size = new System.Drawing.Size(774, 133);
            gbConnState.TabIndex = 2;
            gbConnState.TabStop = false;
            gbConnState.Text = "Connection State";
            // 
            // tableLayoutPanel_ConnectionState
            // 
            tableLayoutPanel_ConnectionState.AutoSize = true;
            tableLayoutPanel_ConnectionState.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tableLayoutPanel_ConnectionState.ColumnCount = 2;
            tableLayoutPanel_ConnectionState.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel_ConnectionState.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel_ConnectionState.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tableLayoutPanel_ConnectionState.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tableLayoutPanel_ConnectionState.Controls.Add(lblIOPerSec, 0, 0);
            tableLayoutPanel_ConnectionState.Controls.Add(lblPollEPR, 0, 1);
            tableLayoutPanel_ConnectionState.Controls.Add(txtIoScansPerSec, 1, 0);
            tableLayoutPanel_ConnectionState.Controls.Add(txtPolledEPR, 1, 1);
            tableLayoutPanel_ConnectionState.Controls.Add(lblExplState, 0, 2);
            tableLayoutPanel_ConnectionState.Controls.Add(lblPollState, 0, 3);
            tableLayoutPanel_ConnectionState.Controls.Add(txtExpState, 1, 2);
            tableLayoutPanel_ConnectionState.Controls.Add(txtPolledState, 1, 3);
            tableLayoutPanel_ConnectionState.Dock = System.Windows.Forms.DockStyle.None;
            tableLayoutPanel_ConnectionState.Location = new System.Drawing.Point(3, 16);
            tableLayoutPanel_ConnectionState.Name = "tableLayoutPanel_ConnectionState";
            tableLayoutPanel_ConnectionState.Padding = new System.Windows.Forms.Padding(3);
            tableLayoutPanel_ConnectionState.RowCount = 4;
            tableLayoutPanel_ConnectionState.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_ConnectionState.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_ConnectionState.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_ConnectionState.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_ConnectionState.Size = new System.Drawing.Size(768, 114);
            tableLayoutPanel_ConnectionState.TabIndex = 11;
            // 
            // lblIOPerSec
            // 
            lblIOPerSec.Anchor = System.Windows.Forms.AnchorStyles.Right;
            lblIOPerSec.AutoEllipsis = true;
            lblIOPerSec.AutoSize = true;
            lblIOPerSec.Location = new System.Drawing.Point(34, 10);
            lblIOPerSec.Margin = new System.Windows.Forms.Padding(3);
            lblIOPerSec.Name = "lblIOPerSec";
            lblIOPerSec.Size = new System.Drawing.Size(115, 13);
            lblIOPerSec.TabIndex = 4;
            lblIOPerSec.Text = "I/O Scans per second:";
            lblIOPerSec.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPollEPR
            // 
            lblPollEPR.Anchor = System.Windows.Forms.AnchorStyles.Right;
            lblPollEPR.AutoEllipsis = true;
            lblPollEPR.AutoSize = true;
            lblPollEPR.Location = new System.Drawing.Point(66, 37);
            lblPollEPR.Margin = new System.Windows.Forms.Padding(3);
            lblPollEPR.Name = "lblPollEPR";
            lblPollEPR.Size = new System.Drawing.Size(83, 13);
            lblPollEPR.TabIndex = 6;
            lblPollEPR.Text = "Polled I/O EPR:";
            lblPollEPR.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtIoScansPerSec
            // 
            txtIoScansPerSec.Dock = System.Windows.Forms.DockStyle.Fill;
            txtIoScansPerSec.Enabled = false;
            txtIoScansPerSec.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtIoScansPerSec.Location = new System.Drawing.Point(155, 6);
            txtIoScansPerSec.MinimumSize = new System.Drawing.Size(120, 4);
            txtIoScansPerSec.Name = "txtIoScansPerSec";
            txtIoScansPerSec.ReadOnly = true;
            txtIoScansPerSec.Size = new System.Drawing.Size(607, 21);
            txtIoScansPerSec.TabIndex = 0;
            // 
            // txtPolledEPR
            // 
            txtPolledEPR.Dock = System.Windows.Forms.DockStyle.Fill;
            txtPolledEPR.Enabled = false;
            txtPolledEPR.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtPolledEPR.Location = new System.Drawing.Point(155, 33);
            txtPolledEPR.MinimumSize = new System.Drawing.Size(120, 4);
            txtPolledEPR.Name = "txtPolledEPR";
            txtPolledEPR.ReadOnly = true;
            txtPolledEPR.Size = new System.Drawing.Size(607, 21);
            txtPolledEPR.TabIndex = 1;
            // 
            // lblExplState
            // 
            lblExplState.Anchor = System.Windows.Forms.AnchorStyles.Right;
            lblExplState.AutoEllipsis = true;
            lblExplState.AutoSize = true;
            lblExplState.Location = new System.Drawing.Point(21, 64);
            lblExplState.Margin = new System.Windows.Forms.Padding(3);
            lblExplState.Name = "lblExplState";
            lblExplState.Size = new System.Drawing.Size(128, 13);
            lblExplState.TabIndex = 8;
            lblExplState.Text = "Explicit Connection State:";
            lblExplState.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPollState
            // 
            lblPollState.Anchor = System.Windows.Forms.AnchorStyles.Right;
            lblPollState.AutoEllipsis = true;
            lblPollState.AutoSize = true;
            lblPollState.Location = new System.Drawing.Point(6, 91);
            lblPollState.Margin = new System.Windows.Forms.Padding(3);
            lblPollState.Name = "lblPollState";
            lblPollState.Size = new System.Drawing.Size(143, 13);
            lblPollState.TabIndex = 10;
            lblPollState.Text = "Polled I/O Connection State:";
            lblPollState.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtExpState
            // 
            txtExpState.Dock = System.Windows.Forms.DockStyle.Fill;
            txtExpState.Enabled = false;
            txtExpState.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtExpState.Location = new System.Drawing.Point(155, 60);
            txtExpState.MinimumSize = new System.Drawing.Size(120, 4);
            txtExpState.Name = "txtExpState";
            txtExpState.ReadOnly = true;
            txtExpState.Size = new System.Drawing.Size(607, 21);
            txtExpState.TabIndex = 2;
            // 
            // txtPolledState
            // 
            txtPolledState.Dock = System.Windows.Forms.DockStyle.Fill;
            txtPolledState.Enabled = false;
            txtPolledState.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtPolledState.Location = new System.Drawing.Point(155, 87);
            txtPolledState.MinimumSize = new System.Drawing.Size(120, 4);
            txtPolledState.Name = "txtPolledState";
            txtPolledState.ReadOnly = true;
            txtPolledState.Size = new System.Drawing.Size(607, 21);
            txtPolledState.TabIndex = 3;
            // 
            // tabConfig
            // 
            tabConfig.AutoScroll = true;
            tabConfig.Controls.Add(tableLayoutPanelMain_tabConfiguration);
            tabConfig.Location = new System.Drawing.Point(4, 22);
            tabConfig.Margin = new System.Windows.Forms.Padding(0);
            tabConfig.Name = "tabConfig";
            tabConfig.Size = new System.Drawing.Size(786, 470);
            tabConfig.TabIndex = 0;
            tabConfig.Text = "Configuration";
            tabConfig.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanelMain_tabConfiguration
            // 
            tableLayoutPanelMain_tabConfiguration.AutoSize = true;
            tableLayoutPanelMain_tabConfiguration.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tableLayoutPanelMain_tabConfiguration.ColumnCount = 3;
            tableLayoutPanelMain_tabConfiguration.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanelMain_tabConfiguration.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanelMain_tabConfiguration.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanelMain_tabConfiguration.Controls.Add(gbSysControl, 0, 0);
            tableLayoutPanelMain_tabConfiguration.Controls.Add(gbANChannels, 0, 1);
            tableLayoutPanelMain_tabConfiguration.Controls.Add(gbPolledIO, 1, 1);
            tableLayoutPanelMain_tabConfiguration.Controls.Add(btnApply, 0, 2);
            tableLayoutPanelMain_tabConfiguration.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanelMain_tabConfiguration.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanelMain_tabConfiguration.Margin = new System.Windows.Forms.Padding(0);
            tableLayoutPanelMain_tabConfiguration.Name = "tableLayoutPanelMain_tabConfiguration";
            tableLayoutPanelMain_tabConfiguration.RowCount = 3;
            tableLayoutPanelMain_tabConfiguration.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanelMain_tabConfiguration.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanelMain_tabConfiguration.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanelMain_tabConfiguration.Size = new System.Drawing.Size(786, 470);
            tableLayoutPanelMain_tabConfiguration.TabIndex = 0;
            // 
            // gbSysControl
            // 
            gbSysControl.AutoSize = true;
            gbSysControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tableLayoutPanelMain_tabConfiguration.SetColumnSpan(gbSysControl, 2);
            gbSysControl.Controls.Add(tableLayoutPanel_SysControl);
            gbSysControl.Dock = System.Windows.Forms.DockStyle.Fill;
            gbSysControl.Location = new System.Drawing.Point(3, 3);
            gbSysControl.Name = "gbSysControl";
            gbSysControl.Size = new System.Drawing.Size(505, 240);
            gbSysControl.TabIndex = 0;
            gbSysControl.TabStop = false;
            gbSysControl.Text = "System Control";
            // 
            // tableLayoutPanel_SysControl
            // 
            tableLayoutPanel_SysControl.AutoSize = true;
            tableLayoutPanel_SysControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tableLayoutPanel_SysControl.ColumnCount = 2;
            tableLayoutPanel_SysControl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel_SysControl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel_SysControl.Controls.Add(tableLayoutPanel_SysConfiguration, 0, 0);
            tableLayoutPanel_SysControl.Controls.Add(tableLayoutPanel_NumericUpDowns, 1, 2);
            tableLayoutPanel_SysControl.Controls.Add(tableLayoutPanel_CheckBoxes, 1, 0);
            tableLayoutPanel_SysControl.Controls.Add(gbEventLogging, 0, 1);
            tableLayoutPanel_SysControl.Dock = System.Windows.Forms.DockStyle.None;
            tableLayoutPanel_SysControl.Location = new System.Drawing.Point(3, 16);
            tableLayoutPanel_SysControl.Margin = new System.Windows.Forms.Padding(0);
            tableLayoutPanel_SysControl.Name = "tableLayoutPanel_SysControl";
            tableLayoutPanel_SysControl.RowCount = 3;
            tableLayoutPanel_SysControl.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_SysControl.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_SysControl.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_SysControl.Size = new System.Drawing.Size(499, 221);
            tableLayoutPanel_SysControl.TabIndex = 0;
            // 
            // tableLayoutPanel_SysConfiguration
            // 
            tableLayoutPanel_SysConfiguration.AutoSize = true;
            tableLayoutPanel_SysConfiguration.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tableLayoutPanel_SysConfiguration.ColumnCount = 2;
            tableLayoutPanel_SysConfiguration.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel_SysConfiguration.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel_SysConfiguration.Controls.Add(lblInterfaceSupport, 0, 2);
            tableLayoutPanel_SysConfiguration.Controls.Add(lblBaudRate, 0, 1);
            tableLayoutPanel_SysConfiguration.Controls.Add(cbBaudRate, 1, 1);
            tableLayoutPanel_SysConfiguration.Controls.Add(lblMacId, 0, 0);
            tableLayoutPanel_SysConfiguration.Controls.Add(udMacID, 1, 0);
            tableLayoutPanel_SysConfiguration.Controls.Add(cbInterfaceSupport, 1, 2);
            tableLayoutPanel_SysConfiguration.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel_SysConfiguration.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel_SysConfiguration.Margin = new System.Windows.Forms.Padding(0);
            tableLayoutPanel_SysConfiguration.Name = "tableLayoutPanel_SysConfiguration";
            tableLayoutPanel_SysConfiguration.RowCount = 3;
            tableLayoutPanel_SysConfiguration.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_SysConfiguration.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_SysConfiguration.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_SysConfiguration.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tableLayoutPanel_SysConfiguration.Size = new System.Drawing.Size(232, 81);
            tableLayoutPanel_SysConfiguration.TabIndex = 19;
            // 
            // lblInterfaceSupport
            // 
            lblInterfaceSupport.Anchor = System.Windows.Forms.AnchorStyles.Right;
            lblInterfaceSupport.AutoSize = true;
            lblInterfaceSupport.Location = new System.Drawing.Point(3, 61);
            lblInterfaceSupport.Margin = new System.Windows.Forms.Padding(3);
            lblInterfaceSupport.Name = "lblInterfaceSupport";
            lblInterfaceSupport.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblInterfaceSupport.Size = new System.Drawing.Size(90, 13);
            lblInterfaceSupport.TabIndex = 18;
            lblInterfaceSupport.Text = "Interface support:";
            lblInterfaceSupport.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            lblInterfaceSupport.Visible = false;
            // 
            // lblBaudRate
            // 
            lblBaudRate.Anchor = System.Windows.Forms.AnchorStyles.Right;
            lblBaudRate.AutoEllipsis = true;
            lblBaudRate.AutoSize = true;
            lblBaudRate.Location = new System.Drawing.Point(32, 34);
            lblBaudRate.Margin = new System.Windows.Forms.Padding(3);
            lblBaudRate.Name = "lblBaudRate";
            lblBaudRate.Size = new System.Drawing.Size(61, 13);
            lblBaudRate.TabIndex = 3;
            lblBaudRate.Text = "Baud Rate:";
            lblBaudRate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbBaudRate
            // 
            cbBaudRate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            cbBaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbBaudRate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            cbBaudRate.FormattingEnabled = true;
            cbBaudRate.Items.AddRange(new object[] {
            "125KB",
            "250KB",
            "500KB"});
            cbBaudRate.Location = new System.Drawing.Point(99, 30);
            cbBaudRate.Name = "cbBaudRate";
            cbBaudRate.Size = new System.Drawing.Size(130, 21);
            cbBaudRate.TabIndex = 1;
            cbBaudRate.SelectedIndexChanged += new System.EventHandler(udMacID_ValueChanged);
            // 
            // lblMacId
            // 
            lblMacId.Anchor = System.Windows.Forms.AnchorStyles.Right;
            lblMacId.AutoEllipsis = true;
            lblMacId.AutoSize = true;
            lblMacId.Location = new System.Drawing.Point(46, 7);
            lblMacId.Margin = new System.Windows.Forms.Padding(3);
            lblMacId.Name = "lblMacId";
            lblMacId.Size = new System.Drawing.Size(47, 13);
            lblMacId.TabIndex = 1;
            lblMacId.Text = "MAC ID:";
            lblMacId.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // udMacID
            // 
            udMacID.Anchor = System.Windows.Forms.AnchorStyles.Left;
            udMacID.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            udMacID.Location = new System.Drawing.Point(99, 3);
            udMacID.Maximum = new decimal(new int[] {
            63,
            0,
            0,
            0});
            udMacID.Name = "udMacID";
            udMacID.Size = new System.Drawing.Size(130, 21);
            udMacID.TabIndex = 0;
            udMacID.Tag = "609";
            udMacID.ValueChanged += new System.EventHandler(udMacID_ValueChanged);
            // 
            // cbInterfaceSupport
            // 
            cbInterfaceSupport.Anchor = System.Windows.Forms.AnchorStyles.Left;
            cbInterfaceSupport.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbInterfaceSupport.DropDownWidth = 160;
            cbInterfaceSupport.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cbInterfaceSupport.FormattingEnabled = true;
            cbInterfaceSupport.Items.AddRange(new object[] {
            "Standard",
            "Legacy AC/DC 1000"});
            cbInterfaceSupport.Location = new System.Drawing.Point(99, 57);
            cbInterfaceSupport.Name = "cbInterfaceSupport";
            cbInterfaceSupport.Size = new System.Drawing.Size(130, 21);
            cbInterfaceSupport.TabIndex = 17;
            cbInterfaceSupport.Visible = false;
            cbInterfaceSupport.SelectedIndexChanged += new System.EventHandler(udMacID_ValueChanged);
            // 
            // tableLayoutPanel_NumericUpDowns
            // 
            tableLayoutPanel_NumericUpDowns.AutoSize = true;
            tableLayoutPanel_NumericUpDowns.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tableLayoutPanel_NumericUpDowns.ColumnCount = 2;
            tableLayoutPanel_NumericUpDowns.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel_NumericUpDowns.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel_NumericUpDowns.Controls.Add(udColdInchWFS, 0, 3);
            tableLayoutPanel_NumericUpDowns.Controls.Add(udAnScansBtwUpdates, 0, 2);
            tableLayoutPanel_NumericUpDowns.Controls.Add(udMeterTimeConst, 0, 1);
            tableLayoutPanel_NumericUpDowns.Controls.Add(udTAST, 0, 0);
            tableLayoutPanel_NumericUpDowns.Controls.Add(lblTAST, 1, 0);
            tableLayoutPanel_NumericUpDowns.Controls.Add(lblColdInchWFS, 1, 3);
            tableLayoutPanel_NumericUpDowns.Controls.Add(lblMeterTimeConst, 1, 1);
            tableLayoutPanel_NumericUpDowns.Controls.Add(lblAnScansBtwUpdates, 1, 2);
            tableLayoutPanel_NumericUpDowns.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel_NumericUpDowns.Location = new System.Drawing.Point(232, 92);
            tableLayoutPanel_NumericUpDowns.Margin = new System.Windows.Forms.Padding(0);
            tableLayoutPanel_NumericUpDowns.Name = "tableLayoutPanel_NumericUpDowns";
            tableLayoutPanel_NumericUpDowns.RowCount = 5;
            tableLayoutPanel_NumericUpDowns.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_NumericUpDowns.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_NumericUpDowns.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_NumericUpDowns.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_NumericUpDowns.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel_NumericUpDowns.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tableLayoutPanel_NumericUpDowns.Size = new System.Drawing.Size(267, 129);
            tableLayoutPanel_NumericUpDowns.TabIndex = 18;
            // 
            // udColdInchWFS
            // 
            udColdInchWFS.Anchor = System.Windows.Forms.AnchorStyles.Right;
            udColdInchWFS.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            udColdInchWFS.Location = new System.Drawing.Point(3, 84);
            udColdInchWFS.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            udColdInchWFS.Name = "udColdInchWFS";
            udColdInchWFS.Size = new System.Drawing.Size(64, 21);
            udColdInchWFS.TabIndex = 15;
            udColdInchWFS.Tag = "700";
            udColdInchWFS.ValueChanged += new System.EventHandler(udColdInchWFS_ValueChanged);
            // 
            // udAnScansBtwUpdates
            // 
            udAnScansBtwUpdates.Anchor = System.Windows.Forms.AnchorStyles.Right;
            udAnScansBtwUpdates.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            udAnScansBtwUpdates.Location = new System.Drawing.Point(3, 57);
            udAnScansBtwUpdates.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            udAnScansBtwUpdates.Name = "udAnScansBtwUpdates";
            udAnScansBtwUpdates.Size = new System.Drawing.Size(64, 21);
            udAnScansBtwUpdates.TabIndex = 13;
            udAnScansBtwUpdates.Tag = "30739";
            udAnScansBtwUpdates.ValueChanged += new System.EventHandler(udAnScansBtwUpdate_ValueChanged);
            // 
            // udMeterTimeConst
            // 
            udMeterTimeConst.Anchor = System.Windows.Forms.AnchorStyles.Right;
            udMeterTimeConst.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            udMeterTimeConst.Location = new System.Drawing.Point(3, 30);
            udMeterTimeConst.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            udMeterTimeConst.Name = "udMeterTimeConst";
            udMeterTimeConst.Size = new System.Drawing.Size(64, 21);
            udMeterTimeConst.TabIndex = 11;
            udMeterTimeConst.Tag = "702";
            udMeterTimeConst.ValueChanged += new System.EventHandler(udMeterTimeConst_ValueChanged);
            // 
            // udTAST
            // 
            udTAST.Anchor = System.Windows.Forms.AnchorStyles.Right;
            udTAST.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            udTAST.Location = new System.Drawing.Point(3, 3);
            udTAST.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            udTAST.Name = "udTAST";
            udTAST.Size = new System.Drawing.Size(64, 21);
            udTAST.TabIndex = 8;
            udTAST.Tag = "701";
            udTAST.ValueChanged += new System.EventHandler(udTAST_ValueChanged);
            // 
            // lblTAST
            // 
            lblTAST.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lblTAST.AutoEllipsis = true;
            lblTAST.AutoSize = true;
            lblTAST.Location = new System.Drawing.Point(73, 7);
            lblTAST.Margin = new System.Windows.Forms.Padding(3);
            lblTAST.MaximumSize = new System.Drawing.Size(250, 0);
            lblTAST.Name = "lblTAST";
            lblTAST.Size = new System.Drawing.Size(121, 13);
            lblTAST.TabIndex = 10;
            lblTAST.Text = "TAST update frequency";
            // 
            // lblColdInchWFS
            // 
            lblColdInchWFS.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lblColdInchWFS.AutoEllipsis = true;
            lblColdInchWFS.AutoSize = true;
            lblColdInchWFS.Location = new System.Drawing.Point(73, 88);
            lblColdInchWFS.Margin = new System.Windows.Forms.Padding(3);
            lblColdInchWFS.Name = "lblColdInchWFS";
            lblColdInchWFS.Size = new System.Drawing.Size(129, 13);
            lblColdInchWFS.TabIndex = 16;
            lblColdInchWFS.Text = "Cold-inch wire feed speed";
            // 
            // lblMeterTimeConst
            // 
            lblMeterTimeConst.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lblMeterTimeConst.AutoEllipsis = true;
            lblMeterTimeConst.AutoSize = true;
            lblMeterTimeConst.Location = new System.Drawing.Point(73, 34);
            lblMeterTimeConst.Margin = new System.Windows.Forms.Padding(3);
            lblMeterTimeConst.MaximumSize = new System.Drawing.Size(250, 0);
            lblMeterTimeConst.Name = "lblMeterTimeConst";
            lblMeterTimeConst.Size = new System.Drawing.Size(100, 13);
            lblMeterTimeConst.TabIndex = 12;
            lblMeterTimeConst.Text = "Meter time constant";
            // 
            // lblAnScansBtwUpdates
            // 
            lblAnScansBtwUpdates.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lblAnScansBtwUpdates.AutoEllipsis = true;
            lblAnScansBtwUpdates.AutoSize = true;
            lblAnScansBtwUpdates.Location = new System.Drawing.Point(73, 61);
            lblAnScansBtwUpdates.Margin = new System.Windows.Forms.Padding(3);
            lblAnScansBtwUpdates.Name = "lblAnScansBtwUpdates";
            lblAnScansBtwUpdates.Size = new System.Drawing.Size(156, 13);
            lblAnScansBtwUpdates.TabIndex = 14;
            lblAnScansBtwUpdates.Text = "Analog scans between updates";
            // 
            // tableLayoutPanel_CheckBoxes
            // 
            tableLayoutPanel_CheckBoxes.AutoSize = true;
            tableLayoutPanel_CheckBoxes.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tableLayoutPanel_CheckBoxes.ColumnCount = 1;
            tableLayoutPanel_CheckBoxes.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel_CheckBoxes.Controls.Add(chkRestoreSettings, 0, 1);
            tableLayoutPanel_CheckBoxes.Controls.Add(chkFaultNoPolled, 0, 2);
            tableLayoutPanel_CheckBoxes.Controls.Add(chkReportOuterLim, 0, 3);
            tableLayoutPanel_CheckBoxes.Controls.Add(chkPassiveMode, 0, 0);
            tableLayoutPanel_CheckBoxes.Dock = System.Windows.Forms.DockStyle.Top;
            tableLayoutPanel_CheckBoxes.Location = new System.Drawing.Point(232, 0);
            tableLayoutPanel_CheckBoxes.Margin = new System.Windows.Forms.Padding(0);
            tableLayoutPanel_CheckBoxes.Name = "tableLayoutPanel_CheckBoxes";
            tableLayoutPanel_CheckBoxes.RowCount = 4;
            tableLayoutPanel_SysControl.SetRowSpan(tableLayoutPanel_CheckBoxes, 2);
            tableLayoutPanel_CheckBoxes.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_CheckBoxes.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_CheckBoxes.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_CheckBoxes.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_CheckBoxes.Size = new System.Drawing.Size(267, 92);
            tableLayoutPanel_CheckBoxes.TabIndex = 18;
            // 
            // chkRestoreSettings
            // 
            chkRestoreSettings.AutoSize = true;
            chkRestoreSettings.Location = new System.Drawing.Point(3, 26);
            chkRestoreSettings.Name = "chkRestoreSettings";
            chkRestoreSettings.Size = new System.Drawing.Size(205, 17);
            chkRestoreSettings.TabIndex = 4;
            chkRestoreSettings.Text = "Restore settings from memory on reset";
            chkRestoreSettings.UseVisualStyleBackColor = true;
            chkRestoreSettings.CheckedChanged += new System.EventHandler(udMacID_ValueChanged);
            // 
            // chkFaultNoPolled
            // 
            chkFaultNoPolled.AutoSize = true;
            chkFaultNoPolled.Location = new System.Drawing.Point(3, 49);
            chkFaultNoPolled.Name = "chkFaultNoPolled";
            chkFaultNoPolled.Size = new System.Drawing.Size(204, 17);
            chkFaultNoPolled.TabIndex = 5;
            chkFaultNoPolled.Text = "Fault if no polled connection detected";
            chkFaultNoPolled.UseVisualStyleBackColor = true;
            chkFaultNoPolled.CheckedChanged += new System.EventHandler(udMacID_ValueChanged);
            // 
            // chkReportOuterLim
            // 
            chkReportOuterLim.AutoSize = true;
            chkReportOuterLim.Location = new System.Drawing.Point(3, 72);
            chkReportOuterLim.Name = "chkReportOuterLim";
            chkReportOuterLim.Size = new System.Drawing.Size(214, 17);
            chkReportOuterLim.TabIndex = 6;
            chkReportOuterLim.Text = "Report Trim/Wave Outer Process Limits";
            chkReportOuterLim.UseVisualStyleBackColor = true;
            chkReportOuterLim.CheckedChanged += new System.EventHandler(udMacID_ValueChanged);
            // 
            // chkPassiveMode
            // 
            chkPassiveMode.AutoSize = true;
            chkPassiveMode.Location = new System.Drawing.Point(3, 3);
            chkPassiveMode.Name = "chkPassiveMode";
            chkPassiveMode.Size = new System.Drawing.Size(174, 17);
            chkPassiveMode.TabIndex = 3;
            chkPassiveMode.Text = "Enable passive mode operation";
            chkPassiveMode.UseVisualStyleBackColor = true;
            chkPassiveMode.CheckedChanged += new System.EventHandler(udMacID_ValueChanged);
            // 
            // gbEventLogging
            // 
            gbEventLogging.AutoSize = true;
            gbEventLogging.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            gbEventLogging.Controls.Add(tableLayoutPanelEventLogging);
            gbEventLogging.Dock = System.Windows.Forms.DockStyle.Fill;
            gbEventLogging.Location = new System.Drawing.Point(3, 84);
            gbEventLogging.Name = "gbEventLogging";
            tableLayoutPanel_SysControl.SetRowSpan(gbEventLogging, 2);
            gbEventLogging.Size = new System.Drawing.Size(226, 134);
            gbEventLogging.TabIndex = 2;
            gbEventLogging.TabStop = false;
            gbEventLogging.Text = "Event Logging";
            // 
            // tableLayoutPanelEventLogging
            // 
            tableLayoutPanelEventLogging.AutoSize = true;
            tableLayoutPanelEventLogging.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tableLayoutPanelEventLogging.ColumnCount = 1;
            tableLayoutPanelEventLogging.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanelEventLogging.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tableLayoutPanelEventLogging.Controls.Add(chkLogSwErrors, 0, 3);
            tableLayoutPanelEventLogging.Controls.Add(chkLogInitErrors, 0, 4);
            tableLayoutPanelEventLogging.Controls.Add(chkLogDeallocEvents, 0, 1);
            tableLayoutPanelEventLogging.Controls.Add(chkLogBusErrors, 0, 2);
            tableLayoutPanelEventLogging.Controls.Add(chkLogCnxTimeout, 0, 0);
            tableLayoutPanelEventLogging.Dock = System.Windows.Forms.DockStyle.None;
            tableLayoutPanelEventLogging.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            tableLayoutPanelEventLogging.Location = new System.Drawing.Point(3, 16);
            tableLayoutPanelEventLogging.Margin = new System.Windows.Forms.Padding(0);
            tableLayoutPanelEventLogging.Name = "tableLayoutPanelEventLogging";
            tableLayoutPanelEventLogging.RowCount = 5;
            tableLayoutPanelEventLogging.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanelEventLogging.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanelEventLogging.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanelEventLogging.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanelEventLogging.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanelEventLogging.Size = new System.Drawing.Size(220, 115);
            tableLayoutPanelEventLogging.TabIndex = 17;
            // 
            // chkLogSwErrors
            // 
            chkLogSwErrors.AutoSize = true;
            chkLogSwErrors.Location = new System.Drawing.Point(3, 72);
            chkLogSwErrors.Name = "chkLogSwErrors";
            chkLogSwErrors.Size = new System.Drawing.Size(133, 17);
            chkLogSwErrors.TabIndex = 9;
            chkLogSwErrors.Text = "Schedule switch errors";
            chkLogSwErrors.UseVisualStyleBackColor = true;
            chkLogSwErrors.CheckedChanged += new System.EventHandler(udMacID_ValueChanged);
            // 
            // chkLogInitErrors
            // 
            chkLogInitErrors.AutoSize = true;
            chkLogInitErrors.Location = new System.Drawing.Point(3, 95);
            chkLogInitErrors.Name = "chkLogInitErrors";
            chkLogInitErrors.Size = new System.Drawing.Size(109, 17);
            chkLogInitErrors.TabIndex = 10;
            chkLogInitErrors.Text = "Initialization errors";
            chkLogInitErrors.UseVisualStyleBackColor = true;
            chkLogInitErrors.CheckedChanged += new System.EventHandler(udMacID_ValueChanged);
            // 
            // chkLogDeallocEvents
            // 
            chkLogDeallocEvents.AutoSize = true;
            chkLogDeallocEvents.Location = new System.Drawing.Point(3, 26);
            chkLogDeallocEvents.Name = "chkLogDeallocEvents";
            chkLogDeallocEvents.Size = new System.Drawing.Size(120, 17);
            chkLogDeallocEvents.TabIndex = 7;
            chkLogDeallocEvents.Text = "Deallocation events";
            chkLogDeallocEvents.UseVisualStyleBackColor = true;
            chkLogDeallocEvents.CheckedChanged += new System.EventHandler(udMacID_ValueChanged);
            // 
            // chkLogBusErrors
            // 
            chkLogBusErrors.AutoSize = true;
            chkLogBusErrors.Location = new System.Drawing.Point(3, 49);
            chkLogBusErrors.Name = "chkLogBusErrors";
            chkLogBusErrors.Size = new System.Drawing.Size(73, 17);
            chkLogBusErrors.TabIndex = 8;
            chkLogBusErrors.Text = "Bus errors";
            chkLogBusErrors.UseVisualStyleBackColor = true;
            chkLogBusErrors.CheckedChanged += new System.EventHandler(udMacID_ValueChanged);
            // 
            // chkLogCnxTimeout
            // 
            chkLogCnxTimeout.AutoSize = true;
            chkLogCnxTimeout.Location = new System.Drawing.Point(3, 3);
            chkLogCnxTimeout.Name = "chkLogCnxTimeout";
            chkLogCnxTimeout.Size = new System.Drawing.Size(122, 17);
            chkLogCnxTimeout.TabIndex = 6;
            chkLogCnxTimeout.Text = "Connection timeouts";
            chkLogCnxTimeout.UseVisualStyleBackColor = true;
            chkLogCnxTimeout.CheckedChanged += new System.EventHandler(udMacID_ValueChanged);
            // 
            // gbANChannels
            // 
            gbANChannels.AutoSize = true;
            gbANChannels.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            gbANChannels.Controls.Add(tableLayoutPanel_ANChannels);
            gbANChannels.Dock = System.Windows.Forms.DockStyle.Top;
            gbANChannels.Location = new System.Drawing.Point(3, 249);
            gbANChannels.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            gbANChannels.MinimumSize = new System.Drawing.Size(245, 0);
            gbANChannels.Name = "gbANChannels";
            gbANChannels.Size = new System.Drawing.Size(245, 127);
            gbANChannels.TabIndex = 1;
            gbANChannels.TabStop = false;
            gbANChannels.Text = "Analog input channels";
            // 
            // tableLayoutPanel_ANChannels
            // 
            tableLayoutPanel_ANChannels.AutoSize = true;
            tableLayoutPanel_ANChannels.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tableLayoutPanel_ANChannels.ColumnCount = 4;
            tableLayoutPanel_ANChannels.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel_ANChannels.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel_ANChannels.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tableLayoutPanel_ANChannels.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel_ANChannels.Controls.Add(lblActive, 2, 0);
            tableLayoutPanel_ANChannels.Controls.Add(lblHysteresis, 1, 0);
            tableLayoutPanel_ANChannels.Controls.Add(udAn1Hyst, 1, 1);
            tableLayoutPanel_ANChannels.Controls.Add(udAn2Hyst, 1, 2);
            tableLayoutPanel_ANChannels.Controls.Add(udAn3Hyst, 1, 3);
            tableLayoutPanel_ANChannels.Controls.Add(lblAn1Hyst, 0, 1);
            tableLayoutPanel_ANChannels.Controls.Add(lblAn3Hyst, 0, 3);
            tableLayoutPanel_ANChannels.Controls.Add(lblAn2Hyst, 0, 2);
            tableLayoutPanel_ANChannels.Controls.Add(chkAn1Active, 3, 1);
            tableLayoutPanel_ANChannels.Controls.Add(chkAn2Active, 3, 2);
            tableLayoutPanel_ANChannels.Controls.Add(chkAn3Active, 3, 3);
            tableLayoutPanel_ANChannels.Dock = System.Windows.Forms.DockStyle.Top;
            tableLayoutPanel_ANChannels.Location = new System.Drawing.Point(3, 16);
            tableLayoutPanel_ANChannels.Margin = new System.Windows.Forms.Padding(0);
            tableLayoutPanel_ANChannels.Name = "tableLayoutPanel_ANChannels";
            tableLayoutPanel_ANChannels.RowCount = 4;
            tableLayoutPanel_ANChannels.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_ANChannels.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_ANChannels.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_ANChannels.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_ANChannels.Size = new System.Drawing.Size(239, 108);
            tableLayoutPanel_ANChannels.TabIndex = 17;
            // 
            // lblActive
            // 
            lblActive.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lblActive.AutoEllipsis = true;
            tableLayoutPanel_ANChannels.SetColumnSpan(lblActive, 2);
            lblActive.Location = new System.Drawing.Point(108, 3);
            lblActive.Margin = new System.Windows.Forms.Padding(3);
            lblActive.Name = "lblActive";
            lblActive.Size = new System.Drawing.Size(52, 21);
            lblActive.TabIndex = 13;
            lblActive.Text = "Active";
            lblActive.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblHysteresis
            // 
            lblHysteresis.Anchor = System.Windows.Forms.AnchorStyles.None;
            lblHysteresis.AutoEllipsis = true;
            lblHysteresis.AutoSize = true;
            lblHysteresis.Location = new System.Drawing.Point(45, 7);
            lblHysteresis.Margin = new System.Windows.Forms.Padding(3);
            lblHysteresis.Name = "lblHysteresis";
            lblHysteresis.Size = new System.Drawing.Size(55, 13);
            lblHysteresis.TabIndex = 12;
            lblHysteresis.Text = "Hysteresis";
            // 
            // udAn1Hyst
            // 
            udAn1Hyst.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            udAn1Hyst.Location = new System.Drawing.Point(43, 30);
            udAn1Hyst.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
            udAn1Hyst.Minimum = new decimal(new int[] {
            32767,
            0,
            0,
            -2147483648});
            udAn1Hyst.Name = "udAn1Hyst";
            udAn1Hyst.Size = new System.Drawing.Size(59, 21);
            udAn1Hyst.TabIndex = 0;
            udAn1Hyst.ValueChanged += new System.EventHandler(udAn1Hyst_ValueChanged);
            // 
            // udAn2Hyst
            // 
            udAn2Hyst.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            udAn2Hyst.Location = new System.Drawing.Point(43, 57);
            udAn2Hyst.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
            udAn2Hyst.Minimum = new decimal(new int[] {
            32767,
            0,
            0,
            -2147483648});
            udAn2Hyst.Name = "udAn2Hyst";
            udAn2Hyst.Size = new System.Drawing.Size(59, 21);
            udAn2Hyst.TabIndex = 2;
            udAn2Hyst.ValueChanged += new System.EventHandler(udAn2Hyst_ValueChanged);
            // 
            // udAn3Hyst
            // 
            udAn3Hyst.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            udAn3Hyst.Location = new System.Drawing.Point(43, 84);
            udAn3Hyst.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
            udAn3Hyst.Minimum = new decimal(new int[] {
            32767,
            0,
            0,
            -2147483648});
            udAn3Hyst.Name = "udAn3Hyst";
            udAn3Hyst.Size = new System.Drawing.Size(59, 21);
            udAn3Hyst.TabIndex = 4;
            udAn3Hyst.ValueChanged += new System.EventHandler(udAn3Hyst_ValueChanged);
            // 
            // lblAn1Hyst
            // 
            lblAn1Hyst.Anchor = System.Windows.Forms.AnchorStyles.Right;
            lblAn1Hyst.AutoEllipsis = true;
            lblAn1Hyst.AutoSize = true;
            lblAn1Hyst.Location = new System.Drawing.Point(3, 34);
            lblAn1Hyst.Margin = new System.Windows.Forms.Padding(3);
            lblAn1Hyst.Name = "lblAn1Hyst";
            lblAn1Hyst.Size = new System.Drawing.Size(34, 13);
            lblAn1Hyst.TabIndex = 11;
            lblAn1Hyst.Text = "AN 1:";
            lblAn1Hyst.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblAn3Hyst
            // 
            lblAn3Hyst.Anchor = System.Windows.Forms.AnchorStyles.Right;
            lblAn3Hyst.AutoEllipsis = true;
            lblAn3Hyst.AutoSize = true;
            lblAn3Hyst.Location = new System.Drawing.Point(3, 88);
            lblAn3Hyst.Margin = new System.Windows.Forms.Padding(3);
            lblAn3Hyst.Name = "lblAn3Hyst";
            lblAn3Hyst.Size = new System.Drawing.Size(34, 13);
            lblAn3Hyst.TabIndex = 19;
            lblAn3Hyst.Text = "AN 3:";
            lblAn3Hyst.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblAn2Hyst
            // 
            lblAn2Hyst.Anchor = System.Windows.Forms.AnchorStyles.Right;
            lblAn2Hyst.AutoEllipsis = true;
            lblAn2Hyst.AutoSize = true;
            lblAn2Hyst.Location = new System.Drawing.Point(3, 61);
            lblAn2Hyst.Margin = new System.Windows.Forms.Padding(3);
            lblAn2Hyst.Name = "lblAn2Hyst";
            lblAn2Hyst.Size = new System.Drawing.Size(34, 13);
            lblAn2Hyst.TabIndex = 16;
            lblAn2Hyst.Text = "AN 2:";
            lblAn2Hyst.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chkAn1Active
            // 
            chkAn1Active.Anchor = System.Windows.Forms.AnchorStyles.Left;
            chkAn1Active.AutoSize = true;
            chkAn1Active.Location = new System.Drawing.Point(128, 33);
            chkAn1Active.Name = "chkAn1Active";
            chkAn1Active.Size = new System.Drawing.Size(15, 14);
            chkAn1Active.TabIndex = 1;
            chkAn1Active.UseVisualStyleBackColor = true;
            chkAn1Active.CheckedChanged += new System.EventHandler(udMacID_ValueChanged);
            // 
            // chkAn2Active
            // 
            chkAn2Active.Anchor = System.Windows.Forms.AnchorStyles.Left;
            chkAn2Active.AutoSize = true;
            chkAn2Active.Location = new System.Drawing.Point(128, 60);
            chkAn2Active.Name = "chkAn2Active";
            chkAn2Active.Size = new System.Drawing.Size(15, 14);
            chkAn2Active.TabIndex = 3;
            chkAn2Active.UseVisualStyleBackColor = true;
            chkAn2Active.CheckedChanged += new System.EventHandler(udMacID_ValueChanged);
            // 
            // chkAn3Active
            // 
            chkAn3Active.Anchor = System.Windows.Forms.AnchorStyles.Left;
            chkAn3Active.AutoSize = true;
            chkAn3Active.Location = new System.Drawing.Point(128, 87);
            chkAn3Active.Name = "chkAn3Active";
            chkAn3Active.Size = new System.Drawing.Size(15, 14);
            chkAn3Active.TabIndex = 5;
            chkAn3Active.UseVisualStyleBackColor = true;
            chkAn3Active.CheckedChanged += new System.EventHandler(udMacID_ValueChanged);
            // 
            // gbPolledIO
            // 
            gbPolledIO.AutoSize = true;
            gbPolledIO.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            gbPolledIO.Controls.Add(tableLayoutPanel_PolledIO);
            gbPolledIO.Dock = System.Windows.Forms.DockStyle.Top;
            gbPolledIO.Location = new System.Drawing.Point(254, 249);
            gbPolledIO.Name = "gbPolledIO";
            tableLayoutPanelMain_tabConfiguration.SetRowSpan(gbPolledIO, 2);
            gbPolledIO.Size = new System.Drawing.Size(254, 165);
            gbPolledIO.TabIndex = 2;
            gbPolledIO.TabStop = false;
            gbPolledIO.Text = "Polled I/O Connection";
            // 
            // tableLayoutPanel_PolledIO
            // 
            tableLayoutPanel_PolledIO.AutoSize = true;
            tableLayoutPanel_PolledIO.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tableLayoutPanel_PolledIO.ColumnCount = 3;
            tableLayoutPanel_PolledIO.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tableLayoutPanel_PolledIO.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel_PolledIO.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel_PolledIO.Controls.Add(lblWorkpointInput, 0, 0);
            tableLayoutPanel_PolledIO.Controls.Add(pnlWorkpointInput, 1, 1);
            tableLayoutPanel_PolledIO.Controls.Add(lblTrimInput, 0, 2);
            tableLayoutPanel_PolledIO.Controls.Add(pnlTrimInput, 1, 3);
            tableLayoutPanel_PolledIO.Controls.Add(lblAnalogOutput, 0, 4);
            tableLayoutPanel_PolledIO.Controls.Add(pnlAnalogOutput, 1, 5);
            tableLayoutPanel_PolledIO.Dock = System.Windows.Forms.DockStyle.None;
            tableLayoutPanel_PolledIO.Location = new System.Drawing.Point(3, 16);
            tableLayoutPanel_PolledIO.Margin = new System.Windows.Forms.Padding(0);
            tableLayoutPanel_PolledIO.Name = "tableLayoutPanel_PolledIO";
            tableLayoutPanel_PolledIO.RowCount = 6;
            tableLayoutPanel_PolledIO.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_PolledIO.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_PolledIO.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_PolledIO.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_PolledIO.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_PolledIO.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_PolledIO.Size = new System.Drawing.Size(248, 146);
            tableLayoutPanel_PolledIO.TabIndex = 17;
            // 
            // lblWorkpointInput
            // 
            lblWorkpointInput.AutoSize = true;
            tableLayoutPanel_PolledIO.SetColumnSpan(lblWorkpointInput, 2);
            lblWorkpointInput.Location = new System.Drawing.Point(3, 3);
            lblWorkpointInput.Margin = new System.Windows.Forms.Padding(3);
            lblWorkpointInput.Name = "lblWorkpointInput";
            lblWorkpointInput.Size = new System.Drawing.Size(82, 13);
            lblWorkpointInput.TabIndex = 8;
            lblWorkpointInput.Text = "Workpoint input";
            // 
            // pnlWorkpointInput
            // 
            pnlWorkpointInput.AutoSize = true;
            pnlWorkpointInput.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            pnlWorkpointInput.Controls.Add(tableLayoutPanel_WorkpointInput);
            pnlWorkpointInput.Dock = System.Windows.Forms.DockStyle.Fill;
            pnlWorkpointInput.Location = new System.Drawing.Point(23, 22);
            pnlWorkpointInput.Name = "pnlWorkpointInput";
            pnlWorkpointInput.Size = new System.Drawing.Size(222, 17);
            pnlWorkpointInput.TabIndex = 6;
            // 
            // tableLayoutPanel_WorkpointInput
            // 
            tableLayoutPanel_WorkpointInput.AutoSize = true;
            tableLayoutPanel_WorkpointInput.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tableLayoutPanel_WorkpointInput.ColumnCount = 2;
            tableLayoutPanel_WorkpointInput.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel_WorkpointInput.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel_WorkpointInput.Controls.Add(rbWPUnscaled, 0, 0);
            tableLayoutPanel_WorkpointInput.Controls.Add(rbWPEng, 1, 0);
            tableLayoutPanel_WorkpointInput.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel_WorkpointInput.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel_WorkpointInput.Margin = new System.Windows.Forms.Padding(0);
            tableLayoutPanel_WorkpointInput.Name = "tableLayoutPanel_WorkpointInput";
            tableLayoutPanel_WorkpointInput.RowCount = 1;
            tableLayoutPanel_WorkpointInput.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_WorkpointInput.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 17F));
            tableLayoutPanel_WorkpointInput.Size = new System.Drawing.Size(222, 17);
            tableLayoutPanel_WorkpointInput.TabIndex = 21;
            // 
            // rbWPUnscaled
            // 
            rbWPUnscaled.Anchor = System.Windows.Forms.AnchorStyles.Left;
            rbWPUnscaled.AutoSize = true;
            rbWPUnscaled.Checked = true;
            rbWPUnscaled.Location = new System.Drawing.Point(0, 0);
            rbWPUnscaled.Margin = new System.Windows.Forms.Padding(0);
            rbWPUnscaled.Name = "rbWPUnscaled";
            rbWPUnscaled.Size = new System.Drawing.Size(104, 17);
            rbWPUnscaled.TabIndex = 0;
            rbWPUnscaled.TabStop = true;
            rbWPUnscaled.Text = "Unscaled values";
            rbWPUnscaled.UseVisualStyleBackColor = true;
            rbWPUnscaled.CheckedChanged += new System.EventHandler(udMacID_ValueChanged);
            // 
            // rbWPEng
            // 
            rbWPEng.Anchor = System.Windows.Forms.AnchorStyles.Left;
            rbWPEng.AutoSize = true;
            rbWPEng.Location = new System.Drawing.Point(111, 0);
            rbWPEng.Margin = new System.Windows.Forms.Padding(0);
            rbWPEng.Name = "rbWPEng";
            rbWPEng.Size = new System.Drawing.Size(106, 17);
            rbWPEng.TabIndex = 1;
            rbWPEng.Text = "Engineering units";
            rbWPEng.UseVisualStyleBackColor = true;
            // 
            // lblTrimInput
            // 
            lblTrimInput.AutoSize = true;
            tableLayoutPanel_PolledIO.SetColumnSpan(lblTrimInput, 2);
            lblTrimInput.Location = new System.Drawing.Point(3, 45);
            lblTrimInput.Margin = new System.Windows.Forms.Padding(3);
            lblTrimInput.Name = "lblTrimInput";
            lblTrimInput.Size = new System.Drawing.Size(123, 13);
            lblTrimInput.TabIndex = 9;
            lblTrimInput.Text = "Trim/Wave Control input";
            // 
            // pnlTrimInput
            // 
            pnlTrimInput.AutoSize = true;
            pnlTrimInput.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            pnlTrimInput.Controls.Add(tableLayoutPanel_TrimInput);
            pnlTrimInput.Dock = System.Windows.Forms.DockStyle.Fill;
            pnlTrimInput.Location = new System.Drawing.Point(23, 64);
            pnlTrimInput.Name = "pnlTrimInput";
            pnlTrimInput.Size = new System.Drawing.Size(222, 17);
            pnlTrimInput.TabIndex = 0;
            // 
            // tableLayoutPanel_TrimInput
            // 
            tableLayoutPanel_TrimInput.AutoSize = true;
            tableLayoutPanel_TrimInput.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tableLayoutPanel_TrimInput.ColumnCount = 2;
            tableLayoutPanel_TrimInput.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel_TrimInput.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel_TrimInput.Controls.Add(rbTrimUnscaled, 0, 0);
            tableLayoutPanel_TrimInput.Controls.Add(rbTrimEng, 1, 0);
            tableLayoutPanel_TrimInput.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel_TrimInput.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel_TrimInput.Margin = new System.Windows.Forms.Padding(0);
            tableLayoutPanel_TrimInput.Name = "tableLayoutPanel_TrimInput";
            tableLayoutPanel_TrimInput.RowCount = 1;
            tableLayoutPanel_TrimInput.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_TrimInput.Size = new System.Drawing.Size(222, 17);
            tableLayoutPanel_TrimInput.TabIndex = 22;
            // 
            // rbTrimUnscaled
            // 
            rbTrimUnscaled.Anchor = System.Windows.Forms.AnchorStyles.Left;
            rbTrimUnscaled.AutoSize = true;
            rbTrimUnscaled.Checked = true;
            rbTrimUnscaled.Location = new System.Drawing.Point(0, 0);
            rbTrimUnscaled.Margin = new System.Windows.Forms.Padding(0);
            rbTrimUnscaled.Name = "rbTrimUnscaled";
            rbTrimUnscaled.Size = new System.Drawing.Size(104, 17);
            rbTrimUnscaled.TabIndex = 3;
            rbTrimUnscaled.TabStop = true;
            rbTrimUnscaled.Text = "Unscaled values";
            rbTrimUnscaled.UseVisualStyleBackColor = true;
            rbTrimUnscaled.CheckedChanged += new System.EventHandler(udMacID_ValueChanged);
            // 
            // rbTrimEng
            // 
            rbTrimEng.Anchor = System.Windows.Forms.AnchorStyles.Left;
            rbTrimEng.AutoSize = true;
            rbTrimEng.Location = new System.Drawing.Point(111, 0);
            rbTrimEng.Margin = new System.Windows.Forms.Padding(0);
            rbTrimEng.Name = "rbTrimEng";
            rbTrimEng.Size = new System.Drawing.Size(106, 17);
            rbTrimEng.TabIndex = 2;
            rbTrimEng.Text = "Engineering units";
            rbTrimEng.UseVisualStyleBackColor = true;
            // 
            // lblAnalogOutput
            // 
            lblAnalogOutput.AutoSize = true;
            tableLayoutPanel_PolledIO.SetColumnSpan(lblAnalogOutput, 2);
            lblAnalogOutput.Location = new System.Drawing.Point(3, 87);
            lblAnalogOutput.Margin = new System.Windows.Forms.Padding(3);
            lblAnalogOutput.Name = "lblAnalogOutput";
            lblAnalogOutput.Size = new System.Drawing.Size(73, 13);
            lblAnalogOutput.TabIndex = 10;
            lblAnalogOutput.Text = "Analog output";
            // 
            // pnlAnalogOutput
            // 
            pnlAnalogOutput.AutoSize = true;
            pnlAnalogOutput.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            pnlAnalogOutput.Controls.Add(tableLayoutPanel_AnalogOutput);
            pnlAnalogOutput.Dock = System.Windows.Forms.DockStyle.Top;
            pnlAnalogOutput.Location = new System.Drawing.Point(23, 106);
            pnlAnalogOutput.Name = "pnlAnalogOutput";
            pnlAnalogOutput.Size = new System.Drawing.Size(222, 37);
            pnlAnalogOutput.TabIndex = 7;
            // 
            // tableLayoutPanel_AnalogOutput
            // 
            tableLayoutPanel_AnalogOutput.AutoSize = true;
            tableLayoutPanel_AnalogOutput.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tableLayoutPanel_AnalogOutput.ColumnCount = 2;
            tableLayoutPanel_AnalogOutput.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel_AnalogOutput.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel_AnalogOutput.Controls.Add(rbWeldScore, 0, 1);
            tableLayoutPanel_AnalogOutput.Controls.Add(rbCommandedWFS, 1, 0);
            tableLayoutPanel_AnalogOutput.Controls.Add(rbActualWFS, 0, 0);
            tableLayoutPanel_AnalogOutput.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel_AnalogOutput.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel_AnalogOutput.Margin = new System.Windows.Forms.Padding(0);
            tableLayoutPanel_AnalogOutput.Name = "tableLayoutPanel_AnalogOutput";
            tableLayoutPanel_AnalogOutput.RowCount = 2;
            tableLayoutPanel_AnalogOutput.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_AnalogOutput.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tableLayoutPanel_AnalogOutput.Size = new System.Drawing.Size(222, 37);
            tableLayoutPanel_AnalogOutput.TabIndex = 23;
            // 
            // rbWeldScore
            // 
            rbWeldScore.Anchor = System.Windows.Forms.AnchorStyles.Left;
            rbWeldScore.AutoSize = true;
            rbWeldScore.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            rbWeldScore.Location = new System.Drawing.Point(0, 18);
            rbWeldScore.Margin = new System.Windows.Forms.Padding(0);
            rbWeldScore.Name = "rbWeldScore";
            rbWeldScore.Size = new System.Drawing.Size(78, 17);
            rbWeldScore.TabIndex = 2;
            rbWeldScore.Text = "WeldScore";
            rbWeldScore.UseVisualStyleBackColor = true;
            // 
            // rbCommandedWFS
            // 
            rbCommandedWFS.Anchor = System.Windows.Forms.AnchorStyles.Left;
            rbCommandedWFS.AutoSize = true;
            rbCommandedWFS.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            rbCommandedWFS.Location = new System.Drawing.Point(111, 0);
            rbCommandedWFS.Margin = new System.Windows.Forms.Padding(0);
            rbCommandedWFS.Name = "rbCommandedWFS";
            rbCommandedWFS.Size = new System.Drawing.Size(111, 17);
            rbCommandedWFS.TabIndex = 1;
            rbCommandedWFS.Text = "Commanded WFS";
            rbCommandedWFS.UseVisualStyleBackColor = true;
            // 
            // rbActualWFS
            // 
            rbActualWFS.Anchor = System.Windows.Forms.AnchorStyles.Left;
            rbActualWFS.AutoSize = true;
            rbActualWFS.Checked = true;
            rbActualWFS.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            rbActualWFS.Location = new System.Drawing.Point(0, 0);
            rbActualWFS.Margin = new System.Windows.Forms.Padding(0);
            rbActualWFS.Name = "rbActualWFS";
            rbActualWFS.Size = new System.Drawing.Size(82, 17);
            rbActualWFS.TabIndex = 0;
            rbActualWFS.TabStop = true;
            rbActualWFS.Text = "Actual WFS";
            rbActualWFS.UseVisualStyleBackColor = true;
            rbActualWFS.CheckedChanged += new System.EventHandler(udMacID_ValueChanged);
            // 
            // btnApply
            // 
            btnApply.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            btnApply.AutoSize = true;
            btnApply.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            btnApply.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            btnApply.Image = PowerWaveManager.Properties.Resources.go_next;
            btnApply.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            btnApply.Location = new System.Drawing.Point(3, 438);
            btnApply.Name = "btnApply";
            btnApply.Padding = new System.Windows.Forms.Padding(3);
            btnApply.Size = new System.Drawing.Size(121, 29);
            btnApply.TabIndex = 17;
            btnApply.Text = "Apply Settings";
            btnApply.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            btnApply.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            btnApply.UseVisualStyleBackColor = true;
            btnApply.Click += new System.EventHandler(btnApply_Click);
            // 
            // tabMonitor
            // 
            tabMonitor.AutoScroll = true;
            tabMonitor.Controls.Add(tableLayoutPanelMain_tabMonitor);
            tabMonitor.Location = new System.Drawing.Point(4, 22);
            tabMonitor.Name = "tabMonitor";
            tabMonitor.Padding = new System.Windows.Forms.Padding(3);
            tabMonitor.Size = new System.Drawing.Size(786, 470);
            tabMonitor.TabIndex = 2;
            tabMonitor.Text = "Monitor";
            tabMonitor.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanelMain_tabMonitor
            // 
            tableLayoutPanelMain_tabMonitor.AutoScroll = true;
            tableLayoutPanelMain_tabMonitor.AutoSize = true;
            tableLayoutPanelMain_tabMonitor.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tableLayoutPanelMain_tabMonitor.ColumnCount = 3;
            tableLayoutPanelMain_tabMonitor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanelMain_tabMonitor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanelMain_tabMonitor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanelMain_tabMonitor.Controls.Add(tableLayoutPanel_Various, 0, 1);
            tableLayoutPanelMain_tabMonitor.Controls.Add(groupBoxProdAssembly, 0, 0);
            tableLayoutPanelMain_tabMonitor.Controls.Add(groupBoxConsAssembly, 1, 0);
            tableLayoutPanelMain_tabMonitor.Dock = System.Windows.Forms.DockStyle.Top;
            tableLayoutPanelMain_tabMonitor.Location = new System.Drawing.Point(3, 3);
            tableLayoutPanelMain_tabMonitor.Margin = new System.Windows.Forms.Padding(0);
            tableLayoutPanelMain_tabMonitor.Name = "tableLayoutPanelMain_tabMonitor";
            tableLayoutPanelMain_tabMonitor.RowCount = 2;
            tableLayoutPanelMain_tabMonitor.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanelMain_tabMonitor.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanelMain_tabMonitor.Size = new System.Drawing.Size(780, 402);
            tableLayoutPanelMain_tabMonitor.TabIndex = 0;
            // 
            // tableLayoutPanel_Various
            // 
            tableLayoutPanel_Various.AutoSize = true;
            tableLayoutPanel_Various.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tableLayoutPanel_Various.ColumnCount = 2;
            tableLayoutPanelMain_tabMonitor.SetColumnSpan(tableLayoutPanel_Various, 3);
            tableLayoutPanel_Various.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel_Various.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel_Various.Controls.Add(lblRawPollIOData, 0, 0);
            tableLayoutPanel_Various.Controls.Add(txtRawPollIOData, 1, 0);
            tableLayoutPanel_Various.Controls.Add(lblAN1Fanout, 0, 1);
            tableLayoutPanel_Various.Controls.Add(txtAN1Fanout, 1, 1);
            tableLayoutPanel_Various.Controls.Add(lblAN2Fanout, 0, 2);
            tableLayoutPanel_Various.Controls.Add(txtAN2Fanout, 1, 2);
            tableLayoutPanel_Various.Controls.Add(lblAN3Fanout, 0, 3);
            tableLayoutPanel_Various.Controls.Add(txtAN3Fanout, 1, 3);
            tableLayoutPanel_Various.Controls.Add(lblStateEn1, 0, 4);
            tableLayoutPanel_Various.Controls.Add(txtStateEn1, 1, 4);
            tableLayoutPanel_Various.Controls.Add(lblStateEn2, 0, 5);
            tableLayoutPanel_Various.Controls.Add(txtStateEn2, 1, 5);
            tableLayoutPanel_Various.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel_Various.Location = new System.Drawing.Point(0, 240);
            tableLayoutPanel_Various.Margin = new System.Windows.Forms.Padding(0);
            tableLayoutPanel_Various.Name = "tableLayoutPanel_Various";
            tableLayoutPanel_Various.RowCount = 7;
            tableLayoutPanel_Various.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_Various.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_Various.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_Various.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_Various.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_Various.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_Various.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel_Various.Size = new System.Drawing.Size(780, 162);
            tableLayoutPanel_Various.TabIndex = 1;
            // 
            // lblRawPollIOData
            // 
            lblRawPollIOData.Anchor = System.Windows.Forms.AnchorStyles.Right;
            lblRawPollIOData.AutoEllipsis = true;
            lblRawPollIOData.AutoSize = true;
            lblRawPollIOData.Location = new System.Drawing.Point(11, 7);
            lblRawPollIOData.Margin = new System.Windows.Forms.Padding(3);
            lblRawPollIOData.Name = "lblRawPollIOData";
            lblRawPollIOData.Size = new System.Drawing.Size(107, 13);
            lblRawPollIOData.TabIndex = 2;
            lblRawPollIOData.Text = "Raw Polled I/O data:";
            lblRawPollIOData.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtRawPollIOData
            // 
            txtRawPollIOData.Dock = System.Windows.Forms.DockStyle.Top;
            txtRawPollIOData.Enabled = false;
            txtRawPollIOData.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtRawPollIOData.Location = new System.Drawing.Point(124, 3);
            txtRawPollIOData.Name = "txtRawPollIOData";
            txtRawPollIOData.ReadOnly = true;
            txtRawPollIOData.Size = new System.Drawing.Size(653, 21);
            txtRawPollIOData.TabIndex = 2;
            // 
            // lblAN1Fanout
            // 
            lblAN1Fanout.Anchor = System.Windows.Forms.AnchorStyles.Right;
            lblAN1Fanout.AutoEllipsis = true;
            lblAN1Fanout.AutoSize = true;
            lblAN1Fanout.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblAN1Fanout.Location = new System.Drawing.Point(3, 34);
            lblAN1Fanout.Margin = new System.Windows.Forms.Padding(3);
            lblAN1Fanout.Name = "lblAN1Fanout";
            lblAN1Fanout.Size = new System.Drawing.Size(115, 13);
            lblAN1Fanout.TabIndex = 4;
            lblAN1Fanout.Text = "Analog Input 1 fan-out:";
            lblAN1Fanout.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtAN1Fanout
            // 
            txtAN1Fanout.Dock = System.Windows.Forms.DockStyle.Top;
            txtAN1Fanout.Enabled = false;
            txtAN1Fanout.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtAN1Fanout.Location = new System.Drawing.Point(124, 30);
            txtAN1Fanout.Name = "txtAN1Fanout";
            txtAN1Fanout.ReadOnly = true;
            txtAN1Fanout.Size = new System.Drawing.Size(653, 21);
            txtAN1Fanout.TabIndex = 3;
            // 
            // lblAN2Fanout
            // 
            lblAN2Fanout.Anchor = System.Windows.Forms.AnchorStyles.Right;
            lblAN2Fanout.AutoEllipsis = true;
            lblAN2Fanout.AutoSize = true;
            lblAN2Fanout.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblAN2Fanout.Location = new System.Drawing.Point(3, 61);
            lblAN2Fanout.Margin = new System.Windows.Forms.Padding(3);
            lblAN2Fanout.Name = "lblAN2Fanout";
            lblAN2Fanout.Size = new System.Drawing.Size(115, 13);
            lblAN2Fanout.TabIndex = 6;
            lblAN2Fanout.Text = "Analog Input 2 fan-out:";
            lblAN2Fanout.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtAN2Fanout
            // 
            txtAN2Fanout.Dock = System.Windows.Forms.DockStyle.Top;
            txtAN2Fanout.Enabled = false;
            txtAN2Fanout.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtAN2Fanout.Location = new System.Drawing.Point(124, 57);
            txtAN2Fanout.Name = "txtAN2Fanout";
            txtAN2Fanout.ReadOnly = true;
            txtAN2Fanout.Size = new System.Drawing.Size(653, 21);
            txtAN2Fanout.TabIndex = 4;
            // 
            // lblAN3Fanout
            // 
            lblAN3Fanout.Anchor = System.Windows.Forms.AnchorStyles.Right;
            lblAN3Fanout.AutoEllipsis = true;
            lblAN3Fanout.AutoSize = true;
            lblAN3Fanout.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblAN3Fanout.Location = new System.Drawing.Point(3, 88);
            lblAN3Fanout.Margin = new System.Windows.Forms.Padding(3);
            lblAN3Fanout.Name = "lblAN3Fanout";
            lblAN3Fanout.Size = new System.Drawing.Size(115, 13);
            lblAN3Fanout.TabIndex = 8;
            lblAN3Fanout.Text = "Analog Input 3 fan-out:";
            lblAN3Fanout.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtAN3Fanout
            // 
            txtAN3Fanout.Dock = System.Windows.Forms.DockStyle.Top;
            txtAN3Fanout.Enabled = false;
            txtAN3Fanout.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtAN3Fanout.Location = new System.Drawing.Point(124, 84);
            txtAN3Fanout.Name = "txtAN3Fanout";
            txtAN3Fanout.ReadOnly = true;
            txtAN3Fanout.Size = new System.Drawing.Size(653, 21);
            txtAN3Fanout.TabIndex = 5;
            // 
            // lblStateEn1
            // 
            lblStateEn1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            lblStateEn1.AutoEllipsis = true;
            lblStateEn1.AutoSize = true;
            lblStateEn1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblStateEn1.Location = new System.Drawing.Point(38, 115);
            lblStateEn1.Margin = new System.Windows.Forms.Padding(3);
            lblStateEn1.Name = "lblStateEn1";
            lblStateEn1.Size = new System.Drawing.Size(80, 13);
            lblStateEn1.TabIndex = 10;
            lblStateEn1.Text = "State Enable 1:";
            lblStateEn1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtStateEn1
            // 
            txtStateEn1.Dock = System.Windows.Forms.DockStyle.Top;
            txtStateEn1.Enabled = false;
            txtStateEn1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtStateEn1.Location = new System.Drawing.Point(124, 111);
            txtStateEn1.Name = "txtStateEn1";
            txtStateEn1.ReadOnly = true;
            txtStateEn1.Size = new System.Drawing.Size(653, 21);
            txtStateEn1.TabIndex = 6;
            // 
            // lblStateEn2
            // 
            lblStateEn2.Anchor = System.Windows.Forms.AnchorStyles.Right;
            lblStateEn2.AutoEllipsis = true;
            lblStateEn2.AutoSize = true;
            lblStateEn2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblStateEn2.Location = new System.Drawing.Point(38, 142);
            lblStateEn2.Margin = new System.Windows.Forms.Padding(3);
            lblStateEn2.Name = "lblStateEn2";
            lblStateEn2.Size = new System.Drawing.Size(80, 13);
            lblStateEn2.TabIndex = 12;
            lblStateEn2.Text = "State Enable 2:";
            lblStateEn2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtStateEn2
            // 
            txtStateEn2.Dock = System.Windows.Forms.DockStyle.Top;
            txtStateEn2.Enabled = false;
            txtStateEn2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtStateEn2.Location = new System.Drawing.Point(124, 138);
            txtStateEn2.Name = "txtStateEn2";
            txtStateEn2.ReadOnly = true;
            txtStateEn2.Size = new System.Drawing.Size(653, 21);
            txtStateEn2.TabIndex = 7;
            // 
            // groupBoxProdAssembly
            // 
            groupBoxProdAssembly.AutoSize = true;
            groupBoxProdAssembly.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            groupBoxProdAssembly.Controls.Add(tableLayoutPanel_ProdAss);
            groupBoxProdAssembly.Dock = System.Windows.Forms.DockStyle.Fill;
            groupBoxProdAssembly.Location = new System.Drawing.Point(3, 3);
            groupBoxProdAssembly.Name = "groupBoxProdAssembly";
            groupBoxProdAssembly.Padding = new System.Windows.Forms.Padding(3, 12, 3, 3);
            groupBoxProdAssembly.Size = new System.Drawing.Size(198, 234);
            groupBoxProdAssembly.TabIndex = 3;
            groupBoxProdAssembly.TabStop = false;
            groupBoxProdAssembly.Text = "Produced assembly";
            // 
            // tableLayoutPanel_ProdAss
            // 
            tableLayoutPanel_ProdAss.AutoSize = true;
            tableLayoutPanel_ProdAss.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tableLayoutPanel_ProdAss.ColumnCount = 2;
            tableLayoutPanel_ProdAss.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel_ProdAss.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel_ProdAss.Controls.Add(groupBox_AnalogReference123, 0, 1);
            tableLayoutPanel_ProdAss.Controls.Add(groupBox_ProdAssByte0, 0, 0);
            tableLayoutPanel_ProdAss.Controls.Add(groupBox_ProdAssByte1, 1, 0);
            tableLayoutPanel_ProdAss.Dock = System.Windows.Forms.DockStyle.None;
            tableLayoutPanel_ProdAss.Location = new System.Drawing.Point(3, 25);
            tableLayoutPanel_ProdAss.Name = "tableLayoutPanel_ProdAss";
            tableLayoutPanel_ProdAss.RowCount = 2;
            tableLayoutPanel_ProdAss.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_ProdAss.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_ProdAss.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tableLayoutPanel_ProdAss.Size = new System.Drawing.Size(192, 206);
            tableLayoutPanel_ProdAss.TabIndex = 17;
            // 
            // groupBox_AnalogReference123
            // 
            groupBox_AnalogReference123.AutoSize = true;
            groupBox_AnalogReference123.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tableLayoutPanel_ProdAss.SetColumnSpan(groupBox_AnalogReference123, 2);
            groupBox_AnalogReference123.Controls.Add(tableLayoutPanel_AnalogReference123);
            groupBox_AnalogReference123.Dock = System.Windows.Forms.DockStyle.Bottom;
            groupBox_AnalogReference123.Location = new System.Drawing.Point(3, 141);
            groupBox_AnalogReference123.Name = "groupBox_AnalogReference123";
            groupBox_AnalogReference123.Size = new System.Drawing.Size(186, 62);
            groupBox_AnalogReference123.TabIndex = 2;
            groupBox_AnalogReference123.TabStop = false;
            groupBox_AnalogReference123.Text = "Analog reference 1/2/3";
            // 
            // tableLayoutPanel_AnalogReference123
            // 
            tableLayoutPanel_AnalogReference123.AutoSize = true;
            tableLayoutPanel_AnalogReference123.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tableLayoutPanel_AnalogReference123.ColumnCount = 2;
            tableLayoutPanel_AnalogReference123.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel_AnalogReference123.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel_AnalogReference123.Controls.Add(lblANRef1ArcControl, 0, 2);
            tableLayoutPanel_AnalogReference123.Controls.Add(lblANRef1, 1, 0);
            tableLayoutPanel_AnalogReference123.Controls.Add(lblANRef2TrimVolts, 0, 1);
            tableLayoutPanel_AnalogReference123.Controls.Add(lblANRef2, 1, 1);
            tableLayoutPanel_AnalogReference123.Controls.Add(lblANRef3WorkPointWFS, 0, 0);
            tableLayoutPanel_AnalogReference123.Controls.Add(lblANRef3, 1, 2);
            tableLayoutPanel_AnalogReference123.Dock = System.Windows.Forms.DockStyle.None;
            tableLayoutPanel_AnalogReference123.Location = new System.Drawing.Point(3, 16);
            tableLayoutPanel_AnalogReference123.Margin = new System.Windows.Forms.Padding(0);
            tableLayoutPanel_AnalogReference123.Name = "tableLayoutPanel_AnalogReference123";
            tableLayoutPanel_AnalogReference123.RowCount = 3;
            tableLayoutPanel_AnalogReference123.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_AnalogReference123.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_AnalogReference123.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_AnalogReference123.Size = new System.Drawing.Size(180, 43);
            tableLayoutPanel_AnalogReference123.TabIndex = 12;
            // 
            // lblANRef1ArcControl
            // 
            lblANRef1ArcControl.Anchor = System.Windows.Forms.AnchorStyles.Right;
            lblANRef1ArcControl.AutoEllipsis = true;
            lblANRef1ArcControl.AutoSize = true;
            lblANRef1ArcControl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblANRef1ArcControl.Location = new System.Drawing.Point(27, 29);
            lblANRef1ArcControl.Margin = new System.Windows.Forms.Padding(1);
            lblANRef1ArcControl.Name = "lblANRef1ArcControl";
            lblANRef1ArcControl.Size = new System.Drawing.Size(59, 13);
            lblANRef1ArcControl.TabIndex = 2;
            lblANRef1ArcControl.Text = "Arc Control";
            lblANRef1ArcControl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblANRef1
            // 
            lblANRef1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lblANRef1.AutoEllipsis = true;
            lblANRef1.AutoSize = true;
            lblANRef1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblANRef1.Location = new System.Drawing.Point(88, 1);
            lblANRef1.Margin = new System.Windows.Forms.Padding(1, 1, 1, 0);
            lblANRef1.Name = "lblANRef1";
            lblANRef1.Size = new System.Drawing.Size(24, 13);
            lblANRef1.TabIndex = 3;
            lblANRef1.Text = "n/a";
            lblANRef1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblANRef2TrimVolts
            // 
            lblANRef2TrimVolts.Anchor = System.Windows.Forms.AnchorStyles.Right;
            lblANRef2TrimVolts.AutoEllipsis = true;
            lblANRef2TrimVolts.AutoSize = true;
            lblANRef2TrimVolts.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblANRef2TrimVolts.Location = new System.Drawing.Point(31, 15);
            lblANRef2TrimVolts.Margin = new System.Windows.Forms.Padding(1, 1, 1, 0);
            lblANRef2TrimVolts.Name = "lblANRef2TrimVolts";
            lblANRef2TrimVolts.Size = new System.Drawing.Size(55, 13);
            lblANRef2TrimVolts.TabIndex = 1;
            lblANRef2TrimVolts.Text = "Trim/Volts";
            lblANRef2TrimVolts.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblANRef2
            // 
            lblANRef2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lblANRef2.AutoEllipsis = true;
            lblANRef2.AutoSize = true;
            lblANRef2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblANRef2.Location = new System.Drawing.Point(88, 15);
            lblANRef2.Margin = new System.Windows.Forms.Padding(1, 1, 1, 0);
            lblANRef2.Name = "lblANRef2";
            lblANRef2.Size = new System.Drawing.Size(24, 13);
            lblANRef2.TabIndex = 4;
            lblANRef2.Text = "n/a";
            lblANRef2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblANRef3WorkPointWFS
            // 
            lblANRef3WorkPointWFS.Anchor = System.Windows.Forms.AnchorStyles.Right;
            lblANRef3WorkPointWFS.AutoEllipsis = true;
            lblANRef3WorkPointWFS.AutoSize = true;
            lblANRef3WorkPointWFS.Location = new System.Drawing.Point(1, 1);
            lblANRef3WorkPointWFS.Margin = new System.Windows.Forms.Padding(1, 1, 1, 0);
            lblANRef3WorkPointWFS.Name = "lblANRef3WorkPointWFS";
            lblANRef3WorkPointWFS.Size = new System.Drawing.Size(85, 13);
            lblANRef3WorkPointWFS.TabIndex = 0;
            lblANRef3WorkPointWFS.Text = "Workpoint/WFS";
            lblANRef3WorkPointWFS.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblANRef3
            // 
            lblANRef3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lblANRef3.AutoEllipsis = true;
            lblANRef3.AutoSize = true;
            lblANRef3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblANRef3.Location = new System.Drawing.Point(88, 29);
            lblANRef3.Margin = new System.Windows.Forms.Padding(1);
            lblANRef3.Name = "lblANRef3";
            lblANRef3.Size = new System.Drawing.Size(24, 13);
            lblANRef3.TabIndex = 5;
            lblANRef3.Text = "n/a";
            lblANRef3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox_ProdAssByte0
            // 
            groupBox_ProdAssByte0.AutoSize = true;
            groupBox_ProdAssByte0.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            groupBox_ProdAssByte0.Controls.Add(tableLayoutPanel_ProdAssByte0);
            groupBox_ProdAssByte0.Dock = System.Windows.Forms.DockStyle.Fill;
            groupBox_ProdAssByte0.Location = new System.Drawing.Point(3, 3);
            groupBox_ProdAssByte0.Name = "groupBox_ProdAssByte0";
            groupBox_ProdAssByte0.Size = new System.Drawing.Size(85, 132);
            groupBox_ProdAssByte0.TabIndex = 3;
            groupBox_ProdAssByte0.TabStop = false;
            groupBox_ProdAssByte0.Text = "Byte 0";
            // 
            // tableLayoutPanel_ProdAssByte0
            // 
            tableLayoutPanel_ProdAssByte0.AutoSize = true;
            tableLayoutPanel_ProdAssByte0.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tableLayoutPanel_ProdAssByte0.ColumnCount = 1;
            tableLayoutPanel_ProdAssByte0.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel_ProdAssByte0.Controls.Add(lbl0FaultReset, 0, 6);
            tableLayoutPanel_ProdAssByte0.Controls.Add(lbl0Trigger, 0, 0);
            tableLayoutPanel_ProdAssByte0.Controls.Add(lbl0GasPurge, 0, 5);
            tableLayoutPanel_ProdAssByte0.Controls.Add(lbl0DisableOut, 0, 1);
            tableLayoutPanel_ProdAssByte0.Controls.Add(lbl0ColdInchRev, 0, 4);
            tableLayoutPanel_ProdAssByte0.Controls.Add(lbl0ColdInchFwd, 0, 2);
            tableLayoutPanel_ProdAssByte0.Controls.Add(lbl0TouchSense, 0, 3);
            tableLayoutPanel_ProdAssByte0.Controls.Add(lbl0EmptyFillerLabel, 0, 7);
            tableLayoutPanel_ProdAssByte0.Dock = System.Windows.Forms.DockStyle.None;
            tableLayoutPanel_ProdAssByte0.Location = new System.Drawing.Point(3, 16);
            tableLayoutPanel_ProdAssByte0.Margin = new System.Windows.Forms.Padding(0);
            tableLayoutPanel_ProdAssByte0.Name = "tableLayoutPanel_ProdAssByte0";
            tableLayoutPanel_ProdAssByte0.RowCount = 8;
            tableLayoutPanel_ProdAssByte0.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_ProdAssByte0.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_ProdAssByte0.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_ProdAssByte0.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_ProdAssByte0.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_ProdAssByte0.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_ProdAssByte0.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_ProdAssByte0.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_ProdAssByte0.Size = new System.Drawing.Size(79, 113);
            tableLayoutPanel_ProdAssByte0.TabIndex = 0;
            // 
            // lbl0FaultReset
            // 
            lbl0FaultReset.Anchor = System.Windows.Forms.AnchorStyles.None;
            lbl0FaultReset.AutoSize = true;
            lbl0FaultReset.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lbl0FaultReset.Location = new System.Drawing.Point(9, 85);
            lbl0FaultReset.Margin = new System.Windows.Forms.Padding(1, 1, 1, 0);
            lbl0FaultReset.Name = "lbl0FaultReset";
            lbl0FaultReset.Size = new System.Drawing.Size(61, 13);
            lbl0FaultReset.TabIndex = 7;
            lbl0FaultReset.Text = "Fault Reset";
            lbl0FaultReset.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lbl0Trigger
            // 
            lbl0Trigger.Anchor = System.Windows.Forms.AnchorStyles.None;
            lbl0Trigger.AutoSize = true;
            lbl0Trigger.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lbl0Trigger.Location = new System.Drawing.Point(19, 1);
            lbl0Trigger.Margin = new System.Windows.Forms.Padding(1, 1, 1, 0);
            lbl0Trigger.Name = "lbl0Trigger";
            lbl0Trigger.Size = new System.Drawing.Size(40, 13);
            lbl0Trigger.TabIndex = 1;
            lbl0Trigger.Text = "Trigger";
            lbl0Trigger.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lbl0GasPurge
            // 
            lbl0GasPurge.Anchor = System.Windows.Forms.AnchorStyles.None;
            lbl0GasPurge.AutoEllipsis = true;
            lbl0GasPurge.AutoSize = true;
            lbl0GasPurge.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lbl0GasPurge.Location = new System.Drawing.Point(9, 71);
            lbl0GasPurge.Margin = new System.Windows.Forms.Padding(1, 1, 1, 0);
            lbl0GasPurge.Name = "lbl0GasPurge";
            lbl0GasPurge.Size = new System.Drawing.Size(60, 13);
            lbl0GasPurge.TabIndex = 2;
            lbl0GasPurge.Text = "Gas Purge ";
            lbl0GasPurge.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lbl0DisableOut
            // 
            lbl0DisableOut.Anchor = System.Windows.Forms.AnchorStyles.None;
            lbl0DisableOut.AutoSize = true;
            lbl0DisableOut.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lbl0DisableOut.Location = new System.Drawing.Point(1, 15);
            lbl0DisableOut.Margin = new System.Windows.Forms.Padding(1, 1, 1, 0);
            lbl0DisableOut.Name = "lbl0DisableOut";
            lbl0DisableOut.Size = new System.Drawing.Size(77, 13);
            lbl0DisableOut.TabIndex = 6;
            lbl0DisableOut.Text = "Disable Output";
            lbl0DisableOut.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lbl0ColdInchRev
            // 
            lbl0ColdInchRev.Anchor = System.Windows.Forms.AnchorStyles.None;
            lbl0ColdInchRev.AutoSize = true;
            lbl0ColdInchRev.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lbl0ColdInchRev.Location = new System.Drawing.Point(2, 57);
            lbl0ColdInchRev.Margin = new System.Windows.Forms.Padding(1, 1, 1, 0);
            lbl0ColdInchRev.Name = "lbl0ColdInchRev";
            lbl0ColdInchRev.Size = new System.Drawing.Size(75, 13);
            lbl0ColdInchRev.TabIndex = 5;
            lbl0ColdInchRev.Text = "Cold Inch Rev";
            lbl0ColdInchRev.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lbl0ColdInchFwd
            // 
            lbl0ColdInchFwd.Anchor = System.Windows.Forms.AnchorStyles.None;
            lbl0ColdInchFwd.AutoSize = true;
            lbl0ColdInchFwd.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lbl0ColdInchFwd.Location = new System.Drawing.Point(2, 29);
            lbl0ColdInchFwd.Margin = new System.Windows.Forms.Padding(1, 1, 1, 0);
            lbl0ColdInchFwd.Name = "lbl0ColdInchFwd";
            lbl0ColdInchFwd.Size = new System.Drawing.Size(75, 13);
            lbl0ColdInchFwd.TabIndex = 4;
            lbl0ColdInchFwd.Text = "Cold Inch Fwd";
            lbl0ColdInchFwd.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lbl0TouchSense
            // 
            lbl0TouchSense.Anchor = System.Windows.Forms.AnchorStyles.None;
            lbl0TouchSense.AutoSize = true;
            lbl0TouchSense.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lbl0TouchSense.Location = new System.Drawing.Point(4, 43);
            lbl0TouchSense.Margin = new System.Windows.Forms.Padding(1, 1, 1, 0);
            lbl0TouchSense.Name = "lbl0TouchSense";
            lbl0TouchSense.Size = new System.Drawing.Size(71, 13);
            lbl0TouchSense.TabIndex = 3;
            lbl0TouchSense.Text = "Touch Sense";
            lbl0TouchSense.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // groupBox_ProdAssByte1
            // 
            groupBox_ProdAssByte1.AutoSize = true;
            groupBox_ProdAssByte1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            groupBox_ProdAssByte1.Controls.Add(tableLayoutPanel_ProdAssByte1);
            groupBox_ProdAssByte1.Dock = System.Windows.Forms.DockStyle.Fill;
            groupBox_ProdAssByte1.Location = new System.Drawing.Point(94, 3);
            groupBox_ProdAssByte1.Name = "groupBox_ProdAssByte1";
            groupBox_ProdAssByte1.Size = new System.Drawing.Size(95, 132);
            groupBox_ProdAssByte1.TabIndex = 4;
            groupBox_ProdAssByte1.TabStop = false;
            groupBox_ProdAssByte1.Text = "Byte 1";
            // 
            // tableLayoutPanel_ProdAssByte1
            // 
            tableLayoutPanel_ProdAssByte1.AutoSize = true;
            tableLayoutPanel_ProdAssByte1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tableLayoutPanel_ProdAssByte1.ColumnCount = 1;
            tableLayoutPanel_ProdAssByte1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel_ProdAssByte1.Controls.Add(tableLayoutPanellbl1SchedSelect, 0, 0);
            tableLayoutPanel_ProdAssByte1.Controls.Add(lbl1ProcSelReady, 0, 1);
            tableLayoutPanel_ProdAssByte1.Controls.Add(lbl1AttrRq, 0, 2);
            tableLayoutPanel_ProdAssByte1.Controls.Add(lbl1PMAlarmReset, 0, 3);
            tableLayoutPanel_ProdAssByte1.Location = new System.Drawing.Point(3, 16);
            tableLayoutPanel_ProdAssByte1.Margin = new System.Windows.Forms.Padding(0);
            tableLayoutPanel_ProdAssByte1.Name = "tableLayoutPanel_ProdAssByte1";
            tableLayoutPanel_ProdAssByte1.RowCount = 5;
            tableLayoutPanel_ProdAssByte1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_ProdAssByte1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_ProdAssByte1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_ProdAssByte1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_ProdAssByte1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel_ProdAssByte1.Size = new System.Drawing.Size(89, 57);
            tableLayoutPanel_ProdAssByte1.TabIndex = 13;
            // 
            // tableLayoutPanellbl1SchedSelect
            // 
            tableLayoutPanellbl1SchedSelect.AutoSize = true;
            tableLayoutPanellbl1SchedSelect.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tableLayoutPanellbl1SchedSelect.ColumnCount = 4;
            tableLayoutPanellbl1SchedSelect.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanellbl1SchedSelect.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanellbl1SchedSelect.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanellbl1SchedSelect.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanellbl1SchedSelect.Controls.Add(lbl1SchedSelectVal, 1, 0);
            tableLayoutPanellbl1SchedSelect.Controls.Add(lbl1SchedSelect, 1, 0);
            tableLayoutPanellbl1SchedSelect.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanellbl1SchedSelect.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanellbl1SchedSelect.Margin = new System.Windows.Forms.Padding(0);
            tableLayoutPanellbl1SchedSelect.Name = "tableLayoutPanellbl1SchedSelect";
            tableLayoutPanellbl1SchedSelect.RowCount = 1;
            tableLayoutPanellbl1SchedSelect.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanellbl1SchedSelect.Size = new System.Drawing.Size(89, 14);
            tableLayoutPanellbl1SchedSelect.TabIndex = 9;
            // 
            // lbl1SchedSelectVal
            // 
            lbl1SchedSelectVal.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lbl1SchedSelectVal.AutoEllipsis = true;
            lbl1SchedSelectVal.AutoSize = true;
            lbl1SchedSelectVal.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lbl1SchedSelectVal.Location = new System.Drawing.Point(75, 1);
            lbl1SchedSelectVal.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            lbl1SchedSelectVal.Name = "lbl1SchedSelectVal";
            lbl1SchedSelectVal.Size = new System.Drawing.Size(13, 13);
            lbl1SchedSelectVal.TabIndex = 8;
            lbl1SchedSelectVal.Text = "7";
            lbl1SchedSelectVal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl1SchedSelect
            // 
            lbl1SchedSelect.AutoEllipsis = true;
            lbl1SchedSelect.AutoSize = true;
            lbl1SchedSelect.Dock = System.Windows.Forms.DockStyle.Top;
            lbl1SchedSelect.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lbl1SchedSelect.Location = new System.Drawing.Point(1, 1);
            lbl1SchedSelect.Margin = new System.Windows.Forms.Padding(1, 1, 0, 0);
            lbl1SchedSelect.Name = "lbl1SchedSelect";
            lbl1SchedSelect.Size = new System.Drawing.Size(74, 13);
            lbl1SchedSelect.TabIndex = 2;
            lbl1SchedSelect.Text = "Sched Select:";
            lbl1SchedSelect.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl1ProcSelReady
            // 
            lbl1ProcSelReady.Anchor = System.Windows.Forms.AnchorStyles.None;
            lbl1ProcSelReady.AutoSize = true;
            tableLayoutPanel_ProdAssByte1.SetColumnSpan(lbl1ProcSelReady, 2);
            lbl1ProcSelReady.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lbl1ProcSelReady.Location = new System.Drawing.Point(2, 15);
            lbl1ProcSelReady.Margin = new System.Windows.Forms.Padding(1, 1, 1, 0);
            lbl1ProcSelReady.Name = "lbl1ProcSelReady";
            lbl1ProcSelReady.Size = new System.Drawing.Size(84, 13);
            lbl1ProcSelReady.TabIndex = 3;
            lbl1ProcSelReady.Text = "Proc Select Rdy";
            lbl1ProcSelReady.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lbl1AttrRq
            // 
            lbl1AttrRq.Anchor = System.Windows.Forms.AnchorStyles.None;
            lbl1AttrRq.AutoSize = true;
            tableLayoutPanel_ProdAssByte1.SetColumnSpan(lbl1AttrRq, 2);
            lbl1AttrRq.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lbl1AttrRq.Location = new System.Drawing.Point(11, 29);
            lbl1AttrRq.Margin = new System.Windows.Forms.Padding(1, 1, 1, 0);
            lbl1AttrRq.Name = "lbl1AttrRq";
            lbl1AttrRq.Size = new System.Drawing.Size(66, 13);
            lbl1AttrRq.TabIndex = 4;
            lbl1AttrRq.Text = "Attr Request";
            lbl1AttrRq.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lbl1PMAlarmReset
            // 
            lbl1PMAlarmReset.Anchor = System.Windows.Forms.AnchorStyles.None;
            lbl1PMAlarmReset.AutoSize = true;
            tableLayoutPanel_ProdAssByte1.SetColumnSpan(lbl1PMAlarmReset, 2);
            lbl1PMAlarmReset.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lbl1PMAlarmReset.Location = new System.Drawing.Point(3, 43);
            lbl1PMAlarmReset.Margin = new System.Windows.Forms.Padding(1);
            lbl1PMAlarmReset.Name = "lbl1PMAlarmReset";
            lbl1PMAlarmReset.Size = new System.Drawing.Size(83, 13);
            lbl1PMAlarmReset.TabIndex = 5;
            lbl1PMAlarmReset.Text = "PM Alarm Reset";
            lbl1PMAlarmReset.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // groupBoxConsAssembly
            // 
            groupBoxConsAssembly.AutoSize = true;
            groupBoxConsAssembly.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            groupBoxConsAssembly.Controls.Add(tableLayoutPanel_ConsAss);
            groupBoxConsAssembly.Dock = System.Windows.Forms.DockStyle.Left;
            groupBoxConsAssembly.Location = new System.Drawing.Point(207, 3);
            groupBoxConsAssembly.Name = "groupBoxConsAssembly";
            groupBoxConsAssembly.Padding = new System.Windows.Forms.Padding(3, 12, 3, 3);
            groupBoxConsAssembly.Size = new System.Drawing.Size(205, 234);
            groupBoxConsAssembly.TabIndex = 4;
            groupBoxConsAssembly.TabStop = false;
            groupBoxConsAssembly.Text = "Consumed assembly";
            // 
            // tableLayoutPanel_ConsAss
            // 
            tableLayoutPanel_ConsAss.AutoSize = true;
            tableLayoutPanel_ConsAss.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tableLayoutPanel_ConsAss.ColumnCount = 2;
            tableLayoutPanel_ConsAss.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel_ConsAss.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel_ConsAss.Controls.Add(groupBox_ConsAssByte0, 0, 0);
            tableLayoutPanel_ConsAss.Controls.Add(groupBox_ConsAssByte1, 1, 0);
            tableLayoutPanel_ConsAss.Controls.Add(groupBox_AnalogFeedback123, 0, 1);
            tableLayoutPanel_ConsAss.Dock = System.Windows.Forms.DockStyle.None;
            tableLayoutPanel_ConsAss.ForeColor = System.Drawing.SystemColors.ControlText;
            tableLayoutPanel_ConsAss.Location = new System.Drawing.Point(3, 25);
            tableLayoutPanel_ConsAss.Name = "tableLayoutPanel_ConsAss";
            tableLayoutPanel_ConsAss.RowCount = 2;
            tableLayoutPanel_ConsAss.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_ConsAss.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_ConsAss.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tableLayoutPanel_ConsAss.Size = new System.Drawing.Size(199, 206);
            tableLayoutPanel_ConsAss.TabIndex = 17;
            // 
            // groupBox_ConsAssByte0
            // 
            groupBox_ConsAssByte0.AutoSize = true;
            groupBox_ConsAssByte0.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            groupBox_ConsAssByte0.Controls.Add(tableLayoutPanel_ConsAssByte0);
            groupBox_ConsAssByte0.Dock = System.Windows.Forms.DockStyle.Fill;
            groupBox_ConsAssByte0.Location = new System.Drawing.Point(3, 3);
            groupBox_ConsAssByte0.Name = "groupBox_ConsAssByte0";
            groupBox_ConsAssByte0.Size = new System.Drawing.Size(92, 132);
            groupBox_ConsAssByte0.TabIndex = 0;
            groupBox_ConsAssByte0.TabStop = false;
            groupBox_ConsAssByte0.Text = "Byte 0";
            // 
            // tableLayoutPanel_ConsAssByte0
            // 
            tableLayoutPanel_ConsAssByte0.AutoSize = true;
            tableLayoutPanel_ConsAssByte0.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tableLayoutPanel_ConsAssByte0.ColumnCount = 1;
            tableLayoutPanel_ConsAssByte0.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel_ConsAssByte0.Controls.Add(lbl0DNFault, 0, 7);
            tableLayoutPanel_ConsAssByte0.Controls.Add(lbl0WireStick, 0, 6);
            tableLayoutPanel_ConsAssByte0.Controls.Add(lbl0TouchSensed, 0, 1);
            tableLayoutPanel_ConsAssByte0.Controls.Add(lbl0InvFault, 0, 5);
            tableLayoutPanel_ConsAssByte0.Controls.Add(lbl0GasFault, 0, 2);
            tableLayoutPanel_ConsAssByte0.Controls.Add(lbl0WaterFault, 0, 4);
            tableLayoutPanel_ConsAssByte0.Controls.Add(lbl0WireFault, 0, 3);
            tableLayoutPanel_ConsAssByte0.Controls.Add(lbl0ArcDetect, 0, 0);
            tableLayoutPanel_ConsAssByte0.Dock = System.Windows.Forms.DockStyle.None;
            tableLayoutPanel_ConsAssByte0.Location = new System.Drawing.Point(3, 16);
            tableLayoutPanel_ConsAssByte0.Margin = new System.Windows.Forms.Padding(0);
            tableLayoutPanel_ConsAssByte0.Name = "tableLayoutPanel_ConsAssByte0";
            tableLayoutPanel_ConsAssByte0.RowCount = 8;
            tableLayoutPanel_ConsAssByte0.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_ConsAssByte0.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_ConsAssByte0.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_ConsAssByte0.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_ConsAssByte0.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_ConsAssByte0.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_ConsAssByte0.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_ConsAssByte0.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_ConsAssByte0.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tableLayoutPanel_ConsAssByte0.Size = new System.Drawing.Size(86, 113);
            tableLayoutPanel_ConsAssByte0.TabIndex = 14;
            // 
            // lbl0DNFault
            // 
            lbl0DNFault.Anchor = System.Windows.Forms.AnchorStyles.None;
            lbl0DNFault.AutoEllipsis = true;
            lbl0DNFault.AutoSize = true;
            lbl0DNFault.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lbl0DNFault.Location = new System.Drawing.Point(1, 99);
            lbl0DNFault.Margin = new System.Windows.Forms.Padding(1);
            lbl0DNFault.Name = "lbl0DNFault";
            lbl0DNFault.Size = new System.Drawing.Size(84, 13);
            lbl0DNFault.TabIndex = 8;
            lbl0DNFault.Text = "DeviceNet Fault";
            lbl0DNFault.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl0WireStick
            // 
            lbl0WireStick.Anchor = System.Windows.Forms.AnchorStyles.None;
            lbl0WireStick.AutoEllipsis = true;
            lbl0WireStick.AutoSize = true;
            lbl0WireStick.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lbl0WireStick.Location = new System.Drawing.Point(15, 85);
            lbl0WireStick.Margin = new System.Windows.Forms.Padding(1, 1, 1, 0);
            lbl0WireStick.Name = "lbl0WireStick";
            lbl0WireStick.Size = new System.Drawing.Size(56, 13);
            lbl0WireStick.TabIndex = 7;
            lbl0WireStick.Text = "Wire Stick";
            lbl0WireStick.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl0TouchSensed
            // 
            lbl0TouchSensed.Anchor = System.Windows.Forms.AnchorStyles.None;
            lbl0TouchSensed.AutoEllipsis = true;
            lbl0TouchSensed.AutoSize = true;
            lbl0TouchSensed.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lbl0TouchSensed.Location = new System.Drawing.Point(4, 15);
            lbl0TouchSensed.Margin = new System.Windows.Forms.Padding(1, 1, 1, 0);
            lbl0TouchSensed.Name = "lbl0TouchSensed";
            lbl0TouchSensed.Size = new System.Drawing.Size(77, 13);
            lbl0TouchSensed.TabIndex = 2;
            lbl0TouchSensed.Text = "Touch Sensed";
            lbl0TouchSensed.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl0InvFault
            // 
            lbl0InvFault.Anchor = System.Windows.Forms.AnchorStyles.None;
            lbl0InvFault.AutoEllipsis = true;
            lbl0InvFault.AutoSize = true;
            lbl0InvFault.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lbl0InvFault.Location = new System.Drawing.Point(8, 71);
            lbl0InvFault.Margin = new System.Windows.Forms.Padding(1, 1, 1, 0);
            lbl0InvFault.Name = "lbl0InvFault";
            lbl0InvFault.Size = new System.Drawing.Size(69, 13);
            lbl0InvFault.TabIndex = 6;
            lbl0InvFault.Text = "Inverter Fault";
            lbl0InvFault.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl0GasFault
            // 
            lbl0GasFault.Anchor = System.Windows.Forms.AnchorStyles.None;
            lbl0GasFault.AutoEllipsis = true;
            lbl0GasFault.AutoSize = true;
            lbl0GasFault.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lbl0GasFault.Location = new System.Drawing.Point(17, 29);
            lbl0GasFault.Margin = new System.Windows.Forms.Padding(1, 1, 1, 0);
            lbl0GasFault.Name = "lbl0GasFault";
            lbl0GasFault.Size = new System.Drawing.Size(52, 13);
            lbl0GasFault.TabIndex = 3;
            lbl0GasFault.Text = "Gas Fault";
            lbl0GasFault.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl0WaterFault
            // 
            lbl0WaterFault.Anchor = System.Windows.Forms.AnchorStyles.None;
            lbl0WaterFault.AutoEllipsis = true;
            lbl0WaterFault.AutoSize = true;
            lbl0WaterFault.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lbl0WaterFault.Location = new System.Drawing.Point(12, 57);
            lbl0WaterFault.Margin = new System.Windows.Forms.Padding(1, 1, 1, 0);
            lbl0WaterFault.Name = "lbl0WaterFault";
            lbl0WaterFault.Size = new System.Drawing.Size(62, 13);
            lbl0WaterFault.TabIndex = 5;
            lbl0WaterFault.Text = "Water Fault";
            lbl0WaterFault.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl0WireFault
            // 
            lbl0WireFault.Anchor = System.Windows.Forms.AnchorStyles.None;
            lbl0WireFault.AutoEllipsis = true;
            lbl0WireFault.AutoSize = true;
            lbl0WireFault.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lbl0WireFault.Location = new System.Drawing.Point(15, 43);
            lbl0WireFault.Margin = new System.Windows.Forms.Padding(1, 1, 1, 0);
            lbl0WireFault.Name = "lbl0WireFault";
            lbl0WireFault.Size = new System.Drawing.Size(55, 13);
            lbl0WireFault.TabIndex = 4;
            lbl0WireFault.Text = "Wire Fault";
            lbl0WireFault.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl0ArcDetect
            // 
            lbl0ArcDetect.Anchor = System.Windows.Forms.AnchorStyles.None;
            lbl0ArcDetect.AutoEllipsis = true;
            lbl0ArcDetect.AutoSize = true;
            lbl0ArcDetect.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lbl0ArcDetect.Location = new System.Drawing.Point(14, 1);
            lbl0ArcDetect.Margin = new System.Windows.Forms.Padding(1, 1, 1, 0);
            lbl0ArcDetect.Name = "lbl0ArcDetect";
            lbl0ArcDetect.Size = new System.Drawing.Size(58, 13);
            lbl0ArcDetect.TabIndex = 1;
            lbl0ArcDetect.Text = "Arc Detect";
            lbl0ArcDetect.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox_ConsAssByte1
            // 
            groupBox_ConsAssByte1.AutoSize = true;
            groupBox_ConsAssByte1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            groupBox_ConsAssByte1.Controls.Add(tableLayoutPanel_ConsAssByte1);
            groupBox_ConsAssByte1.Dock = System.Windows.Forms.DockStyle.Fill;
            groupBox_ConsAssByte1.Location = new System.Drawing.Point(104, 3);
            groupBox_ConsAssByte1.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            groupBox_ConsAssByte1.Name = "groupBox_ConsAssByte1";
            groupBox_ConsAssByte1.Size = new System.Drawing.Size(92, 132);
            groupBox_ConsAssByte1.TabIndex = 1;
            groupBox_ConsAssByte1.TabStop = false;
            groupBox_ConsAssByte1.Text = "Byte 1";
            // 
            // tableLayoutPanel_ConsAssByte1
            // 
            tableLayoutPanel_ConsAssByte1.AutoSize = true;
            tableLayoutPanel_ConsAssByte1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tableLayoutPanel_ConsAssByte1.ColumnCount = 1;
            tableLayoutPanel_ConsAssByte1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel_ConsAssByte1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tableLayoutPanel_ConsAssByte1.Controls.Add(lbl1ProcSelAck, 0, 0);
            tableLayoutPanel_ConsAssByte1.Controls.Add(lbl1LimError, 0, 1);
            tableLayoutPanel_ConsAssByte1.Controls.Add(lbl1WeldComp, 0, 2);
            tableLayoutPanel_ConsAssByte1.Controls.Add(lbl1PMAlarm, 0, 3);
            tableLayoutPanel_ConsAssByte1.Controls.Add(lbl1GasPurge, 0, 4);
            tableLayoutPanel_ConsAssByte1.Controls.Add(tableLayoutPanellbl1FeedHead, 0, 5);
            tableLayoutPanel_ConsAssByte1.Controls.Add(lbl1ToggleBit, 0, 6);
            tableLayoutPanel_ConsAssByte1.Controls.Add(lbl1AttrRes, 0, 7);
            tableLayoutPanel_ConsAssByte1.Dock = System.Windows.Forms.DockStyle.None;
            tableLayoutPanel_ConsAssByte1.Location = new System.Drawing.Point(3, 16);
            tableLayoutPanel_ConsAssByte1.Margin = new System.Windows.Forms.Padding(0);
            tableLayoutPanel_ConsAssByte1.Name = "tableLayoutPanel_ConsAssByte1";
            tableLayoutPanel_ConsAssByte1.RowCount = 8;
            tableLayoutPanel_ConsAssByte1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_ConsAssByte1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_ConsAssByte1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_ConsAssByte1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_ConsAssByte1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_ConsAssByte1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_ConsAssByte1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_ConsAssByte1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_ConsAssByte1.Size = new System.Drawing.Size(86, 113);
            tableLayoutPanel_ConsAssByte1.TabIndex = 15;
            // 
            // lbl1ProcSelAck
            // 
            lbl1ProcSelAck.Anchor = System.Windows.Forms.AnchorStyles.None;
            lbl1ProcSelAck.AutoEllipsis = true;
            lbl1ProcSelAck.AutoSize = true;
            lbl1ProcSelAck.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lbl1ProcSelAck.Location = new System.Drawing.Point(1, 1);
            lbl1ProcSelAck.Margin = new System.Windows.Forms.Padding(1, 1, 1, 0);
            lbl1ProcSelAck.Name = "lbl1ProcSelAck";
            lbl1ProcSelAck.Size = new System.Drawing.Size(84, 13);
            lbl1ProcSelAck.TabIndex = 2;
            lbl1ProcSelAck.Text = "Proc Select Ack";
            lbl1ProcSelAck.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl1LimError
            // 
            lbl1LimError.Anchor = System.Windows.Forms.AnchorStyles.None;
            lbl1LimError.AutoEllipsis = true;
            lbl1LimError.AutoSize = true;
            lbl1LimError.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lbl1LimError.Location = new System.Drawing.Point(16, 15);
            lbl1LimError.Margin = new System.Windows.Forms.Padding(1, 1, 1, 0);
            lbl1LimError.Name = "lbl1LimError";
            lbl1LimError.Size = new System.Drawing.Size(53, 13);
            lbl1LimError.TabIndex = 3;
            lbl1LimError.Text = "Limit Error";
            lbl1LimError.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl1WeldComp
            // 
            lbl1WeldComp.Anchor = System.Windows.Forms.AnchorStyles.None;
            lbl1WeldComp.AutoEllipsis = true;
            lbl1WeldComp.AutoSize = true;
            lbl1WeldComp.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lbl1WeldComp.Location = new System.Drawing.Point(3, 29);
            lbl1WeldComp.Margin = new System.Windows.Forms.Padding(1, 1, 1, 0);
            lbl1WeldComp.Name = "lbl1WeldComp";
            lbl1WeldComp.Size = new System.Drawing.Size(79, 13);
            lbl1WeldComp.TabIndex = 4;
            lbl1WeldComp.Text = "Weld Complete";
            lbl1WeldComp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl1PMAlarm
            // 
            lbl1PMAlarm.Anchor = System.Windows.Forms.AnchorStyles.None;
            lbl1PMAlarm.AutoEllipsis = true;
            lbl1PMAlarm.AutoSize = true;
            lbl1PMAlarm.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lbl1PMAlarm.Location = new System.Drawing.Point(3, 43);
            lbl1PMAlarm.Margin = new System.Windows.Forms.Padding(1, 1, 1, 0);
            lbl1PMAlarm.Name = "lbl1PMAlarm";
            lbl1PMAlarm.Size = new System.Drawing.Size(80, 13);
            lbl1PMAlarm.TabIndex = 5;
            lbl1PMAlarm.Text = "PM Alarm/Fault";
            lbl1PMAlarm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl1GasPurge
            // 
            lbl1GasPurge.Anchor = System.Windows.Forms.AnchorStyles.None;
            lbl1GasPurge.AutoEllipsis = true;
            lbl1GasPurge.AutoSize = true;
            lbl1GasPurge.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lbl1GasPurge.Location = new System.Drawing.Point(6, 57);
            lbl1GasPurge.Margin = new System.Windows.Forms.Padding(1, 1, 1, 0);
            lbl1GasPurge.Name = "lbl1GasPurge";
            lbl1GasPurge.Size = new System.Drawing.Size(74, 13);
            lbl1GasPurge.TabIndex = 6;
            lbl1GasPurge.Text = "Gas Purge On";
            lbl1GasPurge.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tableLayoutPanellbl1FeedHead
            // 
            tableLayoutPanellbl1FeedHead.Anchor = System.Windows.Forms.AnchorStyles.None;
            tableLayoutPanellbl1FeedHead.AutoSize = true;
            tableLayoutPanellbl1FeedHead.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tableLayoutPanellbl1FeedHead.ColumnCount = 4;
            tableLayoutPanellbl1FeedHead.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanellbl1FeedHead.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanellbl1FeedHead.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanellbl1FeedHead.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanellbl1FeedHead.Controls.Add(lbl1FeedHeadSel, 1, 0);
            tableLayoutPanellbl1FeedHead.Controls.Add(lbl1FeedHead, 1, 0);
            tableLayoutPanellbl1FeedHead.Location = new System.Drawing.Point(4, 70);
            tableLayoutPanellbl1FeedHead.Margin = new System.Windows.Forms.Padding(0);
            tableLayoutPanellbl1FeedHead.Name = "tableLayoutPanellbl1FeedHead";
            tableLayoutPanellbl1FeedHead.RowCount = 1;
            tableLayoutPanellbl1FeedHead.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanellbl1FeedHead.Size = new System.Drawing.Size(78, 14);
            tableLayoutPanellbl1FeedHead.TabIndex = 11;
            // 
            // lbl1FeedHeadSel
            // 
            lbl1FeedHeadSel.Anchor = System.Windows.Forms.AnchorStyles.None;
            lbl1FeedHeadSel.AutoEllipsis = true;
            lbl1FeedHeadSel.AutoSize = true;
            lbl1FeedHeadSel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lbl1FeedHeadSel.Location = new System.Drawing.Point(64, 1);
            lbl1FeedHeadSel.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            lbl1FeedHeadSel.Name = "lbl1FeedHeadSel";
            lbl1FeedHeadSel.Size = new System.Drawing.Size(13, 13);
            lbl1FeedHeadSel.TabIndex = 10;
            lbl1FeedHeadSel.Text = "7";
            lbl1FeedHeadSel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl1FeedHead
            // 
            lbl1FeedHead.Anchor = System.Windows.Forms.AnchorStyles.None;
            lbl1FeedHead.AutoEllipsis = true;
            lbl1FeedHead.AutoSize = true;
            lbl1FeedHead.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lbl1FeedHead.Location = new System.Drawing.Point(1, 1);
            lbl1FeedHead.Margin = new System.Windows.Forms.Padding(1, 1, 0, 0);
            lbl1FeedHead.Name = "lbl1FeedHead";
            lbl1FeedHead.Size = new System.Drawing.Size(63, 13);
            lbl1FeedHead.TabIndex = 7;
            lbl1FeedHead.Text = "Feed Head:";
            lbl1FeedHead.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl1ToggleBit
            // 
            lbl1ToggleBit.Anchor = System.Windows.Forms.AnchorStyles.None;
            lbl1ToggleBit.AutoEllipsis = true;
            lbl1ToggleBit.AutoSize = true;
            lbl1ToggleBit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lbl1ToggleBit.Location = new System.Drawing.Point(15, 85);
            lbl1ToggleBit.Margin = new System.Windows.Forms.Padding(1, 1, 1, 0);
            lbl1ToggleBit.Name = "lbl1ToggleBit";
            lbl1ToggleBit.Size = new System.Drawing.Size(55, 13);
            lbl1ToggleBit.TabIndex = 8;
            lbl1ToggleBit.Text = "Toggle Bit";
            lbl1ToggleBit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl1AttrRes
            // 
            lbl1AttrRes.Anchor = System.Windows.Forms.AnchorStyles.None;
            lbl1AttrRes.AutoEllipsis = true;
            lbl1AttrRes.AutoSize = true;
            lbl1AttrRes.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lbl1AttrRes.Location = new System.Drawing.Point(6, 99);
            lbl1AttrRes.Margin = new System.Windows.Forms.Padding(1);
            lbl1AttrRes.Name = "lbl1AttrRes";
            lbl1AttrRes.Size = new System.Drawing.Size(74, 13);
            lbl1AttrRes.TabIndex = 9;
            lbl1AttrRes.Text = "Attr Response";
            lbl1AttrRes.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox_AnalogFeedback123
            // 
            groupBox_AnalogFeedback123.AutoSize = true;
            groupBox_AnalogFeedback123.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tableLayoutPanel_ConsAss.SetColumnSpan(groupBox_AnalogFeedback123, 2);
            groupBox_AnalogFeedback123.Controls.Add(tableLayoutPanel_AnalogFeedBack123);
            groupBox_AnalogFeedback123.Dock = System.Windows.Forms.DockStyle.Bottom;
            groupBox_AnalogFeedback123.Location = new System.Drawing.Point(3, 141);
            groupBox_AnalogFeedback123.Name = "groupBox_AnalogFeedback123";
            groupBox_AnalogFeedback123.Size = new System.Drawing.Size(193, 62);
            groupBox_AnalogFeedback123.TabIndex = 2;
            groupBox_AnalogFeedback123.TabStop = false;
            groupBox_AnalogFeedback123.Text = "Analog feedback 1/2/3";
            // 
            // tableLayoutPanel_AnalogFeedBack123
            // 
            tableLayoutPanel_AnalogFeedBack123.AutoSize = true;
            tableLayoutPanel_AnalogFeedBack123.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tableLayoutPanel_AnalogFeedBack123.ColumnCount = 2;
            tableLayoutPanel_AnalogFeedBack123.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel_AnalogFeedBack123.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel_AnalogFeedBack123.Controls.Add(labelANFbk1Volts, 0, 0);
            tableLayoutPanel_AnalogFeedBack123.Controls.Add(lblANFbk1, 1, 0);
            tableLayoutPanel_AnalogFeedBack123.Controls.Add(labelANFbk2Amps, 0, 1);
            tableLayoutPanel_AnalogFeedBack123.Controls.Add(lblANFbk2, 1, 1);
            tableLayoutPanel_AnalogFeedBack123.Controls.Add(labelANFbk3WFS, 0, 2);
            tableLayoutPanel_AnalogFeedBack123.Controls.Add(lblANFbk3, 1, 2);
            tableLayoutPanel_AnalogFeedBack123.Dock = System.Windows.Forms.DockStyle.Top;
            tableLayoutPanel_AnalogFeedBack123.Location = new System.Drawing.Point(3, 16);
            tableLayoutPanel_AnalogFeedBack123.Margin = new System.Windows.Forms.Padding(0);
            tableLayoutPanel_AnalogFeedBack123.Name = "tableLayoutPanel_AnalogFeedBack123";
            tableLayoutPanel_AnalogFeedBack123.RowCount = 3;
            tableLayoutPanel_AnalogFeedBack123.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_AnalogFeedBack123.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_AnalogFeedBack123.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_AnalogFeedBack123.Size = new System.Drawing.Size(187, 43);
            tableLayoutPanel_AnalogFeedBack123.TabIndex = 13;
            // 
            // labelANFbk1Volts
            // 
            labelANFbk1Volts.Anchor = System.Windows.Forms.AnchorStyles.Right;
            labelANFbk1Volts.AutoEllipsis = true;
            labelANFbk1Volts.AutoSize = true;
            labelANFbk1Volts.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            labelANFbk1Volts.Location = new System.Drawing.Point(4, 1);
            labelANFbk1Volts.Margin = new System.Windows.Forms.Padding(1, 1, 1, 0);
            labelANFbk1Volts.Name = "labelANFbk1Volts";
            labelANFbk1Volts.Size = new System.Drawing.Size(30, 13);
            labelANFbk1Volts.TabIndex = 0;
            labelANFbk1Volts.Text = "Volts";
            labelANFbk1Volts.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblANFbk1
            // 
            lblANFbk1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lblANFbk1.AutoEllipsis = true;
            lblANFbk1.AutoSize = true;
            lblANFbk1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblANFbk1.Location = new System.Drawing.Point(36, 1);
            lblANFbk1.Margin = new System.Windows.Forms.Padding(1, 1, 1, 0);
            lblANFbk1.Name = "lblANFbk1";
            lblANFbk1.Size = new System.Drawing.Size(24, 13);
            lblANFbk1.TabIndex = 3;
            lblANFbk1.Text = "n/a";
            lblANFbk1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelANFbk2Amps
            // 
            labelANFbk2Amps.Anchor = System.Windows.Forms.AnchorStyles.Right;
            labelANFbk2Amps.AutoEllipsis = true;
            labelANFbk2Amps.AutoSize = true;
            labelANFbk2Amps.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            labelANFbk2Amps.Location = new System.Drawing.Point(1, 15);
            labelANFbk2Amps.Margin = new System.Windows.Forms.Padding(1, 1, 1, 0);
            labelANFbk2Amps.Name = "labelANFbk2Amps";
            labelANFbk2Amps.Size = new System.Drawing.Size(33, 13);
            labelANFbk2Amps.TabIndex = 1;
            labelANFbk2Amps.Text = "Amps";
            labelANFbk2Amps.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblANFbk2
            // 
            lblANFbk2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lblANFbk2.AutoEllipsis = true;
            lblANFbk2.AutoSize = true;
            lblANFbk2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblANFbk2.Location = new System.Drawing.Point(36, 15);
            lblANFbk2.Margin = new System.Windows.Forms.Padding(1, 1, 1, 0);
            lblANFbk2.Name = "lblANFbk2";
            lblANFbk2.Size = new System.Drawing.Size(24, 13);
            lblANFbk2.TabIndex = 4;
            lblANFbk2.Text = "n/a";
            lblANFbk2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelANFbk3WFS
            // 
            labelANFbk3WFS.Anchor = System.Windows.Forms.AnchorStyles.Right;
            labelANFbk3WFS.AutoEllipsis = true;
            labelANFbk3WFS.AutoSize = true;
            labelANFbk3WFS.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            labelANFbk3WFS.Location = new System.Drawing.Point(3, 29);
            labelANFbk3WFS.Margin = new System.Windows.Forms.Padding(1);
            labelANFbk3WFS.Name = "labelANFbk3WFS";
            labelANFbk3WFS.Size = new System.Drawing.Size(31, 13);
            labelANFbk3WFS.TabIndex = 2;
            labelANFbk3WFS.Text = "WFS";
            labelANFbk3WFS.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblANFbk3
            // 
            lblANFbk3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lblANFbk3.AutoEllipsis = true;
            lblANFbk3.AutoSize = true;
            lblANFbk3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblANFbk3.Location = new System.Drawing.Point(36, 29);
            lblANFbk3.Margin = new System.Windows.Forms.Padding(1);
            lblANFbk3.Name = "lblANFbk3";
            lblANFbk3.Size = new System.Drawing.Size(24, 13);
            lblANFbk3.TabIndex = 5;
            lblANFbk3.Text = "n/a";
            lblANFbk3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabTrace
            // 
            tabTrace.AutoScroll = true;
            tabTrace.Controls.Add(tableLayoutPanelMain_tabTrace);
            tabTrace.Location = new System.Drawing.Point(4, 22);
            tabTrace.Name = "tabTrace";
            tabTrace.Padding = new System.Windows.Forms.Padding(3);
            tabTrace.Size = new System.Drawing.Size(786, 470);
            tabTrace.TabIndex = 3;
            tabTrace.Text = "Trace";
            tabTrace.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanelMain_tabTrace
            // 
            tableLayoutPanelMain_tabTrace.AutoScroll = true;
            tableLayoutPanelMain_tabTrace.AutoSize = true;
            tableLayoutPanelMain_tabTrace.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tableLayoutPanelMain_tabTrace.ColumnCount = 1;
            tableLayoutPanelMain_tabTrace.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanelMain_tabTrace.Controls.Add(tableLayoutPanelTrace, 0, 0);
            tableLayoutPanelMain_tabTrace.Controls.Add(tableLayoutPanelTraceRecord, 0, 1);
            tableLayoutPanelMain_tabTrace.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanelMain_tabTrace.Location = new System.Drawing.Point(3, 3);
            tableLayoutPanelMain_tabTrace.Margin = new System.Windows.Forms.Padding(0);
            tableLayoutPanelMain_tabTrace.Name = "tableLayoutPanelMain_tabTrace";
            tableLayoutPanelMain_tabTrace.RowCount = 2;
            tableLayoutPanelMain_tabTrace.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanelMain_tabTrace.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanelMain_tabTrace.Size = new System.Drawing.Size(780, 464);
            tableLayoutPanelMain_tabTrace.TabIndex = 0;
            // 
            // tableLayoutPanelTrace
            // 
            tableLayoutPanelTrace.AutoSize = true;
            tableLayoutPanelTrace.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tableLayoutPanelTrace.ColumnCount = 1;
            tableLayoutPanelTrace.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanelTrace.Controls.Add(lstTrace, 0, 0);
            tableLayoutPanelTrace.Dock = System.Windows.Forms.DockStyle.Left;
            tableLayoutPanelTrace.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanelTrace.Margin = new System.Windows.Forms.Padding(0);
            tableLayoutPanelTrace.Name = "tableLayoutPanelTrace";
            tableLayoutPanelTrace.RowCount = 1;
            tableLayoutPanelTrace.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanelTrace.Size = new System.Drawing.Size(546, 272);
            tableLayoutPanelTrace.TabIndex = 14;
            // 
            // lstTrace
            // 
            lstTrace.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            columnHeader5,
            columnHeader6,
            columnHeader1,
            columnHeader2,
            columnHeader3,
            columnHeader4});
            lstTrace.Dock = System.Windows.Forms.DockStyle.Fill;
            lstTrace.FullRowSelect = true;
            lstTrace.HideSelection = false;
            lstTrace.Location = new System.Drawing.Point(3, 3);
            lstTrace.Name = "lstTrace";
            lstTrace.Size = new System.Drawing.Size(540, 266);
            lstTrace.TabIndex = 0;
            lstTrace.UseCompatibleStateImageBehavior = false;
            lstTrace.View = System.Windows.Forms.View.Details;
            lstTrace.VirtualMode = true;
            lstTrace.RetrieveVirtualItem += new System.Windows.Forms.RetrieveVirtualItemEventHandler(lstTrace_RetrieveVirtualItem);
            // 
            // columnHeader5
            // 
            columnHeader5.Text = "Time";
            columnHeader5.Width = 50;
            // 
            // columnHeader6
            // 
            columnHeader6.Text = "Type";
            columnHeader6.Width = 50;
            // 
            // columnHeader1
            // 
            columnHeader1.Text = "MAC ID";
            // 
            // columnHeader2
            // 
            columnHeader2.Text = "Arb ID";
            // 
            // columnHeader3
            // 
            columnHeader3.Text = "Data";
            columnHeader3.Width = 120;
            // 
            // columnHeader4
            // 
            columnHeader4.Text = "Translation";
            columnHeader4.Width = 181;
            // 
            // tableLayoutPanelTraceRecord
            // 
            tableLayoutPanelTraceRecord.AutoSize = true;
            tableLayoutPanelTraceRecord.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tableLayoutPanelTraceRecord.ColumnCount = 2;
            tableLayoutPanelTraceRecord.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanelTraceRecord.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanelTraceRecord.Controls.Add(gbTraceType, 0, 0);
            tableLayoutPanelTraceRecord.Controls.Add(tableLayoutPanel_Buttons, 1, 0);
            tableLayoutPanelTraceRecord.Controls.Add(gbRecOut, 0, 1);
            tableLayoutPanelTraceRecord.Controls.Add(gbRecIn, 1, 1);
            tableLayoutPanelTraceRecord.Dock = System.Windows.Forms.DockStyle.Top;
            tableLayoutPanelTraceRecord.Location = new System.Drawing.Point(0, 272);
            tableLayoutPanelTraceRecord.Margin = new System.Windows.Forms.Padding(0);
            tableLayoutPanelTraceRecord.Name = "tableLayoutPanelTraceRecord";
            tableLayoutPanelTraceRecord.RowCount = 2;
            tableLayoutPanelTraceRecord.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanelTraceRecord.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanelTraceRecord.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tableLayoutPanelTraceRecord.Size = new System.Drawing.Size(780, 192);
            tableLayoutPanelTraceRecord.TabIndex = 10;
            // 
            // gbTraceType
            // 
            gbTraceType.AutoSize = true;
            gbTraceType.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            gbTraceType.Controls.Add(tableLayoutPanel_TraceType);
            gbTraceType.Dock = System.Windows.Forms.DockStyle.Fill;
            gbTraceType.Location = new System.Drawing.Point(3, 3);
            gbTraceType.Name = "gbTraceType";
            gbTraceType.Size = new System.Drawing.Size(267, 65);
            gbTraceType.TabIndex = 1;
            gbTraceType.TabStop = false;
            gbTraceType.Text = "Trace type";
            // 
            // tableLayoutPanel_TraceType
            // 
            tableLayoutPanel_TraceType.AutoSize = true;
            tableLayoutPanel_TraceType.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tableLayoutPanel_TraceType.ColumnCount = 2;
            tableLayoutPanel_TraceType.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel_TraceType.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel_TraceType.Controls.Add(rbTraceCont, 0, 0);
            tableLayoutPanel_TraceType.Controls.Add(rbTraceStop, 1, 0);
            tableLayoutPanel_TraceType.Controls.Add(chkMonitorBus, 0, 1);
            tableLayoutPanel_TraceType.Dock = System.Windows.Forms.DockStyle.None;
            tableLayoutPanel_TraceType.Location = new System.Drawing.Point(3, 16);
            tableLayoutPanel_TraceType.Margin = new System.Windows.Forms.Padding(0);
            tableLayoutPanel_TraceType.Name = "tableLayoutPanel_TraceType";
            tableLayoutPanel_TraceType.RowCount = 2;
            tableLayoutPanel_TraceType.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_TraceType.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_TraceType.Size = new System.Drawing.Size(261, 46);
            tableLayoutPanel_TraceType.TabIndex = 12;
            // 
            // rbTraceCont
            // 
            rbTraceCont.Anchor = System.Windows.Forms.AnchorStyles.Left;
            rbTraceCont.AutoSize = true;
            rbTraceCont.Checked = true;
            rbTraceCont.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            rbTraceCont.Location = new System.Drawing.Point(3, 3);
            rbTraceCont.Name = "rbTraceCont";
            rbTraceCont.Size = new System.Drawing.Size(78, 17);
            rbTraceCont.TabIndex = 0;
            rbTraceCont.TabStop = true;
            rbTraceCont.Text = "Continuous";
            rbTraceCont.UseVisualStyleBackColor = true;
            // 
            // rbTraceStop
            // 
            rbTraceStop.Anchor = System.Windows.Forms.AnchorStyles.Left;
            rbTraceStop.AutoSize = true;
            rbTraceStop.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            rbTraceStop.Location = new System.Drawing.Point(87, 3);
            rbTraceStop.Name = "rbTraceStop";
            rbTraceStop.Size = new System.Drawing.Size(122, 17);
            rbTraceStop.TabIndex = 1;
            rbTraceStop.Text = "Stop when buffer full";
            rbTraceStop.UseVisualStyleBackColor = true;
            // 
            // chkMonitorBus
            // 
            chkMonitorBus.Anchor = System.Windows.Forms.AnchorStyles.Left;
            chkMonitorBus.AutoSize = true;
            tableLayoutPanel_TraceType.SetColumnSpan(chkMonitorBus, 2);
            chkMonitorBus.Location = new System.Drawing.Point(3, 26);
            chkMonitorBus.Name = "chkMonitorBus";
            chkMonitorBus.Size = new System.Drawing.Size(164, 17);
            chkMonitorBus.TabIndex = 2;
            chkMonitorBus.Text = "Monitor entire DeviceNet bus";
            chkMonitorBus.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel_Buttons
            // 
            tableLayoutPanel_Buttons.AutoScroll = true;
            tableLayoutPanel_Buttons.AutoSize = true;
            tableLayoutPanel_Buttons.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tableLayoutPanel_Buttons.ColumnCount = 2;
            tableLayoutPanel_Buttons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel_Buttons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel_Buttons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tableLayoutPanel_Buttons.Controls.Add(btnStartTrace, 0, 0);
            tableLayoutPanel_Buttons.Controls.Add(btnStopTrace, 1, 0);
            tableLayoutPanel_Buttons.Controls.Add(btnReadTrace, 0, 1);
            tableLayoutPanel_Buttons.Controls.Add(btnSave, 1, 1);
            tableLayoutPanel_Buttons.Location = new System.Drawing.Point(273, 0);
            tableLayoutPanel_Buttons.Margin = new System.Windows.Forms.Padding(0);
            tableLayoutPanel_Buttons.Name = "tableLayoutPanel_Buttons";
            tableLayoutPanel_Buttons.RowCount = 2;
            tableLayoutPanel_Buttons.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_Buttons.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_Buttons.Size = new System.Drawing.Size(213, 70);
            tableLayoutPanel_Buttons.TabIndex = 8;
            // 
            // btnStartTrace
            // 
            btnStartTrace.AutoSize = true;
            btnStartTrace.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            btnStartTrace.Dock = System.Windows.Forms.DockStyle.Fill;
            btnStartTrace.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            btnStartTrace.Image = PowerWaveManager.Properties.Resources.go_next;
            btnStartTrace.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnStartTrace.Location = new System.Drawing.Point(3, 3);
            btnStartTrace.Name = "btnStartTrace";
            btnStartTrace.Padding = new System.Windows.Forms.Padding(3);
            btnStartTrace.Size = new System.Drawing.Size(101, 29);
            btnStartTrace.TabIndex = 4;
            btnStartTrace.Text = "Start trace";
            btnStartTrace.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            btnStartTrace.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            btnStartTrace.UseVisualStyleBackColor = true;
            btnStartTrace.Click += new System.EventHandler(btnStartTrace_Click);
            // 
            // btnStopTrace
            // 
            btnStopTrace.AutoSize = true;
            btnStopTrace.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            btnStopTrace.Dock = System.Windows.Forms.DockStyle.Fill;
            btnStopTrace.Enabled = false;
            btnStopTrace.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            btnStopTrace.Image = PowerWaveManager.Properties.Resources.process_stop;
            btnStopTrace.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnStopTrace.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            btnStopTrace.Location = new System.Drawing.Point(110, 3);
            btnStopTrace.Name = "btnStopTrace";
            btnStopTrace.Padding = new System.Windows.Forms.Padding(3);
            btnStopTrace.Size = new System.Drawing.Size(100, 29);
            btnStopTrace.TabIndex = 5;
            btnStopTrace.Text = "Stop trace";
            btnStopTrace.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            btnStopTrace.UseVisualStyleBackColor = true;
            btnStopTrace.Click += new System.EventHandler(btnStopTrace_Click);
            // 
            // btnReadTrace
            // 
            btnReadTrace.AutoSize = true;
            btnReadTrace.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            btnReadTrace.Dock = System.Windows.Forms.DockStyle.Fill;
            btnReadTrace.Enabled = false;
            btnReadTrace.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            btnReadTrace.Image = PowerWaveManager.Properties.Resources.software_update_available;
            btnReadTrace.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnReadTrace.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            btnReadTrace.Location = new System.Drawing.Point(3, 38);
            btnReadTrace.Name = "btnReadTrace";
            btnReadTrace.Padding = new System.Windows.Forms.Padding(3);
            btnReadTrace.Size = new System.Drawing.Size(101, 29);
            btnReadTrace.TabIndex = 7;
            btnReadTrace.Text = "Read trace";
            btnReadTrace.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            btnReadTrace.UseVisualStyleBackColor = true;
            btnReadTrace.Click += new System.EventHandler(btnReadTrace_Click);
            // 
            // btnSave
            // 
            btnSave.AutoSize = true;
            btnSave.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            btnSave.Dock = System.Windows.Forms.DockStyle.Fill;
            btnSave.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btnSave.Image = PowerWaveManager.Properties.Resources.media_floppy;
            btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnSave.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            btnSave.Location = new System.Drawing.Point(110, 38);
            btnSave.Name = "btnSave";
            btnSave.Padding = new System.Windows.Forms.Padding(3);
            btnSave.Size = new System.Drawing.Size(100, 29);
            btnSave.TabIndex = 6;
            btnSave.Text = "Save trace";
            btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            btnSave.UseVisualStyleBackColor = true;
            btnSave.Click += new System.EventHandler(btnSave_Click);
            // 
            // gbRecOut
            // 
            gbRecOut.AutoSize = true;
            gbRecOut.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            gbRecOut.Controls.Add(tableLayoutPanel_RecOut);
            gbRecOut.Dock = System.Windows.Forms.DockStyle.Top;
            gbRecOut.Location = new System.Drawing.Point(3, 74);
            gbRecOut.MinimumSize = new System.Drawing.Size(267, 0);
            gbRecOut.Name = "gbRecOut";
            gbRecOut.Size = new System.Drawing.Size(267, 115);
            gbRecOut.TabIndex = 2;
            gbRecOut.TabStop = false;
            gbRecOut.Text = "Record outgoing packets...";
            // 
            // tableLayoutPanel_RecOut
            // 
            tableLayoutPanel_RecOut.AutoSize = true;
            tableLayoutPanel_RecOut.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tableLayoutPanel_RecOut.ColumnCount = 4;
            tableLayoutPanel_RecOut.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel_RecOut.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel_RecOut.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel_RecOut.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel_RecOut.Controls.Add(rbTraceOut0, 0, 0);
            tableLayoutPanel_RecOut.Controls.Add(rbTraceOut1, 0, 1);
            tableLayoutPanel_RecOut.Controls.Add(rbTraceOut2, 0, 2);
            tableLayoutPanel_RecOut.Controls.Add(rbTraceOut3, 0, 3);
            tableLayoutPanel_RecOut.Controls.Add(txtTraceTxCare, 1, 3);
            tableLayoutPanel_RecOut.Controls.Add(lblTraceTxEquals, 2, 3);
            tableLayoutPanel_RecOut.Controls.Add(txtTraceTxMatch, 3, 3);
            tableLayoutPanel_RecOut.Dock = System.Windows.Forms.DockStyle.None;
            tableLayoutPanel_RecOut.Location = new System.Drawing.Point(3, 16);
            tableLayoutPanel_RecOut.Margin = new System.Windows.Forms.Padding(0);
            tableLayoutPanel_RecOut.Name = "tableLayoutPanel_RecOut";
            tableLayoutPanel_RecOut.RowCount = 4;
            tableLayoutPanel_RecOut.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_RecOut.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_RecOut.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_RecOut.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_RecOut.Size = new System.Drawing.Size(261, 96);
            tableLayoutPanel_RecOut.TabIndex = 12;
            // 
            // rbTraceOut0
            // 
            rbTraceOut0.Anchor = System.Windows.Forms.AnchorStyles.Left;
            rbTraceOut0.AutoSize = true;
            rbTraceOut0.Checked = true;
            tableLayoutPanel_RecOut.SetColumnSpan(rbTraceOut0, 4);
            rbTraceOut0.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            rbTraceOut0.Location = new System.Drawing.Point(3, 3);
            rbTraceOut0.Name = "rbTraceOut0";
            rbTraceOut0.Size = new System.Drawing.Size(115, 17);
            rbTraceOut0.TabIndex = 0;
            rbTraceOut0.TabStop = true;
            rbTraceOut0.Text = "Without restrictions";
            rbTraceOut0.UseVisualStyleBackColor = true;
            // 
            // rbTraceOut1
            // 
            rbTraceOut1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            rbTraceOut1.AutoSize = true;
            tableLayoutPanel_RecOut.SetColumnSpan(rbTraceOut1, 4);
            rbTraceOut1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            rbTraceOut1.Location = new System.Drawing.Point(3, 26);
            rbTraceOut1.Name = "rbTraceOut1";
            rbTraceOut1.Size = new System.Drawing.Size(195, 17);
            rbTraceOut1.TabIndex = 1;
            rbTraceOut1.Text = "Only if data is different from previous";
            rbTraceOut1.UseVisualStyleBackColor = true;
            // 
            // rbTraceOut2
            // 
            rbTraceOut2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            rbTraceOut2.AutoSize = true;
            tableLayoutPanel_RecOut.SetColumnSpan(rbTraceOut2, 4);
            rbTraceOut2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            rbTraceOut2.Location = new System.Drawing.Point(3, 49);
            rbTraceOut2.Name = "rbTraceOut2";
            rbTraceOut2.Size = new System.Drawing.Size(220, 17);
            rbTraceOut2.TabIndex = 2;
            rbTraceOut2.Text = "Only if ID, data are different from previous";
            rbTraceOut2.UseVisualStyleBackColor = true;
            // 
            // rbTraceOut3
            // 
            rbTraceOut3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            rbTraceOut3.AutoSize = true;
            rbTraceOut3.Location = new System.Drawing.Point(3, 74);
            rbTraceOut3.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            rbTraceOut3.Name = "rbTraceOut3";
            rbTraceOut3.Size = new System.Drawing.Size(94, 17);
            rbTraceOut3.TabIndex = 3;
            rbTraceOut3.Text = "Only if ID AND";
            rbTraceOut3.UseVisualStyleBackColor = true;
            // 
            // txtTraceTxCare
            // 
            txtTraceTxCare.Anchor = System.Windows.Forms.AnchorStyles.Left;
            txtTraceTxCare.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtTraceTxCare.Location = new System.Drawing.Point(97, 72);
            txtTraceTxCare.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            txtTraceTxCare.Name = "txtTraceTxCare";
            txtTraceTxCare.Size = new System.Drawing.Size(69, 21);
            txtTraceTxCare.TabIndex = 4;
            txtTraceTxCare.Text = "000007FF";
            // 
            // lblTraceTxEquals
            // 
            lblTraceTxEquals.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lblTraceTxEquals.AutoEllipsis = true;
            lblTraceTxEquals.AutoSize = true;
            lblTraceTxEquals.Location = new System.Drawing.Point(166, 76);
            lblTraceTxEquals.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            lblTraceTxEquals.Name = "lblTraceTxEquals";
            lblTraceTxEquals.Size = new System.Drawing.Size(13, 13);
            lblTraceTxEquals.TabIndex = 3;
            lblTraceTxEquals.Text = "=";
            // 
            // txtTraceTxMatch
            // 
            txtTraceTxMatch.Anchor = System.Windows.Forms.AnchorStyles.Left;
            txtTraceTxMatch.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtTraceTxMatch.Location = new System.Drawing.Point(179, 72);
            txtTraceTxMatch.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            txtTraceTxMatch.Name = "txtTraceTxMatch";
            txtTraceTxMatch.Size = new System.Drawing.Size(69, 21);
            txtTraceTxMatch.TabIndex = 5;
            txtTraceTxMatch.Text = "00000000";
            // 
            // gbRecIn
            // 
            gbRecIn.AutoSize = true;
            gbRecIn.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            gbRecIn.Controls.Add(tableLayoutPanel_RecIn);
            gbRecIn.Dock = System.Windows.Forms.DockStyle.Left;
            gbRecIn.Location = new System.Drawing.Point(276, 74);
            gbRecIn.MinimumSize = new System.Drawing.Size(267, 0);
            gbRecIn.Name = "gbRecIn";
            gbRecIn.Size = new System.Drawing.Size(267, 115);
            gbRecIn.TabIndex = 3;
            gbRecIn.TabStop = false;
            gbRecIn.Text = "Record incoming packets...";
            // 
            // tableLayoutPanel_RecIn
            // 
            tableLayoutPanel_RecIn.AutoSize = true;
            tableLayoutPanel_RecIn.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tableLayoutPanel_RecIn.ColumnCount = 4;
            tableLayoutPanel_RecIn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel_RecIn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel_RecIn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel_RecIn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel_RecIn.Controls.Add(rbTraceIn0, 0, 0);
            tableLayoutPanel_RecIn.Controls.Add(rbTraceIn1, 0, 1);
            tableLayoutPanel_RecIn.Controls.Add(rbTraceIn2, 0, 2);
            tableLayoutPanel_RecIn.Controls.Add(rbTraceIn3, 0, 3);
            tableLayoutPanel_RecIn.Controls.Add(txtTraceRxCare, 1, 3);
            tableLayoutPanel_RecIn.Controls.Add(lblTraceRxEquals, 2, 3);
            tableLayoutPanel_RecIn.Controls.Add(txtTraceRxMatch, 3, 3);
            tableLayoutPanel_RecIn.Dock = System.Windows.Forms.DockStyle.None;
            tableLayoutPanel_RecIn.Location = new System.Drawing.Point(3, 16);
            tableLayoutPanel_RecIn.Margin = new System.Windows.Forms.Padding(0);
            tableLayoutPanel_RecIn.Name = "tableLayoutPanel_RecIn";
            tableLayoutPanel_RecIn.RowCount = 4;
            tableLayoutPanel_RecIn.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_RecIn.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_RecIn.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_RecIn.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_RecIn.Size = new System.Drawing.Size(261, 96);
            tableLayoutPanel_RecIn.TabIndex = 13;
            // 
            // rbTraceIn0
            // 
            rbTraceIn0.Anchor = System.Windows.Forms.AnchorStyles.Left;
            rbTraceIn0.AutoSize = true;
            rbTraceIn0.Checked = true;
            tableLayoutPanel_RecIn.SetColumnSpan(rbTraceIn0, 4);
            rbTraceIn0.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            rbTraceIn0.Location = new System.Drawing.Point(3, 3);
            rbTraceIn0.Name = "rbTraceIn0";
            rbTraceIn0.Size = new System.Drawing.Size(115, 17);
            rbTraceIn0.TabIndex = 0;
            rbTraceIn0.TabStop = true;
            rbTraceIn0.Text = "Without restrictions";
            rbTraceIn0.UseVisualStyleBackColor = true;
            // 
            // rbTraceIn1
            // 
            rbTraceIn1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            rbTraceIn1.AutoSize = true;
            tableLayoutPanel_RecIn.SetColumnSpan(rbTraceIn1, 4);
            rbTraceIn1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            rbTraceIn1.Location = new System.Drawing.Point(3, 26);
            rbTraceIn1.Name = "rbTraceIn1";
            rbTraceIn1.Size = new System.Drawing.Size(195, 17);
            rbTraceIn1.TabIndex = 1;
            rbTraceIn1.Text = "Only if data is different from previous";
            rbTraceIn1.UseVisualStyleBackColor = true;
            // 
            // rbTraceIn2
            // 
            rbTraceIn2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            rbTraceIn2.AutoSize = true;
            tableLayoutPanel_RecIn.SetColumnSpan(rbTraceIn2, 4);
            rbTraceIn2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            rbTraceIn2.Location = new System.Drawing.Point(3, 49);
            rbTraceIn2.Name = "rbTraceIn2";
            rbTraceIn2.Size = new System.Drawing.Size(220, 17);
            rbTraceIn2.TabIndex = 2;
            rbTraceIn2.Text = "Only if ID, data are different from previous";
            rbTraceIn2.UseVisualStyleBackColor = true;
            // 
            // rbTraceIn3
            // 
            rbTraceIn3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            rbTraceIn3.AutoSize = true;
            rbTraceIn3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            rbTraceIn3.Location = new System.Drawing.Point(3, 74);
            rbTraceIn3.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            rbTraceIn3.Name = "rbTraceIn3";
            rbTraceIn3.Size = new System.Drawing.Size(94, 17);
            rbTraceIn3.TabIndex = 3;
            rbTraceIn3.Text = "Only if ID AND";
            rbTraceIn3.UseVisualStyleBackColor = true;
            // 
            // txtTraceRxCare
            // 
            txtTraceRxCare.Anchor = System.Windows.Forms.AnchorStyles.Left;
            txtTraceRxCare.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtTraceRxCare.Location = new System.Drawing.Point(97, 72);
            txtTraceRxCare.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            txtTraceRxCare.Name = "txtTraceRxCare";
            txtTraceRxCare.Size = new System.Drawing.Size(69, 21);
            txtTraceRxCare.TabIndex = 4;
            txtTraceRxCare.Text = "000007FF";
            // 
            // lblTraceRxEquals
            // 
            lblTraceRxEquals.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lblTraceRxEquals.AutoEllipsis = true;
            lblTraceRxEquals.AutoSize = true;
            lblTraceRxEquals.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblTraceRxEquals.Location = new System.Drawing.Point(166, 76);
            lblTraceRxEquals.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            lblTraceRxEquals.Name = "lblTraceRxEquals";
            lblTraceRxEquals.Size = new System.Drawing.Size(13, 13);
            lblTraceRxEquals.TabIndex = 3;
            lblTraceRxEquals.Text = "=";
            // 
            // txtTraceRxMatch
            // 
            txtTraceRxMatch.Anchor = System.Windows.Forms.AnchorStyles.Left;
            txtTraceRxMatch.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtTraceRxMatch.Location = new System.Drawing.Point(179, 72);
            txtTraceRxMatch.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            txtTraceRxMatch.Name = "txtTraceRxMatch";
            txtTraceRxMatch.Size = new System.Drawing.Size(69, 21);
            txtTraceRxMatch.TabIndex = 5;
            txtTraceRxMatch.Text = "00000000";
            // 
            // tabWeldLimits
            // 
            tabWeldLimits.Location = new System.Drawing.Point(4, 22);
            tabWeldLimits.Name = "tabWeldLimits";
            tabWeldLimits.Padding = new System.Windows.Forms.Padding(3);
            tabWeldLimits.Size = new System.Drawing.Size(786, 470);
            tabWeldLimits.TabIndex = 4;
            tabWeldLimits.Text = "Weld Limits";
            tabWeldLimits.UseVisualStyleBackColor = true;
            // 
            // tabSeqMemory
            // 
            tabSeqMemory.Location = new System.Drawing.Point(4, 22);
            tabSeqMemory.Name = "tabSeqMemory";
            tabSeqMemory.Padding = new System.Windows.Forms.Padding(3);
            tabSeqMemory.Size = new System.Drawing.Size(786, 470);
            tabSeqMemory.TabIndex = 5;
            tabSeqMemory.Text = "Weld Sequencer";
            tabSeqMemory.UseVisualStyleBackColor = true;
            // 
            // DeviceNetSetupForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            ClientSize = new System.Drawing.Size(800, 550);
            this.Controls.Add(tableLayoutPanelMain);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "DeviceNetSetupForm";
            ShowInTaskbar = false;
            Text = "DeviceNetSetupForm";
            FormClosing += new System.Windows.Forms.FormClosingEventHandler(DeviceNetSetupForm_FormClosing);
            Load += new System.EventHandler(DeviceNetSetupForm_Load);
            tableLayoutPanelMain.ResumeLayout(false);
            tableLayoutPanelMain.PerformLayout();
            tableLayoutPanelModuleSelect.ResumeLayout(false);
            tableLayoutPanelModuleSelect.PerformLayout();
            tableLayoutPanelControl1.ResumeLayout(false);
            tabControl1.ResumeLayout(false);
            tabStatus.ResumeLayout(false);
            tabStatus.PerformLayout();
            TableLayoutPanelMain_tabStatus.ResumeLayout(false);
            TableLayoutPanelMain_tabStatus.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxDeviceNet)).EndInit();
            tabStatus_tableLayoutPanel_ProductCodeRevision.ResumeLayout(false);
            tabStatus_tableLayoutPanel_ProductCodeRevision.PerformLayout();
            tabStatus_tableLayoutPanel_DeviceNetErrors.ResumeLayout(false);
            tabStatus_tableLayoutPanel_DeviceNetErrors.PerformLayout();
            tableLayoutPanel_ConnState.ResumeLayout(false);
            tableLayoutPanel_ConnState.PerformLayout();
            gbConnState.ResumeLayout(false);
            gbConnState.PerformLayout();
            tableLayoutPanel_ConnectionState.ResumeLayout(false);
            tableLayoutPanel_ConnectionState.PerformLayout();
            tabConfig.ResumeLayout(false);
            tabConfig.PerformLayout();
            tableLayoutPanelMain_tabConfiguration.ResumeLayout(false);
            tableLayoutPanelMain_tabConfiguration.PerformLayout();
            gbSysControl.ResumeLayout(false);
            gbSysControl.PerformLayout();
            tableLayoutPanel_SysControl.ResumeLayout(false);
            tableLayoutPanel_SysControl.PerformLayout();
            tableLayoutPanel_SysConfiguration.ResumeLayout(false);
            tableLayoutPanel_SysConfiguration.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(udMacID)).EndInit();
            tableLayoutPanel_NumericUpDowns.ResumeLayout(false);
            tableLayoutPanel_NumericUpDowns.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(udColdInchWFS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(udAnScansBtwUpdates)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(udMeterTimeConst)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(udTAST)).EndInit();
            tableLayoutPanel_CheckBoxes.ResumeLayout(false);
            tableLayoutPanel_CheckBoxes.PerformLayout();
            gbEventLogging.ResumeLayout(false);
            gbEventLogging.PerformLayout();
            tableLayoutPanelEventLogging.ResumeLayout(false);
            tableLayoutPanelEventLogging.PerformLayout();
            gbANChannels.ResumeLayout(false);
            gbANChannels.PerformLayout();
            tableLayoutPanel_ANChannels.ResumeLayout(false);
            tableLayoutPanel_ANChannels.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(udAn1Hyst)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(udAn2Hyst)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(udAn3Hyst)).EndInit();
            gbPolledIO.ResumeLayout(false);
            gbPolledIO.PerformLayout();
            tableLayoutPanel_PolledIO.ResumeLayout(false);
            tableLayoutPanel_PolledIO.PerformLayout();
            pnlWorkpointInput.ResumeLayout(false);
            pnlWorkpointInput.PerformLayout();
            tableLayoutPanel_WorkpointInput.ResumeLayout(false);
            tableLayoutPanel_WorkpointInput.PerformLayout();
            pnlTrimInput.ResumeLayout(false);
            pnlTrimInput.PerformLayout();
            tableLayoutPanel_TrimInput.ResumeLayout(false);
            tableLayoutPanel_TrimInput.PerformLayout();
            pnlAnalogOutput.ResumeLayout(false);
            pnlAnalogOutput.PerformLayout();
            tableLayoutPanel_AnalogOutput.ResumeLayout(false);
            tableLayoutPanel_AnalogOutput.PerformLayout();
            tabMonitor.ResumeLayout(false);
            tabMonitor.PerformLayout();
            tableLayoutPanelMain_tabMonitor.ResumeLayout(false);
            tableLayoutPanelMain_tabMonitor.PerformLayout();
            tableLayoutPanel_Various.ResumeLayout(false);
            tableLayoutPanel_Various.PerformLayout();
            groupBoxProdAssembly.ResumeLayout(false);
            groupBoxProdAssembly.PerformLayout();
            tableLayoutPanel_ProdAss.ResumeLayout(false);
            tableLayoutPanel_ProdAss.PerformLayout();
            groupBox_AnalogReference123.ResumeLayout(false);
            groupBox_AnalogReference123.PerformLayout();
            tableLayoutPanel_AnalogReference123.ResumeLayout(false);
            tableLayoutPanel_AnalogReference123.PerformLayout();
            groupBox_ProdAssByte0.ResumeLayout(false);
            groupBox_ProdAssByte0.PerformLayout();
            tableLayoutPanel_ProdAssByte0.ResumeLayout(false);
            tableLayoutPanel_ProdAssByte0.PerformLayout();
            groupBox_ProdAssByte1.ResumeLayout(false);
            groupBox_ProdAssByte1.PerformLayout();
            tableLayoutPanel_ProdAssByte1.ResumeLayout(false);
            tableLayoutPanel_ProdAssByte1.PerformLayout();
            tableLayoutPanellbl1SchedSelect.ResumeLayout(false);
            tableLayoutPanellbl1SchedSelect.PerformLayout();
            groupBoxConsAssembly.ResumeLayout(false);
            groupBoxConsAssembly.PerformLayout();
            tableLayoutPanel_ConsAss.ResumeLayout(false);
            tableLayoutPanel_ConsAss.PerformLayout();
            groupBox_ConsAssByte0.ResumeLayout(false);
            groupBox_ConsAssByte0.PerformLayout();
            tableLayoutPanel_ConsAssByte0.ResumeLayout(false);
            tableLayoutPanel_ConsAssByte0.PerformLayout();
            groupBox_ConsAssByte1.ResumeLayout(false);
            groupBox_ConsAssByte1.PerformLayout();
            tableLayoutPanel_ConsAssByte1.ResumeLayout(false);
            tableLayoutPanel_ConsAssByte1.PerformLayout();
            tableLayoutPanellbl1FeedHead.ResumeLayout(false);
            tableLayoutPanellbl1FeedHead.PerformLayout();
            groupBox_AnalogFeedback123.ResumeLayout(false);
            groupBox_AnalogFeedback123.PerformLayout();
            tableLayoutPanel_AnalogFeedBack123.ResumeLayout(false);
            tableLayoutPanel_AnalogFeedBack123.PerformLayout();
            tabTrace.ResumeLayout(false);
            tabTrace.PerformLayout();
            tableLayoutPanelMain_tabTrace.ResumeLayout(false);
            tableLayoutPanelMain_tabTrace.PerformLayout();
            tableLayoutPanelTrace.ResumeLayout(false);
            tableLayoutPanelTraceRecord.ResumeLayout(false);
            tableLayoutPanelTraceRecord.PerformLayout();
            gbTraceType.ResumeLayout(false);
            gbTraceType.PerformLayout();
            tableLayoutPanel_TraceType.ResumeLayout(false);
            tableLayoutPanel_TraceType.PerformLayout();
            tableLayoutPanel_Buttons.ResumeLayout(false);
            tableLayoutPanel_Buttons.PerformLayout();
            gbRecOut.ResumeLayout(false);
            gbRecOut.PerformLayout();
            tableLayoutPanel_RecOut.ResumeLayout(false);
            tableLayoutPanel_RecOut.PerformLayout();
            gbRecIn.ResumeLayout(false);
            gbRecIn.PerformLayout();
            tableLayoutPanel_RecIn.ResumeLayout(false);
            tableLayoutPanel_RecIn.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
