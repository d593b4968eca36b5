#region Using_Directives

using System;
using System.Diagnostics;
using System.Drawing;
using System.Management;
using System.Net.NetworkInformation;
using System.Threading;
using System.Windows.Forms;

using GARSAREX;
using GarroRix;

using NLog;

using PowerWaveManager.CustomControls;

using PWMLib;

using static System.Windows.Forms.VisualStyles.VisualStyleElement;

#endregion


namespace PowerWaveManager
{
	public partial class EthernetSetupForm : PowerWaveManagerForm
	{
		/// <summary>
		/// Designer-generated layout; layout is suspended for every container first and resumed at
		/// the end so controls are not re-laid out per property.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EthernetSetupForm));
			System.Windows.Forms.ListViewGroup listViewGroup1 = new System.Windows.Forms.ListViewGroup("TCP Connections", System.Windows.Forms.HorizontalAlignment.Left);
			System.Windows.Forms.ListViewGroup listViewGroup2 = new System.Windows.Forms.ListViewGroup("UDP Connections", System.Windows.Forms.HorizontalAlignment.Left);
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
			this.tableLayoutPanelSelectModule = new System.Windows.Forms.TableLayoutPanel();
			this.btnBlinkLight = new System.Windows.Forms.Button();
			this.lblModule = new System.Windows.Forms.Label();
			this.txtModule = new System.Windows.Forms.Label();
			this.tabControlEnet = new System.Windows.Forms.TabControl();
			this.tabConfiguration = new System.Windows.Forms.TabPage();
			this.tableLayoutPanelConfiguration = new System.Windows.Forms.TableLayoutPanel();
			this.gbCurrentSettings = new System.Windows.Forms.GroupBox();
			this.tableLayoutPanelCurrentSettings = new System.Windows.Forms.TableLayoutPanel();
			this.lblCurrentIP = new System.Windows.Forms.Label();
			this.lblIP = new System.Windows.Forms.Label();
			this.lblCurrentSubnet = new System.Windows.Forms.Label();
			this.lblSubnet = new System.Windows.Forms.Label();
			this.lblCurrentGateway = new System.Windows.Forms.Label();
			this.lblGateway = new System.Windows.Forms.Label();
			this.lblCurrentMAC = new System.Windows.Forms.Label();
			this.lblMAC = new System.Windows.Forms.Label();
			this.btnApply = new System.Windows.Forms.Button();
			this.tabControlSetup = new System.Windows.Forms.TabControl();
			this.tabPageTCP = new System.Windows.Forms.TabPage();
			this.tableLayoutPanelTCPIPSetup = new System.Windows.Forms.TableLayoutPanel();
			this.hlpDHCPEnableTimeout = new System.Windows.Forms.PictureBox();
			this.checkBoxSendDHCPHostname = new System.Windows.Forms.CheckBox();
			this.txtDomainName = new System.Windows.Forms.TextBox();
			this.labelDomainName = new System.Windows.Forms.Label();
			this.labelFQDN = new System.Windows.Forms.Label();
			this.txtFQDNHostname = new System.Windows.Forms.TextBox();
			this.labelDHCPHostname = new System.Windows.Forms.Label();
			this.txtDHCPHostname = new System.Windows.Forms.TextBox();
			this.radioDHCP = new System.Windows.Forms.RadioButton();
			this.radioStaticIP = new System.Windows.Forms.RadioButton();
			this.labelCustomIP = new System.Windows.Forms.Label();
			this.txtIP = new System.Windows.Forms.TextBox();
			this.labelCustomSubnet = new System.Windows.Forms.Label();
			this.txtSubnet = new System.Windows.Forms.TextBox();
			this.labelCustomGateway = new System.Windows.Forms.Label();
			this.txtGateway = new System.Windows.Forms.TextBox();
			this.checkBoxEnableDHCPTimeout = new System.Windows.Forms.CheckBox();
			this.txtHostName = new System.Windows.Forms.TextBox();
			this.labelHostName = new System.Windows.Forms.Label();
			this.tabPageSecurity = new System.Windows.Forms.TabPage();
			this.tableLayoutPanelSecuritySetup = new System.Windows.Forms.TableLayoutPanel();
			this.gbIPConnectPermission = new System.Windows.Forms.GroupBox();
			this.tableLayoutPanelConnectPowerWave = new System.Windows.Forms.TableLayoutPanel();
			this.lblWhoConnectIP = new System.Windows.Forms.Label();
			this.txtConnectTo = new System.Windows.Forms.TextBox();
			this.lblTo1 = new System.Windows.Forms.Label();
			this.txtConnectFrom = new System.Windows.Forms.TextBox();
			this.gbIPControlPermission = new System.Windows.Forms.GroupBox();
			this.tableLayoutPanelControlPowerWave = new System.Windows.Forms.TableLayoutPanel();
			this.lblWhoControlIP = new System.Windows.Forms.Label();
			this.txtControlTo = new System.Windows.Forms.TextBox();
			this.lblTo2 = new System.Windows.Forms.Label();
			this.txtControlFrom = new System.Windows.Forms.TextBox();
			this.tabPageComm = new System.Windows.Forms.TabPage();
			this.EthernetPHYPolarity = new System.Windows.Forms.CheckBox();
			this.PHYPolarityLabel = new System.Windows.Forms.Label();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.cb_Enet_Comm = new System.Windows.Forms.ComboBox();
			this.lb_enet_comm_text = new System.Windows.Forms.Label();
			this.grpbox_ArlinkXT = new System.Windows.Forms.GroupBox();
			this.cb_XT_Enable = new System.Windows.Forms.CheckBox();
			this.lb_XT_sendport = new System.Windows.Forms.Label();
			this.tb_XT_Send_Port = new System.Windows.Forms.TextBox();
			this.grpbox_XT_directSend = new System.Windows.Forms.GroupBox();
			this.cb_XT_Enable_DirectIP = new System.Windows.Forms.CheckBox();
			this.tb_PC_MAC_LOW = new System.Windows.Forms.TextBox();
			this.tb_PC_MAC_HI = new System.Windows.Forms.TextBox();
			this.tb_PC_IP = new System.Windows.Forms.TextBox();
			this.label106 = new System.Windows.Forms.Label();
			this.label105 = new System.Windows.Forms.Label();
			this.label104 = new System.Windows.Forms.Label();
			this.tabPageFirewall = new System.Windows.Forms.TabPage();
			this.tableLayoutFirewall = new System.Windows.Forms.TableLayoutPanel();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.hlpFilterAllTraffic = new System.Windows.Forms.PictureBox();
			this.hlpFilterUDPTraffic = new System.Windows.Forms.PictureBox();
			this.hlpFilterTCPTraffic = new System.Windows.Forms.PictureBox();
			this.cbFilterAll = new System.Windows.Forms.CheckBox();
			this.rbDisableFirewall = new System.Windows.Forms.RadioButton();
			this.cbFilterUDP = new System.Windows.Forms.CheckBox();
			this.rbEnableFirewall = new System.Windows.Forms.RadioButton();
			this.cbFilterTCP = new System.Windows.Forms.CheckBox();
			this.tabDiagnostics = new System.Windows.Forms.TabPage();
			this.tableLayoutPanelDiagnostics = new System.Windows.Forms.TableLayoutPanel();
			this.lblPhysicalLink = new System.Windows.Forms.Label();
			this.ledPhysicalLink = new PowerWaveManager.CustomControls.LEDLight();
			this.lblCpuLoad = new System.Windows.Forms.Label();
			this.pbCpuLoad = new System.Windows.Forms.ProgressBar();
			this.lblLinkSpeed = new System.Windows.Forms.Label();
			this.lblLinkSpeedStatus = new System.Windows.Forms.Label();
			this.lblDuplexModeStatus = new System.Windows.Forms.Label();
			this.lblDuplexMode = new System.Windows.Forms.Label();
			this.lblLEDFunction = new System.Windows.Forms.Label();
			this.lblLEDFunctionStatus = new System.Windows.Forms.Label();
			this.lstConnections = new GarroRix.ListViewDblBuf();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
			this.lblTxStats = new System.Windows.Forms.Label();
			this.txtTxStats = new System.Windows.Forms.TextBox();
			this.lblRxStats = new System.Windows.Forms.Label();
			this.txtRxStats = new System.Windows.Forms.TextBox();
			this.lblUdpStats = new System.Windows.Forms.Label();
			this.txtUdpStats = new System.Windows.Forms.TextBox();
			this.lblEthernetStats = new System.Windows.Forms.Label();
			this.txtEthernetStats = new System.Windows.Forms.TextBox();
			this.tabArclinkXTTrace = new System.Windows.Forms.TabPage();
			this.tableLayoutPanel_ArcLinkXTTrace = new System.Windows.Forms.TableLayoutPanel();
			this.lv_trc = new GarroRix.ListViewDblBuf();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
			this.tableLayoutPanel_Buttons = new System.Windows.Forms.TableLayoutPanel();
			this.btnStartTrace = new System.Windows.Forms.Button();
			this.btnStopTrace = new System.Windows.Forms.Button();
			this.btnReadTrace = new System.Windows.Forms.Button();
			this.btnSaveTrace = new System.Windows.Forms.Button();
			this.groupBox21 = new System.Windows.Forms.GroupBox();
			this.rbTraceTypeContinuous = new System.Windows.Forms.RadioButton();
			this.rbTraceLoggingFillBuffer = new System.Windows.Forms.RadioButton();
			this.groupBoxDisplayFilterOptions = new System.Windows.Forms.GroupBox();
			this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
			this.checkboxWFSFilter = new System.Windows.Forms.CheckBox();
			this.checkboxRSFromRobotFilter = new System.Windows.Forms.CheckBox();
			this.checkboxRqToRobotFilter = new System.Windows.Forms.CheckBox();
			this.checkboxEventToRobotFilter = new System.Windows.Forms.CheckBox();
			this.checkboxCommandsFilter = new System.Windows.Forms.CheckBox();
			this.checkboxRsToRobotFilter = new System.Windows.Forms.CheckBox();
			this.checkboxRobotRqFilter = new System.Windows.Forms.CheckBox();
			this.checkboxA520Filter = new System.Windows.Forms.CheckBox();
			this.checkboxArcStatusFilter = new System.Windows.Forms.CheckBox();
			this.checkboxWDFeedbackFilter = new System.Windows.Forms.CheckBox();
			this.checkboxWCFeedbackFilter = new System.Windows.Forms.CheckBox();
			this.lbl_trace_no_recs = new System.Windows.Forms.Label();
			this.tbTraceRecordCount = new System.Windows.Forms.TextBox();
			this.cbTraceLogFeedbacks = new System.Windows.Forms.CheckBox();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.tableLayoutPanelMain.SuspendLayout();
			this.tableLayoutPanelSelectModule.SuspendLayout();
			this.tabControlEnet.SuspendLayout();
			this.tabConfiguration.SuspendLayout();
			this.tableLayoutPanelConfiguration.SuspendLayout();
			this.gbCurrentSettings.SuspendLayout();
			this.tableLayoutPanelCurrentSettings.SuspendLayout();
			this.tabControlSetup.SuspendLayout();
			this.tabPageTCP.SuspendLayout();
			this.tableLayoutPanelTCPIPSetup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.hlpDHCPEnableTimeout)).BeginInit();
			this.tabPageSecurity.SuspendLayout();
			this.tableLayoutPanelSecuritySetup.SuspendLayout();
			this.gbIPConnectPermission.SuspendLayout();
			this.tableLayoutPanelConnectPowerWave.SuspendLayout();
			this.gbIPControlPermission.SuspendLayout();
			this.tableLayoutPanelControlPowerWave.SuspendLayout();
			this.tabPageComm.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			this.grpbox_ArlinkXT.SuspendLayout();
			this.grpbox_XT_directSend.SuspendLayout();
			this.tabPageFirewall.SuspendLayout();
			this.tableLayoutFirewall.SuspendLayout();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.hlpFilterAllTraffic)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.hlpFilterUDPTraffic)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.hlpFilterTCPTraffic)).BeginInit();
			this.tabDiagnostics.SuspendLayout();
			this.tableLayoutPanelDiagnostics.SuspendLayout();
			this.tabArclinkXTTrace.SuspendLayout();
			this.tableLayoutPanel_ArcLinkXTTrace.SuspendLayout();
			this.tableLayoutPanel_Buttons.SuspendLayout();
			this.groupBox21.SuspendLayout();
			this.groupBoxDisplayFilterOptions.SuspendLayout();
			this.tableLayoutPanel3.SuspendLayout();
			this.SuspendLayout();
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "information");
			this.imageList1.Images.SetKeyName(1, "wrench_orange");
			this.imageList1.Images.SetKeyName(2, "time");
			this.imageList1.Images.SetKeyName(3, "dips");
			this.imageList1.Images.SetKeyName(4, "greendot");
			this.imageList1.Images.SetKeyName(5, "yellowdot");
			// 
			// tableLayoutPanelMain
			// 
			this.tableLayoutPanelMain.AutoSize = true;
			this.tableLayoutPanelMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanelMain.ColumnCount = 1;
			this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanelMain.Controls.Add(this.tableLayoutPanelSelectModule, 0, 0);
			this.tableLayoutPanelMain.Controls.Add(this.tabControlEnet, 0, 1);
			this.tableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanelMain.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanelMain.Margin = new System.Windows.Forms.Padding(2);
			this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
			this.tableLayoutPanelMain.RowCount = 2;
			this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanelMain.Size = new System.Drawing.Size(842, 498);
			this.tableLayoutPanelMain.TabIndex = 7;
			// 
			// tableLayoutPanelSelectModule
			// 
			this.tableLayoutPanelSelectModule.AutoSize = true;
			this.tableLayoutPanelSelectModule.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanelSelectModule.ColumnCount = 3;
			this.tableLayoutPanelSelectModule.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanelSelectModule.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanelSelectModule.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanelSelectModule.Controls.Add(this.btnBlinkLight, 2, 0);
			this.tableLayoutPanelSelectModule.Controls.Add(this.lblModule, 0, 0);
			this.tableLayoutPanelSelectModule.Controls.Add(this.txtModule, 1, 0);
			this.tableLayoutPanelSelectModule.Dock = System.Windows.Forms.DockStyle.Top;
			this.tableLayoutPanelSelectModule.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanelSelectModule.Margin = new System.Windows.Forms.Padding(0);
			this.tableLayoutPanelSelectModule.Name = "tableLayoutPanelSelectModule";
			this.tableLayoutPanelSelectModule.RowCount = 1;
			this.tableLayoutPanelSelectModule.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanelSelectModule.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanelSelectModule.Size = new System.Drawing.Size(842, 27);
			this.tableLayoutPanelSelectModule.TabIndex = 7;
			// 
			// btnBlinkLight
			// 
			this.btnBlinkLight.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.btnBlinkLight.AutoSize = true;
			this.btnBlinkLight.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnBlinkLight.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnBlinkLight.Location = new System.Drawing.Point(746, 2);
			this.btnBlinkLight.Margin = new System.Windows.Forms.Padding(2);
			this.btnBlinkLight.Name = "btnBlinkLight";
			this.btnBlinkLight.Size = new System.Drawing.Size(94, 23);
			this.btnBlinkLight.TabIndex = 2;
			this.btnBlinkLight.Text = "Blink status light";
			this.btnBlinkLight.UseVisualStyleBackColor = true;
			this.btnBlinkLight.Click += new System.EventHandler(this.btnBlinkLight_Click);
			// 
			// lblModule
			// 
			this.lblModule.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblModule.AutoEllipsis = true;
			this.lblModule.AutoSize = true;
			this.lblModule.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblModule.Location = new System.Drawing.Point(2, 7);
			this.lblModule.Margin = new System.Windows.Forms.Padding(2);
			this.lblModule.MaximumSize = new System.Drawing.Size(150, 0);
			this.lblModule.Name = "lblModule";
			this.lblModule.Size = new System.Drawing.Size(87, 13);
			this.lblModule.TabIndex = 23;
			this.lblModule.Text = "Ethernet module:";
			this.lblModule.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtModule
			// 
			this.txtModule.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.txtModule.AutoEllipsis = true;
			this.txtModule.AutoSize = true;
			this.txtModule.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.txtModule.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.txtModule.Location = new System.Drawing.Point(93, 7);
			this.txtModule.Margin = new System.Windows.Forms.Padding(2);
			this.txtModule.Name = "txtModule";
			this.txtModule.Size = new System.Drawing.Size(27, 13);
			this.txtModule.TabIndex = 24;
			this.txtModule.Text = "n/a";
			// 
			// tabControlEnet
			// 
			this.tabControlEnet.Controls.Add(this.tabConfiguration);
			this.tabControlEnet.Controls.Add(this.tabDiagnostics);
			this.tabControlEnet.Controls.Add(this.tabArclinkXTTrace);
			this.tabControlEnet.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlEnet.Location = new System.Drawing.Point(2, 29);
			this.tabControlEnet.Margin = new System.Windows.Forms.Padding(2);
			this.tabControlEnet.Name = "tabControlEnet";
			this.tabControlEnet.SelectedIndex = 0;
			this.tabControlEnet.Size = new System.Drawing.Size(838, 467);
			this.tabControlEnet.TabIndex = 3;
			// 
			// tabConfiguration
			// 
			this.tabConfiguration.AutoScroll = true;
			this.tabConfiguration.Controls.Add(this.tableLayoutPanelConfiguration);
			this.tabConfiguration.Location = new System.Drawing.Point(4, 22);
			this.tabConfiguration.Margin = new System.Windows.Forms.Padding(2);
			this.tabConfiguration.Name = "tabConfiguration";
			this.tabConfiguration.Padding = new System.Windows.Forms.Padding(2);
			this.tabConfiguration.Size = new System.Drawing.Size(830, 441);
			this.tabConfiguration.TabIndex = 0;
			this.tabConfiguration.Text = "Configuration";
			this.tabConfiguration.UseVisualStyleBackColor = true;
			// 
			// tableLayoutPanelConfiguration
			// 
			this.tableLayoutPanelConfiguration.ColumnCount = 1;
			this.tableLayoutPanelConfiguration.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanelConfiguration.Controls.Add(this.gbCurrentSettings, 0, 0);
			this.tableLayoutPanelConfiguration.Controls.Add(this.btnApply, 0, 2);
			this.tableLayoutPanelConfiguration.Controls.Add(this.tabControlSetup, 0, 1);
			this.tableLayoutPanelConfiguration.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanelConfiguration.Location = new System.Drawing.Point(2, 2);
			this.tableLayoutPanelConfiguration.Margin = new System.Windows.Forms.Padding(2);
			this.tableLayoutPanelConfiguration.Name = "tableLayoutPanelConfiguration";
			this.tableLayoutPanelConfiguration.RowCount = 3;
			this.tableLayoutPanelConfiguration.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanelConfiguration.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanelConfiguration.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanelConfiguration.Size = new System.Drawing.Size(826, 437);
			this.tableLayoutPanelConfiguration.TabIndex = 9;
			// 
			// gbCurrentSettings
			// 
			this.gbCurrentSettings.AutoSize = true;
			this.gbCurrentSettings.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.gbCurrentSettings.Controls.Add(this.tableLayoutPanelCurrentSettings);
			this.gbCurrentSettings.Dock = System.Windows.Forms.DockStyle.Top;
			this.gbCurrentSettings.Location = new System.Drawing.Point(2, 2);
			this.gbCurrentSettings.Margin = new System.Windows.Forms.Padding(2);
			this.gbCurrentSettings.Name = "gbCurrentSettings";
			this.gbCurrentSettings.Padding = new System.Windows.Forms.Padding(2);
			this.gbCurrentSettings.Size = new System.Drawing.Size(822, 85);
			this.gbCurrentSettings.TabIndex = 1;
			this.gbCurrentSettings.TabStop = false;
			this.gbCurrentSettings.Text = "Current Settings";
			// 
			// tableLayoutPanelCurrentSettings
			// 
			this.tableLayoutPanelCurrentSettings.AutoSize = true;
			this.tableLayoutPanelCurrentSettings.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanelCurrentSettings.ColumnCount = 2;
			this.tableLayoutPanelCurrentSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanelCurrentSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanelCurrentSettings.Controls.Add(this.lblCurrentIP, 0, 0);
			this.tableLayoutPanelCurrentSettings.Controls.Add(this.lblIP, 1, 0);
			this.tableLayoutPanelCurrentSettings.Controls.Add(this.lblCurrentSubnet, 0, 1);
			this.tableLayoutPanelCurrentSettings.Controls.Add(this.lblSubnet, 1, 1);
			this.tableLayoutPanelCurrentSettings.Controls.Add(this.lblCurrentGateway, 0, 2);
			this.tableLayoutPanelCurrentSettings.Controls.Add(this.lblGateway, 1, 2);
			this.tableLayoutPanelCurrentSettings.Controls.Add(this.lblCurrentMAC, 0, 3);
			this.tableLayoutPanelCurrentSettings.Controls.Add(this.lblMAC, 1, 3);
			this.tableLayoutPanelCurrentSettings.Dock = System.Windows.Forms.DockStyle.None;
			this.tableLayoutPanelCurrentSettings.Location = new System.Drawing.Point(2, 15);
			this.tableLayoutPanelCurrentSettings.Margin = new System.Windows.Forms.Padding(2);
			this.tableLayoutPanelCurrentSettings.Name = "tableLayoutPanelCurrentSettings";
			this.tableLayoutPanelCurrentSettings.RowCount = 4;
			this.tableLayoutPanelCurrentSettings.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanelCurrentSettings.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanelCurrentSettings.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanelCurrentSettings.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanelCurrentSettings.Size = new System.Drawing.Size(818, 68);
			this.tableLayoutPanelCurrentSettings.TabIndex = 8;
			// 
			// lblCurrentIP
			// 
			this.lblCurrentIP.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblCurrentIP.AutoEllipsis = true;
			this.lblCurrentIP.AutoSize = true;
			this.lblCurrentIP.Location = new System.Drawing.Point(2, 2);
			this.lblCurrentIP.Margin = new System.Windows.Forms.Padding(2);
			this.lblCurrentIP.Name = "lblCurrentIP";
			this.lblCurrentIP.Size = new System.Drawing.Size(61, 13);
			this.lblCurrentIP.TabIndex = 0;
			this.lblCurrentIP.Text = "IP Address:";
			this.lblCurrentIP.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblIP
			// 
			this.lblIP.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblIP.AutoEllipsis = true;
			this.lblIP.AutoSize = true;
			this.lblIP.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblIP.Location = new System.Drawing.Point(95, 2);
			this.lblIP.Margin = new System.Windows.Forms.Padding(2);
			this.lblIP.Name = "lblIP";
			this.lblIP.Size = new System.Drawing.Size(43, 13);
			this.lblIP.TabIndex = 4;
			this.lblIP.Text = "0.0.0.0";
			// 
			// lblCurrentSubnet
			// 
			this.lblCurrentSubnet.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblCurrentSubnet.AutoEllipsis = true;
			this.lblCurrentSubnet.AutoSize = true;
			this.lblCurrentSubnet.Location = new System.Drawing.Point(2, 19);
			this.lblCurrentSubnet.Margin = new System.Windows.Forms.Padding(2);
			this.lblCurrentSubnet.Name = "lblCurrentSubnet";
			this.lblCurrentSubnet.Size = new System.Drawing.Size(73, 13);
			this.lblCurrentSubnet.TabIndex = 1;
			this.lblCurrentSubnet.Text = "Subnet Mask:";
			this.lblCurrentSubnet.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblSubnet
			// 
			this.lblSubnet.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblSubnet.AutoEllipsis = true;
			this.lblSubnet.AutoSize = true;
			this.lblSubnet.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblSubnet.Location = new System.Drawing.Point(95, 19);
			this.lblSubnet.Margin = new System.Windows.Forms.Padding(2);
			this.lblSubnet.Name = "lblSubnet";
			this.lblSubnet.Size = new System.Drawing.Size(43, 13);
			this.lblSubnet.TabIndex = 5;
			this.lblSubnet.Text = "0.0.0.0";
			// 
			// lblCurrentGateway
			// 
			this.lblCurrentGateway.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblCurrentGateway.AutoEllipsis = true;
			this.lblCurrentGateway.AutoSize = true;
			this.lblCurrentGateway.Location = new System.Drawing.Point(2, 36);
			this.lblCurrentGateway.Margin = new System.Windows.Forms.Padding(2);
			this.lblCurrentGateway.Name = "lblCurrentGateway";
			this.lblCurrentGateway.Size = new System.Drawing.Size(89, 13);
			this.lblCurrentGateway.TabIndex = 2;
			this.lblCurrentGateway.Text = "Default Gateway:";
			this.lblCurrentGateway.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblGateway
			// 
			this.lblGateway.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblGateway.AutoEllipsis = true;
			this.lblGateway.AutoSize = true;
			this.lblGateway.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblGateway.Location = new System.Drawing.Point(95, 36);
			this.lblGateway.Margin = new System.Windows.Forms.Padding(2);
			this.lblGateway.Name = "lblGateway";
			this.lblGateway.Size = new System.Drawing.Size(43, 13);
			this.lblGateway.TabIndex = 6;
			this.lblGateway.Text = "0.0.0.0";
			// 
			// lblCurrentMAC
			// 
			this.lblCurrentMAC.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblCurrentMAC.AutoEllipsis = true;
			this.lblCurrentMAC.AutoSize = true;
			this.lblCurrentMAC.Location = new System.Drawing.Point(2, 53);
			this.lblCurrentMAC.Margin = new System.Windows.Forms.Padding(2);
			this.lblCurrentMAC.Name = "lblCurrentMAC";
			this.lblCurrentMAC.Size = new System.Drawing.Size(74, 13);
			this.lblCurrentMAC.TabIndex = 3;
			this.lblCurrentMAC.Text = "MAC Address:";
			this.lblCurrentMAC.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblMAC
			// 
			this.lblMAC.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblMAC.AutoEllipsis = true;
			this.lblMAC.AutoSize = true;
			this.lblMAC.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblMAC.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblMAC.Location = new System.Drawing.Point(95, 53);
			this.lblMAC.Margin = new System.Windows.Forms.Padding(2);
			this.lblMAC.Name = "lblMAC";
			this.lblMAC.Size = new System.Drawing.Size(99, 13);
			this.lblMAC.TabIndex = 7;
			this.lblMAC.Text = "00-00-00-00-00-00";
			// 
			// btnApply
			// 
			this.btnApply.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.btnApply.AutoSize = true;
			this.btnApply.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnApply.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.btnApply.Image = global::PowerWaveManager.Properties.Resources.go_next;
			this.btnApply.Location = new System.Drawing.Point(2, 408);
			this.btnApply.Margin = new System.Windows.Forms.Padding(2);
			this.btnApply.Name = "btnApply";
			this.btnApply.Padding = new System.Windows.Forms.Padding(2);
			this.btnApply.Size = new System.Drawing.Size(119, 27);
			this.btnApply.TabIndex = 0;
			this.btnApply.Text = "Apply Settings";
			this.btnApply.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnApply.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnApply.UseVisualStyleBackColor = true;
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			// 
			// tabControlSetup
			// 
			this.tabControlSetup.Controls.Add(this.tabPageTCP);
			this.tabControlSetup.Controls.Add(this.tabPageSecurity);
			this.tabControlSetup.Controls.Add(this.tabPageComm);
			this.tabControlSetup.Controls.Add(this.tabPageFirewall);
			this.tabControlSetup.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlSetup.Location = new System.Drawing.Point(2, 91);
			this.tabControlSetup.Margin = new System.Windows.Forms.Padding(2);
			this.tabControlSetup.Name = "tabControlSetup";
			this.tabControlSetup.SelectedIndex = 0;
			this.tabControlSetup.Size = new System.Drawing.Size(822, 313);
			this.tabControlSetup.TabIndex = 8;
			// 
			// tabPageTCP
			// 
			this.tabPageTCP.AutoScroll = true;
			this.tabPageTCP.Controls.Add(this.tableLayoutPanelTCPIPSetup);
			this.tabPageTCP.Location = new System.Drawing.Point(4, 22);
			this.tabPageTCP.Margin = new System.Windows.Forms.Padding(2);
			this.tabPageTCP.Name = "tabPageTCP";
			this.tabPageTCP.Padding = new System.Windows.Forms.Padding(2);
			this.tabPageTCP.Size = new System.Drawing.Size(814, 287);
			this.tabPageTCP.TabIndex = 0;
			this.tabPageTCP.Text = "TCP/IP Setup";
			this.tabPageTCP.UseVisualStyleBackColor = true;
			// 
			// tableLayoutPanelTCPIPSetup
			// 
			this.tableLayoutPanelTCPIPSetup.AutoSize = true;
			this.tableLayoutPanelTCPIPSetup.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanelTCPIPSetup.ColumnCount = 4;
			this.tableLayoutPanelTCPIPSetup.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanelTCPIPSetup.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanelTCPIPSetup.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanelTCPIPSetup.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanelTCPIPSetup.Controls.Add(this.hlpDHCPEnableTimeout, 2, 1);
			this.tableLayoutPanelTCPIPSetup.Controls.Add(this.checkBoxSendDHCPHostname, 1, 2);
			this.tableLayoutPanelTCPIPSetup.Controls.Add(this.txtDomainName, 2, 11);
			this.tableLayoutPanelTCPIPSetup.Controls.Add(this.labelDomainName, 1, 11);
			this.tableLayoutPanelTCPIPSetup.Controls.Add(this.labelFQDN, 1, 4);
			this.tableLayoutPanelTCPIPSetup.Controls.Add(this.txtFQDNHostname, 2, 4);
			this.tableLayoutPanelTCPIPSetup.Controls.Add(this.labelDHCPHostname, 1, 3);
			this.tableLayoutPanelTCPIPSetup.Controls.Add(this.txtDHCPHostname, 2, 3);
			this.tableLayoutPanelTCPIPSetup.Controls.Add(this.radioDHCP, 1, 0);
			this.tableLayoutPanelTCPIPSetup.Controls.Add(this.radioStaticIP, 1, 6);
			this.tableLayoutPanelTCPIPSetup.Controls.Add(this.labelCustomIP, 1, 7);
			this.tableLayoutPanelTCPIPSetup.Controls.Add(this.txtIP, 2, 7);
			this.tableLayoutPanelTCPIPSetup.Controls.Add(this.labelCustomSubnet, 1, 8);
			this.tableLayoutPanelTCPIPSetup.Controls.Add(this.txtSubnet, 2, 8);
			this.tableLayoutPanelTCPIPSetup.Controls.Add(this.labelCustomGateway, 1, 9);
			this.tableLayoutPanelTCPIPSetup.Controls.Add(this.txtGateway, 2, 9);
			this.tableLayoutPanelTCPIPSetup.Controls.Add(this.checkBoxEnableDHCPTimeout, 1, 1);
			this.tableLayoutPanelTCPIPSetup.Controls.Add(this.txtHostName, 2, 12);
			this.tableLayoutPanelTCPIPSetup.Controls.Add(this.labelHostName, 1, 12);
			this.tableLayoutPanelTCPIPSetup.Dock = System.Windows.Forms.DockStyle.Top;
			this.tableLayoutPanelTCPIPSetup.Location = new System.Drawing.Point(2, 2);
			this.tableLayoutPanelTCPIPSetup.Margin = new System.Windows.Forms.Padding(2);
			this.tableLayoutPanelTCPIPSetup.Name = "tableLayoutPanelTCPIPSetup";
			this.tableLayoutPanelTCPIPSetup.RowCount = 13;
			this.tableLayoutPanelTCPIPSetup.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanelTCPIPSetup.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanelTCPIPSetup.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanelTCPIPSetup.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanelTCPIPSetup.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanelTCPIPSetup.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanelTCPIPSetup.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanelTCPIPSetup.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanelTCPIPSetup.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanelTCPIPSetup.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanelTCPIPSetup.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanelTCPIPSetup.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.tableLayoutPanelTCPIPSetup.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.tableLayoutPanelTCPIPSetup.Size = new System.Drawing.Size(793, 306);
			this.tableLayoutPanelTCPIPSetup.TabIndex = 10;
			// 
			// hlpDHCPEnableTimeout
			// 
			this.hlpDHCPEnableTimeout.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.hlpDHCPEnableTimeout.Cursor = System.Windows.Forms.Cursors.Hand;
			this.hlpDHCPEnableTimeout.Image = ((System.Drawing.Image)(resources.GetObject("hlpDHCPEnableTimeout.Image")));
			this.hlpDHCPEnableTimeout.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.hlpDHCPEnableTimeout.Location = new System.Drawing.Point(205, 28);
			this.hlpDHCPEnableTimeout.MaximumSize = new System.Drawing.Size(720, 0);
			this.hlpDHCPEnableTimeout.Name = "hlpDHCPEnableTimeout";
			this.hlpDHCPEnableTimeout.Size = new System.Drawing.Size(22, 22);
			this.hlpDHCPEnableTimeout.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.hlpDHCPEnableTimeout.TabIndex = 20;
			this.hlpDHCPEnableTimeout.TabStop = false;
			this.hlpDHCPEnableTimeout.Tag = "msg_hlpDHCPEnableTO";
			this.hlpDHCPEnableTimeout.Click += new System.EventHandler(this.hlpMessage_Click);
			this.hlpDHCPEnableTimeout.MouseLeave += new System.EventHandler(this.hlpMessage_MouseLeave);
			// 
			// checkBoxSendDHCPHostname
			// 
			this.checkBoxSendDHCPHostname.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.checkBoxSendDHCPHostname.AutoSize = true;
			this.tableLayoutPanelTCPIPSetup.SetColumnSpan(this.checkBoxSendDHCPHostname, 2);
			this.checkBoxSendDHCPHostname.Location = new System.Drawing.Point(3, 56);
			this.checkBoxSendDHCPHostname.Name = "checkBoxSendDHCPHostname";
			this.checkBoxSendDHCPHostname.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
			this.checkBoxSendDHCPHostname.Size = new System.Drawing.Size(112, 17);
			this.checkBoxSendDHCPHostname.TabIndex = 19;
			this.checkBoxSendDHCPHostname.Text = "Send Hostname";
			this.checkBoxSendDHCPHostname.UseVisualStyleBackColor = true;
			this.checkBoxSendDHCPHostname.CheckedChanged += new System.EventHandler(this.OnSettingModified);
			// 
			// txtDomainName
			// 
			this.txtDomainName.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.txtDomainName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.txtDomainName.Location = new System.Drawing.Point(107, 250);
			this.txtDomainName.Margin = new System.Windows.Forms.Padding(2);
			this.txtDomainName.MinimumSize = new System.Drawing.Size(91, 4);
			this.txtDomainName.Name = "txtDomainName";
			this.txtDomainName.Size = new System.Drawing.Size(91, 21);
			this.txtDomainName.TabIndex = 17;
			this.txtDomainName.TextChanged += new System.EventHandler(this.OnSettingModified);
			// 
			// labelDomainName
			// 
			this.labelDomainName.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.labelDomainName.AutoEllipsis = true;
			this.labelDomainName.AutoSize = true;
			this.labelDomainName.Location = new System.Drawing.Point(2, 254);
			this.labelDomainName.Margin = new System.Windows.Forms.Padding(2);
			this.labelDomainName.Name = "labelDomainName";
			this.labelDomainName.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
			this.labelDomainName.Size = new System.Drawing.Size(87, 13);
			this.labelDomainName.TabIndex = 16;
			this.labelDomainName.Text = "Domain Name:";
			this.labelDomainName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelFQDN
			// 
			this.labelFQDN.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.labelFQDN.AutoEllipsis = true;
			this.labelFQDN.AutoSize = true;
			this.labelFQDN.Location = new System.Drawing.Point(2, 107);
			this.labelFQDN.Margin = new System.Windows.Forms.Padding(2);
			this.labelFQDN.Name = "labelFQDN";
			this.labelFQDN.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
			this.labelFQDN.Size = new System.Drawing.Size(101, 13);
			this.labelFQDN.TabIndex = 15;
			this.labelFQDN.Text = "FQDN Hostname:";
			this.labelFQDN.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtFQDNHostname
			// 
			this.txtFQDNHostname.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.tableLayoutPanelTCPIPSetup.SetColumnSpan(this.txtFQDNHostname, 2);
			this.txtFQDNHostname.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.txtFQDNHostname.Location = new System.Drawing.Point(107, 103);
			this.txtFQDNHostname.Margin = new System.Windows.Forms.Padding(2);
			this.txtFQDNHostname.MinimumSize = new System.Drawing.Size(91, 4);
			this.txtFQDNHostname.Name = "txtFQDNHostname";
			this.txtFQDNHostname.Size = new System.Drawing.Size(152, 21);
			this.txtFQDNHostname.TabIndex = 14;
			this.txtFQDNHostname.TextChanged += new System.EventHandler(this.OnSettingModified);
			// 
			// labelDHCPHostname
			// 
			this.labelDHCPHostname.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.labelDHCPHostname.AutoEllipsis = true;
			this.labelDHCPHostname.AutoSize = true;
			this.labelDHCPHostname.Location = new System.Drawing.Point(2, 82);
			this.labelDHCPHostname.Margin = new System.Windows.Forms.Padding(2);
			this.labelDHCPHostname.Name = "labelDHCPHostname";
			this.labelDHCPHostname.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
			this.labelDHCPHostname.Size = new System.Drawing.Size(101, 13);
			this.labelDHCPHostname.TabIndex = 13;
			this.labelDHCPHostname.Text = "DHCP Hostname:";
			this.labelDHCPHostname.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtDHCPHostname
			// 
			this.txtDHCPHostname.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.tableLayoutPanelTCPIPSetup.SetColumnSpan(this.txtDHCPHostname, 2);
			this.txtDHCPHostname.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.txtDHCPHostname.Location = new System.Drawing.Point(107, 78);
			this.txtDHCPHostname.Margin = new System.Windows.Forms.Padding(2);
			this.txtDHCPHostname.MinimumSize = new System.Drawing.Size(91, 4);
			this.txtDHCPHostname.Name = "txtDHCPHostname";
			this.txtDHCPHostname.Size = new System.Drawing.Size(152, 21);
			this.txtDHCPHostname.TabIndex = 12;
			this.txtDHCPHostname.TextChanged += new System.EventHandler(this.OnSettingModified);
			// 
			// radioDHCP
			// 
			this.radioDHCP.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.radioDHCP.AutoSize = true;
			this.tableLayoutPanelTCPIPSetup.SetColumnSpan(this.radioDHCP, 2);
			this.radioDHCP.Location = new System.Drawing.Point(2, 2);
			this.radioDHCP.Margin = new System.Windows.Forms.Padding(2);
			this.radioDHCP.Name = "radioDHCP";
			this.radioDHCP.Padding = new System.Windows.Forms.Padding(2);
			this.radioDHCP.Size = new System.Drawing.Size(192, 21);
			this.radioDHCP.TabIndex = 0;
			this.radioDHCP.TabStop = true;
			this.radioDHCP.Text = "Obtain an IP address automatically";
			this.radioDHCP.UseVisualStyleBackColor = true;
			this.radioDHCP.CheckedChanged += new System.EventHandler(this.rbDHCP_CheckedChanged);
			// 
			// radioStaticIP
			// 
			this.radioStaticIP.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.radioStaticIP.AutoSize = true;
			this.radioStaticIP.Checked = true;
			this.tableLayoutPanelTCPIPSetup.SetColumnSpan(this.radioStaticIP, 2);
			this.radioStaticIP.Location = new System.Drawing.Point(2, 148);
			this.radioStaticIP.Margin = new System.Windows.Forms.Padding(2);
			this.radioStaticIP.Name = "radioStaticIP";
			this.radioStaticIP.Padding = new System.Windows.Forms.Padding(2);
			this.radioStaticIP.Size = new System.Drawing.Size(166, 21);
			this.radioStaticIP.TabIndex = 1;
			this.radioStaticIP.TabStop = true;
			this.radioStaticIP.Text = "Use the following IP address:";
			this.radioStaticIP.UseVisualStyleBackColor = true;
			// 
			// labelCustomIP
			// 
			this.labelCustomIP.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.labelCustomIP.AutoEllipsis = true;
			this.labelCustomIP.AutoSize = true;
			this.labelCustomIP.Location = new System.Drawing.Point(2, 177);
			this.labelCustomIP.Margin = new System.Windows.Forms.Padding(2);
			this.labelCustomIP.Name = "labelCustomIP";
			this.labelCustomIP.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
			this.labelCustomIP.Size = new System.Drawing.Size(71, 13);
			this.labelCustomIP.TabIndex = 5;
			this.labelCustomIP.Text = "IP Address:";
			this.labelCustomIP.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtIP
			// 
			this.txtIP.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.txtIP.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.txtIP.Location = new System.Drawing.Point(107, 173);
			this.txtIP.Margin = new System.Windows.Forms.Padding(2);
			this.txtIP.MinimumSize = new System.Drawing.Size(91, 4);
			this.txtIP.Name = "txtIP";
			this.txtIP.Size = new System.Drawing.Size(91, 21);
			this.txtIP.TabIndex = 2;
			this.txtIP.TextChanged += new System.EventHandler(this.OnSettingModified);
			// 
			// labelCustomSubnet
			// 
			this.labelCustomSubnet.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.labelCustomSubnet.AutoEllipsis = true;
			this.labelCustomSubnet.AutoSize = true;
			this.labelCustomSubnet.Location = new System.Drawing.Point(2, 202);
			this.labelCustomSubnet.Margin = new System.Windows.Forms.Padding(2);
			this.labelCustomSubnet.Name = "labelCustomSubnet";
			this.labelCustomSubnet.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
			this.labelCustomSubnet.Size = new System.Drawing.Size(83, 13);
			this.labelCustomSubnet.TabIndex = 6;
			this.labelCustomSubnet.Text = "Subnet Mask:";
			this.labelCustomSubnet.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtSubnet
			// 
			this.txtSubnet.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.txtSubnet.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.txtSubnet.Location = new System.Drawing.Point(107, 198);
			this.txtSubnet.Margin = new System.Windows.Forms.Padding(2);
			this.txtSubnet.MinimumSize = new System.Drawing.Size(91, 4);
			this.txtSubnet.Name = "txtSubnet";
			this.txtSubnet.Size = new System.Drawing.Size(91, 21);
			this.txtSubnet.TabIndex = 3;
			this.txtSubnet.TextChanged += new System.EventHandler(this.OnSettingModified);
			// 
			// labelCustomGateway
			// 
			this.labelCustomGateway.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.labelCustomGateway.AutoEllipsis = true;
			this.labelCustomGateway.AutoSize = true;
			this.labelCustomGateway.Location = new System.Drawing.Point(2, 227);
			this.labelCustomGateway.Margin = new System.Windows.Forms.Padding(2);
			this.labelCustomGateway.Name = "labelCustomGateway";
			this.labelCustomGateway.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
			this.labelCustomGateway.Size = new System.Drawing.Size(99, 13);
			this.labelCustomGateway.TabIndex = 7;
			this.labelCustomGateway.Text = "Default Gateway:";
			this.labelCustomGateway.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtGateway
			// 
			this.txtGateway.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.txtGateway.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.txtGateway.Location = new System.Drawing.Point(107, 223);
			this.txtGateway.Margin = new System.Windows.Forms.Padding(2);
			this.txtGateway.MinimumSize = new System.Drawing.Size(91, 4);
			this.txtGateway.Name = "txtGateway";
			this.txtGateway.Size = new System.Drawing.Size(91, 21);
			this.txtGateway.TabIndex = 4;
			this.txtGateway.TextChanged += new System.EventHandler(this.OnSettingModified);
			// 
			// checkBoxEnableDHCPTimeout
			// 
			this.checkBoxEnableDHCPTimeout.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.checkBoxEnableDHCPTimeout.AutoSize = true;
			this.tableLayoutPanelTCPIPSetup.SetColumnSpan(this.checkBoxEnableDHCPTimeout, 2);
			this.checkBoxEnableDHCPTimeout.Location = new System.Drawing.Point(3, 30);
			this.checkBoxEnableDHCPTimeout.Name = "checkBoxEnableDHCPTimeout";
			this.checkBoxEnableDHCPTimeout.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
			this.checkBoxEnableDHCPTimeout.Size = new System.Drawing.Size(143, 17);
			this.checkBoxEnableDHCPTimeout.TabIndex = 18;
			this.checkBoxEnableDHCPTimeout.Text = "Enable DHCP Timeout";
			this.checkBoxEnableDHCPTimeout.UseVisualStyleBackColor = true;
			// 
			// txtHostName
			// 
			this.txtHostName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtHostName.Location = new System.Drawing.Point(108, 279);
			this.txtHostName.Name = "txtHostName";
			this.txtHostName.Size = new System.Drawing.Size(91, 21);
			this.txtHostName.TabIndex = 21;
			// 
			// labelHostName
			// 
			this.labelHostName.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.labelHostName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelHostName.Location = new System.Drawing.Point(3, 279);
			this.labelHostName.Name = "labelHostName";
			this.labelHostName.Size = new System.Drawing.Size(98, 23);
			this.labelHostName.TabIndex = 22;
			this.labelHostName.Text = "Hostname:";
			this.labelHostName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// tabPageSecurity
			// 
			this.tabPageSecurity.AutoScroll = true;
			this.tabPageSecurity.Controls.Add(this.tableLayoutPanelSecuritySetup);
			this.tabPageSecurity.Location = new System.Drawing.Point(4, 22);
			this.tabPageSecurity.Margin = new System.Windows.Forms.Padding(2);
			this.tabPageSecurity.Name = "tabPageSecurity";
			this.tabPageSecurity.Padding = new System.Windows.Forms.Padding(2);
			this.tabPageSecurity.Size = new System.Drawing.Size(814, 287);
			this.tabPageSecurity.TabIndex = 1;
			this.tabPageSecurity.Text = "Network Security";
			this.tabPageSecurity.UseVisualStyleBackColor = true;
			// 
			// tableLayoutPanelSecuritySetup
			// 
			this.tableLayoutPanelSecuritySetup.AutoSize = true;
			this.tableLayoutPanelSecuritySetup.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanelSecuritySetup.ColumnCount = 1;
			this.tableLayoutPanelSecuritySetup.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanelSecuritySetup.Controls.Add(this.gbIPConnectPermission, 0, 0);
			this.tableLayoutPanelSecuritySetup.Controls.Add(this.gbIPControlPermission, 0, 1);
			this.tableLayoutPanelSecuritySetup.Dock = System.Windows.Forms.DockStyle.Top;
			this.tableLayoutPanelSecuritySetup.Location = new System.Drawing.Point(2, 2);
			this.tableLayoutPanelSecuritySetup.Margin = new System.Windows.Forms.Padding(2);
			this.tableLayoutPanelSecuritySetup.Name = "tableLayoutPanelSecuritySetup";
			this.tableLayoutPanelSecuritySetup.RowCount = 2;
			this.tableLayoutPanelSecuritySetup.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanelSecuritySetup.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanelSecuritySetup.Size = new System.Drawing.Size(810, 92);
			this.tableLayoutPanelSecuritySetup.TabIndex = 2;
			// 
			// gbIPConnectPermission
			// 
			this.gbIPConnectPermission.AutoSize = true;
			this.gbIPConnectPermission.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.gbIPConnectPermission.Controls.Add(this.tableLayoutPanelConnectPowerWave);
			this.gbIPConnectPermission.Dock = System.Windows.Forms.DockStyle.Top;
			this.gbIPConnectPermission.Location = new System.Drawing.Point(2, 2);
			this.gbIPConnectPermission.Margin = new System.Windows.Forms.Padding(2);
			this.gbIPConnectPermission.Name = "gbIPConnectPermission";
			this.gbIPConnectPermission.Padding = new System.Windows.Forms.Padding(2);
			this.gbIPConnectPermission.Size = new System.Drawing.Size(806, 42);
			this.gbIPConnectPermission.TabIndex = 0;
			this.gbIPConnectPermission.TabStop = false;
			this.gbIPConnectPermission.Text = "Who may connect to the Power Wave over the network:";
			// 
			// tableLayoutPanelConnectPowerWave
			// 
			this.tableLayoutPanelConnectPowerWave.AutoSize = true;
			this.tableLayoutPanelConnectPowerWave.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanelConnectPowerWave.ColumnCount = 4;
			this.tableLayoutPanelConnectPowerWave.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanelConnectPowerWave.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanelConnectPowerWave.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanelConnectPowerWave.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanelConnectPowerWave.Controls.Add(this.lblWhoConnectIP, 0, 0);
			this.tableLayoutPanelConnectPowerWave.Controls.Add(this.txtConnectTo, 3, 0);
			this.tableLayoutPanelConnectPowerWave.Controls.Add(this.lblTo1, 2, 0);
			this.tableLayoutPanelConnectPowerWave.Controls.Add(this.txtConnectFrom, 1, 0);
			this.tableLayoutPanelConnectPowerWave.Dock = System.Windows.Forms.DockStyle.None;
			this.tableLayoutPanelConnectPowerWave.Location = new System.Drawing.Point(2, 15);
			this.tableLayoutPanelConnectPowerWave.Margin = new System.Windows.Forms.Padding(2);
			this.tableLayoutPanelConnectPowerWave.Name = "tableLayoutPanelConnectPowerWave";
			this.tableLayoutPanelConnectPowerWave.RowCount = 1;
			this.tableLayoutPanelConnectPowerWave.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanelConnectPowerWave.Size = new System.Drawing.Size(802, 25);
			this.tableLayoutPanelConnectPowerWave.TabIndex = 7;
			// 
			// lblWhoConnectIP
			// 
			this.lblWhoConnectIP.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblWhoConnectIP.AutoEllipsis = true;
			this.lblWhoConnectIP.AutoSize = true;
			this.lblWhoConnectIP.Location = new System.Drawing.Point(2, 6);
			this.lblWhoConnectIP.Margin = new System.Windows.Forms.Padding(2);
			this.lblWhoConnectIP.Name = "lblWhoConnectIP";
			this.lblWhoConnectIP.Size = new System.Drawing.Size(60, 13);
			this.lblWhoConnectIP.TabIndex = 6;
			this.lblWhoConnectIP.Text = "IP address:";
			this.lblWhoConnectIP.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtConnectTo
			// 
			this.txtConnectTo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.txtConnectTo.Location = new System.Drawing.Point(181, 2);
			this.txtConnectTo.Margin = new System.Windows.Forms.Padding(2);
			this.txtConnectTo.MinimumSize = new System.Drawing.Size(91, 4);
			this.txtConnectTo.Name = "txtConnectTo";
			this.txtConnectTo.Size = new System.Drawing.Size(91, 21);
			this.txtConnectTo.TabIndex = 4;
			// 
			// lblTo1
			// 
			this.lblTo1.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.lblTo1.AutoEllipsis = true;
			this.lblTo1.AutoSize = true;
			this.lblTo1.Location = new System.Drawing.Point(161, 6);
			this.lblTo1.Margin = new System.Windows.Forms.Padding(2);
			this.lblTo1.Name = "lblTo1";
			this.lblTo1.Size = new System.Drawing.Size(16, 13);
			this.lblTo1.TabIndex = 5;
			this.lblTo1.Text = "to";
			this.lblTo1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txtConnectFrom
			// 
			this.txtConnectFrom.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.txtConnectFrom.Location = new System.Drawing.Point(66, 2);
			this.txtConnectFrom.Margin = new System.Windows.Forms.Padding(2);
			this.txtConnectFrom.MinimumSize = new System.Drawing.Size(91, 4);
			this.txtConnectFrom.Name = "txtConnectFrom";
			this.txtConnectFrom.Size = new System.Drawing.Size(91, 21);
			this.txtConnectFrom.TabIndex = 3;
			// 
			// gbIPControlPermission
			// 
			this.gbIPControlPermission.AutoSize = true;
			this.gbIPControlPermission.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.gbIPControlPermission.Controls.Add(this.tableLayoutPanelControlPowerWave);
			this.gbIPControlPermission.Dock = System.Windows.Forms.DockStyle.Top;
			this.gbIPControlPermission.Location = new System.Drawing.Point(2, 48);
			this.gbIPControlPermission.Margin = new System.Windows.Forms.Padding(2);
			this.gbIPControlPermission.Name = "gbIPControlPermission";
			this.gbIPControlPermission.Padding = new System.Windows.Forms.Padding(2);
			this.gbIPControlPermission.Size = new System.Drawing.Size(806, 42);
			this.gbIPControlPermission.TabIndex = 1;
			this.gbIPControlPermission.TabStop = false;
			this.gbIPControlPermission.Text = "Who may control the Power Wave over the network:";
			// 
			// tableLayoutPanelControlPowerWave
			// 
			this.tableLayoutPanelControlPowerWave.AutoSize = true;
			this.tableLayoutPanelControlPowerWave.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanelControlPowerWave.ColumnCount = 4;
			this.tableLayoutPanelControlPowerWave.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanelControlPowerWave.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanelControlPowerWave.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanelControlPowerWave.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanelControlPowerWave.Controls.Add(this.lblWhoControlIP, 0, 0);
			this.tableLayoutPanelControlPowerWave.Controls.Add(this.txtControlTo, 3, 0);
			this.tableLayoutPanelControlPowerWave.Controls.Add(this.lblTo2, 2, 0);
			this.tableLayoutPanelControlPowerWave.Controls.Add(this.txtControlFrom, 1, 0);
			this.tableLayoutPanelControlPowerWave.Dock = System.Windows.Forms.DockStyle.None;
			this.tableLayoutPanelControlPowerWave.Location = new System.Drawing.Point(2, 15);
			this.tableLayoutPanelControlPowerWave.Margin = new System.Windows.Forms.Padding(2);
			this.tableLayoutPanelControlPowerWave.Name = "tableLayoutPanelControlPowerWave";
			this.tableLayoutPanelControlPowerWave.RowCount = 1;
			this.tableLayoutPanelControlPowerWave.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanelControlPowerWave.Size = new System.Drawing.Size(802, 25);
			this.tableLayoutPanelControlPowerWave.TabIndex = 8;
			// 
			// lblWhoControlIP
			// 
			this.lblWhoControlIP.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblWhoControlIP.AutoEllipsis = true;
			this.lblWhoControlIP.AutoSize = true;
			this.lblWhoControlIP.Location = new System.Drawing.Point(2, 6);
			this.lblWhoControlIP.Margin = new System.Windows.Forms.Padding(2);
			this.lblWhoControlIP.Name = "lblWhoControlIP";
			this.lblWhoControlIP.Size = new System.Drawing.Size(60, 13);
			this.lblWhoControlIP.TabIndex = 7;
			this.lblWhoControlIP.Text = "IP address:";
			this.lblWhoControlIP.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtControlTo
			// 
			this.txtControlTo.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.txtControlTo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.txtControlTo.Location = new System.Drawing.Point(181, 2);
			this.txtControlTo.Margin = new System.Windows.Forms.Padding(2);
			this.txtControlTo.MinimumSize = new System.Drawing.Size(91, 4);
			this.txtControlTo.Name = "txtControlTo";
			this.txtControlTo.Size = new System.Drawing.Size(91, 21);
			this.txtControlTo.TabIndex = 4;
			// 
			// lblTo2
			// 
			this.lblTo2.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.lblTo2.AutoEllipsis = true;
			this.lblTo2.AutoSize = true;
			this.lblTo2.Location = new System.Drawing.Point(161, 6);
			this.lblTo2.Margin = new System.Windows.Forms.Padding(2);
			this.lblTo2.Name = "lblTo2";
			this.lblTo2.Size = new System.Drawing.Size(16, 13);
			this.lblTo2.TabIndex = 5;
			this.lblTo2.Text = "to";
			this.lblTo2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txtControlFrom
			// 
			this.txtControlFrom.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.txtControlFrom.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.txtControlFrom.Location = new System.Drawing.Point(66, 2);
			this.txtControlFrom.Margin = new System.Windows.Forms.Padding(2);
			this.txtControlFrom.MinimumSize = new System.Drawing.Size(91, 4);
			this.txtControlFrom.Name = "txtControlFrom";
			this.txtControlFrom.Size = new System.Drawing.Size(91, 21);
			this.txtControlFrom.TabIndex = 3;
			// 
			// tabPageComm
			// 
			this.tabPageComm.AutoScroll = true;
			this.tabPageComm.Controls.Add(this.EthernetPHYPolarity);
			this.tabPageComm.Controls.Add(this.PHYPolarityLabel);
			this.tabPageComm.Controls.Add(this.tableLayoutPanel1);
			this.tabPageComm.Location = new System.Drawing.Point(4, 22);
			this.tabPageComm.Margin = new System.Windows.Forms.Padding(2);
			this.tabPageComm.Name = "tabPageComm";
			this.tabPageComm.Size = new System.Drawing.Size(814, 287);
			this.tabPageComm.TabIndex = 2;
			this.tabPageComm.Text = "Communication Setup";
			this.tabPageComm.UseVisualStyleBackColor = true;
			// 
			// EthernetPHYPolarity
			// 
			this.EthernetPHYPolarity.AutoSize = true;
			this.EthernetPHYPolarity.Location = new System.Drawing.Point(124, 189);
			this.EthernetPHYPolarity.Name = "EthernetPHYPolarity";
			this.EthernetPHYPolarity.Size = new System.Drawing.Size(59, 17);
			this.EthernetPHYPolarity.TabIndex = 5;
			this.EthernetPHYPolarity.Text = "Normal";
			this.EthernetPHYPolarity.UseVisualStyleBackColor = true;
			this.EthernetPHYPolarity.CheckedChanged += new System.EventHandler(this.EthernetPHYPolarity_CheckedChanged);
			// 
			// PHYPolarityLabel
			// 
			this.PHYPolarityLabel.AutoSize = true;
			this.PHYPolarityLabel.Location = new System.Drawing.Point(9, 190);
			this.PHYPolarityLabel.Name = "PHYPolarityLabel";
			this.PHYPolarityLabel.Size = new System.Drawing.Size(112, 13);
			this.PHYPolarityLabel.TabIndex = 4;
			this.PHYPolarityLabel.Text = "Ethernet PHY Polarity:";
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.AutoSize = true;
			this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanel1.ColumnCount = 1;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.grpbox_ArlinkXT, 0, 2);
			this.tableLayoutPanel1.Location = new System.Drawing.Point(2, 2);
			this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(2);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 3;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.Size = new System.Drawing.Size(337, 182);
			this.tableLayoutPanel1.TabIndex = 3;
			// 
			// tableLayoutPanel2
			// 
			this.tableLayoutPanel2.AutoSize = true;
			this.tableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanel2.ColumnCount = 3;
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel2.Controls.Add(this.cb_Enet_Comm, 1, 0);
			this.tableLayoutPanel2.Controls.Add(this.lb_enet_comm_text, 0, 0);
			this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel2.Location = new System.Drawing.Point(2, 2);
			this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(2);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			this.tableLayoutPanel2.RowCount = 1;
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel2.Size = new System.Drawing.Size(333, 25);
			this.tableLayoutPanel2.TabIndex = 0;
			// 
			// cb_Enet_Comm
			// 
			this.cb_Enet_Comm.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.cb_Enet_Comm.Enabled = false;
			this.cb_Enet_Comm.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cb_Enet_Comm.FormattingEnabled = true;
			this.cb_Enet_Comm.Items.AddRange(new object[] {
            "100 BaseT, Full Duplex",
            "10 BaseT, Full Duplex",
            "100 BaseT, Half Duplex",
            "10 BaseT, Half Duplex"});
			this.cb_Enet_Comm.Location = new System.Drawing.Point(104, 2);
			this.cb_Enet_Comm.Margin = new System.Windows.Forms.Padding(2);
			this.cb_Enet_Comm.MinimumSize = new System.Drawing.Size(151, 0);
			this.cb_Enet_Comm.Name = "cb_Enet_Comm";
			this.cb_Enet_Comm.Size = new System.Drawing.Size(151, 21);
			this.cb_Enet_Comm.TabIndex = 0;
			this.cb_Enet_Comm.SelectedIndexChanged += new System.EventHandler(this.OnSettingModified);
			// 
			// lb_enet_comm_text
			// 
			this.lb_enet_comm_text.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lb_enet_comm_text.AutoEllipsis = true;
			this.lb_enet_comm_text.AutoSize = true;
			this.lb_enet_comm_text.Location = new System.Drawing.Point(2, 6);
			this.lb_enet_comm_text.Margin = new System.Windows.Forms.Padding(2);
			this.lb_enet_comm_text.Name = "lb_enet_comm_text";
			this.lb_enet_comm_text.Size = new System.Drawing.Size(98, 13);
			this.lb_enet_comm_text.TabIndex = 1;
			this.lb_enet_comm_text.Text = "Speed and Duplex:";
			// 
			// grpbox_ArlinkXT
			// 
			this.grpbox_ArlinkXT.Controls.Add(this.cb_XT_Enable);
			this.grpbox_ArlinkXT.Controls.Add(this.lb_XT_sendport);
			this.grpbox_ArlinkXT.Controls.Add(this.tb_XT_Send_Port);
			this.grpbox_ArlinkXT.Controls.Add(this.grpbox_XT_directSend);
			this.grpbox_ArlinkXT.Location = new System.Drawing.Point(2, 50);
			this.grpbox_ArlinkXT.Margin = new System.Windows.Forms.Padding(2);
			this.grpbox_ArlinkXT.Name = "grpbox_ArlinkXT";
			this.grpbox_ArlinkXT.Padding = new System.Windows.Forms.Padding(2);
			this.grpbox_ArlinkXT.Size = new System.Drawing.Size(333, 130);
			this.grpbox_ArlinkXT.TabIndex = 1;
			this.grpbox_ArlinkXT.TabStop = false;
			this.grpbox_ArlinkXT.Text = "ArclinkXT";
			// 
			// cb_XT_Enable
			// 
			this.cb_XT_Enable.AutoSize = true;
			this.cb_XT_Enable.Location = new System.Drawing.Point(25, 16);
			this.cb_XT_Enable.Margin = new System.Windows.Forms.Padding(2);
			this.cb_XT_Enable.Name = "cb_XT_Enable";
			this.cb_XT_Enable.Size = new System.Drawing.Size(108, 17);
			this.cb_XT_Enable.TabIndex = 63;
			this.cb_XT_Enable.Text = "Enable ArclinkXT";
			this.cb_XT_Enable.UseVisualStyleBackColor = true;
			this.cb_XT_Enable.CheckedChanged += new System.EventHandler(this.OnSettingModified);
			// 
			// lb_XT_sendport
			// 
			this.lb_XT_sendport.AutoSize = true;
			this.lb_XT_sendport.Location = new System.Drawing.Point(149, 18);
			this.lb_XT_sendport.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lb_XT_sendport.Name = "lb_XT_sendport";
			this.lb_XT_sendport.Size = new System.Drawing.Size(85, 13);
			this.lb_XT_sendport.TabIndex = 62;
			this.lb_XT_sendport.Text = "Port to Send To:";
			// 
			// tb_XT_Send_Port
			// 
			this.tb_XT_Send_Port.Location = new System.Drawing.Point(238, 15);
			this.tb_XT_Send_Port.Margin = new System.Windows.Forms.Padding(2);
			this.tb_XT_Send_Port.Name = "tb_XT_Send_Port";
			this.tb_XT_Send_Port.Size = new System.Drawing.Size(75, 20);
			this.tb_XT_Send_Port.TabIndex = 6;
			this.tb_XT_Send_Port.TextChanged += new System.EventHandler(this.OnSettingModified);
			this.tb_XT_Send_Port.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_XT_Send_Port_KeyPress);
			// 
			// grpbox_XT_directSend
			// 
			this.grpbox_XT_directSend.Controls.Add(this.cb_XT_Enable_DirectIP);
			this.grpbox_XT_directSend.Controls.Add(this.tb_PC_MAC_LOW);
			this.grpbox_XT_directSend.Controls.Add(this.tb_PC_MAC_HI);
			this.grpbox_XT_directSend.Controls.Add(this.tb_PC_IP);
			this.grpbox_XT_directSend.Controls.Add(this.label106);
			this.grpbox_XT_directSend.Controls.Add(this.label105);
			this.grpbox_XT_directSend.Controls.Add(this.label104);
			this.grpbox_XT_directSend.Location = new System.Drawing.Point(11, 43);
			this.grpbox_XT_directSend.Margin = new System.Windows.Forms.Padding(2);
			this.grpbox_XT_directSend.Name = "grpbox_XT_directSend";
			this.grpbox_XT_directSend.Padding = new System.Windows.Forms.Padding(2);
			this.grpbox_XT_directSend.Size = new System.Drawing.Size(317, 78);
			this.grpbox_XT_directSend.TabIndex = 61;
			this.grpbox_XT_directSend.TabStop = false;
			this.grpbox_XT_directSend.Text = "Use Direct IP instead of Broadcast";
			// 
			// cb_XT_Enable_DirectIP
			// 
			this.cb_XT_Enable_DirectIP.AutoSize = true;
			this.cb_XT_Enable_DirectIP.Location = new System.Drawing.Point(12, 15);
			this.cb_XT_Enable_DirectIP.Margin = new System.Windows.Forms.Padding(2);
			this.cb_XT_Enable_DirectIP.Name = "cb_XT_Enable_DirectIP";
			this.cb_XT_Enable_DirectIP.Size = new System.Drawing.Size(89, 17);
			this.cb_XT_Enable_DirectIP.TabIndex = 8;
			this.cb_XT_Enable_DirectIP.Text = "Use Direct IP";
			this.cb_XT_Enable_DirectIP.UseVisualStyleBackColor = true;
			this.cb_XT_Enable_DirectIP.CheckedChanged += new System.EventHandler(this.cb_XT_Enable_Broadcasts_CheckedChanged);
			// 
			// tb_PC_MAC_LOW
			// 
			this.tb_PC_MAC_LOW.Location = new System.Drawing.Point(205, 54);
			this.tb_PC_MAC_LOW.Margin = new System.Windows.Forms.Padding(2);
			this.tb_PC_MAC_LOW.Name = "tb_PC_MAC_LOW";
			this.tb_PC_MAC_LOW.Size = new System.Drawing.Size(97, 20);
			this.tb_PC_MAC_LOW.TabIndex = 7;
			this.tb_PC_MAC_LOW.TextChanged += new System.EventHandler(this.OnSettingModified);
			this.tb_PC_MAC_LOW.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_PC_MAC_LOW_KeyPress);
			// 
			// tb_PC_MAC_HI
			// 
			this.tb_PC_MAC_HI.Location = new System.Drawing.Point(205, 34);
			this.tb_PC_MAC_HI.Margin = new System.Windows.Forms.Padding(2);
			this.tb_PC_MAC_HI.Name = "tb_PC_MAC_HI";
			this.tb_PC_MAC_HI.Size = new System.Drawing.Size(97, 20);
			this.tb_PC_MAC_HI.TabIndex = 6;
			this.tb_PC_MAC_HI.TextChanged += new System.EventHandler(this.OnSettingModified);
			this.tb_PC_MAC_HI.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_PC_MAC_HI_KeyPress);
			// 
			// tb_PC_IP
			// 
			this.tb_PC_IP.Location = new System.Drawing.Point(205, 15);
			this.tb_PC_IP.Margin = new System.Windows.Forms.Padding(2);
			this.tb_PC_IP.Name = "tb_PC_IP";
			this.tb_PC_IP.Size = new System.Drawing.Size(97, 20);
			this.tb_PC_IP.TabIndex = 5;
			this.tb_PC_IP.TextChanged += new System.EventHandler(this.OnSettingModified);
			this.tb_PC_IP.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_PC_IP_KeyPress);
			// 
			// label106
			// 
			this.label106.AutoSize = true;
			this.label106.Location = new System.Drawing.Point(71, 57);
			this.label106.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label106.Name = "label106";
			this.label106.Size = new System.Drawing.Size(135, 13);
			this.label106.TabIndex = 2;
			this.label106.Text = "Mac ID (Low ULONG) :  0x";
			// 
			// label105
			// 
			this.label105.AutoSize = true;
			this.label105.Location = new System.Drawing.Point(77, 37);
			this.label105.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label105.Name = "label105";
			this.label105.Size = new System.Drawing.Size(130, 13);
			this.label105.TabIndex = 1;
			this.label105.Text = "Mac ID (Hi UWORD) :  0x";
			// 
			// label104
			// 
			this.label104.AutoSize = true;
			this.label104.Location = new System.Drawing.Point(183, 17);
			this.label104.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label104.Name = "label104";
			this.label104.Size = new System.Drawing.Size(23, 13);
			this.label104.TabIndex = 0;
			this.label104.Text = "IP :";
			// 
			// tabPageFirewall
			// 
			this.tabPageFirewall.Controls.Add(this.tableLayoutFirewall);
			this.tabPageFirewall.Location = new System.Drawing.Point(4, 22);
			this.tabPageFirewall.Margin = new System.Windows.Forms.Padding(2);
			this.tabPageFirewall.Name = "tabPageFirewall";
			this.tabPageFirewall.Size = new System.Drawing.Size(814, 287);
			this.tabPageFirewall.TabIndex = 3;
			this.tabPageFirewall.Text = "Firewall";
			this.tabPageFirewall.UseVisualStyleBackColor = true;
			// 
			// tableLayoutFirewall
			// 
			this.tableLayoutFirewall.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutFirewall.ColumnCount = 3;
			this.tableLayoutFirewall.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 74.14384F));
			this.tableLayoutFirewall.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25.85616F));
			this.tableLayoutFirewall.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 186F));
			this.tableLayoutFirewall.Controls.Add(this.groupBox2, 0, 1);
			this.tableLayoutFirewall.Dock = System.Windows.Forms.DockStyle.Top;
			this.tableLayoutFirewall.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutFirewall.Margin = new System.Windows.Forms.Padding(2);
			this.tableLayoutFirewall.Name = "tableLayoutFirewall";
			this.tableLayoutFirewall.RowCount = 3;
			this.tableLayoutFirewall.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5.142857F));
			this.tableLayoutFirewall.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 94.85714F));
			this.tableLayoutFirewall.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 6F));
			this.tableLayoutFirewall.Size = new System.Drawing.Size(814, 181);
			this.tableLayoutFirewall.TabIndex = 0;
			// 
			// groupBox2
			// 
			this.groupBox2.AutoSize = true;
			this.groupBox2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.groupBox2.Controls.Add(this.hlpFilterAllTraffic);
			this.groupBox2.Controls.Add(this.hlpFilterUDPTraffic);
			this.groupBox2.Controls.Add(this.hlpFilterTCPTraffic);
			this.groupBox2.Controls.Add(this.cbFilterAll);
			this.groupBox2.Controls.Add(this.rbDisableFirewall);
			this.groupBox2.Controls.Add(this.cbFilterUDP);
			this.groupBox2.Controls.Add(this.rbEnableFirewall);
			this.groupBox2.Controls.Add(this.cbFilterTCP);
			this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox2.Location = new System.Drawing.Point(2, 11);
			this.groupBox2.Margin = new System.Windows.Forms.Padding(2);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Padding = new System.Windows.Forms.Padding(2);
			this.groupBox2.Size = new System.Drawing.Size(461, 162);
			this.groupBox2.TabIndex = 6;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Firewall Filtering";
			// 
			// hlpFilterAllTraffic
			// 
			this.hlpFilterAllTraffic.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.hlpFilterAllTraffic.Cursor = System.Windows.Forms.Cursors.Hand;
			this.hlpFilterAllTraffic.Image = ((System.Drawing.Image)(resources.GetObject("hlpFilterAllTraffic.Image")));
			this.hlpFilterAllTraffic.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.hlpFilterAllTraffic.Location = new System.Drawing.Point(16, 123);
			this.hlpFilterAllTraffic.MaximumSize = new System.Drawing.Size(720, 0);
			this.hlpFilterAllTraffic.Name = "hlpFilterAllTraffic";
			this.hlpFilterAllTraffic.Size = new System.Drawing.Size(22, 22);
			this.hlpFilterAllTraffic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.hlpFilterAllTraffic.TabIndex = 8;
			this.hlpFilterAllTraffic.TabStop = false;
			this.hlpFilterAllTraffic.Tag = "msg_hlpFirewallAll";
			this.hlpFilterAllTraffic.Click += new System.EventHandler(this.hlpMessage_Click);
			this.hlpFilterAllTraffic.MouseLeave += new System.EventHandler(this.hlpMessage_MouseLeave);
			// 
			// hlpFilterUDPTraffic
			// 
			this.hlpFilterUDPTraffic.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.hlpFilterUDPTraffic.Cursor = System.Windows.Forms.Cursors.Hand;
			this.hlpFilterUDPTraffic.Image = ((System.Drawing.Image)(resources.GetObject("hlpFilterUDPTraffic.Image")));
			this.hlpFilterUDPTraffic.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.hlpFilterUDPTraffic.Location = new System.Drawing.Point(16, 99);
			this.hlpFilterUDPTraffic.MaximumSize = new System.Drawing.Size(720, 0);
			this.hlpFilterUDPTraffic.Name = "hlpFilterUDPTraffic";
			this.hlpFilterUDPTraffic.Size = new System.Drawing.Size(22, 22);
			this.hlpFilterUDPTraffic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.hlpFilterUDPTraffic.TabIndex = 7;
			this.hlpFilterUDPTraffic.TabStop = false;
			this.hlpFilterUDPTraffic.Tag = "msg_hlpFirewallUDP";
			this.hlpFilterUDPTraffic.Click += new System.EventHandler(this.hlpMessage_Click);
			this.hlpFilterUDPTraffic.MouseLeave += new System.EventHandler(this.hlpMessage_MouseLeave);
			// 
			// hlpFilterTCPTraffic
			// 
			this.hlpFilterTCPTraffic.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.hlpFilterTCPTraffic.Cursor = System.Windows.Forms.Cursors.Hand;
			this.hlpFilterTCPTraffic.Image = ((System.Drawing.Image)(resources.GetObject("hlpFilterTCPTraffic.Image")));
			this.hlpFilterTCPTraffic.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.hlpFilterTCPTraffic.Location = new System.Drawing.Point(16, 74);
			this.hlpFilterTCPTraffic.MaximumSize = new System.Drawing.Size(720, 0);
			this.hlpFilterTCPTraffic.Name = "hlpFilterTCPTraffic";
			this.hlpFilterTCPTraffic.Size = new System.Drawing.Size(22, 22);
			this.hlpFilterTCPTraffic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.hlpFilterTCPTraffic.TabIndex = 6;
			this.hlpFilterTCPTraffic.TabStop = false;
			this.hlpFilterTCPTraffic.Tag = "msg_hlpFirewallTCP";
			this.hlpFilterTCPTraffic.Click += new System.EventHandler(this.hlpMessage_Click);
			this.hlpFilterTCPTraffic.MouseLeave += new System.EventHandler(this.hlpMessage_MouseLeave);
			// 
			// cbFilterAll
			// 
			this.cbFilterAll.AutoSize = true;
			this.cbFilterAll.Location = new System.Drawing.Point(40, 124);
			this.cbFilterAll.Margin = new System.Windows.Forms.Padding(2);
			this.cbFilterAll.Name = "cbFilterAll";
			this.cbFilterAll.Size = new System.Drawing.Size(230, 17);
			this.cbFilterAll.TabIndex = 4;
			this.cbFilterAll.Text = "Filter all messages that are not IPv4 or ARP";
			this.cbFilterAll.UseVisualStyleBackColor = true;
			this.cbFilterAll.CheckedChanged += new System.EventHandler(this.cbFilterAll_CheckedChanged);
			// 
			// rbDisableFirewall
			// 
			this.rbDisableFirewall.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.rbDisableFirewall.AutoSize = true;
			this.rbDisableFirewall.Location = new System.Drawing.Point(20, 24);
			this.rbDisableFirewall.Margin = new System.Windows.Forms.Padding(2);
			this.rbDisableFirewall.Name = "rbDisableFirewall";
			this.rbDisableFirewall.Size = new System.Drawing.Size(98, 17);
			this.rbDisableFirewall.TabIndex = 1;
			this.rbDisableFirewall.TabStop = true;
			this.rbDisableFirewall.Text = "Disable Firewall";
			this.rbDisableFirewall.UseVisualStyleBackColor = true;
			this.rbDisableFirewall.CheckedChanged += new System.EventHandler(this.rbDisableFirewall_CheckedChanged);
			// 
			// cbFilterUDP
			// 
			this.cbFilterUDP.AutoSize = true;
			this.cbFilterUDP.Location = new System.Drawing.Point(40, 99);
			this.cbFilterUDP.Margin = new System.Windows.Forms.Padding(2);
			this.cbFilterUDP.Name = "cbFilterUDP";
			this.cbFilterUDP.Size = new System.Drawing.Size(107, 17);
			this.cbFilterUDP.TabIndex = 5;
			this.cbFilterUDP.Text = "Filter UDP Traffic";
			this.cbFilterUDP.UseVisualStyleBackColor = true;
			this.cbFilterUDP.CheckedChanged += new System.EventHandler(this.cbFilterUDP_CheckedChanged);
			// 
			// rbEnableFirewall
			// 
			this.rbEnableFirewall.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.rbEnableFirewall.AutoSize = true;
			this.rbEnableFirewall.Location = new System.Drawing.Point(20, 47);
			this.rbEnableFirewall.Margin = new System.Windows.Forms.Padding(2);
			this.rbEnableFirewall.Name = "rbEnableFirewall";
			this.rbEnableFirewall.Size = new System.Drawing.Size(96, 17);
			this.rbEnableFirewall.TabIndex = 2;
			this.rbEnableFirewall.TabStop = true;
			this.rbEnableFirewall.Text = "Enable Firewall";
			this.rbEnableFirewall.UseVisualStyleBackColor = true;
			this.rbEnableFirewall.CheckedChanged += new System.EventHandler(this.rbEnableFirewall_CheckedChanged);
			// 
			// cbFilterTCP
			// 
			this.cbFilterTCP.AutoSize = true;
			this.cbFilterTCP.Location = new System.Drawing.Point(40, 75);
			this.cbFilterTCP.Margin = new System.Windows.Forms.Padding(2);
			this.cbFilterTCP.Name = "cbFilterTCP";
			this.cbFilterTCP.Size = new System.Drawing.Size(105, 17);
			this.cbFilterTCP.TabIndex = 3;
			this.cbFilterTCP.Text = "Filter TCP Traffic";
			this.cbFilterTCP.UseVisualStyleBackColor = true;
			this.cbFilterTCP.CheckedChanged += new System.EventHandler(this.cbFilterTCP_CheckedChanged);
			// 
			// tabDiagnostics
			// 
			this.tabDiagnostics.AutoScroll = true;
			this.tabDiagnostics.Controls.Add(this.tableLayoutPanelDiagnostics);
			this.tabDiagnostics.Location = new System.Drawing.Point(4, 22);
			this.tabDiagnostics.Margin = new System.Windows.Forms.Padding(2);
			this.tabDiagnostics.Name = "tabDiagnostics";
			this.tabDiagnostics.Padding = new System.Windows.Forms.Padding(2);
			this.tabDiagnostics.Size = new System.Drawing.Size(830, 441);
			this.tabDiagnostics.TabIndex = 1;
			this.tabDiagnostics.Text = "Diagnostics";
			this.tabDiagnostics.UseVisualStyleBackColor = true;
			// 
			// tableLayoutPanelDiagnostics
			// 
			this.tableLayoutPanelDiagnostics.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanelDiagnostics.ColumnCount = 3;
			this.tableLayoutPanelDiagnostics.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanelDiagnostics.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanelDiagnostics.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanelDiagnostics.Controls.Add(this.lblPhysicalLink, 0, 0);
			this.tableLayoutPanelDiagnostics.Controls.Add(this.ledPhysicalLink, 1, 0);
			this.tableLayoutPanelDiagnostics.Controls.Add(this.lblCpuLoad, 2, 0);
			this.tableLayoutPanelDiagnostics.Controls.Add(this.pbCpuLoad, 2, 1);
			this.tableLayoutPanelDiagnostics.Controls.Add(this.lblLinkSpeed, 0, 1);
			this.tableLayoutPanelDiagnostics.Controls.Add(this.lblLinkSpeedStatus, 1, 1);
			this.tableLayoutPanelDiagnostics.Controls.Add(this.lblDuplexModeStatus, 1, 2);
			this.tableLayoutPanelDiagnostics.Controls.Add(this.lblDuplexMode, 0, 2);
			this.tableLayoutPanelDiagnostics.Controls.Add(this.lblLEDFunction, 0, 3);
			this.tableLayoutPanelDiagnostics.Controls.Add(this.lblLEDFunctionStatus, 1, 3);
			this.tableLayoutPanelDiagnostics.Controls.Add(this.lstConnections, 0, 4);
			this.tableLayoutPanelDiagnostics.Controls.Add(this.lblTxStats, 0, 5);
			this.tableLayoutPanelDiagnostics.Controls.Add(this.txtTxStats, 1, 5);
			this.tableLayoutPanelDiagnostics.Controls.Add(this.lblRxStats, 0, 6);
			this.tableLayoutPanelDiagnostics.Controls.Add(this.txtRxStats, 1, 6);
			this.tableLayoutPanelDiagnostics.Controls.Add(this.lblUdpStats, 0, 7);
			this.tableLayoutPanelDiagnostics.Controls.Add(this.txtUdpStats, 1, 7);
			this.tableLayoutPanelDiagnostics.Controls.Add(this.lblEthernetStats, 0, 8);
			this.tableLayoutPanelDiagnostics.Controls.Add(this.txtEthernetStats, 1, 8);
			this.tableLayoutPanelDiagnostics.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanelDiagnostics.Location = new System.Drawing.Point(2, 2);
			this.tableLayoutPanelDiagnostics.Margin = new System.Windows.Forms.Padding(2);
			this.tableLayoutPanelDiagnostics.Name = "tableLayoutPanelDiagnostics";
			this.tableLayoutPanelDiagnostics.RowCount = 9;
			this.tableLayoutPanelDiagnostics.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanelDiagnostics.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanelDiagnostics.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanelDiagnostics.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanelDiagnostics.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanelDiagnostics.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanelDiagnostics.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanelDiagnostics.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanelDiagnostics.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanelDiagnostics.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 15F));
			this.tableLayoutPanelDiagnostics.Size = new System.Drawing.Size(826, 437);
			this.tableLayoutPanelDiagnostics.TabIndex = 19;
			// 
			// lblPhysicalLink
			// 
			this.lblPhysicalLink.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblPhysicalLink.AutoSize = true;
			this.lblPhysicalLink.Location = new System.Drawing.Point(12, 5);
			this.lblPhysicalLink.Margin = new System.Windows.Forms.Padding(2);
			this.lblPhysicalLink.Name = "lblPhysicalLink";
			this.lblPhysicalLink.Size = new System.Drawing.Size(68, 13);
			this.lblPhysicalLink.TabIndex = 16;
			this.lblPhysicalLink.Text = "Physical link:";
			this.lblPhysicalLink.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// ledPhysicalLink
			// 
			this.ledPhysicalLink.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.ledPhysicalLink.BackColor = System.Drawing.Color.Transparent;
			this.ledPhysicalLink.BulbColor = PowerWaveManager.CustomControls.LEDLight.ledColor.Green;
			this.ledPhysicalLink.BulbSize = PowerWaveManager.CustomControls.LEDLight.ledSize.Small;
			this.ledPhysicalLink.Location = new System.Drawing.Point(85, 3);
			this.ledPhysicalLink.Name = "ledPhysicalLink";
			this.ledPhysicalLink.On = false;
			this.ledPhysicalLink.Size = new System.Drawing.Size(16, 17);
			this.ledPhysicalLink.TabIndex = 17;
			// 
			// lblCpuLoad
			// 
			this.lblCpuLoad.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.lblCpuLoad.AutoSize = true;
			this.lblCpuLoad.Location = new System.Drawing.Point(719, 8);
			this.lblCpuLoad.Margin = new System.Windows.Forms.Padding(2);
			this.lblCpuLoad.Name = "lblCpuLoad";
			this.lblCpuLoad.Size = new System.Drawing.Size(55, 13);
			this.lblCpuLoad.TabIndex = 15;
			this.lblCpuLoad.Text = "CPU load:";
			this.lblCpuLoad.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// pbCpuLoad
			// 
			this.pbCpuLoad.Location = new System.Drawing.Point(719, 25);
			this.pbCpuLoad.Margin = new System.Windows.Forms.Padding(2);
			this.pbCpuLoad.Name = "pbCpuLoad";
			this.pbCpuLoad.Size = new System.Drawing.Size(105, 12);
			this.pbCpuLoad.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
			this.pbCpuLoad.TabIndex = 14;
			// 
			// lblLinkSpeed
			// 
			this.lblLinkSpeed.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblLinkSpeed.AutoSize = true;
			this.lblLinkSpeed.Location = new System.Drawing.Point(18, 25);
			this.lblLinkSpeed.Margin = new System.Windows.Forms.Padding(2);
			this.lblLinkSpeed.Name = "lblLinkSpeed";
			this.lblLinkSpeed.Size = new System.Drawing.Size(62, 13);
			this.lblLinkSpeed.TabIndex = 8;
			this.lblLinkSpeed.Text = "Link speed:";
			this.lblLinkSpeed.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblLinkSpeedStatus
			// 
			this.lblLinkSpeedStatus.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblLinkSpeedStatus.AutoSize = true;
			this.lblLinkSpeedStatus.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.lblLinkSpeedStatus.ForeColor = System.Drawing.SystemColors.Highlight;
			this.lblLinkSpeedStatus.Location = new System.Drawing.Point(84, 25);
			this.lblLinkSpeedStatus.Margin = new System.Windows.Forms.Padding(2);
			this.lblLinkSpeedStatus.Name = "lblLinkSpeedStatus";
			this.lblLinkSpeedStatus.Size = new System.Drawing.Size(27, 13);
			this.lblLinkSpeedStatus.TabIndex = 9;
			this.lblLinkSpeedStatus.Text = "n/a";
			this.lblLinkSpeedStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblDuplexModeStatus
			// 
			this.lblDuplexModeStatus.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblDuplexModeStatus.AutoSize = true;
			this.lblDuplexModeStatus.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.lblDuplexModeStatus.ForeColor = System.Drawing.SystemColors.Highlight;
			this.lblDuplexModeStatus.Location = new System.Drawing.Point(84, 42);
			this.lblDuplexModeStatus.Margin = new System.Windows.Forms.Padding(2);
			this.lblDuplexModeStatus.Name = "lblDuplexModeStatus";
			this.lblDuplexModeStatus.Size = new System.Drawing.Size(27, 13);
			this.lblDuplexModeStatus.TabIndex = 11;
			this.lblDuplexModeStatus.Text = "n/a";
			this.lblDuplexModeStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblDuplexMode
			// 
			this.lblDuplexMode.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblDuplexMode.AutoSize = true;
			this.lblDuplexMode.Location = new System.Drawing.Point(8, 42);
			this.lblDuplexMode.Margin = new System.Windows.Forms.Padding(2);
			this.lblDuplexMode.Name = "lblDuplexMode";
			this.lblDuplexMode.Size = new System.Drawing.Size(72, 13);
			this.lblDuplexMode.TabIndex = 10;
			this.lblDuplexMode.Text = "Duplex mode:";
			this.lblDuplexMode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblLEDFunction
			// 
			this.lblLEDFunction.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblLEDFunction.AutoEllipsis = true;
			this.lblLEDFunction.AutoSize = true;
			this.lblLEDFunction.Location = new System.Drawing.Point(2, 59);
			this.lblLEDFunction.Margin = new System.Windows.Forms.Padding(2);
			this.lblLEDFunction.Name = "lblLEDFunction";
			this.lblLEDFunction.Size = new System.Drawing.Size(78, 13);
			this.lblLEDFunction.TabIndex = 12;
			this.lblLEDFunction.Text = "LED2 function:";
			this.lblLEDFunction.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblLEDFunctionStatus
			// 
			this.lblLEDFunctionStatus.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblLEDFunctionStatus.AutoSize = true;
			this.lblLEDFunctionStatus.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.lblLEDFunctionStatus.ForeColor = System.Drawing.SystemColors.Highlight;
			this.lblLEDFunctionStatus.Location = new System.Drawing.Point(84, 59);
			this.lblLEDFunctionStatus.Margin = new System.Windows.Forms.Padding(2);
			this.lblLEDFunctionStatus.Name = "lblLEDFunctionStatus";
			this.lblLEDFunctionStatus.Size = new System.Drawing.Size(27, 13);
			this.lblLEDFunctionStatus.TabIndex = 13;
			this.lblLEDFunctionStatus.Text = "n/a";
			this.lblLEDFunctionStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lstConnections
			// 
			this.lstConnections.AllowColumnReorder = true;
			this.lstConnections.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3,
            this.columnHeader5});
			this.tableLayoutPanelDiagnostics.SetColumnSpan(this.lstConnections, 3);
			this.lstConnections.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lstConnections.FullRowSelect = true;
			listViewGroup1.Header = "TCP Connections";
			listViewGroup1.Name = "listViewGroupTCP";
			listViewGroup2.Header = "UDP Connections";
			listViewGroup2.Name = "listViewGroupUDP";
			this.lstConnections.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
            listViewGroup1,
            listViewGroup2});
			this.lstConnections.HideSelection = false;
			this.lstConnections.Location = new System.Drawing.Point(2, 76);
			this.lstConnections.Margin = new System.Windows.Forms.Padding(2);
			this.lstConnections.Name = "lstConnections";
			this.lstConnections.Size = new System.Drawing.Size(822, 263);
			this.lstConnections.TabIndex = 18;
			this.lstConnections.UseCompatibleStateImageBehavior = false;
			this.lstConnections.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = "Active connections";
			this.columnHeader3.Width = 140;
			// 
			// columnHeader5
			// 
			this.columnHeader5.Text = "Message count";
			this.columnHeader5.Width = 134;
			// 
			// lblTxStats
			// 
			this.lblTxStats.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblTxStats.AutoEllipsis = true;
			this.lblTxStats.AutoSize = true;
			this.lblTxStats.Location = new System.Drawing.Point(33, 346);
			this.lblTxStats.Margin = new System.Windows.Forms.Padding(2);
			this.lblTxStats.Name = "lblTxStats";
			this.lblTxStats.Size = new System.Drawing.Size(47, 13);
			this.lblTxStats.TabIndex = 2;
			this.lblTxStats.Text = "Tx stats:";
			this.lblTxStats.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtTxStats
			// 
			this.txtTxStats.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.tableLayoutPanelDiagnostics.SetColumnSpan(this.txtTxStats, 2);
			this.txtTxStats.Location = new System.Drawing.Point(84, 343);
			this.txtTxStats.Margin = new System.Windows.Forms.Padding(2);
			this.txtTxStats.Name = "txtTxStats";
			this.txtTxStats.ReadOnly = true;
			this.txtTxStats.Size = new System.Drawing.Size(740, 20);
			this.txtTxStats.TabIndex = 3;
			// 
			// lblRxStats
			// 
			this.lblRxStats.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblRxStats.AutoEllipsis = true;
			this.lblRxStats.AutoSize = true;
			this.lblRxStats.Location = new System.Drawing.Point(32, 370);
			this.lblRxStats.Margin = new System.Windows.Forms.Padding(2);
			this.lblRxStats.Name = "lblRxStats";
			this.lblRxStats.Size = new System.Drawing.Size(48, 13);
			this.lblRxStats.TabIndex = 4;
			this.lblRxStats.Text = "Rx stats:";
			this.lblRxStats.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtRxStats
			// 
			this.txtRxStats.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.tableLayoutPanelDiagnostics.SetColumnSpan(this.txtRxStats, 2);
			this.txtRxStats.Location = new System.Drawing.Point(84, 367);
			this.txtRxStats.Margin = new System.Windows.Forms.Padding(2);
			this.txtRxStats.Name = "txtRxStats";
			this.txtRxStats.ReadOnly = true;
			this.txtRxStats.Size = new System.Drawing.Size(740, 20);
			this.txtRxStats.TabIndex = 5;
			// 
			// lblUdpStats
			// 
			this.lblUdpStats.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblUdpStats.AutoEllipsis = true;
			this.lblUdpStats.AutoSize = true;
			this.lblUdpStats.Location = new System.Drawing.Point(22, 394);
			this.lblUdpStats.Margin = new System.Windows.Forms.Padding(2);
			this.lblUdpStats.Name = "lblUdpStats";
			this.lblUdpStats.Size = new System.Drawing.Size(58, 13);
			this.lblUdpStats.TabIndex = 6;
			this.lblUdpStats.Text = "UDP stats:";
			this.lblUdpStats.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtUdpStats
			// 
			this.txtUdpStats.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.tableLayoutPanelDiagnostics.SetColumnSpan(this.txtUdpStats, 2);
			this.txtUdpStats.Location = new System.Drawing.Point(84, 391);
			this.txtUdpStats.Margin = new System.Windows.Forms.Padding(2);
			this.txtUdpStats.Name = "txtUdpStats";
			this.txtUdpStats.ReadOnly = true;
			this.txtUdpStats.Size = new System.Drawing.Size(740, 20);
			this.txtUdpStats.TabIndex = 7;
			// 
			// lblEthernetStats
			// 
			this.lblEthernetStats.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblEthernetStats.AutoEllipsis = true;
			this.lblEthernetStats.AutoSize = true;
			this.lblEthernetStats.Location = new System.Drawing.Point(20, 418);
			this.lblEthernetStats.Margin = new System.Windows.Forms.Padding(2);
			this.lblEthernetStats.Name = "lblEthernetStats";
			this.lblEthernetStats.Size = new System.Drawing.Size(60, 13);
			this.lblEthernetStats.TabIndex = 0;
			this.lblEthernetStats.Text = "Misc. stats:";
			this.lblEthernetStats.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtEthernetStats
			// 
			this.txtEthernetStats.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.tableLayoutPanelDiagnostics.SetColumnSpan(this.txtEthernetStats, 2);
			this.txtEthernetStats.Location = new System.Drawing.Point(84, 415);
			this.txtEthernetStats.Margin = new System.Windows.Forms.Padding(2);
			this.txtEthernetStats.Name = "txtEthernetStats";
			this.txtEthernetStats.ReadOnly = true;
			this.txtEthernetStats.Size = new System.Drawing.Size(740, 20);
			this.txtEthernetStats.TabIndex = 1;
			// 
			// tabArclinkXTTrace
			// 
			this.tabArclinkXTTrace.Controls.Add(this.tableLayoutPanel_ArcLinkXTTrace);
			this.tabArclinkXTTrace.Location = new System.Drawing.Point(4, 22);
			this.tabArclinkXTTrace.Margin = new System.Windows.Forms.Padding(2);
			this.tabArclinkXTTrace.Name = "tabArclinkXTTrace";
			this.tabArclinkXTTrace.Padding = new System.Windows.Forms.Padding(2);
			this.tabArclinkXTTrace.Size = new System.Drawing.Size(830, 441);
			this.tabArclinkXTTrace.TabIndex = 2;
			this.tabArclinkXTTrace.Text = "Trace";
			this.tabArclinkXTTrace.UseVisualStyleBackColor = true;
			// 
			// tableLayoutPanel_ArcLinkXTTrace
			// 
			this.tableLayoutPanel_ArcLinkXTTrace.AutoSize = true;
			this.tableLayoutPanel_ArcLinkXTTrace.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanel_ArcLinkXTTrace.ColumnCount = 6;
			this.tableLayoutPanel_ArcLinkXTTrace.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel_ArcLinkXTTrace.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel_ArcLinkXTTrace.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel_ArcLinkXTTrace.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel_ArcLinkXTTrace.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel_ArcLinkXTTrace.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel_ArcLinkXTTrace.Controls.Add(this.lv_trc, 0, 0);
			this.tableLayoutPanel_ArcLinkXTTrace.Controls.Add(this.tableLayoutPanel_Buttons, 0, 1);
			this.tableLayoutPanel_ArcLinkXTTrace.Controls.Add(this.groupBox21, 1, 1);
			this.tableLayoutPanel_ArcLinkXTTrace.Controls.Add(this.groupBoxDisplayFilterOptions, 2, 1);
			this.tableLayoutPanel_ArcLinkXTTrace.Controls.Add(this.lbl_trace_no_recs, 3, 1);
			this.tableLayoutPanel_ArcLinkXTTrace.Controls.Add(this.tbTraceRecordCount, 3, 2);
			this.tableLayoutPanel_ArcLinkXTTrace.Controls.Add(this.cbTraceLogFeedbacks, 1, 3);
			this.tableLayoutPanel_ArcLinkXTTrace.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel_ArcLinkXTTrace.Location = new System.Drawing.Point(2, 2);
			this.tableLayoutPanel_ArcLinkXTTrace.Margin = new System.Windows.Forms.Padding(2);
			this.tableLayoutPanel_ArcLinkXTTrace.Name = "tableLayoutPanel_ArcLinkXTTrace";
			this.tableLayoutPanel_ArcLinkXTTrace.RowCount = 5;
			this.tableLayoutPanel_ArcLinkXTTrace.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel_ArcLinkXTTrace.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel_ArcLinkXTTrace.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel_ArcLinkXTTrace.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel_ArcLinkXTTrace.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel_ArcLinkXTTrace.Size = new System.Drawing.Size(826, 437);
			this.tableLayoutPanel_ArcLinkXTTrace.TabIndex = 51;
			// 
			// lv_trc
			// 
			this.lv_trc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lv_trc.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader4,
            this.columnHeader2,
            this.columnHeader6,
            this.columnHeader7});
			this.tableLayoutPanel_ArcLinkXTTrace.SetColumnSpan(this.lv_trc, 7);
			this.lv_trc.GridLines = true;
			this.lv_trc.HideSelection = false;
			this.lv_trc.Location = new System.Drawing.Point(2, 2);
			this.lv_trc.Margin = new System.Windows.Forms.Padding(2);
			this.lv_trc.MultiSelect = false;
			this.lv_trc.Name = "lv_trc";
			this.lv_trc.Size = new System.Drawing.Size(786, 324);
			this.lv_trc.TabIndex = 23;
			this.lv_trc.UseCompatibleStateImageBehavior = false;
			this.lv_trc.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "#";
			this.columnHeader1.Width = 46;
			// 
			// columnHeader4
			// 
			this.columnHeader4.Text = "Time";
			this.columnHeader4.Width = 80;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "Seq. #";
			this.columnHeader2.Width = 65;
			// 
			// columnHeader6
			// 
			this.columnHeader6.Text = "Type";
			this.columnHeader6.Width = 120;
			// 
			// columnHeader7
			// 
			this.columnHeader7.Text = "Data";
			this.columnHeader7.Width = 350;
			// 
			// tableLayoutPanel_Buttons
			// 
			this.tableLayoutPanel_Buttons.AutoScroll = true;
			this.tableLayoutPanel_Buttons.AutoSize = true;
			this.tableLayoutPanel_Buttons.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanel_Buttons.ColumnCount = 2;
			this.tableLayoutPanel_Buttons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel_Buttons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel_Buttons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
			this.tableLayoutPanel_Buttons.Controls.Add(this.btnStartTrace, 0, 0);
			this.tableLayoutPanel_Buttons.Controls.Add(this.btnStopTrace, 1, 0);
			this.tableLayoutPanel_Buttons.Controls.Add(this.btnReadTrace, 0, 1);
			this.tableLayoutPanel_Buttons.Controls.Add(this.btnSaveTrace, 1, 1);
			this.tableLayoutPanel_Buttons.Location = new System.Drawing.Point(0, 328);
			this.tableLayoutPanel_Buttons.Margin = new System.Windows.Forms.Padding(0);
			this.tableLayoutPanel_Buttons.Name = "tableLayoutPanel_Buttons";
			this.tableLayoutPanel_Buttons.RowCount = 2;
			this.tableLayoutPanel_ArcLinkXTTrace.SetRowSpan(this.tableLayoutPanel_Buttons, 2);
			this.tableLayoutPanel_Buttons.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel_Buttons.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel_Buttons.Size = new System.Drawing.Size(205, 62);
			this.tableLayoutPanel_Buttons.TabIndex = 53;
			// 
			// btnStartTrace
			// 
			this.btnStartTrace.AutoSize = true;
			this.btnStartTrace.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnStartTrace.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btnStartTrace.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.btnStartTrace.Image = global::PowerWaveManager.Properties.Resources.go_next;
			this.btnStartTrace.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnStartTrace.Location = new System.Drawing.Point(2, 2);
			this.btnStartTrace.Margin = new System.Windows.Forms.Padding(2);
			this.btnStartTrace.Name = "btnStartTrace";
			this.btnStartTrace.Padding = new System.Windows.Forms.Padding(2);
			this.btnStartTrace.Size = new System.Drawing.Size(99, 27);
			this.btnStartTrace.TabIndex = 4;
			this.btnStartTrace.Text = "Start trace";
			this.btnStartTrace.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnStartTrace.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnStartTrace.UseVisualStyleBackColor = true;
			this.btnStartTrace.Click += new System.EventHandler(this.btnTraceStartClick);
			// 
			// btnStopTrace
			// 
			this.btnStopTrace.AutoSize = true;
			this.btnStopTrace.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnStopTrace.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btnStopTrace.Enabled = false;
			this.btnStopTrace.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.btnStopTrace.Image = global::PowerWaveManager.Properties.Resources.process_stop;
			this.btnStopTrace.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnStopTrace.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnStopTrace.Location = new System.Drawing.Point(105, 2);
			this.btnStopTrace.Margin = new System.Windows.Forms.Padding(2);
			this.btnStopTrace.Name = "btnStopTrace";
			this.btnStopTrace.Padding = new System.Windows.Forms.Padding(2);
			this.btnStopTrace.Size = new System.Drawing.Size(98, 27);
			this.btnStopTrace.TabIndex = 5;
			this.btnStopTrace.Text = "Stop trace";
			this.btnStopTrace.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnStopTrace.UseVisualStyleBackColor = true;
			this.btnStopTrace.Click += new System.EventHandler(this.btnTraceStopClick);
			// 
			// btnReadTrace
			// 
			this.btnReadTrace.AutoSize = true;
			this.btnReadTrace.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnReadTrace.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btnReadTrace.Enabled = false;
			this.btnReadTrace.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.btnReadTrace.Image = global::PowerWaveManager.Properties.Resources.software_update_available;
			this.btnReadTrace.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnReadTrace.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnReadTrace.Location = new System.Drawing.Point(2, 33);
			this.btnReadTrace.Margin = new System.Windows.Forms.Padding(2);
			this.btnReadTrace.Name = "btnReadTrace";
			this.btnReadTrace.Padding = new System.Windows.Forms.Padding(2);
			this.btnReadTrace.Size = new System.Drawing.Size(99, 27);
			this.btnReadTrace.TabIndex = 7;
			this.btnReadTrace.Text = "Read trace";
			this.btnReadTrace.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnReadTrace.UseVisualStyleBackColor = true;
			this.btnReadTrace.Click += new System.EventHandler(this.btnTraceReadClick);
			// 
			// btnSaveTrace
			// 
			this.btnSaveTrace.AutoSize = true;
			this.btnSaveTrace.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnSaveTrace.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btnSaveTrace.Enabled = false;
			this.btnSaveTrace.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnSaveTrace.Image = global::PowerWaveManager.Properties.Resources.media_floppy;
			this.btnSaveTrace.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSaveTrace.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnSaveTrace.Location = new System.Drawing.Point(105, 33);
			this.btnSaveTrace.Margin = new System.Windows.Forms.Padding(2);
			this.btnSaveTrace.Name = "btnSaveTrace";
			this.btnSaveTrace.Padding = new System.Windows.Forms.Padding(2);
			this.btnSaveTrace.Size = new System.Drawing.Size(98, 27);
			this.btnSaveTrace.TabIndex = 6;
			this.btnSaveTrace.Text = "Save trace";
			this.btnSaveTrace.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnSaveTrace.UseVisualStyleBackColor = true;
			this.btnSaveTrace.Click += new System.EventHandler(this.btnTraceSaveClick);
			// 
			// groupBox21
			// 
			this.groupBox21.AutoSize = true;
			this.groupBox21.Controls.Add(this.rbTraceTypeContinuous);
			this.groupBox21.Controls.Add(this.rbTraceLoggingFillBuffer);
			this.groupBox21.Location = new System.Drawing.Point(207, 330);
			this.groupBox21.Margin = new System.Windows.Forms.Padding(2);
			this.groupBox21.Name = "groupBox21";
			this.groupBox21.Padding = new System.Windows.Forms.Padding(2);
			this.tableLayoutPanel_ArcLinkXTTrace.SetRowSpan(this.groupBox21, 2);
			this.groupBox21.Size = new System.Drawing.Size(118, 66);
			this.groupBox21.TabIndex = 37;
			this.groupBox21.TabStop = false;
			this.groupBox21.Text = "Trace Logging";
			// 
			// rbTraceTypeContinuous
			// 
			this.rbTraceTypeContinuous.AutoSize = true;
			this.rbTraceTypeContinuous.Location = new System.Drawing.Point(4, 32);
			this.rbTraceTypeContinuous.Margin = new System.Windows.Forms.Padding(2);
			this.rbTraceTypeContinuous.Name = "rbTraceTypeContinuous";
			this.rbTraceTypeContinuous.Size = new System.Drawing.Size(78, 17);
			this.rbTraceTypeContinuous.TabIndex = 1;
			this.rbTraceTypeContinuous.Text = "Continuous";
			this.rbTraceTypeContinuous.UseVisualStyleBackColor = true;
			// 
			// rbTraceLoggingFillBuffer
			// 
			this.rbTraceLoggingFillBuffer.AutoSize = true;
			this.rbTraceLoggingFillBuffer.Checked = true;
			this.rbTraceLoggingFillBuffer.Location = new System.Drawing.Point(4, 15);
			this.rbTraceLoggingFillBuffer.Margin = new System.Windows.Forms.Padding(2);
			this.rbTraceLoggingFillBuffer.Name = "rbTraceLoggingFillBuffer";
			this.rbTraceLoggingFillBuffer.Size = new System.Drawing.Size(110, 17);
			this.rbTraceLoggingFillBuffer.TabIndex = 0;
			this.rbTraceLoggingFillBuffer.TabStop = true;
			this.rbTraceLoggingFillBuffer.Text = "Stop when buf full";
			this.rbTraceLoggingFillBuffer.UseVisualStyleBackColor = true;
			// 
			// groupBoxDisplayFilterOptions
			// 
			this.groupBoxDisplayFilterOptions.Controls.Add(this.tableLayoutPanel3);
			this.groupBoxDisplayFilterOptions.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxDisplayFilterOptions.Location = new System.Drawing.Point(329, 330);
			this.groupBoxDisplayFilterOptions.Margin = new System.Windows.Forms.Padding(2);
			this.groupBoxDisplayFilterOptions.MinimumSize = new System.Drawing.Size(334, 105);
			this.groupBoxDisplayFilterOptions.Name = "groupBoxDisplayFilterOptions";
			this.groupBoxDisplayFilterOptions.Padding = new System.Windows.Forms.Padding(2);
			this.tableLayoutPanel_ArcLinkXTTrace.SetRowSpan(this.groupBoxDisplayFilterOptions, 4);
			this.groupBoxDisplayFilterOptions.Size = new System.Drawing.Size(334, 105);
			this.groupBoxDisplayFilterOptions.TabIndex = 49;
			this.groupBoxDisplayFilterOptions.TabStop = false;
			this.groupBoxDisplayFilterOptions.Text = "Display Filter";
			// 
			// tableLayoutPanel3
			// 
			this.tableLayoutPanel3.AutoSize = true;
			this.tableLayoutPanel3.BackColor = System.Drawing.Color.Transparent;
			this.tableLayoutPanel3.ColumnCount = 3;
			this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel3.Controls.Add(this.checkboxWFSFilter, 2, 2);
			this.tableLayoutPanel3.Controls.Add(this.checkboxRSFromRobotFilter, 2, 1);
			this.tableLayoutPanel3.Controls.Add(this.checkboxRqToRobotFilter, 2, 0);
			this.tableLayoutPanel3.Controls.Add(this.checkboxEventToRobotFilter, 1, 3);
			this.tableLayoutPanel3.Controls.Add(this.checkboxCommandsFilter, 1, 2);
			this.tableLayoutPanel3.Controls.Add(this.checkboxRsToRobotFilter, 1, 1);
			this.tableLayoutPanel3.Controls.Add(this.checkboxRobotRqFilter, 1, 0);
			this.tableLayoutPanel3.Controls.Add(this.checkboxA520Filter, 0, 3);
			this.tableLayoutPanel3.Controls.Add(this.checkboxArcStatusFilter, 0, 2);
			this.tableLayoutPanel3.Controls.Add(this.checkboxWDFeedbackFilter, 0, 1);
			this.tableLayoutPanel3.Controls.Add(this.checkboxWCFeedbackFilter, 0, 0);
			this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel3.Location = new System.Drawing.Point(2, 15);
			this.tableLayoutPanel3.Name = "tableLayoutPanel3";
			this.tableLayoutPanel3.RowCount = 4;
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.tableLayoutPanel3.Size = new System.Drawing.Size(330, 88);
			this.tableLayoutPanel3.TabIndex = 0;
			// 
			// checkboxWFSFilter
			// 
			this.checkboxWFSFilter.AutoSize = true;
			this.checkboxWFSFilter.Checked = true;
			this.checkboxWFSFilter.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkboxWFSFilter.Location = new System.Drawing.Point(230, 46);
			this.checkboxWFSFilter.Margin = new System.Windows.Forms.Padding(2);
			this.checkboxWFSFilter.Name = "checkboxWFSFilter";
			this.checkboxWFSFilter.Size = new System.Drawing.Size(50, 17);
			this.checkboxWFSFilter.TabIndex = 71;
			this.checkboxWFSFilter.Text = "WFS";
			this.checkboxWFSFilter.UseVisualStyleBackColor = true;
			// 
			// checkboxRSFromRobotFilter
			// 
			this.checkboxRSFromRobotFilter.AutoSize = true;
			this.checkboxRSFromRobotFilter.Checked = true;
			this.checkboxRSFromRobotFilter.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkboxRSFromRobotFilter.Location = new System.Drawing.Point(230, 24);
			this.checkboxRSFromRobotFilter.Margin = new System.Windows.Forms.Padding(2);
			this.checkboxRSFromRobotFilter.Name = "checkboxRSFromRobotFilter";
			this.checkboxRSFromRobotFilter.Size = new System.Drawing.Size(71, 17);
			this.checkboxRSFromRobotFilter.TabIndex = 70;
			this.checkboxRSFromRobotFilter.Text = "Robot Rs";
			this.checkboxRSFromRobotFilter.UseVisualStyleBackColor = true;
			// 
			// checkboxRqToRobotFilter
			// 
			this.checkboxRqToRobotFilter.AutoSize = true;
			this.checkboxRqToRobotFilter.Checked = true;
			this.checkboxRqToRobotFilter.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkboxRqToRobotFilter.Location = new System.Drawing.Point(230, 2);
			this.checkboxRqToRobotFilter.Margin = new System.Windows.Forms.Padding(2);
			this.checkboxRqToRobotFilter.Name = "checkboxRqToRobotFilter";
			this.checkboxRqToRobotFilter.Size = new System.Drawing.Size(84, 17);
			this.checkboxRqToRobotFilter.TabIndex = 69;
			this.checkboxRqToRobotFilter.Text = "Rq to Robot";
			this.checkboxRqToRobotFilter.UseVisualStyleBackColor = true;
			// 
			// checkboxEventToRobotFilter
			// 
			this.checkboxEventToRobotFilter.AutoSize = true;
			this.checkboxEventToRobotFilter.Checked = true;
			this.checkboxEventToRobotFilter.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkboxEventToRobotFilter.Location = new System.Drawing.Point(107, 68);
			this.checkboxEventToRobotFilter.Margin = new System.Windows.Forms.Padding(2);
			this.checkboxEventToRobotFilter.Name = "checkboxEventToRobotFilter";
			this.checkboxEventToRobotFilter.Size = new System.Drawing.Size(119, 17);
			this.checkboxEventToRobotFilter.TabIndex = 68;
			this.checkboxEventToRobotFilter.Text = "WC Event to Robot";
			this.checkboxEventToRobotFilter.UseVisualStyleBackColor = true;
			// 
			// checkboxCommandsFilter
			// 
			this.checkboxCommandsFilter.AutoSize = true;
			this.checkboxCommandsFilter.Checked = true;
			this.checkboxCommandsFilter.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkboxCommandsFilter.Location = new System.Drawing.Point(107, 46);
			this.checkboxCommandsFilter.Margin = new System.Windows.Forms.Padding(2);
			this.checkboxCommandsFilter.Name = "checkboxCommandsFilter";
			this.checkboxCommandsFilter.Size = new System.Drawing.Size(78, 17);
			this.checkboxCommandsFilter.TabIndex = 67;
			this.checkboxCommandsFilter.Text = "Commands";
			this.checkboxCommandsFilter.UseVisualStyleBackColor = true;
			// 
			// checkboxRsToRobotFilter
			// 
			this.checkboxRsToRobotFilter.AutoSize = true;
			this.checkboxRsToRobotFilter.Checked = true;
			this.checkboxRsToRobotFilter.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkboxRsToRobotFilter.Location = new System.Drawing.Point(107, 24);
			this.checkboxRsToRobotFilter.Margin = new System.Windows.Forms.Padding(2);
			this.checkboxRsToRobotFilter.Name = "checkboxRsToRobotFilter";
			this.checkboxRsToRobotFilter.Size = new System.Drawing.Size(83, 17);
			this.checkboxRsToRobotFilter.TabIndex = 66;
			this.checkboxRsToRobotFilter.Text = "Rs to Robot";
			this.checkboxRsToRobotFilter.UseVisualStyleBackColor = true;
			// 
			// checkboxRobotRqFilter
			// 
			this.checkboxRobotRqFilter.AutoSize = true;
			this.checkboxRobotRqFilter.Checked = true;
			this.checkboxRobotRqFilter.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkboxRobotRqFilter.Location = new System.Drawing.Point(107, 2);
			this.checkboxRobotRqFilter.Margin = new System.Windows.Forms.Padding(2);
			this.checkboxRobotRqFilter.Name = "checkboxRobotRqFilter";
			this.checkboxRobotRqFilter.Size = new System.Drawing.Size(72, 17);
			this.checkboxRobotRqFilter.TabIndex = 65;
			this.checkboxRobotRqFilter.Text = "Robot Rq";
			this.checkboxRobotRqFilter.UseVisualStyleBackColor = true;
			// 
			// checkboxA520Filter
			// 
			this.checkboxA520Filter.AutoSize = true;
			this.checkboxA520Filter.Checked = true;
			this.checkboxA520Filter.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkboxA520Filter.Location = new System.Drawing.Point(2, 68);
			this.checkboxA520Filter.Margin = new System.Windows.Forms.Padding(2);
			this.checkboxA520Filter.Name = "checkboxA520Filter";
			this.checkboxA520Filter.Size = new System.Drawing.Size(98, 17);
			this.checkboxA520Filter.TabIndex = 64;
			this.checkboxA520Filter.Text = "WC Action 520";
			this.checkboxA520Filter.UseVisualStyleBackColor = true;
			// 
			// checkboxArcStatusFilter
			// 
			this.checkboxArcStatusFilter.AutoSize = true;
			this.checkboxArcStatusFilter.Checked = true;
			this.checkboxArcStatusFilter.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkboxArcStatusFilter.Location = new System.Drawing.Point(2, 46);
			this.checkboxArcStatusFilter.Margin = new System.Windows.Forms.Padding(2);
			this.checkboxArcStatusFilter.Name = "checkboxArcStatusFilter";
			this.checkboxArcStatusFilter.Size = new System.Drawing.Size(75, 17);
			this.checkboxArcStatusFilter.TabIndex = 62;
			this.checkboxArcStatusFilter.Text = "Arc Status";
			this.checkboxArcStatusFilter.UseVisualStyleBackColor = true;
			// 
			// checkboxWDFeedbackFilter
			// 
			this.checkboxWDFeedbackFilter.AutoSize = true;
			this.checkboxWDFeedbackFilter.Location = new System.Drawing.Point(2, 24);
			this.checkboxWDFeedbackFilter.Margin = new System.Windows.Forms.Padding(2);
			this.checkboxWDFeedbackFilter.Name = "checkboxWDFeedbackFilter";
			this.checkboxWDFeedbackFilter.Size = new System.Drawing.Size(101, 17);
			this.checkboxWDFeedbackFilter.TabIndex = 61;
			this.checkboxWDFeedbackFilter.Text = "WD Feedbacks";
			this.checkboxWDFeedbackFilter.UseVisualStyleBackColor = true;
			// 
			// checkboxWCFeedbackFilter
			// 
			this.checkboxWCFeedbackFilter.AutoSize = true;
			this.checkboxWCFeedbackFilter.Location = new System.Drawing.Point(2, 2);
			this.checkboxWCFeedbackFilter.Margin = new System.Windows.Forms.Padding(2);
			this.checkboxWCFeedbackFilter.Name = "checkboxWCFeedbackFilter";
			this.checkboxWCFeedbackFilter.Size = new System.Drawing.Size(100, 17);
			this.checkboxWCFeedbackFilter.TabIndex = 58;
			this.checkboxWCFeedbackFilter.Text = "WC Feedbacks";
			this.checkboxWCFeedbackFilter.UseVisualStyleBackColor = true;
			// 
			// lbl_trace_no_recs
			// 
			this.lbl_trace_no_recs.AutoSize = true;
			this.lbl_trace_no_recs.Location = new System.Drawing.Point(667, 328);
			this.lbl_trace_no_recs.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lbl_trace_no_recs.Name = "lbl_trace_no_recs";
			this.lbl_trace_no_recs.Size = new System.Drawing.Size(60, 13);
			this.lbl_trace_no_recs.TabIndex = 39;
			this.lbl_trace_no_recs.Text = "# Records:";
			// 
			// tbTraceRecordCount
			// 
			this.tbTraceRecordCount.Enabled = false;
			this.tbTraceRecordCount.Location = new System.Drawing.Point(667, 343);
			this.tbTraceRecordCount.Margin = new System.Windows.Forms.Padding(2);
			this.tbTraceRecordCount.Name = "tbTraceRecordCount";
			this.tbTraceRecordCount.Size = new System.Drawing.Size(53, 20);
			this.tbTraceRecordCount.TabIndex = 41;
			// 
			// cbTraceLogFeedbacks
			// 
			this.cbTraceLogFeedbacks.AutoSize = true;
			this.cbTraceLogFeedbacks.Location = new System.Drawing.Point(207, 400);
			this.cbTraceLogFeedbacks.Margin = new System.Windows.Forms.Padding(2);
			this.cbTraceLogFeedbacks.Name = "cbTraceLogFeedbacks";
			this.cbTraceLogFeedbacks.Size = new System.Drawing.Size(100, 17);
			this.cbTraceLogFeedbacks.TabIndex = 0;
			this.cbTraceLogFeedbacks.Text = "Log Feedbacks";
			this.cbTraceLogFeedbacks.UseVisualStyleBackColor = true;
			// 
			// toolTip1
			// 
			this.toolTip1.AutomaticDelay = 100;
			this.toolTip1.AutoPopDelay = 30000;
			this.toolTip1.InitialDelay = 100;
			this.toolTip1.ReshowDelay = 20;
			this.toolTip1.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
			this.toolTip1.ToolTipTitle = "Info";
			// 
			// EthernetSetupForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(842, 498);
			this.Controls.Add(this.tableLayoutPanelMain);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Margin = new System.Windows.Forms.Padding(2);
			this.Name = "EthernetSetupForm";
			this.Text = "EthernetSetupForm";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EthernetSetupForm_FormClosing);
			this.Load += new System.EventHandler(this.EthernetSetupForm_Load);
			this.Shown += new System.EventHandler(this.EthernetSetupForm_Shown);
			this.tableLayoutPanelMain.ResumeLayout(false);
			this.tableLayoutPanelMain.PerformLayout();
			this.tableLayoutPanelSelectModule.ResumeLayout(false);
			this.tableLayoutPanelSelectModule.PerformLayout();
			this.tabControlEnet.ResumeLayout(false);
			this.tabConfiguration.ResumeLayout(false);
			this.tableLayoutPanelConfiguration.ResumeLayout(false);
			this.tableLayoutPanelConfiguration.PerformLayout();
			this.gbCurrentSettings.ResumeLayout(false);
			this.gbCurrentSettings.PerformLayout();
			this.tableLayoutPanelCurrentSettings.ResumeLayout(false);
			this.tableLayoutPanelCurrentSettings.PerformLayout();
			this.tabControlSetup.ResumeLayout(false);
			this.tabPageTCP.ResumeLayout(false);
			this.tabPageTCP.PerformLayout();
			this.tableLayoutPanelTCPIPSetup.ResumeLayout(false);
			this.tableLayoutPanelTCPIPSetup.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.hlpDHCPEnableTimeout)).EndInit();
			this.tabPageSecurity.ResumeLayout(false);
			this.tabPageSecurity.PerformLayout();
			this.tableLayoutPanelSecuritySetup.ResumeLayout(false);
			this.tableLayoutPanelSecuritySetup.PerformLayout();
			this.gbIPConnectPermission.ResumeLayout(false);
			this.gbIPConnectPermission.PerformLayout();
			this.tableLayoutPanelConnectPowerWave.ResumeLayout(false);
			this.tableLayoutPanelConnectPowerWave.PerformLayout();
			this.gbIPControlPermission.ResumeLayout(false);
			this.gbIPControlPermission.PerformLayout();
			this.tableLayoutPanelControlPowerWave.ResumeLayout(false);
			this.tableLayoutPanelControlPowerWave.PerformLayout();
			this.tabPageComm.ResumeLayout(false);
			this.tabPageComm.PerformLayout();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.tableLayoutPanel2.ResumeLayout(false);
			this.tableLayoutPanel2.PerformLayout();
			this.grpbox_ArlinkXT.ResumeLayout(false);
			this.grpbox_ArlinkXT.PerformLayout();
			this.grpbox_XT_directSend.ResumeLayout(false);
			this.grpbox_XT_directSend.PerformLayout();
			this.tabPageFirewall.ResumeLayout(false);
			this.tableLayoutFirewall.ResumeLayout(false);
			this.tableLayoutFirewall.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.hlpFilterAllTraffic)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.hlpFilterUDPTraffic)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.hlpFilterTCPTraffic)).EndInit();
			this.tabDiagnostics.ResumeLayout(false);
			this.tableLayoutPanelDiagnostics.ResumeLayout(false);
			this.tableLayoutPanelDiagnostics.PerformLayout();
			this.tabArclinkXTTrace.ResumeLayout(false);
			this.tabArclinkXTTrace.PerformLayout();
			this.tableLayoutPanel_ArcLinkXTTrace.ResumeLayout(false);
			this.tableLayoutPanel_ArcLinkXTTrace.PerformLayout();
			this.tableLayoutPanel_Buttons.ResumeLayout(false);
			this.tableLayoutPanel_Buttons.PerformLayout();
			this.groupBox21.ResumeLayout(false);
			this.groupBox21.PerformLayout();
			this.groupBoxDisplayFilterOptions.ResumeLayout(false);
			this.groupBoxDisplayFilterOptions.PerformLayout();
			this.tableLayoutPanel3.ResumeLayout(false);
			this.tableLayoutPanel3.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
