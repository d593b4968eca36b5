// Stand-in for the GARSAREX library: the arc status values a weld controller reports. The names
// and numbers are the stand-in's own.
namespace GARSAREX.ArcLink
{
    /// <summary>Arc status values a weld controller reports (ARC_STATUS).</summary>
    public static class Status
    {
        public const ushort NotWelding = 0;
    }
}
