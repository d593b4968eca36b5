/*
 * Shows the chosen entry of moduleList in the Ethernet setup controls, writes edited values back
 * to that module and the machine, and runs a trace log on the module. DisplaySelectedModuleInfo
 * copies module properties into controls, shows or enables them by the module's capability flags,
 * and ends by clearing modified. btnApply_Click validates the text boxes, calls
 * ConfigureEthernetModule to copy them into the module, awaits the write and resets the
 * connection. The trace handlers act on formController.EnetAddress, which
 * DisplaySelectedModuleInfo sets, and reuse the traceItems rows that InitializeTraceRecordList
 * builds once when the form is shown. The deleteTraceTab and deleteCommTab flags decide which of
 * these sections are loaded.
 */
using GARSAREX;
using GARSAREX.ArcLink;
using PowerWaveManager.BusinessLogic;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Attributes = GARSAREX.ArcLink.Attributes;

namespace PowerWaveManager
{
    public partial class EthernetSetupForm : PowerWaveManagerForm
    {
        // *********************** extracted methods ***********************

        private void DisplaySelectedModuleInfo(object sender, EventArgs e)
        {
            // The module is looked up by selectedModuleIndex, so that index must be a valid
            // position in moduleList before this handler runs; an invalid index throws here before
            // any control changes.
            PowerWaveManagerEthernetModule selectedModule = moduleList[selectedModuleIndex];
            lblIP.Text = selectedModule.IpAddress.ToString();
            lblSubnet.Text = selectedModule.Subnet.ToString();
            lblGateway.Text = selectedModule.Gateway.ToString();
            lblMAC.Text = selectedModule.MacAddress;

            // Changing controls here can raise their change handlers, and rbDHCP_CheckedChanged
            // sets modified; modified is cleared at the end of this method so that loading a
            // module does not count as an edit.
            if (selectedModule.DHCP == true)
            {
                radioDHCP.Checked = true;
            }
            else
            {
                radioStaticIP.Checked = true;
            }

            // The static address boxes are filled even when DHCP is selected, so switching to
            // static shows the module's stored static values, and btnApply_Click can always parse
            // them.
            txtIP.Text = selectedModule.StaticIP.ToString();
            txtSubnet.Text = selectedModule.StaticSubnet.ToString();
            txtGateway.Text = selectedModule.StaticGateway.ToString();

            // These are set for every module; the block further down sets them again only for
            // modules that support DHCP hostnames.
            txtDHCPHostname.Text = selectedModule.DHCPHostname;
            txtFQDNHostname.Text = selectedModule.FQDNHostname;
            checkBoxSendDHCPHostname.Checked = selectedModule.DHCPSendHostname;

            // The permission range boxes are filled only when the module has Ethernet security;
            // otherwise they keep the previous module's text, and their group boxes are disabled
            // near the end of this method.
            if (selectedModule.HasEnetSecurity)
            {
                txtConnectFrom.Text = selectedModule.ConnectLow.ToString();
                txtConnectTo.Text = selectedModule.ConnectHigh.ToString();
                txtControlFrom.Text = selectedModule.ConfigLow.ToString();
                txtControlTo.Text = selectedModule.ConfigHigh.ToString();
            }

            // The label and box are shown only if the master object exposes the DomainName
            // attribute, and the text is read only then; btnApply_Click validates this box only
            // while it is visible.
            labelDomainName.Visible = txtDomainName.Visible = GARSAREXHelper.BLConnection.AttributeExists(selectedModule.MasterObject, Attributes.Ethernet.DomainName);
            if (txtDomainName.Visible)
            {
                txtDomainName.Text = selectedModule.DomainName;
            }

            // Same pattern as the domain name: visibility follows the HostName attribute, and the
            // box is only filled and later validated while visible.
            labelHostName.Visible = txtHostName.Visible = GARSAREXHelper.BLConnection.AttributeExists(selectedModule.MasterObject, Attributes.Ethernet.HostName);
            if (txtHostName.Visible)
            {
                txtHostName.Text = selectedModule.Hostname;
            }

            // Visibility follows support alone, while the enabled state below also needs DHCP to
            // be selected.
            labelDHCPHostname.Visible = labelFQDN.Visible = selectedModule.SupportsDHCPHostname;
            txtFQDNHostname.Visible = selectedModule.SupportsDHCPHostname;
            checkBoxSendDHCPHostname.Visible = txtDHCPHostname.Visible = selectedModule.SupportsDHCPHostname;

            // For example, DHCP selected on a module without hostname support gives false, so
            // those controls end up hidden and disabled; static IP selected always gives false.
            bool dhcpHostnameEnabled = (radioStaticIP.Checked == false && selectedModule.SupportsDHCPHostname == true);
            txtFQDNHostname.Enabled = dhcpHostnameEnabled;
            checkBoxSendDHCPHostname.Enabled = txtDHCPHostname.Enabled = dhcpHostnameEnabled;

            if (selectedModule.SupportsDHCPHostname == true)
            {
                checkBoxSendDHCPHostname.Checked = selectedModule.DHCPSendHostname;
                txtDHCPHostname.Text = selectedModule.DHCPHostname;
                txtFQDNHostname.Text = selectedModule.FQDNHostname;
            }

            // When deleteCommTab is set, the speed and duplex combo box is left untouched.
            if (deleteCommTab == false)
            {
                if (selectedModule.CanSetCommSetting)
                {
                    // The extra blank item is removed first so that comm_setting indexes only the
                    // base numberOfSpeedAndDuplexItems entries; the box stays read-only for
                    // is_g8814 modules.
                    RemoveAddedSpeedAndDuplexItem();
                    cb_Enet_Comm.SelectedIndex = selectedModule.comm_setting;
                    cb_Enet_Comm.Enabled = !selectedModule.is_g8814;
                }
                else
                {
                    // Modules that cannot set the value get a blank item selected and a disabled
                    // box; ConfigureEthernetModule still writes the SelectedIndex, which is then
                    // the blank's index.
                    int newSelectedIndex = AddAndSelectASpeedAndDuplexItem();
                    cb_Enet_Comm.SelectedIndex = newSelectedIndex;
                    cb_Enet_Comm.Enabled = false;
                }
            }

            // XT_setting decides deleteTraceTab: true clears it and false sets it, so the trace
            // section below loads only for modules with XT enabled; if CanSetXTSetting is false
            // the flag keeps its earlier value.
            if (selectedModule.CanSetXTSetting)
            {
                if (selectedModule.XT_setting == true)
                {
                    cb_XT_Enable.Checked = true;
                    if (deleteTraceTab == true)
                    {
                        deleteTraceTab = false;
                    }
                }
                else
                {
                    cb_XT_Enable.Checked = false;
                    deleteTraceTab = true;
                }


                // Without the send port attribute the box is emptied and disabled;
                // ConfigureEthernetModule then fails to parse the empty text and keeps the
                // module's old port.
                if (selectedModule.XT_has_Snd_Port_attrib == false)
                {
                    tb_XT_Send_Port.Text = string.Empty;
                    tb_XT_Send_Port.Enabled = false;
                    lb_XT_sendport.Enabled = false;
                }
                else
                {
                    tb_XT_Send_Port.Enabled = true;
                    lb_XT_sendport.Enabled = true;
                    tb_XT_Send_Port.Text = selectedModule.XT_Snd_Port.ToString();
                }

                // Without the direct send attribute the whole group is cleared and disabled, and
                // the direct IP box is unchecked, which ConfigureEthernetModule turns into
                // XT_enable_BC = true.
                if (selectedModule.XT_has_direct_send_attrib == false)
                {
                    cb_XT_Enable_DirectIP.Checked = false;
                    tb_PC_IP.Text = string.Empty;
                    tb_PC_MAC_HI.Text = string.Empty;
                    tb_PC_MAC_LOW.Text = string.Empty;
                    grpbox_XT_directSend.Enabled = false;
                }
                else
                {
                    grpbox_XT_directSend.Enabled = true;

                    tb_PC_IP.Text = selectedModule.XT_direct_IP.ToString();
                    // X4 and X8 give fixed-width uppercase hex, 16 and 32 bits, 12 digits
                    // together; for example 0x1A2B shows as "1A2B" and 0xC3D4 as "0000C3D4".
                    // ConfigureEthernetModule parses both back with HexNumber.
                    tb_PC_MAC_HI.Text = string.Format("{0:X4}", selectedModule.XT_direct_HWrd);
                    tb_PC_MAC_LOW.Text = string.Format("{0:X8}", selectedModule.XT_direct_LLng);
                    // XT_enable_BC and the direct IP check box are inverses;
                    // ConfigureEthernetModule writes XT_enable_BC as the negation of the check
                    // box, so the value round-trips.
                    if (selectedModule.XT_enable_BC == true)
                    {
                        cb_XT_Enable_DirectIP.Checked = false;
                        tb_PC_IP.Enabled = false;
                        tb_PC_MAC_HI.Enabled = false;
                        tb_PC_MAC_LOW.Enabled = false;
                    }
                    else
                    {
                        cb_XT_Enable_DirectIP.Checked = true;
                        tb_PC_IP.Enabled = true;
                        tb_PC_MAC_HI.Enabled = true;
                        tb_PC_MAC_LOW.Enabled = true;
                    }
                }
                cb_XT_Enable.Enabled = true;
                grpbox_ArlinkXT.Enabled = true;
            }
            else
            {
                // Modules that cannot set XT get every XT control cleared and disabled.
                cb_XT_Enable.Checked = false;
                cb_XT_Enable.Enabled = false;
                grpbox_ArlinkXT.Enabled = false;
                tb_XT_Send_Port.Text = string.Empty;
                cb_XT_Enable_DirectIP.Checked = false;
                tb_PC_IP.Text = string.Empty;
                tb_PC_MAC_HI.Text = string.Empty;
                tb_PC_MAC_LOW.Text = string.Empty;
            }

            if (selectedModule.HasDHCPTimeoutEnable == true)
            {
                // The box can be changed only while the module uses DHCP; rbDHCP_CheckedChanged
                // updates this enabled state as the radio selection changes.
                checkBoxEnableDHCPTimeout.Checked = selectedModule.DHCP_TO_Enable;
                checkBoxEnableDHCPTimeout.Enabled = (selectedModule.DHCP == true);
            }
            else
            {
                checkBoxEnableDHCPTimeout.Checked = false;
                checkBoxEnableDHCPTimeout.Enabled = false;
            }

            if (deleteTraceTab == false)
            {
                // The start, stop and read trace handlers all use EnetAddress, so they act on the
                // last module loaded here with the trace tab kept.
                formController.EnetAddress = selectedModule.MasterObject;
                try
                {
                    // A nonzero trace enable means tracing is running, so only Stop is offered;
                    // zero offers only Start.
                    if (ReadEthernet.GetTraceEnable(selectedModule.MasterObject) != 0)
                    {
                        btnStartTrace.Enabled = false;
                        btnStopTrace.Enabled = true;
                    }
                    else
                    {
                        btnStartTrace.Enabled = true;
                        btnStopTrace.Enabled = false;
                    }

                    // Read is offered only when the module reports at least one stored record.
                    btnReadTrace.Enabled = (ReadEthernet.GetTraceNumberOfRecords(selectedModule.MasterObject) != 0);
                    if (btnStartTrace.Enabled == false && btnStopTrace.Enabled == false)
                    {
                        if (ReadEthernet.GetTraceEnable(selectedModule.MasterObject) != 0)
                        {
                            btnStartTrace.Enabled = false;
                            btnStopTrace.Enabled = true;
                        }
                        else
                        {
                            btnStartTrace.Enabled = true;
                            btnStopTrace.Enabled = false;
                        }
                    }
                }
                catch (ArcLinkError)
                {
                    // ArcLinkError and ServerException disable all three trace buttons and flag
                    // the trace tab for removal.
                    btnReadTrace.Enabled = false;
                    btnStartTrace.Enabled = false;
                    btnStopTrace.Enabled = false;
                    deleteTraceTab = true;
                }
                catch (ServerException)
                {
                    btnReadTrace.Enabled = false;
                    btnStartTrace.Enabled = false;
                    btnStopTrace.Enabled = false;
                    deleteTraceTab = true;
                }
                catch (Exception ex)
                {
                    // Other exceptions go to OnException and also flag the trace tab, but leave
                    // the buttons as they were.
                    OnException(ex);
                    deleteTraceTab = true;
                }
            }

            // The handlers are detached while the controls are set from the module, then attached again.
            // When switching from a module without firewall attributes to one with them, the
            // previously disabled controls have to be enabled again.

            if (selectedModule.HasFirewall == true)
            {
                tableLayoutFirewall.Enabled = true;
                rbDisableFirewall.CheckedChanged -= rbDisableFirewall_CheckedChanged;
                rbEnableFirewall.CheckedChanged -= rbEnableFirewall_CheckedChanged;
                cbFilterTCP.CheckedChanged -= cbFilterTCP_CheckedChanged;
                cbFilterUDP.CheckedChanged -= cbFilterUDP_CheckedChanged;
                cbFilterAll.CheckedChanged -= cbFilterAll_CheckedChanged;

                // firewallSetting is a bit mask: bit 0 is TCP, bit 1 UDP, bit 2 All, and 0 means
                // disabled. For example, 5 (binary 101) enables the firewall and checks TCP and
                // All but not UDP. ConfigureEthernetModule rebuilds the same mask.
                if (selectedModule.firewallSetting == 0)
                {
                    rbDisableFirewall.Checked = true;
                    rbEnableFirewall.Checked = false;
                    cbFilterTCP.Checked = false;
                    cbFilterUDP.Checked = false;
                    cbFilterAll.Checked = false;
                }
                else
                {
                    rbDisableFirewall.Checked = false;
                    rbEnableFirewall.Checked = true;
                    cbFilterTCP.Checked = (selectedModule.firewallSetting & 1) != 0;
                    cbFilterUDP.Checked = (selectedModule.firewallSetting & 2) != 0;
                    cbFilterAll.Checked = (selectedModule.firewallSetting & 4) != 0;
                }

                // Removing each handler and adding it back leaves it attached once, as long as it
                // was attached no more than once before this method ran.
                cbFilterTCP.CheckedChanged += cbFilterTCP_CheckedChanged;
                cbFilterUDP.CheckedChanged += cbFilterUDP_CheckedChanged;
                cbFilterAll.CheckedChanged += cbFilterAll_CheckedChanged;
                rbDisableFirewall.CheckedChanged += rbDisableFirewall_CheckedChanged;
                rbEnableFirewall.CheckedChanged += rbEnableFirewall_CheckedChanged;
            }
            else
            {
                // Modules without firewall attributes show a disabled firewall with no filters,
                // and the table is disabled so the user cannot change it.
                tableLayoutFirewall.Enabled = false;
                rbDisableFirewall.CheckedChanged -= rbDisableFirewall_CheckedChanged;
                rbEnableFirewall.CheckedChanged -= rbEnableFirewall_CheckedChanged;
                cbFilterTCP.CheckedChanged -= cbFilterTCP_CheckedChanged;
                cbFilterUDP.CheckedChanged -= cbFilterUDP_CheckedChanged;
                cbFilterAll.CheckedChanged -= cbFilterAll_CheckedChanged;
                rbDisableFirewall.Checked = true;
                rbEnableFirewall.Checked = false;
                cbFilterTCP.Checked = false;
                cbFilterUDP.Checked = false;
                cbFilterAll.Checked = false;
                cbFilterTCP.CheckedChanged += cbFilterTCP_CheckedChanged;
                cbFilterUDP.CheckedChanged += cbFilterUDP_CheckedChanged;
                cbFilterAll.CheckedChanged += cbFilterAll_CheckedChanged;
                rbDisableFirewall.CheckedChanged += rbDisableFirewall_CheckedChanged;
                rbEnableFirewall.CheckedChanged += rbEnableFirewall_CheckedChanged;
            }

            if (selectedModule.HasEnetSecurity == false)
            {
                // The permission groups follow HasEnetSecurity, so boxes still holding the
                // previous module's text cannot be edited.
                gbIPConnectPermission.Enabled = false;
                gbIPControlPermission.Enabled = false;
            }
            else
            {
                gbIPConnectPermission.Enabled = true;
                gbIPControlPermission.Enabled = true;
            }
            // Set last, after all the control changes above that may have raised handlers that set
            // it.
            modified = false;
        }

        /// <summary>
        /// Cuts the combo back to its first numberOfSpeedAndDuplexItems entries; for example, 5
        /// items with a base of 4 removes index 4 once, and nothing happens when the count already
        /// equals the base.
        /// </summary>
        private void RemoveAddedSpeedAndDuplexItem()
        {
            while (cb_Enet_Comm.Items.Count > numberOfSpeedAndDuplexItems)
                cb_Enet_Comm.Items.RemoveAt(numberOfSpeedAndDuplexItems);
        }

        /// <summary>
        /// Both paths return numberOfSpeedAndDuplexItems: a list longer than the base already has
        /// the blank in that position, and Add appends at that index; for example, with 4 base
        /// items it returns 4.
        /// </summary>
        private int AddAndSelectASpeedAndDuplexItem()
        {
            if (cb_Enet_Comm.Items.Count != numberOfSpeedAndDuplexItems)
                return numberOfSpeedAndDuplexItems;

            return cb_Enet_Comm.Items.Add(string.Empty);
        }

        private void rbDHCP_CheckedChanged(object sender, EventArgs e)
        {
            // Ignored while a backup is shown, so the enabled states and modified stay unchanged.
            if (lookingAtBackup)
            {
                return;
            }

            // The custom IP, subnet and gateway labels and boxes can be edited only while static
            // IP is selected.
            labelCustomIP.Enabled = radioStaticIP.Checked ? true : false;
            labelCustomSubnet.Enabled = radioStaticIP.Checked ? true : false;
            labelCustomGateway.Enabled = radioStaticIP.Checked ? true : false;
            txtIP.Enabled = radioStaticIP.Checked ? true : false;
            txtSubnet.Enabled = radioStaticIP.Checked ? true : false;
            txtGateway.Enabled = radioStaticIP.Checked ? true : false;
            try
            {
                // The module lookup can fail, for example with an empty moduleList; the empty
                // catch skips only the module-based enabling, and modified is still set.
                PowerWaveManagerEthernetModule selectedModule = moduleList[selectedModuleIndex];
                checkBoxEnableDHCPTimeout.Enabled = (radioStaticIP.Checked == false && selectedModule.HasDHCPTimeoutEnable == true);
                checkBoxSendDHCPHostname.Enabled = txtDHCPHostname.Enabled = txtFQDNHostname.Enabled = (radioStaticIP.Checked == false && selectedModule.SupportsDHCPHostname == true);
            }
            catch
            {
            }

            modified = true;
        }

        private void btnBlinkLight_Click(object sender, EventArgs e)
        {

            try
            {
                PowerWaveManagerEthernetModule selectedModule = moduleList[selectedModuleIndex];
                // The message box is modal, so the indicator blinks until the user closes it, and
                // Stop is sent only after that.
                formController.StartBlinkingIndicator(selectedModule.MasterObject);

                MessageBox.Show(this, Localizer.GetLocalizedUIString("msg_StatusBlinking"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                formController.StopBlinkingIndicator(selectedModule.MasterObject);
            }
            catch (Exception ex)
            {
                // A failure in the start, the message or the stop is only logged; if the start
                // succeeded and the stop threw, nothing here stops the blinking.
                Program.Log(ex, TraceEventType.Error);
            }
        }

        private async void btnApply_Click(object sender, EventArgs e)
        {
            // Applying is ignored while a backup is shown.
            if (lookingAtBackup)
            {
                return;
            }

            // When Tag is set to a value other than 1, the user must confirm the machine reset
            // warning; null or 1 skips the prompt. Tag must hold a boxed int whenever it is not
            // null, since the cast is outside the try.
            if (Tag != null && (int)Tag != 1 && MessageBox.Show(this, Localizer.GetLocalizedUIString("warning_MachineReset"), System.Windows.Forms.Application.ProductName,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }

            OnSetStatusLabel(string.Empty);

            try
            {
                PowerWaveManagerEthernetModule selectedModule = moduleList[selectedModuleIndex];
                uint LongIP = BitConverter.ToUInt32(System.Net.IPAddress.Parse(txtIP.Text).GetAddressBytes(), 0);
                uint LongSubnet = BitConverter.ToUInt32(System.Net.IPAddress.Parse(txtSubnet.Text).GetAddressBytes(), 0);
                uint LongGateway = BitConverter.ToUInt32(System.Net.IPAddress.Parse(txtGateway.Text).GetAddressBytes(), 0);

                // If we're using a static IP...
                if (radioDHCP.Checked == false)
                {
                    // Validate settings first.
                    string localizedErrorMessageIdentifier;
                    // On failure the validator returns a localization key, which is shown and
                    // stops the apply before anything is written.
                    if (EthernetClass.StaticIPSettingsAreValid(LongIP, LongSubnet, LongGateway, out localizedErrorMessageIdentifier) == false)
                    {
                        MessageBox.Show(this, Localizer.GetLocalizedUIString(localizedErrorMessageIdentifier), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
                else if (selectedModule.SupportsDHCPHostname == true)
                {
                    // Hostnames are checked only under DHCP on modules that support them; each
                    // validator also accepts an unspecified value.
                    if (EthernetClass.DHCPHostnameIsValidOrUnspecified(txtDHCPHostname.Text) == false)
                    {
                        MessageBox.Show(this, Localizer.GetLocalizedUIString("enet_InvalidDHCPHostname"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    if (EthernetClass.FQDNHostnameIsValidOrUnspecified(txtFQDNHostname.Text) == false)
                    {
                        MessageBox.Show(this, Localizer.GetLocalizedUIString("enet_InvalidFQDNHostname"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }

                if (txtDomainName.Visible == true)
                {
                    // An empty name is accepted and a one-character name is rejected; for example
                    // "a" fails while "ab" passes.
                    if (string.IsNullOrEmpty(txtDomainName.Text) == false && txtDomainName.Text.Length < 2)
                    {
                        MessageBox.Show(this, Localizer.GetLocalizedUIString("enet_InvalidDomainName"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }

                if (txtHostName.Visible == true)
                {
                    // Same length rule as the domain name: empty is allowed, one character is
                    // rejected.
                    if (string.IsNullOrEmpty(txtHostName.Text) == false && txtHostName.Text.Length < 2)
                    {
                        MessageBox.Show(this, Localizer.GetLocalizedUIString("enet_InvalidHostname"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }

                // The module object must hold the new values before the write, because the write
                // sends the module's properties, not the controls.
                ConfigureEthernetModule(selectedModule);

                // Awaiting returns the UI thread to the message loop, and WinForms resumes the
                // rest of this method on that thread.
                await selectedModule.WriteSettingsToMachineAsync();

                modified = false;

                // Keep-alive and normal error handling are paused, the tabs locked and the UI
                // thread held for one second before the connection is reset.
                PauseKeepAliveThreadAndNormalErrorHandling();

                tabControlEnet.Enabled = false;
                tabControlSetup.Enabled = false;

                System.Threading.Thread.Sleep(1000);

                OnResetConnection();

                //Label our status if connection is ready.
                if (GARSAREXHelper.SystemIsReady() == true)
                {
                    // Success is reported only if the system is ready after the reset; otherwise
                    // the status label stays empty.
                    OnSetStatusLabel(Localizer.GetLocalizedUIString("msg_settingsSuccess"));
                }

                Cursor = Cursors.WaitCursor;
            }
            catch (ServerException ex)
            {
                // ServerException and ArcLinkError go to the form's own handlers; any other
                // exception, including parse errors, is shown in a message box.
                OnServerException(ex);
            }
            catch (ArcLinkError ex)
            {
                OnArclinkError(ex, false, false, null);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            finally
            {
                // This runs on every exit from the try, including the validation returns, so
                // keep-alive is resumed and the tabs re-enabled in all cases.
                ResumeKeepAliveThreadAndNormalErrorHandling();
                tabControlEnet.Enabled = true;
                tabControlSetup.Enabled = true;
            }
        }

        /// <summary>
        /// Static address parsing here is not caught, so a bad box throws to btnApply_Click before
        /// any XT or firewall value is copied.
        /// </summary>
        private void ConfigureEthernetModule(PowerWaveManagerEthernetModule enet)
        {
            enet.DHCP = radioDHCP.Checked;
            enet.StaticIP = System.Net.IPAddress.Parse(txtIP.Text);
            enet.StaticSubnet = System.Net.IPAddress.Parse(txtSubnet.Text);
            enet.StaticGateway = System.Net.IPAddress.Parse(txtGateway.Text);

            if (enet.HasEnetSecurity)
            {
                // The two control range boxes fill three module ranges: Config, Control and Admin
                // all get the same low and high addresses.
                enet.ConnectLow = System.Net.IPAddress.Parse(txtConnectFrom.Text);
                enet.ConnectHigh = System.Net.IPAddress.Parse(txtConnectTo.Text);
                enet.ConfigLow = System.Net.IPAddress.Parse(txtControlFrom.Text);
                enet.ConfigHigh = System.Net.IPAddress.Parse(txtControlTo.Text);

                enet.ControlLow = System.Net.IPAddress.Parse(txtControlFrom.Text);
                enet.ControlHigh = System.Net.IPAddress.Parse(txtControlTo.Text);
                enet.AdminLow = System.Net.IPAddress.Parse(txtControlFrom.Text);
                enet.AdminHigh = System.Net.IPAddress.Parse(txtControlTo.Text);
            }

            // Domain and host names are copied even when their boxes are hidden.
            enet.DomainName = txtDomainName.Text;
            enet.Hostname = txtHostName.Text;

            if (enet.SupportsDHCPHostname == true)
            {
                enet.DHCPSendHostname = checkBoxSendDHCPHostname.Checked;
                enet.DHCPHostname = txtDHCPHostname.Text;
                enet.FQDNHostname = txtFQDNHostname.Text;
            }

            // The selected index is stored as a byte; with the blank item selected it is
            // numberOfSpeedAndDuplexItems, and under the default unchecked arithmetic a missing
            // selection (-1) becomes 255.
            enet.comm_setting = (byte)cb_Enet_Comm.SelectedIndex;

            enet.XT_setting = cb_XT_Enable.Checked;
            // Broadcast is on exactly when the direct IP box is unchecked, the inverse of how
            // DisplaySelectedModuleInfo reads XT_enable_BC.
            enet.XT_enable_BC = (cb_XT_Enable_DirectIP.Checked == false);
            try
            {
                // Each XT field is parsed in its own try, so a failure keeps only that field's
                // previous module value; for example "" or "70000" throws FormatException or
                // OverflowException and the port stays unchanged.
                enet.XT_Snd_Port = Convert.ToUInt16(tb_XT_Send_Port.Text);
            }
            catch { }
            try
            {
                enet.XT_direct_IP = System.Net.IPAddress.Parse(tb_PC_IP.Text);
            }
            catch { }
            try
            {
                enet.XT_direct_HWrd = UInt16.Parse(tb_PC_MAC_HI.Text, System.Globalization.NumberStyles.HexNumber);
            }
            catch { }
            try
            {
                enet.XT_direct_LLng = UInt32.Parse(tb_PC_MAC_LOW.Text, System.Globalization.NumberStyles.HexNumber);
            }
            catch { }

            if (enet.XT_setting)
            {
                try
                {
                    // Only for models whose number contains 355, 455 or 655, and only when the
                    // module has SaaS enabled, the user chooses: No turns XT off, Yes turns cloud
                    // and UT time off on the module. Any exception in this block is ignored,
                    // leaving XT as checked.
                    string modelName = ReadGeneral.GetModelNumber(0);
                    if (modelName.Contains("355") || modelName.Contains("455") || modelName.Contains("655"))
                    {
                        if (ReadSaaS.GetSaasEnabled(enet.MasterObject))
                        {
                            if (MessageBox.Show(this, Localizer.GetLocalizedUIString("eth_ArclinkXTCloudMessage"), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                                enet.XT_setting = false;
                            else
                            {
                                WriteEthernet.SetCloudEnabled(enet.MasterObject, false);
                                WriteEthernet.SetUsingUTTime(enet.MasterObject, false);
                            }
                        }
                    }
                }
                catch (Exception)
                {

                }
            }

            if (enet.HasFirewall == true)
            {
                try
                {
                    // The mask is rebuilt from zero so that unchecked filters clear their bits;
                    // for example TCP and UDP checked gives 0x03.
                    if (rbDisableFirewall.Checked == true)
                        enet.firewallSetting = 0;
                    else
                    {
                        enet.firewallSetting = 0;
                        if (cbFilterTCP.Checked == true)
                            enet.firewallSetting |= 0x01;
                        if (cbFilterUDP.Checked == true)
                            enet.firewallSetting |= 0x02;
                        if (cbFilterAll.Checked == true)
                            enet.firewallSetting |= 0x04;
                    }
                }
                catch
                {
                }
            }

            if (enet.HasDHCPTimeoutEnable == true)
            {
                try
                {
                    // Copied only for modules that have the DHCP timeout attribute.
                    enet.DHCP_TO_Enable = checkBoxEnableDHCPTimeout.Checked;
                }
                catch
                {
                }
            }
        }

        private void btnTraceStartClick(object sender, EventArgs e)
        {
            if (GARSAREXHelper.BLConnection == null)
            {
                // Without a BL connection nothing is written and the buttons stay unchanged.
                MessageBox.Show("Make a Connection First", "No Connection", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, 0);
                return;
            }

            // The buttons switch before the writes, so if a write throws they still show tracing
            // as started.
            btnStopTrace.Enabled = true;
            btnStartTrace.Enabled = false;
            btnReadTrace.Enabled = false;
            btnSaveTrace.Enabled = false;

            // Logging mode is 1 when the fill-buffer option is not checked and 0 when it is; the
            // filter byte is 1 when feedbacks are logged. Mode and filter are written before the
            // enable.
            WriteEthernet.SetTraceLogging(formController.EnetAddress, (byte)(rbTraceLoggingFillBuffer.Checked == false ? 1 : 0));
            WriteEthernet.SetTraceFilter(formController.EnetAddress, (byte)(cbTraceLogFeedbacks.Checked ? 1 : 0));
            WriteEthernet.SetTraceEnable(formController.EnetAddress, (byte)(1));
        }

        private void btnTraceStopClick(object sender, EventArgs e)
        {
            // Read is enabled after stopping, since records may now be stored; it is not checked
            // whether any were.
            btnStopTrace.Enabled = false;
            btnStartTrace.Enabled = true;

            WriteEthernet.SetTraceEnable(formController.EnetAddress, (byte)(0));
            btnReadTrace.Enabled = true;
        }

        private void btnTraceReadClick(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;

                // Nothing is read when the count is zero, or when the reported index exceeds the
                // count; the latter case gives no message.
                UInt32 numberOfRecords = ReadEthernet.GetTraceNumberOfRecords(formController.EnetAddress);
                UInt32 index = ReadEthernet.GetTraceIndex(formController.EnetAddress);

                if (numberOfRecords == 0)
                {
                    MessageBox.Show(this, "No Records to Read", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if (index <= numberOfRecords)
                {
                    DisplayFilters selectedFilters = GetSelectedFilters();
                    // The filters are chosen when the read starts, and the returned records
                    // replace the previous list.
                    traceRecords = formController.ReadTraceData(selectedFilters);
                    ClearTraceRecordListView();
                    // Rows come from the traceItems built in InitializeTraceRecordList, so the
                    // record count must not exceed MaxTraceRecords; if it does, the index error is
                    // caught and rows already written stay.
                    for (int i = 0; i < traceRecords.Count; i++)
                    {
                        traceItems[i].SubItems[1].Text = traceRecords[i].Time;
                        traceItems[i].SubItems[2].Text = traceRecords[i].Sequence;
                        traceItems[i].SubItems[3].Text = traceRecords[i].Type;
                        // The color shows only because each row has UseItemStyleForSubItems set to
                        // false.
                        traceItems[i].SubItems[3].ForeColor = traceRecords[i].TypeColor;
                        traceItems[i].SubItems[4].Text = traceRecords[i].Data;
                    }
                }

                return;
            }
            catch (Exception)
            {
                return;
            }
            finally
            {
                // Runs on every exit, including the no-records case and errors, so Save always
                // follows the current traceRecords.
                btnSaveTrace.Enabled = (traceRecords?.Count != 0);
                Cursor = Cursors.Default;
            }
        }

        private DisplayFilters GetSelectedFilters()
        {
            // Each filter flag is taken straight from its check box at the moment of the read.
            DisplayFilters selectedFilters = new DisplayFilters
            {
                ArcStatus = checkboxArcStatusFilter.Checked,
                Commands = checkboxCommandsFilter.Checked,
                WFS = checkboxWFSFilter.Checked,
                WCEventToRobot = checkboxEventToRobotFilter.Checked,
                WDFeedbacks = checkboxWDFeedbackFilter.Checked,
                WCFeedbacks = checkboxWCFeedbackFilter.Checked,
                WCAction520 = checkboxA520Filter.Checked,
                RobotRq = checkboxRobotRqFilter.Checked,
                RsToRobot = checkboxRsToRobotFilter.Checked,
                RqToRobot = checkboxRqToRobotFilter.Checked,
                RobotRs = checkboxRSFromRobotFilter.Checked
            };
            return selectedFilters;
        }

        private void ClearTraceRecordListView()
        {
            // Nothing is cleared when the new record list is empty.
            if (traceRecords.Count == 0)
            {
                return;
            }

            // Columns 1 to 4 of all MaxTraceRecords rows are blanked; column 0 keeps the row
            // number.
            for (int i = 0; i < MaxTraceRecords; i++)
            {
                traceItems[i].SubItems[1].Text = string.Empty;
                traceItems[i].SubItems[2].Text = string.Empty;
                traceItems[i].SubItems[3].Text = string.Empty;
                traceItems[i].SubItems[4].Text = string.Empty;
            }
        }

        private void btnTraceSaveClick(object sender, EventArgs e)
        {
            // With no records the save dialog is never opened.
            if (traceRecords.Count == 0)
            {
                return;
            }
            try
            {
                using (SaveFileDialog fileDialog = new SaveFileDialog())
                {
                    //This allows user to only enter in the root name; will automatically append .txt
                    fileDialog.DefaultExt = ".txt";
                    fileDialog.OverwritePrompt = true;
                    fileDialog.Title = "Save Trace File...";
                    fileDialog.Filter = "Text Files (*.txt)|*.txt|All Files (*.*)|*.*";
                    fileDialog.FilterIndex = 1;
                    // Date and time parts have no zero padding, and minute is separated from hour
                    // by a dot.
                    fileDialog.FileName = "XT_Trace_" + DateTime.Now.Month.ToString() + "-" + DateTime.Now.Day.ToString() + "-" + DateTime.Now.Year.ToString()
                                    + "_" + DateTime.Now.Hour.ToString() + "." + DateTime.Now.Minute.ToString() + ".txt";
                    fileDialog.InitialDirectory = Directory.GetCurrentDirectory();
                    // Cancelling saves nothing; any exception from the dialog or SaveTraceRecords
                    // is shown as a warning.
                    if (fileDialog.ShowDialog() == DialogResult.Cancel)
                    {
                        return;
                    }
                    formController.SaveTraceRecords(fileDialog.FileName, traceRecords);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void InitializeTraceRecordList()
        {
            // One layout pass for all the rows, not one a row.
            lv_trc.BeginUpdate();
            // All MaxTraceRecords rows are created up front, and the read and clear handlers only
            // rewrite their sub-item texts.
            for (int i = 0; i < MaxTraceRecords; i++)
            {
                traceItems[i] = new ListViewItem(string.Empty, 0);
                // Each row gets one added sub-item per column besides its own first one; on even
                // rows (0, 2, ...) sub-items 0 up to Columns.Count - 1 are shaded WhiteSmoke.
                for (int j = 0; j < lv_trc.Columns.Count; j++)
                {
                    traceItems[i].SubItems.Add(string.Empty);
                    if (i % 2 == 0)
                    {
                        traceItems[i].SubItems[j].BackColor = Color.WhiteSmoke;
                    }
                }
                lv_trc.Items.Add(traceItems[i]);
                int rowNumber = i + 1;
                // Row numbers start at 1, so row index 0 shows "1".
                traceItems[i].SubItems[0].Text = rowNumber.ToString();
                // Without this, the per-sub-item back and fore colors set here and in the read
                // handler would be ignored.
                lv_trc.Items[i].UseItemStyleForSubItems = false;
            }
            lv_trc.EndUpdate();
        }

        private void EthernetSetupForm_Shown(object sender, EventArgs e)
        {
            // Shown occurs only the first time the form is displayed, so the rows are built once.
            InitializeTraceRecordList();
        }

        private void hlpMessage_Click(object sender, EventArgs e)
        {
            // The tooltip appears 4 pixels right of and below the cursor, relative to the clicked
            // control.
            Point relativeOffset = ((Control)sender).PointToClient(Cursor.Position);
            relativeOffset.X += 4;
            relativeOffset.Y += 4;
            // The control's Tag is the localization key for the text, which stays visible for up
            // to 60000 ms.
            toolTip1.Show(Localizer.GetLocalizedUIString(Convert.ToString(((Control)sender).Tag)), (Control)sender, relativeOffset, 60000);
        }

        private void hlpMessage_MouseLeave(object sender, EventArgs e)
        {
            // The tooltip is hidden and all its tooltips removed when the pointer leaves.
            toolTip1.Hide((Control)sender);
            toolTip1.RemoveAll();
        }

        private void tb_XT_Send_Port_KeyPress(object sender, KeyPressEventArgs e)
        {
            String s = e.KeyChar.ToString();
            // Only digits, backspace (char 8), '.' and Enter reach the box; setting Handled drops
            // any other key.
            if (!Char.IsDigit(e.KeyChar) && (e.KeyChar != 8) && (e.KeyChar != '.') && (e.KeyChar != '\r'))
                e.Handled = true;
        }

        private void tb_PC_IP_KeyPress(object sender, KeyPressEventArgs e)
        {
            String s = e.KeyChar.ToString();
            // Same key filter as the send port: digits, backspace, '.' and Enter.
            if (!Char.IsDigit(e.KeyChar) && (e.KeyChar != 8) && (e.KeyChar != '.') && (e.KeyChar != '\r'))
                e.Handled = true;
        }

        private void tb_PC_MAC_HI_KeyPress(object sender, KeyPressEventArgs e)
        {
            String s = e.KeyChar.ToString();
            // Adds uppercase A to F to the port filter; lowercase letters are dropped, which fits
            // the uppercase hex that DisplaySelectedModuleInfo writes.
            if (!Char.IsDigit(e.KeyChar) && (e.KeyChar != 8) && (e.KeyChar != '.') && (e.KeyChar != '\r') &&
                (e.KeyChar != 'A') && (e.KeyChar != 'B') && (e.KeyChar != 'C') && (e.KeyChar != 'D') && (e.KeyChar != 'E') && (e.KeyChar != 'F'))
                e.Handled = true;
        }
    }
}
