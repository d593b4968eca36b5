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
        // The weld control boards answer class 0 and 0x8000, the numbers the calibration code reads.
        Basic_WC = 0,
        Basic_XT_WC = 0x8000,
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

namespace GARSAREX.ArcLink
{
    /// <summary>Extended wire feeder attribute ids that travel over the network.</summary>
    public enum ExtendedWF
    {
        WireFeedSpeed = 0xF100,
        TachLoopCommand = 0xF101,
        FeedbackRate = 0xF102,
    }

    /// <summary>Extended attribute ids any module takes over the network.</summary>
    public enum ExtendedGeneric
    {
        NetMgmtCommand = 0xF200,
        ArcEventMask = 0xF201,
    }

    /// <summary>DeviceNet group 1 message ids.</summary>
    public enum Group1MessageType
    {
        SlaveChangeOfStateCyclicMessage = 0xD,
        SlaveBitStrobeResponse = 0xE,
        SlavePollCOSCyclicAck = 0xF,
    }

    /// <summary>Extended sense lead attribute ids that travel over the network.</summary>
    public enum ExtendedSenseLead
    {
        ControlSenseLeadMask = 0xF300,
    }

    /// <summary>ArcLink general attribute ids that travel over the network.</summary>
    public enum ALGen
    {
        PersistentInterval = 0xF400,
    }

    /// <summary>Limits of the machine family.</summary>
    public static class GeneralConstants
    {
        /// <summary>The feed heads a dual user interface serves.</summary>
        public const int MaxFeedheadCountDuallInterface = 2;
    }

    /// <summary>The commands of a module's trace (its control attribute reads 0 while no trace runs).</summary>
    public enum TraceControl
    {
        StartTrace = 1,
        StopTrace = 0,
    }

    /// <summary>The applications a user interface module runs.</summary>
    public enum TargetApplication
    {
        Standard = 0,
        BasicTig = 1,
        BasicTigAdvanced = 2,
    }

    /// <summary>The latched faults of a weld controller, one bit a fault.</summary>
    [System.Flags]
    public enum WeldContLatchFault
    {
        wvtOverCurrent = 0x1,
        wvtOverVoltage = 0x2,
        wvtThermal = 0x4,
        wvtErrorLatchMask = 0x7,
    }

    /// <summary>The latched faults of a wire drive, one bit a fault.</summary>
    [System.Flags]
    public enum WireDriveLatchFault
    {
        wvtMotorOverload = 0x1,
        wvtTachLoss = 0x2,
        wvtOverSpeed = 0x4,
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
