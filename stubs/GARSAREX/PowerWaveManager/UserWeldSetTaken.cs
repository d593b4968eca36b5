// Stand-in for a power source's handling of its user (custom) weld set flash file on restart: the
// weld controllers on the board report the taken set's checksum and name, and offer the custom weld
// set (bit 2 of the low limit, the mask of the selections 0-7) only while one is installed.
using System;
using System.Linq;
using GARSAREX.ArcLink;
using GARSAREX.ArcLink.Attributes;
using GARSAREX.FileOps;

namespace GARSAREX
{
    public partial class GARSAREX_Connection
    {
        partial void OnFlashFileTaken(int board, FirmwareFileType type, byte[] file)
        {
            if (type != FirmwareFileType.UserWeldSet)
                return;
            var header = new FileHeader();
            header.SetBytes(file.Take(HeaderLayout.Size).ToArray());
            bool installed = header.magic == "LE" && header.size > 0;
            string selection = SimulatedObject.Key(WeldController.Selected_Weld_Set);
            foreach (SimulatedObject obj in machine.Objects.Where(o => Board(o.Id) == board))
                lock (obj)
                {
                    Tuple<string, string> limit;
                    if (!obj.Limits.TryGetValue(selection, out limit))
                        continue;
                    int mask = Convert.ToInt32(limit.Item1);
                    obj.Limits[selection] = Tuple.Create((installed ? mask | 4 : mask & ~4).ToString(), limit.Item2);
                    obj.Values[SimulatedObject.Key(WeldController.GetWeldSetUserChecksum)] = installed ? header.checksum : 0u;
                    obj.Values[SimulatedObject.Key(WeldController.GetWeldSetUserVersion)] = installed ? header.name : string.Empty;
                }
        }
    }
}
