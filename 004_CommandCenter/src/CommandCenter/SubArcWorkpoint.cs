/*
 * Holds the workpoint value of a SubArcMachine for each of 16 weld sequence states, together with
 * its units, decimal places and limits. On old systems each state maps to its own arc object
 * attribute in myAttribute. On new systems all states share one sequencer attribute, and writes
 * use per-state fan-out masks. UpdateInfo should run before values are used, since the
 * decimalPlaces it sets scale every read and write. ControlVariable reads value through
 * parent.Workpoint to get the setpoint of its own state.
 */
using System;
using GARSAREX;
using GARSAREX.ArcLink;
using GARSAREX.ArcLink.Attributes;

namespace CommandCenter
{
	public class SubArcWorkpoint
	{
		public string name = "Workpoint";
		public Units units;
		public int decimalPlaces;
		public double[] value;
		public double min;
		public double max;
		
		public bool oldSystem;
		
		public WeldSeqStateMask[] myFanOuts;
		public ushort seqAttribute;
		
		private SubArcMachine parent;
		
		/// <summary>
		/// Indexed by (int)WeldSeqState in WriteValue and by position in UpdateValues.
		/// </summary>
		private object[] myAttribute = new object[] {ArcObject.WFStart,
			ArcObject.WFRamp1,
			ArcObject.WFPulse,
			ArcObject.WFBkgnd,
			ArcObject.WFEnd,
			ArcObject.WFRamp2,
			
			ArcObject.TrimStart,
			ArcObject.TrimRamp1,
			ArcObject.TrimPulse,
			ArcObject.TrimBkgnd,
			ArcObject.TrimEnd,
			ArcObject.TrimRamp2,
			
			ArcObject.TrimN2Start,
			ArcObject.TrimN2Ramp1,
			ArcObject.TrimN2Pulse,
			ArcObject.TrimN2Bkgnd
			};
		
		public SubArcWorkpoint(SubArcMachine parent, bool oldSystem)
		{
			InitializeInfo(parent, oldSystem);
		}
		
		public void InitializeInfo(SubArcMachine parent, bool oldSystem)
		{
			this.parent = parent;
			
			this.oldSystem = oldSystem;
			
			if (!oldSystem)
			{
				// New systems use no per-state attributes, so all 16 entries are set to WC_Value0.
				for (int i = 0; i < 16; i++)
				{
					myAttribute[i] = (ushort)WeldController.WC_Value0;
				}
			}
			
			// Sequencer object is needed for new systems
			seqAttribute = parent.cnx.GetCrossRefAttribute(parent.objWS, WeldController.WC_Value0, ObjectClass.WeldController, 0, (byte)parent.cnx.ReadByteAttribute(parent.objWC, General.Inst), 0);
			
			
			value = new double[16];

			myFanOuts = new WeldSeqStateMask[16];
			for (int i = 0; i < myFanOuts.Length; i++)
			{
				// The default mask for state i is bit i; for example, state 5 gives 32.
				myFanOuts[i] = (WeldSeqStateMask)(1 << i);
			}
			
			// Writes to states 3, 6 and 9 also reach a neighbour: 3 with 4 (8|16 = 24), 6 with 5
			// (96) and 9 with 8 (768); the neighbours keep their single-bit masks.
			myFanOuts[3] = myFanOuts[3] | myFanOuts[4];
			myFanOuts[6] = myFanOuts[5] | myFanOuts[6];
			myFanOuts[9] = myFanOuts[8] | myFanOuts[9];
		}
		
		public void UpdateInfo()
		{
			short maxVal = 0, minVal = 0;
			
			// Range and units come from the weld controller's WC_Value0 trim info for the current
			// weld mode, and name is replaced by the reported name.
			parent.cnx.GetTrimInfo(parent.objWC, parent.weldMode, WeldController.WC_Value0, ref maxVal, ref minVal, ref units, ref decimalPlaces, ref name);
			
			min = minVal / Functions.powersOfTen[decimalPlaces];
			max = maxVal / Functions.powersOfTen[decimalPlaces];
			
			// Old systems narrow the range to the tighter of the trim limits and the limits of the
			// arc object attribute at index 6.
			if (oldSystem) {
				double tmpLow = Convert.ToDouble(parent.cnx.ReadAttributeLowLimit(parent.objAO, myAttribute[6]));
				double tmpHigh = Convert.ToDouble(parent.cnx.ReadAttributeHighLimit(parent.objAO, myAttribute[6]));
				if (tmpLow > min) min = tmpLow;
				if (tmpHigh < max) max = tmpHigh;
			}
			
			if (name == "") name = "Workpoint";
		}
		
		public void UpdateValues()
		{
			short[] readValues = null;
			
			if (oldSystem)
			{
				readValues = new short[16]; // Collect all values of an arc transition
				// Only the first 14 states are read; entries 14 and 15 stay 0, so value[14] and
				// value[15] become 0.
				for (int i = 0; i < 14; i++) readValues[i] = (short)parent.cnx.ReadShortAttribute(parent.objAO, myAttribute[i]);
			} else
			{
				// Mask 0xFFFF requests all 16 states in one call.
				readValues = parent.cnx.ReadShortAttributeStateFanout(parent.objWS, seqAttribute, (WeldSeqStateMask)0xFFFF);
			}
			for (int i = 0; i < readValues.Length; i++) value[i] = readValues[i] / Functions.powersOfTen[decimalPlaces];
		}
		
		public void WriteValue(string valStr, WeldSeqState state)
		{
			// value is updated before the write, so it holds the new number even if the device
			// rejects it.
			value[(int)state] = Convert.ToDouble(parent.myParent.prefs.FromMaybeMetricToSystem(Convert.ToDouble(valStr), units));
			
			short writeValue = (short)Math.Round(value[(int)state] * Functions.powersOfTen[decimalPlaces]);
			
			try
			{
				if (oldSystem) {
					parent.cnx.WriteShortAttribute(parent.objAO, myAttribute[(int)state], (ushort)writeValue);
				} else {
					parent.cnx.WriteShortAttributeStateFanout(parent.objWS, seqAttribute, (ushort)writeValue, myFanOuts[(int)state]);
				}
			} catch (ArcLinkError e)
			{
				// For WFS the limits are converted to display units as wire feed before reporting;
				// other names pass min and max as stored. The error is rethrown only when
				// HandleAttributeError returns true.
				if (name == "WFS")
				{
					if (Program.HandleAttributeError(ref e, name, Convert.ToDecimal(value[(int)state]), Convert.ToDecimal(parent.myParent.prefs.FromSystemToMaybeMetric(Convert.ToDouble(min), Units.WireFeed)), Convert.ToDecimal(parent.myParent.prefs.FromSystemToMaybeMetric(Convert.ToDouble(max), Units.WireFeed)), true)) throw e;
				} else
				{
					if (Program.HandleAttributeError(ref e, name, Convert.ToDecimal(value[(int)state]), Convert.ToDecimal(min), Convert.ToDecimal(max), true)) throw e;
				}
			}
		}
	}
}
