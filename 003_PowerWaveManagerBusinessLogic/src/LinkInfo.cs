/*
 * Holds link status values: a physical-link flag, a CPU load byte and three text descriptions.
 */
namespace PowerWaveManager.BusinessLogic
{
	public class LinkInfo
	{
		public bool PhysLink { get; set; }
		public byte CpuLoad { get; set; }
		public string LinkSpeed { get; set; }
		public string DuplexMode { get; set; }
		public string LedFunction { get; set; }
	}
}
