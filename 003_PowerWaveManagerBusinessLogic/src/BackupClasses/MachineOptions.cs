/*
 * Holds on/off flags for optional machine features and supported functions; each starts false and
 * holds no logic beyond get and set.
 */
namespace PowerWaveManager.BusinessLogic.BackupClasses
{
    public class MachineOptions
    {
        public MachineOptions()
        {

        }

		public bool HasAnybus { get; set; }
		public bool HasWifi { get; set; }
		public bool HasSmartCooler { get; set; }
		public bool HasBluetooth { get; set; }
		public bool HasAutomationInterface { get; set; }
		public bool SupportsSleepHibernate { get; set; }
		public bool SupportsFavorites { get; set; }
		public bool SupportsMQTT { get; set; }
		public bool SupportsSupervisoryTimers { get; set; }

	}
}
