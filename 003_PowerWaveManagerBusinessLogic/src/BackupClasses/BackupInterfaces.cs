/*
 * Enumerations for backup and restore: memory bank identifiers, the kinds of remote accessory,
 * memory compatibility error codes, and the RestoreCableSettingsOptions, RestoreAnybusOptions and
 * RestoreCheckpointOptions flag sets that choose which settings a restore applies.
 */
using System;
using GARSAREX.UserInterface;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;

namespace PowerWaveManager.BusinessLogic.BackupClasses
{
    public enum MemoryBankID
    {
        FCAW1Memories,
        GMAW1Memories,
        FCAW2Memories,
        GMAW2Memories,
        SMAWMemories,
        GTAWMemories,
        JobMemories,
        // Names the PowerWaveManager screens use.
        GmawMemoryBank = GMAW1Memories,
        Gmaw2Memory_Bank = GMAW2Memories,
        FcawMemoryBank = FCAW1Memories,
        Fcaw2MemoryBank = FCAW2Memories,
        SmawMemoryBank = SMAWMemories,
        GtawMemoryBank = GTAWMemories,
        GMAW = GMAW1Memories,
        GMAW_Head2 = GMAW2Memories,
        FCAW = FCAW1Memories,
        FCAW_Head2 = FCAW2Memories,
        SMAW = SMAWMemories,
        GTAW = GTAWMemories,
    }

    /// <summary>
    /// Byte-sized, numbered 0 to 6 in declaration order.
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

    public enum MemoryCompatibilityError
    {
        /// <summary>
        /// Numbers are explicit, 128 to 131, rather than starting at 0.
        /// </summary>
        WeldModeNotFound = 128,
        IncompatibleRemoteType = 129,
        LoadMemoryFailed = 130,
        IncompatibleTriggerMode = 131
    };

    [Flags]
    public enum RestoreCableSettingsOptions
    {
        None = 0,
        CableSettings = 1,
        SenseLeadSettings = 2,
        // Names the PowerWaveManager screens use.
        Cable = CableSettings,
        SenseLead = SenseLeadSettings,
    }

    [Flags]
    public enum RestoreAnybusOptions
    {
        None = 0,
        AnybusSettings = 1,
        GeneralSettings = 2,
        BusSpecificSettings = 4,
        /// <summary>
        /// GroupAndJobSetup is its own bit (8), not GroupSetup | JobSetup (16 | 32 = 48), so
        /// HasFlag(GroupAndJobSetup) is false for Groups | Jobs.
        /// </summary>
        GroupAndJobSetup = 8,
        GroupSetup = 16,
        JobSetup = 32,
        // Names the PowerWaveManager screens use.
        Settings = AnybusSettings,
        General = GeneralSettings,
        BusSpecific = BusSpecificSettings,
        Groups = GroupSetup,
        Jobs = JobSetup,
    }

    [Flags]
    public enum RestoreCheckpointOptions
    {
        None = 0,
        CheckpointSettings = 1,
        MachineName = 2,
        // Names the PowerWaveManager screens use.
        Saas = CheckpointSettings,
        MnPoints = MachineName,
    }
}
