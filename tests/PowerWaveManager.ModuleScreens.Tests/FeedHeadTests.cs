/*
 * Exercises the feed head diagnostics screen against a simulated machine, with a fresh connection
 * per test because xUnit builds a new instance of the class for each test. For each test the
 * fields connect first, then create the screen, show it hosted so it loads, and take its private
 * controller by reflection. Tests then act on the controller directly or call the screen's private
 * handlers through Press, while the timer from Machine.Answer fills in and closes the modal
 * dialogs those handlers open. Assertions read the simulated wire drive object back through Value,
 * so they check what was written rather than what the screen shows.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using GARSAREX;
using GARSAREX.ArcLink;
using PowerWaveManager.BusinessLogic;
using PowerWaveManager.Feedhead;
using Xunit;
using WireDrive = GARSAREX.ArcLink.Attributes.WireDrive;

namespace PowerWaveManager.ModuleScreens.Tests
{
    /// <summary>The feed head screen, as Form1 opens it for a feed head without a user interface.</summary>
    public class FeedHeadTests : IDisposable
    {
        /// <summary>
        /// Field initializers run in declaration order, so the simulation is reset and the
        /// connection installed before the screen below is constructed.
        /// </summary>
        private readonly SimulatedMachine machine = Machine.Connect();
        private readonly FeedHeadDiagForm form = new FeedHeadDiagForm(null, 1, 1, false, 0);
        private readonly FeedHeadDiagController controller;

        public FeedHeadTests()
        {
            form.Open();
            // Read only after Open, once the screen has loaded; the cast throws if the field holds
            // another type.
            controller = (FeedHeadDiagController)form.Field("controller");
        }

        public void Dispose()
        {
            // Disposing the host window set by Open also disposes the screen placed inside it.
            form.Parent.Dispose();
        }

        [Fact]
        public void OpeningReadsTheFeedHeadsSettings()
        {
            Assert.Equal(1, controller.FeederModuleCount);
            // The stall factor control shows 5, the value the simulated wire drive starts with.
            Assert.Equal(5m, ((NumericUpDown)form.Field("udStallFactor")).Value);
            Assert.Equal("Heavy duty feeder", controller.ReadFeederSelection(controller.ActiveWireDrive.WireDriveObject));
        }

        [Fact]
        public void TheDiagnosticPollReadsTheWireDrivesFaults()
        {
            // Set before the poll, so the latched value 256 is what the poll finds.
            machine.Set(ObjectClass.WireDrive, WireDrive.FaultsLatch, 256u);

            // Wait blocks until the poll's task ends, so Data is filled before the asserts.
            controller.GetDiagnosticData().Wait();

            Assert.True(controller.Data.FaultsEnabled);
            Assert.Equal(256u, controller.Data.Faults);
        }

        [Fact]
        public void ApplyingASettingWritesItToTheWireDrive()
        {
            // The stall factor is signed but written as a byte: Convert.ToSByte(-2m) gives -2, and
            // the unchecked cast keeps its two's-complement bits, which give 254.
            controller.WriteStallFactor(unchecked((byte)Convert.ToSByte(-2m)));

            Assert.Equal((byte)254, machine.Value(ObjectClass.WireDrive, WireDrive.StallFactorSetting));
            // Casting the read byte back to sbyte turns 254 into -2 again.
            Assert.Equal(-2, (sbyte)controller.ReadStallFactor());
        }

        [Fact]
        public void ChangingTheFeederWritesTheChosenFeederAndGear()
        {
            string offered = null;
            // The first step answers the feeder dialog, and the second answers Yes to the reset
            // question that follows it.
            Machine.Answer(
                dialog =>
                {
                    var feeder = (ComboBox)dialog.Field("cbFeeder");
                    // Records the feeder list and the preselected text as "item|item>text", so one
                    // assert checks both the offered choices and the current one.
                    offered = string.Join("|", feeder.Items.Cast<AttributeEnumeration>().Select(a => a.EnumString)) + ">" + feeder.Text;
                    // Index 0 is the standard feeder and gear index 1 is high speed, as the
                    // asserts below show.
                    feeder.SelectedIndex = 0;
                    ((ComboBox)dialog.Field("cbGear")).SelectedIndex = 1;
                    ((Button)dialog.AcceptButton).PerformClick();
                },
                reset => reset.DialogResult = DialogResult.Yes);

            // The handler runs with the form as sender, and its modal dialogs block this call
            // while the timer answers them.
            form.Press("btnChangeFeederSelect_Click");

            Assert.Equal("Standard feeder|Heavy duty feeder>Heavy duty feeder", offered);
            int wireDrive = controller.ActiveWireDrive.WireDriveObject;
            Assert.Equal("Standard feeder", controller.ReadFeederSelection(wireDrive));
            Assert.Equal("High speed", controller.ReadGearSelection(wireDrive));
        }

        [Fact]
        public void DecliningTheResetWritesTheFeederSelectionBack()
        {
            object chosen = null;
            Machine.Answer(
                dialog =>
                {
                    ((ComboBox)dialog.Field("cbFeeder")).SelectedIndex = 0;
                    ((Button)dialog.AcceptButton).PerformClick();
                },
                reset =>
                {
                    // Taken while the reset question is still open, so it shows the selection
                    // already written from the dialog.
                    chosen = machine.Value(ObjectClass.WireDrive, WireDrive.SYS_FeederSelection);
                    reset.DialogResult = DialogResult.No;
                });

            form.Press("btnChangeFeederSelect_Click");

            // Index 0 was written, yet after the No answer the selection reads heavy duty again.
            Assert.Equal((byte)0, chosen);
            Assert.Equal("Heavy duty feeder", controller.ReadFeederSelection(controller.ActiveWireDrive.WireDriveObject));
        }

        [Fact]
        public void OpeningTheCalibrationTabOffersTheWireSpeedCommand()
        {
            var calibration = (TabPage)form.Field("tabCalibration");
            // Raises the tab handler as the selection of the calibration page at index 2, with the
            // tab control as sender.
            form.Press("tabControls_Selected", form.Field("tabControl1"), new TabControlEventArgs(calibration, 2, TabControlAction.Selected));

            // Two of the screen's polls of the calibration tab.
            controller.GetCalibrationData(0, 200, string.Empty).Wait();
            controller.GetCalibrationData(0, 200, string.Empty).Wait();

            Assert.True(controller.CalData.EnableWFSCommand);
            Assert.True(controller.CalData.EnableWFSRunStop);
        }

        [Fact]
        public void SavingTheRatioWritesThePushAndPullScaleFactors()
        {
            var calData = (FeederCalData)form.Field("feederCalData");
            // In the restore state the ratio save goes through; the next test uses another state
            // and sees no write.
            calData.CalibrationState = AutoDriveSACalibrationState.RestoreUserSettingOrGetValidInput;
            calData.TheWFSRatio = 1.2m;

            form.Press("btnRatioSave_Click");

            // Both scale factors are stored as strings, so "1.2" is compared as text.
            Assert.Equal("1.2", machine.Value(ObjectClass.WireDrive, WireDrive.ScaleFactorActualWireFeedSpeed_pusher));
            Assert.Equal("1.2", machine.Value(ObjectClass.WireDrive, WireDrive.ScaleFactorPusherMotorShaftSpeed));
            Assert.False(calData.ModifiedRatio);
        }

        [Fact]
        public void TheRatioIsNotSavedOutsideTheRestoreState()
        {
            var calData = (FeederCalData)form.Field("feederCalData");
            calData.CalibrationState = AutoDriveSACalibrationState.ActiveAwaitingWFSCommand;
            calData.TheWFSRatio = 1.2m;

            form.Press("btnRatioSave_Click");

            // The simulated machine's starting value is still there, because the save was refused
            // in this state.
            Assert.Equal("1.05", machine.Value(ObjectClass.WireDrive, WireDrive.ScaleFactorActualWireFeedSpeed_pusher));
        }

        [Fact]
        public void ResettingTheMotorTimerClearsTheRunTime()
        {
            form.Press("btnResetMotorRuntimeTimer_Click");

            Assert.Equal(0u, machine.Value(ObjectClass.WireDrive, WireDrive.TotalWorkTimeForWFMotor_1Sec));
        }

        [Fact]
        public void RestoringDefaultsWritesARatioOfOne()
        {
            var calData = (FeederCalData)form.Field("feederCalData");
            calData.CalibrationState = AutoDriveSACalibrationState.CalibrationCompleteDataValid;
            calData.TheWFSRatio = 1.3m;

            form.Press("btnRestoreDefaults_Click");

            Assert.Equal(1m, calData.TheWFSRatio);
            // The factor is stored as a string, so it is parsed with the invariant culture; "1"
            // and "1.0" both give 1.
            Assert.Equal(1m, decimal.Parse((string)machine.Value(ObjectClass.WireDrive, WireDrive.ScaleFactorPusherMotorShaftSpeed), System.Globalization.CultureInfo.InvariantCulture));
        }
    }

    /// <summary>A feed head run by a user interface, as Form1 lists it to build the feed head's nodes.</summary>
    public class FeedHeadWithUserInterfaceTests
    {
        [Fact]
        public void TheUserInterfaceNamesTheFeedHeadOfItsGroup()
        {
            // Connects to a second simulated address, one that has a user interface; Connect also
            // resets the simulation.
            Machine.Connect("127.0.9.6");

            // Single fails unless exactly one user interface is listed, and returns that one.
            UIFeedheadInfoClass ui = Assert.Single(new Form1Class().ReadListofUserInterfaces());

            Assert.Equal(1, ui.Group);
            Assert.Equal(1, ui.FeedHeadIdentifier1);
            Assert.False(ui.IsDual);
        }
    }
}
