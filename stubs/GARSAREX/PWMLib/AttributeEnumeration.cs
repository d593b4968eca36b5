// Stand-in for the GARSAREX library: one value of an enumerated attribute with its display text.
namespace GARSAREX.ArcLink
{
    public class AttributeEnumeration
    {
        public AttributeEnumeration(int enumValue, string enumString)
        {
            EnumValue = enumValue;
            EnumString = enumString;
        }

        public int EnumValue { get; set; }
        public string EnumString { get; set; }

        public override string ToString()
        {
            return EnumString;
        }
    }
}
