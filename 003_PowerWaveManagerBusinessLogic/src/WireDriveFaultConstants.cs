namespace PowerWaveManager.BusinessLogic
{
    /// <summary>
    /// Constants of the WireDrive Fault bit set from the WireDrive ArcLink Document
    /// !!! WARNING these are specific indexes != the documented index, bit mask are specifically encoded !!!
    /// </summary>
    public class WireDriveFaultConstants
    {
        /// <summary>
        /// Miscellaneous Motor problem (early warning to overcurrent)
        /// </summary>
        public const uint MotorMiscellaneousFault = 0b_0000_0000_0000_1000_0000_0000_0000_0000;
        /// <summary>
        /// Each fault is one bit in the Faults word, so several faults can be set at once and are
        /// tested with a bitwise AND.
        /// </summary>
        public const uint MotorTemperatureFault = 0b_0000_0000_0000_0100_0000_0000_0000_0000;
        public const uint MotorStuckFault = 0b_0000_0000_0000_0010_0000_0000_0000_0000;
        public const uint MotorOvervoltageFault = 0b_0000_0000_0000_0000_0000_1000_0000_0000;
        public const uint MotorOverloadFault = 0b_0000_0000_0000_0000_0000_0010_0000_0000;
        public const uint OvercurrentFault = 0b_0000_0000_0000_0000_0000_0001_0000_0000;

        /// <summary>
        /// The shutdown flags occupy the two lowest bits, separate from the motor fault bits in the
        /// upper range.
        /// </summary>
        public const uint Shutdown2Fault = 0b_0000_0000_0000_0000_0000_0000_0000_0010;
        public const uint Shutdown1Fault = 0b_0000_0000_0000_0000_0000_0000_0000_0001;
    }
}
