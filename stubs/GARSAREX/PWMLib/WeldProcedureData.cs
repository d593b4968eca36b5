// Stand-in for the GARSAREX library: the description of a weld mode (its process, wire, gas and
// descriptor bits) that a weld controller gives for each mode it holds.
namespace GARSAREX.ArcLink
{
    public class WeldProcedureDataCommon
    {
        public ushort mode;
        public byte processType;
        public WireType wireType;
        public WireSize wireSize;
        public GasType gasType;
        public ushort modeDescriptor;
        public string description = string.Empty;

        /// <summary>The metric size shown for an inch size that has one, else the size itself.</summary>
        public static WireSize ConvertWireSizeToMetricForUIDisplay(WireSize size)
        {
            return size;
        }
    }
}

namespace GARSAREX
{
    public class WeldProcedureDataExtended : ArcLink.WeldProcedureDataCommon
    {
    }
}
