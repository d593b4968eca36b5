// Stand-in for the GARSAREX library: the Bluetooth attributes of a machine object. The names are those the
// suite calls; the numbers are the stand-in's own.
namespace GARSAREX.ArcLink.Attributes
{
    public enum Bluetooth
    {
        bt_pid1,
        bt_pid2,
        bt_pid3,
        bt_pid4,
    }
}
