/*
 * Carries a transmitted-packets status string and five error-text lists; each list starts empty
 * and has a private setter, so outside code fills the lists but cannot replace them.
 */
using System.Collections.Generic;

namespace PowerWaveManager.BusinessLogic {
    public class CheckpointCommStatus {
        public string TransmittedPacketsStatus { get; set; }
        public List<string> SocketErrors { get; private set; } = new List<string>();
        public List<string> MessageErrors { get; private set; } = new List<string>();
        public List<string> ReplyErrors { get; private set; } = new List<string>();
        public List<string> ReplyErrorsLatest { get; private set; } = new List<string>();
        public List<string> ReplyErrorsAll { get; private set; } = new List<string>();
    }
}
