// Stand-in for the GARSAREX library: the ways a module is calibrated. The names are those the suite calls;
// the numbers are the stand-in's own.
namespace GARSAREX.ArcLink
{
    public enum CalibrationType
    {
        None,
        DigitalPot,
        SBDigitalPot,
        DigitalTrim,
        External,
        ExternalFlash,
        Checkpoint,
        BootstrapCalibrationType,
    }
}
