/*
 * Numbers the segments of a backup file; every member has an explicit value, so casts between
 * numbers and members go by these values, not by position.
 */
namespace PowerWaveManager.BusinessLogic.BackupClasses
{
    /// <summary>
    /// Workpoint backup segment enumeration
    /// </summary>
    public enum BackupSegment
    {
        UIMemoryVeryOld = 104, // Supports both FW 1.67 and before too
        EthernetSettings = 107,
        SystemInfo = 109,
        UIMemoryOld = 111,

        /// <summary>
        /// From here values are grouped by thousands: 1000, then 2000 to 2006, then 3000 to 3018.
        /// </summary>
        UIMemory = 1000,
        ProdMonSettings = 2000,
        WeldScoreSector = 2001,
        PM_Profile_Selection = 2002,
        PM_OOL_Actions = 2003,
        PM_Profile = 2004,
        PM_Wire_Package = 2005,
        PM_EMail = 2006,
        CableSettings = 3000,
        Miscellaneous = 3001,
        DeviceNet = 3002,
        WireFeeder = 3003,
        Configuration = 3004,
        ProfileLimits = 3005,
        ProdMonRev = 3006,
        SaaS = 3007,
        AdvancedWeldControllerSettings = 3008,
        SetupSettings = 3009,
        AnyBus = 3010,
        WiFi = 3011,
        SmartWaterCooler = 3012,
        SleepHibernate = 3013,
        WeldModeFavorites = 3014,
        WD_Wire_Package = 3015,
        MQTT = 3016,
        SupervisoryOutputTimers = 3017,
        JobMemories = 3018 
    }
}
