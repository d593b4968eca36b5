// Stand-in for the GARSAREX library: the powers of ten by which a value with decimal places is
// scaled (powersOfTen[n] is 10 to the n).
using System;
using System.Linq;

namespace GARSAREX
{
    public static partial class Functions
    {
        public static readonly double[] powersOfTen = Enumerable.Range(0, 16).Select(n => Math.Pow(10, n)).ToArray();
    }
}
