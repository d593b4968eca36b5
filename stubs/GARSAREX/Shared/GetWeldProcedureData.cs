// Stand-in for the GARSAREX library: the description of one weld mode of a weld controller (see
// PWMLib/WeldModes.cs for where the simulated controller keeps its modes).
namespace GARSAREX
{
    public partial class GARSAREX_Connection
    {
        public WeldProcedureDataExtended GetWeldProcedureData(int objectId, int mode)
        {
            return GetWeldProcedureDataExtended(objectId, mode);
        }
    }
}
