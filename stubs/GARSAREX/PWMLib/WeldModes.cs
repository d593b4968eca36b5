// Stand-in for the GARSAREX library: the weld modes a simulated weld controller holds, given in
// SimulatedMachines.ini as "WeldController.WeldMode.M<number> = process|wire type|wire size|
// gas|descriptor bits|description|category, ..." (names as in the stand-in's enums), and its
// category names as "WeldController.WeldMode.Categories = name, name, ...".
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using GARSAREX.ArcLink;

namespace GARSAREX
{
    public partial class GARSAREX_Connection
    {
        public WeldProcedureDataExtended GetWeldProcedureDataExtended(int objectId, int mode)
        {
            string text = Get(objectId, "WeldMode.M" + mode) as string;
            if (text == null)
                throw new ArcLinkError(ErrorCode.WrongValue, string.Format("Weld mode {0} does not exist on object {1}.", mode, objectId));
            string[] f = text.Split('|').Select(s => s.Trim()).Concat(Enumerable.Repeat(string.Empty, 7)).ToArray();
            var data = new WeldProcedureDataExtended
            {
                modeNumber = (ushort)mode,
                processType = (byte)Parse(f[0], WeldProcessType.NONE),
                wireType = Parse(f[1], default(WireType)),
                wireSize = Parse(f[2], WireSize.None),
                gasType = Parse(f[3], default(GasType)),
                modeDescriptor = f[4].Length > 0 ? (WeldModeDescriptor)uint.Parse(f[4], CultureInfo.InvariantCulture) : WeldModeDescriptor.None,
                workpointLowLim = 0,
                workpointHighLim = 100,
            };
            data.processDescr = data.processName = f[0];
            data.wireTypeDescr = f[1];
            data.gasDescr = f[3];
            data.categories.AddRange(f[6].Split(',').Where(s => s.Trim().Length > 0).Select(s => ushort.Parse(s.Trim(), CultureInfo.InvariantCulture)));
            return data;
        }

        public List<string> GetWeldModeCategories(int objectId, int numberOfCategories, char[] languageID, bool returnDefault)
        {
            string names = Get(objectId, "WeldMode.Categories") as string ?? string.Empty;
            return names.Split(',').Select(s => s.Trim()).Where(s => s.Length > 0).Take(numberOfCategories).ToList();
        }

        /// <summary>
        /// Which weld sequence stages the mode sets automatically ("WeldMode.M<number>.Auto" =
        /// the stages' names); false when it sets none.
        /// </summary>
        public bool GetAutoDataEnabledStates(int objectId, int weldMode, out bool preflow, out bool runIn, out bool start, out bool crater, out bool burnback, out bool postflow)
        {
            string auto = (Get(objectId, "WeldMode.M" + weldMode + ".Auto") as string ?? string.Empty).ToLowerInvariant();
            preflow = auto.Contains("preflow");
            runIn = auto.Contains("runin");
            start = auto.Contains("start");
            crater = auto.Contains("crater");
            burnback = auto.Contains("burnback");
            postflow = auto.Contains("postflow");
            return auto.Length > 0;
        }

        /// <summary>Makes the weld set selection's limits and start value fit the options offered.</summary>
        public void WeldSetSelectionAdjust(ref List<AttributeEnumeration> options, ref int initValue, ref int loLimit, ref int hiLimit)
        {
            if (options == null || options.Count == 0)
                return;
            loLimit = Math.Max(loLimit, options.Min(o => o.EnumValue));
            hiLimit = Math.Min(hiLimit < 0 ? int.MaxValue : hiLimit, options.Max(o => o.EnumValue));
            if (initValue < loLimit || initValue > hiLimit)
                initValue = loLimit;
        }

        private static T Parse<T>(string name, T otherwise) where T : struct
        {
            T value;
            return Enum.TryParse(name, out value) ? value : otherwise;
        }
    }

    /// <summary>The gas mixes the weld table names, as the program object lists them.</summary>
    public static class FlexibleWeldTableSearchRequest
    {
        public static List<string> GetAllGasMixes(GARSAREX_Connection connection, int programObject)
        {
            return connection.ReadStoredText(programObject, "Program.GasMixes").Split(',').Select(s => s.Trim()).Where(s => s.Length > 0).ToList();
        }

        /// <summary>
        /// The modes of the process that match the gas mix (by its id, the gas type's number), wire
        /// type, wire size, category and legacy gas type given; a null leaves that out of the match.
        /// </summary>
        public static List<ushort> WeldModeSearch(GARSAREX_Connection connection, int objectId, WeldProcessType processType, int? gasMix,
            WireType? wireType, WireSize? wireSize, int? category, object reserved1 = null, object reserved2 = null, GasType? gasType = null)
        {
            return Modes(connection, objectId, processType, category, wireType, wireSize)
                .Where(m => (gasMix == null || (int)m.gasType == gasMix) && (gasType == null || m.gasType == gasType))
                .Select(m => m.modeNumber).ToList();
        }

        /// <summary>The gas mixes (id and name) of the modes of the process that match.</summary>
        public static Dictionary<int, string> GetGasMixMap(GARSAREX_Connection connection, int objectId, WeldProcessType processType, int? category, WireType? wireType, WireSize? wireSize)
        {
            var map = new Dictionary<int, string>();
            foreach (var m in Modes(connection, objectId, processType, category, wireType, wireSize))
                if (!map.ContainsKey((int)m.gasType))
                    map.Add((int)m.gasType, m.gasDescr);
            return map;
        }

        private static IEnumerable<WeldProcedureDataExtended> Modes(GARSAREX_Connection connection, int objectId, WeldProcessType processType, int? category, WireType? wireType, WireSize? wireSize)
        {
            return connection.SearchWeldModes(objectId).Select(n => connection.GetWeldProcedureDataExtended(objectId, n))
                .Where(m => m.processType == (byte)processType && (wireType == null || m.wireType == wireType) && (wireSize == null || m.wireSize == wireSize)
                    && (category == null || category < 0 || m.categories.Count == 0 || m.categories.Contains((ushort)category)));
        }

        /// <summary>The gas mix of each weld mode of the controller.</summary>
        public static Dictionary<int, string> GetModeGasMixMap(GARSAREX_Connection connection, int objectId)
        {
            return connection.SearchWeldModes(objectId).ToDictionary(m => (int)m, m => connection.GetWeldProcedureDataExtended(objectId, m).gasDescr);
        }
    }
}
