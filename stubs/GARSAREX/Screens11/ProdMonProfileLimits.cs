// Stand-in for a production monitoring board's profile limits, as the GARSAREX library reaches
// them through the ProdMon actions: SetProfileLimits keeps a profile's limits (the profile number,
// a reserved byte, then its data) and answers that each limit was taken (six zero status bytes);
// GetProfileLimits gives that profile's data back.
using System;
using System.Linq;

namespace GARSAREX
{
    public partial class GARSAREX_Connection
    {
        partial void OnProdMonAction(SimulatedObject obj, Enum action, byte[] data, ref byte[] reply)
        {
            if (!(action is ArcLink.Actions.ProdMon) || data.Length < 2)
                return;
            string key = "ProfileLimits#" + data[0];
            switch ((ArcLink.Actions.ProdMon)action)
            {
                case ArcLink.Actions.ProdMon.SetProfileLimits:
                case ArcLink.Actions.ProdMon.SetProfileLimitsOldRevision:
                    obj.Values[key] = data.Skip(2).ToArray();
                    reply = new byte[6];
                    break;
                case ArcLink.Actions.ProdMon.GetProfileLimits:
                case ArcLink.Actions.ProdMon.GetProfileLimitsOldRevision:
                    object stored;
                    if (obj.Values.TryGetValue(key, out stored))
                        reply = (byte[])stored;
                    break;
            }
        }
    }
}
