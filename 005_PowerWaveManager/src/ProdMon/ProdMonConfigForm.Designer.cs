using PowerWaveManager.CustomControls;

namespace PowerWaveManager.ProdMon
{
    partial class ProdMonConfigForm
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProdMonConfigForm));
            toolTip1 = new System.Windows.Forms.ToolTip(components);
            toolTip2 = new System.Windows.Forms.ToolTip(components);
            imgWarning = new System.Windows.Forms.PictureBox();
            tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
            tabControl1 = new System.Windows.Forms.TabControl();
            tabProfileSelect = new System.Windows.Forms.TabPage();
            tableLayoutPanel_tabProfile = new System.Windows.Forms.TableLayoutPanel();
            hlpProfileWorkpoint = new System.Windows.Forms.PictureBox();
            rbProfileAI = new System.Windows.Forms.RadioButton();
            hlpProfileExternal = new System.Windows.Forms.PictureBox();
            hlpProfileMemory = new System.Windows.Forms.PictureBox();
            rbProfileExternal = new System.Windows.Forms.RadioButton();
            hlpProfileAI = new System.Windows.Forms.PictureBox();
            rbProfileWorkpoint = new System.Windows.Forms.RadioButton();
            rbProfileMemory = new System.Windows.Forms.RadioButton();
            tabProfileLimits = new System.Windows.Forms.TabPage();
            tableLayoutPanel_tabProfileLimits = new System.Windows.Forms.TableLayoutPanel();
            splitContainerProfilesandLimits = new System.Windows.Forms.SplitContainer();
            treeProfiles = new TreeViewProper();
            imageList1 = new System.Windows.Forms.ImageList(components);
            tableLayoutPanel_SettingsPanel = new System.Windows.Forms.TableLayoutPanel();
            hlpEnableLimits = new System.Windows.Forms.PictureBox();
            chkEnableLimits = new System.Windows.Forms.CheckBox();
            gbProfileLimits = new System.Windows.Forms.GroupBox();
            tableLayoutPanel_ProfileLimits = new System.Windows.Forms.TableLayoutPanel();
            lblRequiredLimitsFootnote = new System.Windows.Forms.Label();
            warnRequiredLimits = new System.Windows.Forms.PictureBox();
            labelWFSLimitRequired = new System.Windows.Forms.Label();
            labelVoltsLimitRequired = new System.Windows.Forms.Label();
            labelAmpsLimitRequired = new System.Windows.Forms.Label();
            labelWeldDurationRequired = new System.Windows.Forms.Label();
            labelWeldScoreLimitRequired = new System.Windows.Forms.Label();
            hlpStartDelay = new System.Windows.Forms.PictureBox();
            lblStartDelay = new System.Windows.Forms.Label();
            udStartDelay = new System.Windows.Forms.NumericUpDown();
            hlpEndDelay = new System.Windows.Forms.PictureBox();
            lblEndDelay = new System.Windows.Forms.Label();
            udEndDelay = new System.Windows.Forms.NumericUpDown();
            hlpDiscardStartEnd = new System.Windows.Forms.PictureBox();
            chkDiscardStartEnd = new System.Windows.Forms.CheckBox();
            lblMinWeldScore = new System.Windows.Forms.Label();
            udMinWeldScore = new System.Windows.Forms.NumericUpDown();
            chkEnableS = new System.Windows.Forms.CheckBox();
            hlpWeldDurationLimits = new System.Windows.Forms.PictureBox();
            lblTimeLim = new System.Windows.Forms.Label();
            txtMinDuration = new System.Windows.Forms.TextBox();
            txtMaxDuration = new System.Windows.Forms.TextBox();
            chkEnableT = new System.Windows.Forms.CheckBox();
            lblAmpLim = new System.Windows.Forms.Label();
            txtMinA = new System.Windows.Forms.TextBox();
            txtMaxA = new System.Windows.Forms.TextBox();
            chkEnableA = new System.Windows.Forms.CheckBox();
            lblVoltLim = new System.Windows.Forms.Label();
            txtMinV = new System.Windows.Forms.TextBox();
            txtMaxV = new System.Windows.Forms.TextBox();
            chkEnableV = new System.Windows.Forms.CheckBox();
            lblWfsLim = new System.Windows.Forms.Label();
            txtMinW = new System.Windows.Forms.TextBox();
            txtMaxW = new System.Windows.Forms.TextBox();
            chkEnableW = new System.Windows.Forms.CheckBox();
            lblTo1 = new System.Windows.Forms.Label();
            lblTo2 = new System.Windows.Forms.Label();
            lblTo3 = new System.Windows.Forms.Label();
            lblTo4 = new System.Windows.Forms.Label();
            chkStartDelay = new System.Windows.Forms.CheckBox();
            chkEndDelay = new System.Windows.Forms.CheckBox();
            chkDiscardWelds = new System.Windows.Forms.CheckBox();
            chkMinWeldScore = new System.Windows.Forms.CheckBox();
            chkWeldDuration = new System.Windows.Forms.CheckBox();
            chkAmpLimits = new System.Windows.Forms.CheckBox();
            chkVoltLimits = new System.Windows.Forms.CheckBox();
            chkWFSLimits = new System.Windows.Forms.CheckBox();
            btnClearProfileLimitsAll = new System.Windows.Forms.Button();
            buttonCopyProfileLimits = new System.Windows.Forms.Button();
            hlpCopyProfileLimits = new System.Windows.Forms.PictureBox();
            tabLimitActions = new System.Windows.Forms.TabPage();
            tableLayoutPanel_tabLimitActions = new System.Windows.Forms.TableLayoutPanel();
            hlpRequiredLimits = new System.Windows.Forms.PictureBox();
            chkWFSLimitRequired = new System.Windows.Forms.CheckBox();
            chkVoltageLimitRequired = new System.Windows.Forms.CheckBox();
            chkCurrentLimitRequired = new System.Windows.Forms.CheckBox();
            chkWeldScoreLimitRequired = new System.Windows.Forms.CheckBox();
            lblLimRequired = new System.Windows.Forms.Label();
            chkDurationLimitRequired = new System.Windows.Forms.CheckBox();
            lblWLP = new System.Windows.Forms.Label();
            hlpLimitTolerance = new System.Windows.Forms.PictureBox();
            hlpWeldScoreLimitTolerance = new System.Windows.Forms.PictureBox();
            hlpLimitActions = new System.Windows.Forms.PictureBox();
            cbDurationLimit = new System.Windows.Forms.ComboBox();
            cbWeldScoreLimit = new System.Windows.Forms.ComboBox();
            udWeldScoreLimitTol = new System.Windows.Forms.NumericUpDown();
            cbAmperageLimit = new System.Windows.Forms.ComboBox();
            udAmperageLimitTol = new System.Windows.Forms.NumericUpDown();
            cbVoltageLimit = new System.Windows.Forms.ComboBox();
            udVoltageLimitTol = new System.Windows.Forms.NumericUpDown();
            cbWFSLimit = new System.Windows.Forms.ComboBox();
            udWFSLimitTol = new System.Windows.Forms.NumericUpDown();
            lblLimActions = new System.Windows.Forms.Label();
            lblLimTolerance = new System.Windows.Forms.Label();
            lblWfsLimAct = new System.Windows.Forms.Label();
            lblVoltLimAct = new System.Windows.Forms.Label();
            lblAmpLimAct = new System.Windows.Forms.Label();
            lblWeldScoreLimAct = new System.Windows.Forms.Label();
            lblTimeLimAct = new System.Windows.Forms.Label();
            lblLimActInfo = new System.Windows.Forms.Label();
            hlpWLP = new System.Windows.Forms.PictureBox();
            udWFSWLP = new System.Windows.Forms.NumericUpDown();
            udVoltWLP = new System.Windows.Forms.NumericUpDown();
            udCurrentWLP = new System.Windows.Forms.NumericUpDown();
            udWeldScoreWLP = new System.Windows.Forms.NumericUpDown();
            udDurationWLP = new System.Windows.Forms.NumericUpDown();
            tabWirePackage = new System.Windows.Forms.TabPage();
            tableLayoutPanel_tabWirePackage = new System.Windows.Forms.TableLayoutPanel();
            hlpHyperFillDiameter = new System.Windows.Forms.PictureBox();
            lblNeedUpdatedPMFirmware = new System.Windows.Forms.Label();
            lblInitWeight = new System.Windows.Forms.Label();
            txtInitialWeight = new System.Windows.Forms.TextBox();
            lblCurWeight = new System.Windows.Forms.Label();
            txtCurrentWeight = new System.Windows.Forms.TextBox();
            btnReplenish = new System.Windows.Forms.Button();
            lblWarnWeight = new System.Windows.Forms.Label();
            txtWarningWeight = new System.Windows.Forms.TextBox();
            hlpWarningWeight = new System.Windows.Forms.PictureBox();
            lblWireDiam = new System.Windows.Forms.Label();
            txtWireDiameter = new System.Windows.Forms.TextBox();
            lblWireDriveName = new System.Windows.Forms.Label();
            hlpConsumableWeightsDisabled = new System.Windows.Forms.PictureBox();
            lblModuleSelect = new System.Windows.Forms.Label();
            comboModuleSelect = new System.Windows.Forms.ComboBox();
            cbMetalDensity = new System.Windows.Forms.ComboBox();
            txtMetalDensity = new System.Windows.Forms.TextBox();
            lblMetalDens = new System.Windows.Forms.Label();
            txtWireDriveName = new System.Windows.Forms.TextBox();
            lblConsSerialNum = new System.Windows.Forms.Label();
            txtConsSerialNum = new System.Windows.Forms.TextBox();
            btnBlinkLight = new System.Windows.Forms.Button();
            txtWDModel = new System.Windows.Forms.Label();
            lblWDModel = new System.Windows.Forms.Label();
            lblMultipleLegacyInfo = new System.Windows.Forms.Label();
            ssnLabel = new System.Windows.Forms.Label();
            tabMisc = new System.Windows.Forms.TabPage();
            tableLayoutPanel_tabMisc = new System.Windows.Forms.TableLayoutPanel();
            gbPartSerialNo = new System.Windows.Forms.GroupBox();
            tableLayoutPanel_PartSerialNumber = new System.Windows.Forms.TableLayoutPanel();
            lblCurSerNo = new System.Windows.Forms.Label();
            lblPartSerialNo = new System.Windows.Forms.Label();
            hlpBarCode = new System.Windows.Forms.PictureBox();
            lblSerialNumber = new System.Windows.Forms.Label();
            txtPartSerialNo = new System.Windows.Forms.TextBox();
            btnSetSerialNo = new System.Windows.Forms.Button();
            hlpSerialNumber = new System.Windows.Forms.PictureBox();
            gbConsSerialNo = new System.Windows.Forms.GroupBox();
            tableLayoutPanel_ConsSerialNo = new System.Windows.Forms.TableLayoutPanel();
            lblCurSerNo3 = new System.Windows.Forms.Label();
            lblConsSerialNo = new System.Windows.Forms.Label();
            hlpConsumableSerialNumber = new System.Windows.Forms.PictureBox();
            hlpBarCode3 = new System.Windows.Forms.PictureBox();
            txtConsSerialNo = new System.Windows.Forms.TextBox();
            lblSerialNumber3 = new System.Windows.Forms.Label();
            btnSetSerialNo3 = new System.Windows.Forms.Button();
            gbOperSerialNo = new System.Windows.Forms.GroupBox();
            tableLayoutPanel_OperSerialNo = new System.Windows.Forms.TableLayoutPanel();
            lblOperSerialNo = new System.Windows.Forms.Label();
            lblCurSerNo2 = new System.Windows.Forms.Label();
            hlpOperatorSerialNumber = new System.Windows.Forms.PictureBox();
            hlpBarCode2 = new System.Windows.Forms.PictureBox();
            lblSerialNumber2 = new System.Windows.Forms.Label();
            txtOperSerialNo = new System.Windows.Forms.TextBox();
            btnSetSerialNo2 = new System.Windows.Forms.Button();
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            btn_SetupCommModule = new System.Windows.Forms.Button();
            btnApply = new System.Windows.Forms.Button();
            toolTipRequiredLimits = new System.Windows.Forms.ToolTip(components);
            ((System.ComponentModel.ISupportInitialize)(imgWarning)).BeginInit();
            tableLayoutPanelMain.SuspendLayout();
            tabControl1.SuspendLayout();
            tabProfileSelect.SuspendLayout();
            tableLayoutPanel_tabProfile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(hlpProfileWorkpoint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(hlpProfileExternal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(hlpProfileMemory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(hlpProfileAI)).BeginInit();
            tabProfileLimits.SuspendLayout();
            tableLayoutPanel_tabProfileLimits.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(splitContainerProfilesandLimits)).BeginInit();
            splitContainerProfilesandLimits.Panel1.SuspendLayout();
            splitContainerProfilesandLimits.Panel2.SuspendLayout();
            splitContainerProfilesandLimits.SuspendLayout();
            tableLayoutPanel_SettingsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(hlpEnableLimits)).BeginInit();
            gbProfileLimits.SuspendLayout();
            tableLayoutPanel_ProfileLimits.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(warnRequiredLimits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(hlpStartDelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(udStartDelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(hlpEndDelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(udEndDelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(hlpDiscardStartEnd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(udMinWeldScore)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(hlpWeldDurationLimits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(hlpCopyProfileLimits)).BeginInit();
            tabLimitActions.SuspendLayout();
            tableLayoutPanel_tabLimitActions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(hlpRequiredLimits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(hlpLimitTolerance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(hlpWeldScoreLimitTolerance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(hlpLimitActions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(udWeldScoreLimitTol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(udAmperageLimitTol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(udVoltageLimitTol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(udWFSLimitTol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(hlpWLP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(udWFSWLP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(udVoltWLP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(udCurrentWLP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(udWeldScoreWLP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(udDurationWLP)).BeginInit();
            tabWirePackage.SuspendLayout();
            tableLayoutPanel_tabWirePackage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(hlpHyperFillDiameter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(hlpWarningWeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(hlpConsumableWeightsDisabled)).BeginInit();
            tabMisc.SuspendLayout();
            tableLayoutPanel_tabMisc.SuspendLayout();
            gbPartSerialNo.SuspendLayout();
            tableLayoutPanel_PartSerialNumber.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(hlpBarCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(hlpSerialNumber)).BeginInit();
            gbConsSerialNo.SuspendLayout();
            tableLayoutPanel_ConsSerialNo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(hlpConsumableSerialNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(hlpBarCode3)).BeginInit();
            gbOperSerialNo.SuspendLayout();
            tableLayoutPanel_OperSerialNo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(hlpOperatorSerialNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(hlpBarCode2)).BeginInit();
            tableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // toolTip1
            // 
            toolTip1.AutomaticDelay = 100;
            toolTip1.AutoPopDelay = 30000;
            toolTip1.InitialDelay = 100;
            toolTip1.ReshowDelay = 20;
            toolTip1.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            toolTip1.Popup += toolTip1_Popup;
            // 
            // toolTip2
            // 
            toolTip2.AutomaticDelay = 100;
            toolTip2.AutoPopDelay = 30000;
            toolTip2.ForeColor = System.Drawing.Color.Red;
            toolTip2.InitialDelay = 100;
            toolTip2.ReshowDelay = 20;
            toolTip2.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Warning;
            toolTip2.ToolTipTitle = "Warning";
            // 
            // imgWarning
            // 
            imgWarning.Cursor = System.Windows.Forms.Cursors.Default;
            imgWarning.Image = global::PowerWaveManager.Properties.Resources.warning;
            imgWarning.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            imgWarning.Location = new System.Drawing.Point(105, 324);
            imgWarning.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            imgWarning.Name = "imgWarning";
            imgWarning.Size = new System.Drawing.Size(22, 22);
            imgWarning.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            imgWarning.TabIndex = 33;
            imgWarning.TabStop = false;
            imgWarning.Tag = "pmcfg_lblLimActInfo";
            toolTip2.SetToolTip(imgWarning, "Setting the action to \"Fault System\" may cause welding to stop unexpectedly.");
            // 
            // tableLayoutPanelMain
            // 
            tableLayoutPanelMain.AutoScroll = true;
            tableLayoutPanelMain.AutoSize = true;
            tableLayoutPanelMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tableLayoutPanelMain.ColumnCount = 1;
            tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanelMain.Controls.Add(tabControl1, 0, 0);
            tableLayoutPanelMain.Controls.Add(btnApply, 0, 1);
            tableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanelMain.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanelMain.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            tableLayoutPanelMain.RowCount = 2;
            tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanelMain.Size = new System.Drawing.Size(1067, 677);
            tableLayoutPanelMain.TabIndex = 8;
            // 
            // tabControl1
            // 
            tabControl1.Controls.Add(tabProfileSelect);
            tabControl1.Controls.Add(tabProfileLimits);
            tabControl1.Controls.Add(tabLimitActions);
            tabControl1.Controls.Add(tabWirePackage);
            tabControl1.Controls.Add(tabMisc);
            tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            tabControl1.Location = new System.Drawing.Point(4, 4);
            tabControl1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            tabControl1.Name = "tabControl1";
            tabControl1.SelectedIndex = 0;
            tabControl1.Size = new System.Drawing.Size(1059, 626);
            tabControl1.TabIndex = 0;
            tabControl1.KeyDown += ProdMonConfig_KeyDown;
            // 
            // tabProfileSelect
            // 
            tabProfileSelect.Controls.Add(tableLayoutPanel_tabProfile);
            tabProfileSelect.Location = new System.Drawing.Point(4, 25);
            tabProfileSelect.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            tabProfileSelect.Name = "tabProfileSelect";
            tabProfileSelect.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            tabProfileSelect.Size = new System.Drawing.Size(1051, 597);
            tabProfileSelect.TabIndex = 2;
            tabProfileSelect.Text = "Weld Profile selection";
            tabProfileSelect.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel_tabProfile
            // 
            tableLayoutPanel_tabProfile.AutoSize = true;
            tableLayoutPanel_tabProfile.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tableLayoutPanel_tabProfile.ColumnCount = 3;
            tableLayoutPanel_tabProfile.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            tableLayoutPanel_tabProfile.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel_tabProfile.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel_tabProfile.Controls.Add(hlpProfileWorkpoint, 1, 0);
            tableLayoutPanel_tabProfile.Controls.Add(rbProfileAI, 2, 3);
            tableLayoutPanel_tabProfile.Controls.Add(hlpProfileExternal, 1, 1);
            tableLayoutPanel_tabProfile.Controls.Add(hlpProfileMemory, 1, 2);
            tableLayoutPanel_tabProfile.Controls.Add(rbProfileExternal, 2, 1);
            tableLayoutPanel_tabProfile.Controls.Add(hlpProfileAI, 1, 3);
            tableLayoutPanel_tabProfile.Controls.Add(rbProfileWorkpoint, 2, 0);
            tableLayoutPanel_tabProfile.Controls.Add(rbProfileMemory, 2, 2);
            tableLayoutPanel_tabProfile.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel_tabProfile.Location = new System.Drawing.Point(4, 4);
            tableLayoutPanel_tabProfile.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            tableLayoutPanel_tabProfile.Name = "tableLayoutPanel_tabProfile";
            tableLayoutPanel_tabProfile.RowCount = 5;
            tableLayoutPanel_tabProfile.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_tabProfile.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_tabProfile.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_tabProfile.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_tabProfile.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel_tabProfile.Size = new System.Drawing.Size(1043, 589);
            tableLayoutPanel_tabProfile.TabIndex = 8;
            // 
            // hlpProfileWorkpoint
            // 
            hlpProfileWorkpoint.Anchor = System.Windows.Forms.AnchorStyles.Left;
            hlpProfileWorkpoint.Cursor = System.Windows.Forms.Cursors.Hand;
            hlpProfileWorkpoint.Image = (System.Drawing.Image)resources.GetObject("hlpProfileWorkpoint.Image");
            hlpProfileWorkpoint.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            hlpProfileWorkpoint.Location = new System.Drawing.Point(31, 4);
            hlpProfileWorkpoint.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            hlpProfileWorkpoint.MaximumSize = new System.Drawing.Size(720, 0);
            hlpProfileWorkpoint.Name = "hlpProfileWorkpoint";
            hlpProfileWorkpoint.Size = new System.Drawing.Size(22, 22);
            hlpProfileWorkpoint.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            hlpProfileWorkpoint.TabIndex = 3;
            hlpProfileWorkpoint.TabStop = false;
            hlpProfileWorkpoint.Tag = "msg_hlpProfileWorkpoint";
            hlpProfileWorkpoint.Click += hlpToolTipClick;
            hlpProfileWorkpoint.MouseLeave += hlpToolTip_MouseLeave;
            // 
            // rbProfileAI
            // 
            rbProfileAI.Anchor = System.Windows.Forms.AnchorStyles.Left;
            rbProfileAI.AutoSize = true;
            rbProfileAI.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            rbProfileAI.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            rbProfileAI.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            rbProfileAI.Location = new System.Drawing.Point(61, 94);
            rbProfileAI.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            rbProfileAI.Name = "rbProfileAI";
            rbProfileAI.Size = new System.Drawing.Size(389, 21);
            rbProfileAI.TabIndex = 6;
            rbProfileAI.Text = "Select Weld Profile based on Analog Interface I/O";
            rbProfileAI.UseVisualStyleBackColor = true;
            // 
            // hlpProfileExternal
            // 
            hlpProfileExternal.Anchor = System.Windows.Forms.AnchorStyles.Left;
            hlpProfileExternal.Cursor = System.Windows.Forms.Cursors.Hand;
            hlpProfileExternal.Image = (System.Drawing.Image)resources.GetObject("hlpProfileExternal.Image");
            hlpProfileExternal.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            hlpProfileExternal.Location = new System.Drawing.Point(31, 34);
            hlpProfileExternal.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            hlpProfileExternal.MaximumSize = new System.Drawing.Size(720, 0);
            hlpProfileExternal.Name = "hlpProfileExternal";
            hlpProfileExternal.Size = new System.Drawing.Size(22, 22);
            hlpProfileExternal.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            hlpProfileExternal.TabIndex = 4;
            hlpProfileExternal.TabStop = false;
            hlpProfileExternal.Tag = "msg_hlpProfileExternal";
            hlpProfileExternal.Click += hlpToolTipClick;
            hlpProfileExternal.MouseLeave += hlpToolTip_MouseLeave;
            // 
            // hlpProfileMemory
            // 
            hlpProfileMemory.Anchor = System.Windows.Forms.AnchorStyles.Right;
            hlpProfileMemory.Cursor = System.Windows.Forms.Cursors.Hand;
            hlpProfileMemory.Image = (System.Drawing.Image)resources.GetObject("hlpProfileMemory.Image");
            hlpProfileMemory.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            hlpProfileMemory.Location = new System.Drawing.Point(31, 64);
            hlpProfileMemory.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            hlpProfileMemory.MaximumSize = new System.Drawing.Size(720, 0);
            hlpProfileMemory.Name = "hlpProfileMemory";
            hlpProfileMemory.Size = new System.Drawing.Size(22, 22);
            hlpProfileMemory.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            hlpProfileMemory.TabIndex = 5;
            hlpProfileMemory.TabStop = false;
            hlpProfileMemory.Tag = "msg_hlpProfileMemory";
            hlpProfileMemory.Click += hlpToolTipClick;
            hlpProfileMemory.MouseLeave += hlpToolTip_MouseLeave;
            // 
            // rbProfileExternal
            // 
            rbProfileExternal.Anchor = System.Windows.Forms.AnchorStyles.Left;
            rbProfileExternal.AutoSize = true;
            rbProfileExternal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            rbProfileExternal.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            rbProfileExternal.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            rbProfileExternal.Location = new System.Drawing.Point(61, 34);
            rbProfileExternal.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            rbProfileExternal.Name = "rbProfileExternal";
            rbProfileExternal.Size = new System.Drawing.Size(414, 21);
            rbProfileExternal.TabIndex = 1;
            rbProfileExternal.Text = "Allow an external controller to select the Weld Profile";
            rbProfileExternal.UseVisualStyleBackColor = true;
            rbProfileExternal.CheckedChanged += rbProfileWorkpoint_CheckedChanged;
            // 
            // hlpProfileAI
            // 
            hlpProfileAI.Anchor = System.Windows.Forms.AnchorStyles.Left;
            hlpProfileAI.Cursor = System.Windows.Forms.Cursors.Hand;
            hlpProfileAI.Image = (System.Drawing.Image)resources.GetObject("hlpProfileAI.Image");
            hlpProfileAI.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            hlpProfileAI.Location = new System.Drawing.Point(31, 94);
            hlpProfileAI.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            hlpProfileAI.MaximumSize = new System.Drawing.Size(720, 0);
            hlpProfileAI.Name = "hlpProfileAI";
            hlpProfileAI.Size = new System.Drawing.Size(22, 22);
            hlpProfileAI.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            hlpProfileAI.TabIndex = 7;
            hlpProfileAI.TabStop = false;
            hlpProfileAI.Tag = "msg_hlpProfileAI";
            // 
            // rbProfileWorkpoint
            // 
            rbProfileWorkpoint.Anchor = System.Windows.Forms.AnchorStyles.Left;
            rbProfileWorkpoint.AutoSize = true;
            rbProfileWorkpoint.Checked = true;
            rbProfileWorkpoint.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            rbProfileWorkpoint.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            rbProfileWorkpoint.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            rbProfileWorkpoint.Location = new System.Drawing.Point(61, 4);
            rbProfileWorkpoint.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            rbProfileWorkpoint.Name = "rbProfileWorkpoint";
            rbProfileWorkpoint.Size = new System.Drawing.Size(531, 21);
            rbProfileWorkpoint.TabIndex = 0;
            rbProfileWorkpoint.TabStop = true;
            rbProfileWorkpoint.Text = "Select Weld Profile automatically based on the last digit of Workpoint";
            rbProfileWorkpoint.UseVisualStyleBackColor = true;
            rbProfileWorkpoint.CheckedChanged += rbProfileWorkpoint_CheckedChanged;
            // 
            // rbProfileMemory
            // 
            rbProfileMemory.Anchor = System.Windows.Forms.AnchorStyles.Left;
            rbProfileMemory.AutoSize = true;
            rbProfileMemory.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            rbProfileMemory.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            rbProfileMemory.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            rbProfileMemory.Location = new System.Drawing.Point(61, 64);
            rbProfileMemory.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            rbProfileMemory.Name = "rbProfileMemory";
            rbProfileMemory.Size = new System.Drawing.Size(478, 21);
            rbProfileMemory.TabIndex = 2;
            rbProfileMemory.Text = "Select Weld Profile based on User Interface memory selection";
            rbProfileMemory.UseVisualStyleBackColor = true;
            rbProfileMemory.CheckedChanged += rbProfileWorkpoint_CheckedChanged;
            // 
            // tabProfileLimits
            // 
            tabProfileLimits.AutoScroll = true;
            tabProfileLimits.Controls.Add(tableLayoutPanel_tabProfileLimits);
            tabProfileLimits.Location = new System.Drawing.Point(4, 25);
            tabProfileLimits.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            tabProfileLimits.Name = "tabProfileLimits";
            tabProfileLimits.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            tabProfileLimits.Size = new System.Drawing.Size(1051, 597);
            tabProfileLimits.TabIndex = 3;
            tabProfileLimits.Text = "Profile limits";
            tabProfileLimits.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel_tabProfileLimits
            // 
            tableLayoutPanel_tabProfileLimits.AutoSize = true;
            tableLayoutPanel_tabProfileLimits.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tableLayoutPanel_tabProfileLimits.ColumnCount = 1;
            tableLayoutPanel_tabProfileLimits.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel_tabProfileLimits.Controls.Add(splitContainerProfilesandLimits, 0, 0);
            tableLayoutPanel_tabProfileLimits.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel_tabProfileLimits.Location = new System.Drawing.Point(4, 4);
            tableLayoutPanel_tabProfileLimits.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            tableLayoutPanel_tabProfileLimits.Name = "tableLayoutPanel_tabProfileLimits";
            tableLayoutPanel_tabProfileLimits.RowCount = 1;
            tableLayoutPanel_tabProfileLimits.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel_tabProfileLimits.Size = new System.Drawing.Size(1043, 589);
            tableLayoutPanel_tabProfileLimits.TabIndex = 84;
            // 
            // splitContainerProfilesandLimits
            // 
            splitContainerProfilesandLimits.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainerProfilesandLimits.Location = new System.Drawing.Point(4, 4);
            splitContainerProfilesandLimits.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            splitContainerProfilesandLimits.Name = "splitContainerProfilesandLimits";
            // 
            // splitContainerProfilesandLimits.Panel1
            // 
            splitContainerProfilesandLimits.Panel1.Controls.Add(treeProfiles);
            splitContainerProfilesandLimits.Panel1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            // 
            // splitContainerProfilesandLimits.Panel2
            // 
            splitContainerProfilesandLimits.Panel2.BackColor = System.Drawing.Color.Transparent;
            splitContainerProfilesandLimits.Panel2.Controls.Add(tableLayoutPanel_SettingsPanel);
            splitContainerProfilesandLimits.Panel2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            splitContainerProfilesandLimits.Size = new System.Drawing.Size(1035, 581);
            splitContainerProfilesandLimits.SplitterDistance = 270;
            splitContainerProfilesandLimits.SplitterWidth = 5;
            splitContainerProfilesandLimits.TabIndex = 0;
            // 
            // treeProfiles
            // 
            treeProfiles.Dock = System.Windows.Forms.DockStyle.Fill;
            treeProfiles.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            treeProfiles.FullRowSelect = true;
            treeProfiles.HideSelection = false;
            treeProfiles.ImageIndex = 0;
            treeProfiles.ImageList = imageList1;
            treeProfiles.Location = new System.Drawing.Point(0, 0);
            treeProfiles.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            treeProfiles.Name = "treeProfiles";
            treeProfiles.SelectedImageIndex = 0;
            treeProfiles.ShowLines = false;
            treeProfiles.ShowRootLines = false;
            treeProfiles.Size = new System.Drawing.Size(270, 581);
            treeProfiles.TabIndex = 1;
            treeProfiles.DrawNode += treeProfiles_DrawNode;
            treeProfiles.AfterSelect += treeProfiles_AfterSelect;
            // 
            // imageList1
            // 
            imageList1.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("imageList1.ImageStream");
            imageList1.TransparentColor = System.Drawing.Color.Transparent;
            imageList1.Images.SetKeyName(0, "reddot");
            imageList1.Images.SetKeyName(1, "graydot");
            // 
            // tableLayoutPanel_SettingsPanel
            // 
            tableLayoutPanel_SettingsPanel.AutoScroll = true;
            tableLayoutPanel_SettingsPanel.AutoSize = true;
            tableLayoutPanel_SettingsPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tableLayoutPanel_SettingsPanel.ColumnCount = 2;
            tableLayoutPanel_SettingsPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel_SettingsPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel_SettingsPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            tableLayoutPanel_SettingsPanel.Controls.Add(hlpEnableLimits, 0, 0);
            tableLayoutPanel_SettingsPanel.Controls.Add(chkEnableLimits, 1, 0);
            tableLayoutPanel_SettingsPanel.Controls.Add(gbProfileLimits, 0, 1);
            tableLayoutPanel_SettingsPanel.Controls.Add(btnClearProfileLimitsAll, 1, 2);
            tableLayoutPanel_SettingsPanel.Controls.Add(buttonCopyProfileLimits, 1, 3);
            tableLayoutPanel_SettingsPanel.Controls.Add(hlpCopyProfileLimits, 0, 3);
            tableLayoutPanel_SettingsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel_SettingsPanel.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel_SettingsPanel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            tableLayoutPanel_SettingsPanel.Name = "tableLayoutPanel_SettingsPanel";
            tableLayoutPanel_SettingsPanel.RowCount = 4;
            tableLayoutPanel_SettingsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_SettingsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_SettingsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            tableLayoutPanel_SettingsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            tableLayoutPanel_SettingsPanel.Size = new System.Drawing.Size(760, 581);
            tableLayoutPanel_SettingsPanel.TabIndex = 84;
            // 
            // hlpEnableLimits
            // 
            hlpEnableLimits.Anchor = System.Windows.Forms.AnchorStyles.Left;
            hlpEnableLimits.Cursor = System.Windows.Forms.Cursors.Hand;
            hlpEnableLimits.Image = (System.Drawing.Image)resources.GetObject("hlpEnableLimits.Image");
            hlpEnableLimits.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            hlpEnableLimits.Location = new System.Drawing.Point(4, 4);
            hlpEnableLimits.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            hlpEnableLimits.MaximumSize = new System.Drawing.Size(560, 0);
            hlpEnableLimits.Name = "hlpEnableLimits";
            hlpEnableLimits.Size = new System.Drawing.Size(22, 22);
            hlpEnableLimits.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            hlpEnableLimits.TabIndex = 27;
            hlpEnableLimits.TabStop = false;
            hlpEnableLimits.Tag = "msg_hlpEnableLimits";
            hlpEnableLimits.Visible = false;
            hlpEnableLimits.Click += hlpToolTipClick;
            hlpEnableLimits.MouseLeave += hlpToolTip_MouseLeave;
            // 
            // chkEnableLimits
            // 
            chkEnableLimits.Anchor = System.Windows.Forms.AnchorStyles.Left;
            chkEnableLimits.AutoSize = true;
            chkEnableLimits.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            chkEnableLimits.Location = new System.Drawing.Point(33, 5);
            chkEnableLimits.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            chkEnableLimits.Name = "chkEnableLimits";
            chkEnableLimits.Size = new System.Drawing.Size(236, 20);
            chkEnableLimits.TabIndex = 0;
            chkEnableLimits.Text = "Enable limit checking for this profile";
            chkEnableLimits.UseVisualStyleBackColor = true;
            chkEnableLimits.Visible = false;
            chkEnableLimits.CheckedChanged += limitSettingChanged;
            // 
            // gbProfileLimits
            // 
            gbProfileLimits.AutoSize = true;
            gbProfileLimits.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tableLayoutPanel_SettingsPanel.SetColumnSpan(gbProfileLimits, 2);
            gbProfileLimits.Controls.Add(tableLayoutPanel_ProfileLimits);
            gbProfileLimits.Dock = System.Windows.Forms.DockStyle.Top;
            gbProfileLimits.Location = new System.Drawing.Point(3, 32);
            gbProfileLimits.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            gbProfileLimits.Name = "gbProfileLimits";
            gbProfileLimits.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            gbProfileLimits.Size = new System.Drawing.Size(754, 404);
            gbProfileLimits.TabIndex = 72;
            gbProfileLimits.TabStop = false;
            gbProfileLimits.Text = "Limits for this Profile";
            // 
            // tableLayoutPanel_ProfileLimits
            // 
            tableLayoutPanel_ProfileLimits.AutoSize = true;
            tableLayoutPanel_ProfileLimits.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tableLayoutPanel_ProfileLimits.ColumnCount = 8;
            tableLayoutPanel_ProfileLimits.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            tableLayoutPanel_ProfileLimits.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel_ProfileLimits.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel_ProfileLimits.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel_ProfileLimits.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel_ProfileLimits.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel_ProfileLimits.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            tableLayoutPanel_ProfileLimits.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 334F));
            tableLayoutPanel_ProfileLimits.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            tableLayoutPanel_ProfileLimits.Controls.Add(lblRequiredLimitsFootnote, 6, 14);
            tableLayoutPanel_ProfileLimits.Controls.Add(warnRequiredLimits, 5, 14);
            tableLayoutPanel_ProfileLimits.Controls.Add(labelWFSLimitRequired, 6, 12);
            tableLayoutPanel_ProfileLimits.Controls.Add(labelVoltsLimitRequired, 6, 10);
            tableLayoutPanel_ProfileLimits.Controls.Add(labelAmpsLimitRequired, 6, 8);
            tableLayoutPanel_ProfileLimits.Controls.Add(labelWeldDurationRequired, 6, 6);
            tableLayoutPanel_ProfileLimits.Controls.Add(labelWeldScoreLimitRequired, 6, 4);
            tableLayoutPanel_ProfileLimits.Controls.Add(hlpStartDelay, 1, 0);
            tableLayoutPanel_ProfileLimits.Controls.Add(lblStartDelay, 2, 0);
            tableLayoutPanel_ProfileLimits.Controls.Add(udStartDelay, 4, 0);
            tableLayoutPanel_ProfileLimits.Controls.Add(hlpEndDelay, 1, 1);
            tableLayoutPanel_ProfileLimits.Controls.Add(lblEndDelay, 2, 1);
            tableLayoutPanel_ProfileLimits.Controls.Add(udEndDelay, 4, 1);
            tableLayoutPanel_ProfileLimits.Controls.Add(hlpDiscardStartEnd, 1, 2);
            tableLayoutPanel_ProfileLimits.Controls.Add(chkDiscardStartEnd, 2, 2);
            tableLayoutPanel_ProfileLimits.Controls.Add(lblMinWeldScore, 2, 3);
            tableLayoutPanel_ProfileLimits.Controls.Add(udMinWeldScore, 4, 4);
            tableLayoutPanel_ProfileLimits.Controls.Add(chkEnableS, 5, 4);
            tableLayoutPanel_ProfileLimits.Controls.Add(hlpWeldDurationLimits, 1, 5);
            tableLayoutPanel_ProfileLimits.Controls.Add(lblTimeLim, 2, 5);
            tableLayoutPanel_ProfileLimits.Controls.Add(txtMinDuration, 2, 6);
            tableLayoutPanel_ProfileLimits.Controls.Add(txtMaxDuration, 4, 6);
            tableLayoutPanel_ProfileLimits.Controls.Add(chkEnableT, 5, 6);
            tableLayoutPanel_ProfileLimits.Controls.Add(lblAmpLim, 2, 7);
            tableLayoutPanel_ProfileLimits.Controls.Add(txtMinA, 2, 8);
            tableLayoutPanel_ProfileLimits.Controls.Add(txtMaxA, 4, 8);
            tableLayoutPanel_ProfileLimits.Controls.Add(chkEnableA, 5, 8);
            tableLayoutPanel_ProfileLimits.Controls.Add(lblVoltLim, 2, 9);
            tableLayoutPanel_ProfileLimits.Controls.Add(txtMinV, 2, 10);
            tableLayoutPanel_ProfileLimits.Controls.Add(txtMaxV, 4, 10);
            tableLayoutPanel_ProfileLimits.Controls.Add(chkEnableV, 5, 10);
            tableLayoutPanel_ProfileLimits.Controls.Add(lblWfsLim, 2, 11);
            tableLayoutPanel_ProfileLimits.Controls.Add(txtMinW, 2, 12);
            tableLayoutPanel_ProfileLimits.Controls.Add(txtMaxW, 4, 12);
            tableLayoutPanel_ProfileLimits.Controls.Add(chkEnableW, 5, 12);
            tableLayoutPanel_ProfileLimits.Controls.Add(lblTo1, 3, 6);
            tableLayoutPanel_ProfileLimits.Controls.Add(lblTo2, 3, 8);
            tableLayoutPanel_ProfileLimits.Controls.Add(lblTo3, 3, 10);
            tableLayoutPanel_ProfileLimits.Controls.Add(lblTo4, 3, 12);
            tableLayoutPanel_ProfileLimits.Controls.Add(chkStartDelay, 0, 0);
            tableLayoutPanel_ProfileLimits.Controls.Add(chkEndDelay, 0, 1);
            tableLayoutPanel_ProfileLimits.Controls.Add(chkDiscardWelds, 0, 2);
            tableLayoutPanel_ProfileLimits.Controls.Add(chkMinWeldScore, 0, 4);
            tableLayoutPanel_ProfileLimits.Controls.Add(chkWeldDuration, 0, 6);
            tableLayoutPanel_ProfileLimits.Controls.Add(chkAmpLimits, 0, 8);
            tableLayoutPanel_ProfileLimits.Controls.Add(chkVoltLimits, 0, 10);
            tableLayoutPanel_ProfileLimits.Controls.Add(chkWFSLimits, 0, 12);
            tableLayoutPanel_ProfileLimits.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel_ProfileLimits.Location = new System.Drawing.Point(4, 19);
            tableLayoutPanel_ProfileLimits.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            tableLayoutPanel_ProfileLimits.Name = "tableLayoutPanel_ProfileLimits";
            tableLayoutPanel_ProfileLimits.RowCount = 15;
            tableLayoutPanel_ProfileLimits.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_ProfileLimits.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_ProfileLimits.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_ProfileLimits.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_ProfileLimits.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_ProfileLimits.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_ProfileLimits.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_ProfileLimits.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_ProfileLimits.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_ProfileLimits.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_ProfileLimits.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_ProfileLimits.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_ProfileLimits.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_ProfileLimits.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_ProfileLimits.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 37F));
            tableLayoutPanel_ProfileLimits.Size = new System.Drawing.Size(746, 381);
            tableLayoutPanel_ProfileLimits.TabIndex = 84;
            // 
            // lblRequiredLimitsFootnote
            // 
            lblRequiredLimitsFootnote.AutoEllipsis = true;
            lblRequiredLimitsFootnote.AutoSize = true;
            tableLayoutPanel_ProfileLimits.SetColumnSpan(lblRequiredLimitsFootnote, 2);
            lblRequiredLimitsFootnote.Dock = System.Windows.Forms.DockStyle.Left;
            lblRequiredLimitsFootnote.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            lblRequiredLimitsFootnote.ForeColor = System.Drawing.Color.Red;
            lblRequiredLimitsFootnote.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblRequiredLimitsFootnote.Location = new System.Drawing.Point(390, 346);
            lblRequiredLimitsFootnote.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            lblRequiredLimitsFootnote.Name = "lblRequiredLimitsFootnote";
            lblRequiredLimitsFootnote.Size = new System.Drawing.Size(90, 33);
            lblRequiredLimitsFootnote.TabIndex = 92;
            lblRequiredLimitsFootnote.Text = "*  Required";
            lblRequiredLimitsFootnote.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            lblRequiredLimitsFootnote.Visible = false;
            // 
            // warnRequiredLimits
            // 
            warnRequiredLimits.Anchor = System.Windows.Forms.AnchorStyles.None;
            warnRequiredLimits.Cursor = System.Windows.Forms.Cursors.Default;
            warnRequiredLimits.Image = global::PowerWaveManager.Properties.Resources.warning;
            warnRequiredLimits.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            warnRequiredLimits.Location = new System.Drawing.Point(337, 351);
            warnRequiredLimits.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            warnRequiredLimits.Name = "warnRequiredLimits";
            warnRequiredLimits.Size = new System.Drawing.Size(22, 22);
            warnRequiredLimits.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            warnRequiredLimits.TabIndex = 91;
            warnRequiredLimits.TabStop = false;
            warnRequiredLimits.Tag = "pmcfg_warnRequiredLimits";
            warnRequiredLimits.Click += warnRequiredLimits_Click;
            warnRequiredLimits.MouseLeave += warnRequiredLimits_MouseLeave;
            // 
            // labelWFSLimitRequired
            // 
            labelWFSLimitRequired.Anchor = System.Windows.Forms.AnchorStyles.Left;
            labelWFSLimitRequired.AutoEllipsis = true;
            labelWFSLimitRequired.AutoSize = true;
            labelWFSLimitRequired.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            labelWFSLimitRequired.ForeColor = System.Drawing.Color.Red;
            labelWFSLimitRequired.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            labelWFSLimitRequired.Location = new System.Drawing.Point(387, 321);
            labelWFSLimitRequired.Margin = new System.Windows.Forms.Padding(0, 2, 3, 2);
            labelWFSLimitRequired.Name = "labelWFSLimitRequired";
            labelWFSLimitRequired.Size = new System.Drawing.Size(14, 17);
            labelWFSLimitRequired.TabIndex = 89;
            labelWFSLimitRequired.Text = "*";
            labelWFSLimitRequired.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            labelWFSLimitRequired.Visible = false;
            // 
            // labelVoltsLimitRequired
            // 
            labelVoltsLimitRequired.Anchor = System.Windows.Forms.AnchorStyles.Left;
            labelVoltsLimitRequired.AutoEllipsis = true;
            labelVoltsLimitRequired.AutoSize = true;
            labelVoltsLimitRequired.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            labelVoltsLimitRequired.ForeColor = System.Drawing.Color.Red;
            labelVoltsLimitRequired.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            labelVoltsLimitRequired.Location = new System.Drawing.Point(387, 271);
            labelVoltsLimitRequired.Margin = new System.Windows.Forms.Padding(0, 2, 3, 2);
            labelVoltsLimitRequired.Name = "labelVoltsLimitRequired";
            labelVoltsLimitRequired.Size = new System.Drawing.Size(14, 17);
            labelVoltsLimitRequired.TabIndex = 88;
            labelVoltsLimitRequired.Text = "*";
            labelVoltsLimitRequired.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            labelVoltsLimitRequired.Visible = false;
            // 
            // labelAmpsLimitRequired
            // 
            labelAmpsLimitRequired.Anchor = System.Windows.Forms.AnchorStyles.Left;
            labelAmpsLimitRequired.AutoEllipsis = true;
            labelAmpsLimitRequired.AutoSize = true;
            labelAmpsLimitRequired.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            labelAmpsLimitRequired.ForeColor = System.Drawing.Color.Red;
            labelAmpsLimitRequired.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            labelAmpsLimitRequired.Location = new System.Drawing.Point(387, 221);
            labelAmpsLimitRequired.Margin = new System.Windows.Forms.Padding(0, 2, 3, 2);
            labelAmpsLimitRequired.Name = "labelAmpsLimitRequired";
            labelAmpsLimitRequired.Size = new System.Drawing.Size(14, 17);
            labelAmpsLimitRequired.TabIndex = 87;
            labelAmpsLimitRequired.Text = "*";
            labelAmpsLimitRequired.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            labelAmpsLimitRequired.Visible = false;
            // 
            // labelWeldDurationRequired
            // 
            labelWeldDurationRequired.Anchor = System.Windows.Forms.AnchorStyles.Left;
            labelWeldDurationRequired.AutoEllipsis = true;
            labelWeldDurationRequired.AutoSize = true;
            labelWeldDurationRequired.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            labelWeldDurationRequired.ForeColor = System.Drawing.Color.Red;
            labelWeldDurationRequired.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            labelWeldDurationRequired.Location = new System.Drawing.Point(387, 173);
            labelWeldDurationRequired.Margin = new System.Windows.Forms.Padding(0, 2, 3, 2);
            labelWeldDurationRequired.Name = "labelWeldDurationRequired";
            labelWeldDurationRequired.Size = new System.Drawing.Size(14, 17);
            labelWeldDurationRequired.TabIndex = 86;
            labelWeldDurationRequired.Text = "*";
            labelWeldDurationRequired.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            labelWeldDurationRequired.Visible = false;
            // 
            // labelWeldScoreLimitRequired
            // 
            labelWeldScoreLimitRequired.Anchor = System.Windows.Forms.AnchorStyles.Left;
            labelWeldScoreLimitRequired.AutoEllipsis = true;
            labelWeldScoreLimitRequired.AutoSize = true;
            labelWeldScoreLimitRequired.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            labelWeldScoreLimitRequired.ForeColor = System.Drawing.Color.Red;
            labelWeldScoreLimitRequired.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            labelWeldScoreLimitRequired.Location = new System.Drawing.Point(387, 115);
            labelWeldScoreLimitRequired.Margin = new System.Windows.Forms.Padding(0, 2, 3, 2);
            labelWeldScoreLimitRequired.Name = "labelWeldScoreLimitRequired";
            labelWeldScoreLimitRequired.Size = new System.Drawing.Size(14, 17);
            labelWeldScoreLimitRequired.TabIndex = 85;
            labelWeldScoreLimitRequired.Text = "*";
            labelWeldScoreLimitRequired.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            labelWeldScoreLimitRequired.Visible = false;
            // 
            // hlpStartDelay
            // 
            hlpStartDelay.Anchor = System.Windows.Forms.AnchorStyles.Left;
            hlpStartDelay.Cursor = System.Windows.Forms.Cursors.Hand;
            hlpStartDelay.Image = (System.Drawing.Image)resources.GetObject("hlpStartDelay.Image");
            hlpStartDelay.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            hlpStartDelay.Location = new System.Drawing.Point(31, 4);
            hlpStartDelay.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            hlpStartDelay.MaximumSize = new System.Drawing.Size(560, 0);
            hlpStartDelay.Name = "hlpStartDelay";
            hlpStartDelay.Size = new System.Drawing.Size(22, 22);
            hlpStartDelay.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            hlpStartDelay.TabIndex = 30;
            hlpStartDelay.TabStop = false;
            hlpStartDelay.Tag = "msg_hlpStartDelay";
            hlpStartDelay.Click += hlpToolTipClick;
            hlpStartDelay.MouseLeave += hlpToolTip_MouseLeave;
            // 
            // lblStartDelay
            // 
            lblStartDelay.Anchor = System.Windows.Forms.AnchorStyles.Right;
            lblStartDelay.AutoEllipsis = true;
            lblStartDelay.AutoSize = true;
            tableLayoutPanel_ProfileLimits.SetColumnSpan(lblStartDelay, 2);
            lblStartDelay.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblStartDelay.Location = new System.Drawing.Point(84, 7);
            lblStartDelay.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            lblStartDelay.Name = "lblStartDelay";
            lblStartDelay.Size = new System.Drawing.Size(107, 16);
            lblStartDelay.TabIndex = 29;
            lblStartDelay.Text = "Start delay (sec):";
            lblStartDelay.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // udStartDelay
            // 
            udStartDelay.Anchor = System.Windows.Forms.AnchorStyles.Left;
            udStartDelay.BackColor = System.Drawing.SystemColors.Window;
            udStartDelay.DecimalPlaces = 1;
            udStartDelay.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            udStartDelay.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            udStartDelay.Location = new System.Drawing.Point(197, 3);
            udStartDelay.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            udStartDelay.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            udStartDelay.Minimum = new decimal(new int[] { 1, 0, 0, 65536 });
            udStartDelay.Name = "udStartDelay";
            udStartDelay.ReadOnly = true;
            udStartDelay.Size = new System.Drawing.Size(108, 24);
            udStartDelay.TabIndex = 79;
            udStartDelay.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            udStartDelay.Value = new decimal(new int[] { 5, 0, 0, 65536 });
            udStartDelay.ValueChanged += limitSettingChanged;
            // 
            // hlpEndDelay
            // 
            hlpEndDelay.Anchor = System.Windows.Forms.AnchorStyles.Left;
            hlpEndDelay.Cursor = System.Windows.Forms.Cursors.Hand;
            hlpEndDelay.Image = (System.Drawing.Image)resources.GetObject("hlpEndDelay.Image");
            hlpEndDelay.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            hlpEndDelay.Location = new System.Drawing.Point(31, 34);
            hlpEndDelay.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            hlpEndDelay.MaximumSize = new System.Drawing.Size(560, 0);
            hlpEndDelay.Name = "hlpEndDelay";
            hlpEndDelay.Size = new System.Drawing.Size(22, 22);
            hlpEndDelay.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            hlpEndDelay.TabIndex = 33;
            hlpEndDelay.TabStop = false;
            hlpEndDelay.Tag = "msg_hlpEndDelay";
            hlpEndDelay.Click += hlpToolTipClick;
            hlpEndDelay.MouseLeave += hlpToolTip_MouseLeave;
            // 
            // lblEndDelay
            // 
            lblEndDelay.Anchor = System.Windows.Forms.AnchorStyles.Right;
            lblEndDelay.AutoEllipsis = true;
            lblEndDelay.AutoSize = true;
            tableLayoutPanel_ProfileLimits.SetColumnSpan(lblEndDelay, 2);
            lblEndDelay.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblEndDelay.Location = new System.Drawing.Point(87, 37);
            lblEndDelay.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            lblEndDelay.Name = "lblEndDelay";
            lblEndDelay.Size = new System.Drawing.Size(104, 16);
            lblEndDelay.TabIndex = 32;
            lblEndDelay.Text = "End delay (sec):";
            lblEndDelay.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // udEndDelay
            // 
            udEndDelay.Anchor = System.Windows.Forms.AnchorStyles.Left;
            udEndDelay.BackColor = System.Drawing.SystemColors.Window;
            udEndDelay.DecimalPlaces = 1;
            udEndDelay.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            udEndDelay.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            udEndDelay.Location = new System.Drawing.Point(197, 33);
            udEndDelay.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            udEndDelay.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            udEndDelay.Name = "udEndDelay";
            udEndDelay.ReadOnly = true;
            udEndDelay.Size = new System.Drawing.Size(108, 24);
            udEndDelay.TabIndex = 80;
            udEndDelay.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            udEndDelay.Value = new decimal(new int[] { 5, 0, 0, 65536 });
            udEndDelay.ValueChanged += limitSettingChanged;
            // 
            // hlpDiscardStartEnd
            // 
            hlpDiscardStartEnd.Anchor = System.Windows.Forms.AnchorStyles.Right;
            hlpDiscardStartEnd.Cursor = System.Windows.Forms.Cursors.Hand;
            hlpDiscardStartEnd.Image = (System.Drawing.Image)resources.GetObject("hlpDiscardStartEnd.Image");
            hlpDiscardStartEnd.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            hlpDiscardStartEnd.Location = new System.Drawing.Point(31, 64);
            hlpDiscardStartEnd.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            hlpDiscardStartEnd.MaximumSize = new System.Drawing.Size(560, 0);
            hlpDiscardStartEnd.Name = "hlpDiscardStartEnd";
            hlpDiscardStartEnd.Size = new System.Drawing.Size(22, 22);
            hlpDiscardStartEnd.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            hlpDiscardStartEnd.TabIndex = 78;
            hlpDiscardStartEnd.TabStop = false;
            hlpDiscardStartEnd.Tag = "msg_hlpDiscardStartEnd";
            hlpDiscardStartEnd.Click += hlpToolTipClick;
            hlpDiscardStartEnd.MouseLeave += hlpToolTip_MouseLeave;
            // 
            // chkDiscardStartEnd
            // 
            chkDiscardStartEnd.Anchor = System.Windows.Forms.AnchorStyles.Left;
            chkDiscardStartEnd.AutoSize = true;
            tableLayoutPanel_ProfileLimits.SetColumnSpan(chkDiscardStartEnd, 4);
            chkDiscardStartEnd.Location = new System.Drawing.Point(60, 65);
            chkDiscardStartEnd.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            chkDiscardStartEnd.Name = "chkDiscardStartEnd";
            chkDiscardStartEnd.Size = new System.Drawing.Size(221, 20);
            chkDiscardStartEnd.TabIndex = 77;
            chkDiscardStartEnd.Text = "Discard welds shorter than 0 sec";
            chkDiscardStartEnd.UseVisualStyleBackColor = true;
            chkDiscardStartEnd.CheckedChanged += limitSettingChanged;
            // 
            // lblMinWeldScore
            // 
            lblMinWeldScore.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lblMinWeldScore.AutoEllipsis = true;
            lblMinWeldScore.AutoSize = true;
            tableLayoutPanel_ProfileLimits.SetColumnSpan(lblMinWeldScore, 4);
            lblMinWeldScore.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblMinWeldScore.Location = new System.Drawing.Point(60, 92);
            lblMinWeldScore.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            lblMinWeldScore.Name = "lblMinWeldScore";
            lblMinWeldScore.Size = new System.Drawing.Size(143, 16);
            lblMinWeldScore.TabIndex = 58;
            lblMinWeldScore.Text = "Minimum WeldScore™:";
            lblMinWeldScore.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // udMinWeldScore
            // 
            udMinWeldScore.Anchor = System.Windows.Forms.AnchorStyles.Left;
            udMinWeldScore.BackColor = System.Drawing.SystemColors.Window;
            udMinWeldScore.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            udMinWeldScore.Location = new System.Drawing.Point(197, 112);
            udMinWeldScore.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            udMinWeldScore.Maximum = new decimal(new int[] { 99, 0, 0, 0 });
            udMinWeldScore.Name = "udMinWeldScore";
            udMinWeldScore.ReadOnly = true;
            udMinWeldScore.Size = new System.Drawing.Size(108, 24);
            udMinWeldScore.TabIndex = 57;
            udMinWeldScore.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            udMinWeldScore.Value = new decimal(new int[] { 70, 0, 0, 0 });
            udMinWeldScore.ValueChanged += limitSettingChanged;
            // 
            // chkEnableS
            // 
            chkEnableS.Anchor = System.Windows.Forms.AnchorStyles.Left;
            chkEnableS.AutoSize = true;
            chkEnableS.Location = new System.Drawing.Point(312, 114);
            chkEnableS.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            chkEnableS.Name = "chkEnableS";
            chkEnableS.Size = new System.Drawing.Size(72, 20);
            chkEnableS.TabIndex = 72;
            chkEnableS.Text = "Enable";
            chkEnableS.UseVisualStyleBackColor = true;
            chkEnableS.CheckedChanged += limitSettingChanged;
            // 
            // hlpWeldDurationLimits
            // 
            hlpWeldDurationLimits.Anchor = System.Windows.Forms.AnchorStyles.Right;
            hlpWeldDurationLimits.Cursor = System.Windows.Forms.Cursors.Hand;
            hlpWeldDurationLimits.Image = (System.Drawing.Image)resources.GetObject("hlpWeldDurationLimits.Image");
            hlpWeldDurationLimits.Location = new System.Drawing.Point(31, 142);
            hlpWeldDurationLimits.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            hlpWeldDurationLimits.MaximumSize = new System.Drawing.Size(560, 0);
            hlpWeldDurationLimits.Name = "hlpWeldDurationLimits";
            hlpWeldDurationLimits.Size = new System.Drawing.Size(22, 22);
            hlpWeldDurationLimits.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            hlpWeldDurationLimits.TabIndex = 81;
            hlpWeldDurationLimits.TabStop = false;
            hlpWeldDurationLimits.Tag = "msg_hlpWeldDurationLimits";
            hlpWeldDurationLimits.Click += hlpToolTipClick;
            hlpWeldDurationLimits.MouseLeave += hlpToolTip_MouseLeave;
            // 
            // lblTimeLim
            // 
            lblTimeLim.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lblTimeLim.AutoEllipsis = true;
            lblTimeLim.AutoSize = true;
            tableLayoutPanel_ProfileLimits.SetColumnSpan(lblTimeLim, 4);
            lblTimeLim.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblTimeLim.Location = new System.Drawing.Point(60, 145);
            lblTimeLim.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            lblTimeLim.Name = "lblTimeLim";
            lblTimeLim.Size = new System.Drawing.Size(144, 16);
            lblTimeLim.TabIndex = 59;
            lblTimeLim.Text = "Weld duration limits (s):";
            lblTimeLim.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtMinDuration
            // 
            txtMinDuration.Anchor = System.Windows.Forms.AnchorStyles.Left;
            txtMinDuration.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            txtMinDuration.Location = new System.Drawing.Point(60, 170);
            txtMinDuration.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            txtMinDuration.Name = "txtMinDuration";
            txtMinDuration.Size = new System.Drawing.Size(107, 24);
            txtMinDuration.TabIndex = 41;
            txtMinDuration.TextChanged += limitSettingChanged;
            txtMinDuration.KeyPress += txtMaxDuration_KeyPress;
            // 
            // txtMaxDuration
            // 
            txtMaxDuration.Anchor = System.Windows.Forms.AnchorStyles.Left;
            txtMaxDuration.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            txtMaxDuration.Location = new System.Drawing.Point(197, 170);
            txtMaxDuration.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            txtMaxDuration.Name = "txtMaxDuration";
            txtMaxDuration.Size = new System.Drawing.Size(107, 24);
            txtMaxDuration.TabIndex = 83;
            txtMaxDuration.TextChanged += limitSettingChanged;
            txtMaxDuration.KeyPress += txtMaxDuration_KeyPress;
            txtMaxDuration.Validating += txtMaxDuration_Validating;
            // 
            // chkEnableT
            // 
            chkEnableT.Anchor = System.Windows.Forms.AnchorStyles.Left;
            chkEnableT.AutoSize = true;
            chkEnableT.Location = new System.Drawing.Point(312, 172);
            chkEnableT.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            chkEnableT.Name = "chkEnableT";
            chkEnableT.Size = new System.Drawing.Size(72, 20);
            chkEnableT.TabIndex = 73;
            chkEnableT.Text = "Enable";
            chkEnableT.UseVisualStyleBackColor = true;
            chkEnableT.CheckedChanged += limitSettingChanged;
            // 
            // lblAmpLim
            // 
            lblAmpLim.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lblAmpLim.AutoEllipsis = true;
            lblAmpLim.AutoSize = true;
            tableLayoutPanel_ProfileLimits.SetColumnSpan(lblAmpLim, 4);
            lblAmpLim.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblAmpLim.Location = new System.Drawing.Point(60, 198);
            lblAmpLim.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            lblAmpLim.Name = "lblAmpLim";
            lblAmpLim.Size = new System.Drawing.Size(127, 16);
            lblAmpLim.TabIndex = 63;
            lblAmpLim.Text = "Amperage limits (A):";
            lblAmpLim.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtMinA
            // 
            txtMinA.Anchor = System.Windows.Forms.AnchorStyles.Left;
            txtMinA.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            txtMinA.Location = new System.Drawing.Point(60, 218);
            txtMinA.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            txtMinA.Name = "txtMinA";
            txtMinA.Size = new System.Drawing.Size(107, 24);
            txtMinA.TabIndex = 60;
            txtMinA.TextChanged += limitSettingChanged;
            txtMinA.KeyPress += txtMaxDuration_KeyPress;
            // 
            // txtMaxA
            // 
            txtMaxA.Anchor = System.Windows.Forms.AnchorStyles.Left;
            txtMaxA.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            txtMaxA.Location = new System.Drawing.Point(197, 218);
            txtMaxA.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            txtMaxA.Name = "txtMaxA";
            txtMaxA.Size = new System.Drawing.Size(107, 24);
            txtMaxA.TabIndex = 61;
            txtMaxA.TextChanged += limitSettingChanged;
            txtMaxA.KeyPress += txtMaxDuration_KeyPress;
            // 
            // chkEnableA
            // 
            chkEnableA.Anchor = System.Windows.Forms.AnchorStyles.Left;
            chkEnableA.AutoSize = true;
            chkEnableA.Location = new System.Drawing.Point(312, 220);
            chkEnableA.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            chkEnableA.Name = "chkEnableA";
            chkEnableA.Size = new System.Drawing.Size(72, 20);
            chkEnableA.TabIndex = 74;
            chkEnableA.Text = "Enable";
            chkEnableA.UseVisualStyleBackColor = true;
            chkEnableA.CheckedChanged += limitSettingChanged;
            // 
            // lblVoltLim
            // 
            lblVoltLim.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lblVoltLim.AutoEllipsis = true;
            lblVoltLim.AutoSize = true;
            tableLayoutPanel_ProfileLimits.SetColumnSpan(lblVoltLim, 4);
            lblVoltLim.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblVoltLim.Location = new System.Drawing.Point(60, 246);
            lblVoltLim.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            lblVoltLim.Name = "lblVoltLim";
            lblVoltLim.Size = new System.Drawing.Size(110, 16);
            lblVoltLim.TabIndex = 67;
            lblVoltLim.Text = "Voltage limits (V):";
            lblVoltLim.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtMinV
            // 
            txtMinV.Anchor = System.Windows.Forms.AnchorStyles.Left;
            txtMinV.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            txtMinV.Location = new System.Drawing.Point(60, 268);
            txtMinV.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            txtMinV.Name = "txtMinV";
            txtMinV.Size = new System.Drawing.Size(107, 24);
            txtMinV.TabIndex = 64;
            txtMinV.TextChanged += limitSettingChanged;
            txtMinV.KeyPress += txtMaxDuration_KeyPress;
            // 
            // txtMaxV
            // 
            txtMaxV.Anchor = System.Windows.Forms.AnchorStyles.Left;
            txtMaxV.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            txtMaxV.Location = new System.Drawing.Point(198, 268);
            txtMaxV.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            txtMaxV.Name = "txtMaxV";
            txtMaxV.Size = new System.Drawing.Size(107, 24);
            txtMaxV.TabIndex = 65;
            txtMaxV.TextChanged += limitSettingChanged;
            txtMaxV.KeyPress += txtMaxDuration_KeyPress;
            // 
            // chkEnableV
            // 
            chkEnableV.Anchor = System.Windows.Forms.AnchorStyles.Left;
            chkEnableV.AutoSize = true;
            chkEnableV.Location = new System.Drawing.Point(312, 270);
            chkEnableV.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            chkEnableV.Name = "chkEnableV";
            chkEnableV.Size = new System.Drawing.Size(72, 20);
            chkEnableV.TabIndex = 75;
            chkEnableV.Text = "Enable";
            chkEnableV.UseVisualStyleBackColor = true;
            chkEnableV.CheckedChanged += limitSettingChanged;
            // 
            // lblWfsLim
            // 
            lblWfsLim.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lblWfsLim.AutoEllipsis = true;
            lblWfsLim.AutoSize = true;
            tableLayoutPanel_ProfileLimits.SetColumnSpan(lblWfsLim, 4);
            lblWfsLim.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblWfsLim.Location = new System.Drawing.Point(60, 298);
            lblWfsLim.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            lblWfsLim.Name = "lblWfsLim";
            lblWfsLim.Size = new System.Drawing.Size(176, 16);
            lblWfsLim.TabIndex = 71;
            lblWfsLim.Text = "Wire feed speed limits (ipm):";
            lblWfsLim.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtMinW
            // 
            txtMinW.Anchor = System.Windows.Forms.AnchorStyles.Left;
            txtMinW.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            txtMinW.Location = new System.Drawing.Point(60, 318);
            txtMinW.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            txtMinW.Name = "txtMinW";
            txtMinW.Size = new System.Drawing.Size(107, 24);
            txtMinW.TabIndex = 68;
            txtMinW.TextChanged += limitSettingChanged;
            txtMinW.KeyPress += txtMaxDuration_KeyPress;
            // 
            // txtMaxW
            // 
            txtMaxW.Anchor = System.Windows.Forms.AnchorStyles.Left;
            txtMaxW.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            txtMaxW.Location = new System.Drawing.Point(197, 318);
            txtMaxW.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            txtMaxW.Name = "txtMaxW";
            txtMaxW.Size = new System.Drawing.Size(107, 24);
            txtMaxW.TabIndex = 69;
            txtMaxW.TextChanged += limitSettingChanged;
            txtMaxW.KeyPress += txtMaxDuration_KeyPress;
            // 
            // chkEnableW
            // 
            chkEnableW.Anchor = System.Windows.Forms.AnchorStyles.Left;
            chkEnableW.AutoSize = true;
            chkEnableW.Location = new System.Drawing.Point(312, 320);
            chkEnableW.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            chkEnableW.Name = "chkEnableW";
            chkEnableW.Size = new System.Drawing.Size(72, 20);
            chkEnableW.TabIndex = 76;
            chkEnableW.Text = "Enable";
            chkEnableW.UseVisualStyleBackColor = true;
            chkEnableW.CheckedChanged += limitSettingChanged;
            // 
            // lblTo1
            // 
            lblTo1.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            lblTo1.AutoEllipsis = true;
            lblTo1.AutoSize = true;
            lblTo1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblTo1.Location = new System.Drawing.Point(173, 174);
            lblTo1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            lblTo1.Name = "lblTo1";
            lblTo1.Size = new System.Drawing.Size(18, 16);
            lblTo1.TabIndex = 44;
            lblTo1.Text = "to";
            lblTo1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTo2
            // 
            lblTo2.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            lblTo2.AutoEllipsis = true;
            lblTo2.AutoSize = true;
            lblTo2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblTo2.Location = new System.Drawing.Point(173, 222);
            lblTo2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            lblTo2.Name = "lblTo2";
            lblTo2.Size = new System.Drawing.Size(18, 16);
            lblTo2.TabIndex = 62;
            lblTo2.Text = "to";
            lblTo2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTo3
            // 
            lblTo3.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            lblTo3.AutoEllipsis = true;
            lblTo3.AutoSize = true;
            lblTo3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblTo3.Location = new System.Drawing.Point(173, 272);
            lblTo3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            lblTo3.Name = "lblTo3";
            lblTo3.Size = new System.Drawing.Size(18, 16);
            lblTo3.TabIndex = 66;
            lblTo3.Text = "to";
            lblTo3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTo4
            // 
            lblTo4.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            lblTo4.AutoEllipsis = true;
            lblTo4.AutoSize = true;
            lblTo4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblTo4.Location = new System.Drawing.Point(173, 322);
            lblTo4.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            lblTo4.Name = "lblTo4";
            lblTo4.Size = new System.Drawing.Size(18, 16);
            lblTo4.TabIndex = 70;
            lblTo4.Text = "to";
            lblTo4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // chkStartDelay
            // 
            chkStartDelay.AutoSize = true;
            chkStartDelay.Location = new System.Drawing.Point(4, 4);
            chkStartDelay.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            chkStartDelay.Name = "chkStartDelay";
            chkStartDelay.Size = new System.Drawing.Size(18, 17);
            chkStartDelay.TabIndex = 0;
            chkStartDelay.UseVisualStyleBackColor = true;
            chkStartDelay.Visible = false;
            // 
            // chkEndDelay
            // 
            chkEndDelay.AutoSize = true;
            chkEndDelay.Location = new System.Drawing.Point(4, 34);
            chkEndDelay.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            chkEndDelay.Name = "chkEndDelay";
            chkEndDelay.Size = new System.Drawing.Size(18, 17);
            chkEndDelay.TabIndex = 1;
            chkEndDelay.UseVisualStyleBackColor = true;
            chkEndDelay.Visible = false;
            // 
            // chkDiscardWelds
            // 
            chkDiscardWelds.AutoSize = true;
            chkDiscardWelds.Location = new System.Drawing.Point(4, 64);
            chkDiscardWelds.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            chkDiscardWelds.Name = "chkDiscardWelds";
            chkDiscardWelds.Size = new System.Drawing.Size(18, 17);
            chkDiscardWelds.TabIndex = 2;
            chkDiscardWelds.UseVisualStyleBackColor = true;
            chkDiscardWelds.Visible = false;
            // 
            // chkMinWeldScore
            // 
            chkMinWeldScore.AutoSize = true;
            chkMinWeldScore.Location = new System.Drawing.Point(4, 114);
            chkMinWeldScore.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            chkMinWeldScore.Name = "chkMinWeldScore";
            chkMinWeldScore.Size = new System.Drawing.Size(18, 17);
            chkMinWeldScore.TabIndex = 96;
            chkMinWeldScore.UseVisualStyleBackColor = true;
            chkMinWeldScore.Visible = false;
            // 
            // chkWeldDuration
            // 
            chkWeldDuration.AutoSize = true;
            chkWeldDuration.Location = new System.Drawing.Point(4, 172);
            chkWeldDuration.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            chkWeldDuration.Name = "chkWeldDuration";
            chkWeldDuration.Size = new System.Drawing.Size(18, 17);
            chkWeldDuration.TabIndex = 97;
            chkWeldDuration.UseVisualStyleBackColor = true;
            chkWeldDuration.Visible = false;
            // 
            // chkAmpLimits
            // 
            chkAmpLimits.AutoSize = true;
            chkAmpLimits.Location = new System.Drawing.Point(4, 220);
            chkAmpLimits.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            chkAmpLimits.Name = "chkAmpLimits";
            chkAmpLimits.Size = new System.Drawing.Size(18, 17);
            chkAmpLimits.TabIndex = 98;
            chkAmpLimits.UseVisualStyleBackColor = true;
            chkAmpLimits.Visible = false;
            // 
            // chkVoltLimits
            // 
            chkVoltLimits.AutoSize = true;
            chkVoltLimits.Location = new System.Drawing.Point(4, 268);
            chkVoltLimits.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            chkVoltLimits.Name = "chkVoltLimits";
            chkVoltLimits.Size = new System.Drawing.Size(18, 17);
            chkVoltLimits.TabIndex = 99;
            chkVoltLimits.UseVisualStyleBackColor = true;
            chkVoltLimits.Visible = false;
            // 
            // chkWFSLimits
            // 
            chkWFSLimits.AutoSize = true;
            chkWFSLimits.Location = new System.Drawing.Point(4, 320);
            chkWFSLimits.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            chkWFSLimits.Name = "chkWFSLimits";
            chkWFSLimits.Size = new System.Drawing.Size(18, 17);
            chkWFSLimits.TabIndex = 100;
            chkWFSLimits.UseVisualStyleBackColor = true;
            chkWFSLimits.Visible = false;
            // 
            // btnClearProfileLimitsAll
            // 
            btnClearProfileLimitsAll.AutoSize = true;
            btnClearProfileLimitsAll.Enabled = false;
            btnClearProfileLimitsAll.Location = new System.Drawing.Point(34, 442);
            btnClearProfileLimitsAll.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            btnClearProfileLimitsAll.Name = "btnClearProfileLimitsAll";
            btnClearProfileLimitsAll.Size = new System.Drawing.Size(212, 30);
            btnClearProfileLimitsAll.TabIndex = 73;
            btnClearProfileLimitsAll.Text = "Clear Limits - All Profiles";
            btnClearProfileLimitsAll.UseVisualStyleBackColor = true;
            btnClearProfileLimitsAll.Visible = false;
            btnClearProfileLimitsAll.Click += btnClearProfileLimitsAll_Click;
            // 
            // buttonCopyProfileLimits
            // 
            buttonCopyProfileLimits.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            buttonCopyProfileLimits.Location = new System.Drawing.Point(34, 480);
            buttonCopyProfileLimits.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            buttonCopyProfileLimits.Name = "buttonCopyProfileLimits";
            buttonCopyProfileLimits.Size = new System.Drawing.Size(367, 21);
            buttonCopyProfileLimits.TabIndex = 94;
            buttonCopyProfileLimits.Text = " Copy profile limits checked in 1st column";
            buttonCopyProfileLimits.UseVisualStyleBackColor = true;
            buttonCopyProfileLimits.Visible = false;
            buttonCopyProfileLimits.Click += buttonCopyProfile_Click;
            // 
            // hlpCopyProfileLimits
            // 
            hlpCopyProfileLimits.Cursor = System.Windows.Forms.Cursors.Hand;
            hlpCopyProfileLimits.Dock = System.Windows.Forms.DockStyle.Fill;
            hlpCopyProfileLimits.Image = (System.Drawing.Image)resources.GetObject("hlpCopyProfileLimits.Image");
            hlpCopyProfileLimits.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            hlpCopyProfileLimits.Location = new System.Drawing.Point(4, 480);
            hlpCopyProfileLimits.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            hlpCopyProfileLimits.MaximumSize = new System.Drawing.Size(560, 0);
            hlpCopyProfileLimits.Name = "hlpCopyProfileLimits";
            hlpCopyProfileLimits.Size = new System.Drawing.Size(22, 97);
            hlpCopyProfileLimits.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            hlpCopyProfileLimits.TabIndex = 95;
            hlpCopyProfileLimits.TabStop = false;
            hlpCopyProfileLimits.Tag = "msg_hlpCopyProfileLimits";
            hlpCopyProfileLimits.Visible = false;
            hlpCopyProfileLimits.Click += hlpToolTipClick;
            hlpCopyProfileLimits.MouseLeave += hlpToolTip_MouseLeave;
            // 
            // tabLimitActions
            // 
            tabLimitActions.Controls.Add(tableLayoutPanel_tabLimitActions);
            tabLimitActions.Location = new System.Drawing.Point(4, 25);
            tabLimitActions.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            tabLimitActions.Name = "tabLimitActions";
            tabLimitActions.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            tabLimitActions.Size = new System.Drawing.Size(1051, 597);
            tabLimitActions.TabIndex = 4;
            tabLimitActions.Text = "Limit Settings";
            tabLimitActions.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel_tabLimitActions
            // 
            tableLayoutPanel_tabLimitActions.AutoScroll = true;
            tableLayoutPanel_tabLimitActions.AutoSize = true;
            tableLayoutPanel_tabLimitActions.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tableLayoutPanel_tabLimitActions.ColumnCount = 8;
            tableLayoutPanel_tabLimitActions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel_tabLimitActions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel_tabLimitActions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel_tabLimitActions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel_tabLimitActions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel_tabLimitActions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel_tabLimitActions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel_tabLimitActions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel_tabLimitActions.Controls.Add(hlpRequiredLimits, 0, 0);
            tableLayoutPanel_tabLimitActions.Controls.Add(chkWFSLimitRequired, 1, 9);
            tableLayoutPanel_tabLimitActions.Controls.Add(chkVoltageLimitRequired, 1, 7);
            tableLayoutPanel_tabLimitActions.Controls.Add(chkCurrentLimitRequired, 1, 5);
            tableLayoutPanel_tabLimitActions.Controls.Add(chkWeldScoreLimitRequired, 1, 3);
            tableLayoutPanel_tabLimitActions.Controls.Add(lblLimRequired, 1, 0);
            tableLayoutPanel_tabLimitActions.Controls.Add(chkDurationLimitRequired, 1, 1);
            tableLayoutPanel_tabLimitActions.Controls.Add(lblWLP, 7, 0);
            tableLayoutPanel_tabLimitActions.Controls.Add(hlpLimitTolerance, 4, 0);
            tableLayoutPanel_tabLimitActions.Controls.Add(hlpWeldScoreLimitTolerance, 4, 4);
            tableLayoutPanel_tabLimitActions.Controls.Add(hlpLimitActions, 2, 0);
            tableLayoutPanel_tabLimitActions.Controls.Add(cbDurationLimit, 3, 2);
            tableLayoutPanel_tabLimitActions.Controls.Add(cbWeldScoreLimit, 3, 4);
            tableLayoutPanel_tabLimitActions.Controls.Add(udWeldScoreLimitTol, 5, 4);
            tableLayoutPanel_tabLimitActions.Controls.Add(cbAmperageLimit, 3, 6);
            tableLayoutPanel_tabLimitActions.Controls.Add(udAmperageLimitTol, 5, 6);
            tableLayoutPanel_tabLimitActions.Controls.Add(cbVoltageLimit, 3, 8);
            tableLayoutPanel_tabLimitActions.Controls.Add(udVoltageLimitTol, 5, 8);
            tableLayoutPanel_tabLimitActions.Controls.Add(cbWFSLimit, 3, 10);
            tableLayoutPanel_tabLimitActions.Controls.Add(udWFSLimitTol, 5, 10);
            tableLayoutPanel_tabLimitActions.Controls.Add(lblLimActions, 3, 0);
            tableLayoutPanel_tabLimitActions.Controls.Add(lblLimTolerance, 5, 0);
            tableLayoutPanel_tabLimitActions.Controls.Add(lblWfsLimAct, 2, 9);
            tableLayoutPanel_tabLimitActions.Controls.Add(lblVoltLimAct, 2, 7);
            tableLayoutPanel_tabLimitActions.Controls.Add(lblAmpLimAct, 2, 5);
            tableLayoutPanel_tabLimitActions.Controls.Add(lblWeldScoreLimAct, 2, 3);
            tableLayoutPanel_tabLimitActions.Controls.Add(lblTimeLimAct, 2, 1);
            tableLayoutPanel_tabLimitActions.Controls.Add(lblLimActInfo, 3, 11);
            tableLayoutPanel_tabLimitActions.Controls.Add(imgWarning, 2, 11);
            tableLayoutPanel_tabLimitActions.Controls.Add(hlpWLP, 6, 0);
            tableLayoutPanel_tabLimitActions.Controls.Add(udWFSWLP, 7, 10);
            tableLayoutPanel_tabLimitActions.Controls.Add(udVoltWLP, 7, 8);
            tableLayoutPanel_tabLimitActions.Controls.Add(udCurrentWLP, 7, 6);
            tableLayoutPanel_tabLimitActions.Controls.Add(udWeldScoreWLP, 7, 4);
            tableLayoutPanel_tabLimitActions.Controls.Add(udDurationWLP, 7, 2);
            tableLayoutPanel_tabLimitActions.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel_tabLimitActions.Location = new System.Drawing.Point(4, 4);
            tableLayoutPanel_tabLimitActions.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            tableLayoutPanel_tabLimitActions.Name = "tableLayoutPanel_tabLimitActions";
            tableLayoutPanel_tabLimitActions.RowCount = 12;
            tableLayoutPanel_tabLimitActions.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_tabLimitActions.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_tabLimitActions.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_tabLimitActions.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_tabLimitActions.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_tabLimitActions.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_tabLimitActions.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_tabLimitActions.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_tabLimitActions.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_tabLimitActions.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_tabLimitActions.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_tabLimitActions.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_tabLimitActions.Size = new System.Drawing.Size(1043, 589);
            tableLayoutPanel_tabLimitActions.TabIndex = 84;
            // 
            // hlpRequiredLimits
            // 
            hlpRequiredLimits.Anchor = System.Windows.Forms.AnchorStyles.Left;
            hlpRequiredLimits.Cursor = System.Windows.Forms.Cursors.Hand;
            hlpRequiredLimits.Image = global::PowerWaveManager.Properties.Resources.help;
            hlpRequiredLimits.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            hlpRequiredLimits.InitialImage = global::PowerWaveManager.Properties.Resources.help;
            hlpRequiredLimits.Location = new System.Drawing.Point(4, 4);
            hlpRequiredLimits.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            hlpRequiredLimits.MaximumSize = new System.Drawing.Size(560, 0);
            hlpRequiredLimits.Name = "hlpRequiredLimits";
            hlpRequiredLimits.Size = new System.Drawing.Size(22, 22);
            hlpRequiredLimits.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            hlpRequiredLimits.TabIndex = 104;
            hlpRequiredLimits.TabStop = false;
            hlpRequiredLimits.Tag = "msg_hlpRequiredLimits";
            hlpRequiredLimits.Click += hlpToolTipClick;
            hlpRequiredLimits.MouseLeave += hlpRequiredLimits_MouseLeave;
            // 
            // chkWFSLimitRequired
            // 
            chkWFSLimitRequired.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            chkWFSLimitRequired.AutoSize = true;
            chkWFSLimitRequired.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            chkWFSLimitRequired.Location = new System.Drawing.Point(34, 266);
            chkWFSLimitRequired.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            chkWFSLimitRequired.Name = "chkWFSLimitRequired";
            chkWFSLimitRequired.Size = new System.Drawing.Size(63, 17);
            chkWFSLimitRequired.TabIndex = 103;
            chkWFSLimitRequired.UseVisualStyleBackColor = true;
            chkWFSLimitRequired.CheckedChanged += LimitSetting_ValueChanged;
            // 
            // chkVoltageLimitRequired
            // 
            chkVoltageLimitRequired.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            chkVoltageLimitRequired.AutoSize = true;
            chkVoltageLimitRequired.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            chkVoltageLimitRequired.Location = new System.Drawing.Point(34, 208);
            chkVoltageLimitRequired.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            chkVoltageLimitRequired.Name = "chkVoltageLimitRequired";
            chkVoltageLimitRequired.Size = new System.Drawing.Size(63, 17);
            chkVoltageLimitRequired.TabIndex = 102;
            chkVoltageLimitRequired.UseVisualStyleBackColor = true;
            chkVoltageLimitRequired.CheckedChanged += LimitSetting_ValueChanged;
            // 
            // chkCurrentLimitRequired
            // 
            chkCurrentLimitRequired.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            chkCurrentLimitRequired.AutoSize = true;
            chkCurrentLimitRequired.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            chkCurrentLimitRequired.Location = new System.Drawing.Point(34, 150);
            chkCurrentLimitRequired.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            chkCurrentLimitRequired.Name = "chkCurrentLimitRequired";
            chkCurrentLimitRequired.Size = new System.Drawing.Size(63, 17);
            chkCurrentLimitRequired.TabIndex = 101;
            chkCurrentLimitRequired.UseVisualStyleBackColor = true;
            chkCurrentLimitRequired.CheckedChanged += LimitSetting_ValueChanged;
            // 
            // chkWeldScoreLimitRequired
            // 
            chkWeldScoreLimitRequired.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            chkWeldScoreLimitRequired.AutoSize = true;
            chkWeldScoreLimitRequired.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            chkWeldScoreLimitRequired.Location = new System.Drawing.Point(34, 92);
            chkWeldScoreLimitRequired.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            chkWeldScoreLimitRequired.Name = "chkWeldScoreLimitRequired";
            chkWeldScoreLimitRequired.Size = new System.Drawing.Size(63, 17);
            chkWeldScoreLimitRequired.TabIndex = 100;
            chkWeldScoreLimitRequired.UseVisualStyleBackColor = true;
            chkWeldScoreLimitRequired.CheckedChanged += chkWeldScoreLimitRequired_CheckedChanged;
            // 
            // lblLimRequired
            // 
            lblLimRequired.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lblLimRequired.AutoEllipsis = true;
            lblLimRequired.AutoSize = true;
            lblLimRequired.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblLimRequired.Location = new System.Drawing.Point(34, 7);
            lblLimRequired.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            lblLimRequired.Name = "lblLimRequired";
            lblLimRequired.Size = new System.Drawing.Size(63, 16);
            lblLimRequired.TabIndex = 99;
            lblLimRequired.Text = "Required";
            lblLimRequired.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chkDurationLimitRequired
            // 
            chkDurationLimitRequired.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            chkDurationLimitRequired.AutoSize = true;
            chkDurationLimitRequired.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            chkDurationLimitRequired.Location = new System.Drawing.Point(34, 34);
            chkDurationLimitRequired.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            chkDurationLimitRequired.Name = "chkDurationLimitRequired";
            chkDurationLimitRequired.RightToLeft = System.Windows.Forms.RightToLeft.No;
            chkDurationLimitRequired.Size = new System.Drawing.Size(63, 17);
            chkDurationLimitRequired.TabIndex = 97;
            chkDurationLimitRequired.UseVisualStyleBackColor = true;
            chkDurationLimitRequired.CheckedChanged += LimitSetting_ValueChanged;
            // 
            // lblWLP
            // 
            lblWLP.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lblWLP.AutoEllipsis = true;
            lblWLP.AutoSize = true;
            lblWLP.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            lblWLP.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblWLP.Location = new System.Drawing.Point(636, 6);
            lblWLP.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            lblWLP.Name = "lblWLP";
            lblWLP.Size = new System.Drawing.Size(162, 17);
            lblWLP.TabIndex = 90;
            lblWLP.Text = "Warning Level (Percent)";
            lblWLP.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // hlpLimitTolerance
            // 
            hlpLimitTolerance.Anchor = System.Windows.Forms.AnchorStyles.Left;
            hlpLimitTolerance.Cursor = System.Windows.Forms.Cursors.Hand;
            hlpLimitTolerance.Image = global::PowerWaveManager.Properties.Resources.help;
            hlpLimitTolerance.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            hlpLimitTolerance.InitialImage = global::PowerWaveManager.Properties.Resources.help;
            hlpLimitTolerance.Location = new System.Drawing.Point(428, 4);
            hlpLimitTolerance.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            hlpLimitTolerance.MaximumSize = new System.Drawing.Size(560, 0);
            hlpLimitTolerance.Name = "hlpLimitTolerance";
            hlpLimitTolerance.Size = new System.Drawing.Size(22, 22);
            hlpLimitTolerance.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            hlpLimitTolerance.TabIndex = 26;
            hlpLimitTolerance.TabStop = false;
            hlpLimitTolerance.Tag = "msg_hlpWeldDurationOOLimitActions";
            hlpLimitTolerance.Click += hlpToolTipClick;
            hlpLimitTolerance.MouseLeave += hlpToolTip_MouseLeave;
            // 
            // hlpWeldScoreLimitTolerance
            // 
            hlpWeldScoreLimitTolerance.Anchor = System.Windows.Forms.AnchorStyles.Left;
            hlpWeldScoreLimitTolerance.Cursor = System.Windows.Forms.Cursors.Hand;
            hlpWeldScoreLimitTolerance.Image = global::PowerWaveManager.Properties.Resources.help;
            hlpWeldScoreLimitTolerance.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            hlpWeldScoreLimitTolerance.InitialImage = global::PowerWaveManager.Properties.Resources.help;
            hlpWeldScoreLimitTolerance.Location = new System.Drawing.Point(428, 118);
            hlpWeldScoreLimitTolerance.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            hlpWeldScoreLimitTolerance.MaximumSize = new System.Drawing.Size(560, 0);
            hlpWeldScoreLimitTolerance.Name = "hlpWeldScoreLimitTolerance";
            hlpWeldScoreLimitTolerance.Size = new System.Drawing.Size(22, 22);
            hlpWeldScoreLimitTolerance.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            hlpWeldScoreLimitTolerance.TabIndex = 26;
            hlpWeldScoreLimitTolerance.TabStop = false;
            hlpWeldScoreLimitTolerance.Tag = "msg_hlpWeldScoreOOLimitAction";
            hlpWeldScoreLimitTolerance.Click += hlpToolTipClick;
            hlpWeldScoreLimitTolerance.MouseLeave += hlpToolTip_MouseLeave;
            // 
            // hlpLimitActions
            // 
            hlpLimitActions.Anchor = System.Windows.Forms.AnchorStyles.Right;
            hlpLimitActions.Cursor = System.Windows.Forms.Cursors.Hand;
            hlpLimitActions.Image = (System.Drawing.Image)resources.GetObject("hlpLimitActions.Image");
            hlpLimitActions.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            hlpLimitActions.Location = new System.Drawing.Point(105, 4);
            hlpLimitActions.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            hlpLimitActions.MaximumSize = new System.Drawing.Size(760, 0);
            hlpLimitActions.Name = "hlpLimitActions";
            hlpLimitActions.Size = new System.Drawing.Size(22, 22);
            hlpLimitActions.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            hlpLimitActions.TabIndex = 32;
            hlpLimitActions.TabStop = false;
            hlpLimitActions.Tag = "msg_hlpLimitActions";
            hlpLimitActions.Click += hlpToolTipClick;
            hlpLimitActions.MouseLeave += hlpToolTip_MouseLeave;
            // 
            // cbDurationLimit
            // 
            cbDurationLimit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            cbDurationLimit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbDurationLimit.DropDownWidth = 215;
            cbDurationLimit.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            cbDurationLimit.FormattingEnabled = true;
            cbDurationLimit.Location = new System.Drawing.Point(135, 59);
            cbDurationLimit.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            cbDurationLimit.MaximumSize = new System.Drawing.Size(399, 0);
            cbDurationLimit.MaxLength = 35;
            cbDurationLimit.Name = "cbDurationLimit";
            cbDurationLimit.Size = new System.Drawing.Size(285, 25);
            cbDurationLimit.TabIndex = 12;
            cbDurationLimit.SelectedIndexChanged += cbLimitAction_SelectedIndexChanged;
            // 
            // cbWeldScoreLimit
            // 
            cbWeldScoreLimit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            cbWeldScoreLimit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbWeldScoreLimit.DropDownWidth = 215;
            cbWeldScoreLimit.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            cbWeldScoreLimit.FormattingEnabled = true;
            cbWeldScoreLimit.Location = new System.Drawing.Point(135, 117);
            cbWeldScoreLimit.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            cbWeldScoreLimit.MaximumSize = new System.Drawing.Size(399, 0);
            cbWeldScoreLimit.MaxLength = 35;
            cbWeldScoreLimit.Name = "cbWeldScoreLimit";
            cbWeldScoreLimit.Size = new System.Drawing.Size(285, 25);
            cbWeldScoreLimit.TabIndex = 14;
            cbWeldScoreLimit.SelectedIndexChanged += cbLimitAction_SelectedIndexChanged;
            // 
            // udWeldScoreLimitTol
            // 
            udWeldScoreLimitTol.BackColor = System.Drawing.SystemColors.Window;
            udWeldScoreLimitTol.DecimalPlaces = 1;
            udWeldScoreLimitTol.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            udWeldScoreLimitTol.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            udWeldScoreLimitTol.Location = new System.Drawing.Point(458, 117);
            udWeldScoreLimitTol.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            udWeldScoreLimitTol.Name = "udWeldScoreLimitTol";
            udWeldScoreLimitTol.ReadOnly = true;
            udWeldScoreLimitTol.Size = new System.Drawing.Size(137, 24);
            udWeldScoreLimitTol.TabIndex = 80;
            udWeldScoreLimitTol.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            udWeldScoreLimitTol.ValueChanged += LimitSetting_ValueChanged;
            // 
            // cbAmperageLimit
            // 
            cbAmperageLimit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            cbAmperageLimit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbAmperageLimit.DropDownWidth = 215;
            cbAmperageLimit.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            cbAmperageLimit.FormattingEnabled = true;
            cbAmperageLimit.Location = new System.Drawing.Point(135, 175);
            cbAmperageLimit.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            cbAmperageLimit.MaximumSize = new System.Drawing.Size(399, 0);
            cbAmperageLimit.MaxLength = 35;
            cbAmperageLimit.Name = "cbAmperageLimit";
            cbAmperageLimit.Size = new System.Drawing.Size(285, 25);
            cbAmperageLimit.TabIndex = 16;
            cbAmperageLimit.SelectedIndexChanged += cbLimitAction_SelectedIndexChanged;
            // 
            // udAmperageLimitTol
            // 
            udAmperageLimitTol.Anchor = System.Windows.Forms.AnchorStyles.Left;
            udAmperageLimitTol.BackColor = System.Drawing.SystemColors.Window;
            udAmperageLimitTol.DecimalPlaces = 1;
            udAmperageLimitTol.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            udAmperageLimitTol.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            udAmperageLimitTol.Location = new System.Drawing.Point(458, 175);
            udAmperageLimitTol.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            udAmperageLimitTol.Name = "udAmperageLimitTol";
            udAmperageLimitTol.ReadOnly = true;
            udAmperageLimitTol.Size = new System.Drawing.Size(137, 24);
            udAmperageLimitTol.TabIndex = 81;
            udAmperageLimitTol.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            udAmperageLimitTol.ValueChanged += LimitSetting_ValueChanged;
            // 
            // cbVoltageLimit
            // 
            cbVoltageLimit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            cbVoltageLimit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbVoltageLimit.DropDownWidth = 215;
            cbVoltageLimit.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            cbVoltageLimit.FormattingEnabled = true;
            cbVoltageLimit.Location = new System.Drawing.Point(135, 233);
            cbVoltageLimit.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            cbVoltageLimit.MaximumSize = new System.Drawing.Size(399, 0);
            cbVoltageLimit.MaxLength = 35;
            cbVoltageLimit.Name = "cbVoltageLimit";
            cbVoltageLimit.Size = new System.Drawing.Size(285, 25);
            cbVoltageLimit.TabIndex = 18;
            cbVoltageLimit.SelectedIndexChanged += cbLimitAction_SelectedIndexChanged;
            // 
            // udVoltageLimitTol
            // 
            udVoltageLimitTol.Anchor = System.Windows.Forms.AnchorStyles.Left;
            udVoltageLimitTol.BackColor = System.Drawing.SystemColors.Window;
            udVoltageLimitTol.DecimalPlaces = 1;
            udVoltageLimitTol.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            udVoltageLimitTol.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            udVoltageLimitTol.Location = new System.Drawing.Point(458, 233);
            udVoltageLimitTol.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            udVoltageLimitTol.Name = "udVoltageLimitTol";
            udVoltageLimitTol.ReadOnly = true;
            udVoltageLimitTol.Size = new System.Drawing.Size(137, 24);
            udVoltageLimitTol.TabIndex = 82;
            udVoltageLimitTol.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            udVoltageLimitTol.ValueChanged += LimitSetting_ValueChanged;
            // 
            // cbWFSLimit
            // 
            cbWFSLimit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            cbWFSLimit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbWFSLimit.DropDownWidth = 215;
            cbWFSLimit.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            cbWFSLimit.FormattingEnabled = true;
            cbWFSLimit.Location = new System.Drawing.Point(135, 291);
            cbWFSLimit.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            cbWFSLimit.MaximumSize = new System.Drawing.Size(399, 0);
            cbWFSLimit.MaxLength = 35;
            cbWFSLimit.Name = "cbWFSLimit";
            cbWFSLimit.Size = new System.Drawing.Size(285, 25);
            cbWFSLimit.TabIndex = 20;
            cbWFSLimit.SelectedIndexChanged += cbLimitAction_SelectedIndexChanged;
            // 
            // udWFSLimitTol
            // 
            udWFSLimitTol.Anchor = System.Windows.Forms.AnchorStyles.Left;
            udWFSLimitTol.BackColor = System.Drawing.SystemColors.Window;
            udWFSLimitTol.DecimalPlaces = 1;
            udWFSLimitTol.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            udWFSLimitTol.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            udWFSLimitTol.Location = new System.Drawing.Point(458, 291);
            udWFSLimitTol.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            udWFSLimitTol.Name = "udWFSLimitTol";
            udWFSLimitTol.ReadOnly = true;
            udWFSLimitTol.Size = new System.Drawing.Size(137, 24);
            udWFSLimitTol.TabIndex = 83;
            udWFSLimitTol.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            udWFSLimitTol.ValueChanged += LimitSetting_ValueChanged;
            // 
            // lblLimActions
            // 
            lblLimActions.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lblLimActions.AutoEllipsis = true;
            lblLimActions.AutoSize = true;
            lblLimActions.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            lblLimActions.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblLimActions.Location = new System.Drawing.Point(135, 6);
            lblLimActions.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            lblLimActions.Name = "lblLimActions";
            lblLimActions.Size = new System.Drawing.Size(126, 17);
            lblLimActions.TabIndex = 31;
            lblLimActions.Text = "Out-of-limit actions";
            lblLimActions.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblLimTolerance
            // 
            lblLimTolerance.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lblLimTolerance.AutoEllipsis = true;
            lblLimTolerance.AutoSize = true;
            lblLimTolerance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            lblLimTolerance.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblLimTolerance.Location = new System.Drawing.Point(458, 6);
            lblLimTolerance.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            lblLimTolerance.Name = "lblLimTolerance";
            lblLimTolerance.Size = new System.Drawing.Size(140, 17);
            lblLimTolerance.TabIndex = 25;
            lblLimTolerance.Text = "Out-of-limit tolerance";
            lblLimTolerance.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblWfsLimAct
            // 
            lblWfsLimAct.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lblWfsLimAct.AutoEllipsis = true;
            lblWfsLimAct.AutoSize = true;
            tableLayoutPanel_tabLimitActions.SetColumnSpan(lblWfsLimAct, 4);
            lblWfsLimAct.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblWfsLimAct.Location = new System.Drawing.Point(105, 266);
            lblWfsLimAct.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            lblWfsLimAct.Name = "lblWfsLimAct";
            lblWfsLimAct.Size = new System.Drawing.Size(205, 16);
            lblWfsLimAct.TabIndex = 19;
            lblWfsLimAct.Text = "Action on Wire Feed Speed Limit:";
            lblWfsLimAct.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblVoltLimAct
            // 
            lblVoltLimAct.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lblVoltLimAct.AutoEllipsis = true;
            lblVoltLimAct.AutoSize = true;
            tableLayoutPanel_tabLimitActions.SetColumnSpan(lblVoltLimAct, 4);
            lblVoltLimAct.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblVoltLimAct.Location = new System.Drawing.Point(105, 208);
            lblVoltLimAct.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            lblVoltLimAct.Name = "lblVoltLimAct";
            lblVoltLimAct.Size = new System.Drawing.Size(145, 16);
            lblVoltLimAct.TabIndex = 17;
            lblVoltLimAct.Text = "Action on Voltage Limit:";
            lblVoltLimAct.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblAmpLimAct
            // 
            lblAmpLimAct.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lblAmpLimAct.AutoEllipsis = true;
            lblAmpLimAct.AutoSize = true;
            tableLayoutPanel_tabLimitActions.SetColumnSpan(lblAmpLimAct, 4);
            lblAmpLimAct.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblAmpLimAct.Location = new System.Drawing.Point(105, 150);
            lblAmpLimAct.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            lblAmpLimAct.Name = "lblAmpLimAct";
            lblAmpLimAct.Size = new System.Drawing.Size(162, 16);
            lblAmpLimAct.TabIndex = 15;
            lblAmpLimAct.Text = "Action on Amperage Limit:";
            lblAmpLimAct.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblWeldScoreLimAct
            // 
            lblWeldScoreLimAct.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lblWeldScoreLimAct.AutoEllipsis = true;
            lblWeldScoreLimAct.AutoSize = true;
            tableLayoutPanel_tabLimitActions.SetColumnSpan(lblWeldScoreLimAct, 4);
            lblWeldScoreLimAct.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblWeldScoreLimAct.Location = new System.Drawing.Point(105, 92);
            lblWeldScoreLimAct.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            lblWeldScoreLimAct.Name = "lblWeldScoreLimAct";
            lblWeldScoreLimAct.Size = new System.Drawing.Size(175, 16);
            lblWeldScoreLimAct.TabIndex = 13;
            lblWeldScoreLimAct.Text = "Action on WeldScore™ Limit:";
            lblWeldScoreLimAct.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTimeLimAct
            // 
            lblTimeLimAct.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lblTimeLimAct.AutoEllipsis = true;
            lblTimeLimAct.AutoSize = true;
            tableLayoutPanel_tabLimitActions.SetColumnSpan(lblTimeLimAct, 4);
            lblTimeLimAct.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblTimeLimAct.Location = new System.Drawing.Point(105, 34);
            lblTimeLimAct.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            lblTimeLimAct.Name = "lblTimeLimAct";
            lblTimeLimAct.Size = new System.Drawing.Size(148, 16);
            lblTimeLimAct.TabIndex = 11;
            lblTimeLimAct.Text = "Action on Duration Limit:";
            lblTimeLimAct.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblLimActInfo
            // 
            lblLimActInfo.AutoEllipsis = true;
            lblLimActInfo.AutoSize = true;
            lblLimActInfo.BackColor = System.Drawing.Color.Transparent;
            tableLayoutPanel_tabLimitActions.SetColumnSpan(lblLimActInfo, 3);
            lblLimActInfo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            lblLimActInfo.ForeColor = System.Drawing.Color.Red;
            lblLimActInfo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblLimActInfo.Location = new System.Drawing.Point(135, 324);
            lblLimActInfo.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            lblLimActInfo.MaximumSize = new System.Drawing.Size(267, 0);
            lblLimActInfo.Name = "lblLimActInfo";
            lblLimActInfo.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            lblLimActInfo.Size = new System.Drawing.Size(265, 59);
            lblLimActInfo.TabIndex = 88;
            lblLimActInfo.Text = "Setting the action to \"Fault System\" may cause welding to stop unexpectedly.";
            // 
            // hlpWLP
            // 
            hlpWLP.Anchor = System.Windows.Forms.AnchorStyles.Left;
            hlpWLP.Cursor = System.Windows.Forms.Cursors.Hand;
            hlpWLP.Image = global::PowerWaveManager.Properties.Resources.help;
            hlpWLP.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            hlpWLP.InitialImage = global::PowerWaveManager.Properties.Resources.help;
            hlpWLP.Location = new System.Drawing.Point(606, 4);
            hlpWLP.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            hlpWLP.MaximumSize = new System.Drawing.Size(560, 0);
            hlpWLP.Name = "hlpWLP";
            hlpWLP.Size = new System.Drawing.Size(22, 22);
            hlpWLP.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            hlpWLP.TabIndex = 89;
            hlpWLP.TabStop = false;
            hlpWLP.Tag = "msg_hlpWarningLevelPercentage";
            hlpWLP.Click += hlpToolTipClick;
            hlpWLP.MouseLeave += hlpToolTip_MouseLeave;
            // 
            // udWFSWLP
            // 
            udWFSWLP.BackColor = System.Drawing.SystemColors.Window;
            udWFSWLP.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            udWFSWLP.Location = new System.Drawing.Point(636, 291);
            udWFSWLP.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            udWFSWLP.Maximum = new decimal(new int[] { 50, 0, 0, 0 });
            udWFSWLP.Name = "udWFSWLP";
            udWFSWLP.ReadOnly = true;
            udWFSWLP.Size = new System.Drawing.Size(137, 24);
            udWFSWLP.TabIndex = 95;
            udWFSWLP.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            udWFSWLP.ValueChanged += WLP_ValueChanged;
            // 
            // udVoltWLP
            // 
            udVoltWLP.BackColor = System.Drawing.SystemColors.Window;
            udVoltWLP.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            udVoltWLP.Location = new System.Drawing.Point(636, 233);
            udVoltWLP.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            udVoltWLP.Maximum = new decimal(new int[] { 50, 0, 0, 0 });
            udVoltWLP.Name = "udVoltWLP";
            udVoltWLP.ReadOnly = true;
            udVoltWLP.Size = new System.Drawing.Size(137, 24);
            udVoltWLP.TabIndex = 94;
            udVoltWLP.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            udVoltWLP.ValueChanged += WLP_ValueChanged;
            // 
            // udCurrentWLP
            // 
            udCurrentWLP.BackColor = System.Drawing.SystemColors.Window;
            udCurrentWLP.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            udCurrentWLP.Location = new System.Drawing.Point(636, 175);
            udCurrentWLP.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            udCurrentWLP.Maximum = new decimal(new int[] { 50, 0, 0, 0 });
            udCurrentWLP.Name = "udCurrentWLP";
            udCurrentWLP.ReadOnly = true;
            udCurrentWLP.Size = new System.Drawing.Size(137, 24);
            udCurrentWLP.TabIndex = 93;
            udCurrentWLP.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            udCurrentWLP.ValueChanged += WLP_ValueChanged;
            // 
            // udWeldScoreWLP
            // 
            udWeldScoreWLP.BackColor = System.Drawing.SystemColors.Window;
            udWeldScoreWLP.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            udWeldScoreWLP.Location = new System.Drawing.Point(636, 117);
            udWeldScoreWLP.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            udWeldScoreWLP.Maximum = new decimal(new int[] { 50, 0, 0, 0 });
            udWeldScoreWLP.Name = "udWeldScoreWLP";
            udWeldScoreWLP.ReadOnly = true;
            udWeldScoreWLP.Size = new System.Drawing.Size(137, 24);
            udWeldScoreWLP.TabIndex = 92;
            udWeldScoreWLP.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            udWeldScoreWLP.ValueChanged += WLP_ValueChanged;
            // 
            // udDurationWLP
            // 
            udDurationWLP.BackColor = System.Drawing.SystemColors.Window;
            udDurationWLP.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            udDurationWLP.Location = new System.Drawing.Point(636, 59);
            udDurationWLP.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            udDurationWLP.Maximum = new decimal(new int[] { 50, 0, 0, 0 });
            udDurationWLP.Name = "udDurationWLP";
            udDurationWLP.ReadOnly = true;
            udDurationWLP.Size = new System.Drawing.Size(137, 24);
            udDurationWLP.TabIndex = 91;
            udDurationWLP.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            udDurationWLP.ValueChanged += WLP_ValueChanged;
            // 
            // tabWirePackage
            // 
            tabWirePackage.Controls.Add(tableLayoutPanel_tabWirePackage);
            tabWirePackage.Location = new System.Drawing.Point(4, 25);
            tabWirePackage.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            tabWirePackage.Name = "tabWirePackage";
            tabWirePackage.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            tabWirePackage.Size = new System.Drawing.Size(1051, 597);
            tabWirePackage.TabIndex = 1;
            tabWirePackage.Text = "Wire package";
            tabWirePackage.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel_tabWirePackage
            // 
            tableLayoutPanel_tabWirePackage.AutoSize = true;
            tableLayoutPanel_tabWirePackage.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tableLayoutPanel_tabWirePackage.ColumnCount = 9;
            tableLayoutPanel_tabWirePackage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel_tabWirePackage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel_tabWirePackage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel_tabWirePackage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel_tabWirePackage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel_tabWirePackage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel_tabWirePackage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel_tabWirePackage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tableLayoutPanel_tabWirePackage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel_tabWirePackage.Controls.Add(hlpHyperFillDiameter, 2, 6);
            tableLayoutPanel_tabWirePackage.Controls.Add(lblNeedUpdatedPMFirmware, 6, 3);
            tableLayoutPanel_tabWirePackage.Controls.Add(lblInitWeight, 0, 3);
            tableLayoutPanel_tabWirePackage.Controls.Add(txtInitialWeight, 1, 3);
            tableLayoutPanel_tabWirePackage.Controls.Add(lblCurWeight, 0, 4);
            tableLayoutPanel_tabWirePackage.Controls.Add(txtCurrentWeight, 1, 4);
            tableLayoutPanel_tabWirePackage.Controls.Add(btnReplenish, 2, 4);
            tableLayoutPanel_tabWirePackage.Controls.Add(lblWarnWeight, 0, 5);
            tableLayoutPanel_tabWirePackage.Controls.Add(txtWarningWeight, 1, 5);
            tableLayoutPanel_tabWirePackage.Controls.Add(hlpWarningWeight, 2, 5);
            tableLayoutPanel_tabWirePackage.Controls.Add(lblWireDiam, 0, 6);
            tableLayoutPanel_tabWirePackage.Controls.Add(txtWireDiameter, 1, 6);
            tableLayoutPanel_tabWirePackage.Controls.Add(lblWireDriveName, 0, 9);
            tableLayoutPanel_tabWirePackage.Controls.Add(hlpConsumableWeightsDisabled, 3, 5);
            tableLayoutPanel_tabWirePackage.Controls.Add(lblModuleSelect, 0, 1);
            tableLayoutPanel_tabWirePackage.Controls.Add(comboModuleSelect, 1, 1);
            tableLayoutPanel_tabWirePackage.Controls.Add(cbMetalDensity, 1, 7);
            tableLayoutPanel_tabWirePackage.Controls.Add(txtMetalDensity, 5, 7);
            tableLayoutPanel_tabWirePackage.Controls.Add(lblMetalDens, 0, 7);
            tableLayoutPanel_tabWirePackage.Controls.Add(txtWireDriveName, 1, 9);
            tableLayoutPanel_tabWirePackage.Controls.Add(lblConsSerialNum, 0, 8);
            tableLayoutPanel_tabWirePackage.Controls.Add(txtConsSerialNum, 1, 8);
            tableLayoutPanel_tabWirePackage.Controls.Add(btnBlinkLight, 6, 1);
            tableLayoutPanel_tabWirePackage.Controls.Add(txtWDModel, 0, 2);
            tableLayoutPanel_tabWirePackage.Controls.Add(lblWDModel, 1, 2);
            tableLayoutPanel_tabWirePackage.Controls.Add(lblMultipleLegacyInfo, 1, 10);
            tableLayoutPanel_tabWirePackage.Controls.Add(ssnLabel, 5, 2);
            tableLayoutPanel_tabWirePackage.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel_tabWirePackage.Location = new System.Drawing.Point(4, 4);
            tableLayoutPanel_tabWirePackage.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            tableLayoutPanel_tabWirePackage.Name = "tableLayoutPanel_tabWirePackage";
            tableLayoutPanel_tabWirePackage.RowCount = 12;
            tableLayoutPanel_tabWirePackage.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_tabWirePackage.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            tableLayoutPanel_tabWirePackage.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            tableLayoutPanel_tabWirePackage.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_tabWirePackage.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_tabWirePackage.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_tabWirePackage.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_tabWirePackage.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            tableLayoutPanel_tabWirePackage.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            tableLayoutPanel_tabWirePackage.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_tabWirePackage.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_tabWirePackage.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel_tabWirePackage.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            tableLayoutPanel_tabWirePackage.Size = new System.Drawing.Size(1043, 589);
            tableLayoutPanel_tabWirePackage.TabIndex = 19;
            // 
            // hlpHyperFillDiameter
            // 
            hlpHyperFillDiameter.Anchor = System.Windows.Forms.AnchorStyles.Left;
            hlpHyperFillDiameter.Cursor = System.Windows.Forms.Cursors.Hand;
            hlpHyperFillDiameter.Enabled = false;
            hlpHyperFillDiameter.Image = (System.Drawing.Image)resources.GetObject("hlpHyperFillDiameter.Image");
            hlpHyperFillDiameter.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            hlpHyperFillDiameter.Location = new System.Drawing.Point(349, 162);
            hlpHyperFillDiameter.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            hlpHyperFillDiameter.MaximumSize = new System.Drawing.Size(560, 0);
            hlpHyperFillDiameter.Name = "hlpHyperFillDiameter";
            hlpHyperFillDiameter.Size = new System.Drawing.Size(22, 22);
            hlpHyperFillDiameter.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            hlpHyperFillDiameter.TabIndex = 35;
            hlpHyperFillDiameter.TabStop = false;
            hlpHyperFillDiameter.Tag = "msg_hlpHyperFillDiameter";
            hlpHyperFillDiameter.Visible = false;
            hlpHyperFillDiameter.Click += hlpToolTipClick;
            hlpHyperFillDiameter.MouseLeave += hlpToolTip_MouseLeave;
            // 
            // lblNeedUpdatedPMFirmware
            // 
            lblNeedUpdatedPMFirmware.AutoEllipsis = true;
            lblNeedUpdatedPMFirmware.AutoSize = true;
            tableLayoutPanel_tabWirePackage.SetColumnSpan(lblNeedUpdatedPMFirmware, 3);
            lblNeedUpdatedPMFirmware.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            lblNeedUpdatedPMFirmware.ForeColor = System.Drawing.Color.Red;
            lblNeedUpdatedPMFirmware.Location = new System.Drawing.Point(658, 62);
            lblNeedUpdatedPMFirmware.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            lblNeedUpdatedPMFirmware.MaximumSize = new System.Drawing.Size(400, 0);
            lblNeedUpdatedPMFirmware.Name = "lblNeedUpdatedPMFirmware";
            lblNeedUpdatedPMFirmware.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            tableLayoutPanel_tabWirePackage.SetRowSpan(lblNeedUpdatedPMFirmware, 5);
            lblNeedUpdatedPMFirmware.Size = new System.Drawing.Size(377, 76);
            lblNeedUpdatedPMFirmware.TabIndex = 33;
            lblNeedUpdatedPMFirmware.Text = "Warning: Wire package weight features are not supported in CheckPoint for devices with older firmware. Please update the firmware in your Power Source or PowerMeter UI module.\r\n";
            lblNeedUpdatedPMFirmware.Visible = false;
            // 
            // lblInitWeight
            // 
            lblInitWeight.Anchor = System.Windows.Forms.AnchorStyles.Right;
            lblInitWeight.AutoEllipsis = true;
            lblInitWeight.AutoSize = true;
            lblInitWeight.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblInitWeight.Location = new System.Drawing.Point(66, 66);
            lblInitWeight.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            lblInitWeight.MaximumSize = new System.Drawing.Size(380, 0);
            lblInitWeight.Name = "lblInitWeight";
            lblInitWeight.Size = new System.Drawing.Size(160, 16);
            lblInitWeight.TabIndex = 1;
            lblInitWeight.Text = "Initial package weight (lb):";
            lblInitWeight.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtInitialWeight
            // 
            txtInitialWeight.Anchor = System.Windows.Forms.AnchorStyles.Left;
            txtInitialWeight.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            txtInitialWeight.Location = new System.Drawing.Point(234, 62);
            txtInitialWeight.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            txtInitialWeight.Name = "txtInitialWeight";
            txtInitialWeight.Size = new System.Drawing.Size(107, 24);
            txtInitialWeight.TabIndex = 0;
            txtInitialWeight.TextChanged += WirePackageProperty_TextChanged;
            // 
            // lblCurWeight
            // 
            lblCurWeight.Anchor = System.Windows.Forms.AnchorStyles.Right;
            lblCurWeight.AutoEllipsis = true;
            lblCurWeight.AutoSize = true;
            lblCurWeight.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblCurWeight.Location = new System.Drawing.Point(111, 99);
            lblCurWeight.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            lblCurWeight.MaximumSize = new System.Drawing.Size(380, 0);
            lblCurWeight.Name = "lblCurWeight";
            lblCurWeight.Size = new System.Drawing.Size(115, 16);
            lblCurWeight.TabIndex = 3;
            lblCurWeight.Text = "Current weight (lb):";
            lblCurWeight.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtCurrentWeight
            // 
            txtCurrentWeight.Anchor = System.Windows.Forms.AnchorStyles.Left;
            txtCurrentWeight.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            txtCurrentWeight.Location = new System.Drawing.Point(234, 95);
            txtCurrentWeight.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            txtCurrentWeight.Name = "txtCurrentWeight";
            txtCurrentWeight.Size = new System.Drawing.Size(107, 24);
            txtCurrentWeight.TabIndex = 2;
            txtCurrentWeight.TextChanged += txtCurrentWeight_TextChanged;
            txtCurrentWeight.Validated += txtCurrentWeight_Validated;
            // 
            // btnReplenish
            // 
            btnReplenish.Anchor = System.Windows.Forms.AnchorStyles.Left;
            btnReplenish.AutoSize = true;
            btnReplenish.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tableLayoutPanel_tabWirePackage.SetColumnSpan(btnReplenish, 3);
            btnReplenish.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            btnReplenish.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            btnReplenish.Location = new System.Drawing.Point(349, 94);
            btnReplenish.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            btnReplenish.Name = "btnReplenish";
            btnReplenish.Size = new System.Drawing.Size(75, 27);
            btnReplenish.TabIndex = 18;
            btnReplenish.Text = "Replenish";
            btnReplenish.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            btnReplenish.UseVisualStyleBackColor = true;
            btnReplenish.Click += btnReplenish_Click;
            // 
            // lblWarnWeight
            // 
            lblWarnWeight.Anchor = System.Windows.Forms.AnchorStyles.Right;
            lblWarnWeight.AutoEllipsis = true;
            lblWarnWeight.AutoSize = true;
            lblWarnWeight.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblWarnWeight.Location = new System.Drawing.Point(103, 133);
            lblWarnWeight.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            lblWarnWeight.MaximumSize = new System.Drawing.Size(380, 0);
            lblWarnWeight.Name = "lblWarnWeight";
            lblWarnWeight.Size = new System.Drawing.Size(123, 16);
            lblWarnWeight.TabIndex = 5;
            lblWarnWeight.Text = "Warning weight (lb):";
            lblWarnWeight.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtWarningWeight
            // 
            txtWarningWeight.Anchor = System.Windows.Forms.AnchorStyles.Left;
            txtWarningWeight.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            txtWarningWeight.Location = new System.Drawing.Point(234, 129);
            txtWarningWeight.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            txtWarningWeight.Name = "txtWarningWeight";
            txtWarningWeight.Size = new System.Drawing.Size(107, 24);
            txtWarningWeight.TabIndex = 4;
            txtWarningWeight.TextChanged += WirePackageProperty_TextChanged;
            // 
            // hlpWarningWeight
            // 
            hlpWarningWeight.Anchor = System.Windows.Forms.AnchorStyles.Left;
            hlpWarningWeight.Cursor = System.Windows.Forms.Cursors.Hand;
            hlpWarningWeight.Enabled = false;
            hlpWarningWeight.Image = (System.Drawing.Image)resources.GetObject("hlpWarningWeight.Image");
            hlpWarningWeight.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            hlpWarningWeight.Location = new System.Drawing.Point(349, 130);
            hlpWarningWeight.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            hlpWarningWeight.MaximumSize = new System.Drawing.Size(560, 0);
            hlpWarningWeight.Name = "hlpWarningWeight";
            hlpWarningWeight.Size = new System.Drawing.Size(22, 22);
            hlpWarningWeight.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            hlpWarningWeight.TabIndex = 16;
            hlpWarningWeight.TabStop = false;
            hlpWarningWeight.Tag = "msg_hlpWarningWeight";
            hlpWarningWeight.Visible = false;
            hlpWarningWeight.Click += hlpToolTipClick;
            hlpWarningWeight.MouseLeave += hlpToolTip_MouseLeave;
            // 
            // lblWireDiam
            // 
            lblWireDiam.Anchor = System.Windows.Forms.AnchorStyles.Right;
            lblWireDiam.AutoEllipsis = true;
            lblWireDiam.AutoSize = true;
            lblWireDiam.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblWireDiam.Location = new System.Drawing.Point(111, 165);
            lblWireDiam.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            lblWireDiam.MaximumSize = new System.Drawing.Size(380, 0);
            lblWireDiam.Name = "lblWireDiam";
            lblWireDiam.Size = new System.Drawing.Size(115, 16);
            lblWireDiam.TabIndex = 7;
            lblWireDiam.Text = "Wire diameter (in):";
            lblWireDiam.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtWireDiameter
            // 
            txtWireDiameter.Anchor = System.Windows.Forms.AnchorStyles.Left;
            txtWireDiameter.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            txtWireDiameter.Location = new System.Drawing.Point(234, 161);
            txtWireDiameter.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            txtWireDiameter.Name = "txtWireDiameter";
            txtWireDiameter.Size = new System.Drawing.Size(107, 24);
            txtWireDiameter.TabIndex = 6;
            txtWireDiameter.TextChanged += WirePackageProperty_TextChanged;
            // 
            // lblWireDriveName
            // 
            lblWireDriveName.Anchor = System.Windows.Forms.AnchorStyles.Right;
            lblWireDriveName.AutoEllipsis = true;
            lblWireDriveName.AutoSize = true;
            lblWireDriveName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblWireDriveName.Location = new System.Drawing.Point(110, 262);
            lblWireDriveName.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            lblWireDriveName.MaximumSize = new System.Drawing.Size(380, 0);
            lblWireDriveName.Name = "lblWireDriveName";
            lblWireDriveName.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblWireDriveName.Size = new System.Drawing.Size(116, 16);
            lblWireDriveName.TabIndex = 9;
            lblWireDriveName.Text = "Wire Drive Name :";
            lblWireDriveName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // hlpConsumableWeightsDisabled
            // 
            hlpConsumableWeightsDisabled.Anchor = System.Windows.Forms.AnchorStyles.Left;
            hlpConsumableWeightsDisabled.Cursor = System.Windows.Forms.Cursors.Hand;
            hlpConsumableWeightsDisabled.Image = (System.Drawing.Image)resources.GetObject("hlpConsumableWeightsDisabled.Image");
            hlpConsumableWeightsDisabled.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            hlpConsumableWeightsDisabled.Location = new System.Drawing.Point(379, 130);
            hlpConsumableWeightsDisabled.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            hlpConsumableWeightsDisabled.MaximumSize = new System.Drawing.Size(560, 0);
            hlpConsumableWeightsDisabled.Name = "hlpConsumableWeightsDisabled";
            hlpConsumableWeightsDisabled.Size = new System.Drawing.Size(22, 22);
            hlpConsumableWeightsDisabled.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            hlpConsumableWeightsDisabled.TabIndex = 22;
            hlpConsumableWeightsDisabled.TabStop = false;
            hlpConsumableWeightsDisabled.Tag = "msg_hlpWirePackageWeightDisabledForMultipleWireDrives";
            hlpConsumableWeightsDisabled.Click += hlpConsumableWeightsDisabled_Click;
            hlpConsumableWeightsDisabled.MouseLeave += hlpConsumableWeightsDisabled_MouseLeave;
            // 
            // lblModuleSelect
            // 
            lblModuleSelect.Anchor = System.Windows.Forms.AnchorStyles.Right;
            lblModuleSelect.AutoSize = true;
            lblModuleSelect.Location = new System.Drawing.Point(4, 7);
            lblModuleSelect.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            lblModuleSelect.Name = "lblModuleSelect";
            lblModuleSelect.Size = new System.Drawing.Size(222, 16);
            lblModuleSelect.TabIndex = 23;
            lblModuleSelect.Text = "Select Feedhead Controller Module:";
            lblModuleSelect.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // comboModuleSelect
            // 
            comboModuleSelect.Anchor = System.Windows.Forms.AnchorStyles.Left;
            tableLayoutPanel_tabWirePackage.SetColumnSpan(comboModuleSelect, 5);
            comboModuleSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboModuleSelect.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            comboModuleSelect.FormattingEnabled = true;
            comboModuleSelect.Location = new System.Drawing.Point(234, 4);
            comboModuleSelect.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            comboModuleSelect.Name = "comboModuleSelect";
            comboModuleSelect.Size = new System.Drawing.Size(416, 25);
            comboModuleSelect.TabIndex = 24;
            comboModuleSelect.SelectedIndexChanged += comboModuleSelect_SelectedIndexChanged;
            // 
            // cbMetalDensity
            // 
            cbMetalDensity.Anchor = System.Windows.Forms.AnchorStyles.Left;
            tableLayoutPanel_tabWirePackage.SetColumnSpan(cbMetalDensity, 4);
            cbMetalDensity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbMetalDensity.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            cbMetalDensity.FormattingEnabled = true;
            cbMetalDensity.Location = new System.Drawing.Point(234, 193);
            cbMetalDensity.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            cbMetalDensity.Name = "cbMetalDensity";
            cbMetalDensity.Size = new System.Drawing.Size(213, 25);
            cbMetalDensity.TabIndex = 10;
            cbMetalDensity.SelectedIndexChanged += cbMetalDensity_SelectedIndexChanged;
            // 
            // txtMetalDensity
            // 
            txtMetalDensity.Anchor = System.Windows.Forms.AnchorStyles.Left;
            txtMetalDensity.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            txtMetalDensity.Location = new System.Drawing.Point(455, 193);
            txtMetalDensity.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            txtMetalDensity.Name = "txtMetalDensity";
            txtMetalDensity.Size = new System.Drawing.Size(125, 24);
            txtMetalDensity.TabIndex = 8;
            txtMetalDensity.TextChanged += WirePackageProperty_TextChanged;
            // 
            // lblMetalDens
            // 
            lblMetalDens.Anchor = System.Windows.Forms.AnchorStyles.Right;
            lblMetalDens.AutoEllipsis = true;
            lblMetalDens.AutoSize = true;
            lblMetalDens.Location = new System.Drawing.Point(97, 196);
            lblMetalDens.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            lblMetalDens.Name = "lblMetalDens";
            lblMetalDens.Size = new System.Drawing.Size(129, 16);
            lblMetalDens.TabIndex = 26;
            lblMetalDens.Text = "Metal density (lb/in³):";
            lblMetalDens.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtWireDriveName
            // 
            txtWireDriveName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            tableLayoutPanel_tabWirePackage.SetColumnSpan(txtWireDriveName, 3);
            txtWireDriveName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            txtWireDriveName.Location = new System.Drawing.Point(234, 258);
            txtWireDriveName.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            txtWireDriveName.MaxLength = 16;
            txtWireDriveName.Name = "txtWireDriveName";
            txtWireDriveName.Size = new System.Drawing.Size(167, 24);
            txtWireDriveName.TabIndex = 27;
            txtWireDriveName.TextChanged += WirePackageProperty_TextChanged;
            // 
            // lblConsSerialNum
            // 
            lblConsSerialNum.Anchor = System.Windows.Forms.AnchorStyles.Right;
            lblConsSerialNum.AutoEllipsis = true;
            lblConsSerialNum.AutoSize = true;
            lblConsSerialNum.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblConsSerialNum.Location = new System.Drawing.Point(68, 229);
            lblConsSerialNum.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            lblConsSerialNum.MaximumSize = new System.Drawing.Size(380, 0);
            lblConsSerialNum.Name = "lblConsSerialNum";
            lblConsSerialNum.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblConsSerialNum.Size = new System.Drawing.Size(158, 16);
            lblConsSerialNum.TabIndex = 28;
            lblConsSerialNum.Text = "Consumable Lot Number:";
            lblConsSerialNum.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtConsSerialNum
            // 
            txtConsSerialNum.Anchor = System.Windows.Forms.AnchorStyles.Left;
            tableLayoutPanel_tabWirePackage.SetColumnSpan(txtConsSerialNum, 5);
            txtConsSerialNum.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            txtConsSerialNum.Location = new System.Drawing.Point(234, 225);
            txtConsSerialNum.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            txtConsSerialNum.MaxLength = 32;
            txtConsSerialNum.Name = "txtConsSerialNum";
            txtConsSerialNum.Size = new System.Drawing.Size(283, 24);
            txtConsSerialNum.TabIndex = 29;
            txtConsSerialNum.TextChanged += WirePackageProperty_TextChanged;
            // 
            // btnBlinkLight
            // 
            btnBlinkLight.Anchor = System.Windows.Forms.AnchorStyles.Left;
            tableLayoutPanel_tabWirePackage.SetColumnSpan(btnBlinkLight, 3);
            btnBlinkLight.Location = new System.Drawing.Point(658, 4);
            btnBlinkLight.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            btnBlinkLight.Name = "btnBlinkLight";
            btnBlinkLight.Size = new System.Drawing.Size(152, 23);
            btnBlinkLight.TabIndex = 25;
            btnBlinkLight.Text = "Blink Status Light";
            btnBlinkLight.UseVisualStyleBackColor = true;
            btnBlinkLight.Click += btnBlinkLight_Click;
            // 
            // txtWDModel
            // 
            txtWDModel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            txtWDModel.AutoEllipsis = true;
            txtWDModel.AutoSize = true;
            txtWDModel.Location = new System.Drawing.Point(112, 36);
            txtWDModel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            txtWDModel.Name = "txtWDModel";
            txtWDModel.Size = new System.Drawing.Size(114, 16);
            txtWDModel.TabIndex = 30;
            txtWDModel.Text = "Wire Drive Model:";
            // 
            // lblWDModel
            // 
            lblWDModel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lblWDModel.AutoSize = true;
            tableLayoutPanel_tabWirePackage.SetColumnSpan(lblWDModel, 3);
            lblWDModel.Location = new System.Drawing.Point(234, 36);
            lblWDModel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            lblWDModel.Name = "lblWDModel";
            lblWDModel.Size = new System.Drawing.Size(26, 16);
            lblWDModel.TabIndex = 31;
            lblWDModel.Text = "n/a";
            // 
            // lblMultipleLegacyInfo
            // 
            lblMultipleLegacyInfo.AutoEllipsis = true;
            lblMultipleLegacyInfo.AutoSize = true;
            tableLayoutPanel_tabWirePackage.SetColumnSpan(lblMultipleLegacyInfo, 6);
            lblMultipleLegacyInfo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            lblMultipleLegacyInfo.ForeColor = System.Drawing.Color.Red;
            lblMultipleLegacyInfo.Location = new System.Drawing.Point(234, 290);
            lblMultipleLegacyInfo.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            lblMultipleLegacyInfo.MaximumSize = new System.Drawing.Size(400, 0);
            lblMultipleLegacyInfo.Name = "lblMultipleLegacyInfo";
            lblMultipleLegacyInfo.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            lblMultipleLegacyInfo.Size = new System.Drawing.Size(397, 59);
            lblMultipleLegacyInfo.TabIndex = 32;
            lblMultipleLegacyInfo.Text = "Warning: Wire package weight features are disabled for power sources with multiple Legacy Wire Drives. Please update the firmware in your Legacy Wire Drives.\r\n";
            lblMultipleLegacyInfo.Visible = false;
            // 
            // ssnLabel
            // 
            ssnLabel.AutoSize = true;
            ssnLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            ssnLabel.Location = new System.Drawing.Point(455, 31);
            ssnLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            ssnLabel.Name = "ssnLabel";
            ssnLabel.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            ssnLabel.Size = new System.Drawing.Size(195, 27);
            ssnLabel.TabIndex = 34;
            ssnLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            ssnLabel.Visible = false;
            // 
            // tabMisc
            // 
            tabMisc.Controls.Add(tableLayoutPanel_tabMisc);
            tabMisc.Location = new System.Drawing.Point(4, 25);
            tabMisc.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            tabMisc.Name = "tabMisc";
            tabMisc.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            tabMisc.Size = new System.Drawing.Size(1051, 597);
            tabMisc.TabIndex = 6;
            tabMisc.Text = "Miscellaneous";
            tabMisc.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel_tabMisc
            // 
            tableLayoutPanel_tabMisc.AutoSize = true;
            tableLayoutPanel_tabMisc.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tableLayoutPanel_tabMisc.ColumnCount = 1;
            tableLayoutPanel_tabMisc.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel_tabMisc.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            tableLayoutPanel_tabMisc.Controls.Add(gbPartSerialNo, 0, 0);
            tableLayoutPanel_tabMisc.Controls.Add(gbConsSerialNo, 0, 2);
            tableLayoutPanel_tabMisc.Controls.Add(gbOperSerialNo, 0, 1);
            tableLayoutPanel_tabMisc.Controls.Add(tableLayoutPanel1, 0, 3);
            tableLayoutPanel_tabMisc.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel_tabMisc.Location = new System.Drawing.Point(4, 4);
            tableLayoutPanel_tabMisc.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            tableLayoutPanel_tabMisc.Name = "tableLayoutPanel_tabMisc";
            tableLayoutPanel_tabMisc.RowCount = 4;
            tableLayoutPanel_tabMisc.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_tabMisc.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_tabMisc.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_tabMisc.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel_tabMisc.Size = new System.Drawing.Size(1043, 589);
            tableLayoutPanel_tabMisc.TabIndex = 14;
            // 
            // gbPartSerialNo
            // 
            gbPartSerialNo.AutoSize = true;
            gbPartSerialNo.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            gbPartSerialNo.Controls.Add(tableLayoutPanel_PartSerialNumber);
            gbPartSerialNo.Dock = System.Windows.Forms.DockStyle.Top;
            gbPartSerialNo.Location = new System.Drawing.Point(4, 4);
            gbPartSerialNo.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            gbPartSerialNo.Name = "gbPartSerialNo";
            gbPartSerialNo.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            gbPartSerialNo.Size = new System.Drawing.Size(1035, 82);
            gbPartSerialNo.TabIndex = 11;
            gbPartSerialNo.TabStop = false;
            gbPartSerialNo.Text = "Part serial number";
            // 
            // tableLayoutPanel_PartSerialNumber
            // 
            tableLayoutPanel_PartSerialNumber.AutoSize = true;
            tableLayoutPanel_PartSerialNumber.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tableLayoutPanel_PartSerialNumber.ColumnCount = 6;
            tableLayoutPanel_PartSerialNumber.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel_PartSerialNumber.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel_PartSerialNumber.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel_PartSerialNumber.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel_PartSerialNumber.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel_PartSerialNumber.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel_PartSerialNumber.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            tableLayoutPanel_PartSerialNumber.Controls.Add(lblCurSerNo, 5, 0);
            tableLayoutPanel_PartSerialNumber.Controls.Add(lblPartSerialNo, 5, 1);
            tableLayoutPanel_PartSerialNumber.Controls.Add(hlpBarCode, 0, 1);
            tableLayoutPanel_PartSerialNumber.Controls.Add(lblSerialNumber, 1, 0);
            tableLayoutPanel_PartSerialNumber.Controls.Add(txtPartSerialNo, 1, 1);
            tableLayoutPanel_PartSerialNumber.Controls.Add(btnSetSerialNo, 2, 1);
            tableLayoutPanel_PartSerialNumber.Controls.Add(hlpSerialNumber, 3, 1);
            tableLayoutPanel_PartSerialNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel_PartSerialNumber.Location = new System.Drawing.Point(4, 19);
            tableLayoutPanel_PartSerialNumber.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            tableLayoutPanel_PartSerialNumber.Name = "tableLayoutPanel_PartSerialNumber";
            tableLayoutPanel_PartSerialNumber.RowCount = 2;
            tableLayoutPanel_PartSerialNumber.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_PartSerialNumber.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_PartSerialNumber.Size = new System.Drawing.Size(1027, 59);
            tableLayoutPanel_PartSerialNumber.TabIndex = 14;
            // 
            // lblCurSerNo
            // 
            lblCurSerNo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lblCurSerNo.AutoEllipsis = true;
            lblCurSerNo.AutoSize = true;
            lblCurSerNo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblCurSerNo.Location = new System.Drawing.Point(334, 4);
            lblCurSerNo.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            lblCurSerNo.Name = "lblCurSerNo";
            lblCurSerNo.Size = new System.Drawing.Size(100, 16);
            lblCurSerNo.TabIndex = 11;
            lblCurSerNo.Text = "Current number:";
            // 
            // lblPartSerialNo
            // 
            lblPartSerialNo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lblPartSerialNo.AutoEllipsis = true;
            lblPartSerialNo.AutoSize = true;
            lblPartSerialNo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            lblPartSerialNo.ForeColor = System.Drawing.SystemColors.Highlight;
            lblPartSerialNo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblPartSerialNo.Location = new System.Drawing.Point(334, 33);
            lblPartSerialNo.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            lblPartSerialNo.Name = "lblPartSerialNo";
            lblPartSerialNo.Size = new System.Drawing.Size(33, 17);
            lblPartSerialNo.TabIndex = 12;
            lblPartSerialNo.Text = "n/a";
            lblPartSerialNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // hlpBarCode
            // 
            hlpBarCode.Anchor = System.Windows.Forms.AnchorStyles.Right;
            hlpBarCode.Cursor = System.Windows.Forms.Cursors.Hand;
            hlpBarCode.Image = (System.Drawing.Image)resources.GetObject("hlpBarCode.Image");
            hlpBarCode.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            hlpBarCode.Location = new System.Drawing.Point(4, 30);
            hlpBarCode.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            hlpBarCode.MaximumSize = new System.Drawing.Size(364, 111);
            hlpBarCode.Name = "hlpBarCode";
            hlpBarCode.Size = new System.Drawing.Size(22, 22);
            hlpBarCode.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            hlpBarCode.TabIndex = 13;
            hlpBarCode.TabStop = false;
            hlpBarCode.Tag = "msg_hlpBarCode";
            hlpBarCode.Click += hlpToolTipClick;
            hlpBarCode.MouseLeave += hlpToolTip_MouseLeave;
            // 
            // lblSerialNumber
            // 
            lblSerialNumber.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lblSerialNumber.AutoEllipsis = true;
            lblSerialNumber.AutoSize = true;
            tableLayoutPanel_PartSerialNumber.SetColumnSpan(lblSerialNumber, 3);
            lblSerialNumber.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblSerialNumber.Location = new System.Drawing.Point(34, 4);
            lblSerialNumber.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            lblSerialNumber.Name = "lblSerialNumber";
            lblSerialNumber.Size = new System.Drawing.Size(152, 16);
            lblSerialNumber.TabIndex = 0;
            lblSerialNumber.Text = "Enter new serial number:";
            // 
            // txtPartSerialNo
            // 
            txtPartSerialNo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            txtPartSerialNo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            txtPartSerialNo.Location = new System.Drawing.Point(34, 29);
            txtPartSerialNo.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            txtPartSerialNo.MaxLength = 32;
            txtPartSerialNo.Name = "txtPartSerialNo";
            txtPartSerialNo.Size = new System.Drawing.Size(216, 24);
            txtPartSerialNo.TabIndex = 1;
            txtPartSerialNo.KeyDown += txtSerialNumber_KeyDown1;
            txtPartSerialNo.KeyPress += txtSerialNumber_KeyPress;
            // 
            // btnSetSerialNo
            // 
            btnSetSerialNo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            btnSetSerialNo.AutoSize = true;
            btnSetSerialNo.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            btnSetSerialNo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            btnSetSerialNo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            btnSetSerialNo.Location = new System.Drawing.Point(258, 28);
            btnSetSerialNo.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            btnSetSerialNo.Name = "btnSetSerialNo";
            btnSetSerialNo.Size = new System.Drawing.Size(38, 27);
            btnSetSerialNo.TabIndex = 10;
            btnSetSerialNo.Text = "Set";
            btnSetSerialNo.UseVisualStyleBackColor = true;
            btnSetSerialNo.Click += btnSetPartSerialNo_Click;
            // 
            // hlpSerialNumber
            // 
            hlpSerialNumber.Anchor = System.Windows.Forms.AnchorStyles.Left;
            hlpSerialNumber.Cursor = System.Windows.Forms.Cursors.Hand;
            hlpSerialNumber.Image = (System.Drawing.Image)resources.GetObject("hlpSerialNumber.Image");
            hlpSerialNumber.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            hlpSerialNumber.Location = new System.Drawing.Point(304, 30);
            hlpSerialNumber.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            hlpSerialNumber.MaximumSize = new System.Drawing.Size(560, 0);
            hlpSerialNumber.Name = "hlpSerialNumber";
            hlpSerialNumber.Size = new System.Drawing.Size(22, 22);
            hlpSerialNumber.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            hlpSerialNumber.TabIndex = 9;
            hlpSerialNumber.TabStop = false;
            hlpSerialNumber.Tag = "msg_hlpSerialNumber";
            hlpSerialNumber.Click += hlpToolTipClick;
            hlpSerialNumber.MouseLeave += hlpToolTip_MouseLeave;
            // 
            // gbConsSerialNo
            // 
            gbConsSerialNo.AutoSize = true;
            gbConsSerialNo.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            gbConsSerialNo.Controls.Add(tableLayoutPanel_ConsSerialNo);
            gbConsSerialNo.Dock = System.Windows.Forms.DockStyle.Top;
            gbConsSerialNo.Location = new System.Drawing.Point(4, 184);
            gbConsSerialNo.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            gbConsSerialNo.Name = "gbConsSerialNo";
            gbConsSerialNo.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            gbConsSerialNo.Size = new System.Drawing.Size(1035, 82);
            gbConsSerialNo.TabIndex = 13;
            gbConsSerialNo.TabStop = false;
            gbConsSerialNo.Text = "Consumable serial number";
            // 
            // tableLayoutPanel_ConsSerialNo
            // 
            tableLayoutPanel_ConsSerialNo.AutoSize = true;
            tableLayoutPanel_ConsSerialNo.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tableLayoutPanel_ConsSerialNo.ColumnCount = 6;
            tableLayoutPanel_ConsSerialNo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel_ConsSerialNo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel_ConsSerialNo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel_ConsSerialNo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel_ConsSerialNo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel_ConsSerialNo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel_ConsSerialNo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            tableLayoutPanel_ConsSerialNo.Controls.Add(lblCurSerNo3, 5, 0);
            tableLayoutPanel_ConsSerialNo.Controls.Add(lblConsSerialNo, 5, 1);
            tableLayoutPanel_ConsSerialNo.Controls.Add(hlpConsumableSerialNumber, 3, 1);
            tableLayoutPanel_ConsSerialNo.Controls.Add(hlpBarCode3, 0, 1);
            tableLayoutPanel_ConsSerialNo.Controls.Add(txtConsSerialNo, 1, 1);
            tableLayoutPanel_ConsSerialNo.Controls.Add(lblSerialNumber3, 1, 0);
            tableLayoutPanel_ConsSerialNo.Controls.Add(btnSetSerialNo3, 2, 1);
            tableLayoutPanel_ConsSerialNo.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel_ConsSerialNo.Location = new System.Drawing.Point(4, 19);
            tableLayoutPanel_ConsSerialNo.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            tableLayoutPanel_ConsSerialNo.Name = "tableLayoutPanel_ConsSerialNo";
            tableLayoutPanel_ConsSerialNo.RowCount = 2;
            tableLayoutPanel_ConsSerialNo.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_ConsSerialNo.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_ConsSerialNo.Size = new System.Drawing.Size(1027, 59);
            tableLayoutPanel_ConsSerialNo.TabIndex = 17;
            // 
            // lblCurSerNo3
            // 
            lblCurSerNo3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lblCurSerNo3.AutoEllipsis = true;
            lblCurSerNo3.AutoSize = true;
            lblCurSerNo3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblCurSerNo3.Location = new System.Drawing.Point(334, 4);
            lblCurSerNo3.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            lblCurSerNo3.Name = "lblCurSerNo3";
            lblCurSerNo3.Size = new System.Drawing.Size(100, 16);
            lblCurSerNo3.TabIndex = 11;
            lblCurSerNo3.Text = "Current number:";
            // 
            // lblConsSerialNo
            // 
            lblConsSerialNo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lblConsSerialNo.AutoEllipsis = true;
            lblConsSerialNo.AutoSize = true;
            lblConsSerialNo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            lblConsSerialNo.ForeColor = System.Drawing.SystemColors.Highlight;
            lblConsSerialNo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblConsSerialNo.Location = new System.Drawing.Point(334, 33);
            lblConsSerialNo.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            lblConsSerialNo.Name = "lblConsSerialNo";
            lblConsSerialNo.Size = new System.Drawing.Size(33, 17);
            lblConsSerialNo.TabIndex = 12;
            lblConsSerialNo.Text = "n/a";
            lblConsSerialNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // hlpConsumableSerialNumber
            // 
            hlpConsumableSerialNumber.Anchor = System.Windows.Forms.AnchorStyles.Left;
            hlpConsumableSerialNumber.Cursor = System.Windows.Forms.Cursors.Hand;
            hlpConsumableSerialNumber.Image = (System.Drawing.Image)resources.GetObject("hlpConsumableSerialNumber.Image");
            hlpConsumableSerialNumber.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            hlpConsumableSerialNumber.Location = new System.Drawing.Point(304, 30);
            hlpConsumableSerialNumber.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            hlpConsumableSerialNumber.MaximumSize = new System.Drawing.Size(560, 0);
            hlpConsumableSerialNumber.Name = "hlpConsumableSerialNumber";
            hlpConsumableSerialNumber.Size = new System.Drawing.Size(22, 22);
            hlpConsumableSerialNumber.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            hlpConsumableSerialNumber.TabIndex = 14;
            hlpConsumableSerialNumber.TabStop = false;
            hlpConsumableSerialNumber.Tag = "msg_hlpConsumableSerialNumber";
            hlpConsumableSerialNumber.Click += hlpToolTipClick;
            hlpConsumableSerialNumber.MouseLeave += hlpToolTip_MouseLeave;
            // 
            // hlpBarCode3
            // 
            hlpBarCode3.Anchor = System.Windows.Forms.AnchorStyles.Right;
            hlpBarCode3.Cursor = System.Windows.Forms.Cursors.Hand;
            hlpBarCode3.Image = (System.Drawing.Image)resources.GetObject("hlpBarCode3.Image");
            hlpBarCode3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            hlpBarCode3.Location = new System.Drawing.Point(4, 30);
            hlpBarCode3.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            hlpBarCode3.MaximumSize = new System.Drawing.Size(364, 111);
            hlpBarCode3.Name = "hlpBarCode3";
            hlpBarCode3.Size = new System.Drawing.Size(22, 22);
            hlpBarCode3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            hlpBarCode3.TabIndex = 13;
            hlpBarCode3.TabStop = false;
            hlpBarCode3.Tag = "msg_hlpBarCode";
            hlpBarCode3.Click += hlpToolTipClick;
            hlpBarCode3.MouseLeave += hlpToolTip_MouseLeave;
            // 
            // txtConsSerialNo
            // 
            txtConsSerialNo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            txtConsSerialNo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            txtConsSerialNo.Location = new System.Drawing.Point(34, 29);
            txtConsSerialNo.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            txtConsSerialNo.MaxLength = 32;
            txtConsSerialNo.Name = "txtConsSerialNo";
            txtConsSerialNo.Size = new System.Drawing.Size(216, 24);
            txtConsSerialNo.TabIndex = 1;
            txtConsSerialNo.KeyDown += txtSerialNumber_KeyDown3;
            txtConsSerialNo.KeyPress += txtSerialNumber_KeyPress;
            // 
            // lblSerialNumber3
            // 
            lblSerialNumber3.AutoEllipsis = true;
            lblSerialNumber3.AutoSize = true;
            tableLayoutPanel_ConsSerialNo.SetColumnSpan(lblSerialNumber3, 3);
            lblSerialNumber3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblSerialNumber3.Location = new System.Drawing.Point(34, 4);
            lblSerialNumber3.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            lblSerialNumber3.Name = "lblSerialNumber3";
            lblSerialNumber3.Size = new System.Drawing.Size(152, 16);
            lblSerialNumber3.TabIndex = 0;
            lblSerialNumber3.Text = "Enter new serial number:";
            // 
            // btnSetSerialNo3
            // 
            btnSetSerialNo3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            btnSetSerialNo3.AutoSize = true;
            btnSetSerialNo3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            btnSetSerialNo3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            btnSetSerialNo3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            btnSetSerialNo3.Location = new System.Drawing.Point(258, 28);
            btnSetSerialNo3.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            btnSetSerialNo3.Name = "btnSetSerialNo3";
            btnSetSerialNo3.Size = new System.Drawing.Size(38, 27);
            btnSetSerialNo3.TabIndex = 10;
            btnSetSerialNo3.Text = "Set";
            btnSetSerialNo3.UseVisualStyleBackColor = true;
            btnSetSerialNo3.Click += btnSetConsumableSerialNo_Click;
            // 
            // gbOperSerialNo
            // 
            gbOperSerialNo.AutoSize = true;
            gbOperSerialNo.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            gbOperSerialNo.Controls.Add(tableLayoutPanel_OperSerialNo);
            gbOperSerialNo.Dock = System.Windows.Forms.DockStyle.Top;
            gbOperSerialNo.Location = new System.Drawing.Point(4, 94);
            gbOperSerialNo.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            gbOperSerialNo.Name = "gbOperSerialNo";
            gbOperSerialNo.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            gbOperSerialNo.Size = new System.Drawing.Size(1035, 82);
            gbOperSerialNo.TabIndex = 12;
            gbOperSerialNo.TabStop = false;
            gbOperSerialNo.Text = "Operator ID";
            // 
            // tableLayoutPanel_OperSerialNo
            // 
            tableLayoutPanel_OperSerialNo.AutoSize = true;
            tableLayoutPanel_OperSerialNo.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tableLayoutPanel_OperSerialNo.ColumnCount = 6;
            tableLayoutPanel_OperSerialNo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel_OperSerialNo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel_OperSerialNo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel_OperSerialNo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel_OperSerialNo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel_OperSerialNo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel_OperSerialNo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            tableLayoutPanel_OperSerialNo.Controls.Add(lblOperSerialNo, 5, 1);
            tableLayoutPanel_OperSerialNo.Controls.Add(lblCurSerNo2, 5, 0);
            tableLayoutPanel_OperSerialNo.Controls.Add(hlpOperatorSerialNumber, 3, 1);
            tableLayoutPanel_OperSerialNo.Controls.Add(hlpBarCode2, 0, 1);
            tableLayoutPanel_OperSerialNo.Controls.Add(lblSerialNumber2, 1, 0);
            tableLayoutPanel_OperSerialNo.Controls.Add(txtOperSerialNo, 1, 1);
            tableLayoutPanel_OperSerialNo.Controls.Add(btnSetSerialNo2, 2, 1);
            tableLayoutPanel_OperSerialNo.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel_OperSerialNo.Location = new System.Drawing.Point(4, 19);
            tableLayoutPanel_OperSerialNo.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            tableLayoutPanel_OperSerialNo.Name = "tableLayoutPanel_OperSerialNo";
            tableLayoutPanel_OperSerialNo.RowCount = 2;
            tableLayoutPanel_OperSerialNo.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_OperSerialNo.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_OperSerialNo.Size = new System.Drawing.Size(1027, 59);
            tableLayoutPanel_OperSerialNo.TabIndex = 16;
            // 
            // lblOperSerialNo
            // 
            lblOperSerialNo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lblOperSerialNo.AutoEllipsis = true;
            lblOperSerialNo.AutoSize = true;
            lblOperSerialNo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            lblOperSerialNo.ForeColor = System.Drawing.SystemColors.Highlight;
            lblOperSerialNo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblOperSerialNo.Location = new System.Drawing.Point(334, 33);
            lblOperSerialNo.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            lblOperSerialNo.Name = "lblOperSerialNo";
            lblOperSerialNo.Size = new System.Drawing.Size(33, 17);
            lblOperSerialNo.TabIndex = 12;
            lblOperSerialNo.Text = "n/a";
            lblOperSerialNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCurSerNo2
            // 
            lblCurSerNo2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lblCurSerNo2.AutoEllipsis = true;
            lblCurSerNo2.AutoSize = true;
            lblCurSerNo2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblCurSerNo2.Location = new System.Drawing.Point(334, 4);
            lblCurSerNo2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            lblCurSerNo2.Name = "lblCurSerNo2";
            lblCurSerNo2.Size = new System.Drawing.Size(100, 16);
            lblCurSerNo2.TabIndex = 11;
            lblCurSerNo2.Text = "Current number:";
            // 
            // hlpOperatorSerialNumber
            // 
            hlpOperatorSerialNumber.Anchor = System.Windows.Forms.AnchorStyles.Left;
            hlpOperatorSerialNumber.Cursor = System.Windows.Forms.Cursors.Hand;
            hlpOperatorSerialNumber.Image = (System.Drawing.Image)resources.GetObject("hlpOperatorSerialNumber.Image");
            hlpOperatorSerialNumber.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            hlpOperatorSerialNumber.Location = new System.Drawing.Point(304, 30);
            hlpOperatorSerialNumber.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            hlpOperatorSerialNumber.MaximumSize = new System.Drawing.Size(560, 0);
            hlpOperatorSerialNumber.Name = "hlpOperatorSerialNumber";
            hlpOperatorSerialNumber.Size = new System.Drawing.Size(22, 22);
            hlpOperatorSerialNumber.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            hlpOperatorSerialNumber.TabIndex = 15;
            hlpOperatorSerialNumber.TabStop = false;
            hlpOperatorSerialNumber.Tag = "msg_hlpOperatorSerialNumber";
            hlpOperatorSerialNumber.Click += hlpToolTipClick;
            hlpOperatorSerialNumber.MouseLeave += hlpToolTip_MouseLeave;
            // 
            // hlpBarCode2
            // 
            hlpBarCode2.Anchor = System.Windows.Forms.AnchorStyles.Right;
            hlpBarCode2.Cursor = System.Windows.Forms.Cursors.Hand;
            hlpBarCode2.Image = (System.Drawing.Image)resources.GetObject("hlpBarCode2.Image");
            hlpBarCode2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            hlpBarCode2.Location = new System.Drawing.Point(4, 30);
            hlpBarCode2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            hlpBarCode2.MaximumSize = new System.Drawing.Size(364, 111);
            hlpBarCode2.Name = "hlpBarCode2";
            hlpBarCode2.Size = new System.Drawing.Size(22, 22);
            hlpBarCode2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            hlpBarCode2.TabIndex = 13;
            hlpBarCode2.TabStop = false;
            hlpBarCode2.Tag = "msg_hlpBarCode";
            hlpBarCode2.Click += hlpToolTipClick;
            hlpBarCode2.MouseLeave += hlpToolTip_MouseLeave;
            // 
            // lblSerialNumber2
            // 
            lblSerialNumber2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lblSerialNumber2.AutoEllipsis = true;
            lblSerialNumber2.AutoSize = true;
            tableLayoutPanel_OperSerialNo.SetColumnSpan(lblSerialNumber2, 3);
            lblSerialNumber2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblSerialNumber2.Location = new System.Drawing.Point(34, 4);
            lblSerialNumber2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            lblSerialNumber2.Name = "lblSerialNumber2";
            lblSerialNumber2.Size = new System.Drawing.Size(116, 16);
            lblSerialNumber2.TabIndex = 0;
            lblSerialNumber2.Text = "Enter new number:";
            // 
            // txtOperSerialNo
            // 
            txtOperSerialNo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            txtOperSerialNo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            txtOperSerialNo.Location = new System.Drawing.Point(34, 29);
            txtOperSerialNo.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            txtOperSerialNo.MaxLength = 32;
            txtOperSerialNo.Name = "txtOperSerialNo";
            txtOperSerialNo.Size = new System.Drawing.Size(216, 24);
            txtOperSerialNo.TabIndex = 1;
            txtOperSerialNo.KeyDown += txtSerialNumber_KeyDown2;
            txtOperSerialNo.KeyPress += txtSerialNumber_KeyPress;
            // 
            // btnSetSerialNo2
            // 
            btnSetSerialNo2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            btnSetSerialNo2.AutoSize = true;
            btnSetSerialNo2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            btnSetSerialNo2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            btnSetSerialNo2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            btnSetSerialNo2.Location = new System.Drawing.Point(258, 28);
            btnSetSerialNo2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            btnSetSerialNo2.Name = "btnSetSerialNo2";
            btnSetSerialNo2.Size = new System.Drawing.Size(38, 27);
            btnSetSerialNo2.TabIndex = 10;
            btnSetSerialNo2.Text = "Set";
            btnSetSerialNo2.UseVisualStyleBackColor = true;
            btnSetSerialNo2.Click += btnSetOperatorSerialNo_Click;
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 3;
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel1.Controls.Add(btn_SetupCommModule, 1, 1);
            tableLayoutPanel1.Location = new System.Drawing.Point(4, 274);
            tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 49F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel1.Size = new System.Drawing.Size(1028, 92);
            tableLayoutPanel1.TabIndex = 14;
            // 
            // btn_SetupCommModule
            // 
            btn_SetupCommModule.Enabled = false;
            btn_SetupCommModule.Location = new System.Drawing.Point(44, 53);
            btn_SetupCommModule.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            btn_SetupCommModule.Name = "btn_SetupCommModule";
            btn_SetupCommModule.Size = new System.Drawing.Size(303, 28);
            btn_SetupCommModule.TabIndex = 0;
            btn_SetupCommModule.Text = "Initialize Comm Module";
            btn_SetupCommModule.UseVisualStyleBackColor = true;
            btn_SetupCommModule.Click += btn_SetupCommModule_Click;
            // 
            // btnApply
            // 
            btnApply.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            btnApply.AutoSize = true;
            btnApply.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            btnApply.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            btnApply.Image = (System.Drawing.Image)resources.GetObject("btnApply.Image");
            btnApply.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            btnApply.Location = new System.Drawing.Point(4, 638);
            btnApply.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            btnApply.Name = "btnApply";
            btnApply.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            btnApply.Size = new System.Drawing.Size(142, 35);
            btnApply.TabIndex = 1;
            btnApply.Text = "Apply Settings";
            btnApply.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            btnApply.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            btnApply.UseVisualStyleBackColor = true;
            btnApply.Click += btnApply_Click;
            // 
            // toolTipRequiredLimits
            // 
            toolTipRequiredLimits.AutomaticDelay = 100;
            toolTipRequiredLimits.ForeColor = System.Drawing.Color.Red;
            toolTipRequiredLimits.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Warning;
            toolTipRequiredLimits.ToolTipTitle = "Warning";
            // 
            // ProdMonConfigForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            AutoScroll = true;
            ClientSize = new System.Drawing.Size(1067, 677);
            Controls.Add(tableLayoutPanelMain);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            Name = "ProdMonConfigForm";
            Text = "ProdMonConfig";
            FormClosing += ProdMonConfig_FormClosing;
            Load += ProdMonConfig_Load;
            KeyDown += ProdMonConfigForm_KeyDown;
            ((System.ComponentModel.ISupportInitialize)(imgWarning)).EndInit();
            tableLayoutPanelMain.ResumeLayout(false);
            tableLayoutPanelMain.PerformLayout();
            tabControl1.ResumeLayout(false);
            tabProfileSelect.ResumeLayout(false);
            tabProfileSelect.PerformLayout();
            tableLayoutPanel_tabProfile.ResumeLayout(false);
            tableLayoutPanel_tabProfile.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(hlpProfileWorkpoint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(hlpProfileExternal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(hlpProfileMemory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(hlpProfileAI)).EndInit();
            tabProfileLimits.ResumeLayout(false);
            tabProfileLimits.PerformLayout();
            tableLayoutPanel_tabProfileLimits.ResumeLayout(false);
            splitContainerProfilesandLimits.Panel1.ResumeLayout(false);
            splitContainerProfilesandLimits.Panel2.ResumeLayout(false);
            splitContainerProfilesandLimits.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(splitContainerProfilesandLimits)).EndInit();
            splitContainerProfilesandLimits.ResumeLayout(false);
            tableLayoutPanel_SettingsPanel.ResumeLayout(false);
            tableLayoutPanel_SettingsPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(hlpEnableLimits)).EndInit();
            gbProfileLimits.ResumeLayout(false);
            gbProfileLimits.PerformLayout();
            tableLayoutPanel_ProfileLimits.ResumeLayout(false);
            tableLayoutPanel_ProfileLimits.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(warnRequiredLimits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(hlpStartDelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(udStartDelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(hlpEndDelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(udEndDelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(hlpDiscardStartEnd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(udMinWeldScore)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(hlpWeldDurationLimits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(hlpCopyProfileLimits)).EndInit();
            tabLimitActions.ResumeLayout(false);
            tabLimitActions.PerformLayout();
            tableLayoutPanel_tabLimitActions.ResumeLayout(false);
            tableLayoutPanel_tabLimitActions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(hlpRequiredLimits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(hlpLimitTolerance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(hlpWeldScoreLimitTolerance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(hlpLimitActions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(udWeldScoreLimitTol)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(udAmperageLimitTol)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(udVoltageLimitTol)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(udWFSLimitTol)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(hlpWLP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(udWFSWLP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(udVoltWLP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(udCurrentWLP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(udWeldScoreWLP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(udDurationWLP)).EndInit();
            tabWirePackage.ResumeLayout(false);
            tabWirePackage.PerformLayout();
            tableLayoutPanel_tabWirePackage.ResumeLayout(false);
            tableLayoutPanel_tabWirePackage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(hlpHyperFillDiameter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(hlpWarningWeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(hlpConsumableWeightsDisabled)).EndInit();
            tabMisc.ResumeLayout(false);
            tabMisc.PerformLayout();
            tableLayoutPanel_tabMisc.ResumeLayout(false);
            tableLayoutPanel_tabMisc.PerformLayout();
            gbPartSerialNo.ResumeLayout(false);
            gbPartSerialNo.PerformLayout();
            tableLayoutPanel_PartSerialNumber.ResumeLayout(false);
            tableLayoutPanel_PartSerialNumber.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(hlpBarCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(hlpSerialNumber)).EndInit();
            gbConsSerialNo.ResumeLayout(false);
            gbConsSerialNo.PerformLayout();
            tableLayoutPanel_ConsSerialNo.ResumeLayout(false);
            tableLayoutPanel_ConsSerialNo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(hlpConsumableSerialNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(hlpBarCode3)).EndInit();
            gbOperSerialNo.ResumeLayout(false);
            gbOperSerialNo.PerformLayout();
            tableLayoutPanel_OperSerialNo.ResumeLayout(false);
            tableLayoutPanel_OperSerialNo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(hlpOperatorSerialNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(hlpBarCode2)).EndInit();
            tableLayoutPanel1.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
