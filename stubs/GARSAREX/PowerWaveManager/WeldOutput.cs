// Stand-in for a power source's weld output as the program switches it (calibration, the sense
// lead test): switching the weld controller's output on (WC_OUTPUT_CONTROL_RW) gives its
// "OutputOn.<attribute>" entries of SimulatedMachines.ini (what the output shows with no arc: the
// open circuit voltage that a connected sense lead measures), switching it off its "OutputOff." ones.
using System;
using System.Linq;
using WeldController = GARSAREX.ArcLink.Attributes.WeldController;

namespace GARSAREX
{
    public partial class GARSAREX_Connection
    {
        public void WriteBooleanAttribute(int objectId, WeldController attribute, bool value)
        {
            WriteBooleanAttribute(objectId, (Enum)attribute, value);
            if (attribute != WeldController.WC_OUTPUT_CONTROL_RW)
                return;
            string phase = value ? "OutputOn." : "OutputOff.";
            SimulatedObject obj = Obj(objectId);
            lock (obj)
                foreach (var kv in obj.Values.Where(kv => kv.Key.StartsWith(phase)).ToList())
                    obj.Values[SameSetting.Key("WeldController", kv.Key.Substring(phase.Length))] = kv.Value;
        }
    }
}
