/*
 * Drives the WeldScore training controller and the WeldView trace handler against a simulated
 * machine that Machine.Connect sets up at the start of each test. Training is checked end to end:
 * the module list is read first, a weld is fetched from the machine and saved under a save
 * directory redirected through the current user's registry, and then a second controller reloads
 * it. Limit writing goes through a flash send buffer and is read back profile by profile. Trace
 * data is saved, opened again and exported twice, and the file extension picks the column
 * separator.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using GARSAREX;
using Microsoft.Win32;
using PowerWaveManager.BusinessLogic;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;
using PowerWaveManager.BusinessLogic.ProdMonClasses;
using PowerWaveManager.BusinessLogic.WeldScoreClasses;
using PowerWaveManager.WeldScore;
using Xunit;

namespace PowerWaveManager.BackupAndMonitoringScreens.Tests
{
    /// <summary>WeldScore training finds its board and applies its limits; WeldView saves, opens and exports weld data.</summary>
    public class WeldScoreAndWeldViewTests
    {
        [Fact]
        public void WeldScoreTrainingFindsTheBoardAndItsProductionMonitoring()
        {
            Machine.Connect();
            // Each test calls GetProdMonModuleList on a new controller before any other controller
            // method. Here it finds exactly one board, whose two object numbers are the production
            // monitoring object and the waveform object.
            var module = Assert.Single(new WeldScoreTrainFormClass().GetProdMonModuleList());
            Assert.Equal(Machine.ProdMon, module.enObj);
            Assert.Equal(Machine.WaveForm, module.pmObj);
        }

        [Fact]
        public void TrainingTakesTheWeldTheMachineRecordedAndListsItWhenReopened()
        {
            Machine.Connect();
            PowerWaveManager.Localizer.InitializeCultureResources();
            // A unique temporary folder keeps welds saved by other runs out of the load below. The
            // value ends with a directory separator and is stored in the registry as the save
            // directory.
            string saveDirectory = Path.Combine(Path.GetTempPath(), "pwm-weldscore-" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(saveDirectory);
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(CommonHelpers.BaseRegistryKey))
            {
                // The user's own SaveDirectory value is read first so the finally block can put it
                // back, or delete the value if there was none.
                object previous = key.GetValue("SaveDirectory");
                key.SetValue("SaveDirectory", saveDirectory);
                try
                {
                    // The screen opens with the welds trained before (none), then the training
                    // timer fetches the new weld, reads its records and keeps it.
                    var controller = new WeldScoreTrainFormClass();
                    controller.GetProdMonModuleList();
                    // Index 2 holds the welds of profile 3, since weldProfileNumber 3 is asserted
                    // below and the index is zero-based. The list is empty because the new folder
                    // has no saved welds yet.
                    Assert.Empty(controller.LoadWeldsFromXML("Cell11", 200, out List<string> notLoaded)[2]);
                    byte[] reply = GARSAREXHelper.BLConnection.Action(Machine.WaveForm, GARSAREX.ArcLink.Actions.ProdMon.GetNewWeld, 1, 0);
                    ProductionMonitoringTrainingWeld weld = controller.ReadNewWeld(Machine.WaveForm, Machine.WaveForm, reply[6] + 1, 50, 1, false, 32);
                    // The file name is built from the profile number and the label "first" before
                    // the weld is saved.
                    weld.weldFileName = controller.GetWeldFileName(weld.weldProfileNumber, "first");
                    controller.SaveWeldToFile(weld, true, Machine.WaveForm, Machine.WaveForm);

                    // The simulated weld: profile 3, amperage at index 49 reads 300 and voltage at
                    // index 0 reads 25.
                    Assert.Equal(3, weld.weldProfileNumber);
                    Assert.Equal(300, weld.amperage[49]);
                    Assert.Equal(25, weld.voltage[0]);
                    // A second controller shares no state with the first, so the weld it lists can
                    // only come from the file SaveWeldToFile wrote. An empty notLoaded shows that
                    // the file was read without failures.
                    var reopened = new WeldScoreTrainFormClass();
                    reopened.GetProdMonModuleList();
                    Assert.Equal(25, Assert.Single(reopened.LoadWeldsFromXML("Cell11", 200, out notLoaded)[2]).voltage[0]);
                    Assert.Empty(notLoaded);
                }
                finally
                {
                    if (previous != null)
                        key.SetValue("SaveDirectory", previous);
                    else
                        key.DeleteValue("SaveDirectory", false);
                    // The delete is recursive, so the saved weld files go along with the folder.
                    Directory.Delete(saveDirectory, true);
                }
            }
        }

        [Fact]
        public void WeldScoreApplyShowsInConfigurationAndLeavesTheOtherProfiles()
        {
            Machine.Connect();
            // Profile 1 (index 0) first gets amperage limits of 120 to 280 on the machine, so the
            // test can check that writing profile 3 leaves them alone.
            Machine.ApplyProfileLimits(limits =>
            {
                limits[0].LimitsEnabledA = true;
                limits[0].amperageLowText = "120";
                limits[0].amperageHighText = "280";
            });
            // As Apply does with profile 3 trained to welds of 0.5 to 1.5 s.
            var controller = new WeldScoreTrainFormClass();
            int pm = Assert.Single(controller.GetProdMonModuleList()).pmObj;
            int revision = controller.GetProdMonRevision(pm);
            controller.ReadProfileLimits(pm, revision);
            // The trained array covers all 200 profiles, but only index 2 (profile 3) is flagged
            // in selected. The blank entry 0 is not selected, and profile 1 keeps its amperage
            // limits below.
            var trained = Enumerable.Range(0, 200).Select(p => new ProductionMonitoringProfileLimits(p)).ToArray();
            trained[2].LimitsEnabledT = true;
            trained[2].durationLow = 0.5;
            trained[2].durationHigh = 1.5;
            var selected = new bool[200];
            selected[2] = true;
            var buffer = new GARSAREX_Connection.FlashFileSendBuffer(GARSAREXHelper.BLConnection, pm);
            controller.WriteLimitsToFlashBuffer(selected, trained, pm, buffer, revision);
            // Result blocks until the flash write ends; true means it succeeded.
            Assert.True(FlashFileWriter.FlashWriteWithTimeoutAsync(pm, buffer).Result);

            ProductionMonitoringProfileLimits profile3 = Machine.ReadProfileLimits(2), profile1 = Machine.ReadProfileLimits(0);
            Assert.True(profile3.LimitsEnabledT);
            Assert.Equal(new[] { 0.5, 1.5 }, new[] { profile3.durationLow, profile3.durationHigh });
            Assert.True(profile1.LimitsEnabledA);
            // Limits entered as the text "120" and "280" come back as the numbers 120.0 and 280.0.
            Assert.Equal(new[] { 120.0, 280.0 }, new[] { profile1.amperageLow, profile1.amperageHigh });
        }

        [Fact]
        public void WeldDataSavedOpensAgainAndExportsAsCsvOrTabs()
        {
            Machine.Connect();
            var weldView = new WeldViewClass();
            var channels = new List<WeldDaqChannel> { new WeldDaqChannel { name = "Amps" }, new WeldDaqChannel { name = "Volts" } };
            // A trace as the machine records it: many samples, which compress well.
            var data = new double[2, 500];
            for (int i = 0; i < 500; i++)
            {
                // i % 10 is an integer from 0 to 9, so amperage repeats 200.0, 200.5, … 204.5
                // every ten samples, and voltage repeats 20, 21, 22. Sample 1 is therefore 200.5 A
                // and 21 V.
                data[0, i] = 200 + i % 10 / 2.0;
                data[1, i] = 20 + i % 3;
            }
            string file = Path.GetTempFileName();
            // 1000 is the sampling frequency, which the read below returns as frequency.
            weldView.SaveTraceDataToFile(file, "Cell11", channels, data, 1000);

            var readChannels = new List<WeldDaqChannel>();
            double[,] readData = null;
            string info = null;
            int frequency = 0;
            // The reader fills all four ref arguments. info is passed unchanged to both exports.
            weldView.ReadTraceDataFromFile(file, ref readChannels, ref readData, ref info, ref frequency);
            Assert.Equal(new[] { "Amps", "Volts" }, readChannels.ConvertAll(c => c.name));
            Assert.Equal(200.5, readData[0, 1]);
            Assert.Equal(1000, frequency);

            string csv = Path.ChangeExtension(file, ".csv"), text = Path.ChangeExtension(file, ".txt");
            weldView.ExportDataToFile(csv, info, readChannels, readData, frequency);
            weldView.ExportDataToFile(text, info, readChannels, readData, frequency);
            Assert.Equal("200,20", File.ReadAllLines(csv)[1]);
            Assert.Equal("200.5\t21", File.ReadAllLines(text)[2]);
        }
    }
}
