// Stand-in for what lies between the machines of a sub-arc cell, which is not here: the I/O lines
// and the weld cables. An object is wired to a cell where SimulatedMachines.ini says
// "<Class>.Wiring.Cell = <cell>". A wired weld controller's IO_INPUT echoes the lines its own
// IO_OUT drives, and its sync line follows the phase generators wired to the same cell: it is on
// while one of them holds the balance of the arc's phase below 50. An old-system arc (a machine with
// an arc object) takes the phase of its ArcObject.ExtPhaseNbr and sets its lines by level in its
// I/O byte (ready 1, kill 2 pulls the kill line low, polarity 4; sync reads 8); a newer arc takes
// its phase generator's PhaseGeneratorIndex - 1 and sets its lines by commands in its I/O word,
// each setting or clearing one line (see Commands; sync reads 0x1000). An unwired weld controller
// reads no line. While an object is triggered with output cutoff off, its weld controller values
// named by its "Triggered.<attribute>" entries read those entries, else 0.
using System;
using System.Globalization;
using System.Linq;
using GARSAREX.ArcLink;

namespace GARSAREX
{
    public partial class SimulatedMachine
    {
        /// <summary>The phases in the order of their balance attributes (BALANCE_PHASE_A ...).</summary>
        private static readonly string[] Phases = { "A", "B", "C", "D", "AB", "CD" };

        /// <summary>A newer arc's I/O commands: the bit that sets a line, the bit that clears it, the line's input bits (kill, ready, polarity).</summary>
        private static readonly uint[,] Commands = { { 1, 2, 0x400 }, { 4, 8, 0x300 }, { 16, 64, 0x800 } };

        partial void WiresFollow(SimulatedObject obj, string key)
        {
            if (key == "WeldController.Trigger" || key == "WeldController.OutputCutoffEnable")
            {
                bool on = Equals(Value(obj, "WeldController.Trigger"), true) && !Equals(Value(obj, "WeldController.OutputCutoffEnable"), true);
                lock (obj)
                    foreach (var kv in obj.Values.Where(kv => kv.Key.StartsWith("Triggered.")).ToList())
                        obj.Values["WeldController." + kv.Key.Substring(10)] = on ? kv.Value : 0;
            }
            else if (key == "WeldController.IO_OUT" || key.StartsWith("PhaseGenerator.BALANCE_PHASE_") || key == "PhaseGenerator.PhaseGeneratorIndex" || key == "ArcObject.ExtPhaseNbr")
            {
                if (key == "WeldController.IO_OUT" && Arc == null)
                {
                    uint command = (uint)Number(Value(obj, key)), lines = (uint)Number(Value(obj, "Wiring.Lines"));
                    for (int i = 0; i < Commands.GetLength(0); i++)
                    {
                        if ((command & Commands[i, 0]) != 0) lines |= Commands[i, 2];
                        if ((command & Commands[i, 1]) != 0) lines &= ~Commands[i, 2];
                    }
                    lock (obj) obj.Values["Wiring.Lines"] = lines;
                }
                foreach (SimulatedMachine m in All.Values)
                    m.EchoLines();
            }
        }

        /// <summary>The arc object of an old-system arc; none on a newer one.</summary>
        private SimulatedObject Arc { get { return Objects.FirstOrDefault(o => o.Class == ObjectClass.ABORT_OUTPUT_MODULE); } }

        /// <summary>Sets a wired weld controller's IO_INPUT to the lines it sees now.</summary>
        private void EchoLines()
        {
            SimulatedObject controller = Objects.FirstOrDefault(o => o.Class == ObjectClass.WELD_CONTROLLER && Value(o, "Wiring.Cell") != null);
            if (controller == null)
                return;
            object cell = Value(controller, "Wiring.Cell");
            SimulatedObject arc = Arc, generator = Objects.FirstOrDefault(o => o.Class == ObjectClass.STRIKE_IGNITION_GENERATOR);
            int phase = arc != null ? (int)Number(Value(arc, "ArcObject.ExtPhaseNbr"))
                : generator != null ? (int)Number(Value(generator, "PhaseGenerator.PhaseGeneratorIndex")) - 1 : -1;
            bool sync = phase >= 0 && phase < Phases.Length && All.Values.SelectMany(m => m.Objects).Any(o => o.Class == ObjectClass.STRIKE_IGNITION_GENERATOR
                && Equals(Value(o, "Wiring.Cell"), cell) && Number(Value(o, "PhaseGenerator.BALANCE_PHASE_" + Phases[phase])) < 50);
            uint output = (uint)Number(Value(controller, "WeldController.IO_OUT"));
            uint input = arc != null ? (output & 5) | (~output & 2) | (sync ? 8u : 0)
                : (uint)Number(Value(controller, "Wiring.Lines")) | (sync ? 0x1000u : 0);
            lock (controller) controller.Values["WeldController.IO_INPUT"] = input;
        }

        private static object Value(SimulatedObject obj, string key)
        {
            object value;
            lock (obj) return obj.Values.TryGetValue(key, out value) ? value : null;
        }

        private static decimal Number(object value)
        {
            return value == null ? 0 : Convert.ToDecimal(value, CultureInfo.InvariantCulture);
        }
    }
}
