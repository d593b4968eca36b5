using GARSAREX.ArcLink;
using GARSAREX.ArcLink.Attributes;

namespace PowerWaveManager.BusinessLogic
{
    /// <summary>
    /// Class to hold a Weld Sequencer Attribute and its values
    /// </summary>
    public class SequencerAttribute
    {
        public SequencerAttribute()
        {
            // Holds one value per weld sequence state; this matches the 16 entries of StateEnable.
            Values = new string[16];
        }

        /// <summary>
        /// Arc-Link Id of attribute
        /// </summary>
        public int ArclinkID { get; set; }

        /// <summary>
        /// Attribute class (T type, O type, Meta attribute)
        /// </summary>
        public AttributeClass Class { get; set; }

        /// <summary>
        /// data type of attribute
        /// </summary>
        public PropertyType Type { get; set; }

        /// <summary>
        /// Name of attribute
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Value or state fanouts(depending on Class member)
        /// </summary>
        public string[] Values { get; set; }
    }
}
