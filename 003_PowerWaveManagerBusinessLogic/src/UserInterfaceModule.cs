/*
 * Holds the object numbers and identity of a user interface module. ReadFromMachine fills only
 * uiObj, moduleName, moduleSNumber and ssn from the machine, while the other object numbers
 * (default -1), the feed head count and identifiers, and group keep their defaults unless callers
 * set them.
 */
using GARSAREX;
using GARSAREX.ArcLink;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;

namespace PowerWaveManager.BusinessLogic
{
    public sealed class UserInterfaceModule
    {
        public int uiObj { get; set; } = -1;

        public string moduleName { get; set; }

        public string moduleSNumber { get; set; }

        public int wd1Obj { get; set; } = -1;

        public int wd2Obj { get; set; } = -1;

        public int wsObj { get; set; } = -1;

        public int wcObj { get; set; } = -1;

        public int pmObj { get; set; } = -1;

        /// <summary>
        /// Defaults describe one feed head with identifier 1; the second identifier defaults to 0.
        /// </summary>
        public int numFeedHeads { get; set; } = 1;

        public int feedHeadIdentifier1 { get; set; } = 1;

        public int feedHeadIdentifier2 { get; set; }

        public int group { get; set; } = 0;

        public ushort ssn { get; set; }

        public void ReadFromMachine(int obj)
        {
            this.uiObj = obj;
            this.moduleName = ReadGeneral.GetModuleModelName(this.uiObj);
            this.moduleSNumber = GARSAREXHelper.BLConnection.ReadStringAttribute(this.uiObj, Attributes.General.SerialNumber);
            this.ssn = GARSAREXHelper.BLConnection.ReadShortAttribute(this.uiObj, Attributes.General.Ssn);
        }
    }
}
