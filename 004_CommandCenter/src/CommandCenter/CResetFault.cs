using System;
using System.Windows.Forms;
using GARSAREX;
using GARSAREX.ArcLink;

namespace CommandCenter
{
    /// <summary>
    /// Clears faults in a fixed order: production monitor bit, then watchdog, then master reset.
    /// The path taken is recorded in faultStates.
    /// </summary>
    class CResetFault
    {
        public SubArcMachine myMachine;
        private GARSAREX.ArcLink.WeldSeqState currentState;
        enum EnumFaultStates
        {
            PARTIAL_RESET = 0,
            MASTER_RESET,
        }
              
        //Delay timer
        static System.Windows.Forms.Timer myTimer = new System.Windows.Forms.Timer();
        // Subarc attributes
        const int Sequencer_attribute = 521;
        const int Group1Trigger_attribute = 512;

        // ProdMonitor Attributes
        const int ProdMonitor_Attriute = 1012;

        // timer limits
        const int timerHighLimit = 50; // in ms
        const int timerLowLimit = 1; //in ms

        public int faultStates;
        bool PMFaultbit;
             
        int readyStatus;

        public CResetFault(SubArcMachine machine)
        {
            myMachine = machine;
        }
        public CResetFault()
        {
        }
        public void setMachine(SubArcMachine machine)
        {
            myMachine = machine;
        }

        public SubArcMachine getMyMachine()
        {
            return myMachine;
        }

        //Clear fault only when you write the ready value to master reset command only (even there is an remote command when there is problem in clearing value in another)
        public void resetFault()
        {
            // The production monitor bit is cleared whatever the ready status is.
            PMFaultbit = readPMFaultStatusBit();
        
            if (PMFaultbit == true)
            {
                // Write 1 to PM object 
                setPMAttribute(true);
            }

            // Write 1 to Aristo object
            readyStatus = readReadyStatus();
            // If ready is already 255, nothing more is written and faultStates keeps its value
            // from an earlier call.
            if (readyStatus != 255)
            {
                // Write to reset watch dog counter timer - before that do read once ready status
               resetWatchDogTimer();     
               
               faultStates = (int)EnumFaultStates.PARTIAL_RESET; //this is to differeniate type of fault clear (i.e when we are resetting app etc)              
               readyStatus = readReadyStatus();

                if (readyStatus != 597) // master reset value is 597, note the reset watch dog counter resets ready value to 0
                {
                    // Write the ready value
                    masterReset();
                    faultStates = (int)EnumFaultStates.MASTER_RESET; // 1, means we are writing ready value to 597
                   

                }
            }
           
        }

        /// <summary>
        /// Returns 0 (PARTIAL_RESET) or 1 (MASTER_RESET) from the last resetFault that found the
        /// machine not ready, and 0 if none has.
        /// </summary>
        public int getResetFaulType()
        {
            return faultStates;
        }

        public void setPMAttribute(bool value)
        {
            myMachine.cnx.WriteBooleanAttribute(myMachine.objDN, ProdMonitor_Attriute, value);
        }

        public void setGroup1Trigger(bool value)
        {
            // The raw attribute number is cast so it can be passed where the WeldSequencer enum is
            // expected.
            myMachine.cnx.WriteBooleanAttribute(myMachine.objWS, (GARSAREX.ArcLink.Attributes.WeldSequencer)Group1Trigger_attribute, value);
        }

        private void resetWatchDogTimer()
        {
            // The watchdog is reset by writing the string "00" to objEN.
            myMachine.cnx.WriteAttribute(myMachine.objEN, GARSAREX.ArcLink.Attributes.Ethernet.eWatchdogTimer, "00");
        }

        public bool readPMFaultStatusBit()
        {
            return myMachine.cnx.ReadBooleanAttribute(myMachine.objDN, GARSAREX.ArcLink.Attributes.ProductionMonitor.eC_FaultBit);
        }

        public Byte readReadyStatus()
        {
            return myMachine.cnx.ReadByteAttribute(myMachine.objEN, (int)GARSAREX.ArcLink.Attributes.Ethernet.eReadyStatus);
        }

        public void masterReset()
        {
            myMachine.cnx.WriteBooleanAttribute(myMachine.objEN, GARSAREX.ArcLink.Attributes.Ethernet.eMasterReset, true);
        }

        public bool readWeldSequencerState()
        {
            bool isReady = false;

            // The byte is cast without a range check; any value other than sawReady, known or not,
            // reports false.
            currentState = (GARSAREX.ArcLink.WeldSeqState)myMachine.cnx.ReadByteAttribute(myMachine.objWS, Sequencer_attribute);
            if (currentState == WeldSeqState.sawReady)      // from GARSAREX.ArcLink.WeldSeqState enumeration
            {
                isReady = true;
            }
          
            return isReady;

        }

       
    }
}
