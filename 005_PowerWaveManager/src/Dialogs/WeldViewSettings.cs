/*
 * Shows a read-only table of the weld data acquisition channels, each with its name and frequency.
 * The channels come from WeldDaq for the weld sequencer of the given WeldViewForm. The rows are
 * read once, in the constructor.
 */
using System;
using System.Windows.Forms;
using GARSAREX;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;

namespace PowerWaveManager.WeldView
{
    /// <summary>
    /// The weld data acquisition of the connected machine: the channels its weld sequencer can
    /// record, with their sample rates.
    /// </summary>
    public class WeldViewSettings : Form
    {
        public WeldViewSettings(WeldViewForm weldView)
        {
            Text = Localizer.GetLocalizedUIString("form1_nodeWeldView");
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            ClientSize = new System.Drawing.Size(420, 300);
            var list = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };
            list.Columns.Add("Channel", 260);
            list.Columns.Add("Hz", 120);
            try
            {
                // Runs while the form is being constructed, before the dialog is shown.
                foreach (WeldDaqChannel channel in WeldDaq.GetWeldDaqChannels(GARSAREXHelper.BLConnection, weldView.WeldSequencerObject))
                {
                    list.Items.Add(new ListViewItem(new[] { channel.name, channel.frequency.ToString() }));
                }
            }
            catch (Exception ex)
            {
                // The failure is only logged, so rows added before it stay, and the dialog still
                // opens.
                Program.Log(ex);
            }
            var ok = new Button { Text = Localizer.GetLocalizedUIString("msg_ok"), Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            Controls.Add(list);
            Controls.Add(ok);
            AcceptButton = ok;
        }
    }
}
