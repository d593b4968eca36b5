namespace PowerWaveManager
{
    partial class SystemInfoForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SystemInfoForm));
            this.theImageList = new System.Windows.Forms.ImageList(this.components);
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.toolStripMain = new System.Windows.Forms.ToolStrip();
            this.btnRefresh = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.lblDisplay = new System.Windows.Forms.ToolStripLabel();
            this.cbDisplayStyle = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.btnClearLogs = new System.Windows.Forms.ToolStripButton();
            this.btnSnapShot = new System.Windows.Forms.ToolStripButton();
            this.btnSaveModuleInfo = new System.Windows.Forms.ToolStripButton();
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.pageStatus = new System.Windows.Forms.TabPage();
            this.treeViewSystem = new PowerWaveManager.CustomControls.TreeViewProper();
            this.contextMenuLog = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyLogToolStrip = new System.Windows.Forms.ToolStripMenuItem();
            this.pageInfo = new System.Windows.Forms.TabPage();
            this.tabControlModules = new System.Windows.Forms.TabControl();
            this.pageLog = new System.Windows.Forms.TabPage();
            this.richTextBoxSystemLog = new PowerWaveManager.CustomControls.RichTextBoxPrintCtrl();
            this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
            this.contextMenuStatus = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyStatusToolStrip = new System.Windows.Forms.ToolStripMenuItem();
            this.LVcontextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMain.SuspendLayout();
            this.tabControlMain.SuspendLayout();
            this.pageStatus.SuspendLayout();
            this.contextMenuLog.SuspendLayout();
            this.pageInfo.SuspendLayout();
            this.pageLog.SuspendLayout();
            this.tableLayoutPanelMain.SuspendLayout();
            this.contextMenuStatus.SuspendLayout();
            this.LVcontextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // theImageList
            // 
            this.theImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("theImageList.ImageStream")));
            this.theImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.theImageList.Images.SetKeyName(0, "book_open");
            this.theImageList.Images.SetKeyName(1, "check");
            this.theImageList.Images.SetKeyName(2, "wrench");
            this.theImageList.Images.SetKeyName(3, "brick");
            this.theImageList.Images.SetKeyName(4, "bug");
            this.theImageList.Images.SetKeyName(5, "settings");
            this.theImageList.Images.SetKeyName(6, "error");
            this.theImageList.Images.SetKeyName(7, "exclamation");
            this.theImageList.Images.SetKeyName(8, "help");
            this.theImageList.Images.SetKeyName(9, "magnifier");
            this.theImageList.Images.SetKeyName(10, "page");
            this.theImageList.Images.SetKeyName(11, "i400");
            this.theImageList.Images.SetKeyName(12, "pw455m");
            this.theImageList.Images.SetKeyName(13, "acdc1000");
            this.theImageList.Images.SetKeyName(14, "card");
            this.theImageList.Images.SetKeyName(15, "f355i");
            this.theImageList.Images.SetKeyName(16, "pw355m");
            this.theImageList.Images.SetKeyName(17, "book_fatal");
            this.theImageList.Images.SetKeyName(18, "book_event");
            this.theImageList.Images.SetKeyName(19, "information");
            this.theImageList.Images.SetKeyName(20, "S350_16.png");
            // 
            // toolStripMain
            // 
            this.toolStripMain.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("toolStripMain.BackgroundImage")));
            this.toolStripMain.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.toolStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnRefresh,
            this.toolStripSeparator2,
            this.lblDisplay,
            this.cbDisplayStyle,
            this.toolStripSeparator4,
            this.btnClearLogs,
            this.btnSnapShot,
            this.btnSaveModuleInfo});
            this.toolStripMain.Location = new System.Drawing.Point(0, 0);
            this.toolStripMain.Name = "toolStripMain";
            this.helpProvider1.SetShowHelp(this.toolStripMain, true);
            this.toolStripMain.Size = new System.Drawing.Size(800, 25);
            this.toolStripMain.TabIndex = 2;
            this.toolStripMain.Text = "toolStrip1";
            // 
            // btnRefresh
            // 
            this.btnRefresh.AutoToolTip = false;
            this.btnRefresh.Image = ((System.Drawing.Image)(resources.GetObject("btnRefresh.Image")));
            this.btnRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(66, 22);
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.Click += new System.EventHandler(this.BtnRefreshClick);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // lblDisplay
            // 
            this.lblDisplay.Name = "lblDisplay";
            this.lblDisplay.Size = new System.Drawing.Size(48, 22);
            this.lblDisplay.Text = "Display:";
            // 
            // cbDisplayStyle
            // 
            this.cbDisplayStyle.AutoToolTip = true;
            this.cbDisplayStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDisplayStyle.DropDownWidth = 260;
            this.cbDisplayStyle.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbDisplayStyle.Items.AddRange(new object[] {
            "Diagnostics",
            "Detailed Status"});
            this.cbDisplayStyle.Name = "cbDisplayStyle";
            this.cbDisplayStyle.Size = new System.Drawing.Size(130, 25);
            this.cbDisplayStyle.SelectedIndexChanged += new System.EventHandler(this.CbDisplayStyleSelectedIndexChanged);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // btnClearLogs
            // 
            this.btnClearLogs.AutoToolTip = false;
            this.btnClearLogs.Image = ((System.Drawing.Image)(resources.GetObject("btnClearLogs.Image")));
            this.btnClearLogs.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnClearLogs.Name = "btnClearLogs";
            this.btnClearLogs.Size = new System.Drawing.Size(82, 22);
            this.btnClearLogs.Text = "Clear Logs";
            this.btnClearLogs.Click += new System.EventHandler(this.BtnClearLogsClick);
            // 
            // btnSnapShot
            // 
            this.btnSnapShot.AutoToolTip = false;
            this.btnSnapShot.Image = ((System.Drawing.Image)(resources.GetObject("btnSnapShot.Image")));
            this.btnSnapShot.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSnapShot.Name = "btnSnapShot";
            this.btnSnapShot.Size = new System.Drawing.Size(77, 22);
            this.btnSnapShot.Text = "SnapShot";
            this.btnSnapShot.Click += new System.EventHandler(this.BtnSnapShotClick);
            // 
            // btnSaveModuleInfo
            // 
            this.btnSaveModuleInfo.AutoToolTip = false;
            this.btnSaveModuleInfo.Image = global::PowerWaveManager.Properties.Resources.media_floppy;
            this.btnSaveModuleInfo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSaveModuleInfo.Name = "btnSaveModuleInfo";
            this.btnSaveModuleInfo.Size = new System.Drawing.Size(134, 22);
            this.btnSaveModuleInfo.Text = "Module Information";
            this.btnSaveModuleInfo.Click += new System.EventHandler(this.btnSaveModuleInfo_Click);
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.pageStatus);
            this.tabControlMain.Controls.Add(this.pageInfo);
            this.tabControlMain.Controls.Add(this.pageLog);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(3, 28);
            this.tabControlMain.Multiline = true;
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.helpProvider1.SetShowHelp(this.tabControlMain, true);
            this.tabControlMain.Size = new System.Drawing.Size(794, 519);
            this.tabControlMain.TabIndex = 1;
            this.tabControlMain.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabControlMain_Selected);
            // 
            // pageStatus
            // 
            this.pageStatus.Controls.Add(this.treeViewSystem);
            this.pageStatus.Location = new System.Drawing.Point(4, 22);
            this.pageStatus.Name = "pageStatus";
            this.pageStatus.Padding = new System.Windows.Forms.Padding(3);
            this.helpProvider1.SetShowHelp(this.pageStatus, true);
            this.pageStatus.Size = new System.Drawing.Size(786, 493);
            this.pageStatus.TabIndex = 0;
            this.pageStatus.Text = "System Status";
            this.pageStatus.UseVisualStyleBackColor = true;
            // 
            // treeViewSystem
            // 
            this.treeViewSystem.ContextMenuStrip = this.contextMenuLog;
            this.treeViewSystem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider1.SetHelpString(this.treeViewSystem, "This shows the status of all modules in your system. Double-click on an error code to obtain detailed information on the error.");
            this.treeViewSystem.HideSelection = false;
            this.treeViewSystem.ImageIndex = 0;
            this.treeViewSystem.ImageList = this.theImageList;
            this.treeViewSystem.Location = new System.Drawing.Point(3, 3);
            this.treeViewSystem.Name = "treeViewSystem";
            this.treeViewSystem.SelectedImageIndex = 0;
            this.helpProvider1.SetShowHelp(this.treeViewSystem, true);
            this.treeViewSystem.Size = new System.Drawing.Size(780, 487);
            this.treeViewSystem.TabIndex = 0;
            this.treeViewSystem.DoubleClick += new System.EventHandler(this.TreeView1DoubleClick);
            this.treeViewSystem.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TreeViewSystemMouseClick);
            // 
            // contextMenuLog
            // 
            this.contextMenuLog.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyLogToolStrip});
            this.contextMenuLog.Name = "contextMenuLog";
            this.contextMenuLog.Size = new System.Drawing.Size(103, 26);
            // 
            // copyLogToolStrip
            // 
            this.copyLogToolStrip.Name = "copyLogToolStrip";
            this.copyLogToolStrip.Size = new System.Drawing.Size(102, 22);
            this.copyLogToolStrip.Text = "Copy";
            this.copyLogToolStrip.Click += new System.EventHandler(this.copyLogToolStrip_Click);
            // 
            // pageInfo
            // 
            this.pageInfo.Controls.Add(this.tabControlModules);
            this.pageInfo.Location = new System.Drawing.Point(4, 22);
            this.pageInfo.Name = "pageInfo";
            this.pageInfo.Padding = new System.Windows.Forms.Padding(3);
            this.helpProvider1.SetShowHelp(this.pageInfo, true);
            this.pageInfo.Size = new System.Drawing.Size(786, 493);
            this.pageInfo.TabIndex = 1;
            this.pageInfo.Text = "Module Information";
            this.pageInfo.UseVisualStyleBackColor = true;
            // 
            // tabControlModules
            // 
            this.tabControlModules.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlModules.Location = new System.Drawing.Point(3, 3);
            this.tabControlModules.Name = "tabControlModules";
            this.tabControlModules.SelectedIndex = 0;
            this.helpProvider1.SetShowHelp(this.tabControlModules, true);
            this.tabControlModules.Size = new System.Drawing.Size(780, 487);
            this.tabControlModules.TabIndex = 0;
            // 
            // pageLog
            // 
            this.pageLog.Controls.Add(this.richTextBoxSystemLog);
            this.pageLog.Location = new System.Drawing.Point(4, 22);
            this.pageLog.Name = "pageLog";
            this.pageLog.Padding = new System.Windows.Forms.Padding(3);
            this.pageLog.Size = new System.Drawing.Size(786, 493);
            this.pageLog.TabIndex = 2;
            this.pageLog.Text = "Message Log";
            this.pageLog.UseVisualStyleBackColor = true;
            // 
            // richTextBoxSystemLog
            // 
            this.richTextBoxSystemLog.ContextMenuStrip = this.contextMenuLog;
            this.richTextBoxSystemLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBoxSystemLog.Location = new System.Drawing.Point(3, 3);
            this.richTextBoxSystemLog.Name = "richTextBoxSystemLog";
            this.richTextBoxSystemLog.ReadOnly = true;
            this.richTextBoxSystemLog.Size = new System.Drawing.Size(780, 487);
            this.richTextBoxSystemLog.TabIndex = 0;
            this.richTextBoxSystemLog.Text = "";
            // 
            // tableLayoutPanelMain
            // 
            this.tableLayoutPanelMain.AutoSize = true;
            this.tableLayoutPanelMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelMain.ColumnCount = 1;
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.Controls.Add(this.toolStripMain, 0, 0);
            this.tableLayoutPanelMain.Controls.Add(this.tabControlMain, 0, 1);
            this.tableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelMain.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            this.tableLayoutPanelMain.RowCount = 2;
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.Size = new System.Drawing.Size(800, 550);
            this.tableLayoutPanelMain.TabIndex = 1;
            // 
            // contextMenuStatus
            // 
            this.contextMenuStatus.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyStatusToolStrip});
            this.contextMenuStatus.Name = "contextMenuStrip1";
            this.contextMenuStatus.Size = new System.Drawing.Size(103, 26);
            // 
            // copyStatusToolStrip
            // 
            this.copyStatusToolStrip.Name = "copyStatusToolStrip";
            this.copyStatusToolStrip.Size = new System.Drawing.Size(102, 22);
            this.copyStatusToolStrip.Text = "Copy";
            this.copyStatusToolStrip.Click += new System.EventHandler(this.OnStatusToolStripCopy);
            // 
            // LVcontextMenuStrip
            // 
            this.LVcontextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyToolStripMenuItem1});
            this.LVcontextMenuStrip.Name = "LVcontextMenuStrip";
            this.LVcontextMenuStrip.Size = new System.Drawing.Size(103, 26);
            // 
            // copyToolStripMenuItem1
            // 
            this.copyToolStripMenuItem1.Name = "copyToolStripMenuItem1";
            this.copyToolStripMenuItem1.Size = new System.Drawing.Size(102, 22);
            this.copyToolStripMenuItem1.Text = "Copy";
            this.copyToolStripMenuItem1.Click += new System.EventHandler(this.CopyToolStripMenuItem1Click);
            // 
            // SystemInfoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(800, 550);
            this.Controls.Add(this.tableLayoutPanelMain);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "SystemInfoForm";
            this.helpProvider1.SetShowHelp(this, true);
            this.Text = "SystemInfoForm";
            this.Load += new System.EventHandler(this.SystemInfoFormLoad);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SystemInfoForm_KeyDown);
            this.toolStripMain.ResumeLayout(false);
            this.toolStripMain.PerformLayout();
            this.tabControlMain.ResumeLayout(false);
            this.pageStatus.ResumeLayout(false);
            this.contextMenuLog.ResumeLayout(false);
            this.pageInfo.ResumeLayout(false);
            this.pageLog.ResumeLayout(false);
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.tableLayoutPanelMain.PerformLayout();
            this.contextMenuStatus.ResumeLayout(false);
            this.LVcontextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TabControl tabControlModules;
        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage pageStatus;
        private System.Windows.Forms.TabPage pageInfo;
        private PowerWaveManager.CustomControls.TreeViewProper treeViewSystem;
        private System.Windows.Forms.ImageList theImageList;
        private System.Windows.Forms.ToolStrip toolStripMain;
        private System.Windows.Forms.ToolStripButton btnRefresh;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripLabel lblDisplay;
        private System.Windows.Forms.ToolStripComboBox cbDisplayStyle;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton btnSnapShot;
        private System.Windows.Forms.ToolStripButton btnClearLogs;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMain;
        private System.Windows.Forms.ContextMenuStrip contextMenuStatus;
        private System.Windows.Forms.ToolStripMenuItem copyStatusToolStrip;
        private System.Windows.Forms.ContextMenuStrip LVcontextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem1;
        private System.Windows.Forms.ToolStripButton btnSaveModuleInfo;
        private System.Windows.Forms.TabPage pageLog;
        private PowerWaveManager.CustomControls.RichTextBoxPrintCtrl richTextBoxSystemLog;
        private System.Windows.Forms.ContextMenuStrip contextMenuLog;
        private System.Windows.Forms.ToolStripMenuItem copyLogToolStrip;
    }
}
