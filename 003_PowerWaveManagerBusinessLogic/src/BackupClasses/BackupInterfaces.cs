using System;
using GARSAREX.UserInterface;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;

namespace PowerWaveManager.BusinessLogic.BackupClasses
{
    /// <summary>
    /// The order of these members sets their implicit values, so new banks belong at the end.
    /// </summary>
    public enum MemoryBankID
    {
        FCAW1Memories,
        GMAW1Memories,
        FCAW2Memories,
        GMAW2Memories,
        SMAWMemories,
        GTAWMemories,
        JobMemories
    }

    /// <summary>
    /// Stored as a byte, so values must stay within 0 to 255; the order sets the numbers.
    /// </summary>
    public enum RemoteAccessory : byte
    {
        None,           // No remote or accessory detected
        RemotePotentiometer,   // Remote potentiometer
        ArcStart,   // Arc start
        Amptrol,    // AmpTrol
        PushPull,	// Push pull (gasless nozzle)
        Spool,	// Spool gun
        Weldline	// Weldline
    };

    /// <summary>
    /// Numbered from 128, apparently to keep clear of lower result codes.
    /// </summary>
    public enum MemoryCompatibilityError
    {
        WeldModeNotFound = 128,
        IncompatibleRemoteType = 129,
        LoadMemoryFailed = 130,
        IncompatibleTriggerMode = 131
    };

    /// <summary>
    /// Flags, so restoring both cable and sense lead settings passes the value 3.
    /// </summary>
    [Flags]
    public enum RestoreCableSettingsOptions
    {
        None = 0,
        CableSettings = 1,
        SenseLeadSettings = 2
    }

    /// <summary>
    /// Flags that can be combined, for example GroupSetup | JobSetup = 48.
    /// </summary>
    [Flags]
    public enum RestoreAnybusOptions
    {
        None = 0,
        AnybusSettings = 1,
        GeneralSettings = 2,
        BusSpecificSettings = 4,
        GroupAndJobSetup = 8,
        GroupSetup = 16,
        JobSetup = 32
    }

    [Flags]
    public enum RestoreCheckpointOptions
    {
        None = 0,
        CheckpointSettings = 1,
        MachineName = 2
    }
}
