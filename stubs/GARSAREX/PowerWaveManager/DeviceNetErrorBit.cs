// Stand-in for the GARSAREX library's bits of a DeviceNet module's error code. The names and
// bits are the stand-in's own.
namespace GARSAREX.ArcLink
{
    public enum DeviceNetErrorBit : ushort
    {
        BusOff = 0x0001,
        BusPowerLost = 0x0002,
        DuplicateMacId = 0x0004,
        ConnectionTimeout = 0x0008,
        ConfigurationError = 0x0010,
    }
}
