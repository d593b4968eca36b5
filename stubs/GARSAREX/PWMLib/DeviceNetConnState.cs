// Stand-in for the GARSAREX library: the states of a DeviceNet connection. The names are those the suite calls;
// the numbers are the stand-in's own.
namespace GARSAREX.ArcLink
{
    public enum DeviceNetConnState
    {
        NonExistent,
        Configuring,
        WaitingForConnectionID,
        Established,
        TimedOut,
        DeferredDelete,
    }
}
