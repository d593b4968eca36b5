// Stand-in for the GARSAREX library: the connection members only Command Center calls.
namespace GARSAREX
{
    public partial class GARSAREX_Connection
    {
        /// <summary>Sets how long the machine keeps its outputs on without hearing from this program (0: no watchdog).</summary>
        public void SetRemoteWatchdogTimeout(int seconds)
        {
            Obj(0);
            lock (machine) machine.RemoteWatchdogTimeout = seconds;
        }
    }
}
