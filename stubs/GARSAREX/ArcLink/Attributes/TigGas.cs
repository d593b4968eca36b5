// Stand-in for the GARSAREX library: the TigGas attributes of a machine object. The names are those the suite calls;
// the numbers are the stand-in's own.
namespace GARSAREX.ArcLink.Attributes
{
    public enum TigGas
    {
        TIGGas_TIGGasPurge,
    }
}
