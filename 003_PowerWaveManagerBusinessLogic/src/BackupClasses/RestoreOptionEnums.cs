using System;
using PowerWaveManager.BusinessLogic.ObserverClasses;
using PowerWaveManager.BusinessLogic.WeldScoreClasses;

using PowerWaveManager.WeldScore;

namespace PowerWaveManager.BusinessLogic.BackupClasses
{

    /// <summary>
    /// Backed by a byte, so every value must stay within 0 to 255; None sits after the two real
    /// step modes at value 2.
    /// </summary>
    public enum TriggerMode : byte
    {
        TwoStep = 0,
        FourStep = 1,
        None = 2,
    }
    /// <summary>
    /// Three-way override where UseDefault is zero, so a freshly created value or field means
    /// "leave as is" rather than false.
    /// </summary>
    public enum TriState
    {
        UseDefault = 0,
        ForceFalse = UseDefault + 1,
        ForceTrue = ForceFalse + 1
    };
    //...RestoreObjects contain Objects that correspond to Things
    //...that are Save to File in a Backup ...
    //.. The RestoreObject contains the Bits Inside
    //Most Restore Objects are Flags that allow you to Specify Exactly What should Restored
    //for example ...  allow partial restores of a Backup ...  say select DeviceNetSettings and|| or Setup and not|| MacID
    #region Restore Flags
    [Flags]
    public enum RestoreDeviceNetOptions
    {
        None = 0,
        DeviceNetSettings = 1 << 0,
        DeviceNetSetup = 1 << 1,
        /// <summary>
        /// Separate bit from the other DeviceNet settings so settings and setup can be restored
        /// while the MAC ID is kept.
        /// </summary>
        MACId = 1 << 2,
        // Names the PowerWaveManager screens use.
        Config = DeviceNetSettings,
        Configuration = DeviceNetSetup,
        MACID = MACId,
    }

    [Flags]
    public enum RestoreJobModeInterfaceOptions
    {
        None = 0,
        JobModeSettings = 1 << 0,
        // Names the PowerWaveManager screens use.
        Memories = JobModeSettings,
    }

    [Flags]
    public enum RestoreMiscellaneousOptions
    {
        None = 0,
        WeldControllerOptions = 1 << 0,
        WeldControllerCommandOptions = 1 << 1,
        WeldControllerAdvancedOptions = 1 << 2,
        SleepAndHibernate = 1 << 3,
        /// <summary>
        /// New options must take the next unused shift; reusing a bit makes two choices
        /// indistinguishable.
        /// </summary>
        SupervisoryOutputTimers = 1 << 4,
        // Names the PowerWaveManager screens use.
        Preferences = WeldControllerOptions,
        Device = WeldControllerCommandOptions,
        AdvancedDevice = WeldControllerAdvancedOptions,
        SleepHibernate = SleepAndHibernate,
        SupervisoryOutputs = SupervisoryOutputTimers,
    }

    [Flags]
    public enum RestoreNetworkOptions
    {
        None = 0,
        NetworkSettings = 1 << 0,
        TCPIP = 1 << 1,
        Security = 1 << 2,
        CommSetup = 1 << 3,
        // Names the PowerWaveManager screens use.
        Adapter = NetworkSettings,
        TCP = TCPIP,
        Communications = CommSetup,
    }

    [Flags]
    public enum RestoreProdMonOptions
    {
        None = 0,
        ProdMonConfiguration = 1 << 0,
        WeldProfileSelectionMethod = 1 << 1,
        OutOfLimitActionSettings = 1 << 2,
        WeldProfileLimits = 1 << 3,
        WirePackageSettings = 1 << 4,
        EmailSettings = 1 << 5,
        /// <summary>
        /// Bits 0 to 6 are used, so this set fits well inside the int backing type.
        /// </summary>
        MachineName = 1 << 6,
        // Names the PowerWaveManager screens use.
        Config = ProdMonConfiguration,
        PSM = WeldProfileSelectionMethod,
        OOLA = OutOfLimitActionSettings,
        PLs = WeldProfileLimits,
        PSMnPoints = WirePackageSettings,
        CheckPoint = MachineName,
    }

    [Flags]
    public enum RestoreUserInterfaceOptions
    {
        None = 0,
        UserInterfaceSettings = 1 << 0,
        SetupSecuritySettings = 1 << 1,
        MemoriesAndLimits = 1 << 2,
        // Names the PowerWaveManager screens use.
        Settings = UserInterfaceSettings,
        Security = SetupSecuritySettings,
        Memories = MemoriesAndLimits,
    }

    [Flags]
    public enum RestoreWaterCoolerOptions
    {
        None = 0,
        WaterCoolerSettings = 1 << 0,
        // Names the PowerWaveManager screens use.
        Settings = WaterCoolerSettings,
    }

    [Flags]
    public enum RestoreWeldModeOptions
    {
        None = 0,
        WeldModeFavorites = 1 << 0,
        // Names the PowerWaveManager screens use.
        Favorites = WeldModeFavorites,
    }

    [Flags]
    public enum RestoreWeldScoreOptions
    {
        None = 0,
        WeldScoreParameters = 1 << 0,
        // Names the PowerWaveManager screens use.
        VST = WeldScoreParameters,
    }

    /// <summary>
    /// Each Wi-Fi area, including MQTT, is a separate bit so any subset can be restored.
    /// </summary>
    [Flags]
    public enum RestoreWifiOptions
    {
        None = 0,
        WifiSettings = 1 << 0,
        ConfigurationSettings = 1 << 1,
        StaticSettings = 1 << 2,
        DirectConnectionSettings = 1 << 3,
        MQTTSettings = 1 << 4,
        // Names the PowerWaveManager screens use.
        Settings = WifiSettings,
        Config = ConfigurationSettings,
        StaticIP = StaticSettings,
        MainConnect = DirectConnectionSettings,
        MQTT = MQTTSettings,
    }

    [Flags]
    public enum RestoreWireFeederOptions
    {
        None = 0,
        WireFeederSettings = 1 << 0,
        SetupSettings = 1 << 1,
        PushPullOptions = 1 << 2,
        // Names the PowerWaveManager screens use.
        Settings = WireFeederSettings,
        Setup = SetupSettings,
        PushPull = PushPullOptions,
        Diag = WireFeederSettings,
        WireSetup = SetupSettings,
    }

    #endregion Restore Flags
}
