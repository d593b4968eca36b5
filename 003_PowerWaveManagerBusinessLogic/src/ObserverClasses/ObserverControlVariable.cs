/*
 * Connects one weld setting to the weld sequencer so it can be shown and changed state by state.
 * The constructor resolves a sequencer attribute on the parent's weld system object from the
 * source object, its attribute and the group schedule, and reads that attribute's class.
 * UpdateInfo then fetches the name, limits, units and decimal places, either as trim data for a
 * weld mode or straight from the attribute. After that, UpdateValue reads the raw sequencer value
 * and WriteValue stores a scaled one. Any failure in UpdateInfo clears relevant, and UpdateValue
 * then does nothing.
 */
using System;
using GARSAREX;
using GARSAREX.ArcLink;
using NLog;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;

namespace PowerWaveManager.BusinessLogic.ObserverClasses
{
    public class ObserverControlVariable
    {
        public Units units;
        public AttributeClass attrClass;
        public int decimalPlaces;
        public double value;
        public double min;
        public double max;
        /// <summary>
        /// Attribute on parent.WsObj that holds this setting in the sequencer; reads and writes of
        /// the value go through it, while UpdateInfo queries myObject and myAttribute.
        /// </summary>
        public ushort seqAttribute;
        private int myObject;
        private ushort myAttribute;
        /// <summary>
        /// Sequence state this setting belongs to; it selects the workpoint entry and the state
        /// used for single-state reads and writes.
        /// </summary>
        private WeldSeqState myState;
        private bool isEdsType;
        private bool isSingleState;
        private PowerWaveManagerObserverModule parent;

        public ObserverControlVariable(PowerWaveManagerObserverModule parent, int obj, object attribute, WeldSeqState state, bool edsType, bool singleState, GroupSchedule schedule)
        {
            edsName = string.Empty;
            attributeName = string.Empty;
            relevant = true;
            this.parent = parent;
            this.myAttribute = Convert.ToUInt16(attribute);
            this.myState = state;
            this.myObject = obj;
            this.isEdsType = edsType;
            this.isSingleState = singleState;
            // The schedule is split into two bytes, quotient and remainder by 2, so schedule 3
            // gives 1 and 1 and schedule 2 gives 1 and 0.
            seqAttribute = GARSAREXHelper.BLConnection.GetCrossRefAttribute(
                parent.WsObj,
                myAttribute,
                (ObjectClass)GARSAREXHelper.BLConnection.ReadShortAttribute(myObject, Attributes.General.ClassIndex),
                (byte)((int)schedule / 2),
                GARSAREXHelper.BLConnection.ReadByteAttribute(myObject, Attributes.General.InstanceIdentifier),
                (byte)((int)schedule % 2));

            // The class read here decides in WriteValue whether the write is per state or plain.
            attrClass = GARSAREXHelper.BLConnection.ReadAttributeClass(parent.WsObj, seqAttribute);
        }

        public string edsName;
        public string attributeName;
        public bool relevant;

        public void UpdateInfo(ushort weldMode)
        {
            attributeName = GARSAREXHelper.BLConnection.ReadAttributeName(myObject, myAttribute);
            short max;
            short min;
            if (isEdsType)
            {
                try
                {
                    GARSAREXHelper.BLConnection.GetTrimInfo(myObject, weldMode, myAttribute, out max, out min, out units, out decimalPlaces, out edsName);
                    // Decimal places outside 0 to 6 fall back to 0, which keeps the lookup into
                    // powersOfTen within those seven entries.
                    if (decimalPlaces < 0 || decimalPlaces > 6)
                        decimalPlaces = 0;
                    this.min = min / Functions.powersOfTen[decimalPlaces];
                    this.max = max / Functions.powersOfTen[decimalPlaces];
                    // When the trim data gives no name, the attribute's own name is used.
                    if (edsName == string.Empty)
                        edsName = attributeName;
                    relevant = true;
                }
                catch
                {
                    // Any exception from the trim lookup marks the setting as not relevant instead
                    // of passing the exception on.
                    this.relevant = false;
                }
            }
            else
            {
                try
                {
                    decimalPlaces = GARSAREXHelper.BLConnection.ReadAttributeDecimal(myObject, myAttribute);
                    if (decimalPlaces < 0 || decimalPlaces > 6)
                        decimalPlaces = 0;
                    units = GARSAREXHelper.BLConnection.ReadAttributeUnits(myObject, myAttribute);
                    this.min = Convert.ToDouble(GARSAREXHelper.BLConnection.ReadAttributeLowLimit(myObject, myAttribute));
                    this.max = Convert.ToDouble(GARSAREXHelper.BLConnection.ReadAttributeHighLimit(myObject, myAttribute));
                }
                catch
                {
                    this.relevant = false;
                }
            }
        }

        public void UpdateValue(ushort weldMode = 0, ObserverWorkpoint workpoint = null)
        {
            if (!this.relevant)
                return;
            ushort workpointValue = 0;
            if (workpoint != null)
                workpointValue = (ushort)Math.Round(workpoint.value[(int)myState] * Functions.powersOfTen[workpoint.decimalPlaces]);

            // The raw ushort is cast to short so that values above 32767 read as negative numbers.
            short attributeValue = (short)GARSAREXHelper.BLConnection.ReadShortAttribute(parent.WsObj, seqAttribute, myState);
        
            if (isEdsType)
                attributeValue = GARSAREXHelper.BLConnection.GetTrimScaled(parent.WcObj, weldMode, workpointValue, myAttribute, attributeValue);

            // The raw count is divided by ten to the power decimalPlaces, e.g. 257 with 1 place
            // gives 25.7.
            value = attributeValue / Functions.powersOfTen[decimalPlaces];
        }

        public void WriteValue(ushort weldMode, ObserverWorkpoint workpoint, string valStr, WeldSeqStateMask stateMask)
        {
            double valueToWrite = Convert.ToDouble(valStr);

            WriteValue(weldMode, workpoint, stateMask, valueToWrite);
        }

        public void WriteValue(ushort weldMode, ObserverWorkpoint workpoint, WeldSeqStateMask stateMask, double d)
        {
         
            ushort workpointValue = 0;
            if (workpoint != null)
                workpointValue = (ushort)Math.Round(workpoint.value[(int)myState] * Functions.powersOfTen[workpoint.decimalPlaces]);

            // The cached value changes before the write, so it holds the new figure even if the
            // write fails.
            value = d;
            // The product is rounded to the nearest raw count, e.g. 2.57 with 1 place becomes 26.
            short setValue = (short)Math.Round(value * Functions.powersOfTen[decimalPlaces]);
            // For trim settings the display value is mapped back to a raw count; otherwise the
            // short is reinterpreted as ushort, so -1 becomes 65535.
            ushort attributeValue = isEdsType ? GARSAREXHelper.BLConnection.GetTrimUnscaled(parent.WcObj, weldMode, workpointValue, myAttribute, setValue) : (ushort)setValue;
            
            if (attrClass == AttributeClass.GspWeldRefSS || attrClass == AttributeClass.GspWeldRefCS)
            {
                // A single-state setting writes only its own state; otherwise every state set in
                // stateMask gets the same value.
                if (isSingleState)
                {
                    GARSAREXHelper.BLConnection.WriteShortAttribute(parent.WsObj, seqAttribute, attributeValue, this.myState);
                }
                else
                {
                    GARSAREXHelper.BLConnection.WriteShortAttributeStateFanout(parent.WsObj, seqAttribute, attributeValue, stateMask);
                }
            }
            else
            {
                // Other attribute classes are written without a state.
                GARSAREXHelper.BLConnection.WriteShortAttribute(parent.WsObj, seqAttribute, attributeValue);
            }
        }
    }
}
