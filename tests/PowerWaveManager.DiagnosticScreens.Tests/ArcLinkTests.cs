/*
 * Exercises the ArcLink diagnostic form and its ArclinkClass model against the simulated machine
 * that Screen.Connect returns, whose attributes Screen.Set changes between reads. The map tree is
 * checked for its grouping and for the new grouping after a refresh. CheckAutoMapping is checked
 * for its failed and manual states, and the pairing tab for which free modules a slot offers. The
 * last test writes a pairing through PairMaster.Write and has a fresh model read the packed
 * attributes back.
 */
using System.Linq;
using System.Windows.Forms;
using GARSAREX;
using GARSAREX.ArcLink.Attributes;
using PowerWaveManager.BusinessLogic;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;
using Xunit;

namespace PowerWaveManager.DiagnosticScreens.Tests
{
    /// <summary>The ArcLink screen (nodeArcLink): the map of the machine's objects and the pairing of modules.</summary>
    public class ArcLinkTests
    {
        /// <summary>
        /// Returns the texts of the direct children only, without descending into deeper nodes.
        /// </summary>
        private static string[] Texts(TreeNodeCollection nodes) { return nodes.Cast<TreeNode>().Select(n => n.Text).ToArray(); }

        [Fact]
        public void TheMapGroupsTheModulesByTheirGroupsAndRefreshReadsThemAgain()
        {
            var machine = Screen.Connect();
            var form = Screen.Open(new ArcLinkForm());
            var map = Screen.Field<TreeView>(form, "treeMap");

            // The root node carries the mapping result text. Its two children are the two groups,
            // each listing the modules of that group.
            Assert.Equal(Localizer.GetLocalizedUIString("diag_automapSuccess"), map.Nodes[0].Text);
            Assert.Equal(2, map.Nodes[0].Nodes.Count);
            Assert.Equal(new[] { "Simulated 600", "Dual Schedule Interface", "Feeder A" }, Texts(map.Nodes[0].Nodes[0].Nodes).Select(t => t.Split(',')[0]));
            Assert.Equal(new[] { "Simulated 600", "Dual Schedule Interface", "Feeder B", "Robot Feeder" }, Texts(map.Nodes[0].Nodes[1].Nodes).Select(t => t.Split(',')[0]));
            // Node text joins name, serial number and instance with commas, which is why the
            // checks above take the part before the first comma.
            Assert.Contains("U3000000002, Instance 1", map.Nodes[0].Nodes[1].Nodes[2].Text);

            // Setting GroupAssignment of object 5 to "1" moves the Robot Feeder. After the refresh
            // it is the fourth entry of the first group.
            Screen.Set(machine, 5, General.GroupAssignment, "1");
            Screen.Call(form, "btnRefresh_Click", null, System.EventArgs.Empty);
            Assert.Equal("Robot Feeder", map.Nodes[0].Nodes[0].Nodes[3].Text.Split(',')[0]);
            form.Close();
        }

        [Fact]
        public void AFailedOrSwitchedOffAutomaticMapIsShownAsSuch()
        {
            var machine = Screen.Connect();
            var arclink = new ArclinkClass();

            // MappedSuccess "0" on object 0 makes CheckAutoMapping report a failure with the
            // "stop" image.
            Screen.Set(machine, 0, General.MappedSuccess, "0");
            arclink.CheckAutoMapping(out string text, out string image);
            Assert.Contains("Automatic mapping failed", text);
            Assert.Equal("stop", image);

            // MapMode "1" together with DIPS1 "64" on object 0 gives the manual-map text and the
            // "yellowdot" image instead.
            Screen.Set(machine, 0, Module.MapMode, "1");
            Screen.Set(machine, 0, Module.DIPS1, "64");
            arclink.CheckAutoMapping(out text, out image);
            Assert.Equal(Localizer.GetLocalizedUIString("diag_manualMap"), text);
            Assert.Equal("yellowdot", image);
        }

        [Fact]
        public void ASlotOffersTheFreeModulesOfItsSoftwareAndTakesTheChosenOne()
        {
            Screen.Connect();
            var form = Screen.Open(new ArcLinkForm());
            Screen.Field<TabControl>(form, "tabControl1").SelectedTab = Screen.Field<TabPage>(form, "tabPairing");
            // Pumping for 200 ms with a condition that is never true gives the newly selected tab
            // time to fill its tree.
            Screen.Pump(() => false, 200);
            var pairing = Screen.Field<TreeView>(form, "treePairing");
            var available = Screen.Field<ListView>(form, "listAvailablePairs");

            Assert.Equal(new[] { "<unused>", "<unused>" }, Texts(pairing.Nodes[0].Nodes));
            pairing.SelectedNode = pairing.Nodes[0].Nodes[0];
            // Selecting a slot fills the available list with the candidate modules, each shown as
            // its name and its serial number.
            Assert.Equal(new[] { "K4000-1 - 3001", "K4000-1 - 3002" }, available.Items.Cast<ListViewItem>().Select(i => i.Text));

            available.Items[1].Selected = true;
            Screen.Call(form, "btnMoveLeft_Click", null, System.EventArgs.Empty);
            // After btnMoveLeft_Click the slot shows the chosen module together with its head
            // number.
            Assert.Equal("K4000-1 - 3002 (Head: 1)", pairing.Nodes[0].Nodes[0].Text);

            pairing.SelectedNode = pairing.Nodes[0].Nodes[1];
            // A module taken by one slot is no longer offered to the other, so slot 2 sees only
            // 3001.
            Assert.Equal(new[] { "K4000-1 - 3001" }, available.Items.Cast<ListViewItem>().Select(i => i.Text));
            form.Close();
        }

        [Fact]
        public void AppliedPairingIsWrittenToTheMasterAndReadBack()
        {
            Screen.Connect();
            var arclink = new ArclinkClass();
            arclink.RefreshPairableModuleList();
            PairMaster master = arclink.PairMasters.Single();
            // Both slots expect software S31100, and the candidates are the modules with serial
            // numbers 3001 and 3002.
            Assert.Equal(new[] { "S31100", "S31100" }, master.Pairs.Select(p => p.SNumber));
            Assert.Equal(new ushort[] { 3001, 3002 }, master.PairCandidates.Select(m => m.Ssn));

            master.Pairs[0].CurrentModule = master.PairCandidates[1];
            master.Write();

            // Instance, head (group) and the module's silicon serial number, one slot an attribute.
            Assert.Equal((1u << 16) | 3002u, GARSAREXHelper.BLConnection.ReadLongAttribute(2, 51));
            Assert.Equal((1u << 24) | (2u << 16), GARSAREXHelper.BLConnection.ReadLongAttribute(2, 52));
            // A new ArclinkClass reads the pairing back from the machine: slot 0 holds 3002 and
            // slot 1 stays empty.
            var again = new ArclinkClass();
            again.RefreshPairableModuleList();
            Assert.Equal((ushort)3002, again.PairMasters[0].Pairs[0].CurrentModule.Ssn);
            Assert.Null(again.PairMasters[0].Pairs[1].CurrentModule);
        }
    }
}
