// Stand-in for the power source itself: the GARSAREX library talks to real welding machines,
// which are not here. Each simulated machine stands at an address named in SimulatedMachines.ini
// beside this assembly, holds the objects (modules) listed there and one attribute store per
// object. Reads give what was last written, or the file's starting value, or the type's zero.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace GARSAREX
{
    public class SimulatedObject
    {
        public int Id;
        public ArcLink.ObjectClass Class;
        public int Instance;
        public readonly Dictionary<string, object> Values = new Dictionary<string, object>();
        public readonly Dictionary<string, Tuple<string, string>> Limits = new Dictionary<string, Tuple<string, string>>();
        /// <summary>The actions run on this object, oldest first, with their data.</summary>
        public readonly List<Tuple<string, byte[]>> ActionLog = new List<Tuple<string, byte[]>>();

        public static string Key(Enum attribute) { return SameSetting.Key(attribute); }
        public static string Key(int attribute) { return "#" + attribute; }

        /// <summary>Bytes as stored, or as the settings file gives them in hex ("00 01"); none for anything else.</summary>
        public static byte[] Bytes(object value)
        {
            return value is string hex
                ? hex.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(b => Convert.ToByte(b, 16)).ToArray()
                : value as byte[] ?? new byte[0];
        }
    }

    public partial class SimulatedMachine
    {
        private static Dictionary<string, SimulatedMachine> machines;
        private static readonly object gate = new object();

        public string Address;
        public string Name;
        public readonly List<SimulatedObject> Objects = new List<SimulatedObject>();

        /// <summary>The settings file beside this assembly.</summary>
        public static string SettingsFile
        {
            get { return Path.Combine(Path.GetDirectoryName(typeof(SimulatedMachine).Assembly.Location), "SimulatedMachines.ini"); }
        }

        /// <summary>All simulated machines by address, read from the settings file once.</summary>
        public static Dictionary<string, SimulatedMachine> All
        {
            get
            {
                lock (gate)
                {
                    if (machines == null)
                        machines = Load(File.Exists(SettingsFile) ? File.ReadAllLines(SettingsFile) : new string[0]);
                    return machines;
                }
            }
        }

        /// <summary>Reads the machines back from the settings file, forgetting what was written.</summary>
        public static void Reset()
        {
            lock (gate) machines = null;
        }

        public static SimulatedMachine Find(string address)
        {
            SimulatedMachine m;
            return address != null && All.TryGetValue(address.Trim(), out m) ? m : null;
        }

        /// <summary>Called after every attribute write, so a machine can act on what was written.</summary>
        internal void AfterWrite(SimulatedObject obj, string key) { Written(obj, key); WiresFollow(obj, key); }

        partial void Written(SimulatedObject obj, string key);
        partial void WiresFollow(SimulatedObject obj, string key);

        public SimulatedObject Object(int id)
        {
            return Objects.FirstOrDefault(o => o.Id == id);
        }

        /// <summary>
        /// Sections name the machines by address. "Name =" and "Objects =" (object classes, in
        /// order; ids count from 0: object 0 is the machine's main board) describe each; "Class[#n].Group.Attribute = value" sets a
        /// starting value (a value "ObjectClass.NAME" is that class's number) on the n-th object of that class, "... = value ; low ; high" its limits too.
        /// </summary>
        public static Dictionary<string, SimulatedMachine> Load(IEnumerable<string> lines)
        {
            var result = new Dictionary<string, SimulatedMachine>();
            SimulatedMachine current = null;
            foreach (string raw in lines)
            {
                string line = raw.Trim();
                if (line.Length == 0 || line.StartsWith(";"))
                    continue;
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    current = new SimulatedMachine { Address = line.Substring(1, line.Length - 2).Trim() };
                    current.Name = current.Address;
                    result[current.Address] = current;
                    continue;
                }
                int eq = line.IndexOf('=');
                if (current == null || eq < 0)
                    continue;
                string key = line.Substring(0, eq).Trim();
                string value = line.Substring(eq + 1).Trim();
                if (key == "Name")
                    current.Name = value;
                else if (key == "Objects")
                    current.AddObjects(value.Split(',').Select(s => s.Trim()).Where(s => s.Length > 0));
                else
                    current.SetStartingValue(key, value);
            }
            return result;
        }

        private void AddObjects(IEnumerable<string> classes)
        {
            foreach (string name in classes)
            {
                var cls = (ArcLink.ObjectClass)Enum.Parse(typeof(ArcLink.ObjectClass), name);
                var obj = new SimulatedObject { Id = Objects.Count, Class = cls, Instance = Objects.Count(o => o.Class == cls) };
                // Every module answers its class and instance, under the names the suite reads them by.
                foreach (string attribute in new[] { "ClassID", "ObjectClass", "OBJECT_CLASS", "ClassCode", "ClassIndex", "Type", "DeviceType" })
                    obj.Values["General." + attribute] = (ushort)cls;
                foreach (string attribute in new[] { "Instance", "INSTANCE", "InstanceIdentifier", "Inst", "ObjectInstance" })
                    obj.Values["General." + attribute] = (byte)obj.Instance;
                // The maker's own module (vendor 1), named by its class (its class and model name), ready and its logs
                // never cleared unless the file says otherwise.
                obj.Values["General.VendorID"] = (ushort)1;
                obj.Values["General.ClassName"] = obj.Values[SimulatedObject.Key(ArcLink.Attributes.General.CurrentModelName)] = Localizer.GetLocalizedEnumString(cls);
                obj.Values[SimulatedObject.Key(ArcLink.Attributes.General.ObjectReadyStatus)] = (byte)255;
                obj.Values[SimulatedObject.Key(ArcLink.Attributes.Module.EventLogClearDate)] = Functions.ClearLogTimeDefault;
                Objects.Add(obj);
            }
        }

        private void SetStartingValue(string key, string value)
        {
            string[] parts = key.Split('.');
            // "Class.#n": an attribute the code reads by its number alone, which no group of names holds.
            if (parts.Length != 3 && !(parts.Length == 2 && parts[1].StartsWith("#")))
                throw new FormatException("SimulatedMachines.ini: " + key);
            string[] cls = parts[0].Split('#');
            int nth = cls.Length > 1 ? int.Parse(cls[1]) : 1;
            // By value: a class under two names is one class (its ToString gives either name).
            SimulatedObject obj = Objects.Where(o => Enum.IsDefined(typeof(ArcLink.ObjectClass), cls[0]) && o.Class.Equals(Enum.Parse(typeof(ArcLink.ObjectClass), cls[0]))).Skip(nth - 1).FirstOrDefault();
            if (obj == null)
                throw new FormatException("SimulatedMachines.ini: no object " + parts[0] + " at " + Address);
            string[] fields = value.Split(';').Select(s => s.Trim()).ToArray();
            string attrKey = parts.Length == 2 ? parts[1] : SameSetting.Key(parts[1], parts[2]);
            // "ObjectClass.NAME" stands for that class's number, which is the stand-in's own.
            obj.Values[attrKey] = fields[0].StartsWith("ObjectClass.")
                ? (object)(ushort)(ArcLink.ObjectClass)Enum.Parse(typeof(ArcLink.ObjectClass), fields[0].Substring(12)) : fields[0];
            if (fields.Length >= 3)
                obj.Limits[attrKey] = Tuple.Create(fields[1], fields[2]);
        }
    }
}
