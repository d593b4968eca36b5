/*
 * A per-arc welding control panel that the parent window embeds as a child form. It shows live
 * amps, volts, wire feed speed, an arc LED and a status LED, and lets the operator start and stop
 * output, cold inch wire, and step or type workpoint and trim values. The constructor starts a
 * background worker that polls the machine every 200 ms and hands each display refresh to the UI
 * thread with BeginInvoke. Load raises the machine's refresh flags so the worker's next pass
 * rebuilds its control info, and FormClosing stops the worker and waits for it. The key handlers
 * and the refresh callback share controlBeingEdited, so a value being typed is not overwritten.
 */
using System.Drawing.Drawing2D;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using GARSAREX;

namespace CommandCenter
{
	public class ArcControlForm : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private GARSAREX.LEDLight ledArc;
		private GARSAREX.LEDLight ledStatus;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtAmps;
		private System.Windows.Forms.TextBox txtVolts;
		private System.Windows.Forms.TextBox txtWFS;
		private System.Windows.Forms.Label lblArcAmperage;
		private System.Windows.Forms.Label lblArcVoltage;
		private System.Windows.Forms.Label lblWFS;
		public System.Windows.Forms.Button btnStart;
		public System.Windows.Forms.Button btnStop;
		private System.Windows.Forms.Button btnInchRev;
		private System.Windows.Forms.Button btnInchFwd;
		/// <summary>
		/// Replaced by the constructor's thePrefs. ApplySettings and the start logic read
		/// StartWeldingKeyConfig from here, while the other display and passive-mode settings come
		/// from myParent.prefs.
		/// </summary>
		private CommandCenterPrefs myPrefs = new CommandCenterPrefs();
		private System.Windows.Forms.ToolTip toolTip1;
		public System.Windows.Forms.CheckBox chkStartGroup;
		private System.Windows.Forms.Button btnInchFastFwd;
		private System.Windows.Forms.TextBox txtTrim;
		private System.Windows.Forms.Button btnTrimUp;
		private System.Windows.Forms.Button btnTrimDown;
		private System.Windows.Forms.Label lblTrim;
		private System.Windows.Forms.Label lblWorkpoint;
		private System.Windows.Forms.Button btnWpDown;
		private System.Windows.Forms.Button btnWpUp;
		private System.Windows.Forms.TextBox txtWorkpoint;
		/// <summary>
		/// Start clicks counted inside the 3000 ms window of timerClickTimeout. A timer tick, a
		/// Stop click or a third click sets it back to 0.
		/// </summary>
		public int StartButtonClicks = 0;
		private System.Windows.Forms.Label lblArcNumber;
		private System.Windows.Forms.Button btnResetFault;
		public Form1 myParent;
		public SubArcMachine myMachine;
		/// <summary>
		/// Zero-based. It is shown plus one, it selects this arc's status page, and arc 0 alone
		/// does the shared phase-generation and travel-carriage polling in WorkThread.
		/// </summary>
		public int myArcNumber;
		private System.Threading.Thread workThread;
		/// <summary>
		/// Volatile because FormClosing on the UI thread writes it and the worker reads it at the
		/// top of every pass.
		/// </summary>
		private volatile bool threadTerminate = false;
		private System.Windows.Forms.Timer timerClickTimeout;
		/// <summary>
		/// Holds txtWorkpoint or txtTrim while the user types in it, so the refresh callback skips
		/// that box. Return or leaving the box sets it back to null.
		/// </summary>
		private object controlBeingEdited;

		/// <summary>
		/// Values are used as indexes into status_help, so the numbering has to match the order of
		/// the Add calls in WorkThread.
		/// </summary>
		private enum status_help_type
		{
			unknown = -1,
			normal = 0,
			faulted,
			not_ready,
			not_ready_touch_sensing
		}
		/// <summary>
		/// Both fields start at unknown, so the first refresh always differs from the previous
		/// value and sets the LED tooltip.
		/// </summary>
		private status_help_type status_help_index = status_help_type.unknown;
		private status_help_type status_help_previous_index = status_help_type.unknown;
		List<string> status_help = new List<string>();

		#region Constructor and Deconstructor
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="parent">Parent form class</param>
		/// <param name="machine">Machine controlled by this arc</param>
		/// <param name="arcNumber">Zero-based arc number</param>
		/// <param name="thePrefs">Program preferences</param>
		public ArcControlForm(Form1 parent, SubArcMachine machine, int arcNumber, CommandCenterPrefs thePrefs)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			GarroRix.GARSAREXFunctions.FixDialogFont(this);
			// Not a top-level window, so the parent can host it as a control.
			TopLevel = false;
			myParent = parent;
			myMachine = machine;
			myArcNumber = arcNumber;
			myPrefs = thePrefs;
			// For example, arc 0 is labelled with 1.
			lblArcNumber.Text = String.Format(Resources.Strings.msg_arcNum, (myArcNumber + 1).ToString());
			toolTip1.SetToolTip(lblArcNumber, myMachine.cnx.Address); // Displays the IP address over the arc number

			threadTerminate = false;
			// Starts the worker before Load runs; the worker polls with whatever refresh flags the
			// machine already holds until Load sets them.
			workThread = new Thread(new ThreadStart(WorkThread));
			workThread.Start();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// The three inch buttons share one MouseDown and one MouseUp handler. The trim and
		/// workpoint buttons share click handlers and carry their direction in Tag ("1" or "-1").
		/// txtTrim reuses txtWorkpoint_Leave.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ArcControlForm));
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.txtAmps = new System.Windows.Forms.TextBox();
			this.txtVolts = new System.Windows.Forms.TextBox();
			this.txtWFS = new System.Windows.Forms.TextBox();
			this.lblArcAmperage = new System.Windows.Forms.Label();
			this.lblArcVoltage = new System.Windows.Forms.Label();
			this.lblWFS = new System.Windows.Forms.Label();
			this.chkStartGroup = new System.Windows.Forms.CheckBox();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.btnInchFastFwd = new System.Windows.Forms.Button();
			this.btnInchFwd = new System.Windows.Forms.Button();
			this.btnInchRev = new System.Windows.Forms.Button();
			this.ledStatus = new GARSAREX.LEDLight();
			this.txtTrim = new System.Windows.Forms.TextBox();
			this.btnTrimUp = new System.Windows.Forms.Button();
			this.btnStop = new System.Windows.Forms.Button();
			this.btnStart = new System.Windows.Forms.Button();
			this.btnTrimDown = new System.Windows.Forms.Button();
			this.lblTrim = new System.Windows.Forms.Label();
			this.lblWorkpoint = new System.Windows.Forms.Label();
			this.btnWpDown = new System.Windows.Forms.Button();
			this.btnWpUp = new System.Windows.Forms.Button();
			this.txtWorkpoint = new System.Windows.Forms.TextBox();
			this.lblArcNumber = new System.Windows.Forms.Label();
			this.btnResetFault = new System.Windows.Forms.Button();
			this.timerClickTimeout = new System.Windows.Forms.Timer(this.components);
			this.ledArc = new GARSAREX.LEDLight();
			this.SuspendLayout();
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Name = "label1";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Name = "label2";
			// 
			// txtAmps
			// 
			this.txtAmps.BackColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.txtAmps, "txtAmps");
			this.txtAmps.ForeColor = System.Drawing.Color.Red;
			this.txtAmps.Name = "txtAmps";
			this.txtAmps.ReadOnly = true;
			// 
			// txtVolts
			// 
			this.txtVolts.BackColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.txtVolts, "txtVolts");
			this.txtVolts.ForeColor = System.Drawing.Color.Red;
			this.txtVolts.Name = "txtVolts";
			this.txtVolts.ReadOnly = true;
			// 
			// txtWFS
			// 
			this.txtWFS.BackColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.txtWFS, "txtWFS");
			this.txtWFS.ForeColor = System.Drawing.Color.Red;
			this.txtWFS.Name = "txtWFS";
			this.txtWFS.ReadOnly = true;
			// 
			// lblArcAmperage
			// 
			resources.ApplyResources(this.lblArcAmperage, "lblArcAmperage");
			this.lblArcAmperage.BackColor = System.Drawing.Color.Transparent;
			this.lblArcAmperage.Name = "lblArcAmperage";
			// 
			// lblArcVoltage
			// 
			resources.ApplyResources(this.lblArcVoltage, "lblArcVoltage");
			this.lblArcVoltage.BackColor = System.Drawing.Color.Transparent;
			this.lblArcVoltage.Name = "lblArcVoltage";
			// 
			// lblWFS
			// 
			resources.ApplyResources(this.lblWFS, "lblWFS");
			this.lblWFS.BackColor = System.Drawing.Color.Transparent;
			this.lblWFS.Name = "lblWFS";
			// 
			// chkStartGroup
			// 
			resources.ApplyResources(this.chkStartGroup, "chkStartGroup");
			this.chkStartGroup.BackColor = System.Drawing.Color.Transparent;
			this.chkStartGroup.Checked = true;
			this.chkStartGroup.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkStartGroup.Name = "chkStartGroup";
			this.chkStartGroup.UseVisualStyleBackColor = false;
			// 
			// toolTip1
			// 
			this.toolTip1.IsBalloon = true;
			// 
			// btnInchFastFwd
			// 
			this.btnInchFastFwd.BackgroundImage = CommandCenter.Properties.Resources.inchfastfwd;
			resources.ApplyResources(this.btnInchFastFwd, "btnInchFastFwd");
			this.btnInchFastFwd.Name = "btnInchFastFwd";
			this.toolTip1.SetToolTip(this.btnInchFastFwd, resources.GetString("btnInchFastFwd.ToolTip"));
			this.btnInchFastFwd.UseVisualStyleBackColor = true;
			this.btnInchFastFwd.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnInchRev_MouseDown);
			this.btnInchFastFwd.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnInchRev_MouseUp);
			// 
			// btnInchFwd
			// 
			this.btnInchFwd.BackgroundImage = CommandCenter.Properties.Resources.inchfwd;
			resources.ApplyResources(this.btnInchFwd, "btnInchFwd");
			this.btnInchFwd.Name = "btnInchFwd";
			this.toolTip1.SetToolTip(this.btnInchFwd, resources.GetString("btnInchFwd.ToolTip"));
			this.btnInchFwd.UseVisualStyleBackColor = true;
			this.btnInchFwd.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnInchRev_MouseDown);
			this.btnInchFwd.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnInchRev_MouseUp);
			// 
			// btnInchRev
			// 
			this.btnInchRev.BackgroundImage = CommandCenter.Properties.Resources.inchback;
			resources.ApplyResources(this.btnInchRev, "btnInchRev");
			this.btnInchRev.Name = "btnInchRev";
			this.toolTip1.SetToolTip(this.btnInchRev, resources.GetString("btnInchRev.ToolTip"));
			this.btnInchRev.UseVisualStyleBackColor = true;
			this.btnInchRev.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnInchRev_MouseDown);
			this.btnInchRev.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnInchRev_MouseUp);
			// 
			// ledStatus
			// 
			resources.ApplyResources(this.ledStatus, "ledStatus");
			this.ledStatus.BackColor = System.Drawing.Color.Transparent;
			this.ledStatus.BulbColor = GARSAREX.LEDLight.ledColor.Green;
			this.ledStatus.BulbSize = GARSAREX.LEDLight.ledSize.Large;
			this.ledStatus.Name = "ledStatus";
			this.ledStatus.On = true;
			this.toolTip1.SetToolTip(this.ledStatus, resources.GetString("ledStatus.ToolTip"));
			this.ledStatus.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ledStatus_MouseDoubleClick);
			// 
			// txtTrim
			// 
			resources.ApplyResources(this.txtTrim, "txtTrim");
			this.txtTrim.Name = "txtTrim";
			this.txtTrim.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTrim_KeyDown);
			this.txtTrim.Leave += new System.EventHandler(this.txtWorkpoint_Leave);
			// 
			// btnTrimUp
			// 
			this.btnTrimUp.BackgroundImage = CommandCenter.Properties.Resources.list_add;
			resources.ApplyResources(this.btnTrimUp, "btnTrimUp");
			this.btnTrimUp.Name = "btnTrimUp";
			this.btnTrimUp.Tag = "1";
			this.btnTrimUp.UseVisualStyleBackColor = true;
			this.btnTrimUp.Click += new System.EventHandler(this.btnTrimUp_Click);
			// 
			// btnStop
			// 
			resources.ApplyResources(this.btnStop, "btnStop");
			this.btnStop.Image = CommandCenter.Properties.Resources.stop16;
			this.btnStop.Name = "btnStop";
			this.btnStop.UseVisualStyleBackColor = true;
			this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
			// 
			// btnStart
			// 
			resources.ApplyResources(this.btnStart, "btnStart");
			this.btnStart.Image = CommandCenter.Properties.Resources.play_blue16;
			this.btnStart.Name = "btnStart";
			this.btnStart.UseVisualStyleBackColor = true;
			this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
			// 
			// btnTrimDown
			// 
			this.btnTrimDown.BackgroundImage = CommandCenter.Properties.Resources.list_remove;
			resources.ApplyResources(this.btnTrimDown, "btnTrimDown");
			this.btnTrimDown.Name = "btnTrimDown";
			this.btnTrimDown.Tag = "-1";
			this.btnTrimDown.UseVisualStyleBackColor = true;
			this.btnTrimDown.Click += new System.EventHandler(this.btnTrimUp_Click);
			// 
			// lblTrim
			// 
			this.lblTrim.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.lblTrim, "lblTrim");
			this.lblTrim.Name = "lblTrim";
			// 
			// lblWorkpoint
			// 
			this.lblWorkpoint.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.lblWorkpoint, "lblWorkpoint");
			this.lblWorkpoint.Name = "lblWorkpoint";
			// 
			// btnWpDown
			// 
			this.btnWpDown.BackgroundImage = CommandCenter.Properties.Resources.list_remove;
			resources.ApplyResources(this.btnWpDown, "btnWpDown");
			this.btnWpDown.Name = "btnWpDown";
			this.btnWpDown.Tag = "-1";
			this.btnWpDown.UseVisualStyleBackColor = true;
			this.btnWpDown.Click += new System.EventHandler(this.btnWorkpointUp_Click);
			// 
			// btnWpUp
			// 
			this.btnWpUp.BackgroundImage = CommandCenter.Properties.Resources.list_add;
			resources.ApplyResources(this.btnWpUp, "btnWpUp");
			this.btnWpUp.Name = "btnWpUp";
			this.btnWpUp.Tag = "1";
			this.btnWpUp.UseVisualStyleBackColor = true;
			this.btnWpUp.Click += new System.EventHandler(this.btnWorkpointUp_Click);
			// 
			// txtWorkpoint
			// 
			resources.ApplyResources(this.txtWorkpoint, "txtWorkpoint");
			this.txtWorkpoint.Name = "txtWorkpoint";
			this.txtWorkpoint.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtWorkpoint_KeyDown);
			this.txtWorkpoint.Leave += new System.EventHandler(this.txtWorkpoint_Leave);
			// 
			// lblArcNumber
			// 
			resources.ApplyResources(this.lblArcNumber, "lblArcNumber");
			this.lblArcNumber.BackColor = System.Drawing.Color.Transparent;
			this.lblArcNumber.ForeColor = System.Drawing.SystemColors.Highlight;
			this.lblArcNumber.Name = "lblArcNumber";
			// 
			// btnResetFault
			// 
			resources.ApplyResources(this.btnResetFault, "btnResetFault");
			this.btnResetFault.Name = "btnResetFault";
			this.btnResetFault.UseVisualStyleBackColor = true;
			this.btnResetFault.Click += new System.EventHandler(this.btnResetFault_Click);
			// 
			// timerClickTimeout
			// 
			this.timerClickTimeout.Interval = 3000;
			this.timerClickTimeout.Tick += new System.EventHandler(this.timerClickTimeout_Tick);
			// 
			// ledArc
			// 
			resources.ApplyResources(this.ledArc, "ledArc");
			this.ledArc.BackColor = System.Drawing.Color.Transparent;
			this.ledArc.BulbColor = GARSAREX.LEDLight.ledColor.Blue;
			this.ledArc.BulbSize = GARSAREX.LEDLight.ledSize.Large;
			this.ledArc.Name = "ledArc";
			this.ledArc.On = false;
			// 
			// ArcControlForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.btnResetFault);
			this.Controls.Add(this.lblArcNumber);
			this.Controls.Add(this.btnWpDown);
			this.Controls.Add(this.btnWpUp);
			this.Controls.Add(this.txtWorkpoint);
			this.Controls.Add(this.lblTrim);
			this.Controls.Add(this.btnTrimDown);
			this.Controls.Add(this.btnTrimUp);
			this.Controls.Add(this.txtTrim);
			this.Controls.Add(this.btnInchFastFwd);
			this.Controls.Add(this.btnInchFwd);
			this.Controls.Add(this.btnInchRev);
			this.Controls.Add(this.chkStartGroup);
			this.Controls.Add(this.btnStop);
			this.Controls.Add(this.btnStart);
			this.Controls.Add(this.txtWFS);
			this.Controls.Add(this.txtVolts);
			this.Controls.Add(this.txtAmps);
			this.Controls.Add(this.ledStatus);
			this.Controls.Add(this.ledArc);
			this.Controls.Add(this.lblWorkpoint);
			this.Controls.Add(this.lblWFS);
			this.Controls.Add(this.lblArcVoltage);
			this.Controls.Add(this.lblArcAmperage);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label2);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.KeyPreview = true;
			this.Name = "ArcControlForm";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ArcControlForm_FormClosing);
			this.Load += new System.EventHandler(this.ArcControlForm_Load);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.ArcControlForm_Paint);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ArcControlForm_KeyDown);
			this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ArcControlForm_KeyUp);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		#region Threads
		/// <summary>
		/// Polling loop: one pass about every 200 ms, doing any pending reinitialisation, mode
		/// refresh and data read, then queuing the display update. It runs until threadTerminate is
		/// set, a ServerException occurs, or the form is disposed.
		/// </summary>
		private void WorkThread()
		{
			try
			{
				// Counts passes. It drives the 4 s phase-generation read and the roughly 0.6 s
				// carriage update.
				int timerCount = 0;
				bool updateModeUI = false;
				int currentWeldMode = -1;

				status_help.Add("System status is normal");
				status_help.Add("The system is faulted. Double-click to diagnose.");
				status_help.Add("The system is not ready to weld.");
				status_help.Add("The system is not ready to weld, Touch Sensing is active.");

				while (true)
				{
					if (threadTerminate)
						return;
					try
					{
						Thread.Sleep(200);
						// On the pass where the count reaches 20 it is reset to 0 and the same
						// pass also meets the %3 test. The carriage updates therefore fall at
						// counts 0, 3 … 18 and then again 2 passes later.
						if (timerCount >= 20)  // 4 seconds
						{
							timerCount = 0;
							// Only arc 0 does this, and only when its connection differs from the
							// phase generator's.
							if ((myArcNumber == 0) && (myMachine.cnx != myParent.phaseGen.cnx))
								myParent.phaseGen.cnx.ReadAttribute(0, (object)(int)GARSAREX.ArcLink.Attributes.PhaseGeneration.ArcMachines);
						}
						if (timerCount % 3 == 0)  // .6 seconds
						{
							// Done by arc 0 alone, so the carriage is polled once for all arc
							// panels.
							if ((myArcNumber == 0) && myParent.travelCarriage.HaveTravelCarriage())
								myParent.travelCarriage.UpdateData();
						}
						timerCount++;

						// Rebuilds the cross-reference info of the workpoint, trim, wave controls
						// and wire feed speed. oldSystem selects objAO with ArcObject attributes
						// or objWC with WeldController attributes. The flag is cleared only after
						// every call succeeds, so an exception makes the next pass retry.
						if (myMachine.refreshCrossReferenceInfo)
						{
							myMachine.ModeStateInitializeInfo();

							myMachine.Workpoint.InitializeInfo(myMachine, myMachine.oldSystem);
							myMachine.Trim.InitializeInfo(myMachine, myMachine.oldSystem,
								(myMachine.oldSystem ? myMachine.objAO : myMachine.objWC),
								(myMachine.oldSystem ? (object)GARSAREX.ArcLink.Attributes.ArcObject.TorchTrim : (object)GARSAREX.ArcLink.Attributes.WeldController.TorchTrim),
								GARSAREX.ArcLink.WeldSeqState.Weld, true);
							// Each myFanOut is an OR of WeldSeqStateMask flags and differs per
							// control. For example, WaveControl1 adds Wait, while WaveControl2
							// uses Crater and Idle instead of CutStart.
							myMachine.Trim.myFanOut = GARSAREX.ArcLink.WeldSeqStateMask.Weld | GARSAREX.ArcLink.WeldSeqStateMask.CutHold | GARSAREX.ArcLink.WeldSeqStateMask.CutStart;

							myMachine.WaveControl1.InitializeInfo(myMachine, myMachine.oldSystem,
								(myMachine.oldSystem ? myMachine.objAO : myMachine.objWC),
								(myMachine.oldSystem ? (object)GARSAREX.ArcLink.Attributes.ArcObject.ProcessAdjust1 : (object)GARSAREX.ArcLink.Attributes.WeldController.ProcessAdjust1),
								GARSAREX.ArcLink.WeldSeqState.Weld, true);
							myMachine.WaveControl1.myFanOut = GARSAREX.ArcLink.WeldSeqStateMask.Weld | GARSAREX.ArcLink.WeldSeqStateMask.CutHold | GARSAREX.ArcLink.WeldSeqStateMask.CutStart | GARSAREX.ArcLink.WeldSeqStateMask.Wait;

							myMachine.WaveControl2.InitializeInfo(myMachine, myMachine.oldSystem,
								(myMachine.oldSystem ? myMachine.objAO : myMachine.objWC),
								(myMachine.oldSystem ? (object)GARSAREX.ArcLink.Attributes.ArcObject.ProcessAdjust2 : (object)GARSAREX.ArcLink.Attributes.WeldController.ProcessAdjust2),
								GARSAREX.ArcLink.WeldSeqState.Weld, true);
							myMachine.WaveControl2.myFanOut = GARSAREX.ArcLink.WeldSeqStateMask.Weld | GARSAREX.ArcLink.WeldSeqStateMask.Crater | GARSAREX.ArcLink.WeldSeqStateMask.CutHold | GARSAREX.ArcLink.WeldSeqStateMask.Idle;

							myMachine.WaveControl3.InitializeInfo(myMachine, myMachine.oldSystem,
								(myMachine.oldSystem ? myMachine.objAO : myMachine.objWC),
								(myMachine.oldSystem ? (object)GARSAREX.ArcLink.Attributes.ArcObject.ProcessAdjust3 : (object)GARSAREX.ArcLink.Attributes.WeldController.ProcessAdjust3),
								GARSAREX.ArcLink.WeldSeqState.Weld, true);
							myMachine.WaveControl3.myFanOut = GARSAREX.ArcLink.WeldSeqStateMask.Weld | GARSAREX.ArcLink.WeldSeqStateMask.Crater | GARSAREX.ArcLink.WeldSeqStateMask.CutHold | GARSAREX.ArcLink.WeldSeqStateMask.Purge | GARSAREX.ArcLink.WeldSeqStateMask.Idle;

							myMachine.WaveControl4.InitializeInfo(myMachine, myMachine.oldSystem,
								(myMachine.oldSystem ? myMachine.objAO : myMachine.objWC),
								(myMachine.oldSystem ? (object)GARSAREX.ArcLink.Attributes.ArcObject.ProcessAdjust4 : (object)GARSAREX.ArcLink.Attributes.WeldController.ProcessAdjust4),
								GARSAREX.ArcLink.WeldSeqState.Weld, true);
							myMachine.WaveControl4.myFanOut = GARSAREX.ArcLink.WeldSeqStateMask.Weld | GARSAREX.ArcLink.WeldSeqStateMask.Crater | GARSAREX.ArcLink.WeldSeqStateMask.CutHold | GARSAREX.ArcLink.WeldSeqStateMask.Purge | GARSAREX.ArcLink.WeldSeqStateMask.Idle;


							// SetWireFeedSpeed is set up only when objWD is not -1. Old systems
							// use ArcObject.WireFeedSpeed on objAO; newer ones use
							// WireDrive.SetWireFeedSpeed on objWD.
							if (myMachine.oldSystem)
							{
								if (myMachine.objWD != -1)
								{
									myMachine.SetWireFeedSpeed.InitializeInfo(myMachine, myMachine.oldSystem, myMachine.objAO, (object)GARSAREX.ArcLink.Attributes.ArcObject.WireFeedSpeed, GARSAREX.ArcLink.WeldSeqState.Weld, false);
									myMachine.SetWireFeedSpeed.myFanOut = GARSAREX.ArcLink.WeldSeqStateMask.Weld | GARSAREX.ArcLink.WeldSeqStateMask.CutHold;
								}
							}
							else
							{
								if (myMachine.objWD != -1)
								{
									myMachine.SetWireFeedSpeed.InitializeInfo(myMachine, myMachine.oldSystem, myMachine.objWD, (object)GARSAREX.ArcLink.Attributes.WireDrive.SetWireFeedSpeed, GARSAREX.ArcLink.WeldSeqState.Weld, false);
									myMachine.SetWireFeedSpeed.myFanOut = GARSAREX.ArcLink.WeldSeqStateMask.Weld | GARSAREX.ArcLink.WeldSeqStateMask.CutHold;
								}
							}
							myMachine.refreshCrossReferenceInfo = false;
						}

						// currentWeldMode starts at -1 and is set back to -1 after an
						// ArcLinkError, so the mode info is refreshed on the first pass and after
						// such errors.
						int newWeldMode = myMachine.ReadWeldMode();
						if ((newWeldMode != currentWeldMode) || myMachine.refreshControlVariableInfo)
						{
							currentWeldMode = newWeldMode;
							myMachine.UpdateModeInfo();
							// Captured by the callback below; the worker sets it and the UI thread
							// clears it after calling UpdateModeInfo.
							updateModeUI = true;
							myMachine.refreshControlVariableInfo = false;
						}

						myMachine.UpdateData();

						// An auto-restore connects from Form1's constructor, before any window
						// exists; BeginInvoke would throw and end this thread, so the display
						// waits for the next pass.
						if (!IsHandleCreated)
							continue;

						// BeginInvoke queues the update without waiting. The callback reads the
						// machine's fields when it runs on the UI thread, which is not necessarily
						// the moment of this pass.
						BeginInvoke(new MethodInvoker(() =>
							{
								try
								{
									if (updateModeUI)
									{
										UpdateModeInfo();
										updateModeUI = false;
									}

									// Status 1 and 2 both give a yellow LED, 3 gives blue and 0
									// turns it off. Any other value leaves the LED unchanged.
									switch (myMachine.arcStatus)
									{
										case 0:
											ledArc.On = false;
											break;
										case 1:
											ledArc.BulbColor = GARSAREX.LEDLight.ledColor.Yellow;
											ledArc.On = true;
											break;
										case 2:
											ledArc.BulbColor = GARSAREX.LEDLight.ledColor.Yellow;
											ledArc.On = true;
											break;
										case 3:
											ledArc.BulbColor = GARSAREX.LEDLight.ledColor.Blue;
											ledArc.On = true;
											break;
									}
									// With roundOffDisplays set, 251.37 shows as "251"; otherwise
									// it shows as "251.4".
									txtAmps.Text = myMachine.amps.ToString(myParent.prefs.roundOffDisplays ? "0" : "0.0");
									txtVolts.Text = myMachine.volts.ToString(myParent.prefs.roundOffDisplays ? "0" : "0.0");
									// The speed is converted by the preferences first; "0.####"
									// keeps up to four decimals, e.g. 312.5 shows as "312.5".
									txtWFS.Text = myParent.prefs.FromSystemToMaybeMetric(myMachine.wfs, GARSAREX.ArcLink.Units.WireSpeed).ToString(myParent.prefs.roundOffDisplays ? "0" : "0.####");
									ledStatus.BulbColor = GARSAREX.LEDLight.ledColor.Green;
									if (myMachine.oldSystem)
									{
										// Old systems get the fault flag from WorksetDataInvalid,
										// read here on the UI thread in every update.
										myMachine.faulted = myMachine.cnx.ReadBooleanAttribute(myMachine.objAO, (int)GARSAREX.ArcLink.Attributes.ArcObject.WorksetDataInvalid);
									}

									if (myMachine != null)
									{
										// The order of precedence is faulted (red), then touch
										// sensing (yellow), then green.
										if (myMachine.faulted)
											ledStatus.BulbColor = GARSAREX.LEDLight.ledColor.Red;
										else
										{
											if (myMachine.touchSenseCommand)
												ledStatus.BulbColor = GARSAREX.LEDLight.ledColor.Yellow;
											else
												ledStatus.BulbColor = GARSAREX.LEDLight.ledColor.Green;
										}
									}

									if (myMachine.faulted)
										status_help_index = status_help_type.faulted;
									else if (myMachine.touchSenseCommand)
										status_help_index = status_help_type.not_ready_touch_sensing;
									else
										status_help_index = status_help_type.normal;

									// The tooltip is changed only when the status category
									// changes, not on every update.
									if (status_help_index != status_help_previous_index)
									{
										toolTip1.SetToolTip(ledStatus, status_help[(int)status_help_index]);
										status_help_previous_index = status_help_index;
									}

									// The reset button appears only on a faulted old system; newer
									// systems are reset through the Stop path.
									btnResetFault.Visible = myMachine.faulted && myMachine.oldSystem;

									if (myMachine.faulted)
									{
										// Every arc panel drives the same parent reset button, so
										// with several arcs the last update to run decides its
										// state.
										myParent.btnReset_Activate();
									}
									else
									{
										myParent.btnReset_DeActivate();
									}


									// Skipped while the user is typing in the box, so their input
									// is not replaced every 200 ms.
									if (controlBeingEdited != txtWorkpoint)
										txtWorkpoint.Text = myParent.prefs.FromSystemToMaybeMetric(myMachine.Workpoint.value[(int)GARSAREX.ArcLink.WeldSeqState.Weld], myMachine.Workpoint.units).ToString("0.####");
									if (controlBeingEdited != txtTrim)
										txtTrim.Text = myParent.prefs.FromSystemToMaybeMetric(myMachine.Trim.value, myMachine.Trim.units).ToString("0.####");

									// Tag is 1 only while this code sets Value, and is put back to
									// 0 afterwards.
									myParent.udTravelSpeed.Tag = 1;
									myParent.txtTravelSpeed.Text = myParent.travelCarriage.travelSpeed.ToString();
									myParent.udTravelSpeed.Value = (int)myParent.travelCarriage.desiredTravelSpeed;
									myParent.udTravelSpeed.Tag = 0;
								}
								catch
								{
								}

							}));
					}
					catch (GARSAREX.ArcLinkError err)
					{
						// To fix a race condition in the event closing dialog box was active
						BeginInvoke(new MethodInvoker(() =>
							{
								// Runs on the UI thread and the loop keeps going; resetting
								// currentWeldMode forces a mode refresh on the next pass.
								myParent.HandleError(err, myMachine.cnx, false, false);
								currentWeldMode = -1;
							}));
					}
					catch (GARSAREX.ServerException err)
					{
						// To fix a race condition in the event closing dialog box was active
						BeginInvoke(new MethodInvoker(() =>
							{
								// Tints the panel red and reports the error. The break below ends
								// the worker, so this panel gets no more updates.
								this.BackColor = System.Drawing.Color.FromArgb(255, 80, 80);
								myParent.HandleError(err, myMachine.cnx, true, System.Drawing.SystemIcons.Exclamation);
							}));
						break;
					}
					catch (System.Threading.ThreadAbortException)
					{
						break;
					}
					catch (System.Exception)
					{
						// Any other exception is ignored and polling continues, unless the form
						// has been disposed.
						if (IsDisposed)
							break;
					}
				}
			}
			finally
			{
				// Clears the flag when the worker exits, whatever the reason.
				threadTerminate = false;
			}
		}
		#endregion

		/// <summary>
		/// Applies and user preferences set by user in preferences dialog
		/// </summary>
		public void ApplySettings()
		{
			// Passive mode disables the inching, stop, trim and workpoint controls.
			this.btnInchFastFwd.Enabled = !myParent.prefs.passiveMode;
			this.btnInchFwd.Enabled = !myParent.prefs.passiveMode;
			this.btnInchRev.Enabled = !myParent.prefs.passiveMode;

			// Start is usable only when the start/weld key option in myPrefs is off.
			if (!myPrefs.StartWeldingKeyConfig)  //disable buttons if Start/Weld key is enabled
			{
				this.btnStart.Enabled = true;
			}
			else
			{
				this.btnStart.Enabled = false;
			}
			this.btnStop.Enabled = !myParent.prefs.passiveMode;
			this.btnTrimDown.Enabled = !myParent.prefs.passiveMode;
			this.btnTrimUp.Enabled = !myParent.prefs.passiveMode;
			this.btnWpDown.Enabled = !myParent.prefs.passiveMode;
			this.btnWpUp.Enabled = !myParent.prefs.passiveMode;
			this.txtTrim.Enabled = !myParent.prefs.passiveMode;
			this.txtWorkpoint.Enabled = !myParent.prefs.passiveMode;
			// Start, Stop and the group checkbox are shown only when the start/stop option is on
			// and passive mode is off.
			this.btnStart.Visible = myParent.prefs.showStartStopInd && !myParent.prefs.passiveMode;
			this.btnStop.Visible = myParent.prefs.showStartStopInd && !myParent.prefs.passiveMode;
			this.chkStartGroup.Visible = myParent.prefs.showStartStopInd && !myParent.prefs.passiveMode;
			this.btnInchFwd.Visible = this.btnInchRev.Visible = this.btnInchFastFwd.Visible = myParent.prefs.showInchingControls;
			// The WFS display is enabled only when this machine has a SetWireFeedSpeed control.
			this.lblWFS.Enabled = this.txtWFS.Enabled = (myMachine.SetWireFeedSpeed != null);

			if (!myParent.prefs.passiveMode)
			{
				// Outside passive mode, this overrides the earlier enable of the inch buttons:
				// they also need SetWireFeedSpeed.
				this.btnInchFwd.Enabled = this.btnInchRev.Enabled = this.btnInchFastFwd.Enabled = (myMachine.SetWireFeedSpeed != null);
			}
		}

		/// <summary>
		/// Called on the UI thread by the refresh callback after a weld mode change. It hides the
		/// trim controls when trim is not relevant and relabels both fields from the machine's
		/// names.
		/// </summary>
		public void UpdateModeInfo()
		{
			try
			{
				// Production
				lblTrim.Visible = myMachine.Trim.relevant;
				txtTrim.Visible = myMachine.Trim.relevant;
				btnTrimUp.Visible = myMachine.Trim.relevant;
				btnTrimDown.Visible = myMachine.Trim.relevant;
				lblWorkpoint.Text = myMachine.Workpoint.name + ":";
				lblTrim.Text = myMachine.Trim.edsName + ":";
			}
			catch (ArcLinkError err)
			{
				myParent.HandleError(err, myMachine.cnx, false, false);
			}
			catch (System.Exception err)
			{
				myParent.HandleError(err, true);
			}
		}

		#region Event Handlers
		private void ArcControlForm_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{

		}

		private void ArcControlForm_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
		}
		#endregion
		/// <summary>
		/// Pressing a button starts inching (true) and MouseUp stops it (false). Any sender other
		/// than btnInchFwd or btnInchFastFwd inches in reverse. Errors on press are dropped without
		/// a message, while errors on release are reported.
		/// </summary>
		private void btnInchRev_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try
			{
				if (sender == btnInchFwd)
					myMachine.ColdInchForward(true);
				else if (sender == btnInchFastFwd)
					myMachine.ColdInchFastForward(true);
				else
					myMachine.ColdInchReverse(true);
			}
			catch
			{
			}
		}

		private void btnInchRev_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try
			{
				if (sender == btnInchFwd)
					myMachine.ColdInchForward(false);
				else if (sender == btnInchFastFwd)
					myMachine.ColdInchFastForward(false);
				else
					myMachine.ColdInchReverse(false);
			}
			catch (ArcLinkError err)
			{
				myParent.HandleError(err, myMachine.cnx, false, false);
			}
			catch (System.Exception err)
			{
				myParent.HandleError(err, false);
			}
		}

		/// <summary>
		/// Two-click start. The first click starts the 3 s timer and the second click within it
		/// calls SetOutput(true). A third click sets the count back to 0 and does nothing else. If
		/// the timer fires first, two fresh clicks are needed. With StartWeldingKeyConfig set, one
		/// click calls SetOutput(true); ApplySettings disables the button in that mode.
		/// </summary>
		private void btnStart_Click(object sender, System.EventArgs e)
		{
			if (!myPrefs.StartWeldingKeyConfig)  // Area for start button enabled
			{
				StartButtonClicks++;

				if (StartButtonClicks == 1)
				{
					//start timer
					timerClickTimeout.Enabled = true;
				}

				if (StartButtonClicks == 2)
				{
					try
					{
						try
						{
							myMachine.SetOutput(true);
						}
						catch
						{
						}
					}
					catch
					{
						StartButtonClicks = 0;
					}
				}
				else if (StartButtonClicks > 2)
				{
					StartButtonClicks = 0;
					return;
				}
			}
			else
			{
				try
				{
					try
					{
						myMachine.SetOutput(true);
					}
					catch
					{
					}
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// Clears any pending start clicks and turns output off. On newer systems it also sets
		/// artificialFaultReset, which the reset-fault path relies on.
		/// </summary>
		private void btnStop_Click(object sender, System.EventArgs e)
		{
			StartButtonClicks = 0;
			try
			{
				myMachine.SetOutput(false);
				if (!myMachine.oldSystem)
					myMachine.artificialFaultReset = true;
			}
			catch (ArcLinkError err)
			{
				myParent.HandleError(err, myMachine.cnx, false, false);
			}
			catch (System.Exception err)
			{
				myParent.HandleError(err, false);
			}
		}

		/// <summary>
		/// Return writes the typed text as the Weld-state workpoint. Any other key marks the box as
		/// being edited, so the poller stops overwriting it.
		/// </summary>
		private void txtWorkpoint_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					myMachine.Workpoint.WriteValue(txtWorkpoint.Text, GARSAREX.ArcLink.WeldSeqState.Weld);
					controlBeingEdited = null;
				}
				else
					controlBeingEdited = txtWorkpoint;
			}
			catch (ArcLinkError err)
			{
				myParent.HandleError(err, myMachine.cnx, false, false);
			}
			catch (System.Exception err)
			{
				myParent.HandleError(err, false);
			}
		}

		/// <summary>
		/// Shared by both text boxes; leaving a box lets the poller refresh it again.
		/// </summary>
		private void txtWorkpoint_Leave(object sender, System.EventArgs e)
		{
			controlBeingEdited = null;
		}

		private void btnWorkpointUp_Click(object sender, System.EventArgs e)
		{
			userSetupInfoMessage();
			try
			{
				// Tag is "1" or "-1" and gives the direction. For example, 200 with increment 10
				// and the down button writes 190. The WFS check reads the workpoint name of this
				// arc's machine.
				double newVal = 0;

				// For a WFS workpoint the stepped system value is converted by
				// FromSystemToMaybeMetric before it is written; other workpoints are written as
				// the stepped system value.
				if (Convert.ToBoolean(myMachine.Workpoint.name == "WFS"))
					newVal = myParent.prefs.FromSystemToMaybeMetric(myMachine.Workpoint.value[(int)GARSAREX.ArcLink.WeldSeqState.Weld] + (Convert.ToDouble(((Control)sender).Tag) * myParent.prefs.workpointIncrement), GARSAREX.ArcLink.Units.WireSpeed);
				else
					newVal = myMachine.Workpoint.value[(int)GARSAREX.ArcLink.WeldSeqState.Weld] + (Convert.ToDouble(((Control)sender).Tag) * myParent.prefs.workpointIncrement);
				myMachine.Workpoint.WriteValue(newVal.ToString(), GARSAREX.ArcLink.WeldSeqState.Weld);
			}
			catch (ArcLinkError err)
			{
				myParent.HandleError(err, myMachine.cnx, false, false);
			}
			catch (System.Exception err)
			{
				myParent.HandleError(err, false);
			}
		}

		/// <summary>
		/// Same edit pattern as the workpoint box, but trim is written without a sequence state.
		/// </summary>
		private void txtTrim_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					myMachine.Trim.WriteValue(txtTrim.Text);
					controlBeingEdited = null;
				}
				else
					controlBeingEdited = txtTrim;
			}
			catch (ArcLinkError err)
			{
				myParent.HandleError(err, myMachine.cnx, false, false);
			}
			catch (System.Exception err)
			{
				myParent.HandleError(err, false);
			}
		}

		private void btnTrimUp_Click(object sender, System.EventArgs e)
		{
			userSetupInfoMessage();
			try
			{
				double newVal;
				// For example, trim 1.00 with a trimIncrement of 0.05 and the down button (Tag
				// "-1") writes 0.95.
				newVal = myMachine.Trim.value + (Convert.ToDouble(((Control)sender).Tag) * myParent.prefs.trimIncrement);
				myMachine.Trim.WriteValue(newVal.ToString());
			}
			catch (ArcLinkError err)
			{
				myParent.HandleError(err, myMachine.cnx, false, false);
			}
			catch (System.Exception err)
			{
				myParent.HandleError(err, false);
			}
		}

		private void ledStatus_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// switch to status tab
			myParent.tabControlMain.SelectedTab = myParent.tabPageStatus;
			// The status tab pages are expected in arc order, because the arc number is used
			// directly as the page index.
			myParent.tabControlStatus.SelectedIndex = myArcNumber;
		}

		private void ArcControlForm_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			// Fills a 24-pixel gradient strip across the top, from DarkGray down to the control
			// colour, unless the parent is handling a severe error.
			Rectangle r = new Rectangle(0, 0, this.Width, 24);
			using (System.Drawing.Brush b = new LinearGradientBrush(r, Color.DarkGray, SystemColors.Control, LinearGradientMode.Vertical))
			{
				if (!Form1.handlingSevereError)
					e.Graphics.FillRectangle(b, r);
			}
			r = new Rectangle(0, this.Height - 24, this.Width, 24);
			using (System.Drawing.Brush b = new LinearGradientBrush(r, SystemColors.Control, Color.DarkGray, LinearGradientMode.Vertical))
			{
			}
		}

		/// <summary>
		/// Performs those steps required for e_Diagnostics response to ResetFault - but without the acknowledgement and the warnings
		/// </summary>
		public void btnResetFault_Click(object sender, EventArgs e)
		{
			myMachine.artificialFaultReset = true;  // As Reset Fault not available from Command Center, this forces a reset

			// Old systems run CRedMachineResetFault with this panel's preferences and machine.
			// Others go through the Stop handler, which clears start clicks, turns output off and
			// sets artificialFaultReset again.
			if (myMachine.oldSystem)
			{
				CRedMachineResetFault resetFaultMachine = new CRedMachineResetFault();
				resetFaultMachine.setPreferences(myPrefs);
				resetFaultMachine.setMachine(myMachine);
				resetFaultMachine.cmdDiagnosticResetFault();
			}
			else
				this.btnStop_Click(sender, e);  // Not a CRed system, and we don't have a reset fault command available in Command Center, so emulate a normal stop
		}

		private void userSetupInfoMessage()
		{
			// For example, a coldInchSpeed of 2 shows the box. MessageBox.Show blocks until OK is
			// pressed, and then the calling click handler carries on with its step.
			if (myPrefs.coldInchSpeed < 3)
			{
				MessageBox.Show("Controls are Disabled - Please set cold inch wire feed speed in preferences", "User Information Message", MessageBoxButtons.OK);
			}
		}

		private void timerClickTimeout_Tick(object sender, EventArgs e)
		{
			// Runs once 3 s after the first Start click; it clears the count and disables itself,
			// so the timer acts as a one-shot.
			if (StartButtonClicks > 0)
			{
				StartButtonClicks = 0;
			}
			timerClickTimeout.Enabled = false;
		}

		private void ArcControlForm_Load(object sender, EventArgs e)
		{
			// The worker reinitialises and refreshes the mode display on its next pass after these
			// flags are set.
			myMachine.refreshCrossReferenceInfo = true;
			myMachine.refreshControlVariableInfo = true;
		}

		private void ArcControlForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (workThread != null)
			{
				// The worker sees the flag within one 200 ms sleep plus one pass. It posts with
				// BeginInvoke, which does not wait for the UI thread, so it can reach the flag
				// check while this Join blocks.
				threadTerminate = true;
				workThread.Join();
				workThread = null;
			}
		}
	}
}
