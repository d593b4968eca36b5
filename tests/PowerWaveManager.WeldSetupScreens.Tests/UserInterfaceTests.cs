/*
 * Checks the user interface controller and its screen on the simulated machine, at the plain
 * address and at the graphical interface's address. Memories are either written straight to the
 * machine's user interface object or built into a backup object, then read back through the
 * controller or the opened form. Forms run through Machine.Open and Machine.Pump. Dialogs the
 * screen opens are answered by WinForms timers, whose Tick handlers run on the UI thread inside
 * whatever message loop is running. One test changes the thread's culture and restores it in a
 * finally block.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using GARSAREX;
using System.Windows.Forms;
using GARSAREX.ArcLink;
using PowerWaveManager.Feedhead;
using GARSAREX.UserInterface;
using PowerWaveManager.BusinessLogic;
using PowerWaveManager.BusinessLogic.BackupClasses;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;
using Xunit;

namespace PowerWaveManager.WeldSetupScreens.Tests
{
    /// <summary>The user interface screen's controller on the machine's user interface module.</summary>
    [Collection("Machine")]
    public class UserInterfaceTests
    {
        [Fact]
        public void TheModulesMemoriesAreListedAndAMemoryWrittenToItReadsBack()
        {
            var connection = Machine.Connect();
            // A null backup makes the controller read the machine; the backup test below shows a
            // given backup is kept instead.
            var ui = new UserInterfaceController(0, 0, null);
            ui.Initialize();
            ui.SetSelectedUIModule(0);
            // The object number of the machine's user interface module, used to write to it and
            // refresh it directly.
            int uiObj = connection.SearchForObject(ObjectClass.UserInterface);
            Assert.Equal(10, ui.GetUserMemoryIndexList().Count);

            // A memory with only a weld mode and a wire feed speed, written straight to the
            // machine at memory 2 without going through the controller.
            new MemoryState
            {
                name = "Root pass",
                valid = true,
                paramIdList = new List<byte> { (byte)HMIMemoryParameters.WeldMode, (byte)HMIMemoryParameters.WeldWFS },
                limitIdList = new List<byte>(),
                parameters = new List<MemoryParameter>
                {
                    new MemoryParameter { paramID = (byte)HMIMemoryParameters.WeldMode, value = 5, units = Units.ENUM },
                    new MemoryParameter { paramID = (byte)HMIMemoryParameters.WeldWFS, value = 250 },
                },
            }.WriteToMachine(connection, uiObj, 0, 2);

            // Selecting memory 2 reads it back. parameters[1] is the wire feed speed because the
            // list keeps the order it was written in.
            ui.SetSelectedUserMemory(2);
            Assert.True(ui.SelectedMemory.valid);
            Assert.Equal("Root pass", ui.SelectedMemory.name);
            Assert.Equal(250, ui.SelectedMemory.parameters[1].value);
            // Memory 3 was never written, so it reads as not valid.
            ui.SetSelectedUserMemory(3);
            Assert.False(ui.SelectedMemory.valid);
            // Reading the module again does not change the count of listed memories.
            ui.RefreshMemories(uiObj);
            Assert.Equal(10, ui.GetUserMemoryIndexList().Count);
        }

        /// <summary>
        /// A memory's weld mode changed as the memory screen changes it: each parameter takes what
        /// the module gives for the new mode (stick has no wire feed speed; the pulse mode limits it).
        /// </summary>
        [Fact]
        public void AMemoryMovedToAnotherWeldModeTakesThatModesParameters()
        {
            var connection = Machine.Connect();
            var ui = new UserInterfaceController(0, 0, null);
            ui.Initialize();
            ui.SetSelectedUIModule(0);
            int uiObj = connection.SearchForObject(ObjectClass.UserInterface);
            ui.SetSelectedUserMemory(0);
            // Looks the parameter up on each call, not once, so every check sees what the memory
            // holds at that moment.
            MemoryParameter WireFeedSpeed() => ui.SelectedMemory.parameters.Single(p => p.paramID == (byte)HMIMemoryParameters.WeldWFS);
            Assert.Equal(250, WireFeedSpeed().value);

            // Mode 20 is checked first, then 7. Wire feed speed must be relevant only after the
            // move to 7.
            foreach (int mode in new[] { 20, 7 })
            {
                int index = ui.SelectedMemory.parameters.FindIndex(p => p.paramID == (byte)HMIMemoryParameters.WeldMode);
                MemoryParameter weldMode = ui.SelectedMemory.parameters[index];
                weldMode.value = mode;
                // Both calls take the weld mode's index in the parameter list. The mode change is
                // processed first, then the memory state is set for that index.
                ui.ProcessWeldModeChange(weldMode, index, uiObj, 0, 0);
                ui.SetMemoryState(uiObj, 0, 0, index);
                Assert.Equal(mode == 7, WireFeedSpeed().isRelevant);
            }

            // Selecting memory 0 again reads it back, showing that mode 7 was stored.
            ui.SetSelectedUserMemory(0);
            Assert.Equal(7, ui.SelectedMemory.parameters.Single(p => p.paramID == (byte)HMIMemoryParameters.WeldMode).value);
            // The wire feed speed and its limits are what the module gives for mode 7: 50 within
            // 50 to 700.
            Assert.Equal(new[] { 50.0, 50, 700 }, new[] { WireFeedSpeed().value, WireFeedSpeed().absoluteLowLimit, WireFeedSpeed().absoluteHighLimit });
            Assert.Equal(Units.InchesPerMin, WireFeedSpeed().units);
        }

        /// <summary>A backup's user interface settings, viewed on a machine: they stay the backup's.</summary>
        [Fact]
        public void ABackupsSettingsStayWhenTheControllerReadsTheMachine()
        {
            Machine.Connect();
            var backup = new PowerWaveManager.BusinessLogic.BackupClasses.UserInterface();
            var ui = new UserInterfaceController(0, 0, backup);
            ui.Initialize();
            // Assert.Same checks that the controller holds the backup object itself, not a copy or
            // a read from the machine.
            Assert.Same(backup, ui.UISettings);
        }

        /// <summary>
        /// The Mig memories node of a graphical user interface, opened as the main window opens it
        /// for the interface's group and feed head: the GMAW bank's memories, read from the machine.
        /// </summary>
        [Fact]
        public void TheMigNodeShowsTheGraphicalInterfacesGmawMemories()
        {
            Machine.Connect(Machine.GraphicalInterface);
            // Single requires exactly one user interface on the graphical machine; its group and
            // first feed head choose which memories the form shows.
            UIFeedheadInfoClass node = new Form1Class().GetHMIUserInterface().Single();
            using (var screen = new UserInterfaceForm(null, WeldProcessType.GMAW, node.Group, node.FeedHeadIdentifier1).Open())
            {
                var memories = screen.Field<TreeView>("treeViewMemories");
                // Parameters appear in the list only once a memory has loaded, so this waits for
                // that.
                Machine.Pump(null, () => screen.Field<ListView>("listViewParameters").Items.Count > 0, 10);
                // Nodes with an empty name are filtered out, leaving exactly the two memory nodes.
                Assert.Equal(new[] { "nodeMemory0", "nodeMemory1" }, memories.Nodes.Cast<TreeNode>().Select(n => n.Name).Where(n => n.Length > 0));
                Assert.Equal("Root pass", screen.Field<TextBox>("txtMemoryName").Text);
                // The second column of the first parameter row shows its value with its unit.
                Assert.Equal("300 ipm", screen.Field<ListView>("listViewParameters").Items[0].SubItems[1].Text);
                Assert.Equal("GMAW", screen.Field<Label>("labelProcessType").Text);
            }
        }

        /// <summary>
        /// Select Weld on the graphical interface's first GMAW memory, answered with CO2 in the search
        /// dialog and applied: the memory holds that gas's weld mode (6) when the screen is opened again.
        /// </summary>
        [Fact]
        public void SelectWeldWritesTheModeOfTheChosenGasIntoTheMemory()
        {
            Machine.Connect(Machine.GraphicalInterface);
            UIFeedheadInfoClass node = new Form1Class().GetHMIUserInterface().Single();
            UserInterfaceForm Open() => new UserInterfaceForm(null, WeldProcessType.GMAW, node.Group, node.FeedHeadIdentifier1).Open();
            // Answers the Select Weld dialog from the UI thread while the click that opened it is
            // still running.
            var search = new Timer { Interval = 50 };
            search.Tick += (s, e) =>
            {
                // Only dialogs whose wire type box is enabled, and so ready for a choice, are
                // answered. ToList copies them first because clicking OK closes the dialog and
                // changes OpenForms.
                foreach (WeldModeSearchForm dialog in Application.OpenForms.OfType<WeldModeSearchForm>().Where(f => f.Field<ComboBox>("comboWireType").Enabled).ToList())
                {
                    var gas = dialog.Field<ComboBox>("comboGasType");
                    // Single requires exactly one offered gas whose text contains CO2.
                    gas.SelectedValue = gas.Items.Cast<KeyValuePair<int, string>>().Single(g => g.Value.Contains("CO2")).Key;
                    dialog.Field<Button>("buttonOK").PerformClick();
                }
            };
            using (var screen = Open())
            {
                Machine.Pump(null, () => screen.Field<ListView>("listViewParameters").Items.Count > 0, 10);
                search.Start();
                screen.Field<Button>("buttonSelectWeld").PerformClick();
                var apply = screen.Field<Button>("buttonApplyMemoryChanges");
                // Apply becomes enabled once the memory has changed. The timer stops before Apply
                // so no later dialog gets answered.
                Machine.Pump(null, () => apply.Enabled, 10);
                search.Stop();
                apply.PerformClick();
                // Apply disables again once the changes are written, so the second screen reads
                // them from the machine.
                Machine.Pump(null, () => !apply.Enabled, 10);
            }
            using (var screen = Open())
            {
                Machine.Pump(null, () => screen.Field<ListView>("listViewParameters").Items.Count > 0, 10);
                var memory = screen.Field<UserInterfaceController>("uiController").SelectedMemory;
                Assert.Equal(6, memory.parameters.Single(p => p.paramID == (byte)HMIMemoryParameters.WeldMode).value);
            }
        }

        /// <summary>
        /// User limits typed past the machine's limits (0,5 to 12,5) on a system whose decimal
        /// separator is a comma: they become the machine's limits, not 5 and 125.
        /// </summary>
        [Fact]
        public void UserLimitsPastTheMachinesLimitsBecomeThemWithACommaDecimalSeparator()
        {
            Machine.Connect();
            // The machine's limits are 0.5 to 12.5, and the user limits start at 1 to 10.
            var parameter = new MemoryParameter { name = "Trim", hasLimits = true, decimalPlaces = 1, value = 1, lowLimit = 1, highLimit = 10, absoluteLowLimit = 0.5, absoluteHighLimit = 12.5 };
            var limits = new Timer { Interval = 50 };
            limits.Tick += (s, e) =>
            {
                foreach (SelectDropdownForm dialog in Application.OpenForms.OfType<SelectDropdownForm>().Where(f => f.Visible).ToList())
                {
                    // Under de-DE, "0,2" parses as 0.2, below the machine's 0.5, and "20" is above
                    // 12.5. The expected result is that both are clamped to the machine's limits.
                    dialog.txtUserLowLimit.Text = "0,2";
                    dialog.txtUserHighLimit.Text = "20";
                    dialog.Field<Button>("button1").PerformClick();
                }
            };
            CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            // The screen runs on this thread, so its parsing uses the German culture with a comma
            // decimal separator.
            System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                using (var screen = new UserInterfaceForm(null, 0, 0).Open())
                {
                    Machine.Pump(null, () => screen.Field<ListView>("listViewParameters").Items.Count > 0, 10);
                    limits.Start();
                    // Opens the limits dialog through the screen's private method. The timer
                    // answers the dialog before this call returns.
                    screen.Call("EditParameterWithLimits", parameter, screen.Field<UserInterfaceController>("uiController").SelectedMemory, false);
                    limits.Stop();
                }
            }
            finally
            {
                // Restored in finally so a failure does not leave the German culture on the thread
                // for later tests.
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
            Assert.Equal(new[] { 0.5, 12.5 }, new[] { parameter.lowLimit, parameter.highLimit });
        }

        /// <summary>
        /// A memory of a backup, selected once the machine's connection has gone: the memory is
        /// read from the backup, so it shows as it does with a connection.
        /// </summary>
        [Fact]
        public void ABackupsMemoryShowsWithNoConnection()
        {
            Machine.Connect();
            // The backup holds two memories in one row, and only the second is filled.
            var backup = new PowerWaveManager.BusinessLogic.BackupClasses.UserInterface { NumUserMemories = 2, MemoryStates = new MemoryState[1, 2] };
            backup.MemoryStates[0, 1] = new MemoryState
            {
                name = "Tack",
                valid = true,
                parameters = new List<MemoryParameter> { new MemoryParameter { paramID = (byte)HMIMemoryParameters.WeldWFS, name = "Wire Feed Speed", value = 250, isRelevant = true } },
            };
            using (var screen = new UserInterfaceForm(backup, 0, 0).Open())
            {
                // The connection is removed after the screen opens, so selecting a node can only
                // read the backup.
                GARSAREXHelper.SetConnection(null);
                var memories = screen.Field<TreeView>("treeViewMemories");
                // The second memory node of the first feed head shows MemoryStates[0, 1].
                memories.SelectedNode = memories.Nodes["nodeFeedHead1"].Nodes["nodeMemory1"];
                Assert.Equal("Tack", screen.Field<TextBox>("txtMemoryName").Text);
            }
        }

        /// <summary>
        /// The Mig group of the second feed head in a backup of a graphical interface with two feed
        /// heads, selected: a group holds no memory of its own, and selecting it raises no error.
        /// </summary>
        [Fact]
        public void TheSecondFeedHeadsMigGroupOfABackupSelectsWithoutAnError()
        {
            Machine.Connect(Machine.GraphicalInterface);
            // Six memory banks by two presets, matching the six banks mapped below.
            var backup = new GUIDisplay { MaxNumUIMemoryPresets = 2, MemoryStates = new MemoryState[6, 2] };
            foreach (MemoryBankID bank in new[] { MemoryBankID.GmawMemoryBank, MemoryBankID.FcawMemoryBank, MemoryBankID.Gmaw2Memory_Bank, MemoryBankID.Fcaw2MemoryBank, MemoryBankID.SmawMemoryBank, MemoryBankID.GtawMemoryBank })
            {
                // Each bank maps to the next free row in the order listed, so Gmaw2 maps to row 2,
                // where "Cap pass" is stored.
                backup.MemoryBankMap.Add(bank, backup.MemoryBankMap.Count);
            }
            backup.MemoryStates[0, 0] = new MemoryState { name = "Root pass", valid = true };
            backup.MemoryStates[2, 0] = new MemoryState { name = "Cap pass", valid = true };
            var errors = new List<System.Exception>();
            using (var screen = new UserInterfaceForm(backup, WeldProcessType.Dual, 0, 1).Open())
            {
                // The screen's Exception event collects errors so the test can require none.
                screen.Exception += (s, e) => errors.Add(e);
                var memories = screen.Field<TreeView>("treeViewMemories");
                // A group node holds no memory, so selecting it must not fail while looking for
                // one.
                memories.SelectedNode = memories.Nodes["nodeFeedHead2"].Nodes["nodeMig"];
            }
            Assert.Empty(errors);
        }
    }
}
