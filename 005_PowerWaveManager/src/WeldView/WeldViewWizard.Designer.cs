namespace PowerWaveManager.WeldView
{
    partial class WeldViewWizard
    {
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.PictureBox pbPaddingforErrorProvider;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WeldViewWizard));
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.lblInstructions = new System.Windows.Forms.Label();
            this.timerWeld = new System.Windows.Forms.Timer(this.components);
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.txtBoxFileName = new System.Windows.Forms.TextBox();
            this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
            this.panelTop = new System.Windows.Forms.Panel();
            this.tableLayoutPanelTop = new System.Windows.Forms.TableLayoutPanel();
            this.pictureBoxWelder = new System.Windows.Forms.PictureBox();
            this.panelContainer = new System.Windows.Forms.Panel();
            this.tabControlSteps = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.panelSettings = new System.Windows.Forms.Panel();
            this.tableLayoutPaneltabPage1 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBoxRecordingMode = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelRecordingMode = new System.Windows.Forms.TableLayoutPanel();
            this.rbStopWhenFull = new System.Windows.Forms.RadioButton();
            this.rbWrapAround = new System.Windows.Forms.RadioButton();
            this.tableLayoutPanelTraceFrequency = new System.Windows.Forms.TableLayoutPanel();
            this.cbFrequency = new System.Windows.Forms.ComboBox();
            this.lblHertz = new System.Windows.Forms.Label();
            this.cbExtraChannel = new System.Windows.Forms.ComboBox();
            this.lblExtraDataChannel = new System.Windows.Forms.Label();
            this.lblTraceFrequency = new System.Windows.Forms.Label();
            this.tableLayoutPanelDescFileName = new System.Windows.Forms.TableLayoutPanel();
            this.lblFileName = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.panelTrigger = new System.Windows.Forms.Panel();
            this.tableLayoutPaneltabPage2 = new System.Windows.Forms.TableLayoutPanel();
            this.lblDirectionsTriggerStep = new System.Windows.Forms.Label();
            this.tableLayoutPanelUseTrigger = new System.Windows.Forms.TableLayoutPanel();
            this.chkUseTrigger = new System.Windows.Forms.CheckBox();
            this.cbTriggerChannel = new System.Windows.Forms.ComboBox();
            this.cbTriggerOperator = new System.Windows.Forms.ComboBox();
            this.txtTriggerValue = new System.Windows.Forms.TextBox();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.panelDoWeld = new System.Windows.Forms.Panel();
            this.tableLayoutPaneltabPage3 = new System.Windows.Forms.TableLayoutPanel();
            this.labelDirectionsWeldStep = new System.Windows.Forms.Label();
            this.chkWeldComplete = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanelNotWelding = new System.Windows.Forms.TableLayoutPanel();
            this.waitAnimation1 = new GarroRix.WaitAnimation();
            this.ledWelding = new PowerWaveManager.CustomControls.LEDLight();
            this.lblWelding = new System.Windows.Forms.Label();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.panelSettingsOld = new System.Windows.Forms.Panel();
            this.groupBoxOldRecordingMode = new System.Windows.Forms.GroupBox();
            this.tableLayoutPaneltabPage4 = new System.Windows.Forms.TableLayoutPanel();
            this.rbRecordLogic = new System.Windows.Forms.RadioButton();
            this.lblRecordWeldProgramLogic = new System.Windows.Forms.Label();
            this.rbRecordWaveform = new System.Windows.Forms.RadioButton();
            this.lblRecordWeldingWaveForm = new System.Windows.Forms.Label();
            this.tableLayoutPanelButtons = new System.Windows.Forms.TableLayoutPanel();
            pbPaddingforErrorProvider = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(pbPaddingforErrorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.tableLayoutPanelMain.SuspendLayout();
            this.panelTop.SuspendLayout();
            this.tableLayoutPanelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxWelder)).BeginInit();
            this.panelContainer.SuspendLayout();
            this.tabControlSteps.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.panelSettings.SuspendLayout();
            this.tableLayoutPaneltabPage1.SuspendLayout();
            this.groupBoxRecordingMode.SuspendLayout();
            this.tableLayoutPanelRecordingMode.SuspendLayout();
            this.tableLayoutPanelTraceFrequency.SuspendLayout();
            this.tableLayoutPanelDescFileName.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.panelTrigger.SuspendLayout();
            this.tableLayoutPaneltabPage2.SuspendLayout();
            this.tableLayoutPanelUseTrigger.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.panelDoWeld.SuspendLayout();
            this.tableLayoutPaneltabPage3.SuspendLayout();
            this.tableLayoutPanelNotWelding.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.panelSettingsOld.SuspendLayout();
            this.groupBoxOldRecordingMode.SuspendLayout();
            this.tableLayoutPaneltabPage4.SuspendLayout();
            this.tableLayoutPanelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // pbPaddingforErrorProvider
            // 
            pbPaddingforErrorProvider.Anchor = System.Windows.Forms.AnchorStyles.Left;
            pbPaddingforErrorProvider.ErrorImage = global::PowerWaveManager.Properties.Resources.emblem_important;
            pbPaddingforErrorProvider.Location = new System.Drawing.Point(446, 23);
            pbPaddingforErrorProvider.Name = "pbPaddingforErrorProvider";
            pbPaddingforErrorProvider.Size = new System.Drawing.Size(19, 19);
            pbPaddingforErrorProvider.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pbPaddingforErrorProvider.TabIndex = 8;
            pbPaddingforErrorProvider.TabStop = false;
            // 
            // btnCancel
            // 
            this.btnCancel.AutoSize = true;
            this.btnCancel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCancel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Image = global::PowerWaveManager.Properties.Resources.process_stop;
            this.btnCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCancel.Location = new System.Drawing.Point(167, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new System.Windows.Forms.Padding(3);
            this.btnCancel.Size = new System.Drawing.Size(76, 29);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnNext
            // 
            this.btnNext.AutoSize = true;
            this.btnNext.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnNext.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnNext.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNext.Image = global::PowerWaveManager.Properties.Resources.go_next;
            this.btnNext.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNext.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnNext.Location = new System.Drawing.Point(85, 3);
            this.btnNext.Name = "btnNext";
            this.btnNext.Padding = new System.Windows.Forms.Padding(3);
            this.btnNext.Size = new System.Drawing.Size(76, 29);
            this.btnNext.TabIndex = 1;
            this.btnNext.Text = "&Next";
            this.btnNext.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnNext.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnBack
            // 
            this.btnBack.AutoSize = true;
            this.btnBack.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnBack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnBack.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBack.Image = global::PowerWaveManager.Properties.Resources.go_previous;
            this.btnBack.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnBack.Location = new System.Drawing.Point(3, 3);
            this.btnBack.Name = "btnBack";
            this.btnBack.Padding = new System.Windows.Forms.Padding(3);
            this.btnBack.Size = new System.Drawing.Size(76, 29);
            this.btnBack.TabIndex = 2;
            this.btnBack.Text = "&Back";
            this.btnBack.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnBack.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // lblInstructions
            // 
            this.lblInstructions.AutoEllipsis = true;
            this.lblInstructions.AutoSize = true;
            this.lblInstructions.BackColor = System.Drawing.Color.Transparent;
            this.lblInstructions.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInstructions.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblInstructions.Location = new System.Drawing.Point(3, 3);
            this.lblInstructions.Margin = new System.Windows.Forms.Padding(3);
            this.lblInstructions.Name = "lblInstructions";
            this.lblInstructions.Size = new System.Drawing.Size(73, 13);
            this.lblInstructions.TabIndex = 0;
            this.lblInstructions.Text = "Instructions";
            // 
            // timerWeld
            // 
            this.timerWeld.Enabled = true;
            this.timerWeld.Interval = 500;
            this.timerWeld.Tick += new System.EventHandler(this.timerWeld_Tick);
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // txtBoxFileName
            // 
            this.txtBoxFileName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBoxFileName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.errorProvider1.SetIconPadding(this.txtBoxFileName, 3);
            this.txtBoxFileName.Location = new System.Drawing.Point(3, 22);
            this.txtBoxFileName.MinimumSize = new System.Drawing.Size(200, 20);
            this.txtBoxFileName.Name = "txtBoxFileName";
            this.txtBoxFileName.Size = new System.Drawing.Size(437, 21);
            this.txtBoxFileName.TabIndex = 7;
            // 
            // tableLayoutPanelMain
            // 
            this.tableLayoutPanelMain.AutoSize = true;
            this.tableLayoutPanelMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelMain.ColumnCount = 1;
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelMain.Controls.Add(this.panelTop, 0, 0);
            this.tableLayoutPanelMain.Controls.Add(this.panelContainer, 0, 1);
            this.tableLayoutPanelMain.Controls.Add(this.tableLayoutPanelButtons, 0, 2);
            this.tableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelMain.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            this.tableLayoutPanelMain.RowCount = 3;
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMain.Size = new System.Drawing.Size(494, 372);
            this.tableLayoutPanelMain.TabIndex = 7;
            // 
            // panelTop
            // 
            this.panelTop.AutoSize = true;
            this.panelTop.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelTop.BackColor = System.Drawing.SystemColors.Window;
            this.panelTop.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelTop.Controls.Add(this.tableLayoutPanelTop);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(3, 3);
            this.panelTop.MaximumSize = new System.Drawing.Size(0, 60);
            this.panelTop.MinimumSize = new System.Drawing.Size(0, 60);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(488, 60);
            this.panelTop.TabIndex = 7;
            // 
            // tableLayoutPanelTop
            // 
            this.tableLayoutPanelTop.AutoSize = true;
            this.tableLayoutPanelTop.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelTop.ColumnCount = 1;
            this.tableLayoutPanelTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelTop.Controls.Add(this.pictureBoxWelder, 1, 0);
            this.tableLayoutPanelTop.Controls.Add(this.lblInstructions, 0, 0);
            this.tableLayoutPanelTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelTop.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.AddColumns;
            this.tableLayoutPanelTop.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelTop.Name = "tableLayoutPanelTop";
            this.tableLayoutPanelTop.RowCount = 1;
            this.tableLayoutPanelTop.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelTop.Size = new System.Drawing.Size(486, 58);
            this.tableLayoutPanelTop.TabIndex = 2;
            // 
            // pictureBoxWelder
            // 
            this.tableLayoutPanelTop.SetColumnSpan(this.pictureBoxWelder, 3);
            this.pictureBoxWelder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxWelder.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxWelder.Image")));
            this.pictureBoxWelder.Location = new System.Drawing.Point(336, 0);
            this.pictureBoxWelder.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxWelder.MaximumSize = new System.Drawing.Size(150, 60);
            this.pictureBoxWelder.MinimumSize = new System.Drawing.Size(150, 60);
            this.pictureBoxWelder.Name = "pictureBoxWelder";
            this.pictureBoxWelder.Size = new System.Drawing.Size(150, 60);
            this.pictureBoxWelder.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBoxWelder.TabIndex = 1;
            this.pictureBoxWelder.TabStop = false;
            // 
            // panelContainer
            // 
            this.panelContainer.AutoSize = true;
            this.panelContainer.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelContainer.Controls.Add(this.tabControlSteps);
            this.panelContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelContainer.Location = new System.Drawing.Point(3, 69);
            this.panelContainer.Name = "panelContainer";
            this.panelContainer.Size = new System.Drawing.Size(488, 250);
            this.panelContainer.TabIndex = 6;
            // 
            // tabControlSteps
            // 
            this.tabControlSteps.Controls.Add(this.tabPage1);
            this.tabControlSteps.Controls.Add(this.tabPage2);
            this.tabControlSteps.Controls.Add(this.tabPage3);
            this.tabControlSteps.Controls.Add(this.tabPage4);
            this.tabControlSteps.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabControlSteps.Location = new System.Drawing.Point(0, 0);
            this.tabControlSteps.Name = "tabControlSteps";
            this.tabControlSteps.SelectedIndex = 0;
            this.tabControlSteps.Size = new System.Drawing.Size(488, 250);
            this.tabControlSteps.TabIndex = 5;
            this.tabControlSteps.Visible = false;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.panelSettings);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(480, 224);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // panelSettings
            // 
            this.panelSettings.AutoSize = true;
            this.panelSettings.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelSettings.Controls.Add(this.tableLayoutPaneltabPage1);
            this.panelSettings.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelSettings.Location = new System.Drawing.Point(3, 3);
            this.panelSettings.Name = "panelSettings";
            this.panelSettings.Size = new System.Drawing.Size(474, 183);
            this.panelSettings.TabIndex = 4;
            this.panelSettings.Visible = false;
            // 
            // tableLayoutPaneltabPage1
            // 
            this.tableLayoutPaneltabPage1.AutoSize = true;
            this.tableLayoutPaneltabPage1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPaneltabPage1.ColumnCount = 1;
            this.tableLayoutPaneltabPage1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPaneltabPage1.Controls.Add(this.groupBoxRecordingMode, 0, 0);
            this.tableLayoutPaneltabPage1.Controls.Add(this.tableLayoutPanelTraceFrequency, 0, 1);
            this.tableLayoutPaneltabPage1.Controls.Add(this.tableLayoutPanelDescFileName, 0, 2);
            this.tableLayoutPaneltabPage1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPaneltabPage1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPaneltabPage1.Name = "tableLayoutPaneltabPage1";
            this.tableLayoutPaneltabPage1.RowCount = 3;
            this.tableLayoutPaneltabPage1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPaneltabPage1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPaneltabPage1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPaneltabPage1.Size = new System.Drawing.Size(474, 183);
            this.tableLayoutPaneltabPage1.TabIndex = 8;
            // 
            // groupBoxRecordingMode
            // 
            this.groupBoxRecordingMode.AutoSize = true;
            this.groupBoxRecordingMode.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBoxRecordingMode.Controls.Add(this.tableLayoutPanelRecordingMode);
            this.groupBoxRecordingMode.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBoxRecordingMode.Location = new System.Drawing.Point(3, 3);
            this.groupBoxRecordingMode.Name = "groupBoxRecordingMode";
            this.groupBoxRecordingMode.Size = new System.Drawing.Size(468, 65);
            this.groupBoxRecordingMode.TabIndex = 0;
            this.groupBoxRecordingMode.TabStop = false;
            this.groupBoxRecordingMode.Text = "Recording mode";
            // 
            // tableLayoutPanelRecordingMode
            // 
            this.tableLayoutPanelRecordingMode.AutoSize = true;
            this.tableLayoutPanelRecordingMode.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelRecordingMode.ColumnCount = 1;
            this.tableLayoutPanelRecordingMode.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelRecordingMode.Controls.Add(this.rbStopWhenFull, 0, 0);
            this.tableLayoutPanelRecordingMode.Controls.Add(this.rbWrapAround, 0, 1);
            this.tableLayoutPanelRecordingMode.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanelRecordingMode.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanelRecordingMode.Name = "tableLayoutPanelRecordingMode";
            this.tableLayoutPanelRecordingMode.RowCount = 2;
            this.tableLayoutPanelRecordingMode.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelRecordingMode.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelRecordingMode.Size = new System.Drawing.Size(462, 46);
            this.tableLayoutPanelRecordingMode.TabIndex = 2;
            // 
            // rbStopWhenFull
            // 
            this.rbStopWhenFull.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rbStopWhenFull.AutoSize = true;
            this.rbStopWhenFull.Checked = true;
            this.rbStopWhenFull.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbStopWhenFull.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rbStopWhenFull.Location = new System.Drawing.Point(3, 3);
            this.rbStopWhenFull.MaximumSize = new System.Drawing.Size(462, 0);
            this.rbStopWhenFull.Name = "rbStopWhenFull";
            this.rbStopWhenFull.Size = new System.Drawing.Size(262, 17);
            this.rbStopWhenFull.TabIndex = 0;
            this.rbStopWhenFull.TabStop = true;
            this.rbStopWhenFull.Text = "First few seconds of welding (stop when buffer full)";
            this.rbStopWhenFull.UseVisualStyleBackColor = true;
            // 
            // rbWrapAround
            // 
            this.rbWrapAround.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rbWrapAround.AutoSize = true;
            this.rbWrapAround.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbWrapAround.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rbWrapAround.Location = new System.Drawing.Point(3, 26);
            this.rbWrapAround.MaximumSize = new System.Drawing.Size(462, 0);
            this.rbWrapAround.Name = "rbWrapAround";
            this.rbWrapAround.Size = new System.Drawing.Size(257, 17);
            this.rbWrapAround.TabIndex = 1;
            this.rbWrapAround.Text = "Last few seconds of welding (wrap around buffer)";
            this.rbWrapAround.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.rbWrapAround.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanelTraceFrequency
            // 
            this.tableLayoutPanelTraceFrequency.AutoSize = true;
            this.tableLayoutPanelTraceFrequency.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelTraceFrequency.ColumnCount = 3;
            this.tableLayoutPanelTraceFrequency.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelTraceFrequency.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelTraceFrequency.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelTraceFrequency.Controls.Add(this.cbFrequency, 1, 0);
            this.tableLayoutPanelTraceFrequency.Controls.Add(this.lblHertz, 2, 0);
            this.tableLayoutPanelTraceFrequency.Controls.Add(this.cbExtraChannel, 1, 1);
            this.tableLayoutPanelTraceFrequency.Controls.Add(this.lblExtraDataChannel, 0, 1);
            this.tableLayoutPanelTraceFrequency.Controls.Add(this.lblTraceFrequency, 0, 0);
            this.tableLayoutPanelTraceFrequency.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanelTraceFrequency.Location = new System.Drawing.Point(3, 74);
            this.tableLayoutPanelTraceFrequency.Name = "tableLayoutPanelTraceFrequency";
            this.tableLayoutPanelTraceFrequency.RowCount = 2;
            this.tableLayoutPanelTraceFrequency.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelTraceFrequency.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelTraceFrequency.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelTraceFrequency.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelTraceFrequency.Size = new System.Drawing.Size(468, 54);
            this.tableLayoutPanelTraceFrequency.TabIndex = 1;
            // 
            // cbFrequency
            // 
            this.cbFrequency.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cbFrequency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFrequency.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbFrequency.FormattingEnabled = true;
            this.cbFrequency.Location = new System.Drawing.Point(108, 3);
            this.cbFrequency.MinimumSize = new System.Drawing.Size(120, 0);
            this.cbFrequency.Name = "cbFrequency";
            this.cbFrequency.Size = new System.Drawing.Size(120, 21);
            this.cbFrequency.TabIndex = 4;
            this.cbFrequency.SelectedIndexChanged += new System.EventHandler(this.cbFrequency_SelectedIndexChanged);
            // 
            // lblHertz
            // 
            this.lblHertz.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblHertz.AutoEllipsis = true;
            this.lblHertz.AutoSize = true;
            this.lblHertz.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblHertz.Location = new System.Drawing.Point(234, 7);
            this.lblHertz.Margin = new System.Windows.Forms.Padding(3);
            this.lblHertz.Name = "lblHertz";
            this.lblHertz.Size = new System.Drawing.Size(20, 13);
            this.lblHertz.TabIndex = 5;
            this.lblHertz.Text = "Hz";
            this.lblHertz.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbExtraChannel
            // 
            this.cbExtraChannel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tableLayoutPanelTraceFrequency.SetColumnSpan(this.cbExtraChannel, 2);
            this.cbExtraChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbExtraChannel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbExtraChannel.FormattingEnabled = true;
            this.cbExtraChannel.Location = new System.Drawing.Point(108, 30);
            this.cbExtraChannel.MinimumSize = new System.Drawing.Size(228, 0);
            this.cbExtraChannel.Name = "cbExtraChannel";
            this.cbExtraChannel.Size = new System.Drawing.Size(232, 21);
            this.cbExtraChannel.TabIndex = 2;
            // 
            // lblExtraDataChannel
            // 
            this.lblExtraDataChannel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblExtraDataChannel.AutoEllipsis = true;
            this.lblExtraDataChannel.AutoSize = true;
            this.lblExtraDataChannel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblExtraDataChannel.Location = new System.Drawing.Point(3, 34);
            this.lblExtraDataChannel.Margin = new System.Windows.Forms.Padding(3);
            this.lblExtraDataChannel.Name = "lblExtraDataChannel";
            this.lblExtraDataChannel.Size = new System.Drawing.Size(99, 13);
            this.lblExtraDataChannel.TabIndex = 1;
            this.lblExtraDataChannel.Text = "Extra data channel:";
            this.lblExtraDataChannel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTraceFrequency
            // 
            this.lblTraceFrequency.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblTraceFrequency.AutoEllipsis = true;
            this.lblTraceFrequency.AutoSize = true;
            this.lblTraceFrequency.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblTraceFrequency.Location = new System.Drawing.Point(14, 7);
            this.lblTraceFrequency.Margin = new System.Windows.Forms.Padding(3);
            this.lblTraceFrequency.Name = "lblTraceFrequency";
            this.lblTraceFrequency.Size = new System.Drawing.Size(88, 13);
            this.lblTraceFrequency.TabIndex = 3;
            this.lblTraceFrequency.Text = "Trace frequency:";
            this.lblTraceFrequency.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tableLayoutPanelDescFileName
            // 
            this.tableLayoutPanelDescFileName.AutoSize = true;
            this.tableLayoutPanelDescFileName.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelDescFileName.ColumnCount = 2;
            this.tableLayoutPanelDescFileName.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelDescFileName.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelDescFileName.Controls.Add(this.lblFileName, 0, 0);
            this.tableLayoutPanelDescFileName.Controls.Add(this.txtBoxFileName, 0, 1);
            this.tableLayoutPanelDescFileName.Controls.Add(pbPaddingforErrorProvider, 1, 1);
            this.tableLayoutPanelDescFileName.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanelDescFileName.Location = new System.Drawing.Point(3, 134);
            this.tableLayoutPanelDescFileName.Name = "tableLayoutPanelDescFileName";
            this.tableLayoutPanelDescFileName.RowCount = 2;
            this.tableLayoutPanelDescFileName.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelDescFileName.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelDescFileName.Size = new System.Drawing.Size(468, 46);
            this.tableLayoutPanelDescFileName.TabIndex = 2;
            // 
            // lblFileName
            // 
            this.lblFileName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblFileName.AutoEllipsis = true;
            this.lblFileName.AutoSize = true;
            this.tableLayoutPanelDescFileName.SetColumnSpan(this.lblFileName, 2);
            this.lblFileName.Location = new System.Drawing.Point(3, 3);
            this.lblFileName.Margin = new System.Windows.Forms.Padding(3);
            this.lblFileName.MaximumSize = new System.Drawing.Size(471, 0);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Size = new System.Drawing.Size(112, 13);
            this.lblFileName.TabIndex = 6;
            this.lblFileName.Text = "Description/File Name";
            this.lblFileName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.panelTrigger);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(480, 224);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // panelTrigger
            // 
            this.panelTrigger.AutoSize = true;
            this.panelTrigger.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelTrigger.Controls.Add(this.tableLayoutPaneltabPage2);
            this.panelTrigger.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTrigger.Location = new System.Drawing.Point(3, 3);
            this.panelTrigger.Name = "panelTrigger";
            this.panelTrigger.Size = new System.Drawing.Size(474, 110);
            this.panelTrigger.TabIndex = 0;
            this.panelTrigger.Visible = false;
            // 
            // tableLayoutPaneltabPage2
            // 
            this.tableLayoutPaneltabPage2.AutoSize = true;
            this.tableLayoutPaneltabPage2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPaneltabPage2.ColumnCount = 1;
            this.tableLayoutPaneltabPage2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPaneltabPage2.Controls.Add(this.lblDirectionsTriggerStep, 0, 0);
            this.tableLayoutPaneltabPage2.Controls.Add(this.tableLayoutPanelUseTrigger, 0, 1);
            this.tableLayoutPaneltabPage2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPaneltabPage2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPaneltabPage2.Name = "tableLayoutPaneltabPage2";
            this.tableLayoutPaneltabPage2.RowCount = 2;
            this.tableLayoutPaneltabPage2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPaneltabPage2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPaneltabPage2.Size = new System.Drawing.Size(474, 110);
            this.tableLayoutPaneltabPage2.TabIndex = 7;
            // 
            // lblDirectionsTriggerStep
            // 
            this.lblDirectionsTriggerStep.AutoEllipsis = true;
            this.lblDirectionsTriggerStep.AutoSize = true;
            this.lblDirectionsTriggerStep.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblDirectionsTriggerStep.Location = new System.Drawing.Point(3, 3);
            this.lblDirectionsTriggerStep.Margin = new System.Windows.Forms.Padding(3);
            this.lblDirectionsTriggerStep.MaximumSize = new System.Drawing.Size(471, 0);
            this.lblDirectionsTriggerStep.MinimumSize = new System.Drawing.Size(471, 48);
            this.lblDirectionsTriggerStep.Name = "lblDirectionsTriggerStep";
            this.lblDirectionsTriggerStep.Size = new System.Drawing.Size(471, 48);
            this.lblDirectionsTriggerStep.TabIndex = 0;
            this.lblDirectionsTriggerStep.Text = "You may configure the weld trace to begin upon a trigger condition. Use the controls below to specify if you would like to use a trigger for this trace.";
            // 
            // tableLayoutPanelUseTrigger
            // 
            this.tableLayoutPanelUseTrigger.AutoSize = true;
            this.tableLayoutPanelUseTrigger.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelUseTrigger.ColumnCount = 3;
            this.tableLayoutPanelUseTrigger.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelUseTrigger.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelUseTrigger.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelUseTrigger.Controls.Add(this.chkUseTrigger, 0, 0);
            this.tableLayoutPanelUseTrigger.Controls.Add(this.cbTriggerChannel, 0, 1);
            this.tableLayoutPanelUseTrigger.Controls.Add(this.cbTriggerOperator, 1, 1);
            this.tableLayoutPanelUseTrigger.Controls.Add(this.txtTriggerValue, 2, 1);
            this.tableLayoutPanelUseTrigger.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanelUseTrigger.Location = new System.Drawing.Point(3, 57);
            this.tableLayoutPanelUseTrigger.Name = "tableLayoutPanelUseTrigger";
            this.tableLayoutPanelUseTrigger.RowCount = 2;
            this.tableLayoutPanelUseTrigger.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelUseTrigger.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelUseTrigger.Size = new System.Drawing.Size(471, 50);
            this.tableLayoutPanelUseTrigger.TabIndex = 1;
            // 
            // chkUseTrigger
            // 
            this.chkUseTrigger.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkUseTrigger.AutoEllipsis = true;
            this.chkUseTrigger.AutoSize = true;
            this.tableLayoutPanelUseTrigger.SetColumnSpan(this.chkUseTrigger, 3);
            this.chkUseTrigger.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkUseTrigger.Location = new System.Drawing.Point(3, 3);
            this.chkUseTrigger.MaximumSize = new System.Drawing.Size(471, 0);
            this.chkUseTrigger.Name = "chkUseTrigger";
            this.chkUseTrigger.Size = new System.Drawing.Size(77, 17);
            this.chkUseTrigger.TabIndex = 4;
            this.chkUseTrigger.Text = "Use trigger";
            this.chkUseTrigger.UseVisualStyleBackColor = true;
            this.chkUseTrigger.CheckedChanged += new System.EventHandler(this.chkUseTrigger_CheckedChanged);
            // 
            // cbTriggerChannel
            // 
            this.cbTriggerChannel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cbTriggerChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTriggerChannel.Enabled = false;
            this.cbTriggerChannel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbTriggerChannel.FormattingEnabled = true;
            this.cbTriggerChannel.Location = new System.Drawing.Point(3, 26);
            this.cbTriggerChannel.MinimumSize = new System.Drawing.Size(200, 0);
            this.cbTriggerChannel.Name = "cbTriggerChannel";
            this.cbTriggerChannel.Size = new System.Drawing.Size(236, 21);
            this.cbTriggerChannel.TabIndex = 3;
            // 
            // cbTriggerOperator
            // 
            this.cbTriggerOperator.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cbTriggerOperator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTriggerOperator.Enabled = false;
            this.cbTriggerOperator.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbTriggerOperator.FormattingEnabled = true;
            this.cbTriggerOperator.Items.AddRange(new object[] {
            ">=",
            ">",
            "<=",
            "<",
            "=",
            "!="});
            this.cbTriggerOperator.Location = new System.Drawing.Point(245, 26);
            this.cbTriggerOperator.MinimumSize = new System.Drawing.Size(50, 0);
            this.cbTriggerOperator.Name = "cbTriggerOperator";
            this.cbTriggerOperator.Size = new System.Drawing.Size(50, 21);
            this.cbTriggerOperator.TabIndex = 5;
            // 
            // txtTriggerValue
            // 
            this.txtTriggerValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtTriggerValue.Enabled = false;
            this.txtTriggerValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTriggerValue.Location = new System.Drawing.Point(301, 26);
            this.txtTriggerValue.MinimumSize = new System.Drawing.Size(120, 20);
            this.txtTriggerValue.Name = "txtTriggerValue";
            this.txtTriggerValue.Size = new System.Drawing.Size(120, 21);
            this.txtTriggerValue.TabIndex = 6;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.panelDoWeld);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(480, 224);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "tabPage3";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // panelDoWeld
            // 
            this.panelDoWeld.AutoSize = true;
            this.panelDoWeld.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelDoWeld.Controls.Add(this.tableLayoutPaneltabPage3);
            this.panelDoWeld.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelDoWeld.Location = new System.Drawing.Point(3, 3);
            this.panelDoWeld.Name = "panelDoWeld";
            this.panelDoWeld.Size = new System.Drawing.Size(474, 121);
            this.panelDoWeld.TabIndex = 0;
            this.panelDoWeld.Visible = false;
            // 
            // tableLayoutPaneltabPage3
            // 
            this.tableLayoutPaneltabPage3.AutoSize = true;
            this.tableLayoutPaneltabPage3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPaneltabPage3.ColumnCount = 2;
            this.tableLayoutPaneltabPage3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPaneltabPage3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPaneltabPage3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPaneltabPage3.Controls.Add(this.labelDirectionsWeldStep, 0, 0);
            this.tableLayoutPaneltabPage3.Controls.Add(this.chkWeldComplete, 1, 2);
            this.tableLayoutPaneltabPage3.Controls.Add(this.tableLayoutPanelNotWelding, 1, 1);
            this.tableLayoutPaneltabPage3.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPaneltabPage3.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPaneltabPage3.Name = "tableLayoutPaneltabPage3";
            this.tableLayoutPaneltabPage3.RowCount = 3;
            this.tableLayoutPaneltabPage3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPaneltabPage3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPaneltabPage3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPaneltabPage3.Size = new System.Drawing.Size(474, 121);
            this.tableLayoutPaneltabPage3.TabIndex = 6;
            // 
            // labelDirectionsWeldStep
            // 
            this.labelDirectionsWeldStep.AutoEllipsis = true;
            this.labelDirectionsWeldStep.AutoSize = true;
            this.tableLayoutPaneltabPage3.SetColumnSpan(this.labelDirectionsWeldStep, 2);
            this.labelDirectionsWeldStep.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelDirectionsWeldStep.Location = new System.Drawing.Point(3, 3);
            this.labelDirectionsWeldStep.Margin = new System.Windows.Forms.Padding(3);
            this.labelDirectionsWeldStep.MaximumSize = new System.Drawing.Size(471, 0);
            this.labelDirectionsWeldStep.MinimumSize = new System.Drawing.Size(471, 48);
            this.labelDirectionsWeldStep.Name = "labelDirectionsWeldStep";
            this.labelDirectionsWeldStep.Size = new System.Drawing.Size(471, 48);
            this.labelDirectionsWeldStep.TabIndex = 1;
            this.labelDirectionsWeldStep.Text = "Make a weld, then click Next to receive and save the weld trace. ";
            // 
            // chkWeldComplete
            // 
            this.chkWeldComplete.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkWeldComplete.AutoEllipsis = true;
            this.chkWeldComplete.AutoSize = true;
            this.chkWeldComplete.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkWeldComplete.Location = new System.Drawing.Point(153, 101);
            this.chkWeldComplete.MaximumSize = new System.Drawing.Size(312, 0);
            this.chkWeldComplete.Name = "chkWeldComplete";
            this.chkWeldComplete.Size = new System.Drawing.Size(173, 17);
            this.chkWeldComplete.TabIndex = 4;
            this.chkWeldComplete.Text = "Skip this step; weld is complete";
            this.chkWeldComplete.UseVisualStyleBackColor = true;
            this.chkWeldComplete.CheckedChanged += new System.EventHandler(this.chkWeldComplete_CheckedChanged);
            // 
            // tableLayoutPanelNotWelding
            // 
            this.tableLayoutPanelNotWelding.AutoSize = true;
            this.tableLayoutPanelNotWelding.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelNotWelding.ColumnCount = 3;
            this.tableLayoutPanelNotWelding.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelNotWelding.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelNotWelding.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelNotWelding.Controls.Add(this.waitAnimation1, 0, 0);
            this.tableLayoutPanelNotWelding.Controls.Add(this.ledWelding, 1, 0);
            this.tableLayoutPanelNotWelding.Controls.Add(this.lblWelding, 2, 0);
            this.tableLayoutPanelNotWelding.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanelNotWelding.Location = new System.Drawing.Point(153, 57);
            this.tableLayoutPanelNotWelding.Name = "tableLayoutPanelNotWelding";
            this.tableLayoutPanelNotWelding.RowCount = 1;
            this.tableLayoutPanelNotWelding.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelNotWelding.Size = new System.Drawing.Size(321, 38);
            this.tableLayoutPanelNotWelding.TabIndex = 5;
            // 
            // waitAnimation1
            // 
            this.waitAnimation1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.waitAnimation1.Animate = true;
            this.waitAnimation1.AnimationImage = global::PowerWaveManager.Properties.Resources.waitanim32;
            this.waitAnimation1.AnimationSize = new System.Drawing.Size(32, 32);
            this.waitAnimation1.BackColor = System.Drawing.Color.Transparent;
            this.waitAnimation1.Location = new System.Drawing.Point(3, 3);
            this.waitAnimation1.Name = "waitAnimation1";
            this.waitAnimation1.Size = new System.Drawing.Size(32, 32);
            this.waitAnimation1.TabIndex = 5;
            // 
            // ledWelding
            // 
            this.ledWelding.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ledWelding.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ledWelding.BackColor = System.Drawing.Color.Transparent;
            this.ledWelding.BulbColor = PowerWaveManager.CustomControls.LEDLight.ledColor.Green;
            this.ledWelding.BulbSize = PowerWaveManager.CustomControls.LEDLight.ledSize.Large;
            this.ledWelding.Location = new System.Drawing.Point(41, 3);
            this.ledWelding.Name = "ledWelding";
            this.ledWelding.On = false;
            this.ledWelding.Size = new System.Drawing.Size(32, 32);
            this.ledWelding.TabIndex = 2;
            // 
            // lblWelding
            // 
            this.lblWelding.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblWelding.AutoEllipsis = true;
            this.lblWelding.AutoSize = true;
            this.lblWelding.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblWelding.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblWelding.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblWelding.Location = new System.Drawing.Point(79, 12);
            this.lblWelding.Margin = new System.Windows.Forms.Padding(3);
            this.lblWelding.Name = "lblWelding";
            this.lblWelding.Size = new System.Drawing.Size(74, 13);
            this.lblWelding.TabIndex = 3;
            this.lblWelding.Text = "Not Welding";
            this.lblWelding.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.panelSettingsOld);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(480, 224);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "tabPage4";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // panelSettingsOld
            // 
            this.panelSettingsOld.AutoSize = true;
            this.panelSettingsOld.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelSettingsOld.Controls.Add(this.groupBoxOldRecordingMode);
            this.panelSettingsOld.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelSettingsOld.Location = new System.Drawing.Point(3, 3);
            this.panelSettingsOld.Name = "panelSettingsOld";
            this.panelSettingsOld.Size = new System.Drawing.Size(474, 115);
            this.panelSettingsOld.TabIndex = 5;
            this.panelSettingsOld.Visible = false;
            // 
            // groupBoxOldRecordingMode
            // 
            this.groupBoxOldRecordingMode.AutoSize = true;
            this.groupBoxOldRecordingMode.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBoxOldRecordingMode.Controls.Add(this.tableLayoutPaneltabPage4);
            this.groupBoxOldRecordingMode.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBoxOldRecordingMode.Location = new System.Drawing.Point(0, 0);
            this.groupBoxOldRecordingMode.Name = "groupBoxOldRecordingMode";
            this.groupBoxOldRecordingMode.Size = new System.Drawing.Size(474, 115);
            this.groupBoxOldRecordingMode.TabIndex = 0;
            this.groupBoxOldRecordingMode.TabStop = false;
            this.groupBoxOldRecordingMode.Text = "Recording mode";
            // 
            // tableLayoutPaneltabPage4
            // 
            this.tableLayoutPaneltabPage4.AutoSize = true;
            this.tableLayoutPaneltabPage4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPaneltabPage4.ColumnCount = 2;
            this.tableLayoutPaneltabPage4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPaneltabPage4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPaneltabPage4.Controls.Add(this.rbRecordLogic, 0, 0);
            this.tableLayoutPaneltabPage4.Controls.Add(this.lblRecordWeldProgramLogic, 1, 1);
            this.tableLayoutPaneltabPage4.Controls.Add(this.rbRecordWaveform, 0, 2);
            this.tableLayoutPaneltabPage4.Controls.Add(this.lblRecordWeldingWaveForm, 1, 3);
            this.tableLayoutPaneltabPage4.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPaneltabPage4.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPaneltabPage4.Name = "tableLayoutPaneltabPage4";
            this.tableLayoutPaneltabPage4.RowCount = 4;
            this.tableLayoutPaneltabPage4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPaneltabPage4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPaneltabPage4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPaneltabPage4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPaneltabPage4.Size = new System.Drawing.Size(468, 84);
            this.tableLayoutPaneltabPage4.TabIndex = 4;
            // 
            // rbRecordLogic
            // 
            this.rbRecordLogic.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rbRecordLogic.AutoEllipsis = true;
            this.rbRecordLogic.AutoSize = true;
            this.rbRecordLogic.Checked = true;
            this.tableLayoutPaneltabPage4.SetColumnSpan(this.rbRecordLogic, 2);
            this.rbRecordLogic.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbRecordLogic.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rbRecordLogic.Location = new System.Drawing.Point(3, 3);
            this.rbRecordLogic.MaximumSize = new System.Drawing.Size(462, 0);
            this.rbRecordLogic.Name = "rbRecordLogic";
            this.rbRecordLogic.Size = new System.Drawing.Size(151, 17);
            this.rbRecordLogic.TabIndex = 0;
            this.rbRecordLogic.TabStop = true;
            this.rbRecordLogic.Text = "Record weld program logic";
            this.rbRecordLogic.UseVisualStyleBackColor = true;
            // 
            // lblRecordWeldProgramLogic
            // 
            this.lblRecordWeldProgramLogic.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblRecordWeldProgramLogic.AutoEllipsis = true;
            this.lblRecordWeldProgramLogic.AutoSize = true;
            this.lblRecordWeldProgramLogic.Location = new System.Drawing.Point(19, 26);
            this.lblRecordWeldProgramLogic.Margin = new System.Windows.Forms.Padding(3);
            this.lblRecordWeldProgramLogic.MaximumSize = new System.Drawing.Size(443, 0);
            this.lblRecordWeldProgramLogic.Name = "lblRecordWeldProgramLogic";
            this.lblRecordWeldProgramLogic.Size = new System.Drawing.Size(426, 13);
            this.lblRecordWeldProgramLogic.TabIndex = 2;
            this.lblRecordWeldProgramLogic.Text = "Captures 3 to 5 seconds of welding.  This mode is recommended to analyze weld failures.";
            // 
            // rbRecordWaveform
            // 
            this.rbRecordWaveform.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rbRecordWaveform.AutoSize = true;
            this.tableLayoutPaneltabPage4.SetColumnSpan(this.rbRecordWaveform, 2);
            this.rbRecordWaveform.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbRecordWaveform.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rbRecordWaveform.Location = new System.Drawing.Point(3, 45);
            this.rbRecordWaveform.MaximumSize = new System.Drawing.Size(462, 0);
            this.rbRecordWaveform.Name = "rbRecordWaveform";
            this.rbRecordWaveform.Size = new System.Drawing.Size(148, 17);
            this.rbRecordWaveform.TabIndex = 1;
            this.rbRecordWaveform.Text = "Record welding waveform";
            this.rbRecordWaveform.UseVisualStyleBackColor = true;
            // 
            // lblRecordWeldingWaveForm
            // 
            this.lblRecordWeldingWaveForm.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblRecordWeldingWaveForm.AutoEllipsis = true;
            this.lblRecordWeldingWaveForm.AutoSize = true;
            this.lblRecordWeldingWaveForm.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblRecordWeldingWaveForm.Location = new System.Drawing.Point(19, 68);
            this.lblRecordWeldingWaveForm.Margin = new System.Windows.Forms.Padding(3);
            this.lblRecordWeldingWaveForm.MaximumSize = new System.Drawing.Size(443, 0);
            this.lblRecordWeldingWaveForm.Name = "lblRecordWeldingWaveForm";
            this.lblRecordWeldingWaveForm.Size = new System.Drawing.Size(380, 13);
            this.lblRecordWeldingWaveForm.TabIndex = 3;
            this.lblRecordWeldingWaveForm.Text = "Captures 0.3 seconds of welding.  Use this mode to display actual waveshape. ";
            // 
            // tableLayoutPanelButtons
            // 
            this.tableLayoutPanelButtons.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanelButtons.AutoSize = true;
            this.tableLayoutPanelButtons.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelButtons.ColumnCount = 3;
            this.tableLayoutPanelButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanelButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanelButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanelButtons.Controls.Add(this.btnBack, 0, 0);
            this.tableLayoutPanelButtons.Controls.Add(this.btnNext, 1, 0);
            this.tableLayoutPanelButtons.Controls.Add(this.btnCancel, 2, 0);
            this.tableLayoutPanelButtons.Location = new System.Drawing.Point(248, 337);
            this.tableLayoutPanelButtons.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelButtons.Name = "tableLayoutPanelButtons";
            this.tableLayoutPanelButtons.RowCount = 1;
            this.tableLayoutPanelButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelButtons.Size = new System.Drawing.Size(246, 35);
            this.tableLayoutPanelButtons.TabIndex = 8;
            // 
            // WeldViewWizard
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(494, 372);
            this.Controls.Add(this.tableLayoutPanelMain);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WeldViewWizard";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "WeldView Wizard";
            ((System.ComponentModel.ISupportInitialize)(pbPaddingforErrorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.tableLayoutPanelMain.PerformLayout();
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            this.tableLayoutPanelTop.ResumeLayout(false);
            this.tableLayoutPanelTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxWelder)).EndInit();
            this.panelContainer.ResumeLayout(false);
            this.tabControlSteps.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.panelSettings.ResumeLayout(false);
            this.panelSettings.PerformLayout();
            this.tableLayoutPaneltabPage1.ResumeLayout(false);
            this.tableLayoutPaneltabPage1.PerformLayout();
            this.groupBoxRecordingMode.ResumeLayout(false);
            this.groupBoxRecordingMode.PerformLayout();
            this.tableLayoutPanelRecordingMode.ResumeLayout(false);
            this.tableLayoutPanelRecordingMode.PerformLayout();
            this.tableLayoutPanelTraceFrequency.ResumeLayout(false);
            this.tableLayoutPanelTraceFrequency.PerformLayout();
            this.tableLayoutPanelDescFileName.ResumeLayout(false);
            this.tableLayoutPanelDescFileName.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.panelTrigger.ResumeLayout(false);
            this.panelTrigger.PerformLayout();
            this.tableLayoutPaneltabPage2.ResumeLayout(false);
            this.tableLayoutPaneltabPage2.PerformLayout();
            this.tableLayoutPanelUseTrigger.ResumeLayout(false);
            this.tableLayoutPanelUseTrigger.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.panelDoWeld.ResumeLayout(false);
            this.panelDoWeld.PerformLayout();
            this.tableLayoutPaneltabPage3.ResumeLayout(false);
            this.tableLayoutPaneltabPage3.PerformLayout();
            this.tableLayoutPanelNotWelding.ResumeLayout(false);
            this.tableLayoutPanelNotWelding.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.panelSettingsOld.ResumeLayout(false);
            this.panelSettingsOld.PerformLayout();
            this.groupBoxOldRecordingMode.ResumeLayout(false);
            this.groupBoxOldRecordingMode.PerformLayout();
            this.tableLayoutPaneltabPage4.ResumeLayout(false);
            this.tableLayoutPaneltabPage4.PerformLayout();
            this.tableLayoutPanelButtons.ResumeLayout(false);
            this.tableLayoutPanelButtons.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Label lblInstructions;
        private System.Windows.Forms.Timer timerWeld;
        private System.Windows.Forms.PictureBox pictureBoxWelder;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMain;
        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.Panel panelContainer;
        private System.Windows.Forms.TabControl tabControlSteps;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Panel panelSettings;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPaneltabPage1;
        private System.Windows.Forms.GroupBox groupBoxRecordingMode;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelRecordingMode;
        private System.Windows.Forms.RadioButton rbStopWhenFull;
        private System.Windows.Forms.RadioButton rbWrapAround;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelTraceFrequency;
        private System.Windows.Forms.ComboBox cbFrequency;
        private System.Windows.Forms.Label lblHertz;
        private System.Windows.Forms.ComboBox cbExtraChannel;
        private System.Windows.Forms.Label lblExtraDataChannel;
        private System.Windows.Forms.Label lblTraceFrequency;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelDescFileName;
        private System.Windows.Forms.Label lblFileName;
        protected System.Windows.Forms.TextBox txtBoxFileName;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Panel panelTrigger;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPaneltabPage2;
        private System.Windows.Forms.Label lblDirectionsTriggerStep;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelUseTrigger;
        private System.Windows.Forms.CheckBox chkUseTrigger;
        private System.Windows.Forms.ComboBox cbTriggerChannel;
        private System.Windows.Forms.ComboBox cbTriggerOperator;
        private System.Windows.Forms.TextBox txtTriggerValue;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Panel panelDoWeld;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPaneltabPage3;
        private System.Windows.Forms.Label labelDirectionsWeldStep;
        private System.Windows.Forms.CheckBox chkWeldComplete;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelNotWelding;
        private GarroRix.WaitAnimation waitAnimation1;
        private PowerWaveManager.CustomControls.LEDLight ledWelding;
        private System.Windows.Forms.Label lblWelding;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.Panel panelSettingsOld;
        private System.Windows.Forms.GroupBox groupBoxOldRecordingMode;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPaneltabPage4;
        private System.Windows.Forms.RadioButton rbRecordLogic;
        private System.Windows.Forms.Label lblRecordWeldProgramLogic;
        private System.Windows.Forms.RadioButton rbRecordWaveform;
        private System.Windows.Forms.Label lblRecordWeldingWaveForm;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelTop;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelButtons;
    }
}
