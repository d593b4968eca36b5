/*
 * Opens the cables form and uses its CableSettingsClass controller, read by field name, against
 * the simulated machine. The settings are first checked as the form reads them, then written with
 * ApplySettings and read back from the machine and from a reopened form. The sense lead and STT
 * tests run from their buttons, with Machine.Answer supplying the replies to the dialogs each one
 * shows. Their results are read from the controller or from the status label.
 */
using System.Windows.Forms;
using GARSAREX;
using GARSAREX.ArcLink;
using PowerWaveManager.BusinessLogic;
using PowerWaveManager.CableSettings;
using Xunit;
using WeldController = GARSAREX.ArcLink.Attributes.WeldController;

namespace PowerWaveManager.ModuleScreens.Tests
{
    /// <summary>The cables screen, as Form1 opens it from its node.</summary>
    public class CableSettingsTests
    {
        [Fact]
        public void TheSenseLeadSettingsAreReadAndWrittenBack()
        {
            SimulatedMachine machine = Machine.Connect();
            var form = new CableSettingsForm(null).Open();
            var controller = (CableSettingsClass)form.Field("formController");

            Assert.True(((CheckBox)form.Field("chkEnableRemoteSense")).Checked);
            Assert.False(((CheckBox)form.Field("chkForceNegPol")).Checked);

            // Argument order, as the checks below show: remote sense voltage compensation off,
            // forced negative polarity on, automatic hardware sense lead selection on.
            controller.ApplySettings(false, true, true);
            form.Parent.Dispose();

            Assert.Equal(false, machine.Value(ObjectClass.WeldController, WeldController.WC_REMOTE_SENSE_LEAD_VOLT_COMP_RW));
            Assert.Equal(true, machine.Value(ObjectClass.WeldController, WeldController.WC_FORCE_NEG_POLARITY_RW));
            Assert.Equal(true, machine.Value(ObjectClass.WeldController, WeldController.WC_AUTO_HW_SENSE_LEAD_SEL_RW));
            // A newly opened form reads the new polarity back from the machine.
            var reopened = new CableSettingsForm(null).Open();
            Assert.True(((CheckBox)reopened.Field("chkForceNegPol")).Checked);
            reopened.Parent.Dispose();
        }

        [Fact]
        public void TheSenseLeadTestRunsThroughTheFeedersLead()
        {
            Machine.Connect();
            var form = new CableSettingsForm(null).Open();
            var controller = (CableSettingsClass)form.Field("formController");
            // Two answers in order: Yes to the warning before the test and OK to the outcome box
            // after it.
            Machine.Answer(warning => warning.DialogResult = DialogResult.Yes, outcome => outcome.DialogResult = DialogResult.OK);

            form.Press("btnTestSenseLead_Click");
            form.Parent.Dispose();

            // The test records four steps.
            Assert.Equal(4, controller.SenseLeadTestResults.Count);
            // Each step ran with the settings it wrote and read the open circuit voltage through the lead.
            Assert.All(controller.SenseLeadTestResults, result => Assert.True(result.Completed && result.Connected));
            Assert.All(controller.SenseLeadTestResults, result => Assert.Equal("Sense Lead (Group 0, Instance 0)", result.Group.Name));
        }

        /// <summary>Each STT switch test shows its own reading: a switch that passed once and then reads 24 V fails.</summary>
        [Fact]
        public void TheSttTestAfterAPassShowsTheNextReading()
        {
            SimulatedMachine machine = Machine.Connect();
            var form = new CableSettingsForm(null).Open();
            var outputOn = machine.Objects.Find(o => o.Class == ObjectClass.WeldController).Values;
            var status = (Label)form.Field("labelSTTTestStatus");

            // The simulator returns this arc voltage while the output is on. Yes is queued again
            // before each run, since each run asks once.
            outputOn["OutputOn.GetArcVoltage"] = "8";
            Machine.Answer(question => question.DialogResult = DialogResult.Yes);
            form.Press("btnSTTTest_Click");
            Assert.Equal("PASSED", status.Text);

            outputOn["OutputOn.GetArcVoltage"] = "24";
            Machine.Answer(question => question.DialogResult = DialogResult.Yes);
            form.Press("btnSTTTest_Click");
            Assert.Equal("FAILED", status.Text);
            form.Parent.Dispose();
        }
    }
}
