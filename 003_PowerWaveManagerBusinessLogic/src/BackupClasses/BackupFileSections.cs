/*
 * Holds one on/off flag per backup section, marking which sections a backup or restore should read
 * or write. The flags only carry the selection, and nothing here acts on them.
 */
namespace PowerWaveManager.BusinessLogic.BackupClasses
{
    /// <summary>
    /// Class for holding the sections to be read or written during a backup or restore.
    /// </summary>
    public class BackupFileSections
    {
        /// <summary>
        /// Each flag defaults to false, so a new instance selects no section until the caller sets
        /// one.
        /// </summary>
        public bool UI { get; set; }
        public bool Ethernet { get; set; }
        public bool WeldScoreSector { get; set; }
        public bool CableSettings { get; set; }
        public bool Misc { get; set; }
        public bool AdvancedWeldController { get; set; }
        public bool DeviceNet { get; set; }
        public bool OutOfLimitActions { get; set; }
        public bool ProfileLimits { get; set; }
        public bool WeldProfileSelection { get; set; }
        public bool WirePackage { get; set; }
        public bool WireFeeder { get; set; }
        public bool SaaS { get; set; }
        public bool SleepHibernate { get; set; }
        public bool Wifi { get; set; }
        public bool SupervisoryTimers { get; set; }
        public bool JobMemories { get; set; }
    }
}
