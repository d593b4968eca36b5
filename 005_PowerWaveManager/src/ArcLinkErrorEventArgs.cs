using System.Drawing;

namespace PowerWaveManager
{
    /// <summary>
    /// Provides data for the ArcLink error event
    /// </summary>
    public class ArclinkErrorEventArgs : System.EventArgs
    {
        /// <summary>
        /// Arclink error to be handled
        /// </summary>
        public GARSAREX.ArcLinkError Error { get; set; }

        /// <summary>
        /// When <c>True</c> log the message
        /// </summary>
        public bool LogToFile { get; set; }

        /// <summary>
        /// When <c>True</c> use the custom message
        /// </summary>
        public bool UseCustomMessage { get; set; }

        /// <summary>
        /// Message Icon
        /// </summary>
        public Icon MsgIcon { get; set; }
    }
}
