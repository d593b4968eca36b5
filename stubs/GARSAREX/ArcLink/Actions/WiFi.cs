// Stand-in for the GARSAREX library: the WiFi actions of a machine object. The names are those the
// suite calls; the numbers are the stand-in's own.
namespace GARSAREX.ArcLink.Actions
{
    public enum WiFi
    {
        DeleteProfile,
        GetDirectSettings,
        GetNetworkList,
        SetConnectionData,
        SetDHCPHostName,
        SetFQDNHostName,
    }
}
