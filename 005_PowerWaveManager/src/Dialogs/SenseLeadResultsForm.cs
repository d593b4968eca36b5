/*
 * Lays out a two-column results list with an OK button. theList is public so the caller fills its
 * rows; this form only sets up the columns and layout.
 */
using System.Windows.Forms;

namespace PowerWaveManager
{
    /// <summary>The results of the sense lead test, one group a feeder, as the cable screen fills them.</summary>
    public class SenseLeadResultsForm : Form
    {
        public ListView theList;

        public SenseLeadResultsForm()
        {
            Text = Application.ProductName;
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            ClientSize = new System.Drawing.Size(520, 320);
            // Clicks on a column header do nothing.
            theList = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, HeaderStyle = ColumnHeaderStyle.Nonclickable };
            theList.Columns.Add(Localizer.GetLocalizedUIString("cable_colSenseLead"), 300);
            theList.Columns.Add(Localizer.GetLocalizedUIString("cable_colResult"), 200);
            var ok = new Button { Text = Localizer.GetLocalizedUIString("msg_ok"), Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            // The list is added before the button, so the button docks at the bottom first and the
            // list fills the space that remains.
            Controls.Add(theList);
            Controls.Add(ok);
            AcceptButton = ok;
        }
    }
}
