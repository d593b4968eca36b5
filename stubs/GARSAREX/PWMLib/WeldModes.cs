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
                wireSizeUnits = Parse(f[2], WireSize.None),
                gasType = Parse(f[3], default(GasType)),
                modeDescriptor = f[4].Length > 0 ? uint.Parse(f[4], CultureInfo.InvariantCulture) : 0,
                workpointLowLim = 0,
                workpointHighLim = 100,
            };
            data.processDescr = data.processName = f[0];
            data.wireTypeDescr = Named("WireType", f[1]);
            data.gasDescr = Named("GasType", f[3]);
            data.modeName = f[5];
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

        /// <summary>
        /// Makes the weld set selection's start value one of the options offered. Its limits are the
        /// masks of the selections offered (bit n of the low limit offers selection n, of the high
        /// limit selection n + 8), not a range, and stay as read.
        /// </summary>
        public void WeldSetSelectionAdjust(ref List<AttributeEnumeration> options, ref int initValue, ref int loLimit, ref int hiLimit)
        {
            int lo = loLimit, hi = hiLimit;
            List<AttributeEnumeration> offered = (options ?? new List<AttributeEnumeration>()).Where(o => ((o.EnumValue < 8 ? lo : hi) >> (o.EnumValue % 8) & 1) != 0).ToList();
            int start = initValue;
            if (offered.Count > 0 && !offered.Any(o => o.EnumValue == start))
                initValue = offered[0].EnumValue;
        }

        /// <summary>The plain name GARSAREX.Strings.txt gives an enum name of the file ("GasType.MIX_35 = Ar-Mix"), else the name as it stands.</summary>
        private static string Named(string type, string name)
        {
            string text = Localizer.GetLocalizedUIString(type + "." + name);
            return text.Length > 0 ? text : name;
        }

        private static T Parse<T>(string name, T otherwise) where T : struct
        {
            T value;
            return Enum.TryParse(name, out value) ? value : otherwise;
        }
    }

    /// <summary>The gas mixes the weld table names, as the program object lists them.</summary>
    public static partial class FlexibleWeldTableSearchRequest
    {
        public static List<string> GetAllGasMixes(GARSAREX_Connection connection, int programObject)
        {
            return connection.ReadStoredText(programObject, "Program.GasMixes").Split(',').Select(s => s.Trim()).Where(s => s.Length > 0).ToList();
        }

        /// <summary>The gas mix of each weld mode of the controller.</summary>
        public static Dictionary<int, string> GetModeGasMixMap(GARSAREX_Connection connection, int objectId)
        {
            return connection.SearchWeldModes(objectId).ToDictionary(m => (int)m, m => connection.GetWeldProcedureDataExtended(objectId, m).gasDescr);
        }
    }
}
