// Stand-in for what a power source's modules do with the numbered actions the network screens send
// through the GARSAREX library. The production monitoring object takes the MQTT credentials action
// (hostname, user name and password in 64-byte slots at 0, 64 and 128, an IPv4 fallback at 192, the
// port big-endian at 196) into the attributes the MQTT screen reads. The AnyBus module keeps its
// jobs ("ANYBUS.Job.<n> = hex bytes" in SimulatedMachines.ini gives a starting job): 512 stores
// one job (its number big-endian, then the 166-byte job; the word 65114 at job byte 146 invalidates
// it), 527 the same with its 5 user-limit bytes, 513 gives a job back, 528 with its user limits,
// and 519 the status of a run of jobs (start number, count: 0 assigned, 1 not assigned).
// It keeps its 100 job groups too, each a 32-byte name and a 125-byte bitmap of the jobs in it (bit
// b of byte i is job i*8+b+1; "ANYBUS.Group.<n> = hex bytes" gives a starting group): 518 gives a
// group back (group number), 516 names one (group number, name length, name), 517 puts a job in it
// or takes it out (group number, 0 or 1, job number big-endian), 522 sets a whole group (group
// number, flag, name, bitmap; the flag 0xEA empties it).
using System;
using System.Linq;
using System.Text;
using GARSAREX.ArcLink;
using MQTTAttribute = GARSAREX.ArcLink.Attributes.ProductionMonitoring;

namespace GARSAREX
{
    public partial class GARSAREX_Connection
    {
        private const int JobSize = 166, JobWithLimitsSize = 171;

        partial void OnNumberedAction(SimulatedObject obj, int action, byte[] data, ref byte[] reply)
        {
            if (action == (int)MQTTAttribute.ProdMon_WriteCredentials && data.Length >= 198)
            {
                obj.Values[SimulatedObject.Key(MQTTAttribute.MQTTHostname)] = AsciiField(data, 0);
                obj.Values[SimulatedObject.Key(MQTTAttribute.MQTTUsername)] = AsciiField(data, 64);
                obj.Values[SimulatedObject.Key(MQTTAttribute.MQTTPassword)] = AsciiField(data, 128);
                obj.Values[SimulatedObject.Key(MQTTAttribute.MQTTPort)] = (ushort)((data[196] << 8) | data[197]);
                return;
            }
            if (action == 512 && obj.Class != ObjectClass.ANYBUS && data.Length >= CompactComSettingsSize)
                TakeCompactComSettings(obj, data);
            if (obj.Class == ObjectClass.ANYBUS && data.Length >= 1 && (action == 516 || action == 517 || action == 518 || action == 522))
            {
                OnGroupAction(obj, action, data, ref reply);
                return;
            }
            if (obj.Class != ObjectClass.ANYBUS || data.Length < 2)
                return;
            int job = (data[0] << 8) | data[1];
            switch (action)
            {
                case 512:
                case 527:
                    if (data.Length < 2 + JobSize)
                        return;
                    if (((data[2 + 146] << 8) | data[2 + 147]) == 65114)
                        obj.Values.Remove("Job." + job);
                    else
                        obj.Values["Job." + job] = data.Skip(2).Take(JobWithLimitsSize).ToArray();
                    break;
                case 513:
                case 528:
                    byte[] stored = StoredJob(obj, job);
                    if (stored == null)
                        throw new ArcLinkError(ErrorCode.InvalidOperationRejected, string.Format("Job {0} is not assigned.", job));
                    reply = new byte[action == 513 ? JobSize : JobWithLimitsSize];
                    Array.Copy(stored, reply, Math.Min(stored.Length, reply.Length));
                    break;
                case 519:
                    if (data.Length < 3)
                        return;
                    reply = Enumerable.Range(job, data[2]).Select(n => StoredJob(obj, n) == null ? (byte)1 : (byte)0).ToArray();
                    break;
            }
        }

        private const int GroupNameSize = 32, GroupBitmapSize = 125;

        private static void OnGroupAction(SimulatedObject obj, int action, byte[] data, ref byte[] reply)
        {
            string key = "Group." + data[0];
            object value;
            var group = new byte[GroupNameSize + GroupBitmapSize];
            if (obj.Values.TryGetValue(key, out value))
            {
                byte[] stored = SimulatedObject.Bytes(value);
                Array.Copy(stored, group, Math.Min(stored.Length, group.Length));
            }
            switch (action)
            {
                case 518:
                    reply = group;
                    return;
                case 516:
                    if (data.Length < 2)
                        return;
                    Array.Clear(group, 0, GroupNameSize);
                    Array.Copy(data, 2, group, 0, Math.Min(Math.Min((int)data[1], GroupNameSize), data.Length - 2));
                    break;
                case 517:
                    if (data.Length < 4)
                        return;
                    int job = ((data[2] << 8) | data[3]) - 1;
                    if (job < 0 || job >= GroupBitmapSize * 8)
                        throw new ArcLinkError(ErrorCode.InvalidOperationRejected, string.Format("There is no job {0}.", job + 1));
                    if (data[1] == 0)
                        group[GroupNameSize + job / 8] |= (byte)(1 << (job % 8));
                    else
                        group[GroupNameSize + job / 8] &= (byte)~(1 << (job % 8));
                    break;
                case 522:
                    Array.Clear(group, 0, group.Length);
                    if (data.Length > 1 && data[1] != 0xEA)
                        Array.Copy(data, 2, group, 0, Math.Min(group.Length, data.Length - 2));
                    break;
            }
            obj.Values[key] = group;
        }

        /// <summary>The text in a zero-padded 64-byte ASCII slot.</summary>
        private static string AsciiField(byte[] data, int offset)
        {
            return Encoding.ASCII.GetString(data, offset, 64).Split('\0')[0];
        }

        /// <summary>A job the module holds (as sent, or given as hex in the settings file), else null.</summary>
        private static byte[] StoredJob(SimulatedObject obj, int job)
        {
            object value;
            if (!obj.Values.TryGetValue("Job." + job, out value))
                return null;
            return SimulatedObject.Bytes(value);
        }
    }
}
