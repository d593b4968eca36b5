namespace PowerWaveManager.BusinessLogic
{
    /// <summary>
    /// What an entry of the manual-enable parameter's (P59) enumeration list says of the parameter
    /// at the same position: the weld stage whose manual bit controls it, or NA for none.
    /// </summary>
    public enum ManualEnableMapping
    {
        NA = 0,
        Preflow,
        Runin,
        Start,
        Crater,
        Burnback,
        Postflow,
    }

    /// <summary>
    /// The bits of the manual-enable parameter's value, one a stage in the order of
    /// ManualEnableMapping: a set bit lets the welder set that stage's parameters by hand.
    /// </summary>
    public enum ManualEnableBits : short
    {
        Preflow = 0x01,
        Runin = 0x02,
        Start = 0x04,
        Crater = 0x08,
        Burnback = 0x10,
        Postflow = 0x20,
    }
}

namespace PowerWaveManager.BusinessLogic
{
    /// <summary>
    /// The auto setting a stage parameter shows: automatic while its manual bit is clear, manual
    /// once set, NA when the stage has no auto data. The values are the positions of the choices
    /// in the list built for the manual-enable parameter.
    /// </summary>
    public enum AutoSettingsMapping
    {
        Auto = 0,
        Manual = 1,
        NA = 2,
    }
}
