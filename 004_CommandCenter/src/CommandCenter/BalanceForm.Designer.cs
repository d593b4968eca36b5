using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CommandCenter.Properties;
using GARSAREX;
using GarroRix;
using ArcLink = GARSAREX.ArcLink;

namespace CommandCenter
{
	partial class BalanceForm : Form
	{
		private System.ComponentModel.IContainer components;

		private ChartControl theChart;
		private ListViewDblBuf lstModes;
		private TrackBar tbBalance;
		private TextBox txtBalance;
		private Label lblBalance;
		private TrackBar tbDCOffset;
		private TextBox txtDCOffset;
		private Label lblDCOffset;
		private ToolStrip toolStrip1;
		private ToolStripLabel toolStripLabel1;
		private ToolStripTextBox txtFrequency;
		private ToolStripLabel toolStripLabel2;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripButton btnSync;
		private ToolStripSeparator toolStripSeparator2;
		private ColumnHeader columnHeader1;
		private ColumnHeader columnHeader2;
		private ColumnHeader columnHeader3;
		private Label lblDCOffsetUnits;
		private Label lblBalanceUnits;
		private ImageList imageList1;
		private ContextMenuStrip contextMenuStrip1;
		private ToolStripMenuItem mnuRefreshModes;
		private ToolStripLabel lblCurrentWeldMode;
		private ToolStripLabel lblCurrentMode;
		private TextBox textBoxBalLowLim;
		private TextBox textBoxBalHighLim;
		private TextBox textBoxDCOffsetLowLim;
		private TextBox textBoxDCOffsetHighLimit;
		private Label labelLimLow;
		private Label labelLimHigh;
		private Label labelDCOffLow;
		private Label labelDCOffsetHighLim;
		private ToolStripLabel lblSynced;
		private TableLayoutPanel tableLayoutPanelMain;
		private Label lblPhase;
		private TrackBar tbPhase;
		private TextBox txtPhase;
		private Label lblPhaseUnits;
		private TableLayoutPanel tableLayoutPanelChart;
		private SplitContainer splitContainerChartModes;
		private TableLayoutPanel tableLayoutPanellstModes;
		private Panel panelWidthSpacer;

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BalanceForm));
			this.splitContainerChartModes = new System.Windows.Forms.SplitContainer();
			this.tableLayoutPanelChart = new System.Windows.Forms.TableLayoutPanel();
			this.tableLayoutPanellstModes = new System.Windows.Forms.TableLayoutPanel();
			this.lstModes = new GarroRix.ListViewDblBuf();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.mnuRefreshModes = new System.Windows.Forms.ToolStripMenuItem();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.tbBalance = new System.Windows.Forms.TrackBar();
			this.txtBalance = new System.Windows.Forms.TextBox();
			this.lblBalance = new System.Windows.Forms.Label();
			this.tbDCOffset = new System.Windows.Forms.TrackBar();
			this.txtDCOffset = new System.Windows.Forms.TextBox();
			this.lblDCOffset = new System.Windows.Forms.Label();
			this.lblDCOffsetUnits = new System.Windows.Forms.Label();
			this.lblBalanceUnits = new System.Windows.Forms.Label();
			this.textBoxBalLowLim = new System.Windows.Forms.TextBox();
			this.textBoxBalHighLim = new System.Windows.Forms.TextBox();
			this.textBoxDCOffsetLowLim = new System.Windows.Forms.TextBox();
			this.textBoxDCOffsetHighLimit = new System.Windows.Forms.TextBox();
			this.labelLimLow = new System.Windows.Forms.Label();
			this.labelLimHigh = new System.Windows.Forms.Label();
			this.labelDCOffLow = new System.Windows.Forms.Label();
			this.labelDCOffsetHighLim = new System.Windows.Forms.Label();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
			this.txtFrequency = new System.Windows.Forms.ToolStripTextBox();
			this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.btnSync = new System.Windows.Forms.ToolStripButton();
			this.lblSynced = new System.Windows.Forms.ToolStripLabel();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.lblCurrentWeldMode = new System.Windows.Forms.ToolStripLabel();
			this.lblCurrentMode = new System.Windows.Forms.ToolStripLabel();
			this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
			this.lblPhase = new System.Windows.Forms.Label();
			this.tbPhase = new System.Windows.Forms.TrackBar();
			this.txtPhase = new System.Windows.Forms.TextBox();
			this.lblPhaseUnits = new System.Windows.Forms.Label();
			this.panelWidthSpacer = new System.Windows.Forms.Panel();
			this.theChart = new GARSAREX.ChartControl();
			this.splitContainerChartModes.Panel1.SuspendLayout();
			this.splitContainerChartModes.Panel2.SuspendLayout();
			this.splitContainerChartModes.SuspendLayout();
			this.tableLayoutPanelChart.SuspendLayout();
			this.tableLayoutPanellstModes.SuspendLayout();
			this.contextMenuStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tbBalance)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbDCOffset)).BeginInit();
			this.toolStrip1.SuspendLayout();
			this.tableLayoutPanelMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tbPhase)).BeginInit();
			this.SuspendLayout();
			// 
			// splitContainerChartModes
			// 
			this.tableLayoutPanelMain.SetColumnSpan(this.splitContainerChartModes, 5);
			resources.ApplyResources(this.splitContainerChartModes, "splitContainerChartModes");
			this.splitContainerChartModes.Name = "splitContainerChartModes";
			// 
			// splitContainerChartModes.Panel1
			// 
			this.splitContainerChartModes.Panel1.Controls.Add(this.tableLayoutPanelChart);
			// 
			// splitContainerChartModes.Panel2
			// 
			this.splitContainerChartModes.Panel2.Controls.Add(this.tableLayoutPanellstModes);
			this.tableLayoutPanelMain.SetRowSpan(this.splitContainerChartModes, 7);
			// 
			// tableLayoutPanelChart
			// 
			resources.ApplyResources(this.tableLayoutPanelChart, "tableLayoutPanelChart");
			this.tableLayoutPanelChart.Controls.Add(this.theChart, 0, 0);
			this.tableLayoutPanelChart.Name = "tableLayoutPanelChart";
			// 
			// tableLayoutPanellstModes
			// 
			resources.ApplyResources(this.tableLayoutPanellstModes, "tableLayoutPanellstModes");
			this.tableLayoutPanellstModes.Controls.Add(this.lstModes, 0, 0);
			this.tableLayoutPanellstModes.Name = "tableLayoutPanellstModes";
			// 
			// lstModes
			// 
			this.lstModes.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
			this.lstModes.ContextMenuStrip = this.contextMenuStrip1;
			resources.ApplyResources(this.lstModes, "lstModes");
			this.lstModes.FullRowSelect = true;
			this.lstModes.MultiSelect = false;
			this.lstModes.Name = "lstModes";
			this.lstModes.SmallImageList = this.imageList1;
			this.lstModes.UseCompatibleStateImageBehavior = false;
			this.lstModes.View = System.Windows.Forms.View.Details;
			this.lstModes.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lstModes_MouseDoubleClick);
			// 
			// columnHeader1
			// 
			resources.ApplyResources(this.columnHeader1, "columnHeader1");
			// 
			// columnHeader2
			// 
			resources.ApplyResources(this.columnHeader2, "columnHeader2");
			// 
			// columnHeader3
			// 
			resources.ApplyResources(this.columnHeader3, "columnHeader3");
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuRefreshModes});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
			// 
			// mnuRefreshModes
			// 
			this.mnuRefreshModes.Image = global::CommandCenter.Properties.Resources.arrow_refresh;
			this.mnuRefreshModes.Name = "mnuRefreshModes";
			resources.ApplyResources(this.mnuRefreshModes, "mnuRefreshModes");
			this.mnuRefreshModes.Click += new System.EventHandler(this.mnuRefreshModes_Click);
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "copy_clipboard");
			this.imageList1.Images.SetKeyName(1, "Enabled.png");
			this.imageList1.Images.SetKeyName(2, "Disabled.png");
			// 
			// tbBalance
			// 
			resources.ApplyResources(this.tbBalance, "tbBalance");
			this.tbBalance.Maximum = 100;
			this.tbBalance.Name = "tbBalance";
			this.tableLayoutPanelMain.SetRowSpan(this.tbBalance, 2);
			this.tbBalance.Scroll += new System.EventHandler(this.tbBalance_Scroll);
			// 
			// txtBalance
			// 
			resources.ApplyResources(this.txtBalance, "txtBalance");
			this.txtBalance.Name = "txtBalance";
			this.txtBalance.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBalance_KeyDown);
			// 
			// lblBalance
			// 
			resources.ApplyResources(this.lblBalance, "lblBalance");
			this.lblBalance.Name = "lblBalance";
			this.tableLayoutPanelMain.SetRowSpan(this.lblBalance, 2);
			// 
			// tbDCOffset
			// 
			resources.ApplyResources(this.tbDCOffset, "tbDCOffset");
			this.tableLayoutPanelMain.SetColumnSpan(this.tbDCOffset, 2);
			this.tbDCOffset.Maximum = 25;
			this.tbDCOffset.Minimum = -25;
			this.tbDCOffset.Name = "tbDCOffset";
			this.tableLayoutPanelMain.SetRowSpan(this.tbDCOffset, 5);
			this.tbDCOffset.TickFrequency = 2;
			this.tbDCOffset.Scroll += new System.EventHandler(this.tbDCOffset_Scroll);
			// 
			// txtDCOffset
			// 
			resources.ApplyResources(this.txtDCOffset, "txtDCOffset");
			this.txtDCOffset.Name = "txtDCOffset";
			this.txtDCOffset.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDCOffset_KeyDown);
			// 
			// lblDCOffset
			// 
			resources.ApplyResources(this.lblDCOffset, "lblDCOffset");
			this.tableLayoutPanelMain.SetColumnSpan(this.lblDCOffset, 3);
			this.lblDCOffset.Name = "lblDCOffset";
			// 
			// lblDCOffsetUnits
			// 
			resources.ApplyResources(this.lblDCOffsetUnits, "lblDCOffsetUnits");
			this.tableLayoutPanelMain.SetColumnSpan(this.lblDCOffsetUnits, 2);
			this.lblDCOffsetUnits.Name = "lblDCOffsetUnits";
			// 
			// lblBalanceUnits
			// 
			resources.ApplyResources(this.lblBalanceUnits, "lblBalanceUnits");
			this.lblBalanceUnits.Name = "lblBalanceUnits";
			// 
			// textBoxBalLowLim
			// 
			resources.ApplyResources(this.textBoxBalLowLim, "textBoxBalLowLim");
			this.tableLayoutPanelMain.SetColumnSpan(this.textBoxBalLowLim, 2);
			this.textBoxBalLowLim.Name = "textBoxBalLowLim";
			this.textBoxBalLowLim.ReadOnly = true;
			// 
			// textBoxBalHighLim
			// 
			resources.ApplyResources(this.textBoxBalHighLim, "textBoxBalHighLim");
			this.textBoxBalHighLim.Name = "textBoxBalHighLim";
			this.textBoxBalHighLim.ReadOnly = true;
			// 
			// textBoxDCOffsetLowLim
			// 
			resources.ApplyResources(this.textBoxDCOffsetLowLim, "textBoxDCOffsetLowLim");
			this.textBoxDCOffsetLowLim.Name = "textBoxDCOffsetLowLim";
			this.textBoxDCOffsetLowLim.ReadOnly = true;
			// 
			// textBoxDCOffsetHighLimit
			// 
			resources.ApplyResources(this.textBoxDCOffsetHighLimit, "textBoxDCOffsetHighLimit");
			this.textBoxDCOffsetHighLimit.Name = "textBoxDCOffsetHighLimit";
			this.textBoxDCOffsetHighLimit.ReadOnly = true;
			// 
			// labelLimLow
			// 
			resources.ApplyResources(this.labelLimLow, "labelLimLow");
			this.tableLayoutPanelMain.SetColumnSpan(this.labelLimLow, 2);
			this.labelLimLow.Name = "labelLimLow";
			this.tableLayoutPanelMain.SetRowSpan(this.labelLimLow, 2);
			// 
			// labelLimHigh
			// 
			resources.ApplyResources(this.labelLimHigh, "labelLimHigh");
			this.labelLimHigh.Name = "labelLimHigh";
			this.tableLayoutPanelMain.SetRowSpan(this.labelLimHigh, 2);
			// 
			// labelDCOffLow
			// 
			resources.ApplyResources(this.labelDCOffLow, "labelDCOffLow");
			this.labelDCOffLow.Name = "labelDCOffLow";
			// 
			// labelDCOffsetHighLim
			// 
			resources.ApplyResources(this.labelDCOffsetHighLim, "labelDCOffsetHighLim");
			this.labelDCOffsetHighLim.Name = "labelDCOffsetHighLim";
			// 
			// toolStrip1
			// 
			this.toolStrip1.BackgroundImage = global::CommandCenter.Properties.Resources.toolbarback;
			resources.ApplyResources(this.toolStrip1, "toolStrip1");
			this.tableLayoutPanelMain.SetColumnSpan(this.toolStrip1, 8);
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.txtFrequency,
            this.toolStripLabel2,
            this.toolStripSeparator1,
            this.btnSync,
            this.lblSynced,
            this.toolStripSeparator2,
            this.lblCurrentWeldMode,
            this.lblCurrentMode});
			this.toolStrip1.Name = "toolStrip1";
			// 
			// toolStripLabel1
			// 
			this.toolStripLabel1.Name = "toolStripLabel1";
			resources.ApplyResources(this.toolStripLabel1, "toolStripLabel1");
			// 
			// txtFrequency
			// 
			resources.ApplyResources(this.txtFrequency, "txtFrequency");
			this.txtFrequency.Name = "txtFrequency";
			this.txtFrequency.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFrequency_KeyDown);
			// 
			// toolStripLabel2
			// 
			this.toolStripLabel2.Name = "toolStripLabel2";
			resources.ApplyResources(this.toolStripLabel2, "toolStripLabel2");
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
			// 
			// btnSync
			// 
			this.btnSync.AutoToolTip = false;
			this.btnSync.CheckOnClick = true;
			this.btnSync.Image = global::CommandCenter.Properties.Resources.arrow_refresh;
			resources.ApplyResources(this.btnSync, "btnSync");
			this.btnSync.Name = "btnSync";
			this.btnSync.Click += new System.EventHandler(this.btnSync_Click);
			// 
			// lblSynced
			// 
			this.lblSynced.Image = global::CommandCenter.Properties.Resources.reddot;
			this.lblSynced.Name = "lblSynced";
			resources.ApplyResources(this.lblSynced, "lblSynced");
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
			// 
			// lblCurrentWeldMode
			// 
			this.lblCurrentWeldMode.Name = "lblCurrentWeldMode";
			resources.ApplyResources(this.lblCurrentWeldMode, "lblCurrentWeldMode");
			// 
			// lblCurrentMode
			// 
			resources.ApplyResources(this.lblCurrentMode, "lblCurrentMode");
			this.lblCurrentMode.ForeColor = System.Drawing.SystemColors.Highlight;
			this.lblCurrentMode.Name = "lblCurrentMode";
			// 
			// tableLayoutPanelMain
			// 
			resources.ApplyResources(this.tableLayoutPanelMain, "tableLayoutPanelMain");
			this.tableLayoutPanelMain.Controls.Add(this.toolStrip1, 0, 0);
			this.tableLayoutPanelMain.Controls.Add(this.splitContainerChartModes, 3, 1);
			this.tableLayoutPanelMain.Controls.Add(this.lblDCOffset, 0, 1);
			this.tableLayoutPanelMain.Controls.Add(this.txtDCOffset, 0, 2);
			this.tableLayoutPanelMain.Controls.Add(this.lblDCOffsetUnits, 1, 2);
			this.tableLayoutPanelMain.Controls.Add(this.textBoxDCOffsetHighLimit, 0, 3);
			this.tableLayoutPanelMain.Controls.Add(this.labelDCOffsetHighLim, 0, 4);
			this.tableLayoutPanelMain.Controls.Add(this.tbDCOffset, 1, 3);
			this.tableLayoutPanelMain.Controls.Add(this.labelDCOffLow, 0, 6);
			this.tableLayoutPanelMain.Controls.Add(this.textBoxDCOffsetLowLim, 0, 7);
			this.tableLayoutPanelMain.Controls.Add(this.textBoxBalLowLim, 0, 8);
			this.tableLayoutPanelMain.Controls.Add(this.labelLimLow, 0, 9);
			this.tableLayoutPanelMain.Controls.Add(this.lblBalance, 2, 8);
			this.tableLayoutPanelMain.Controls.Add(this.tbBalance, 3, 8);
			this.tableLayoutPanelMain.Controls.Add(this.lblBalanceUnits, 5, 8);
			this.tableLayoutPanelMain.Controls.Add(this.lblPhase, 2, 10);
			this.tableLayoutPanelMain.Controls.Add(this.tbPhase, 3, 10);
			this.tableLayoutPanelMain.Controls.Add(this.txtPhase, 4, 10);
			this.tableLayoutPanelMain.Controls.Add(this.lblPhaseUnits, 5, 10);
			this.tableLayoutPanelMain.Controls.Add(this.labelLimHigh, 6, 9);
			this.tableLayoutPanelMain.Controls.Add(this.textBoxBalHighLim, 6, 8);
			this.tableLayoutPanelMain.Controls.Add(this.txtBalance, 4, 8);
			this.tableLayoutPanelMain.Controls.Add(this.panelWidthSpacer, 0, 11);
			this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
			// 
			// lblPhase
			// 
			resources.ApplyResources(this.lblPhase, "lblPhase");
			this.lblPhase.Name = "lblPhase";
			// 
			// tbPhase
			// 
			resources.ApplyResources(this.tbPhase, "tbPhase");
			this.tbPhase.Maximum = 359;
			this.tbPhase.Name = "tbPhase";
			this.tableLayoutPanelMain.SetRowSpan(this.tbPhase, 2);
			this.tbPhase.TickFrequency = 15;
			this.tbPhase.Scroll += new System.EventHandler(this.tbPhase_Scroll);
			// 
			// txtPhase
			// 
			resources.ApplyResources(this.txtPhase, "txtPhase");
			this.txtPhase.Name = "txtPhase";
			this.txtPhase.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPhase_KeyDown);
			// 
			// lblPhaseUnits
			// 
			resources.ApplyResources(this.lblPhaseUnits, "lblPhaseUnits");
			this.lblPhaseUnits.Name = "lblPhaseUnits";
			// 
			// panelWidthSpacer
			// 
			resources.ApplyResources(this.panelWidthSpacer, "panelWidthSpacer");
			this.panelWidthSpacer.BackColor = System.Drawing.Color.Transparent;
			this.panelWidthSpacer.Name = "panelWidthSpacer";
			// 
			// theChart
			// 
			this.theChart.AntiAliasing = true;
			resources.ApplyResources(this.theChart, "theChart");
			this.theChart.BackgroundColorBottom = System.Drawing.Color.Black;
			this.theChart.BackgroundColorTop = System.Drawing.Color.Black;
			this.theChart.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
			this.theChart.BottomLabelFormat = "0.#";
			this.theChart.BottomMax = 725D;
			this.theChart.BottomMin = -5D;
			this.theChart.BottomTicksDesired = 18D;
			this.theChart.BottomTitle = "Phase";
			this.theChart.LabelColor = System.Drawing.Color.White;
			this.theChart.LabelFont = new System.Drawing.Font("Tahoma", 8F);
			this.theChart.LeftLabelFormat = "0\\%";
			this.theChart.LeftLabelWidth = 32;
			this.theChart.LeftMax = 150D;
			this.theChart.LeftMin = -150D;
			this.theChart.LeftTicksDesired = 10D;
			this.theChart.LeftTitle = "";
			this.theChart.Name = "theChart";
			this.theChart.ShowChartBorder = true;
			this.theChart.ShowHorizontalGridLines = true;
			this.theChart.ShowVerticalGridLines = true;
			this.theChart.TitleColor = System.Drawing.Color.White;
			this.theChart.TitleFont = new System.Drawing.Font("Tahoma", 8F);
			// 
			// BalanceForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.tableLayoutPanelMain);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "BalanceForm";
			this.Load += new System.EventHandler(this.onFormLoad);
			this.Resize += new System.EventHandler(this.onFormResize);
			this.splitContainerChartModes.Panel1.ResumeLayout(false);
			this.splitContainerChartModes.Panel1.PerformLayout();
			this.splitContainerChartModes.Panel2.ResumeLayout(false);
			this.splitContainerChartModes.Panel2.PerformLayout();
			this.splitContainerChartModes.ResumeLayout(false);
			this.tableLayoutPanelChart.ResumeLayout(false);
			this.tableLayoutPanelChart.PerformLayout();
			this.tableLayoutPanellstModes.ResumeLayout(false);
			this.contextMenuStrip1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.tbBalance)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbDCOffset)).EndInit();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.tableLayoutPanelMain.ResumeLayout(false);
			this.tableLayoutPanelMain.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.tbPhase)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
	}
}
