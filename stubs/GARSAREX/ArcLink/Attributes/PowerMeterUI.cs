// Stand-in for the GARSAREX library: the PowerMeterUI attributes of a machine object. The names are those the
// suite calls; the numbers are the stand-in's own.
namespace GARSAREX.ArcLink.Attributes
{
    public enum PowerMeterUI
    {
        Bluetooth_Lockout,
        C1_PU_Lockout_UI,
        POWER_METER_BT_LOCKOUT_RW,
    }
}
