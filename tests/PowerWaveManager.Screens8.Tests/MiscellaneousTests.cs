using System;
using System.IO;
using System.Linq;
using GARSAREX;
using GARSAREX.ArcLink;
using PowerWaveManager.BusinessLogic;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;
using Xunit;
using Attributes = GARSAREX.ArcLink.Attributes;

namespace PowerWaveManager.Screens8.Tests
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
        public void LockoutAndHibernateWriteTheirAttributes()
        {
            var (connection, misc, module) = Open();
            Assert.True(connection.ReadBooleanAttribute(module.wcObj, 31764));

            misc.PutMachineIntoHibernation(module.wsObj);
            connection.WriteBooleanAttribute(module.wcObj, 31764, false);

            Assert.True(connection.ReadBooleanAttribute(module.wsObj, (int)Attributes.WeldSequencer.WS_SLEEP_MODE_RW));
            Assert.False(connection.ReadBooleanAttribute(module.wcObj, 31764));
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
        /// with a custom set among the weld set selections) and that allow the ECO test (a weld
        /// mode whose table answers process 4 and gas 42).
        /// </summary>
        [Fact]
        public void CustomWeldSetsAndTheEcoTestModeAreFoundOnTheMachine()
        {
            var (_, misc, module) = Open();

            Assert.True(GARSAREXHelper.MachineHasUserWeldSetCapability());
            var weldSets = misc.GetWeldSetProperties(module.wcObj);
            Assert.Equal(3, weldSets.Options.Count(o => MiscellaneousClass.IsValid1ByteEnumeratedTypeSelection(o.EnumValue, weldSets.LoLimit, weldSets.HiLimit)));
            misc.WeldContObj = module.wcObj;
            misc.SetECOTestMode();
            Assert.Equal(200, misc.EcoMode);
            Assert.False(ReadWeldController.IsModeEcoTestMode(1, 5));
        }

        /// <summary>Archive, Remove and Restore of the custom weld set tab, each read back from the machine.</summary>
        [Fact]
        public void TheCustomWeldSetArchivedRemovedAndRestoredReadsBack()
        {
            var (connection, misc, module) = Open();
            UserWeldSetSector installed = misc.ReadWeldSetSector().Result;
            Assert.True(misc.ValidateWeldSetChecksum(installed, module.wsObj));
            Assert.False(misc.IsWeldSetEmpty(installed));
            string archive = Path.Combine(Path.GetTempPath(), "screens8-" + Guid.NewGuid().ToString("N") + ".weldsetv11");
            using (var file = File.OpenWrite(archive))
                installed.WriteSectionData(new BinaryWriter(file));

            var erased = new UserWeldSetSector();
            erased.EraseSectionData();
            Send(connection, module, erased);
            Assert.True(misc.IsWeldSetEmpty(misc.ReadWeldSetSector().Result));
            Assert.Equal(0u, misc.GetWeldSetUserChecksum(module.wcObj));

            var restored = new UserWeldSetSector();
            Assert.True(misc.ReadandVerifyFile(archive, ref restored, module.wsObj));
            Send(connection, module, restored);
            UserWeldSetSector reread = misc.ReadWeldSetSector().Result;
            Assert.Equal("Shop set", reread.Name);
            Assert.True(misc.ValidateWeldSetChecksum(reread, module.wsObj));
            Assert.Equal(3, misc.GetWeldSetProperties(module.wcObj).Options.Count);
        }

        /// <summary>Sends a weld set as MiscellaneousForm.ApplyTrainingSettings does: to the flash room the main board gives, through the sequencer, which then restarts.</summary>
        private static void Send(GARSAREX_Connection connection, PowerWaveManagerWeldContModule module, UserWeldSetSector sector)
        {
            uint address = 0, size = 0;
            connection.GetFirmwareAddress(0, FirmwareFileType.WUSR, ref address, ref size);
            sector.WeldSetUserAddress = address;
            sector.WeldSetUserSize = size;
            var buffer = new GARSAREX_Connection.FlashFileSendBuffer(connection, module.wsObj);
            sector.BufferWrites(buffer);
            buffer.SaveAttributesAndSendFiles(false);
            int wsObj = module.wsObj;
            connection.ModuleBootstrap(ref wsObj, false, true, null, 15000, true);
        }
    }
}
