// Stand-in for the GARSAREX library: the Ethernet actions of a machine object. The names are those the
// suite calls; the numbers are the stand-in's own.
namespace GARSAREX.ArcLink.Actions
{
    public enum Ethernet
    {
        ConfigNTP,
        CustomDns1,
        DAC_CHANNEL_ANALOG0,
        DAC_CHANNEL_ANALOG3,
        DNSServers,
        ENET_ACTION_WRITE_DEVICE_TEXT_1,
        ETHERNET_INTERFACE_DHCP_HOSTNAME_RW,
        ETH_FQDN_HOSTNAME,
        EthernetWeldDaqEnumChannels,
        SetEmailString,
        SetNodename,
        TRACE_INFO,
        TRACE_TRIG_CAP,
    }
}
