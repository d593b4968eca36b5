/*
 * Builds a small modal password prompt that closes with OK only after
 * PreferencesForm.PasswordIsMatch accepts the typed text. A wrong entry shows a warning and
 * selects the text for retyping. Cancel closes through the button's own DialogResult. Enter and
 * Escape reach the two buttons through AcceptButton and CancelButton.
 */
using System;
using System.Windows.Forms;

namespace PowerWaveManager
{
    /// <summary>
    /// Asks for the password that Preferences set before the program may be used. OK closes the
    /// dialog only when the password matches; Cancel gives DialogResult.Cancel.
    /// </summary>
    public class PasswordEntry : Form
    {
        private readonly TextBox textBoxPassword;

        public PasswordEntry()
        {
            Text = Application.ProductName;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            // The chained assignment sets all three properties to false.
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            AutoSize = true;
            // GrowAndShrink sizes the form to fit the table, so no fixed ClientSize is needed.
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            var layout = new TableLayoutPanel { ColumnCount = 2, AutoSize = true, Padding = new Padding(8) };
            var label = new Label { Text = Localizer.GetLocalizedUIString("msg_Password"), AutoSize = true, Anchor = AnchorStyles.Left };
            textBoxPassword = new TextBox { UseSystemPasswordChar = true, Width = 200 };
            // OK has no DialogResult of its own, so a click does not close the form; only
            // BtnOk_Click closes it, after the check.
            var btnOk = new Button { Text = Localizer.GetLocalizedUIString("msg_ok") };
            var btnCancel = new Button { Text = Localizer.GetLocalizedUIString("msg_cancel"), DialogResult = DialogResult.Cancel };
            btnOk.Click += BtnOk_Click;
            layout.Controls.Add(label, 0, 0);
            layout.Controls.Add(textBoxPassword, 1, 0);
            // Right-to-left flow places the first added button, Cancel, at the right edge, so OK
            // appears to its left.
            var buttons = new FlowLayoutPanel { AutoSize = true, FlowDirection = FlowDirection.RightToLeft, Dock = DockStyle.Fill };
            buttons.Controls.Add(btnCancel);
            buttons.Controls.Add(btnOk);
            layout.Controls.Add(buttons, 0, 1);
            // Spanning both columns sets the button row under both the label and the text box.
            layout.SetColumnSpan(buttons, 2);
            Controls.Add(layout);
            AcceptButton = btnOk;
            CancelButton = btnCancel;
        }

        private void BtnOk_Click(object sender, EventArgs e)
        {
            if (PreferencesForm.PasswordIsMatch(textBoxPassword.Text))
            {
                // Setting DialogResult on a modal form closes it, and ShowDialog returns OK.
                DialogResult = DialogResult.OK;
                return;
            }

            MessageBox.Show(this, Localizer.GetLocalizedUIString("msg_PasswordWrong"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            // With all the text selected, the next keystrokes replace the wrong entry.
            textBoxPassword.SelectAll();
            textBoxPassword.Focus();
        }
    }
}
