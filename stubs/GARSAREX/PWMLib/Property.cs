// Stand-in for the GARSAREX library: the properties of an attribute that can be read: its value, limits and the like. The names are those the suite calls;
// the numbers are the stand-in's own.
namespace GARSAREX.ArcLink
{
    public enum Property
    {
        Value = 0,
        VALUE = 0,
        Target = 0,
        ACTUAL,
        Lo,
        LowLimit = 2,
        Low = 2,
        Minimum = 2,
        MINIMUM = 2,
        Hi,
        High = 3,
        High_Limit = 3,
        Max = 3,
        USER_LIMITS_ENABLED,
    }
}
