/*
 * Holds eleven independent boolean flags, each with a public getter and setter. Every flag starts
 * false, and nothing in this class reads, combines or validates them.
 */
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;

namespace PowerWaveManager.BusinessLogic
{
    public class DisplayFilters
    {
        public bool WCFeedbacks { get; set; }
        public bool WDFeedbacks { get; set; }
        public bool ArcStatus { get; set; }

        public bool WCAction520 { get; set; }

        public bool RobotRq { get; set; }

        public bool RobotRs { get; set; }

        public bool RqToRobot { get; set; }

        public bool RsToRobot { get; set; }

        public bool Commands { get; set; }

        public bool WCEventToRobot { get; set; }

        public bool WFS { get; set; }
    }
}
