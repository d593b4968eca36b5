/*
 * Groups the display units for amperage, voltage, wire feed speed and motor amperage.
 */
using GARSAREX.ArcLink;

namespace PowerWaveManager.BusinessLogic.ObserverClasses
{
    public class ObserverUnits
    {
        public Units Amperage { get; set; }
        public Units Voltage { get; set; }
        public Units WFS { get; set; }
        public Units MotorAmperage { get; set; }
    }
}
