// Stand-in for the GARSAREX library: the wire sizes a weld mode is made for. The names are those the suite calls;
// the numbers are the stand-in's own.
namespace GARSAREX.ArcLink
{
    public enum WireSize
    {
        None = 0,
        NotSet = 0,
        WIRE_SIZE_0_025_IN,
        _023in = 1,
        WIRE_SIZE_0_030_IN,
        _030in = 2,
        WIRE_SIZE_0_035_IN,
        _035in = 3,
        WIRE_SIZE_0_040_IN,
        WIRE_SIZE_0_9_MM,
        WIRE_SIZE_1_1_MM,
        _110mm = 6,
        WIRE_SIZE_1_14_MM,
        WIRE_SIZE_1_2_MM,
        _205mm,
        _351mm,
        _404mm,
        _480mm,
    }
}
