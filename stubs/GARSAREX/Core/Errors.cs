// Stand-in for the GARSAREX library's error types, as its callers catch and read them.
using System;

namespace GARSAREX
{
    /// <summary>An error the machine answered with (an ArcLink error response).</summary>
    public partial class ArcLinkError : Exception
    {
        public string customMessage;

        public ArcLinkError(string message) : base(message)
        {
            customMessage = message;
        }
    }

    /// <summary>The connection to the machine failed or was lost.</summary>
    public partial class ServerException : Exception
    {
        public string customMessage;

        public ServerException(string message) : base(message)
        {
            customMessage = message;
        }
    }
}
