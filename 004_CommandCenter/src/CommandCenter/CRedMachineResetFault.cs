/*
 * Wraps reads and writes of diagnostic and Ethernet attributes on the machine's connection object.
 * setMachine must come first because every call goes through myMachine.cnx, and it also captures
 * faults and latched faults once. getFaults and getFaultsLatched return those captured values and
 * do not read the machine again. cmdDiagnosticResetFault also needs setPreferences, because it
 * checks passive mode before writing.
 */
using System;
using GARSAREX;
using GARSAREX.ArcLink;
using System.Windows.Forms;

namespace CommandCenter
{
    class CRedMachineResetFault
    {
     
        public SubArcMachine myMachine;
        public CommandCenterPrefs myPrefs;

        private uint faults;
        private uint faultsLatched;
        /// <summary>
        /// Static, so all instances share one count; only incrementCounter changes it.
        /// </summary>
        private static UInt16 FaultCount = 0;
        public CRedMachineResetFault()
        {
            
        }

        /// <summary>
        /// The fault values read here go stale until setMachine is called again.
        /// </summary>
        public void setMachine(SubArcMachine machine)
        {
            myMachine = machine;
            faults = readFaults();
            faultsLatched = readFaultsLatched();
            
 
        }

        public void setPreferences(CommandCenterPrefs prefs)
        {
            myPrefs = prefs;
        }

        public void incrementCounter()
        {
            FaultCount++;
        }

        public bool cmdDiagnosticResetFault()
        {
            bool retVal = false;

           
             string valToWrite = "1";
             // In passive mode nothing is written, and false tells the caller that no reset was
             // sent.
             if (myPrefs.passiveMode == true)
             {
                 retVal = false;

             }
             else
             {
                 myMachine.cnx.WriteAttribute(myMachine.objAO, GARSAREX.ArcLink.Attributes.Diagnostic.eResetFault, valToWrite);
                 retVal = true;
             }
             return retVal;


        }


        public bool readRedMachineFaults()
        {

            return Convert.ToBoolean(myMachine.cnx.ReadAttribute(myMachine.objAO, GARSAREX.ArcLink.Attributes.Diagnostic.eFaultStatus));
        }

        public uint readFaults()
        {
            return Convert.ToUInt32(myMachine.cnx.ReadAttribute(myMachine.objAO, (ushort)GARSAREX.ArcLink.Attributes.Diagnostic.eFaults));
        }

        public uint readFaultsLatched()
        {
            return Convert.ToUInt32(myMachine.cnx.ReadAttribute(myMachine.objAO, (ushort)GARSAREX.ArcLink.Attributes.Diagnostic.eFaultsLatched));
        }

        //this reads the standard ready status
        public bool readReadyStatus()
        {
            bool retVal = false;

            byte readyVal = Convert.ToByte(myMachine.cnx.ReadAttribute(myMachine.objAO, (ushort)GARSAREX.ArcLink.Attributes.Ethernet.eReadyStatus));
            // Counts as ready only when the byte is exactly 255; any other value returns false.
            if (readyVal == 255)
            {
                retVal = true;

            }
            
                return retVal;
        }

        public byte readFaultStatus()
        {
            return Convert.ToByte(myMachine.cnx.ReadAttribute(myMachine.objAO, (ushort)GARSAREX.ArcLink.Attributes.Ethernet.eFaultStatus));
        }


        /// <summary>
        /// Writes "1" to the reset-all attribute of each object that SearchObjects returns,
        /// skipping entries of 0 and -1. The 20-element array is replaced by the search result.
        /// </summary>
        public void ResetAllObjects()
        {
          
            int[] objList = new int[20];
            string resetAllObj = "1";
            objList = myMachine.cnx.SearchObjects();
            foreach (int obj in objList)
            {
                if ((obj != -1) && (obj != 0))
                {
                    myMachine.cnx.WriteAttribute(obj, GARSAREX.ArcLink.Attributes.eObject.eResetAll, resetAllObj);

                }
            }
           
        }

        public void MasterReset()
        {
            // Unlike ResetAllObjects, this writes a boolean to objAO alone.
            myMachine.cnx.WriteBooleanAttribute(myMachine.objAO, GARSAREX.ArcLink.Attributes.eObject.eResetAll, true);
        }

        public uint getFaultsLatched()
        {
            return faultsLatched;
        }

        public uint getFaults()
        {
            return faults;
        }
      
    }
}
