// Stand-in for the GARSAREX library: the architectures of a power source. The names are those the suite calls;
// the numbers are the stand-in's own.
namespace GARSAREX.ArcLink
{
    public enum PowerWaveArchitecture
    {
        Power4800,
        B500,
        NewSystem,
        OldSystem,
    }
}
