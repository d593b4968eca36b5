/*
 * Groups the restore choices into one object, with a settable property for each area, such as
 * network, user interface, cable settings, production monitoring, wire feeder, weld score and
 * water cooler. The class only stores these groups and applies none of them.
 */
namespace PowerWaveManager.BusinessLogic.BackupClasses
{
    public class RestoreOptions
    {
        public RestoreNetworkOptions Network { get; set; }

        public RestoreUserInterfaceOptions UserInterface { get; set; }

        public RestoreCableSettingsOptions CableSettings { get; set; }

        public RestoreMiscellaneousOptions Miscellaneous { get; set; }

        public RestoreDeviceNetOptions DeviceNet { get; set; }

        public RestoreProdMonOptions ProdMon { get; set; }

        public RestoreWireFeederOptions WireFeeder { get; set; }

        public RestoreWeldScoreOptions WeldScore { get; set; }

        public RestoreCheckpointOptions Checkpoint { get; set; }

        public RestoreAnybusOptions Anybus { get; set; }

        public RestoreWifiOptions Wifi { get; set; }

        public RestoreWaterCoolerOptions WaterCooler { get; set; }

        public RestoreWeldModeOptions WeldMode { get; set; }

        public RestoreJobModeInterfaceOptions JobModeInterface { get; set; }
    }
}
