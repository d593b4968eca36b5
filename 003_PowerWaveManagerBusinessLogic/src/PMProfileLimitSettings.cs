/*
 * Carries one profile's production-monitoring limit configuration as plain settable values: a
 * profile source, a limit action per monitored quantity, and matching tolerances, warning levels
 * and required flags, with no validation or logic.
 */
namespace PowerWaveManager.BusinessLogic
{
    /// <summary>
    ///     Library class that holds a collection of PM-Data limit settings
    /// </summary>
    public class PMProfileLimitSettings
    {
        public ProfileSelectionSource ProfileSource { get; set; }
        public LimitAction StatsTimeAction { get; set; }
        public LimitAction AmpLimitAction { get; set; }
        public LimitAction VoltLimitAction { get; set; }
        public LimitAction WfsLimitAction { get; set; }
        public bool WeldScoreEnabled { get; set; }
        public LimitAction WeldScoreLimitAction { get; set; }
        /// <summary>
        /// Tolerances are doubles, while the warning levels below are decimals; values are stored
        /// as set, with no range check.
        /// </summary>
        public double AmpLimitTolerance { get; set; }
        public double VoltLimitTolerance { get; set; }
        public double WFSLimitTolerance { get; set; }
        public double WeldScoreLimitTolerance { get; set; }
        public decimal AmpWarningLevelPct { get; set; }
        public decimal VoltWarningLevelPct { get; set; }
        public decimal DurationWarningLevelPct { get; set; }
        public decimal WFSWarningLevelPct { get; set; }
        public decimal WeldScoreWarningLevelPct { get; set; }
        /// <summary>
        /// Required flags are independent of the matching actions and tolerances, and nothing here
        /// keeps them consistent.
        /// </summary>
        public bool WeldScoreLimitRequired { get; set; }
        public bool CurrentLimitRequired { get; set; }
        public bool VoltageLimitRequired { get; set; }
        public bool DurationLimitRequired { get; set; }
        public bool WFSLimitRequired { get; set; }
    }
}
