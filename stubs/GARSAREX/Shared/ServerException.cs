// Stand-in for the GARSAREX library: the code a ServerException carries (why the connection failed).
using GARSAREX.ArcLink;

namespace GARSAREX
{
    public partial class ServerException
    {
        public ErrorCode error;
    }
}
