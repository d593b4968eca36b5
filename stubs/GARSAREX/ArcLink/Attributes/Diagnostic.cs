// Stand-in for the GARSAREX library: the Diagnostic attributes of a machine object. The names are those the
// suite calls; the numbers are the stand-in's own.
namespace GARSAREX.ArcLink.Attributes
{
    public enum Diagnostic
    {
        eFaultStatus,
        eFaults,
        eFaultsLatched,
        eResetFault,
    }
}
