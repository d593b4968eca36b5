/*
 * Edits and plots the wave settings of one arc in a multi-arc group (balance, phase, DC offset and
 * frequency), reading them from and writing them to a phase-generator connection and the machine's
 * own connection. On load, onFormLoad decodes the current mode label and runs
 * lstModes_Process_WeldMode. That method gathers the mode's limits (into functionData for old
 * systems, through getSDLimits otherwise) and decodes the process description, which sets
 * CurrentMode and enables or limits the controls. UpdateControls then reads every master's values
 * into the shared per-arc arrays, sets the controls and calls DrawGraph. User edits go through
 * Scroll and KeyDown handlers that clamp to the limit boxes, write to the device and redraw, and
 * most control setters re-invoke themselves on the UI thread when called from another thread.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Threading;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Linq;
using GARSAREX;
using ArcLink = GARSAREX.ArcLink;

namespace CommandCenter
{
	public partial class BalanceForm : Form
	{
		#region Private Constants
		/// <summary>
		/// Mode codes kept in CurrentMode; their values match the positions of "Sine", "DC" and
		/// "Sq" in the keyword arrays of decodeModeDescription, getGraphType and decodeCurrentMode,
		/// so reordering either side changes which mode a description maps to.
		/// </summary>
		private const int SINE = 0;
		private const int DC = 1;
		private const int SQUARE = 2;
		/// <summary>
		/// PHASE0 is the index of the reference arc, both in the frequencies array and when
		/// referencePhase or arcNumber is compared against the lead arc.
		/// </summary>
		private const int PHASE0 = 0;
		private const int PHASE1 = 1;
		private const int PHASE2 = 2;
		private const int PHASE3 = 3;
		private const int PHASE4 = 4;
		private const int PHASE5 = 5;
        /// <summary>
        /// Arc indexes 0 to 5 that decodePhaseBalance turns into labels numbered two higher, so
        /// ARC1 gives "Arc 2 Balance".
        /// </summary>
        private const int ARC1 = 0;
        private const int ARC2 = 1;
        private const int ARC3 = 2;
        private const int ARC4 = 3;
        private const int ARC5 = 4;
        private const int ARC6 = 5;
		/// <summary>
		/// Attribute id passed to the connection: on the weld table it is read as the weld mode
		/// table number, and on the weld controller it receives DC offset writes and supplies the
		/// DC offset high and low limits.
		/// </summary>
		private const int Wave_Control_2 = 520;
		/// <summary>
		/// Attribute id read from the weld controller in readRedLimits; the result is passed to
		/// GetTrimScaled as the work point argument.
		/// </summary>
		private const short workPointAlId = 517;
		#endregion

		#region Private Variables

		//this is additional data from the description string that gets dropped into the function data.
		private List<Int16> functionData = new List<Int16>();
		/// <summary>
		/// Snapshot of functionData taken by copyListData while the machine is idle; while it is
		/// welding, faulted or touch sensing, restoreListData and weldingRedLimits use this copy
		/// instead of reading limits from the device.
		/// </summary>
		private List<Int16> restoreData = new List<Int16>();
		/// <summary>
		/// Validity flags for the snapshot, set from the nonzero test on entries 0, 2 and 4 in
		/// copyListData.
		/// </summary>
		private CValidLimits restoreDataValid = new CValidLimits();
		/// <summary>
		/// Set at the end of weldingRedLimits: true when limits came from the snapshot, false when
		/// defaults had to be made up; translateRedMachineLimits_functionData_to_CompositeLimits
		/// restores from the snapshot only while it is true.
		/// </summary>
		private bool restoreDataInitialized = false;
		//This is used for the full mode tables restore process.


		
        public int CurrentMode;
		private const int PERCENTAGE = 48;

		// Frequency limits made visible via global variable 
		public int FrequencylowLimit;
		/// <summary>
		/// Frequency clamp bounds used by txtFrequency_KeyDown and by the change tests in
		/// updateFrequencyControl; they start at 0 and 100 and are overwritten by readRedLimits,
		/// weldingRedLimits and getSDLimits.
		/// </summary>
		public int FrequencyHighLimit = 100;

		/// <summary>
		/// When false, txtFrequency_KeyDown neither clamps nor writes a typed frequency; it shows
		/// the limits message in most cases and puts the cached value back.
		/// </summary>
		public bool validFreqLimit;
		/// <summary>
		/// Set true once limits have been gathered into functionData; nothing in this file clears
		/// it.
		/// </summary>
		public bool functionDataOK = false;

		/// <summary>
		/// Becomes true when a nonzero weld mode table number is read or a mode is processed on an
		/// old system, and nothing here resets it; while it is false, UpdateControls leaves every
		/// scaled DC offset at zero.
		/// </summary>
		private bool isWeldModeSelected = false;		// Indicator to see if a process is selected or not.

		/// <summary>
		/// Supplies the masters list, the phase generator, the prefs and HandleError used
		/// throughout the form.
		/// </summary>
		public Form1 myParent;
		public SubArcMachine myMachine;
		/// <summary>
		/// Stored from the constructor; the rest of this file indexes the per-arc arrays with
		/// myMachine.arcNumber instead.
		/// </summary>
		public int myArcNumber;
		/// <summary>
		/// Rebuilt by getProcessDescription on each call; holds one formatted string per sub-item
		/// of the chosen mode row.
		/// </summary>
		public List<String> subItems = new List<String>();
		/// <summary>
		/// Per-arc caches sized to masters.Count in the constructor: index i holds master i's
		/// values as read by UpdateControls, and the slot at myMachine.arcNumber is updated after
		/// each write from this form. DrawGraph reads only these arrays, so the chart shows cached
		/// values, not live device values.
		/// </summary>
		public byte[] balances;
		public ushort[] phases;
		public ushort[] frequencies;
		public Double[] dcoffsets;
		/// <summary>
		/// Mirrors the phase generator's Master_Frequency flag; prev_useMainRefFreq is only set
		/// alongside it on an initial update.
		/// </summary>
		public bool useMainRefFreq = false;
		public bool prev_useMainRefFreq = false;
		/// <summary>
		/// Last frequency seen by updateFrequencyControl, compared against the reference or own
		/// frequency to detect a change that should be propagated.
		/// </summary>
		public ushort prev_frequency;

		/// <summary>
		/// Static, so every BalanceForm instance shares the last weld mode number and description
		/// chosen on any of them.
		/// </summary>
		public static ushort weldModeTableNumber		= 0;
		public static string processDescription		= "";

		/// <summary>
		/// Static reference to the most recently constructed form; processRedLimits binds the
		/// balanceCtrl and dcOffsetCtrl delegates to this instance, so with several forms alive
		/// those enable calls reach the latest one.
		/// </summary>
		private static BalanceForm myRefBalanceForm = null;
		private static bool updateOnMainRefFreqChange = false;
		/// <summary>
		/// Static request flag shared by all instances: when set, updateFrequencyControl writes the
		/// box's frequency to the phase generator and clears it; the DC mode branches also clear
		/// it.
		/// </summary>
		private static bool updateOnFreqChange = false;
		/// <summary>
		/// One color per arc position; DrawGraph picks seriesColors[i % 6], so a seventh master
		/// reuses the first color.
		/// </summary>
		private Color[] seriesColors = new Color[6]
		{
			Color.Lime,
			Color.Blue,
			Color.Red,
			Color.Yellow,
			Color.Magenta,
			Color.Cyan
		};

		#endregion

		#region Public Constructor
		/// <summary>
		/// Requires parent.masters to be populated, because the per-arc arrays are sized from its
		/// count here and never resized. Setting TopLevel to false lets the form be placed inside
		/// another control as a child.
		/// </summary>
		public BalanceForm(Form1 parent, SubArcMachine machine, int arcNumber)
		{
			InitializeComponent();
			// onFormResize only reads tbBalance and moves the splitter, so it can run before the
			// parent and machine fields are assigned.
			onFormResize(null, null); // initialize
			this.TopLevel = false;
			this.myParent = parent;
			this.myMachine = machine;
			this.myArcNumber = arcNumber;
			this.balances = new byte[myParent.masters.Count];
			this.phases = new ushort[myParent.masters.Count];
			this.frequencies = new ushort[myParent.masters.Count];
			this.dcoffsets = new double[myParent.masters.Count];
			this.validFreqLimit = false;

			myRefBalanceForm = this;                    // static reference that is assigned during Constructor run...
			// These constants replace the designer's axis values: the bottom axis spans -5 to 725
			// degrees, two cycles plus a margin, and the left axis spans -125 to 125; DrawGraph
			// later rescales the left axis from the plotted data.
			theChart.BottomMin = GRAPH_BOTTOM_MIN;
			theChart.BottomMax = GRAPH_BOTTOM_MAX;
			theChart.BottomTicksDesired = GRAPH_BOTTOM_TICK;
			theChart.LeftMin = GRAPH_LEFT_MIN;
			theChart.LeftMax = GRAPH_LEFT_MAX;
			theChart.LeftTicksDesired = GRAPH_LEFT_TICK;
		}
		#endregion

		#region deconstructor
		~BalanceForm()
		{
		}
		#endregion

		#region Private Methods

		#region form Events Related
		/// <summary>
		/// Sets the splitter between chart and mode list to the balance trackbar's current width on
		/// every resize.
		/// </summary>
		private void onFormResize(object Sender, EventArgs e)
		{
			splitContainerChartModes.SplitterDistance = tbBalance.Size.Width;
		}

		/// <summary>
		/// Applies the preference gate used throughout the form: editing is allowed only when
		/// neither passiveMode nor operationsOnly is set. The sync button and its indicator are
		/// hidden and disabled on every call, and UpdateControls calls this on every update.
		/// </summary>
		public void ApplySettings()
		{
			lstModes.Enabled = !myParent.prefs.passiveMode && !myParent.prefs.operationsOnly;
			btnSync.Enabled = false;	// Update Implememnted 
			lblSynced.Enabled = false;
			btnSync.Visible = false;
			lblSynced.Visible = false;
			setTxtPhaseEnabled(!myParent.prefs.passiveMode && !myParent.prefs.operationsOnly);

			tbBalance.Enabled = !myParent.prefs.passiveMode && !myParent.prefs.operationsOnly;
			tbDCOffset.Enabled = !myParent.prefs.passiveMode && !myParent.prefs.operationsOnly;
			setTbPhaseEnabled(!myParent.prefs.passiveMode && !myParent.prefs.operationsOnly);
		}

        /// <summary>
        /// Phase limits are simply the trackbar range, 0 to 359 from the designer, so phase
        /// clamping never narrows further than the trackbar itself.
        /// </summary>
        private int getPhaseHighLimit()
        {
            return tbPhase.Maximum;
        }

        private int getPhaseLowLimit()
        {
            return tbPhase.Minimum;
        }


		/// <summary>
		/// Each setter below follows one pattern: if the control belongs to another thread it calls
		/// itself again through this.Invoke, which blocks until the UI thread has run it, otherwise
		/// it sets the property directly.
		/// </summary>
		private delegate void setBoolCallBack(bool on_off);
		private void setTbPhaseEnabled(bool on_off)
		{
			if (this.tbPhase.InvokeRequired)
			{
				setBoolCallBack d = new setBoolCallBack(setTbPhaseEnabled);
				this.Invoke(d, new object[] { on_off });
			}
			else
			{
				this.tbPhase.Enabled = on_off;
			}
		}
		private void setTxtPhaseEnabled(bool on_off)
		{
			if (this.txtPhase.InvokeRequired)
			{
				setBoolCallBack d = new setBoolCallBack(setTxtPhaseEnabled);
				this.Invoke(d, new object[] { on_off });
			}
			else
			{
				this.txtPhase.Enabled = on_off;
			}
		}

        private delegate void setStringCallBack(string text);
        private delegate void setIntCallBack(Int16 value);

		/// <summary>
		/// TrackBar.Value throws ArgumentOutOfRangeException for a value outside Minimum to
		/// Maximum, so callers must keep the value inside the current range.
		/// </summary>
		private void setTBPhaseValue(Int16 value)
		{
			if (this.tbPhase.InvokeRequired)
			{
				setIntCallBack d = new setIntCallBack(setTBPhaseValue);
				this.Invoke(d, new object[] { value });
			}
			else
			{
				this.tbPhase.Value = value;
			}
		}

		private void setTxtPhase(string text)
		{
			if (this.txtPhase.InvokeRequired)
			{
				setStringCallBack d = new setStringCallBack(setTxtPhase);
				this.Invoke(d, new object[] { text });
			}
			else
			{
				this.txtPhase.Text = text;
			}
		}

		private void setTbBalanceValue(Int16 value)
		{
			if (this.tbBalance.InvokeRequired)
			{
				setIntCallBack d = new setIntCallBack(setTbBalanceValue);
				this.Invoke(d, new object[] { value });
			}
			else
			{
				this.tbBalance.Value = value;
			}
		}

		private void setTxtBalance(string text)
		{
			if (this.txtBalance.InvokeRequired)
			{
				setStringCallBack d = new setStringCallBack(setTxtBalance);
				this.Invoke(d, new object[] { text });
			}
			else
			{
				this.txtBalance.Text = text;
			}
		}

		private void setLblDCOffsetVisible(bool on_off)
		{
			if (this.lblDCOffset.InvokeRequired)
			{
				setBoolCallBack d = new setBoolCallBack(setLblDCOffsetVisible);
				this.Invoke(d, new object[] { on_off });
			}
			else
			{
				this.lblDCOffset.Visible = on_off;
			}
		}

		private void setlblDCOffsetUnitsVisible(bool on_off)
		{
			if (this.lblDCOffsetUnits.InvokeRequired)
			{
				setBoolCallBack d = new setBoolCallBack(setlblDCOffsetUnitsVisible);
				this.Invoke(d, new object[] { on_off });
			}
			else
			{
				this.lblDCOffsetUnits.Visible = on_off;
			}
		}

		private void setTxtDCOffsetVisible(bool on_off)
		{
			if (this.txtDCOffset.InvokeRequired)
			{
				setBoolCallBack d = new setBoolCallBack(setTxtDCOffsetVisible);
				this.Invoke(d, new object[] { on_off });
			}
			else
			{
				this.txtDCOffset.Visible = on_off;
			}
		}

		private void setTbDCOffsetVisible(bool on_off)
		{
			if (this.tbDCOffset.InvokeRequired)
			{
				setBoolCallBack d = new setBoolCallBack(setTbDCOffsetVisible);
				this.Invoke(d, new object[] { on_off });
			}
			else
			{
				this.tbDCOffset.Visible = on_off;
			}
		}


		private void setTbDCOffsetValue(Int16 value)
		{
			if (this.tbDCOffset.InvokeRequired)
			{
				setIntCallBack d = new setIntCallBack(setTbDCOffsetValue);
				this.Invoke(d, new object[] { value });
			}
			else
			{
				this.tbDCOffset.Value = value;
			}
		}

		private void setTxtDCOffsetTxt(string text)
		{
			if (this.txtDCOffset.InvokeRequired)
			{
				setStringCallBack d = new setStringCallBack(setTxtDCOffsetTxt);
				this.Invoke(d, new object[] { text });
			}
			else
			{
				this.txtDCOffset.Text = text;
			}
		}

		private delegate void setVoidCallBack();
		private void first1stModesItemClear()
		{
			if (this.lstModes.InvokeRequired)
			{
				setVoidCallBack d = new setVoidCallBack(first1stModesItemClear);
				this.Invoke(d, new object[] { });
			}
			else
			{
				this.lstModes.Items.Clear();
			}
		}

		private delegate void setListViewItemCallBack(ListViewItem item);
		private void firstModesItemsAdd(ListViewItem item)
		{
			if (this.lstModes.InvokeRequired)
			{
				setListViewItemCallBack d = new setListViewItemCallBack(firstModesItemsAdd);
				this.Invoke(d, new object[] {item});
			}
			else
			{
				this.lstModes.Items.Add(item);
			}
		}
		#endregion

		#region Public Methods
        /// <summary>
        /// Delegate types matching enableBalanceCtrl and enableDcOffsetCtrl; processRedLimits wraps
        /// those methods in them before calling.
        /// </summary>
        public delegate void updateControlsFunct();
		public delegate void balanceCtrl(bool enabledDisabled, Int16 highLimit, Int16 lowLimit, ref CValidLimits arelimitsvalid);
		public delegate void dcOffsetCtrl(bool enableDisabled, Int16 highLimit, Int16 lowLimit, ref CValidLimits areLimitsValid);
		public delegate void getFunctionData(); 

		/// <summary>
		/// Rereads the device and rebuilds every control state. It returns early, leaving the
		/// controls untouched, when the phase generator or its connection is missing, and the
		/// finally block still restores both cursors. Old systems fetch limits into functionData,
		/// scale DC offsets through the weld table and drive the DC trackbar from those scaled
		/// values; newer systems use the raw cached offsets and WaveControl2 limits. On both paths
		/// CurrentMode decides what stays enabled: SINE disables balance, DC also disables phase
		/// and hides the DC limit boxes, and any other mode enables balance. Any exception ends the
		/// update where it occurs and goes to HandleError.
		/// </summary>
		public void UpdateControls(bool initialUpdate = false)
		{
			this.Cursor = Cursors.WaitCursor;
			myParent.Cursor = Cursors.WaitCursor;
			// Stays all zero on the newer-system path; updateDCOffsetControl ignores it there and
			// uses dcoffsets instead.
			short[] scaledDCOffSets = new short[myParent.masters.Count];
			// Work point argument passed as 0 to the GetTrimScaled calls in the master loop.
			UInt16 trimSourceWorkpoint = 0;
			// Start at 0; if no branch in the loop assigns them, the DC trackbar is later given a
			// 0 to 0 range.
			short scaledDCLimitsHigh = 0;
			short scaledDCLimitsLow = 0;
			bool trailerArc = false;

			try
			{
				// Runs first so that the mode-specific enabling below overrides the general
				// preference gate.
				ApplySettings();    
				if(myParent.phaseGen == null)
					return;
				if (myParent.phaseGen.cnx == null)
					return;
				if (initialUpdate)	// Update once... Needed once, keep it around
				{
					useMainRefFreq = prev_useMainRefFreq = myParent.phaseGen.cnx.ReadBooleanAttribute(
						myParent.phaseGen.objPG, ArcLink.Attributes.PhaseGenerator.Master_Frequency);
				}
				// Store the metadata sent from the Red Machine.
				int redObjWC = -1;

				// update each master's Balance, Phase, Frequency, and DC Offset
				if (myMachine.oldSystem)
				{
					// The weld table object is located on this machine's connection, but the table
					// number is read through the first master's connection.
					redObjWC = myMachine.cnx.SearchForObject(ArcLink.ObjectClass.WeldTable);
					weldModeTableNumber = myParent.masters[0].cnx.ReadShortAttribute(redObjWC, (short)Wave_Control_2);
					// Any nonzero table number counts as a selected mode.
					if (weldModeTableNumber > 0)
					{
						isWeldModeSelected = true;
					}

					if (initialUpdate)	// Begin to Update once... Needed once, no need for repeat.
					{
						// The number returned here replaces the one just read; UpdateWeldModeList
						// is used only on the initial update, later calls use UpdateWeldMode.
						weldModeTableNumber = UpdateWeldModeList();
					}
					else
					{
						weldModeTableNumber = UpdateWeldMode();
					}

					// Refills functionData with this mode's limits and, through processRedLimits,
					// sets CurrentMode and the balance and DC offset enable states before the loop
					// reads them.
					getRedMachineLimits(weldModeTableNumber, myMachine.arcNumber);	// Get Machine DC Offset limits only.

					for (int i = 0; i < myParent.masters.Count; i++)
					{
						// Attributes are chosen by each master's referencePhase, not by its
						// position i, while the results are stored at position i.
						balances[i] = 
							myParent.phaseGen.cnx.ReadByteAttribute(myParent.phaseGen.objPG, myParent.phaseGen.balanceAttributes[myParent.masters[i].referencePhase]);
						// Master 0 is the phase reference, so phases[0] is never read and keeps
						// its default of 0.
						if (i > 0)
						{
							phases[i] = myParent.phaseGen.cnx.ReadShortAttribute(myParent.phaseGen.objPG, myParent.phaseGen.deltaAttributes[myParent.masters[i].referencePhase]);
						}
						frequencies[i] = 
							myParent.phaseGen.cnx.ReadShortAttribute(myParent.phaseGen.objPG, myParent.phaseGen.freqAttributes[myParent.masters[i].referencePhase]);
						
						dcoffsets[i] = myParent.masters[i].WaveControl2.value;	// Read cached value
						// A master not on the old system is treated as a trailer arc, which skips
						// scaling of its offset and limits below.
						if (myParent.masters[i].oldSystem)
						{
							trailerArc = false;
						}
						else
						{
							trailerArc = true;
						}

						// Fallback DC offset limits of 25 and -25 if functionData is empty; only
						// two entries are added, so readREDPhaseBalanceLimits, which reads entries
						// 2 and 3, would throw on this fallback.
						if (functionData.Count == 0)
						{
							//set up defaults in case we need them.
							//DC Offset 
							functionData.Add(25);		// High Limit
							functionData.Add(-25);		// Low Limit
						}

						ArcLink.WeldSeqState state = ArcLink.WeldSeqState.WeldWeld;		// Main Arc.
						// Built from myMachine rather than masters[i], so its relevance is the
						// same on every iteration; it decides whether a zero stored limit is
						// scaled through the weld table.
						ControlVariable cvFreqControl = new ControlVariable(myMachine, myMachine.oldSystem, myMachine.objAO, ArcLink.Attributes.ArcObject.GTAW_OFFSET, state, true);
						cvFreqControl.UpdateInfo();

						if (isWeldModeSelected)
						{
							// A nonzero offset on a non-trailer arc is converted to trackbar units
							// by GetTrimScaled on that master's connection; Convert.ToInt16 rounds
							// the cached double to the nearest integer and throws
							// OverflowException outside the Int16 range, which ends the update
							// through the catch blocks.
							if ((dcoffsets[i] != 0) && (!trailerArc))
							{
							scaledDCOffSets[i] = myParent.masters[i].cnx.GetTrimScaled(
								redObjWC, weldModeTableNumber, trimSourceWorkpoint, (short)ArcLink.Attributes.ArcObject.GTAW_OFFSET,
								Convert.ToInt16(dcoffsets[i]));
							}
							else
							{
								scaledDCOffSets[i] = 0;
							}
						}
						else
						{
							scaledDCOffSets[i] = 0;
						}	// else initial load or no weldmode default to zero as a safey

						// A nonzero stored limit is taken as already scaled. Example: after
						// readRedLimits stored 25 at entry 0, scaledDCLimitsHigh becomes 25 with
						// no device call; only a stored 0 on a relevant, non-trailer arc goes
						// through GetTrimScaled, and otherwise the previous value (initially 0) is
						// kept.
						if (functionData[0] != 0)  // irrespective of processes; user input trumps from historical values.
						{
							scaledDCLimitsHigh = functionData[0];
						}
						else if ((cvFreqControl.relevant) && (!trailerArc))
						{
							scaledDCLimitsHigh = myParent.masters[i].cnx.GetTrimScaled(
								redObjWC, weldModeTableNumber, trimSourceWorkpoint, (short)ArcLink.Attributes.ArcObject.GTAW_OFFSET,
								functionData[0]);
						}

						// Same rule for the low limit at entry 1, so a stored -25 is used
						// directly.
						if (functionData[1] != 0)  // irrespective of processes; user input trumps from historical values.
						{
							scaledDCLimitsLow = functionData[1];
						}
						else if ((cvFreqControl.relevant) && (!trailerArc))
						{
							scaledDCLimitsLow = myParent.masters[i].cnx.GetTrimScaled(
								redObjWC, weldModeTableNumber, trimSourceWorkpoint, (short)ArcLink.Attributes.ArcObject.GTAW_OFFSET,
								functionData[1]);
						}
					}

					// For the lead arc the phase is pinned to 0 and both phase controls are
					// disabled whatever the mode.
					if (myMachine.referencePhase == PHASE0)	// Since the original design was incorrect  and did not put in Leading Arc Phase required taking this remedial step.
					{
						tbPhase.Value = 0;
						txtPhase.Text = this.tbPhase.Value.ToString();
						tbPhase.Enabled = false;
						txtPhase.Enabled = false;
						txtBalance.Enabled = !myParent.prefs.passiveMode && !myParent.prefs.operationsOnly;
						txtDCOffset.Enabled = !myParent.prefs.passiveMode && !myParent.prefs.operationsOnly;
						textBoxDCOffsetHighLimit.Visible = true;
						textBoxDCOffsetLowLim.Visible = true;
						labelDCOffsetHighLim.Visible = true;
						labelDCOffLow.Visible = true;
						// UpdateWeldMode is called again before CurrentMode is tested below.
						UpdateWeldMode();

						// Mode codes are compared as bare numbers: 0 is SINE, where balance stays
						// disabled; 1 is DC, which also disables phase and hides the DC limit
						// boxes; any other value enables balance when the prefs allow, while phase
						// stays off for the lead arc.
						if (CurrentMode == 0)
						{
							tbBalance.Enabled = false;
							txtBalance.Enabled = false;
						}
						else if (CurrentMode == 1)
						{
							tbBalance.Enabled = false;
							txtBalance.Enabled = false;
							tbPhase.Enabled = false;
							txtPhase.Enabled = false;
							textBoxDCOffsetHighLimit.Visible = false;
							textBoxDCOffsetLowLim.Visible = false;
							labelDCOffsetHighLim.Visible = false;
							labelDCOffLow.Visible = false;
						}
						else
						{
							txtBalance.Enabled = !myParent.prefs.passiveMode && !myParent.prefs.operationsOnly;
							tbBalance.Enabled = !myParent.prefs.passiveMode && !myParent.prefs.operationsOnly;
							txtPhase.Enabled = false;
							tbPhase.Enabled = false;
						}
					}
					else
					{
						// Trailing arc: the phase comes from the cache and must lie within the
						// trackbar's 0 to 359 range, or the assignment throws.
						tbPhase.Value = phases[myMachine.arcNumber];

						txtPhase.Text = this.tbPhase.Value.ToString();

						if (!myParent.prefs.passiveMode && !myParent.prefs.operationsOnly)
						{
							tbPhase.Enabled = true;
							txtPhase.Enabled = true;
						}

						txtBalance.Enabled =  !myParent.prefs.passiveMode && !myParent.prefs.operationsOnly;
						txtDCOffset.Enabled = !myParent.prefs.passiveMode && !myParent.prefs.operationsOnly;
						textBoxDCOffsetHighLimit.Visible = true;
						textBoxDCOffsetLowLim.Visible = true;
						labelDCOffsetHighLim.Visible = true;
						labelDCOffLow.Visible = true;
						UpdateWeldMode();

						// Same mode table as the lead-arc branch, except that in modes other than
						// SINE and DC the phase controls follow the preference gate instead of
						// staying disabled.
						if (CurrentMode == 0)
						{
							tbBalance.Enabled = false;
							txtBalance.Enabled = false;
						}
						else if (CurrentMode == 1)
						{
							tbBalance.Enabled = false;
							txtBalance.Enabled = false;
							tbPhase.Enabled = false;
							txtPhase.Enabled = false;
							textBoxDCOffsetHighLimit.Visible = false;
							textBoxDCOffsetLowLim.Visible = false;
							labelDCOffsetHighLim.Visible = false;
							labelDCOffLow.Visible = false; 
						}
						else
						{
							txtBalance.Enabled = !myParent.prefs.passiveMode && !myParent.prefs.operationsOnly;
							tbBalance.Enabled = !myParent.prefs.passiveMode && !myParent.prefs.operationsOnly;
							txtPhase.Enabled = !myParent.prefs.passiveMode && !myParent.prefs.operationsOnly;
							tbPhase.Enabled = !myParent.prefs.passiveMode && !myParent.prefs.operationsOnly;
						}
					}

					// enableBalanceCtrl may have narrowed tbBalance's range; a cached balance
					// outside it makes this assignment throw, and the exception skips the rest of
					// the update and goes to HandleError.
					tbBalance.Value = balances[myMachine.arcNumber];
					txtBalance.Text = this.tbBalance.Value.ToString();

					// The DC trackbar takes the scaled limits from the loop before its value is
					// set; updateDCOffsetControl repeats these steps when the control is relevant.
					tbDCOffset.Maximum = scaledDCLimitsHigh;
					tbDCOffset.Minimum = scaledDCLimitsLow;
					tbDCOffset.Value = scaledDCOffSets[myMachine.arcNumber];
					txtDCOffset.Text = scaledDCOffSets[myMachine.arcNumber].ToString();

					// Emptied once its limits have been consumed; getRedMachineLimits refills it,
					// either just below when the mode number is 0 or at the start of the next
					// update.
					functionData.Clear();

					UInt16 modeNumber;
					if (initialUpdate)	// Begin to Update once... Needed once, no need for repeat.
					{
						modeNumber = UpdateWeldModeList();
					}
					else
					{
						modeNumber = UpdateWeldMode();
					}

					// The mode number is unsigned, so this branch runs only for mode 0, which
					// refetches limits so functionData is not left empty.
					if (modeNumber < 1)
					{
						//We are not welding but might need to update limits
						getRedMachineLimits(modeNumber, myMachine.arcNumber);	// Get Machine DC Offset limits only.
					}

					// Passes the scaled values computed above; on this path updateDCOffsetControl
					// also copies them into the DC limit boxes.
					updateDCOffsetControl(scaledDCOffSets, scaledDCLimitsHigh, scaledDCLimitsLow);
					updateFrequencyControl();

					// Drawn last so the chart uses the arrays refreshed above.
					DrawGraph();
				}
				else // Not old system
				{
					// Newer systems read the values the same way, but DC offsets are not scaled
					// and no limits are fetched here.
					for (int i = 0; i < myParent.masters.Count; i++ )
					{
						balances[i] =
							myParent.phaseGen.cnx.ReadByteAttribute(myParent.phaseGen.objPG, myParent.phaseGen.balanceAttributes[myParent.masters[i].referencePhase]);
						if (i > 0)
						{
							phases[i] = myParent.phaseGen.cnx.ReadShortAttribute(myParent.phaseGen.objPG, myParent.phaseGen.deltaAttributes[myParent.masters[i].referencePhase]);
						}
						frequencies[i] =
							myParent.phaseGen.cnx.ReadShortAttribute(myParent.phaseGen.objPG, myParent.phaseGen.freqAttributes[myParent.masters[i].referencePhase]);

						dcoffsets[i] = myParent.masters[i].WaveControl2.value;
					}
					// On this path balance is applied before the mode checks, which can then
					// disable the control.
					tbBalance.Value = balances[myMachine.arcNumber];
					txtBalance.Text = this.tbBalance.Value.ToString();
					if (myMachine.referencePhase == PHASE0)	// Since the original design was incorrect  and did not put in Leading Arc Phase required taking this remedial step.
					{
						tbPhase.Value = 0;
						txtPhase.Text = this.tbPhase.Value.ToString();
						tbPhase.Enabled = false;
						txtPhase.Enabled = false;
						txtBalance.Enabled = !myParent.prefs.passiveMode && !myParent.prefs.operationsOnly;
						txtDCOffset.Enabled = !myParent.prefs.passiveMode && !myParent.prefs.operationsOnly;
						textBoxDCOffsetHighLimit.Visible = true;
						textBoxDCOffsetLowLim.Visible = true;
						labelDCOffsetHighLim.Visible = true;
						labelDCOffLow.Visible = true;
						// Unlike the old-system path, the mode number returned by these calls is
						// discarded.
						if (initialUpdate)	// Begin to Update once... Needed once, no need for repeat.
						{
							UpdateWeldModeList();
						}
						else
						{
							UpdateWeldMode();
						}

						if (CurrentMode == 0)
						{
							tbBalance.Enabled = false;
							txtBalance.Enabled = false;
						}
						else if (CurrentMode == 1)
						{
							tbBalance.Enabled = false;
							txtBalance.Enabled = false;
							tbPhase.Enabled = false;
							txtPhase.Enabled = false;
							textBoxDCOffsetHighLimit.Visible = false;
							textBoxDCOffsetLowLim.Visible = false;
							labelDCOffsetHighLim.Visible = false;
							labelDCOffLow.Visible = false; 
						}
						else
						{
							txtBalance.Enabled = !myParent.prefs.passiveMode && !myParent.prefs.operationsOnly;
							tbBalance.Enabled = !myParent.prefs.passiveMode && !myParent.prefs.operationsOnly;
							txtPhase.Enabled = false;
							tbPhase.Enabled = false;
						}
					}
					else
					{
						this.tbPhase.Value = phases[myMachine.arcNumber];

						this.txtPhase.Text = this.tbPhase.Value.ToString();

						if (!myParent.prefs.passiveMode && !myParent.prefs.operationsOnly)
						{
							this.tbPhase.Enabled = true;
							this.txtPhase.Enabled = true;
						}

						txtBalance.Enabled = !myParent.prefs.passiveMode && !myParent.prefs.operationsOnly;
						txtDCOffset.Enabled = !myParent.prefs.passiveMode && !myParent.prefs.operationsOnly;
						textBoxDCOffsetHighLimit.Visible = true;
						textBoxDCOffsetLowLim.Visible = true;
						labelDCOffsetHighLim.Visible = true;
						labelDCOffLow.Visible = true;
						if (initialUpdate)	// Being to Update once... Needed once, no need for repeat.
						{
						UpdateWeldModeList();
						}
						else
						{
						UpdateWeldMode();
						}

						if (CurrentMode == 0)
						{
							tbBalance.Enabled = false;
							txtBalance.Enabled = false;
						}
						else if (CurrentMode == 1)
						{
							tbBalance.Enabled = false;
							txtBalance.Enabled = false;
							tbPhase.Enabled = false;
							txtPhase.Enabled = false;
							textBoxDCOffsetHighLimit.Visible = false;
							textBoxDCOffsetLowLim.Visible = false;
							labelDCOffsetHighLim.Visible = false;
							labelDCOffLow.Visible = false;
						}
						else
						{
							txtBalance.Enabled = !myParent.prefs.passiveMode && !myParent.prefs.operationsOnly;
							tbBalance.Enabled = !myParent.prefs.passiveMode && !myParent.prefs.operationsOnly;
							txtPhase.Enabled = !myParent.prefs.passiveMode && !myParent.prefs.operationsOnly;
							tbPhase.Enabled = !myParent.prefs.passiveMode && !myParent.prefs.operationsOnly;
						}
					}
					// On this path updateDCOffsetControl ignores the zero arrays and takes its
					// range from getDCOffsetHighLimit and getDCOffsetLowLimit.
					updateDCOffsetControl(scaledDCOffSets, scaledDCLimitsHigh, scaledDCLimitsLow);
					updateFrequencyControl();
					DrawGraph();
				}
			}
			catch (ArcLinkError LinkError)
			{
				// ArcLink errors are reported with this machine's connection; any other exception
				// is reported on its own.
				myParent.HandleError(LinkError, myMachine.cnx);
			}
			catch (Exception e)
			{
				myParent.HandleError(e);
			}
			finally
			{
				// Cursors are restored even after an early return or an exception.
				this.Cursor = Cursors.Default;
				myParent.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Returns the midpoint of functionData entries 2 and 3, which must both exist. Example: 75
		/// and 25 sum to 100 and give 50; 75 and 24 give 99 / 2 = 49, since integer division
		/// truncates; equal limits return that value directly. The sum is cast to Int16, so limits
		/// whose sum exceeds 32767 wrap around.
		/// </summary>
		private short readREDPhaseBalanceLimits()
		{
			Int16 highPhaseLimit;
			short lowPhaseLimit;
			short mymidpoint = 0;


			highPhaseLimit = functionData[2];
			lowPhaseLimit = functionData[3];

			//find a centerpoint between the high and low balance values. 
			if (((highPhaseLimit - lowPhaseLimit) == 0))
			{  //same; just set balance to that value.
				mymidpoint = highPhaseLimit;
			}
			else
			{
				mymidpoint = (Int16)(highPhaseLimit + lowPhaseLimit);

				mymidpoint /= 2;
			}
			return mymidpoint;
		}

		/// <summary>
		/// Writes the value to this machine's reference phase balance attribute as a byte; the cast
		/// keeps only the low 8 bits, so 300 becomes 44. The cached balance gets the same truncated
		/// value, and the text box is filled from tbBalance's current value.
		/// </summary>
		private void setREDPhaseBalance(Int16 phaseBalance)
		{
			myParent.phaseGen.cnx.WriteByteAttribute(
				myParent.phaseGen.objPG, myParent.phaseGen.balanceAttributes[myMachine.referencePhase], (byte)phaseBalance);
			balances[myMachine.arcNumber] = (byte)phaseBalance;
			txtBalance.Text = this.tbBalance.Value.ToString();
		}

		/// <summary>
		/// Shows the four DC offset widgets only when WaveControl2 is relevant, and does nothing
		/// more otherwise.
		/// </summary>
		private void updateDCOffsetControl(short[] scaledDCOffSets, short scaledDCLimitsHigh, short scaledDCLimitsLow)
		{
			lblDCOffset.Visible = myMachine.WaveControl2.relevant;
			lblDCOffsetUnits.Visible = myMachine.WaveControl2.relevant;
			txtDCOffset.Visible = myMachine.WaveControl2.relevant;
			tbDCOffset.Visible = myMachine.WaveControl2.relevant;

			if (myMachine.WaveControl2.relevant)
			{
				// Label text and units come from the machine's WaveControl2 metadata, with the
				// units localized.
				lblDCOffset.Text = myMachine.WaveControl2.edsName;
				lblDCOffsetUnits.Text = Localizer.GetLocalizedEnumString(myMachine.WaveControl2.units);

				// Old systems: range, value and limit boxes all come from the scaled values passed
				// in, so the trackbar and the boxes agree.
				if (myMachine.oldSystem)
				{
					tbDCOffset.Maximum = scaledDCLimitsHigh;
					tbDCOffset.Minimum = scaledDCLimitsLow;
					tbDCOffset.Value = scaledDCOffSets[myMachine.arcNumber];
					txtDCOffset.Text = scaledDCOffSets[myMachine.arcNumber].ToString();
					textBoxDCOffsetHighLimit.Text = scaledDCLimitsHigh.ToString();
					textBoxDCOffsetLowLim.Text = scaledDCLimitsLow.ToString();
				}
				else
				{
					// Newer systems: the range comes from the limit boxes or WaveControl2's max
					// and min; the cached double offset is cast to int, truncating toward zero, so
					// 3.7 becomes 3.
					setTbDCOffsetMaximum((short)getDCOffsetHighLimit());
					setTbDCOffsetMinimum((short)getDCOffsetLowLimit());
					tbDCOffset.Value = (int)dcoffsets[myMachine.arcNumber];
					txtDCOffset.Text = tbDCOffset.Value.ToString();
				}
			}
		}

		/// <summary>
		/// Decides whether the frequency box is editable and what it shows, and propagates a
		/// frequency change to the phase generator. A trailing arc (arcNumber above 0) shows the
		/// reference frequency when synced and is locked; unsynced, it shows and may edit its own.
		/// The lead arc always shows its own frequency. Only the non-DC branches for trailing arcs
		/// can raise updateOnFreqChange, which triggers the write block at the end.
		/// </summary>
		private void updateFrequencyControl()
		{
			// Reread on every call, so a change to the sync flag made elsewhere is picked up.
			useMainRefFreq = myParent.phaseGen.cnx.ReadBooleanAttribute(myParent.phaseGen.objPG, ArcLink.Attributes.PhaseGenerator.Master_Frequency);
			updateOnMainRefFreqChange = false;


			if (myMachine.arcNumber > PHASE0) //not PHASE0 which is the Main Reference Frequency (Remains user controlled.).
			{
				if (useMainRefFreq)
				{
					if (CurrentMode != DC)
					{
						txtFrequency.Enabled = false;
						// Newer systems show the reference arc's cached frequency; old systems
						// show this arc's own cached frequency.
						if (!myMachine.oldSystem)
						{
							txtFrequency.Text = frequencies[PHASE0].ToString();
						}
						else
						{
							txtFrequency.Text = frequencies[myMachine.arcNumber].ToString();
						}
						if ((updateOnMainRefFreqChange))
						{
							myParent.phaseGen.cnx.WriteShortAttribute(
								myParent.phaseGen.objPG, myParent.phaseGen.freqAttributes[PHASE0], Convert.ToUInt16(txtFrequency.Text));
							updateOnMainRefFreqChange = false; //set this back to false so it doesn't always write the same value to the arc over again.
							updateOnFreqChange = true; //everything else gets updated to the new frequency.
						}
						// Check if reference freq changed: Need to update all arc freq
						if (prev_frequency != frequencies[PHASE0])
						{
							// A change is propagated only if the previous frequency lay strictly
							// between the limits. Example: prev_frequency 60, reference 80, limits
							// 0 and 100: 60 is inside, so the write is requested and
							// prev_frequency becomes 80. On the first call prev_frequency is 0,
							// which equals the default low limit of 0, so no write is requested.
							if (prev_frequency > FrequencylowLimit && prev_frequency < FrequencyHighLimit)
							{
								updateOnFreqChange = true;
							}
							prev_frequency = frequencies[PHASE0];
						}
					}
					else
					{
						// Disable txtFrequency and set to something that doesn't matter
						txtFrequency.Text = "N/A";
						// DC mode shows "N/A" instead of a number; the write flag is cleared
						// below, so the end block never parses this text.
						txtFrequency.Enabled = false;

						if ((updateOnMainRefFreqChange))
						{
							myParent.phaseGen.cnx.WriteShortAttribute(
								myParent.phaseGen.objPG, myParent.phaseGen.freqAttributes[PHASE0], frequencies[PHASE0]);
							updateOnMainRefFreqChange = false; //set this back to false so it doesn't always write the same value to the arc over again.							
						}
						updateOnFreqChange = false; //everything else gets updated to the new frequency.
						
						prev_frequency = frequencies[PHASE0];
					}
				}
				else
				{
					// Trailing arc not synced and not DC mode
					if (CurrentMode != DC)
					{
						// Unsynced trailing arc: shows its own frequency and, when the prefs
						// allow, lets it be edited.
						txtFrequency.Text = frequencies[myMachine.arcNumber].ToString();

						if (!myParent.prefs.passiveMode && !myParent.prefs.operationsOnly)
						{
							txtFrequency.Enabled = true;
						}
						else
						{
							txtFrequency.Enabled = false;
						}

						if ((updateOnMainRefFreqChange))
						{
							prev_frequency = frequencies[myMachine.arcNumber];
							updateOnMainRefFreqChange = false; //set this back to false so it doesn't always write the same value to the arc over again.
						}

						if (prev_frequency != frequencies[myMachine.arcNumber])
						{
							if (prev_frequency > FrequencylowLimit && prev_frequency < FrequencyHighLimit)
							{
								updateOnFreqChange = true;
							}
							prev_frequency = frequencies[myMachine.arcNumber];
						}
					}
					else    // For DC mode
					{
						// Disable txtFrequency and set to something that doesn't matter
						txtFrequency.Text = "N/A";
						txtFrequency.Enabled = false;

						if ((updateOnMainRefFreqChange))
						{
							myParent.phaseGen.cnx.WriteShortAttribute(
								myParent.phaseGen.objPG, myParent.phaseGen.freqAttributes[PHASE0], frequencies[PHASE0]);
							updateOnMainRefFreqChange = false; //set this back to false so it doesn't always write the same value to the arc over again.
						}
						updateOnFreqChange = false; //everything else gets updated to the new frequency.
						prev_frequency = frequencies[myMachine.arcNumber];
					}
				}
			}
			else //same as PHASE0 (Main Reference Frequency)
			{
				// Lead arc: shows its own frequency; outside DC mode editing follows the prefs,
				// while in DC mode the box is enabled without checking them.
				if (CurrentMode != DC)
				{
					txtFrequency.Text = frequencies[myMachine.arcNumber].ToString();

					if (!myParent.prefs.passiveMode && !myParent.prefs.operationsOnly)
					{
						txtFrequency.Enabled = true;
					}
					else
					{
						txtFrequency.Enabled = false;
					}
				}
				else
				{
					txtFrequency.Text = frequencies[myMachine.arcNumber].ToString();
					txtFrequency.Enabled = true;
				}
				// The lead arc only records its frequency and never sets updateOnFreqChange here,
				// though a flag already set by txtFrequency_KeyDown still reaches the block below.
				prev_frequency = frequencies[myMachine.arcNumber];
			}
			// Writes happen only for old systems or an external phase generator. Synced, the box
			// value is written to every old-system master (or to every master with an external
			// generator), each at its reference phase's frequency attribute; unsynced, only an
			// old-system machine writes its own attribute. Convert.ToUInt16 throws on non-numeric
			// text, and both callers catch it.
			if (updateOnFreqChange)
			{
				bool isCT400 = myParent.phaseGen.usesExternalPG;		// CT400 uses an External PG, no more guessing.
				// Write to the machine only once all frequencies have been updated.
				if (myMachine.oldSystem | isCT400 )
				{
					if (useMainRefFreq)
					{
							for (int i = 0; i < (myParent.masters.Count); i++)
							{
								if (myParent.masters[i].oldSystem || isCT400)
								{
									myParent.phaseGen.cnx.WriteShortAttribute(
										myParent.phaseGen.objPG, myParent.phaseGen.freqAttributes[myParent.masters[i].referencePhase], Convert.ToUInt16(txtFrequency.Text));
								}
							}
					}
					else
					{
						if (myMachine.oldSystem)
						{
							myParent.phaseGen.cnx.WriteShortAttribute(
										myParent.phaseGen.objPG, myParent.phaseGen.freqAttributes[myMachine.referencePhase], Convert.ToUInt16(txtFrequency.Text));
						}
					}
				}
				// Cleared even when neither condition above allowed a write, so the request is
				// dropped rather than kept for a later call.
				updateOnFreqChange = false; //set this back to false so it doesn't always write the same value to the arc over again.
			}

			// The tooltip is set from the sync state on every call.
			if (useMainRefFreq)
			{
				txtFrequency.ToolTipText = "All arcs are synchronized to this frequency.";
			}
			else
			{
				txtFrequency.ToolTipText = "Warning: Arc synchronization is disabled.  Trailing arcs are not being synchronized to this frequency!";
			}
		}
		#endregion

		#region Balance Setting Related
		/// <summary>
		/// Clamps the trackbar value to the balance limit boxes, writes it to the phase generator,
		/// waits, then reads it back so the trackbar, cache and text show what the device reports.
		/// Both system types take the same steps. Without a phase-generator connection it returns
		/// before clamping.
		/// </summary>
		private void tbBalance_Scroll(object sender, EventArgs e)
		{
			if (myParent.phaseGen.cnx == null)
				return;

			int compareValue = tbBalance.Value;
			int highCompareValue = getBalenceHighLimit();
			int lowCompareValue = getBalenceLowLimit();

			// Example: with limits 25 and 75 from the boxes, a value of 90 becomes 75 and 10
			// becomes 25.
			if (compareValue > (highCompareValue))
			{
				compareValue = (highCompareValue);
			}

			if (compareValue < (lowCompareValue))
			{
				compareValue = (lowCompareValue);
			}

			//set tbBalance value again 
			tbBalance.Value = compareValue;

			// Write To Machine
			try
			{
				if (myMachine.oldSystem)
				{
					myParent.phaseGen.cnx.WriteByteAttribute(
						myParent.phaseGen.objPG, myParent.phaseGen.balanceAttributes[myMachine.referencePhase], (byte)tbBalance.Value);
					// The pause sits between the write and the read-back and blocks the UI thread
					// for its 250 ms.
					Thread.Sleep(250);
					tbBalance.Value = (int)myParent.phaseGen.cnx.ReadByteAttribute(
						myParent.phaseGen.objPG, myParent.phaseGen.balanceAttributes[myMachine.referencePhase]);
					balances[myMachine.arcNumber] = (byte)this.tbBalance.Value;
					txtBalance.Text = this.tbBalance.Value.ToString();
					// Redrawn after the cache update so the chart uses the read-back balance.
					DrawGraph();
				}
				else
				{
					myParent.phaseGen.cnx.WriteByteAttribute(
						myParent.phaseGen.objPG, myParent.phaseGen.balanceAttributes[myMachine.referencePhase], (byte)tbBalance.Value);
					Thread.Sleep(250);
					tbBalance.Value = (int)myParent.phaseGen.cnx.ReadByteAttribute(
						myParent.phaseGen.objPG, myParent.phaseGen.balanceAttributes[myMachine.referencePhase]);
					balances[myMachine.arcNumber] = (byte)this.tbBalance.Value;
					txtBalance.Text = this.tbBalance.Value.ToString();
					DrawGraph();
				}
			}
			catch (ArcLinkError LinkError)
			{
				myParent.HandleError(LinkError, myMachine.cnx);
			}
			catch (Exception error)
			{
				myParent.HandleError(error);
			}
		}

		/// <summary>
		/// Applies a typed balance on Enter: parses it, clamps it to the same limits the trackbar
		/// uses, then reuses tbBalance_Scroll for the write and read-back. Text that is not an
		/// integer throws FormatException, which goes to HandleError with nothing written.
		/// </summary>
		private void txtBalance_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode != Keys.Return)
				return;

			try
			{
				int compareValue = Convert.ToInt32(txtBalance.Text);
				int highCompareValue = getBalenceHighLimit();
				int lowCompareValue = getBalenceLowLimit();

				if (compareValue > (highCompareValue))
				{
					compareValue = (highCompareValue);
				}

				if (compareValue < (lowCompareValue))
				{
					compareValue = (lowCompareValue);
				}

				txtBalance.Text = Convert.ToString(compareValue);
				// Setting Value from code does not raise the Scroll event, so the handler is
				// called directly.
				tbBalance.Value = compareValue;
				tbBalance_Scroll(null, new EventArgs());
			}
			catch (ArcLinkError LinkError)
			{
				myParent.HandleError(LinkError, myMachine.cnx);
			}
			catch (Exception error)
			{
				myParent.HandleError(error);
			}
		}

		#endregion

		#region Phase Setting Related
		/// <summary>
		/// Clamps to the trackbar's own range, writes the phase as an unsigned 16-bit value to this
		/// machine's reference phase delta attribute, caches it and redraws; unlike balance there
		/// is no read-back and no connection check. Both system branches do the same.
		/// </summary>
		private void tbPhase_Scroll(object sender, EventArgs e)
		{
            int compareValue = tbPhase.Value;
            int highCompareValue = getPhaseHighLimit();
            int lowCompareValue = getPhaseLowLimit();
			

            if (compareValue > (highCompareValue))
            {
                compareValue = (highCompareValue);
            }

            if (compareValue < (lowCompareValue))
            {
                compareValue = (lowCompareValue);
            }

            //set tbPhase value again 
            tbPhase.Value = compareValue;

            try
			{
				if (myMachine.oldSystem)
				{
					myParent.phaseGen.cnx.WriteShortAttribute(myParent.phaseGen.objPG, myParent.phaseGen.deltaAttributes[myMachine.referencePhase], (UInt16)tbPhase.Value);
					phases[myMachine.arcNumber] = (ushort)this.tbPhase.Value;
					txtPhase.Text = this.tbPhase.Value.ToString();
					DrawGraph();
				}
				else
				{
					myParent.phaseGen.cnx.WriteShortAttribute(myParent.phaseGen.objPG, myParent.phaseGen.deltaAttributes[myMachine.referencePhase], (UInt16)tbPhase.Value);
					phases[myMachine.arcNumber] = (ushort)this.tbPhase.Value;
					txtPhase.Text = this.tbPhase.Value.ToString();
					DrawGraph();
				}
			}
			catch (ArcLinkError LinkError)
			{
				myParent.HandleError(LinkError, myMachine.cnx);
			}
			catch (Exception error)
			{
				myParent.HandleError(error);
			}
		}

		/// <summary>
		/// Example: 400 is clamped to 359 and -10 to 0 before Value is set, so the trackbar never
		/// receives an out-of-range value.
		/// </summary>
		private void txtPhase_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode != Keys.Return)
				return;

			try
			{
            int compareValue = Convert.ToInt32(txtPhase.Text);
            int highCompareValue = getPhaseHighLimit();
            int lowCompareValue = getPhaseLowLimit();

                if (compareValue > (highCompareValue))
                {
                    compareValue = (highCompareValue);
                }

                if (compareValue < (lowCompareValue))
                {
                    compareValue = (lowCompareValue);
                }

					txtPhase.Text = Convert.ToString(compareValue);
					tbPhase.Value = compareValue;
					tbPhase_Scroll(null, new EventArgs());
			}
			catch (ArcLinkError LinkError)
			{
				myParent.HandleError(LinkError, myMachine.cnx);
			}
			catch (Exception error)
			{
				myParent.HandleError(error);
			}
		}
		#endregion

		#region DC Offset Setting Related
		/// <summary>
		/// Writes the DC offset from the trackbar. Old systems cache first and then write the value
		/// as text to the weld controller's Wave_Control_2 attribute; newer systems write through
		/// WaveControl2 first, so a failed write leaves the cache unchanged. No clamping happens
		/// here; the trackbar range is the bound.
		/// </summary>
		private void tbDCOffset_Scroll(object sender, EventArgs e)
		{
			try
			{
				if (myMachine.oldSystem)
				{
					dcoffsets[myMachine.arcNumber] = tbDCOffset.Value;
					txtDCOffset.Text = tbDCOffset.Value.ToString();
					int redObjWC = myMachine.cnx.SearchForObject(ArcLink.ObjectClass.WeldController);
					myMachine.cnx.WriteAttribute(redObjWC, Wave_Control_2, tbDCOffset.Value.ToString());
				    DrawGraph();
				}
				else
				{
					myMachine.WaveControl2.WriteValue(tbDCOffset.Value.ToString());
					dcoffsets[myMachine.arcNumber] = tbDCOffset.Value;
					txtDCOffset.Text = tbDCOffset.Value.ToString();
					DrawGraph();
				}
			}
			catch (ArcLinkError LinkError)
			{
				myParent.HandleError(LinkError, myMachine.cnx);
			}
			catch (Exception error)
			{
				myParent.HandleError(error);
			}
		}

		/// <summary>
		/// Applies a typed DC offset on Enter: clamped to getDCOffsetHighLimit and
		/// getDCOffsetLowLimit, then written through tbDCOffset_Scroll. Example: with limit boxes
		/// 25 and -25, an entry of 40 becomes 25.
		/// </summary>
		private void txtDCOffset_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode != Keys.Return)
				return;

			try
			{
				int compareValue = Convert.ToInt32(txtDCOffset.Text);
				int highCompareValue = getDCOffsetHighLimit();
				int lowCompareValue = getDCOffsetLowLimit();

				if (compareValue > (highCompareValue))
				{
					compareValue = (highCompareValue);
				}

				if (compareValue < (lowCompareValue))
				{
					compareValue = (lowCompareValue);
				}

				txtDCOffset.Text = Convert.ToString(compareValue);
				tbDCOffset.Value = compareValue;
				tbDCOffset_Scroll(null, new EventArgs());
			}
			catch (ArcLinkError LinkError)
			{
				myParent.HandleError(LinkError, myMachine.cnx);
			}
			catch (Exception error)
			{
				myParent.HandleError(error);
			}
		}
		#endregion

		#region Frequency Setting Related
		/// <summary>
		/// Applies a typed frequency on Enter. The text must parse as UInt16, so negative,
		/// fractional or non-numeric input is reported and nothing is written. Only when
		/// validFreqLimit is set is the value clamped and written to this machine's reference phase
		/// frequency attribute; otherwise the cached value is put back in the box.
		/// </summary>
		private void txtFrequency_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode != Keys.Return)
				return;

			if (myParent.phaseGen == null)
				return;

			if (myParent.phaseGen.cnx == null)
				return;
			
			bool frequencyInLimit = false;
			int compareValue;
			try
			{
				compareValue = Convert.ToUInt16(txtFrequency.Text);
			}
			catch (Exception error)
			{
				myParent.HandleError(error);
				return;
			}

			if (validFreqLimit)
			{
				if (compareValue >= FrequencylowLimit && compareValue <= FrequencyHighLimit)	// Limit on Canadian Solids machines = 400, others around 600
					frequencyInLimit = true;
				else
				{
					// Example: with limits 10 and 100, an entry of 150 is replaced by 100 in both
					// the variable and the box before it is written.
					if (compareValue < FrequencylowLimit)
					{
						compareValue = FrequencylowLimit;
						frequencyInLimit = true;
						txtFrequency.Text = compareValue.ToString();
					}
					if (compareValue > FrequencyHighLimit)
					{
						compareValue = FrequencyHighLimit;
						frequencyInLimit = true;
						txtFrequency.Text = compareValue.ToString();
					}
				}
			}


			try
			{
				if (frequencyInLimit)
				{
					myParent.phaseGen.cnx.WriteShortAttribute(
						myParent.phaseGen.objPG, myParent.phaseGen.freqAttributes[myMachine.referencePhase], Convert.ToUInt16(txtFrequency.Text));
					// For synced old systems or an external generator, a changed value requests
					// propagation; the test compares with the cache before it is overwritten
					// below, which is why the cache update comes last.
					if ((myMachine.oldSystem) || myParent.phaseGen.usesExternalPG)
					{
						if (useMainRefFreq)
						{
							if (frequencies[myMachine.arcNumber] != Convert.ToUInt16(txtFrequency.Text))
							{
								updateOnFreqChange = true;
							}
						}
					}
					frequencies[myMachine.arcNumber] = Convert.ToUInt16(txtFrequency.Text);
				}
				else
				{
					// Display Message box to show user error
					if (CurrentMode != SINE || !myMachine.oldSystem || myMachine.arcStatus == 0)
					{
						// Do not display this message box when welding in sine mode for the red machine
						MessageBox.Show(string.Format("Frequency not set - not within valid high ({0}) and low ({1}) limits"
							, FrequencyHighLimit.ToString(), FrequencylowLimit.ToString()), 
							"Frequency Limits Setting Error", MessageBoxButtons.OK);
					}
					// Puts the last cached frequency back so the box does not keep a value that
					// was not written.
					txtFrequency.Text = Convert.ToString(frequencies[myMachine.arcNumber]);
				}

				if (updateOnFreqChange)
				{
					// Propagation reuses updateFrequencyControl, which writes the box value to the
					// other arcs and clears the flag.
					updateFrequencyControl();
				}
			}
			catch (ArcLinkError LinkError)
			{
				myParent.HandleError(LinkError, myMachine.cnx);
			}
			catch (Exception error)
			{
				myParent.HandleError(error);
			}
		}

		/// <summary>
		/// Flips frequency sync, writes it to the phase generator and rebuilds the form;
		/// ApplySettings keeps this button hidden.
		/// </summary>
		private void btnSync_Click(object sender, EventArgs e)
		{
			try
			{
				useMainRefFreq = !useMainRefFreq;
				myParent.phaseGen.cnx.WriteBooleanAttribute(myParent.phaseGen.objPG, ArcLink.Attributes.PhaseGenerator.Master_Frequency, useMainRefFreq);
				this.UpdateControls();
			}
			catch (ArcLinkError LinkError)
			{
				myParent.HandleError(LinkError, myMachine.cnx);
			}
			catch (Exception error)
			{
				myParent.HandleError(error);
			}
		}
		#endregion

		#region ListView Items related
		/// <summary>
		/// The machine's mode list is refreshed before the form's list is rebuilt.
		/// </summary>
		private void mnuRefreshModes_Click(object sender, EventArgs e)
		{
			try
			{
				myMachine.UpdateModeList();
				UpdateWeldModeList();
			}
			catch (ArcLinkError LinkError)
			{
				myParent.HandleError(LinkError, myMachine.cnx);
			}
			catch (Exception error)
			{
				myParent.HandleError(error);
			}
		}

		/// <summary>
		/// Decodes the current mode label into its mode number, which also sets CurrentMode from
		/// its keywords, processes that mode (or the selected row) and then refreshes all controls.
		/// </summary>
		private void lstModes_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			String strTemp = "";
			String strTemp2 = "";

			strTemp = this.lblCurrentMode.Text;
			strTemp2 = decodeCurrentMode(strTemp);
			lstModes_Process_WeldMode(strTemp2);

			UpdateControls();
		}

		/// <summary>
		/// Loads the mode chosen in the list, or the current mode when nothing is selected, then
		/// fetches its limits and decodes its description to set CurrentMode and the controls.
		/// While the machine is welding, faulted or touch sensing, the machine's own weld mode
		/// replaces the choice and is not written. Afterwards balance and frequency are forced back
		/// inside the new limits.
		/// </summary>
		private void lstModes_Process_WeldMode(String currentWeldModeNumber)
		{
			int subItemCount = 0;
			CValidLimits areLimitsValid;
			List<Int16> limits = new List<short>();

			areLimitsValid = new CValidLimits();
			try
			{
				this.Cursor = Cursors.WaitCursor;
				UInt16 weldModeNum = 0;
				IEnumerator anItem = null;

				if (lstModes.SelectedItems.Count == 0)
				{
					weldModeNum = Convert.ToUInt16(currentWeldModeNumber);
					// FindItemWithText matches rows whose text starts with the given string; if
					// none matches, thisMode is null and the resulting exception goes to
					// HandleError.
					ListViewItem thisMode = lstModes.FindItemWithText(weldModeNum.ToString());
					subItemCount = thisMode.SubItems.Count;
					anItem = thisMode.SubItems.GetEnumerator();
				}
				else
				{
					weldModeNum = Convert.ToUInt16(lstModes.SelectedItems[0].Text);
					subItemCount = lstModes.SelectedItems[0].SubItems.Count;
					anItem = lstModes.SelectedItems[0].SubItems.GetEnumerator();
					 // for new images
					int index = lstModes.Items.IndexOf(lstModes.FindItemWithText(currentWeldModeNumber));
					if (index > -1)
					{
						lstModes.Items[index].ImageIndex = -1;
					}
				}

				// The description is the last sub-item of the row.
				processDescription = getProcessDescription(anItem, subItemCount);

				if (myMachine.oldSystem)
				{
					weldModeTableNumber = weldModeNum;

					isWeldModeSelected = true;

					// A busy machine keeps its own mode, and the description is re-read from that
					// mode's row.
					if ((myMachine.arcStatus > ArcLink.Status.NotWelding) || (myMachine.faulted) || (myMachine.touchSenseCommand))
					{
						weldModeTableNumber = weldModeNum = myMachine.weldMode;
						// Scary code dependant on list box lining-up with rest of Red machine setup by number like casting the weld mode as ushort may be iffy, grab from machine directly.
						processDescription = getProcessDescription(lstModes.FindItemWithText(weldModeNum.ToString()).SubItems.GetEnumerator()
							, lstModes.FindItemWithText(weldModeNum.ToString()).SubItems.Count);
					}
					else
					{
						myMachine.SetWeldMode(weldModeNum);			// Load / Set WeldMode in machine
					}

					// Refreshes functionData for the mode and returns either a copy of it or the
					// snapshot, depending on machine state.
					limits = getRedMachineLimits(weldModeNum, myMachine.arcNumber, ref areLimitsValid);
								
					// False means no keyword appears after the start of the description; the
					// controls then keep their earlier state.
					if(!(decodeModeDescription(processDescription, ref limits, ref areLimitsValid)))
					{
						MessageBox.Show("No Sine, DC+, DC- or Square in description field", "File Format Error in Description field", MessageBoxButtons.OK);
					}
				}
				else	// SdMachines
				{
					weldModeTableNumber = weldModeNum;

					if ((myMachine.arcStatus > ArcLink.Status.NotWelding) || (myMachine.faulted) || (myMachine.touchSenseCommand))
					{
						weldModeTableNumber = weldModeNum = myMachine.weldMode;
						processDescription = getProcessDescription(lstModes.FindItemWithText(weldModeNum.ToString()).SubItems.GetEnumerator()
							, lstModes.FindItemWithText(weldModeNum.ToString()).SubItems.Count);
					}
					else
					{
						myMachine.SetWeldMode(weldModeNum);			// Load / Set WeldMode in machine
					}
						// Newer systems read limits per mode through getSDLimits; passing true
						// below selects the 2-or-4-entry layout in decodeValidControls.
						limits = getSDLimits(weldModeNum, ref areLimitsValid);
					if(!(decodeModeDescription(processDescription, ref limits, ref areLimitsValid, true)))
					{
						MessageBox.Show("No Sine, DC+, DC- or Square in description field", "File Format Error in Description field", MessageBoxButtons.OK);
					}
				}

				// In SINE both balance limit boxes read 50, so both balance limits become 50.
				// Example: a balance of 70 lies outside them, so the check below calls
				// tbBalance_Scroll, which clamps it to 50 and writes it.
				if (CurrentMode == 0)
				{
					this.textBoxBalHighLim.Text = "50";
					this.textBoxBalLowLim.Text = "50";
				}
				
				int compareValue;
				int highCompareValue;
				int lowCompareValue;
				compareValue = tbBalance.Value;
				highCompareValue = getBalenceHighLimit();
				lowCompareValue = getBalenceLowLimit();

				// Check if mouse is outside limits, and changes value if neccessary
				if ((compareValue > highCompareValue) || (compareValue < lowCompareValue))
				{
					tbBalance_Scroll(null, new EventArgs());
				}

				// Uses the box value when it holds a number outside DC mode, otherwise this arc's
				// cached frequency.
				if ((txtFrequency.Text != "N/A" && txtFrequency.Text != "") && CurrentMode != DC)
				{
					compareValue = Convert.ToUInt16(txtFrequency.Text);
				}
				else
				{
					// = "N/A" case : allows freq limits to be updated when the DCP modes are available , when not welding.
					compareValue = frequencies[myMachine.arcNumber];
				}
				highCompareValue = FrequencyHighLimit;
				lowCompareValue = FrequencylowLimit;

				// Check if frequency is outside limits, and changes value if neccessary
				if ((compareValue > highCompareValue) || (compareValue < lowCompareValue))
				{
					// Example: with limits 10 and 100, a cached 5 is put in the box and a
					// simulated Enter clamps it to 10 and writes it, provided validFreqLimit is
					// set.
					txtFrequency.Text = compareValue.ToString();
					txtFrequency_KeyDown(null, new KeyEventArgs(Keys.Return));
				}
			}
			catch (ArcLinkError LinkError)
			{
				myParent.HandleError(LinkError, myMachine.cnx);
			}
			catch (Exception error)
			{
				myParent.HandleError(error);
			}
			finally
			{
				// Only this form's cursor is reset here.
				this.Cursor = Cursors.Default;
			}
		}


		/// <summary>
		/// Collects every sub-item's text as "ListViewSubItem: {text}" and returns the last one.
		/// Example: sub-items "4", "Name" and "AC Sine" return "ListViewSubItem: {AC Sine}". The
		/// prefix also keeps any keyword off position 0, which decodeModeDescription's test for an
		/// index above 0 would skip. A row with no sub-items leaves subItemIndex at 0, and
		/// subItems[-1] throws.
		/// </summary>
		private string getProcessDescription(IEnumerator anItem, int subItemCount)
		{
			subItems.Clear();
			int subItemIndex = 0;

			// Moves the enumerator onto the first sub-item before the loop reads Current.
			anItem.MoveNext();
			// The count is tested first: past the last sub-item, Current may throw.
			while ((subItemIndex < subItemCount) && (anItem.Current != null))
			{
				// The text .NET gives a sub-item, "ListViewSubItem: {text}"; Mono's ToString leaves
				// the text out.
				ListViewItem.ListViewSubItem subItem = anItem.Current as ListViewItem.ListViewSubItem;
				subItems.Add(subItem != null ? "ListViewSubItem: {" + subItem.Text + "}" : System.Convert.ToString(anItem.Current));
				anItem.MoveNext();
				subItemIndex++;
			}
			return subItems[subItemIndex - 1];
		}

		/// <summary>
		/// translateRedMachineLimits_functionData_to_CompositeLimits, and set the areLimitsValid.
		/// takes IList<Int16> functionData and converts that data to a strongly typed List<UInt16> Int16, to ease comparisons.
		/// </summary>
		/// <param name="CompositLimits"></param>
		/// <param name="areLimitsValid"></param>
		private void translateRedMachineLimits_functionData_to_CompositeLimits(ref List<Int16> CompositLimits, ref CValidLimits areLimitsValid)
		{
			CompositLimits.Clear();

			// While the machine is busy and a snapshot exists, the snapshot replaces the live
			// data; otherwise functionData is copied and becomes the new snapshot.
			if ((myMachine.arcStatus > ArcLink.Status.NotWelding) || (myMachine.faulted) || (myMachine.touchSenseCommand))
			{
				if (restoreDataInitialized)
				{
					restoreListData(ref CompositLimits, ref areLimitsValid);
					return;
				}
			}
				copyListData(ref CompositLimits, ref areLimitsValid);
		}

		/// <summary>
		/// Copies functionData into the caller's list and into a fresh snapshot, deriving validity
		/// from entries 0, 2 and 4: each pair counts as valid when its high value is nonzero.
		/// Example: [25, -25, 75, 25, 100, 10] sets all three flags; [0, 0, 75, 25, 100, 10] leaves
		/// the DC offset flag false though the list still holds six entries.
		/// </summary>
		private void copyListData(ref List<Int16> CompositLimits, ref CValidLimits areLimitsValid)
		{
			UInt16 index = 0;
			restoreData.Clear();
			restoreDataValid.DCOffsetValid = false;
			restoreDataValid.BalanceLimitValid = false;
			restoreDataValid.freqLimitvalid = false;

			areLimitsValid.DCOffsetValid = false;	// Start with Cautious Assumptions.
			areLimitsValid.BalanceLimitValid = false;
			areLimitsValid.freqLimitvalid = false;

			foreach (Int16 restorevalue in functionData)
			{
				//Index 0 is the DCoffsetvalid flag and index 2 is the Balancelimitvalid flag. The last value is functionOK
				if ((index == 0) && (restorevalue != 0))
				{
					areLimitsValid.DCOffsetValid = true;	// 1st Flag index 0 & 1
					restoreDataValid.DCOffsetValid = true;
				}

				if ((index == 2) && (restorevalue != 0))
				{
					areLimitsValid.BalanceLimitValid = true;	// 2nd Flag require Tuple Index 2 & 3
					restoreDataValid.BalanceLimitValid = true;
				}

				if ((index == 4) && (restorevalue != 0))
				{
					areLimitsValid.freqLimitvalid = true;	// 3rd Flag require Tuple Index 4 & 5
					restoreDataValid.freqLimitvalid = true;
				}
				CompositLimits.Add(restorevalue);
				restoreData.Add(restorevalue);
				index++;
			}
		}

		/// <summary>
		/// Copies the snapshot flags and points the caller's list at restoreData itself, so the
		/// caller then shares the snapshot list rather than a copy, and changes made through that
		/// reference change the snapshot.
		/// </summary>
		private void restoreListData(ref List<Int16> CompositLimits, ref CValidLimits areLimitsValid)
		{
			areLimitsValid.DCOffsetValid = restoreDataValid.DCOffsetValid;
			areLimitsValid.BalanceLimitValid = restoreDataValid.BalanceLimitValid;
			areLimitsValid.freqLimitvalid = restoreDataValid.freqLimitvalid;
			CompositLimits = restoreData;
		}

		/// <summary>
		/// Builds the newer-system limit list: the DC offset pair when found, followed by the
		/// balance pair, so it holds 2 or 4 entries, while frequency limits go to the fields
		/// instead. Example: mode 0 with no DC offset trim found gives [75, 25] and DCOffsetValid
		/// false, which decodeValidControls reads as balance limits at entries 0 and 1.
		/// </summary>
		private List<Int16> getSDLimits(UInt16 weldModeNum, ref CValidLimits areLimitsValid)
		{
			List<Int16> DCOffsetLimits = new List<short>();
			List<Int16> FreqLimits = new List<short>();
			List<Int16> phaseBalance = new List<short>();

			bool validDCOffset;
			DCOffsetLimits = readDCOffsetLimits(weldModeNum, out validDCOffset);
			areLimitsValid.DCOffsetValid = validDCOffset;
			bool validPhaselimit;
			phaseBalance = readPhaseBalanceLimits(myMachine.arcNumber, weldModeNum, out validPhaselimit);
			areLimitsValid.BalanceLimitValid = validPhaselimit;

			// The field validFreqLimit is passed as the out argument, so the field itself receives
			// the result.
			FreqLimits = readFreqandLimits(weldModeNum, out validFreqLimit);

			if (validFreqLimit)
			{
				FrequencyHighLimit = FreqLimits[0];
				FrequencylowLimit = FreqLimits[1];
			}

			areLimitsValid.freqLimitvalid = validFreqLimit;

			List<Int16> DCPhaseBalanceLimits = new List<short>(4);
			DCPhaseBalanceLimits.AddRange(DCOffsetLimits);
			DCPhaseBalanceLimits.AddRange(phaseBalance);
			return DCPhaseBalanceLimits;
		}

		/// <summary>
		/// Looks for the trim named "DC Offset" among six WeldController attributes, stopping at
		/// the first match, and divides its limits by Functions.powersOfTen[scale]; if that entry
		/// is 10, a high limit of 250 becomes 25. An ArcLinkError on one attribute just moves on to
		/// the next. With no match the list is empty and validDCOffset is false.
		/// </summary>
		private List<Int16> readDCOffsetLimits(int weldMode, out bool validDCOffset)
		{
			List<Int16> DCOffsetLimits = new List<short>(2);
			bool scaled = false;
			validDCOffset = false;
			// IndexForLimits identifies significant GTAW_OFFSET Digits (0,1,2,3,4,5...)
			// In this case the limits identified are arrived at by trial and error.
			ArcLink.Attributes.WeldController[] indexForLimits = new ArcLink.Attributes.WeldController[6]{ArcLink.Attributes.WeldController.ElectrodeDiameter,
																		 ArcLink.Attributes.WeldController.WeldProcessType, 
																		 ArcLink.Attributes.WeldController.Critical_Frequency, 
																		 ArcLink.Attributes.WeldController.GTAW_OFFSET, 
																		 ArcLink.Attributes.WeldController.PolarityType,
																		 ArcLink.Attributes.WeldController.WeldingMethodSubCommandNumber };
			for (int i = 0; i < indexForLimits.Length; i++)
			{
				Int16 lowLimit = 0;
				Int16 highLimit = 0;
				ArcLink.Units units = ArcLink.Units.none;
				string namePtr = "";
				int scale = 0;
				try
				{
					myMachine.cnx.GetTrimInfo(myMachine.objWC, (UInt16)weldMode, indexForLimits[i], ref highLimit, ref lowLimit, ref units, ref scale, ref namePtr);
					if (namePtr == "DC Offset")
					{
						//found the DCOffset index exit the loop
						//put the limits into ret_val
						Int16 highoffset = (Int16)(highLimit / Functions.powersOfTen[scale]);
						DCOffsetLimits.Add(highoffset);
						Int16 lowOffset = (Int16)(lowLimit / Functions.powersOfTen[scale]);
						DCOffsetLimits.Add(lowOffset);
						scaled = true;
						break;
					}
				}
				catch (ArcLinkError)
				{
				}
			}
			validDCOffset = scaled;

			return DCOffsetLimits;
		}

		/// <summary>
		/// Mode 0 skips the device and returns [75, 25]; otherwise GetSystemInterfaceInfo supplies
		/// the values, of which only upperLimit and oneHalf are kept, in that order. On an
		/// ArcLinkError it returns [0, 0] with validPhaselimit false, so the result always has two
		/// entries.
		/// </summary>
		private List<Int16> readPhaseBalanceLimits(int theArcNumber, int weldModeNumber, out bool validPhaselimit)
		{
			List<Int16> limits = new List<short>();

			bool scaled = false;

			Int16 lowLimit;
			Int16 highLimit;
			Int16 oneHalf = 25;
			Int16 scale;

			byte numflow;

			Int16 upperLimit = 75;
			Int16 lowerLimit;

			try
			{
				if (weldModeNumber == 0)	// Crude patch to get defaults to populate... ugly.
				{
					scaled = true;
				}
				else
				{
					myMachine.cnx.GetSystemInterfaceInfo(
						myMachine.objWC, (UInt16)weldModeNumber, out highLimit, out lowLimit, out lowerLimit, out upperLimit, out scale, out oneHalf, out numflow);
				}
				limits.Add(upperLimit);		//upperLimit = limits[0] always	
				limits.Add(oneHalf);		//lowerLimit = limits[1] always
				scaled = true;
			}
			catch (ArcLinkError)
			{
				scaled = false;
			}

			validPhaselimit = scaled;				// Only set if Read is successful.

			if (!scaled)
			{
				limits.Add(0);
				limits.Add(0);
			}

			return limits;

		}

		/// <summary>
		/// Refreshes functionData for the mode, then returns it through
		/// translateRedMachineLimits_functionData_to_CompositeLimits as a copy or as the snapshot.
		/// </summary>
		private List<Int16> getRedMachineLimits(UInt16 weldModeNum, int theArcNumber, ref CValidLimits areLimitsValid)
		{
			List<Int16> limits = new List<short>(6);
			getRedMachineLimits(weldModeNum, myMachine.arcNumber);
			translateRedMachineLimits_functionData_to_CompositeLimits(ref limits, ref areLimitsValid);
			return limits;
		}

		/// <summary>
		/// A busy machine (welding, faulted or touch sensing) is not asked for limits: after a 300
		/// ms pause weldingRedLimits rebuilds them from the snapshot. An idle machine first has the
		/// mode number written to attribute 513 of its weld controller, and after the same pause
		/// readRedLimits reads the limits fresh.
		/// </summary>
		private void getRedMachineLimits(UInt16 weldModeNumber, int theArcNumber)
		{
			int objWC = myMachine.cnx.SearchForObject(ArcLink.ObjectClass.WeldController);
			if ((myMachine.arcStatus > ArcLink.Status.NotWelding) || (myMachine.faulted) || (myMachine.touchSenseCommand))
			{
				Thread.Sleep(300);
				weldingRedLimits(weldModeNumber);
			}
			else
			{
				myMachine.cnx.WriteShortAttribute(objWC, 513, weldModeNumber);	// Red WeldComntroller will not Respond in time and lock up on the first command if not presplined.
				Thread.Sleep(300);
				readRedLimits(weldModeNumber);
			}
		}

		/// <summary>
		/// Read Machine Limits for DC Offset, Frequency, and Balance.
		/// </summary>
		/// <param name="weldModeNumber"></param>
		private void readRedLimits(UInt16 weldModeNumber)
		{
			// Rebuilds functionData as six entries: scaled DC offset high and low, attribute 539's
			// high and low limits, and attribute 538's high and low limits; it then copies the
			// last pair into the frequency limits and hands everything to processRedLimits.
			// Entries 0 and 1 are 0, and the DC offset flag false, when the GTAW_OFFSET control
			// variable is not relevant.
			short DCOffsetHighLimit = 0;
			short DCOffsetLowLimit = 0;
			short DCOffsetHighLimit_scaled = 0;
			short DCOffsetLowLimit_scaled = 0;
			UInt16 redl_objWC;
			CValidLimits areLimitsValid = new CValidLimits();
			ArcLink.WeldSeqState state = ArcLink.WeldSeqState.WeldWeld;
			// Balance and DC offset validity start true; only the DC offset flag can be cleared
			// below.
			areLimitsValid.BalanceLimitValid = true;
			areLimitsValid.DCOffsetValid = true;

			CRedMachineLimits redLimits = new CRedMachineLimits();

			int redObjWC = myMachine.cnx.SearchForObject(ArcLink.ObjectClass.WeldController);
			// The work point passed to GetTrimScaled is read from the weld controller rather than
			// fixed.
			redl_objWC = myMachine.cnx.ReadShortAttribute(redObjWC, workPointAlId);
			// clear the array... this was stale and used the last stored limit values
			functionData.Clear();
			// The unscaled limits of the Wave_Control_2 attribute are read first and scaled below
			// against this mode and work point.
			DCOffsetHighLimit = System.Convert.ToInt16(myMachine.cnx.ReadAttributeHighLimit(redObjWC, Wave_Control_2));
			DCOffsetLowLimit = System.Convert.ToInt16(myMachine.cnx.ReadAttributeLowLimit(redObjWC, Wave_Control_2));

			ControlVariable cvDCoffset = new ControlVariable(myMachine, myMachine.oldSystem, myMachine.objAO, ArcLink.Attributes.ArcObject.GTAW_OFFSET, state, true);
			cvDCoffset.UpdateInfo();
			if (cvDCoffset.relevant)
			{
				DCOffsetHighLimit_scaled = myMachine.cnx.GetTrimScaled(redObjWC, weldModeNumber, redl_objWC, Wave_Control_2, DCOffsetHighLimit); // scaled value
				DCOffsetLowLimit_scaled = myMachine.cnx.GetTrimScaled(redObjWC, weldModeNumber, redl_objWC, Wave_Control_2, DCOffsetLowLimit);		// scaled value
			}
			else
			{
				DCOffsetHighLimit_scaled = 0;
				DCOffsetLowLimit_scaled = 0;
				areLimitsValid.DCOffsetValid = false;
			}
			functionData.Add(DCOffsetHighLimit_scaled);        // limits[0] 
			functionData.Add(DCOffsetLowLimit_scaled);     // limits[1]

			//read and store the functionData for the Phase Balance (unscaled value)

			functionData.Add(System.Convert.ToInt16(myMachine.cnx.ReadAttributeHighLimit(redObjWC, 539)));      // Used later by decodeModeDescription to populate controls
			functionData.Add(System.Convert.ToInt16(myMachine.cnx.ReadAttributeLowLimit(redObjWC, 539)));

			// Frequency limits


			functionData.Add(System.Convert.ToInt16(myMachine.cnx.ReadAttributeHighLimit(redObjWC, 538)));      // Read High frequency
			functionData.Add(System.Convert.ToInt16(myMachine.cnx.ReadAttributeLowLimit(redObjWC, 538)));       // Read Low frequency


			// validFreqLimit is set true whatever values the device reported.
			FrequencyHighLimit = functionData[4];
			FrequencylowLimit = functionData[5];
			validFreqLimit = true;

			functionDataOK = true;
			processRedLimits(weldModeNumber, redLimits, ref areLimitsValid);
		}

		/// <summary>
		/// Passes this form (through the static reference), the description and functionData to
		/// CRedMachineLimits, lets it decode the description, and copies its CurrentMode. With
		/// editing allowed, its on/off decisions and limits drive the balance, DC offset and
		/// frequency controls; in passive or operations-only mode all three are forced off, though
		/// the limits are still passed.
		/// </summary>
		private void processRedLimits(UInt16 weldModeNumber, CRedMachineLimits redLimits, ref CValidLimits UsedForRedLimits)
		{
			redLimits.setBalanceForm(myRefBalanceForm);
			redLimits.setProcessDescription(processDescription);
			redLimits.setCompositValues(functionData);
			redLimits.decodeModeDescription();
			CurrentMode = redLimits.getCurrentMode();
			
			if (!myParent.prefs.passiveMode && !myParent.prefs.operationsOnly)
			{
				balanceCtrl enableBalance = new balanceCtrl(myRefBalanceForm.enableBalanceCtrl);
				enableBalance(redLimits.getBalanceCtrlonOff(), redLimits.getBalanceHighLimit(), redLimits.getBalanceLowLimit(), ref UsedForRedLimits);

				dcOffsetCtrl enableDcOffset = new dcOffsetCtrl(myRefBalanceForm.enableDcOffsetCtrl);
				enableDcOffset(redLimits.getDCOffsetCtrlonOff(), redLimits.getDCOffsetHighlimit(), redLimits.getDCOffsetLowLimit(), ref UsedForRedLimits);

				enableFrequencyCtrl(redLimits.getFreqnecyControlonOff());
			}
			else
			{
				balanceCtrl enableBalance = new balanceCtrl(myRefBalanceForm.enableBalanceCtrl);
				enableBalance(false, redLimits.getBalanceHighLimit(), redLimits.getBalanceLowLimit(), ref UsedForRedLimits);

				dcOffsetCtrl enableDcOffset = new dcOffsetCtrl(myRefBalanceForm.enableDcOffsetCtrl);
				enableDcOffset(false, redLimits.getDCOffsetHighlimit(), redLimits.getDCOffsetLowLimit(), ref UsedForRedLimits);

				enableFrequencyCtrl(false);
			}
		}

		/// <summary>
		/// Rebuilds functionData from the snapshot while the machine is busy, appending only the
		/// pairs whose flags are set. With no valid pair it makes up DC offset limits 25 and -25
		/// and balance limits 75 and 25, decodes the description to get CurrentMode, and adds
		/// frequency limits 100 and 10 for modes 1 and 2. Example: a snapshot [25, -25, 75, 25,
		/// 100, 10] with all flags set gives frequency limits 100 and 10.
		/// </summary>
		private void weldingRedLimits(UInt16 weldModeNumber)
		{
			bool initializeFunctionData = false;
			List<Int16> limits = new List<short>();
			CValidLimits UsedForRedLimits = new CValidLimits();
			CValidLimits limitsretrieved = new CValidLimits();

			CRedMachineLimits redLimits = new CRedMachineLimits();
			//clear out the old values in function data. 
			validFreqLimit = false;
			functionData.Clear();
			restoreListData(ref limits, ref limitsretrieved);
			if (limitsretrieved.DCOffsetValid)
			{
				functionData.Add(limits[0]);
				functionData.Add(limits[1]);
				UsedForRedLimits.DCOffsetValid = true;
			}
			if (limitsretrieved.BalanceLimitValid)
			{
				functionData.Add(limits[2]);
				functionData.Add(limits[3]);
				UsedForRedLimits.BalanceLimitValid = true;
			}
			if (limitsretrieved.freqLimitvalid)
			{
				functionData.Add(limits[4]);
				functionData.Add(limits[5]);
				UsedForRedLimits.freqLimitvalid = true;
			}
			if (functionData.Count == 0)
			{
				initializeFunctionData = true;
				//need to create value, so it initiate to some values since it is just a front-end
				functionData.Add(25);		// High Limit
				functionData.Add(-25);		// Low Limit
				UsedForRedLimits.DCOffsetValid = true;
				functionData.Add(75);		// High Limit
				functionData.Add(25);		// Low Limit
				UsedForRedLimits.BalanceLimitValid = true;
				UsedForRedLimits.freqLimitvalid = false;
				// Here all validity flags passed are false, so no limit is read from the list; the
				// call only sets CurrentMode and the control enable states.
				decodeModeDescription(processDescription, ref limits, ref limitsretrieved);
				switch (CurrentMode)
				{
					case 0:
						UsedForRedLimits.freqLimitvalid = false;
						break;
					case 1:
						functionData.Add(100);       //high limit
						functionData.Add(10);        //low limit
						UsedForRedLimits.freqLimitvalid = true;
						break;
					case 2:
						functionData.Add(100);       //high limit
						functionData.Add(10);        //low limit
						UsedForRedLimits.freqLimitvalid = true;
						break;
					default:
						UsedForRedLimits.freqLimitvalid = false;
						break;
				}
			}
			// The frequency pair is read from entries 4 and 5 when the DC offset pair is valid,
			// from 2 and 3 when only balance is valid, and from 0 and 1 otherwise. Example with
			// made-up defaults in mode 1: functionData is [25, -25, 75, 25, 100, 10] and DC offset
			// is valid, so the limits become 100 and 10.
			if (UsedForRedLimits.freqLimitvalid)
			{
                if (UsedForRedLimits.DCOffsetValid)
                {
                    FrequencyHighLimit = functionData[4];
                    FrequencylowLimit = functionData[5];
                }
                else if (UsedForRedLimits.BalanceLimitValid)
                {
                    FrequencyHighLimit = functionData[2];
                    FrequencylowLimit = functionData[3];
                }
                else
                {
                    FrequencyHighLimit = functionData[0];
                    FrequencylowLimit = functionData[1];
                }
				validFreqLimit = true;
			}

			if (functionData.Count != 0)
			{
				functionDataOK = true;
			}

			processRedLimits(weldModeNumber, redLimits, ref UsedForRedLimits);

			// True only when the snapshot supplied at least one pair, so made-up defaults never
			// count as a restorable snapshot.
			restoreDataInitialized = !initializeFunctionData;
		}

		/// <summary>
		/// Mode 0 returns the defaults [100, 20] without a device call; otherwise the first and
		/// third outputs of GetSystemInterfaceInfo become the high and low frequency limits. On an
		/// ArcLinkError the result is [0, 0] and the out flag is false. The out parameter has the
		/// same name as the field and hides it inside this method.
		/// </summary>
		private List<Int16> readFreqandLimits(int weldModeNumber, out bool validFreqLimit)
		{
			List<Int16> limits = new List<short>();

			bool scaled = false;

			Int16 lowLimit = 20;
			Int16 highLimit;
			Int16 top = 100;
			Int16 upperLimit;
			Int16 scale;
			Int16 oneHalf;

			byte numflow;

			try
			{
				if (weldModeNumber != 0)
				{
					myMachine.cnx.GetSystemInterfaceInfo(myMachine.objWC, (UInt16)weldModeNumber, out top, out highLimit, out lowLimit, out upperLimit, out scale, out oneHalf, out numflow);
				}
				limits.Add(top);		//highLimit = limits[0]	
				limits.Add(lowLimit);		//lowLimit = limits[1]
				scaled = true;
			}
			catch (ArcLinkError)
			{
				scaled = false;
			}

			validFreqLimit = scaled;				// Only set if Read is successful.

			if (!scaled)
			{
				limits.Add(0);
				limits.Add(0);
			}

			return limits;

		}
		
		/// <summary>
		/// Builds "Arc N Balance" with N two above the index, so 0 gives "Arc 2 Balance" and 5
		/// gives "Arc 7 Balance"; any other index leaves the number out.
		/// </summary>
		private string decodePhaseBalance(int theArcNumber)
		{
			string returnValue = "Arc ";

			switch (theArcNumber)
			{
				case ARC1:
					returnValue += "2";
					break;
				case ARC2:
					returnValue += "3";
					break;
				case ARC3:
					returnValue += "4";
					break;
				case ARC4:
					returnValue += "5";
					break;
				case ARC5:
					returnValue += "6";
					break;
				case ARC6:
					returnValue += "7";
					break;
			}
			returnValue += " Balance";
			return returnValue;
		}

		/// <summary>
		/// Reads the units and the high and low limits of the Arc_N_Balance attribute chosen by
		/// index (N two above it) through the weld controller object; indexes outside 0 to 5 fall
		/// back to Arc_2_Balance. Returns [high, low].
		/// </summary>
		private List<Int16> readPhaseGenBalanceLimits(int theArcNumber, out ushort myUnits)
		{
			List<Int16> limits = new List<short>();
			int objAO = myMachine.cnx.SearchForObject(ArcLink.ObjectClass.WeldController);
			Int16 lowLimits = 0;
			Int16 highLimits = 0;
			object whichphase = ArcLink.Attributes.PhaseGenerator.Arc_2_Balance;

			ushort phaseunits;
			switch (theArcNumber)
			{
				case 0:
					whichphase = ArcLink.Attributes.PhaseGenerator.Arc_2_Balance;
					break;
				case 1:
					whichphase = ArcLink.Attributes.PhaseGenerator.Arc_3_Balance;
					break;

				case 2:
					whichphase = ArcLink.Attributes.PhaseGenerator.Arc_4_Balance;
					break;

				case 3:
					whichphase = ArcLink.Attributes.PhaseGenerator.Arc_5_Balance;
					break;

				case 4:
					whichphase = ArcLink.Attributes.PhaseGenerator.Arc_6_Balance;
					break;

				case 5:
					whichphase = ArcLink.Attributes.PhaseGenerator.Arc_7_Balance;
					break;
			}
			phaseunits = (ushort)myMachine.cnx.ReadAttributeUnits(objAO, whichphase,false);
			myUnits = phaseunits;

			highLimits = Convert.ToInt16(myMachine.cnx.ReadAttributeHighLimit(objAO, whichphase));
			limits.Add(highLimits);
			lowLimits = Convert.ToInt16(myMachine.cnx.ReadAttributeLowLimit(objAO, whichphase));
			limits.Add(lowLimits);
			return limits;
		}

		/// <summary>
		/// pass in the intergraded Array compositeValues, decode and determine what controls to enable
		/// compositeValues[0] = DCOffsetHigh
		/// compositevalues[1] = DCOffsetLow
		/// compositevalues[2] = PhaseBalanceHigh
		/// compositevalues[3] = PhaseBalanceLow
		/// </summary>
		/// <param name="processDesc"></param>
		/// <param name="compositValues"></param>
		/// <param name="areLimitsValid"></param>
		/// <param name="sdMachine"></param>
		/// <returns></returns>
		private bool decodeModeDescription(string processDesc, ref List<Int16> compositValues, ref CValidLimits areLimitsValid, bool sdMachine = false)
		{
			// Looks for "Sine", "DC" and "Sq" (case-sensitive) and applies decodeValidControls for
			// each one found at a position above 0, in that order, so the last match wins
			// CurrentMode and the control states. Example: "AC Sine DC" applies SINE and then DC,
			// leaving CurrentMode at DC. A keyword at position 0 is ignored.
			int[] controlIdx = new int[3];
			int i = 0;
			bool foundSineDCorSquare = false;
			controlIdx[0] = processDesc.IndexOf("Sine");  //Sine = 0,
			controlIdx[1] = processDesc.IndexOf("DC");	   //DC = 1,
			controlIdx[2] = processDesc.IndexOf("Sq");	   //Sq = 2

			foreach (int foundidx in controlIdx)
			{
				if (foundidx > 0)
				{
					decodeValidControls(i, ref compositValues, ref areLimitsValid, sdMachine);
					foundSineDCorSquare = true;
				}
				i++;
			}
			return foundSineDCorSquare;
		}

		/// <summary>
		/// Maps a mode to control states: SINE enables the DC offset and disables balance, DC
		/// disables both, SQUARE enables both, and limits are taken only for pairs flagged valid.
		/// In SINE and SQUARE, old systems read balance limits from entries 2 and 3; newer systems,
		/// and every machine in DC, read them from 2 and 3 only for a 4-entry list, or from 0 and 1
		/// for a 2-entry list without a valid DC offset. Example: a newer system in SQUARE with
		/// [75, 25] gets balance limits 75 and 25.
		/// </summary>
		private void decodeValidControls(int idxPosition, ref List<Int16> compositValues, ref CValidLimits areLimitsValid, bool sdMachine = false)
		{
			bool DCOffsetOnOff = false;
			bool BalanceOnOff = false;
			Int16 myBalanceHighLimit = 0;
			Int16 myBalanceLowLimit = 0;

			Int16 myDCOffsetHighLimit = 0;
			Int16 myDCOffsetLowLimit = 0;

			switch (idxPosition)
			{
				case 0:					// 2	// DC Balance Not Tested with Sine...
					DCOffsetOnOff = true;
					if (areLimitsValid.DCOffsetValid)
					{
						myDCOffsetHighLimit = compositValues[0];
						myDCOffsetLowLimit = compositValues[1];
					}
					BalanceOnOff = false;
					if (areLimitsValid.BalanceLimitValid)
					{
						//SDMachines have an interesting set of limits.
						if (sdMachine)
						{
							if (compositValues.Count == 4)
							{
								myBalanceHighLimit = compositValues[2];
								myBalanceLowLimit = compositValues[3];
							}
							else if ((compositValues.Count == 2) && (!areLimitsValid.DCOffsetValid))
							{
								myBalanceHighLimit = compositValues[0];
								myBalanceLowLimit = compositValues[1];
							}
						}
						else
						{
							myBalanceHighLimit = compositValues[2];
							myBalanceLowLimit = compositValues[3];
						}
					}
					CurrentMode = SINE;
					break;
				case 1:					// 1
					DCOffsetOnOff = false;
					if (areLimitsValid.DCOffsetValid)
					{
						myDCOffsetHighLimit = compositValues[0];
						myDCOffsetLowLimit = compositValues[1];
					}

					BalanceOnOff = false;
					if (areLimitsValid.BalanceLimitValid)
					{
						if (compositValues.Count == 4)
						{
							myBalanceHighLimit = compositValues[2];
							myBalanceLowLimit = compositValues[3];
						}
						else if ((compositValues.Count == 2) && (!areLimitsValid.DCOffsetValid))
						{
							myBalanceHighLimit = compositValues[0];
							myBalanceLowLimit = compositValues[1];
						}
					}
					CurrentMode = DC;
					break;
				case 2:					// 3
					// Square Balance Not Tested with Square.
					DCOffsetOnOff = true;
					if (areLimitsValid.DCOffsetValid)
					{
						myDCOffsetHighLimit = compositValues[0];
						myDCOffsetLowLimit = compositValues[1];
					}
					if (areLimitsValid.BalanceLimitValid)
					{
						if (sdMachine)
						{
							if (compositValues.Count == 4)
							{
								myBalanceHighLimit = compositValues[2];
								myBalanceLowLimit = compositValues[3];
							}
							else if ((compositValues.Count == 2) && (!areLimitsValid.DCOffsetValid))
							{
								myBalanceHighLimit = compositValues[0];
								myBalanceLowLimit = compositValues[1];
							}
						}
						else
						{
							myBalanceHighLimit = compositValues[2];
							myBalanceLowLimit = compositValues[3];
						}
					}
					BalanceOnOff = true;
					CurrentMode = SQUARE;
					break;
			}
			if (!myParent.prefs.passiveMode && !myParent.prefs.operationsOnly)
			{
				enableBalanceCtrl(BalanceOnOff, myBalanceHighLimit, myBalanceLowLimit, ref areLimitsValid);
				enableDcOffsetCtrl(DCOffsetOnOff, myDCOffsetHighLimit, myDCOffsetLowLimit, ref areLimitsValid);
			}
			else
			{
				enableBalanceCtrl(false, myBalanceHighLimit, myBalanceLowLimit, ref areLimitsValid);
				enableDcOffsetCtrl(false, myDCOffsetHighLimit, myDCOffsetLowLimit, ref areLimitsValid);
			}
		}

		#region Variables: High/Low Limits & TextBox High/Low for Balance , and Label High/Low for Limits.

		/// <summary>
		/// Visibility, range and text setters for the balance limit widgets, each marshaled to the
		/// UI thread like the setters above.
		/// </summary>
		private void setLabelLimitHigh(bool on_off)
		{
			if (labelLimHigh.InvokeRequired)
			{
				setBoolCallBack d = new setBoolCallBack(setLabelLimitHigh);
				this.Invoke(d, new object[] { on_off });
			}
			else
			{
				labelLimHigh.Visible = on_off;
			}
		}

		private void setLabelLimitLow(bool on_off)
		{
			if (labelLimLow.InvokeRequired)
			{
				setBoolCallBack d = new setBoolCallBack(setLabelLimitLow);
				this.Invoke(d, new object[] { on_off });
			}
			else
			{
				labelLimLow.Visible = on_off;
			}
		}

		private void setTextBoxBalHighLim(bool on_off)
		{
			if (textBoxBalHighLim.InvokeRequired)
			{
				setBoolCallBack d = new setBoolCallBack(setTextBoxBalHighLim);
				this.Invoke(d, new object[] { on_off });
			}
			else
			{
				textBoxBalHighLim.Visible = on_off;
			}
		}

		private void setTextBoxBalLowLim(bool on_off)
		{
			if (textBoxBalLowLim.InvokeRequired)
			{
				setBoolCallBack d = new setBoolCallBack(setTextBoxBalLowLim);
				this.Invoke(d, new object[] { on_off });
			}
			else
			{
				textBoxBalLowLim.Visible = on_off;
			}
		}

		
		
		private void setTrackBarBalanceStatus(bool on_off)
		{
			if (tbBalance.InvokeRequired)
			{
				setBoolCallBack d = new setBoolCallBack(setTrackBarBalanceStatus);
				this.Invoke(d, new object[] { on_off });
			}
			else
			{
				tbBalance.Enabled = on_off;
			}
		}
		
		private void setTbBalanceMaximum(Int16 value)
		{
			if (tbBalance.InvokeRequired)
			{
				setIntCallBack d = new setIntCallBack(setTbBalanceMaximum);
				this.Invoke(d, new object[] { value });
			}
			else
			{
				tbBalance.Maximum = value;
			}
		}

		private void setTbBalanceMinimum(Int16 value)
		{
			if (tbBalance.InvokeRequired)
			{
				setIntCallBack d = new setIntCallBack(setTbBalanceMinimum);
				this.Invoke(d, new object[] { value });
			}
			else
			{
				tbBalance.Minimum = value;
			}
		}

		private void setTextBoxBalHighLimit(string text)
		{
			if (textBoxBalHighLim.InvokeRequired)
			{
				setStringCallBack d = new setStringCallBack(setTextBoxBalHighLimit);
				this.Invoke(d, new object[] { text });
			}
			else
			{
				textBoxBalHighLim.Text = text;
			}
		}

		private void setTextBoxBalLowLimit(string text)
		{
			if (textBoxBalLowLim.InvokeRequired)
			{
				setStringCallBack d = new setStringCallBack(setTextBoxBalLowLimit);
				this.Invoke(d, new object[] { text });
			}
			else
			{
				textBoxBalLowLim.Text = text;
			}
		}

		/// <summary>
		/// Uses the high limit box when it holds a number below the trackbar maximum, else the
		/// maximum itself. Example: maximum 100 with box "75" gives 75; box "120" or "N/A" gives
		/// 100. Any other non-numeric text throws FormatException.
		/// </summary>
		private int getBalenceHighLimit()
		{
			int compareValue = tbBalance.Maximum;

			if ((textBoxBalHighLim.Text.Length > 0)
				&& (textBoxBalHighLim.Text != "N/A"))
			{
				if (Convert.ToDecimal(textBoxBalHighLim.Text) < Convert.ToDecimal(tbBalance.Maximum))
				{
					compareValue = Convert.ToInt32(textBoxBalHighLim.Text);
				}
			}
			return compareValue;
		}

		/// <summary>
		/// Mirror for the low limit: minimum 0 with box "25" gives 25, while "N/A" or a value at or
		/// below the minimum gives the minimum.
		/// </summary>
		private int getBalenceLowLimit()
		{
			int compareValue = tbBalance.Minimum;

			if ((textBoxBalLowLim.Text.Length > 0)
				&& (textBoxBalLowLim.Text != "N/A"))
			{
				if (Convert.ToDecimal(textBoxBalLowLim.Text) > Convert.ToDecimal(tbBalance.Minimum))
				{
					compareValue = Convert.ToInt32(textBoxBalLowLim.Text);
				}
			}
			return compareValue;
		}
		#endregion

		/// <summary>
		/// A trailing arc in DC mode shows "N/A". The final check disables the box only when
		/// passiveMode is on and operationsOnly is off.
		/// </summary>
		private void enableFrequencyCtrl(bool enableDisable)
		{
			if ((myMachine.arcNumber > 0) && (CurrentMode == DC))
			{
				txtFrequency.Text = "N/A";
			}
			txtFrequency.Enabled = enableDisable;

			if(myParent.prefs.passiveMode && !myParent.prefs.operationsOnly)
			{
				txtFrequency.Enabled = false;
			}
		}

		/// <summary>
		/// Shows the balance limit labels and boxes when enabled and hides them otherwise, and
		/// enables the trackbar directly on the calling thread. When enabled with valid limits,
		/// Maximum is set before Minimum and the boxes show both; in every other case the boxes
		/// read "N/A" and the trackbar keeps its previous range. Example: limits 75 and 25 give a
		/// 25 to 75 trackbar.
		/// </summary>
		private void enableBalanceCtrl(bool enabledDisabled, Int16 highLimit, Int16 lowLimit, ref CValidLimits arelimitsvalid)
		{
			if (!enabledDisabled)
			{
				setLabelLimitHigh(false);
				setLabelLimitLow(false);
				setTextBoxBalHighLim(false);
				setTextBoxBalLowLim(false);
			}
			else
			{
				setLabelLimitHigh(true);
				setLabelLimitLow(true);
				setTextBoxBalHighLim(true);
				setTextBoxBalLowLim(true);
			}
			tbBalance.Enabled = enabledDisabled;

			if (arelimitsvalid.BalanceLimitValid && enabledDisabled)
			{
				setTbBalanceMaximum(highLimit);
				setTextBoxBalHighLimit(highLimit.ToString());

				setTbBalanceMinimum(lowLimit);
				setTextBoxBalLowLimit(lowLimit.ToString());
			}
			else
			{
				setTextBoxBalHighLimit("N/A");
				setTextBoxBalLowLimit("N/A");
			}
		}
		#region Variables: High/Low Limits & TextBox High/Low for DCOffset, and Label High/Low for Limits.
		/// <summary>
		/// DC offset counterparts of the balance setters above, with the same UI-thread marshaling.
		/// </summary>
		private void setLabelDCOffLow(bool on_off)
		{
			if (labelDCOffLow.InvokeRequired)
			{
				setBoolCallBack d = new setBoolCallBack(setLabelDCOffLow);
				this.Invoke(d, new object[] { on_off });
			}
			else
			{
				labelDCOffLow.Visible = on_off;
			}
		}

		private void setlabelDCOffsetHighLim(bool on_off)
		{
			if (labelDCOffsetHighLim.InvokeRequired)
			{
				setBoolCallBack d = new setBoolCallBack(setlabelDCOffsetHighLim);
				this.Invoke(d, new object[] { on_off });
			}
			else
			{
				labelDCOffsetHighLim.Visible = on_off;
			}
		}

		private void setTextBoxDCOffsetHighLimit(bool on_off)
		{
			if (textBoxDCOffsetHighLimit.InvokeRequired)
			{
				setBoolCallBack d = new setBoolCallBack(setTextBoxDCOffsetHighLimit);
				this.Invoke(d, new object[] { on_off });
			}
			else
			{
				textBoxDCOffsetHighLimit.Visible = on_off;
			}
		}

		private void setTextBoxDCOffsetLowLim(bool on_off)
		{
			if (textBoxDCOffsetLowLim.InvokeRequired)
			{
				setBoolCallBack d = new setBoolCallBack(setTextBoxDCOffsetLowLim);
				this.Invoke(d, new object[] { on_off });
			}
			else
			{
				textBoxDCOffsetLowLim.Visible = on_off;
			}
		}
		
		private void setTbDCOffsetMaximum(Int16 value)
		{
			if (tbDCOffset.InvokeRequired)
			{
				setIntCallBack d = new setIntCallBack(setTbDCOffsetMaximum);
				this.Invoke(d, new object[] { value });
			}
			else
			{
				tbDCOffset.Maximum = value;
			}
		}

		private void setTbDCOffsetMinimum(Int16 value)
		{
			if (tbDCOffset.InvokeRequired)
			{
				setIntCallBack d = new setIntCallBack(setTbDCOffsetMinimum);
				this.Invoke(d, new object[] { value });
			}
			else
			{
				tbDCOffset.Minimum = value;
			}
		}

		private void setTextBoxDCOffsetHighLimit(string text)
		{
			if (textBoxDCOffsetHighLimit.InvokeRequired)
			{
				setStringCallBack d = new setStringCallBack(setTextBoxDCOffsetHighLimit);
				this.Invoke(d, new object[] { text });
			}
			else
			{
				textBoxDCOffsetHighLimit.Text = text;
			}
		}

		private void setTextBoxDCOffsetLowLim(string text)
		{
			if (textBoxDCOffsetLowLim.InvokeRequired)
			{
				setStringCallBack d = new setStringCallBack(setTextBoxDCOffsetLowLim);
				this.Invoke(d, new object[] { text });
			}
			else
			{
				textBoxDCOffsetLowLim.Text = text;
			}
		}

		/// <summary>
		/// Unlike the balance limits, the box value is compared with WaveControl2.max instead of
		/// the trackbar maximum, and an empty or "N/A" box returns WaveControl2.max cast to int.
		/// Example: max 30 with box "25" gives 25, while box "40" falls back to the trackbar
		/// maximum.
		/// </summary>
		private int getDCOffsetHighLimit()
		{
			int compareValue = tbDCOffset.Maximum;

			if ((textBoxDCOffsetHighLimit.Text.Length > 0)
				&& (textBoxDCOffsetHighLimit.Text != "N/A"))
			{
				if (Convert.ToDecimal(textBoxDCOffsetHighLimit.Text) < Convert.ToDecimal(myMachine.WaveControl2.max))
				{
					compareValue = Convert.ToInt32(textBoxDCOffsetHighLimit.Text);
				}
			}
			else
			{
				compareValue = (int)myMachine.WaveControl2.max;
			}
			return compareValue;
		}

		/// <summary>
		/// Mirror for the low limit against WaveControl2.min; an empty or "N/A" box returns that
		/// minimum.
		/// </summary>
		private int getDCOffsetLowLimit()
		{
			int compareValue = tbDCOffset.Minimum;

			if ((textBoxDCOffsetLowLim.Text.Length > 0)
				&& (textBoxDCOffsetLowLim.Text != "N/A"))
			{
				if (Convert.ToDecimal(textBoxDCOffsetLowLim.Text) > Convert.ToDecimal(myMachine.WaveControl2.min))
				{
					compareValue = Convert.ToInt32(textBoxDCOffsetLowLim.Text);
				}
			}
			else
			{
				compareValue = (int)myMachine.WaveControl2.min;
			}
			return compareValue;
		}

		/// <summary>
		/// Control.Update repaints any invalidated part of the trackbar at once; enableDcOffsetCtrl
		/// calls this after changing the range.
		/// </summary>
		private void setTbDCOffsetUpdate()
		{
			if (this.tbDCOffset.InvokeRequired)
			{
				setVoidCallBack d = new setVoidCallBack(setTbDCOffsetUpdate);
				this.Invoke(d, new object[] { });
			}
			else
			{
				tbDCOffset.Update();
			}
		}

		#endregion

		/// <summary>
		/// Enables the DC trackbar directly, shows or hides its limit labels and boxes, and when
		/// enabled with valid limits sets the range (maximum first) and the box texts; otherwise
		/// the boxes read "N/A" and the range is left alone. Each path ends by repainting the
		/// trackbar. Example: limits 25 and -25 give a -25 to 25 trackbar.
		/// </summary>
		private void enableDcOffsetCtrl(bool enableDisabled, Int16 highLimit, Int16 lowLimit, ref CValidLimits areLimitsValid)
		{
			tbDCOffset.Enabled = enableDisabled;

			if (!enableDisabled)
			{
				setLabelDCOffLow(false);
				setlabelDCOffsetHighLim(false);
				setTextBoxDCOffsetHighLimit(false);
				setTextBoxDCOffsetLowLim(false);
			}
			else
			{
				setLabelDCOffLow(true);
				setlabelDCOffsetHighLim(true);
				setTextBoxDCOffsetHighLimit(true);
				setTextBoxDCOffsetLowLim(true);
			}

			if (!enableDisabled)
			{
				setTextBoxDCOffsetHighLimit("N/A");
				setTextBoxDCOffsetHighLimit("N/A");
			}

			if (areLimitsValid.DCOffsetValid && enableDisabled)
			{
				setTbDCOffsetMaximum(highLimit);
				setTextBoxDCOffsetHighLimit(highLimit.ToString());

				setTbDCOffsetMinimum(lowLimit);
				setTextBoxDCOffsetLowLim(lowLimit.ToString());
				setTbDCOffsetUpdate();
			}
			else
			{
				setTextBoxDCOffsetHighLimit("N/A");
				setTextBoxDCOffsetLowLim("N/A");
				setTbDCOffsetUpdate();
			}
		}
		#endregion

		#region Graphing Related
		/// <summary>
		/// Repaints the chart on the UI thread.
		/// </summary>
		private void refreshChart()
		{
			if (this.theChart.InvokeRequired)
			{
				setVoidCallBack d = new setVoidCallBack(refreshChart);
				this.Invoke(d, new object[] { });
			}
			else
			{
				this.theChart.Refresh();
			}

		}

		/// <summary>
		/// Chart geometry in degrees and percent: the x axis plots two cycles (0 to 720) inside -5
		/// to 725, and the y axis starts at plus or minus 125. GRAPH_PHASE_NUDGE is the tiny step
		/// DrawGraph takes right after an arc's phase so two samples sit at nearly the same angle,
		/// and GRAPH_PHASE_START starts square waves one nudge below zero.
		/// </summary>
		private const Double GRAPH_PHASE_ZERO = 0.0;
		private const Double GRAPH_PHASE_NUDGE = 0.0000000000001;
		private const Double GRAPH_PHASE_FULL_CYCLE = 360.0;
		private const Double GRAPH_PHASE_HALF_CYCLE = 180.0;
		private const Double GRAPH_PHASE_MAX = 720.0;
		private const Double GRAPH_PHASE_START = 0.0 - GRAPH_PHASE_NUDGE;
		private const Double GRAPH_PHASE_END = 720.0;
		private const Double GRAPH_BOTTOM_MARGIN = 5.0;
		private const Double GRAPH_BOTTOM_MIN = -1.0 * GRAPH_BOTTOM_MARGIN;
		private const Double GRAPH_BOTTOM_MAX = 725.0;
		private const Int32 GRAPH_BOTTOM_TICK = 18;
		private const Double GRAPH_PERCENT_ZERO = 0.0;
		private const Double GRAPH_PERCENT_ONE = 1.0;
		private const Double GRAPH_PERCENT_NINETY_NINE = 99.0;
		private const Double GRAPH_PERCENT_ONE_HUNDRED = 100.0;
		private const Double GRAPH_LEFT_MARGIN = 25.0;
		private const Double GRAPH_LEFT_MIN = 0 - GRAPH_PERCENT_ONE_HUNDRED - GRAPH_LEFT_MARGIN; // -125.0;
		private const Double GRAPH_LEFT_MAX = GRAPH_PERCENT_ONE_HUNDRED + GRAPH_LEFT_MARGIN; // 125.0;
		private const Int32 GRAPH_LEFT_TICK = 10;

		/// <summary>
		/// Rebuilds one series per master from the cached arrays and rescales the left axis. Each
		/// arc is sampled every degree from its start to 720; an arc without a weld mode, or whose
		/// process name holds no known type, gets a single sample at angle 0. Each point is the
		/// wave value plus the arc's DC offset, and for non-DC arcs only points within one cycle
		/// after the arc's phase are kept.
		/// </summary>
		private void DrawGraph()
		{
			bool isDisabled = false;

			// Any call shows the form if it is hidden, including calls from the value handlers and
			// UpdateControls.
			if (!this.Visible)
			{
				this.Visible = true;
			}

			Double data = 0;
			Double min = 1000;
			Double max = -1000;

			theChart.Series.Clear();

			// One slot per master in master order, filled in the loop and added to the chart
			// afterwards.
			ChartDataSeries[] series = new ChartDataSeries[myParent.masters.Count];

			for (int i = 0; i < myParent.masters.Count; i++)
			{
				// Quick exclusion test to make sure that the balance timings are already updated.
				isDisabled = false;
				if (myParent.masters[i].currentWeldMode == null)
				{
					isDisabled = true;
				}
				// A null weld mode skips the process-name lookup, which would otherwise
				// dereference it.
				int graphType = isDisabled ? -1 : getGraphType(myParent.masters[i].currentWeldMode.processName);
				if (graphType < 0)
				{
					isDisabled = true;
				}

				// Balance is a percentage of the cycle converted to degrees, so 50 becomes 180.
				Double balanceLimit = (double)balances[i];
				balanceLimit = balanceLimit * GRAPH_PHASE_FULL_CYCLE / GRAPH_PERCENT_ONE_HUNDRED;

				Int32 phase = phases[i];
				Double dcOffset = dcoffsets[i];

				ChartDataSeries theSeries = new ChartDataSeries();
				// The arc shown by this form is drawn with a wider solid pen, the other arcs
				// dotted.
				theSeries.SeriesPen.Width = myMachine.arcNumber == i ? 5 : 3;
				theSeries.SeriesPen.DashStyle = myMachine.arcNumber == i ? DashStyle.Solid : DashStyle.Dot;
				theSeries.SeriesPen.Color = seriesColors[i % 6];
				series[i] = theSeries;

				Double startPoint; Double endPoint; Double nudgeValue;

				// Square waves start one nudge below 0; other types start at 0.
				if (graphType == SQUARE)
				{
					startPoint = GRAPH_PHASE_START;
					endPoint = GRAPH_PHASE_MAX;
					nudgeValue = GRAPH_PHASE_NUDGE;
				}
				else
				{
					startPoint = GRAPH_PHASE_ZERO;
					endPoint = GRAPH_PHASE_MAX;
					nudgeValue = GRAPH_PHASE_NUDGE;
				}

				// Disabled arcs get a single sample at angle 0 and graphType -1.
				if (isDisabled) // No weld mode assigned--or none determined from it.
				{				// Prevents odd curves on abnormal arcs.
					startPoint = 0.0;
					endPoint = 0.0;
					nudgeValue = GRAPH_PHASE_NUDGE;
					graphType = -1;
				}

				// Steps one degree at a time, except that when the angle equals startPoint + phase
				// the next step is the nudge, adding a second sample just after the phase.
				for (Double phaseAngle = startPoint; phaseAngle <= endPoint; phaseAngle = (phaseAngle == startPoint + phase ? phaseAngle + nudgeValue : phaseAngle + 1))
				{
					Boolean has180Pulse;
					// The mask tested differs between old and newer systems; either way a set bit
					// selects the pulsed wave below, and no weld mode means no pulse.
					if (myParent.masters[i].currentWeldMode == null)
					{
						has180Pulse = false;
					}
					else if (myParent.masters[i].oldSystem)
					{
						has180Pulse = (((int)myParent.masters[i].currentWeldMode.modeDescriptor & 0x00010000) == 0x00010000);
					}
					else
					{
						has180Pulse = (((int)(myParent.masters[i].currentWeldMode).modeDescriptor & 0x01000000) == 0x01000000);
					}

					if (has180Pulse)  // pulse enable
					{
						// Sine example: with phase 90, angle 180 gives 99 * sin(90°) = 99; adding
						// 360 before % 360 keeps the shifted angle non-negative.
						if (((int)(myParent.masters[i].currentWeldMode).modeDescriptor & 0x00080000) == 0x00080000) // use sine
						{
							// sine doesn't get used for DC, but it's still a possiblity.
							if (graphType != DC)
								data = GRAPH_PERCENT_NINETY_NINE * Math.Sin((((phaseAngle - phase) + GRAPH_PHASE_FULL_CYCLE) % GRAPH_PHASE_FULL_CYCLE) * Math.PI / GRAPH_PHASE_HALF_CYCLE);
							else
								data = GRAPH_PERCENT_ZERO;
						}
						else
						{
							// Example: balance 50 (180°) and phase 90: angle 100 gives 10, which
							// is at most 180, so +99; angle 300 gives 210, so -99.
							if (graphType == SQUARE) // square always has dc offset
							{
								// no sine determines square wave.
								data = ((phaseAngle - phase) + GRAPH_PHASE_FULL_CYCLE) % GRAPH_PHASE_FULL_CYCLE <= balanceLimit ? GRAPH_PERCENT_NINETY_NINE : -99.0;
							}
							else if (graphType == DC) // and where a DC mode is chosen.
							{
								data = GRAPH_PERCENT_ZERO;
							}
						}
					}
					else
					{
						if (graphType == SQUARE)
						{
							data = 0; // no pulse, no wave; only the dc offset is drawn.
						}
						else
						{
							data = GRAPH_PERCENT_ZERO;
						}
					}

					// Adding DC offset
					// y = x + dcoffset
					data = data + dcOffset;

					// Square waves are flattened to the DC offset outside one cycle starting at
					// the arc's phase.
					if (graphType == SQUARE)
					{
						// stop graph at phase + 360 deg
						if (phaseAngle >= phase + GRAPH_PHASE_FULL_CYCLE)
						{
							// Stop drawing, return zero.
							data = GRAPH_PERCENT_ZERO + dcOffset;
						}
						else if (phaseAngle <= phase - GRAPH_PHASE_NUDGE)
						{
							// Stop drawing, return zero.
							data = GRAPH_PERCENT_ZERO + dcOffset;
						}
					}

					// OK, we've got a data point, need to test where it falls in this non-sensical graph.
					if (graphType != DC)
					{
						// Non-DC arcs keep only points within one cycle starting at their phase,
						// padded by the nudge; DC arcs keep every sample.
						if ((phaseAngle >= (phase - nudgeValue)) && (phaseAngle <= (phase + GRAPH_PHASE_FULL_CYCLE + nudgeValue)))
						{
							theSeries.points.Add(new PointF((float)phaseAngle, (float)data));

							if (data > max)
								max = data;
							if (data < min)
								min = data;
						}
					}
					else
					{
						theSeries.points.Add(new PointF((float)phaseAngle, (float)data));
						if (data > max)
							max = data;
						if (data < min)
							min = data;
					}
				}
			}

			// add the Selected Arc's series to the graph last so it's drawn over top 
			// of unselected arcs, for the case where they coincide
			for (int i = 0; i < myParent.masters.Count; i++)
			{
				// The selected arc's series is added first and the other arcs' series after it.
				if (i == myMachine.arcNumber)
				{
					theChart.Series.Add(series[i]);
				}
			}

			for (int i = 0; i < myParent.masters.Count; i++)
			{
				if (i != myMachine.arcNumber)
				{
					theChart.Series.Add(series[i]);
				}
			}

			// The range always covers at least -99 to 99, then a 1 percent pad and the 25 margin
			// are added. Example: a square wave with offset 20 peaks at 119 and bottoms at -79, so
			// min is widened to -99 and the axis runs from -125 to 145.
			if (min > -99.0)
			{
				min = -99.0;
			}

			if (max < 99.0)
			{
				max = 99.0;
			}

			this.theChart.LeftMin = min - 1.0 - GRAPH_LEFT_MARGIN;
			this.theChart.LeftMax = max + 1.0 + GRAPH_LEFT_MARGIN;
			this.theChart.Refresh();
		}

		/// <summary>
		/// This needs to be revamped, Phase Delta, Framework Update, legacy interactions
		/// requires complete revamp due to these cross dependencies mismanaged.
		/// </summary>
		/// <param name="processName"></param>
		/// <returns></returns>
		private int getGraphType(string processName)
		{
			// Unlike decodeModeDescription, the first keyword found above position 0 decides,
			// checked in the order Sine, DC, Sq, so "AC Sine DC" gives SINE here. No match, or a
			// match only at position 0, returns -1.
			var retValue = -1;
			int[] controlIdx = new int[3];
			var i = 0;
			controlIdx[0] = processName.IndexOf("Sine");  //Sine = 0,
			controlIdx[1] = processName.IndexOf("DC");	   //DC = 1,
			controlIdx[2] = processName.IndexOf("Sq");		//Sq = 2

			foreach (int foundidx in controlIdx)
			{
				if (foundidx > 0)
				{
					switch (i)
					{
					case SINE:
						retValue = SINE;
						return retValue;

					case DC:
						retValue = DC;
						return retValue;

					case SQUARE:
						retValue = SQUARE;
						return retValue;

					default:
						retValue = -1;
						return retValue;
					}
				}
				i++;
			}
			return retValue;
		}
		#endregion

		/// <summary>
		/// UpdateWeldModeList runs before the label is read; the decoded mode is then processed and
		/// the controls refreshed, the same steps a double-click on the list takes.
		/// </summary>
		private void onFormLoad(object sender, EventArgs e)
		{
			string strTemp = "";
			string strTemp2 = "";
			UpdateWeldModeList();
			strTemp = this.lblCurrentMode.Text;
			strTemp2 = decodeCurrentMode(strTemp);
			lstModes_Process_WeldMode(strTemp2);
			this.UpdateControls();
		}

		/// <summary>
		/// Returns the text before the first "(", trimmed, and sets CurrentMode from keywords found
		/// after the first comma; later matches override earlier ones, and no match leaves
		/// CurrentMode unchanged. Example: "12 (Name, AC Sine)" returns "12" and sets SINE. Text
		/// without "(" makes Substring(0, -1) throw, and text without a comma is searched whole.
		/// </summary>
		private string decodeCurrentMode(string modeDescription)
		{
			int[] controlIdx = new int[3];
			int i = 0;
			int foundIdx;
			int j = 0;
			foundIdx = modeDescription.IndexOf(',');
			j = modeDescription.IndexOf('(');
			String Truncated = modeDescription.Substring(foundIdx + 1);
			String Base = modeDescription.Substring(0, j).Trim();
			controlIdx[0] = Truncated.IndexOf("Sine");  //Sine = 0,
			controlIdx[1] = Truncated.IndexOf("DC");	   //DC = 1,
			controlIdx[2] = Truncated.IndexOf("Sq");       //Sq = 2


			foreach (int foundidx in controlIdx)
			{
				if (foundidx > 0)
				{

					switch (i)
					{
						case SINE:
							CurrentMode = SINE;
							break;
						case DC:
							CurrentMode = DC;
							break;
						case SQUARE:
							CurrentMode = SQUARE;
							break;
					}
				}
				i += 1;
			}
			return Base;
		}
		#endregion
	}
}
