using System.Collections.Generic;
using System.IO;
using GARSAREX;
using PowerWaveManager.BusinessLogic;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;
using PowerWaveManager.BusinessLogic.WeldScoreClasses;
using PowerWaveManager.WeldScore;
using Xunit;

namespace PowerWaveManager.Screens11.Tests
{
    /// <summary>WeldScore training finds its board; WeldView saves, opens and exports weld data.</summary>
    public class WeldScoreAndWeldViewTests
    {
        [Fact]
        public void WeldScoreTrainingFindsTheBoardAndItsProductionMonitoring()
        {
            Machine.Connect();
            var module = Assert.Single(new WeldScoreTrainFormClass().GetProdMonModuleList());
            Assert.Equal(Machine.ProdMon, module.enObj);
            Assert.Equal(Machine.WaveForm, module.pmObj);
        }

        [Fact]
        public void TrainingTakesTheWeldTheMachineRecordedThenWaitsForTheNext()
        {
            Machine.Connect();
            PowerWaveManager.Localizer.InitializeCultureResources();
            var controller = new WeldScoreTrainFormClass();
            controller.GetProdMonModuleList();
            // As the training timer does: fetch the new weld, read its records, then ask again.
            byte[] reply = GARSAREXHelper.BLConnection.Action(Machine.WaveForm, GARSAREX.ArcLink.Actions.ProdMon.GetNewWeld, 1, 0);
            ProductionMonitoringTrainingWeld weld = controller.ReadNewWeld(Machine.WaveForm, Machine.WaveForm, reply[6] + 1, 50, 1, false, 32);

            Assert.Equal(3, weld.weldProfileNumber);
            Assert.Equal(300, weld.amperage[49]);
            Assert.Equal(25, weld.voltage[0]);
            var waiting = Assert.Throws<ArcLinkError>(() => GARSAREXHelper.BLConnection.Action(Machine.WaveForm, GARSAREX.ArcLink.Actions.ProdMon.GetNewWeld, 1, 0));
            Assert.Equal(0x80, (int)waiting.error);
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
                data[0, i] = 200 + i % 10 / 2.0;
                data[1, i] = 20 + i % 3;
            }
            string file = Path.GetTempFileName();
            weldView.SaveTraceDataToFile(file, "Cell11", channels, data, 1000);

            var readChannels = new List<WeldDaqChannel>();
            double[,] readData = null;
            string info = null;
            int frequency = 0;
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
