/*
 * Builds the main window: a table layout holds the menu strip and a restore-settings button in its
 * top row, a five-page tab control in the middle and a status strip at the bottom. Menu, button,
 * key, timer and tab events are wired to handlers in the form's other partial file. Every
 * container is suspended before its properties are loaded from the form's resource file and
 * resumed at the end, so layout runs once. KeyPreview is on, so the form's own key handlers see
 * Ctrl presses even when a child control has focus.
 */
namespace CommandCenter
{
    partial class Form1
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
            // Only an explicit dispose releases the designer container, which owns both timers and
            // the image list because they were constructed against it.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuConnect = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuOpenTrace = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuSaveSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRestoreSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuPreferences = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCollectData = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.arccfgTotxtToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.txtToarccfgToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btnRestoreSettings = new System.Windows.Forms.Button();
            this.timerFirst = new System.Windows.Forms.Timer(this.components);
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageOperator = new System.Windows.Forms.TabPage();
            this.tlpTabPageOperator = new System.Windows.Forms.TableLayoutPanel();
            this.panelArcControls = new System.Windows.Forms.Panel();
            this.btnStart = new System.Windows.Forms.Button();
            this.btnStopReset = new System.Windows.Forms.Button();
            this.panelPipeID = new System.Windows.Forms.Panel();
            this.txtPipeID = new System.Windows.Forms.TextBox();
            this.lblPipeID = new System.Windows.Forms.Label();
            this.panelTravelControls = new System.Windows.Forms.Panel();
            this.lblDesiredTravelSpeed = new System.Windows.Forms.Label();
            this.udTravelSpeed = new System.Windows.Forms.NumericUpDown();
            this.lblTravelSpeed = new System.Windows.Forms.Label();
            this.txtTravelSpeed = new System.Windows.Forms.TextBox();
            this.tabPageCharts = new System.Windows.Forms.TabPage();
            this.tabPageBalance = new System.Windows.Forms.TabPage();
            this.tabControlBalance = new System.Windows.Forms.TabControl();
            this.tabPageSetpoints = new System.Windows.Forms.TabPage();
            this.tabControlSetpoints = new System.Windows.Forms.TabControl();
            this.tabPageStatus = new System.Windows.Forms.TabPage();
            this.tabControlStatus = new System.Windows.Forms.TabControl();
            this.timerButtonClickTimeout = new System.Windows.Forms.Timer(this.components);
            this.menuStrip1.SuspendLayout();
            this.tlpMain.SuspendLayout();
            this.tabControlMain.SuspendLayout();
            this.tabPageOperator.SuspendLayout();
            this.tlpTabPageOperator.SuspendLayout();
            this.panelPipeID.SuspendLayout();
            this.panelTravelControls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udTravelSpeed)).BeginInit();
            this.tabPageBalance.SuspendLayout();
            this.tabPageSetpoints.SuspendLayout();
            this.tabPageStatus.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusStrip1
            // 
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.tlpMain.SetColumnSpan(this.statusStrip1, 3);
            this.statusStrip1.Name = "statusStrip1";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "lightning.png");
            this.imageList1.Images.SetKeyName(1, "volume16b.png");
            this.imageList1.Images.SetKeyName(2, "chart_line.png");
            // 
            // menuStrip1
            // 
            resources.ApplyResources(this.menuStrip1, "menuStrip1");
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.helpToolStripMenuItem,
            this.helpToolStripMenuItem1});
            this.menuStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.menuStrip1.Name = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuConnect,
            this.toolStripMenuItem1,
            this.mnuOpenTrace,
            this.toolStripMenuItem2,
            this.mnuSaveSettings,
            this.mnuRestoreSettings,
            this.toolStripMenuItem3,
            this.mnuPreferences,
            this.mnuCollectData});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            resources.ApplyResources(this.fileToolStripMenuItem, "fileToolStripMenuItem");
            // 
            // mnuConnect
            // 
            resources.ApplyResources(this.mnuConnect, "mnuConnect");
            this.mnuConnect.Name = "mnuConnect";
            this.mnuConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            // 
            // mnuOpenTrace
            // 
            resources.ApplyResources(this.mnuOpenTrace, "mnuOpenTrace");
            this.mnuOpenTrace.Name = "mnuOpenTrace";
            this.mnuOpenTrace.Click += new System.EventHandler(this.mnuOpenTrace_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
            // 
            // mnuSaveSettings
            // 
            resources.ApplyResources(this.mnuSaveSettings, "mnuSaveSettings");
            this.mnuSaveSettings.Name = "mnuSaveSettings";
            this.mnuSaveSettings.Click += new System.EventHandler(this.btnSaveSettings_Click);
            // 
            // mnuRestoreSettings
            // 
            resources.ApplyResources(this.mnuRestoreSettings, "mnuRestoreSettings");
            this.mnuRestoreSettings.Name = "mnuRestoreSettings";
            this.mnuRestoreSettings.Click += new System.EventHandler(this.btnRestoreSettings_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            resources.ApplyResources(this.toolStripMenuItem3, "toolStripMenuItem3");
            // 
            // mnuPreferences
            // 
            resources.ApplyResources(this.mnuPreferences, "mnuPreferences");
            this.mnuPreferences.Name = "mnuPreferences";
            this.mnuPreferences.Click += new System.EventHandler(this.mnuPreferences_Click);
            // 
            // mnuCollectData
            // 
            this.mnuCollectData.Name = "mnuCollectData";
            resources.ApplyResources(this.mnuCollectData, "mnuCollectData");
            this.mnuCollectData.Click += new System.EventHandler(this.btnCollect_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuAbout});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            resources.ApplyResources(this.helpToolStripMenuItem, "helpToolStripMenuItem");
            // 
            // mnuAbout
            // 
            this.mnuAbout.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.arccfgTotxtToolStripMenuItem,
            this.txtToarccfgToolStripMenuItem});
            this.mnuAbout.Name = "mnuAbout";
            resources.ApplyResources(this.mnuAbout, "mnuAbout");
            // 
            // arccfgTotxtToolStripMenuItem
            // 
            this.arccfgTotxtToolStripMenuItem.Name = "arccfgTotxtToolStripMenuItem";
            resources.ApplyResources(this.arccfgTotxtToolStripMenuItem, "arccfgTotxtToolStripMenuItem");
            this.arccfgTotxtToolStripMenuItem.Click += new System.EventHandler(this.mnuArcDataToTxt);
            // 
            // txtToarccfgToolStripMenuItem
            // 
            this.txtToarccfgToolStripMenuItem.Name = "txtToarccfgToolStripMenuItem";
            resources.ApplyResources(this.txtToarccfgToolStripMenuItem, "txtToarccfgToolStripMenuItem");
            this.txtToarccfgToolStripMenuItem.Click += new System.EventHandler(this.mnuTxtToArcData);
            // 
            // helpToolStripMenuItem1
            // 
            this.helpToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem1.Name = "helpToolStripMenuItem1";
            resources.ApplyResources(this.helpToolStripMenuItem1, "helpToolStripMenuItem1");
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            resources.ApplyResources(this.aboutToolStripMenuItem, "aboutToolStripMenuItem");
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.mnuAbout_Click);
            // 
            // btnRestoreSettings
            // 
            resources.ApplyResources(this.btnRestoreSettings, "btnRestoreSettings");
            this.btnRestoreSettings.Name = "btnRestoreSettings";
            this.btnRestoreSettings.UseVisualStyleBackColor = true;
            this.btnRestoreSettings.Click += new System.EventHandler(this.btnRestoreSettings_Click);
            // 
            // timerFirst
            // 
            this.timerFirst.Interval = 1;
            this.timerFirst.Tick += new System.EventHandler(this.timerFirst_Tick);
            // 
            // tlpMain
            // 
            resources.ApplyResources(this.tlpMain, "tlpMain");
            this.tlpMain.Controls.Add(this.menuStrip1, 0, 0);
            this.tlpMain.Controls.Add(this.btnRestoreSettings, 2, 0);
            this.tlpMain.Controls.Add(this.tabControlMain, 0, 1);
            this.tlpMain.Controls.Add(this.statusStrip1, 0, 2);
            this.tlpMain.Name = "tlpMain";
            // 
            // tabControlMain
            // 
            resources.ApplyResources(this.tabControlMain, "tabControlMain");
            this.tlpMain.SetColumnSpan(this.tabControlMain, 3);
            this.tabControlMain.Controls.Add(this.tabPageOperator);
            this.tabControlMain.Controls.Add(this.tabPageCharts);
            this.tabControlMain.Controls.Add(this.tabPageBalance);
            this.tabControlMain.Controls.Add(this.tabPageSetpoints);
            this.tabControlMain.Controls.Add(this.tabPageStatus);
            this.tabControlMain.ImageList = this.imageList1;
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.SelectedIndexChanged += new System.EventHandler(this.tabControlMain_SelectedIndexChanged);
            // 
            // tabPageOperator
            // 
            this.tabPageOperator.Controls.Add(this.tlpTabPageOperator);
            resources.ApplyResources(this.tabPageOperator, "tabPageOperator");
            this.tabPageOperator.Name = "tabPageOperator";
            this.tabPageOperator.UseVisualStyleBackColor = true;
            // 
            // tlpTabPageOperator
            // 
            resources.ApplyResources(this.tlpTabPageOperator, "tlpTabPageOperator");
            this.tlpTabPageOperator.Controls.Add(this.panelArcControls, 0, 0);
            this.tlpTabPageOperator.Controls.Add(this.btnStart, 0, 1);
            this.tlpTabPageOperator.Controls.Add(this.btnStopReset, 1, 1);
            this.tlpTabPageOperator.Controls.Add(this.panelPipeID, 3, 1);
            this.tlpTabPageOperator.Controls.Add(this.panelTravelControls, 4, 1);
            this.tlpTabPageOperator.Name = "tlpTabPageOperator";
            // 
            // panelArcControls
            // 
            resources.ApplyResources(this.panelArcControls, "panelArcControls");
            this.tlpTabPageOperator.SetColumnSpan(this.panelArcControls, 5);
            this.panelArcControls.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.panelArcControls.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelArcControls.Name = "panelArcControls";
            // 
            // btnStart
            // 
            resources.ApplyResources(this.btnStart, "btnStart");
            this.btnStart.Name = "btnStart";
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            this.btnStart.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form1_KeyDown);
            // 
            // btnStopReset
            // 
            resources.ApplyResources(this.btnStopReset, "btnStopReset");
            this.btnStopReset.Name = "btnStopReset";
            this.btnStopReset.UseVisualStyleBackColor = true;
            this.btnStopReset.Click += new System.EventHandler(this.btnStopReset_Click);
            // 
            // panelPipeID
            // 
            resources.ApplyResources(this.panelPipeID, "panelPipeID");
            this.panelPipeID.BackColor = System.Drawing.SystemColors.Highlight;
            this.panelPipeID.Controls.Add(this.txtPipeID);
            this.panelPipeID.Controls.Add(this.lblPipeID);
            this.panelPipeID.Name = "panelPipeID";
            // 
            // txtPipeID
            // 
            this.txtPipeID.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtPipeID, "txtPipeID");
            this.txtPipeID.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtPipeID.Name = "txtPipeID";
            this.txtPipeID.TextChanged += new System.EventHandler(this.txtPipeID_TextChanged);
            // 
            // lblPipeID
            // 
            resources.ApplyResources(this.lblPipeID, "lblPipeID");
            this.lblPipeID.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblPipeID.Name = "lblPipeID";
            // 
            // panelTravelControls
            // 
            resources.ApplyResources(this.panelTravelControls, "panelTravelControls");
            this.panelTravelControls.BackColor = System.Drawing.SystemColors.Highlight;
            this.panelTravelControls.Controls.Add(this.lblDesiredTravelSpeed);
            this.panelTravelControls.Controls.Add(this.udTravelSpeed);
            this.panelTravelControls.Controls.Add(this.lblTravelSpeed);
            this.panelTravelControls.Controls.Add(this.txtTravelSpeed);
            this.panelTravelControls.Name = "panelTravelControls";
            // 
            // lblDesiredTravelSpeed
            // 
            resources.ApplyResources(this.lblDesiredTravelSpeed, "lblDesiredTravelSpeed");
            this.lblDesiredTravelSpeed.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblDesiredTravelSpeed.Name = "lblDesiredTravelSpeed";
            // 
            // udTravelSpeed
            // 
            resources.ApplyResources(this.udTravelSpeed, "udTravelSpeed");
            this.udTravelSpeed.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.udTravelSpeed.Name = "udTravelSpeed";
            this.udTravelSpeed.Tag = "0";
            this.udTravelSpeed.ValueChanged += new System.EventHandler(this.udTravelSpeed_ValueChanged);
            // 
            // lblTravelSpeed
            // 
            resources.ApplyResources(this.lblTravelSpeed, "lblTravelSpeed");
            this.lblTravelSpeed.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblTravelSpeed.Name = "lblTravelSpeed";
            // 
            // txtTravelSpeed
            // 
            this.txtTravelSpeed.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.txtTravelSpeed, "txtTravelSpeed");
            this.txtTravelSpeed.ForeColor = System.Drawing.Color.Red;
            this.txtTravelSpeed.Name = "txtTravelSpeed";
            this.txtTravelSpeed.ReadOnly = true;
            // 
            // tabPageCharts
            // 
            resources.ApplyResources(this.tabPageCharts, "tabPageCharts");
            this.tabPageCharts.Name = "tabPageCharts";
            this.tabPageCharts.UseVisualStyleBackColor = true;
            // 
            // tabPageBalance
            // 
            this.tabPageBalance.Controls.Add(this.tabControlBalance);
            resources.ApplyResources(this.tabPageBalance, "tabPageBalance");
            this.tabPageBalance.Name = "tabPageBalance";
            this.tabPageBalance.UseVisualStyleBackColor = true;
            // 
            // tabControlBalance
            // 
            resources.ApplyResources(this.tabControlBalance, "tabControlBalance");
            this.tabControlBalance.ImageList = this.imageList1;
            this.tabControlBalance.Name = "tabControlBalance";
            this.tabControlBalance.SelectedIndex = 0;
            this.tabControlBalance.SelectedIndexChanged += new System.EventHandler(this.tabControlBalance_SelectedIndexChanged);
            // 
            // tabPageSetpoints
            // 
            resources.ApplyResources(this.tabPageSetpoints, "tabPageSetpoints");
            this.tabPageSetpoints.Controls.Add(this.tabControlSetpoints);
            this.tabPageSetpoints.Name = "tabPageSetpoints";
            this.tabPageSetpoints.UseVisualStyleBackColor = true;
            // 
            // tabControlSetpoints
            // 
            resources.ApplyResources(this.tabControlSetpoints, "tabControlSetpoints");
            this.tabControlSetpoints.ImageList = this.imageList1;
            this.tabControlSetpoints.Name = "tabControlSetpoints";
            this.tabControlSetpoints.SelectedIndex = 0;
            this.tabControlSetpoints.SelectedIndexChanged += new System.EventHandler(this.tabControlSetpoints_SelectedIndexChanged);
            // 
            // tabPageStatus
            // 
            this.tabPageStatus.Controls.Add(this.tabControlStatus);
            resources.ApplyResources(this.tabPageStatus, "tabPageStatus");
            this.tabPageStatus.Name = "tabPageStatus";
            this.tabPageStatus.UseVisualStyleBackColor = true;
            // 
            // tabControlStatus
            // 
            resources.ApplyResources(this.tabControlStatus, "tabControlStatus");
            this.tabControlStatus.ImageList = this.imageList1;
            this.tabControlStatus.Name = "tabControlStatus";
            this.tabControlStatus.SelectedIndex = 0;
            this.tabControlStatus.SelectedIndexChanged += new System.EventHandler(this.tabControlStatus_SelectedIndexChanged);
            // 
            // timerButtonClickTimeout
            // 
            this.timerButtonClickTimeout.Interval = 3000;
            this.timerButtonClickTimeout.Tick += new System.EventHandler(this.timerButtonClickTimeout_Click);
            // 
            // Form1
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpMain);
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form1";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form1_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Form1_KeyUp);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.tabControlMain.ResumeLayout(false);
            this.tabPageOperator.ResumeLayout(false);
            this.tabPageOperator.PerformLayout();
            this.tlpTabPageOperator.ResumeLayout(false);
            this.panelPipeID.ResumeLayout(false);
            this.panelPipeID.PerformLayout();
            this.panelTravelControls.ResumeLayout(false);
            this.panelTravelControls.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udTravelSpeed)).EndInit();
            this.tabPageBalance.ResumeLayout(false);
            this.tabPageSetpoints.ResumeLayout(false);
            this.tabPageStatus.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mnuConnect;
        private System.Windows.Forms.ToolStripMenuItem mnuAbout;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem mnuOpenTrace;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem mnuPreferences;
        private System.Windows.Forms.ToolStripMenuItem mnuSaveSettings;
        private System.Windows.Forms.ToolStripMenuItem mnuRestoreSettings;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem mnuCollectData;
        private System.Windows.Forms.Button btnRestoreSettings;
        /// <summary>
        /// Interval of 1 ms; the constructor enables it and its handler disables it on the first
        /// tick, so startup connection work runs once from the message loop instead of inside the
        /// constructor.
        /// </summary>
        private System.Windows.Forms.Timer timerFirst;
        private System.Windows.Forms.ToolStripMenuItem arccfgTotxtToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem txtToarccfgToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.TableLayoutPanel tlpMain;
        /// <summary>
        /// Ticks 3000 ms after the first start click enables it and clears the click count, so the
        /// two clicks that start output have to fall within that window.
        /// </summary>
        private System.Windows.Forms.Timer timerButtonClickTimeout;
        public System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage tabPageOperator;
        private System.Windows.Forms.TableLayoutPanel tlpTabPageOperator;
        private System.Windows.Forms.Panel panelArcControls;
        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.Button btnStopReset;
        public System.Windows.Forms.Panel panelPipeID;
        public System.Windows.Forms.TextBox txtPipeID;
        private System.Windows.Forms.Label lblPipeID;
        private System.Windows.Forms.Panel panelTravelControls;
        private System.Windows.Forms.Label lblDesiredTravelSpeed;
        /// <summary>
        /// Accepts values up to 60000; each change is written to the travel carriage by
        /// udTravelSpeed_ValueChanged.
        /// </summary>
        public System.Windows.Forms.NumericUpDown udTravelSpeed;
        private System.Windows.Forms.Label lblTravelSpeed;
        public System.Windows.Forms.TextBox txtTravelSpeed;
        private System.Windows.Forms.TabPage tabPageCharts;
        public System.Windows.Forms.TabPage tabPageSetpoints;
        private System.Windows.Forms.TabControl tabControlSetpoints;
        public System.Windows.Forms.TabPage tabPageStatus;
        public System.Windows.Forms.TabControl tabControlStatus;
        public System.Windows.Forms.TabPage tabPageBalance;
        public System.Windows.Forms.TabControl tabControlBalance;
    }
}
