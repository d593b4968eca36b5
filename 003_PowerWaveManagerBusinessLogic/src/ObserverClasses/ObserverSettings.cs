namespace PowerWaveManager.BusinessLogic.ObserverClasses
{
    /// <summary>
    //Stores "Observer" window settings that never change, including charts to be shown.
    /// </summary>
    public class ObserverSettings
    {
        public bool ShowAmpsChart { get; set; }
        public bool ShowVoltageChart { get; set; }
        public bool ShowWFSChart { get; set; }
        public bool ShowWeldScoreChart { get; set; }
        public bool ShowGSFChart { get; set; }
        public bool ShowTEChart { get; set; }
        public bool ShowMotorAmperage { get; set; }
        public bool ShowOnOffButton { get; set; }
        public int Fanout { get; set; }
        public int Height { get; set; }
    }
}
