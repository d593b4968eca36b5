/*
 * Backs up the simulated machine to a temporary file with BackupRestoreClass, then changes the
 * machine. The file is then imported and selected settings are restored, and each test checks that
 * the backed-up values return. Some tests open BackupRestoreForm or ProdMonConfigForm to check
 * what the screens enable or show. Others append hand-built segments after the backup's own. Each
 * such segment is an ID and a length passed through conv_endian, a zero word and a payload. They
 * check that unknown or shorter segments don't stop the import. Each test starts with
 * Machine.Connect.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using GARSAREX.ArcLink.Attributes;
using PowerWaveManager.BusinessLogic;
using PowerWaveManager.BusinessLogic.BackupClasses;
using PowerWaveManager.BusinessLogic.ProdMonClasses;
using PowerWaveManager.Feedhead;
using PowerWaveManager.ProdMon;
using Xunit;

namespace PowerWaveManager.BackupAndMonitoringScreens.Tests
{
    /// <summary>The backup and restore screen and the backup file behind it.</summary>
    public class BackupRestoreTests
    {
        /// <summary>
        /// Searches nested controls too; indexing [0] throws when no control has that name.
        /// </summary>
        private static bool Enabled(Form form, string name) { return form.Controls.Find(name, true)[0].Enabled; }

        [Fact]
        public void ABackupFileRestoresTheNetworkSettingsItHolds()
        {
            var machine = Machine.Connect();
            // A static IP is set before the backup and zero after it, so only the restore can
            // bring the first value back.
            machine.Object(Machine.Ethernet).Values[GARSAREX.SimulatedObject.Key(Ethernet.StaticIP)] = 0x7F000B01u;
            string file = Path.GetTempFileName();
            // Waited on synchronously so the file is complete before it is changed or read.
            new BackupRestoreClass().BackupToFileAsync(file, new MachineOptions()).Wait();
            machine.Object(Machine.Ethernet).Values[GARSAREX.SimulatedObject.Key(Ethernet.StaticIP)] = 0u;

            using (var form = new BackupRestoreForm(new MachineOptions()))
            {
                form.LoadFile(file);
                Assert.True(Enabled(form, "btnRestore"));
                Assert.True(Enabled(form, "chkRestoreNetwork"));
            }
            var restore = new BackupRestoreClass();
            // The import fills in the options and the sections it found. The options are checked
            // here, but the restore below selects only the network settings.
            restore.ImportBackupData(file, new MachineOptions(), out RestoreOptions options, out BackupFileSections sections);
            Assert.NotEqual(RestoreProdMonOptions.None, options.ProdMon);
            // Only network settings and TCP/IP are restored, and the static IP must return to its
            // backed-up value.
            restore.RestoreSelectedSettingsAsync(new RestoreOptions { Network = RestoreNetworkOptions.NetworkSettings | RestoreNetworkOptions.TCPIP }, new Progress<int>(), new MachineOptions()).Wait();

            Assert.Equal(0x7F000B01u, machine.Object(Machine.Ethernet).Values[GARSAREX.SimulatedObject.Key(Ethernet.StaticIP)]);
        }

        [Fact]
        public void APowerSourcesBackupHoldsItsModulesSettingsAndRestoresThem()
        {
            // 127.0.3.1 has none of the test machine's special settings.
            Machine.Connect("127.0.3.1");
            string file = Path.GetTempFileName();
            new BackupRestoreClass().BackupToFileAsync(file, new MachineOptions()).Wait();

            var restore = new BackupRestoreClass();
            restore.ImportBackupData(file, new MachineOptions(), out RestoreOptions options, out BackupFileSections sections);
            // This machine's backup holds all four sections, and restoring everything the import
            // offered reports success in Item1.
            Assert.True(sections.Ethernet && sections.SaaS && sections.ProfileLimits && sections.WireFeeder);
            Assert.True(restore.RestoreSelectedSettingsAsync(options, new Progress<int>(), new MachineOptions()).Result.Item1);
        }

        [Fact]
        public void TheProfileLimitsOfABackupAreRestored()
        {
            Machine.Connect();
            // Limits for profile 3 are set before the backup and applied again without them after
            // it, so the values read back show the restore.
            Machine.ApplyProfileLimits(limits =>
            {
                limits[3].LimitsEnabledA = true;
                limits[3].amperageLowText = "100";
                limits[3].amperageHighText = "300";
            });
            string file = Path.GetTempFileName();
            new BackupRestoreClass().BackupToFileAsync(file, new MachineOptions()).Wait();
            Machine.ApplyProfileLimits(limits => { });

            var restore = new BackupRestoreClass();
            restore.ImportBackupData(file, new MachineOptions(), out RestoreOptions options, out BackupFileSections sections);
            Assert.True(sections.ProfileLimits);
            // Both the configuration and the weld profile limits are selected for the restore.
            restore.RestoreSelectedSettingsAsync(new RestoreOptions { ProdMon = RestoreProdMonOptions.ProdMonConfiguration | RestoreProdMonOptions.WeldProfileLimits },
                new Progress<int>(), new MachineOptions()).Wait();

            var read = Machine.ReadProfileLimits(3);
            Assert.True(read.LimitsEnabledA);
            // The texts "100" and "300" set before the backup come back as numeric limits.
            Assert.Equal(100, read.amperageLow);
            Assert.Equal(300, read.amperageHigh);
        }

        [Theory]
        [InlineData(Machine.Address, ProfileSelectionSource.Workpoint, 1, "rbProfileWorkpoint")]
        // 127.0.3.1: its user interface's memory module stands before the user interface.
        [InlineData("127.0.3.1", ProfileSelectionSource.UIMemory, 2, "rbProfileMemory")]
        public void TheBackupHoldsConfigurationsProfileSelectionAndLimitSettingsAndRestoresThem(string address, ProfileSelectionSource source, int selectType, string shown)
        {
            Machine.Connect(address);
            var pm = new ProductionMonitoringMachine();
            // Realized with an empty module list; the module then selected is the board that both
            // settings calls below use.
            pm.RealizeObjects(new List<PowerWaveManagerProdMonModule>());
            var board = pm.GetSelectedProdMonModule();
            bool restart = false;
            // Configuration's Apply: the weld profile by the given source, fault on an amperage limit with a tolerance of 2.5.
            new ProdMonConfig().ApplyProfileSettings(board, board, new PMProfileLimitSettings { ProfileSource = source, AmpLimitAction = LimitAction.FaultSystem, AmpLimitTolerance = 125 }, false, ref restart);
            string file = Path.GetTempFileName();
            new BackupRestoreClass().BackupToFileAsync(file, new MachineOptions()).Wait();
            // Sets the source to the external controller after the backup, so the restore must
            // bring back the given source.
            new ProdMonConfig().ApplyProfileSettings(board, board, new PMProfileLimitSettings { ProfileSource = ProfileSelectionSource.ExternalController }, false, ref restart);

            var restore = new BackupRestoreClass();
            restore.ImportBackupData(file, new MachineOptions(), out RestoreOptions options, out BackupFileSections sections);
            // The backup holds the selection (1 workpoint, 2 user interface memory), which a restore writes back through the user interface memory module.
            Assert.Equal(selectType, restore.ListWeldProfileSelectionSettings[0].WP_Select_Type);
            // Restores the configuration, the out-of-limit actions and the selection method, which
            // are the settings the form below shows.
            restore.RestoreSelectedSettingsAsync(new RestoreOptions { ProdMon = RestoreProdMonOptions.ProdMonConfiguration | RestoreProdMonOptions.OutOfLimitActionSettings | RestoreProdMonOptions.WeldProfileSelectionMethod },
                new Progress<int>(), new MachineOptions()).Wait();

            // The configuration form is hosted in a shown parent form, so it loads and reads the
            // machine.
            using (var host = new Form())
            using (var form = new ProdMonConfigForm(null, null, null, null, 200) { Parent = host })
            {
                host.Show();
                form.Show();
                var action = (ComboBox)form.Controls.Find("cbAmperageLimit", true)[0];
                var tolerance = (NumericUpDown)form.Controls.Find("udAmperageLimitTol", true)[0];
                // Pumps messages for up to 10 seconds, stopping once the tolerance is no longer
                // zero.
                for (DateTime until = DateTime.Now.AddSeconds(10); tolerance.Value == 0 && DateTime.Now < until; Thread.Sleep(10))
                    Application.DoEvents();
                // The action, tolerance and profile source shown must match those applied before
                // the backup.
                Assert.Equal(1, action.SelectedIndex);
                Assert.Equal(2.5m, tolerance.Value);
                Assert.True(((RadioButton)form.Controls.Find(shown, true)[0]).Checked);
            }
        }

        [Fact]
        public void ABackupWithSegmentsThisMachineLacksIsStillImported()
        {
            Machine.Connect();
            string file = Path.GetTempFileName();
            new BackupRestoreClass().BackupToFileAsync(file, new MachineOptions()).Wait();
            // The cooler and Anybus segments of a machine that has them.
            using (var writer = new BinaryWriter(File.Open(file, FileMode.Append)))
                foreach (BackupSegment segment in new[] { BackupSegment.SmartWaterCooler, BackupSegment.AnyBus })
                {
                    // Each appended segment holds an ID and a length through conv_endian, then a
                    // zero word, then a 4-byte payload of all ones that matches the length of 4.
                    writer.Write(GARSAREX.Functions.conv_endian((uint)segment));
                    writer.Write(GARSAREX.Functions.conv_endian(4u));
                    writer.Write(0u);
                    writer.Write(uint.MaxValue);
                }

            // The import must go on past the two extra segments and still find the sections of the
            // backup itself.
            new BackupRestoreClass().ImportBackupData(file, new MachineOptions(), out RestoreOptions options, out BackupFileSections sections);
            Assert.True(sections.Ethernet && sections.ProfileLimits);
        }

        [Fact]
        public void AnOlderBackupsMqttSegmentWithoutTheTopicSelectionIsImported()
        {
            Machine.Connect();
            string file = Path.GetTempFileName();
            new BackupRestoreClass().BackupToFileAsync(file, new MachineOptions()).Wait();
            // The MQTT segment as older versions wrote it: the module, on/off and the five texts up to the telemetry period.
            var segment = new MemoryStream();
            using (var writer = new BinaryWriter(segment))
            {
                // The segment opens with a zeroed module block of ModuleInfo.BytesInStream bytes.
                writer.Write(new byte[ModuleInfo.BytesInStream]);
                writer.Write(true);
                // BinaryWriter writes each text with a length prefix.
                foreach (string text in new[] { "broker", "welder", "secret", "1883", "10" })
                    writer.Write(text);
            }
            using (var writer = new BinaryWriter(File.Open(file, FileMode.Append)))
            {
                writer.Write(GARSAREX.Functions.conv_endian((uint)BackupSegment.MQTT));
                // The length is the payload's byte count, which marks where this shorter segment
                // ends.
                writer.Write(GARSAREX.Functions.conv_endian((uint)segment.ToArray().Length));
                writer.Write(0u);
                writer.Write(segment.ToArray());
            }

            // With SupportsMQTT set, the short MQTT segment must import without losing the
            // sections read before it.
            new BackupRestoreClass().ImportBackupData(file, new MachineOptions { SupportsMQTT = true }, out RestoreOptions options, out BackupFileSections sections);
            Assert.True(sections.Ethernet);
        }

        [Fact]
        public void TheWeldModeFavoritesOfABackupAreRestored()
        {
            Machine.Connect();
            // The weld modes screen's favourites (modes 5 and 10) of the weld controller (object 1).
            var favorites = new byte[128];
            favorites[0] = 0x20;
            favorites[1] = 0x04;
            // Writes the favourites to object 1 before the backup segment is read from the
            // machine.
            BusinessLogic.GARSAREXHelpers.Action.SetFavoritesID(1, favorites);
            // Their backup segment, as the backup writes it and a restore reads it and writes it back.
            var backup = new WeldModeFavorites();
            backup.ReadFromMachine();
            var segment = new MemoryStream();
            backup.WriteToStream(new BinaryWriter(segment));
            // Clears them after the segment is written, so only WriteToMachine can bring them
            // back.
            BusinessLogic.GARSAREXHelpers.Action.SetFavoritesID(1, new byte[128]);
            segment.Position = 0;
            var restore = new WeldModeFavorites();
            restore.ReadFromStream(new BinaryReader(segment));
            restore.WriteToMachine();

            // Reading must consume the segment right up to its end.
            Assert.Equal(segment.Length, segment.Position);
            Assert.Equal(favorites, BusinessLogic.GARSAREXHelpers.Action.GetFavoritesID(1));
        }

        [Fact]
        public void AFileThatIsNoBackupIsRefused()
        {
            Machine.Connect();
            string file = Path.GetTempFileName();
            File.WriteAllText(file, "not a backup, just some text that is long enough for a file header of a backup");
            Exception reported = null;
            using (var form = new BackupRestoreForm(new MachineOptions()))
            {
                // Captures the exception the form reports; if none is reported, reported stays
                // null and the last assertion throws.
                form.Exception += (s, e) => reported = e;
                form.LoadFile(file);
                Assert.False(Enabled(form, "btnRestore"));
            }
            // The form reports a wrapper exception whose inner exception is an
            // ApplicationException.
            Assert.IsType<ApplicationException>(reported.InnerException);
        }
    }
}
