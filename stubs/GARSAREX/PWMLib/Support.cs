// Stand-in for the GARSAREX library: the MIDI port error of the weld data acquisition and the
// weld sequencer's exit conditions.
namespace GARSAREX.ArcLink
{
    /// <summary>The weld data acquisition's MIDI port errors.</summary>
    public enum MidiErr
    {
        UNASSIGNED_MIDI_PORT = (int)ErrorCode.UNASSIGNED_MIDI_PORT,
    }

    /// <summary>Why the weld sequencer left its last weld sequence.</summary>
    public enum WeldSeqExitCondition
    {
        Normal = 0,
        TriggerReleased,
        Fault,
        Timeout,
        Stopped,
    }
}
