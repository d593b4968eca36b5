// Stand-in for the GARSAREX library's serial connection (a COM port, or a Bluetooth link on one):
// it reaches the simulated machine named by the port, as the network connections do by address.
namespace GARSAREXSerial
{
    public partial class GARSAREX_SerialConnection : GARSAREX.GARSAREX_Connection
    {
        public GARSAREX_SerialConnection(string comPortName) : base(comPortName)
        {
            ComPortName = comPortName;
        }

        public GARSAREX_SerialConnection(string comPortName, bool blueTooth) : this(comPortName)
        {
            BlueTooth = blueTooth;
        }

        public string ComPortName { get; private set; }
        public bool BlueTooth { get; set; }
    }
}
