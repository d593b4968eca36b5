using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using PowerWaveManager;
using GARSAREX;
using GARSAREX.ArcLink;
using PowerWaveManager.BusinessLogic;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;
using PowerWaveManager.BusinessLogic.UserMemoryClasses;
using System.Windows.Forms;
using Xunit;
using Attributes = GARSAREX.ArcLink.Attributes;

namespace PowerWaveManager.WeldSetupScreens.Tests
{
    /// <summary>The miscellaneous settings screen's controller, MiscellaneousClass, on the simulated machine.</summary>
    [Collection("Machine")]
    public class MiscellaneousTests
    {
        private static (GARSAREX_Connection, MiscellaneousClass, PowerWaveManagerWeldContModule) Open()
        {
            var connection = Machine.Connect();
            var misc = new MiscellaneousClass();
            var modules = misc.GetModuleList();
            misc.InitializeOptions();
            return (connection, misc, modules.Single());
        }

        [Fact]
        public void TheModuleIsTheWeldSequencerWithItsControllerAndEthernetPort()
        {
            var (connection, misc, module) = Open();

            Assert.Equal(connection.SearchForObject(ObjectClass.Power_WAVE_Weld_Sequencer), module.wsObj);
            Assert.Equal(module.wsObj + 1, module.wcObj);
            Assert.Equal(connection.SearchForObject(ObjectClass.Power_WAVE_Ethernet), module.eNetObj);
            Assert.False(misc.IsBootstrapped(module.wsObj));
        }

        [Fact]
        public void AppliedSleepAndHibernateSettingsReadBack()
        {
            var (_, misc, module) = Open();
            Assert.True(misc.SleepTimeoutExists(module.wsObj));
            Assert.Equal(15, misc.GetSleepHibernateSettings(module.wsObj).UISleepTimeout);

            misc.SetSleepHibernateSettings(module.wsObj, new SleepHibernateSettings { UISleepTimeout = 45, HibernateTimeout = 90, HibernateEnable = true });

            SleepHibernateSettings read = misc.GetSleepHibernateSettings(module.wsObj);
            Assert.Equal(45, read.UISleepTimeout);
            Assert.Equal(90, read.HibernateTimeout);
            Assert.True(read.HibernateEnable);
        }

        [Fact]
        public void TheSyncedClockAndTheResetArcTimeReadBack()
        {
            var (_, misc, module) = Open();
            bool utc = false;
            Assert.True(misc.ArcTimeValid(module, out uint sysTime, out uint arcTime, ref utc));
            Assert.Equal(93784u, arcTime);
            Assert.InRange(sysTime, 800000000u, 800000000u + 600);

            misc.SetDateTime(module.wcObj, true);
            misc.ResetArcTime(module.wcObj);

            Assert.True(misc.ArcTimeValid(module, out sysTime, out arcTime, ref utc));
            Assert.True(utc);
            Assert.Equal(0u, arcTime);
            Assert.InRange((DateTime.UtcNow - Functions.GetEventDateStamp(sysTime)).TotalSeconds, -2, 2);
        }

        [Fact]
        public void HibernationPutsTheSequencerToSleep()
        {
            var (connection, misc, module) = Open();

            misc.PutMachineIntoHibernation(module.wsObj);

            Assert.True(connection.ReadBooleanAttribute(module.wsObj, (int)Attributes.WeldSequencer.WS_SLEEP_MODE_RW));
        }

        /// <summary>The weld controller's switches and weld set, as the screen reads them when it opens again.</summary>
        [Fact]
        public void TheWeldControllerSettingsReadBack()
        {
            var (_, misc, module) = Open();

            misc.SetWorkpointInAmps(module.wcObj, true);
            misc.SetTrimInVolts(module.wcObj, true);
            misc.SetSmartCoolerFault(module.wcObj, true);
            misc.SetSelectedWeldSet(module.wcObj, 2);

            Assert.True(ReadWeldController.GetWorkpointInAmps(module.wcObj) && ReadWeldController.TrimInVolts(module.wcObj));
            Assert.True(misc.GetModuleList().Single().faultIfNoSmartCooler);
            Assert.Equal(2, misc.GetWeldSetProperties(module.wcObj).InitValue);
            Assert.False(misc.SelectedWeldSetChanged(module.wcObj, 2));
        }

        [Fact]
        public void TheNtpServerIsOnTheWiFiModulesEthernetAndShortNamesAreRefused()
        {
            var (connection, misc, _) = Open();
            Assert.True(misc.SupportsWiFiNTPServer);
            Assert.Equal(ObjectClass.Ethernet, (ObjectClass)connection.ReadShortAttribute(misc.WifiEthernetObj.Value, Attributes.General.ObjectClass));

            WriteWiFi.WriteNTPServerName(misc.WifiEthernetObj.Value, "time.example.org");

            var action = connection.Machine.Object(misc.WifiEthernetObj.Value).ActionLog.Last();
            Assert.Equal(SimulatedObject.Key(GARSAREX.ArcLink.Actions.Ethernet.ConfigNTP), action.Item1);
            Assert.Equal("time.example.org", System.Text.Encoding.ASCII.GetString(action.Item2).TrimEnd('\0'));
            Assert.True(MiscellaneousClass.NTPHostnameIsInvalidOrUnspecified("ab"));
            Assert.True(MiscellaneousClass.NTPHostnameIsInvalidOrUnspecified(null));
            Assert.False(MiscellaneousClass.NTPHostnameIsInvalidOrUnspecified("abc"));
        }
        /// <summary>
        /// The checks that keep the custom weld set tab (a user preset file on the main board,
        /// with a custom set among the weld set selections) and that offer the ECO test (a weld
        /// mode whose table answers process 4 and gas 42: none on this machine without a graphical
        /// user interface).
        /// </summary>
        [Fact]
        public void CustomWeldSetsAreFoundOnTheMachineAndNoEcoTestMode()
        {
            var (_, misc, module) = Open();

            Assert.True(GARSAREXHelper.MachineHasUserWeldSetCapability());
            var weldSets = misc.GetWeldSetProperties(module.wcObj);
            Assert.Equal(3, weldSets.Options.Count(o => MiscellaneousClass.IsValid1ByteEnumeratedTypeSelection(o.EnumValue, weldSets.LoLimit, weldSets.HiLimit)));
            misc.WeldContObj = module.wcObj;
            Assert.Throws<NotSupportedException>(() => misc.SetECOTestMode());
            Assert.False(ReadWeldController.IsModeEcoTestMode(1, 5));
        }

        /// <summary>
        /// The ECO efficiency test from its button on a machine with a graphical user interface: the
        /// interface's stick procedure takes the test mode's memory at the chosen workpoint and the
        /// machine runs the test mode; the second press puts the machine back in its weld mode.
        /// </summary>
        [Fact]
        public void TheEcoOutputTestRunsTheTestModeAndRestoresTheWeldMode()
        {
            var connection = Machine.Connect(Machine.GraphicalInterface);
            using (var screen = new MiscellaneousForm(null, null).Open())
            {
                Machine.Pump(null, () => screen.Field<GroupBox>("gbEcoDesign").Visible, 10);
                screen.Field<System.Windows.Forms.NumericUpDown>("updnECOWorkpoint").Value = 90;
                screen.Call("buttonECOTestOutput_Click", null, EventArgs.Empty);
                Machine.Pump(null, () => screen.Field<bool>("ecoTestRunning"), 20);
                Assert.Equal(200, connection.ReadShortAttribute(0, Attributes.WeldSequencer.GetWeldMode));
                // The weld controller's output is on while the test runs, and the button shows it.
                string turnOff = Localizer.GetLocalizedUIString("msg_TurnOutputOff");
                Machine.Pump(null, () => screen.Field<Button>("buttonECOTestOutput").Text == turnOff, 5);
                Assert.Equal(turnOff, screen.Field<Button>("buttonECOTestOutput").Text);
                var procedures = new UserMemorySector(FirmwareFileType.EncoreProcedureFile);
                procedures.ReadFromMachine(connection.SearchForObject(ObjectClass.UserInterface));
                UserMemory stick = procedures.MemoryFiles[2].MemoryBanks[0].UserMemories[0];
                Assert.Equal(new[] { 200.0, 90 }, new[] { stick.Parameters.Single(p => p.ID == 0).Value, stick.Parameters.Single(p => p.ID == 60).Value });

                screen.Call("buttonECOTestOutput_Click", null, EventArgs.Empty);
                Machine.Pump(null, () => !screen.Field<bool>("ecoTestRunning"), 20);
                Assert.Equal(5, connection.ReadShortAttribute(0, Attributes.WeldSequencer.GetWeldMode));
            }
        }

        /// <summary>The gun functions the ECO test turns off (jog lock, test button, preflow/postflow) and the process the user had selected are back after it.</summary>
        [Fact]
        public void TheEcoTestGivesTheGunItsFunctionsAndProcessBack()
        {
            Machine.Connect(Machine.GraphicalInterface);
            var misc = new MiscellaneousClass { WeldContObj = new MiscellaneousClass().GetModuleList()[0].wcObj };
            int ui = ReadUserInterface.CheckForGUIDisplay().Value;
            WriteUserInterface.WriteGunStatus(ui, 0x80008);
            WriteUserInterface.SetSelectedProcess(ui, 7); // FCAW
            misc.SetECOTestMode();
            misc.StartECOModeTest().Wait();
            Assert.Equal(0u, ReadUserInterface.ReadGunStatus(ui));

            misc.RestoreAfterECOTest();
            Assert.Equal(0x80008u, ReadUserInterface.ReadGunStatus(ui));
            Assert.Equal(7, ReadUserInterface.GetSelectedProcess(ui));
        }

        /// <summary>Archive, Remove and Restore of the custom weld set tab, each sent by the screen's download and read back from the machine.</summary>
        [Fact]
        public void TheCustomWeldSetArchivedRemovedAndRestoredReadsBack()
        {
            var (_, misc, module) = Open();
            UserWeldSetSector installed = misc.ReadWeldSetSector().Result;
            Assert.True(misc.ValidateWeldSetChecksum(installed, module.wsObj));
            Assert.False(misc.IsWeldSetEmpty(installed));
            string archive = Path.Combine(Path.GetTempPath(), "weldsetupscreens-" + Guid.NewGuid().ToString("N") + ".weldsetv11");
            using (var file = File.OpenWrite(archive))
                installed.WriteSectionData(new BinaryWriter(file));

            using (var screen = new MiscellaneousForm(null, null).Open())
            {
                var erased = new UserWeldSetSector();
                erased.EraseSectionData();
                Assert.Equal(new[] { Localizer.GetLocalizedUIString("msg_removeComplete") }, Send(screen, erased));
                Assert.True(misc.IsWeldSetEmpty(misc.ReadWeldSetSector().Result));
                Assert.Equal(0u, misc.GetWeldSetUserChecksum(module.wcObj));

                var restored = new UserWeldSetSector();
                Assert.True(misc.ReadandVerifyFile(archive, ref restored, module.wsObj));
                Assert.Equal(new[] { Localizer.GetLocalizedUIString("msg_installComplete") }, Send(screen, restored));
            }
            UserWeldSetSector reread = misc.ReadWeldSetSector().Result;
            Assert.Equal("Shop set", reread.Name);
            Assert.True(misc.ValidateWeldSetChecksum(reread, module.wsObj));
            Assert.Equal(3, misc.GetWeldSetProperties(module.wcObj).Options.Count);
        }

        /// <summary>Sends a weld set as the tab's Remove and Restore do: the screen's ApplyTrainingSettings with the sector to send; gives the messages it shows.</summary>
        private static string[] Send(MiscellaneousForm screen, UserWeldSetSector sector)
        {
            screen.SetField("weldSetUserSector", sector);
            return Machine.Pump((Task)screen.Call("ApplyTrainingSettings"));
        }
    }
}
