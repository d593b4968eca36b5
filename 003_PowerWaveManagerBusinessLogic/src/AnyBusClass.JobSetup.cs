namespace PowerWaveManager.BusinessLogic
{
    public partial class AnyBusClass
    {
        /// <summary>
        /// Rows of jobSetupInfoList that SetupDisplayInformation names, rows 0 to 17 of the list
        /// that CreateJobSetupInfoList builds: the first row holds the job's weld mode, which the
        /// limit checks take; then the two times and the start and peak phases in order. Rows 18
        /// on SetupDisplayInformation reaches by number.
        /// </summary>
        public enum EIdSetupJobsIndex
        {
            JobDescription = 0,
            CurrentRamp,
            SlopeTime,
            Start_Mode,
            Start_Trim,
            Start_WC1,
            Start_WC2,
            Start_WC3,
            Start_WC4,
            Start_Motor_Speed,
            DeltaTimeTSMRamp,
            Peak_Mode,
            Peak_Trim,
            Peak_WC1,
            Peak_WC2,
            Peak_WC3,
            Peak_WC4,
            Peak_Motor_Speed,
        }

        /// <summary>Unit codes of GetUnitString.</summary>
        public enum EUnits
        {
            UnitsTime1 = 17,
            WireUnitsEnglish = 34,
        }

        /// <summary>
        /// Bit 0 of modeDescriptor hides the motor speed rows; bits 1 and 4 to 7 of modeRelevantMask
        /// (as GetWeldModeInfo reads it) show the trim and the four wave controller rows. And the
        /// workpoint name of a wire feed speed mode.
        /// </summary>
        public static class Parameters
        {
            public const uint BIT0_HIDE_MOTORSPEED_MODE = 0x0001;
            public const uint BIT1_TRIM_PARAMETER = 0x0002;
            public const uint BIT4_WAVECONTROLLER1_PARAMETER = 0x0010;
            public const uint BIT5_WAVECONTROLLER2_PARAMETER = 0x0020;
            public const uint BIT6_WAVECONTROLLER3_PARAMETER = 0x0040;
            public const uint BIT7_WAVECONTROLLER4_PARAMETER = 0x0080;
            public const string JOB_NAME_FAMILY_WFS = "WFS";
        }
    }
}
