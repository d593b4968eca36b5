/*
 * Dialog that lets the user enter one new numeric value for an item, showing its high and low
 * limits, current value and unit, and returning the value as a digit string with the decimal point
 * removed. The caller passes an Input_Form_Data to the constructor. FormInputShown formats that
 * data for display using its DP count. OkClick checks the typed text against DP and the limits,
 * and on success writes flag = 1 and NV before hiding. Cancel writes flag = 0. When input_type is
 * 11 a group of preset buttons appears, and each one fills the text box and runs the same OK
 * checks.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PowerWaveManager.BusinessLogic.Anybus;


namespace PowerWaveManager.Anybus
{
	public class Form_Input : Form
	{
		/// <summary>
		/// Holds both the inputs (DP, LoLim, HiLim, CV, units, names, input_type) and the outputs
		/// (flag, NV) that the handlers write back.
		/// </summary>
		private Input_Form_Data sysdata;
		private IContainer components;
		private GroupBox gb_Units;
		private Button btn_U5;
		private Button btn_U4;
		private Button btn_U3;
		private Button btn_U2;
		private Button btn_U1;
		private Label txt_HiLim;
		private Label txt_CV;
		private Label lbl_CV;
		private Label lbl_HiLim;
		private Label lbl_NV;
		private MaskedTextBox mtb_NV;
		private Button btn_OK;
		private Button btn_Cancel;
		private Label txt_Units;
		private Label lbl_LowLim;
		private Label txt_LowLim;
		private TableLayoutPanel tableLayoutPanelMain;
		private TableLayoutPanel tableLayoutPanelOkCancel;
		public Label lblDescription;
		private TableLayoutPanel tableLayoutPanel_gb_Units;
		public TextBox txt_NV;

		/// <summary>
		/// Leaves sysdata unset, while the Shown, OK, Cancel and preset-button handlers all read
		/// it.
		/// </summary>
		public Form_Input()
		{
			InitializeComponent();
		}

		public Form_Input(Input_Form_Data indata)
		{
			InitializeComponent();
			sysdata = new Input_Form_Data();
			// The freshly created object is replaced at once, so results are written into the
			// object the caller supplied.
			sysdata = indata;
			// Entry goes through the plain text box; the masked box stays hidden and disabled.
			txt_NV.Enabled = txt_NV.Visible = true;
			mtb_NV.Enabled = mtb_NV.Visible = false;
		}

		void CancelClick(object sender, EventArgs e)
		{
			// flag 0 marks a cancelled entry; the text is cleared so a reused form does not start
			// with stale input.
			sysdata.flag = 0;
			Hide();
			txt_NV.Clear();
		}
		/// <summary>
		/// Inserts a decimal point so that the last decimalPlaces digits become the fraction,
		/// left-padding short strings with zeros, e.g. "1234" with 2 gives "12.34" and "5" with 3
		/// gives "0.005". Text that already holds a point is returned unchanged, 0 places returns
		/// the input, and any count other than 0 to 3 returns an empty string.
		/// </summary>
		public static string FormatValue(string inString, int decimalPlaces)
		{
			string result = String.Empty;
			if (inString.IndexOf(".", StringComparison.Ordinal) != -1)
			{
				return inString;
			}
			switch (decimalPlaces)
			{
				case 0:
					result = inString;
					break;
				case 1:
					switch (inString.Length)
					{
						case 0:
							result = "0.0";
							break;
						case 1:
							result = "0." + inString;
							break;
						default:
							result = inString.Insert(inString.Length - 1, ".");
							break;
					}
					break;
				case 2:
					switch (inString.Length)
					{
						case 0:
							result = "0.00";
							break;
						case 1:
							result = "0.0" + inString;
							break;
						case 2:
							result = "0." + inString;
							break;
						default:
							result = inString.Insert(inString.Length - 2, ".");
							break;
					}
					break;
				case 3:
					switch (inString.Length)
					{
						case 0:
							result = "0.000";
							break;
						case 1:
							result = "0.00" + inString;
							break;
						case 2:
							result = "0.0" + inString;
							break;
						case 3:
							result = "0." + inString;
							break;
						default:
							result = inString.Insert(inString.Length - 3, ".");
							break;
					}
					break;
			}
			return result;
		}

		void OkClick(object sender, EventArgs e)
		{
			double input, low, high;
			var mb = MessageBoxButtons.OK;

			// Stops the OK button from closing the form by itself, so the form only closes once
			// every check below has passed and DialogResult is set at the end.
			btn_OK.DialogResult = DialogResult.None;

			string dummy = String.Empty;
			int i = 0;
			int decPoints = 0;
			int negSigns = 0;

			if (txt_NV.Text.Length == 0)
			{
				MessageBox.Show("Please Input a Value", "Invalid Value", mb, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, 0);
				return;
			}

			int length = txt_NV.Text.Length;

			// Builds dummy from the text minus spaces and underscores, while counting decimal
			// points and minus signs.
			for (i = 0; i < length; ++i)
			{
				if ((txt_NV.Text[i] != ' ') && (txt_NV.Text[i] != '_'))
				{
					dummy += txt_NV.Text[i];
				}
				if (txt_NV.Text[i] == '.')
				{
					++decPoints;
				}
				if (txt_NV.Text[i] == '-')
				{
					++negSigns;
				}
			}


			if ((sysdata.DP == 0) && (decPoints > 0))
			{
				txt_NV.Text = String.Empty;
				MessageBox.Show("Decimal Place Invalid", "Invalid Value", mb, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, 0);
				return;
			}

			if ((sysdata.DP != 0) && (decPoints > 1))
			{
				txt_NV.Text = String.Empty;
				MessageBox.Show("Too many Decimal Places", "Invalid Value", mb, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, 0);
				return;
			}

			// Brings the value to exactly DP fraction digits and then drops the point, giving a
			// scaled whole number, e.g. DP 2: "3" gives "300", "1.5" gives "1.50" then "150", and
			// "0.5" gives "0.50" then "050" with the second point branch gives "50".
			if (sysdata.DP != 0)	                // Check the decimal place stuff.
			{
				if (decPoints == 0)                                // Add any missing points.
				{
					switch (sysdata.DP)
					{
						case 1:
							dummy += "0";
							break;
						case 2:
							dummy += "00";
							break;
						case 3:
							dummy += "000";
							break;
					}
				}

				else
				{
					// With a point present, a one-character dummy is the point alone.
					if (dummy.Length == 1)                     // Make sure we have at least 1 number.
					{
						txt_NV.Text = String.Empty;
						MessageBox.Show("Please Input a Value", "Invalid Value", mb, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, 0);
						return;
					}

					int curDigs = dummy.Length - (dummy.IndexOf(".", StringComparison.Ordinal) + 1);

					// Unlike the other rejections, this one keeps the typed text so the user can
					// edit it.
					if (curDigs > sysdata.DP)         // Make sure we don't have too many digits
					{
						MessageBox.Show("Too digits after the decimal", "Invalid Value", mb, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, 0);
						return;
					}
					else if (curDigs < sysdata.DP)
					{
						for (i = 0; i < (sysdata.DP - curDigs); ++i)
						{
							dummy += "0";
						}
					}

					// Get rid of the decimal point
					// Remove the radix point and keep everything else

					if ((dummy.IndexOf(".", 0, StringComparison.Ordinal)) == 0)
					{
						dummy = dummy.Remove(0, 1);
					}
					else if ((dummy.IndexOf("0.", 0, StringComparison.Ordinal)) == 0)
					{
						dummy = dummy.Remove(0, 2);
					}
					else
					{
						dummy = dummy.Remove(dummy.IndexOf(".", 0, StringComparison.Ordinal), 1);
					}
				}
			}
			try
			{
				// The limits are converted as raw strings from sysdata, not as the formatted text
				// on screen, so they are compared in the same scaled form as dummy.
				low = Convert.ToDouble(sysdata.LoLim);
				high = Convert.ToDouble(sysdata.HiLim);
				input = Convert.ToDouble(dummy);
			}
			catch
			{
				MessageBox.Show("Can not convert value *" + dummy + "*", "Invalid Value", mb, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, 0);
				return;
			}

			if (input < low)
			{
				MessageBox.Show("Value < Low Limit", "Invalid Value", mb, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, 0);
				return;
			}
			if (input > high)
			{
				MessageBox.Show("Value > High Limit", "Invalid Value", mb, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, 0);
				return;
			}

			// NV receives the scaled digit string, not the formatted text the user typed.
			sysdata.flag = 1;
			sysdata.NV = dummy;
			DialogResult = DialogResult.OK;

			Hide();

		}

		void FormInputShown(object sender, EventArgs e)
		{
			// Only input type 11 shows the preset unit buttons, and the form is widened to fit
			// them.
			if (sysdata.input_type == 11)
			{
				gb_Units.Visible = true;
				Width = 383;
			}
			else
			{
				gb_Units.Visible = false;
				Width = 280;
			}

			Text = "(" + sysdata.inName + ") " + sysdata.ALName;
			txt_HiLim.Text = sysdata.HiLim;
			txt_LowLim.Text = sysdata.LoLim;
			txt_Units.Text = GetUnitString(sysdata.units);
			txt_CV.Text =  sysdata.CV != null ? sysdata.CV : String.Empty;

			txt_HiLim.Text = sysdata.HiLim;
			txt_LowLim.Text = sysdata.LoLim;

			// Limits and current value are shown with DP decimals, and the new-value box starts
			// with the formatted current value.
			txt_CV.Text = FormatValue(txt_CV.Text, sysdata.DP);
			txt_HiLim.Text = FormatValue(txt_HiLim.Text, sysdata.DP);
			txt_LowLim.Text = FormatValue(txt_LowLim.Text, sysdata.DP);
			txt_NV.Text = txt_CV.Text;
		}

		/// <summary>
		/// Each preset button types its number and submits through OkClick, so the number is also
		/// padded to DP and checked against the limits. The numbers 5, 15, 34 and 40 are the codes
		/// GetUnitString maps to Amps, Volts, in/min and KW.
		/// </summary>
		void U1Click(object sender, EventArgs e)
		{
			txt_NV.Text = "0";
			OkClick(sender, e);
		}

		void U2Click(object sender, EventArgs e)
		{
			txt_NV.Text = "5";
			OkClick(sender, e);
		}

		void U3Click(object sender, EventArgs e)
		{
			txt_NV.Text = "15";
			OkClick(sender, e);
		}

		void U4Click(object sender, EventArgs e)
		{
			txt_NV.Text = "34";
			OkClick(sender, e);
		}

		void U5Click(object sender, EventArgs e)
		{
			txt_NV.Text = "40";
			OkClick(sender, e);
		}  

		/// <summary>
		/// Maps a unit code to display text; codes 0, 1 and any code outside 2 to 70 give an empty
		/// string.
		/// </summary>
		string GetUnitString(int inUnits)
		{
			string unitText = String.Empty;
			switch (inUnits)
			{
				case 0: unitText = String.Empty; break;
				case 1: unitText = String.Empty; break;
				case 2: unitText = "Meters"; break;
				case 3: unitText = "kg"; break;
				case 4: unitText = "Seconds"; break;
				case 5: unitText = "Amps"; break;
				case 6: unitText = "Kelvin"; break;
				case 7: unitText = "Moldes"; break;
				case 8: unitText = "Candela"; break;
				case 9: unitText = "Farads"; break;
				case 10: unitText = "Hz"; break;
				case 11: unitText = "Joules"; break;
				case 12: unitText = "Newtons"; break;
				case 13: unitText = "Ohms"; break;
				case 14: unitText = "Pa"; break;
				case 15: unitText = "Volts"; break;
				case 16: unitText = "Watss"; break;
				case 17: unitText = "ms"; break;
				case 18: unitText = "minutes"; break;
				case 19: unitText = "hours"; break;
				case 20: unitText = "days"; break;
				case 21: unitText = "months"; break;
				case 22: unitText = "Years"; break;
				case 23: unitText = "CM"; break;
				case 24: unitText = "KM"; break;
				case 25: unitText = "in"; break;
				case 26: unitText = "ft"; break;
				case 27: unitText = "yd"; break;
				case 28: unitText = "mi"; break;
				case 29: unitText = "cm/s"; break;
				case 30: unitText = "cm/min"; break;
				case 31: unitText = "m/s"; break;
				case 32: unitText = "m/min"; break;
				case 33: unitText = "in/s"; break;
				case 34: unitText = "in/min"; break;
				case 35: unitText = "ft/s"; break;
				case 36: unitText = "ft/min"; break;
				case 37: unitText = "bars"; break;
				case 38: unitText = "#/ft^2"; break;
				case 39: unitText = "HP"; break;
				case 40: unitText = "KW"; break;
				case 41: unitText = "deg C"; break;
				case 42: unitText = "A/ms"; break;
				case 43: unitText = "V/ms"; break;
				case 44: unitText = "kW/ms"; break;
				case 45: unitText = "A-ms"; break;
				case 46: unitText = "V-ms"; break;
				case 47: unitText = "kW-ms"; break;
				case 48: unitText = "%"; break;
				case 49: unitText = "cm/S^2"; break;
				case 50: unitText = "l/min"; break;
				case 51: unitText = "kPa"; break;
				case 52: unitText = "gm/l"; break;
				case 53: unitText = "l/mol"; break;
				case 54: unitText = "N-m"; break;
				case 55: unitText = "H"; break;
				case 56: unitText = "#"; break;
				case 57: unitText = "Mirosec/Tick"; break;
				case 58: unitText = "mm"; break;
				case 59: unitText = "mm/sec"; break;
				case 60: unitText = "J/mm"; break;
				case 61: unitText = "degrees"; break;
				case 62: unitText = "lbs/in^3"; break;
				case 63: unitText = "uS"; break;
				case 64: unitText = "A/50uS"; break;
				case 65: unitText = "V/50uS"; break;
				case 66: unitText = "kW/50uS"; break;
				case 67: unitText = "A/10V"; break;
				case 68: unitText = "V/100A"; break;
				case 69: unitText = "IPM/Sec"; break;
				case 70: unitText = "mm/min"; break;
			}
			return unitText;
		}

		void FormInputPaint(object sender, PaintEventArgs e)
		{
			// Draws the system question icon at the top-left corner each time the form repaints.
			e.Graphics.DrawIcon(SystemIcons.Question, 12, 12);
		}
		void Form_Input_KeyDown(object sender, KeyEventArgs e)
		{
			// With KeyPreview on, these run before the focused control sees the key. They set the
			// result directly and do not run OkClick, so sysdata is not written on this path.
			switch (e.KeyCode)
			{
				case Keys.Return:
					DialogResult = DialogResult.OK;
					break;
				case Keys.Escape:
					DialogResult = DialogResult.Cancel;
					break;
			}
		}

		void FormInputKeyPress(object sender, KeyPressEventArgs e)
		{
			// Blocks any character above '.' that is not a digit, such as letters and '/'.
			// Characters at or below '.', including '-', '.', space and control keys like
			// backspace, still pass.
			if (((e.KeyChar < '0') || (e.KeyChar > '9')) && (e.KeyChar > '.'))
			{
				e.Handled = true;
			}
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">
		/// True if managed resources should be disposed; otherwise, false.
		/// </param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Builds the layout and wires the Shown, Paint, KeyDown and KeyPress handlers. It sets
		/// KeyPreview so the form-level key handlers see keys first, and sets OK and Cancel as the
		/// accept and cancel buttons.
		/// </summary>
		private void InitializeComponent()
		{
			gb_Units = new System.Windows.Forms.GroupBox();
			tableLayoutPanel_gb_Units = new System.Windows.Forms.TableLayoutPanel();
			btn_U1 = new System.Windows.Forms.Button();
			btn_U2 = new System.Windows.Forms.Button();
			btn_U3 = new System.Windows.Forms.Button();
			btn_U4 = new System.Windows.Forms.Button();
			btn_U5 = new System.Windows.Forms.Button();
			txt_HiLim = new System.Windows.Forms.Label();
			txt_CV = new System.Windows.Forms.Label();
			lbl_CV = new System.Windows.Forms.Label();
			lbl_HiLim = new System.Windows.Forms.Label();
			lbl_NV = new System.Windows.Forms.Label();
			mtb_NV = new System.Windows.Forms.MaskedTextBox();
			btn_OK = new System.Windows.Forms.Button();
			btn_Cancel = new System.Windows.Forms.Button();
			txt_Units = new System.Windows.Forms.Label();
			lbl_LowLim = new System.Windows.Forms.Label();
			txt_LowLim = new System.Windows.Forms.Label();
			tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
			lblDescription = new System.Windows.Forms.Label();
			tableLayoutPanelOkCancel = new System.Windows.Forms.TableLayoutPanel();
			txt_NV = new System.Windows.Forms.TextBox();
			gb_Units.SuspendLayout();
			tableLayoutPanel_gb_Units.SuspendLayout();
			tableLayoutPanelMain.SuspendLayout();
			tableLayoutPanelOkCancel.SuspendLayout();
			this.SuspendLayout();
			// 
			// gb_Units
			// 
			this.gb_Units.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
			this.gb_Units.Controls.Add(this.tableLayoutPanel_gb_Units);
			this.gb_Units.Location = new System.Drawing.Point(224, 3);
			this.gb_Units.Name = "gb_Units";
			this.tableLayoutPanelMain.SetRowSpan(this.gb_Units, 9);
			this.gb_Units.Size = new System.Drawing.Size(88, 169);
			this.gb_Units.TabIndex = 21;
			this.gb_Units.TabStop = false;
			this.gb_Units.Text = "Units";
			// 
			// tableLayoutPanel_gb_Units
			// 
			this.tableLayoutPanel_gb_Units.AutoSize = true;
			this.tableLayoutPanel_gb_Units.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanel_gb_Units.ColumnCount = 1;
			this.tableLayoutPanel_gb_Units.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel_gb_Units.Controls.Add(this.btn_U1, 0, 0);
			this.tableLayoutPanel_gb_Units.Controls.Add(this.btn_U2, 0, 1);
			this.tableLayoutPanel_gb_Units.Controls.Add(this.btn_U3, 0, 2);
			this.tableLayoutPanel_gb_Units.Controls.Add(this.btn_U4, 0, 3);
			this.tableLayoutPanel_gb_Units.Controls.Add(this.btn_U5, 0, 4);
			this.tableLayoutPanel_gb_Units.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel_gb_Units.Location = new System.Drawing.Point(3, 16);
			this.tableLayoutPanel_gb_Units.Margin = new System.Windows.Forms.Padding(0);
			this.tableLayoutPanel_gb_Units.Name = "tableLayoutPanel_gb_Units";
			this.tableLayoutPanel_gb_Units.RowCount = 3;
			this.tableLayoutPanel_gb_Units.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel_gb_Units.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel_gb_Units.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel_gb_Units.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel_gb_Units.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel_gb_Units.Size = new System.Drawing.Size(82, 150);
			this.tableLayoutPanel_gb_Units.TabIndex = 11;
			// 
			// btn_U1
			// 
			this.btn_U1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.btn_U1.AutoSize = true;
			this.btn_U1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btn_U1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btn_U1.Location = new System.Drawing.Point(3, 3);
			this.btn_U1.Name = "btn_U1";
			this.btn_U1.Size = new System.Drawing.Size(76, 23);
			this.btn_U1.TabIndex = 5;
			this.btn_U1.Text = "0 = None";
			this.btn_U1.UseVisualStyleBackColor = true;
			this.btn_U1.Click += new System.EventHandler(U1Click);
			// 
			// btn_U2
			// 
			this.btn_U2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.btn_U2.AutoSize = true;
			this.btn_U2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btn_U2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btn_U2.Location = new System.Drawing.Point(3, 32);
			this.btn_U2.Name = "btn_U2";
			this.btn_U2.Size = new System.Drawing.Size(76, 23);
			this.btn_U2.TabIndex = 6;
			this.btn_U2.Text = "5 = Amps";
			this.btn_U2.UseVisualStyleBackColor = true;
			this.btn_U2.Click += new System.EventHandler(U2Click);
			// 
			// btn_U3
			// 
			this.btn_U3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.btn_U3.AutoSize = true;
			this.btn_U3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btn_U3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btn_U3.Location = new System.Drawing.Point(3, 61);
			this.btn_U3.Name = "btn_U3";
			this.btn_U3.Size = new System.Drawing.Size(76, 23);
			this.btn_U3.TabIndex = 7;
			this.btn_U3.Text = "15 = Volts";
			this.btn_U3.UseVisualStyleBackColor = true;
			this.btn_U3.Click += new System.EventHandler(U3Click);
			// 
			// btn_U4
			// 
			this.btn_U4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.btn_U4.AutoSize = true;
			this.btn_U4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btn_U4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btn_U4.Location = new System.Drawing.Point(3, 90);
			this.btn_U4.Name = "btn_U4";
			this.btn_U4.Size = new System.Drawing.Size(76, 23);
			this.btn_U4.TabIndex = 8;
			this.btn_U4.Text = "34 = IPM";
			this.btn_U4.UseVisualStyleBackColor = true;
			this.btn_U4.Click += new System.EventHandler(U4Click);
			// 
			// btn_U5
			// 
			this.btn_U5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.btn_U5.AutoSize = true;
			this.btn_U5.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btn_U5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btn_U5.Location = new System.Drawing.Point(3, 121);
			this.btn_U5.Name = "btn_U5";
			this.btn_U5.Size = new System.Drawing.Size(76, 23);
			this.btn_U5.TabIndex = 9;
			this.btn_U5.Text = "40 = kW";
			this.btn_U5.UseVisualStyleBackColor = true;
			this.btn_U5.Click += new System.EventHandler(U5Click);
			// 
			// txt_HiLim
			// 
			this.txt_HiLim.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
			this.txt_HiLim.AutoEllipsis = true;
			this.txt_HiLim.AutoSize = true;
			this.txt_HiLim.Location = new System.Drawing.Point(103, 33);
			this.txt_HiLim.Name = "txt_HiLim";
			this.txt_HiLim.Size = new System.Drawing.Size(21, 13);
			this.txt_HiLim.TabIndex = 20;
			this.txt_HiLim.Text = "HL";
			this.txt_HiLim.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txt_CV
			// 
			this.txt_CV.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
			this.txt_CV.Location = new System.Drawing.Point(103, 79);
			this.txt_CV.Name = "txt_CV";
			this.txt_CV.Size = new System.Drawing.Size(60, 20);
			this.txt_CV.TabIndex = 19;
			this.txt_CV.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lbl_CV
			// 
			this.lbl_CV.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
			this.lbl_CV.AutoEllipsis = true;
			this.lbl_CV.AutoSize = true;
			this.lbl_CV.Location = new System.Drawing.Point(20, 82);
			this.lbl_CV.Margin = new System.Windows.Forms.Padding(3);
			this.lbl_CV.Name = "lbl_CV";
			this.lbl_CV.Size = new System.Drawing.Size(77, 13);
			this.lbl_CV.TabIndex = 18;
			this.lbl_CV.Text = "Current Value :";
			this.lbl_CV.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lbl_HiLim
			// 
			this.lbl_HiLim.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
			this.lbl_HiLim.AutoEllipsis = true;
			this.lbl_HiLim.AutoSize = true;
			this.lbl_HiLim.Location = new System.Drawing.Point(38, 33);
			this.lbl_HiLim.Margin = new System.Windows.Forms.Padding(3);
			this.lbl_HiLim.Name = "lbl_HiLim";
			this.lbl_HiLim.Size = new System.Drawing.Size(59, 13);
			this.lbl_HiLim.TabIndex = 17;
			this.lbl_HiLim.Text = "High Limit :";
			this.lbl_HiLim.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lbl_NV
			// 
			this.lbl_NV.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
			this.lbl_NV.AutoEllipsis = true;
			this.lbl_NV.AutoSize = true;
			this.lbl_NV.Location = new System.Drawing.Point(35, 119);
			this.lbl_NV.Margin = new System.Windows.Forms.Padding(3);
			this.lbl_NV.Name = "lbl_NV";
			this.tableLayoutPanelMain.SetRowSpan(this.lbl_NV, 2);
			this.lbl_NV.Size = new System.Drawing.Size(62, 13);
			this.lbl_NV.TabIndex = 16;
			this.lbl_NV.Text = "New Value:";
			this.lbl_NV.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// mtb_NV
			// 
			this.mtb_NV.AllowDrop = true;
			this.mtb_NV.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
			this.mtb_NV.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.mtb_NV.Location = new System.Drawing.Point(103, 128);
			this.mtb_NV.MinimumSize = new System.Drawing.Size(60, 0);
			this.mtb_NV.Name = "mtb_NV";
			this.mtb_NV.Size = new System.Drawing.Size(60, 21);
			this.mtb_NV.TabIndex = 15;
			// 
			// btn_OK
			// 
			this.btn_OK.AutoSize = true;
			this.btn_OK.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btn_OK.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btn_OK.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btn_OK.Location = new System.Drawing.Point(3, 3);
			this.btn_OK.Name = "btn_OK";
			this.btn_OK.Size = new System.Drawing.Size(54, 23);
			this.btn_OK.TabIndex = 14;
			this.btn_OK.Text = "&OK";
			this.btn_OK.UseVisualStyleBackColor = true;
			this.btn_OK.Click += new System.EventHandler(OkClick);
			// 
			// btn_Cancel
			// 
			this.btn_Cancel.AutoSize = true;
			this.btn_Cancel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btn_Cancel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btn_Cancel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btn_Cancel.Location = new System.Drawing.Point(63, 3);
			this.btn_Cancel.Name = "btn_Cancel";
			this.btn_Cancel.Size = new System.Drawing.Size(54, 23);
			this.btn_Cancel.TabIndex = 13;
			this.btn_Cancel.Text = "&Cancel";
			this.btn_Cancel.UseVisualStyleBackColor = true;
			this.btn_Cancel.Click += new System.EventHandler(CancelClick);
			// 
			// txt_Units
			// 
			this.txt_Units.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
			this.txt_Units.AutoEllipsis = true;
			this.txt_Units.AutoSize = true;
			this.txt_Units.Location = new System.Drawing.Point(169, 109);
			this.txt_Units.Name = "txt_Units";
			this.tableLayoutPanelMain.SetRowSpan(this.txt_Units, 3);
			this.txt_Units.Size = new System.Drawing.Size(31, 13);
			this.txt_Units.TabIndex = 22;
			this.txt_Units.Text = "Units";
			this.txt_Units.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lbl_LowLim
			// 
			this.lbl_LowLim.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
			this.lbl_LowLim.AutoEllipsis = true;
			this.lbl_LowLim.AutoSize = true;
			this.lbl_LowLim.Location = new System.Drawing.Point(40, 52);
			this.lbl_LowLim.Margin = new System.Windows.Forms.Padding(3);
			this.lbl_LowLim.Name = "lbl_LowLim";
			this.lbl_LowLim.Size = new System.Drawing.Size(57, 13);
			this.lbl_LowLim.TabIndex = 23;
			this.lbl_LowLim.Text = "Low Limit :";
			this.lbl_LowLim.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txt_LowLim
			// 
			this.txt_LowLim.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
			this.txt_LowLim.AutoEllipsis = true;
			this.txt_LowLim.AutoSize = true;
			this.txt_LowLim.Location = new System.Drawing.Point(103, 52);
			this.txt_LowLim.Name = "txt_LowLim";
			this.txt_LowLim.Size = new System.Drawing.Size(19, 13);
			this.txt_LowLim.TabIndex = 24;
			this.txt_LowLim.Text = "LL";
			this.txt_LowLim.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tableLayoutPanelMain
			// 
			this.tableLayoutPanelMain.AutoSize = true;
			this.tableLayoutPanelMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanelMain.ColumnCount = 7;
			this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33332F));
			this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
			this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
			this.tableLayoutPanelMain.Controls.Add(this.lblDescription, 0, 0);
			this.tableLayoutPanelMain.Controls.Add(this.txt_LowLim, 2, 3);
			this.tableLayoutPanelMain.Controls.Add(this.lbl_HiLim, 1, 2);
			this.tableLayoutPanelMain.Controls.Add(this.txt_HiLim, 2, 2);
			this.tableLayoutPanelMain.Controls.Add(this.lbl_LowLim, 1, 3);
			this.tableLayoutPanelMain.Controls.Add(this.lbl_CV, 1, 5);
			this.tableLayoutPanelMain.Controls.Add(this.txt_CV, 2, 5);
			this.tableLayoutPanelMain.Controls.Add(this.txt_Units, 3, 5);
			this.tableLayoutPanelMain.Controls.Add(this.lbl_NV, 1, 6);
			this.tableLayoutPanelMain.Controls.Add(this.tableLayoutPanelOkCancel, 0, 9);
			this.tableLayoutPanelMain.Controls.Add(this.mtb_NV, 2, 7);
			this.tableLayoutPanelMain.Controls.Add(this.txt_NV, 2, 6);
			this.tableLayoutPanelMain.Controls.Add(this.gb_Units, 5, 0);
			this.tableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanelMain.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
			this.tableLayoutPanelMain.RowCount = 10;
			this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanelMain.Size = new System.Drawing.Size(334, 212);
			this.tableLayoutPanelMain.TabIndex = 26;
			// 
			// lblDescription
			// 
			this.lblDescription.AutoEllipsis = true;
			this.lblDescription.AutoSize = true;
			this.tableLayoutPanelMain.SetColumnSpan(this.lblDescription, 5);
			this.lblDescription.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblDescription.Location = new System.Drawing.Point(3, 3);
			this.lblDescription.Margin = new System.Windows.Forms.Padding(3);
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.Size = new System.Drawing.Size(190, 13);
			this.lblDescription.TabIndex = 28;
			this.lblDescription.Text = "Please select a new value for this item:";
			// 
			// tableLayoutPanelOkCancel
			// 
			this.tableLayoutPanelOkCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.tableLayoutPanelOkCancel.AutoSize = true;
			this.tableLayoutPanelOkCancel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanelOkCancel.ColumnCount = 2;
			this.tableLayoutPanelMain.SetColumnSpan(this.tableLayoutPanelOkCancel, 7);
			this.tableLayoutPanelOkCancel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanelOkCancel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanelOkCancel.Controls.Add(this.btn_OK, 0, 0);
			this.tableLayoutPanelOkCancel.Controls.Add(this.btn_Cancel, 1, 0);
			this.tableLayoutPanelOkCancel.Location = new System.Drawing.Point(211, 180);
			this.tableLayoutPanelOkCancel.Name = "tableLayoutPanelOkCancel";
			this.tableLayoutPanelOkCancel.RowCount = 1;
			this.tableLayoutPanelOkCancel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanelOkCancel.Size = new System.Drawing.Size(120, 29);
			this.tableLayoutPanelOkCancel.TabIndex = 27;
			// 
			// txt_NV
			// 
			this.txt_NV.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.txt_NV.Location = new System.Drawing.Point(103, 102);
			this.txt_NV.Name = "txt_NV";
			this.txt_NV.Size = new System.Drawing.Size(60, 20);
			this.txt_NV.TabIndex = 29;
			// 
			// Form_Input
			// 
			this.AcceptButton = this.btn_OK;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.AutoScroll = true;
			this.AutoSize = true;
			this.CancelButton = this.btn_Cancel;
			this.ClientSize = new System.Drawing.Size(334, 212);
			this.Controls.Add(this.tableLayoutPanelMain);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(350, 250);
			this.MinimizeBox = false;
			this.Name = "Form_Input";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Input Value";
			this.Shown += new System.EventHandler(FormInputShown);
			this.Paint += new System.Windows.Forms.PaintEventHandler(FormInputPaint);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(Form_Input_KeyDown);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(FormInputKeyPress);
			this.gb_Units.ResumeLayout(false);
			this.gb_Units.PerformLayout();
			this.tableLayoutPanel_gb_Units.ResumeLayout(false);
			this.tableLayoutPanel_gb_Units.PerformLayout();
			this.tableLayoutPanelMain.ResumeLayout(false);
			this.tableLayoutPanelMain.PerformLayout();
			this.tableLayoutPanelOkCancel.ResumeLayout(false);
			this.tableLayoutPanelOkCancel.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
