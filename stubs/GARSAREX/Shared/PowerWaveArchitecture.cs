// Stand-in for the GARSAREX library: the architecture a weld controller reports (GetArchitecture).
// The names are those the suite calls; the numbers are the stand-in's own.
namespace GARSAREX.ArcLink
{
    public enum PowerWaveArchitecture
    {
        OldSystem,
        NewSystem,
        B500,
        Power4800,
    }
}
