// Stand-in for the GARSAREX library's weld mode search that only PowerWaveManager calls: it looks
// through the simulated weld controller's modes (see WeldModes.cs) for those of a process, wire
// and gas. A gas mix is named by its place in the list of the controller's gas mixes.
using System.Collections.Generic;
using System.Linq;
using GARSAREX.ArcLink;

namespace GARSAREX
{
    public static partial class FlexibleWeldTableSearchRequest
    {
        private static List<string> GasMixes(GARSAREX_Connection connection, int objectId)
        {
            return GetModeGasMixMap(connection, objectId).Values.Where(g => g.Length > 0).Distinct().ToList();
        }

        private static IEnumerable<WeldProcedureDataExtended> Modes(GARSAREX_Connection connection, int objectId, WeldProcessType processType, int? categoryID, WireType? wireType, WireSize? wireSize)
        {
            return connection.SearchWeldModes(objectId, processType)
                .Select(m => connection.GetWeldProcedureDataExtended(objectId, m))
                .Where(d => (categoryID == null || d.categories.Contains((ushort)categoryID.Value))
                    && (wireType == null || d.wireType == wireType.Value)
                    && (wireSize == null || d.wireSize == wireSize.Value));
        }

        /// <summary>The gas mixes (id, name) of the controller's modes of the process, category, wire type and size.</summary>
        public static Dictionary<int, string> GetGasMixMap(GARSAREX_Connection connection, int objectId, WeldProcessType processType, int categoryID, WireType wireType, WireSize wireSize)
        {
            List<string> mixes = GasMixes(connection, objectId);
            var map = new Dictionary<int, string>();
            foreach (WeldProcedureDataExtended mode in Modes(connection, objectId, processType, categoryID, wireType, wireSize))
            {
                int id = mixes.IndexOf(mode.gasDescr);
                if (id >= 0 && !map.ContainsKey(id))
                    map.Add(id, mode.gasDescr);
            }
            return map;
        }

        /// <summary>The numbers of the modes that match every criterion given (null matches any).</summary>
        public static List<ushort> WeldModeSearch(GARSAREX_Connection connection, int objectId, WeldProcessType processType, int? gasMixId, WireType? wireType, WireSize? wireSize, int? categoryID, object reserved1 = null, object reserved2 = null, GasType? gasType = null)
        {
            List<string> mixes = GasMixes(connection, objectId);
            return Modes(connection, objectId, processType, categoryID, wireType, wireSize)
                .Where(d => (gasMixId == null || mixes.IndexOf(d.gasDescr) == gasMixId.Value)
                    && (gasType == null || d.gasType == gasType.Value))
                .Select(d => d.modeNumber)
                .ToList();
        }
    }
}
