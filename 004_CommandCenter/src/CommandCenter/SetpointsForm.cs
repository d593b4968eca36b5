using System;
using System.Drawing;
using System.Windows.Forms;
using GARSAREX;
using GARSAREX.ArcLink;

namespace CommandCenter
{
	/// <summary>
	/// The set-points tab of one arc: the workpoint and the state timer of every weld sequencer
	/// state, read from the machine once a second. Selecting a state and entering a value writes it
	/// to that state. Like the other per-arc forms it is hosted inside a tab page (TopLevel false).
	/// </summary>
	public class SetpointsForm : Form
	{
		private const int StateCount = 14;		// the states SubArcMachine saves and restores (mask 0x3FFF)

		/// <summary>
		/// The rows' names, by state number: the names Form1 gives the states when it converts a
		/// legacy settings file, Idle for state 0; the states it does not name go by number.
		/// </summary>
		private static readonly string[] StateNames = { "Idle", "State 1", "Preflow", "Strike", "Starting", "Upslope", "Weld",
			"State 7", "Downslope", "Crater", "Burnback", "State 11", "Restrike", "State 13" };

		private Form1 myParent;
		private SubArcMachine myMachine;
		private int myArcNumber;

		public WeldSeqState currentState = WeldSeqState.Weld;

		private GarroRix.ListViewDblBuf lstStates;
		private Label lblState;
		private Label lblWorkpoint;
		private TextBox txtWorkpoint;
		private Label lblTimer;
		private TextBox txtTimer;
		private Button btnApply;
		private Timer timerRefresh;

		public SetpointsForm(Form1 parent, SubArcMachine machine, int arcNumber)
		{
			InitializeComponent();
			GarroRix.GARSAREXFunctions.FixDialogFont(this);
			TopLevel = false;
			myParent = parent;
			myMachine = machine;
			myArcNumber = arcNumber;

			for (int i = 0; i < StateCount; i++)
			{
				ListViewItem item = new ListViewItem(StateNames[i]);
				item.SubItems.Add("");
				item.SubItems.Add("");
				item.Tag = (WeldSeqState)i;
				lstStates.Items.Add(item);
			}
			ApplySettings();
			SelectState(currentState);
			timerRefresh.Enabled = true;
		}

		private void InitializeComponent()
		{
			lstStates = new GarroRix.ListViewDblBuf();
			lblState = new Label();
			lblWorkpoint = new Label();
			txtWorkpoint = new TextBox();
			lblTimer = new Label();
			txtTimer = new TextBox();
			btnApply = new Button();
			timerRefresh = new Timer();

			lstStates.View = View.Details;
			lstStates.FullRowSelect = true;
			lstStates.HideSelection = false;
			lstStates.MultiSelect = false;
			lstStates.Columns.Add("State", 120);
			lstStates.Columns.Add("Workpoint", 100);
			lstStates.Columns.Add("Timer", 100);
			lstStates.Location = new Point(8, 8);
			lstStates.Size = new Size(340, 300);
			lstStates.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
			lstStates.SelectedIndexChanged += new EventHandler(lstStates_SelectedIndexChanged);

			lblState.Location = new Point(360, 8);
			lblState.AutoSize = true;
			lblWorkpoint.Location = new Point(360, 40);
			lblWorkpoint.AutoSize = true;
			txtWorkpoint.Location = new Point(480, 37);
			txtWorkpoint.Size = new Size(90, 20);
			txtWorkpoint.KeyDown += new KeyEventHandler(txtValue_KeyDown);
			lblTimer.Location = new Point(360, 70);
			lblTimer.AutoSize = true;
			txtTimer.Location = new Point(480, 67);
			txtTimer.Size = new Size(90, 20);
			txtTimer.KeyDown += new KeyEventHandler(txtValue_KeyDown);
			btnApply.Location = new Point(480, 100);
			btnApply.Size = new Size(90, 25);
			btnApply.Text = "Apply";
			btnApply.Click += new EventHandler(btnApply_Click);

			timerRefresh.Interval = 1000;
			timerRefresh.Tick += new EventHandler(timerRefresh_Tick);

			FormBorderStyle = FormBorderStyle.None;
			ClientSize = new Size(600, 320);
			Controls.AddRange(new Control[] { lstStates, lblState, lblWorkpoint, txtWorkpoint, lblTimer, txtTimer, btnApply });
			Resize += new EventHandler(SetpointsForm_onFormResize);
			FormClosing += new FormClosingEventHandler(SetpointsForm_FormClosing);
		}

		/// <summary>Shows the values of one state in the edit boxes and selects its row.</summary>
		public void SelectState(WeldSeqState state)
		{
			currentState = state;
			int index = (int)state;
			if (index < lstStates.Items.Count && !lstStates.Items[index].Selected)
				lstStates.Items[index].Selected = true;
			lblState.Text = "State: " + StateNames[index];
			UpdateValues();
			txtWorkpoint.Text = lstStates.Items[index].SubItems[1].Text;
			txtTimer.Text = lstStates.Items[index].SubItems[2].Text;
		}

		/// <summary>Applies the preferences: labels in the chosen units, editing off in passive mode.</summary>
		public void ApplySettings()
		{
			CommandCenterPrefs prefs = myParent.prefs;
			bool canEdit = !prefs.passiveMode && !prefs.operationsOnly;
			txtWorkpoint.ReadOnly = txtTimer.ReadOnly = !canEdit;
			btnApply.Enabled = canEdit;
			lblWorkpoint.Text = myMachine.Workpoint.name + " (" + Localizer.GetLocalizedEnumString(prefs.FromSystemToMaybeMetric(myMachine.Workpoint.units)) + ")";
			lblTimer.Text = "Timer (" + Localizer.GetLocalizedEnumString(prefs.FromSystemToMaybeMetric(Units.Milliseconds)) + ")";
			lstStates.Columns[1].Text = myMachine.Workpoint.name;
			UpdateValues();
		}

		/// <summary>Keeps the list as tall as the form when the form or its font changes size.</summary>
		public void SetpointsForm_onFormResize(object sender, EventArgs e)
		{
			lstStates.Height = Math.Max(50, ClientSize.Height - 16);
			int x = lstStates.Right + 12;
			lblState.Left = lblWorkpoint.Left = lblTimer.Left = x;
			txtWorkpoint.Left = txtTimer.Left = btnApply.Left = x + 120;
		}

		/// <summary>Reads the state timers and shows them with the workpoints of every state.</summary>
		private void UpdateValues()
		{
			if (myMachine.cnx == null) return;
			CommandCenterPrefs prefs = myParent.prefs;
			short[] timers = null;
			if (!myMachine.oldSystem)
				timers = myMachine.cnx.ReadShortAttributeStateFanout(myMachine.objWS, myMachine.stateTimerAttr, (WeldSeqStateMask)0x3FFF);
			for (int i = 0; i < StateCount; i++)
			{
				lstStates.Items[i].SubItems[1].Text = prefs.FromSystemToMaybeMetric(myMachine.Workpoint.value[i], myMachine.Workpoint.units).ToString("0.####");
				lstStates.Items[i].SubItems[2].Text = timers == null ? "" : prefs.FromSystemToMaybeMetric((ushort)timers[i], Units.Milliseconds).ToString("0.###");
			}
		}

		/// <summary>Writes the edited workpoint and timer to the selected state.</summary>
		private void WriteValues()
		{
			try
			{
				bool writeTimer = !myMachine.oldSystem && txtTimer.Text != "";
				// The timer is converted first, so a bad timer writes nothing.
				ushort timer = writeTimer ? Convert.ToUInt16(myParent.prefs.FromMaybeMetricToSystem(Convert.ToDouble(txtTimer.Text), Units.Milliseconds)) : (ushort)0;
				myMachine.Workpoint.WriteValue(txtWorkpoint.Text, currentState);
				if (writeTimer)
				{
					myMachine.cnx.WriteShortAttributeStateFanout(myMachine.objWS, myMachine.stateTimerAttr, timer, (WeldSeqStateMask)(1 << (int)currentState));
				}
				SelectState(currentState);
			}
			catch (ArcLinkError err)
			{
				myParent.HandleError(err, myMachine.cnx, false, true);
			}
			catch (ServerException err)
			{
				myParent.HandleError(err, myMachine.cnx);
			}
			// A value that is not a number or too large for its field is reported and the arcs go on.
			catch (Exception exc) when (exc is FormatException || exc is OverflowException)
			{
				myParent.HandleError(exc, false);
			}
		}

		private void btnApply_Click(object sender, EventArgs e)
		{
			WriteValues();
		}

		private void txtValue_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return) WriteValues();
		}

		private void lstStates_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (lstStates.SelectedItems.Count == 1 && (WeldSeqState)lstStates.SelectedItems[0].Tag != currentState)
				SelectState((WeldSeqState)lstStates.SelectedItems[0].Tag);
		}

		private void timerRefresh_Tick(object sender, EventArgs e)
		{
			if (!Visible) return;
			try { UpdateValues(); }
			catch (ArcLinkError) { }
			catch (ServerException) { timerRefresh.Enabled = false; }
		}

		private void SetpointsForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			timerRefresh.Enabled = false;
		}
	}
}
