namespace PowerWaveManager
{
    partial class MQTTForm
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
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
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
            this.components = new System.ComponentModel.Container();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageMQTT = new System.Windows.Forms.TabPage();
            this.panelReset = new System.Windows.Forms.Panel();
            this.gbReset = new System.Windows.Forms.GroupBox();
            this.btnReset = new System.Windows.Forms.Button();
            this.panelCertificateFiles = new System.Windows.Forms.Panel();
            this.tlsCertificateFileBox1 = new PowerWaveManager.TLSCertificateFileBox();
            this.btnApply = new System.Windows.Forms.Button();
            this.panelSettings = new System.Windows.Forms.Panel();
            this.gbMQTTSettings = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.chkEnableTLS = new System.Windows.Forms.CheckBox();
            this.lblEnableTLS = new System.Windows.Forms.Label();
            this.hlpTopicPathSelection = new System.Windows.Forms.PictureBox();
            this.lblTopicPathSelection = new System.Windows.Forms.Label();
            this.txtTelemetryPeriod = new System.Windows.Forms.TextBox();
            this.lblTelemetryPeriod = new System.Windows.Forms.Label();
            this.txtPort = new System.Windows.Forms.TextBox();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.txtUsername = new System.Windows.Forms.TextBox();
            this.txtHostName = new System.Windows.Forms.TextBox();
            this.lblPort = new System.Windows.Forms.Label();
            this.lblPassword = new System.Windows.Forms.Label();
            this.lblUsername = new System.Windows.Forms.Label();
            this.lblHostName = new System.Windows.Forms.Label();
            this.comboTopicPath = new System.Windows.Forms.ComboBox();
            this.panelStatus = new System.Windows.Forms.Panel();
            this.gbStatus = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.txtTopicPath = new System.Windows.Forms.TextBox();
            this.lblBaseTopicPath = new System.Windows.Forms.Label();
            this.txtLastError = new System.Windows.Forms.TextBox();
            this.lblLastError = new System.Windows.Forms.Label();
            this.txtStatus = new System.Windows.Forms.TextBox();
            this.lblStatus = new System.Windows.Forms.Label();
            this.panelMQTTEnable = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.chkEnableMQTT = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPageMQTT.SuspendLayout();
            this.panelReset.SuspendLayout();
            this.gbReset.SuspendLayout();
            this.panelCertificateFiles.SuspendLayout();
            this.panelSettings.SuspendLayout();
            this.gbMQTTSettings.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hlpTopicPathSelection)).BeginInit();
            this.panelStatus.SuspendLayout();
            this.gbStatus.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.panelMQTTEnable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // errorProvider1
            // 
            this.errorProvider1.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProvider1.ContainerControl = this;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPageMQTT);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(800, 600);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPageMQTT
            // 
            this.tabPageMQTT.Controls.Add(this.panelReset);
            this.tabPageMQTT.Controls.Add(this.panelCertificateFiles);
            this.tabPageMQTT.Controls.Add(this.btnApply);
            this.tabPageMQTT.Controls.Add(this.panelSettings);
            this.tabPageMQTT.Controls.Add(this.panelStatus);
            this.tabPageMQTT.Controls.Add(this.panelMQTTEnable);
            this.tabPageMQTT.Location = new System.Drawing.Point(4, 22);
            this.tabPageMQTT.Name = "tabPageMQTT";
            this.tabPageMQTT.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageMQTT.Size = new System.Drawing.Size(792, 574);
            this.tabPageMQTT.TabIndex = 0;
            this.tabPageMQTT.Text = "MQTT";
            this.tabPageMQTT.UseVisualStyleBackColor = true;
            // 
            // panelReset
            // 
            this.panelReset.BackColor = System.Drawing.Color.Transparent;
            this.panelReset.Controls.Add(this.gbReset);
            this.panelReset.Location = new System.Drawing.Point(476, 41);
            this.panelReset.Name = "panelReset";
            this.panelReset.Size = new System.Drawing.Size(156, 135);
            this.panelReset.TabIndex = 45;
            // 
            // gbReset
            // 
            this.gbReset.Controls.Add(this.btnReset);
            this.gbReset.Location = new System.Drawing.Point(3, 3);
            this.gbReset.Margin = new System.Windows.Forms.Padding(2);
            this.gbReset.Name = "gbReset";
            this.gbReset.Padding = new System.Windows.Forms.Padding(2);
            this.gbReset.Size = new System.Drawing.Size(133, 124);
            this.gbReset.TabIndex = 48;
            this.gbReset.TabStop = false;
            this.gbReset.Text = "MQTT Reset";
            // 
            // btnReset
            // 
            this.btnReset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.btnReset.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnReset.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnReset.Image = global::PowerWaveManager.Properties.Resources.Quick_restart;
            this.btnReset.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnReset.Location = new System.Drawing.Point(15, 35);
            this.btnReset.Margin = new System.Windows.Forms.Padding(2);
            this.btnReset.Name = "btnReset";
            this.btnReset.Padding = new System.Windows.Forms.Padding(2);
            this.btnReset.Size = new System.Drawing.Size(89, 60);
            this.btnReset.TabIndex = 38;
            this.btnReset.Text = "Reset";
            this.btnReset.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnReset.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // panelCertificateFiles
            // 
            this.panelCertificateFiles.BackColor = System.Drawing.Color.Transparent;
            this.panelCertificateFiles.Controls.Add(this.tlsCertificateFileBox1);
            this.panelCertificateFiles.Location = new System.Drawing.Point(6, 412);
            this.panelCertificateFiles.Name = "panelCertificateFiles";
            this.panelCertificateFiles.Size = new System.Drawing.Size(470, 128);
            this.panelCertificateFiles.TabIndex = 46;
            // 
            // tlsCertificateFileBox1
            // 
            this.tlsCertificateFileBox1.BackColor = System.Drawing.Color.Transparent;
            this.tlsCertificateFileBox1.Location = new System.Drawing.Point(3, 3);
            this.tlsCertificateFileBox1.Name = "tlsCertificateFileBox1";
            this.tlsCertificateFileBox1.ObjectId = 0;
            this.tlsCertificateFileBox1.PauseUpdateDisplay = null;
            this.tlsCertificateFileBox1.Size = new System.Drawing.Size(447, 120);
            this.tlsCertificateFileBox1.SupportsDelete = true;
            this.tlsCertificateFileBox1.SupportsSSL = false;
            this.tlsCertificateFileBox1.TabIndex = 0;
            // 
            // btnApply
            // 
            this.btnApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnApply.AutoSize = true;
            this.btnApply.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnApply.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnApply.Image = global::PowerWaveManager.Properties.Resources.go_next;
            this.btnApply.Location = new System.Drawing.Point(7, 542);
            this.btnApply.Margin = new System.Windows.Forms.Padding(2);
            this.btnApply.Name = "btnApply";
            this.btnApply.Padding = new System.Windows.Forms.Padding(2);
            this.btnApply.Size = new System.Drawing.Size(118, 27);
            this.btnApply.TabIndex = 46;
            this.btnApply.Text = "Apply settings";
            this.btnApply.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnApply.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.OnApplyMQTTSettings);
            // 
            // panelSettings
            // 
            this.panelSettings.BackColor = System.Drawing.Color.Transparent;
            this.panelSettings.Controls.Add(this.gbMQTTSettings);
            this.panelSettings.Location = new System.Drawing.Point(6, 176);
            this.panelSettings.Name = "panelSettings";
            this.panelSettings.Size = new System.Drawing.Size(470, 236);
            this.panelSettings.TabIndex = 45;
            // 
            // gbMQTTSettings
            // 
            this.gbMQTTSettings.BackColor = System.Drawing.Color.Transparent;
            this.gbMQTTSettings.Controls.Add(this.tableLayoutPanel1);
            this.gbMQTTSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbMQTTSettings.Location = new System.Drawing.Point(3, 3);
            this.gbMQTTSettings.Name = "gbMQTTSettings";
            this.gbMQTTSettings.Size = new System.Drawing.Size(447, 225);
            this.gbMQTTSettings.TabIndex = 5;
            this.gbMQTTSettings.TabStop = false;
            this.gbMQTTSettings.Text = "MQTT Settings";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanel1.Controls.Add(this.chkEnableTLS, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.lblEnableTLS, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.hlpTopicPathSelection, 2, 5);
            this.tableLayoutPanel1.Controls.Add(this.lblTopicPathSelection, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.txtTelemetryPeriod, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblTelemetryPeriod, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.txtPort, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.txtPassword, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.txtUsername, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtHostName, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblPort, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblPassword, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblUsername, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblHostName, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.comboTopicPath, 1, 5);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(22, 19);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 7;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(393, 195);
            this.tableLayoutPanel1.TabIndex = 4;
            // 
            // chkEnableTLS
            // 
            this.chkEnableTLS.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
            this.chkEnableTLS.AutoSize = true;
            this.chkEnableTLS.Location = new System.Drawing.Point(123, 173);
            this.chkEnableTLS.Margin = new System.Windows.Forms.Padding(2);
            this.chkEnableTLS.Name = "chkEnableTLS";
            this.chkEnableTLS.Size = new System.Drawing.Size(15, 14);
            this.chkEnableTLS.TabIndex = 65;
            this.chkEnableTLS.UseVisualStyleBackColor = true;
            this.chkEnableTLS.CheckedChanged += new System.EventHandler(this.SettingChanged);
            // 
            // lblEnableTLS
            // 
            this.lblEnableTLS.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.lblEnableTLS.AutoEllipsis = true;
            this.lblEnableTLS.AutoSize = true;
            this.lblEnableTLS.Location = new System.Drawing.Point(52, 173);
            this.lblEnableTLS.Margin = new System.Windows.Forms.Padding(3);
            this.lblEnableTLS.Name = "lblEnableTLS";
            this.lblEnableTLS.Size = new System.Drawing.Size(66, 13);
            this.lblEnableTLS.TabIndex = 64;
            this.lblEnableTLS.Text = "Enable TLS:";
            // 
            // hlpTopicPathSelection
            // 
            this.hlpTopicPathSelection.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.hlpTopicPathSelection.Image = global::PowerWaveManager.Properties.Resources.help;
            this.hlpTopicPathSelection.Location = new System.Drawing.Point(352, 139);
            this.hlpTopicPathSelection.Margin = new System.Windows.Forms.Padding(4);
            this.hlpTopicPathSelection.Name = "hlpTopicPathSelection";
            this.hlpTopicPathSelection.Size = new System.Drawing.Size(22, 22);
            this.hlpTopicPathSelection.TabIndex = 63;
            this.hlpTopicPathSelection.TabStop = false;
            this.hlpTopicPathSelection.Tag = "msg_hlpEnableAutoDriveRollSelection";
            this.hlpTopicPathSelection.Click += new System.EventHandler(this.hlpTopicPathSelection_Click);
            // 
            // lblTopicPathSelection
            // 
            this.lblTopicPathSelection.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.lblTopicPathSelection.AutoEllipsis = true;
            this.lblTopicPathSelection.AutoSize = true;
            this.lblTopicPathSelection.Location = new System.Drawing.Point(9, 143);
            this.lblTopicPathSelection.Margin = new System.Windows.Forms.Padding(3);
            this.lblTopicPathSelection.Name = "lblTopicPathSelection";
            this.lblTopicPathSelection.Size = new System.Drawing.Size(109, 13);
            this.lblTopicPathSelection.TabIndex = 43;
            this.lblTopicPathSelection.Text = "Topic Path Selection:";
            // 
            // txtTelemetryPeriod
            // 
            this.txtTelemetryPeriod.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
            this.txtTelemetryPeriod.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTelemetryPeriod.Location = new System.Drawing.Point(124, 111);
            this.txtTelemetryPeriod.MaxLength = 63;
            this.txtTelemetryPeriod.Name = "txtTelemetryPeriod";
            this.txtTelemetryPeriod.Size = new System.Drawing.Size(210, 21);
            this.txtTelemetryPeriod.TabIndex = 42;
            this.txtTelemetryPeriod.TextChanged += new System.EventHandler(this.SettingChanged);
            // 
            // lblTelemetryPeriod
            // 
            this.lblTelemetryPeriod.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.lblTelemetryPeriod.AutoEllipsis = true;
            this.lblTelemetryPeriod.AutoSize = true;
            this.lblTelemetryPeriod.ForeColor = System.Drawing.Color.Red;
            this.lblTelemetryPeriod.Location = new System.Drawing.Point(3, 115);
            this.lblTelemetryPeriod.Margin = new System.Windows.Forms.Padding(3);
            this.lblTelemetryPeriod.Name = "lblTelemetryPeriod";
            this.lblTelemetryPeriod.Size = new System.Drawing.Size(115, 13);
            this.lblTelemetryPeriod.TabIndex = 41;
            this.lblTelemetryPeriod.Text = "*Telemetry Period (ms):";
            // 
            // txtPort
            // 
            this.txtPort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
            this.txtPort.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPort.Location = new System.Drawing.Point(124, 84);
            this.txtPort.MaxLength = 63;
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new System.Drawing.Size(210, 21);
            this.txtPort.TabIndex = 40;
            this.txtPort.TextChanged += new System.EventHandler(this.SettingChanged);
            // 
            // txtPassword
            // 
            this.txtPassword.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
            this.txtPassword.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPassword.Location = new System.Drawing.Point(124, 57);
            this.txtPassword.MaxLength = 63;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(210, 21);
            this.txtPassword.TabIndex = 38;
            this.txtPassword.TextChanged += new System.EventHandler(this.SettingChanged);
            // 
            // txtUsername
            // 
            this.txtUsername.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
            this.txtUsername.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUsername.Location = new System.Drawing.Point(124, 30);
            this.txtUsername.MaxLength = 63;
            this.txtUsername.Name = "txtUsername";
            this.txtUsername.Size = new System.Drawing.Size(210, 21);
            this.txtUsername.TabIndex = 37;
            this.txtUsername.TextChanged += new System.EventHandler(this.SettingChanged);
            // 
            // txtHostName
            // 
            this.txtHostName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
            this.txtHostName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtHostName.Location = new System.Drawing.Point(124, 3);
            this.txtHostName.MaxLength = 63;
            this.txtHostName.Name = "txtHostName";
            this.txtHostName.Size = new System.Drawing.Size(210, 21);
            this.txtHostName.TabIndex = 36;
            this.txtHostName.TextChanged += new System.EventHandler(this.SettingChanged);
            // 
            // lblPort
            // 
            this.lblPort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.lblPort.AutoEllipsis = true;
            this.lblPort.AutoSize = true;
            this.lblPort.ForeColor = System.Drawing.Color.Red;
            this.lblPort.Location = new System.Drawing.Point(85, 88);
            this.lblPort.Margin = new System.Windows.Forms.Padding(3);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(33, 13);
            this.lblPort.TabIndex = 35;
            this.lblPort.Text = "*Port:";
            // 
            // lblPassword
            // 
            this.lblPassword.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.lblPassword.AutoEllipsis = true;
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(62, 61);
            this.lblPassword.Margin = new System.Windows.Forms.Padding(3);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(56, 13);
            this.lblPassword.TabIndex = 33;
            this.lblPassword.Text = "Password:";
            // 
            // lblUsername
            // 
            this.lblUsername.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.lblUsername.AutoEllipsis = true;
            this.lblUsername.AutoSize = true;
            this.lblUsername.Location = new System.Drawing.Point(60, 34);
            this.lblUsername.Margin = new System.Windows.Forms.Padding(3);
            this.lblUsername.Name = "lblUsername";
            this.lblUsername.Size = new System.Drawing.Size(58, 13);
            this.lblUsername.TabIndex = 32;
            this.lblUsername.Text = "Username:";
            // 
            // lblHostName
            // 
            this.lblHostName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.lblHostName.AutoEllipsis = true;
            this.lblHostName.AutoSize = true;
            this.lblHostName.ForeColor = System.Drawing.Color.Red;
            this.lblHostName.Location = new System.Drawing.Point(60, 7);
            this.lblHostName.Margin = new System.Windows.Forms.Padding(3);
            this.lblHostName.Name = "lblHostName";
            this.lblHostName.Size = new System.Drawing.Size(58, 13);
            this.lblHostName.TabIndex = 31;
            this.lblHostName.Text = "Hostname:";
            // 
            // comboTopicPath
            // 
            this.comboTopicPath.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboTopicPath.FormattingEnabled = true;
            this.comboTopicPath.Location = new System.Drawing.Point(124, 139);
            this.comboTopicPath.Name = "comboTopicPath";
            this.comboTopicPath.Size = new System.Drawing.Size(210, 21);
            this.comboTopicPath.TabIndex = 45;
            this.comboTopicPath.TextChanged += new System.EventHandler(this.SettingChanged);
            // 
            // panelStatus
            // 
            this.panelStatus.BackColor = System.Drawing.Color.Transparent;
            this.panelStatus.Controls.Add(this.gbStatus);
            this.panelStatus.Location = new System.Drawing.Point(6, 41);
            this.panelStatus.Name = "panelStatus";
            this.panelStatus.Size = new System.Drawing.Size(470, 135);
            this.panelStatus.TabIndex = 44;
            // 
            // gbStatus
            // 
            this.gbStatus.BackColor = System.Drawing.Color.Transparent;
            this.gbStatus.Controls.Add(this.tableLayoutPanel2);
            this.gbStatus.Location = new System.Drawing.Point(3, 3);
            this.gbStatus.Name = "gbStatus";
            this.gbStatus.Size = new System.Drawing.Size(447, 124);
            this.gbStatus.TabIndex = 36;
            this.gbStatus.TabStop = false;
            this.gbStatus.Text = "Connection Status";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.txtTopicPath, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.lblBaseTopicPath, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.txtLastError, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.lblLastError, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.txtStatus, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblStatus, 0, 0);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(22, 19);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 3;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(393, 94);
            this.tableLayoutPanel2.TabIndex = 68;
            // 
            // txtTopicPath
            // 
            this.txtTopicPath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
            this.txtTopicPath.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTopicPath.Location = new System.Drawing.Point(98, 66);
            this.txtTopicPath.MaxLength = 63;
            this.txtTopicPath.Name = "txtTopicPath";
            this.txtTopicPath.ReadOnly = true;
            this.txtTopicPath.Size = new System.Drawing.Size(277, 21);
            this.txtTopicPath.TabIndex = 71;
            // 
            // lblBaseTopicPath
            // 
            this.lblBaseTopicPath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.lblBaseTopicPath.AutoEllipsis = true;
            this.lblBaseTopicPath.AutoSize = true;
            this.lblBaseTopicPath.Location = new System.Drawing.Point(3, 70);
            this.lblBaseTopicPath.Margin = new System.Windows.Forms.Padding(3);
            this.lblBaseTopicPath.Name = "lblBaseTopicPath";
            this.lblBaseTopicPath.Size = new System.Drawing.Size(89, 13);
            this.lblBaseTopicPath.TabIndex = 70;
            this.lblBaseTopicPath.Text = "Base Topic Path:";
            // 
            // txtLastError
            // 
            this.txtLastError.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
            this.txtLastError.Location = new System.Drawing.Point(98, 35);
            this.txtLastError.Name = "txtLastError";
            this.txtLastError.ReadOnly = true;
            this.txtLastError.Size = new System.Drawing.Size(277, 20);
            this.txtLastError.TabIndex = 69;
            // 
            // lblLastError
            // 
            this.lblLastError.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.lblLastError.AutoEllipsis = true;
            this.lblLastError.AutoSize = true;
            this.lblLastError.Location = new System.Drawing.Point(37, 38);
            this.lblLastError.Margin = new System.Windows.Forms.Padding(3);
            this.lblLastError.Name = "lblLastError";
            this.lblLastError.Size = new System.Drawing.Size(55, 13);
            this.lblLastError.TabIndex = 68;
            this.lblLastError.Text = "Last Error:";
            // 
            // txtStatus
            // 
            this.txtStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
            this.txtStatus.Location = new System.Drawing.Point(98, 5);
            this.txtStatus.Name = "txtStatus";
            this.txtStatus.ReadOnly = true;
            this.txtStatus.Size = new System.Drawing.Size(277, 20);
            this.txtStatus.TabIndex = 67;
            // 
            // lblStatus
            // 
            this.lblStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.lblStatus.AutoEllipsis = true;
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new System.Drawing.Point(52, 8);
            this.lblStatus.Margin = new System.Windows.Forms.Padding(3);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(40, 13);
            this.lblStatus.TabIndex = 33;
            this.lblStatus.Text = "Status:";
            // 
            // panelMQTTEnable
            // 
            this.panelMQTTEnable.BackColor = System.Drawing.Color.Transparent;
            this.panelMQTTEnable.Controls.Add(this.pictureBox1);
            this.panelMQTTEnable.Controls.Add(this.chkEnableMQTT);
            this.panelMQTTEnable.Location = new System.Drawing.Point(6, 6);
            this.panelMQTTEnable.Name = "panelMQTTEnable";
            this.panelMQTTEnable.Size = new System.Drawing.Size(470, 35);
            this.panelMQTTEnable.TabIndex = 43;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.pictureBox1.Image = global::PowerWaveManager.Properties.Resources.Mqtt_logo;
            this.pictureBox1.Location = new System.Drawing.Point(100, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(100, 35);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 49;
            this.pictureBox1.TabStop = false;
            // 
            // chkEnableMQTT
            // 
            this.chkEnableMQTT.AutoCheck = false;
            this.chkEnableMQTT.AutoSize = true;
            this.chkEnableMQTT.Location = new System.Drawing.Point(3, 8);
            this.chkEnableMQTT.Name = "chkEnableMQTT";
            this.chkEnableMQTT.Size = new System.Drawing.Size(93, 17);
            this.chkEnableMQTT.TabIndex = 0;
            this.chkEnableMQTT.Text = "Enable MQTT";
            this.chkEnableMQTT.UseVisualStyleBackColor = true;
            this.chkEnableMQTT.Click += new System.EventHandler(this.chkEnableMQTT_Click);
            // 
            // MQTTForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "MQTTForm";
            this.Text = "MQTTForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MQTTForm_FormClosing);
            this.Load += new System.EventHandler(this.MQTTForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPageMQTT.ResumeLayout(false);
            this.tabPageMQTT.PerformLayout();
            this.panelReset.ResumeLayout(false);
            this.gbReset.ResumeLayout(false);
            this.panelCertificateFiles.ResumeLayout(false);
            this.panelSettings.ResumeLayout(false);
            this.gbMQTTSettings.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hlpTopicPathSelection)).EndInit();
            this.panelStatus.ResumeLayout(false);
            this.gbStatus.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.panelMQTTEnable.ResumeLayout(false);
            this.panelMQTTEnable.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPageMQTT;
        private System.Windows.Forms.Panel panelSettings;
        private System.Windows.Forms.GroupBox gbMQTTSettings;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.PictureBox hlpTopicPathSelection;
        private System.Windows.Forms.Label lblTopicPathSelection;
        private System.Windows.Forms.TextBox txtTelemetryPeriod;
        private System.Windows.Forms.Label lblTelemetryPeriod;
        private System.Windows.Forms.TextBox txtPort;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.TextBox txtUsername;
        private System.Windows.Forms.TextBox txtHostName;
        private System.Windows.Forms.Label lblPort;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.Label lblUsername;
        private System.Windows.Forms.Label lblHostName;
        private System.Windows.Forms.ComboBox comboTopicPath;
        private System.Windows.Forms.Panel panelStatus;
        private System.Windows.Forms.GroupBox gbStatus;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TextBox txtTopicPath;
        private System.Windows.Forms.Label lblBaseTopicPath;
        private System.Windows.Forms.TextBox txtLastError;
        private System.Windows.Forms.Label lblLastError;
        private System.Windows.Forms.TextBox txtStatus;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Panel panelMQTTEnable;
        private System.Windows.Forms.CheckBox chkEnableMQTT;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.CheckBox chkEnableTLS;
        private System.Windows.Forms.Label lblEnableTLS;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel panelReset;
        private System.Windows.Forms.GroupBox gbReset;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Panel panelCertificateFiles;
        private TLSCertificateFileBox tlsCertificateFileBox1;
    }
}
