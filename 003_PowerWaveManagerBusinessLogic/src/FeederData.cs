using GARSAREX;
using GARSAREX.ArcLink;

using PowerWaveManager.BusinessLogic.GARSAREXHelpers;

using System.Collections.Generic;

namespace PowerWaveManager.BusinessLogic
{
    /// <summary>
    /// Used in PowerWave, DeviceNet, and RP1/WFC Plugins
    /// Contains all built in value conversions to strings
    /// needed to update the view page.
    /// </summary>
    public class FeederData
    {
        #region Public Properties
        /// <summary>
        /// Gets or sets the feedhead select.
        /// </summary>
        /// <value>
        /// The feedhead select.
        /// </value>
        public string FeedheadSelect { get; set; } = string.Empty;

        /// <summary>
        /// Gets or sets the gear select.
        /// </summary>
        /// <value>
        /// The gear select.
        /// </value>
        public string GearSelect { get; set; } = string.Empty;

        /// <summary>
        /// Gets or sets the gas flow rate.
        /// </summary>
        /// <value>
        /// The gas flow rate.
        /// </value>
        public string GasFlowRate { get; set; } = string.Empty;

        /// <summary>
        /// Gets or sets the gas flow units.
        /// </summary>
        /// <value>
        /// The gas flow units.
        /// </value>
        public string GasFlowUnits { get; set; } = string.Empty;

        /// <summary>
        /// Gets or sets the gas type.
        /// </summary>
        /// <value>
        /// The gas type.
        /// </value>
        public string GasType { get; set; } = string.Empty;

        /// <summary>
        /// Gets or sets the set WFS
        /// </summary>
        /// <value>
        /// The set WFS.
        /// </value>
        public string SetWFS { get; set; } = string.Empty; 

        /// <summary>
        /// Gets or sets the set WFS high limit.
        /// </summary>
        /// <value>
        /// The set WFS high limit.
        /// </value>
        public string SetWFSHigh { get; set; } = string.Empty; 

        /// <summary>
        /// Gets or sets the set WFS low limit.
        /// </summary>
        /// <value>
        /// The set WFS low limit.
        /// </value>
        public string SetWFSLow { get; set; } = string.Empty; 

        /// <summary>
        /// Gets or sets the actual WFS.
        /// </summary>
        /// <value>
        /// The actual WFS.
        /// </value>
        public string ActualWFS { get; set; } = string.Empty; 

        /// <summary>
        /// Gets or sets the actual WFS
        /// for auxiliary motor if present.
        /// </summary>
        /// <value>
        /// The actual WFS.
        /// </value>
        public string ActualWFSAux { get; set; } = string.Empty;

        /// <summary>
        /// Gets or sets the motor pull current.
        /// </summary>
        /// <value>
        /// The motor pull current.
        /// </value>
        public string MotorPullCurrent { get; set; } = string.Empty;

        /// <summary>
        /// Gets or sets the motor push current.
        /// </summary>
        /// <value>
        /// The motor push current.
        /// </value>
        public string MotorPushCurrent { get; set; } = string.Empty;

        /// <summary>
        /// Gets or sets the motor current.
        /// </summary>
        /// <value>
        /// The motor current.
        /// </value>
        public string MotorCurrent { get; set; } = string.Empty;

        /// <summary>
        /// Gets or sets the motor voltage.
        /// </summary>
        /// <value>
        /// The motor voltage.
        /// </value>
        public string MotorVoltage { get; set; } = string.Empty;

        /// <summary>
        /// Gets or sets the input line voltage.
        /// </summary>
        /// <value>
        /// The input line voltage.
        /// </value>
        public string InputLineVoltage { get; set; } = string.Empty;

        /// <summary>
        /// Gets or sets the motor total time.
        /// </summary>
        /// <value>
        /// The motor total time.
        /// </value>
        public string MotorTotalTime { get; set; } = string.Empty;

        /// <summary>
        /// Gets or sets the shutdown1 byte.
        /// </summary>
        /// <value>
        /// The shutdown1 byte.
        /// </value>
        public byte Shutdown1BH { get; set; }

        /// <summary>
        /// Gets or sets the shutdown2 byte.
        /// </summary>
        /// <value>
        /// The shutdown2 byte.
        /// </value>
        public byte Shutdown2BH { get; set; }

        /// <summary>
        /// Gets a value indicating whether [show shutdown1].
        /// </summary>
        /// <value>
        /// True if [show shutdown1]
        /// </value>
        public bool ShowShutdown1 { get; set; }

        /// <summary>
        /// Gets a value indicating whether [show shutdown2].
        /// </summary>
        /// <value>
        /// True if [show shutdown2]
        /// </value>
        public bool ShowShutdown2 { get; set; }

        /// <summary>
        /// Gets or sets the shutdown1 enums.
        /// </summary>
        /// <value>
        /// The shutdown1 enums.
        /// </value>
        public List<AttributeEnumeration> Shutdown1Enums { get; set; }

        /// <summary>
        /// Gets or sets the shutdown2 enums.
        /// </summary>
        /// <value>
        /// The shutdown2 enums.
        /// </value>
        public List<AttributeEnumeration> Shutdown2Enums { get; set; }

        /// <summary>
        /// Gets a value indicating whether [cold inch forward].
        /// </summary>
        /// <value>
        /// True if [cold inch forward]
        /// </value>
        public bool ColdInchForward { get; set; }

        /// <summary>
        /// Gets a value indicating whether [cold inch reverse].
        /// </summary>
        /// <value>
        /// True if [cold inch reverse]
        /// </value>
        public bool ColdInchReverse { get; set; }

        /// <summary>
        /// Gets a value indicating whether [cold inch forward I/O].
        /// </summary>
        /// <value>
        /// True if [cold inch forward I/O].
        /// </value>
        public bool ColdInchFwdIo { get; set; }

        /// <summary>
        /// Gets a value indicating whether [cold inch reverse I/O].
        /// </summary>
        /// <value>
        /// True if [cold inch reverse I/O]
        /// </value>
        public bool ColdInchRevIo { get; set; }

        /// <summary>
        /// Gets a value indicating whether [enable stall factor].
        /// </summary>
        /// <value>
        /// True if [enable stall factor]
        /// </value>
        public bool EnableStallFactor { get; set; }

        /// <summary>
        /// Gets a value indicating whether [show stall factor].
        /// </summary>
        /// <value>
        /// true if [show stall factor]
        /// </value>
        public bool ShowStallFactor { get; set; }

        /// <summary>
        /// Gets a value indicating whether [enable gun offset].
        /// </summary>
        /// <value>
        /// True if [enable gun offset]
        /// </value>
        public bool EnableGunOffset { get; set; }

        /// <summary>
        /// Gets a value indicating whether [show gun offset].
        /// </summary>
        /// <value>
        /// True if [show gun offset;
        /// </value>
        public bool ShowGunOffset { get; set; }

        /// <summary>
        /// Gets a value indicating whether [show push pull].
        /// </summary>
        /// <value>
        /// True if [show push pull]
        /// </value>
        public bool ShowPushPull { get; set; }

        /// <summary>
        /// Gets a value indicating whether [solenoid].
        /// </summary>
        /// <value>
        /// True if [solenoid]
        /// </value>
        public bool Solenoid { get; set; }

        /// <summary>
        /// Gets a value indicating whether [gas purge].
        /// </summary>
        /// <value>
        /// True if [gas purge]
        /// </value>
        public bool GasPurge { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [show feedhead select].
        /// </summary>
        /// <value>
        /// True if [show feedhead select]
        /// </value>
        public bool ShowFeedheadSelect { get; set; }

        /// <summary>
        /// Gets a value indicating whether [sense lead neg].
        /// </summary>
        /// <value>
        /// True if [sense lead neg]
        /// </value>
        public bool SenseLeadNeg { get; set; }

        /// <summary>
        /// Gets a value indicating whether [motor total time is available].
        /// </summary>
        /// <value>
        /// True if [motor total time is available]
        /// </value>
        public bool MotorTotalTimeIsAvailable { get; set; }

        /// <summary>
        /// Gets a value indicating whether [faults enabled].
        /// </summary>
        /// <value>
        /// True if [faults enabled]
        /// </value>
        public bool FaultsEnabled { get; set; }

        /// <summary>
        /// Gets faults.
        /// </summary>
        /// <value>
        /// The faults.
        /// </value>
        public uint Faults { get; set; }
        #endregion
    }
}
