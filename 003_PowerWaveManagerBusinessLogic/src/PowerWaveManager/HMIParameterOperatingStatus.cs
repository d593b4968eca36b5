namespace PowerWaveManager
{
    /// <summary>
    /// How a memory parameter is set: off, manually by the welder, or automatically by the
    /// machine. The byte is the operating status stored with each parameter of a memory file; the
    /// screens of the different user interfaces use several names for the same three states, so
    /// each name below is an alias of one of them. The values 0, 1 and 2 are also the values of
    /// the Off, Manual and Automatic choices that JobMemoriesClass offers.
    /// </summary>
    public enum HMIParameterOperatingStatus : byte
    {
        Off = 0,
        Manual = 1,
        Automatic = 2,

        OFF = Off,
        off = Off,
        OffByFront = Off,
        OperatingModeOff = Off,
        ValueDisplayed = Off,

        MANUAL = Manual,
        manual = Manual,
        ManuallySetByWelder = Manual,
        ParameterManual = Manual,
        UserDefined = Manual,
        Preset = Manual,

        AUTO = Automatic,
        Auto = Automatic,
        automatic = Automatic,
        AutomaticallySetByMachine = Automatic,
        ParameterAutomatic = Automatic,
        RelativeToSynergic = Automatic,
    }
}
