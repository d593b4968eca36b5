/*
 * Walks the sub-arc cell wizard step by step on simulated machines at fixed 127.0.2.x addresses,
 * and checks what each step shows and what it writes back. Every test builds its own WizardDriver,
 * which resets the simulated machines, opens the wizard and answers its dialogs. Steps are driven
 * by calling the click handlers by name in the order a user would press the buttons. Results are
 * read from the wizard's controls, from the dialog texts the driver records and from attribute
 * values held on the simulated machine objects.
 */
using System.Linq;
using System.Windows.Forms;
using GARSAREX.ArcLink;
using Xunit;

namespace SubArcCellConfig.Tests
{
    public class SubArcWizardTests
    {
        /// <summary>
        /// The search lists the first three as welders and SystemInterface as a system interface.
        /// UnwiredArc is not found by the search and only reaches the list when it is added by
        /// hand.
        /// </summary>
        private const string LeadArc = "127.0.2.1", TrailArc = "127.0.2.2", OldSystemArc = "127.0.2.3", SystemInterface = "127.0.2.4", UnwiredArc = "127.0.2.5";

        /// <summary>
        /// Takes the first object of the given class on the machine at ip, so First throws if there
        /// is none. TryGetValue leaves value null when the attribute was never written, which lets
        /// a test assert that nothing was sent.
        /// </summary>
        private static object Value(string ip, ObjectClass objectClass, string attribute)
        {
            object value;
            GARSAREX.SimulatedMachine.Find(ip).Objects.First(o => o.Class == objectClass).Values.TryGetValue(attribute, out value);
            return value;
        }

        /// <summary>
        /// Expected texts come from the same localizer the wizard uses, so the assertions compare
        /// against its own strings rather than fixed English text.
        /// </summary>
        private static string Text(string id) { return Localizer.GetLocalizedUIString(id); }

        [Fact]
        public void Start_OpensOnTheWelcomeStep()
        {
            using (var w = new WizardDriver())
            {
                Assert.Equal(0, w.Step);
                Assert.Equal(Text("hdr_Welcome"), w.Get<Label>("lblInstructions").Text);
                // On the first step the Back button carries the About text; pressing it there
                // opens the version message checked in the last test.
                Assert.Equal(Text("msg_About"), w.Get<Button>("btnBack").Text);
            }
        }

        [Fact]
        public void FindMachines_ListsTheSubArcWeldersAndSystemInterfaces_AndIdentifyBlinksTheChosenOne()
        {
            using (var w = new WizardDriver())
            {
                w.Click("btnNext_Click");
                // Addresses drops any tag outside 127.0.2.x, so only these tests' machines are
                // compared, in the order the tree holds them.
                Assert.Equal(new[] { LeadArc, TrailArc, OldSystemArc }, WizardDriver.Addresses(w.Available.Nodes.Cast<TreeNode>().Select(n => n.Tag)));
                Assert.True(((SubArcItem)w.AvailableNode(LeadArc).Tag).isLeadArc);
                ListView systemInterfaces = w.Get<ListView>("lstSysInt");
                Assert.Equal(new[] { SystemInterface }, WizardDriver.Addresses(systemInterfaces.Items.Cast<ListViewItem>().Select(i => i.Tag)));

                w.Available.SelectedNode = w.AvailableNode(TrailArc);
                w.Available.Focus();
                object blinking = null;
                // The LED value is sampled while the status message is still open; once the box is
                // answered it reads false again, as asserted below.
                w.WhileMessageShown = () => blinking = Value(TrailArc, ObjectClass.ETHERNET, "General.BlinkStatusLED");
                w.Click("mnuIdentify_Click");
                Assert.Equal(new[] { Text("msg_StatusBlinking") }, w.Messages);
                Assert.Equal(true, blinking);
                Assert.Equal(false, Value(TrailArc, ObjectClass.ETHERNET, "General.BlinkStatusLED"));
            }
        }

        [Fact]
        public void AddManually_AddsAWelderByItsAddress_AndRefusesADuplicateOrAnAddressWithoutAMachine()
        {
            using (var w = new WizardDriver())
            {
                w.Click("btnNext_Click");
                foreach (string ip in new[] { "127.0.2.5", TrailArc, "127.0.2.19", "127.0.2.9" })
                {
                    w.Inputs.Enqueue(ip);
                    w.Click("btnAddManually_Click");
                }
                Assert.Equal(new[] { LeadArc, TrailArc, OldSystemArc, "127.0.2.5" }, WizardDriver.Addresses(w.Available.Nodes.Cast<TreeNode>().Select(n => n.Tag)));
                // There are three messages for four entries because the accepted address adds a
                // node without opening a box.
                Assert.Equal(3, w.Messages.Count);
                Assert.Equal(Text("msg_DuplicateIPAddressEntry"), w.Messages[0]);
                Assert.Contains("127.0.2.19", w.Messages[1]);
                Assert.Equal(Text("msg_WelderIsNotASubArcMachine"), w.Messages[2]);
            }
        }

        [Fact]
        public void ArrangeWelders_NamesFollowTheOrder_AndASystemInterfaceIsChosenOrSetByHand()
        {
            using (var w = new WizardDriver())
            {
                w.Click("btnNext_Click");
                // MoveIntoCell selects each node in turn and presses the move-right handler, so
                // the cell keeps the given order.
                w.MoveIntoCell(LeadArc, TrailArc);
                Assert.Equal(new[] { "Lead Arc: 127.0.2.1 (Simulated Sub-arc 1000)", "2nd Trail Arc: 127.0.2.2 (Simulated Sub-arc 1000)" }, w.CellNames);
                w.Cell.SelectedNode = w.Cell.Nodes[0];
                // After the swap the top welder is the one that is not a lead arc, and it is named
                // 1st Trail Arc, not Lead Arc; the lead-arc machine below it becomes 2nd Trail
                // Arc.
                w.Click("btnMoveDown_Click");
                Assert.Equal(new[] { "1st Trail Arc: 127.0.2.2 (Simulated Sub-arc 1000)", "2nd Trail Arc: 127.0.2.1 (Simulated Sub-arc 1000)" }, w.CellNames);
                // Moving back up restores the order; the second node is then moved left, out of
                // the cell, which leaves only the lead arc.
                w.Click("btnMoveUp_Click");
                w.Cell.SelectedNode = w.Cell.Nodes[1];
                w.Click("btnMoveLeft_Click");
                Assert.Equal(new[] { "Lead Arc: 127.0.2.1 (Simulated Sub-arc 1000)" }, w.CellNames);

                w.Click("btnNext_Click");
                ListView systemInterfaces = w.Get<ListView>("lstSysInt");
                Assert.False(systemInterfaces.Visible);
                w.Get<RadioButton>("rbSysIntYes").Checked = true;
                Assert.True(systemInterfaces.Visible);
                // A hand-entered system interface address is appended after the found one, and no
                // message box opens.
                w.Inputs.Enqueue("127.0.2.6");
                w.Click("btnManualSysInt_Click");
                Assert.Equal(new[] { SystemInterface, "127.0.2.6" }, WizardDriver.Addresses(systemInterfaces.Items.Cast<ListViewItem>().Select(i => i.Tag)));
                Assert.Empty(w.Messages);
            }
        }

        [Fact]
        public void ApplyAndSave_WithEveryTestPassedOnTheWiredCell_WritesEachWeldersPhaseToIt_AndEnablesFinish()
        {
            using (var w = new WizardDriver())
            {
                // All three tests plus master-slave are checked; only the arcs-file box stays
                // unchecked, and no system interface is used.
                w.WalkToFinish(new[] { LeadArc, TrailArc }, false, "chkApplyMasterSlave", "chkTestWeldCables", "chkTestFirmwareDiff", "chkTestIOLines");
                w.Click("btnApplyAndSave_Click");
                Assert.Equal(new[] { Text("msg_ApplyAndTest"), Text("msg_AllTestsSuccesfull") }, w.Messages);
                Assert.Contains(Text("log_AllActionsPerformedOK"), w.Log);
                Assert.True(w.Get<Button>("btnNext").Enabled);
                // With two welders in the cell, the lead gets NumberOfPhases 2 and index 1 and the
                // trail gets 0 and index 2; the trail is also set not to use an external phase
                // generator.
                Assert.Equal((byte)2, Value(LeadArc, ObjectClass.STRIKE_IGNITION_GENERATOR, "PhaseGenerator.NumberOfPhases"));
                Assert.Equal((byte)1, Value(LeadArc, ObjectClass.STRIKE_IGNITION_GENERATOR, "PhaseGenerator.PhaseGeneratorIndex"));
                Assert.Equal((byte)0, Value(TrailArc, ObjectClass.STRIKE_IGNITION_GENERATOR, "PhaseGenerator.NumberOfPhases"));
                Assert.Equal((byte)2, Value(TrailArc, ObjectClass.STRIKE_IGNITION_GENERATOR, "PhaseGenerator.PhaseGeneratorIndex"));
                Assert.Equal(false, Value(TrailArc, ObjectClass.STRIKE_IGNITION_GENERATOR, "PhaseGenerator.UseExternalPhaseGenerator"));
                Assert.Equal(true, Value(LeadArc, ObjectClass.STRIKE_IGNITION_GENERATOR, "PhaseGenerator.REMOTE_SYNCHRONIZATION"));
                // NotNull only shows that the update attribute was written to the trail at all,
                // whatever its value.
                Assert.NotNull(Value(TrailArc, ObjectClass.ETHERNET, "Module.UPDATE_MODULE_RTD"));
            }
        }

        [Fact]
        public void ApplyAndSave_OldSystemWelderTakesItsPhaseFromTheSystemInterface()
        {
            using (var w = new WizardDriver())
            {
                w.WalkToFinish(new[] { OldSystemArc }, true, "chkApplyMasterSlave");
                w.Click("btnApplyAndSave_Click");
                Assert.Contains(Text("log_AllActionsPerformedOK"), w.Log);
                Assert.Equal((byte)1, Value(OldSystemArc, ObjectClass.ABORT_OUTPUT_MODULE, "ArcObject.ExtMasterObjNbr"));
                Assert.Equal((byte)0, Value(OldSystemArc, ObjectClass.ABORT_OUTPUT_MODULE, "ArcObject.ExtPhaseNbr"));
                Assert.Equal(0x7F000204u, Value(OldSystemArc, ObjectClass.ABORT_OUTPUT_MODULE, "ArcObject.ExtPhaseGenIpAddr"));
                Assert.Equal((ushort)60, Value(OldSystemArc, ObjectClass.STRIKE_IGNITION_GENERATOR, "PhaseGenerator.FREQ_PHASE_A"));
                Assert.Equal(true, Value(SystemInterface, ObjectClass.STRIKE_IGNITION_GENERATOR, "PhaseGenerator.REMOTE_SYNCHRONIZATION"));
            }
        }

        [Fact]
        public void ApplyAndSave_SwitchingToAnExternalSystemInterfaceAsksForAPowerCycle_ThenTheSettingsApply()
        {
            using (var w = new WizardDriver())
            {
                w.WalkToFinish(new[] { LeadArc, TrailArc }, true, "chkApplyMasterSlave");
                // The first apply with an external system interface only logs a power-cycle
                // request and disables Apply and Save.
                w.Click("btnApplyAndSave_Click");
                Assert.Contains(Text("log_PleaseCyclePower"), w.Log);
                Assert.False(w.Get<Button>("btnApplyAndSave").Enabled);
                // Going back, choosing No then Yes and returning lets the second apply go through
                // instead of asking for the power cycle again.
                w.Click("btnBack_Click");
                w.Get<RadioButton>("rbSysIntNo").Checked = true;
                w.Get<RadioButton>("rbSysIntYes").Checked = true;
                w.Click("btnNext_Click");
                w.Click("btnApplyAndSave_Click");
                Assert.Contains(Text("log_AllActionsPerformedOK"), w.Log);
                Assert.Equal(true, Value(LeadArc, ObjectClass.STRIKE_IGNITION_GENERATOR, "PhaseGenerator.UseExternalPhaseGenerator"));
                Assert.Equal(true, Value(SystemInterface, ObjectClass.STRIKE_IGNITION_GENERATOR, "PhaseGenerator.REMOTE_SYNCHRONIZATION"));
            }
        }

        [Fact]
        public void ApplyAndSave_ReportsAFailedTestAMachineErrorAndALostMachine()
        {
            using (var w = new WizardDriver())
            {
                // WalkToFinish adds UnwiredArc by hand because the search does not find it; with
                // the I/O line test on, its link sync test fails.
                w.WalkToFinish(new[] { LeadArc, UnwiredArc }, false, "chkApplyMasterSlave", "chkTestIOLines");
                w.Click("btnApplyAndSave_Click");
                // The expected line is the localized error template with {0} filled with the
                // address, a colon and the failure text.
                Assert.Contains(Text("log_Error").Replace("{0}", UnwiredArc + ": " + Text("log_LinkSyncTestFailed")), w.Log);
                Assert.Equal((byte)50, Value(LeadArc, ObjectClass.STRIKE_IGNITION_GENERATOR, "PhaseGenerator.BALANCE_PHASE_B"));
                Assert.Equal(Text("msg_TestFailure"), w.Messages.Last());
            }
            using (var w = new WizardDriver())
            {
                w.WalkToFinish(new[] { LeadArc, TrailArc }, false, "chkApplyMasterSlave");
                // Removing the trail's generator object makes the write fail with InvalidObject,
                // which shows as its own message between the start and failure messages.
                GARSAREX.SimulatedMachine.Find(TrailArc).Objects.RemoveAll(o => o.Class == ObjectClass.STRIKE_IGNITION_GENERATOR);
                w.Click("btnApplyAndSave_Click");
                // The template's placeholder is emptied so that the check does not depend on the
                // error text put there.
                Assert.Contains(Text("log_ArcLinkError").Replace("{0}", ""), w.Log);
                Assert.Equal(new[] { Text("msg_ApplyAndTest"), ErrorCode.InvalidObject.ToString(), Text("msg_TestFailure") }, w.Messages);
            }
            using (var w = new WizardDriver())
            {
                w.WalkToFinish(new[] { LeadArc, TrailArc }, false, "chkApplyMasterSlave");
                // With the trail machine gone, connecting fails, and the lead's NumberOfPhases is
                // still unset afterwards, so nothing was written to either welder.
                GARSAREX.SimulatedMachine.All.Remove(TrailArc);
                w.Click("btnApplyAndSave_Click");
                Assert.Contains(Text("log_ConnectionError").Replace("{0}", ""), w.Log);
                Assert.Contains(ErrorCode.ConnectFailed.ToString(), w.Messages[1]);
                Assert.Null(Value(LeadArc, ObjectClass.STRIKE_IGNITION_GENERATOR, "PhaseGenerator.NumberOfPhases"));
            }
        }

        [Fact]
        public void BackNextAndClose_WalkTheSteps_AndAboutShowsTheVersions()
        {
            using (var w = new WizardDriver())
            {
                // On step 0 Back acts as About, so the first message is the version box.
                w.Click("btnBack_Click");
                Assert.Contains("Using GARSAREX version 2.1", w.Messages.Single());
                w.Click("btnNext_Click");
                // This Next, with the cell still empty, stays on step 1 and asks for a welder.
                w.Click("btnNext_Click");
                Assert.Equal(1, w.Step);
                Assert.Equal(Text("msg_PleaseAddWelder"), w.Messages[1]);
                w.MoveIntoCell(LeadArc);
                w.Click("btnNext_Click");
                w.Click("btnNext_Click");
                Assert.Equal(3, w.Step);
                Assert.Equal(Text("msg_Finish"), w.Get<Button>("btnNext").Text);
                // No answers the close confirmation, so the form stays open; the later Cancel from
                // step 0 closes it without any further message, which keeps the count at three.
                w.Reply = DialogResult.No;
                w.Click("btnCancel_Click");
                Assert.Equal(Text("msg_ConfirmClose"), w.Messages[2]);
                Assert.True(w.Form.Visible);
                for (int i = 0; i < 3; i++)
                    w.Click("btnBack_Click");
                Assert.Equal(0, w.Step);
                w.Click("btnCancel_Click");
                Assert.Equal(3, w.Messages.Count);
                Assert.False(w.Form.Visible);
            }
        }
    }
}
