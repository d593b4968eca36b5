/*
 * Lists the CurrentModule of each wire package and, when OK is clicked, stores the selected module
 * in MappedModule for the caller to read after ShowDialog. Packages without a current module are
 * skipped. moduleNumber only fills the prompt text.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using PowerWaveManager.BusinessLogic.BackupClasses;

namespace PowerWaveManager.Feedhead
{
    /// <summary>
    /// Asks which wire drive of the backup restores to the machine's wire drive module that the
    /// backup does not hold. OK gives the chosen backup module in MappedModule.
    /// </summary>
    public class UserSelectModule : Form
    {
        private readonly ListBox list;

        /// <summary>
        /// Stays null after Cancel, and also after OK when the list is empty and nothing is
        /// selected.
        /// </summary>
        public ModuleInfo MappedModule { get; private set; }

        public UserSelectModule(List<WirePackageTab> wirePackages, int moduleNumber)
        {
            Text = Application.ProductName;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            ClientSize = new System.Drawing.Size(380, 220);
            var label = new Label { Dock = DockStyle.Top, Height = 40, Padding = new Padding(6), Text = string.Format(Localizer.GetLocalizedUIString("backup_selectModule"), moduleNumber) };
            list = new ListBox { Dock = DockStyle.Fill };
            foreach (WirePackageTab package in wirePackages)
            {
                if (package.CurrentModule != null)
                    list.Items.Add(new ModuleItem(package.CurrentModule));
            }
            // Preselecting the first entry lets Enter confirm at once; with no entries nothing is
            // selected.
            if (list.Items.Count > 0)
                list.SelectedIndex = 0;
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, FlowDirection = FlowDirection.RightToLeft };
            var cancel = new Button { Text = Localizer.GetLocalizedUIString("msg_cancel"), DialogResult = DialogResult.Cancel };
            var ok = new Button { Text = Localizer.GetLocalizedUIString("msg_ok"), DialogResult = DialogResult.OK };
            // The modal loop closes the form only after this click handler has run, so
            // MappedModule is set when ShowDialog returns OK.
            ok.Click += (s, e) => MappedModule = (list.SelectedItem as ModuleItem)?.Module;
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            // The list is added first, so the label and the button row dock at the top and bottom
            // before the list fills the middle.
            Controls.Add(list);
            Controls.Add(label);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>
        /// Wraps a module so the list shows readable text while keeping the object to hand back in
        /// MappedModule.
        /// </summary>
        private class ModuleItem
        {
            public ModuleItem(ModuleInfo module) { Module = module; }
            public ModuleInfo Module { get; }
            /// <summary>
            /// The list entry text: model name, a space, then serial number.
            /// </summary>
            public override string ToString() { return Module.modelName + " " + Module.sNumber; }
        }
    }
}
