/*
 * Drives the system information form and SystemInfoClass on the simulated machine. The form builds
 * one tab per module, and objects that share a module's serial number share its tab; the class
 * builds a text report for each module. A Ctrl+Alt+Shift+F1 key press precedes showing the log
 * page, whose text is copied to the clipboard. Log clearing is answered by a timer that sets Yes
 * on modal forms, and the status tree is flattened recursively to search its texts.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GARSAREX.ArcLink.Attributes;
using PowerWaveManager.BusinessLogic;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;
using Xunit;

namespace PowerWaveManager.DiagnosticScreens.Tests
{
    /// <summary>The system information screen (nodeSysInfo): modules, their report, the log.</summary>
    public class SystemInfoTests
    {
        [Fact]
        public void EachModuleOfTheMachineGetsATabAndObjectsOfOneModuleShareIt()
        {
            var machine = Screen.Connect();
            // The model name of object 3 is changed, so the tab text can only come from the
            // machine.
            Screen.Set(machine, 3, General.CurrentModelName, "Feeder A, rear");

            var form = Screen.Open(new SystemInfoForm(null));

            // The Ethernet object carries the main board's serial number: it is part of that module.
            var tabs = Screen.Field<TabControl>(form, "tabControlModules").TabPages.Cast<TabPage>().Select(t => t.Text);
            // Five tabs for the machine's modules; the Ethernet object adds no tab of its own.
            Assert.Equal(new[] { "Simulated 600", "Dual Schedule Interface", "Feeder A, rear", "Feeder B", "Robot Feeder" }, tabs);
            form.Close();
        }

        [Fact]
        public void TheModuleReportHoldsEachModulesVersionsAndSerialNumber()
        {
            Screen.Connect();
            var info = new SystemInfoClass(false);

            // GetInfoList is passed the same SystemInfoClass it is called on, and the report texts
            // of all entries are concatenated.
            var report = string.Concat(info.GetInfoList(info).Select(m => m.AddModuleInfoToReport(m).ToString()));

            Assert.Contains("Module Name: Feeder B", report);
            Assert.Contains("Software Version: S31100-1.00", report);
            Assert.Contains("Hardware Version: 1.10", report);
            Assert.Contains("Serial Number: U3000000002", report);
        }

        [Fact]
        public void TheHiddenLogPageShowsTheLogFileAndCopiesIt()
        {
            Screen.Connect();
            Logging.ConfigureLogTargets();
            // A known line appended to the log file, for the log page to show and copy.
            File.AppendAllText(Logging.LogFile, "2026-12-13|ERROR|Form1| lost the link" + System.Environment.NewLine);
            var form = Screen.Open(new SystemInfoForm(null));
            var main = Screen.Field<TabControl>(form, "tabControlMain");

            // The key press is sent first; then the log page is selected and messages are pumped
            // for 200 ms so the page can load the file.
            Screen.Call(form, "SystemInfoForm_KeyDown", form, new KeyEventArgs(Keys.F1 | Keys.Control | Keys.Alt | Keys.Shift));
            main.SelectedTab = Screen.Field<TabPage>(form, "pageLog");
            Screen.Pump(() => false, 200);
            var log = Screen.Field<RichTextBox>(form, "richTextBoxSystemLog");
            // The copy handler is invoked with all text selected.
            log.SelectAll();
            Screen.Call(form, "copyLogToolStrip_Click", form, System.EventArgs.Empty);

            Assert.Contains("lost the link", log.Text);
            Assert.Contains("lost the link", Clipboard.GetText());
            form.Close();
        }

        [Fact]
        public void ClearLogsEmptiesTheEventAndFatalLogsOfEveryModule()
        {
            var machine = Screen.Connect();
            // Log entries are seeded on objects 0, 4 and 5, so clearing has something to remove.
            machine.Object(0).Values["Log.Events"] = "24:851000120:0 1";
            machine.Object(4).Values["Log.Fatals"] = "258:850990000";
            machine.Object(5).Values["Log.Events"] = "33:851000118:0 3";
            var form = Screen.Open(new SystemInfoForm(null));
            // Answers "clear the logs?" with Yes and then "logs cleared" (a failure shows no second box here).
            int answered = 0;
            var answer = new Timer { Interval = 50 };
            // Every 50 ms each open modal form gets Yes and is counted. Two answers mean both the
            // question and the result box were seen.
            answer.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList().ForEach(f => { f.DialogResult = DialogResult.Yes; answered++; });
            answer.Start();

            Screen.Call(form, "BtnClearLogsClick", null, System.EventArgs.Empty);
            Assert.True(Screen.Pump(() => answered >= 2, 30000));
            answer.Stop();

            // The event log and fatal log of each simulated module are read back through the
            // connection and must be empty.
            foreach (GARSAREX.SimulatedObject module in machine.Objects)
            {
                Assert.Empty(GARSAREXHelper.BLConnection.ReadEventLog(module.Id));
                Assert.Empty(GARSAREXHelper.BLConnection.ReadFatalLogFull(module.Id));
            }
            // Det Status tells when the logs were cleared.
            Screen.Call(form, "UpdateSystemStatusDetailed");
            // The flattened tree text has to include the clearing note with today's short date.
            Assert.Contains("Logs were previously cleared on " + System.DateTime.Now.ToShortDateString(), string.Join("|", Texts(Screen.Field<TreeView>(form, "treeViewSystem").Nodes)));
            form.Close();
        }

        private static IEnumerable<string> Texts(TreeNodeCollection nodes)
        {
            // Depth-first: each node's text followed by the texts of all its descendants.
            return nodes.Cast<TreeNode>().SelectMany(n => new[] { n.Text }.Concat(Texts(n.Nodes)));
        }

        [Fact]
        public void DiagnosticsShowsTheFaultedSequencerOfAnArcThatCommandCenterSeesFaulted()
        {
            // A different simulated machine, whose arc has a faulted sequencer.
            Screen.Connect("127.0.4.2");

            var form = Screen.Open(new SystemInfoForm(null));

            Assert.Contains(Localizer.GetLocalizedUIString("diag_seqFaulted"), Texts(Screen.Field<TreeView>(form, "treeViewSystem").Nodes));
            form.Close();
        }
    }
}
