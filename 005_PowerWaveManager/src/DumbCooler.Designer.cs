namespace PowerWaveManager
{
    partial class DumbCooler
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelSelectModule = new System.Windows.Forms.TableLayoutPanel();
            this.lblModuleSelect = new System.Windows.Forms.Label();
            this.comboModuleSelect = new System.Windows.Forms.ComboBox();
            this.lblModule = new System.Windows.Forms.Label();
            this.txtModule = new System.Windows.Forms.Label();
            this.btnBlinkLight = new System.Windows.Forms.Button();
            this.tableLayoutPanelControl1 = new System.Windows.Forms.TableLayoutPanel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabDiagnostics = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel_tabDiagnostics = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelTop = new System.Windows.Forms.TableLayoutPanel();
            this.lblCoolArcTestWarn = new System.Windows.Forms.Label();
            this.imgWarning = new System.Windows.Forms.PictureBox();
            this.tableLayoutPanelBottom = new System.Windows.Forms.TableLayoutPanel();
            this.gbSmartWaterCooler = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.hlpH2OCooler = new System.Windows.Forms.PictureBox();
            this.lblH2OCoolerManualEnable = new System.Windows.Forms.Label();
            this.btnH2OCoolerManualEnable = new System.Windows.Forms.Button();
            this.lblH2OFlowSensor = new System.Windows.Forms.Label();
            this.ledH2OFlowSensor = new PowerWaveManager.CustomControls.LEDLight();
            this.imgWarnSmall_H2OCoolerManualEnable = new System.Windows.Forms.PictureBox();
            this.lblCoolerOnTime = new System.Windows.Forms.Label();
            this.btnApplySettings = new System.Windows.Forms.Button();
            this.hlpCoolerOnTime = new System.Windows.Forms.PictureBox();
            this.numCoolerOnTime = new System.Windows.Forms.NumericUpDown();
            this.hlpToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.warningToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.tableLayoutPanelMain.SuspendLayout();
            this.tableLayoutPanelSelectModule.SuspendLayout();
            this.tableLayoutPanelControl1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabDiagnostics.SuspendLayout();
            this.tableLayoutPanel_tabDiagnostics.SuspendLayout();
            this.tableLayoutPanelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgWarning)).BeginInit();
            this.tableLayoutPanelBottom.SuspendLayout();
            this.gbSmartWaterCooler.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hlpH2OCooler)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgWarnSmall_H2OCoolerManualEnable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hlpCoolerOnTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCoolerOnTime)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanelMain
            // 
            this.tableLayoutPanelMain.AutoScroll = true;
            this.tableLayoutPanelMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelMain.ColumnCount = 1;
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.Controls.Add(this.tableLayoutPanelSelectModule, 0, 0);
            this.tableLayoutPanelMain.Controls.Add(this.tableLayoutPanelControl1, 0, 1);
            this.tableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelMain.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelMain.Margin = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            this.tableLayoutPanelMain.RowCount = 2;
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.Size = new System.Drawing.Size(1067, 677);
            this.tableLayoutPanelMain.TabIndex = 24;
            // 
            // tableLayoutPanelSelectModule
            // 
            this.tableLayoutPanelSelectModule.AutoScroll = true;
            this.tableLayoutPanelSelectModule.AutoSize = true;
            this.tableLayoutPanelSelectModule.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelSelectModule.ColumnCount = 3;
            this.tableLayoutPanelSelectModule.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelSelectModule.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelSelectModule.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelSelectModule.Controls.Add(this.lblModuleSelect, 0, 0);
            this.tableLayoutPanelSelectModule.Controls.Add(this.comboModuleSelect, 1, 0);
            this.tableLayoutPanelSelectModule.Controls.Add(this.lblModule, 0, 1);
            this.tableLayoutPanelSelectModule.Controls.Add(this.txtModule, 1, 1);
            this.tableLayoutPanelSelectModule.Controls.Add(this.btnBlinkLight, 2, 0);
            this.tableLayoutPanelSelectModule.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanelSelectModule.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelSelectModule.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelSelectModule.Name = "tableLayoutPanelSelectModule";
            this.tableLayoutPanelSelectModule.RowCount = 2;
            this.tableLayoutPanelSelectModule.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelSelectModule.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelSelectModule.Size = new System.Drawing.Size(1067, 60);
            this.tableLayoutPanelSelectModule.TabIndex = 0;
            // 
            // lblModuleSelect
            // 
            this.lblModuleSelect.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblModuleSelect.AutoEllipsis = true;
            this.lblModuleSelect.AutoSize = true;
            this.lblModuleSelect.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblModuleSelect.Location = new System.Drawing.Point(4, 9);
            this.lblModuleSelect.Margin = new System.Windows.Forms.Padding(4);
            this.lblModuleSelect.MaximumSize = new System.Drawing.Size(267, 0);
            this.lblModuleSelect.Name = "lblModuleSelect";
            this.lblModuleSelect.Size = new System.Drawing.Size(159, 17);
            this.lblModuleSelect.TabIndex = 19;
            this.lblModuleSelect.Text = "Selected Power Source:";
            this.lblModuleSelect.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboModuleSelect
            // 
            this.comboModuleSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.comboModuleSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboModuleSelect.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.comboModuleSelect.FormattingEnabled = true;
            this.comboModuleSelect.Location = new System.Drawing.Point(171, 5);
            this.comboModuleSelect.Margin = new System.Windows.Forms.Padding(4);
            this.comboModuleSelect.Name = "comboModuleSelect";
            this.comboModuleSelect.Size = new System.Drawing.Size(769, 25);
            this.comboModuleSelect.TabIndex = 18;
            this.comboModuleSelect.SelectedIndexChanged += new System.EventHandler(this.comboModuleSelect_SelectedIndexChanged);
            // 
            // lblModule
            // 
            this.lblModule.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblModule.AutoEllipsis = true;
            this.lblModule.AutoSize = true;
            this.lblModule.Enabled = false;
            this.lblModule.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblModule.Location = new System.Drawing.Point(65, 39);
            this.lblModule.Margin = new System.Windows.Forms.Padding(4);
            this.lblModule.MaximumSize = new System.Drawing.Size(267, 0);
            this.lblModule.Name = "lblModule";
            this.lblModule.Size = new System.Drawing.Size(98, 17);
            this.lblModule.TabIndex = 21;
            this.lblModule.Text = "Power source:";
            this.lblModule.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblModule.Visible = false;
            // 
            // txtModule
            // 
            this.txtModule.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtModule.AutoEllipsis = true;
            this.txtModule.AutoSize = true;
            this.txtModule.Enabled = false;
            this.txtModule.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.txtModule.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtModule.Location = new System.Drawing.Point(170, 39);
            this.txtModule.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtModule.Name = "txtModule";
            this.txtModule.Size = new System.Drawing.Size(33, 17);
            this.txtModule.TabIndex = 22;
            this.txtModule.Text = "n/a";
            this.txtModule.Visible = false;
            // 
            // btnBlinkLight
            // 
            this.btnBlinkLight.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnBlinkLight.AutoSize = true;
            this.btnBlinkLight.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnBlinkLight.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBlinkLight.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnBlinkLight.Location = new System.Drawing.Point(948, 4);
            this.btnBlinkLight.Margin = new System.Windows.Forms.Padding(4);
            this.btnBlinkLight.Name = "btnBlinkLight";
            this.btnBlinkLight.Size = new System.Drawing.Size(115, 27);
            this.btnBlinkLight.TabIndex = 20;
            this.btnBlinkLight.Text = "Blink status light";
            this.btnBlinkLight.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanelControl1
            // 
            this.tableLayoutPanelControl1.AutoScroll = true;
            this.tableLayoutPanelControl1.AutoSize = true;
            this.tableLayoutPanelControl1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelControl1.ColumnCount = 1;
            this.tableLayoutPanelControl1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelControl1.Controls.Add(this.tabControl1, 0, 0);
            this.tableLayoutPanelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelControl1.Location = new System.Drawing.Point(0, 60);
            this.tableLayoutPanelControl1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelControl1.Name = "tableLayoutPanelControl1";
            this.tableLayoutPanelControl1.RowCount = 1;
            this.tableLayoutPanelControl1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelControl1.Size = new System.Drawing.Size(1067, 617);
            this.tableLayoutPanelControl1.TabIndex = 27;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabDiagnostics);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(4, 4);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(4);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1059, 609);
            this.tabControl1.TabIndex = 2;
            // 
            // tabDiagnostics
            // 
            this.tabDiagnostics.AutoScroll = true;
            this.tabDiagnostics.Controls.Add(this.tableLayoutPanel_tabDiagnostics);
            this.tabDiagnostics.Location = new System.Drawing.Point(4, 25);
            this.tabDiagnostics.Margin = new System.Windows.Forms.Padding(4);
            this.tabDiagnostics.Name = "tabDiagnostics";
            this.tabDiagnostics.Size = new System.Drawing.Size(1051, 580);
            this.tabDiagnostics.TabIndex = 0;
            this.tabDiagnostics.Text = "Diagnostics";
            this.tabDiagnostics.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel_tabDiagnostics
            // 
            this.tableLayoutPanel_tabDiagnostics.AutoSize = true;
            this.tableLayoutPanel_tabDiagnostics.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel_tabDiagnostics.ColumnCount = 1;
            this.tableLayoutPanel_tabDiagnostics.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_tabDiagnostics.Controls.Add(this.tableLayoutPanelTop, 0, 0);
            this.tableLayoutPanel_tabDiagnostics.Controls.Add(this.tableLayoutPanelBottom, 0, 1);
            this.tableLayoutPanel_tabDiagnostics.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_tabDiagnostics.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel_tabDiagnostics.Margin = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanel_tabDiagnostics.Name = "tableLayoutPanel_tabDiagnostics";
            this.tableLayoutPanel_tabDiagnostics.RowCount = 2;
            this.tableLayoutPanel_tabDiagnostics.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_tabDiagnostics.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_tabDiagnostics.Size = new System.Drawing.Size(1051, 580);
            this.tableLayoutPanel_tabDiagnostics.TabIndex = 9;
            // 
            // tableLayoutPanelTop
            // 
            this.tableLayoutPanelTop.AutoSize = true;
            this.tableLayoutPanelTop.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelTop.ColumnCount = 2;
            this.tableLayoutPanelTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelTop.Controls.Add(this.lblCoolArcTestWarn, 0, 0);
            this.tableLayoutPanelTop.Controls.Add(this.imgWarning, 1, 0);
            this.tableLayoutPanelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanelTop.Location = new System.Drawing.Point(4, 4);
            this.tableLayoutPanelTop.Margin = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanelTop.Name = "tableLayoutPanelTop";
            this.tableLayoutPanelTop.RowCount = 1;
            this.tableLayoutPanelTop.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 72F));
            this.tableLayoutPanelTop.Size = new System.Drawing.Size(1043, 72);
            this.tableLayoutPanelTop.TabIndex = 9;
            // 
            // lblCoolArcTestWarn
            // 
            this.lblCoolArcTestWarn.AutoEllipsis = true;
            this.lblCoolArcTestWarn.AutoSize = true;
            this.lblCoolArcTestWarn.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCoolArcTestWarn.ForeColor = System.Drawing.Color.Red;
            this.lblCoolArcTestWarn.Location = new System.Drawing.Point(4, 4);
            this.lblCoolArcTestWarn.Margin = new System.Windows.Forms.Padding(4);
            this.lblCoolArcTestWarn.Name = "lblCoolArcTestWarn";
            this.lblCoolArcTestWarn.Size = new System.Drawing.Size(961, 34);
            this.lblCoolArcTestWarn.TabIndex = 17;
            this.lblCoolArcTestWarn.Text = "Do not make changes on this screen while welding.  The purge test will turn the water pump on. Refer to the Operator's Manual for Safety Precautions for this Accessory.";
            // 
            // imgWarning
            // 
            this.imgWarning.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.imgWarning.Image = global::PowerWaveManager.Properties.Resources.caution_64;
            this.imgWarning.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.imgWarning.Location = new System.Drawing.Point(975, 4);
            this.imgWarning.Margin = new System.Windows.Forms.Padding(4);
            this.imgWarning.Name = "imgWarning";
            this.imgWarning.Size = new System.Drawing.Size(64, 64);
            this.imgWarning.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.imgWarning.TabIndex = 16;
            this.imgWarning.TabStop = false;
            // 
            // tableLayoutPanelBottom
            // 
            this.tableLayoutPanelBottom.AutoScroll = true;
            this.tableLayoutPanelBottom.AutoSize = true;
            this.tableLayoutPanelBottom.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelBottom.ColumnCount = 1;
            this.tableLayoutPanelBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelBottom.Controls.Add(this.gbSmartWaterCooler, 0, 1);
            this.tableLayoutPanelBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelBottom.Location = new System.Drawing.Point(0, 80);
            this.tableLayoutPanelBottom.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelBottom.Name = "tableLayoutPanelBottom";
            this.tableLayoutPanelBottom.RowCount = 2;
            this.tableLayoutPanelBottom.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelBottom.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelBottom.Size = new System.Drawing.Size(1051, 500);
            this.tableLayoutPanelBottom.TabIndex = 8;
            // 
            // gbSmartWaterCooler
            // 
            this.gbSmartWaterCooler.AutoSize = false;
            this.gbSmartWaterCooler.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbSmartWaterCooler.Controls.Add(this.tableLayoutPanel1);
            this.gbSmartWaterCooler.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbSmartWaterCooler.Location = new System.Drawing.Point(4, 4);
            this.gbSmartWaterCooler.Margin = new System.Windows.Forms.Padding(4);
            this.gbSmartWaterCooler.Name = "gbSmartWaterCooler";
            this.gbSmartWaterCooler.Padding = new System.Windows.Forms.Padding(4);
            this.gbSmartWaterCooler.Size = new System.Drawing.Size(1043, 492);
            this.gbSmartWaterCooler.TabIndex = 26;
            this.gbSmartWaterCooler.TabStop = false;
            this.gbSmartWaterCooler.Text = "Water Cooler options and diagnostics";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.hlpH2OCooler, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblH2OCoolerManualEnable, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnH2OCoolerManualEnable, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblH2OFlowSensor, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.ledH2OFlowSensor, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.imgWarnSmall_H2OCoolerManualEnable, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblCoolerOnTime, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.btnApplySettings, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.hlpCoolerOnTime, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.numCoolerOnTime, 2, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(4, 19);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1035, 469);
            this.tableLayoutPanel1.TabIndex = 25;
            // 
            // hlpH2OCooler
            // 
            this.hlpH2OCooler.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.hlpH2OCooler.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.hlpH2OCooler.Image = global::PowerWaveManager.Properties.Resources.help;
            this.hlpH2OCooler.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.hlpH2OCooler.Location = new System.Drawing.Point(4, 16);
            this.hlpH2OCooler.Margin = new System.Windows.Forms.Padding(4);
            this.hlpH2OCooler.MaximumSize = new System.Drawing.Size(540, 0);
            this.hlpH2OCooler.Name = "hlpH2OCooler";
            this.hlpH2OCooler.Size = new System.Drawing.Size(22, 22);
            this.hlpH2OCooler.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.hlpH2OCooler.TabIndex = 24;
            this.hlpH2OCooler.TabStop = false;
            this.hlpH2OCooler.Tag = "msg_hlpH2OCooler";
            // 
            // lblH2OCoolerManualEnable
            // 
            this.lblH2OCoolerManualEnable.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblH2OCoolerManualEnable.AutoEllipsis = true;
            this.lblH2OCoolerManualEnable.AutoSize = true;
            this.lblH2OCoolerManualEnable.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblH2OCoolerManualEnable.Location = new System.Drawing.Point(34, 18);
            this.lblH2OCoolerManualEnable.Margin = new System.Windows.Forms.Padding(4);
            this.lblH2OCoolerManualEnable.Name = "lblH2OCoolerManualEnable";
            this.lblH2OCoolerManualEnable.Size = new System.Drawing.Size(172, 17);
            this.lblH2OCoolerManualEnable.TabIndex = 47;
            this.lblH2OCoolerManualEnable.Text = "Water Cooler Pump purge";
            this.lblH2OCoolerManualEnable.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnH2OCoolerManualEnable
            // 
            this.btnH2OCoolerManualEnable.AutoSize = true;
            this.btnH2OCoolerManualEnable.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnH2OCoolerManualEnable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnH2OCoolerManualEnable.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnH2OCoolerManualEnable.Image = global::PowerWaveManager.Properties.Resources.gaspurge;
            this.btnH2OCoolerManualEnable.Location = new System.Drawing.Point(214, 4);
            this.btnH2OCoolerManualEnable.Margin = new System.Windows.Forms.Padding(4);
            this.btnH2OCoolerManualEnable.Name = "btnH2OCoolerManualEnable";
            this.btnH2OCoolerManualEnable.Padding = new System.Windows.Forms.Padding(4);
            this.btnH2OCoolerManualEnable.Size = new System.Drawing.Size(94, 46);
            this.btnH2OCoolerManualEnable.TabIndex = 46;
            this.btnH2OCoolerManualEnable.Text = "Purge";
            this.btnH2OCoolerManualEnable.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnH2OCoolerManualEnable.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnH2OCoolerManualEnable.UseVisualStyleBackColor = true;
            this.btnH2OCoolerManualEnable.Click += new System.EventHandler(this.btnH2OCoolerManualEnable_Click);
            // 
            // lblH2OFlowSensor
            // 
            this.lblH2OFlowSensor.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblH2OFlowSensor.AutoEllipsis = true;
            this.lblH2OFlowSensor.AutoSize = true;
            this.lblH2OFlowSensor.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblH2OFlowSensor.Location = new System.Drawing.Point(34, 60);
            this.lblH2OFlowSensor.Margin = new System.Windows.Forms.Padding(4);
            this.lblH2OFlowSensor.Name = "lblH2OFlowSensor";
            this.lblH2OFlowSensor.Size = new System.Drawing.Size(165, 17);
            this.lblH2OFlowSensor.TabIndex = 45;
            this.lblH2OFlowSensor.Text = "Water Cooler Flow status";
            this.lblH2OFlowSensor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ledH2OFlowSensor
            // 
            this.ledH2OFlowSensor.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ledH2OFlowSensor.BackColor = System.Drawing.Color.Transparent;
            this.ledH2OFlowSensor.BulbColor = PowerWaveManager.CustomControls.LEDLight.ledColor.Green;
            this.ledH2OFlowSensor.BulbSize = PowerWaveManager.CustomControls.LEDLight.ledSize.Small;
            this.ledH2OFlowSensor.Location = new System.Drawing.Point(214, 58);
            this.ledH2OFlowSensor.Margin = new System.Windows.Forms.Padding(4);
            this.ledH2OFlowSensor.Name = "ledH2OFlowSensor";
            this.ledH2OFlowSensor.On = false;
            this.ledH2OFlowSensor.Size = new System.Drawing.Size(21, 21);
            this.ledH2OFlowSensor.TabIndex = 44;
            this.ledH2OFlowSensor.TabStop = false;
            // 
            // imgWarnSmall_H2OCoolerManualEnable
            // 
            this.imgWarnSmall_H2OCoolerManualEnable.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.imgWarnSmall_H2OCoolerManualEnable.Image = global::PowerWaveManager.Properties.Resources.warning;
            this.imgWarnSmall_H2OCoolerManualEnable.Location = new System.Drawing.Point(316, 16);
            this.imgWarnSmall_H2OCoolerManualEnable.Margin = new System.Windows.Forms.Padding(4);
            this.imgWarnSmall_H2OCoolerManualEnable.MaximumSize = new System.Drawing.Size(840, 0);
            this.imgWarnSmall_H2OCoolerManualEnable.Name = "imgWarnSmall_H2OCoolerManualEnable";
            this.imgWarnSmall_H2OCoolerManualEnable.Size = new System.Drawing.Size(22, 22);
            this.imgWarnSmall_H2OCoolerManualEnable.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.imgWarnSmall_H2OCoolerManualEnable.TabIndex = 48;
            this.imgWarnSmall_H2OCoolerManualEnable.TabStop = false;
            // 
            // lblCoolerOnTime
            // 
            this.lblCoolerOnTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblCoolerOnTime.AutoSize = true;
            this.lblCoolerOnTime.Location = new System.Drawing.Point(34, 90);
            this.lblCoolerOnTime.Margin = new System.Windows.Forms.Padding(4);
            this.lblCoolerOnTime.Name = "lblCoolerOnTime";
            this.lblCoolerOnTime.Size = new System.Drawing.Size(170, 17);
            this.lblCoolerOnTime.TabIndex = 49;
            this.lblCoolerOnTime.Text = "Cooler On Time (minutes)";
            // 
            // btnApplySettings
            // 
            this.btnApplySettings.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnApplySettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnApplySettings.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnApplySettings.Image = global::PowerWaveManager.Properties.Resources.go_next;
            this.btnApplySettings.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnApplySettings.Location = new System.Drawing.Point(34, 428);
            this.btnApplySettings.Margin = new System.Windows.Forms.Padding(4);
            this.btnApplySettings.MaximumSize = new System.Drawing.Size(0, 49);
            this.btnApplySettings.Name = "btnApplySettings";
            this.btnApplySettings.Size = new System.Drawing.Size(172, 37);
            this.btnApplySettings.TabIndex = 51;
            this.btnApplySettings.Text = "Apply Settings";
            this.btnApplySettings.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnApplySettings.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnApplySettings.UseVisualStyleBackColor = true;
            this.btnApplySettings.Click += new System.EventHandler(this.btnApplySettings_Click);
            // 
            // hlpCoolerOnTime
            // 
            this.hlpCoolerOnTime.Image = global::PowerWaveManager.Properties.Resources.help;
            this.hlpCoolerOnTime.Location = new System.Drawing.Point(4, 87);
            this.hlpCoolerOnTime.Margin = new System.Windows.Forms.Padding(4);
            this.hlpCoolerOnTime.Name = "hlpCoolerOnTime";
            this.hlpCoolerOnTime.Size = new System.Drawing.Size(22, 22);
            this.hlpCoolerOnTime.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.hlpCoolerOnTime.TabIndex = 53;
            this.hlpCoolerOnTime.TabStop = false;
            // 
            // numCoolerOnTime
            // 
            this.numCoolerOnTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numCoolerOnTime.BackColor = System.Drawing.SystemColors.Window;
            this.numCoolerOnTime.DecimalPlaces = 0;
            this.numCoolerOnTime.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numCoolerOnTime.Location = new System.Drawing.Point(214, 87);
            this.numCoolerOnTime.Margin = new System.Windows.Forms.Padding(4);
            this.numCoolerOnTime.Name = "numCoolerOnTime";
            this.numCoolerOnTime.Size = new System.Drawing.Size(67, 24);
            this.numCoolerOnTime.TabIndex = 50;
            this.numCoolerOnTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.numCoolerOnTime.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numCoolerOnTime.ValueChanged += new System.EventHandler(this.numCoolerOnTime_ValueChanged);
            // 
            // hlpToolTip
            // 
            this.hlpToolTip.AutomaticDelay = 100;
            this.hlpToolTip.AutoPopDelay = 30000;
            this.hlpToolTip.InitialDelay = 100;
            this.hlpToolTip.IsBalloon = true;
            this.hlpToolTip.ReshowDelay = 20;
            // 
            // warningToolTip
            // 
            this.warningToolTip.AutomaticDelay = 100;
            this.warningToolTip.AutoPopDelay = 30000;
            this.warningToolTip.InitialDelay = 100;
            this.warningToolTip.IsBalloon = true;
            this.warningToolTip.ReshowDelay = 20;
            // 
            // DumbCooler
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1067, 677);
            this.Controls.Add(this.tableLayoutPanelMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "DumbCooler";
            this.Text = "DumbCooler";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DumbCooler_FormClosing);
            this.Load += new System.EventHandler(this.DumbCooler_Load);
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.tableLayoutPanelMain.PerformLayout();
            this.tableLayoutPanelSelectModule.ResumeLayout(false);
            this.tableLayoutPanelSelectModule.PerformLayout();
            this.tableLayoutPanelControl1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabDiagnostics.ResumeLayout(false);
            this.tabDiagnostics.PerformLayout();
            this.tableLayoutPanel_tabDiagnostics.ResumeLayout(false);
            this.tableLayoutPanel_tabDiagnostics.PerformLayout();
            this.tableLayoutPanelTop.ResumeLayout(false);
            this.tableLayoutPanelTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgWarning)).EndInit();
            this.tableLayoutPanelBottom.ResumeLayout(false);
            this.tableLayoutPanelBottom.PerformLayout();
            this.gbSmartWaterCooler.ResumeLayout(false);
            this.gbSmartWaterCooler.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hlpH2OCooler)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgWarnSmall_H2OCoolerManualEnable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hlpCoolerOnTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCoolerOnTime)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMain;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelSelectModule;
        private System.Windows.Forms.Label lblModuleSelect;
        private System.Windows.Forms.ComboBox comboModuleSelect;
        private System.Windows.Forms.Label lblModule;
        private System.Windows.Forms.Label txtModule;
        private System.Windows.Forms.Button btnBlinkLight;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelControl1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabDiagnostics;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_tabDiagnostics;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelTop;
        private System.Windows.Forms.Label lblCoolArcTestWarn;
        private System.Windows.Forms.PictureBox imgWarning;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelBottom;
        private System.Windows.Forms.GroupBox gbSmartWaterCooler;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.PictureBox hlpH2OCooler;
        private System.Windows.Forms.Label lblH2OCoolerManualEnable;
        private System.Windows.Forms.Button btnH2OCoolerManualEnable;
        private System.Windows.Forms.Label lblH2OFlowSensor;
        private PowerWaveManager.CustomControls.LEDLight ledH2OFlowSensor;
        private System.Windows.Forms.PictureBox imgWarnSmall_H2OCoolerManualEnable;
        private System.Windows.Forms.Label lblCoolerOnTime;
        private System.Windows.Forms.NumericUpDown numCoolerOnTime;
        private System.Windows.Forms.Button btnApplySettings;
        private System.Windows.Forms.PictureBox hlpCoolerOnTime;
        private System.Windows.Forms.ToolTip hlpToolTip;
        private System.Windows.Forms.ToolTip warningToolTip;
    }
}
