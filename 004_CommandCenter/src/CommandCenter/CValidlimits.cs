/*
 * Three flags, all false at construction, recording whether the frequency, balance and DC offset
 * limits are valid.
 */
namespace CommandCenter
{
   public class CValidLimits
    {
        public bool freqLimitvalid{get;set;}
        public bool BalanceLimitValid { get; set; }
        public bool DCOffsetValid { get; set; }

        public CValidLimits() 
        {
            freqLimitvalid = false;
            BalanceLimitValid = false;
            DCOffsetValid = false;
        }

    }
}
