/*
 * Carries four statistics strings. Each starts as an empty string rather than null, so readers
 * need no null check before anything is assigned.
 */
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;

namespace PowerWaveManager.BusinessLogic
{
    public class EthernetStats
    {
        public string Stats { get; set; } = string.Empty;
        public string TxStats { get; set; } = string.Empty;
        public string RxStats { get; set; } = string.Empty;
        public string UDPStats { get; set; } = string.Empty;
    }
}
