/*
 * Tracks the workpoint across the sixteen sequence states of the parent module. The constructor
 * resolves the sequencer attribute for the weld controller's WeldAmps. UpdateInfo reads the
 * limits, units, decimal places and name for a weld mode from trim data. UpdateValues reads all
 * states into value, and WriteValue writes the states chosen by a mask. Because decimalPlaces
 * starts at 0, UpdateInfo has to run first for the scaling to be right.
 */
using System;
using System.Linq;
using GARSAREX;
using GARSAREX.ArcLink;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;
using NLog;

namespace PowerWaveManager.BusinessLogic.ObserverClasses
{
    public class ObserverWorkpoint
    {
        public string name = "Workpoint";
        public Units units;

        public int decimalPlaces;
        public double[] value;
        public double min;
        public double max;

        public ushort seqAttribute;

        private PowerWaveManagerObserverModule parent;

        public ObserverWorkpoint(PowerWaveManagerObserverModule parent, GroupSchedule schedule)
        {
            this.parent = parent;
            this.seqAttribute = GARSAREXHelper.BLConnection.GetCrossRefAttribute(parent.WsObj, Attributes.WeldController.WeldAmps, ObjectClass.VirtAIW,
                (byte)((int)schedule / 2), GARSAREXHelper.BLConnection.ReadByteAttribute(parent.WcObj, Attributes.General.InstanceIdentifier),
                (byte)((int)schedule % 2));
            // Sixteen entries, one for each bit of WeldSeqStateMask, indexed by state.
            this.value = new double[16];

        }

        /// <summary>
        /// Updates the workpoint read from the Power Wave.
        /// </summary>
        /// <param name="weldMode">The weld mode to check the trim for.</param>
        public void UpdateInfo(ushort weldMode)
        {
            short max, min;
            GARSAREXHelper.BLConnection.GetTrimInfo(parent.WcObj, weldMode, Attributes.WeldController.WeldAmps,
                out max, out min, out this.units, out this.decimalPlaces, out this.name);
            // Decimal places outside 0 to 6 fall back to 0, which keeps the powersOfTen lookup
            // within its range.
            if (decimalPlaces < 0 || decimalPlaces > 6)
                decimalPlaces = 0;
            this.min = min / Functions.powersOfTen[decimalPlaces];
            this.max = max / Functions.powersOfTen[decimalPlaces];
            if (name == string.Empty)
                name = "Workpoint";

        }

        /// <summary>
        /// Updates the value of the workpont when using trim.
        /// </summary>
        public void UpdateValues()
        {
            // The all-ones mask reads every state in one call.
            short[] values = GARSAREXHelper.BLConnection.ReadShortAttributeStateFanout(parent.WsObj, this.seqAttribute, WeldSeqStateMask.BINARY_1111111111111111);
            for (int i = 0; i < values.Length; i++)
            {
                // Entries past the end of the returned array keep their old values; more than
                // sixteen values would overrun the array.
                this.value[i] = values[i] / Functions.powersOfTen[decimalPlaces];
            }
        }

        [Obsolete("Method is not used")]
        public void WriteValue(string valStr, WeldSeqStateMask stateMask)
        {
            double valueToWrite = Convert.ToDouble(valStr);

            WriteValue(stateMask, valueToWrite);
        }

        public void WriteValue(WeldSeqStateMask stateMask, double d)
        {
            // Only the cached states whose mask bits are set get the new value, e.g. mask 0b101
            // updates states 0 and 2.
            for (int i = 0; i < this.value.Length; i++)
            {
                if ((stateMask & (WeldSeqStateMask)(1 << i)) != 0)
                {
                    this.value[i] = d;
                }
            }

            // The value is rounded to the nearest raw unit when scaled, e.g. 3.14 with 2 places
            // becomes 314.
            short setValue = (short)Math.Round(d * Functions.powersOfTen[decimalPlaces], MidpointRounding.AwayFromZero);
            // A negative scaled value is reinterpreted as ushort, so -1 becomes 65535.
            ushort attributeValue = (ushort)setValue;
            // The cache is updated before this write and is not rolled back if the write fails.
            GARSAREXHelper.BLConnection.WriteShortAttributeStateFanout(parent.WsObj, seqAttribute, attributeValue, stateMask);
        }
    }
}
