using System.Collections.Generic;
using GARSAREX.ArcLink;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;
using NLog;

namespace PowerWaveManager.BusinessLogic.ObserverClasses
{
    /// <summary>
    /// A welding module as observed: its serial number, name, enabled weld groups and the object
    /// IDs found on the machine, with -1 meaning not present.
    /// </summary>
    public class PowerWaveManagerObserverModule
    {
        public ushort Ssn { get; set; }
        public string ModuleName { get; set; }

        public bool[] WeldGroupEnabled { get; set; }

        public bool HaveServoTorch { get; set; }

        public bool HaveWeldScore { get; set; } = false;

        public List<int> WdObj { get; set; } = new List<int>();
        
        public int WsObj { get; set; } = -1;

        public int WcObj { get; set; } = -1;

        public int DnObj { get; set; } = -1;

        public int PmObj { get; set; } = -1;

        public int EnObj { get; set; } = -1;

        public int RobotObj { get; set; } = -1;
        
        public int AoObj { get; set; } = -1;

        /// <summary>
        /// Return an array of bool of length 4 which represents the weld groups 
        /// in use for this particular welding module       ///  
        /// </summary>
        /// <param name="wsObj">The object ID of the weld system module.</param>
        /// <returns>The assigned weld groups as an array of booleans/</returns>
        public static bool[] AssignedWeldGroups(int wsObj, int aoObj=-1)
        {
            // The default is group 1 only. This is kept when an AO object exists or the assignment
            // can't be read.
            bool[] ret = { true, false, false, false};

            if (aoObj >= 0) return ret;          

            //if weldsystem is initialized, read assignment, else return
            try
            {
                int assignment = GARSAREXHelpers.ReadGeneral.GetGroupAssignment(wsObj);
                int mask = 1;
                // Bits 0..3 of the assignment map to groups 1..4, e.g. 0b0101 enables groups 1 and
                // 3.
                for (int i = 0; i < 4; i++)
                {
                    ret[i] = (assignment & mask) == mask;
                    mask <<= 1;
                }
            }
            catch (GARSAREX.ArcLinkError){ }

            return ret;
        }

        /// <summary>
        /// Sets the modules member variables by reading them from the machine.
        /// </summary>
        public void ReadFromMachine()
        {
            this.ModuleName = GARSAREXHelpers.ReadGeneral.GetClassName(WsObj);

            // The serial number is only read when it is not already set, so a nonzero Ssn is kept.
            if (Ssn == 0)
            {
                Ssn = GARSAREXHelper.BLConnection.ReadShortAttribute(WsObj, Attributes.General.ModuleSerialNumber);
            }

            //set group enabled
            this.WeldGroupEnabled = AssignedWeldGroups(WsObj, AoObj);
        } //end ReadFromMachine()
    } //end class
} //end namespace
