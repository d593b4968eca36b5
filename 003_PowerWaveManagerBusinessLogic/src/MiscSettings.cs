/*
 * Holds miscellaneous machine settings as plain get/set properties, with on/off options as
 * booleans and selectable options as strings, and no validation or behavior.
 */
namespace PowerWaveManager.BusinessLogic
{
    public class MiscSettings
    {
        public bool WorkpointInAmps { get; set; }
        public bool TrimInVolts { get; set; }
        public bool AutoDrive { get; set; }
        public bool TouchRetractStarting { get; set; }
        public bool RetractStartRamping { get; set; }
        public string SystemType { get; set; }
        public string WeldSet { get; set; }
        public string AmperageCTWDSelection { get; set; }
        public string SenseLeadLossAction { get; set; }
    }
}
