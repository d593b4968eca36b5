// Stand-in for the GARSAREX library: the system interface (phase, balance and frequency) limits a
// weld mode gives, from the object's "SystemInterface.<mode> = top | high | low | upper | scale |
// half | flow" entry; a mode without one has none.
using System.Linq;
using GARSAREX.ArcLink;

namespace GARSAREX
{
    public partial class GARSAREX_Connection
    {
        public void GetSystemInterfaceInfo(int objectId, ushort weldMode, out short top, out short high, out short low, out short upper, out short scale, out short half, out byte flow)
        {
            object entry = Get(objectId, "SystemInterface." + weldMode);
            if (entry == null)
                throw new ArcLinkError(ErrorCode.ErrorUnsupported, "Weld mode " + weldMode + " has no system interface info on " + Address + ".");
            short[] f = entry.ToString().Split('|').Select(s => (short)Number(s)).ToArray();
            top = f[0]; high = f[1]; low = f[2]; upper = f[3]; scale = f[4]; half = f[5]; flow = (byte)f[6];
        }
    }
}
