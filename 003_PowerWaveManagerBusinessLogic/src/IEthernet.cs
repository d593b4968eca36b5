using GARSAREX.ArcLink;
using System.Net;

namespace PowerWaveManager.BusinessLogic
{
    /// <summary>
    /// Network settings of one machine, staged in these properties and sent or fetched as a whole
    /// through WriteEthernetSettings and ReadEthernetSettings.
    /// </summary>
    public interface IEthernet
    {
        /// <summary>
        /// Null until the object carrying the Ethernet settings has been identified on the machine.
        /// </summary>
        int? ObjectId { get; set; }
        ObjectClass? ClassId { get; set; }

        bool DHCP { get; set; }

        /// <summary>
        /// Tells whether the machine offers a DHCP timeout at all; DHCP_TO_Enable only has meaning
        /// when this is true.
        /// </summary>
        bool HasDHCPTimeoutEnable { get; set; }

        bool DHCP_TO_Enable { get; set; }

        /// <summary>
        /// The machine's IP address as obtained through DHCP
        /// </summary>
        IPAddress IpAddress { get; set; }

        /// <summary>
        /// The machine's static IP address.  Not valid if DHCP enabled.
        /// </summary>
        IPAddress StaticIP { get; set; }

        /// <summary>
        /// The machine's IP subnet as determined by DHCP
        /// </summary>
        IPAddress Subnet { get; set; }

        /// <summary>
        /// The machine's gateway address as determined by DHCP
        /// </summary>
        IPAddress Gateway { get; set; }

        /// <summary>
        /// The machine's reported MAC address, read-only attribute
        /// </summary>
        string MacAddress { get; set; }

        /// <summary>
        /// The name of the domain the machine has joined.  Empty string if not joined to a domain.
        /// </summary>
        string DomainName { get; set; }

        /// <summary>
        /// The machine's static IP subnet.  Not valid if DHCP enabled.
        /// </summary>
        IPAddress StaticSubnet { get; set; }

        /// <summary>
        /// The machine's static gateway address.  Not valid if DHCP enabled.
        /// </summary>
        IPAddress StaticGateway { get; set; }

        /// <summary>
        /// Tells whether the machine can send a hostname in its DHCP request; the two hostname
        /// settings below depend on it.
        /// </summary>
        bool SupportsDHCPHostname { get; set; }

        bool DHCPSendHostname { get; set; }

        string DHCPHostname { get; set; }

        string FQDNHostname { get; set; }

        /// <summary>
        /// Sends every staged value to the machine, so all properties should be filled, usually by
        /// a prior read, before calling.
        /// </summary>
        void WriteEthernetSettings();

        void ReadEthernetSettings();
    }
}
