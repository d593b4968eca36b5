using System.Linq;

using GARSAREX;
using PowerWaveManager.BusinessLogic.UserMemoryClasses;


namespace PowerWaveManager.BusinessLogic.USBClasses
{
    /// <summary>
    /// This class contains a record of a power source that has been found on the network, when  using the access USB.
    /// </summary>
    public class USBAccessPowerSource
    {

        /// <summary>
        /// The name of the machine.
        /// </summary>
        public string MachineName { get; set; }

        /// <summary>
        /// The machine type name.
        /// </summary>
        public string ModelName { get; set; }

        /// <summary>
        /// The IP address of the machine.
        /// </summary>
        public string IPAddress { get; set; }

        /// <summary>
        /// The Ethernet address of the machine.
        /// </summary>
        public string MacAddress { get; set; }
        /// <summary>
        /// The access level of the unit based on the password it's set to.  (Operator, Supervisor, Setup, Service, None)
        /// </summary>
        public string AccessLevel { get; set; }

        /// <summary>
        /// Initializes a new instance of the USBAccessPowerSource class from a GARSAREX Machine Finder record.
        /// </summary>
        /// <param name="mf">The GARSAREX Machine Finder object to populate this instance from.</param>
        public USBAccessPowerSource(MachineFinderRecord mf)
        {
            // AccessLevel is not assigned by this constructor, so it stays null until a caller
            // sets it, unlike the parameterless constructor, which makes every property
            // string.Empty.
            MachineName = mf.prodMonName;
            ModelName = mf.modelName;
            IPAddress = mf.ip.ToString();
            MacAddress = Functions.MacToString(mf.machineMAC);
        }

        /// <summary>
        /// Initializes a new instance of the USBAccessPowerSource class.
        /// Sets each string property to string.empty to avoid null handling.
        /// </summary>
        public USBAccessPowerSource()
        {
            MachineName = string.Empty;
            ModelName = string.Empty;
            IPAddress = string.Empty;
            MacAddress = string.Empty;
            AccessLevel = string.Empty;
        }
    }
}
