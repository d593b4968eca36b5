using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;

namespace CommandCenter
{
	/// <summary>
	/// The preferences dialog over CommandCenterPrefs: one row for each preference, a check box for
	/// a switch, a list for a choice and a text box for a value. OK writes the rows back into the
	/// preferences object it was given (Form1 then saves them); Cancel leaves it unchanged.
	/// </summary>
	public class PreferenceForm : Form
	{
		private CommandCenterPrefs prefs;
		private Form1 myParent;
		private Dictionary<FieldInfo, Control> editors = new Dictionary<FieldInfo, Control>();
		private TableLayoutPanel tlpPrefs;
		private Button btnOk;
		private Button btnCancel;

		/// <summary>The rows' labels, by the name of the preference each one edits.</summary>
		private static readonly Dictionary<string, string> Labels = new Dictionary<string, string>
		{
			{ "passiveMode", "Passive mode (only watch the arcs)" },
			{ "showStartStop", "Show the Start and Stop buttons" },
			{ "showStartStopInd", "Show each arc's Start and Stop buttons" },
			{ "stopAllWhenOneFaulted", "Stop all arcs when one faults" },
			{ "remoteWatchdogTimeout", "Remote watchdog timeout (s)" },
			{ "showTravelControls", "Show the travel controls" },
			{ "arcsDir", "Arc configuration folder" },
			{ "configDir", "Arc settings folder" },
			{ "enableLogging", "Log the weld data" },
			{ "logDir", "Log folder" },
			{ "logNumWelds", "Welds per log file (fixed welds)" },
			{ "logNumPoints", "Data points per log file (fixed data points)" },
			{ "logStyle", "Start a new log file" },
			{ "logFilePrefix", "Log file name prefix" },
			{ "logFilePipeID", "Log file name has the pipe ID" },
			{ "logFileDate", "Log file name has the date" },
			{ "logFileTime", "Log file name has the time" },
			{ "pipeID", "Pipe ID" },
			{ "roundOffDisplays", "Round off the displayed values" },
			{ "stateTimerSeconds", "State timers in seconds" },
			{ "workpointIncrement", "Workpoint step" },
			{ "trimIncrement", "Trim step" },
			{ "coldInchSpeed", "Cold inch speed (%)" },
			{ "coldInchFastSpeed", "Fast cold inch speed (%)" },
			{ "metric", "Metric units" },
			{ "showAmperageChart", "Show the amperage chart" },
			{ "showVoltageChart", "Show the voltage chart" },
			{ "showWFSChart", "Show the wire feed speed chart" },
			{ "showTravelChart", "Show the travel speed chart" },
			{ "allowMultipleInstances", "Allow more than one Command Center" },
			{ "showInchingControls", "Show the inching controls" },
			{ "controlFontRatio", "Arc display font scale" },
			{ "arccfgAutoRestore", "Restore the last arc settings on start" },
			{ "StartWeldingKeyConfig", "Start only with the Ctrl key held" },
			{ "ArcsDataSaveToText", "Also save arc data as text" },
			{ "operationsOnly", "Operations only (no set-up changes)" },
		};

		/// <summary>The label of the row that edits the field: its words, or its name where none are given.</summary>
		private static string LabelOf(FieldInfo field)
		{
			return Labels.TryGetValue(field.Name, out string label) ? label : field.Name;
		}

		public PreferenceForm(CommandCenterPrefs prefs, Form1 parent)
		{
			this.prefs = prefs;
			this.myParent = parent;
			InitializeComponent();
			GarroRix.GARSAREXFunctions.FixDialogFont(this);

			foreach (FieldInfo field in typeof(CommandCenterPrefs).GetFields(BindingFlags.Public | BindingFlags.Instance))
			{
				// Derived each time the preferences are restored, never set by the user.
				if (field.Name == "metric_wiresize_converted") continue;
				Control editor;
				object value = field.GetValue(prefs);
				if (field.FieldType == typeof(bool))
					editor = new CheckBox { Checked = (bool)value, AutoSize = true };
				else if (field.FieldType.IsEnum)
				{
					ComboBox combo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 200 };
					combo.Items.AddRange(Enum.GetNames(field.FieldType));
					combo.SelectedItem = value.ToString();
					editor = combo;
				}
				else
					editor = new TextBox { Text = Convert.ToString(value, CultureInfo.CurrentCulture), Width = 260 };
				editor.Name = field.Name;
				tlpPrefs.Controls.Add(new Label { Text = LabelOf(field), AutoSize = true, Anchor = AnchorStyles.Left });
				tlpPrefs.Controls.Add(editor);
				editors[field] = editor;
			}
		}

		private void InitializeComponent()
		{
			tlpPrefs = new TableLayoutPanel();
			btnOk = new Button();
			btnCancel = new Button();

			tlpPrefs.ColumnCount = 2;
			tlpPrefs.AutoScroll = true;
			tlpPrefs.Dock = DockStyle.Fill;
			tlpPrefs.Padding = new Padding(8);

			FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
			btnCancel.Text = "Cancel";
			btnCancel.DialogResult = DialogResult.Cancel;
			btnOk.Text = "OK";
			btnOk.Click += new EventHandler(btnOk_Click);
			buttons.Controls.Add(btnCancel);
			buttons.Controls.Add(btnOk);

			Text = "Preferences";
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(520, 560);
			AcceptButton = btnOk;
			CancelButton = btnCancel;
			Controls.Add(tlpPrefs);
			Controls.Add(buttons);
		}

		/// <summary>
		/// Copies every row back into the preferences. A value that does not convert keeps the
		/// dialog open with the row selected, and nothing is written.
		/// </summary>
		private void btnOk_Click(object sender, EventArgs e)
		{
			Dictionary<FieldInfo, object> values = new Dictionary<FieldInfo, object>();
			foreach (KeyValuePair<FieldInfo, Control> row in editors)
			{
				try
				{
					if (row.Value is CheckBox check) values[row.Key] = check.Checked;
					else if (row.Value is ComboBox combo) values[row.Key] = Enum.Parse(row.Key.FieldType, (string)combo.SelectedItem);
					else values[row.Key] = Convert.ChangeType(row.Value.Text, row.Key.FieldType, CultureInfo.CurrentCulture);
				}
				catch (FormatException)
				{
					MessageBox.Show(this, LabelOf(row.Key) + ": \"" + row.Value.Text + "\" is not a valid value.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					row.Value.Focus();
					return;
				}
			}
			foreach (KeyValuePair<FieldInfo, object> value in values)
				value.Key.SetValue(prefs, value.Value);
			DialogResult = DialogResult.OK;
		}
	}
}
