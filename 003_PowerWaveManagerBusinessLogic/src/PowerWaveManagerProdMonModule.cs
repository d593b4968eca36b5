using System.Collections.Generic;
using GARSAREX.ArcLink;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;

namespace PowerWaveManager.BusinessLogic
{
    /// <summary>
    /// One production monitoring board of a machine: its communication (ProdMon) object, the
    /// waveform object that monitors the welds, the WiFi object on the same board, and the user
    /// interface, analog I/O and wire drive objects that can select its profiles. The objects
    /// start at -1 so an unset object is told apart from object 0.
    /// </summary>
    public class PowerWaveManagerProdMonModule
    {
        public int EnObj { get; set; } = -1;
        public int PmObj { get; set; } = -1;
        public int WifiObj { get; set; } = -1;
        public ushort Ssn { get; set; }
        public string ModuleName { get; set; } = string.Empty;
        public List<int> UiObjs { get; set; } = new List<int>();
        public List<int> AiObjs { get; set; } = new List<int>();
        public List<int> WdObjs { get; set; } = new List<int>();

        /// <summary>Reads the board's silicon serial number and model name through EnObj, or PmObj on a board without one.</summary>
        public void ReadFromMachine()
        {
            int obj = EnObj >= 0 ? EnObj : PmObj;
            Ssn = GARSAREXHelper.BLConnection.ReadShortAttribute(obj, Attributes.General.SiliconSerialNumber);
            ModuleName = ReadGeneral.GetModuleModelName(obj);
        }
    }
}
