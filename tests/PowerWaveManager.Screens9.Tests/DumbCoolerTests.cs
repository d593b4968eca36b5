using System.Windows.Forms;
using GARSAREX;
using GARSAREX.ArcLink;
using PowerWaveManager.BusinessLogic;
using Xunit;
using WeldController = GARSAREX.ArcLink.Attributes.WeldController;

namespace PowerWaveManager.Screens9.Tests
{
    /// <summary>The plain water cooler, on the machine whose weld controller names its cool time.</summary>
    public class DumbCoolerTests
    {
        [Fact]
        public void TheMachineShowsTheCoolerAndItsOnTimeIsWritten()
        {
            SimulatedMachine machine = Machine.Connect("127.0.9.2");
            var form1Controller = new Form1Class();
            Assert.True(form1Controller.SupportsCalibration());
            Assert.True(form1Controller.HasDumbCooler());

            var form = new DumbCooler().Open();
            var onTime = (NumericUpDown)form.Field("numCoolerOnTime");
            Assert.Equal(45m, onTime.Value);

            onTime.Value = 60m;
            form.Press("btnApplySettings_Click");
            form.Parent.Dispose();

            Assert.Equal("60", machine.Value(ObjectClass.WeldController, WeldController.WC_WTR_CLR_ON_TIME_SEC_RW));
        }
    }
}
