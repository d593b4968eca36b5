// Stand-in for the GARSAREX library: the attributes that PowerWaveManager addresses by number on a
// Power_WAVE_Weld_Sequencer object; they are the WeldSequencer attributes of the same names.
namespace GARSAREX.ArcLink.Attributes
{
    public enum Power_WAVE_Weld_Sequencer
    {
        WS_SLEEP_MODE_RW = WeldSequencer.WS_SLEEP_MODE_RW,
    }
}
