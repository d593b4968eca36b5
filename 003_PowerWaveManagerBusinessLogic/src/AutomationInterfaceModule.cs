/*
 * Finds the automation-interface objects on the welder and builds settings objects for two of
 * them. The constructor looks up the master object, reads the class of each embedded object and
 * stores its id under that class. It then creates TCP settings from the Ethernet id and CompactCom
 * settings from the other id. Any failure along the way is swallowed, leaving the later members
 * unset.
 */
using System;
using GARSAREX;
using GARSAREX.ArcLink;
using NLog;

namespace PowerWaveManager.BusinessLogic
{
    public class AutomationInterfaceModule
    {
        public ushort SiliconSerialNumber { get; set; }
        public String ModuleName { get; set; }
        public int Group { get; set; } = -1;
        public Int32? JobManagerObjectId { get; private set; }
        public Int32? EthernetObjectId { get; private set; }
        public Int32? AnybusCompactComObjectId { get; private set; }
        public Int32? ProcessMonitorObjectId { get; private set; }
        public Int32? MasterObject { get; set; }

        public TCPSettings ExternalEthernetSettings;
        public AnybusCompactCom RobotEthernetSettings;

        /// <summary>
        /// A missing id makes its null-to-int cast throw; settings created before that point are
        /// kept and later ones stay null.
        /// </summary>
        public AutomationInterfaceModule()
        {
            try
            {
                SetObjectIDs();
                ExternalEthernetSettings = new TCPSettings((int)EthernetObjectId);
                RobotEthernetSettings = new AnybusCompactCom((int)AnybusCompactComObjectId);
            }
            catch
            {
            }
        }

        private void SetObjectIDs()
        {
            MasterObject = GARSAREXHelpers.GARSAREXHelper.GetObjectId(ObjectClass.AutomationInterfaceMaster);
            int numEmbeddedObjects = GARSAREXHelpers.ReadGeneral.GetNumberOfEmbeddedObjects(MasterObject);
            // Embedded objects sit at consecutive ids after the master: with a master id of 40 and
            // a count of 5, ids 41 to 44 are checked. A class seen twice keeps the later id, and
            // both process-monitor classes share one property.
            for (Int32 i = 1; i < numEmbeddedObjects; ++i)
            {
                if (MasterObject != null)
                {
                    var objectId = (int)MasterObject + i;
                    var classId = GARSAREXHelpers.ReadGeneral.GetClassId(objectId);
                    switch ((ObjectClass)classId)
                    {
                        case ObjectClass.AutomationInterfaceJobManager:
                            JobManagerObjectId = objectId;
                            break;
                        case ObjectClass.AutomationInterfaceReoCom:
                            AnybusCompactComObjectId = objectId;
                            break;
                        case ObjectClass.ProcessMonitor:
                        case ObjectClass.DigitalProcessMonitorCategory2:
                            ProcessMonitorObjectId = objectId;
                            break;
                        case ObjectClass.AutomationInterfaceTcp:
                            EthernetObjectId = objectId;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// One logger shared by every instance of the class.
        /// </summary>
        static Logger logger = LogManager.GetCurrentClassLogger();
    }
}
