namespace PowerWaveManager.WeldScore
{
    partial class WeldScoreTrainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WeldScoreTrainForm));
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.removeAllWeldsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSaveWSData = new System.Windows.Forms.ToolStripMenuItem();
            this.loadWeldToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyWeldToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.renameWeldToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.timerTrainUpdate = new System.Windows.Forms.Timer(this.components);
            this.toolTipChartA = new System.Windows.Forms.ToolTip(this.components);
            this.tableLayoutPanelWeldScoreTrain = new System.Windows.Forms.TableLayoutPanel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.treeWelds = new PowerWaveManager.CustomControls.TreeViewProper();
            this.gbSettings = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelCharts = new System.Windows.Forms.TableLayoutPanel();
            this.chartV = new PowerWaveManager.CustomControls.ChartControl();
            this.chartW = new PowerWaveManager.CustomControls.ChartControl();
            this.chartA = new PowerWaveManager.CustomControls.ChartControl();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.btnMaxZoom = new System.Windows.Forms.ToolStripButton();
            this.btnZoomIn = new System.Windows.Forms.ToolStripButton();
            this.btnZoomOut = new System.Windows.Forms.ToolStripButton();
            this.btnMinZoom = new System.Windows.Forms.ToolStripButton();
            this.btnMoveLeft = new System.Windows.Forms.ToolStripButton();
            this.btnRightMove = new System.Windows.Forms.ToolStripButton();
            this.btnEndExpansion = new System.Windows.Forms.ToolStripButton();
            this.splitterHorizontal = new System.Windows.Forms.Splitter();
            this.lstTrainParams = new GarroRix.ListViewDblBuf();
            this.hdrValue = new System.Windows.Forms.ColumnHeader();
            this.hdrParameter = new System.Windows.Forms.ColumnHeader();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnStartTrain = new System.Windows.Forms.ToolStripButton();
            this.btnStopTrain = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnApplyData = new System.Windows.Forms.ToolStripButton();
            this.btnApplySettings = new System.Windows.Forms.Button();
            this.tableLayoutPanelStatus = new System.Windows.Forms.TableLayoutPanel();
            this.waitAnimation1 = new GarroRix.WaitAnimation();
            this.lblStatus = new System.Windows.Forms.Label();
            this.lbl_issue = new System.Windows.Forms.Label();
            this.iconsFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.lblTrainWeldScore = new System.Windows.Forms.Label();
            this.lblTrainVoltage = new System.Windows.Forms.Label();
            this.lblTrainAmperage = new System.Windows.Forms.Label();
            this.lblTrainWireFeedSpeed = new System.Windows.Forms.Label();
            this.lblTrainWeldDuration = new System.Windows.Forms.Label();
            this.contextMenuStrip1.SuspendLayout();
            this.tableLayoutPanelWeldScoreTrain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.gbSettings.SuspendLayout();
            this.tableLayoutPanelCharts.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.tableLayoutPanelStatus.SuspendLayout();
            this.iconsFlowLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.removeAllWeldsToolStripMenuItem,
            this.mnuDelete,
            this.mnuSaveWSData,
            this.loadWeldToolStripMenuItem,
            this.copyWeldToolStripMenuItem,
            this.renameWeldToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(239, 160);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // removeAllWeldsToolStripMenuItem
            // 
            this.removeAllWeldsToolStripMenuItem.Name = "removeAllWeldsToolStripMenuItem";
            this.removeAllWeldsToolStripMenuItem.Size = new System.Drawing.Size(238, 26);
            this.removeAllWeldsToolStripMenuItem.Text = "Remove all welds";
            this.removeAllWeldsToolStripMenuItem.Click += new System.EventHandler(this.removeAllWeldsToolStripMenuItem_Click);
            // 
            // mnuDelete
            // 
            this.mnuDelete.Image = global::PowerWaveManager.Properties.Resources.edit_clear;
            this.mnuDelete.Name = "mnuDelete";
            this.mnuDelete.Size = new System.Drawing.Size(238, 26);
            this.mnuDelete.Text = "Delete training weld data file";
            this.mnuDelete.Click += new System.EventHandler(this.mnuDelete_Click);
            // 
            // mnuSaveWSData
            // 
            this.mnuSaveWSData.Name = "mnuSaveWSData";
            this.mnuSaveWSData.Size = new System.Drawing.Size(238, 26);
            this.mnuSaveWSData.Text = "Save WeldScore training data";
            this.mnuSaveWSData.Visible = false;
            // 
            // loadWeldToolStripMenuItem
            // 
            this.loadWeldToolStripMenuItem.Name = "loadWeldToolStripMenuItem";
            this.loadWeldToolStripMenuItem.Size = new System.Drawing.Size(238, 26);
            this.loadWeldToolStripMenuItem.Text = "Load training weld data file";
            this.loadWeldToolStripMenuItem.Click += new System.EventHandler(this.loadWeldToolStripMenuItem_Click);
            // 
            // copyWeldToolStripMenuItem
            // 
            this.copyWeldToolStripMenuItem.Name = "copyWeldToolStripMenuItem";
            this.copyWeldToolStripMenuItem.Size = new System.Drawing.Size(238, 26);
            this.copyWeldToolStripMenuItem.Text = "Copy training weld data file";
            this.copyWeldToolStripMenuItem.Click += new System.EventHandler(this.copyWeldToolStripMenuItem_Click);
            // 
            // renameWeldToolStripMenuItem
            // 
            this.renameWeldToolStripMenuItem.Name = "renameWeldToolStripMenuItem";
            this.renameWeldToolStripMenuItem.Size = new System.Drawing.Size(238, 26);
            this.renameWeldToolStripMenuItem.Text = "Rename training weld data file";
            this.renameWeldToolStripMenuItem.Click += new System.EventHandler(this.renameWeldToolStripMenuItem_Click);
            // 
            // timerTrainUpdate
            // 
            this.timerTrainUpdate.Enabled = true;
            this.timerTrainUpdate.Interval = 300;
            this.timerTrainUpdate.Tick += new System.EventHandler(this.timerTrainUpdate_Tick);
            // 
            // toolTipChartA
            // 
            this.toolTipChartA.AutomaticDelay = 100;
            this.toolTipChartA.AutoPopDelay = 30000;
            this.toolTipChartA.InitialDelay = 100;
            this.toolTipChartA.ReshowDelay = 20;
            this.toolTipChartA.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // 
            // tableLayoutPanelWeldScoreTrain
            // 
            this.tableLayoutPanelWeldScoreTrain.AutoSize = true;
            this.tableLayoutPanelWeldScoreTrain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelWeldScoreTrain.ColumnCount = 1;
            this.tableLayoutPanelWeldScoreTrain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelWeldScoreTrain.Controls.Add(this.splitContainer1, 0, 3);
            this.tableLayoutPanelWeldScoreTrain.Controls.Add(this.toolStrip1, 0, 0);
            this.tableLayoutPanelWeldScoreTrain.Controls.Add(this.btnApplySettings, 0, 4);
            this.tableLayoutPanelWeldScoreTrain.Controls.Add(this.tableLayoutPanelStatus, 0, 2);
            this.tableLayoutPanelWeldScoreTrain.Controls.Add(this.iconsFlowLayoutPanel, 0, 1);
            this.tableLayoutPanelWeldScoreTrain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelWeldScoreTrain.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelWeldScoreTrain.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tableLayoutPanelWeldScoreTrain.Name = "tableLayoutPanelWeldScoreTrain";
            this.tableLayoutPanelWeldScoreTrain.RowCount = 5;
            this.tableLayoutPanelWeldScoreTrain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelWeldScoreTrain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelWeldScoreTrain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelWeldScoreTrain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelWeldScoreTrain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelWeldScoreTrain.Size = new System.Drawing.Size(800, 550);
            this.tableLayoutPanelWeldScoreTrain.TabIndex = 27;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(3, 89);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.treeWelds);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.gbSettings);
            this.splitContainer1.Size = new System.Drawing.Size(794, 425);
            this.splitContainer1.SplitterDistance = 204;
            this.splitContainer1.TabIndex = 16;
            // 
            // treeWelds
            // 
            this.treeWelds.CheckBoxes = true;
            this.treeWelds.ContextMenuStrip = this.contextMenuStrip1;
            this.treeWelds.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeWelds.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.treeWelds.FullRowSelect = true;
            this.treeWelds.HideSelection = false;
            this.treeWelds.LabelEdit = true;
            this.treeWelds.Location = new System.Drawing.Point(0, 0);
            this.treeWelds.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.treeWelds.Name = "treeWelds";
            this.treeWelds.Size = new System.Drawing.Size(204, 425);
            this.treeWelds.TabIndex = 0;
            this.treeWelds.BeforeLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.treeWelds_BeforeLabelEdit);
            this.treeWelds.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.treeWelds_AfterLabelEdit);
            this.treeWelds.BeforeCheck += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeWelds_BeforeCheck);
            this.treeWelds.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeWelds_AfterCheck);
            this.treeWelds.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeWelds_BeforeExpand);
            this.treeWelds.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.treeWelds_DrawNode);
            this.treeWelds.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeWelds_AfterSelect);
            // 
            // gbSettings
            // 
            this.gbSettings.AutoSize = true;
            this.gbSettings.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbSettings.Controls.Add(this.tableLayoutPanelCharts);
            this.gbSettings.Controls.Add(this.splitterHorizontal);
            this.gbSettings.Controls.Add(this.lstTrainParams);
            this.gbSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbSettings.Location = new System.Drawing.Point(0, 0);
            this.gbSettings.Name = "gbSettings";
            this.gbSettings.Size = new System.Drawing.Size(586, 425);
            this.gbSettings.TabIndex = 20;
            this.gbSettings.TabStop = false;
            this.gbSettings.Text = "Trained limits for Profile 1";
            // 
            // tableLayoutPanelCharts
            // 
            this.tableLayoutPanelCharts.AutoSize = true;
            this.tableLayoutPanelCharts.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelCharts.ColumnCount = 1;
            this.tableLayoutPanelCharts.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelCharts.Controls.Add(this.chartV, 0, 2);
            this.tableLayoutPanelCharts.Controls.Add(this.chartW, 0, 3);
            this.tableLayoutPanelCharts.Controls.Add(this.chartA, 0, 1);
            this.tableLayoutPanelCharts.Controls.Add(this.toolStrip2, 0, 0);
            this.tableLayoutPanelCharts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelCharts.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanelCharts.Name = "tableLayoutPanelCharts";
            this.tableLayoutPanelCharts.RowCount = 4;
            this.tableLayoutPanelCharts.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelCharts.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanelCharts.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanelCharts.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanelCharts.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tableLayoutPanelCharts.Size = new System.Drawing.Size(580, 317);
            this.tableLayoutPanelCharts.TabIndex = 23;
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
            this.chartV.Cursor = System.Windows.Forms.Cursors.Default;
            this.chartV.DividerOverlayOverride = false;
            this.chartV.DividerWidthOverride = -1;
            this.chartV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartV.LabelColor = System.Drawing.Color.White;
            this.chartV.LabelFont = new System.Drawing.Font("Tahoma", 7F);
            this.chartV.LeftLabelFormat = "0.##";
            this.chartV.LeftLabelWidth = 32;
            this.chartV.LeftMax = 100D;
            this.chartV.LeftMin = 0D;
            this.chartV.LeftTicksDesired = 5D;
            this.chartV.LeftTitle = "Left Axis";
            this.chartV.Location = new System.Drawing.Point(1, 120);
            this.chartV.Margin = new System.Windows.Forms.Padding(1);
            this.chartV.Name = "chartV";
            this.chartV.ShowChartBorder = false;
            this.chartV.ShowHorizontalGridLines = true;
            this.chartV.ShowVerticalGridLines = true;
            this.chartV.Size = new System.Drawing.Size(578, 97);
            this.chartV.TabIndex = 1;
            this.chartV.TitleColor = System.Drawing.Color.White;
            this.chartV.TitleFont = new System.Drawing.Font("Tahoma", 7F);
            this.chartV.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chart_MouseDown);
            this.chartV.MouseMove += new System.Windows.Forms.MouseEventHandler(this.chart_MouseMove);
            this.chartV.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chart_MouseUp);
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
            this.chartW.Cursor = System.Windows.Forms.Cursors.Default;
            this.chartW.DividerOverlayOverride = false;
            this.chartW.DividerWidthOverride = -1;
            this.chartW.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartW.LabelColor = System.Drawing.Color.White;
            this.chartW.LabelFont = new System.Drawing.Font("Tahoma", 7F);
            this.chartW.LeftLabelFormat = "0.##";
            this.chartW.LeftLabelWidth = 32;
            this.chartW.LeftMax = 100D;
            this.chartW.LeftMin = 0D;
            this.chartW.LeftTicksDesired = 5D;
            this.chartW.LeftTitle = "Left Axis";
            this.chartW.Location = new System.Drawing.Point(1, 219);
            this.chartW.Margin = new System.Windows.Forms.Padding(1);
            this.chartW.Name = "chartW";
            this.chartW.ShowChartBorder = false;
            this.chartW.ShowHorizontalGridLines = true;
            this.chartW.ShowVerticalGridLines = true;
            this.chartW.Size = new System.Drawing.Size(578, 97);
            this.chartW.TabIndex = 2;
            this.chartW.TitleColor = System.Drawing.Color.White;
            this.chartW.TitleFont = new System.Drawing.Font("Tahoma", 7F);
            this.chartW.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chart_MouseDown);
            this.chartW.MouseMove += new System.Windows.Forms.MouseEventHandler(this.chart_MouseMove);
            this.chartW.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chart_MouseUp);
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
            this.chartA.Cursor = System.Windows.Forms.Cursors.Default;
            this.chartA.DividerOverlayOverride = false;
            this.chartA.DividerWidthOverride = -1;
            this.chartA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartA.LabelColor = System.Drawing.Color.White;
            this.chartA.LabelFont = new System.Drawing.Font("Tahoma", 7F);
            this.chartA.LeftLabelFormat = "0.##";
            this.chartA.LeftLabelWidth = 32;
            this.chartA.LeftMax = 100D;
            this.chartA.LeftMin = 0D;
            this.chartA.LeftTicksDesired = 5D;
            this.chartA.LeftTitle = "Left Axis";
            this.chartA.Location = new System.Drawing.Point(1, 21);
            this.chartA.Margin = new System.Windows.Forms.Padding(1);
            this.chartA.Name = "chartA";
            this.chartA.ShowChartBorder = false;
            this.chartA.ShowHorizontalGridLines = true;
            this.chartA.ShowVerticalGridLines = true;
            this.chartA.Size = new System.Drawing.Size(578, 97);
            this.chartA.TabIndex = 0;
            this.chartA.TitleColor = System.Drawing.Color.White;
            this.chartA.TitleFont = new System.Drawing.Font("Tahoma", 7F);
            this.chartA.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chart_MouseDown);
            this.chartA.MouseMove += new System.Windows.Forms.MouseEventHandler(this.chart_MouseMove);
            this.chartA.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chart_MouseUp);
            // 
            // toolStrip2
            // 
            this.toolStrip2.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnMaxZoom,
            this.btnZoomIn,
            this.btnZoomOut,
            this.btnMinZoom,
            this.btnMoveLeft,
            this.btnRightMove,
            this.btnEndExpansion});
            this.toolStrip2.Location = new System.Drawing.Point(0, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(580, 20);
            this.toolStrip2.TabIndex = 3;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // btnMaxZoom
            // 
            this.btnMaxZoom.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnMaxZoom.Image = ((System.Drawing.Image)(resources.GetObject("btnMaxZoom.Image")));
            this.btnMaxZoom.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnMaxZoom.Name = "btnMaxZoom";
            this.btnMaxZoom.Size = new System.Drawing.Size(24, 17);
            this.btnMaxZoom.Text = "Max Zoom";
            this.btnMaxZoom.Click += new System.EventHandler(this.btnMaxZoom_Click);
            // 
            // btnZoomIn
            // 
            this.btnZoomIn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnZoomIn.Image = ((System.Drawing.Image)(resources.GetObject("btnZoomIn.Image")));
            this.btnZoomIn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnZoomIn.Name = "btnZoomIn";
            this.btnZoomIn.Size = new System.Drawing.Size(24, 17);
            this.btnZoomIn.Text = "Zoom in";
            this.btnZoomIn.Click += new System.EventHandler(this.btnZoomIn_Click);
            // 
            // btnZoomOut
            // 
            this.btnZoomOut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnZoomOut.Image = ((System.Drawing.Image)(resources.GetObject("btnZoomOut.Image")));
            this.btnZoomOut.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnZoomOut.Name = "btnZoomOut";
            this.btnZoomOut.Size = new System.Drawing.Size(24, 17);
            this.btnZoomOut.Text = "Zoom out";
            this.btnZoomOut.Click += new System.EventHandler(this.btnZoomOut_Click);
            // 
            // btnMinZoom
            // 
            this.btnMinZoom.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnMinZoom.Image = ((System.Drawing.Image)(resources.GetObject("btnMinZoom.Image")));
            this.btnMinZoom.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnMinZoom.Name = "btnMinZoom";
            this.btnMinZoom.Size = new System.Drawing.Size(24, 17);
            this.btnMinZoom.Text = "Min Zoom";
            this.btnMinZoom.Click += new System.EventHandler(this.btnMinZoom_Click);
            // 
            // btnMoveLeft
            // 
            this.btnMoveLeft.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnMoveLeft.Image = ((System.Drawing.Image)(resources.GetObject("btnMoveLeft.Image")));
            this.btnMoveLeft.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnMoveLeft.Name = "btnMoveLeft";
            this.btnMoveLeft.Size = new System.Drawing.Size(24, 17);
            this.btnMoveLeft.Text = "Move left";
            this.btnMoveLeft.Click += new System.EventHandler(this.btnMoveLeft_Click);
            // 
            // btnRightMove
            // 
            this.btnRightMove.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnRightMove.Image = ((System.Drawing.Image)(resources.GetObject("btnRightMove.Image")));
            this.btnRightMove.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnRightMove.Name = "btnRightMove";
            this.btnRightMove.Size = new System.Drawing.Size(24, 17);
            this.btnRightMove.Text = "Move Right";
            this.btnRightMove.Click += new System.EventHandler(this.btnRightMove_Click);
            // 
            // btnEndExpansion
            // 
            this.btnEndExpansion.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnEndExpansion.Image = ((System.Drawing.Image)(resources.GetObject("btnEndExpansion.Image")));
            this.btnEndExpansion.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnEndExpansion.Name = "btnEndExpansion";
            this.btnEndExpansion.Size = new System.Drawing.Size(24, 17);
            this.btnEndExpansion.Text = "End Zoom";
            this.btnEndExpansion.Click += new System.EventHandler(this.btnEndExpansion_Click);
            // 
            // splitterHorizontal
            // 
            this.splitterHorizontal.BackColor = System.Drawing.SystemColors.ControlDark;
            this.splitterHorizontal.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitterHorizontal.Location = new System.Drawing.Point(3, 333);
            this.splitterHorizontal.MinExtra = 36;
            this.splitterHorizontal.MinSize = 0;
            this.splitterHorizontal.Name = "splitterHorizontal";
            this.splitterHorizontal.Size = new System.Drawing.Size(580, 4);
            this.splitterHorizontal.TabIndex = 21;
            this.splitterHorizontal.TabStop = false;
            // 
            // lstTrainParams
            // 
            this.lstTrainParams.AllowColumnReorder = true;
            this.lstTrainParams.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.hdrValue,
            this.hdrParameter});
            this.lstTrainParams.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lstTrainParams.FullRowSelect = true;
            this.lstTrainParams.HideSelection = false;
            this.lstTrainParams.LabelEdit = true;
            this.lstTrainParams.Location = new System.Drawing.Point(3, 337);
            this.lstTrainParams.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.lstTrainParams.MultiSelect = false;
            this.lstTrainParams.Name = "lstTrainParams";
            this.lstTrainParams.Size = new System.Drawing.Size(580, 85);
            this.lstTrainParams.TabIndex = 20;
            this.lstTrainParams.UseCompatibleStateImageBehavior = false;
            this.lstTrainParams.View = System.Windows.Forms.View.Details;
            this.lstTrainParams.AfterLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.lstTrainParams_AfterLabelEdit);
            this.lstTrainParams.BeforeLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.lstTrainParams_BeforeLabelEdit);
            // 
            // hdrValue
            // 
            this.hdrValue.Text = "Value";
            this.hdrValue.Width = 80;
            // 
            // hdrParameter
            // 
            this.hdrParameter.Text = "Parameter";
            this.hdrParameter.Width = 200;
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackgroundImage = global::PowerWaveManager.Properties.Resources.toolbarback;
            this.toolStrip1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnStartTrain,
            this.btnStopTrain,
            this.toolStripSeparator1,
            this.btnApplyData});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(800, 27);
            this.toolStrip1.TabIndex = 18;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // btnStartTrain
            // 
            this.btnStartTrain.AutoToolTip = false;
            this.btnStartTrain.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnStartTrain.Image = global::PowerWaveManager.Properties.Resources.application_certificate;
            this.btnStartTrain.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnStartTrain.Name = "btnStartTrain";
            this.btnStartTrain.Size = new System.Drawing.Size(99, 24);
            this.btnStartTrain.Text = "Start training";
            this.btnStartTrain.Click += new System.EventHandler(this.btnStartTrain_Click);
            // 
            // btnStopTrain
            // 
            this.btnStopTrain.AutoToolTip = false;
            this.btnStopTrain.Enabled = false;
            this.btnStopTrain.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnStopTrain.Image = global::PowerWaveManager.Properties.Resources.process_stop;
            this.btnStopTrain.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnStopTrain.Name = "btnStopTrain";
            this.btnStopTrain.Size = new System.Drawing.Size(99, 24);
            this.btnStopTrain.Text = "Stop training";
            this.btnStopTrain.Click += new System.EventHandler(this.btnStopTrain_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 27);
            // 
            // btnApplyData
            // 
            this.btnApplyData.AutoToolTip = false;
            this.btnApplyData.Enabled = false;
            this.btnApplyData.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnApplyData.Image = global::PowerWaveManager.Properties.Resources.go_next;
            this.btnApplyData.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnApplyData.Name = "btnApplyData";
            this.btnApplyData.Size = new System.Drawing.Size(132, 24);
            this.btnApplyData.Text = "Apply training data";
            this.btnApplyData.Visible = false;
            this.btnApplyData.Click += new System.EventHandler(this.btnApplyData_Click);
            // 
            // btnApplySettings
            // 
            this.btnApplySettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnApplySettings.AutoSize = true;
            this.btnApplySettings.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnApplySettings.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnApplySettings.Image = global::PowerWaveManager.Properties.Resources.go_next;
            this.btnApplySettings.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnApplySettings.Location = new System.Drawing.Point(2, 519);
            this.btnApplySettings.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.btnApplySettings.Name = "btnApplySettings";
            this.btnApplySettings.Padding = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.btnApplySettings.Size = new System.Drawing.Size(121, 29);
            this.btnApplySettings.TabIndex = 26;
            this.btnApplySettings.Text = "Apply Settings";
            this.btnApplySettings.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnApplySettings.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnApplySettings.UseVisualStyleBackColor = true;
            this.btnApplySettings.Click += new System.EventHandler(this.btnApplySettings_Click);
            // 
            // tableLayoutPanelStatus
            // 
            this.tableLayoutPanelStatus.AutoSize = true;
            this.tableLayoutPanelStatus.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelStatus.ColumnCount = 3;
            this.tableLayoutPanelStatus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelStatus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 400F));
            this.tableLayoutPanelStatus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelStatus.Controls.Add(this.waitAnimation1, 0, 0);
            this.tableLayoutPanelStatus.Controls.Add(this.lblStatus, 1, 0);
            this.tableLayoutPanelStatus.Controls.Add(this.lbl_issue, 2, 0);
            this.tableLayoutPanelStatus.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanelStatus.Location = new System.Drawing.Point(2, 56);
            this.tableLayoutPanelStatus.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tableLayoutPanelStatus.Name = "tableLayoutPanelStatus";
            this.tableLayoutPanelStatus.RowCount = 1;
            this.tableLayoutPanelStatus.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelStatus.Size = new System.Drawing.Size(796, 28);
            this.tableLayoutPanelStatus.TabIndex = 20;
            // 
            // waitAnimation1
            // 
            this.waitAnimation1.Animate = false;
            this.waitAnimation1.AnimationImage = ((System.Drawing.Image)(resources.GetObject("waitAnimation1.AnimationImage")));
            this.waitAnimation1.AnimationSize = new System.Drawing.Size(32, 32);
            this.waitAnimation1.BackColor = System.Drawing.Color.Transparent;
            this.waitAnimation1.Location = new System.Drawing.Point(4, 4);
            this.waitAnimation1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.waitAnimation1.Name = "waitAnimation1";
            this.waitAnimation1.Size = new System.Drawing.Size(32, 20);
            this.waitAnimation1.TabIndex = 15;
            // 
            // lblStatus
            // 
            this.lblStatus.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblStatus.AutoEllipsis = true;
            this.lblStatus.AutoSize = true;
            this.lblStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatus.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblStatus.Location = new System.Drawing.Point(42, 7);
            this.lblStatus.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(43, 13);
            this.lblStatus.TabIndex = 19;
            this.lblStatus.Text = "Status";
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_issue
            // 
            this.lbl_issue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl_issue.AutoSize = true;
            this.lbl_issue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_issue.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lbl_issue.Location = new System.Drawing.Point(443, 7);
            this.lbl_issue.Name = "lbl_issue";
            this.lbl_issue.Size = new System.Drawing.Size(0, 13);
            this.lbl_issue.TabIndex = 20;
            this.lbl_issue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // iconsFlowLayoutPanel
            // 
            this.iconsFlowLayoutPanel.AutoScroll = true;
            this.iconsFlowLayoutPanel.AutoSize = true;
            this.iconsFlowLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.iconsFlowLayoutPanel.Controls.Add(this.lblTrainWeldScore);
            this.iconsFlowLayoutPanel.Controls.Add(this.lblTrainVoltage);
            this.iconsFlowLayoutPanel.Controls.Add(this.lblTrainAmperage);
            this.iconsFlowLayoutPanel.Controls.Add(this.lblTrainWireFeedSpeed);
            this.iconsFlowLayoutPanel.Controls.Add(this.lblTrainWeldDuration);
            this.iconsFlowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.iconsFlowLayoutPanel.Location = new System.Drawing.Point(2, 29);
            this.iconsFlowLayoutPanel.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.iconsFlowLayoutPanel.MaximumSize = new System.Drawing.Size(0, 42);
            this.iconsFlowLayoutPanel.MinimumSize = new System.Drawing.Size(0, 19);
            this.iconsFlowLayoutPanel.Name = "iconsFlowLayoutPanel";
            this.iconsFlowLayoutPanel.Padding = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.iconsFlowLayoutPanel.Size = new System.Drawing.Size(439, 23);
            this.iconsFlowLayoutPanel.TabIndex = 28;
            this.iconsFlowLayoutPanel.WrapContents = false;
            // 
            // lblTrainWeldScore
            // 
            this.lblTrainWeldScore.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblTrainWeldScore.AutoEllipsis = true;
            this.lblTrainWeldScore.AutoSize = true;
            this.lblTrainWeldScore.Image = global::PowerWaveManager.Properties.Resources.Enabled;
            this.lblTrainWeldScore.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTrainWeldScore.Location = new System.Drawing.Point(5, 5);
            this.lblTrainWeldScore.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.lblTrainWeldScore.Name = "lblTrainWeldScore";
            this.lblTrainWeldScore.Size = new System.Drawing.Size(78, 13);
            this.lblTrainWeldScore.TabIndex = 25;
            this.lblTrainWeldScore.Text = "      WeldScore";
            this.lblTrainWeldScore.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTrainVoltage
            // 
            this.lblTrainVoltage.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblTrainVoltage.AutoEllipsis = true;
            this.lblTrainVoltage.AutoSize = true;
            this.lblTrainVoltage.Image = global::PowerWaveManager.Properties.Resources.Enabled;
            this.lblTrainVoltage.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTrainVoltage.Location = new System.Drawing.Point(87, 5);
            this.lblTrainVoltage.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.lblTrainVoltage.Name = "lblTrainVoltage";
            this.lblTrainVoltage.Size = new System.Drawing.Size(61, 13);
            this.lblTrainVoltage.TabIndex = 26;
            this.lblTrainVoltage.Text = "      Voltage";
            this.lblTrainVoltage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTrainAmperage
            // 
            this.lblTrainAmperage.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblTrainAmperage.AutoEllipsis = true;
            this.lblTrainAmperage.AutoSize = true;
            this.lblTrainAmperage.Image = global::PowerWaveManager.Properties.Resources.Enabled;
            this.lblTrainAmperage.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTrainAmperage.Location = new System.Drawing.Point(152, 5);
            this.lblTrainAmperage.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.lblTrainAmperage.Name = "lblTrainAmperage";
            this.lblTrainAmperage.Size = new System.Drawing.Size(73, 13);
            this.lblTrainAmperage.TabIndex = 27;
            this.lblTrainAmperage.Text = "      Amperage";
            this.lblTrainAmperage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTrainWireFeedSpeed
            // 
            this.lblTrainWireFeedSpeed.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblTrainWireFeedSpeed.AutoEllipsis = true;
            this.lblTrainWireFeedSpeed.AutoSize = true;
            this.lblTrainWireFeedSpeed.Image = global::PowerWaveManager.Properties.Resources.Enabled;
            this.lblTrainWireFeedSpeed.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTrainWireFeedSpeed.Location = new System.Drawing.Point(229, 5);
            this.lblTrainWireFeedSpeed.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.lblTrainWireFeedSpeed.Name = "lblTrainWireFeedSpeed";
            this.lblTrainWireFeedSpeed.Size = new System.Drawing.Size(108, 13);
            this.lblTrainWireFeedSpeed.TabIndex = 28;
            this.lblTrainWireFeedSpeed.Text = "      Wire Feed Speed";
            this.lblTrainWireFeedSpeed.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTrainWeldDuration
            // 
            this.lblTrainWeldDuration.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblTrainWeldDuration.AutoEllipsis = true;
            this.lblTrainWeldDuration.AutoSize = true;
            this.lblTrainWeldDuration.Image = global::PowerWaveManager.Properties.Resources.Enabled;
            this.lblTrainWeldDuration.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTrainWeldDuration.Location = new System.Drawing.Point(341, 5);
            this.lblTrainWeldDuration.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.lblTrainWeldDuration.Name = "lblTrainWeldDuration";
            this.lblTrainWeldDuration.Size = new System.Drawing.Size(93, 13);
            this.lblTrainWeldDuration.TabIndex = 29;
            this.lblTrainWeldDuration.Text = "      Weld Duration";
            this.lblTrainWeldDuration.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // WeldScoreTrainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(800, 550);
            this.Controls.Add(this.tableLayoutPanelWeldScoreTrain);
            this.Cursor = System.Windows.Forms.Cursors.Cross;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "WeldScoreTrainForm";
            this.Text = "WeldScoreTrainForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.WeldScoreTrainForm_FormClosing);
            this.Load += new System.EventHandler(this.WeldScoreTrainForm_Load);
            this.Resize += new System.EventHandler(this.WeldScoreTrainForm_Resize);
            this.contextMenuStrip1.ResumeLayout(false);
            this.tableLayoutPanelWeldScoreTrain.ResumeLayout(false);
            this.tableLayoutPanelWeldScoreTrain.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.gbSettings.ResumeLayout(false);
            this.gbSettings.PerformLayout();
            this.tableLayoutPanelCharts.ResumeLayout(false);
            this.tableLayoutPanelCharts.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.tableLayoutPanelStatus.ResumeLayout(false);
            this.tableLayoutPanelStatus.PerformLayout();
            this.iconsFlowLayoutPanel.ResumeLayout(false);
            this.iconsFlowLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btnStartTrain;
        private System.Windows.Forms.ToolStripButton btnStopTrain;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton btnApplyData;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Timer timerTrainUpdate;
        private GarroRix.WaitAnimation waitAnimation1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem mnuDelete;
        private System.Windows.Forms.ToolTip toolTipChartA;
        private System.Windows.Forms.ToolStripMenuItem mnuSaveWSData;
        private System.Windows.Forms.ToolStripMenuItem loadWeldToolStripMenuItem;
        private System.Windows.Forms.Button btnApplySettings;
        private System.Windows.Forms.ToolStripMenuItem copyWeldToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem removeAllWeldsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem renameWeldToolStripMenuItem;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelWeldScoreTrain;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelStatus;
        private System.Windows.Forms.FlowLayoutPanel iconsFlowLayoutPanel;
        private System.Windows.Forms.Label lblTrainWeldScore;
        private System.Windows.Forms.Label lblTrainVoltage;
        private System.Windows.Forms.Label lblTrainAmperage;
        private System.Windows.Forms.Label lblTrainWireFeedSpeed;
        private System.Windows.Forms.Label lblTrainWeldDuration;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private PowerWaveManager.CustomControls.TreeViewProper treeWelds;
        private System.Windows.Forms.GroupBox gbSettings;
        private PowerWaveManager.CustomControls.ChartControl chartW;
        private PowerWaveManager.CustomControls.ChartControl chartV;
        private PowerWaveManager.CustomControls.ChartControl chartA;
        private System.Windows.Forms.Splitter splitterHorizontal;
        private GarroRix.ListViewDblBuf lstTrainParams;
        private System.Windows.Forms.ColumnHeader hdrValue;
        private System.Windows.Forms.ColumnHeader hdrParameter;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelCharts;
        private System.Windows.Forms.Label lbl_issue;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton btnZoomIn;
        private System.Windows.Forms.ToolStripButton btnZoomOut;
        private System.Windows.Forms.ToolStripButton btnMaxZoom;
        private System.Windows.Forms.ToolStripButton btnMinZoom;
        private System.Windows.Forms.ToolStripButton btnEndExpansion;
        private System.Windows.Forms.ToolStripButton btnMoveLeft;
        private System.Windows.Forms.ToolStripButton btnRightMove;
    }
}
