/*
 * Enumerations for a calibration state machine, limit actions, profile selection source,
 * required-limit flags, a test status and a sector data source. Several add alias members that
 * reuse an earlier number, so an alias and its target are the same value, and a few add numbers of
 * their own.
 */
using System;

namespace PowerWaveManager.BusinessLogic
{
    public enum AutoDriveSACalibrationState
    {
        Inactive = 0,
        Inactive_GoingActive = 1,
        ActiveAwaitingWFSCommand = 2,
        ActiveHaveWFSCommand = 3,
        ActiveWFSCommandSetasColdInchWFS = 4,
        ActiveFastForwardOff_TurnFastForwardOn = 5,
        ActiveFastForwardOn_EnableWFSFeedback = 6,
        ActiveFastForwardOn_TurnFastForwardOff = 7,
        ActiveFastForwardOff_AwaitingWFSMeasured = 8,
        ActiveFastForwardOff_HaveWFSMeasured_CalculateRatio = 9,
        ActiveFastForwardOff_AllowRatioActions = 10,
        ActiveFastForwardOff_SetFastForwardWFS_TurnFastForwardOn = 11,
        ActiveFastForwardOn_TurnFastForwardOffandAbort = 12,
        Active_GoingInactive = 13,
        // Names the PowerWaveManager screens use.
        IdleNoEditDone = Inactive,
        NewFSMEnteredGetRatio = 15,
        WFSCommandEnteredGetMeasured = 16,
        MeasuredEnteredGetRatio = 17,
        AcceptMeasuredGetValidInput = 18,
        RestoreUserSettingOrGetValidInput = ActiveFastForwardOff_AllowRatioActions,
        CalibrationCompleteDataValid = 20,
        CalibrationResetKeepCurrentData = Active_GoingInactive,
    }

    public enum LimitAction
    {
        NoAction = 0,
        LogEvent = 1,
        FaultSystem = 2,
        AlarmLatch = 3,
        // Names the PowerWaveManager screens use.
        None = NoAction,
        Warn = LogEvent,
    }

    public enum ProfileSelectionSource
    {
        Workpoint = 0,
        AnalogIO = 1,
        UIMemory = 2,
        ExternalController = 3,
        // Names the PowerWaveManager screens use: the configuration screen's workpoint choice is
        // Discrete and its external choice Front, as it reads the workpoint flag back.
        Front = ExternalController,
        Analog = AnalogIO,
        Memory = UIMemory,
        Discrete = Workpoint,
    }

    /// <summary>
    /// Values combine bitwise; for example CurrentOver | VoltageUnder is 2 | 4 = 6, and testing 6
    /// with HasFlag(VoltageLow) succeeds because VoltageUnder is the same bit.
    /// </summary>
    [Flags]
    public enum RequiredLimits
    {
        None = 0,
        CurrentLow = 1,
        CurrentHigh = 2,
        VoltageLow = 4,
        VoltageHigh = 8,
        WFSLow = 16,
        WFSHigh = 32,
        DurationLow = 64,
        DurationHigh = 128,
        WeldScoreLow = 256,
        /// <summary>
        /// Bit 15 (32768), far above the limit bits, so it can be set alongside any of them.
        /// </summary>
        RequiredEnabled = 32768,
        // Names the PowerWaveManager screens use.
        CurrentOver = CurrentHigh,
        CurrentUnder = CurrentLow,
        VoltageOver = VoltageHigh,
        VoltageUnder = VoltageLow,
        WfsOver = WFSHigh,
        WfsUnder = WFSLow,
        DurationOver = DurationHigh,
        DurationUnder = DurationLow,
        WeldScoreUnder = WeldScoreLow,
        /// <summary>
        /// A new bit, 512, with no counterpart among the members above, unlike the other aliases
        /// here.
        /// </summary>
        WeldScoreOver = 512,
        AmpHigh = CurrentHigh,
        AmpLow = CurrentLow,
        VoltHigh = VoltageHigh,
        VoltLow = VoltageLow,
        WeldScore = WeldScoreLow,
        RequiredLimitsDetected = RequiredEnabled,
    }

    public enum STTTestStatus
    {
        Passed = 0,
        Failed = 1,
        Undetermined = 2,
        // Names the PowerWaveManager screens use.
        Pass = Passed,
        /// <summary>
        /// A new value, 3, beside the three base members 0 to 2.
        /// </summary>
        Skip = 3,
    }

    public enum UserWeldSetSectorDataSource
    {
        None = 0,
        File = 1,
        Machine = 2,
        Erase = 3
    }
}
