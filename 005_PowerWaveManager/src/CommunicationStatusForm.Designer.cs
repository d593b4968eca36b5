namespace PowerWaveManager
{
    partial class CommunicationStatusForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ImageList imageList1;
        private CustomControls.ChartControl chartArcLink;
        private CustomControls.ChartControl chartArcLinkXT;
        private CustomControls.ChartControl chartEthernet;
        private CustomControls.ChartControl chartDeviceNet;
        private System.Windows.Forms.GroupBox gbEthernet;
        private System.Windows.Forms.GroupBox gbDeviceNet;
        private System.Windows.Forms.GroupBox gbArcLink;
        private System.Windows.Forms.Label lbEthLinkSpdValue;
        private System.Windows.Forms.Label lbEthLinkSpd;
        private System.Windows.Forms.Label lbEthConnectionTCPValue;
        private System.Windows.Forms.Label lbEthConnectionTCP;
        private System.Windows.Forms.Label lbEthDuplexModeValue;
        private System.Windows.Forms.Label lbEthDuplexMode;
        private System.Windows.Forms.Label lbDevScansPerSecondValue;
        private System.Windows.Forms.Label lbDevScansPerSecond;
        private System.Windows.Forms.Label lbDevLinkSpdValue;
        private System.Windows.Forms.Label lbDevLinkSpd;
        private System.Windows.Forms.Label lbArcNumberOfObjectsValue;
        private System.Windows.Forms.Label lbArcNumberOfObjects;
        private System.Windows.Forms.Label lbEthTxPkts;
        private System.Windows.Forms.Label lbEthUDPPkts;
        private System.Windows.Forms.Label lbEthRxErrors;
        private System.Windows.Forms.Label lbEthTxErrors;
        private System.Windows.Forms.Label lbEthRxPkts;
        private System.Windows.Forms.Label lbDevCANErrors;
        private System.Windows.Forms.Label lbDevBusErrors;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.Panel panel13;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Label lbDevLostMsgs;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Label lbDevTxMsgs;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Label lbDevRxMsgs;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.GroupBox gbArcLinkXT;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lbArcXTRxPkts;
        private System.Windows.Forms.Label lbArcXTRetryCount;
        private System.Windows.Forms.Label lbArcXTTxPkts;
        private System.Windows.Forms.Label lbArcLostMessages;
        private System.Windows.Forms.Panel panel14;
        private System.Windows.Forms.Label lbArcTxMessages;
        private System.Windows.Forms.Panel panel15;
        private System.Windows.Forms.Label lbArcRxMessages;
        private System.Windows.Forms.Panel panel16;
        private System.Windows.Forms.Panel panel17;
        private System.Windows.Forms.Panel panel18;
        private System.Windows.Forms.Label lbArcBusErrors;
        private System.Windows.Forms.Label lbArcErrors;
        private System.Windows.Forms.Label lbEthConnectionUDP;
        private System.Windows.Forms.Label lbEthConnectionUDPValue;
        private CustomControls.ChartControl chartCloud;
        private System.Windows.Forms.GroupBox gbCloud;
        private System.Windows.Forms.Panel pnCloSocketErrors;
        private System.Windows.Forms.Panel pnCloMsgErrors;
        private System.Windows.Forms.Panel pnCloTxPkts;
        private System.Windows.Forms.Label lbCloMsgErrors;
        private System.Windows.Forms.Label lbCloSocketErrors;
        private System.Windows.Forms.Label lbCloTxPkts;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelTop;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelArc;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelEth;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelArcXT;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelDev;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelCloud;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelBottom;
        private System.Windows.Forms.CheckBox showArcLinkCheckBox;
        private System.Windows.Forms.CheckBox showArcLinkXTCheckBox;
        private System.Windows.Forms.CheckBox showDeviceNetCheckBox;
        private System.Windows.Forms.CheckBox showEthernetCheckBox;
        private System.Windows.Forms.CheckBox showCloudCheckBox;
        private System.Windows.Forms.Button buttonPauseResume;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMain;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelShowCharts;
        private System.Windows.Forms.Panel pnCloReplyErrors;
        private System.Windows.Forms.Label lbCloReplyErrors;
        private System.Windows.Forms.ToolTip toolTip1;
        private CustomControls.ChartControl chartWifi;
        private System.Windows.Forms.GroupBox gbWifi;
        private System.Windows.Forms.CheckBox showWifiCheckBox;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelWifi;
        private System.Windows.Forms.Label lbWifiConnectionUDPValue;
        private System.Windows.Forms.Label lbWifiConnectionTCPValue;
        private System.Windows.Forms.Label lbWifiNumberDisconnect;
        private System.Windows.Forms.Panel pnWifiValidPackets;
        private System.Windows.Forms.Label lbWifiConnectionUDP;
        private System.Windows.Forms.Label lbWifiConnectionTCP;
        private System.Windows.Forms.Label lbWifiValidPackets;
        private System.Windows.Forms.Label lbWifiNumberDisconnectValue;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CommunicationStatusForm));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelTop = new System.Windows.Forms.TableLayoutPanel();
            this.chartArcLink = new PowerWaveManager.CustomControls.ChartControl();
            this.chartArcLinkXT = new PowerWaveManager.CustomControls.ChartControl();
            this.chartDeviceNet = new PowerWaveManager.CustomControls.ChartControl();
            this.chartEthernet = new PowerWaveManager.CustomControls.ChartControl();
            this.chartCloud = new PowerWaveManager.CustomControls.ChartControl();
            this.gbArcLink = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelArc = new System.Windows.Forms.TableLayoutPanel();
            this.lbArcBusErrors = new System.Windows.Forms.Label();
            this.panel17 = new System.Windows.Forms.Panel();
            this.lbArcLostMessages = new System.Windows.Forms.Label();
            this.panel18 = new System.Windows.Forms.Panel();
            this.lbArcErrors = new System.Windows.Forms.Label();
            this.lbArcNumberOfObjects = new System.Windows.Forms.Label();
            this.panel14 = new System.Windows.Forms.Panel();
            this.lbArcNumberOfObjectsValue = new System.Windows.Forms.Label();
            this.lbArcRxMessages = new System.Windows.Forms.Label();
            this.lbArcTxMessages = new System.Windows.Forms.Label();
            this.panel16 = new System.Windows.Forms.Panel();
            this.panel15 = new System.Windows.Forms.Panel();
            this.gbArcLinkXT = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelArcXT = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lbArcXTRxPkts = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lbArcXTTxPkts = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lbArcXTRetryCount = new System.Windows.Forms.Label();
            this.gbDeviceNet = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelDev = new System.Windows.Forms.TableLayoutPanel();
            this.lbDevLostMsgs = new System.Windows.Forms.Label();
            this.panel7 = new System.Windows.Forms.Panel();
            this.lbDevRxMsgs = new System.Windows.Forms.Label();
            this.lbDevTxMsgs = new System.Windows.Forms.Label();
            this.panel9 = new System.Windows.Forms.Panel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.lbDevScansPerSecondValue = new System.Windows.Forms.Label();
            this.lbDevLinkSpd = new System.Windows.Forms.Label();
            this.lbDevScansPerSecond = new System.Windows.Forms.Label();
            this.lbDevBusErrors = new System.Windows.Forms.Label();
            this.lbDevCANErrors = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.lbDevLinkSpdValue = new System.Windows.Forms.Label();
            this.gbEthernet = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelEth = new System.Windows.Forms.TableLayoutPanel();
            this.lbEthConnectionUDPValue = new System.Windows.Forms.Label();
            this.lbEthLinkSpdValue = new System.Windows.Forms.Label();
            this.lbEthDuplexModeValue = new System.Windows.Forms.Label();
            this.lbEthConnectionTCPValue = new System.Windows.Forms.Label();
            this.panel11 = new System.Windows.Forms.Panel();
            this.lbEthUDPPkts = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lbEthRxPkts = new System.Windows.Forms.Label();
            this.panel10 = new System.Windows.Forms.Panel();
            this.lbEthTxPkts = new System.Windows.Forms.Label();
            this.lbEthDuplexMode = new System.Windows.Forms.Label();
            this.lbEthTxErrors = new System.Windows.Forms.Label();
            this.panel12 = new System.Windows.Forms.Panel();
            this.lbEthConnectionUDP = new System.Windows.Forms.Label();
            this.lbEthConnectionTCP = new System.Windows.Forms.Label();
            this.lbEthRxErrors = new System.Windows.Forms.Label();
            this.lbEthLinkSpd = new System.Windows.Forms.Label();
            this.panel13 = new System.Windows.Forms.Panel();
            this.gbCloud = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelCloud = new System.Windows.Forms.TableLayoutPanel();
            this.pnCloTxPkts = new System.Windows.Forms.Panel();
            this.lbCloTxPkts = new System.Windows.Forms.Label();
            this.pnCloSocketErrors = new System.Windows.Forms.Panel();
            this.lbCloSocketErrors = new System.Windows.Forms.Label();
            this.pnCloMsgErrors = new System.Windows.Forms.Panel();
            this.lbCloMsgErrors = new System.Windows.Forms.Label();
            this.pnCloReplyErrors = new System.Windows.Forms.Panel();
            this.lbCloReplyErrors = new System.Windows.Forms.Label();
            this.chartWifi = new PowerWaveManager.CustomControls.ChartControl();
            this.gbWifi = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelWifi = new System.Windows.Forms.TableLayoutPanel();
            this.lbWifiConnectionUDPValue = new System.Windows.Forms.Label();
            this.lbWifiConnectionTCPValue = new System.Windows.Forms.Label();
            this.lbWifiNumberDisconnect = new System.Windows.Forms.Label();
            this.lbWifiConnectionUDP = new System.Windows.Forms.Label();
            this.lbWifiConnectionTCP = new System.Windows.Forms.Label();
            this.lbWifiNumberDisconnectValue = new System.Windows.Forms.Label();
            this.lbWifiValidPackets = new System.Windows.Forms.Label();
            this.pnWifiValidPackets = new System.Windows.Forms.Panel();
            this.tableLayoutPanelBottom = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanelShowCharts = new System.Windows.Forms.FlowLayoutPanel();
            this.showArcLinkCheckBox = new System.Windows.Forms.CheckBox();
            this.showArcLinkXTCheckBox = new System.Windows.Forms.CheckBox();
            this.showDeviceNetCheckBox = new System.Windows.Forms.CheckBox();
            this.showEthernetCheckBox = new System.Windows.Forms.CheckBox();
            this.showCloudCheckBox = new System.Windows.Forms.CheckBox();
            this.showWifiCheckBox = new System.Windows.Forms.CheckBox();
            this.buttonPauseResume = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tableLayoutPanelMain.SuspendLayout();
            this.tableLayoutPanelTop.SuspendLayout();
            this.gbArcLink.SuspendLayout();
            this.tableLayoutPanelArc.SuspendLayout();
            this.gbArcLinkXT.SuspendLayout();
            this.tableLayoutPanelArcXT.SuspendLayout();
            this.gbDeviceNet.SuspendLayout();
            this.tableLayoutPanelDev.SuspendLayout();
            this.gbEthernet.SuspendLayout();
            this.tableLayoutPanelEth.SuspendLayout();
            this.gbCloud.SuspendLayout();
            this.tableLayoutPanelCloud.SuspendLayout();
            this.gbWifi.SuspendLayout();
            this.tableLayoutPanelWifi.SuspendLayout();
            this.tableLayoutPanelBottom.SuspendLayout();
            this.flowLayoutPanelShowCharts.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "stopped");
            this.imageList1.Images.SetKeyName(1, "resume");
            this.imageList1.Images.SetKeyName(2, "pause");
            // 
            // tableLayoutPanelMain
            // 
            this.tableLayoutPanelMain.AutoSize = true;
            this.tableLayoutPanelMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelMain.ColumnCount = 1;
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.Controls.Add(this.tableLayoutPanelTop, 0, 0);
            this.tableLayoutPanelMain.Controls.Add(this.tableLayoutPanelBottom, 0, 1);
            this.tableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelMain.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            this.tableLayoutPanelMain.RowCount = 2;
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMain.Size = new System.Drawing.Size(850, 500);
            this.tableLayoutPanelMain.TabIndex = 31;
            // 
            // tableLayoutPanelTop
            // 
            this.tableLayoutPanelTop.AutoSize = true;
            this.tableLayoutPanelTop.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelTop.ColumnCount = 2;
            this.tableLayoutPanelTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelTop.Controls.Add(this.chartArcLink, 0, 0);
            this.tableLayoutPanelTop.Controls.Add(this.chartArcLinkXT, 0, 1);
            this.tableLayoutPanelTop.Controls.Add(this.chartDeviceNet, 0, 2);
            this.tableLayoutPanelTop.Controls.Add(this.chartEthernet, 0, 3);
            this.tableLayoutPanelTop.Controls.Add(this.chartCloud, 0, 4);
            this.tableLayoutPanelTop.Controls.Add(this.gbArcLink, 1, 0);
            this.tableLayoutPanelTop.Controls.Add(this.gbArcLinkXT, 1, 1);
            this.tableLayoutPanelTop.Controls.Add(this.gbDeviceNet, 1, 2);
            this.tableLayoutPanelTop.Controls.Add(this.gbEthernet, 1, 3);
            this.tableLayoutPanelTop.Controls.Add(this.gbCloud, 1, 4);
            this.tableLayoutPanelTop.Controls.Add(this.chartWifi, 0, 5);
            this.tableLayoutPanelTop.Controls.Add(this.gbWifi, 1, 5);
            this.tableLayoutPanelTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelTop.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelTop.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelTop.Name = "tableLayoutPanelTop";
            this.tableLayoutPanelTop.RowCount = 6;
            this.tableLayoutPanelTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanelTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanelTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanelTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanelTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanelTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanelTop.Size = new System.Drawing.Size(850, 448);
            this.tableLayoutPanelTop.TabIndex = 0;
            // 
            // chartArcLink
            // 
            this.chartArcLink.AntiAliasing = false;
            this.chartArcLink.AutoScroll = true;
            this.chartArcLink.AutoSize = true;
            this.chartArcLink.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.chartArcLink.BackgroundColorBottom = System.Drawing.Color.Black;
            this.chartArcLink.BackgroundColorTop = System.Drawing.Color.Black;
            this.chartArcLink.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.chartArcLink.BottomLabelFormat = "0.## s";
            this.chartArcLink.BottomMax = 100D;
            this.chartArcLink.BottomMin = 0D;
            this.chartArcLink.BottomTicksDesired = 10D;
            this.chartArcLink.BottomTitle = "";
            this.chartArcLink.DividerOverlayOverride = false;
            this.chartArcLink.DividerWidthOverride = -1;
            this.chartArcLink.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartArcLink.LabelColor = System.Drawing.Color.White;
            this.chartArcLink.LabelFont = new System.Drawing.Font("Tahoma", 7F);
            this.chartArcLink.LeftLabelFormat = "0.##";
            this.chartArcLink.LeftLabelWidth = 32;
            this.chartArcLink.LeftMax = 100D;
            this.chartArcLink.LeftMin = 0D;
            this.chartArcLink.LeftTicksDesired = 8D;
            this.chartArcLink.LeftTitle = "ArcLink";
            this.chartArcLink.Location = new System.Drawing.Point(1, 1);
            this.chartArcLink.Margin = new System.Windows.Forms.Padding(1);
            this.chartArcLink.MinimumSize = new System.Drawing.Size(100, 20);
            this.chartArcLink.Name = "chartArcLink";
            this.chartArcLink.ShowChartBorder = false;
            this.chartArcLink.ShowHorizontalGridLines = true;
            this.chartArcLink.ShowVerticalGridLines = true;
            this.chartArcLink.Size = new System.Drawing.Size(658, 72);
            this.chartArcLink.TabIndex = 3;
            this.chartArcLink.TabStop = false;
            this.chartArcLink.TitleColor = System.Drawing.Color.White;
            this.chartArcLink.TitleFont = new System.Drawing.Font("Tahoma", 7F);
            this.chartArcLink.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chart_MouseDown);
            this.chartArcLink.MouseMove += new System.Windows.Forms.MouseEventHandler(this.chart_MouseMove);
            this.chartArcLink.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chart_MouseUp);
            // 
            // chartArcLinkXT
            // 
            this.chartArcLinkXT.AntiAliasing = false;
            this.chartArcLinkXT.AutoScroll = true;
            this.chartArcLinkXT.AutoSize = true;
            this.chartArcLinkXT.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.chartArcLinkXT.BackgroundColorBottom = System.Drawing.Color.Black;
            this.chartArcLinkXT.BackgroundColorTop = System.Drawing.Color.Black;
            this.chartArcLinkXT.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.chartArcLinkXT.BottomLabelFormat = "0.## s";
            this.chartArcLinkXT.BottomMax = 100D;
            this.chartArcLinkXT.BottomMin = 0D;
            this.chartArcLinkXT.BottomTicksDesired = 10D;
            this.chartArcLinkXT.BottomTitle = "";
            this.chartArcLinkXT.DividerOverlayOverride = false;
            this.chartArcLinkXT.DividerWidthOverride = -1;
            this.chartArcLinkXT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartArcLinkXT.LabelColor = System.Drawing.Color.White;
            this.chartArcLinkXT.LabelFont = new System.Drawing.Font("Tahoma", 7F);
            this.chartArcLinkXT.LeftLabelFormat = "0.##";
            this.chartArcLinkXT.LeftLabelWidth = 32;
            this.chartArcLinkXT.LeftMax = 100D;
            this.chartArcLinkXT.LeftMin = 0D;
            this.chartArcLinkXT.LeftTicksDesired = 8D;
            this.chartArcLinkXT.LeftTitle = "ArcLink XT";
            this.chartArcLinkXT.Location = new System.Drawing.Point(1, 75);
            this.chartArcLinkXT.Margin = new System.Windows.Forms.Padding(1);
            this.chartArcLinkXT.MinimumSize = new System.Drawing.Size(100, 20);
            this.chartArcLinkXT.Name = "chartArcLinkXT";
            this.chartArcLinkXT.ShowChartBorder = false;
            this.chartArcLinkXT.ShowHorizontalGridLines = true;
            this.chartArcLinkXT.ShowVerticalGridLines = true;
            this.chartArcLinkXT.Size = new System.Drawing.Size(658, 72);
            this.chartArcLinkXT.TabIndex = 12;
            this.chartArcLinkXT.TabStop = false;
            this.chartArcLinkXT.TitleColor = System.Drawing.Color.White;
            this.chartArcLinkXT.TitleFont = new System.Drawing.Font("Tahoma", 7F);
            this.chartArcLinkXT.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chart_MouseDown);
            this.chartArcLinkXT.MouseMove += new System.Windows.Forms.MouseEventHandler(this.chart_MouseMove);
            this.chartArcLinkXT.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chart_MouseUp);
            // 
            // chartDeviceNet
            // 
            this.chartDeviceNet.AntiAliasing = false;
            this.chartDeviceNet.AutoScroll = true;
            this.chartDeviceNet.AutoSize = true;
            this.chartDeviceNet.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.chartDeviceNet.BackgroundColorBottom = System.Drawing.Color.Black;
            this.chartDeviceNet.BackgroundColorTop = System.Drawing.Color.Black;
            this.chartDeviceNet.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.chartDeviceNet.BottomLabelFormat = "0.## s";
            this.chartDeviceNet.BottomMax = 100D;
            this.chartDeviceNet.BottomMin = 0D;
            this.chartDeviceNet.BottomTicksDesired = 10D;
            this.chartDeviceNet.BottomTitle = "";
            this.chartDeviceNet.DividerOverlayOverride = false;
            this.chartDeviceNet.DividerWidthOverride = -1;
            this.chartDeviceNet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartDeviceNet.LabelColor = System.Drawing.Color.White;
            this.chartDeviceNet.LabelFont = new System.Drawing.Font("Tahoma", 7F);
            this.chartDeviceNet.LeftLabelFormat = "0.##";
            this.chartDeviceNet.LeftLabelWidth = 32;
            this.chartDeviceNet.LeftMax = 100D;
            this.chartDeviceNet.LeftMin = 0D;
            this.chartDeviceNet.LeftTicksDesired = 8D;
            this.chartDeviceNet.LeftTitle = "DeviceNet";
            this.chartDeviceNet.Location = new System.Drawing.Point(1, 149);
            this.chartDeviceNet.Margin = new System.Windows.Forms.Padding(1);
            this.chartDeviceNet.MinimumSize = new System.Drawing.Size(100, 20);
            this.chartDeviceNet.Name = "chartDeviceNet";
            this.chartDeviceNet.ShowChartBorder = false;
            this.chartDeviceNet.ShowHorizontalGridLines = true;
            this.chartDeviceNet.ShowVerticalGridLines = true;
            this.chartDeviceNet.Size = new System.Drawing.Size(658, 72);
            this.chartDeviceNet.TabIndex = 10;
            this.chartDeviceNet.TabStop = false;
            this.chartDeviceNet.TitleColor = System.Drawing.Color.White;
            this.chartDeviceNet.TitleFont = new System.Drawing.Font("Tahoma", 7F);
            this.chartDeviceNet.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chart_MouseDown);
            this.chartDeviceNet.MouseMove += new System.Windows.Forms.MouseEventHandler(this.chart_MouseMove);
            this.chartDeviceNet.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chart_MouseUp);
            // 
            // chartEthernet
            // 
            this.chartEthernet.AntiAliasing = false;
            this.chartEthernet.AutoScroll = true;
            this.chartEthernet.AutoSize = true;
            this.chartEthernet.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.chartEthernet.BackgroundColorBottom = System.Drawing.Color.Black;
            this.chartEthernet.BackgroundColorTop = System.Drawing.Color.Black;
            this.chartEthernet.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.chartEthernet.BottomLabelFormat = "0.## s";
            this.chartEthernet.BottomMax = 100D;
            this.chartEthernet.BottomMin = 0D;
            this.chartEthernet.BottomTicksDesired = 10D;
            this.chartEthernet.BottomTitle = "";
            this.chartEthernet.DividerOverlayOverride = false;
            this.chartEthernet.DividerWidthOverride = -1;
            this.chartEthernet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartEthernet.LabelColor = System.Drawing.Color.White;
            this.chartEthernet.LabelFont = new System.Drawing.Font("Tahoma", 7F);
            this.chartEthernet.LeftLabelFormat = "0.##";
            this.chartEthernet.LeftLabelWidth = 32;
            this.chartEthernet.LeftMax = 100D;
            this.chartEthernet.LeftMin = 0D;
            this.chartEthernet.LeftTicksDesired = 8D;
            this.chartEthernet.LeftTitle = "Ethernet";
            this.chartEthernet.Location = new System.Drawing.Point(1, 223);
            this.chartEthernet.Margin = new System.Windows.Forms.Padding(1);
            this.chartEthernet.MinimumSize = new System.Drawing.Size(100, 20);
            this.chartEthernet.Name = "chartEthernet";
            this.chartEthernet.ShowChartBorder = false;
            this.chartEthernet.ShowHorizontalGridLines = true;
            this.chartEthernet.ShowVerticalGridLines = true;
            this.chartEthernet.Size = new System.Drawing.Size(658, 72);
            this.chartEthernet.TabIndex = 11;
            this.chartEthernet.TabStop = false;
            this.chartEthernet.TitleColor = System.Drawing.Color.White;
            this.chartEthernet.TitleFont = new System.Drawing.Font("Tahoma", 7F);
            this.chartEthernet.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chart_MouseDown);
            this.chartEthernet.MouseMove += new System.Windows.Forms.MouseEventHandler(this.chart_MouseMove);
            this.chartEthernet.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chart_MouseUp);
            // 
            // chartCloud
            // 
            this.chartCloud.AntiAliasing = false;
            this.chartCloud.AutoScroll = true;
            this.chartCloud.AutoSize = true;
            this.chartCloud.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.chartCloud.BackgroundColorBottom = System.Drawing.Color.Black;
            this.chartCloud.BackgroundColorTop = System.Drawing.Color.Black;
            this.chartCloud.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.chartCloud.BottomLabelFormat = "0.## s";
            this.chartCloud.BottomMax = 100D;
            this.chartCloud.BottomMin = 0D;
            this.chartCloud.BottomTicksDesired = 10D;
            this.chartCloud.BottomTitle = "";
            this.chartCloud.DividerOverlayOverride = false;
            this.chartCloud.DividerWidthOverride = -1;
            this.chartCloud.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartCloud.LabelColor = System.Drawing.Color.White;
            this.chartCloud.LabelFont = new System.Drawing.Font("Tahoma", 7F);
            this.chartCloud.LeftLabelFormat = "0.##";
            this.chartCloud.LeftLabelWidth = 32;
            this.chartCloud.LeftMax = 100D;
            this.chartCloud.LeftMin = 0D;
            this.chartCloud.LeftTicksDesired = 8D;
            this.chartCloud.LeftTitle = "Cloud";
            this.chartCloud.Location = new System.Drawing.Point(1, 297);
            this.chartCloud.Margin = new System.Windows.Forms.Padding(1);
            this.chartCloud.MinimumSize = new System.Drawing.Size(100, 20);
            this.chartCloud.Name = "chartCloud";
            this.chartCloud.ShowChartBorder = false;
            this.chartCloud.ShowHorizontalGridLines = true;
            this.chartCloud.ShowVerticalGridLines = true;
            this.chartCloud.Size = new System.Drawing.Size(658, 72);
            this.chartCloud.TabIndex = 0;
            this.chartCloud.TabStop = false;
            this.chartCloud.TitleColor = System.Drawing.Color.White;
            this.chartCloud.TitleFont = new System.Drawing.Font("Tahoma", 7F);
            this.chartCloud.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chart_MouseDown);
            this.chartCloud.MouseMove += new System.Windows.Forms.MouseEventHandler(this.chart_MouseMove);
            this.chartCloud.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chart_MouseUp);
            // 
            // gbArcLink
            // 
            this.gbArcLink.AutoSize = true;
            this.gbArcLink.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbArcLink.Controls.Add(this.tableLayoutPanelArc);
            this.gbArcLink.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbArcLink.Location = new System.Drawing.Point(661, 1);
            this.gbArcLink.Margin = new System.Windows.Forms.Padding(1, 1, 3, 1);
            this.gbArcLink.Name = "gbArcLink";
            this.gbArcLink.Padding = new System.Windows.Forms.Padding(2, 0, 2, 2);
            this.gbArcLink.Size = new System.Drawing.Size(186, 72);
            this.gbArcLink.TabIndex = 8;
            this.gbArcLink.TabStop = false;
            this.gbArcLink.Text = "ArcLink";
            // 
            // tableLayoutPanelArc
            // 
            this.tableLayoutPanelArc.AutoSize = true;
            this.tableLayoutPanelArc.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelArc.ColumnCount = 4;
            this.tableLayoutPanelArc.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelArc.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelArc.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelArc.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelArc.Controls.Add(this.lbArcBusErrors, 3, 2);
            this.tableLayoutPanelArc.Controls.Add(this.panel17, 2, 2);
            this.tableLayoutPanelArc.Controls.Add(this.lbArcLostMessages, 1, 3);
            this.tableLayoutPanelArc.Controls.Add(this.panel18, 2, 1);
            this.tableLayoutPanelArc.Controls.Add(this.lbArcErrors, 3, 1);
            this.tableLayoutPanelArc.Controls.Add(this.lbArcNumberOfObjects, 0, 0);
            this.tableLayoutPanelArc.Controls.Add(this.panel14, 0, 3);
            this.tableLayoutPanelArc.Controls.Add(this.lbArcNumberOfObjectsValue, 2, 0);
            this.tableLayoutPanelArc.Controls.Add(this.lbArcRxMessages, 1, 2);
            this.tableLayoutPanelArc.Controls.Add(this.lbArcTxMessages, 1, 1);
            this.tableLayoutPanelArc.Controls.Add(this.panel16, 0, 1);
            this.tableLayoutPanelArc.Controls.Add(this.panel15, 0, 2);
            this.tableLayoutPanelArc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelArc.Location = new System.Drawing.Point(2, 13);
            this.tableLayoutPanelArc.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelArc.Name = "tableLayoutPanelArc";
            this.tableLayoutPanelArc.RowCount = 5;
            this.tableLayoutPanelArc.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelArc.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelArc.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelArc.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelArc.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelArc.Size = new System.Drawing.Size(182, 57);
            this.tableLayoutPanelArc.TabIndex = 37;
            // 
            // lbArcBusErrors
            // 
            this.lbArcBusErrors.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbArcBusErrors.AutoEllipsis = true;
            this.lbArcBusErrors.AutoSize = true;
            this.lbArcBusErrors.BackColor = System.Drawing.SystemColors.Control;
            this.lbArcBusErrors.ForeColor = System.Drawing.Color.Black;
            this.lbArcBusErrors.Location = new System.Drawing.Point(103, 29);
            this.lbArcBusErrors.Margin = new System.Windows.Forms.Padding(1, 1, 1, 0);
            this.lbArcBusErrors.Name = "lbArcBusErrors";
            this.lbArcBusErrors.Size = new System.Drawing.Size(55, 13);
            this.lbArcBusErrors.TabIndex = 30;
            this.lbArcBusErrors.Text = "Bus Errors";
            this.lbArcBusErrors.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel17
            // 
            this.panel17.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panel17.BackColor = System.Drawing.Color.Yellow;
            this.panel17.Location = new System.Drawing.Point(92, 30);
            this.panel17.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.panel17.Name = "panel17";
            this.panel17.Size = new System.Drawing.Size(10, 10);
            this.panel17.TabIndex = 29;
            // 
            // lbArcLostMessages
            // 
            this.lbArcLostMessages.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbArcLostMessages.AutoEllipsis = true;
            this.lbArcLostMessages.AutoSize = true;
            this.lbArcLostMessages.BackColor = System.Drawing.SystemColors.Control;
            this.lbArcLostMessages.ForeColor = System.Drawing.Color.Black;
            this.lbArcLostMessages.Location = new System.Drawing.Point(12, 43);
            this.lbArcLostMessages.Margin = new System.Windows.Forms.Padding(1);
            this.lbArcLostMessages.Name = "lbArcLostMessages";
            this.lbArcLostMessages.Size = new System.Drawing.Size(78, 13);
            this.lbArcLostMessages.TabIndex = 36;
            this.lbArcLostMessages.Text = "Lost Messages";
            this.lbArcLostMessages.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel18
            // 
            this.panel18.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panel18.BackColor = System.Drawing.Color.Aqua;
            this.panel18.Location = new System.Drawing.Point(92, 16);
            this.panel18.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.panel18.Name = "panel18";
            this.panel18.Size = new System.Drawing.Size(10, 10);
            this.panel18.TabIndex = 28;
            // 
            // lbArcErrors
            // 
            this.lbArcErrors.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbArcErrors.AutoEllipsis = true;
            this.lbArcErrors.AutoSize = true;
            this.lbArcErrors.BackColor = System.Drawing.SystemColors.Control;
            this.lbArcErrors.ForeColor = System.Drawing.Color.Black;
            this.lbArcErrors.Location = new System.Drawing.Point(103, 15);
            this.lbArcErrors.Margin = new System.Windows.Forms.Padding(1, 1, 1, 0);
            this.lbArcErrors.Name = "lbArcErrors";
            this.lbArcErrors.Size = new System.Drawing.Size(34, 13);
            this.lbArcErrors.TabIndex = 27;
            this.lbArcErrors.Text = "Errors";
            this.lbArcErrors.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbArcNumberOfObjects
            // 
            this.lbArcNumberOfObjects.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbArcNumberOfObjects.AutoEllipsis = true;
            this.lbArcNumberOfObjects.AutoSize = true;
            this.tableLayoutPanelArc.SetColumnSpan(this.lbArcNumberOfObjects, 2);
            this.lbArcNumberOfObjects.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lbArcNumberOfObjects.Location = new System.Drawing.Point(1, 1);
            this.lbArcNumberOfObjects.Margin = new System.Windows.Forms.Padding(1, 1, 1, 0);
            this.lbArcNumberOfObjects.Name = "lbArcNumberOfObjects";
            this.lbArcNumberOfObjects.Size = new System.Drawing.Size(75, 13);
            this.lbArcNumberOfObjects.TabIndex = 6;
            this.lbArcNumberOfObjects.Text = "Object Count:";
            this.lbArcNumberOfObjects.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel14
            // 
            this.panel14.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panel14.BackColor = System.Drawing.Color.DarkOrchid;
            this.panel14.Location = new System.Drawing.Point(1, 44);
            this.panel14.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.panel14.Name = "panel14";
            this.panel14.Size = new System.Drawing.Size(10, 10);
            this.panel14.TabIndex = 32;
            // 
            // lbArcNumberOfObjectsValue
            // 
            this.lbArcNumberOfObjectsValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbArcNumberOfObjectsValue.AutoEllipsis = true;
            this.lbArcNumberOfObjectsValue.AutoSize = true;
            this.tableLayoutPanelArc.SetColumnSpan(this.lbArcNumberOfObjectsValue, 2);
            this.lbArcNumberOfObjectsValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbArcNumberOfObjectsValue.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lbArcNumberOfObjectsValue.Location = new System.Drawing.Point(92, 1);
            this.lbArcNumberOfObjectsValue.Margin = new System.Windows.Forms.Padding(1, 1, 1, 0);
            this.lbArcNumberOfObjectsValue.Name = "lbArcNumberOfObjectsValue";
            this.lbArcNumberOfObjectsValue.Size = new System.Drawing.Size(27, 13);
            this.lbArcNumberOfObjectsValue.TabIndex = 7;
            this.lbArcNumberOfObjectsValue.Text = "n/a";
            // 
            // lbArcRxMessages
            // 
            this.lbArcRxMessages.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbArcRxMessages.AutoEllipsis = true;
            this.lbArcRxMessages.AutoSize = true;
            this.lbArcRxMessages.BackColor = System.Drawing.SystemColors.Control;
            this.lbArcRxMessages.ForeColor = System.Drawing.Color.Black;
            this.lbArcRxMessages.Location = new System.Drawing.Point(12, 29);
            this.lbArcRxMessages.Margin = new System.Windows.Forms.Padding(1, 1, 1, 0);
            this.lbArcRxMessages.Name = "lbArcRxMessages";
            this.lbArcRxMessages.Size = new System.Drawing.Size(71, 13);
            this.lbArcRxMessages.TabIndex = 34;
            this.lbArcRxMessages.Text = "Rx Messages";
            this.lbArcRxMessages.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbArcTxMessages
            // 
            this.lbArcTxMessages.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbArcTxMessages.AutoEllipsis = true;
            this.lbArcTxMessages.AutoSize = true;
            this.lbArcTxMessages.BackColor = System.Drawing.SystemColors.Control;
            this.lbArcTxMessages.ForeColor = System.Drawing.Color.Black;
            this.lbArcTxMessages.Location = new System.Drawing.Point(12, 15);
            this.lbArcTxMessages.Margin = new System.Windows.Forms.Padding(1, 1, 1, 0);
            this.lbArcTxMessages.Name = "lbArcTxMessages";
            this.lbArcTxMessages.Size = new System.Drawing.Size(70, 13);
            this.lbArcTxMessages.TabIndex = 35;
            this.lbArcTxMessages.Text = "Tx Messages";
            this.lbArcTxMessages.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel16
            // 
            this.panel16.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panel16.BackColor = System.Drawing.Color.Green;
            this.panel16.Location = new System.Drawing.Point(1, 16);
            this.panel16.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.panel16.Name = "panel16";
            this.panel16.Size = new System.Drawing.Size(10, 10);
            this.panel16.TabIndex = 31;
            // 
            // panel15
            // 
            this.panel15.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panel15.BackColor = System.Drawing.Color.Red;
            this.panel15.Location = new System.Drawing.Point(1, 30);
            this.panel15.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.panel15.Name = "panel15";
            this.panel15.Size = new System.Drawing.Size(10, 10);
            this.panel15.TabIndex = 33;
            // 
            // gbArcLinkXT
            // 
            this.gbArcLinkXT.AutoSize = true;
            this.gbArcLinkXT.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbArcLinkXT.Controls.Add(this.tableLayoutPanelArcXT);
            this.gbArcLinkXT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbArcLinkXT.Location = new System.Drawing.Point(661, 75);
            this.gbArcLinkXT.Margin = new System.Windows.Forms.Padding(1, 1, 3, 1);
            this.gbArcLinkXT.Name = "gbArcLinkXT";
            this.gbArcLinkXT.Padding = new System.Windows.Forms.Padding(2, 0, 2, 2);
            this.gbArcLinkXT.Size = new System.Drawing.Size(186, 72);
            this.gbArcLinkXT.TabIndex = 27;
            this.gbArcLinkXT.TabStop = false;
            this.gbArcLinkXT.Text = "ArcLink XT";
            // 
            // tableLayoutPanelArcXT
            // 
            this.tableLayoutPanelArcXT.AutoSize = true;
            this.tableLayoutPanelArcXT.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelArcXT.ColumnCount = 2;
            this.tableLayoutPanelArcXT.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelArcXT.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelArcXT.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanelArcXT.Controls.Add(this.lbArcXTRxPkts, 1, 1);
            this.tableLayoutPanelArcXT.Controls.Add(this.panel3, 0, 1);
            this.tableLayoutPanelArcXT.Controls.Add(this.lbArcXTTxPkts, 1, 0);
            this.tableLayoutPanelArcXT.Controls.Add(this.panel4, 0, 2);
            this.tableLayoutPanelArcXT.Controls.Add(this.lbArcXTRetryCount, 1, 2);
            this.tableLayoutPanelArcXT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelArcXT.Location = new System.Drawing.Point(2, 13);
            this.tableLayoutPanelArcXT.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelArcXT.Name = "tableLayoutPanelArcXT";
            this.tableLayoutPanelArcXT.RowCount = 4;
            this.tableLayoutPanelArcXT.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelArcXT.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelArcXT.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelArcXT.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelArcXT.Size = new System.Drawing.Size(182, 57);
            this.tableLayoutPanelArcXT.TabIndex = 33;
            // 
            // panel1
            // 
            this.panel1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panel1.BackColor = System.Drawing.Color.Green;
            this.panel1.Location = new System.Drawing.Point(1, 2);
            this.panel1.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(10, 10);
            this.panel1.TabIndex = 30;
            // 
            // lbArcXTRxPkts
            // 
            this.lbArcXTRxPkts.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbArcXTRxPkts.AutoEllipsis = true;
            this.lbArcXTRxPkts.AutoSize = true;
            this.lbArcXTRxPkts.BackColor = System.Drawing.SystemColors.Control;
            this.lbArcXTRxPkts.ForeColor = System.Drawing.Color.Black;
            this.lbArcXTRxPkts.Location = new System.Drawing.Point(12, 15);
            this.lbArcXTRxPkts.Margin = new System.Windows.Forms.Padding(1, 1, 1, 0);
            this.lbArcXTRxPkts.Name = "lbArcXTRxPkts";
            this.lbArcXTRxPkts.Size = new System.Drawing.Size(62, 13);
            this.lbArcXTRxPkts.TabIndex = 29;
            this.lbArcXTRxPkts.Text = "Rx Packets";
            this.lbArcXTRxPkts.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel3
            // 
            this.panel3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panel3.BackColor = System.Drawing.Color.Red;
            this.panel3.Location = new System.Drawing.Point(1, 16);
            this.panel3.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(10, 10);
            this.panel3.TabIndex = 31;
            // 
            // lbArcXTTxPkts
            // 
            this.lbArcXTTxPkts.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbArcXTTxPkts.AutoEllipsis = true;
            this.lbArcXTTxPkts.AutoSize = true;
            this.lbArcXTTxPkts.BackColor = System.Drawing.SystemColors.Control;
            this.lbArcXTTxPkts.ForeColor = System.Drawing.Color.Black;
            this.lbArcXTTxPkts.Location = new System.Drawing.Point(12, 1);
            this.lbArcXTTxPkts.Margin = new System.Windows.Forms.Padding(1, 1, 1, 0);
            this.lbArcXTTxPkts.Name = "lbArcXTTxPkts";
            this.lbArcXTTxPkts.Size = new System.Drawing.Size(61, 13);
            this.lbArcXTTxPkts.TabIndex = 28;
            this.lbArcXTTxPkts.Text = "Tx Packets";
            this.lbArcXTTxPkts.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel4
            // 
            this.panel4.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panel4.BackColor = System.Drawing.Color.Aqua;
            this.panel4.Location = new System.Drawing.Point(1, 30);
            this.panel4.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(10, 10);
            this.panel4.TabIndex = 32;
            // 
            // lbArcXTRetryCount
            // 
            this.lbArcXTRetryCount.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbArcXTRetryCount.AutoEllipsis = true;
            this.lbArcXTRetryCount.AutoSize = true;
            this.lbArcXTRetryCount.BackColor = System.Drawing.SystemColors.Control;
            this.lbArcXTRetryCount.ForeColor = System.Drawing.Color.Black;
            this.lbArcXTRetryCount.Location = new System.Drawing.Point(12, 29);
            this.lbArcXTRetryCount.Margin = new System.Windows.Forms.Padding(1);
            this.lbArcXTRetryCount.Name = "lbArcXTRetryCount";
            this.lbArcXTRetryCount.Size = new System.Drawing.Size(63, 13);
            this.lbArcXTRetryCount.TabIndex = 27;
            this.lbArcXTRetryCount.Text = "Retry Count";
            this.lbArcXTRetryCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gbDeviceNet
            // 
            this.gbDeviceNet.AutoSize = true;
            this.gbDeviceNet.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbDeviceNet.Controls.Add(this.tableLayoutPanelDev);
            this.gbDeviceNet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbDeviceNet.Location = new System.Drawing.Point(661, 149);
            this.gbDeviceNet.Margin = new System.Windows.Forms.Padding(1, 1, 3, 1);
            this.gbDeviceNet.Name = "gbDeviceNet";
            this.gbDeviceNet.Padding = new System.Windows.Forms.Padding(2, 0, 2, 2);
            this.gbDeviceNet.Size = new System.Drawing.Size(186, 72);
            this.gbDeviceNet.TabIndex = 9;
            this.gbDeviceNet.TabStop = false;
            this.gbDeviceNet.Text = "DeviceNet";
            // 
            // tableLayoutPanelDev
            // 
            this.tableLayoutPanelDev.AutoSize = true;
            this.tableLayoutPanelDev.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelDev.ColumnCount = 5;
            this.tableLayoutPanelDev.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelDev.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelDev.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelDev.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelDev.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelDev.Controls.Add(this.lbDevLostMsgs, 1, 4);
            this.tableLayoutPanelDev.Controls.Add(this.panel7, 0, 2);
            this.tableLayoutPanelDev.Controls.Add(this.lbDevRxMsgs, 1, 3);
            this.tableLayoutPanelDev.Controls.Add(this.lbDevTxMsgs, 1, 2);
            this.tableLayoutPanelDev.Controls.Add(this.panel9, 0, 4);
            this.tableLayoutPanelDev.Controls.Add(this.panel8, 0, 3);
            this.tableLayoutPanelDev.Controls.Add(this.lbDevScansPerSecondValue, 2, 1);
            this.tableLayoutPanelDev.Controls.Add(this.lbDevLinkSpd, 0, 0);
            this.tableLayoutPanelDev.Controls.Add(this.lbDevScansPerSecond, 0, 1);
            this.tableLayoutPanelDev.Controls.Add(this.lbDevBusErrors, 4, 2);
            this.tableLayoutPanelDev.Controls.Add(this.lbDevCANErrors, 4, 3);
            this.tableLayoutPanelDev.Controls.Add(this.panel5, 3, 2);
            this.tableLayoutPanelDev.Controls.Add(this.panel6, 3, 3);
            this.tableLayoutPanelDev.Controls.Add(this.lbDevLinkSpdValue, 2, 0);
            this.tableLayoutPanelDev.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelDev.Location = new System.Drawing.Point(2, 13);
            this.tableLayoutPanelDev.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelDev.Name = "tableLayoutPanelDev";
            this.tableLayoutPanelDev.RowCount = 6;
            this.tableLayoutPanelDev.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelDev.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelDev.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelDev.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelDev.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelDev.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelDev.Size = new System.Drawing.Size(182, 57);
            this.tableLayoutPanelDev.TabIndex = 31;
            // 
            // lbDevLostMsgs
            // 
            this.lbDevLostMsgs.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbDevLostMsgs.AutoEllipsis = true;
            this.lbDevLostMsgs.AutoSize = true;
            this.lbDevLostMsgs.BackColor = System.Drawing.SystemColors.Control;
            this.tableLayoutPanelDev.SetColumnSpan(this.lbDevLostMsgs, 4);
            this.lbDevLostMsgs.ForeColor = System.Drawing.Color.Black;
            this.lbDevLostMsgs.Location = new System.Drawing.Point(12, 57);
            this.lbDevLostMsgs.Margin = new System.Windows.Forms.Padding(1);
            this.lbDevLostMsgs.Name = "lbDevLostMsgs";
            this.lbDevLostMsgs.Size = new System.Drawing.Size(78, 13);
            this.lbDevLostMsgs.TabIndex = 26;
            this.lbDevLostMsgs.Text = "Lost Messages";
            this.lbDevLostMsgs.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel7
            // 
            this.panel7.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panel7.BackColor = System.Drawing.Color.Green;
            this.panel7.Location = new System.Drawing.Point(1, 30);
            this.panel7.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(10, 10);
            this.panel7.TabIndex = 23;
            // 
            // lbDevRxMsgs
            // 
            this.lbDevRxMsgs.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbDevRxMsgs.AutoEllipsis = true;
            this.lbDevRxMsgs.AutoSize = true;
            this.lbDevRxMsgs.BackColor = System.Drawing.SystemColors.Control;
            this.tableLayoutPanelDev.SetColumnSpan(this.lbDevRxMsgs, 2);
            this.lbDevRxMsgs.ForeColor = System.Drawing.Color.Black;
            this.lbDevRxMsgs.Location = new System.Drawing.Point(12, 43);
            this.lbDevRxMsgs.Margin = new System.Windows.Forms.Padding(1, 1, 1, 0);
            this.lbDevRxMsgs.Name = "lbDevRxMsgs";
            this.lbDevRxMsgs.Size = new System.Drawing.Size(71, 13);
            this.lbDevRxMsgs.TabIndex = 24;
            this.lbDevRxMsgs.Text = "Rx Messages";
            this.lbDevRxMsgs.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbDevTxMsgs
            // 
            this.lbDevTxMsgs.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbDevTxMsgs.AutoEllipsis = true;
            this.lbDevTxMsgs.AutoSize = true;
            this.lbDevTxMsgs.BackColor = System.Drawing.SystemColors.Control;
            this.tableLayoutPanelDev.SetColumnSpan(this.lbDevTxMsgs, 2);
            this.lbDevTxMsgs.ForeColor = System.Drawing.Color.Black;
            this.lbDevTxMsgs.Location = new System.Drawing.Point(12, 29);
            this.lbDevTxMsgs.Margin = new System.Windows.Forms.Padding(1, 1, 1, 0);
            this.lbDevTxMsgs.Name = "lbDevTxMsgs";
            this.lbDevTxMsgs.Size = new System.Drawing.Size(70, 13);
            this.lbDevTxMsgs.TabIndex = 25;
            this.lbDevTxMsgs.Text = "Tx Messages";
            this.lbDevTxMsgs.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel9
            // 
            this.panel9.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panel9.BackColor = System.Drawing.Color.DarkOrchid;
            this.panel9.Location = new System.Drawing.Point(1, 58);
            this.panel9.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(10, 10);
            this.panel9.TabIndex = 24;
            // 
            // panel8
            // 
            this.panel8.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panel8.BackColor = System.Drawing.Color.Red;
            this.panel8.Location = new System.Drawing.Point(1, 44);
            this.panel8.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(10, 10);
            this.panel8.TabIndex = 24;
            // 
            // lbDevScansPerSecondValue
            // 
            this.lbDevScansPerSecondValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbDevScansPerSecondValue.AutoEllipsis = true;
            this.lbDevScansPerSecondValue.AutoSize = true;
            this.lbDevScansPerSecondValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbDevScansPerSecondValue.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lbDevScansPerSecondValue.Location = new System.Drawing.Point(81, 15);
            this.lbDevScansPerSecondValue.Margin = new System.Windows.Forms.Padding(1, 1, 1, 0);
            this.lbDevScansPerSecondValue.Name = "lbDevScansPerSecondValue";
            this.lbDevScansPerSecondValue.Size = new System.Drawing.Size(27, 13);
            this.lbDevScansPerSecondValue.TabIndex = 7;
            this.lbDevScansPerSecondValue.Text = "n/a";
            // 
            // lbDevLinkSpd
            // 
            this.lbDevLinkSpd.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbDevLinkSpd.AutoEllipsis = true;
            this.lbDevLinkSpd.AutoSize = true;
            this.tableLayoutPanelDev.SetColumnSpan(this.lbDevLinkSpd, 2);
            this.lbDevLinkSpd.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lbDevLinkSpd.Location = new System.Drawing.Point(1, 1);
            this.lbDevLinkSpd.Margin = new System.Windows.Forms.Padding(1, 1, 1, 0);
            this.lbDevLinkSpd.Name = "lbDevLinkSpd";
            this.lbDevLinkSpd.Size = new System.Drawing.Size(62, 13);
            this.lbDevLinkSpd.TabIndex = 4;
            this.lbDevLinkSpd.Text = "Link Speed:";
            // 
            // lbDevScansPerSecond
            // 
            this.lbDevScansPerSecond.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbDevScansPerSecond.AutoEllipsis = true;
            this.lbDevScansPerSecond.AutoSize = true;
            this.tableLayoutPanelDev.SetColumnSpan(this.lbDevScansPerSecond, 2);
            this.lbDevScansPerSecond.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lbDevScansPerSecond.Location = new System.Drawing.Point(1, 15);
            this.lbDevScansPerSecond.Margin = new System.Windows.Forms.Padding(1, 1, 1, 0);
            this.lbDevScansPerSecond.Name = "lbDevScansPerSecond";
            this.lbDevScansPerSecond.Size = new System.Drawing.Size(78, 13);
            this.lbDevScansPerSecond.TabIndex = 6;
            this.lbDevScansPerSecond.Text = "Scans/Second:";
            // 
            // lbDevBusErrors
            // 
            this.lbDevBusErrors.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbDevBusErrors.AutoEllipsis = true;
            this.lbDevBusErrors.AutoSize = true;
            this.lbDevBusErrors.BackColor = System.Drawing.SystemColors.Control;
            this.lbDevBusErrors.ForeColor = System.Drawing.Color.Black;
            this.lbDevBusErrors.Location = new System.Drawing.Point(121, 29);
            this.lbDevBusErrors.Margin = new System.Windows.Forms.Padding(1, 1, 1, 0);
            this.lbDevBusErrors.Name = "lbDevBusErrors";
            this.lbDevBusErrors.Size = new System.Drawing.Size(55, 13);
            this.lbDevBusErrors.TabIndex = 19;
            this.lbDevBusErrors.Text = "Bus Errors";
            this.lbDevBusErrors.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbDevCANErrors
            // 
            this.lbDevCANErrors.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbDevCANErrors.AutoEllipsis = true;
            this.lbDevCANErrors.AutoSize = true;
            this.lbDevCANErrors.BackColor = System.Drawing.SystemColors.Control;
            this.lbDevCANErrors.ForeColor = System.Drawing.Color.Black;
            this.lbDevCANErrors.Location = new System.Drawing.Point(121, 43);
            this.lbDevCANErrors.Margin = new System.Windows.Forms.Padding(1, 1, 1, 0);
            this.lbDevCANErrors.Name = "lbDevCANErrors";
            this.lbDevCANErrors.Size = new System.Drawing.Size(59, 13);
            this.lbDevCANErrors.TabIndex = 22;
            this.lbDevCANErrors.Text = "CAN Errors";
            this.lbDevCANErrors.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel5
            // 
            this.panel5.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panel5.BackColor = System.Drawing.Color.Aqua;
            this.panel5.Location = new System.Drawing.Point(110, 30);
            this.panel5.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(10, 10);
            this.panel5.TabIndex = 21;
            // 
            // panel6
            // 
            this.panel6.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panel6.BackColor = System.Drawing.Color.Yellow;
            this.panel6.Location = new System.Drawing.Point(110, 44);
            this.panel6.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(10, 10);
            this.panel6.TabIndex = 22;
            // 
            // lbDevLinkSpdValue
            // 
            this.lbDevLinkSpdValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbDevLinkSpdValue.AutoEllipsis = true;
            this.lbDevLinkSpdValue.AutoSize = true;
            this.lbDevLinkSpdValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbDevLinkSpdValue.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lbDevLinkSpdValue.Location = new System.Drawing.Point(81, 1);
            this.lbDevLinkSpdValue.Margin = new System.Windows.Forms.Padding(1, 1, 1, 0);
            this.lbDevLinkSpdValue.Name = "lbDevLinkSpdValue";
            this.lbDevLinkSpdValue.Size = new System.Drawing.Size(27, 13);
            this.lbDevLinkSpdValue.TabIndex = 5;
            this.lbDevLinkSpdValue.Text = "n/a";
            // 
            // gbEthernet
            // 
            this.gbEthernet.AutoSize = true;
            this.gbEthernet.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbEthernet.Controls.Add(this.tableLayoutPanelEth);
            this.gbEthernet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbEthernet.Location = new System.Drawing.Point(661, 223);
            this.gbEthernet.Margin = new System.Windows.Forms.Padding(1, 1, 3, 1);
            this.gbEthernet.Name = "gbEthernet";
            this.gbEthernet.Padding = new System.Windows.Forms.Padding(2, 0, 2, 2);
            this.gbEthernet.Size = new System.Drawing.Size(186, 72);
            this.gbEthernet.TabIndex = 10;
            this.gbEthernet.TabStop = false;
            this.gbEthernet.Text = "Ethernet";
            // 
            // tableLayoutPanelEth
            // 
            this.tableLayoutPanelEth.AutoSize = true;
            this.tableLayoutPanelEth.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelEth.ColumnCount = 6;
            this.tableLayoutPanelEth.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelEth.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelEth.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelEth.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelEth.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelEth.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelEth.Controls.Add(this.lbEthConnectionUDPValue, 5, 1);
            this.tableLayoutPanelEth.Controls.Add(this.lbEthLinkSpdValue, 2, 0);
            this.tableLayoutPanelEth.Controls.Add(this.lbEthDuplexModeValue, 2, 1);
            this.tableLayoutPanelEth.Controls.Add(this.lbEthConnectionTCPValue, 5, 0);
            this.tableLayoutPanelEth.Controls.Add(this.panel11, 0, 4);
            this.tableLayoutPanelEth.Controls.Add(this.lbEthUDPPkts, 1, 4);
            this.tableLayoutPanelEth.Controls.Add(this.panel2, 0, 3);
            this.tableLayoutPanelEth.Controls.Add(this.lbEthRxPkts, 1, 3);
            this.tableLayoutPanelEth.Controls.Add(this.panel10, 0, 2);
            this.tableLayoutPanelEth.Controls.Add(this.lbEthTxPkts, 1, 2);
            this.tableLayoutPanelEth.Controls.Add(this.lbEthDuplexMode, 0, 1);
            this.tableLayoutPanelEth.Controls.Add(this.lbEthTxErrors, 4, 2);
            this.tableLayoutPanelEth.Controls.Add(this.panel12, 3, 2);
            this.tableLayoutPanelEth.Controls.Add(this.lbEthConnectionUDP, 3, 1);
            this.tableLayoutPanelEth.Controls.Add(this.lbEthConnectionTCP, 3, 0);
            this.tableLayoutPanelEth.Controls.Add(this.lbEthRxErrors, 4, 3);
            this.tableLayoutPanelEth.Controls.Add(this.lbEthLinkSpd, 0, 0);
            this.tableLayoutPanelEth.Controls.Add(this.panel13, 3, 3);
            this.tableLayoutPanelEth.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelEth.Location = new System.Drawing.Point(2, 13);
            this.tableLayoutPanelEth.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelEth.Name = "tableLayoutPanelEth";
            this.tableLayoutPanelEth.RowCount = 6;
            this.tableLayoutPanelEth.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelEth.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelEth.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelEth.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelEth.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelEth.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelEth.Size = new System.Drawing.Size(182, 57);
            this.tableLayoutPanelEth.TabIndex = 31;
            // 
            // lbEthConnectionUDPValue
            // 
            this.lbEthConnectionUDPValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbEthConnectionUDPValue.AutoEllipsis = true;
            this.lbEthConnectionUDPValue.AutoSize = true;
            this.lbEthConnectionUDPValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbEthConnectionUDPValue.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lbEthConnectionUDPValue.Location = new System.Drawing.Point(140, 15);
            this.lbEthConnectionUDPValue.Margin = new System.Windows.Forms.Padding(1, 1, 1, 0);
            this.lbEthConnectionUDPValue.Name = "lbEthConnectionUDPValue";
            this.lbEthConnectionUDPValue.Size = new System.Drawing.Size(27, 13);
            this.lbEthConnectionUDPValue.TabIndex = 30;
            this.lbEthConnectionUDPValue.Text = "n/a";
            // 
            // lbEthLinkSpdValue
            // 
            this.lbEthLinkSpdValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbEthLinkSpdValue.AutoEllipsis = true;
            this.lbEthLinkSpdValue.AutoSize = true;
            this.lbEthLinkSpdValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbEthLinkSpdValue.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lbEthLinkSpdValue.Location = new System.Drawing.Point(76, 1);
            this.lbEthLinkSpdValue.Margin = new System.Windows.Forms.Padding(1, 1, 1, 0);
            this.lbEthLinkSpdValue.Name = "lbEthLinkSpdValue";
            this.lbEthLinkSpdValue.Size = new System.Drawing.Size(27, 13);
            this.lbEthLinkSpdValue.TabIndex = 1;
            this.lbEthLinkSpdValue.Text = "n/a";
            // 
            // lbEthDuplexModeValue
            // 
            this.lbEthDuplexModeValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbEthDuplexModeValue.AutoEllipsis = true;
            this.lbEthDuplexModeValue.AutoSize = true;
            this.lbEthDuplexModeValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbEthDuplexModeValue.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lbEthDuplexModeValue.Location = new System.Drawing.Point(76, 15);
            this.lbEthDuplexModeValue.Margin = new System.Windows.Forms.Padding(1, 1, 1, 0);
            this.lbEthDuplexModeValue.Name = "lbEthDuplexModeValue";
            this.lbEthDuplexModeValue.Size = new System.Drawing.Size(27, 13);
            this.lbEthDuplexModeValue.TabIndex = 3;
            this.lbEthDuplexModeValue.Text = "n/a";
            // 
            // lbEthConnectionTCPValue
            // 
            this.lbEthConnectionTCPValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbEthConnectionTCPValue.AutoEllipsis = true;
            this.lbEthConnectionTCPValue.AutoSize = true;
            this.lbEthConnectionTCPValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbEthConnectionTCPValue.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lbEthConnectionTCPValue.Location = new System.Drawing.Point(140, 1);
            this.lbEthConnectionTCPValue.Margin = new System.Windows.Forms.Padding(1, 1, 1, 0);
            this.lbEthConnectionTCPValue.Name = "lbEthConnectionTCPValue";
            this.lbEthConnectionTCPValue.Size = new System.Drawing.Size(27, 13);
            this.lbEthConnectionTCPValue.TabIndex = 5;
            this.lbEthConnectionTCPValue.Text = "n/a";
            // 
            // panel11
            // 
            this.panel11.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panel11.BackColor = System.Drawing.Color.DarkOrchid;
            this.panel11.Location = new System.Drawing.Point(1, 58);
            this.panel11.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(10, 10);
            this.panel11.TabIndex = 26;
            // 
            // lbEthUDPPkts
            // 
            this.lbEthUDPPkts.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbEthUDPPkts.AutoEllipsis = true;
            this.lbEthUDPPkts.AutoSize = true;
            this.lbEthUDPPkts.BackColor = System.Drawing.SystemColors.Control;
            this.tableLayoutPanelEth.SetColumnSpan(this.lbEthUDPPkts, 5);
            this.lbEthUDPPkts.ForeColor = System.Drawing.Color.Black;
            this.lbEthUDPPkts.Location = new System.Drawing.Point(12, 57);
            this.lbEthUDPPkts.Margin = new System.Windows.Forms.Padding(1);
            this.lbEthUDPPkts.Name = "lbEthUDPPkts";
            this.lbEthUDPPkts.Size = new System.Drawing.Size(150, 13);
            this.lbEthUDPPkts.TabIndex = 16;
            this.lbEthUDPPkts.Text = "Unrecognized UDP Messages";
            this.lbEthUDPPkts.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel2
            // 
            this.panel2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panel2.BackColor = System.Drawing.Color.Red;
            this.panel2.Font = new System.Drawing.Font("Arial Narrow", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panel2.Location = new System.Drawing.Point(1, 44);
            this.panel2.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(10, 10);
            this.panel2.TabIndex = 22;
            // 
            // lbEthRxPkts
            // 
            this.lbEthRxPkts.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbEthRxPkts.AutoEllipsis = true;
            this.lbEthRxPkts.AutoSize = true;
            this.lbEthRxPkts.BackColor = System.Drawing.SystemColors.Control;
            this.tableLayoutPanelEth.SetColumnSpan(this.lbEthRxPkts, 2);
            this.lbEthRxPkts.ForeColor = System.Drawing.Color.Black;
            this.lbEthRxPkts.Location = new System.Drawing.Point(12, 43);
            this.lbEthRxPkts.Margin = new System.Windows.Forms.Padding(1, 1, 1, 0);
            this.lbEthRxPkts.Name = "lbEthRxPkts";
            this.lbEthRxPkts.Size = new System.Drawing.Size(62, 13);
            this.lbEthRxPkts.TabIndex = 13;
            this.lbEthRxPkts.Text = "Rx Packets";
            this.lbEthRxPkts.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel10
            // 
            this.panel10.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panel10.BackColor = System.Drawing.Color.Green;
            this.panel10.Location = new System.Drawing.Point(1, 30);
            this.panel10.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(10, 10);
            this.panel10.TabIndex = 21;
            // 
            // lbEthTxPkts
            // 
            this.lbEthTxPkts.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbEthTxPkts.AutoEllipsis = true;
            this.lbEthTxPkts.AutoSize = true;
            this.lbEthTxPkts.BackColor = System.Drawing.SystemColors.Control;
            this.tableLayoutPanelEth.SetColumnSpan(this.lbEthTxPkts, 2);
            this.lbEthTxPkts.ForeColor = System.Drawing.Color.Black;
            this.lbEthTxPkts.Location = new System.Drawing.Point(12, 29);
            this.lbEthTxPkts.Margin = new System.Windows.Forms.Padding(1, 1, 1, 0);
            this.lbEthTxPkts.Name = "lbEthTxPkts";
            this.lbEthTxPkts.Size = new System.Drawing.Size(61, 13);
            this.lbEthTxPkts.TabIndex = 12;
            this.lbEthTxPkts.Text = "Tx Packets";
            this.lbEthTxPkts.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbEthDuplexMode
            // 
            this.lbEthDuplexMode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbEthDuplexMode.AutoEllipsis = true;
            this.lbEthDuplexMode.AutoSize = true;
            this.tableLayoutPanelEth.SetColumnSpan(this.lbEthDuplexMode, 2);
            this.lbEthDuplexMode.Location = new System.Drawing.Point(1, 15);
            this.lbEthDuplexMode.Margin = new System.Windows.Forms.Padding(1, 1, 1, 0);
            this.lbEthDuplexMode.Name = "lbEthDuplexMode";
            this.lbEthDuplexMode.Size = new System.Drawing.Size(73, 13);
            this.lbEthDuplexMode.TabIndex = 2;
            this.lbEthDuplexMode.Text = "Duplex Mode:";
            // 
            // lbEthTxErrors
            // 
            this.lbEthTxErrors.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbEthTxErrors.AutoEllipsis = true;
            this.lbEthTxErrors.AutoSize = true;
            this.lbEthTxErrors.BackColor = System.Drawing.SystemColors.Control;
            this.tableLayoutPanelEth.SetColumnSpan(this.lbEthTxErrors, 2);
            this.lbEthTxErrors.ForeColor = System.Drawing.Color.Black;
            this.lbEthTxErrors.Location = new System.Drawing.Point(116, 29);
            this.lbEthTxErrors.Margin = new System.Windows.Forms.Padding(1, 1, 1, 0);
            this.lbEthTxErrors.Name = "lbEthTxErrors";
            this.lbEthTxErrors.Size = new System.Drawing.Size(49, 13);
            this.lbEthTxErrors.TabIndex = 14;
            this.lbEthTxErrors.Text = "Tx Errors";
            this.lbEthTxErrors.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel12
            // 
            this.panel12.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panel12.BackColor = System.Drawing.Color.Aqua;
            this.panel12.Location = new System.Drawing.Point(105, 30);
            this.panel12.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(10, 10);
            this.panel12.TabIndex = 27;
            // 
            // lbEthConnectionUDP
            // 
            this.lbEthConnectionUDP.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbEthConnectionUDP.AutoEllipsis = true;
            this.lbEthConnectionUDP.AutoSize = true;
            this.tableLayoutPanelEth.SetColumnSpan(this.lbEthConnectionUDP, 2);
            this.lbEthConnectionUDP.Location = new System.Drawing.Point(105, 15);
            this.lbEthConnectionUDP.Margin = new System.Windows.Forms.Padding(1, 1, 1, 0);
            this.lbEthConnectionUDP.Name = "lbEthConnectionUDP";
            this.lbEthConnectionUDP.Size = new System.Drawing.Size(33, 13);
            this.lbEthConnectionUDP.TabIndex = 28;
            this.lbEthConnectionUDP.Text = "UDP:";
            // 
            // lbEthConnectionTCP
            // 
            this.lbEthConnectionTCP.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbEthConnectionTCP.AutoEllipsis = true;
            this.lbEthConnectionTCP.AutoSize = true;
            this.tableLayoutPanelEth.SetColumnSpan(this.lbEthConnectionTCP, 2);
            this.lbEthConnectionTCP.Location = new System.Drawing.Point(105, 1);
            this.lbEthConnectionTCP.Margin = new System.Windows.Forms.Padding(1, 1, 1, 0);
            this.lbEthConnectionTCP.Name = "lbEthConnectionTCP";
            this.lbEthConnectionTCP.Size = new System.Drawing.Size(31, 13);
            this.lbEthConnectionTCP.TabIndex = 4;
            this.lbEthConnectionTCP.Text = "TCP:";
            // 
            // lbEthRxErrors
            // 
            this.lbEthRxErrors.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbEthRxErrors.AutoEllipsis = true;
            this.lbEthRxErrors.AutoSize = true;
            this.lbEthRxErrors.BackColor = System.Drawing.SystemColors.Control;
            this.tableLayoutPanelEth.SetColumnSpan(this.lbEthRxErrors, 2);
            this.lbEthRxErrors.ForeColor = System.Drawing.Color.Black;
            this.lbEthRxErrors.Location = new System.Drawing.Point(116, 43);
            this.lbEthRxErrors.Margin = new System.Windows.Forms.Padding(1, 1, 1, 0);
            this.lbEthRxErrors.Name = "lbEthRxErrors";
            this.lbEthRxErrors.Size = new System.Drawing.Size(50, 13);
            this.lbEthRxErrors.TabIndex = 15;
            this.lbEthRxErrors.Text = "Rx Errors";
            this.lbEthRxErrors.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbEthLinkSpd
            // 
            this.lbEthLinkSpd.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbEthLinkSpd.AutoEllipsis = true;
            this.lbEthLinkSpd.AutoSize = true;
            this.tableLayoutPanelEth.SetColumnSpan(this.lbEthLinkSpd, 2);
            this.lbEthLinkSpd.Location = new System.Drawing.Point(1, 1);
            this.lbEthLinkSpd.Margin = new System.Windows.Forms.Padding(1, 1, 1, 0);
            this.lbEthLinkSpd.Name = "lbEthLinkSpd";
            this.lbEthLinkSpd.Size = new System.Drawing.Size(64, 13);
            this.lbEthLinkSpd.TabIndex = 0;
            this.lbEthLinkSpd.Text = "Link Speed:";
            // 
            // panel13
            // 
            this.panel13.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panel13.BackColor = System.Drawing.Color.Yellow;
            this.panel13.Location = new System.Drawing.Point(105, 44);
            this.panel13.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(10, 10);
            this.panel13.TabIndex = 25;
            // 
            // gbCloud
            // 
            this.gbCloud.AutoSize = true;
            this.gbCloud.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbCloud.Controls.Add(this.tableLayoutPanelCloud);
            this.gbCloud.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbCloud.Location = new System.Drawing.Point(661, 297);
            this.gbCloud.Margin = new System.Windows.Forms.Padding(1, 1, 3, 1);
            this.gbCloud.Name = "gbCloud";
            this.gbCloud.Padding = new System.Windows.Forms.Padding(2, 0, 2, 2);
            this.gbCloud.Size = new System.Drawing.Size(186, 72);
            this.gbCloud.TabIndex = 29;
            this.gbCloud.TabStop = false;
            this.gbCloud.Text = "Cloud";
            // 
            // tableLayoutPanelCloud
            // 
            this.tableLayoutPanelCloud.AutoSize = true;
            this.tableLayoutPanelCloud.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelCloud.ColumnCount = 2;
            this.tableLayoutPanelCloud.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelCloud.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelCloud.Controls.Add(this.pnCloTxPkts, 0, 0);
            this.tableLayoutPanelCloud.Controls.Add(this.lbCloTxPkts, 1, 0);
            this.tableLayoutPanelCloud.Controls.Add(this.pnCloSocketErrors, 0, 1);
            this.tableLayoutPanelCloud.Controls.Add(this.lbCloSocketErrors, 1, 1);
            this.tableLayoutPanelCloud.Controls.Add(this.pnCloMsgErrors, 0, 2);
            this.tableLayoutPanelCloud.Controls.Add(this.lbCloMsgErrors, 1, 2);
            this.tableLayoutPanelCloud.Controls.Add(this.pnCloReplyErrors, 0, 3);
            this.tableLayoutPanelCloud.Controls.Add(this.lbCloReplyErrors, 1, 3);
            this.tableLayoutPanelCloud.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelCloud.Location = new System.Drawing.Point(2, 13);
            this.tableLayoutPanelCloud.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelCloud.Name = "tableLayoutPanelCloud";
            this.tableLayoutPanelCloud.RowCount = 5;
            this.tableLayoutPanelCloud.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelCloud.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelCloud.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelCloud.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelCloud.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelCloud.Size = new System.Drawing.Size(182, 57);
            this.tableLayoutPanelCloud.TabIndex = 31;
            // 
            // pnCloTxPkts
            // 
            this.pnCloTxPkts.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pnCloTxPkts.BackColor = System.Drawing.Color.Green;
            this.pnCloTxPkts.Location = new System.Drawing.Point(1, 2);
            this.pnCloTxPkts.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.pnCloTxPkts.Name = "pnCloTxPkts";
            this.pnCloTxPkts.Size = new System.Drawing.Size(10, 10);
            this.pnCloTxPkts.TabIndex = 21;
            this.pnCloTxPkts.Click += new System.EventHandler(this.pnCloTxPkts_Click);
            this.pnCloTxPkts.MouseLeave += new System.EventHandler(this.pnCommon_MouseLeave);
            // 
            // lbCloTxPkts
            // 
            this.lbCloTxPkts.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbCloTxPkts.AutoEllipsis = true;
            this.lbCloTxPkts.AutoSize = true;
            this.lbCloTxPkts.BackColor = System.Drawing.SystemColors.Control;
            this.lbCloTxPkts.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbCloTxPkts.ForeColor = System.Drawing.Color.Black;
            this.lbCloTxPkts.Location = new System.Drawing.Point(12, 1);
            this.lbCloTxPkts.Margin = new System.Windows.Forms.Padding(1, 1, 1, 0);
            this.lbCloTxPkts.Name = "lbCloTxPkts";
            this.lbCloTxPkts.Size = new System.Drawing.Size(61, 13);
            this.lbCloTxPkts.TabIndex = 12;
            this.lbCloTxPkts.Text = "Tx Packets";
            this.lbCloTxPkts.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbCloTxPkts.Click += new System.EventHandler(this.pnCloTxPkts_Click);
            this.lbCloTxPkts.MouseLeave += new System.EventHandler(this.pnCommon_MouseLeave);
            // 
            // pnCloSocketErrors
            // 
            this.pnCloSocketErrors.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pnCloSocketErrors.BackColor = System.Drawing.Color.Aqua;
            this.pnCloSocketErrors.Location = new System.Drawing.Point(1, 16);
            this.pnCloSocketErrors.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.pnCloSocketErrors.Name = "pnCloSocketErrors";
            this.pnCloSocketErrors.Size = new System.Drawing.Size(10, 10);
            this.pnCloSocketErrors.TabIndex = 27;
            this.pnCloSocketErrors.Click += new System.EventHandler(this.pnCloSocket_errors_Click);
            this.pnCloSocketErrors.MouseLeave += new System.EventHandler(this.pnCommon_MouseLeave);
            // 
            // lbCloSocketErrors
            // 
            this.lbCloSocketErrors.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbCloSocketErrors.AutoEllipsis = true;
            this.lbCloSocketErrors.AutoSize = true;
            this.lbCloSocketErrors.BackColor = System.Drawing.SystemColors.Control;
            this.lbCloSocketErrors.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbCloSocketErrors.ForeColor = System.Drawing.Color.Black;
            this.lbCloSocketErrors.Location = new System.Drawing.Point(12, 15);
            this.lbCloSocketErrors.Margin = new System.Windows.Forms.Padding(1, 1, 1, 0);
            this.lbCloSocketErrors.Name = "lbCloSocketErrors";
            this.lbCloSocketErrors.Size = new System.Drawing.Size(71, 13);
            this.lbCloSocketErrors.TabIndex = 14;
            this.lbCloSocketErrors.Text = "Socket Errors";
            this.lbCloSocketErrors.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbCloSocketErrors.Click += new System.EventHandler(this.pnCloSocket_errors_Click);
            this.lbCloSocketErrors.MouseLeave += new System.EventHandler(this.pnCommon_MouseLeave);
            // 
            // pnCloMsgErrors
            // 
            this.pnCloMsgErrors.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pnCloMsgErrors.BackColor = System.Drawing.Color.Yellow;
            this.pnCloMsgErrors.Location = new System.Drawing.Point(1, 30);
            this.pnCloMsgErrors.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.pnCloMsgErrors.Name = "pnCloMsgErrors";
            this.pnCloMsgErrors.Size = new System.Drawing.Size(10, 10);
            this.pnCloMsgErrors.TabIndex = 25;
            this.pnCloMsgErrors.Click += new System.EventHandler(this.pnCloMsgErrors_Click);
            this.pnCloMsgErrors.MouseLeave += new System.EventHandler(this.pnCommon_MouseLeave);
            // 
            // lbCloMsgErrors
            // 
            this.lbCloMsgErrors.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbCloMsgErrors.AutoEllipsis = true;
            this.lbCloMsgErrors.AutoSize = true;
            this.lbCloMsgErrors.BackColor = System.Drawing.SystemColors.Control;
            this.lbCloMsgErrors.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbCloMsgErrors.ForeColor = System.Drawing.Color.Black;
            this.lbCloMsgErrors.Location = new System.Drawing.Point(12, 29);
            this.lbCloMsgErrors.Margin = new System.Windows.Forms.Padding(1);
            this.lbCloMsgErrors.Name = "lbCloMsgErrors";
            this.lbCloMsgErrors.Size = new System.Drawing.Size(80, 13);
            this.lbCloMsgErrors.TabIndex = 15;
            this.lbCloMsgErrors.Text = "Message Errors";
            this.lbCloMsgErrors.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbCloMsgErrors.Click += new System.EventHandler(this.pnCloMsgErrors_Click);
            this.lbCloMsgErrors.MouseLeave += new System.EventHandler(this.pnCommon_MouseLeave);
            // 
            // pnCloReplyErrors
            // 
            this.pnCloReplyErrors.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pnCloReplyErrors.BackColor = System.Drawing.Color.DarkOrchid;
            this.pnCloReplyErrors.Location = new System.Drawing.Point(1, 45);
            this.pnCloReplyErrors.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.pnCloReplyErrors.Name = "pnCloReplyErrors";
            this.pnCloReplyErrors.Size = new System.Drawing.Size(10, 10);
            this.pnCloReplyErrors.TabIndex = 28;
            this.pnCloReplyErrors.Click += new System.EventHandler(this.pnCloReplyErrors_Click);
            this.pnCloReplyErrors.MouseLeave += new System.EventHandler(this.pnCommon_MouseLeave);
            // 
            // lbCloReplyErrors
            // 
            this.lbCloReplyErrors.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbCloReplyErrors.AutoEllipsis = true;
            this.lbCloReplyErrors.AutoSize = true;
            this.lbCloReplyErrors.BackColor = System.Drawing.SystemColors.Control;
            this.lbCloReplyErrors.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbCloReplyErrors.ForeColor = System.Drawing.Color.Black;
            this.lbCloReplyErrors.Location = new System.Drawing.Point(12, 44);
            this.lbCloReplyErrors.Margin = new System.Windows.Forms.Padding(1);
            this.lbCloReplyErrors.Name = "lbCloReplyErrors";
            this.lbCloReplyErrors.Size = new System.Drawing.Size(64, 13);
            this.lbCloReplyErrors.TabIndex = 29;
            this.lbCloReplyErrors.Text = "Reply Errors";
            this.lbCloReplyErrors.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbCloReplyErrors.Click += new System.EventHandler(this.pnCloReplyErrors_Click);
            this.lbCloReplyErrors.MouseLeave += new System.EventHandler(this.pnCommon_MouseLeave);
            // 
            // chartWifi
            // 
            this.chartWifi.AntiAliasing = false;
            this.chartWifi.AutoSize = true;
            this.chartWifi.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.chartWifi.BackgroundColorBottom = System.Drawing.Color.Black;
            this.chartWifi.BackgroundColorTop = System.Drawing.Color.Black;
            this.chartWifi.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.chartWifi.BottomLabelFormat = "0.#";
            this.chartWifi.BottomMax = 100D;
            this.chartWifi.BottomMin = 0D;
            this.chartWifi.BottomTicksDesired = 10D;
            this.chartWifi.BottomTitle = "";
            this.chartWifi.DividerOverlayOverride = false;
            this.chartWifi.DividerWidthOverride = -1;
            this.chartWifi.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartWifi.LabelColor = System.Drawing.Color.White;
            this.chartWifi.LabelFont = new System.Drawing.Font("Tahoma", 8F);
            this.chartWifi.LeftLabelFormat = "0.#";
            this.chartWifi.LeftLabelWidth = 32;
            this.chartWifi.LeftMax = 100D;
            this.chartWifi.LeftMin = 0D;
            this.chartWifi.LeftTicksDesired = 5D;
            this.chartWifi.LeftTitle = "Wi-Fi";
            this.chartWifi.Location = new System.Drawing.Point(1, 371);
            this.chartWifi.Margin = new System.Windows.Forms.Padding(1);
            this.chartWifi.Name = "chartWifi";
            this.chartWifi.ShowChartBorder = false;
            this.chartWifi.ShowHorizontalGridLines = true;
            this.chartWifi.ShowVerticalGridLines = true;
            this.chartWifi.Size = new System.Drawing.Size(658, 76);
            this.chartWifi.TabIndex = 30;
            this.chartWifi.TitleColor = System.Drawing.Color.White;
            this.chartWifi.TitleFont = new System.Drawing.Font("Tahoma", 7F);
            this.chartWifi.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chart_MouseDown);
            this.chartWifi.MouseMove += new System.Windows.Forms.MouseEventHandler(this.chart_MouseMove);
            this.chartWifi.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chart_MouseUp);
            // 
            // gbWifi
            // 
            this.gbWifi.Controls.Add(this.tableLayoutPanelWifi);
            this.gbWifi.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbWifi.Location = new System.Drawing.Point(661, 371);
            this.gbWifi.Margin = new System.Windows.Forms.Padding(1, 1, 3, 1);
            this.gbWifi.Name = "gbWifi";
            this.gbWifi.Padding = new System.Windows.Forms.Padding(2, 0, 2, 2);
            this.gbWifi.Size = new System.Drawing.Size(186, 76);
            this.gbWifi.TabIndex = 31;
            this.gbWifi.TabStop = false;
            this.gbWifi.Text = "Wi-Fi";
            // 
            // tableLayoutPanelWifi
            // 
            this.tableLayoutPanelWifi.AutoSize = true;
            this.tableLayoutPanelWifi.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelWifi.ColumnCount = 5;
            this.tableLayoutPanelWifi.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelWifi.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelWifi.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelWifi.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelWifi.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelWifi.Controls.Add(this.lbWifiConnectionUDPValue, 4, 1);
            this.tableLayoutPanelWifi.Controls.Add(this.lbWifiConnectionTCPValue, 4, 0);
            this.tableLayoutPanelWifi.Controls.Add(this.lbWifiNumberDisconnect, 0, 2);
            this.tableLayoutPanelWifi.Controls.Add(this.lbWifiConnectionUDP, 2, 1);
            this.tableLayoutPanelWifi.Controls.Add(this.lbWifiConnectionTCP, 2, 0);
            this.tableLayoutPanelWifi.Controls.Add(this.lbWifiNumberDisconnectValue, 2, 2);
            this.tableLayoutPanelWifi.Controls.Add(this.lbWifiValidPackets, 1, 1);
            this.tableLayoutPanelWifi.Controls.Add(this.pnWifiValidPackets, 0, 1);
            this.tableLayoutPanelWifi.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelWifi.Location = new System.Drawing.Point(2, 13);
            this.tableLayoutPanelWifi.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelWifi.Name = "tableLayoutPanelWifi";
            this.tableLayoutPanelWifi.RowCount = 3;
            this.tableLayoutPanelWifi.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelWifi.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelWifi.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelWifi.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tableLayoutPanelWifi.Size = new System.Drawing.Size(182, 61);
            this.tableLayoutPanelWifi.TabIndex = 32;
            // 
            // lbWifiConnectionUDPValue
            // 
            this.lbWifiConnectionUDPValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbWifiConnectionUDPValue.AutoEllipsis = true;
            this.lbWifiConnectionUDPValue.AutoSize = true;
            this.lbWifiConnectionUDPValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbWifiConnectionUDPValue.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lbWifiConnectionUDPValue.Location = new System.Drawing.Point(154, 15);
            this.lbWifiConnectionUDPValue.Margin = new System.Windows.Forms.Padding(1, 1, 1, 0);
            this.lbWifiConnectionUDPValue.Name = "lbWifiConnectionUDPValue";
            this.lbWifiConnectionUDPValue.Size = new System.Drawing.Size(27, 13);
            this.lbWifiConnectionUDPValue.TabIndex = 30;
            this.lbWifiConnectionUDPValue.Text = "n/a";
            // 
            // lbWifiConnectionTCPValue
            // 
            this.lbWifiConnectionTCPValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbWifiConnectionTCPValue.AutoEllipsis = true;
            this.lbWifiConnectionTCPValue.AutoSize = true;
            this.lbWifiConnectionTCPValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbWifiConnectionTCPValue.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lbWifiConnectionTCPValue.Location = new System.Drawing.Point(154, 1);
            this.lbWifiConnectionTCPValue.Margin = new System.Windows.Forms.Padding(1, 1, 1, 0);
            this.lbWifiConnectionTCPValue.Name = "lbWifiConnectionTCPValue";
            this.lbWifiConnectionTCPValue.Size = new System.Drawing.Size(27, 13);
            this.lbWifiConnectionTCPValue.TabIndex = 5;
            this.lbWifiConnectionTCPValue.Text = "n/a";
            // 
            // lbWifiNumberDisconnect
            // 
            this.lbWifiNumberDisconnect.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbWifiNumberDisconnect.AutoEllipsis = true;
            this.lbWifiNumberDisconnect.AutoSize = true;
            this.lbWifiNumberDisconnect.BackColor = System.Drawing.SystemColors.Control;
            this.tableLayoutPanelWifi.SetColumnSpan(this.lbWifiNumberDisconnect, 2);
            this.lbWifiNumberDisconnect.ForeColor = System.Drawing.Color.Black;
            this.lbWifiNumberDisconnect.Location = new System.Drawing.Point(1, 38);
            this.lbWifiNumberDisconnect.Margin = new System.Windows.Forms.Padding(1, 1, 1, 0);
            this.lbWifiNumberDisconnect.Name = "lbWifiNumberDisconnect";
            this.lbWifiNumberDisconnect.Size = new System.Drawing.Size(116, 13);
            this.lbWifiNumberDisconnect.TabIndex = 13;
            this.lbWifiNumberDisconnect.Text = "Number of Disconnect:";
            this.lbWifiNumberDisconnect.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbWifiConnectionUDP
            // 
            this.lbWifiConnectionUDP.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbWifiConnectionUDP.AutoEllipsis = true;
            this.lbWifiConnectionUDP.AutoSize = true;
            this.tableLayoutPanelWifi.SetColumnSpan(this.lbWifiConnectionUDP, 2);
            this.lbWifiConnectionUDP.Location = new System.Drawing.Point(119, 15);
            this.lbWifiConnectionUDP.Margin = new System.Windows.Forms.Padding(1, 1, 1, 0);
            this.lbWifiConnectionUDP.Name = "lbWifiConnectionUDP";
            this.lbWifiConnectionUDP.Size = new System.Drawing.Size(33, 13);
            this.lbWifiConnectionUDP.TabIndex = 28;
            this.lbWifiConnectionUDP.Text = "UDP:";
            // 
            // lbWifiConnectionTCP
            // 
            this.lbWifiConnectionTCP.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbWifiConnectionTCP.AutoEllipsis = true;
            this.lbWifiConnectionTCP.AutoSize = true;
            this.tableLayoutPanelWifi.SetColumnSpan(this.lbWifiConnectionTCP, 2);
            this.lbWifiConnectionTCP.Location = new System.Drawing.Point(119, 1);
            this.lbWifiConnectionTCP.Margin = new System.Windows.Forms.Padding(1, 1, 1, 0);
            this.lbWifiConnectionTCP.Name = "lbWifiConnectionTCP";
            this.lbWifiConnectionTCP.Size = new System.Drawing.Size(31, 13);
            this.lbWifiConnectionTCP.TabIndex = 4;
            this.lbWifiConnectionTCP.Text = "TCP:";
            // 
            // lbWifiNumberDisconnectValue
            // 
            this.lbWifiNumberDisconnectValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbWifiNumberDisconnectValue.AutoEllipsis = true;
            this.lbWifiNumberDisconnectValue.AutoSize = true;
            this.tableLayoutPanelWifi.SetColumnSpan(this.lbWifiNumberDisconnectValue, 3);
            this.lbWifiNumberDisconnectValue.Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbWifiNumberDisconnectValue.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lbWifiNumberDisconnectValue.Location = new System.Drawing.Point(119, 38);
            this.lbWifiNumberDisconnectValue.Margin = new System.Windows.Forms.Padding(1, 1, 1, 0);
            this.lbWifiNumberDisconnectValue.Name = "lbWifiNumberDisconnectValue";
            this.lbWifiNumberDisconnectValue.Size = new System.Drawing.Size(27, 13);
            this.lbWifiNumberDisconnectValue.TabIndex = 32;
            this.lbWifiNumberDisconnectValue.Text = "n/a";
            // 
            // lbWifiValidPackets
            // 
            this.lbWifiValidPackets.AutoSize = true;
            this.lbWifiValidPackets.BackColor = System.Drawing.SystemColors.Control;
            this.lbWifiValidPackets.Location = new System.Drawing.Point(13, 14);
            this.lbWifiValidPackets.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbWifiValidPackets.Name = "lbWifiValidPackets";
            this.lbWifiValidPackets.Size = new System.Drawing.Size(72, 13);
            this.lbWifiValidPackets.TabIndex = 31;
            this.lbWifiValidPackets.Text = "Valid Packets";
            // 
            // pnWifiValidPackets
            // 
            this.pnWifiValidPackets.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pnWifiValidPackets.BackColor = System.Drawing.Color.Green;
            this.pnWifiValidPackets.Location = new System.Drawing.Point(1, 16);
            this.pnWifiValidPackets.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.pnWifiValidPackets.Name = "pnWifiValidPackets";
            this.pnWifiValidPackets.Size = new System.Drawing.Size(10, 10);
            this.pnWifiValidPackets.TabIndex = 21;
            // 
            // tableLayoutPanelBottom
            // 
            this.tableLayoutPanelBottom.AutoSize = true;
            this.tableLayoutPanelBottom.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelBottom.ColumnCount = 2;
            this.tableLayoutPanelBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelBottom.Controls.Add(this.flowLayoutPanelShowCharts, 0, 0);
            this.tableLayoutPanelBottom.Controls.Add(this.buttonPauseResume, 1, 0);
            this.tableLayoutPanelBottom.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanelBottom.Location = new System.Drawing.Point(0, 448);
            this.tableLayoutPanelBottom.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelBottom.Name = "tableLayoutPanelBottom";
            this.tableLayoutPanelBottom.RowCount = 1;
            this.tableLayoutPanelBottom.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelBottom.Size = new System.Drawing.Size(850, 52);
            this.tableLayoutPanelBottom.TabIndex = 30;
            // 
            // flowLayoutPanelShowCharts
            // 
            this.flowLayoutPanelShowCharts.AutoScroll = true;
            this.flowLayoutPanelShowCharts.AutoSize = true;
            this.flowLayoutPanelShowCharts.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanelShowCharts.Controls.Add(this.showArcLinkCheckBox);
            this.flowLayoutPanelShowCharts.Controls.Add(this.showArcLinkXTCheckBox);
            this.flowLayoutPanelShowCharts.Controls.Add(this.showDeviceNetCheckBox);
            this.flowLayoutPanelShowCharts.Controls.Add(this.showEthernetCheckBox);
            this.flowLayoutPanelShowCharts.Controls.Add(this.showCloudCheckBox);
            this.flowLayoutPanelShowCharts.Controls.Add(this.showWifiCheckBox);
            this.flowLayoutPanelShowCharts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanelShowCharts.Location = new System.Drawing.Point(3, 3);
            this.flowLayoutPanelShowCharts.MaximumSize = new System.Drawing.Size(0, 46);
            this.flowLayoutPanelShowCharts.MinimumSize = new System.Drawing.Size(0, 29);
            this.flowLayoutPanelShowCharts.Name = "flowLayoutPanelShowCharts";
            this.flowLayoutPanelShowCharts.Size = new System.Drawing.Size(765, 46);
            this.flowLayoutPanelShowCharts.TabIndex = 18;
            // 
            // showArcLinkCheckBox
            // 
            this.showArcLinkCheckBox.AutoSize = true;
            this.showArcLinkCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.showArcLinkCheckBox.Location = new System.Drawing.Point(3, 3);
            this.showArcLinkCheckBox.Name = "showArcLinkCheckBox";
            this.showArcLinkCheckBox.Size = new System.Drawing.Size(62, 17);
            this.showArcLinkCheckBox.TabIndex = 0;
            this.showArcLinkCheckBox.Text = "ArcLink";
            this.showArcLinkCheckBox.UseVisualStyleBackColor = true;
            this.showArcLinkCheckBox.CheckedChanged += new System.EventHandler(this.SetGraphVisibility);
            // 
            // showArcLinkXTCheckBox
            // 
            this.showArcLinkXTCheckBox.AutoSize = true;
            this.showArcLinkXTCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.showArcLinkXTCheckBox.Location = new System.Drawing.Point(71, 3);
            this.showArcLinkXTCheckBox.Name = "showArcLinkXTCheckBox";
            this.showArcLinkXTCheckBox.Size = new System.Drawing.Size(79, 17);
            this.showArcLinkXTCheckBox.TabIndex = 1;
            this.showArcLinkXTCheckBox.Text = "ArcLink XT";
            this.showArcLinkXTCheckBox.UseVisualStyleBackColor = true;
            this.showArcLinkXTCheckBox.CheckedChanged += new System.EventHandler(this.SetGraphVisibility);
            // 
            // showDeviceNetCheckBox
            // 
            this.showDeviceNetCheckBox.AutoSize = true;
            this.showDeviceNetCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.showDeviceNetCheckBox.Location = new System.Drawing.Point(156, 3);
            this.showDeviceNetCheckBox.Name = "showDeviceNetCheckBox";
            this.showDeviceNetCheckBox.Size = new System.Drawing.Size(77, 17);
            this.showDeviceNetCheckBox.TabIndex = 2;
            this.showDeviceNetCheckBox.Text = "DeviceNet";
            this.showDeviceNetCheckBox.UseVisualStyleBackColor = true;
            this.showDeviceNetCheckBox.CheckedChanged += new System.EventHandler(this.SetGraphVisibility);
            // 
            // showEthernetCheckBox
            // 
            this.showEthernetCheckBox.AutoSize = true;
            this.showEthernetCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.showEthernetCheckBox.Location = new System.Drawing.Point(239, 3);
            this.showEthernetCheckBox.Name = "showEthernetCheckBox";
            this.showEthernetCheckBox.Size = new System.Drawing.Size(66, 17);
            this.showEthernetCheckBox.TabIndex = 3;
            this.showEthernetCheckBox.Text = "Ethernet";
            this.showEthernetCheckBox.UseVisualStyleBackColor = true;
            this.showEthernetCheckBox.CheckedChanged += new System.EventHandler(this.SetGraphVisibility);
            // 
            // showCloudCheckBox
            // 
            this.showCloudCheckBox.AutoSize = true;
            this.showCloudCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.showCloudCheckBox.Location = new System.Drawing.Point(311, 3);
            this.showCloudCheckBox.Name = "showCloudCheckBox";
            this.showCloudCheckBox.Size = new System.Drawing.Size(128, 17);
            this.showCloudCheckBox.TabIndex = 4;
            this.showCloudCheckBox.Text = "Cloud Communication";
            this.showCloudCheckBox.UseVisualStyleBackColor = true;
            this.showCloudCheckBox.CheckedChanged += new System.EventHandler(this.SetGraphVisibility);
            // 
            // showWifiCheckBox
            // 
            this.showWifiCheckBox.AutoSize = true;
            this.showWifiCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.showWifiCheckBox.Location = new System.Drawing.Point(445, 3);
            this.showWifiCheckBox.Name = "showWifiCheckBox";
            this.showWifiCheckBox.Size = new System.Drawing.Size(50, 17);
            this.showWifiCheckBox.TabIndex = 5;
            this.showWifiCheckBox.Text = "Wi-Fi";
            this.showWifiCheckBox.UseVisualStyleBackColor = true;
            this.showWifiCheckBox.CheckedChanged += new System.EventHandler(this.SetGraphVisibility);
            // 
            // buttonPauseResume
            // 
            this.buttonPauseResume.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonPauseResume.AutoSize = true;
            this.buttonPauseResume.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonPauseResume.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonPauseResume.ImageKey = "pause";
            this.buttonPauseResume.ImageList = this.imageList1;
            this.buttonPauseResume.Location = new System.Drawing.Point(774, 3);
            this.buttonPauseResume.Name = "buttonPauseResume";
            this.buttonPauseResume.Padding = new System.Windows.Forms.Padding(3);
            this.buttonPauseResume.Size = new System.Drawing.Size(73, 29);
            this.buttonPauseResume.TabIndex = 0;
            this.buttonPauseResume.Text = "Pause";
            this.buttonPauseResume.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonPauseResume.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonPauseResume.UseVisualStyleBackColor = true;
            this.buttonPauseResume.Click += new System.EventHandler(this.buttonPauseResume_Click);
            // 
            // toolTip1
            // 
            this.toolTip1.AutomaticDelay = 100;
            this.toolTip1.AutoPopDelay = 30000;
            this.toolTip1.InitialDelay = 100;
            this.toolTip1.ReshowDelay = 20;
            this.toolTip1.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // 
            // CommunicationStatusForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(850, 500);
            this.Controls.Add(this.tableLayoutPanelMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "CommunicationStatusForm";
            this.ShowInTaskbar = false;
            this.Text = "CommunicationStatusForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CommunicationStatusForm_FormClosing);
            this.Load += new System.EventHandler(this.CommunicationStatusForm_Load);
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.tableLayoutPanelMain.PerformLayout();
            this.tableLayoutPanelTop.ResumeLayout(false);
            this.tableLayoutPanelTop.PerformLayout();
            this.gbArcLink.ResumeLayout(false);
            this.gbArcLink.PerformLayout();
            this.tableLayoutPanelArc.ResumeLayout(false);
            this.tableLayoutPanelArc.PerformLayout();
            this.gbArcLinkXT.ResumeLayout(false);
            this.gbArcLinkXT.PerformLayout();
            this.tableLayoutPanelArcXT.ResumeLayout(false);
            this.tableLayoutPanelArcXT.PerformLayout();
            this.gbDeviceNet.ResumeLayout(false);
            this.gbDeviceNet.PerformLayout();
            this.tableLayoutPanelDev.ResumeLayout(false);
            this.tableLayoutPanelDev.PerformLayout();
            this.gbEthernet.ResumeLayout(false);
            this.gbEthernet.PerformLayout();
            this.tableLayoutPanelEth.ResumeLayout(false);
            this.tableLayoutPanelEth.PerformLayout();
            this.gbCloud.ResumeLayout(false);
            this.gbCloud.PerformLayout();
            this.tableLayoutPanelCloud.ResumeLayout(false);
            this.tableLayoutPanelCloud.PerformLayout();
            this.gbWifi.ResumeLayout(false);
            this.gbWifi.PerformLayout();
            this.tableLayoutPanelWifi.ResumeLayout(false);
            this.tableLayoutPanelWifi.PerformLayout();
            this.tableLayoutPanelBottom.ResumeLayout(false);
            this.tableLayoutPanelBottom.PerformLayout();
            this.flowLayoutPanelShowCharts.ResumeLayout(false);
            this.flowLayoutPanelShowCharts.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
