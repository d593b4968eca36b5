// Stand-in for the GARSAREX library: the General actions of a machine object. The names are those the
// suite calls; the numbers are the stand-in's own.
namespace GARSAREX.ArcLink.Actions
{
    public enum General
    {
        GetPCTProductType,
        MemoryWriteBlock,
        PairedMapInfo,
        TRACE_INFO,
        WeldDaqEnumChannels,
    }
}
