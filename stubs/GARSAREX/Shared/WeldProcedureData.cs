// Stand-in for the GARSAREX library: the description of a weld mode (its process, wire, gas,
// descriptor bits and limits) that a weld controller gives for each mode it holds.
namespace GARSAREX.ArcLink
{
    public class WeldProcedureDataCommon
    {
        public ushort modeNumber;
        public byte processType;
        public WireType wireType;
        public WireSize wireSize;
        public GasType gasType;
        public uint modeDescriptor;
        public string processDescr = string.Empty;
        public string wireTypeDescr = string.Empty;
        public string gasDescr = string.Empty;
        public WireSize wireSizeUnits = WireSize.None;
        public string inchOffset = string.Empty;
        public bool variablePolarity;
        public byte processAndSpecialModeType;
        public short workpointLowLim;
        public short workpointHighLim;

        /// <summary>The metric size shown for an inch size that has one, else the size itself.</summary>
        public static WireSize ConvertWireSizeToMetricForUIDisplay(WireSize size)
        {
            return size;
        }
    }
}

namespace GARSAREX
{
    public class WeldProcedureData : ArcLink.WeldProcedureDataCommon
    {
        public string processName = string.Empty;
        public string modeName = string.Empty;

        public override string ToString() { return modeName; }
    }
}
