// Stand-in for the GARSAREX library: module services PowerWaveManager calls (bootstrap state,
// calibration type, clearing logs, saving flash, listing attributes, starting a mode) on the
// simulated module's store, and reads that skip the connection's cache (the stand-in keeps none).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using GARSAREX.ArcLink;

namespace GARSAREX
{
    public partial class GARSAREX_Connection
    {
        public byte ReadByteAttribute(int objectId, object alid, bool overrideCache) { return ReadByteAttribute(objectId, alid); }
        public uint ReadLongAttribute(int objectId, object alid, bool overrideCache) { return ReadLongAttribute(objectId, alid); }
        public string ReadStringAttribute(int objectId, object alid, bool overrideCache) { return ReadStringAttribute(objectId, alid); }


        /// <summary>True while the module runs its boot code ("Module.Bootstrapped" set).</summary>
        public bool IsModuleBootstrapped(int objectId)
        {
            return As<bool>(Get(objectId, "Module.Bootstrapped"));
        }

        /// <summary>Restarts the module into its boot code; with recover it restarts again into its program.</summary>
        public bool ModuleBootstrap(ref int objectId, bool wait, bool recover, string message, int timeout, bool reconnect)
        {
            Set(objectId, "Module.Bootstrapped", !recover);
            if (recover)
                RestartModule(objectId);
            return true;
        }

        public PowerWaveArchitecture GetArchitecturewhileInBootstrap(int objectId)
        {
            return GetArchitecture(objectId);
        }

        public CalibrationType GetCalibrationType(int objectId)
        {
            string value = Get(objectId, "Module.CalibrationType") as string;
            return value == null ? CalibrationType.DigitalTrim : (CalibrationType)Enum.Parse(typeof(CalibrationType), value);
        }

        public void ClearEventLog(int objectId)
        {
            Set(objectId, "Log.Events", string.Empty);
        }

        public void ClearFatalLog(int objectId, bool wait)
        {
            Set(objectId, "Log.Fatals", string.Empty);
        }

        public void ClearFatalLog(int objectId, object resetAction, bool wait)
        {
            ClearFatalLog(objectId, wait);
        }

        /// <summary>Saves the module's attributes to its flash; the simulated store keeps them anyway.</summary>
        public void SaveFlashAttributes(int objectId, bool wait)
        {
            Obj(objectId);
        }

        /// <summary>The ids of the attributes the module holds values for, as numbers (those known by number alone too).</summary>
        public int[] SearchAttributes(int objectId)
        {
            SimulatedObject obj = Obj(objectId);
            Type group = typeof(GARSAREX_Connection).Assembly.GetType("GARSAREX.ArcLink.Attributes." + obj.Class);
            int number;
            lock (obj)
                return obj.Values.Keys.Where(k => group != null && k.StartsWith(group.Name + ".") && k.IndexOf('@') < 0 && k.IndexOf('#') < 0)
                    .Select(k => k.Substring(group.Name.Length + 1)).Where(n => Enum.IsDefined(group, n))
                    .Select(n => Convert.ToInt32(Enum.Parse(group, n), CultureInfo.InvariantCulture))
                    .Concat(obj.Values.Keys.Where(k => k.StartsWith("#") && int.TryParse(k.Substring(1), NumberStyles.None, CultureInfo.InvariantCulture, out number))
                        .Select(k => int.Parse(k.Substring(1), CultureInfo.InvariantCulture))).OrderBy(n => n).ToArray();
        }

        /// <summary>Starts the module's selected weld mode.</summary>
        public void ExecuteStart(int objectId)
        {
            Set(objectId, "Module.Started", true);
        }
    }


    /// <summary>A board's identity block, with the calibration records it holds.</summary>
    public class BoardID
    {
        public class CalibrationParameters
        {
            public int frequency;
            public int trim_VF_high;
            public int trim_IF_high;
        }

        public List<CalibrationParameters> calibParamList = new List<CalibrationParameters>();

        /// <summary>
        /// Reads the calibration records of the module ("Module.Calibration = frequency:voltage
        /// trim:current trim, ...").
        /// </summary>
        public void Read(GARSAREX_Connection connection, int objectId)
        {
            calibParamList = connection.ReadStoredText(objectId, "Module.Calibration").Split(',').Where(r => r.Trim().Length > 0)
                .Select(r => r.Split(':').Select(n => int.Parse(n.Trim(), CultureInfo.InvariantCulture)).Concat(new int[3]).ToArray())
                .Select(f => new CalibrationParameters { frequency = f[0], trim_VF_high = f[1], trim_IF_high = f[2] }).ToList();
        }
    }

    /// <summary>
    /// The weld circuit inductance test: the weld controller drives a test current down in steps
    /// and measures the circuit's inductance at each step and its resistance. The simulated
    /// controller gives what it measures as "Module.Resistance" (ohms) and "Module.InductanceTest"
    /// (amps:microhenries, falling current); the circuit's inductance is the mean over the steps.
    /// The test writes its log to the file it is given.
    /// </summary>
    public class InductanceTest
    {
        public double Resistance { get; private set; }
        public double Inductance { get; private set; }

        public double[,] DoTest(GARSAREX_Connection connection, int sequencerObject, int controllerObject, int ethernetObject, string logFileName)
        {
            Resistance = ParseDouble(connection.ReadStoredText(controllerObject, "Module.Resistance"));
            double[][] steps = connection.ReadStoredText(controllerObject, "Module.InductanceTest").Split(',').Where(r => r.Trim().Length > 0)
                .Select(r => r.Split(':').Select(ParseDouble).Concat(new double[2]).ToArray()).ToArray();
            var data = new double[steps.Length, 2];
            for (int i = 0; i < steps.Length; i++)
            {
                data[i, 0] = steps[i][0];
                data[i, 1] = steps[i][1];
            }
            Inductance = steps.Length > 0 ? steps.Average(r => r[1]) / 1000000.0 : 0;
            File.WriteAllLines(logFileName, new[]
            {
                "Resistance (ohm)\t" + Resistance.ToString(CultureInfo.InvariantCulture),
                "Inductance (H)\t" + Inductance.ToString(CultureInfo.InvariantCulture),
                "Amperage (A)\tInductance (uH)",
            }.Concat(steps.Select(r => r[0].ToString(CultureInfo.InvariantCulture) + "\t" + r[1].ToString(CultureInfo.InvariantCulture))));
            return data;
        }

        private static double ParseDouble(string text)
        {
            double value;
            return double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : 0;
        }
    }
}
