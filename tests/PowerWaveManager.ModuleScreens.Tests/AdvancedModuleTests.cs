/*
 * Opens the advanced module form with Open() against simulated machines chosen by Machine.Connect,
 * and each test disposes the form's Parent to leave the screen. The form's lists are read by field
 * name, and a module's high-frequency switch is set through it and then checked in the machine.
 * Disposing the host turns the switch off. Closing with the warning answered No cancels the close
 * and leaves the polling token live. The last test finds the module as a group accessory and opens
 * the screen for that group.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using GARSAREX;
using GARSAREX.ArcLink;
using PowerWaveManager.Accessories;
using PowerWaveManager.BusinessLogic;
using Xunit;
using HFSwitch = GARSAREX.ArcLink.Attributes.HFSwitch;

namespace PowerWaveManager.ModuleScreens.Tests
{
    /// <summary>The advanced module screen, as Form1 opens it from its node on a display machine.</summary>
    public class AdvancedModuleTests
    {
        [Fact]
        public void TheModuleIsFoundAndItsHighFrequencyIsSwitchedOnAndOff()
        {
            SimulatedMachine machine = Machine.Connect("127.0.9.3");
            var form = new AdvancedModuleForm(0, false).Open();
            var modules = (List<AdvancedModule>)form.Field("advancedList");

            // This machine has one advanced module and one weld controller module.
            Assert.Single(modules);
            Assert.Single((List<PowerWaveManagerWeldContModule>)form.Field("wcModuleList"));

            modules[0].SetHFSwitchHiFreqCommandInMachine(true);
            Assert.Equal(true, machine.Value(ObjectClass.HFSwitch, HFSwitch.HF_Switch_State));
            Assert.True(modules[0].GetHFSwitchHiFreqCommandFromMachine());

            modules[0].SetHFSwitchHiFreqCommandInMachine(false);
            // The switch is read only after the host is disposed, so the check shows that leaving
            // the screen turns it off.
            form.Parent.Dispose();
            Assert.Equal(false, machine.Value(ObjectClass.HFSwitch, HFSwitch.HF_Switch_State));
        }

        [Fact]
        public void KeepingTheHighFrequencyOnCancelsTheCloseAndTheScreenKeepsPolling()
        {
            Machine.Connect("127.0.9.3");
            var form = new AdvancedModuleForm(0, false).Open();
            ((List<AdvancedModule>)form.Field("advancedList"))[0].SetHFSwitchHiFreqCommandInMachine(true);
            // Answers the closing warning with No, keeping the high frequency on.
            Machine.Answer(warning => warning.DialogResult = DialogResult.No);
            var closing = new FormClosingEventArgs(CloseReason.UserClosing, false);

            form.Press("AdvancedModuleForm_FormClosing", form, closing);

            Assert.True(closing.Cancel);
            // The token that stops polling has not been cancelled.
            Assert.False(((System.Threading.CancellationTokenSource)form.Field("tokenSource")).IsCancellationRequested);
            form.Parent.Dispose();
        }

        [Fact]
        public void WithoutADisplayTheModuleIsAnAccessoryOfItsGroupAndItsScreenFindsIt()
        {
            Machine.Connect("127.0.9.5");
            var form1 = new Form1Class();
            form1.ReadListofAccessories();
            Assert.Equal(1, form1.NumberOfAdvancedModules());
            // GRPID carries the group as text. Group is what gets passed to the form.
            Assert.Equal("1", form1.Accessories[0].GRPID);

            var form = new AdvancedModuleForm(form1.Accessories[0].Group, false).Open();
            Assert.Single((List<AdvancedModule>)form.Field("advancedList"));
            form.Parent.Dispose();
        }
    }
}
