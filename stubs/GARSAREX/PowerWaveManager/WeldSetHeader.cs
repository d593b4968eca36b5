// Stand-in for the member of the GARSAREX library's weld set header that only PowerWaveManager
// reads: the version of the header's layout. The stand-in writes one layout, version 0.
namespace GARSAREX.FileOps
{
    public partial class WeldSetHeader
    {
        public ushort headerVersion;
    }
}
