namespace PowerWaveManager.CustomControls
{
    partial class TCPIPSetupControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources_internal = new System.ComponentModel.ComponentResourceManager(typeof(TCPIPSetupControl));
            tableLayoutPanelTCPIPSetup = new System.Windows.Forms.TableLayoutPanel();
            hlpDHCPEnableTimeout = new System.Windows.Forms.PictureBox();
            checkBoxSendDHCPHostname = new System.Windows.Forms.CheckBox();
            txtDomainName = new System.Windows.Forms.TextBox();
            labelDomainName = new System.Windows.Forms.Label();
            labelFQDN = new System.Windows.Forms.Label();
            txtFQDNHostname = new System.Windows.Forms.TextBox();
            labelDHCPHostname = new System.Windows.Forms.Label();
            txtDHCPHostname = new System.Windows.Forms.TextBox();
            radioDHCP = new System.Windows.Forms.RadioButton();
            radioStaticIP = new System.Windows.Forms.RadioButton();
            labelCustomIP = new System.Windows.Forms.Label();
            txtIP = new System.Windows.Forms.TextBox();
            labelCustomSubnet = new System.Windows.Forms.Label();
            txtSubnet = new System.Windows.Forms.TextBox();
            labelCustomGateway = new System.Windows.Forms.Label();
            txtGateway = new System.Windows.Forms.TextBox();
            checkBoxEnableDHCPTimeout = new System.Windows.Forms.CheckBox();
            toolTip1 = new System.Windows.Forms.ToolTip(components);
            tableLayoutMain = new System.Windows.Forms.TableLayoutPanel();
            btnApply = new System.Windows.Forms.Button();
            panel1 = new System.Windows.Forms.Panel();
            tableLayoutPanelCurrentSettings = new System.Windows.Forms.TableLayoutPanel();
            lblCurrentIP = new System.Windows.Forms.Label();
            lblIP = new System.Windows.Forms.Label();
            lblCurrentSubnet = new System.Windows.Forms.Label();
            lblSubnet = new System.Windows.Forms.Label();
            lblCurrentGateway = new System.Windows.Forms.Label();
            lblGateway = new System.Windows.Forms.Label();
            lblCurrentMAC = new System.Windows.Forms.Label();
            lblMAC = new System.Windows.Forms.Label();
            tableLayoutPanelTCPIPSetup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(hlpDHCPEnableTimeout)).BeginInit();
            tableLayoutMain.SuspendLayout();
            panel1.SuspendLayout();
            tableLayoutPanelCurrentSettings.SuspendLayout();
            SuspendLayout();
            // 
            // tableLayoutPanelTCPIPSetup
            // 
            tableLayoutPanelTCPIPSetup.AutoSize = true;
            tableLayoutPanelTCPIPSetup.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tableLayoutPanelTCPIPSetup.ColumnCount = 4;
            tableLayoutPanelTCPIPSetup.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanelTCPIPSetup.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanelTCPIPSetup.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanelTCPIPSetup.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanelTCPIPSetup.Controls.Add(hlpDHCPEnableTimeout, 2, 1);
            tableLayoutPanelTCPIPSetup.Controls.Add(checkBoxSendDHCPHostname, 1, 2);
            tableLayoutPanelTCPIPSetup.Controls.Add(txtDomainName, 2, 10);
            tableLayoutPanelTCPIPSetup.Controls.Add(labelDomainName, 1, 10);
            tableLayoutPanelTCPIPSetup.Controls.Add(labelFQDN, 1, 4);
            tableLayoutPanelTCPIPSetup.Controls.Add(txtFQDNHostname, 2, 4);
            tableLayoutPanelTCPIPSetup.Controls.Add(labelDHCPHostname, 1, 3);
            tableLayoutPanelTCPIPSetup.Controls.Add(txtDHCPHostname, 2, 3);
            tableLayoutPanelTCPIPSetup.Controls.Add(radioDHCP, 1, 0);
            tableLayoutPanelTCPIPSetup.Controls.Add(radioStaticIP, 1, 6);
            tableLayoutPanelTCPIPSetup.Controls.Add(labelCustomIP, 1, 7);
            tableLayoutPanelTCPIPSetup.Controls.Add(txtIP, 2, 7);
            tableLayoutPanelTCPIPSetup.Controls.Add(labelCustomSubnet, 1, 8);
            tableLayoutPanelTCPIPSetup.Controls.Add(txtSubnet, 2, 8);
            tableLayoutPanelTCPIPSetup.Controls.Add(labelCustomGateway, 1, 9);
            tableLayoutPanelTCPIPSetup.Controls.Add(txtGateway, 2, 9);
            tableLayoutPanelTCPIPSetup.Controls.Add(checkBoxEnableDHCPTimeout, 1, 1);
            tableLayoutPanelTCPIPSetup.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanelTCPIPSetup.Location = new System.Drawing.Point(2, 121);
            tableLayoutPanelTCPIPSetup.Margin = new System.Windows.Forms.Padding(2);
            tableLayoutPanelTCPIPSetup.Name = "tableLayoutPanelTCPIPSetup";
            tableLayoutPanelTCPIPSetup.RowCount = 12;
            tableLayoutPanelTCPIPSetup.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanelTCPIPSetup.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanelTCPIPSetup.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanelTCPIPSetup.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanelTCPIPSetup.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanelTCPIPSetup.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tableLayoutPanelTCPIPSetup.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanelTCPIPSetup.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanelTCPIPSetup.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanelTCPIPSetup.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanelTCPIPSetup.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanelTCPIPSetup.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            tableLayoutPanelTCPIPSetup.Size = new System.Drawing.Size(737, 321);
            tableLayoutPanelTCPIPSetup.TabIndex = 11;
            // 
            // hlpDHCPEnableTimeout
            // 
            hlpDHCPEnableTimeout.Anchor = System.Windows.Forms.AnchorStyles.Left;
            hlpDHCPEnableTimeout.Cursor = System.Windows.Forms.Cursors.Hand;
            hlpDHCPEnableTimeout.Image = (System.Drawing.Image)resources_internal.GetObject("hlpDHCPEnableTimeout.Image");
            hlpDHCPEnableTimeout.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            hlpDHCPEnableTimeout.Location = new System.Drawing.Point(203, 28);
            hlpDHCPEnableTimeout.MaximumSize = new System.Drawing.Size(720, 0);
            hlpDHCPEnableTimeout.Name = "hlpDHCPEnableTimeout";
            hlpDHCPEnableTimeout.Size = new System.Drawing.Size(22, 22);
            hlpDHCPEnableTimeout.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            hlpDHCPEnableTimeout.TabIndex = 20;
            hlpDHCPEnableTimeout.TabStop = false;
            hlpDHCPEnableTimeout.Tag = "msg_hlpDHCPEnableTO";
            hlpDHCPEnableTimeout.Click += hlpDHCPEnableTimeout_Click;
            hlpDHCPEnableTimeout.MouseLeave += hlpMessage_MouseLeave;
            // 
            // checkBoxSendDHCPHostname
            // 
            checkBoxSendDHCPHostname.Anchor = System.Windows.Forms.AnchorStyles.Left;
            checkBoxSendDHCPHostname.AutoSize = true;
            tableLayoutPanelTCPIPSetup.SetColumnSpan(checkBoxSendDHCPHostname, 2);
            checkBoxSendDHCPHostname.Location = new System.Drawing.Point(3, 56);
            checkBoxSendDHCPHostname.Name = "checkBoxSendDHCPHostname";
            checkBoxSendDHCPHostname.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            checkBoxSendDHCPHostname.Size = new System.Drawing.Size(112, 17);
            checkBoxSendDHCPHostname.TabIndex = 19;
            checkBoxSendDHCPHostname.Text = "Send Hostname";
            checkBoxSendDHCPHostname.UseVisualStyleBackColor = true;
            checkBoxSendDHCPHostname.CheckedChanged += OnSettingModified;
            // 
            // txtDomainName
            // 
            txtDomainName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            txtDomainName.Font = new System.Drawing.Font("Tahoma", 8.25F);
            txtDomainName.Location = new System.Drawing.Point(107, 248);
            txtDomainName.Margin = new System.Windows.Forms.Padding(2);
            txtDomainName.MinimumSize = new System.Drawing.Size(91, 4);
            txtDomainName.Name = "txtDomainName";
            txtDomainName.Size = new System.Drawing.Size(91, 21);
            txtDomainName.TabIndex = 17;
            txtDomainName.TextChanged += OnSettingModified;
            // 
            // labelDomainName
            // 
            labelDomainName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            labelDomainName.AutoEllipsis = true;
            labelDomainName.AutoSize = true;
            labelDomainName.Location = new System.Drawing.Point(2, 252);
            labelDomainName.Margin = new System.Windows.Forms.Padding(2);
            labelDomainName.Name = "labelDomainName";
            labelDomainName.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            labelDomainName.Size = new System.Drawing.Size(87, 13);
            labelDomainName.TabIndex = 16;
            labelDomainName.Text = "Domain Name:";
            labelDomainName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelFQDN
            // 
            labelFQDN.Anchor = System.Windows.Forms.AnchorStyles.Left;
            labelFQDN.AutoEllipsis = true;
            labelFQDN.AutoSize = true;
            labelFQDN.Location = new System.Drawing.Point(2, 107);
            labelFQDN.Margin = new System.Windows.Forms.Padding(2);
            labelFQDN.Name = "labelFQDN";
            labelFQDN.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            labelFQDN.Size = new System.Drawing.Size(101, 13);
            labelFQDN.TabIndex = 15;
            labelFQDN.Text = "FQDN Hostname:";
            labelFQDN.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtFQDNHostname
            // 
            txtFQDNHostname.Anchor = System.Windows.Forms.AnchorStyles.Left;
            tableLayoutPanelTCPIPSetup.SetColumnSpan(txtFQDNHostname, 2);
            txtFQDNHostname.Font = new System.Drawing.Font("Tahoma", 8.25F);
            txtFQDNHostname.Location = new System.Drawing.Point(107, 103);
            txtFQDNHostname.Margin = new System.Windows.Forms.Padding(2);
            txtFQDNHostname.MinimumSize = new System.Drawing.Size(91, 4);
            txtFQDNHostname.Name = "txtFQDNHostname";
            txtFQDNHostname.Size = new System.Drawing.Size(152, 21);
            txtFQDNHostname.TabIndex = 14;
            txtFQDNHostname.TextChanged += OnSettingModified;
            // 
            // labelDHCPHostname
            // 
            labelDHCPHostname.Anchor = System.Windows.Forms.AnchorStyles.Left;
            labelDHCPHostname.AutoEllipsis = true;
            labelDHCPHostname.AutoSize = true;
            labelDHCPHostname.Location = new System.Drawing.Point(2, 82);
            labelDHCPHostname.Margin = new System.Windows.Forms.Padding(2);
            labelDHCPHostname.Name = "labelDHCPHostname";
            labelDHCPHostname.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            labelDHCPHostname.Size = new System.Drawing.Size(101, 13);
            labelDHCPHostname.TabIndex = 13;
            labelDHCPHostname.Text = "DHCP Hostname:";
            labelDHCPHostname.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtDHCPHostname
            // 
            txtDHCPHostname.Anchor = System.Windows.Forms.AnchorStyles.Left;
            tableLayoutPanelTCPIPSetup.SetColumnSpan(txtDHCPHostname, 2);
            txtDHCPHostname.Font = new System.Drawing.Font("Tahoma", 8.25F);
            txtDHCPHostname.Location = new System.Drawing.Point(107, 78);
            txtDHCPHostname.Margin = new System.Windows.Forms.Padding(2);
            txtDHCPHostname.MinimumSize = new System.Drawing.Size(91, 4);
            txtDHCPHostname.Name = "txtDHCPHostname";
            txtDHCPHostname.Size = new System.Drawing.Size(152, 21);
            txtDHCPHostname.TabIndex = 12;
            txtDHCPHostname.TextChanged += OnSettingModified;
            // 
            // radioDHCP
            // 
            radioDHCP.Anchor = System.Windows.Forms.AnchorStyles.Left;
            radioDHCP.AutoSize = true;
            tableLayoutPanelTCPIPSetup.SetColumnSpan(radioDHCP, 2);
            radioDHCP.Location = new System.Drawing.Point(2, 2);
            radioDHCP.Margin = new System.Windows.Forms.Padding(2);
            radioDHCP.Name = "radioDHCP";
            radioDHCP.Padding = new System.Windows.Forms.Padding(2);
            radioDHCP.Size = new System.Drawing.Size(192, 21);
            radioDHCP.TabIndex = 0;
            radioDHCP.TabStop = true;
            radioDHCP.Text = "Obtain an IP address automatically";
            radioDHCP.UseVisualStyleBackColor = true;
            radioDHCP.CheckedChanged += radioDHCP_CheckedChanged;
            // 
            // radioStaticIP
            // 
            radioStaticIP.Anchor = System.Windows.Forms.AnchorStyles.Left;
            radioStaticIP.AutoSize = true;
            radioStaticIP.Checked = true;
            tableLayoutPanelTCPIPSetup.SetColumnSpan(radioStaticIP, 2);
            radioStaticIP.Location = new System.Drawing.Point(2, 148);
            radioStaticIP.Margin = new System.Windows.Forms.Padding(2);
            radioStaticIP.Name = "radioStaticIP";
            radioStaticIP.Padding = new System.Windows.Forms.Padding(2);
            radioStaticIP.Size = new System.Drawing.Size(166, 21);
            radioStaticIP.TabIndex = 1;
            radioStaticIP.TabStop = true;
            radioStaticIP.Text = "Use the following IP address:";
            radioStaticIP.UseVisualStyleBackColor = true;
            // 
            // labelCustomIP
            // 
            labelCustomIP.Anchor = System.Windows.Forms.AnchorStyles.Left;
            labelCustomIP.AutoEllipsis = true;
            labelCustomIP.AutoSize = true;
            labelCustomIP.Location = new System.Drawing.Point(2, 177);
            labelCustomIP.Margin = new System.Windows.Forms.Padding(2);
            labelCustomIP.Name = "labelCustomIP";
            labelCustomIP.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            labelCustomIP.Size = new System.Drawing.Size(71, 13);
            labelCustomIP.TabIndex = 5;
            labelCustomIP.Text = "IP Address:";
            labelCustomIP.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtIP
            // 
            txtIP.Anchor = System.Windows.Forms.AnchorStyles.Left;
            txtIP.Font = new System.Drawing.Font("Tahoma", 8.25F);
            txtIP.Location = new System.Drawing.Point(107, 173);
            txtIP.Margin = new System.Windows.Forms.Padding(2);
            txtIP.MinimumSize = new System.Drawing.Size(91, 4);
            txtIP.Name = "txtIP";
            txtIP.Size = new System.Drawing.Size(91, 21);
            txtIP.TabIndex = 2;
            txtIP.TextChanged += OnSettingModified;
            // 
            // labelCustomSubnet
            // 
            labelCustomSubnet.Anchor = System.Windows.Forms.AnchorStyles.Left;
            labelCustomSubnet.AutoEllipsis = true;
            labelCustomSubnet.AutoSize = true;
            labelCustomSubnet.Location = new System.Drawing.Point(2, 202);
            labelCustomSubnet.Margin = new System.Windows.Forms.Padding(2);
            labelCustomSubnet.Name = "labelCustomSubnet";
            labelCustomSubnet.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            labelCustomSubnet.Size = new System.Drawing.Size(83, 13);
            labelCustomSubnet.TabIndex = 6;
            labelCustomSubnet.Text = "Subnet Mask:";
            labelCustomSubnet.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtSubnet
            // 
            txtSubnet.Anchor = System.Windows.Forms.AnchorStyles.Left;
            txtSubnet.Font = new System.Drawing.Font("Tahoma", 8.25F);
            txtSubnet.Location = new System.Drawing.Point(107, 198);
            txtSubnet.Margin = new System.Windows.Forms.Padding(2);
            txtSubnet.MinimumSize = new System.Drawing.Size(91, 4);
            txtSubnet.Name = "txtSubnet";
            txtSubnet.Size = new System.Drawing.Size(91, 21);
            txtSubnet.TabIndex = 3;
            txtSubnet.TextChanged += OnSettingModified;
            // 
            // labelCustomGateway
            // 
            labelCustomGateway.Anchor = System.Windows.Forms.AnchorStyles.Left;
            labelCustomGateway.AutoEllipsis = true;
            labelCustomGateway.AutoSize = true;
            labelCustomGateway.Location = new System.Drawing.Point(2, 227);
            labelCustomGateway.Margin = new System.Windows.Forms.Padding(2);
            labelCustomGateway.Name = "labelCustomGateway";
            labelCustomGateway.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            labelCustomGateway.Size = new System.Drawing.Size(99, 13);
            labelCustomGateway.TabIndex = 7;
            labelCustomGateway.Text = "Default Gateway:";
            labelCustomGateway.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtGateway
            // 
            txtGateway.Anchor = System.Windows.Forms.AnchorStyles.Left;
            txtGateway.Font = new System.Drawing.Font("Tahoma", 8.25F);
            txtGateway.Location = new System.Drawing.Point(107, 223);
            txtGateway.Margin = new System.Windows.Forms.Padding(2);
            txtGateway.MinimumSize = new System.Drawing.Size(91, 4);
            txtGateway.Name = "txtGateway";
            txtGateway.Size = new System.Drawing.Size(91, 21);
            txtGateway.TabIndex = 4;
            txtGateway.TextChanged += OnSettingModified;
            // 
            // checkBoxEnableDHCPTimeout
            // 
            checkBoxEnableDHCPTimeout.Anchor = System.Windows.Forms.AnchorStyles.Left;
            checkBoxEnableDHCPTimeout.AutoSize = true;
            tableLayoutPanelTCPIPSetup.SetColumnSpan(checkBoxEnableDHCPTimeout, 2);
            checkBoxEnableDHCPTimeout.Location = new System.Drawing.Point(3, 30);
            checkBoxEnableDHCPTimeout.Name = "checkBoxEnableDHCPTimeout";
            checkBoxEnableDHCPTimeout.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            checkBoxEnableDHCPTimeout.Size = new System.Drawing.Size(143, 17);
            checkBoxEnableDHCPTimeout.TabIndex = 18;
            checkBoxEnableDHCPTimeout.Text = "Enable DHCP Timeout";
            checkBoxEnableDHCPTimeout.UseVisualStyleBackColor = true;
            // 
            // tableLayoutMain
            // 
            tableLayoutMain.AutoSize = true;
            tableLayoutMain.ColumnCount = 1;
            tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutMain.Controls.Add(btnApply, 0, 3);
            tableLayoutMain.Controls.Add(panel1, 0, 0);
            tableLayoutMain.Controls.Add(tableLayoutPanelTCPIPSetup, 0, 2);
            tableLayoutMain.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutMain.Location = new System.Drawing.Point(2, 2);
            tableLayoutMain.Name = "tableLayoutMain";
            tableLayoutMain.RowCount = 4;
            tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutMain.Size = new System.Drawing.Size(741, 481);
            tableLayoutMain.TabIndex = 12;
            // 
            // btnApply
            // 
            btnApply.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            btnApply.AutoSize = true;
            btnApply.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tableLayoutMain.SetColumnSpan(btnApply, 2);
            btnApply.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            btnApply.Image = Properties.Resources.go_next;
            btnApply.Location = new System.Drawing.Point(5, 449);
            btnApply.Margin = new System.Windows.Forms.Padding(5);
            btnApply.Name = "btnApply";
            btnApply.Padding = new System.Windows.Forms.Padding(2);
            btnApply.Size = new System.Drawing.Size(119, 27);
            btnApply.TabIndex = 21;
            btnApply.Text = "Apply Settings";
            btnApply.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            btnApply.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            btnApply.UseVisualStyleBackColor = true;
            btnApply.Click += btnApply_Click;
            // 
            // panel1
            // 
            panel1.Controls.Add(tableLayoutPanelCurrentSettings);
            panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            panel1.Location = new System.Drawing.Point(3, 3);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(735, 93);
            panel1.TabIndex = 13;
            // 
            // tableLayoutPanelCurrentSettings
            // 
            tableLayoutPanelCurrentSettings.AutoSize = true;
            tableLayoutPanelCurrentSettings.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tableLayoutPanelCurrentSettings.ColumnCount = 2;
            tableLayoutPanelCurrentSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanelCurrentSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanelCurrentSettings.Controls.Add(lblCurrentIP, 0, 0);
            tableLayoutPanelCurrentSettings.Controls.Add(lblIP, 1, 0);
            tableLayoutPanelCurrentSettings.Controls.Add(lblCurrentSubnet, 0, 1);
            tableLayoutPanelCurrentSettings.Controls.Add(lblSubnet, 1, 1);
            tableLayoutPanelCurrentSettings.Controls.Add(lblCurrentGateway, 0, 2);
            tableLayoutPanelCurrentSettings.Controls.Add(lblGateway, 1, 2);
            tableLayoutPanelCurrentSettings.Controls.Add(lblCurrentMAC, 0, 3);
            tableLayoutPanelCurrentSettings.Controls.Add(lblMAC, 1, 3);
            tableLayoutPanelCurrentSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanelCurrentSettings.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanelCurrentSettings.Margin = new System.Windows.Forms.Padding(2);
            tableLayoutPanelCurrentSettings.Name = "tableLayoutPanelCurrentSettings";
            tableLayoutPanelCurrentSettings.Padding = new System.Windows.Forms.Padding(2);
            tableLayoutPanelCurrentSettings.RowCount = 5;
            tableLayoutPanelCurrentSettings.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanelCurrentSettings.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanelCurrentSettings.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanelCurrentSettings.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanelCurrentSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanelCurrentSettings.Size = new System.Drawing.Size(735, 93);
            tableLayoutPanelCurrentSettings.TabIndex = 9;
            // 
            // lblCurrentIP
            // 
            lblCurrentIP.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lblCurrentIP.AutoEllipsis = true;
            lblCurrentIP.AutoSize = true;
            lblCurrentIP.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblCurrentIP.Location = new System.Drawing.Point(4, 4);
            lblCurrentIP.Margin = new System.Windows.Forms.Padding(2);
            lblCurrentIP.Name = "lblCurrentIP";
            lblCurrentIP.Size = new System.Drawing.Size(72, 13);
            lblCurrentIP.TabIndex = 0;
            lblCurrentIP.Text = "IP Address:";
            lblCurrentIP.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblIP
            // 
            lblIP.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lblIP.AutoEllipsis = true;
            lblIP.AutoSize = true;
            lblIP.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblIP.Location = new System.Drawing.Point(113, 4);
            lblIP.Margin = new System.Windows.Forms.Padding(2);
            lblIP.Name = "lblIP";
            lblIP.Size = new System.Drawing.Size(43, 13);
            lblIP.TabIndex = 4;
            lblIP.Text = "0.0.0.0";
            // 
            // lblCurrentSubnet
            // 
            lblCurrentSubnet.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lblCurrentSubnet.AutoEllipsis = true;
            lblCurrentSubnet.AutoSize = true;
            lblCurrentSubnet.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblCurrentSubnet.Location = new System.Drawing.Point(4, 21);
            lblCurrentSubnet.Margin = new System.Windows.Forms.Padding(2);
            lblCurrentSubnet.Name = "lblCurrentSubnet";
            lblCurrentSubnet.Size = new System.Drawing.Size(85, 13);
            lblCurrentSubnet.TabIndex = 1;
            lblCurrentSubnet.Text = "Subnet Mask:";
            lblCurrentSubnet.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblSubnet
            // 
            lblSubnet.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lblSubnet.AutoEllipsis = true;
            lblSubnet.AutoSize = true;
            lblSubnet.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblSubnet.Location = new System.Drawing.Point(113, 21);
            lblSubnet.Margin = new System.Windows.Forms.Padding(2);
            lblSubnet.Name = "lblSubnet";
            lblSubnet.Size = new System.Drawing.Size(43, 13);
            lblSubnet.TabIndex = 5;
            lblSubnet.Text = "0.0.0.0";
            // 
            // lblCurrentGateway
            // 
            lblCurrentGateway.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lblCurrentGateway.AutoEllipsis = true;
            lblCurrentGateway.AutoSize = true;
            lblCurrentGateway.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblCurrentGateway.Location = new System.Drawing.Point(4, 38);
            lblCurrentGateway.Margin = new System.Windows.Forms.Padding(2);
            lblCurrentGateway.Name = "lblCurrentGateway";
            lblCurrentGateway.Size = new System.Drawing.Size(105, 13);
            lblCurrentGateway.TabIndex = 2;
            lblCurrentGateway.Text = "Default Gateway:";
            lblCurrentGateway.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblGateway
            // 
            lblGateway.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lblGateway.AutoEllipsis = true;
            lblGateway.AutoSize = true;
            lblGateway.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblGateway.Location = new System.Drawing.Point(113, 38);
            lblGateway.Margin = new System.Windows.Forms.Padding(2);
            lblGateway.Name = "lblGateway";
            lblGateway.Size = new System.Drawing.Size(43, 13);
            lblGateway.TabIndex = 6;
            lblGateway.Text = "0.0.0.0";
            // 
            // lblCurrentMAC
            // 
            lblCurrentMAC.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lblCurrentMAC.AutoEllipsis = true;
            lblCurrentMAC.AutoSize = true;
            lblCurrentMAC.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblCurrentMAC.Location = new System.Drawing.Point(4, 55);
            lblCurrentMAC.Margin = new System.Windows.Forms.Padding(2);
            lblCurrentMAC.Name = "lblCurrentMAC";
            lblCurrentMAC.Size = new System.Drawing.Size(86, 13);
            lblCurrentMAC.TabIndex = 3;
            lblCurrentMAC.Text = "MAC Address:";
            lblCurrentMAC.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblMAC
            // 
            lblMAC.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lblMAC.AutoEllipsis = true;
            lblMAC.AutoSize = true;
            lblMAC.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblMAC.ForeColor = System.Drawing.SystemColors.ControlText;
            lblMAC.Location = new System.Drawing.Point(113, 55);
            lblMAC.Margin = new System.Windows.Forms.Padding(2);
            lblMAC.Name = "lblMAC";
            lblMAC.Size = new System.Drawing.Size(99, 13);
            lblMAC.TabIndex = 7;
            lblMAC.Text = "00-00-00-00-00-00";
            // 
            // TCPIPSetupControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            AutoSize = true;
            Controls.Add(tableLayoutMain);
            Name = "TCPIPSetupControl";
            Padding = new System.Windows.Forms.Padding(2);
            Size = new System.Drawing.Size(745, 485);
            Load += TCPIPSetupControl_Load;
            tableLayoutPanelTCPIPSetup.ResumeLayout(false);
            tableLayoutPanelTCPIPSetup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(hlpDHCPEnableTimeout)).EndInit();
            tableLayoutMain.ResumeLayout(false);
            tableLayoutMain.PerformLayout();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            tableLayoutPanelCurrentSettings.ResumeLayout(false);
            tableLayoutPanelCurrentSettings.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelTCPIPSetup;
        private System.Windows.Forms.Label lblCurrentIP;
        private System.Windows.Forms.Label lblIP;
        private System.Windows.Forms.Label lblCurrentSubnet;
        private System.Windows.Forms.Label lblSubnet;
        private System.Windows.Forms.Label lblCurrentGateway;
        private System.Windows.Forms.Label lblGateway;
        private System.Windows.Forms.Label lblCurrentMAC;
        private System.Windows.Forms.Label lblMAC;
        private System.Windows.Forms.CheckBox checkBoxSendDHCPHostname;
        private System.Windows.Forms.TextBox txtDomainName;
        private System.Windows.Forms.Label labelDomainName;
        private System.Windows.Forms.Label labelFQDN;
        private System.Windows.Forms.TextBox txtFQDNHostname;
        private System.Windows.Forms.Label labelDHCPHostname;
        private System.Windows.Forms.TextBox txtDHCPHostname;
        private System.Windows.Forms.RadioButton radioDHCP;
        private System.Windows.Forms.RadioButton radioStaticIP;
        private System.Windows.Forms.Label labelCustomIP;
        private System.Windows.Forms.TextBox txtIP;
        private System.Windows.Forms.Label labelCustomSubnet;
        private System.Windows.Forms.TextBox txtSubnet;
        private System.Windows.Forms.Label labelCustomGateway;
        private System.Windows.Forms.TextBox txtGateway;
        private System.Windows.Forms.CheckBox checkBoxEnableDHCPTimeout;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutMain;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelCurrentSettings;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.PictureBox hlpDHCPEnableTimeout;
    }
}
