/*
 * Low and high workpoint bounds for the start, weld and crater phases, held as plain settable
 * doubles.
 */
namespace PowerWaveManager.BusinessLogic
{
	public class WorkpointLimits
	{
		public double WeldWorkpointLow { get; set; }

        public double WeldWorkpointHigh { get; set; }

        public double StartWorkpointLow { get; set; }

        public double StartWorkpointHigh { get; set; }

        public double CraterWorkpointLow { get; set; }

        public double CraterWorkpointHigh { get; set; }
	}
}
