namespace PowerWaveManager.Wifi
{
    partial class AddConnectionForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_tabTrace;
        private System.Windows.Forms.GroupBox gbConnectionType;
        private System.Windows.Forms.RadioButton rb_AddProfile;
        private System.Windows.Forms.RadioButton rb_SetDirectSettings;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_AddConnectMain;
        private System.Windows.Forms.Label lbl_profile_priority;
        private System.Windows.Forms.Label lbl_Key;
        private System.Windows.Forms.Label lbl_Type;
        private System.Windows.Forms.TextBox tb_oSSID;
        private System.Windows.Forms.TextBox tb_oKey;
        private System.Windows.Forms.ComboBox cb_oType;
        private System.Windows.Forms.ComboBox cb_oProfilePri;
        private System.Windows.Forms.CheckBox cb_Use_Ent_Params;
        private System.Windows.Forms.GroupBox gbAddConnect_EnterpriseParameters;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_AddConnectEntSet;
        private System.Windows.Forms.Label lbl_Method;
        private System.Windows.Forms.Label lbl_User;
        private System.Windows.Forms.Label lbl_AnonUser;
        private System.Windows.Forms.TextBox tb_oUser;
        private System.Windows.Forms.TextBox tb_oAUser;
        private System.Windows.Forms.ComboBox cb_oMethod;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Label lbl_FoundConnections;
        private System.Windows.Forms.ListBox lb_FndCxcn;
        private System.Windows.Forms.Button btn_refreshCxcns;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Button btn_SetCxcnSettings;
        private System.Windows.Forms.Button btnCancel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddConnectionForm));
            this.tableLayoutPanel_tabTrace = new System.Windows.Forms.TableLayoutPanel();
            this.gbConnectionType = new System.Windows.Forms.GroupBox();
            this.rb_AddProfile = new System.Windows.Forms.RadioButton();
            this.rb_SetDirectSettings = new System.Windows.Forms.RadioButton();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel_AddConnectMain = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_profile_priority = new System.Windows.Forms.Label();
            this.lbl_SSID = new System.Windows.Forms.Label();
            this.lbl_Key = new System.Windows.Forms.Label();
            this.lbl_Type = new System.Windows.Forms.Label();
            this.tb_oSSID = new System.Windows.Forms.TextBox();
            this.tb_oKey = new System.Windows.Forms.TextBox();
            this.cb_oType = new System.Windows.Forms.ComboBox();
            this.cb_oProfilePri = new System.Windows.Forms.ComboBox();
            this.cb_Use_Ent_Params = new System.Windows.Forms.CheckBox();
            this.gbAddConnect_EnterpriseParameters = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel_AddConnectEntSet = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_Method = new System.Windows.Forms.Label();
            this.lbl_User = new System.Windows.Forms.Label();
            this.lbl_AnonUser = new System.Windows.Forms.Label();
            this.tb_oUser = new System.Windows.Forms.TextBox();
            this.tb_oAUser = new System.Windows.Forms.TextBox();
            this.cb_oMethod = new System.Windows.Forms.ComboBox();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_FoundConnections = new System.Windows.Forms.Label();
            this.lb_FndCxcn = new System.Windows.Forms.ListBox();
            this.btn_refreshCxcns = new System.Windows.Forms.Button();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btn_SetCxcnSettings = new System.Windows.Forms.Button();
            this.tableLayoutPanel_tabTrace.SuspendLayout();
            this.gbConnectionType.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel_AddConnectMain.SuspendLayout();
            this.gbAddConnect_EnterpriseParameters.SuspendLayout();
            this.tableLayoutPanel_AddConnectEntSet.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel_tabTrace
            // 
            this.tableLayoutPanel_tabTrace.AutoScroll = true;
            this.tableLayoutPanel_tabTrace.AutoSize = true;
            this.tableLayoutPanel_tabTrace.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel_tabTrace.ColumnCount = 1;
            this.tableLayoutPanel_tabTrace.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_tabTrace.Controls.Add(this.gbConnectionType, 0, 0);
            this.tableLayoutPanel_tabTrace.Controls.Add(this.tableLayoutPanel1, 0, 1);
            this.tableLayoutPanel_tabTrace.Controls.Add(this.tableLayoutPanel3, 0, 5);
            this.tableLayoutPanel_tabTrace.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_tabTrace.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel_tabTrace.Name = "tableLayoutPanel_tabTrace";
            this.tableLayoutPanel_tabTrace.Padding = new System.Windows.Forms.Padding(3);
            this.tableLayoutPanel_tabTrace.RowCount = 6;
            this.tableLayoutPanel_tabTrace.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_tabTrace.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_tabTrace.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_tabTrace.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 4F));
            this.tableLayoutPanel_tabTrace.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_tabTrace.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_tabTrace.Size = new System.Drawing.Size(580, 380);
            this.tableLayoutPanel_tabTrace.TabIndex = 57;
            // 
            // gbConnectionType
            // 
            this.gbConnectionType.Controls.Add(this.rb_AddProfile);
            this.gbConnectionType.Controls.Add(this.rb_SetDirectSettings);
            this.gbConnectionType.Location = new System.Drawing.Point(6, 6);
            this.gbConnectionType.Name = "gbConnectionType";
            this.gbConnectionType.Size = new System.Drawing.Size(298, 42);
            this.gbConnectionType.TabIndex = 2;
            this.gbConnectionType.TabStop = false;
            this.gbConnectionType.Text = "Connection Type";
            // 
            // rb_AddProfile
            // 
            this.rb_AddProfile.AutoSize = true;
            this.rb_AddProfile.Location = new System.Drawing.Point(163, 20);
            this.rb_AddProfile.Name = "rb_AddProfile";
            this.rb_AddProfile.Size = new System.Drawing.Size(54, 17);
            this.rb_AddProfile.TabIndex = 1;
            this.rb_AddProfile.Text = "Profile";
            this.rb_AddProfile.UseVisualStyleBackColor = true;
            this.rb_AddProfile.CheckedChanged += new System.EventHandler(this.rb_AddProfile_CheckedChanged);
            // 
            // rb_SetDirectSettings
            // 
            this.rb_SetDirectSettings.AutoSize = true;
            this.rb_SetDirectSettings.Location = new System.Drawing.Point(17, 19);
            this.rb_SetDirectSettings.Name = "rb_SetDirectSettings";
            this.rb_SetDirectSettings.Size = new System.Drawing.Size(94, 17);
            this.rb_SetDirectSettings.TabIndex = 0;
            this.rb_SetDirectSettings.Text = "Direct Settings";
            this.rb_SetDirectSettings.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel4, 1, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(6, 54);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 320F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(567, 275);
            this.tableLayoutPanel1.TabIndex = 17;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel_AddConnectMain, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.cb_Use_Ent_Params, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.gbAddConnect_EnterpriseParameters, 0, 3);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 4;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 54F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(364, 267);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // tableLayoutPanel_AddConnectMain
            // 
            this.tableLayoutPanel_AddConnectMain.ColumnCount = 2;
            this.tableLayoutPanel_AddConnectMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_AddConnectMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_AddConnectMain.Controls.Add(this.lbl_profile_priority, 0, 3);
            this.tableLayoutPanel_AddConnectMain.Controls.Add(this.lbl_SSID, 0, 0);
            this.tableLayoutPanel_AddConnectMain.Controls.Add(this.lbl_Key, 0, 1);
            this.tableLayoutPanel_AddConnectMain.Controls.Add(this.lbl_Type, 0, 2);
            this.tableLayoutPanel_AddConnectMain.Controls.Add(this.tb_oSSID, 1, 0);
            this.tableLayoutPanel_AddConnectMain.Controls.Add(this.tb_oKey, 1, 1);
            this.tableLayoutPanel_AddConnectMain.Controls.Add(this.cb_oType, 1, 2);
            this.tableLayoutPanel_AddConnectMain.Controls.Add(this.cb_oProfilePri, 1, 3);
            this.tableLayoutPanel_AddConnectMain.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel_AddConnectMain.Name = "tableLayoutPanel_AddConnectMain";
            this.tableLayoutPanel_AddConnectMain.RowCount = 4;
            this.tableLayoutPanel_AddConnectMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_AddConnectMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_AddConnectMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_AddConnectMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_AddConnectMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel_AddConnectMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel_AddConnectMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel_AddConnectMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel_AddConnectMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel_AddConnectMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel_AddConnectMain.Size = new System.Drawing.Size(353, 101);
            this.tableLayoutPanel_AddConnectMain.TabIndex = 3;
            // 
            // lbl_profile_priority
            // 
            this.lbl_profile_priority.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lbl_profile_priority.AutoSize = true;
            this.lbl_profile_priority.Enabled = false;
            this.lbl_profile_priority.Location = new System.Drawing.Point(3, 86);
            this.lbl_profile_priority.Name = "lbl_profile_priority";
            this.lbl_profile_priority.Size = new System.Drawing.Size(73, 13);
            this.lbl_profile_priority.TabIndex = 11;
            this.lbl_profile_priority.Text = "Profile Priority:";
            // 
            // lbl_SSID
            // 
            this.lbl_SSID.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lbl_SSID.AutoSize = true;
            this.lbl_SSID.ForeColor = System.Drawing.Color.Red;
            this.lbl_SSID.Location = new System.Drawing.Point(38, 6);
            this.lbl_SSID.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbl_SSID.Name = "lbl_SSID";
            this.lbl_SSID.Size = new System.Drawing.Size(39, 13);
            this.lbl_SSID.TabIndex = 3;
            this.lbl_SSID.Text = "*SSID:";
            // 
            // lbl_Key
            // 
            this.lbl_Key.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lbl_Key.AutoSize = true;
            this.lbl_Key.Location = new System.Drawing.Point(48, 32);
            this.lbl_Key.Name = "lbl_Key";
            this.lbl_Key.Size = new System.Drawing.Size(28, 13);
            this.lbl_Key.TabIndex = 5;
            this.lbl_Key.Text = "Key:";
            // 
            // lbl_Type
            // 
            this.lbl_Type.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lbl_Type.AutoSize = true;
            this.lbl_Type.Location = new System.Drawing.Point(42, 59);
            this.lbl_Type.Name = "lbl_Type";
            this.lbl_Type.Size = new System.Drawing.Size(34, 13);
            this.lbl_Type.TabIndex = 7;
            this.lbl_Type.Text = "Type:";
            // 
            // tb_oSSID
            // 
            this.tb_oSSID.Location = new System.Drawing.Point(82, 3);
            this.tb_oSSID.Name = "tb_oSSID";
            this.tb_oSSID.Size = new System.Drawing.Size(233, 20);
            this.tb_oSSID.TabIndex = 12;
            // 
            // tb_oKey
            // 
            this.tb_oKey.Location = new System.Drawing.Point(82, 29);
            this.tb_oKey.Name = "tb_oKey";
            this.tb_oKey.Size = new System.Drawing.Size(233, 20);
            this.tb_oKey.TabIndex = 13;
            // 
            // cb_oType
            // 
            this.cb_oType.FormattingEnabled = true;
            this.cb_oType.Items.AddRange(new object[] {
            "Open",
            "WEP",
            "WPA/WPA2",
            "WPA ENT"});
            this.cb_oType.Location = new System.Drawing.Point(82, 55);
            this.cb_oType.Name = "cb_oType";
            this.cb_oType.Size = new System.Drawing.Size(124, 21);
            this.cb_oType.TabIndex = 14;
            this.cb_oType.SelectedIndexChanged += new System.EventHandler(this.cb_oType_SelectedIndexChanged);
            // 
            // cb_oProfilePri
            // 
            this.cb_oProfilePri.Enabled = false;
            this.cb_oProfilePri.FormattingEnabled = true;
            this.cb_oProfilePri.Items.AddRange(new object[] {
            "0 - Lowest",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7 - Highest"});
            this.cb_oProfilePri.Location = new System.Drawing.Point(82, 82);
            this.cb_oProfilePri.Name = "cb_oProfilePri";
            this.cb_oProfilePri.Size = new System.Drawing.Size(77, 21);
            this.cb_oProfilePri.TabIndex = 15;
            // 
            // cb_Use_Ent_Params
            // 
            this.cb_Use_Ent_Params.AutoSize = true;
            this.cb_Use_Ent_Params.Enabled = false;
            this.cb_Use_Ent_Params.Location = new System.Drawing.Point(3, 130);
            this.cb_Use_Ent_Params.Name = "cb_Use_Ent_Params";
            this.cb_Use_Ent_Params.Size = new System.Drawing.Size(151, 17);
            this.cb_Use_Ent_Params.TabIndex = 9;
            this.cb_Use_Ent_Params.Text = "Use Enterprise Parameters";
            this.cb_Use_Ent_Params.UseVisualStyleBackColor = true;
            this.cb_Use_Ent_Params.Visible = false;
            this.cb_Use_Ent_Params.CheckedChanged += new System.EventHandler(this.cb_Use_Ent_Params_CheckedChanged);
            // 
            // gbAddConnect_EnterpriseParameters
            // 
            this.gbAddConnect_EnterpriseParameters.Controls.Add(this.tableLayoutPanel_AddConnectEntSet);
            this.gbAddConnect_EnterpriseParameters.Enabled = false;
            this.gbAddConnect_EnterpriseParameters.Location = new System.Drawing.Point(3, 153);
            this.gbAddConnect_EnterpriseParameters.Name = "gbAddConnect_EnterpriseParameters";
            this.gbAddConnect_EnterpriseParameters.Size = new System.Drawing.Size(358, 104);
            this.gbAddConnect_EnterpriseParameters.TabIndex = 10;
            this.gbAddConnect_EnterpriseParameters.TabStop = false;
            this.gbAddConnect_EnterpriseParameters.Text = "Enterprise Parameters";
            this.gbAddConnect_EnterpriseParameters.Visible = false;
            // 
            // tableLayoutPanel_AddConnectEntSet
            // 
            this.tableLayoutPanel_AddConnectEntSet.ColumnCount = 2;
            this.tableLayoutPanel_AddConnectEntSet.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_AddConnectEntSet.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_AddConnectEntSet.Controls.Add(this.lbl_Method, 0, 2);
            this.tableLayoutPanel_AddConnectEntSet.Controls.Add(this.lbl_User, 0, 0);
            this.tableLayoutPanel_AddConnectEntSet.Controls.Add(this.lbl_AnonUser, 0, 1);
            this.tableLayoutPanel_AddConnectEntSet.Controls.Add(this.tb_oUser, 1, 0);
            this.tableLayoutPanel_AddConnectEntSet.Controls.Add(this.tb_oAUser, 1, 1);
            this.tableLayoutPanel_AddConnectEntSet.Controls.Add(this.cb_oMethod, 1, 2);
            this.tableLayoutPanel_AddConnectEntSet.Location = new System.Drawing.Point(6, 20);
            this.tableLayoutPanel_AddConnectEntSet.Name = "tableLayoutPanel_AddConnectEntSet";
            this.tableLayoutPanel_AddConnectEntSet.RowCount = 3;
            this.tableLayoutPanel_AddConnectEntSet.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_AddConnectEntSet.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_AddConnectEntSet.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_AddConnectEntSet.Size = new System.Drawing.Size(347, 76);
            this.tableLayoutPanel_AddConnectEntSet.TabIndex = 0;
            // 
            // lbl_Method
            // 
            this.lbl_Method.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lbl_Method.AutoSize = true;
            this.lbl_Method.ForeColor = System.Drawing.Color.Red;
            this.lbl_Method.Location = new System.Drawing.Point(44, 59);
            this.lbl_Method.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbl_Method.Name = "lbl_Method";
            this.lbl_Method.Size = new System.Drawing.Size(50, 13);
            this.lbl_Method.TabIndex = 13;
            this.lbl_Method.Text = "*Method:";
            // 
            // lbl_User
            // 
            this.lbl_User.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lbl_User.AutoSize = true;
            this.lbl_User.ForeColor = System.Drawing.Color.Red;
            this.lbl_User.Location = new System.Drawing.Point(58, 6);
            this.lbl_User.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbl_User.Name = "lbl_User";
            this.lbl_User.Size = new System.Drawing.Size(36, 13);
            this.lbl_User.TabIndex = 11;
            this.lbl_User.Text = "*User:";
            // 
            // lbl_AnonUser
            // 
            this.lbl_AnonUser.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lbl_AnonUser.AutoSize = true;
            this.lbl_AnonUser.Location = new System.Drawing.Point(3, 32);
            this.lbl_AnonUser.Name = "lbl_AnonUser";
            this.lbl_AnonUser.Size = new System.Drawing.Size(90, 13);
            this.lbl_AnonUser.TabIndex = 12;
            this.lbl_AnonUser.Text = "Anonymous User:";
            // 
            // tb_oUser
            // 
            this.tb_oUser.Location = new System.Drawing.Point(99, 3);
            this.tb_oUser.Name = "tb_oUser";
            this.tb_oUser.Size = new System.Drawing.Size(215, 20);
            this.tb_oUser.TabIndex = 14;
            // 
            // tb_oAUser
            // 
            this.tb_oAUser.Location = new System.Drawing.Point(99, 29);
            this.tb_oAUser.Name = "tb_oAUser";
            this.tb_oAUser.Size = new System.Drawing.Size(215, 20);
            this.tb_oAUser.TabIndex = 15;
            // 
            // cb_oMethod
            // 
            this.cb_oMethod.FormattingEnabled = true;
            this.cb_oMethod.Items.AddRange(new object[] {
            "Select Method",
            "TLS ",
            "TTLS TLS",
            "TTLS MSCHAPv2",
            "TTLS PSK",
            "PEAP0 TLS ",
            "PEAP0 MSCHAPv2",
            "PEAP0 PSK",
            "PEAP1 TLS",
            "PEAP1 MSCHAPv2 ",
            "PEAP1 PSK",
            "FAST AUTH_PROVISIONING",
            "FAST UNAUTH_PROVISIONING",
            "FAST NO_PROVISIONING"});
            this.cb_oMethod.Location = new System.Drawing.Point(99, 55);
            this.cb_oMethod.Name = "cb_oMethod";
            this.cb_oMethod.Size = new System.Drawing.Size(215, 21);
            this.cb_oMethod.TabIndex = 16;
            this.cb_oMethod.SelectedIndexChanged += new System.EventHandler(this.MethodSelectionChanged);
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 1;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel4.Controls.Add(this.lbl_FoundConnections, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.lb_FndCxcn, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.btn_refreshCxcns, 0, 2);
            this.tableLayoutPanel4.Location = new System.Drawing.Point(373, 3);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 3;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(175, 258);
            this.tableLayoutPanel4.TabIndex = 1;
            // 
            // lbl_FoundConnections
            // 
            this.lbl_FoundConnections.AutoSize = true;
            this.lbl_FoundConnections.Location = new System.Drawing.Point(3, 0);
            this.lbl_FoundConnections.Name = "lbl_FoundConnections";
            this.lbl_FoundConnections.Size = new System.Drawing.Size(102, 13);
            this.lbl_FoundConnections.TabIndex = 0;
            this.lbl_FoundConnections.Text = "Found Connections:";
            // 
            // lb_FndCxcn
            // 
            this.lb_FndCxcn.FormattingEnabled = true;
            this.lb_FndCxcn.Location = new System.Drawing.Point(3, 16);
            this.lb_FndCxcn.Name = "lb_FndCxcn";
            this.lb_FndCxcn.Size = new System.Drawing.Size(159, 212);
            this.lb_FndCxcn.TabIndex = 1;
            this.lb_FndCxcn.SelectedIndexChanged += new System.EventHandler(this.lb_FndCxcn_SelectedIndexChanged);
            // 
            // btn_refreshCxcns
            // 
            this.btn_refreshCxcns.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btn_refreshCxcns.Location = new System.Drawing.Point(50, 234);
            this.btn_refreshCxcns.Name = "btn_refreshCxcns";
            this.btn_refreshCxcns.Size = new System.Drawing.Size(75, 20);
            this.btn_refreshCxcns.TabIndex = 2;
            this.btn_refreshCxcns.Text = "Refresh";
            this.btn_refreshCxcns.UseVisualStyleBackColor = true;
            this.btn_refreshCxcns.Click += new System.EventHandler(this.btn_refreshCxcns_Click);
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 55.02645F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 44.97355F));
            this.tableLayoutPanel3.Controls.Add(this.btnCancel, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.btn_SetCxcnSettings, 0, 0);
            this.tableLayoutPanel3.Location = new System.Drawing.Point(6, 339);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(567, 33);
            this.tableLayoutPanel3.TabIndex = 18;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnCancel.Location = new System.Drawing.Point(385, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(107, 23);
            this.btnCancel.TabIndex = 17;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btn_SetCxcnSettings
            // 
            this.btn_SetCxcnSettings.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btn_SetCxcnSettings.Location = new System.Drawing.Point(102, 3);
            this.btn_SetCxcnSettings.Name = "btn_SetCxcnSettings";
            this.btn_SetCxcnSettings.Size = new System.Drawing.Size(107, 23);
            this.btn_SetCxcnSettings.TabIndex = 16;
            this.btn_SetCxcnSettings.Text = "Add Connection";
            this.btn_SetCxcnSettings.UseVisualStyleBackColor = true;
            this.btn_SetCxcnSettings.Click += new System.EventHandler(this.btn_SetCxcnSettings_Click);
            // 
            // AddConnectionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(580, 380);
            this.Controls.Add(this.tableLayoutPanel_tabTrace);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "AddConnectionForm";
            this.Text = "AddConnectionForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AddConnectionForm_FormClosing);
            this.Load += new System.EventHandler(this.AddConnectionForm_Load);
            this.tableLayoutPanel_tabTrace.ResumeLayout(false);
            this.gbConnectionType.ResumeLayout(false);
            this.gbConnectionType.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel_AddConnectMain.ResumeLayout(false);
            this.tableLayoutPanel_AddConnectMain.PerformLayout();
            this.gbAddConnect_EnterpriseParameters.ResumeLayout(false);
            this.tableLayoutPanel_AddConnectEntSet.ResumeLayout(false);
            this.tableLayoutPanel_AddConnectEntSet.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        protected System.Windows.Forms.Label lbl_SSID;
    }
}
