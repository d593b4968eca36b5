namespace PowerWaveManager
{
    partial class USBKeyForm
    {
        private System.ComponentModel.IContainer components;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(USBKeyForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.lvPowerSources = new GarroRix.ListViewDblBuf();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelModuleSelect = new System.Windows.Forms.TableLayoutPanel();
            this.lblSelectedUSBDrive = new System.Windows.Forms.Label();
            this.hlpInstruct = new System.Windows.Forms.PictureBox();
            this.lblUSBSerialLabel = new System.Windows.Forms.Label();
            this.comboUSBDriveSelect = new System.Windows.Forms.ComboBox();
            this.lblUSBSerial = new System.Windows.Forms.Label();
            this.btnOpen = new System.Windows.Forms.Button();
            this.hlpOpenUSBKeyFile = new System.Windows.Forms.PictureBox();
            this.tableLayoutPanelTop = new System.Windows.Forms.TableLayoutPanel();
            this.lblWarning = new System.Windows.Forms.Label();
            this.tableLayoutPanelBottom = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelTurnOutput = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btnAddPowerSource = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.gbSettings = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelFeedback = new System.Windows.Forms.TableLayoutPanel();
            this.lblOperatorID = new System.Windows.Forms.Label();
            this.lblUSBSerialNum = new System.Windows.Forms.Label();
            this.imgWarnSmall = new System.Windows.Forms.PictureBox();
            this.ckDisableExtLic = new System.Windows.Forms.CheckBox();
            this.txtUSBSerial = new System.Windows.Forms.TextBox();
            this.txtOperatorID = new System.Windows.Forms.TextBox();
            this.hlpPreventUseExtLicKey = new System.Windows.Forms.PictureBox();
            this.hlpOperatorID = new System.Windows.Forms.PictureBox();
            this.lblAllowed = new System.Windows.Forms.Label();
            this.lblModuleConfig = new System.Windows.Forms.Label();
            this.btnSaveToLEM = new System.Windows.Forms.Button();
            this.btnBackup = new System.Windows.Forms.Button();
            this.dataGridViewAllowedPowerSources = new System.Windows.Forms.DataGridView();
            this.toolTip2 = new System.Windows.Forms.ToolTip(this.components);
            this.tableLayoutPanelMain.SuspendLayout();
            this.tableLayoutPanelModuleSelect.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hlpInstruct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hlpOpenUSBKeyFile)).BeginInit();
            this.tableLayoutPanelTop.SuspendLayout();
            this.tableLayoutPanelBottom.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.gbSettings.SuspendLayout();
            this.tableLayoutPanelFeedback.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgWarnSmall)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hlpPreventUseExtLicKey)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hlpOperatorID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewAllowedPowerSources)).BeginInit();
            this.SuspendLayout();
            // 
            // toolTip1
            // 
            this.toolTip1.AutomaticDelay = 200;
            this.toolTip1.AutoPopDelay = 10000;
            this.toolTip1.InitialDelay = 200;
            this.toolTip1.ReshowDelay = 40;
            this.toolTip1.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.toolTip1.ToolTipTitle = "Info";
            // 
            // lvPowerSources
            // 
            this.lvPowerSources.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader4,
            this.columnHeader5});
            this.lvPowerSources.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvPowerSources.FullRowSelect = true;
            this.helpProvider1.SetHelpString(this.lvPowerSources, "This list shows existing Power Sources and machines on your network. Select which ones you wish the Operator to have access to then click Add");
            this.lvPowerSources.HideSelection = false;
            this.lvPowerSources.Location = new System.Drawing.Point(462, 141);
            this.lvPowerSources.Name = "lvPowerSources";
            this.helpProvider1.SetShowHelp(this.lvPowerSources, true);
            this.lvPowerSources.Size = new System.Drawing.Size(312, 150);
            this.lvPowerSources.TabIndex = 12;
            this.lvPowerSources.UseCompatibleStateImageBehavior = false;
            this.lvPowerSources.View = System.Windows.Forms.View.Details;
            this.lvPowerSources.SelectedIndexChanged += new System.EventHandler(this.lvPowerSources_SelectedIndexChanged);
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Power Source";
            this.columnHeader4.Width = 132;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Model Name";
            this.columnHeader5.Width = 176;
            // 
            // tableLayoutPanelMain
            // 
            this.tableLayoutPanelMain.AutoSize = true;
            this.tableLayoutPanelMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelMain.ColumnCount = 1;
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.Controls.Add(this.tableLayoutPanelModuleSelect, 0, 0);
            this.tableLayoutPanelMain.Controls.Add(this.tableLayoutPanelTop, 0, 1);
            this.tableLayoutPanelMain.Controls.Add(this.tableLayoutPanelBottom, 0, 2);
            this.tableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelMain.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelMain.Margin = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            this.tableLayoutPanelMain.RowCount = 3;
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanelMain.Size = new System.Drawing.Size(783, 442);
            this.tableLayoutPanelMain.TabIndex = 4;
            // 
            // tableLayoutPanelModuleSelect
            // 
            this.tableLayoutPanelModuleSelect.AutoSize = true;
            this.tableLayoutPanelModuleSelect.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelModuleSelect.ColumnCount = 4;
            this.tableLayoutPanelMain.SetColumnSpan(this.tableLayoutPanelModuleSelect, 6);
            this.tableLayoutPanelModuleSelect.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelModuleSelect.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelModuleSelect.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelModuleSelect.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 368F));
            this.tableLayoutPanelModuleSelect.Controls.Add(this.lblSelectedUSBDrive, 0, 0);
            this.tableLayoutPanelModuleSelect.Controls.Add(this.hlpInstruct, 2, 1);
            this.tableLayoutPanelModuleSelect.Controls.Add(this.lblUSBSerialLabel, 0, 1);
            this.tableLayoutPanelModuleSelect.Controls.Add(this.comboUSBDriveSelect, 1, 0);
            this.tableLayoutPanelModuleSelect.Controls.Add(this.lblUSBSerial, 1, 1);
            this.tableLayoutPanelModuleSelect.Controls.Add(this.btnOpen, 2, 0);
            this.tableLayoutPanelModuleSelect.Controls.Add(this.hlpOpenUSBKeyFile, 3, 0);
            this.tableLayoutPanelModuleSelect.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanelModuleSelect.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelModuleSelect.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelModuleSelect.Name = "tableLayoutPanelModuleSelect";
            this.tableLayoutPanelModuleSelect.RowCount = 2;
            this.tableLayoutPanelModuleSelect.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelModuleSelect.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelModuleSelect.Size = new System.Drawing.Size(783, 86);
            this.tableLayoutPanelModuleSelect.TabIndex = 3;
            // 
            // lblSelectedUSBDrive
            // 
            this.lblSelectedUSBDrive.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblSelectedUSBDrive.AutoEllipsis = true;
            this.lblSelectedUSBDrive.AutoSize = true;
            this.lblSelectedUSBDrive.Location = new System.Drawing.Point(4, 22);
            this.lblSelectedUSBDrive.Margin = new System.Windows.Forms.Padding(4);
            this.lblSelectedUSBDrive.MaximumSize = new System.Drawing.Size(267, 0);
            this.lblSelectedUSBDrive.Name = "lblSelectedUSBDrive";
            this.lblSelectedUSBDrive.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblSelectedUSBDrive.Size = new System.Drawing.Size(105, 13);
            this.lblSelectedUSBDrive.TabIndex = 0;
            this.lblSelectedUSBDrive.Text = "Selected USB Drive:";
            this.lblSelectedUSBDrive.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // hlpInstruct
            // 
            this.hlpInstruct.Cursor = System.Windows.Forms.Cursors.Hand;
            this.hlpInstruct.Image = ((System.Drawing.Image)(resources.GetObject("hlpInstruct.Image")));
            this.hlpInstruct.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.hlpInstruct.Location = new System.Drawing.Point(220, 61);
            this.hlpInstruct.MaximumSize = new System.Drawing.Size(560, 0);
            this.hlpInstruct.Name = "hlpInstruct";
            this.hlpInstruct.Size = new System.Drawing.Size(22, 22);
            this.hlpInstruct.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.hlpInstruct.TabIndex = 10;
            this.hlpInstruct.TabStop = false;
            this.hlpInstruct.Tag = "msg_hlpInstruct";
            this.hlpInstruct.Click += new System.EventHandler(this.hlpWarningUSB_Click);
            this.hlpInstruct.MouseLeave += new System.EventHandler(this.hlpWarningUSB_MouseLeave);
            // 
            // lblUSBSerialLabel
            // 
            this.lblUSBSerialLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblUSBSerialLabel.AutoEllipsis = true;
            this.lblUSBSerialLabel.AutoSize = true;
            this.lblUSBSerialLabel.Enabled = false;
            this.lblUSBSerialLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblUSBSerialLabel.Location = new System.Drawing.Point(8, 65);
            this.lblUSBSerialLabel.Margin = new System.Windows.Forms.Padding(4);
            this.lblUSBSerialLabel.MaximumSize = new System.Drawing.Size(267, 0);
            this.lblUSBSerialLabel.Name = "lblUSBSerialLabel";
            this.lblUSBSerialLabel.Size = new System.Drawing.Size(101, 13);
            this.lblUSBSerialLabel.TabIndex = 23;
            this.lblUSBSerialLabel.Text = "USB Serial Number:";
            this.lblUSBSerialLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblUSBSerialLabel.Visible = false;
            // 
            // comboUSBDriveSelect
            // 
            this.comboUSBDriveSelect.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboUSBDriveSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboUSBDriveSelect.DropDownWidth = 200;
            this.comboUSBDriveSelect.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.comboUSBDriveSelect.FormattingEnabled = true;
            this.comboUSBDriveSelect.Location = new System.Drawing.Point(117, 18);
            this.comboUSBDriveSelect.Margin = new System.Windows.Forms.Padding(4);
            this.comboUSBDriveSelect.Name = "comboUSBDriveSelect";
            this.comboUSBDriveSelect.Size = new System.Drawing.Size(96, 21);
            this.comboUSBDriveSelect.TabIndex = 1;
            this.comboUSBDriveSelect.SelectedIndexChanged += new System.EventHandler(this.comboUSBDriveSelect_SelectedIndexChanged);
            // 
            // lblUSBSerial
            // 
            this.lblUSBSerial.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblUSBSerial.AutoEllipsis = true;
            this.lblUSBSerial.AutoSize = true;
            this.lblUSBSerial.Enabled = false;
            this.lblUSBSerial.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblUSBSerial.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblUSBSerial.Location = new System.Drawing.Point(116, 65);
            this.lblUSBSerial.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.lblUSBSerial.Name = "lblUSBSerial";
            this.lblUSBSerial.Size = new System.Drawing.Size(27, 13);
            this.lblUSBSerial.TabIndex = 24;
            this.lblUSBSerial.Text = "n/a";
            this.lblUSBSerial.Visible = false;
            // 
            // btnOpen
            // 
            this.btnOpen.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnOpen.AutoSize = true;
            this.btnOpen.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnOpen.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOpen.Image = ((System.Drawing.Image)(resources.GetObject("btnOpen.Image")));
            this.btnOpen.Location = new System.Drawing.Point(222, 5);
            this.btnOpen.Margin = new System.Windows.Forms.Padding(5);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Padding = new System.Windows.Forms.Padding(5);
            this.btnOpen.Size = new System.Drawing.Size(188, 48);
            this.btnOpen.TabIndex = 12;
            this.btnOpen.Text = "Open Operator Key File";
            this.btnOpen.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOpen.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnOpen.UseVisualStyleBackColor = true;
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // hlpOpenUSBKeyFile
            // 
            this.hlpOpenUSBKeyFile.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.hlpOpenUSBKeyFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.hlpOpenUSBKeyFile.Image = ((System.Drawing.Image)(resources.GetObject("hlpOpenUSBKeyFile.Image")));
            this.hlpOpenUSBKeyFile.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.hlpOpenUSBKeyFile.Location = new System.Drawing.Point(418, 18);
            this.hlpOpenUSBKeyFile.MaximumSize = new System.Drawing.Size(560, 0);
            this.hlpOpenUSBKeyFile.Name = "hlpOpenUSBKeyFile";
            this.hlpOpenUSBKeyFile.Size = new System.Drawing.Size(22, 22);
            this.hlpOpenUSBKeyFile.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.hlpOpenUSBKeyFile.TabIndex = 25;
            this.hlpOpenUSBKeyFile.TabStop = false;
            this.hlpOpenUSBKeyFile.Tag = "msg_hlpOpenUSBKeyFile";
            this.hlpOpenUSBKeyFile.Click += new System.EventHandler(this.hlpWarningUSB_Click);
            this.hlpOpenUSBKeyFile.MouseLeave += new System.EventHandler(this.hlpWarningUSB_MouseLeave);
            // 
            // tableLayoutPanelTop
            // 
            this.tableLayoutPanelTop.AutoSize = true;
            this.tableLayoutPanelTop.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelTop.ColumnCount = 2;
            this.tableLayoutPanelTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 783F));
            this.tableLayoutPanelTop.Controls.Add(this.lblWarning, 0, 0);
            this.tableLayoutPanelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanelTop.Location = new System.Drawing.Point(0, 86);
            this.tableLayoutPanelTop.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelTop.Name = "tableLayoutPanelTop";
            this.tableLayoutPanelTop.RowCount = 3;
            this.tableLayoutPanelTop.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelTop.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tableLayoutPanelTop.Size = new System.Drawing.Size(783, 21);
            this.tableLayoutPanelTop.TabIndex = 4;
            // 
            // lblWarning
            // 
            this.lblWarning.AutoEllipsis = true;
            this.lblWarning.AutoSize = true;
            this.tableLayoutPanelTop.SetColumnSpan(this.lblWarning, 3);
            this.lblWarning.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWarning.ForeColor = System.Drawing.Color.Blue;
            this.lblWarning.Location = new System.Drawing.Point(4, 4);
            this.lblWarning.Margin = new System.Windows.Forms.Padding(4);
            this.lblWarning.Name = "lblWarning";
            this.tableLayoutPanelTop.SetRowSpan(this.lblWarning, 2);
            this.lblWarning.Size = new System.Drawing.Size(502, 13);
            this.lblWarning.TabIndex = 0;
            this.lblWarning.Text = "Select help Icon above for Instructions on how to create or edit a USB Operator Key File.";
            // 
            // tableLayoutPanelBottom
            // 
            this.tableLayoutPanelBottom.AutoScroll = true;
            this.tableLayoutPanelBottom.AutoSize = true;
            this.tableLayoutPanelBottom.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelBottom.ColumnCount = 4;
            this.tableLayoutPanelBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelBottom.Controls.Add(this.tableLayoutPanelTurnOutput, 1, 5);
            this.tableLayoutPanelBottom.Controls.Add(this.tableLayoutPanel1, 1, 7);
            this.tableLayoutPanelBottom.Controls.Add(this.btnRefresh, 3, 8);
            this.tableLayoutPanelBottom.Controls.Add(this.gbSettings, 0, 2);
            this.tableLayoutPanelBottom.Controls.Add(this.lblAllowed, 0, 6);
            this.tableLayoutPanelBottom.Controls.Add(this.lblModuleConfig, 3, 5);
            this.tableLayoutPanelBottom.Controls.Add(this.lvPowerSources, 3, 7);
            this.tableLayoutPanelBottom.Controls.Add(this.btnSaveToLEM, 3, 3);
            this.tableLayoutPanelBottom.Controls.Add(this.btnBackup, 3, 4);
            this.tableLayoutPanelBottom.Controls.Add(this.dataGridViewAllowedPowerSources, 0, 7);
            this.tableLayoutPanelBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelBottom.Location = new System.Drawing.Point(3, 110);
            this.tableLayoutPanelBottom.Name = "tableLayoutPanelBottom";
            this.tableLayoutPanelBottom.RowCount = 9;
            this.tableLayoutPanelBottom.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelBottom.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelBottom.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelBottom.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelBottom.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelBottom.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelBottom.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelBottom.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelBottom.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelBottom.Size = new System.Drawing.Size(777, 329);
            this.tableLayoutPanelBottom.TabIndex = 3;
            // 
            // tableLayoutPanelTurnOutput
            // 
            this.tableLayoutPanelTurnOutput.AutoSize = true;
            this.tableLayoutPanelTurnOutput.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelTurnOutput.ColumnCount = 1;
            this.tableLayoutPanelTurnOutput.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelTurnOutput.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelTurnOutput.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanelTurnOutput.Location = new System.Drawing.Point(369, 116);
            this.tableLayoutPanelTurnOutput.Margin = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanelTurnOutput.Name = "tableLayoutPanelTurnOutput";
            this.tableLayoutPanelTurnOutput.RowCount = 1;
            this.tableLayoutPanelTurnOutput.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelTurnOutput.Size = new System.Drawing.Size(86, 0);
            this.tableLayoutPanelTurnOutput.TabIndex = 8;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.btnAddPowerSource, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnRemove, 0, 1);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(368, 141);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 38.25137F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 61.74863F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(88, 139);
            this.tableLayoutPanel1.TabIndex = 17;
            // 
            // btnAddPowerSource
            // 
            this.btnAddPowerSource.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnAddPowerSource.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnAddPowerSource.Image = global::PowerWaveManager.Properties.Resources.go_previous;
            this.btnAddPowerSource.Location = new System.Drawing.Point(4, 4);
            this.btnAddPowerSource.Margin = new System.Windows.Forms.Padding(4);
            this.btnAddPowerSource.Name = "btnAddPowerSource";
            this.btnAddPowerSource.Size = new System.Drawing.Size(80, 45);
            this.btnAddPowerSource.TabIndex = 16;
            this.btnAddPowerSource.Text = "Add";
            this.btnAddPowerSource.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAddPowerSource.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAddPowerSource.UseVisualStyleBackColor = true;
            this.btnAddPowerSource.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.AutoSize = true;
            this.btnRemove.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnRemove.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnRemove.Image = global::PowerWaveManager.Properties.Resources.go_next;
            this.btnRemove.Location = new System.Drawing.Point(4, 57);
            this.btnRemove.Margin = new System.Windows.Forms.Padding(4);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(80, 45);
            this.btnRemove.TabIndex = 17;
            this.btnRemove.Text = "Remove";
            this.btnRemove.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnRemove.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.AutoSize = true;
            this.btnRefresh.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnRefresh.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRefresh.Location = new System.Drawing.Point(463, 298);
            this.btnRefresh.Margin = new System.Windows.Forms.Padding(4);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(55, 23);
            this.btnRefresh.TabIndex = 2;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Visible = false;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // gbSettings
            // 
            this.gbSettings.AutoSize = true;
            this.gbSettings.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbSettings.Controls.Add(this.tableLayoutPanelFeedback);
            this.gbSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbSettings.Location = new System.Drawing.Point(4, 4);
            this.gbSettings.Margin = new System.Windows.Forms.Padding(4);
            this.gbSettings.Name = "gbSettings";
            this.gbSettings.Padding = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanelBottom.SetRowSpan(this.gbSettings, 4);
            this.gbSettings.Size = new System.Drawing.Size(357, 112);
            this.gbSettings.TabIndex = 0;
            this.gbSettings.TabStop = false;
            this.gbSettings.Text = "USB Operator Key Settings:";
            // 
            // tableLayoutPanelFeedback
            // 
            this.tableLayoutPanelFeedback.AutoSize = true;
            this.tableLayoutPanelFeedback.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelFeedback.ColumnCount = 3;
            this.tableLayoutPanelFeedback.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelFeedback.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelFeedback.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelFeedback.Controls.Add(this.lblOperatorID, 0, 0);
            this.tableLayoutPanelFeedback.Controls.Add(this.lblUSBSerialNum, 0, 1);
            this.tableLayoutPanelFeedback.Controls.Add(this.imgWarnSmall, 2, 1);
            this.tableLayoutPanelFeedback.Controls.Add(this.ckDisableExtLic, 0, 2);
            this.tableLayoutPanelFeedback.Controls.Add(this.txtUSBSerial, 1, 1);
            this.tableLayoutPanelFeedback.Controls.Add(this.txtOperatorID, 1, 0);
            this.tableLayoutPanelFeedback.Controls.Add(this.hlpPreventUseExtLicKey, 2, 2);
            this.tableLayoutPanelFeedback.Controls.Add(this.hlpOperatorID, 2, 0);
            this.tableLayoutPanelFeedback.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelFeedback.Location = new System.Drawing.Point(4, 17);
            this.tableLayoutPanelFeedback.Margin = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanelFeedback.Name = "tableLayoutPanelFeedback";
            this.tableLayoutPanelFeedback.RowCount = 4;
            this.tableLayoutPanelFeedback.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelFeedback.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelFeedback.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelFeedback.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 4F));
            this.tableLayoutPanelFeedback.Size = new System.Drawing.Size(349, 91);
            this.tableLayoutPanelFeedback.TabIndex = 0;
            // 
            // lblOperatorID
            // 
            this.lblOperatorID.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblOperatorID.AutoEllipsis = true;
            this.lblOperatorID.AutoSize = true;
            this.lblOperatorID.Location = new System.Drawing.Point(10, 8);
            this.lblOperatorID.Margin = new System.Windows.Forms.Padding(4);
            this.lblOperatorID.Name = "lblOperatorID";
            this.lblOperatorID.Size = new System.Drawing.Size(65, 13);
            this.lblOperatorID.TabIndex = 6;
            this.lblOperatorID.Text = "Operator ID:";
            this.lblOperatorID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblUSBSerialNum
            // 
            this.lblUSBSerialNum.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblUSBSerialNum.AutoEllipsis = true;
            this.lblUSBSerialNum.AutoSize = true;
            this.lblUSBSerialNum.Location = new System.Drawing.Point(4, 37);
            this.lblUSBSerialNum.Margin = new System.Windows.Forms.Padding(4);
            this.lblUSBSerialNum.Name = "lblUSBSerialNum";
            this.lblUSBSerialNum.Size = new System.Drawing.Size(71, 13);
            this.lblUSBSerialNum.TabIndex = 5;
            this.lblUSBSerialNum.Text = "USB Serial #:";
            this.lblUSBSerialNum.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // imgWarnSmall
            // 
            this.imgWarnSmall.Image = global::PowerWaveManager.Properties.Resources.warning;
            this.imgWarnSmall.Location = new System.Drawing.Point(220, 33);
            this.imgWarnSmall.Margin = new System.Windows.Forms.Padding(4);
            this.imgWarnSmall.MaximumSize = new System.Drawing.Size(840, 0);
            this.imgWarnSmall.Name = "imgWarnSmall";
            this.imgWarnSmall.Size = new System.Drawing.Size(22, 22);
            this.imgWarnSmall.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.imgWarnSmall.TabIndex = 11;
            this.imgWarnSmall.TabStop = false;
            // 
            // ckDisableExtLic
            // 
            this.ckDisableExtLic.AutoSize = true;
            this.tableLayoutPanelFeedback.SetColumnSpan(this.ckDisableExtLic, 2);
            this.ckDisableExtLic.Location = new System.Drawing.Point(3, 62);
            this.ckDisableExtLic.Name = "ckDisableExtLic";
            this.ckDisableExtLic.Size = new System.Drawing.Size(210, 17);
            this.ckDisableExtLic.TabIndex = 10;
            this.ckDisableExtLic.Text = "Prevent Use of External License Keys?";
            this.ckDisableExtLic.UseVisualStyleBackColor = true;
            this.ckDisableExtLic.CheckedChanged += new System.EventHandler(this.ckDisableExtLic_CheckedChanged);
            // 
            // txtUSBSerial
            // 
            this.txtUSBSerial.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtUSBSerial.BackColor = System.Drawing.SystemColors.Control;
            this.txtUSBSerial.Enabled = false;
            this.txtUSBSerial.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUSBSerial.Location = new System.Drawing.Point(83, 33);
            this.txtUSBSerial.Margin = new System.Windows.Forms.Padding(4);
            this.txtUSBSerial.MinimumSize = new System.Drawing.Size(79, 21);
            this.txtUSBSerial.Name = "txtUSBSerial";
            this.txtUSBSerial.Size = new System.Drawing.Size(115, 21);
            this.txtUSBSerial.TabIndex = 0;
            this.txtUSBSerial.TextChanged += new System.EventHandler(this.txtUSBSerial_TextChanged);
            // 
            // txtOperatorID
            // 
            this.txtOperatorID.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtOperatorID.BackColor = System.Drawing.SystemColors.Window;
            this.txtOperatorID.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOperatorID.Location = new System.Drawing.Point(83, 4);
            this.txtOperatorID.Margin = new System.Windows.Forms.Padding(4);
            this.txtOperatorID.MinimumSize = new System.Drawing.Size(79, 21);
            this.txtOperatorID.Name = "txtOperatorID";
            this.txtOperatorID.Size = new System.Drawing.Size(115, 21);
            this.txtOperatorID.TabIndex = 1;
            this.txtOperatorID.TextChanged += new System.EventHandler(this.txtOperatorID_TextChanged);
            // 
            // hlpPreventUseExtLicKey
            // 
            this.hlpPreventUseExtLicKey.Cursor = System.Windows.Forms.Cursors.Hand;
            this.hlpPreventUseExtLicKey.Image = ((System.Drawing.Image)(resources.GetObject("hlpPreventUseExtLicKey.Image")));
            this.hlpPreventUseExtLicKey.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.hlpPreventUseExtLicKey.Location = new System.Drawing.Point(219, 62);
            this.hlpPreventUseExtLicKey.MaximumSize = new System.Drawing.Size(560, 0);
            this.hlpPreventUseExtLicKey.Name = "hlpPreventUseExtLicKey";
            this.hlpPreventUseExtLicKey.Size = new System.Drawing.Size(22, 22);
            this.hlpPreventUseExtLicKey.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.hlpPreventUseExtLicKey.TabIndex = 12;
            this.hlpPreventUseExtLicKey.TabStop = false;
            this.hlpPreventUseExtLicKey.Tag = "msg_hlpPreventUseExtLicKey";
            this.hlpPreventUseExtLicKey.Click += new System.EventHandler(this.hlpWarningUSB_Click);
            this.hlpPreventUseExtLicKey.MouseLeave += new System.EventHandler(this.hlpWarningUSB_MouseLeave);
            // 
            // hlpOperatorID
            // 
            this.hlpOperatorID.Cursor = System.Windows.Forms.Cursors.Hand;
            this.hlpOperatorID.Image = ((System.Drawing.Image)(resources.GetObject("hlpOperatorID.Image")));
            this.hlpOperatorID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.hlpOperatorID.Location = new System.Drawing.Point(219, 3);
            this.hlpOperatorID.MaximumSize = new System.Drawing.Size(560, 0);
            this.hlpOperatorID.Name = "hlpOperatorID";
            this.hlpOperatorID.Size = new System.Drawing.Size(22, 22);
            this.hlpOperatorID.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.hlpOperatorID.TabIndex = 13;
            this.hlpOperatorID.TabStop = false;
            this.hlpOperatorID.Tag = "msg_hlpOperatorID";
            this.hlpOperatorID.Click += new System.EventHandler(this.hlpWarningUSB_Click);
            this.hlpOperatorID.MouseLeave += new System.EventHandler(this.hlpWarningUSB_MouseLeave);
            // 
            // lblAllowed
            // 
            this.lblAllowed.AutoSize = true;
            this.lblAllowed.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblAllowed.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblAllowed.Location = new System.Drawing.Point(3, 125);
            this.lblAllowed.Name = "lblAllowed";
            this.lblAllowed.Size = new System.Drawing.Size(359, 13);
            this.lblAllowed.TabIndex = 18;
            this.lblAllowed.Text = "Allowed Power Sources for this Operator";
            // 
            // lblModuleConfig
            // 
            this.lblModuleConfig.AutoSize = true;
            this.lblModuleConfig.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblModuleConfig.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblModuleConfig.Location = new System.Drawing.Point(462, 112);
            this.lblModuleConfig.Name = "lblModuleConfig";
            this.tableLayoutPanelBottom.SetRowSpan(this.lblModuleConfig, 2);
            this.lblModuleConfig.Size = new System.Drawing.Size(312, 26);
            this.lblModuleConfig.TabIndex = 13;
            this.lblModuleConfig.Text = "Existing Power Sources\r\n (Select which to allow access for)";
            // 
            // btnSaveToLEM
            // 
            this.btnSaveToLEM.AutoSize = true;
            this.btnSaveToLEM.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSaveToLEM.Image = global::PowerWaveManager.Properties.Resources.USBpendrive_32;
            this.btnSaveToLEM.Location = new System.Drawing.Point(463, 11);
            this.btnSaveToLEM.Margin = new System.Windows.Forms.Padding(4);
            this.btnSaveToLEM.Name = "btnSaveToLEM";
            this.btnSaveToLEM.Padding = new System.Windows.Forms.Padding(5);
            this.btnSaveToLEM.Size = new System.Drawing.Size(129, 48);
            this.btnSaveToLEM.TabIndex = 10;
            this.btnSaveToLEM.Text = "Save To USB";
            this.btnSaveToLEM.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSaveToLEM.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSaveToLEM.UseVisualStyleBackColor = true;
            this.btnSaveToLEM.Click += new System.EventHandler(this.btnSaveToLEM_Click);
            // 
            // btnBackup
            // 
            this.btnBackup.AutoSize = true;
            this.btnBackup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBackup.Image = ((System.Drawing.Image)(resources.GetObject("btnBackup.Image")));
            this.btnBackup.Location = new System.Drawing.Point(463, 67);
            this.btnBackup.Margin = new System.Windows.Forms.Padding(4);
            this.btnBackup.Name = "btnBackup";
            this.btnBackup.Padding = new System.Windows.Forms.Padding(5);
            this.btnBackup.Size = new System.Drawing.Size(129, 41);
            this.btnBackup.TabIndex = 11;
            this.btnBackup.Text = "Backup";
            this.btnBackup.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnBackup.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnBackup.UseVisualStyleBackColor = true;
            this.btnBackup.Click += new System.EventHandler(this.btnBackup_Click);
            // 
            // dataGridViewAllowedPowerSources
            // 
            this.dataGridViewAllowedPowerSources.AllowUserToAddRows = false;
            this.dataGridViewAllowedPowerSources.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dataGridViewAllowedPowerSources.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridViewAllowedPowerSources.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dataGridViewAllowedPowerSources.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.Padding = new System.Windows.Forms.Padding(1);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewAllowedPowerSources.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewAllowedPowerSources.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewAllowedPowerSources.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewAllowedPowerSources.Location = new System.Drawing.Point(3, 141);
            this.dataGridViewAllowedPowerSources.Name = "dataGridViewAllowedPowerSources";
            this.dataGridViewAllowedPowerSources.RowHeadersVisible = false;
            this.dataGridViewAllowedPowerSources.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewAllowedPowerSources.Size = new System.Drawing.Size(359, 150);
            this.dataGridViewAllowedPowerSources.TabIndex = 19;
            this.dataGridViewAllowedPowerSources.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridViewAllowedPowerSources_DataError);
            this.dataGridViewAllowedPowerSources.SelectionChanged += new System.EventHandler(this.dataGridViewAllowedPowerSources_SelectionChanged);
            // 
            // toolTip2
            // 
            this.toolTip2.AutomaticDelay = 100;
            this.toolTip2.AutoPopDelay = 30000;
            this.toolTip2.InitialDelay = 100;
            this.toolTip2.ReshowDelay = 100;
            this.toolTip2.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Warning;
            // 
            // USBKeyForm
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(783, 442);
            this.Controls.Add(this.tableLayoutPanelMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "USBKeyForm";
            this.Text = "USBKeyForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.USBKeyForm_FormClosing);
            this.Load += new System.EventHandler(this.USBKeyForm_Load);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.USBKeyForm_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.USBKeyForm_DragEnter);
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.tableLayoutPanelMain.PerformLayout();
            this.tableLayoutPanelModuleSelect.ResumeLayout(false);
            this.tableLayoutPanelModuleSelect.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hlpInstruct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hlpOpenUSBKeyFile)).EndInit();
            this.tableLayoutPanelTop.ResumeLayout(false);
            this.tableLayoutPanelTop.PerformLayout();
            this.tableLayoutPanelBottom.ResumeLayout(false);
            this.tableLayoutPanelBottom.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.gbSettings.ResumeLayout(false);
            this.gbSettings.PerformLayout();
            this.tableLayoutPanelFeedback.ResumeLayout(false);
            this.tableLayoutPanelFeedback.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgWarnSmall)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hlpPreventUseExtLicKey)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hlpOperatorID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewAllowedPowerSources)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblSelectedUSBDrive;
        private System.Windows.Forms.ComboBox comboUSBDriveSelect;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Label lblWarning;
        private System.Windows.Forms.GroupBox gbSettings;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelFeedback;
        private System.Windows.Forms.Label lblUSBSerialNum;
        private System.Windows.Forms.Label lblOperatorID;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelModuleSelect;
        private System.Windows.Forms.TextBox txtUSBSerial;
        private System.Windows.Forms.TextBox txtOperatorID;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelBottom;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelTop;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMain;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelTurnOutput;
        private System.Windows.Forms.Label lblUSBSerialLabel;
        private System.Windows.Forms.Label lblUSBSerial;
        private System.Windows.Forms.CheckBox ckDisableExtLic;
        private System.Windows.Forms.Button btnSaveToLEM;
        private System.Windows.Forms.Button btnBackup;
        private System.Windows.Forms.Button btnOpen;
        private GarroRix.ListViewDblBuf lvPowerSources;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.Label lblModuleConfig;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Button btnAddPowerSource;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.Label lblAllowed;
        private System.Windows.Forms.PictureBox imgWarnSmall;
        private System.Windows.Forms.PictureBox hlpInstruct;
        private System.Windows.Forms.PictureBox hlpPreventUseExtLicKey;
        private System.Windows.Forms.PictureBox hlpOperatorID;
        private System.Windows.Forms.PictureBox hlpOpenUSBKeyFile;
        private System.Windows.Forms.ToolTip toolTip2;
        private System.Windows.Forms.DataGridView dataGridViewAllowedPowerSources;
    }
}
