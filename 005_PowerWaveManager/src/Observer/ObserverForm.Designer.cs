namespace PowerWaveManager.Observer
{
	partial class ObserverForm
	{
#if false // ObserverForm.cs holds these two, with the fuller Dispose
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Disposes resources used by the form.
		/// </summary>
		/// <param name="disposing">If true, releases both managed and unmanaged resources; otherwise, just unmanaged resources.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

#endif
		#region Windows Form Designer generated code
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PowerWaveManager.Observer.ObserverForm));
			System.Windows.Forms.ListViewGroup listViewGroup5 = new System.Windows.Forms.ListViewGroup("Status", System.Windows.Forms.HorizontalAlignment.Left);
			System.Windows.Forms.ListViewGroup listViewGroup6 = new System.Windows.Forms.ListViewGroup("DeviceNet Faults", System.Windows.Forms.HorizontalAlignment.Left);
			System.Windows.Forms.ListViewGroup listViewGroup7 = new System.Windows.Forms.ListViewGroup("Active Group/Schedule", System.Windows.Forms.HorizontalAlignment.Left);
			System.Windows.Forms.ListViewGroup listViewGroup8 = new System.Windows.Forms.ListViewGroup("Welding Outputs", System.Windows.Forms.HorizontalAlignment.Left);
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabCharts = new System.Windows.Forms.TabPage();
			this.tableLayoutPanel_tabCharts = new System.Windows.Forms.TableLayoutPanel();
			this.flowLayoutPanel_ChartsVisable = new System.Windows.Forms.FlowLayoutPanel();
			this.chkChartAVis = new System.Windows.Forms.CheckBox();
			this.chkChartVVis = new System.Windows.Forms.CheckBox();
			this.chkChartWVis = new System.Windows.Forms.CheckBox();
			this.chkChartGVis = new System.Windows.Forms.CheckBox();
			this.chkChartSVis = new System.Windows.Forms.CheckBox();
			this.chkChartTEVis = new System.Windows.Forms.CheckBox();
			this.chkChartMotorAmperageVis = new System.Windows.Forms.CheckBox();
			this.buttonPauseResume = new System.Windows.Forms.Button();
			this.panel_Charts_Settings_Status = new System.Windows.Forms.Panel();
			this.panelLeft = new System.Windows.Forms.Panel();
			this.panelCharts = new System.Windows.Forms.Panel();
			this.btnCollapseRight = new System.Windows.Forms.Button();
			this.btnCollapseBottom = new System.Windows.Forms.Button();
			this.tableLayoutPanelCharts = new System.Windows.Forms.TableLayoutPanel();
			this.chartA = new PowerWaveManager.CustomControls.ChartControl();
			this.chartV = new PowerWaveManager.CustomControls.ChartControl();
			this.chartW = new PowerWaveManager.CustomControls.ChartControl();
			this.chartS = new PowerWaveManager.CustomControls.ChartControl();
			this.chartG = new PowerWaveManager.CustomControls.ChartControl();
			this.chartTE = new PowerWaveManager.CustomControls.ChartControl();
			this.chartMotorAmperage = new PowerWaveManager.CustomControls.ChartControl();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.splitter_horizontal = new System.Windows.Forms.Splitter();
			this.panelSettings = new System.Windows.Forms.Panel();
			this.tableLayoutPanel_groupScheduleSettings = new System.Windows.Forms.TableLayoutPanel();
			this.lblGroupSelect = new System.Windows.Forms.Label();
			this.comboGroupSelect = new System.Windows.Forms.ComboBox();
			this.tabControl_groupScheduleSelection = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.listViewSettings = new GarroRix.ListViewDblBuf();
			this.hdrSetting = new System.Windows.Forms.ColumnHeader();
			this.hdrValue = new System.Windows.Forms.ColumnHeader();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.btnMakeActive = new System.Windows.Forms.Button();
			this.splitter_vertical = new System.Windows.Forms.Splitter();
			this.panelRight = new System.Windows.Forms.Panel();
			this.listViewStatus = new GarroRix.ListViewDblBuf();
			this.hdrInfo = new System.Windows.Forms.ColumnHeader();
			this.tabLogging = new System.Windows.Forms.TabPage();
			this.tableLayoutPanel_tabLogging = new System.Windows.Forms.TableLayoutPanel();
			this.listViewWeldLog = new GarroRix.ListViewDblBuf();
			this.hdrWeldNum = new System.Windows.Forms.ColumnHeader();
			this.hdrDateTime = new System.Windows.Forms.ColumnHeader();
			this.hdrDuration = new System.Windows.Forms.ColumnHeader();
			this.hdrWeldMode = new System.Windows.Forms.ColumnHeader();
			this.hdrWorkpoint = new System.Windows.Forms.ColumnHeader();
			this.hdrWeldScore = new System.Windows.Forms.ColumnHeader();
			this.hdrAvgA = new System.Windows.Forms.ColumnHeader();
			this.hdrAvgV = new System.Windows.Forms.ColumnHeader();
			this.hdrEnergy = new System.Windows.Forms.ColumnHeader();
			this.hdrAvgMotorA = new System.Windows.Forms.ColumnHeader();
			this.lblWeldList = new System.Windows.Forms.Label();
			this.tabSettings = new System.Windows.Forms.TabPage();
			this.tableLayoutPanel_tabSettings = new System.Windows.Forms.TableLayoutPanel();
			this.gbStateFanout = new System.Windows.Forms.GroupBox();
			this.tableLayoutPanel_StateFanout = new System.Windows.Forms.TableLayoutPanel();
			this.listViewStateFanout = new GarroRix.ListViewDblBuf();
			this.hdrState = new System.Windows.Forms.ColumnHeader();
			this.hlpStateFanout = new System.Windows.Forms.PictureBox();
			this.cb_ChartSpan = new System.Windows.Forms.ComboBox();
			this.lb_ChartSpan = new System.Windows.Forms.Label();
			this.chkShowOnButton = new System.Windows.Forms.CheckBox();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.btnSaveData = new System.Windows.Forms.ToolStripButton();
			this.btnClearCharts = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.btnSaveLog = new System.Windows.Forms.ToolStripButton();
			this.btnClearLog = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.btnOutputOn = new System.Windows.Forms.ToolStripButton();
			this.tableLayoutPanelMain.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.tabCharts.SuspendLayout();
			this.tableLayoutPanel_tabCharts.SuspendLayout();
			this.flowLayoutPanel_ChartsVisable.SuspendLayout();
			this.panel_Charts_Settings_Status.SuspendLayout();
			this.panelLeft.SuspendLayout();
			this.panelCharts.SuspendLayout();
			this.tableLayoutPanelCharts.SuspendLayout();
			this.panelSettings.SuspendLayout();
			this.tableLayoutPanel_groupScheduleSettings.SuspendLayout();
			this.tabControl_groupScheduleSelection.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.panelRight.SuspendLayout();
			this.tabLogging.SuspendLayout();
			this.tableLayoutPanel_tabLogging.SuspendLayout();
			this.tabSettings.SuspendLayout();
			this.tableLayoutPanel_tabSettings.SuspendLayout();
			this.gbStateFanout.SuspendLayout();
			this.tableLayoutPanel_StateFanout.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.hlpStateFanout)).BeginInit();
			this.toolStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolTip1
			// 
			this.toolTip1.AutomaticDelay = 100;
			this.toolTip1.AutoPopDelay = 30000;
			this.toolTip1.InitialDelay = 100;
			this.toolTip1.ReshowDelay = 20;
			this.toolTip1.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
			this.toolTip1.Popup += new System.Windows.Forms.PopupEventHandler(this.toolTip1_Popup);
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
			this.tableLayoutPanelMain.Controls.Add(this.tabControl1, 0, 1);
			this.tableLayoutPanelMain.Controls.Add(this.toolStrip1, 0, 0);
			this.tableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanelMain.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanelMain.Margin = new System.Windows.Forms.Padding(0);
			this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
			this.tableLayoutPanelMain.RowCount = 2;
			this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanelMain.Size = new System.Drawing.Size(800, 550);
			this.tableLayoutPanelMain.TabIndex = 9;
			// 
			// tabControl1
			// 
			this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tabControl1.Controls.Add(this.tabCharts);
			this.tabControl1.Controls.Add(this.tabLogging);
			this.tabControl1.Controls.Add(this.tabSettings);
			this.tabControl1.Location = new System.Drawing.Point(3, 28);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(794, 519);
			this.tabControl1.TabIndex = 0;
			this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_TabIndexChanged);
			// 
			// tabCharts
			// 
			this.tabCharts.AutoScroll = true;
			this.tabCharts.Controls.Add(this.tableLayoutPanel_tabCharts);
			this.tabCharts.Location = new System.Drawing.Point(4, 22);
			this.tabCharts.Name = "tabCharts";
			this.tabCharts.Size = new System.Drawing.Size(786, 493);
			this.tabCharts.TabIndex = 0;
			this.tabCharts.Text = "Charts";
			this.tabCharts.UseVisualStyleBackColor = true;
			// 
			// tableLayoutPanel_tabCharts
			// 
			this.tableLayoutPanel_tabCharts.AutoScroll = true;
			this.tableLayoutPanel_tabCharts.AutoSize = true;
			this.tableLayoutPanel_tabCharts.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanel_tabCharts.ColumnCount = 3;
			this.tableLayoutPanel_tabCharts.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel_tabCharts.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel_tabCharts.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel_tabCharts.Controls.Add(this.flowLayoutPanel_ChartsVisable, 0, 2);
			this.tableLayoutPanel_tabCharts.Controls.Add(this.buttonPauseResume, 2, 2);
			this.tableLayoutPanel_tabCharts.Controls.Add(this.panel_Charts_Settings_Status, 0, 1);
			this.tableLayoutPanel_tabCharts.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel_tabCharts.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel_tabCharts.Margin = new System.Windows.Forms.Padding(0);
			this.tableLayoutPanel_tabCharts.Name = "tableLayoutPanel_tabCharts";
			this.tableLayoutPanel_tabCharts.RowCount = 3;
			this.tableLayoutPanel_tabCharts.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel_tabCharts.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel_tabCharts.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel_tabCharts.Size = new System.Drawing.Size(786, 493);
			this.tableLayoutPanel_tabCharts.TabIndex = 13;
			// 
			// flowLayoutPanel_ChartsVisable
			// 
			this.flowLayoutPanel_ChartsVisable.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.flowLayoutPanel_ChartsVisable.AutoScroll = true;
			this.flowLayoutPanel_ChartsVisable.AutoSize = true;
			this.flowLayoutPanel_ChartsVisable.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanel_tabCharts.SetColumnSpan(this.flowLayoutPanel_ChartsVisable, 2);
			this.flowLayoutPanel_ChartsVisable.Controls.Add(this.chkChartAVis);
			this.flowLayoutPanel_ChartsVisable.Controls.Add(this.chkChartVVis);
			this.flowLayoutPanel_ChartsVisable.Controls.Add(this.chkChartWVis);
			this.flowLayoutPanel_ChartsVisable.Controls.Add(this.chkChartGVis);
			this.flowLayoutPanel_ChartsVisable.Controls.Add(this.chkChartSVis);
			this.flowLayoutPanel_ChartsVisable.Controls.Add(this.chkChartTEVis);
			this.flowLayoutPanel_ChartsVisable.Controls.Add(this.chkChartMotorAmperageVis);
			this.flowLayoutPanel_ChartsVisable.Location = new System.Drawing.Point(3, 466);
			this.flowLayoutPanel_ChartsVisable.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
			this.flowLayoutPanel_ChartsVisable.MaximumSize = new System.Drawing.Size(0, 40);
			this.flowLayoutPanel_ChartsVisable.MinimumSize = new System.Drawing.Size(0, 20);
			this.flowLayoutPanel_ChartsVisable.Name = "flowLayoutPanel_ChartsVisable";
			this.flowLayoutPanel_ChartsVisable.Padding = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.flowLayoutPanel_ChartsVisable.Size = new System.Drawing.Size(692, 20);
			this.flowLayoutPanel_ChartsVisable.TabIndex = 10;
			// 
			// chkChartAVis
			// 
			this.chkChartAVis.AutoSize = true;
			this.chkChartAVis.Checked = true;
			this.chkChartAVis.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkChartAVis.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.chkChartAVis.Location = new System.Drawing.Point(5, 0);
			this.chkChartAVis.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
			this.chkChartAVis.Name = "chkChartAVis";
			this.chkChartAVis.Size = new System.Drawing.Size(74, 17);
			this.chkChartAVis.TabIndex = 1;
			this.chkChartAVis.Text = "Amperage";
			this.chkChartAVis.UseVisualStyleBackColor = true;
			this.chkChartAVis.CheckedChanged += new System.EventHandler(this.chkChartVis_CheckedChanged);
			// 
			// chkChartVVis
			// 
			this.chkChartVVis.AutoSize = true;
			this.chkChartVVis.Checked = true;
			this.chkChartVVis.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkChartVVis.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.chkChartVVis.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.chkChartVVis.Location = new System.Drawing.Point(85, 0);
			this.chkChartVVis.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
			this.chkChartVVis.Name = "chkChartVVis";
			this.chkChartVVis.Size = new System.Drawing.Size(62, 17);
			this.chkChartVVis.TabIndex = 2;
			this.chkChartVVis.Text = "Voltage";
			this.chkChartVVis.UseVisualStyleBackColor = true;
			this.chkChartVVis.CheckedChanged += new System.EventHandler(this.chkChartVis_CheckedChanged);
			// 
			// chkChartWVis
			// 
			this.chkChartWVis.AutoSize = true;
			this.chkChartWVis.Checked = true;
			this.chkChartWVis.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkChartWVis.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.chkChartWVis.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.chkChartWVis.Location = new System.Drawing.Point(153, 0);
			this.chkChartWVis.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
			this.chkChartWVis.Name = "chkChartWVis";
			this.chkChartWVis.Size = new System.Drawing.Size(104, 17);
			this.chkChartWVis.TabIndex = 3;
			this.chkChartWVis.Text = "Wire feed speed";
			this.chkChartWVis.UseVisualStyleBackColor = true;
			this.chkChartWVis.CheckedChanged += new System.EventHandler(this.chkChartVis_CheckedChanged);
			// 
			// chkChartGVis
			// 
			this.chkChartGVis.AutoSize = true;
			this.chkChartGVis.Checked = true;
			this.chkChartGVis.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkChartGVis.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.chkChartGVis.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.chkChartGVis.Location = new System.Drawing.Point(263, 0);
			this.chkChartGVis.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
			this.chkChartGVis.Name = "chkChartGVis";
			this.chkChartGVis.Size = new System.Drawing.Size(114, 17);
			this.chkChartGVis.TabIndex = 6;
			this.chkChartGVis.Text = "Global scale factor";
			this.chkChartGVis.UseVisualStyleBackColor = true;
			this.chkChartGVis.CheckedChanged += new System.EventHandler(this.chkChartVis_CheckedChanged);
			// 
			// chkChartSVis
			// 
			this.chkChartSVis.AutoSize = true;
			this.chkChartSVis.Checked = true;
			this.chkChartSVis.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkChartSVis.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.chkChartSVis.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.chkChartSVis.Location = new System.Drawing.Point(383, 0);
			this.chkChartSVis.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
			this.chkChartSVis.Name = "chkChartSVis";
			this.chkChartSVis.Size = new System.Drawing.Size(79, 17);
			this.chkChartSVis.TabIndex = 5;
			this.chkChartSVis.Text = "WeldScore";
			this.chkChartSVis.UseVisualStyleBackColor = true;
			this.chkChartSVis.CheckedChanged += new System.EventHandler(this.chkChartVis_CheckedChanged);
			// 
			// chkChartTEVis
			// 
			this.chkChartTEVis.AutoSize = true;
			this.chkChartTEVis.Checked = true;
			this.chkChartTEVis.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkChartTEVis.Location = new System.Drawing.Point(468, 0);
			this.chkChartTEVis.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
			this.chkChartTEVis.Name = "chkChartTEVis";
			this.chkChartTEVis.Size = new System.Drawing.Size(84, 17);
			this.chkChartTEVis.TabIndex = 7;
			this.chkChartTEVis.Text = "True Energy";
			this.chkChartTEVis.UseVisualStyleBackColor = true;
			this.chkChartTEVis.CheckedChanged += new System.EventHandler(this.chkChartVis_CheckedChanged);
			// 
			// chkChartMotorAmperageVis
			// 
			this.chkChartMotorAmperageVis.AutoSize = true;
			this.chkChartMotorAmperageVis.Checked = true;
			this.chkChartMotorAmperageVis.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkChartMotorAmperageVis.Location = new System.Drawing.Point(558, 0);
			this.chkChartMotorAmperageVis.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
			this.chkChartMotorAmperageVis.Name = "chkChartMotorAmperageVis";
			this.chkChartMotorAmperageVis.Size = new System.Drawing.Size(104, 17);
			this.chkChartMotorAmperageVis.TabIndex = 7;
			this.chkChartMotorAmperageVis.Text = "Motor Amperage";
			this.chkChartMotorAmperageVis.UseVisualStyleBackColor = true;
			this.chkChartMotorAmperageVis.CheckedChanged += new System.EventHandler(this.chkChartVis_CheckedChanged);
			// 
			// buttonPauseResume
			// 
			this.buttonPauseResume.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonPauseResume.AutoSize = true;
			this.buttonPauseResume.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.buttonPauseResume.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonPauseResume.ImageKey = "stopped";
			this.buttonPauseResume.ImageList = this.imageList1;
			this.buttonPauseResume.Location = new System.Drawing.Point(701, 462);
			this.buttonPauseResume.Name = "buttonPauseResume";
			this.buttonPauseResume.Padding = new System.Windows.Forms.Padding(1, 1, 1, 4);
			this.buttonPauseResume.Size = new System.Drawing.Size(82, 28);
			this.buttonPauseResume.TabIndex = 13;
			this.buttonPauseResume.Text = "Stopped";
			this.buttonPauseResume.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.buttonPauseResume.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.buttonPauseResume.UseVisualStyleBackColor = true;
			this.buttonPauseResume.Click += new System.EventHandler(this.buttonPauseResume_Click);
			// 
			// panel_Charts_Settings_Status
			// 
			this.panel_Charts_Settings_Status.AutoSize = true;
			this.panel_Charts_Settings_Status.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanel_tabCharts.SetColumnSpan(this.panel_Charts_Settings_Status, 3);
			this.panel_Charts_Settings_Status.Controls.Add(this.panelLeft);
			this.panel_Charts_Settings_Status.Controls.Add(this.splitter_vertical);
			this.panel_Charts_Settings_Status.Controls.Add(this.panelRight);
			this.panel_Charts_Settings_Status.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel_Charts_Settings_Status.Location = new System.Drawing.Point(3, 3);
			this.panel_Charts_Settings_Status.Name = "panel_Charts_Settings_Status";
			this.panel_Charts_Settings_Status.Size = new System.Drawing.Size(780, 453);
			this.panel_Charts_Settings_Status.TabIndex = 6;
			// 
			// panelLeft
			// 
			this.panelLeft.AutoSize = true;
			this.panelLeft.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.panelLeft.Controls.Add(this.panelCharts);
			this.panelLeft.Controls.Add(this.splitter_horizontal);
			this.panelLeft.Controls.Add(this.panelSettings);
			this.panelLeft.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelLeft.Location = new System.Drawing.Point(0, 0);
			this.panelLeft.Name = "panelLeft";
			this.panelLeft.Size = new System.Drawing.Size(616, 453);
			this.panelLeft.TabIndex = 6;
			// 
			// panelCharts
			// 
			this.panelCharts.AutoSize = true;
			this.panelCharts.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.panelCharts.Controls.Add(this.btnCollapseRight);
			this.panelCharts.Controls.Add(this.btnCollapseBottom);
			this.panelCharts.Controls.Add(this.tableLayoutPanelCharts);
			this.panelCharts.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelCharts.Location = new System.Drawing.Point(0, 0);
			this.panelCharts.Name = "panelCharts";
			this.panelCharts.Size = new System.Drawing.Size(616, 353);
			this.panelCharts.TabIndex = 5;
			this.panelCharts.Resize += new System.EventHandler(this.panelCharts_Resize);
			// 
			// btnCollapseRight
			// 
			this.btnCollapseRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnCollapseRight.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnCollapseRight.Image = global::PowerWaveManager.Properties.Resources.list_add;
			this.btnCollapseRight.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnCollapseRight.Location = new System.Drawing.Point(599, 0);
			this.btnCollapseRight.Margin = new System.Windows.Forms.Padding(1);
			this.btnCollapseRight.MaximumSize = new System.Drawing.Size(17, 17);
			this.btnCollapseRight.Name = "btnCollapseRight";
			this.btnCollapseRight.Size = new System.Drawing.Size(17, 17);
			this.btnCollapseRight.TabIndex = 8;
			this.btnCollapseRight.UseVisualStyleBackColor = true;
			this.btnCollapseRight.Click += new System.EventHandler(this.btnCollapseRight_Click);
			// 
			// btnCollapseBottom
			// 
			this.btnCollapseBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.btnCollapseBottom.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnCollapseBottom.Image = global::PowerWaveManager.Properties.Resources.list_add;
			this.btnCollapseBottom.Location = new System.Drawing.Point(0, 336);
			this.btnCollapseBottom.Margin = new System.Windows.Forms.Padding(1);
			this.btnCollapseBottom.MaximumSize = new System.Drawing.Size(17, 17);
			this.btnCollapseBottom.Name = "btnCollapseBottom";
			this.btnCollapseBottom.Size = new System.Drawing.Size(17, 17);
			this.btnCollapseBottom.TabIndex = 7;
			this.btnCollapseBottom.UseVisualStyleBackColor = true;
			this.btnCollapseBottom.Click += new System.EventHandler(this.btnCollapseBottom_Click);
			// 
			// tableLayoutPanelCharts
			// 
			this.tableLayoutPanelCharts.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanelCharts.ColumnCount = 1;
			this.tableLayoutPanelCharts.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanelCharts.Controls.Add(this.chartA, 0, 0);
			this.tableLayoutPanelCharts.Controls.Add(this.chartV, 0, 1);
			this.tableLayoutPanelCharts.Controls.Add(this.chartW, 0, 2);
			this.tableLayoutPanelCharts.Controls.Add(this.chartS, 0, 3);
			this.tableLayoutPanelCharts.Controls.Add(this.chartG, 0, 4);
			this.tableLayoutPanelCharts.Controls.Add(this.chartTE, 0, 5);
			this.tableLayoutPanelCharts.Controls.Add(this.chartMotorAmperage, 0, 6);
			this.tableLayoutPanelCharts.Controls.Add(this.tableLayoutPanel1, 0, 7);
			this.tableLayoutPanelCharts.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanelCharts.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanelCharts.Margin = new System.Windows.Forms.Padding(0);
			this.tableLayoutPanelCharts.Name = "tableLayoutPanelCharts";
			this.tableLayoutPanelCharts.RowCount = 8;
			this.tableLayoutPanelCharts.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
			this.tableLayoutPanelCharts.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66666F));
			this.tableLayoutPanelCharts.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66666F));
			this.tableLayoutPanelCharts.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66666F));
			this.tableLayoutPanelCharts.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
			this.tableLayoutPanelCharts.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
			this.tableLayoutPanelCharts.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
			this.tableLayoutPanelCharts.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanelCharts.Size = new System.Drawing.Size(616, 353);
			this.tableLayoutPanelCharts.TabIndex = 9;
			// 
			// chartA
			// 
			this.chartA.AntiAliasing = false;
			this.chartA.AutoScroll = true;
			this.chartA.AutoSize = true;
			this.chartA.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.chartA.BackgroundColorBottom = System.Drawing.Color.Black;
			this.chartA.BackgroundColorTop = System.Drawing.Color.Black;
			this.chartA.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
			this.chartA.BottomLabelFormat = "0.## s";
			this.chartA.BottomMax = 100D;
			this.chartA.BottomMin = 0D;
			this.chartA.BottomTicksDesired = 10D;
			this.chartA.BottomTitle = "";
			this.chartA.DividerOverlayOverride = true;
			this.chartA.DividerWidthOverride = -1;
			this.chartA.Dock = System.Windows.Forms.DockStyle.Fill;
			this.chartA.LabelColor = System.Drawing.Color.White;
			this.chartA.LabelFont = new System.Drawing.Font("Tahoma", 7F);
			this.chartA.LeftLabelFormat = "0.##";
			this.chartA.LeftLabelWidth = 32;
			this.chartA.LeftMax = 100D;
			this.chartA.LeftMin = 0D;
			this.chartA.LeftTicksDesired = 8D;
			this.chartA.LeftTitle = "Left Axis";
			this.chartA.Location = new System.Drawing.Point(1, 1);
			this.chartA.Margin = new System.Windows.Forms.Padding(1);
			this.chartA.Name = "chartA";
			this.chartA.ShowChartBorder = false;
			this.chartA.ShowHorizontalGridLines = true;
			this.chartA.ShowVerticalGridLines = true;
			this.chartA.Size = new System.Drawing.Size(614, 47);
			this.chartA.TabIndex = 1;
			this.chartA.TitleColor = System.Drawing.Color.White;
			this.chartA.TitleFont = new System.Drawing.Font("Tahoma", 7F);
			this.chartA.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chartA_MouseDown);
			this.chartA.MouseMove += new System.Windows.Forms.MouseEventHandler(this.chartA_MouseMove);
			this.chartA.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chartA_MouseUp);
			// 
			// chartV
			// 
			this.chartV.AntiAliasing = false;
			this.chartV.AutoScroll = true;
			this.chartV.AutoSize = true;
			this.chartV.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.chartV.BackgroundColorBottom = System.Drawing.Color.Black;
			this.chartV.BackgroundColorTop = System.Drawing.Color.Black;
			this.chartV.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
			this.chartV.BottomLabelFormat = "0.## s";
			this.chartV.BottomMax = 100D;
			this.chartV.BottomMin = 0D;
			this.chartV.BottomTicksDesired = 10D;
			this.chartV.BottomTitle = "";
			this.chartV.DividerOverlayOverride = true;
			this.chartV.DividerWidthOverride = -1;
			this.chartV.Dock = System.Windows.Forms.DockStyle.Fill;
			this.chartV.LabelColor = System.Drawing.Color.White;
			this.chartV.LabelFont = new System.Drawing.Font("Tahoma", 7F);
			this.chartV.LeftLabelFormat = "0.##";
			this.chartV.LeftLabelWidth = 32;
			this.chartV.LeftMax = 100D;
			this.chartV.LeftMin = 0D;
			this.chartV.LeftTicksDesired = 8D;
			this.chartV.LeftTitle = "Left Axis";
			this.chartV.Location = new System.Drawing.Point(1, 50);
			this.chartV.Margin = new System.Windows.Forms.Padding(1);
			this.chartV.Name = "chartV";
			this.chartV.ShowChartBorder = false;
			this.chartV.ShowHorizontalGridLines = true;
			this.chartV.ShowVerticalGridLines = true;
			this.chartV.Size = new System.Drawing.Size(614, 47);
			this.chartV.TabIndex = 2;
			this.chartV.TitleColor = System.Drawing.Color.White;
			this.chartV.TitleFont = new System.Drawing.Font("Tahoma", 7F);
			this.chartV.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chartA_MouseDown);
			this.chartV.MouseMove += new System.Windows.Forms.MouseEventHandler(this.chartA_MouseMove);
			this.chartV.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chartA_MouseUp);
			// 
			// chartW
			// 
			this.chartW.AntiAliasing = false;
			this.chartW.AutoScroll = true;
			this.chartW.AutoSize = true;
			this.chartW.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.chartW.BackgroundColorBottom = System.Drawing.Color.Black;
			this.chartW.BackgroundColorTop = System.Drawing.Color.Black;
			this.chartW.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
			this.chartW.BottomLabelFormat = "0.## s";
			this.chartW.BottomMax = 100D;
			this.chartW.BottomMin = 0D;
			this.chartW.BottomTicksDesired = 10D;
			this.chartW.BottomTitle = "";
			this.chartW.DividerOverlayOverride = true;
			this.chartW.DividerWidthOverride = -1;
			this.chartW.Dock = System.Windows.Forms.DockStyle.Fill;
			this.chartW.LabelColor = System.Drawing.Color.White;
			this.chartW.LabelFont = new System.Drawing.Font("Tahoma", 7F);
			this.chartW.LeftLabelFormat = "0.##";
			this.chartW.LeftLabelWidth = 32;
			this.chartW.LeftMax = 100D;
			this.chartW.LeftMin = 0D;
			this.chartW.LeftTicksDesired = 8D;
			this.chartW.LeftTitle = "Left Axis";
			this.chartW.Location = new System.Drawing.Point(1, 99);
			this.chartW.Margin = new System.Windows.Forms.Padding(1);
			this.chartW.Name = "chartW";
			this.chartW.ShowChartBorder = false;
			this.chartW.ShowHorizontalGridLines = true;
			this.chartW.ShowVerticalGridLines = true;
			this.chartW.Size = new System.Drawing.Size(614, 47);
			this.chartW.TabIndex = 3;
			this.chartW.TitleColor = System.Drawing.Color.White;
			this.chartW.TitleFont = new System.Drawing.Font("Tahoma", 7F);
			this.chartW.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chartA_MouseDown);
			this.chartW.MouseMove += new System.Windows.Forms.MouseEventHandler(this.chartA_MouseMove);
			this.chartW.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chartA_MouseUp);
			// 
			// chartS
			// 
			this.chartS.AntiAliasing = false;
			this.chartS.AutoScroll = true;
			this.chartS.AutoSize = true;
			this.chartS.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.chartS.BackgroundColorBottom = System.Drawing.Color.Black;
			this.chartS.BackgroundColorTop = System.Drawing.Color.Black;
			this.chartS.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
			this.chartS.BottomLabelFormat = "0.## s";
			this.chartS.BottomMax = 100D;
			this.chartS.BottomMin = 0D;
			this.chartS.BottomTicksDesired = 10D;
			this.chartS.BottomTitle = "";
			this.chartS.DividerOverlayOverride = true;
			this.chartS.DividerWidthOverride = -1;
			this.chartS.Dock = System.Windows.Forms.DockStyle.Fill;
			this.chartS.LabelColor = System.Drawing.Color.White;
			this.chartS.LabelFont = new System.Drawing.Font("Tahoma", 7F);
			this.chartS.LeftLabelFormat = "0.##";
			this.chartS.LeftLabelWidth = 32;
			this.chartS.LeftMax = 100D;
			this.chartS.LeftMin = 0D;
			this.chartS.LeftTicksDesired = 8D;
			this.chartS.LeftTitle = "Left Axis";
			this.chartS.Location = new System.Drawing.Point(1, 148);
			this.chartS.Margin = new System.Windows.Forms.Padding(1);
			this.chartS.Name = "chartS";
			this.chartS.ShowChartBorder = false;
			this.chartS.ShowHorizontalGridLines = true;
			this.chartS.ShowVerticalGridLines = true;
			this.chartS.Size = new System.Drawing.Size(614, 47);
			this.chartS.TabIndex = 5;
			this.chartS.TitleColor = System.Drawing.Color.White;
			this.chartS.TitleFont = new System.Drawing.Font("Tahoma", 7F);
			this.chartS.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chartA_MouseDown);
			this.chartS.MouseMove += new System.Windows.Forms.MouseEventHandler(this.chartA_MouseMove);
			this.chartS.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chartA_MouseUp);
			// 
			// chartG
			// 
			this.chartG.AntiAliasing = false;
			this.chartG.AutoScroll = true;
			this.chartG.AutoSize = true;
			this.chartG.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.chartG.BackgroundColorBottom = System.Drawing.Color.Black;
			this.chartG.BackgroundColorTop = System.Drawing.Color.Black;
			this.chartG.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
			this.chartG.BottomLabelFormat = "0.## s";
			this.chartG.BottomMax = 100D;
			this.chartG.BottomMin = 0D;
			this.chartG.BottomTicksDesired = 10D;
			this.chartG.BottomTitle = "";
			this.chartG.DividerOverlayOverride = true;
			this.chartG.DividerWidthOverride = -1;
			this.chartG.Dock = System.Windows.Forms.DockStyle.Fill;
			this.chartG.LabelColor = System.Drawing.Color.White;
			this.chartG.LabelFont = new System.Drawing.Font("Tahoma", 7F);
			this.chartG.LeftLabelFormat = "0.##";
			this.chartG.LeftLabelWidth = 32;
			this.chartG.LeftMax = 100D;
			this.chartG.LeftMin = 0D;
			this.chartG.LeftTicksDesired = 8D;
			this.chartG.LeftTitle = "Left Axis";
			this.chartG.Location = new System.Drawing.Point(1, 197);
			this.chartG.Margin = new System.Windows.Forms.Padding(1);
			this.chartG.Name = "chartG";
			this.chartG.ShowChartBorder = false;
			this.chartG.ShowHorizontalGridLines = true;
			this.chartG.ShowVerticalGridLines = true;
			this.chartG.Size = new System.Drawing.Size(614, 47);
			this.chartG.TabIndex = 6;
			this.chartG.TitleColor = System.Drawing.Color.White;
			this.chartG.TitleFont = new System.Drawing.Font("Tahoma", 7F);
			this.chartG.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chartA_MouseDown);
			this.chartG.MouseMove += new System.Windows.Forms.MouseEventHandler(this.chartA_MouseMove);
			this.chartG.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chartA_MouseUp);
			// 
			// chartTE
			// 
			this.chartTE.AntiAliasing = false;
			this.chartTE.AutoScroll = true;
			this.chartTE.AutoSize = true;
			this.chartTE.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.chartTE.BackgroundColorBottom = System.Drawing.Color.Black;
			this.chartTE.BackgroundColorTop = System.Drawing.Color.Black;
			this.chartTE.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
			this.chartTE.BottomLabelFormat = "0.## s";
			this.chartTE.BottomMax = 100D;
			this.chartTE.BottomMin = 0D;
			this.chartTE.BottomTicksDesired = 10D;
			this.chartTE.BottomTitle = "";
			this.chartTE.DividerOverlayOverride = true;
			this.chartTE.DividerWidthOverride = -1;
			this.chartTE.Dock = System.Windows.Forms.DockStyle.Fill;
			this.chartTE.LabelColor = System.Drawing.Color.White;
			this.chartTE.LabelFont = new System.Drawing.Font("Tahoma", 7F);
			this.chartTE.LeftLabelFormat = "0.##";
			this.chartTE.LeftLabelWidth = 32;
			this.chartTE.LeftMax = 100D;
			this.chartTE.LeftMin = 0D;
			this.chartTE.LeftTicksDesired = 8D;
			this.chartTE.LeftTitle = "Left Axis";
			this.chartTE.Location = new System.Drawing.Point(1, 246);
			this.chartTE.Margin = new System.Windows.Forms.Padding(1);
			this.chartTE.Name = "chartTE";
			this.chartTE.ShowChartBorder = false;
			this.chartTE.ShowHorizontalGridLines = true;
			this.chartTE.ShowVerticalGridLines = true;
			this.chartTE.Size = new System.Drawing.Size(614, 47);
			this.chartTE.TabIndex = 8;
			this.chartTE.TitleColor = System.Drawing.Color.White;
			this.chartTE.TitleFont = new System.Drawing.Font("Tahoma", 7F);
			// 
			// chartMotorAmperage
			// 
			this.chartMotorAmperage.AntiAliasing = false;
			this.chartMotorAmperage.AutoScroll = true;
			this.chartMotorAmperage.AutoSize = true;
			this.chartMotorAmperage.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.chartMotorAmperage.BackgroundColorBottom = System.Drawing.Color.Black;
			this.chartMotorAmperage.BackgroundColorTop = System.Drawing.Color.Black;
			this.chartMotorAmperage.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
			this.chartMotorAmperage.BottomLabelFormat = "0.## s";
			this.chartMotorAmperage.BottomMax = 100D;
			this.chartMotorAmperage.BottomMin = 0D;
			this.chartMotorAmperage.BottomTicksDesired = 10D;
			this.chartMotorAmperage.BottomTitle = "";
			this.chartMotorAmperage.DividerOverlayOverride = true;
			this.chartMotorAmperage.DividerWidthOverride = -1;
			this.chartMotorAmperage.Dock = System.Windows.Forms.DockStyle.Fill;
			this.chartMotorAmperage.LabelColor = System.Drawing.Color.White;
			this.chartMotorAmperage.LabelFont = new System.Drawing.Font("Tahoma", 7F);
			this.chartMotorAmperage.LeftLabelFormat = "0.##";
			this.chartMotorAmperage.LeftLabelWidth = 32;
			this.chartMotorAmperage.LeftMax = 100D;
			this.chartMotorAmperage.LeftMin = 0D;
			this.chartMotorAmperage.LeftTicksDesired = 8D;
			this.chartMotorAmperage.LeftTitle = "Left Axis";
			this.chartMotorAmperage.Location = new System.Drawing.Point(1, 295);
			this.chartMotorAmperage.Margin = new System.Windows.Forms.Padding(1);
			this.chartMotorAmperage.Name = "chartMotorAmperage";
			this.chartMotorAmperage.ShowChartBorder = false;
			this.chartMotorAmperage.ShowHorizontalGridLines = true;
			this.chartMotorAmperage.ShowVerticalGridLines = true;
			this.chartMotorAmperage.Size = new System.Drawing.Size(614, 47);
			this.chartMotorAmperage.TabIndex = 8;
			this.chartMotorAmperage.TitleColor = System.Drawing.Color.White;
			this.chartMotorAmperage.TitleFont = new System.Drawing.Font("Tahoma", 7F);
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tableLayoutPanel1.AutoSize = true;
			this.tableLayoutPanel1.ColumnCount = 3;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 16F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 350);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 1;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.Size = new System.Drawing.Size(610, 0);
			this.tableLayoutPanel1.TabIndex = 7;
			// 
			// splitter_horizontal
			// 
			this.splitter_horizontal.BackColor = System.Drawing.SystemColors.ControlDark;
			this.splitter_horizontal.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.splitter_horizontal.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.splitter_horizontal.Location = new System.Drawing.Point(0, 353);
			this.splitter_horizontal.Name = "splitter_horizontal";
			this.splitter_horizontal.Size = new System.Drawing.Size(616, 4);
			this.splitter_horizontal.TabIndex = 4;
			this.splitter_horizontal.TabStop = false;
			// 
			// panelSettings
			// 
			this.panelSettings.Controls.Add(this.tableLayoutPanel_groupScheduleSettings);
			this.panelSettings.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelSettings.Location = new System.Drawing.Point(0, 357);
			this.panelSettings.Name = "panelSettings";
			this.panelSettings.Size = new System.Drawing.Size(616, 96);
			this.panelSettings.TabIndex = 3;
			// 
			// tableLayoutPanel_groupScheduleSettings
			// 
			this.tableLayoutPanel_groupScheduleSettings.AutoSize = true;
			this.tableLayoutPanel_groupScheduleSettings.ColumnCount = 3;
			this.tableLayoutPanel_groupScheduleSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel_groupScheduleSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel_groupScheduleSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel_groupScheduleSettings.Controls.Add(this.lblGroupSelect, 0, 0);
			this.tableLayoutPanel_groupScheduleSettings.Controls.Add(this.comboGroupSelect, 1, 0);
			this.tableLayoutPanel_groupScheduleSettings.Controls.Add(this.tabControl_groupScheduleSelection, 0, 2);
			this.tableLayoutPanel_groupScheduleSettings.Controls.Add(this.btnMakeActive, 2, 0);
			this.tableLayoutPanel_groupScheduleSettings.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel_groupScheduleSettings.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel_groupScheduleSettings.Name = "tableLayoutPanel_groupScheduleSettings";
			this.tableLayoutPanel_groupScheduleSettings.RowCount = 3;
			this.tableLayoutPanel_groupScheduleSettings.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel_groupScheduleSettings.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel_groupScheduleSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel_groupScheduleSettings.Size = new System.Drawing.Size(616, 96);
			this.tableLayoutPanel_groupScheduleSettings.TabIndex = 11;
			// 
			// lblGroupSelect
			// 
			this.lblGroupSelect.AutoEllipsis = true;
			this.lblGroupSelect.AutoSize = true;
			this.lblGroupSelect.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblGroupSelect.Location = new System.Drawing.Point(3, 3);
			this.lblGroupSelect.Margin = new System.Windows.Forms.Padding(3);
			this.lblGroupSelect.MaximumSize = new System.Drawing.Size(MaxSettingsHeight, 0);
			this.lblGroupSelect.MinimumSize = new System.Drawing.Size(0, 23);
			this.lblGroupSelect.Name = "lblGroupSelect";
			this.lblGroupSelect.Size = new System.Drawing.Size(39, 23);
			this.lblGroupSelect.TabIndex = 15;
			this.lblGroupSelect.Text = "Group:";
			this.lblGroupSelect.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// comboGroupSelect
			// 
			this.comboGroupSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.comboGroupSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboGroupSelect.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.comboGroupSelect.FormattingEnabled = true;
			this.comboGroupSelect.Location = new System.Drawing.Point(48, 4);
			this.comboGroupSelect.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
			this.comboGroupSelect.Name = "comboGroupSelect";
			this.comboGroupSelect.Size = new System.Drawing.Size(459, 21);
			this.comboGroupSelect.TabIndex = 16;
			this.comboGroupSelect.DropDown += new System.EventHandler(this.comboGroupSelect_DropDown);
			this.comboGroupSelect.SelectedIndexChanged += new System.EventHandler(this.comboGroupSelect_SelectedIndexChanged);
			this.comboGroupSelect.DropDownClosed += new System.EventHandler(this.comboGroupSelect_DropDownClosed);
			// 
			// tabControl_groupScheduleSelection
			// 
			this.tableLayoutPanel_groupScheduleSettings.SetColumnSpan(this.tabControl_groupScheduleSelection, 3);
			this.tabControl_groupScheduleSelection.Controls.Add(this.tabPage1);
			this.tabControl_groupScheduleSelection.Controls.Add(this.tabPage2);
			this.tabControl_groupScheduleSelection.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl_groupScheduleSelection.Location = new System.Drawing.Point(0, 29);
			this.tabControl_groupScheduleSelection.Margin = new System.Windows.Forms.Padding(0);
			this.tabControl_groupScheduleSelection.Multiline = true;
			this.tabControl_groupScheduleSelection.Name = "tabControl_groupScheduleSelection";
			this.tabControl_groupScheduleSelection.SelectedIndex = 0;
			this.tabControl_groupScheduleSelection.Size = new System.Drawing.Size(616, 67);
			this.tabControl_groupScheduleSelection.TabIndex = 12;
			this.tabControl_groupScheduleSelection.SelectedIndexChanged += new System.EventHandler(this.tabControl_groupScheduleSelection_SelectedIndexChanged);
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.listViewSettings);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Size = new System.Drawing.Size(608, 41);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "Schedule1A";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// listViewSettings
			// 
			this.listViewSettings.AllowColumnReorder = true;
			this.listViewSettings.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.hdrSetting,
            this.hdrValue});
			this.listViewSettings.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listViewSettings.FullRowSelect = true;
			this.listViewSettings.HideSelection = false;
			this.listViewSettings.Location = new System.Drawing.Point(0, 0);
			this.listViewSettings.MultiSelect = false;
			this.listViewSettings.Name = "listViewSettings";
			this.listViewSettings.Size = new System.Drawing.Size(608, 41);
			this.listViewSettings.TabIndex = 12;
			this.listViewSettings.UseCompatibleStateImageBehavior = false;
			this.listViewSettings.View = System.Windows.Forms.View.Details;
			this.listViewSettings.DoubleClick += new System.EventHandler(this.OnListViewSettingsDoubleClick);
			// 
			// hdrSetting
			// 
			this.hdrSetting.Text = "Setting";
			this.hdrSetting.Width = MaxSettingsHeight;
			// 
			// hdrValue
			// 
			this.hdrValue.Text = "Value";
			this.hdrValue.Width = 92;
			// 
			// tabPage2
			// 
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Size = new System.Drawing.Size(608, 41);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "Schedule1B";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// btnMakeActive
			// 
			this.btnMakeActive.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.btnMakeActive.AutoSize = true;
			this.btnMakeActive.Location = new System.Drawing.Point(513, 3);
			this.btnMakeActive.Name = "btnMakeActive";
			this.btnMakeActive.Size = new System.Drawing.Size(100, 23);
			this.btnMakeActive.TabIndex = 13;
			this.btnMakeActive.Text = " Make Active";
			this.btnMakeActive.UseVisualStyleBackColor = true;
			this.btnMakeActive.Click += new System.EventHandler(this.btnMakeActive_Click);
			// 
			// splitter_vertical
			// 
			this.splitter_vertical.BackColor = System.Drawing.SystemColors.ControlDark;
			this.splitter_vertical.Dock = System.Windows.Forms.DockStyle.Right;
			this.splitter_vertical.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.splitter_vertical.Location = new System.Drawing.Point(616, 0);
			this.splitter_vertical.Name = "splitter_vertical";
			this.splitter_vertical.Size = new System.Drawing.Size(4, 453);
			this.splitter_vertical.TabIndex = 9;
			this.splitter_vertical.TabStop = false;
			// 
			// panelRight
			// 
			this.panelRight.Controls.Add(this.listViewStatus);
			this.panelRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.panelRight.Location = new System.Drawing.Point(620, 0);
			this.panelRight.MinimumSize = new System.Drawing.Size(160, 0);
			this.panelRight.Name = "panelRight";
			this.panelRight.Size = new System.Drawing.Size(160, 453);
			this.panelRight.TabIndex = 5;
			// 
			// listViewStatus
			// 
			this.listViewStatus.AllowColumnReorder = true;
			this.listViewStatus.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.hdrInfo});
			this.listViewStatus.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listViewStatus.FullRowSelect = true;
			listViewGroup5.Header = "Status";
			listViewGroup5.Name = "groupStatus";
			listViewGroup6.Header = "DeviceNet Faults";
			listViewGroup6.Name = "groupFaults";
			listViewGroup7.Header = "Active Group/Schedule";
			listViewGroup7.Name = "activeGroup";
			listViewGroup8.Header = "Welding Outputs";
			listViewGroup8.Name = "outputsGroup";
			this.listViewStatus.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
            listViewGroup5,
            listViewGroup6,
            listViewGroup7,
            listViewGroup8});
			this.listViewStatus.HideSelection = false;
			this.listViewStatus.Location = new System.Drawing.Point(0, 0);
			this.listViewStatus.Name = "listViewStatus";
			this.listViewStatus.Size = new System.Drawing.Size(160, 453);
			this.listViewStatus.TabIndex = 9;
			this.listViewStatus.UseCompatibleStateImageBehavior = false;
			this.listViewStatus.View = System.Windows.Forms.View.Details;
			// 
			// hdrInfo
			// 
			this.hdrInfo.Text = "Information";
			this.hdrInfo.Width = 140;
			// 
			// tabLogging
			// 
			this.tabLogging.AutoScroll = true;
			this.tabLogging.Controls.Add(this.tableLayoutPanel_tabLogging);
			this.tabLogging.Location = new System.Drawing.Point(4, 22);
			this.tabLogging.Name = "tabLogging";
			this.tabLogging.Padding = new System.Windows.Forms.Padding(3);
			this.tabLogging.Size = new System.Drawing.Size(786, 493);
			this.tabLogging.TabIndex = 2;
			this.tabLogging.Text = "Logged welds";
			this.tabLogging.UseVisualStyleBackColor = true;
			// 
			// tableLayoutPanel_tabLogging
			// 
			this.tableLayoutPanel_tabLogging.AutoScroll = true;
			this.tableLayoutPanel_tabLogging.AutoSize = true;
			this.tableLayoutPanel_tabLogging.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanel_tabLogging.ColumnCount = 1;
			this.tableLayoutPanel_tabLogging.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel_tabLogging.Controls.Add(this.listViewWeldLog, 0, 1);
			this.tableLayoutPanel_tabLogging.Controls.Add(this.lblWeldList, 0, 0);
			this.tableLayoutPanel_tabLogging.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel_tabLogging.Location = new System.Drawing.Point(3, 3);
			this.tableLayoutPanel_tabLogging.Name = "tableLayoutPanel_tabLogging";
			this.tableLayoutPanel_tabLogging.RowCount = 2;
			this.tableLayoutPanel_tabLogging.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel_tabLogging.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel_tabLogging.Size = new System.Drawing.Size(780, 487);
			this.tableLayoutPanel_tabLogging.TabIndex = 13;
			// 
			// listViewWeldLog
			// 
			this.listViewWeldLog.AllowColumnReorder = true;
			this.listViewWeldLog.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.hdrWeldNum,
            this.hdrDateTime,
            this.hdrDuration,
            this.hdrWeldMode,
            this.hdrWorkpoint,
            this.hdrWeldScore,
            this.hdrAvgA,
            this.hdrAvgV,
            this.hdrEnergy,
            this.hdrAvgMotorA});
			this.listViewWeldLog.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listViewWeldLog.FullRowSelect = true;
			this.listViewWeldLog.HideSelection = false;
			this.listViewWeldLog.Location = new System.Drawing.Point(3, 22);
			this.listViewWeldLog.Name = "listViewWeldLog";
			this.listViewWeldLog.Size = new System.Drawing.Size(774, 462);
			this.listViewWeldLog.TabIndex = 11;
			this.listViewWeldLog.UseCompatibleStateImageBehavior = false;
			this.listViewWeldLog.View = System.Windows.Forms.View.Details;
			// 
			// hdrWeldNum
			// 
			this.hdrWeldNum.Text = "#";
			// 
			// hdrDateTime
			// 
			this.hdrDateTime.Text = "Date/time";
			this.hdrDateTime.Width = 120;
			// 
			// hdrDuration
			// 
			this.hdrDuration.Text = "Duration (s)";
			this.hdrDuration.Width = 80;
			// 
			// hdrWeldMode
			// 
			this.hdrWeldMode.Text = "Weld mode";
			this.hdrWeldMode.Width = 80;
			// 
			// hdrWorkpoint
			// 
			this.hdrWorkpoint.Text = "Workpoint";
			this.hdrWorkpoint.Width = 80;
			// 
			// hdrWeldScore
			// 
			this.hdrWeldScore.Text = "WeldScore";
			this.hdrWeldScore.Width = 80;
			// 
			// hdrAvgA
			// 
			this.hdrAvgA.Text = "Average amps";
			this.hdrAvgA.Width = 100;
			// 
			// hdrAvgV
			// 
			this.hdrAvgV.Text = "Average volts";
			this.hdrAvgV.Width = 100;
			// 
			// hdrEnergy
			// 
			this.hdrEnergy.Text = "True Energy";
			this.hdrEnergy.Width = 100;
			// 
			// hdrAvgMotorA
			// 
			this.hdrAvgMotorA.Text = "Average Motor Amps";
			this.hdrAvgMotorA.Width = 130;
			// 
			// lblWeldList
			// 
			this.lblWeldList.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblWeldList.AutoEllipsis = true;
			this.lblWeldList.AutoSize = true;
			this.lblWeldList.Location = new System.Drawing.Point(3, 3);
			this.lblWeldList.Margin = new System.Windows.Forms.Padding(3);
			this.lblWeldList.Name = "lblWeldList";
			this.lblWeldList.Size = new System.Drawing.Size(442, 13);
			this.lblWeldList.TabIndex = 12;
			this.lblWeldList.Text = "This is a list of welds that have been performed by this machine during this Obs" +
    "erver session:";
			// 
			// tabSettings
			// 
			this.tabSettings.AutoScroll = true;
			this.tabSettings.Controls.Add(this.tableLayoutPanel_tabSettings);
			this.tabSettings.Location = new System.Drawing.Point(4, 22);
			this.tabSettings.Name = "tabSettings";
			this.tabSettings.Padding = new System.Windows.Forms.Padding(3);
			this.tabSettings.Size = new System.Drawing.Size(786, 493);
			this.tabSettings.TabIndex = 1;
			this.tabSettings.Text = "Settings";
			this.tabSettings.UseVisualStyleBackColor = true;
			// 
			// tableLayoutPanel_tabSettings
			// 
			this.tableLayoutPanel_tabSettings.AutoSize = true;
			this.tableLayoutPanel_tabSettings.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanel_tabSettings.ColumnCount = 3;
			this.tableLayoutPanel_tabSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel_tabSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.tableLayoutPanel_tabSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel_tabSettings.Controls.Add(this.gbStateFanout, 0, 0);
			this.tableLayoutPanel_tabSettings.Controls.Add(this.cb_ChartSpan, 2, 2);
			this.tableLayoutPanel_tabSettings.Controls.Add(this.lb_ChartSpan, 2, 1);
			this.tableLayoutPanel_tabSettings.Controls.Add(this.chkShowOnButton, 2, 0);
			this.tableLayoutPanel_tabSettings.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel_tabSettings.Location = new System.Drawing.Point(3, 3);
			this.tableLayoutPanel_tabSettings.Name = "tableLayoutPanel_tabSettings";
			this.tableLayoutPanel_tabSettings.RowCount = 5;
			this.tableLayoutPanel_tabSettings.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel_tabSettings.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel_tabSettings.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel_tabSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 280F));
			this.tableLayoutPanel_tabSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel_tabSettings.Size = new System.Drawing.Size(780, 487);
			this.tableLayoutPanel_tabSettings.TabIndex = 14;
			// 
			// gbStateFanout
			// 
			this.gbStateFanout.AutoSize = true;
			this.gbStateFanout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.gbStateFanout.Controls.Add(this.tableLayoutPanel_StateFanout);
			this.gbStateFanout.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbStateFanout.Location = new System.Drawing.Point(3, 3);
			this.gbStateFanout.MinimumSize = new System.Drawing.Size(250, 0);
			this.gbStateFanout.Name = "gbStateFanout";
			this.tableLayoutPanel_tabSettings.SetRowSpan(this.gbStateFanout, 4);
			this.gbStateFanout.Size = new System.Drawing.Size(250, 295);
			this.gbStateFanout.TabIndex = 2;
			this.gbStateFanout.TabStop = false;
			this.gbStateFanout.Text = "Parameter state fanout";
			// 
			// tableLayoutPanel_StateFanout
			// 
			this.tableLayoutPanel_StateFanout.AutoScroll = true;
			this.tableLayoutPanel_StateFanout.AutoSize = true;
			this.tableLayoutPanel_StateFanout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanel_StateFanout.ColumnCount = 2;
			this.tableLayoutPanel_StateFanout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel_StateFanout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel_StateFanout.Controls.Add(this.listViewStateFanout, 0, 0);
			this.tableLayoutPanel_StateFanout.Controls.Add(this.hlpStateFanout, 1, 0);
			this.tableLayoutPanel_StateFanout.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel_StateFanout.Location = new System.Drawing.Point(3, 16);
			this.tableLayoutPanel_StateFanout.Name = "tableLayoutPanel_StateFanout";
			this.tableLayoutPanel_StateFanout.RowCount = 2;
			this.tableLayoutPanel_StateFanout.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel_StateFanout.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel_StateFanout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel_StateFanout.Size = new System.Drawing.Size(244, 276);
			this.tableLayoutPanel_StateFanout.TabIndex = 14;
			// 
			// listViewStateFanout
			// 
			this.listViewStateFanout.AllowColumnReorder = true;
			this.listViewStateFanout.CheckBoxes = true;
			this.listViewStateFanout.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.hdrState});
			this.listViewStateFanout.FullRowSelect = true;
			this.listViewStateFanout.HideSelection = false;
			this.listViewStateFanout.Location = new System.Drawing.Point(3, 3);
			this.listViewStateFanout.MinimumSize = new System.Drawing.Size(210, 270);
			this.listViewStateFanout.Name = "listViewStateFanout";
			this.tableLayoutPanel_StateFanout.SetRowSpan(this.listViewStateFanout, 2);
			this.listViewStateFanout.Size = new System.Drawing.Size(210, 270);
			this.listViewStateFanout.TabIndex = 12;
			this.listViewStateFanout.UseCompatibleStateImageBehavior = false;
			this.listViewStateFanout.View = System.Windows.Forms.View.Details;
			this.listViewStateFanout.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.lstStateFanout_ItemChecked);
			// 
			// hdrState
			// 
			this.hdrState.Text = "State";
			this.hdrState.Width = 100;
			// 
			// hlpStateFanout
			// 
			this.hlpStateFanout.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.hlpStateFanout.Cursor = System.Windows.Forms.Cursors.Hand;
			this.hlpStateFanout.ErrorImage = global::PowerWaveManager.Properties.Resources.help;
			this.hlpStateFanout.Image = global::PowerWaveManager.Properties.Resources.help;
			this.hlpStateFanout.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.hlpStateFanout.InitialImage = global::PowerWaveManager.Properties.Resources.help;
			this.hlpStateFanout.Location = new System.Drawing.Point(219, 3);
			this.hlpStateFanout.MaximumSize = new System.Drawing.Size(376, 0);
			this.hlpStateFanout.Name = "hlpStateFanout";
			this.hlpStateFanout.Size = new System.Drawing.Size(22, 22);
			this.hlpStateFanout.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.hlpStateFanout.TabIndex = 13;
			this.hlpStateFanout.TabStop = false;
			this.hlpStateFanout.Tag = "msg_hlpStateFanout";
			this.hlpStateFanout.Click += new System.EventHandler(this.hlpStateFanout_Click);
			this.hlpStateFanout.MouseLeave += new System.EventHandler(this.hlpStateFanout_MouseLeave);
			// 
			// cb_ChartSpan
			// 
			this.cb_ChartSpan.Enabled = false;
			this.cb_ChartSpan.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cb_ChartSpan.FormattingEnabled = true;
			this.cb_ChartSpan.Items.AddRange(new object[] {
            "10",
            "20",
            "30",
            "40",
            "50",
            "60"});
			this.cb_ChartSpan.Location = new System.Drawing.Point(289, 45);
			this.cb_ChartSpan.Name = "cb_ChartSpan";
			this.cb_ChartSpan.Size = new System.Drawing.Size(125, 21);
			this.cb_ChartSpan.TabIndex = 11;
			this.cb_ChartSpan.Visible = false;
			this.cb_ChartSpan.SelectedIndexChanged += new System.EventHandler(this.cb_ChartSpan_SelectedIndexChanged);
			// 
			// lb_ChartSpan
			// 
			this.lb_ChartSpan.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lb_ChartSpan.AutoEllipsis = true;
			this.lb_ChartSpan.AutoSize = true;
			this.lb_ChartSpan.Location = new System.Drawing.Point(289, 26);
			this.lb_ChartSpan.Margin = new System.Windows.Forms.Padding(3);
			this.lb_ChartSpan.Name = "lb_ChartSpan";
			this.lb_ChartSpan.Size = new System.Drawing.Size(60, 13);
			this.lb_ChartSpan.TabIndex = 10;
			this.lb_ChartSpan.Text = "Chart Span";
			this.lb_ChartSpan.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lb_ChartSpan.Visible = false;
			// 
			// chkShowOnButton
			// 
			this.chkShowOnButton.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.chkShowOnButton.AutoSize = true;
			this.chkShowOnButton.Location = new System.Drawing.Point(289, 3);
			this.chkShowOnButton.Name = "chkShowOnButton";
			this.chkShowOnButton.Size = new System.Drawing.Size(165, 17);
			this.chkShowOnButton.TabIndex = 1;
			this.chkShowOnButton.Text = "Show Output ON/OFF button";
			this.chkShowOnButton.UseVisualStyleBackColor = true;
			this.chkShowOnButton.CheckedChanged += new System.EventHandler(this.chkShowOnButton_CheckedChanged);
			// 
			// toolStrip1
			// 
			this.toolStrip1.BackgroundImage = global::PowerWaveManager.Properties.Resources.toolbarback;
			this.toolStrip1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnSaveData,
            this.btnClearCharts,
            this.toolStripSeparator1,
            this.btnSaveLog,
            this.btnClearLog,
            this.toolStripSeparator2,
            this.btnOutputOn});
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(800, 25);
			this.toolStrip1.TabIndex = 1;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// btnSaveData
			// 
			this.btnSaveData.AutoToolTip = false;
			this.btnSaveData.Image = global::PowerWaveManager.Properties.Resources.media_floppy;
			this.btnSaveData.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnSaveData.Name = "btnSaveData";
			this.btnSaveData.Size = new System.Drawing.Size(107, 22);
			this.btnSaveData.Text = "Save chart data";
			this.btnSaveData.Click += new System.EventHandler(this.btnSaveData_Click);
			// 
			// btnClearCharts
			// 
			this.btnClearCharts.AutoToolTip = false;
			this.btnClearCharts.Image = global::PowerWaveManager.Properties.Resources.edit_clear;
			this.btnClearCharts.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnClearCharts.Name = "btnClearCharts";
			this.btnClearCharts.Size = new System.Drawing.Size(89, 22);
			this.btnClearCharts.Text = "Clear charts";
			this.btnClearCharts.Click += new System.EventHandler(this.btnClearCharts_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
			// 
			// btnSaveLog
			// 
			this.btnSaveLog.AutoToolTip = false;
			this.btnSaveLog.Image = global::PowerWaveManager.Properties.Resources.media_floppy;
			this.btnSaveLog.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnSaveLog.Name = "btnSaveLog";
			this.btnSaveLog.Size = new System.Drawing.Size(99, 22);
			this.btnSaveLog.Text = "Save weld log";
			this.btnSaveLog.Click += new System.EventHandler(this.btnSaveLog_Click);
			// 
			// btnClearLog
			// 
			this.btnClearLog.AutoToolTip = false;
			this.btnClearLog.Image = global::PowerWaveManager.Properties.Resources.edit_clear;
			this.btnClearLog.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnClearLog.Name = "btnClearLog";
			this.btnClearLog.Size = new System.Drawing.Size(102, 22);
			this.btnClearLog.Text = "Clear weld log";
			this.btnClearLog.Click += new System.EventHandler(this.btnClearLog_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
			// 
			// btnOutputOn
			// 
			this.btnOutputOn.AutoToolTip = false;
			this.btnOutputOn.Enabled = false;
			this.btnOutputOn.Image = global::PowerWaveManager.Properties.Resources.emblem_important;
			this.btnOutputOn.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnOutputOn.Name = "btnOutputOn";
			this.btnOutputOn.Size = new System.Drawing.Size(111, 22);
			this.btnOutputOn.Text = "Turn output ON";
			this.btnOutputOn.Click += new System.EventHandler(this.btnOutputOn_Click);
			// 
			// ObserverForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(800, 550);
			this.Controls.Add(this.tableLayoutPanelMain);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.KeyPreview = true;
			this.Name = "ObserverForm";
			this.ShowInTaskbar = false;
			this.Text = "ObserverForm";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ObserverForm_FormClosing);
			this.Load += new System.EventHandler(this.ObserverForm_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ObserverForm_KeyDown);
			this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ObserverForm_KeyUp);
			this.tableLayoutPanelMain.ResumeLayout(false);
			this.tableLayoutPanelMain.PerformLayout();
			this.tabControl1.ResumeLayout(false);
			this.tabCharts.ResumeLayout(false);
			this.tabCharts.PerformLayout();
			this.tableLayoutPanel_tabCharts.ResumeLayout(false);
			this.tableLayoutPanel_tabCharts.PerformLayout();
			this.flowLayoutPanel_ChartsVisable.ResumeLayout(false);
			this.flowLayoutPanel_ChartsVisable.PerformLayout();
			this.panel_Charts_Settings_Status.ResumeLayout(false);
			this.panel_Charts_Settings_Status.PerformLayout();
			this.panelLeft.ResumeLayout(false);
			this.panelLeft.PerformLayout();
			this.panelCharts.ResumeLayout(false);
			this.tableLayoutPanelCharts.ResumeLayout(false);
			this.tableLayoutPanelCharts.PerformLayout();
			this.panelSettings.ResumeLayout(false);
			this.panelSettings.PerformLayout();
			this.tableLayoutPanel_groupScheduleSettings.ResumeLayout(false);
			this.tableLayoutPanel_groupScheduleSettings.PerformLayout();
			this.tabControl_groupScheduleSelection.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.panelRight.ResumeLayout(false);
			this.tabLogging.ResumeLayout(false);
			this.tabLogging.PerformLayout();
			this.tableLayoutPanel_tabLogging.ResumeLayout(false);
			this.tableLayoutPanel_tabLogging.PerformLayout();
			this.tabSettings.ResumeLayout(false);
			this.tabSettings.PerformLayout();
			this.tableLayoutPanel_tabSettings.ResumeLayout(false);
			this.tableLayoutPanel_tabSettings.PerformLayout();
			this.gbStateFanout.ResumeLayout(false);
			this.gbStateFanout.PerformLayout();
			this.tableLayoutPanel_StateFanout.ResumeLayout(false);
			this.tableLayoutPanel_StateFanout.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.hlpStateFanout)).EndInit();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
