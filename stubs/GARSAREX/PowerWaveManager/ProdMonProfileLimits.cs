// Stand-in for a production monitoring board's profile limits, as the GARSAREX library reaches
// them through the ProdMon actions: SetProfileLimits keeps a profile's limits (the profile number,
// a reserved byte, then its data) and answers that each limit was taken (six zero status bytes);
// GetProfileLimits gives that profile's data back (zeros for a profile never set). A profile limits
// flash file sent to the board (its section id, version, then each profile's data in profile
// order, then a checksum) is taken in as its limits the first time a ProdMon action follows it, each
// profile's data as long as the writer made it (34 bytes, or 30 for an old revision). GetNewWeld hands over the weld the board recorded
// (its reply from the settings file, with "ProdMon.NewWeldSample" repeated for each record written
// where CompleteWeldProfileDataPtr points), once: the board then waits for the next weld (!80).
using System;
using System.Linq;
using GARSAREX.ArcLink;

namespace GARSAREX
{
    public partial class GARSAREX_Connection
    {
        partial void OnProdMonAction(SimulatedObject obj, Enum action, byte[] data, ref byte[] reply)
        {
            if (!(action is ArcLink.Actions.ProdMon) || data.Length < 2)
                return;
            string key = "ProfileLimits#" + data[0];
            int profileSize = action.ToString().EndsWith("OldRevision") ? 30 : 34;
            TakeInProfileLimitsFile(obj);
            switch ((ArcLink.Actions.ProdMon)action)
            {
                case ArcLink.Actions.ProdMon.SetProfileLimits:
                case ArcLink.Actions.ProdMon.SetProfileLimitsOldRevision:
                    obj.Values[key] = data.Skip(2).ToArray();
                    reply = new byte[6];
                    break;
                case ArcLink.Actions.ProdMon.GetNewWeld:
                    object sample;
                    if (data[0] == 1 && reply.Length >= 8 && obj.Values.TryGetValue("ProdMon.NewWeldSample", out sample))
                    {
                        byte[] one = SimulatedObject.Bytes(sample);
                        int records = (int)Functions.conv_endian(BitConverter.ToUInt32(reply, 0));
                        WriteMemory(obj.Id, ReadLongAttribute(obj.Id, ArcLink.Attributes.ProductionMonitoring.CompleteWeldProfileDataPtr),
                            Enumerable.Repeat(one, records).SelectMany(b => b).ToArray());
                        obj.Values["ProdMon.GetNewWeld"] = "!80";
                    }
                    break;
                case ArcLink.Actions.ProdMon.GetProfileLimits:
                case ArcLink.Actions.ProdMon.GetProfileLimitsOldRevision:
                    object stored;
                    reply = obj.Values.TryGetValue(key, out stored) ? (byte[])stored : new byte[profileSize];
                    break;
            }
        }

        partial void OnFileSent(int board, uint address, byte[] file)
        {
            for (int instance = 0; instance < 2; instance++)
                if (address == FlashFileAddress(FirmwareFileType.ProfileLimits, instance))
                    Obj(board).Values["ProfileLimitsSent"] = file.Length;
        }

        private void TakeInProfileLimitsFile(SimulatedObject obj)
        {
            for (int instance = 0; instance < 2; instance++)
            {
                byte[] file;
                string seen = "ProfileLimitsFile#" + instance;
                if (!Memory(obj.Id).TryGetValue(FlashFileAddress(FirmwareFileType.ProfileLimits, instance), out file)
                    || file.Length < 12 || (obj.Values.ContainsKey(seen) && obj.Values[seen] == file)
                    || Functions.conv_endian(BitConverter.ToUInt32(file, 0)) != 0x55AA3746)
                    continue;
                obj.Values[seen] = file;
                object sent;
                int length = Obj(Board(obj.Id)).Values.TryGetValue("ProfileLimitsSent", out sent) ? (int)sent : file.Length;
                int profileSize = (length - 12) % 34 == 0 ? 34 : 30;
                for (int profile = 0; 8 + (profile + 1) * profileSize <= length - 4; profile++)
                    obj.Values["ProfileLimits#" + profile] = file.Skip(8 + profile * profileSize).Take(profileSize).ToArray();
            }
        }
    }
}
