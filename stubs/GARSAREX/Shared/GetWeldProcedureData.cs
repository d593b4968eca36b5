// Stand-in for the GARSAREX library: the description of one weld mode, from the object's
// "Mode.<number> = name | process | descriptor" entry.
using System.Globalization;

namespace GARSAREX
{
    public partial class GARSAREX_Connection
    {
        public WeldProcedureDataExtended GetWeldProcedureData(int objectId, int mode)
        {
            object entry = Get(objectId, "Mode." + mode);
            if (entry == null)
                throw new ArcLinkError(ErrorCode.ErrorUnsupported, "Weld mode " + mode + " is not on " + Address + ".");
            string[] fields = entry.ToString().Split('|');
            var data = new WeldProcedureDataExtended { modeNumber = (ushort)mode, modeName = fields[0].Trim() };
            if (fields.Length > 1) data.processName = fields[1].Trim();
            if (fields.Length > 2) data.modeDescriptor = (uint)Number(fields[2]);
            return data;
        }
    }
}
