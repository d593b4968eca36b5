// Stand-in for the GARSAREX library's units of a weld parameter. The numbers are the stand-in's own.
namespace GARSAREX.ArcLink
{
    public enum UnitType : byte
    {
        Numeric,
        Seconds,
        WireFeedSpeed,
        Frequency,
        Restrike,
    }
}
