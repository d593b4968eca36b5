/*
 * Holds shared size limits and timing values, a record of one controller module's identity and
 * links, and a value type describing a setting's limits and how failures are treated.
 * ControllerModuleClass fills its private identity fields from three helper reads on an object
 * handle, while its other properties start at -1, or 1 for feed heads, until assigned.
 */
namespace PowerWaveManager.BusinessLogic
{
    public static class PWMConstants
    {
        public const int MaxWeldGroups = 4;
        public const string TextValueDefault = "default";
        public const string PipeFabSNumber = "S33329";
        
        public const int TextFieldMaxLength = 60;

        public const int DomainNameMaxLength = 32;
        public const int DomainNameMinLength = 2;

        public const int MachineNameMinLength = 2;
            
        public const int WeldProfileCapacity = 32;
        public const int WeldProfileCapacityEx = 200;

        /// <summary>
        /// WaitForSystemReadyTimeout is 40 times this interval (10000 / 250).
        /// </summary>
        public const int WaitingInterval = 250;
        public const int WaitForSystemReadyTimeout = 10000;
        public const int WaitForFlashFileWritesTimeout = 640000;
        public const int WaitForFlashFileReadTimeout = 640000;
        public static readonly int EEPROMUpdateTimeInterval = 1500;

        /// <summary>
        /// In both request pairs the size is two more than the data maximum: 32 to 34 here, and 16
        /// to 18 for the wire drive name.
        /// </summary>
        public const int ActSetConsumableSerialMaxrqData = 32;
        public const int ActSetConsumableSerialNumRqSz = 34;

        public const int ActSetWireDriveNameMaxrqData = 16;
        public const int ActSetWireDriveNameRqSz = 18;
    }

    public sealed class ControllerModuleClass
    {
        private string moduleName;
        private string moduleSNumber;
        private ushort ssn;

        /// <summary>
        /// The handle is stored before the reads, so UserInterfaceObject keeps it even if a later
        /// read throws.
        /// </summary>
        public void ReadFromMachine(int obj)
        {
            UserInterfaceObject = obj;
            moduleName  = GARSAREXHelpers.ReadGeneral.GetModuleModelName(obj);
            moduleSNumber = GARSAREXHelpers.ReadGeneral.GetSoftwareVersion(obj);
            ssn = GARSAREXHelpers.ReadGeneral.GetSiliconSerialNumber(obj);
        }

        /// <summary>
        /// Stays -1 until ReadFromMachine or a caller sets it.
        /// </summary>
        public int UserInterfaceObject { get; set; } = -1;

        public int WireDrive1Object { get; set; } = -1;

        public int WireDrive2Object { get; set; } = -1;

        public int NumberOfFeedHeads { get; set; } = 1;

        public int Group { get; set; } = -1;

        public int FeedHeadIdentifier1 { get; set; } = -1;

        public int FeedHeadIdentifier2 { get; set; } = -1;

    }
    public struct DevNetSettingExceptionData
    {
        public string Description { get; set; }
        public decimal LowLimit { get; set; }
        public decimal HighLimit { get; set; }
        public bool IgnoreFail { get; set; }
        public bool IgnoreLimits { get; set; }
    }
}
