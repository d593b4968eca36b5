// Stand-in for the GARSAREX library: the types of an attribute's value. The names are those the suite calls;
// the numbers are the stand-in's own.
namespace GARSAREX.ArcLink
{
    public enum PropertyType
    {
        Byte,
        BYTE,
        UINT8,
        SignedByte,
        Boolean,
        BOOLEAN,
        Bit,
        BITSET8,
        Short,
        SHORT,
        UnsignedShort,
        WORD,
        SignedShort,
        WORD_SIGNED,
        SHORT_ROUNDED,
        WORD_ROUNDED,
        SHORT_TENTHS,
        SHORT_TENTHS_SIGNED_ROUNDED,
        WORD_TENTHS_SIGNED_ROUNDED,
        Long,
        FixedPoint,
        FloatingPoint,
        String,
        ENUM,
        CharWithDecimal,
        UnsignedCharWithDecimal,
        ShortWithDecimal,
        UnsignedShortWithDecimal,
        POWERWAVE_UNITS,
        ShortDriveFeedAccelRate,
        ShortDriveFeedVelocity,
        ShortIPM,
        ShortInch,
        ShortMachineVoltage,
        ShortPercentage,
        // The enumerated kinds are integers whose values have names: SetupAttribute reads those
        // names for a byte, short or long, and the set-up screen offers them as a list.
        Enum = Long,
        ByteEnum = Byte,
        ShortEnum = Short,
    }
}
