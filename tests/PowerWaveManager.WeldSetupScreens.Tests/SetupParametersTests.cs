/*
 * Exercises the set-up parameters controller against the simulated machine. The first test
 * connects, finds the one user-interface module, reads its parameters into the shared settings
 * object, writes one value and reads it back, then checks that an out-of-range write throws and
 * leaves the value unchanged. The second test builds key file names with the same helper that
 * parses them and checks the next suffix.
 */
using System.Linq;
using GARSAREX;
using PowerWaveManager.BusinessLogic;
using PowerWaveManager.BusinessLogic.BackupClasses;
using PowerWaveManager.BusinessLogic.Feedhead;
using PowerWaveManager.BusinessLogic.USBClasses;
using Xunit;

namespace PowerWaveManager.WeldSetupScreens.Tests
{
    /// <summary>The set-up parameters screen's controller on the user interface of the simulated machine.</summary>
    [Collection("Machine")]
    public class SetupParametersTests
    {
        [Fact]
        public void TheParametersAreListedWithLimitsAndAChangedOneReadsBack()
        {
            Machine.Connect();
            var controller = new SetupParametersController(0);
            bool uiDetected = false, wdDetected = false;
            // ConfigureModuleList reports what it found through the two ref flags; only the first
            // flag is checked, and Single below fails unless exactly one module comes back.
            var modules = controller.ConfigureModuleList(ref uiDetected, ref wdDetected);
            Assert.True(uiDetected);
            UserInterfaceModule ui = modules.Single();
            IUserInterface settings = UserInterfaceController.GetUserInterface();

            // Each read refills settings.SetupSecurityAttributes, and only entries flagged valid
            // are compared, so the assertions work on the filtered list rather than the raw one.
            controller.ReadMachineParameters(settings, ui.uiObj, ui.wd1Obj, true, false);
            var listed = settings.SetupSecurityAttributes.Where(p => p.valid).ToList();
            Assert.Equal(new[] { "ARC_DISPLAY_MODE", "ARC_ERROR_TIME", "CRATER_DELAY" }, listed.Select(p => p.attrName));
            Assert.Equal("Wire Feed Speed", listed[0].currentValue);
            // Index 2 is CRATER_DELAY because the name assertion above fixes the order of the
            // valid entries.
            SetupAttribute craterDelay = listed[2];
            Assert.Equal("5", craterDelay.currentValue);
            Assert.Equal(0, craterDelay.lowLimit);
            Assert.Equal(30, craterDelay.highLimit);

            // The write goes through the module from GetUIModule(0), and the parameters are read
            // again so the check sees the value the machine now holds, not the attribute object
            // passed in.
            controller.SetSelectedParameter(craterDelay, controller.GetUIModule(0), "12");
            controller.ReadMachineParameters(settings, ui.uiObj, ui.wd1Obj, true, false);

            Assert.Equal("12", settings.SetupSecurityAttributes.Single(p => p.valid && p.attrName == "CRATER_DELAY").currentValue);

            // A value above the high limit is refused by the machine and the old one stays.
            Assert.Throws<ArcLinkError>(() => controller.SetSelectedParameter(craterDelay, controller.GetUIModule(0), "31"));
            controller.ReadMachineParameters(settings, ui.uiObj, ui.wd1Obj, true, false);
            Assert.Equal("12", settings.SetupSecurityAttributes.Single(p => p.valid && p.attrName == "CRATER_DELAY").currentValue);
        }

        /// <summary>A new USB key file is numbered after the highest key file already in the folder.</summary>
        [Fact]
        public void ANewKeyFileIsNumberedAfterTheHighestInTheFolder()
        {
            // With 99 and 100, comparing the names as text would put 99 above 100; only the
            // numeric highest, 100, gives the expected 101.
            string[] keys = { USBDrive.LEMFileName(LEMWorkType.FactoryRobot, 99), USBDrive.LEMFileName(LEMWorkType.FactoryRobot, 100) };
            Assert.Equal(101, USBDrive.NextLEMFileNameSuffix(LEMWorkType.FactoryRobot, keys));
        }
    }
}
