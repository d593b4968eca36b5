/*
 * Lets the user pick a wire drive's feeder and gearbox from the values the drive itself lists for
 * those two attributes. The constructor reads the current byte of each attribute and that
 * attribute's enumeration values over the shared BLConnection. Fill then preselects the matching
 * entry in each box. Ok_Click writes back whichever boxes have a selection and closes with OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GARSAREX.ArcLink;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;
using WireDrive = GARSAREX.ArcLink.Attributes.WireDrive;

namespace PowerWaveManager.Feedhead
{
    /// <summary>
    /// Chooses the feeder and gear of a wire drive. OK writes the choice to the wire drive; the
    /// selections it had when the dialog opened stay in InitialFeederSelect and InitialGearSelect.
    /// </summary>
    public class FeedheadSelectForm : Form
    {
        /// <summary>
        /// The wire drive's object id, used for every read and write in this form.
        /// </summary>
        private readonly int wdObj;
        private readonly ComboBox cbFeeder;
        private readonly ComboBox cbGear;

        /// <summary>
        /// These are set once in the constructor and are not changed when OK writes new values.
        /// </summary>
        public byte InitialFeederSelect { get; private set; }
        public byte InitialGearSelect { get; private set; }

        public FeedheadSelectForm(int wireDriveObject)
        {
            wdObj = wireDriveObject;
            Text = Localizer.GetLocalizedUIString("feeder_gears");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            // The form grows and shrinks to fit the layout table, so its size comes from the
            // controls and not from a fixed ClientSize.
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            var layout = new TableLayoutPanel { ColumnCount = 2, AutoSize = true, Padding = new Padding(8) };
            cbFeeder = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 220 };
            cbGear = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 220 };
            layout.Controls.Add(new Label { Text = Localizer.GetLocalizedUIString("feeder_lblFeeder"), AutoSize = true, Anchor = AnchorStyles.Left }, 0, 0);
            layout.Controls.Add(cbFeeder, 1, 0);
            layout.Controls.Add(new Label { Text = Localizer.GetLocalizedUIString("feeder_lblGear"), AutoSize = true, Anchor = AnchorStyles.Left }, 0, 1);
            layout.Controls.Add(cbGear, 1, 1);
            // OK has no DialogResult of its own, so the form stays open until Ok_Click has written
            // the attributes. Cancel closes through its DialogResult without writing anything.
            var ok = new Button { Text = Localizer.GetLocalizedUIString("msg_ok") };
            var cancel = new Button { Text = Localizer.GetLocalizedUIString("msg_cancel"), DialogResult = DialogResult.Cancel };
            ok.Click += Ok_Click;
            var buttons = new FlowLayoutPanel { AutoSize = true, FlowDirection = FlowDirection.RightToLeft, Dock = DockStyle.Fill };
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            // The button row goes in row 2 and spans both columns, under the two label and combo
            // box rows.
            layout.Controls.Add(buttons, 0, 2);
            layout.SetColumnSpan(buttons, 2);
            Controls.Add(layout);
            AcceptButton = ok;
            CancelButton = cancel;

            // The feeder and gear selections that the screen shows and that the controller's
            // SetFeeder and SetGear write back.
            InitialFeederSelect = GARSAREXHelper.BLConnection.ReadByteAttribute(wdObj, WireDrive.SYS_FeederSelection);
            // The current values are read before Fill, which needs them to choose the entry to
            // preselect.
            InitialGearSelect = GARSAREXHelper.BLConnection.ReadByteAttribute(wdObj, WireDrive.SYS_Gearbox);
            Fill(cbFeeder, GARSAREXHelper.BLConnection.ReadAttributeEnumerationValues(wdObj, (int)WireDrive.SYS_FeederSelection), InitialFeederSelect);
            Fill(cbGear, GARSAREXHelper.BLConnection.ReadAttributeEnumerationValues(wdObj, (int)WireDrive.SYS_Gearbox), InitialGearSelect);
        }

        /// <summary>
        /// Adds the values in the order the drive returns them and selects the one whose EnumValue
        /// equals current. If none matches, the box is left with no selection. If several match,
        /// the last one stays selected.
        /// </summary>
        private static void Fill(ComboBox box, List<AttributeEnumeration> values, byte current)
        {
            foreach (AttributeEnumeration value in values)
            {
                box.Items.Add(value);
                if (value.EnumValue == current)
                    box.SelectedItem = value;
            }
        }

        private void Ok_Click(object sender, EventArgs e)
        {
            // Each attribute is written only when its box has a selection, so an empty box leaves
            // that attribute unchanged. The feeder is written before the gear. If a write throws,
            // the code after it, including setting DialogResult, does not run.
            if (cbFeeder.SelectedItem is AttributeEnumeration feeder)
                GARSAREXHelper.BLConnection.WriteByteAttribute(wdObj, WireDrive.SYS_FeederSelection, (byte)feeder.EnumValue);
            if (cbGear.SelectedItem is AttributeEnumeration gear)
                GARSAREXHelper.BLConnection.WriteByteAttribute(wdObj, WireDrive.SYS_Gearbox, (byte)gear.EnumValue);
            DialogResult = DialogResult.OK;
        }
    }
}
