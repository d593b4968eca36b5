using PowerWaveManager.BusinessLogic;
using Xunit;

namespace PWMLib.Tests
{
    /// <summary>The job settings grid of the Anybus job screen.</summary>
    public class AnyBusJobSetupTests
    {
        [Fact]
        public void TheGridShowsTheWeldModeThenTheTimesAndTheStrikePhase()
        {
            var anyBus = new AnyBusClass();
            anyBus.CreateJobSettingsItemsList();
            anyBus.CreateJobSetupInfoList();
            // The first setup entry holds the weld mode shown in grid row 0.
            anyBus.jobSetupInfoList[0].value = "5";

            anyBus.SetupDisplayInformation();

            Assert.Equal("Weld Mode", anyBus.jobSettingsItems[0].SubItems[0]);
            Assert.Equal("5", anyBus.jobSettingsItems[0].SubItems[1]);
            Assert.Equal("Preflow - Time", anyBus.jobSettingsItems[1].SubItems[0]);
            Assert.Equal("Strike - Time", anyBus.jobSettingsItems[3].SubItems[0]);
            Assert.StartsWith("Strike - WP", anyBus.jobSettingsItems[4].SubItems[0]);
            // Grid row 4, the strike WP, shows setup entry 3. Rows and entries are not one to one.
            Assert.Equal(3, anyBus.jobSetupInfoIndex[4]);
        }
    }
}
