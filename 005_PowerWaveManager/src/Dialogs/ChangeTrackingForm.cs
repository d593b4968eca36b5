/*
 * Shows a list of training model changes, one row per change, with OK and Cancel buttons. The form
 * writes nothing itself: both buttons only set DialogResult, which the caller reads after the form
 * closes. Each row holds the profile, the field that changed, the old and new values, and the time
 * of the change.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using PowerWaveManager.BusinessLogic.WeldScoreClasses;

namespace PowerWaveManager.WeldScore
{
    /// <summary>Lists the training changes that apply writes to the machine; OK applies them.</summary>
    public class ChangeTrackingForm : Form
    {
        public ChangeTrackingForm(List<TrainingModelChange> changes)
        {
            Text = Application.ProductName;
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            ClientSize = new System.Drawing.Size(560, 300);
            var list = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };
            list.Columns.Add("Profile", 70);
            list.Columns.Add("Limit", 170);
            list.Columns.Add("Old", 90);
            list.Columns.Add("New", 90);
            list.Columns.Add("Changed", 130);
            foreach (TrainingModelChange change in changes)
            {
                // The stored profile number is shown plus one, so profile 0 appears as 1. When
                // Change is null, the null-conditional gives null for both value cells instead of
                // throwing. The "g" format writes the timestamp as the current culture's short
                // date and short time.
                list.Items.Add(new ListViewItem(new[]
                {
                    (change.WeldProfileNumber + 1).ToString(),
                    change.FieldChanged.ToString(),
                    change.Change?.OldValue.ToString(),
                    change.Change?.NewValue.ToString(),
                    change.ModifiedTimeStamp.ToString("g")
                }));
            }
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, FlowDirection = FlowDirection.RightToLeft };
            var cancel = new Button { Text = Localizer.GetLocalizedUIString("msg_cancel"), DialogResult = DialogResult.Cancel };
            var ok = new Button { Text = Localizer.GetLocalizedUIString("msg_ok"), DialogResult = DialogResult.OK };
            // The panel flows right to left, so Cancel, added first, sits rightmost and OK lands
            // to its left.
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            Controls.Add(list);
            Controls.Add(buttons);
            // Enter presses OK and Esc presses Cancel.
            AcceptButton = ok;
            CancelButton = cancel;
        }
    }
}
