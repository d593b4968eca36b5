namespace PowerWaveManager.WeldView
{
    partial class WeldViewForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WeldViewForm));
            this.toolStripWizard = new System.Windows.Forms.ToolStrip();
            this.btnWizard = new System.Windows.Forms.ToolStripButton();
            this.btnGetTrace = new System.Windows.Forms.ToolStripButton();
            this.btnG4800Settings = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.btnClearBuffer = new System.Windows.Forms.ToolStripButton();
            this.btnSettings = new System.Windows.Forms.ToolStripButton();
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabData = new System.Windows.Forms.TabPage();
            this.lvWeldData = new GarroRix.ListViewDblBuf();
            this.tabCharts = new System.Windows.Forms.TabPage();
            this.tableLayoutPanelCharts = new System.Windows.Forms.TableLayoutPanel();
            this.toolStripChartZoom = new System.Windows.Forms.ToolStrip();
            this.btnMaxZoom = new System.Windows.Forms.ToolStripButton();
            this.btnZoomIn = new System.Windows.Forms.ToolStripButton();
            this.btnZoomOut = new System.Windows.Forms.ToolStripButton();
            this.btnMinZoom = new System.Windows.Forms.ToolStripButton();
            this.panelCharts = new System.Windows.Forms.Panel();
            this.scrollData = new System.Windows.Forms.HScrollBar();
            this.toolStripOpenSave = new System.Windows.Forms.ToolStrip();
            this.btnOpen = new System.Windows.Forms.ToolStripButton();
            this.btnSave = new System.Windows.Forms.ToolStripButton();
            this.btnExport = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripMenuItemExportCSV = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemExportTabDelimited = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.lblSearch = new System.Windows.Forms.ToolStripLabel();
            this.cbChannel = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.cbOperator = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.txtSearch = new System.Windows.Forms.ToolStripTextBox();
            this.btnSearch = new System.Windows.Forms.ToolStripButton();
            this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
            this.toolStripWizard.SuspendLayout();
            this.tabControlMain.SuspendLayout();
            this.tabData.SuspendLayout();
            this.tabCharts.SuspendLayout();
            this.tableLayoutPanelCharts.SuspendLayout();
            this.toolStripChartZoom.SuspendLayout();
            this.toolStripOpenSave.SuspendLayout();
            this.tableLayoutPanelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripWizard
            // 
            this.toolStripWizard.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("toolStripWizard.BackgroundImage")));
            this.toolStripWizard.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.toolStripWizard.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnWizard,
            this.btnGetTrace,
            this.btnG4800Settings,
            this.toolStripSeparator3,
            this.btnClearBuffer,
            this.btnSettings});
            this.toolStripWizard.Location = new System.Drawing.Point(0, 0);
            this.toolStripWizard.Name = "toolStripWizard";
            this.toolStripWizard.Size = new System.Drawing.Size(800, 25);
            this.toolStripWizard.TabIndex = 0;
            this.toolStripWizard.Text = "toolStrip1";
            // 
            // btnWizard
            // 
            this.btnWizard.AutoToolTip = false;
            this.btnWizard.Image = ((System.Drawing.Image)(resources.GetObject("btnWizard.Image")));
            this.btnWizard.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnWizard.Name = "btnWizard";
            this.btnWizard.Size = new System.Drawing.Size(150, 22);
            this.btnWizard.Text = "Acquire new weld trace";
            this.btnWizard.Click += new System.EventHandler(this.btnWizard_Click);
            // 
            // btnGetTrace
            // 
            this.btnGetTrace.AutoToolTip = false;
            this.btnGetTrace.Image = ((System.Drawing.Image)(resources.GetObject("btnGetTrace.Image")));
            this.btnGetTrace.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnGetTrace.Name = "btnGetTrace";
            this.btnGetTrace.Size = new System.Drawing.Size(160, 22);
            this.btnGetTrace.Text = "Read trace from machine";
            this.btnGetTrace.Click += new System.EventHandler(this.btnGetTrace_Click);
            // 
            // btnG4800Settings
            // 
            this.btnG4800Settings.AutoToolTip = false;
            this.btnG4800Settings.Image = ((System.Drawing.Image)(resources.GetObject("btnG4800Settings.Image")));
            this.btnG4800Settings.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnG4800Settings.Name = "btnG4800Settings";
            this.btnG4800Settings.Size = new System.Drawing.Size(98, 22);
            this.btnG4800Settings.Text = "Trace settings";
            this.btnG4800Settings.Click += new System.EventHandler(this.btnG4800Settings_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // btnClearBuffer
            // 
            this.btnClearBuffer.AutoToolTip = false;
            this.btnClearBuffer.Image = ((System.Drawing.Image)(resources.GetObject("btnClearBuffer.Image")));
            this.btnClearBuffer.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnClearBuffer.Name = "btnClearBuffer";
            this.btnClearBuffer.Size = new System.Drawing.Size(118, 22);
            this.btnClearBuffer.Text = "Clear trace buffer";
            this.btnClearBuffer.Click += new System.EventHandler(this.btnClearBuffer_Click);
            // 
            // btnSettings
            // 
            this.btnSettings.AutoToolTip = false;
            this.btnSettings.Image = ((System.Drawing.Image)(resources.GetObject("btnSettings.Image")));
            this.btnSettings.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.Size = new System.Drawing.Size(98, 22);
            this.btnSettings.Text = "Trace settings";
            this.btnSettings.Click += new System.EventHandler(this.btnSettings_Click);
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabData);
            this.tabControlMain.Controls.Add(this.tabCharts);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(3, 53);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Size = new System.Drawing.Size(794, 494);
            this.tabControlMain.TabIndex = 1;
            // 
            // tabData
            // 
            this.tabData.Controls.Add(this.lvWeldData);
            this.tabData.Location = new System.Drawing.Point(4, 22);
            this.tabData.Name = "tabData";
            this.tabData.Padding = new System.Windows.Forms.Padding(3);
            this.tabData.Size = new System.Drawing.Size(786, 468);
            this.tabData.TabIndex = 0;
            this.tabData.Text = "Weld Data";
            this.tabData.UseVisualStyleBackColor = true;
            // 
            // lvWeldData
            // 
            this.lvWeldData.AllowColumnReorder = true;
            this.lvWeldData.AllowDrop = true;
            this.lvWeldData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvWeldData.FullRowSelect = true;
            this.lvWeldData.GridLines = true;
            this.lvWeldData.HideSelection = false;
            this.lvWeldData.Location = new System.Drawing.Point(3, 3);
            this.lvWeldData.Name = "lvWeldData";
            this.lvWeldData.Size = new System.Drawing.Size(780, 462);
            this.lvWeldData.TabIndex = 0;
            this.lvWeldData.UseCompatibleStateImageBehavior = false;
            this.lvWeldData.View = System.Windows.Forms.View.Details;
            this.lvWeldData.VirtualMode = true;
            this.lvWeldData.RetrieveVirtualItem += new System.Windows.Forms.RetrieveVirtualItemEventHandler(this.lvWeldDataRetrieveVirtualItem);
            this.lvWeldData.DragDrop += new System.Windows.Forms.DragEventHandler(this.WeldViewForm_DragDrop);
            this.lvWeldData.DragEnter += new System.Windows.Forms.DragEventHandler(this.WeldViewForm_DragEnter);
            // 
            // tabCharts
            // 
            this.tabCharts.Controls.Add(this.tableLayoutPanelCharts);
            this.tabCharts.Location = new System.Drawing.Point(4, 22);
            this.tabCharts.Name = "tabCharts";
            this.tabCharts.Padding = new System.Windows.Forms.Padding(3);
            this.tabCharts.Size = new System.Drawing.Size(786, 468);
            this.tabCharts.TabIndex = 1;
            this.tabCharts.Text = "Charts";
            this.tabCharts.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanelCharts
            // 
            this.tableLayoutPanelCharts.AutoSize = true;
            this.tableLayoutPanelCharts.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelCharts.ColumnCount = 1;
            this.tableLayoutPanelCharts.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelCharts.Controls.Add(this.toolStripChartZoom, 0, 0);
            this.tableLayoutPanelCharts.Controls.Add(this.panelCharts, 0, 1);
            this.tableLayoutPanelCharts.Controls.Add(this.scrollData, 0, 2);
            this.tableLayoutPanelCharts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelCharts.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanelCharts.Name = "tableLayoutPanelCharts";
            this.tableLayoutPanelCharts.RowCount = 3;
            this.tableLayoutPanelCharts.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelCharts.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelCharts.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelCharts.Size = new System.Drawing.Size(780, 462);
            this.tableLayoutPanelCharts.TabIndex = 0;
            // 
            // toolStripChartZoom
            // 
            this.toolStripChartZoom.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnMaxZoom,
            this.btnZoomIn,
            this.btnZoomOut,
            this.btnMinZoom});
            this.toolStripChartZoom.Location = new System.Drawing.Point(0, 0);
            this.toolStripChartZoom.Name = "toolStripChartZoom";
            this.toolStripChartZoom.Size = new System.Drawing.Size(780, 25);
            this.toolStripChartZoom.TabIndex = 2;
            this.toolStripChartZoom.Text = "toolStrip2";
            // 
            // btnMaxZoom
            // 
            this.btnMaxZoom.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnMaxZoom.Image = ((System.Drawing.Image)(resources.GetObject("btnMaxZoom.Image")));
            this.btnMaxZoom.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnMaxZoom.Name = "btnMaxZoom";
            this.btnMaxZoom.Size = new System.Drawing.Size(23, 22);
            this.btnMaxZoom.Text = "Max Zoom";
            this.btnMaxZoom.Click += new System.EventHandler(this.maxZoomToolStripButton_Click);
            // 
            // btnZoomIn
            // 
            this.btnZoomIn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnZoomIn.Image = ((System.Drawing.Image)(resources.GetObject("btnZoomIn.Image")));
            this.btnZoomIn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnZoomIn.Name = "btnZoomIn";
            this.btnZoomIn.Size = new System.Drawing.Size(23, 22);
            this.btnZoomIn.Text = "Zoom in";
            this.btnZoomIn.Click += new System.EventHandler(this.btnZoomIn_Click);
            // 
            // btnZoomOut
            // 
            this.btnZoomOut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnZoomOut.Image = ((System.Drawing.Image)(resources.GetObject("btnZoomOut.Image")));
            this.btnZoomOut.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnZoomOut.Name = "btnZoomOut";
            this.btnZoomOut.Size = new System.Drawing.Size(23, 22);
            this.btnZoomOut.Text = "Zoom out";
            this.btnZoomOut.Click += new System.EventHandler(this.btnZoomOut_Click);
            // 
            // btnMinZoom
            // 
            this.btnMinZoom.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnMinZoom.Image = ((System.Drawing.Image)(resources.GetObject("btnMinZoom.Image")));
            this.btnMinZoom.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnMinZoom.Name = "btnMinZoom";
            this.btnMinZoom.Size = new System.Drawing.Size(23, 22);
            this.btnMinZoom.Text = "Min Zoom";
            this.btnMinZoom.Click += new System.EventHandler(this.minZoomToolStripButton_Click);
            // 
            // panelCharts
            // 
            this.panelCharts.AutoScroll = true;
            this.panelCharts.AutoSize = true;
            this.panelCharts.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelCharts.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.panelCharts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelCharts.Location = new System.Drawing.Point(3, 28);
            this.panelCharts.Name = "panelCharts";
            this.panelCharts.Size = new System.Drawing.Size(774, 410);
            this.panelCharts.TabIndex = 0;
            // 
            // scrollData
            // 
            this.scrollData.Dock = System.Windows.Forms.DockStyle.Top;
            this.scrollData.LargeChange = 1000;
            this.scrollData.Location = new System.Drawing.Point(0, 441);
            this.scrollData.Maximum = 1000000;
            this.scrollData.Name = "scrollData";
            this.scrollData.Size = new System.Drawing.Size(780, 21);
            this.scrollData.TabIndex = 1;
            this.scrollData.Scroll += new System.Windows.Forms.ScrollEventHandler(this.scrollData_Scroll);
            // 
            // toolStripOpenSave
            // 
            this.toolStripOpenSave.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("toolStripOpenSave.BackgroundImage")));
            this.toolStripOpenSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.toolStripOpenSave.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnOpen,
            this.btnSave,
            this.btnExport,
            this.toolStripSeparator2,
            this.lblSearch,
            this.cbChannel,
            this.toolStripSeparator1,
            this.cbOperator,
            this.toolStripSeparator5,
            this.txtSearch,
            this.btnSearch});
            this.toolStripOpenSave.Location = new System.Drawing.Point(0, 25);
            this.toolStripOpenSave.Name = "toolStripOpenSave";
            this.toolStripOpenSave.Size = new System.Drawing.Size(800, 25);
            this.toolStripOpenSave.TabIndex = 2;
            this.toolStripOpenSave.Text = "toolStrip3";
            // 
            // btnOpen
            // 
            this.btnOpen.AutoToolTip = false;
            this.btnOpen.Image = ((System.Drawing.Image)(resources.GetObject("btnOpen.Image")));
            this.btnOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(65, 22);
            this.btnOpen.Text = "Open...";
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // btnSave
            // 
            this.btnSave.AutoToolTip = false;
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(60, 22);
            this.btnSave.Text = "Save...";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnExport
            // 
            this.btnExport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemExportCSV,
            this.toolStripMenuItemExportTabDelimited});
            this.btnExport.Image = global::PowerWaveManager.Properties.Resources.USBpendrive_32;
            this.btnExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(79, 22);
            this.btnExport.Text = "Export...";
            // 
            // toolStripMenuItemExportCSV
            // 
            this.toolStripMenuItemExportCSV.Image = global::PowerWaveManager.Properties.Resources.table;
            this.toolStripMenuItemExportCSV.Name = "toolStripMenuItemExportCSV";
            this.toolStripMenuItemExportCSV.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuItemExportCSV.Text = "To CSV...";
            this.toolStripMenuItemExportCSV.Click += new System.EventHandler(this.toolStripMenuItemExportCSV_Click);
            // 
            // toolStripMenuItemExportTabDelimited
            // 
            this.toolStripMenuItemExportTabDelimited.Image = global::PowerWaveManager.Properties.Resources.text_columns;
            this.toolStripMenuItemExportTabDelimited.Name = "toolStripMenuItemExportTabDelimited";
            this.toolStripMenuItemExportTabDelimited.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuItemExportTabDelimited.Text = "To Tab delimited...";
            this.toolStripMenuItemExportTabDelimited.Click += new System.EventHandler(this.toolStripMenuItemExportTabDelimited_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // lblSearch
            // 
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Size = new System.Drawing.Size(45, 22);
            this.lblSearch.Text = "Search:";
            // 
            // cbChannel
            // 
            this.cbChannel.AutoToolTip = true;
            this.cbChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbChannel.DropDownWidth = 350;
            this.cbChannel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbChannel.Name = "cbChannel";
            this.cbChannel.Size = new System.Drawing.Size(150, 25);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // cbOperator
            // 
            this.cbOperator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOperator.DropDownWidth = 75;
            this.cbOperator.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbOperator.Items.AddRange(new object[] {
            "=",
            ">",
            "<"});
            this.cbOperator.Name = "cbOperator";
            this.cbOperator.Size = new System.Drawing.Size(75, 25);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // txtSearch
            // 
            this.txtSearch.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(100, 25);
            this.txtSearch.TextBox.MinimumSize = new System.Drawing.Size(100, 0);
            // 
            // btnSearch
            // 
            this.btnSearch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            this.btnSearch.Image = ((System.Drawing.Image)(resources.GetObject("btnSearch.Image")));
            this.btnSearch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(23, 22);
            this.btnSearch.Text = "Find next match";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // tableLayoutPanelMain
            // 
            this.tableLayoutPanelMain.AutoSize = true;
            this.tableLayoutPanelMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelMain.ColumnCount = 1;
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.Controls.Add(this.tabControlMain, 0, 2);
            this.tableLayoutPanelMain.Controls.Add(this.toolStripWizard, 0, 0);
            this.tableLayoutPanelMain.Controls.Add(this.toolStripOpenSave, 0, 1);
            this.tableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelMain.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            this.tableLayoutPanelMain.RowCount = 3;
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.Size = new System.Drawing.Size(800, 550);
            this.tableLayoutPanelMain.TabIndex = 3;
            // 
            // WeldViewForm
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 550);
            this.Controls.Add(this.tableLayoutPanelMain);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "WeldViewForm";
            this.Text = "WeldViewForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.WeldViewForm_FormClosing);
            this.Load += new System.EventHandler(this.WeldViewForm_Load);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.WeldViewForm_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.WeldViewForm_DragEnter);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.WeldViewForm_KeyDown);
            this.toolStripWizard.ResumeLayout(false);
            this.toolStripWizard.PerformLayout();
            this.tabControlMain.ResumeLayout(false);
            this.tabData.ResumeLayout(false);
            this.tabCharts.ResumeLayout(false);
            this.tabCharts.PerformLayout();
            this.tableLayoutPanelCharts.ResumeLayout(false);
            this.tableLayoutPanelCharts.PerformLayout();
            this.toolStripChartZoom.ResumeLayout(false);
            this.toolStripChartZoom.PerformLayout();
            this.toolStripOpenSave.ResumeLayout(false);
            this.toolStripOpenSave.PerformLayout();
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.tableLayoutPanelMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStripWizard;
        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage tabData;
        private GarroRix.ListViewDblBuf lvWeldData;
        private System.Windows.Forms.TabPage tabCharts;
        private System.Windows.Forms.ToolStripButton btnWizard;
        private System.Windows.Forms.ToolStripButton btnGetTrace;
        private System.Windows.Forms.ToolStripButton btnClearBuffer;
        private System.Windows.Forms.ToolStripButton btnSettings;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.Panel panelCharts;
        private System.Windows.Forms.HScrollBar scrollData;
        private System.Windows.Forms.ToolStrip toolStripChartZoom;
        private System.Windows.Forms.ToolStripButton btnZoomIn;
        private System.Windows.Forms.ToolStripButton btnZoomOut;
        private System.Windows.Forms.ToolStrip toolStripOpenSave;
        private System.Windows.Forms.ToolStripLabel lblSearch;
        private System.Windows.Forms.ToolStripComboBox cbChannel;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripComboBox cbOperator;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripTextBox txtSearch;
        private System.Windows.Forms.ToolStripButton btnSearch;
        private System.Windows.Forms.ToolStripButton btnOpen;
        private System.Windows.Forms.ToolStripButton btnSave;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton btnMaxZoom;
        private System.Windows.Forms.ToolStripButton btnMinZoom;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMain;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelCharts;
        private System.Windows.Forms.ToolStripButton btnG4800Settings;
        private System.Windows.Forms.ToolStripDropDownButton btnExport;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemExportCSV;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemExportTabDelimited;
    }
}
