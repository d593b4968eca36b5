/*
 * Event handlers for the Ethernet setup form keep linked controls consistent and mark the settings
 * as changed. All handlers except the two key filters and the PHY polarity handler return early
 * while lookingAtBackup is set, and otherwise set modified. The three filter checkboxes and the
 * two firewall radio buttons drive each other. Each side detaches the other side's handlers before
 * setting their Checked values and reattaches them afterwards, so one change does not cascade
 * back. The key filters reject a character by setting Handled instead of editing the text.
 */
using PowerWaveManager.BusinessLogic;
using System;
using System.Linq;
using System.Windows.Forms;

namespace PowerWaveManager {
    public partial class EthernetSetupForm : PowerWaveManagerForm {

        /// <summary>
        /// Accepts digits, backspace (8), Enter (13), '.' and uppercase A to F; every other key is
        /// swallowed, lowercase a to f included.
        /// </summary>
        private void tb_PC_MAC_LOW_KeyPress(object sender, KeyPressEventArgs e) {
            // Only allow hex characters in the MAC fields
            string keyChar = e.KeyChar.ToString();
            // Typing 'B' makes the test e.KeyChar != 'B' false, so the whole inner conjunction is
            // false and the key passes; typing 'b' satisfies every inequality and is rejected.
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != 8 && (e.KeyChar != '.' && (e.KeyChar != 13) && (e.KeyChar != 'A') && (e.KeyChar != 'B') && (e.KeyChar != 'C') && (e.KeyChar != 'D') && (e.KeyChar != 'E') && (e.KeyChar != 'F'))) {
                e.Handled = true;
            }
        }

        /// <summary>
        /// The firewall radio buttons follow the filters: if none of the three is checked, Disable
        /// is selected; if any is, Enable is. For example, unchecking TCP while UDP stays checked
        /// keeps Enable selected.
        /// </summary>
        private void cbFilterTCP_CheckedChanged(object sender, EventArgs e) {
            if (lookingAtBackup) {
                return;
            }
            modified = true;
            if (!cbFilterTCP.Checked && !cbFilterUDP.Checked && !cbFilterAll.Checked) {
                // Detaching first stops rbDisableFirewall_CheckedChanged from running and clearing
                // every filter as a side effect.
                rbDisableFirewall.CheckedChanged -= rbDisableFirewall_CheckedChanged;
                rbEnableFirewall.CheckedChanged -= rbEnableFirewall_CheckedChanged;
                rbDisableFirewall.Checked = true;
                rbEnableFirewall.Checked = false;
                rbDisableFirewall.CheckedChanged += rbDisableFirewall_CheckedChanged;
                rbEnableFirewall.CheckedChanged += rbEnableFirewall_CheckedChanged;
            } else {
                // Without detaching, selecting Enable here would run
                // rbEnableFirewall_CheckedChanged and re-check all three filters, undoing the box
                // the user just unchecked.
                rbDisableFirewall.CheckedChanged -= rbDisableFirewall_CheckedChanged;
                rbEnableFirewall.CheckedChanged -= rbEnableFirewall_CheckedChanged;
                rbEnableFirewall.Checked = true;
                rbDisableFirewall.Checked = false;
                rbDisableFirewall.CheckedChanged += rbDisableFirewall_CheckedChanged;
                rbEnableFirewall.CheckedChanged += rbEnableFirewall_CheckedChanged;
            }
        }

        /// <summary>
        /// Same logic as the TCP handler. The three filter handlers must stay identical so that any
        /// one checkbox gives the same radio button state.
        /// </summary>
        private void cbFilterUDP_CheckedChanged(object sender, EventArgs e) {
            if (lookingAtBackup) {
                return;
            }
            modified = true;
            if (!cbFilterTCP.Checked && !cbFilterUDP.Checked && !cbFilterAll.Checked) {
                rbDisableFirewall.CheckedChanged -= rbDisableFirewall_CheckedChanged;
                rbEnableFirewall.CheckedChanged -= rbEnableFirewall_CheckedChanged;
                rbDisableFirewall.Checked = true;
                rbEnableFirewall.Checked = false;
                rbDisableFirewall.CheckedChanged += rbDisableFirewall_CheckedChanged;
                rbEnableFirewall.CheckedChanged += rbEnableFirewall_CheckedChanged;
            } else {
                rbDisableFirewall.CheckedChanged -= rbDisableFirewall_CheckedChanged;
                rbEnableFirewall.CheckedChanged -= rbEnableFirewall_CheckedChanged;
                rbEnableFirewall.Checked = true;
                rbDisableFirewall.Checked = false;
                rbDisableFirewall.CheckedChanged += rbDisableFirewall_CheckedChanged;
                rbEnableFirewall.CheckedChanged += rbEnableFirewall_CheckedChanged;
            }
        }

        /// <summary>
        /// Same logic again, for the all-traffic filter.
        /// </summary>
        private void cbFilterAll_CheckedChanged(object sender, EventArgs e) {
            if (lookingAtBackup) {
                return;
            }
            modified = true;
            if (!cbFilterTCP.Checked && !cbFilterUDP.Checked && !cbFilterAll.Checked) {
                rbDisableFirewall.CheckedChanged -= rbDisableFirewall_CheckedChanged;
                rbEnableFirewall.CheckedChanged -= rbEnableFirewall_CheckedChanged;
                rbDisableFirewall.Checked = true;
                rbEnableFirewall.Checked = false;
                rbDisableFirewall.CheckedChanged += rbDisableFirewall_CheckedChanged;
                rbEnableFirewall.CheckedChanged += rbEnableFirewall_CheckedChanged;
            } else {
                rbDisableFirewall.CheckedChanged -= rbDisableFirewall_CheckedChanged;
                rbEnableFirewall.CheckedChanged -= rbEnableFirewall_CheckedChanged;
                rbEnableFirewall.Checked = true;
                rbDisableFirewall.Checked = false;
                rbDisableFirewall.CheckedChanged += rbDisableFirewall_CheckedChanged;
                rbEnableFirewall.CheckedChanged += rbEnableFirewall_CheckedChanged;
            }
        }

        /// <summary>
        /// Selecting Disable clears all three filters. The filter handlers are detached so their
        /// own check does not run while the boxes are cleared one by one and flip the radio
        /// buttons.
        /// </summary>
        private void rbDisableFirewall_CheckedChanged(object sender, EventArgs e) {
            if (lookingAtBackup) {
                return;
            }
            modified = true;
            cbFilterTCP.CheckedChanged -= cbFilterTCP_CheckedChanged;
            cbFilterUDP.CheckedChanged -= cbFilterUDP_CheckedChanged;
            cbFilterAll.CheckedChanged -= cbFilterAll_CheckedChanged;
            cbFilterTCP.Checked = false;
            cbFilterUDP.Checked = false;
            cbFilterAll.Checked = false;
            cbFilterTCP.CheckedChanged += cbFilterTCP_CheckedChanged;
            cbFilterUDP.CheckedChanged += cbFilterUDP_CheckedChanged;
            cbFilterAll.CheckedChanged += cbFilterAll_CheckedChanged;
        }

        /// <summary>
        /// Selecting Enable checks all three filters, with the filter handlers detached for the
        /// same reason as in the Disable handler.
        /// </summary>
        private void rbEnableFirewall_CheckedChanged(object sender, EventArgs e) {
            if (lookingAtBackup) {
                return;
            }
            modified = true;
            cbFilterTCP.CheckedChanged -= cbFilterTCP_CheckedChanged;
            cbFilterUDP.CheckedChanged -= cbFilterUDP_CheckedChanged;
            cbFilterAll.CheckedChanged -= cbFilterAll_CheckedChanged;
            cbFilterTCP.Checked = true;
            cbFilterUDP.Checked = true;
            cbFilterAll.Checked = true;
            cbFilterTCP.CheckedChanged += cbFilterTCP_CheckedChanged;
            cbFilterUDP.CheckedChanged += cbFilterUDP_CheckedChanged;
            cbFilterAll.CheckedChanged += cbFilterAll_CheckedChanged;
        }

        private void cb_XT_Enable_Broadcasts_CheckedChanged(object sender, EventArgs e) {
            if (lookingAtBackup) {
                return;
            }
            modified = true;
            // The PC IP and both MAC boxes are editable only while cb_XT_Enable_DirectIP is
            // checked, and that state is re-read each time this event fires.
            if (cb_XT_Enable_DirectIP.Checked) {
                tb_PC_IP.Enabled = true;
                tb_PC_MAC_HI.Enabled = true;
                tb_PC_MAC_LOW.Enabled = true;
            } else {
                tb_PC_IP.Enabled = false;
                tb_PC_MAC_HI.Enabled = false;
                tb_PC_MAC_LOW.Enabled = false;
            }
        }

        private void EthernetPHYPolarity_CheckedChanged(object sender, EventArgs e) {
            this.EthernetPHYPolarity.Text = EthernetPHYPolarity.Checked ? "Inverted" : "Normal";
            // Stores 1 for inverted and 0 for normal on the first module whose HasPHYPolarity is
            // true. First throws InvalidOperationException if moduleList has no such module.
            moduleList.First(x => x.HasPHYPolarity).PHYPolarity = (byte)(EthernetPHYPolarity.Checked ? 1 : 0);
        }

        private void txtDomainName_KeyPress(object sender, KeyPressEventArgs e) {
            char keyChar = e.KeyChar;
            bool handled;
            // The character goes in by ref so the helper can replace it as well as reject it,
            // judging by the box's current text. Both results are then copied back into the event
            // args.
            CommonHelpers.FilterDomainNameKeyPress(((TextBoxBase)sender).Text, ref keyChar, out handled);
            e.KeyChar = keyChar;
            e.Handled = handled;
        }

        /// <summary>
        /// Shared handler that only marks the settings as modified, skipped while lookingAtBackup
        /// is set.
        /// </summary>
        void OnSettingModified(object sender, EventArgs e) {
            if (lookingAtBackup) {
                return;
            }
            modified = true;
        }
    }
}
