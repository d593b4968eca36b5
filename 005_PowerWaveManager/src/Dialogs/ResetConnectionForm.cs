using System.Windows.Forms;

namespace PowerWaveManager
{
    /// <summary>
    /// Tells the user that the power source restarts for the change to take effect, then drops
    /// the connection and returns to the connect page of the main window.
    /// </summary>
    public class ResetConnectionForm : Form
    {
        private readonly Form1 mainForm;

        public ResetConnectionForm(Form1 mainForm)
        {
            this.mainForm = mainForm;
            Text = Application.ProductName;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            ClientSize = new System.Drawing.Size(380, 110);
            var label = new Label { Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleCenter, Text = Localizer.GetLocalizedUIString("warning_MachineReset") };
            var ok = new Button { Text = Localizer.GetLocalizedUIString("msg_ok"), Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            Controls.Add(label);
            Controls.Add(ok);
            AcceptButton = ok;
            FormClosed += (s, e) => this.mainForm?.DisconnectAndChangeForm(null);
        }
    }
}
