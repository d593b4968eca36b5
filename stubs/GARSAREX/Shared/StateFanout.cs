// Stand-in for the GARSAREX library: reading and writing a weld sequencer attribute for several
// weld states at once, one value per state of the mask (lowest state first).
using System;
using System.Linq;
using GARSAREX.ArcLink;

namespace GARSAREX
{
    public partial class GARSAREX_Connection
    {
        public short[] ReadShortAttributeStateFanout(int objectId, object attribute, WeldSeqStateMask mask)
        {
            string key;
            SimulatedObject obj = Slot(objectId, attribute, out key);
            return States(mask).Select(s => unchecked((short)(ushort)Number(SlotValue(obj, key, s)))).ToArray();
        }

        public byte[] ReadByteAttributeStateFanout(int objectId, object attribute, WeldSeqStateMask mask)
        {
            string key;
            SimulatedObject obj = Slot(objectId, attribute, out key);
            return States(mask).Select(s => (byte)Number(SlotValue(obj, key, s))).ToArray();
        }

        public void WriteShortAttributeStateFanout(int objectId, object attribute, ushort value, WeldSeqStateMask mask)
        {
            WriteStateFanout(objectId, attribute, States(mask).Select(s => (object)value).ToArray(), mask, true);
        }

        public void WriteShortAttributeStateFanout(int objectId, object attribute, ushort[] values, WeldSeqStateMask mask)
        {
            WriteStateFanout(objectId, attribute, values.Cast<object>().ToArray(), mask, true);
        }

        public void WriteByteAttributeStateFanout(int objectId, object attribute, byte[] values, WeldSeqStateMask mask)
        {
            WriteStateFanout(objectId, attribute, values.Cast<object>().ToArray(), mask, false);
        }

        private void WriteStateFanout(int objectId, object attribute, object[] values, WeldSeqStateMask mask, bool signed)
        {
            string key;
            SimulatedObject obj = Slot(objectId, attribute, out key);
            int[] states = States(mask);
            for (int i = 0; i < states.Length && i < values.Length; i++)
                CheckLimits(obj, key, signed ? unchecked((short)(ushort)values[i]) : (byte)values[i]);
            lock (obj)
                for (int i = 0; i < states.Length && i < values.Length; i++)
                    obj.Values[key + "@" + states[i]] = values[i];
        }
    }
}
