// Stand-in for the GARSAREX library's server exception: the error it reports, as text.
namespace GARSAREX
{
    public partial class ServerException
    {
        public string error { get { return customMessage; } }
    }
}
