/*
 * Plain data holders for weld mode listings: WeldModeData carries the display texts of one mode
 * together with its ModeDescriptor, flags and attribute texts, and WeldModeDetails carries the
 * attribute, name and limits text of one row. Neither type has behavior of its own.
 */
using System.Collections.Generic;
using GARSAREX.ArcLink;

namespace PowerWaveManager.BusinessLogic
{
    public class WeldModeData
    {
        public string ModeNumber { get; set; }
        public string ProcessType { get; set; }
        public string WireType { get; set; }
        public string WireSize { get; set; }
        public string Waveform { get; set; }
        public string ProcessName { get; set; }
        public string Description { get; set; }
        public string GasType { get; set; }
        public string GasDescription { get; set; }
        /// <summary>
        /// WorkpointLimits and WaveControls start null, unlike Attributes, so readers must check
        /// them before use.
        /// </summary>
        public List<string> WorkpointLimits { get; set; }
        public string TrimLimits { get; set; }
        public List<string> WaveControls { get; set; }
        public ModeDescriptor ModeDescriptor { get; set; }
        public string VariAPulse { get; set; }
        public bool IsFavorite { get; set; }
        /// <summary>
        /// Metric is a flag only; no unit conversion happens in this type.
        /// </summary>
        public bool Metric { get; set; }
        public bool TestMode { get; set; }
        public string ProcessAndSpecialModeType { get; set; }
        public string ModeCategory { get; set; }

        /// <summary>
        /// Attribute texts of the mode by attribute number; CurrentAttribute counts the ones added.
        /// </summary>
        public Dictionary<string, string> Attributes { get; } = new Dictionary<string, string>();
        public int CurrentAttribute { get; set; }
    }

    public class WeldModeDetails
    {
        public string Attribute { get; set; }
        public string Name { get; set; }
        public string Limits { get; set; }
    }
}
