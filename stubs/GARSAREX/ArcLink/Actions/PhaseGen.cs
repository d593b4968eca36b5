// Stand-in for the GARSAREX library: the PhaseGen actions of a machine object. The names are those the
// suite calls; the numbers are the stand-in's own.
namespace GARSAREX.ArcLink.Actions
{
    public enum PhaseGen
    {
        GET_TRAIL_SUBARC,
    }
}
