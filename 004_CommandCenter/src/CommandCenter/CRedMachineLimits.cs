/*
 * Works out which waveform modes a process description string names and loads the DC offset and
 * balance limits and the control flags for that mode. Call setProcessDescription and
 * setCompositValues first, then decodeModeDescription; the getters only read the fields that
 * decoding filled. Modes are tried in the order Sine, DC, Sq, and each one found overwrites the
 * last, so the last match wins. For example, "Sine/Sq" runs the Sine case and then the Sq case,
 * and ends in SQUARE with every control on.
 */
using System;
using System.Collections.Generic;

namespace CommandCenter
{
    class CRedMachineLimits
    {
        /// <summary>
        /// Mode codes kept in CurrentMode; each value equals both the modeSupport index and the
        /// decodeValidControls case for that mode.
        /// </summary>
        private const int SINE = 0;
        private const int DC = 1;
        private const int SQUARE = 2;

        //this represents Balance/Heat limit score
        private short phaseBalHighLimit;
        private short phaseBalLowLimit;

        /// <summary>
        /// Loaded from compositValues[0] (high) and compositValues[1] (low) in every mode.
        /// </summary>
        private short DCOffsetHighLimit;
        private short DCOffsetLowLimit;

        /// <summary>
        /// Set by decodeValidControls to show which controls the decoded mode turns on.
        /// </summary>
        private bool BalanceCtrl;
        private bool DcOffsetCtrl;
        private bool FrequencyCtrl;

        /// <summary>
        /// SINE until a decode matches a mode; an unmatched decode leaves it unchanged.
        /// </summary>
        private short CurrentMode;

        /// <summary>
        /// Needs at least four entries once any mode matches: [0] DC high, [1] DC low, [2] balance
        /// high, [3] balance low. A shorter list throws on indexing.
        /// </summary>
        private List<short> compositValues;

        /// <summary>
        /// Empty by default so IndexOf works before any description is set; with an empty
        /// description nothing matches and decode returns false.
        /// </summary>
        private string processDesc="";

        private BalanceForm BalanceControls;

        public CRedMachineLimits()
        {
            CurrentMode = SINE;
            BalanceControls = null;
            

        }

        public void setBalanceForm(BalanceForm myBalanceform)
        {
            BalanceControls = myBalanceform;
        }
        public void setProcessDescription(string description)
        {
            processDesc = description;
        }

        public void setCompositValues(List<short> myComposits)
        {
            compositValues = myComposits;
        }


        public short getCurrentMode()
        {
            return CurrentMode;
        }
        public short getDCOffsetHighlimit()
        {
            return DCOffsetHighLimit;
        }

        public short getDCOffsetLowLimit()
        {
            return DCOffsetLowLimit;
        }

        public short getBalanceHighLimit()
        {
            return phaseBalHighLimit;
        }

        public short getBalanceLowLimit()
        {
            return phaseBalLowLimit;
        }        

        public bool getBalanceCtrlonOff()
        {
            return BalanceCtrl;
        }

        public bool getDCOffsetCtrlonOff()
        {
            return DcOffsetCtrl;
        }

        public bool getFreqnecyControlonOff()
        {
            return FrequencyCtrl;
        }
      

        /// <summary>
        /// Searches the description for each case-sensitive token and applies the settings of every
        /// mode it finds, in array order. "Sine DC" ends as DC with all controls off. Returns true
        /// if any token was found.
        /// </summary>
        public bool decodeModeDescription()
        {
            
            int[] modeSupport = new int[3]; // Sine, DC, Sq
            int decodePointer=0;
            bool isValid=false;

            modeSupport[0] = processDesc.IndexOf("Sine");
            modeSupport[1] = processDesc.IndexOf("DC");
            modeSupport[2] = processDesc.IndexOf("Sq");

            //for sine, Display/ctrl heat /0,1,2
            foreach (int i in modeSupport)
            {
                // IndexOf gives -1 when the token is absent, and 0 or more when it is present
                // anywhere.
                if (i >= 0)
                {
                   decodeValidControls(decodePointer);
                   isValid = true;
                }
                decodePointer++;
            }
            return isValid;
          
        }

   
        /// <summary>
        /// All cases load the same four limits and differ only in the flags and the mode. An index
        /// outside 0 to 2 changes nothing.
        /// </summary>
        private void decodeValidControls(int idxPosition)
        {
            switch (idxPosition)
            {
                case 0:
                    DcOffsetCtrl=true;
                    DCOffsetHighLimit = compositValues[0];
                    DCOffsetLowLimit = compositValues[1];
                    BalanceCtrl = false;
                    phaseBalHighLimit = compositValues[2];
                    phaseBalLowLimit = compositValues[3];
                    FrequencyCtrl=false;
                    CurrentMode =SINE;

                    break;

                // DC turns every control off.
                case 1:    
                    DcOffsetCtrl = false;
                    DCOffsetHighLimit = compositValues[0];
                    DCOffsetLowLimit = compositValues[1];
                    BalanceCtrl = false;
                    phaseBalHighLimit = compositValues[2];
                    phaseBalLowLimit = compositValues[3];
                    FrequencyCtrl = false;
                    CurrentMode = DC;

                    break;

                // Square is the only mode that turns on balance and frequency control.
                case 2:
                    DcOffsetCtrl = true;
                    DCOffsetHighLimit = compositValues[0];
                    DCOffsetLowLimit = compositValues[1];
                    BalanceCtrl = true;
                    phaseBalHighLimit = compositValues[2];
                    phaseBalLowLimit = compositValues[3];
                    FrequencyCtrl = true;
                    CurrentMode = SQUARE;
                    break;


            }

        }


    }
  
}
