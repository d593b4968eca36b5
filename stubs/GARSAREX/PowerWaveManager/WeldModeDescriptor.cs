// Stand-in for the GARSAREX library's bits of a weld mode's descriptor. The numbers are the
// stand-in's own; the simulated modes give them in SimulatedMachines.ini.
namespace GARSAREX.ArcLink
{
    public static class WeldModeDescriptor
    {
        /// <summary>The mode is a test mode, hidden from weld mode lists.</summary>
        public const ushort IsWeldTestMode = 0x0001;
    }
}
