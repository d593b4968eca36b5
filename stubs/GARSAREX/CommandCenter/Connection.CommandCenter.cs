// Stand-in for the GARSAREX library: the connection members only Command Center calls. Attributes
// may be given as enumeration values, as numbers, or boxed (see Shared/AttributeSlot.cs); a read
// with a weld sequencer state reads that state's value.
using System;
using System.Globalization;
using GARSAREX.ArcLink;

namespace GARSAREX
{
    public partial class GARSAREX_Connection
    {
        private object Read(int objectId, object attribute, int state = -1)
        {
            string key;
            SimulatedObject obj = Slot(objectId, attribute, out key);
            return SlotValue(obj, key, state);
        }

        private void Write(int objectId, object attribute, object value)
        {
            string key;
            SimulatedObject obj = Slot(objectId, attribute, out key);
            lock (obj) obj.Values[key] = value;
            machine.AfterWrite(obj, key);
        }

        public ushort ReadShortAttribute(int objectId, object attribute) { return unchecked((ushort)(long)Number(Read(objectId, attribute))); }
        public ushort ReadShortAttribute(int objectId, object attribute, WeldSeqState state) { return unchecked((ushort)(long)Number(Read(objectId, attribute, (int)state))); }
        public byte ReadByteAttribute(int objectId, object attribute) { return (byte)Number(Read(objectId, attribute)); }
        public bool ReadBooleanAttribute(int objectId, object attribute) { return Number(Read(objectId, attribute)) != 0; }

        public string ReadAttribute(int objectId, object attribute)
        {
            object value = Read(objectId, attribute);
            return value == null ? "0" : Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        public void WriteShortAttribute(int objectId, object attribute, ushort value) { Write(objectId, attribute, value); }
        public void WriteBooleanAttribute(int objectId, object attribute, bool value) { Write(objectId, attribute, value); }
        public void WriteAttribute(int objectId, object attribute, string value) { Write(objectId, attribute, value); }

        /// <summary>
        /// The attribute's name: the object's "Name.<attribute>" entry, else its enumeration name
        /// as words, or "#number" for an unnamed one.
        /// </summary>
        public string ReadAttributeName(int objectId, object attribute, bool localized)
        {
            string key;
            SimulatedObject obj = Slot(objectId, attribute, out key);
            object name = SlotValue(obj, "Name." + AttributeName(key));
            if (name != null)
                return name.ToString();
            string group = key.Substring(0, key.IndexOf('.'));
            Type type = typeof(GARSAREX_Connection).Assembly.GetType("GARSAREX.ArcLink.Attributes." + group);
            return type == null ? key : Localizer.GetLocalizedEnumString((Enum)Enum.Parse(type, AttributeName(key)));
        }

        public string ReadAttributeLowLimit(int objectId, object attribute) { return Limit(objectId, attribute, true); }
        public string ReadAttributeHighLimit(int objectId, object attribute) { return Limit(objectId, attribute, false); }

        private string Limit(int objectId, object attribute, bool low)
        {
            string key;
            SimulatedObject obj = Slot(objectId, attribute, out key);
            Tuple<string, string> limit;
            lock (obj)
                if (obj.Limits.TryGetValue(key, out limit))
                    return low ? limit.Item1 : limit.Item2;
            return low ? "0" : "65535";
        }

        /// <summary>Sets how long the machine keeps its outputs on without hearing from this program (0: no watchdog).</summary>
        public void SetRemoteWatchdogTimeout(int seconds)
        {
            Obj(1);
            lock (machine) machine.RemoteWatchdogTimeout = seconds;
        }
    }
}
