#region Using Directives


using PowerWaveManager.BusinessLogic.BackupClasses;
using PowerWaveManager.BusinessLogic.ObserverClasses;
using PowerWaveManager.BusinessLogic.ProdMonClasses;
using PowerWaveManager.BusinessLogic.WeldScoreClasses;

#endregion Using Directives

namespace PowerWaveManager.BusinessLogic.USBClasses
{
    /// <summary>
    /// Values follow declaration order from Backups at 0; keep the order, since the numbers are
    /// meant to match the firmware command ordering.
    /// </summary>
    public enum LEMWorkType
    {
        Backups,		// 0  ... we are starting here instead of Updates
        //   so that the interface conforms to the XPS51/100's ordering many Firmware Commands also do not have Updates is the same position as Backups
        IPAddrs,		// 1
        Keys,			// 2
        Memories,		// 3
        Snapshot,		// 4
        /// <summary>
        /// Kept at 5 rather than 0 to match that ordering, as the note on Backups says.
        /// </summary>
        Updates,		// 5
        Users,			// 6
        WeldDAQ,		// 7
        Operator,		// 8
        // Other names the screens use for the backup, robot key and operator key folders.
        Save = Backups,
        FactoryRobot = Keys,
        lemOperKey = Operator
    }
}
