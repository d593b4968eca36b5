// Stand-in for the GARSAREX library's names of the errors a connection reports (ServerException.error),
// as PowerWaveManager tells them apart.
using GARSAREX.ArcLink;

namespace GARSAREX
{
    public static class ServerError
    {
        public const ErrorCode ConnectionDropped = ErrorCode.ConnectionDropped;
        public const ErrorCode Cancel = ErrorCode.Cancel;
    }

    public static class ArcLinkErrors
    {
        public static class eLastErrorConstants
        {
            public const ErrorCode kErrConnectionLost = ErrorCode.ConnectionLost;
            public const ErrorCode kErrConnectFailed = ErrorCode.ConnectFailed;
        }
    }
}
