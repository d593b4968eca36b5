// Stand-in for the GARSAREX library's connection to a power source. The machine at the other end
// is a SimulatedMachine from SimulatedMachines.ini; connecting to an address with none fails with
// ServerException, as a machine that does not answer would.
using System;
using System.Globalization;
using System.Linq;

namespace GARSAREX
{
    public partial class GARSAREX_Connection
    {
        protected SimulatedMachine machine;

        public GARSAREX_Connection(string address)
        {
            Address = address;
        }

        public string Address { get; protected set; }
        public int Retries { get; set; } = 3;
        public int Timeout { get; set; } = 1000;
        public bool Connected { get; protected set; }

        /// <summary>The simulated machine this connection reaches, once connected.</summary>
        public SimulatedMachine Machine { get { return machine; } }

        public virtual void Connect()
        {
            SimulatedMachine found = SimulatedMachine.Find(Address);
            if (found == null)
                throw new ServerException("No machine answered at " + Address + ".") { error = ArcLink.ErrorCode.ConnectFailed };
            machine = found;
            Connected = true;
        }

        public void Disconnect()
        {
            Disconnect(true);
        }

        public void Disconnect(bool wait)
        {
            Connected = false;
        }

        protected SimulatedObject Obj(int objectId)
        {
            if (!Connected || machine == null)
                throw new ServerException("Not connected to " + Address + ".") { error = ArcLink.ErrorCode.ConnectionLost };
            SimulatedObject obj = machine.Object(objectId);
            if (obj == null)
                throw new ArcLinkError(ArcLink.ErrorCode.InvalidObject, string.Format("Object {0} does not exist on {1}.", objectId, Address));
            return obj;
        }

        protected object Get(int objectId, string key)
        {
            SimulatedObject obj = Obj(objectId);
            object value;
            lock (obj) return obj.Values.TryGetValue(key, out value) ? value : null;
        }

        /// <summary>Stores a written value; one outside the attribute's limits is refused, as the machine does.</summary>
        protected void Set(int objectId, string key, object value)
        {
            Put(Obj(objectId), key, value);
        }

        private static T As<T>(object value)
        {
            if (value == null)
                return typeof(T) == typeof(string) ? (T)(object)string.Empty : default(T);
            if (value is T)
                return (T)value;
            if (typeof(T) == typeof(bool) && value is string s)
            {
                bool b;
                if (bool.TryParse(s, out b))
                    return (T)(object)b;
                return (T)(object)(Convert.ToDecimal(s, CultureInfo.InvariantCulture) != 0);
            }
            if (value is string str && typeof(T) != typeof(string))
            {
                decimal d = str.StartsWith("0x") ? ulong.Parse(str.Substring(2), NumberStyles.HexNumber) : decimal.Parse(str, CultureInfo.InvariantCulture);
                try
                {
                    return (T)Convert.ChangeType(d, typeof(T), CultureInfo.InvariantCulture);
                }
                catch (OverflowException)
                {
                    // A value wider than the attribute's type (such as the default high limit
                    // read from a byte attribute) reads as the type's own end of its range.
                    return (T)typeof(T).GetField(d < 0 ? "MinValue" : "MaxValue").GetValue(null);
                }
            }
            return (T)Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture);
        }

        public object ReadRaw(int objectId, Enum attribute) { return Get(objectId, SimulatedObject.Key(attribute)); }

        public byte ReadByteAttribute(int objectId, Enum attribute) { return As<byte>(ReadRaw(objectId, attribute)); }
        public ushort ReadShortAttribute(int objectId, Enum attribute) { return As<ushort>(ReadRaw(objectId, attribute)); }
        public uint ReadLongAttribute(int objectId, Enum attribute) { return As<uint>(ReadRaw(objectId, attribute)); }
        public bool ReadBooleanAttribute(int objectId, Enum attribute) { return As<bool>(ReadRaw(objectId, attribute)); }
        public float ReadFloatAttribute(int objectId, Enum attribute) { return As<float>(ReadRaw(objectId, attribute)); }
        public string ReadStringAttribute(int objectId, Enum attribute) { return As<string>(ReadRaw(objectId, attribute)); }
        public int ReadAttributeDecimal(int objectId, Enum attribute) { return ReadAttributeDecimal(objectId, (object)attribute, false); }

        /// <summary>The value as text, the way the library formats it for display.</summary>
        public string ReadAttribute(int objectId, Enum attribute)
        {
            object value = ReadRaw(objectId, attribute);
            if (value == null)
                return "0";
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        public void WriteByteAttribute(int objectId, Enum attribute, byte value) { Set(objectId, SimulatedObject.Key(attribute), value); }
        public void WriteShortAttribute(int objectId, Enum attribute, ushort value) { Set(objectId, SimulatedObject.Key(attribute), value); }
        public void WriteShortAttribute(int objectId, Enum attribute, short value) { Set(objectId, SimulatedObject.Key(attribute), unchecked((ushort)value)); }
        public void WriteLongAttribute(int objectId, Enum attribute, uint value) { Set(objectId, SimulatedObject.Key(attribute), value); }
        public void WriteLongAttribute(int objectId, Enum attribute, int value) { Set(objectId, SimulatedObject.Key(attribute), unchecked((uint)value)); }
        public void WriteBooleanAttribute(int objectId, Enum attribute, bool value) { Set(objectId, SimulatedObject.Key(attribute), value); }
        public void WriteFloatAttribute(int objectId, Enum attribute, float value) { Set(objectId, SimulatedObject.Key(attribute), value); }
        public void WriteStringAttribute(int objectId, Enum attribute, string value) { Set(objectId, SimulatedObject.Key(attribute), value); }

        /// <summary>Writes a value given as text, as ReadAttribute gives it.</summary>
        public void WriteAttribute(int objectId, Enum attribute, string value) { Set(objectId, SimulatedObject.Key(attribute), value); }

        /// <summary>True when the object holds a value for the attribute.</summary>
        public bool AttributeExists(int objectId, Enum attribute)
        {
            SimulatedObject obj = Obj(objectId);
            lock (obj) return obj.Values.ContainsKey(SimulatedObject.Key(attribute));
        }

        public string ReadAttributeName(int objectId, Enum attribute)
        {
            Obj(objectId);
            return Localizer.GetLocalizedEnumString(attribute);
        }

        public string ReadAttributeName(int objectId, Enum attribute, bool localized)
        {
            return ReadAttributeName(objectId, attribute);
        }

        private Tuple<string, string> Limit(int objectId, Enum attribute)
        {
            SimulatedObject obj = Obj(objectId);
            Tuple<string, string> limit;
            lock (obj) return obj.Limits.TryGetValue(SimulatedObject.Key(attribute), out limit) ? limit : Tuple.Create("0", "65535");
        }

        public string ReadAttributeLowLimit(int objectId, Enum attribute) { return Limit(objectId, attribute).Item1; }
        public string ReadAttributeHighLimit(int objectId, Enum attribute) { return Limit(objectId, attribute).Item2; }

        /// <summary>All object ids of the machine.</summary>
        public int[] SearchObjects()
        {
            Obj(0);
            return machine.Objects.Select(o => o.Id).ToArray();
        }

        /// <summary>The ids of the objects of one class, from the given id on.</summary>
        public int[] SearchObjects(int startId, ArcLink.ObjectClass objectClass)
        {
            return SearchObjects().Where(id => id >= startId && machine.Object(id).Class == objectClass).ToArray();
        }

        /// <summary>The first object of the class, or 0 when the machine has none (as the callers read it).</summary>
        public int SearchForObject(ArcLink.ObjectClass objectClass)
        {
            return SearchForObject(0, objectClass);
        }

        public int SearchForObject(int startId, ArcLink.ObjectClass objectClass)
        {
            int[] found = SearchObjects(startId, objectClass);
            return found.Length > 0 ? found[0] : 0;
        }

        /// <summary>Runs an action on the object: it is logged there and answers its stored reply.</summary>
        public byte[] Action(int objectId, Enum action, params byte[] data)
        {
            SimulatedObject obj = Obj(objectId);
            lock (obj)
            {
                obj.ActionLog.Add(Tuple.Create(SimulatedObject.Key(action), data ?? new byte[0]));
                object reply;
                if (!obj.Values.TryGetValue("Reply." + SimulatedObject.Key(action), out reply))
                    obj.Values.TryGetValue(SimulatedObject.Key(action), out reply);
                // A reply from the settings file ("Class.Group.Action = 00 01") is hex bytes; "!80"
                // is the machine refusing with that error code.
                if (reply is string refusal && refusal.StartsWith("!"))
                    throw new ArcLinkError((ArcLink.ErrorCode)Convert.ToInt32(refusal.Substring(1), 16), string.Format("{0} answers {1}.", SimulatedObject.Key(action), refusal));
                byte[] answer = SimulatedObject.Bytes(reply);
                OnAction(obj, action, data ?? new byte[0], ref answer);
                OnProdMonAction(obj, action, data ?? new byte[0], ref answer);
                string setting = SameSetting.SetByAction(action, data ?? new byte[0]);
                if (setting != null)
                    Put(obj, setting, SameSetting.Text(data ?? new byte[0]));
                OnNetworkAction(obj, action, data ?? new byte[0], ref answer);
                OnWeldControllerAction(obj, action, data ?? new byte[0]);
                return answer;
            }
        }

        /// <summary>Where a part gives an action the effect its name says (see the parts' folders).</summary>
        partial void OnAction(SimulatedObject obj, Enum action, byte[] data, ref byte[] reply);

        /// <summary>Where the production monitoring actions get their effect (see PowerWaveManager/ProdMonProfileLimits.cs).</summary>
        partial void OnProdMonAction(SimulatedObject obj, Enum action, byte[] data, ref byte[] reply);

        /// <summary>Where the network screens' actions get their effect (see PowerWaveManager/MqttCertificateFiles.cs).</summary>
        partial void OnNetworkAction(SimulatedObject obj, Enum action, byte[] data, ref byte[] reply);

        /// <summary>Where the weld controller's actions get their effect (see PowerWaveManager/WeldControllerActions.cs).</summary>
        partial void OnWeldControllerAction(SimulatedObject obj, Enum action, byte[] data);
    }

    public class GARSAREX_TcpConnection : GARSAREX_Connection
    {
        public GARSAREX_TcpConnection(string address) : base(address) { }
        public GARSAREX_TcpConnection(string address, bool keepAlive) : base(address) { }
    }

    public class GARSAREX_UdpConnection : GARSAREX_Connection
    {
        public GARSAREX_UdpConnection(string address, bool keepAlive, bool autoReconnect) : base(address) { }
    }
}
