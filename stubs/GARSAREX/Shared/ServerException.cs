// Stand-in for the GARSAREX library: the code a ServerException carries (a failed connection).
namespace GARSAREX
{
    public partial class ServerException
    {
        /// <summary>What failed; the stand-in's connection fails only where no machine answers.</summary>
        public ArcLinkErrors.eLastErrorConstants error = ArcLinkErrors.eLastErrorConstants.kErrConnectFailed;
    }

    public static class ArcLinkErrors
    {
        /// <summary>The codes of a failed connection.</summary>
        public enum eLastErrorConstants
        {
            kErrNone = 0,
            kErrConnectFailed = 19100,
            kErrConnectionLost = 19101,
            kErrCancel = 19102,
        }
    }
}
