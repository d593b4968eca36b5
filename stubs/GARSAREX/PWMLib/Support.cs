// Stand-in for the GARSAREX library: the preference codes a wire drive's and a user interface's
// preference lists hold, the DeviceNet error bits and the weld sequencer's exit conditions.
namespace GARSAREX.WireDrive.Support
{
    public static class Object
    {
        public static class AttributeCode
        {
            public const ushort K_FeederObj = 1;
            public const ushort K_GearObj = 2;
            public const ushort StallFactorNoAutomResetQuickStart = 3;
            public const ushort GunOffsetNoAutomResetQuickStart = 4;
        }
    }
}

namespace GARSAREX.UserInterface.Support
{
    public static class Object
    {
        public static class AttributeCode
        {
            public const ushort StallFactorNoAutomResetQuickStart = 3;
            public const ushort GunOffsetNoAutomResetQuickStart = 4;
            public const ushort RCSStallFactorNoAutomResetQuickStart = 5;
            public const ushort RCSGunOffsetNoAutomResetQuickStart = 6;
        }
    }
}

namespace GARSAREX.ArcLink
{
    /// <summary>The bits of a DeviceNet module's error code.</summary>
    [System.Flags]
    public enum DeviceNetErrorBit
    {
        BusOff = 0x1,
        DuplicateMacId = 0x2,
        NoNetworkPower = 0x4,
        IOConnectionTimeout = 0x8,
    }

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
