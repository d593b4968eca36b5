/*
 * Tests the CoolArc form for group 1, and Form1Class's accessory list, on a simulated machine that
 * has the cooler. xUnit builds a new instance for each test, so each test gets its own connection
 * and open form from the field initializers, and Dispose removes the form's host afterwards.
 * Settings are read from and written to the object behind the form's property grid, and buttons
 * are clicked with PerformClick.
 */
using System;
using System.Windows.Forms;
using GARSAREX;
using GARSAREX.ArcLink;
using PowerWaveManager.Accessories;
using PowerWaveManager.BusinessLogic;
using Xunit;
using WaterCooler = GARSAREX.ArcLink.Attributes.WaterCooler;

namespace PowerWaveManager.ModuleScreens.Tests
{
    /// <summary>The CoolArc module, listed as an accessory of its group, and its screen as Form1 opens it from the node.</summary>
    public class CoolArcTests : IDisposable
    {
        /// <summary>
        /// Field initializers run before the constructor, so the form is already open when host is
        /// captured.
        /// </summary>
        private readonly SimulatedMachine machine = Machine.Connect("127.0.9.4");
        private readonly CoolArcForm form = new CoolArcForm(1, false).Open();
        private readonly Control host;

        public CoolArcTests()
        {
            // Kept from construction, so Dispose still has the host even in a test that closes the
            // form first.
            host = form.Parent;
        }

        public void Dispose()
        {
            host.Dispose();
        }

        private CoolArcForm.CoolArcSettings Settings
        {
            // The grid's selected object. A change to it reaches the machine only when btnApply is
            // pressed.
            get { return (CoolArcForm.CoolArcSettings)((PropertyGrid)form.Field("propertyGrid")).SelectedObject; }
        }

        private void Press(string button)
        {
            ((Button)form.Field(button)).PerformClick();
        }

        [Fact]
        public void TheModuleIsListedAsAnAccessoryOfItsGroup()
        {
            var form1 = new Form1Class();
            form1.ReadListofAccessories();

            Assert.True(form1.HasSmartCooler);
            Assert.Equal("1", form1.Accessories[0].GRPID);
        }

        [Fact]
        public void ApplyingWritesTheSettingsAndShowsThemReadBack()
        {
            // Starting values as read from the machine.
            Assert.Equal(30m, Settings.CoolingTime);
            Assert.Equal(22m, Settings.WaterTemperature);

            Settings.CoolingTime = 45;
            Press("btnApply");

            // The machine stores the time as the text "45", and the grid shows the value read
            // back.
            Assert.Equal("45", machine.Value(ObjectClass.coolarc_module, WaterCooler.CoolingTime));
            Assert.Equal(45m, Settings.CoolingTime);
        }

        [Fact]
        public void ThePumpIsSwitchedOnByHandAndOffWhenTheScreenIsLeft()
        {
            Press("btnPump");

            Assert.Equal(true, machine.Value(ObjectClass.coolarc_module, WaterCooler.ManualEnable));
            Assert.True(Settings.PumpOn);

            // Leaving the screen switches the pump off again.
            form.Close();

            Assert.Equal(false, machine.Value(ObjectClass.coolarc_module, WaterCooler.ManualEnable));
        }

        [Fact]
        public void AFactoryResetPutsTheCoolerBackToItsStartingSettings()
        {
            Settings.CoolingTime = 45;
            Press("btnApply");
            Machine.Answer(question => question.DialogResult = DialogResult.Yes);

            Press("btnFactoryReset");

            // The factory reset brings the time back from 45 to 30, both in the machine and in the
            // grid.
            Assert.Equal("30", machine.Value(ObjectClass.coolarc_module, WaterCooler.CoolingTime));
            Assert.Equal(30m, Settings.CoolingTime);
        }
    }
}
