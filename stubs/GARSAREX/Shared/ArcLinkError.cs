// Stand-in for the GARSAREX library: the error code an ArcLinkError carries, and the object class
// numbers a machine reports while it is bootstrapping (read back as an object's class).
using GARSAREX.ArcLink;

namespace GARSAREX
{
    public partial class ArcLinkError
    {
        public const int ErrorMaster = ~0;
        public const int ErrorSlave = ~1;
        public const int ErrorData = ~2;
        public const int ErrorProg = ~3;

        /// <summary>The code a weld data acquisition answers once it has stopped.</summary>
        public const ErrorCode STATUS_STOPPED = ErrorCode.STATUS_STOPPED;

        public ErrorCode error;

        public ArcLinkError(ErrorCode error, string message) : this(message)
        {
            this.error = error;
        }
    }
}
