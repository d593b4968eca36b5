// Stand-in for the GARSAREX library's ArcLink error: the error code the machine answered with.
namespace GARSAREX
{
    public partial class ArcLinkError
    {
        public ArcLink.ErrorCode error;

        public ArcLinkError(ArcLink.ErrorCode error, string message) : this(message)
        {
            this.error = error;
        }
    }
}
