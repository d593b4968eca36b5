// Stand-in for the GARSAREX library: powers of ten by decimal places, to scale attribute values.
namespace GARSAREX
{
    public static partial class Functions
    {
        public static readonly double[] powersOfTen = { 1, 10, 100, 1000, 10000, 100000, 1000000, 10000000, 100000000, 1000000000 };
    }
}
