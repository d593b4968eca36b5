// Stand-in for a user interface module's memories, as the GARSAREX library reaches them through
// the UserInterface actions: WriteMemory keeps a memory (feed head, memory number and procedure
// flag, then its record), ReadMemory gives it back, and ReadMemoryParameter describes one memory
// parameter for a weld mode (id, units, decimals, flags, operating status, seven big-endian
// values: value, automatic, off, absolute low and high, user low and high, then a 32-byte name).
// A parameter's absolute limits come from "UserInterface.Parameter.P<id> = low;high" in
// SimulatedMachines.ini, else 0 to 100; a memory the module starts with is given there as
// "UserInterface.UI.Memory_<feed head>_<number>_<procedure flag> = hex bytes of its record".
using System;
using System.Globalization;
using System.IO;
using System.Text;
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
                        reply = ParameterRecord(obj, data[1]);
                    break;
            }
        }

        private static string MemoryKey(byte[] data)
        {
            return string.Format("UI.Memory_{0}_{1}_{2}", data[0], data[1], data[2]);
        }

        private static byte[] ParameterRecord(SimulatedObject obj, byte id)
        {
            Tuple<string, string> limits;
            int low = 0, high = 100;
            if (obj.Limits.TryGetValue("Parameter.P" + id, out limits))
            {
                low = int.Parse(limits.Item1, CultureInfo.InvariantCulture);
                high = int.Parse(limits.Item2, CultureInfo.InvariantCulture);
            }
            using (var stream = new MemoryStream())
            using (var writer = new BinaryWriter(stream))
            {
                writer.Write(id);
                writer.Write((byte)0);
                writer.Write((byte)0);
                writer.Write((byte)0x03);
                writer.Write((byte)HMIParameterStatusManual);
                foreach (int v in new[] { low, low, 0, low, high, low, high })
                    writer.Write(Functions.conv_endian(v));
                var name = new byte[32];
                byte[] text = Encoding.ASCII.GetBytes(Enum.GetName(typeof(HMIMemoryParameters), (HMIMemoryParameters)id) ?? ("P" + id));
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
