/*
 * Wraps one device attribute of a SubArcMachine as an editable number with units, decimal places
 * and limits, and reads and writes it through the parent's connection. The constructor fixes the
 * object, the attribute and the weld sequence state. UpdateInfo then fetches the name, scaling and
 * limits, UpdateValue reads the current value, and WriteValue sends a new one. On old systems the
 * attribute is addressed directly on the parent's objAO. On new systems it goes through the
 * sequencer object objWS, using a cross-referenced attribute and a one-state fan-out mask.
 * EDS-type variables pass raw values through trim scaling that depends on the workpoint setpoint
 * of the same state.
 */
using System;
using GARSAREX;
using GARSAREX.ArcLink;
using GARSAREX.ArcLink.Attributes;

namespace CommandCenter
{
	public class ControlVariable
	{
		public string edsName = "";		// Name of EDS attribute if applicable
		public string attributeName = "";
		
		public Units units;
		public int decimalPlaces;
		public double value;
		public double min;
		public double max;
		/// <summary>
		/// Cleared by UpdateInfo when reading the limits fails; UpdateValue then returns at once
		/// and value keeps its last content.
		/// </summary>
		public bool relevant = true;
		
		public bool oldSystem;
		
		private int myObject;
		private ushort myAttribute;
		private WeldSeqState myState = WeldSeqState.WeldState;
		
		/// <summary>
		/// Bit mask with only the bit of myState set, built in InitializeInfo, so writes on new
		/// systems reach just this one sequence state.
		/// </summary>
		public WeldSeqStateMask myFanOut;
		/// <summary>
		/// Sequencer attribute resolved by cross reference; it is only set when oldSystem is false
		/// and is only used on that path.
		/// </summary>
		public ushort seqAttribute;
		
		private bool isEdsType;
		
		private SubArcMachine parent;

		public ControlVariable(SubArcMachine parent, bool oldSystem, int obj, object attribute, WeldSeqState state, bool edsType)
		{
			InitializeInfo(parent, oldSystem, obj, attribute, state, edsType);
		}
		
		public void InitializeInfo(SubArcMachine parent, bool oldSystem, int obj, object attribute, WeldSeqState state, bool edsType)
		{
			this.parent = parent;

			this.oldSystem = oldSystem;

			// attribute may be any enum or number convertible to ushort; Convert.ToUInt16 throws
			// OverflowException outside 0..65535.
			myAttribute = Convert.ToUInt16(attribute);
			myState = state;

			myObject = obj;
			
			isEdsType = edsType;
			
			if (!oldSystem)
			{
				// Needs parent.cnx and parent.objWS to be set up already; the object's class is
				// read from the device to resolve the sequencer attribute.
				seqAttribute = parent.cnx.GetCrossRefAttribute(parent.objWS, myAttribute, (ObjectClass)parent.cnx.ReadShortAttribute(myObject, General.Type), 0, (byte)0, 0);
			}

			// Example: a state with value 3 gives the mask 1 << 3 = 8.
			myFanOut = (WeldSeqStateMask)(1 << (int)myState);
		}

		public void UpdateInfo()
		{
			attributeName = parent.cnx.ReadAttributeName(myObject, myAttribute, false);
			
			if (isEdsType) {
				short maxVal = 0, minVal = 0;
				
				try
				{
					// Old systems take trim info from the arc object, new ones from this
					// variable's own object; any exception here marks the variable irrelevant
					// instead of propagating.
					parent.cnx.GetTrimInfo(oldSystem ? parent.objAO : myObject, parent.weldMode, myAttribute, ref maxVal, ref minVal, ref units, ref decimalPlaces, ref edsName);
					// Limits arrive as scaled integers and are divided by the power of ten for
					// decimalPlaces to get engineering units.
					min = minVal / Functions.powersOfTen[decimalPlaces];
					max = maxVal / Functions.powersOfTen[decimalPlaces];
					// Falls back to the attribute name when the trim info reports no EDS name.
					if (edsName == "") edsName = attributeName;
					relevant = true;
				} catch {
					relevant = false;
				}
			} else {
				try
				{
					decimalPlaces = parent.cnx.ReadAttributeDecimal(myObject, myAttribute, false);
					units = parent.cnx.ReadAttributeUnits(myObject, myAttribute, false);
					min = Convert.ToDouble(parent.cnx.ReadAttributeLowLimit(myObject, myAttribute));
					max = Convert.ToDouble(parent.cnx.ReadAttributeHighLimit(myObject, myAttribute));
				} catch {
					relevant = false;
				}
			}
		}
		
		public void UpdateValue()
		{
			if (!relevant) return;
			

			// Setpoint of the same weld state, taken from the workpoint and turned back into its
			// rounded integer form; EDS trim scaling needs it.
			ushort setpoint = (ushort)Math.Round(parent.Workpoint.value[(int)myState] * Functions.powersOfTen[parent.Workpoint.decimalPlaces]);

			// Raw value for this state comes from the arc object's own attribute on old systems
			// and from the sequencer's cross-referenced attribute on new ones, reinterpreted as
			// signed.
			short readValue = (short)parent.cnx.ReadShortAttribute(oldSystem ? parent.objAO : parent.objWS, oldSystem ? myAttribute : seqAttribute, myState);
			if (isEdsType) {
				// EDS values are mapped through trim scaling against the setpoint before
				// conversion to engineering units.
				readValue = parent.cnx.GetTrimScaled(oldSystem ? parent.objAO : parent.objWC, parent.weldMode, setpoint, myAttribute, readValue);
			}
			value = readValue / Functions.powersOfTen[decimalPlaces];
		}
		
		public void WriteValue(string valStr)
		{
			ushort setpoint = (ushort)Math.Round(parent.Workpoint.value[(int)myState] * Functions.powersOfTen[parent.Workpoint.decimalPlaces]);

			// The input text is parsed and converted from display units to system units, and value
			// is updated before the device write is attempted.
			value = Convert.ToDouble(parent.myParent.prefs.FromMaybeMetricToSystem(Convert.ToDouble(valStr), units));	
			// The later casts to ushort keep the same 16 bits, so negative values go out in two's
			// complement form.
			short writeValue = (short)Math.Round(value * Functions.powersOfTen[decimalPlaces]);
			
			ushort trimValue;

			if (oldSystem)
			{
				trimValue = (ushort)writeValue;
				try
				{
					// For EDS variables the scaled value is turned back into raw trim form; after
					// an ArcLinkError that HandleAttributeError does not rethrow, the plain cast
					// value is still written.
					trimValue = isEdsType ? parent.cnx.GetTrimUnscaled(parent.objAO, parent.weldMode, setpoint, myAttribute, writeValue) : (ushort)writeValue;
				}
				catch (ArcLinkError e)
				{
					 if (Program.HandleAttributeError(ref e, edsName, Convert.ToDecimal(value), Convert.ToDecimal(min), Convert.ToDecimal(max), true)) throw e;
				}
				parent.cnx.WriteShortAttribute(parent.objAO, myAttribute, trimValue);
			} else {
				ushort trimValue2;
				trimValue2 = (ushort)writeValue;
				try
				{
					trimValue2 = isEdsType ? parent.cnx.GetTrimUnscaled(parent.objWC, parent.weldMode, setpoint, myAttribute, writeValue) : (ushort)writeValue;
				}
				catch (ArcLinkError e)
				{
					 if (Program.HandleAttributeError(ref e, edsName, Convert.ToDecimal(value), Convert.ToDecimal(min), Convert.ToDecimal(max), true)) throw e;
				}
				// myFanOut limits the write to this variable's own state.
				parent.cnx.WriteShortAttributeStateFanout(parent.objWS, seqAttribute, trimValue2, myFanOut);
			}
		}
	}
}
