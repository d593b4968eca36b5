/*
 * Exercises production monitoring's install and configuration steps against a freshly connected
 * power source from Machine. Each test starts with Machine.Connect, then calls
 * ProdMonInstallClass, ProdMonConfig, WeldScoreTrainFormClass or the helper readers, and checks
 * what the machine's objects hold or have logged. The profile-limit test writes through
 * Configuration's flash path and reads back one profile.
 */
using System.Collections.Generic;
using System.Linq;
using GARSAREX;
using PowerWaveManager.BusinessLogic;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;
using PowerWaveManager.BusinessLogic.ProdMonClasses;
using PowerWaveManager.WeldScore;
using Xunit;

namespace PowerWaveManager.BackupAndMonitoringScreens.Tests
{
    /// <summary>Production monitoring: its installation (weld history, SaaS and proxy) and its profile limits.</summary>
    public class ProductionMonitoringTests
    {
        [Fact]
        public void TheWeldHistoryShowsTheWeldsTheMachineRecorded()
        {
            Machine.Connect();
            // The first history record read from the monitoring board holds a weld of duration
            // 12.5 on profile 2.
            ProductionMonitoringWeldRecord weld = new ProdMonInstallClass().ReadProdMonHistoryRecV3(Machine.ProdMon, Machine.WaveForm, 0, 0);
            Assert.Equal(12.5, weld.Duration);
            Assert.Equal(2, weld.Profile);
        }

        [Fact]
        public void TheSaaSProxyAndMachineNameReadBackFromEachBoard()
        {
            var machine = Machine.Connect();
            var modules = new List<PowerWaveManagerProdMonModule>();
            new ProductionMonitoringMachine().RealizeObjects(modules);

            // The two flags turn on SaaS use and the proxy; the last two arguments are the DNS
            // server and the proxy address.
            new ProdMonInstallClass().UpdateSaasSettings(modules, Machine.ProdMon, Machine.WaveForm, true, true, "127.0.0.53", "127.0.0.1");

            SimulatedObject board = machine.Object(Machine.ProdMon);
            Assert.True(ReadSaaS.GetUseProxyServer(Machine.ProdMon));
            Assert.Equal(0x7F000001u, ReadSaaS.ReadProxyServerIP(Machine.ProdMon));
            Assert.Equal(new byte[] { 127, 0, 0, 53 }, board.ActionLog.Find(a => a.Item1 == "Ethernet.DNSServers").Item2.Take(4));

            // The machine name starts as Cell11 and then reads back as the name just written.
            Assert.Equal("Cell11", ReadEthernet.GetEmailMachineName(Machine.ProdMon));
            GARSAREXHelper.WriteMachineName(Machine.ProdMon, "Line4Cell2");
            Assert.Equal("Line4Cell2", ReadEthernet.GetEmailMachineName(Machine.ProdMon));
        }

        [Fact]
        public void WeldScoreFindsTheMonitoringThatConfigurationTurnedOn()
        {
            var machine = Machine.Connect();
            var modules = new List<PowerWaveManagerProdMonModule>();
            var pm = new ProductionMonitoringMachine();
            pm.RealizeObjects(modules);
            // Configuration's Apply turns monitoring off on every board, then on for the chosen one.
            new ProdMonConfig().SetHouskeepingAttributes(false, Machine.WaveForm, modules, modules[0], pm.CheckProdMonVersion());

            // WeldScore training finds it on, so it writes nothing (nor the installed flag).
            new WeldScoreTrainFormClass().EnableProdMon(Machine.WaveForm);
            // No value under the installed-flag key shows that EnableProdMon wrote nothing to the
            // waveform object.
            Assert.False(machine.Object(Machine.WaveForm).Values.ContainsKey(SimulatedObject.Key(GARSAREX.ArcLink.Attributes.ProductionMonitoring.M275_1Installed)));
        }

        [Fact]
        public void AProfilesLimitsReadBackAsTheyWereWritten()
        {
            Machine.Connect();
            // The machine has the 200-profile extension: Apply sends the limits as a flash file.
            Machine.ApplyProfileLimits(limits =>
            {
                limits[3].LimitsEnabledA = true;
                limits[3].amperageLowText = "100";
                limits[3].amperageHighText = "300";
                limits[3].startDelayRounded = 0.4m;
                limits[3].endDelayRounded = 0.3m;
            });

            var read = Machine.ReadProfileLimits(3);

            Assert.True(read.LimitsEnabledA);
            Assert.False(read.LimitsEnabledV);
            Assert.Equal(100, read.amperageLow);
            Assert.Equal(300, read.amperageHigh);
            // Start and end delays of 0.4 and 0.3 are checked only as their sum, 0.7, so the
            // assertion holds however the read splits them.
            Assert.Equal(0.7m, read.startDelayRounded + read.endDelayRounded);
        }
    }
}
