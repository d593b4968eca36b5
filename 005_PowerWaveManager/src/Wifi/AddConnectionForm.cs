/*
 * Lets the user add or edit a WiFi connection on a module reached at an Arclink address, either as
 * direct settings or as a stored profile. On construction the form fills the found-SSID list and
 * the EAP method list from the module, and a caller may then prefill fields through UpdateSettings
 * before the form is shown. Load picks the mode from the constructor arguments and locks the mode
 * radio buttons. The type and method combos switch which fields are required; the save button
 * checks those rules, packs every field into a fixed 183-byte buffer, sends it and records
 * success, which FormClosing turns into DialogResult.Yes or No for the caller.
 */
using System;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Management;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;

namespace PowerWaveManager.Wifi
{
    public partial class AddConnectionForm : Form
    {
        /// <summary>
        /// Module address used in every request; 0 makes the list-loading methods skip the module,
        /// and saving needs a value of at least 1.
        /// </summary>
        private int wifiArclinkAddress;
        /// <summary>
        /// Holds the 1-based profile number shown in the edit title; stays -1 when no profile index
        /// was passed.
        /// </summary>
        private int profileNumber = -1;
        /// <summary>
        /// Set only after the module accepts the settings; FormClosing reads it to choose the
        /// dialog result.
        /// </summary>
        private bool addedConnectionFlag = false;
        private int isDirectSetting;        //-1 - not initailzed, 1 - direct setting, 0 - profile
        private bool isEdit;                //false add new connection, true is updating an existing connection

        /// <summary>
        /// The lists are loaded here, before isDirectSetting and isEdit are stored, because both
        /// loaders depend only on the address and the shared connection.
        /// </summary>
        public AddConnectionForm(int wifiAddress, bool edit, int directSetting = -1, int profileNum = -1)
        {
            InitializeComponent();
            wifiArclinkAddress = wifiAddress;
            GetAvailableConnectionSSIDs();
            UpdateMethodSelections();
            isDirectSetting = directSetting;
            isEdit = edit;
            // Turns a 0-based profile index into the number shown in the title: profileNum 0 gives
            // "… 1", profileNum 3 gives "… 4"; negative values leave -1.
            if (profileNum >= 0)
                this.profileNumber = profileNum + 1;
        }

        /// <summary>
        /// Prefills the form for editing; an oType or profilePri of -1 leaves that combo untouched,
        /// and an empty oMethod leaves the method combo as it is.
        /// </summary>
        public void UpdateSettings(String ssid, String key, int oType, int profilePri, bool useEnt, string oUser = "", string oAUser = "", string oMethod = "")
        {
            try
            {
                // Editing fixes the mode, so the mode box and the priority controls are hidden;
                // the priority index set below is still sent on save.
                gbConnectionType.Visible = false;
                lbl_profile_priority.Visible = false;
                cb_oProfilePri.Visible = false;
                tb_oSSID.Text = ssid;
                tb_oKey.Text = key;
                // Setting the type fires cb_oType_SelectedIndexChanged, which for "WPA ENT" resets
                // the method to the placeholder, so the type must be set before the method below
                // or the method would be lost.
                if (oType != -1)
                    cb_oType.SelectedIndex = oType;
                if (profilePri != -1)
                    cb_oProfilePri.SelectedIndex = profilePri;

                cb_Use_Ent_Params.Checked = useEnt;
                // Without enterprise parameters the user, anonymous user and method keep their
                // current values.
                if (!useEnt)
                    return;

                tb_oUser.Text = oUser;
                tb_oAUser.Text = oAUser;

                if (oMethod != String.Empty)
                {
                    int mIndex = cb_oMethod.Items.IndexOf(oMethod);
                    // A method text the module did not report is not in the list, so the
                    // placeholder at index 0 is selected instead.
                    cb_oMethod.SelectedIndex = (mIndex >= 0) ? mIndex : 0;
                }
            }
            catch
            {
                // Any failure ends the prefill silently, keeping whatever fields were already set.
                return;
            }

        }

        /// <summary>
        /// Rebuilds the found-SSID list from up to two module replies of seven networks each;
        /// nothing happens, not even clearing, when there is no connection or the address is 0.
        /// </summary>
        private void GetAvailableConnectionSSIDs()
        {
            byte[] data_out = new byte[1];
            byte start_index = 0;
            ushort length;

            if (BusinessLogic.GARSAREXHelpers.GARSAREXHelper.BLConnection == null || wifiArclinkAddress == 0)
                return;

            lb_FndCxcn.Items.Clear();
            try
            {
                // Asks for the page starting at network 0, then at network 7; a short first page
                // ends the loop early.
                for (ushort j = 0; j < 2; j++)
                {
                    data_out[0] = start_index;
                    start_index += 7;

                    byte[] data = BusinessLogic.GARSAREXHelpers.Action.WiFiGetNetworkList(wifiArclinkAddress, data_out);

                    if (data.Length > 0)
                    {
                        // The first two reply bytes hold the network count with data[0] as the
                        // high byte, so data[0]=0 and data[1]=5 give 5.
                        length = (ushort)(data[1] + (data[0] << 8));
                        if (length > 0)
                        {
                            // Each network's name is read one byte per character, stopping at its
                            // length byte or at a zero byte, whichever comes first; names sit in
                            // 32-byte slots, so network 2 starts at byte 74.
                            for (int i = 0; i < length; i++)
                            {
                                string tmpStr = String.Empty;

                                //Pick ssid length @ position 2 + i
                                int tmpInt = (int)data[2 + i];
                                //ssids exist from position 10 + i * 32
                                for (int k = 10 + (i * 32), m = 0; (m < tmpInt) && (data[k] != 0); k++, m++)
                                {
                                    tmpStr += ((char)data[k]).ToString();
                                }
                                // Names already listed, for example the same SSID on both pages,
                                // are added only once.
                                if (!lb_FndCxcn.Items.Contains(tmpStr))
                                    lb_FndCxcn.Items.Add(tmpStr);
                            }
                        }

                        // Fewer than seven networks means this was the last page, so the second
                        // request is skipped.
                        if (length < 7)
                            break;
                    }
                }
            }
            catch (Exception)
            { }
        }
        
        /// <summary>
        /// Replaces the designer's method list with a localized placeholder at index 0 followed by
        /// only the methods the module reports; without a connection or address the designer list
        /// stays.
        /// </summary>
        private void UpdateMethodSelections()
        {
            if (BusinessLogic.GARSAREXHelpers.GARSAREXHelper.BLConnection == null || wifiArclinkAddress == 0)
                return;

            uint methodBitMap;
            try
            {
                methodBitMap = ReadWiFi.GetSupportedConnectionMethodsBitmap(wifiArclinkAddress);
            }
            catch
            {
                // If the bitmap cannot be read, every bit is treated as set, so every known method
                // is offered.
                methodBitMap = UInt32.MaxValue;
            }

            cb_oMethod.Items.Clear();
            cb_oMethod.Items.Add(Localizer.GetLocalizedUIString("wifi_SelectMethod"));

            for (int i = 0; i < BusinessLogic.WiFi.Methods.Length; i++)
            {
                // Bit i enables WiFi.Methods[i]; a bitmap of 0b101 adds Methods[0] and Methods[2],
                // so list positions after the placeholder no longer match method numbers.
                if (((methodBitMap & (0x1 << i)) != 0))
                {
                    cb_oMethod.Items.Add(BusinessLogic.WiFi.Methods[i]);
                }
            }
        }       

        /// <summary>
        /// Validates the inputs, packs them into the module's connection record and sends it;
        /// validation failures return with the form still open, while a module error shows a
        /// message and then closes.
        /// </summary>
        private void btn_SetCxcnSettings_Click(object sender, EventArgs e)
        {
            byte[] wifiSettings = new byte[183];

            //Ensure a module is available
            if (BusinessLogic.GARSAREXHelpers.GARSAREXHelper.BLConnection == null || wifiArclinkAddress < 1)
            {
                MessageBox.Show(this, Localizer.GetLocalizedUIString("msg_ErrorNotConnected"), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            //Ensure profile/direct settings is selected
            if (!rb_SetDirectSettings.Checked && !rb_AddProfile.Checked)
            {
                // Reached when Load took its -1 path and left neither mode chosen; the buttons are
                // enabled so the user can pick one.
                rb_SetDirectSettings.Enabled = true;
                rb_AddProfile.Enabled = true;
                MessageBox.Show(this, Localizer.GetLocalizedUIString("wifi_ErrorConnectionType"), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            //Ensure SSID and connection Type is not empty
            if (tb_oSSID.Text == String.Empty || cb_oType.SelectedIndex < 0)
            {
                MessageBox.Show(this, Localizer.GetLocalizedUIString("wifi_ErrorConnectionInfo"), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (rb_SetDirectSettings.Checked) // direct setting
            {
                if (cb_oType.SelectedIndex > 5)
                {
                    MessageBox.Show(this, Localizer.GetLocalizedUIString("wifi_ErrorDirectType"), Localizer.GetLocalizedUIString("wifi_InvalidTypeSettings"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            else if (cb_oType.SelectedIndex == 4 || cb_oType.SelectedIndex == 5)
            {
                MessageBox.Show(this, Localizer.GetLocalizedUIString("wifi_ErrorProfileType"), Localizer.GetLocalizedUIString("wifi_InvalidTypeSettings"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Ensure enterprise settings are selected and user name and method are specified
            if (cb_oType.SelectedItem.ToString().Equals("WPA ENT"))
            {
                // Whether a user name is needed is read from the leading "*" that UserNameRequired
                // adds to the label, so that prefix and this test must stay in step.
                if (lbl_User.Text[0] == '*' && tb_oUser.Text == String.Empty)
                {
                    MessageBox.Show(this, Localizer.GetLocalizedUIString("wifi_ErrorMissingUserID"), Localizer.GetLocalizedUIString("wifi_MissingEnterpriseUser"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                else if (cb_oMethod.SelectedIndex == 0)
                {
                    MessageBox.Show(this, Localizer.GetLocalizedUIString("wifi_ErrorMissingMethod"), Localizer.GetLocalizedUIString("wifi_MissingEnterpriseMethod"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }

            try
            {
                if (tb_oSSID.Text.Length > 0)
                {
                    // The SSID bytes occupy the record from offset 0 and their count is stored at
                    // offsets 166–167 in the byte order returned by conv_endian.
                    byte[] byteSSID = Encoding.UTF8.GetBytes(tb_oSSID.Text);
                    Array.Copy(byteSSID, 0, wifiSettings, 0, byteSSID.Length);
                    Array.Copy(BitConverter.GetBytes(GARSAREX.Functions.conv_endian((ushort)byteSSID.Length)), 0, wifiSettings, 166, 2);
                }
                else
                {
                    wifiSettings[166] = 0;
                    wifiSettings[167] = 0;
                }
                if (tb_oKey.Text.Length > 0)
                {
                    byte[] byteKey = Encoding.UTF8.GetBytes(tb_oKey.Text);
                    // Key bytes start at offset 32, user at 96 and anonymous user at 128; each
                    // single-byte length goes to 168, 169 and 170 in that order.
                    Array.Copy(byteKey, 0, wifiSettings, 32, byteKey.Length);
                    wifiSettings[168] = (byte)byteKey.Length;
                }
                else
                {
                    wifiSettings[168] = 0;
                }
                if (tb_oUser.Text.Length > 0)
                {
                    byte[] byteUser = Encoding.UTF8.GetBytes(tb_oUser.Text);
                    Array.Copy(byteUser, 0, wifiSettings, 96, byteUser.Length);
                    wifiSettings[169] = (byte)byteUser.Length;
                }
                else
                {
                    wifiSettings[169] = 0;
                }
                if (tb_oAUser.Text.Length > 0)
                {
                    byte[] byteAUser = Encoding.UTF8.GetBytes(tb_oAUser.Text);
                    Array.Copy(byteAUser, 0, wifiSettings, 128, byteAUser.Length);
                    wifiSettings[170] = (byte)byteAUser.Length;
                }
                else
                {
                    wifiSettings[170] = 0;
                }

                // Resv Fields
                for (int i = 160; i < 166; i++)
                {
                    wifiSettings[i] = 0;
                }

                // The type is sent as its combo position, so the order of the designer's type
                // items is part of the record layout.
                wifiSettings[171] = (byte)cb_oType.SelectedIndex;
                wifiSettings[172] = 0;
                wifiSettings[173] = 0;
                wifiSettings[174] = 0;

                // The raw combo index is used unless the method combo is visible, which happens
                // only while the enterprise box is shown; then the index comes from
                // WiFi.GetEAPMethodIndex using the selected text, because list positions depend on
                // the module bitmap.
                wifiSettings[175] = (byte)(cb_oMethod.SelectedIndex);
                if (cb_oMethod.Visible == true)
                {
                    wifiSettings[175] = (byte)BusinessLogic.WiFi.GetEAPMethodIndex(cb_oMethod.SelectedItem.ToString());
                }

                wifiSettings[176] = 0;
                wifiSettings[177] = 0;
                wifiSettings[178] = 0;

                // In direct mode Load and rb_AddProfile_CheckedChanged leave index 1 here; in
                // profile mode it is the chosen priority from 0 to 7.
                wifiSettings[179] = (byte)cb_oProfilePri.SelectedIndex;

                if (cb_Use_Ent_Params.Checked == true)
                {
                    wifiSettings[180] = 0x01;
                }
                else
                {
                    wifiSettings[180] = 0x00;
                }

                wifiSettings[181] = 0;

                // Offset 182 records the mode: 1 for direct settings, 0 for a profile.
                if (rb_SetDirectSettings.Checked == false)
                {
                    wifiSettings[182] = 0x00;
                }
                else
                {
                    wifiSettings[182] = 0x01;
                }


                byte[] data = BusinessLogic.GARSAREXHelpers.Action.WiFiSetConnectionData(wifiArclinkAddress, wifiSettings);

                if (data.Length > 0)
                {
                    // The first two reply bytes are read as a signed big-endian value; any
                    // negative result, like an empty reply, is reported as a failure for the
                    // chosen mode.
                    short ret = (short)(data[1] + (data[0] << 8));
                    if (ret < 0)
                    {
                        if (rb_SetDirectSettings.Checked)
                        {//direct setting
                            MessageBox.Show(this, Localizer.GetLocalizedUIString("wifi_ErrorSaveDirectSettings"), String.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {//profile
                            MessageBox.Show(this, Localizer.GetLocalizedUIString("wifi_ErrorAddProfileDetails"), Localizer.GetLocalizedUIString("wifi_ErrorAddProfile"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        //connections interface is remembered and will check for this flag when EditDialog is closed
                        addedConnectionFlag = true;
                        if (rb_SetDirectSettings.Checked)
                        {//direct setting
                            MessageBox.Show(this, Localizer.GetLocalizedUIString("wifi_SavedDirectSettings"), String.Empty, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {//profile
                            if (isEdit)
                                MessageBox.Show(this, Localizer.GetLocalizedUIString("wifi_UpdatedProfile"), String.Empty, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            else
                                MessageBox.Show(this, Localizer.GetLocalizedUIString("wifi_AddedProfile"), String.Empty, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }

                }
                else
                {
                    if (rb_SetDirectSettings.Checked)
                    {//direct setting
                        MessageBox.Show(this, Localizer.GetLocalizedUIString("wifi_ErrorSaveDirectSettings"), String.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {//profile
                        MessageBox.Show(this, Localizer.GetLocalizedUIString("wifi_ErrorAddProfileDetails"), Localizer.GetLocalizedUIString("wifi_ErrorAddProfile"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }


                }
            }
            catch (Exception ex)
            {
                // Exceptions return before Close, so the user can correct the input and retry.
                MessageBox.Show(this, ex.Message, Localizer.GetLocalizedUIString("msg_error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            Close();
        }

        /// <summary>
        /// Rereads the module's network list, replacing the current entries.
        /// </summary>
        private void btn_refreshCxcns_Click(object sender, EventArgs e)
        {
            GetAvailableConnectionSSIDs();

        }

        /// <summary>
        /// Gives Yes only when the shared connection still exists and is connected and a save
        /// succeeded; any other case gives No.
        /// </summary>
        private void AddConnectionForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (BusinessLogic.GARSAREXHelpers.GARSAREXHelper.BLConnection != null && BusinessLogic.GARSAREXHelpers.GARSAREXHelper.BLConnection.Connected)
                DialogResult = addedConnectionFlag ? DialogResult.Yes : DialogResult.No;
            else
                DialogResult = DialogResult.No;
        }

        /// <summary>
        /// Profile mode enables the priority and starts it at 0 ("Lowest"); leaving profile mode
        /// disables it, selects index 1 and blanks the shown text.
        /// </summary>
        private void rb_AddProfile_CheckedChanged(object sender, EventArgs e)
        {
            if (rb_AddProfile.Checked == true)
            {
                this.lbl_profile_priority.Enabled = true;
                this.cb_oProfilePri.Enabled = true;
                this.cb_oProfilePri.SelectedIndex = 0;
            }
            else
            {
                this.lbl_profile_priority.Enabled = false;
                this.cb_oProfilePri.Enabled = false;
                this.cb_oProfilePri.SelectedIndex = 1;
                this.cb_oProfilePri.Text = String.Empty;
            }
        }

        /// <summary>
        /// The group box is only enabled or disabled here; its visibility is set by the type
        /// handler.
        /// </summary>
        private void cb_Use_Ent_Params_CheckedChanged(object sender, EventArgs e)
        {
            if (cb_Use_Ent_Params.Checked == true)
            {
                this.gbAddConnect_EnterpriseParameters.Enabled = true;
            }
            else
            {
                this.gbAddConnect_EnterpriseParameters.Enabled = false;
            }
        }

        //Get selected item from the available connections
        //The sleected SSID gets copied to SSID textbox
        private void lb_FndCxcn_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A picked SSID is copied when adding, or when editing direct settings; profile edits
            // keep their SSID, which Load also disables.
            if (!isEdit || isDirectSetting == 1)
            {
                if (lb_FndCxcn.SelectedItem != null)
                    tb_oSSID.Text = lb_FndCxcn.SelectedItem.ToString();
            }

        }

        /// <summary>
        /// Required fields get a "*" prefix to match their red labels in the designer.
        /// </summary>
        private void TranslateForm()
        {
            //Connection Type box
            this.gbConnectionType.Text = Localizer.GetLocalizedUIString("wifi_ConnectionType");
            this.rb_SetDirectSettings.Text = Localizer.GetLocalizedUIString("wifi_DirectSettings");
            this.rb_AddProfile.Text = Localizer.GetLocalizedUIString("wifi_Profile");

            this.lbl_SSID.Text = "*" + Localizer.GetLocalizedUIString("wifi_SSID");
            this.lbl_Type.Text = Localizer.GetLocalizedUIString("msg_Type") + ":";
            this.lbl_profile_priority.Text = Localizer.GetLocalizedUIString("wifi_ProfilePriority");
            this.cb_Use_Ent_Params.Text = Localizer.GetLocalizedUIString("wifi_UseProfiles");

            this.gbAddConnect_EnterpriseParameters.Text = Localizer.GetLocalizedUIString("wifi_EnterpriseParameters");
            this.lbl_AnonUser.Text = Localizer.GetLocalizedUIString("wifi_AnonUser");
            this.lbl_Method.Text = "*" + Localizer.GetLocalizedUIString("wifi_Method");

            this.lbl_FoundConnections.Text = Localizer.GetLocalizedUIString("wifi_FoundConnections");
            this.btn_refreshCxcns.Text = Localizer.GetLocalizedUIString("msg_Refresh");
            this.btn_SetCxcnSettings.Text = Localizer.GetLocalizedUIString("wifi_AddConnection");
            this.btnCancel.Text = Localizer.GetLocalizedUIString("msg_cancel");
        }

        /// <summary>
        /// Uses isDirectSetting to pick the mode: -1 leaves both modes unchosen and the radio
        /// buttons enabled, 1 means direct settings, and any other value means a profile.
        /// </summary>
        private void AddConnectionForm_Load(object sender, EventArgs e)
        {
            TranslateForm();
            switch (isDirectSetting)
            {
                case -1:
                    return;
                case 1:
                    {
                        //Direct settings
                        if (isEdit)
                        {
                            this.Text = Localizer.GetLocalizedUIString("wifi_EditCurrentConnection");
                            btn_SetCxcnSettings.Text = Localizer.GetLocalizedUIString("wifi_UpdateSettings");
                        }
                        else
                        {
                            this.Text = Localizer.GetLocalizedUIString("wifi_AddConnection");
                        }
                        // The handler is unhooked while the radio buttons are set so it cannot
                        // rerun and reset the priority; the same steps are then done by hand and
                        // the handler is reattached.
                        rb_AddProfile.CheckedChanged -= this.rb_AddProfile_CheckedChanged;
                        rb_SetDirectSettings.Checked = true;
                        rb_AddProfile.Checked = false;
                        lbl_profile_priority.Enabled = false;
                        cb_oProfilePri.Enabled = false;
                        cb_oProfilePri.SelectedIndex = 1;
                        cb_oProfilePri.Text = String.Empty;
                        rb_AddProfile.CheckedChanged += this.rb_AddProfile_CheckedChanged;
                        break;
                    }
                default:
                    {
                        //Profile
                        if (isEdit)
                        {
                            // When editing a profile its SSID and type cannot change; only the
                            // other fields are updated.
                            tb_oSSID.Enabled = false;
                            cb_oType.Enabled = false;
                            this.Text = Localizer.GetLocalizedUIString("wifi_EditProfileConnection") + " " + this.profileNumber.ToString();
                            btn_SetCxcnSettings.Text = Localizer.GetLocalizedUIString("wifi_UpdateProfile");
                        }
                        else
                        {
                            this.Text = Localizer.GetLocalizedUIString("wifi_AddProfileConnection");
                            // A new profile starts at the lowest priority, while an edited profile
                            // keeps any priority set through UpdateSettings.
                            cb_oProfilePri.SelectedIndex = 0;
                        }
                        // Unhooking here keeps rb_AddProfile_CheckedChanged from forcing the
                        // priority to 0 over an edited profile's value.
                        rb_AddProfile.CheckedChanged -= this.rb_AddProfile_CheckedChanged;
                        rb_SetDirectSettings.Checked = false;
                        rb_AddProfile.Checked = true;
                        lbl_profile_priority.Enabled = true;
                        cb_oProfilePri.Enabled = true;
                        rb_AddProfile.CheckedChanged += this.rb_AddProfile_CheckedChanged;
                        break;
                    }
            }
            // After a mode is set it is locked; only the -1 path above returns before this point.
            rb_SetDirectSettings.Enabled = false;
            rb_AddProfile.Enabled = false;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void cb_oType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Compares against the designer's English item texts, so renaming or translating those
            // items would change which branch runs.
            switch (cb_oType.SelectedItem.ToString())
            {
                case "WPA ENT":
                    // Showing enterprise fields also checks cb_Use_Ent_Params, whose handler
                    // enables the group box, and resets the method to the placeholder.
                    EnableEnterpriseSettings();
                    KeyRequired();
                    break;
                case "WEP":
                case "WPA/WPA2":
                    DisableEnterpriseSettings();
                    KeyRequired();
                    break;
                case "Open":
                    DisableEnterpriseSettings();
                    // Open networks need no key, so the key box is disabled; any key text already
                    // there is still sent on save.
                    KeyNotRequired();
                    break;
                default:
                    DisableEnterpriseSettings();
                    KeyRequired();
                    break;
            }
        }

        /// <summary>
        /// Index 0 is the placeholder, so no user name is asked for until a method is chosen.
        /// </summary>
        private void MethodSelectionChanged(object sender, EventArgs e)
        {
            if (cb_oMethod.SelectedIndex == 0)
            {
                UserNameNotRequired();
                return;
            }

            string retValue = cb_oMethod.SelectedItem.ToString();
            //split slected text to look for techs
            string[] words = retValue.Split(' ');
            // Each non-blank word sets the requirement in turn, so the last one decides: "TTLS
            // TLS" ends on TLS and needs no user, "TLS " leaves only TLS, and "PEAP0 MSCHAPv2"
            // needs a user.
            foreach (string word in words)
            {
                if (word.Trim() == string.Empty)
                    continue;

                if (word.Trim().Equals("TLS"))
                {
                    UserNameNotRequired();
                }
                else
                {
                    UserNameRequired();
                }
            }
        }

        /// <summary>
        /// Unchecking cb_Use_Ent_Params runs its handler, which disables the group box, and makes
        /// the save send 0 at offset 180.
        /// </summary>
        private void DisableEnterpriseSettings()
        {
            cb_Use_Ent_Params.Visible = false;
            cb_Use_Ent_Params.Checked = false;
            gbAddConnect_EnterpriseParameters.Visible = false;
        }

        private void EnableEnterpriseSettings()
        {
            cb_Use_Ent_Params.Visible = true;
            cb_Use_Ent_Params.Checked = true;
            gbAddConnect_EnterpriseParameters.Visible = true;
            // Setting index 0 fires MethodSelectionChanged, which clears the user-name requirement
            // until a method is picked.
            cb_oMethod.SelectedIndex = 0;
        }

        private void KeyRequired()
        {
            lbl_Key.ForeColor = Color.Red;
            // The "*" prefix and red color mark the key as required; only the label changes, and
            // the save checks do not test the key.
            lbl_Key.Text = "*" + Localizer.GetLocalizedUIString("wifi_Key");
            tb_oKey.Enabled = true;
        }

        private void KeyNotRequired()
        {
            lbl_Key.ForeColor = Color.Black;
            lbl_Key.Text = Localizer.GetLocalizedUIString("wifi_Key");
            tb_oKey.Enabled = false;
        }

        private void UserNameRequired()
        {
            lbl_User.ForeColor = Color.Red;
            // The save check reads this "*" prefix to decide whether an empty user name is
            // rejected.
            lbl_User.Text = "*" + Localizer.GetLocalizedUIString("wifi_User");
        }

        private void UserNameNotRequired()
        {
            // Dropping the "*" prefix makes the save accept an empty user name.
            lbl_User.ForeColor = Color.Black;
            lbl_User.Text = Localizer.GetLocalizedUIString("wifi_User");
        }
    }
}
