// Stand-in for a user interface module's memories, as the GARSAREX library reaches them through
// the UserInterface actions: WriteMemory keeps a memory (feed head, memory number and procedure
// flag, then its record), ReadMemory gives it back, and ReadMemoryParameter describes one memory
// parameter for a weld mode (id, units, decimals, flags, operating status, seven big-endian
// values: value, automatic, off, absolute low and high, user low and high, then a 32-byte name).
// A parameter is described in SimulatedMachines.ini as "UserInterface.Parameter.P<id> = name|units|
// decimals|kind|operating status|value ; low ; high" (kind: the words relevant, limits, userlimits,
// loweroff, usesoff, auto, autoset, off; values raw), for one weld mode as "...Parameter.M<mode>_P<id>";
// one not described is relevant with limits 0 to 100, set by hand, named by its id. A memory the
// module starts with is given there as "UserInterface.UI.Memory_<feed head>_<number>_<procedure
// flag> = hex bytes of its record".
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using GARSAREX.ArcLink;
using GARSAREX.UserInterface;

namespace GARSAREX
{
    public partial class GARSAREX_Connection
    {
        partial void OnAction(SimulatedObject obj, Enum action, byte[] data, ref byte[] reply)
        {
            if (!(action is ArcLink.Actions.UserInterface))
                return;
            switch ((ArcLink.Actions.UserInterface)action)
            {
                case ArcLink.Actions.UserInterface.WriteMemory:
                    if (data.Length > 3)
                    {
                        var record = new byte[data.Length - 3];
                        Buffer.BlockCopy(data, 3, record, 0, record.Length);
                        obj.Values[MemoryKey(data)] = record;
                    }
                    break;
                case ArcLink.Actions.UserInterface.ReadMemory:
                    object stored;
                    if (data.Length >= 3 && obj.Values.TryGetValue(MemoryKey(data), out stored))
                        reply = SimulatedObject.Bytes(stored);
                    break;
                case ArcLink.Actions.UserInterface.ReadMemoryParameter:
                    if (data.Length >= 2)
                        reply = ParameterRecord(obj, data[1], data.Length >= 4 ? data[2] << 8 | data[3] : -1);
                    break;
            }
        }

        private static string MemoryKey(byte[] data)
        {
            return string.Format("UI.Memory_{0}_{1}_{2}", data[0], data[1], data[2]);
        }

        private static readonly string[] ParameterKinds = { "relevant", "limits", "userlimits", "loweroff", "usesoff", "auto", "autoset", "off" };

        private static byte[] ParameterRecord(SimulatedObject obj, byte id, int mode)
        {
            string key = "Parameter.M" + mode + "_P" + id;
            if (!obj.Values.ContainsKey(key))
                key = "Parameter.P" + id;
            object described;
            obj.Values.TryGetValue(key, out described);
            Tuple<string, string> limits;
            int low = 0, high = 100;
            if (obj.Limits.TryGetValue(key, out limits))
            {
                low = int.Parse(limits.Item1, CultureInfo.InvariantCulture);
                high = int.Parse(limits.Item2, CultureInfo.InvariantCulture);
            }
            string[] f = (described as string ?? string.Empty).Split('|');
            bool given = f.Length >= 6;
            string[] kinds = given ? f[3].Split(new[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries) : new[] { "relevant", "limits" };
            int value = given ? int.Parse(f[5], CultureInfo.InvariantCulture) : low;
            using (var stream = new MemoryStream())
            using (var writer = new BinaryWriter(stream))
            {
                writer.Write(id);
                writer.Write(given ? (byte)(Units)Enum.Parse(typeof(Units), f[1]) : (byte)0);
                writer.Write(given ? byte.Parse(f[2], CultureInfo.InvariantCulture) : (byte)0);
                writer.Write((byte)Enumerable.Range(0, ParameterKinds.Length).Where(b => kinds.Contains(ParameterKinds[b])).Sum(b => 1 << b));
                writer.Write(given ? byte.Parse(f[4], CultureInfo.InvariantCulture) : HMIParameterStatusManual);
                foreach (int v in new[] { value, value, 0, low, high, low, high })
                    writer.Write(Functions.conv_endian(v));
                var name = new byte[32];
                byte[] text = Encoding.ASCII.GetBytes(given ? f[0] : Enum.GetName(typeof(HMIMemoryParameters), (HMIMemoryParameters)id) ?? ("P" + id));
                Buffer.BlockCopy(text, 0, name, 0, Math.Min(text.Length, 31));
                writer.Write(name);
                writer.Flush();
                return stream.ToArray();
            }
        }

        /// <summary>The operating status "set by hand" of a memory parameter.</summary>
        private const byte HMIParameterStatusManual = 1;
    }
}
