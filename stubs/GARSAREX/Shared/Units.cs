// Stand-in for the GARSAREX library: the units a machine reports for an attribute. The names are
// those the suite calls; the numbers are the stand-in's own.
namespace GARSAREX.ArcLink
{
    public enum Units
    {
        none = 0,
        None = 0,
        NONE = 0,
        Unknown = 0,
        ENUM,
        Volts,
        VOLTS = Volts,
        Amps,
        AMPS = Amps,
        Inches,
        Meters,
        Pounds,
        ThousandthsInch,
        Milliseconds,
        Seconds,
        SECONDS = Seconds,
        SecondsPerInch,
        SecondsPerMeter,
        WireFeed,
        WireSpeed,
        IPM,
        Inches_Per_Min = IPM,
        InchPerMinute = IPM,
        M_PM,
        cm_Per_Min,
        CyclesOf50Hz,
        CyclesOf60Hz,
        TrimUnit,
        POINTS,
        KJ,
    }
}
