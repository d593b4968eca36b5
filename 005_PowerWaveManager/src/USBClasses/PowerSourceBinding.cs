using PowerWaveManager.BusinessLogic.USBClasses;

namespace PowerWaveManager
{
    /// <summary>A row of the operator key's grid of allowed power sources.</summary>
    public class PowerSourceBinding
    {
        public string Name { get; set; }
        public string Model { get; set; }
        public bool SupervisorOnly { get; set; }
        public USBAccessPowerSource KeyPS { get; set; }
    }
}
