/*
 * Tests the calibration screen and its CalibrationClass controller against a simulated machine.
 * xUnit builds a new instance for each test, and the field initializers run in order, so the
 * machine is connected before the form opens. The constructor then takes the controller from the
 * form's field. Tests press buttons by handler name or call the controller, then read weld
 * controller attributes back from the machine. Dispose disposes the form's parent after each test.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using GARSAREX;
using GARSAREX.ArcLink;
using PowerWaveManager.BusinessLogic;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;
using Xunit;
using WeldController = GARSAREX.ArcLink.Attributes.WeldController;

namespace PowerWaveManager.ModuleScreens.Tests
{
    /// <summary>The calibration screen, as Form1 opens it from its node, on a digital trim machine.</summary>
    public class CalibrationTests : IDisposable
    {
        private readonly SimulatedMachine machine = Machine.Connect();
        private readonly CalibrationForm form = new CalibrationForm().Open();
        private readonly CalibrationClass controller;

        public CalibrationTests()
        {
            // This is the controller the screen itself uses, so calls below act on the same state
            // as the screen's buttons.
            controller = (CalibrationClass)form.Field("controller");
        }

        public void Dispose()
        {
            form.Parent.Dispose();
        }

        [Fact]
        public void OpeningShowsTheFeedForwardRatioOfTheWeldController()
        {
            Assert.True(((GroupBox)form.Field("gbFeedForward")).Visible);
            Assert.Equal("1.04", ((TextBox)form.Field("txtCurrentFFRatioValue")).Text);
        }

        [Fact]
        public void TheWorkpointSetReadsBackOnReopening()
        {
            ((System.Windows.Forms.NumericUpDown)form.Field("udWorkpoint")).Value = 50;

            // A second screen on the same machine must read back the workpoint that the first
            // screen set.
            var reopened = new CalibrationForm().Open();
            var workpoint = (System.Windows.Forms.NumericUpDown)reopened.Field("udWorkpoint");
            // The screen shows the machine's values as its 500 ms poll reads them.
            for (int i = 0; i < 60 && workpoint.Value != 50; i++)
            {
                System.Windows.Forms.Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }
            // The loop above gives the poll up to 60 × 50 ms, or 3 seconds, to show the value.
            Assert.Equal(50m, workpoint.Value);
            reopened.Parent.Dispose();
        }

        [Fact]
        public void StepsMoveTheFeedbackFactorsByOne()
        {
            // Both factors start at 100 here, as the asserted 101 and 99 after one step each show.
            form.Press("btnCurrentUp_Click");
            form.Press("btnVoltageDown_Click");

            Assert.Equal((byte)101, machine.Value(ObjectClass.WeldController, WeldController.CurrentFeedbackFactor));
            Assert.Equal((byte)99, machine.Value(ObjectClass.WeldController, WeldController.VoltageFeedbackFactor));
        }

        [Fact]
        public void AStepDownStopsAtZero()
        {
            machine.Set(ObjectClass.WeldController, WeldController.CurrentFeedbackFactor, (byte)0);

            // One step down from zero must leave zero, not wrap round to 255.
            form.Press("btnCurrentDown_Click");

            Assert.Equal((byte)0, machine.Value(ObjectClass.WeldController, WeldController.CurrentFeedbackFactor));
        }

        [Fact]
        public void TheOutputTurnsOnInTheChosenModeAndOff()
        {
            controller.SetWeldMode(true, false);
            controller.TurnOutputOn();

            Assert.True(controller.WelderOutputIsOn());
            Assert.True(controller.Calibrating);
            // The machine's output control attribute is set too, not only the controller's own
            // state.
            Assert.Equal(true, machine.Value(ObjectClass.WeldController, WeldController.WC_OUTPUT_CONTROL_RW));

            controller.TurnOutputOff();

            Assert.False(controller.WelderOutputIsOn());
            Assert.False(controller.Calibrating);
        }

        [Fact]
        public void AModeTheMachineLacksIsRefused()
        {
            controller.SetWeldMode(false, true);

            // TurnOutputOn throws for a mode the machine lacks, and the output stays off.
            Assert.Throws<NotSupportedException>(() => controller.TurnOutputOn());
            Assert.False(controller.WelderOutputIsOn());
        }

        [Fact]
        public void TheFeedForwardRatioIsSavedScaledAndRestoredToZero()
        {
            controller.SaveFeedforwardRatio(1.25m);

            // The ratio is stored times 100: 1.25 becomes 125.
            Assert.Equal(125u, machine.Value(ObjectClass.WeldController, WeldController.WC_SAVED_FEEDFORWARD_RATIO_RW));

            // Passing null restores the default, which is written as 0.
            controller.RestoreDefaultFeedforwardSetting(null);

            Assert.Equal(0u, machine.Value(ObjectClass.WeldController, WeldController.WC_SAVED_FEEDFORWARD_RATIO_RW));
        }

        [Fact]
        public void ARatioThatCouldNotBeReadIsNotSavedWhenCalibrationFinishes()
        {
            // A known saved ratio, so any write when calibration finishes would show.
            machine.Set(ObjectClass.WeldController, WeldController.WC_SAVED_FEEDFORWARD_RATIO_RW, 110u);
            controller.TurnOutputOn();
            // The link drops while the screen refreshes the ratios, and comes back.
            GARSAREXHelper.BLConnection.Disconnect(false);
            // UpdateFFValues is private, so it is called by reflection while the link is down,
            // which makes its reads fail.
            form.GetType().GetMethod("UpdateFFValues", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, null);
            GARSAREXHelper.BLConnection.Connect();

            // Finishing calibration turns the output off and must leave 110 in place, since the
            // ratio was never read.
            form.Press("buttonFeedforwardCal_Click");

            Assert.False(controller.WelderOutputIsOn());
            Assert.Equal(110u, machine.Value(ObjectClass.WeldController, WeldController.WC_SAVED_FEEDFORWARD_RATIO_RW));
        }

        [Fact]
        public void RestoringDefaultsWritesTheFactoryTrims()
        {
            var module = controller.GetModuleList()[0];

            Assert.True(controller.AreDefaultTrimSettingsValid(module));
            controller.RestoreDefaultTrimSettings(module);

            // The factory trims written are 120 and 130.
            Assert.Equal((byte)120, machine.Value(ObjectClass.WeldController, WeldController.AB_MAX_TRIM_IN_USERINPUT_RW));
            Assert.Equal((byte)130, machine.Value(ObjectClass.WeldController, WeldController.AB_MAX_TRIM_I_FEED_HIGH_RW));
        }
    }
}
