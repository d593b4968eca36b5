/*
 * Plain wire package settings: density choice or user value, initial, current and warning weights,
 * diameter, consumable serial, drive name, low limit and density option labels, with no logic.
 */
namespace PowerWaveManager.BusinessLogic
{
	public class WirePackageSettings
	{
		public int MetalDensitySelection { get; set; }

        public double MetalDensityUserDefined { get; set; }

        public double InitialWeight { get; set; }

        public double CurrentWeight { get; set; }

        public double WarningWeight { get; set; }

        public string WireDiameter { get; set; }

        public string ConsumableSerialNumber { get; set; }

        public string WireDriveName { get; set; }

        public float CurrentConsumableLowLimit { get; set; }

        public string[] MetalDensityOptions { get; set; }        
	}
}
