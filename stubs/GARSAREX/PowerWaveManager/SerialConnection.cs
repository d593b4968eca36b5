// Stand-in for the members of the GARSAREX library's serial connection that only PowerWaveManager
// calls: the link on the default port (as "-serial" opens it) and its baud rate.
namespace GARSAREXSerial
{
    public partial class GARSAREX_SerialConnection
    {
        /// <summary>The default port of the stand-in's serial link.</summary>
        public const string DefaultComPort = "COM1";

        public GARSAREX_SerialConnection(bool keepAlive, bool autoReconnect) : this(DefaultComPort)
        {
        }

        public int BaudRate { get; set; } = 38400;
    }
}
