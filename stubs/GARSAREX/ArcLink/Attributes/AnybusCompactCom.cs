// Stand-in for the GARSAREX library: the AnybusCompactCom attributes of a machine object. The names are those the
// suite calls; the numbers are the stand-in's own.
namespace GARSAREX.ArcLink.Attributes
{
    public enum AnybusCompactCom
    {
        DHCP,
        DHCPHostname,
        DNSServer1,
        DNSServer2,
        FQDNHostname,
        Gateway,
        IPAddress,
        MACAddress,
        NetworkPort1Baud,
        NetworkPort2Baud,
        SubNet,
    }
}
