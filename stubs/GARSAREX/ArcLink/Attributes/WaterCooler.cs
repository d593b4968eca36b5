// Stand-in for the GARSAREX library: the WaterCooler attributes of a machine object. The names are those the
// suite calls; the numbers are the stand-in's own.
namespace GARSAREX.ArcLink.Attributes
{
    public enum WaterCooler
    {
        CoolingTime,
        DwellTimeBeforePumpOn,
        FactoryReset,
        FaultOnLingeringFlowLoss,
        FlowErrorDelay,
        ManualEnable,
        ProcessEnableFlag_Base,
        PumpOnDelay,
        SMAWPump1Enable,
        SMAWPumpEnable,
        WaterCoolerOnTime,
        WaterFlowErrorDebounceTime,
        WaterFlowTripStartupDelay,
        WaterTempErrorDelay,
        WaterTemperature,
    }
}
