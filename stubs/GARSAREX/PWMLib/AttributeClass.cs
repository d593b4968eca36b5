// Stand-in for the GARSAREX library: the classes of an attribute. The names are those the suite calls;
// the numbers are the stand-in's own.
namespace GARSAREX.ArcLink
{
    [System.Flags]
    public enum AttributeClass
    {
        None = 0,
        ReadOnly = 0x1,
        Master = 0x2,
        AT_MULTI_STATE = 0x4,
        AT_META_ATTRIBUTE = 0x8,
        GspWeldRefCS = 0x10,
        GspWeldRefSS = 0x20,
    }
}
