// Stand-in for the GARSAREX library: named numbers PowerWaveManager compares module data with
// (class ids, DeviceNet message and device types, wire groups, extended weld controller ids)
// and the ids of some attributes by their older names.
namespace GARSAREX.ArcLink
{
    public enum HighFrequencySwitch
    {
        CPU_Temp = (int)Attributes.HFSwitch.CPU_Temp,
        HF_Switch_State = (int)Attributes.HFSwitch.HF_Switch_State,
        Max_HF_On_Time = (int)Attributes.HFSwitch.Max_HF_On_Time,
    }

    public enum TIGGasConstants
    {
        TIGGas_TIGGasPurge = (int)Attributes.TigGas.TIGGas_TIGGasPurge,
    }

    /// <summary>Object classes by the names the cable and module code uses.</summary>
    public enum ClassIds
    {
        SenseLead = (int)ObjectClass.SenseLead,
        WireFeeder = (int)ObjectClass.WireFeeder,
        DualWireFeeder = (int)ObjectClass.DualWireFeeder,
        Basic_WC = (int)ObjectClass.Basic_WC,
        Basic_XT_WC = (int)ObjectClass.Basic_XT_WC,
        ACSwitchModule = (int)ObjectClass.ACSwitchModule,
        STTSwitchModule = (int)ObjectClass.STTSwitchModule,
    }

    /// <summary>DeviceNet group 2 message ids.</summary>
    public enum Group2MessageType
    {
        MasterBitStrobeCommand = 0,
        MasterReserved = 1,
        DuplicateMacIDCheck = 2,
        MasterCOSCyclicAck = 3,
        MasterExplicitRequest = 4,
        MasterPollCOSCyclicMessage = 5,
        UnconnectedExplicitRequest = 6,
        SlaveExplicitUnconnectedResponse = 7,
    }

    /// <summary>DeviceNet group 4 message ids.</summary>
    public enum Group4MessageType
    {
        COFLFaultedResponse = 0x2C,
        COFLFaultedRequest = 0x2D,
        OfflineOwnershipResponse = 0x2E,
        OfflineOwnershipRequest = 0x2F,
    }

    /// <summary>The kinds of device on a machine's DeviceNet.</summary>
    public enum DeviceType
    {
        WeldController = (int)ObjectClass.WeldController,
        WeldSequenceController = (int)ObjectClass.WeldSequencer,
        DeviceNetModule = (int)ObjectClass.DeviceNet,
        DTNet = (int)ObjectClass.DeviceNet + 1000,
    }

    /// <summary>The wire groups of a dual feeder, one bit a group.</summary>
    public enum GroupMask
    {
        Wire1 = 0x1,
        Wire2 = 0x2,
        Wire3 = 0x4,
        Wire4 = 0x8,
    }

    /// <summary>Extended weld controller attribute ids that travel over the network.</summary>
    public enum ExtendedWC
    {
        ControlWCMask = 0xF000,
        ExtControlWC = 0xF001,
        CheckElectrodeStick = 0xF002,
        FeedbackRate = 0xF003,
        ProductionProfileNumber = 0xF004,
        TouchSenseCommands = 0xF005,
    }
}

namespace GARSAREX.ArcLink.Types
{
    /// <summary>Object classes under their older names; the numbers are the object classes'.</summary>
    public enum ObjectClass
    {
        EnhancedUserInterface = (int)ArcLink.ObjectClass.EnhancedUserInterface,
        OfflineUserInterface = (int)ArcLink.ObjectClass.OfflineUserInterface,
        ProcessInterconnect = (int)ArcLink.ObjectClass.ProcessInterconnect,
        SenseLead = (int)ArcLink.ObjectClass.SenseLead,
        UserInterface = (int)ArcLink.ObjectClass.UserInterface,
        WirePackage = (int)ArcLink.ObjectClass.WirePackage,
    }
}

namespace GARSAREX.UserInterface
{
    /// <summary>The values of a memory parameter's manual enable enumeration.</summary>
    public enum ManualEnableMapping
    {
        NA = 0,
        Preflow,
        Start,
        Runin,
        Crater,
        Burnback,
        Postflow,
    }

    /// <summary>The bits of the manual enable parameter, one a weld sequence stage.</summary>
    public enum ManualEnableBits : short
    {
        Preflow = 0x01,
        Start = 0x02,
        Runin = 0x04,
        Crater = 0x08,
        Burnback = 0x10,
        Postflow = 0x20,
    }
}
