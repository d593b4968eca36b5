// Stand-in for the GARSAREX library: the DeviceNet attributes of a machine object. The names are those the
// suite calls; the numbers are the stand-in's own.
namespace GARSAREX.ArcLink.Attributes
{
    public enum DeviceNet
    {
        TRANSMIT_IDLE_DATA1,
        TRANSMIT_IDLE_DATA2,
    }
}
