// Stand-in for the GARSAREX library: the PFC attributes of a machine object. The names are those the
// suite calls; the numbers are the stand-in's own.
namespace GARSAREX.ArcLink.Attributes
{
    public enum PFC
    {
        resetFault,
    }
}
