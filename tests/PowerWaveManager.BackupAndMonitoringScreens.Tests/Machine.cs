/*
 * Opens a fresh connection to the power source these screens use and runs Configuration's
 * profile-limit steps against it. Connect calls SimulatedMachine.Reset, connects over TCP and
 * installs that connection in GARSAREXHelper, which the tests' reading and writing calls then go
 * through, so it must run first. Board finds the production monitoring board and its revision, and
 * ApplyProfileLimits and ReadProfileLimits each look these up again on every call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GARSAREX;
using PowerWaveManager.BusinessLogic;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;
using PowerWaveManager.BusinessLogic.ProdMonClasses;
using Xunit;

namespace PowerWaveManager.BackupAndMonitoringScreens.Tests
{
    /// <summary>The simulated power source of these screens, fresh from SimulatedMachines.ini.</summary>
    internal static class Machine
    {
        public const string Address = "127.0.11.1";
        public const int Ethernet = 2, WaveForm = 6, ProdMon = 13;

        public static SimulatedMachine Connect(string address = Address)
        {
            SimulatedMachine.Reset();
            var connection = new GARSAREX_TcpConnection(address);
            connection.Connect();
            GARSAREXHelper.SetConnection(connection);
            return connection.Machine;
        }

        /// <summary>The board Configuration finds, and its revision.</summary>
        private static int Board(out int revision)
        {
            var machine = new ProductionMonitoringMachine();
            // RealizeObjects fills the empty module list, and the selected module's PmObj is the
            // board number returned.
            machine.RealizeObjects(new List<PowerWaveManagerProdMonModule>());
            revision = machine.CheckProdMonVersion();
            return machine.GetSelectedProdMonModule().PmObj;
        }

        /// <summary>Configuration's Apply of the board's 200 profiles' limits (sent as its flash file), as edit leaves them.</summary>
        public static void ApplyProfileLimits(Action<List<ProductionMonitoringProfileLimits>> edit)
        {
            int pm = Board(out int revision);
            // All 200 profiles start from defaults, so only what edit sets differs.
            var limits = Enumerable.Range(0, 200).Select(p => new ProductionMonitoringProfileLimits(p)).ToList();
            edit(limits);
            var config = new ProdMonConfig();
            bool modified = true;
            string message;
            // LoadFlashBuffer packs the limits for the board; a false result fails the test before
            // anything is written.
            Assert.True(config.LoadFlashBuffer(pm, -1, revision, pm, limits, ref modified, out message));
            // .Result blocks until the asynchronous flash write finishes, so the limits are on the
            // board when this returns.
            Assert.True(config.WriteToFlashAsync(pm).Result);
        }

        /// <summary>A profile's limits as Configuration reads them.</summary>
        public static ProductionMonitoringProfileLimits ReadProfileLimits(int profile)
        {
            int pm = Board(out int revision);
            var read = new ProductionMonitoringProfileLimits(profile);
            read.Read(pm, revision);
            return read;
        }
    }
}
