/*
 * Shows an Ethernet interface's current address, subnet, gateway and MAC, and lets the user pick
 * DHCP or a static address plus hostname and domain options, then write them to the device and
 * reset it. The constructor stores the IEthernet. Load reads the device into the header labels and
 * the edit fields. Change handlers set Modified and switch which fields are enabled. Apply
 * validates the text, copies it into the interface, writes it, pauses keep-alive and shows a modal
 * reset dialog. LookingAtBackup makes the change handlers and Apply return at once.
 */
using GARSAREX;
using PowerWaveManager.BusinessLogic;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;
using System;
using System.Drawing;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using ArcLink = GARSAREX.ArcLink;

namespace PowerWaveManager.CustomControls
{
    public partial class TCPIPSetupControl : PWMBaseUserControl
    {
	    /// <summary>
	    /// When true, edits neither mark the control Modified nor re-enable fields, and Apply
	    /// writes nothing.
	    /// </summary>
	    public bool LookingAtBackup { get; set; }

	    /// <summary>
	    /// Set once in the constructor; every device read and write in this control goes through
	    /// it.
	    /// </summary>
	    private IEthernet enet;													// cache the ethernet interface pointer while processing

		#region Constructor & Page Load

		public TCPIPSetupControl(IEthernet enet, bool showApply = true)
		{
			// Must run first so the controls exist before their text and visibility are set.
			InitializeComponent();

			InitializeControlText();
            // Only hides the button; this control writes to the device nowhere but in its click
            // handler.
            btnApply.Visible = showApply;

            this.enet = enet;
        }

        private void InitializeControlText()
		{
			btnApply.Text = Localizer.GetLocalizedUIString("msg_ApplySettings");

			// Chained assignment gives the current-value label and the static-entry label the same
			// localized string.
			lblCurrentGateway.Text =
			labelCustomGateway.Text = Localizer.GetLocalizedUIString("enet_gateway");
			lblCurrentIP.Text =
			labelCustomIP.Text = Localizer.GetLocalizedUIString("enet_ipAddress");
			lblCurrentSubnet.Text =
			labelCustomSubnet.Text = Localizer.GetLocalizedUIString("enet_subnetMask");
			lblCurrentMAC.Text = Localizer.GetLocalizedUIString("enet_macAddress");
			labelDomainName.Text = Localizer.GetLocalizedUIString("enet_domain_name");
			radioDHCP.Text = Localizer.GetLocalizedUIString("enet_rbDHCP");
			radioStaticIP.Text = Localizer.GetLocalizedUIString("enet_rbManual");
			checkBoxEnableDHCPTimeout.Text = Localizer.GetLocalizedUIString("enettab_enableDHCP_TO");
			checkBoxSendDHCPHostname.Text = Localizer.GetLocalizedUIString("enet_enableSendHostname");
			labelDHCPHostname.Text = Localizer.GetLocalizedUIString("enet_DHCPHostname");
			labelFQDN.Text = Localizer.GetLocalizedUIString("enet_FQDNHostname");
		}

        /// <summary>
        /// Read failures are sent to the base handler that matches their type, so the control still
        /// appears with its default values.
        /// </summary>
        private void TCPIPSetupControl_Load(object sender, System.EventArgs e)
        {
            try
            {
                LoadCurrentSettings();
            }
            catch (ServerException sx)
            {
                OnServerException(sx);
            }
            catch (ArcLinkError ax)
            {
                OnArclinkError(ax);
            }
            catch (Exception exc)
            {
                OnException(exc);
            }
            
            // Other UI Initialization
            Modified = false;
        }

        private void LoadCurrentSettings()
		{
			// Returns before reading, so a null interface leaves every field at its designer
			// default.
			if (enet == null)
				return;

			// Invoke exception handers on the caller - present the message to the user

			enet.ReadEthernetSettings();

			// Update UI				
			lblIP.Text = enet.IpAddress.ToString();
			lblSubnet.Text = enet.Subnet.ToString();
			lblGateway.Text = enet.Gateway.ToString();
			lblMAC.Text = enet.MacAddress;

			// The designer checks radioStaticIP by default, so radioDHCP_CheckedChanged fires here
			// only when the device reports DHCP; for a static device the address fields keep their
			// default enabled state.
			if (enet.DHCP)
				radioDHCP.Checked = true;
			else
				radioStaticIP.Checked = true;

			// The timeout box is only usable when the unit has the attribute and DHCP is active;
			// otherwise it is forced off and disabled.
			if (enet.HasDHCPTimeoutEnable)
			{
				checkBoxEnableDHCPTimeout.Checked = enet.DHCP_TO_Enable;
				checkBoxEnableDHCPTimeout.Enabled = enet.DHCP;
			}
			else
			{
				checkBoxEnableDHCPTimeout.Checked = false;
				checkBoxEnableDHCPTimeout.Enabled = false;
			}

			txtIP.Text = enet.StaticIP.ToString();
			txtSubnet.Text = enet.StaticSubnet.ToString();
			txtGateway.Text = enet.StaticGateway.ToString();
			txtDHCPHostname.Text = enet.DHCPHostname;
			txtFQDNHostname.Text = enet.FQDNHostname;
			checkBoxSendDHCPHostname.Checked = enet.DHCPSendHostname;

			// The domain name row is shown only when the device object has that attribute, and the
			// text is read only in that case.
			bool domainNameExists = GARSAREXHelper.BLConnection.AttributeExists(enet.ObjectId.Value, ArcLink.Attributes.Ethernet.Conf_DomainName);
			labelDomainName.Visible = domainNameExists;
			txtDomainName.Visible = domainNameExists;
			if (txtDomainName.Visible)
			    txtDomainName.Text = enet.DomainName;

			bool showHostname = enet.SupportsDHCPHostname;
			labelDHCPHostname.Visible = txtDHCPHostname.Visible = txtFQDNHostname.Visible = labelFQDN.Visible = checkBoxSendDHCPHostname.Visible = showHostname;

			// Enable/Disable based on current DHCP state
			bool enableHostname = !radioStaticIP.Checked && enet.SupportsDHCPHostname;
			checkBoxSendDHCPHostname.Enabled = txtDHCPHostname.Enabled = txtFQDNHostname.Enabled = enableHostname;

			if (enet.SupportsDHCPHostname)
			{
				checkBoxSendDHCPHostname.Checked = enet.DHCPSendHostname;
				txtDHCPHostname.Text = enet.DHCPHostname;
				txtFQDNHostname.Text = enet.FQDNHostname;
			}
        }

        #endregion		

        #region Event Handlers

        /// <summary>
        /// Fires for both checking and unchecking radioDHCP, so it runs once per switch between the
        /// two radio buttons.
        /// </summary>
        private void radioDHCP_CheckedChanged(object sender, EventArgs e)
        {
			if (LookingAtBackup)
				return;

			txtIP.Enabled = labelCustomIP.Enabled = radioStaticIP.Checked;
            txtSubnet.Enabled = labelCustomSubnet.Enabled = radioStaticIP.Checked;
            txtGateway.Enabled = labelCustomGateway.Enabled = radioStaticIP.Checked;

            // Any exception from the interface is swallowed so the switch still marks the control
            // Modified.
            try
            {
				checkBoxEnableDHCPTimeout.Enabled = !radioStaticIP.Checked && enet.HasDHCPTimeoutEnable;
				checkBoxSendDHCPHostname.Enabled = txtDHCPHostname.Enabled = txtFQDNHostname.Enabled = !radioStaticIP.Checked && enet.SupportsDHCPHostname;
            }
            catch
            {
                // Ignore
            }
			
            Modified = true;
        }

        /// <summary>
        /// Shared by every text box and the send-hostname box.
        /// </summary>
        private void OnSettingModified(object sender, EventArgs e)
		{
			if (LookingAtBackup)
				return;

			Modified = true;
        }

        #endregion

        private void btnApply_Click(object sender, EventArgs e)
        {
			if (LookingAtBackup)
				return;

			// Nothing is validated or written unless the user confirms the reset warning.
			if (MessageBox.Show(this, Localizer.GetLocalizedUIString("warning_MachineReset"), Application.ProductName, 
							MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
				return;

			// Do validation before setting the settings
			try
            {
                uint ip = BitConverter.ToUInt32(IPAddress.Parse(txtIP.Text).GetAddressBytes(), 0);
                uint subnet = BitConverter.ToUInt32(IPAddress.Parse(txtSubnet.Text).GetAddressBytes(), 0);
                uint gateway = BitConverter.ToUInt32(IPAddress.Parse(txtGateway.Text).GetAddressBytes(), 0);

				// Validate out of custom fields for static IP
				if (!radioDHCP.Checked) // Static
				{
					string invalidMsgID;
					if (!EthernetClass.StaticIPSettingsAreValid(ip, subnet, gateway, out invalidMsgID))
					{
						MessageBox.Show(this, Localizer.GetLocalizedUIString(invalidMsgID), Application.ProductName,
							MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						return;
					}
				}
				else // DHCP
				{
					if (enet.SupportsDHCPHostname)
					{
						if (!EthernetClass.DHCPHostnameIsValidOrUnspecified(txtDHCPHostname.Text))
						{
							MessageBox.Show(this, Localizer.GetLocalizedUIString("enet_InvalidDHCPHostname"), Application.ProductName,
								MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
							return;
						}

						if (!EthernetClass.FQDNHostnameIsValidOrUnspecified(txtFQDNHostname.Text))
						{
							MessageBox.Show(this, Localizer.GetLocalizedUIString("enet_InvalidFQDNHostname"), Application.ProductName,
								MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
							return;
						}
					}
				}

				// An empty name passes and so does "ab"; a single character such as "a" is
				// rejected. A hidden field is not checked.
				if (txtDomainName.Visible && !string.IsNullOrEmpty(txtDomainName.Text) && txtDomainName.Text.Length < 2) // Domain name must be at least 2 characters
				{
					MessageBox.Show(this, Localizer.GetLocalizedUIString("enet_InvalidDomainName"), Application.ProductName,
						MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return;
				}

				// Fields must be copied into the interface before WriteEthernetSettings sends
				// them.
				ConfigureEthernetModule(enet);
				enet.WriteEthernetSettings();		// DHCP, IP, Subnet, Gateway (and hostname stuff)
				
				// Reset the Modified State
				Modified = false;
                
				// The keep-alive is paused and the control disabled during the reset. The finally
				// block restores both, and it runs on the successful return as well.
				PauseKeepAliveThreadAndNormalErrorHandling();
				Enabled = false;

				// Ensure that the module has processed the settings before attempting to reset
				Thread.Sleep(1000);

				using (ResetSystemForm rForm = new ResetSystemForm()
				{
					StartPosition = FormStartPosition.CenterParent,
					TopLevel = true
				})
					rForm.ShowDialog();

				// The success message appears only if the system reports ready after the reset
				// dialog closes.
				if (GARSAREXHelper.SystemIsReady())
					MessageBox.Show(this, Localizer.GetLocalizedUIString("msg_settingsSuccess"), Application.ProductName,
						MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

				Cursor = Cursors.WaitCursor;

				return;
            }
            catch (ServerException sx)
            {
                OnServerException(sx);
            }
            catch (ArcLinkError ax)
            {
                OnArclinkError(ax);
            }
			catch (Exception exc)
			{
				OnException(exc);
			}
			finally
            {
				ResumeKeepAliveThreadAndNormalErrorHandling();
				Enabled = true;
				Cursor = Cursors.Default;
            }
		}

        /// <summary>
        /// The static address values are copied even when DHCP is selected, so both sets reach the
        /// device.
        /// </summary>
        private void ConfigureEthernetModule(IEthernet enet)
        {
            // Configure settings
            enet.DHCP = radioDHCP.Checked;
            enet.StaticIP = IPAddress.Parse(txtIP.Text);
            enet.StaticSubnet = IPAddress.Parse(txtSubnet.Text);
            enet.StaticGateway = IPAddress.Parse(txtGateway.Text);
			enet.DomainName = txtDomainName.Text;
			if (enet.SupportsDHCPHostname)
			{
				enet.DHCPSendHostname = checkBoxSendDHCPHostname.Checked;
				enet.DHCPHostname = txtDHCPHostname.Text;
				enet.FQDNHostname = txtFQDNHostname.Text;
			}

			// Units without the timeout attribute stop here; on the rest, a failed write of that
			// one value is ignored so the other settings still go through.
			if (!enet.HasDHCPTimeoutEnable)
				return;

            // This attribute is not available on all units. 
            try
            {
                enet.DHCP_TO_Enable = checkBoxEnableDHCPTimeout.Checked;
            }
            catch
            {
                // Fail silently
            }
        }

        #region Help Handlers

        private void hlpDHCPEnableTimeout_Click(object sender, EventArgs e)
        {
            // The tooltip is placed 4 px right of and below the click point, in the picture box's
            // own coordinates.
            Point hlpMessagePoint = (sender as PictureBox).PointToClient(Cursor.Position);
            hlpMessagePoint.X = hlpMessagePoint.X + 4;
            hlpMessagePoint.Y = hlpMessagePoint.Y + 4;
            // Tag holds the localization key, and the tip stays up for 60000 ms (60 s) unless the
            // mouse leaves first.
            toolTip1.Show(Localizer.GetLocalizedUIString(Convert.ToString((sender as PictureBox).Tag)), (sender as PictureBox), hlpMessagePoint, 60000);
        }

        private void hlpMessage_MouseLeave(object sender, EventArgs e)
        {
            // RemoveAll also clears any tips still assigned to other controls through this
            // tooltip.
            toolTip1.Hide(sender as PictureBox);
            toolTip1.RemoveAll();
        }

        #endregion
    }
}
