// Stand-in for the GARSAREX library's connection: the reads and writes PowerWaveManager makes by
// attribute id (an attribute enum value or its number), per weld sequence state and property,
// and the attribute descriptions (type, decimals, units, enumerations) the simulated module
// holds. A description is given in SimulatedMachines.ini under the attribute's key with "#Type",
// "#Decimal", "#Units", "#Class" or "#Enum" (value=text|value=text...) added to its name.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using GARSAREX.ArcLink;

namespace GARSAREX
{
    public partial class GARSAREX_Connection
    {
        /// <summary>
        /// The store key of an attribute: an enum value names itself; a number is looked up in the
        /// attribute group of the object's class, then in the groups the object holds values of,
        /// then in General and Module.
        /// </summary>
        protected string KeyOf(int objectId, object alid)
        {
            Enum e = alid as Enum;
            if (e != null)
                return SimulatedObject.Key(e);
            int id = Convert.ToInt32(alid, CultureInfo.InvariantCulture);
            SimulatedObject obj = Obj(objectId);
            string[] held;
            lock (obj) held = obj.Values.Keys.Select(k => k.Split('.')[0]).Where(g => g != "General" && g != "Module").Distinct().ToArray();
            foreach (string group in new[] { obj.Class.ToString() }.Concat(held).Concat(new[] { "General", "Module" }))
            {
                Type t = typeof(GARSAREX_Connection).Assembly.GetType("GARSAREX.ArcLink.Attributes." + group);
                if (t != null && t.IsEnum && Enum.IsDefined(t, id))
                    return SimulatedObject.Key((Enum)Enum.ToObject(t, id));
            }
            return SimulatedObject.Key(id);
        }

        private object Raw(int objectId, object alid)
        {
            string key;
            SimulatedObject obj = Slot(objectId, alid, out key);
            return SlotValue(obj, key);
        }

        /// <summary>
        /// A property of the attribute in a weld sequence state: its limits; another property as
        /// described ("#USER_LIMITS_ENABLED"); else its value there.
        /// </summary>
        private object RawProperty(int objectId, object alid, WeldSeqState state, Property property)
        {
            switch (property)
            {
                case Property.Lo: return ReadAttributeLowLimit(objectId, alid);
                case Property.Hi: return ReadAttributeHighLimit(objectId, alid);
                case Property.Value: return StateValue(objectId, alid, state);
                default: return Description(objectId, alid, property.ToString()) ?? StateValue(objectId, alid, state);
            }
        }

        /// <summary>The value in the state when one was written there, else the attribute's value.</summary>
        protected object StateValue(int objectId, object alid, WeldSeqState state)
        {
            string key;
            SimulatedObject obj = Slot(objectId, alid, out key);
            return SlotValue(obj, key, (int)state);
        }

        protected void SetStateValue(int objectId, object alid, WeldSeqState state, object value)
        {
            string key;
            SimulatedObject obj = Slot(objectId, alid, out key);
            Put(obj, key + "@" + (int)state, value);
        }

        private void Store(int objectId, object alid, object value)
        {
            string key;
            SimulatedObject obj = Slot(objectId, alid, out key);
            Put(obj, key, value);
        }

        public byte ReadByteAttribute(int objectId, object alid) { return As<byte>(Raw(objectId, alid)); }
        public uint ReadLongAttribute(int objectId, object alid) { return As<uint>(Raw(objectId, alid)); }
        public float ReadFloatAttribute(int objectId, object alid) { return As<float>(Raw(objectId, alid)); }
        public string ReadStringAttribute(int objectId, object alid) { return As<string>(Raw(objectId, alid)); }

        public string ReadAttribute(int objectId, object alid)
        {
            object value = Raw(objectId, alid);
            return value == null ? "0" : Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        public byte ReadByteAttribute(int objectId, object alid, WeldSeqState state, Property property = Property.Value, bool cached = false) { return As<byte>(RawProperty(objectId, alid, state, property)); }
        public uint ReadLongAttribute(int objectId, object alid, WeldSeqState state, Property property = Property.Value, bool cached = false) { return As<uint>(RawProperty(objectId, alid, state, property)); }
        public float ReadFloatAttribute(int objectId, object alid, WeldSeqState state, Property property = Property.Value, bool cached = false) { return As<float>(RawProperty(objectId, alid, state, property)); }

        public string ReadAttribute(int objectId, object alid, WeldSeqState state, Property property = Property.Value, bool cached = false)
        {
            object value = RawProperty(objectId, alid, state, property);
            return value == null ? "0" : Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        public string ReadStringAttribute(int objectId, object alid, WeldSeqState state, Property property, System.Text.Encoding encoding, bool cached = false)
        {
            return As<string>(RawProperty(objectId, alid, state, property));
        }

        /// <summary>Writes a value given as text in one weld sequence state.</summary>
        public void WriteAttribute(int objectId, object alid, string value, WeldSeqState state)
        {
            SetStateValue(objectId, alid, state, value);
        }

        /// <summary>Runs an action given by its enum value or number.</summary>
        public byte[] Action(int objectId, object action, params byte[] data)
        {
            Enum e = action as Enum;
            if (e != null)
                return Action(objectId, e, data);
            SimulatedObject obj = Obj(objectId);
            string key = SimulatedObject.Key(Convert.ToInt32(action, CultureInfo.InvariantCulture));
            lock (obj)
            {
                obj.ActionLog.Add(Tuple.Create(key, data ?? new byte[0]));
                object reply;
                obj.Values.TryGetValue("Reply." + key, out reply);
                // A reply from the settings file ("Class.Reply.#n = 00 01") is hex bytes.
                byte[] answer = SimulatedObject.Bytes(reply);
                OnNumberedAction(obj, Convert.ToInt32(action, CultureInfo.InvariantCulture), data ?? new byte[0], ref answer);
                return answer;
            }
        }

        /// <summary>Where a numbered action gets the effect the code's use of it says (see PowerWaveManager/NumberedActions.cs).</summary>
        partial void OnNumberedAction(SimulatedObject obj, int action, byte[] data, ref byte[] reply);

        public void WriteByteAttribute(int objectId, object alid, byte value) { Store(objectId, alid, value); }
        public void WriteLongAttribute(int objectId, object alid, uint value) { Store(objectId, alid, value); }
        public void WriteLongAttribute(int objectId, object alid, int value) { Store(objectId, alid, unchecked((uint)value)); }
        public void WriteBooleanAttribute(int objectId, object alid, bool value) { Store(objectId, alid, value); }
        public void WriteFloatAttribute(int objectId, object alid, float value) { Store(objectId, alid, value); }
        public void WriteStringAttribute(int objectId, object alid, string value) { Store(objectId, alid, value); }
        public void WriteAttribute(int objectId, object alid, string value) { Store(objectId, alid, value); }

        public bool AttributeExists(int objectId, object alid)
        {
            string key;
            SimulatedObject obj = Slot(objectId, alid, out key);
            lock (obj) return obj.Values.ContainsKey(key);
        }

        private Tuple<string, string> Limit(int objectId, object alid)
        {
            string key;
            SimulatedObject obj = Slot(objectId, alid, out key);
            Tuple<string, string> limit;
            lock (obj) return obj.Limits.TryGetValue(key, out limit) ? limit : Tuple.Create("0", "65535");
        }

        public string ReadAttributeLowLimit(int objectId, object alid) { return Limit(objectId, alid).Item1; }
        public string ReadAttributeHighLimit(int objectId, object alid) { return Limit(objectId, alid).Item2; }

        private object Description(int objectId, object alid, string what)
        {
            string key;
            SimulatedObject obj = Slot(objectId, alid, out key);
            return SlotValue(obj, key + "#" + what);
        }

        /// <summary>The type of the attribute's value: as described, else from the value held.</summary>
        public PropertyType ReadAttributeType(int objectId, object alid, bool cached = false)
        {
            object type = Description(objectId, alid, "Type");
            if (type != null)
                return (PropertyType)Enum.Parse(typeof(PropertyType), Convert.ToString(type));
            object value = Raw(objectId, alid);
            if (value is bool) return PropertyType.Boolean;
            if (value is byte) return PropertyType.Byte;
            if (value is ushort) return PropertyType.UnsignedShort;
            if (value is uint) return PropertyType.Long;
            if (value is float) return PropertyType.FloatingPoint;
            if (value is string s && !decimal.TryParse(s, NumberStyles.Any, CultureInfo.InvariantCulture, out _)) return PropertyType.String;
            return PropertyType.UnsignedShort;
        }

        public AttributeClass ReadAttributeClass(int objectId, object alid, bool cached = false)
        {
            object cls = Description(objectId, alid, "Class");
            return cls == null ? AttributeClass.None : (AttributeClass)Enum.Parse(typeof(AttributeClass), Convert.ToString(cls));
        }

        /// <summary>The values the enumerated attribute can take, with their texts.</summary>
        public List<AttributeEnumeration> ReadAttributeEnumerationValues(int objectId, object alid)
        {
            var result = new List<AttributeEnumeration>();
            object list = Description(objectId, alid, "Enum");
            if (list == null)
                return result;
            foreach (string item in Convert.ToString(list).Split('|'))
            {
                int eq = item.IndexOf('=');
                if (eq > 0)
                    result.Add(new AttributeEnumeration(int.Parse(item.Substring(0, eq).Trim(), CultureInfo.InvariantCulture), item.Substring(eq + 1).Trim()));
            }
            return result;
        }

        /// <summary>The text of the attribute's present value.</summary>
        public string ReadAttributeEnumeration(int objectId, object alid)
        {
            return ReadAttributeEnumeration(objectId, alid, ReadAttributeDecimalValue(objectId, alid));
        }

        /// <summary>The text of the given value of the attribute; the number itself when it has none.</summary>
        public string ReadAttributeEnumeration(int objectId, object alid, int value)
        {
            AttributeEnumeration found = ReadAttributeEnumerationValues(objectId, alid).FirstOrDefault(a => a.EnumValue == value);
            return found != null ? found.EnumString : value.ToString(CultureInfo.InvariantCulture);
        }

        private int ReadAttributeDecimalValue(int objectId, object alid) { return As<int>(Raw(objectId, alid)); }
    }
}
