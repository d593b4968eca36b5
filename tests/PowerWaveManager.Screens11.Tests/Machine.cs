using GARSAREX;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;

namespace PowerWaveManager.Screens11.Tests
{
    /// <summary>The simulated power source of these screens, fresh from SimulatedMachines.ini.</summary>
    internal static class Machine
    {
        public const string Address = "127.0.11.1";
        public const int Ethernet = 5, WaveForm = 6, ProdMon = 13;

        public static SimulatedMachine Connect()
        {
            SimulatedMachine.Reset();
            var connection = new GARSAREX_TcpConnection(Address);
            connection.Connect();
            GARSAREXHelper.SetConnection(connection);
            return connection.Machine;
        }
    }
}
