using System.Configuration;
using System.Windows.Forms;

namespace PowerWaveManager.ProdMon
{
    /// <summary>
    /// The licence agreement of the cloud service, which the user accepts (Yes) or declines (No)
    /// before production monitoring may send data to it. The agreement is read at the address the
    /// About box also opens.
    /// </summary>
    public class EULA : Form
    {
        public EULA()
        {
            Text = Localizer.GetLocalizedUIString("prodmoninstall_EULA");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            ClientSize = new System.Drawing.Size(460, 150);
            var text = new Label { Dock = DockStyle.Fill, Padding = new Padding(8), Text = Localizer.GetLocalizedUIString("prodmoninstall_EULAText") };
            var link = new LinkLabel { Dock = DockStyle.Bottom, Padding = new Padding(8, 0, 8, 0), Text = ConfigurationManager.AppSettings["LicenseURL"] ?? string.Empty };
            link.LinkClicked += (s, e) => System.Diagnostics.Process.Start(link.Text);
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, FlowDirection = FlowDirection.RightToLeft };
            var no = new Button { Text = "No", DialogResult = DialogResult.No };
            var yes = new Button { Text = "Yes", DialogResult = DialogResult.Yes };
            buttons.Controls.Add(no);
            buttons.Controls.Add(yes);
            Controls.Add(text);
            Controls.Add(link);
            Controls.Add(buttons);
            CancelButton = no;
        }
    }
}
