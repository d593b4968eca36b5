/*
 * Pairs an IP address with an unsigned message count. There is no logic here.
 */
using System.Net;

namespace PowerWaveManager.BusinessLogic
{
	public class IPConnectionInfo
	{
		public IPAddress IpAddress { get; set; }
		public uint MessageCount { get; set; }

	}
}
