// Stand-in for the GARSAREX library: the error code an ArcLinkError carries.
using GARSAREX.ArcLink;

namespace GARSAREX
{
    public partial class ArcLinkError
    {
        /// <summary>The code a weld data acquisition answers once it has stopped.</summary>
        public const ErrorCode STATUS_STOPPED = ErrorCode.STATUS_STOPPED;

        public ErrorCode error;

        public ArcLinkError(ErrorCode error, string message) : this(message)
        {
            this.error = error;
        }
    }
}
