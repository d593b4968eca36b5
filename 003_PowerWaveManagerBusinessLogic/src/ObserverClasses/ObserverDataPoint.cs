/*
 * One sample of a logged weld, as stored in its dataPoints list.
 */
namespace PowerWaveManager.BusinessLogic.ObserverClasses
{
    public class ObserverDataPoint
    {
        public long pc_time;
        public double time;
        public double a;
        public double v;
        public double wfs;
        public double gsf;
        public double weldscore;
        public double te;
        public double motorAmperage;
    }
}
