// Stand-in for the GARSAREX library's ids of the weld parameters an Anybus job can schedule.
// The numbers are the stand-in's own.
namespace GARSAREX.ArcLink
{
    public enum SchedulableParameters : byte
    {
        AWWeldModeNumber = 1,
        AWWorkpoint,
        AWTrim,
        AWJobWireFeedSpeed,
        AWProfileNumber,
        AWTimer1,
        AWWaveControl1,
        AWWaveControl2,
        AWWaveControl3,
        AWWaveControl4,
        AWWaveControlBalance,
        AWWaveControlFrequency,
        AWWaveControlPhase,
    }
}
