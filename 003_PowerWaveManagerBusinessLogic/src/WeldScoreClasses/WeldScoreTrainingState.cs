/*
 * Holds one state's ten training statistics as doubles, in the order the sector class stores them
 * as 4-byte floats, 40 bytes per state. The copy constructor copies all ten fields; a null source
 * leaves every field at zero.
 */
namespace PowerWaveManager.BusinessLogic.WeldScoreClasses
{
    public class WeldScoreTrainingState
    {
        public double execCountAvg = 0;
        public double execCountStdev = 0;
        public double vAvg = 0;
        public double vStdev = 0;
        public double iAvg = 0;
        public double iStdev = 0;
        public double vVarAvg = 0;
        public double vVarStdev = 0;
        public double iVarAvg = 0;
        public double iVarStdev = 0;

        public WeldScoreTrainingState()
        {
        }

        public WeldScoreTrainingState(WeldScoreTrainingState other)
        {
            if (other != null)
            {
                CopyFrom(other); //copy using -this = other-
            }
        }

        /// <summary>
        /// A field added to this class must also be added here and to the sector's read and write
        /// code, or copies and stored data will lose it.
        /// </summary>
        private void CopyFrom(WeldScoreTrainingState other)
        {
            execCountAvg = other.execCountAvg;
            execCountStdev = other.execCountStdev;
            vAvg = other.vAvg;
            vStdev = other.vStdev;
            iAvg = other.iAvg;
            iStdev = other.iStdev;
            vVarAvg = other.vVarAvg;
            vVarStdev = other.vVarStdev;
            iVarAvg = other.iVarAvg;
            iVarStdev = other.iVarStdev;
        }
    }
}
