// Stand-in for the GARSAREX library: how a memory parameter of the user interface is set. The names are those the suite calls;
// the numbers are the stand-in's own.
namespace GARSAREX.UserInterface
{
    public enum HMIParameterOperatingStatus
    {
        OFF = 0,
        Off = 0,
        off = 0,
        OperatingModeOff = 0,
        OffByFront = 0,
        ValueDisplayed = 0,
        MANUAL = 1,
        Manual = 1,
        manual = 1,
        ManuallySetByWelder = 1,
        ParameterManual = 1,
        AUTO = 2,
        Auto = 2,
        Automatic = 2,
        automatic = 2,
        AutomaticallySetByMachine = 2,
        ParameterAutomatic = 2,
        Preset = 3,
        RelativeToSynergic = 4,
        UserDefined = 5,
    }
}
