using System.Windows.Forms;
using PowerWaveManager.BusinessLogic;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;
using Xunit;

namespace PowerWaveManager.ModuleScreens.Tests
{
    /// <summary>The plain water cooler, on the machine whose weld controller names its cool time.</summary>
    public class DumbCoolerTests
    {
        [Fact]
        public void TheMachineShowsTheCoolerAndItsOnTimeReadsBackOnReopening()
        {
            // This address serves a machine whose cooler on-time starts at 45.
            Machine.Connect("127.0.9.2");
            var form1Controller = new Form1Class();
            Assert.True(form1Controller.SupportsCalibration());
            Assert.True(form1Controller.HasDumbCooler());

            var form = new DumbCooler().Open();
            var onTime = (NumericUpDown)form.Field("numCoolerOnTime");
            Assert.Equal(45m, onTime.Value);

            onTime.Value = 60m;
            form.Press("btnApplySettings_Click");
            // The first screen's panel is disposed before a new screen reads the value back from
            // the machine.
            form.Parent.Dispose();

            var reopened = new DumbCooler().Open();
            Assert.Equal(60m, ((NumericUpDown)reopened.Field("numCoolerOnTime")).Value);
            reopened.Parent.Dispose();
        }

        [Fact]
        public void TheScreenOpensAndClosesWithoutAConnection()
        {
            GARSAREXHelper.SetConnection(null);

            var form = new DumbCooler().Open();
            form.Close();

            // Closing a shown screen disposes it, and Parent may be null by then, hence the null
            // check.
            Assert.True(form.IsDisposed);
            form.Parent?.Dispose();
        }
    }
}
