/*
 * Property bag of ten doubles: a trim minimum and maximum plus a low and high pair for each of
 * four wave controllers. Every value starts at 0, and nothing checks that low is below high.
 */
using GARSAREX.ArcLink;

namespace PowerWaveManager.BusinessLogic.GARSAREXHelpers
{
    public class WeldControllerLimits
    {
        public double TrimMin { get; set; }
        public double TrimMax { get; set; }
        public double WaveController1Low { get; set; }
        public double WaveController1High { get; set; }
        public double WaveController2Low { get; set; }
        public double WaveController2High { get; set; }
        public double WaveController3Low { get; set; }
        public double WaveController3High { get; set; }
        public double WaveController4Low { get; set; }
        public double WaveController4High { get; set; }
    }
}
