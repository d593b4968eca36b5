using GARSAREX;
using PowerWaveManager.BusinessLogic;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;
using PowerWaveManager.BusinessLogic.ProdMonClasses;
using System.Collections.Generic;
using Xunit;

// The tests share the simulated machines, and some read them back from the settings file.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PWMLib.Tests
{
    /// <summary>The production monitoring boards found on a machine.</summary>
    public class ProductionMonitoringMachineTests
    {
        private const string Address = "127.0.3.5";

        private static void ConnectTo(params string[] lines)
        {
            var section = new List<string> { "[" + Address + "]" };
            section.AddRange(lines);
            SimulatedMachine.All[Address] = SimulatedMachine.Load(section)[Address];
            var connection = new GARSAREX_TcpConnection(Address);
            connection.Connect();
            GARSAREXHelper.SetConnection(connection);
        }

        [Fact]
        public void EachBoardGetsTheWaveformAndWifiOfItsSerialNumber()
        {
            ConnectTo("Objects = WeldController, ProdMon, WaveForm, WiFi, ProdMon, WaveForm, UserInterface, WireDrive",
                "ProdMon.General.SiliconSerialNumber = 77",
                "WaveForm.General.SiliconSerialNumber = 77",
                "WiFi.General.SiliconSerialNumber = 77",
                "ProdMon#2.General.SiliconSerialNumber = 12",
                "WaveForm#2.General.SiliconSerialNumber = 12",
                "WaveForm#2.ProductionMonitoring.ProductionMonitorEnabled = true");

            var machine = new ProductionMonitoringMachine();
            var modules = new List<PowerWaveManagerProdMonModule>();
            machine.RealizeObjects(modules);

            Assert.Equal(2, modules.Count);
            Assert.Equal(new[] { 1, 2, 3 }, new[] { modules[0].EnObj, modules[0].PmObj, modules[0].WifiObj });
            Assert.Equal(new[] { 4, 5, -1 }, new[] { modules[1].EnObj, modules[1].PmObj, modules[1].WifiObj });
            Assert.Equal(new List<int> { 6 }, modules[1].UiObjs);
            Assert.Same(modules[1], machine.GetSelectedProdMonModule());
            Assert.Same(modules[0], machine.GetMasterProdMonModule());
            Assert.Same(modules[0], machine.GetCommProdMonModule());
        }
    }
}
