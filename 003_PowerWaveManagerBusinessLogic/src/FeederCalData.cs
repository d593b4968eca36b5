namespace PowerWaveManager.BusinessLogic
{
    /// <summary>
    /// This holds data values for the calibration page.
    /// </summary>
    public class FeederCalData
    {
        /// <summary>
        /// Gets or sets the state of the calibration.
        /// </summary>
        /// <value>
        /// The state of the calibration.
        /// </value>
        public AutoDriveSACalibrationState CalibrationState { get; set; }

        /// <summary>
        /// Gets a value indicating whether this <see cref="FeederCalData"/> is calibrating.
        /// </summary>
        /// <value>
        ///   <c>true</c> if calibrating; otherwise, <c>false</c>.
        /// </value>
        public bool Calibrating { get; set; }

        /// <summary>
        /// Gets or sets the cold inch WFS.
        /// </summary>
        /// <value>
        /// The cold inch WFS.
        /// </value>
        public decimal ColdInchWfs { get; set; }

        /// <summary>
        /// Gets a value indicating whether [enable WFS command].
        /// </summary>
        /// <value>
        /// true if [enable WFS command]
        /// </value>
        public bool EnableWFSCommand { get; set; }

        /// <summary>
        /// Gets a value indicating whether [enable WFS run stop].
        /// </summary>
        /// <value>
        /// true if [enable WFS run stop]
        /// </value>
        public bool EnableWFSRunStop { get; set; }

        /// <summary>
        /// Gets a value indicating whether [enable WFS ratio restore default].
        /// </summary>
        /// <value>
        /// true if [enable WFS ratio restore default]
        /// </value>
        public bool EnableWFSRatioRestoreDefault { get; set; }

        /// <summary>
        /// Gets a value indicating whether [enable WFS feedback].
        /// </summary>
        /// <value>
        /// true if [enable WFS feedback]
        /// </value>
        public bool EnableWFSFeedback { get; set; }

        /// <summary>
        /// Gets a value indicating whether [has WFS feedback].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [has WFS feedback]; otherwise, <c>false</c>.
        /// </value>
        public bool HasWFSFeedback { get; set; }

        /// <summary>
        /// Gets or sets the WFS feedback.
        /// </summary>
        /// <value>
        /// The WFS feedback.
        /// </value>
        public decimal WFSFeedback { get; set; }

        /// <summary>
        /// Gets a value indicating whether [enable WFS external measured].
        /// </summary>
        /// <value>
        /// true if [enable WFS external measured]
        /// </value>
        public bool EnableWFSExternalMeasured { get; set; }

        /// <summary>
        /// Gets or sets the WFS external measured.
        /// </summary>
        /// <value>
        /// The WFS external measured.
        /// </value>
        public decimal WFSExternalMeasured { get; set; }

        /// <summary>
        /// Gets or sets the WFS external measured text.
        /// </summary>
        /// <value>
        /// The WFS external measured text.
        /// </value>
        public string WFSExternalMeasuredText { get; set; }

        /// <summary>
        /// Gets a value indicating whether [enable WFS ratio].
        /// </summary>
        /// <value>
        /// True if [enable WFS ratio]
        /// </value>
        public bool EnableWFSRatio { get; set; }

        /// <summary>
        /// Gets a value indicating whether [enable WS ratio save].
        /// </summary>
        /// <value>
        /// True if [enable WS ratio save]
        /// </value>
        public bool EnableWSRatioSave { get; set; }

        /// <summary>
        /// Gets or sets the WFS ratio.
        /// </summary>
        /// <value>
        /// The WFS ratio.
        /// </value>
        public decimal TheWFSRatio { get; set; }

        /// <summary>
        /// Gets a value indicating whether [modified ratio].
        /// </summary>
        /// <value>
        /// True if [modified ration]
        /// </value>
        public bool ModifiedRatio { get; set; }

        /// <summary>
        /// Gets or sets the WFS command.
        /// </summary>
        /// <value>
        /// The WFS command.
        /// </value>
        public decimal WFSCommand { get; set; }

        /// <summary>
        /// Gets or sets the lim WFS command low.
        /// </summary>
        /// <value>
        /// The lim WFS command low.
        /// </value>
        public decimal LimWFSCommandLow { get; set; }

        /// <summary>
        /// Gets or sets the lim WFS command high.
        /// </summary>
        /// <value>
        /// The lim WFS command high.
        /// </value>
        public decimal LimWFSCommandHigh { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [warning ff accepted].
        /// </summary>
        /// <value>
        /// true if [warning ff accepted]
        /// </value>
        public bool WarningFFAccepted { get; set; }

        /// <summary>
        /// Gets or sets the previous cold inch WFS setting.
        /// </summary>
        /// <value>
        /// The previous cold inch WFS setting.
        /// </value>
        public decimal PrevColdInchWFSSetting { get; set; }
    }
}
