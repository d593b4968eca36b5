namespace PowerWaveManager.BusinessLogic.ObserverClasses
{
    /// <summary>
    /// Stores the number of decimal places to use when displaying observed parameters.
    /// </summary>
    public class ObserverDecimalPlaces
    {
        public int Amperage { get; set; }
        public int Voltage { get; set; }
        public int WFS { get; set; }
        public int TE { get; set; }
        public int Workpoint { get; set; }
        public int WeldScoreInst { get; set; }
        public int WeldScoreAvg { get; set; }
        public int GlobalScaleFactor { get; set; }
        public int MotorAmperage { get; set; }
    }
}
