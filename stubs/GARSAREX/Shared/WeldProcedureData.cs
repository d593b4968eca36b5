// Stand-in for the GARSAREX library: what a machine reports about one weld mode
// (GetWeldProcedureData), from the "Mode.<number>" entries of its weld controller.
namespace GARSAREX
{
    public class WeldProcedureData
    {
        public ushort modeNumber;
        public string modeName = "";
        public string processName = "";
        public uint modeDescriptor;

        public override string ToString() { return modeName; }
    }

    /// <summary>The fuller description newer machines give; it holds all of WeldProcedureData.</summary>
    public class WeldProcedureDataExtended : WeldProcedureData
    {
    }
}
