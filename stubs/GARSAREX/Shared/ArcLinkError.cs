// Stand-in for the GARSAREX library: the error code an ArcLinkError carries.
namespace GARSAREX
{
    public partial class ArcLinkError
    {
        public ErrorCode error;

        public ArcLinkError(ErrorCode error, string message) : this(message)
        {
            this.error = error;
        }
    }
}
