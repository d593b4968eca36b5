// Stand-in for the power source itself: how a simulated machine's weld sequencer follows start and
// stop. Switching the sequencer's REMOTE_OUTPUT (or an arc object's OUTPUT_ENABLE) on puts the
// sequencer in the Weld state, its weld controllers' arc status to 1 and their output on, and copies each object's
// "Arcing.<attribute>" entries (the values an arc shows) onto the attribute, by whichever of its names they give it; switching it off goes
// back to Idle, arc status 0 and the "Idle.<attribute>" entries, and clears a sequencer fault
// (ready again: state names index and ready status 255), as a stop resets the sequencer.
// A travel carriage carries the arcs: it moves at its desired speed while a simulated weld
// sequencer is in the Weld state, and stands (actual speed 0) otherwise.
using System.Linq;
using GARSAREX.ArcLink;
using TravelCarriage = GARSAREX.ArcLink.Attributes.TravelCarriage;

namespace GARSAREX
{
    public partial class SimulatedMachine
    {
        /// <summary>The last remote watchdog timeout the program set, in seconds.</summary>
        public int RemoteWatchdogTimeout;

        partial void Written(SimulatedObject obj, string key)
        {
            if (key == SimulatedObject.Key(TravelCarriage.Desired_Travel_Speed))
                Travel();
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
                    // Every weld controller's output is on while the sequencer welds, as the output switch shows it.
                    if (o.Class.ToString().Replace("_", "").ToLowerInvariant().Contains("weldcontrol"))
                        o.Values[SimulatedObject.Key(ArcLink.Attributes.WeldController.WC_OUTPUT_CONTROL_RW)] = on;
                    foreach (var kv in o.Values.Where(kv => kv.Key.StartsWith(phase)).ToList())
                        o.Values[SameSetting.Key(o.Class.ToString(), kv.Key.Substring(phase.Length))] = kv.Value;
                }
            Travel();
        }

        /// <summary>Sets every travel carriage's actual speed: its desired speed while any sequencer welds, else 0.</summary>
        private static void Travel()
        {
            var objects = All.Values.SelectMany(m => m.Objects).ToList();
            bool welding = objects.Where(o => o.Class == ObjectClass.WeldSequencer).Any(o =>
            {
                lock (o) return o.Values.TryGetValue("WeldSequencer.WSState", out object state) && System.Convert.ToInt32(state) == (int)WeldSeqState.Weld;
            });
            foreach (SimulatedObject o in objects.Where(o => o.Class == ObjectClass.TravelCarriage))
                lock (o)
                {
                    object desired;
                    o.Values[SimulatedObject.Key(TravelCarriage.Travel_Speed)] = welding && o.Values.TryGetValue(SimulatedObject.Key(TravelCarriage.Desired_Travel_Speed), out desired) ? desired : "0";
                }
        }
    }
}
