using GARSAREX;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;

namespace PowerWaveManager.Screens8.Tests
{
    /// <summary>The simulated machine of these screens, connected afresh as Form1 connects it.</summary>
    internal static class Machine
    {
        public const string Address = "127.0.8.1";

        public static GARSAREX_Connection Connect()
        {
            SimulatedMachine.Reset();
            var connection = new GARSAREX_TcpConnection(Address);
            connection.Connect();
            GARSAREXHelper.SetConnection(connection);
            return connection;
        }
    }
}
