// Drives SubArcWizard through its own handlers, as its buttons do, and answers the modal boxes
// they open: input boxes get the next queued text, message boxes are recorded and answered.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace SubArcCellConfig.Tests
{
    public sealed class WizardDriver : IDisposable
    {
        private const BindingFlags Members = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;
        /// <summary>
        /// A WinForms timer ticks from the UI thread's message loop, which keeps running inside a
        /// modal ShowDialog, so Answer can reach the boxes that handlers open while they wait.
        /// </summary>
        private readonly Timer timer = new Timer { Interval = 50 };
        /// <summary>
        /// Each open form is handled once: HashSet.Add returns false for a form already seen, so a
        /// box that is still closing is not read twice.
        /// </summary>
        private readonly HashSet<Form> answered = new HashSet<Form>();

        public readonly SubArcWizard Form;
        public readonly List<string> Messages = new List<string>();
        public readonly Queue<string> Inputs = new Queue<string>();
        /// <summary>
        /// Returned for every message box; it stays Yes until a test changes it.
        /// </summary>
        public DialogResult Reply = DialogResult.Yes;
        /// <summary>
        /// Runs while a message box is still open, before it is answered.
        /// </summary>
        public Action WhileMessageShown;

        public WizardDriver()
        {
            // The machines are reset and the timer started before the wizard is created, so
            // anything the form reads or shows on start-up finds fresh machines and an active
            // responder.
            GARSAREX.SimulatedMachine.Reset();
            timer.Tick += Answer;
            timer.Start();
            Form = new SubArcWizard();
            Form.Show();
        }

        private void Answer(object sender, EventArgs e)
        {
            // ToList copies the filtered forms first, because answering a box closes it and
            // changes Application.OpenForms during the loop.
            foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f != Form && answered.Add(f)).ToList())
            {
                // An input box takes the next queued text; Dequeue throws if a test queued too
                // few.
                if (box is InputBoxForm input)
                    input.txtValue.Text = Inputs.Dequeue();
                else
                {
                    // Any other form is treated as a message box, and its text is read from the
                    // private field msgbox_text.
                    Messages.Add((string)box.GetType().GetField("msgbox_text", Members).GetValue(box));
                    WhileMessageShown?.Invoke();
                }
                // Setting DialogResult on a modal form closes it and makes ShowDialog return that
                // value; input boxes always get OK.
                box.DialogResult = box is InputBoxForm ? DialogResult.OK : Reply;
            }
        }

        public T Get<T>(string field) { return (T)typeof(SubArcWizard).GetField(field, Members).GetValue(Form); }
        /// <summary>
        /// Handlers are called directly with a null sender, so a disabled button does not stop the
        /// call.
        /// </summary>
        public void Click(string handler) { typeof(SubArcWizard).GetMethod(handler, Members).Invoke(Form, new object[] { null, EventArgs.Empty }); }
        public int Step { get { return Get<int>("currentStep"); } }
        public TreeView Available { get { return Get<TreeView>("treeAvailableWelders"); } }
        public TreeView Cell { get { return Get<TreeView>("treeSelectedWelders"); } }
        public string[] CellNames { get { return Cell.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray(); } }
        public string Log { get { return Get<TextBox>("txtSystemSummary").Text; } }

        public static string[] Addresses(IEnumerable<object> tags)
        {
            // Keeps only addresses on the tests' 127.0.2.x range, in the order of the tags.
            return tags.Cast<SubArcItem>().Select(i => i.ip).Where(ip => ip.StartsWith("127.0.2.")).ToArray();
        }

        public TreeNode AvailableNode(string ip) { return Available.Nodes.Cast<TreeNode>().First(n => ((SubArcItem)n.Tag).ip == ip); }

        public void MoveIntoCell(params string[] addresses)
        {
            foreach (string ip in addresses)
            {
                Available.SelectedNode = AvailableNode(ip);
                Click("btnMoveRight_Click");
            }
        }

        /// <summary>Finds the machines (adding by hand those the search does not find), puts these in the cell and goes on to the finish step with only the given actions checked.</summary>
        public void WalkToFinish(string[] cell, bool systemInterface, params string[] actions)
        {
            Click("btnNext_Click");
            // Only the cell addresses missing from the search results are added by hand.
            foreach (string ip in cell.Where(ip => !Available.Nodes.Cast<TreeNode>().Any(n => ((SubArcItem)n.Tag).ip == ip)))
            {
                Inputs.Enqueue(ip);
                Click("btnAddManually_Click");
            }
            MoveIntoCell(cell);
            Click("btnNext_Click");
            Get<RadioButton>(systemInterface ? "rbSysIntYes" : "rbSysIntNo").Checked = true;
            Click("btnNext_Click");
            // Every action box is set, so a box that is not named is unchecked rather than left at
            // the wizard's default.
            foreach (string box in new[] { "chkApplyMasterSlave", "chkTestWeldCables", "chkTestFirmwareDiff", "chkTestIOLines", "chkCreateArcsFile" })
                Get<CheckBox>(box).Checked = actions.Contains(box);
        }

        public void Dispose()
        {
            Form.Dispose();
            timer.Dispose();
        }
    }
}
