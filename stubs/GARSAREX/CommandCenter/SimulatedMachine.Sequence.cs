// Stand-in for the power source itself: how a simulated machine's weld sequencer follows start and
// stop. Switching the sequencer's REMOTE_OUTPUT (or an arc object's OUTPUT_ENABLE) on puts the
// sequencer in the Weld state and its weld controllers' arc status to 1, and copies each object's
// "Arcing.<attribute>" entries (the values an arc shows) onto the attribute; switching it off goes
// back to Idle, arc status 0 and the "Idle.<attribute>" entries, and clears a sequencer fault
// (ready again: state names index and ready status 255), as a stop resets the sequencer.
using System.Linq;
using GARSAREX.ArcLink;

namespace GARSAREX
{
    public partial class SimulatedMachine
    {
        /// <summary>The last remote watchdog timeout the program set, in seconds.</summary>
        public int RemoteWatchdogTimeout;

        partial void Written(SimulatedObject obj, string key)
        {
            if (key != "WeldSequencer.REMOTE_OUTPUT" && key != "ArcObject.OUTPUT_ENABLE")
                return;
            bool on;
            lock (obj) on = obj.Values[key] is bool b ? b : obj.Values[key].ToString() != "0" && obj.Values[key].ToString() != "False";
            WeldSeqState state = on ? WeldSeqState.Weld : WeldSeqState.Idle;
            string phase = on ? "Arcing." : "Idle.";
            foreach (SimulatedObject o in Objects)
                lock (o)
                {
                    if (o.Class == ObjectClass.WeldSequencer)
                    {
                        o.Values["WeldSequencer.WELD_STATE"] = (byte)state;
                        o.Values["WeldSequencer.WSState"] = (byte)state;
                        if (!on)
                            o.Values["WeldSequencer.WELD_STATE_NAMES_INDEX"] = o.Values["General.ReadyStatus"] = (byte)255;
                    }
                    if (o.Class == ObjectClass.WeldController)
                        o.Values["WeldController.ARC_STATUS"] = (ushort)(on ? 1 : 0);
                    foreach (var kv in o.Values.Where(kv => kv.Key.StartsWith(phase)).ToList())
                        o.Values[o.Class + "." + kv.Key.Substring(phase.Length)] = kv.Value;
                }
        }
    }
}
