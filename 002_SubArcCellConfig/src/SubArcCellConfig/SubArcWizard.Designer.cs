namespace SubArcCellConfig
{
    partial class SubArcWizard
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubArcWizard));
            this.btnCancel = new System.Windows.Forms.Button();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.labelAvailableWelders = new System.Windows.Forms.Label();
            this.treeAvailableWelders = new System.Windows.Forms.TreeView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuIdentify = new System.Windows.Forms.ToolStripMenuItem();
            this.labelWeldersInCell = new System.Windows.Forms.Label();
            this.treeSelectedWelders = new System.Windows.Forms.TreeView();
            this.btnMoveDown = new System.Windows.Forms.Button();
            this.btnMoveUp = new System.Windows.Forms.Button();
            this.btnAddManually = new System.Windows.Forms.Button();
            this.btnMoveLeft = new System.Windows.Forms.Button();
            this.btnMoveRight = new System.Windows.Forms.Button();
            this.labelDetectSelectWelders = new System.Windows.Forms.Label();
            this.panelContainer = new System.Windows.Forms.Panel();
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageWelcome = new System.Windows.Forms.TabPage();
            this.tableLayoutPanelWelcome = new System.Windows.Forms.TableLayoutPanel();
            this.labelWelcome = new System.Windows.Forms.Label();
            this.tabPageSelectWelders = new System.Windows.Forms.TabPage();
            this.tableLayoutPanelSelectWelders = new System.Windows.Forms.TableLayoutPanel();
            this.tabPagesysInt = new System.Windows.Forms.TabPage();
            this.tableLayoutPanelSysInt = new System.Windows.Forms.TableLayoutPanel();
            this.labelSystemInterface = new System.Windows.Forms.Label();
            this.pictureBoxSysInt = new System.Windows.Forms.PictureBox();
            this.rbSysIntNo = new System.Windows.Forms.RadioButton();
            this.rbSysIntYes = new System.Windows.Forms.RadioButton();
            this.panelBlank = new System.Windows.Forms.Panel();
            this.lstSysInt = new GarroRix.ListViewDblBuf();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.btnManualSysInt = new System.Windows.Forms.Button();
            this.tabPageFinish = new System.Windows.Forms.TabPage();
            this.tableLayoutPanelFinish = new System.Windows.Forms.TableLayoutPanel();
            this.labelApplyAndFinish = new System.Windows.Forms.Label();
            this.txtSystemSummary = new System.Windows.Forms.TextBox();
            this.chkCreateArcsFile = new System.Windows.Forms.CheckBox();
            this.chkTestIOLines = new System.Windows.Forms.CheckBox();
            this.chkTestFirmwareDiff = new System.Windows.Forms.CheckBox();
            this.chkTestWeldCables = new System.Windows.Forms.CheckBox();
            this.chkApplyMasterSlave = new System.Windows.Forms.CheckBox();
            this.btnApplyAndSave = new System.Windows.Forms.Button();
            this.lblInstructions = new System.Windows.Forms.Label();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.timerWeld = new System.Windows.Forms.Timer(this.components);
            this.cbLanguage = new System.Windows.Forms.ComboBox();
            this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
            this.splitContainerTop = new System.Windows.Forms.SplitContainer();
            this.tableLayoutPanelButtons = new System.Windows.Forms.TableLayoutPanel();
            this.contextMenuStrip1.SuspendLayout();
            this.panelContainer.SuspendLayout();
            this.tabControlMain.SuspendLayout();
            this.tabPageWelcome.SuspendLayout();
            this.tableLayoutPanelWelcome.SuspendLayout();
            this.tabPageSelectWelders.SuspendLayout();
            this.tableLayoutPanelSelectWelders.SuspendLayout();
            this.tabPagesysInt.SuspendLayout();
            this.tableLayoutPanelSysInt.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSysInt)).BeginInit();
            this.tabPageFinish.SuspendLayout();
            this.tableLayoutPanelFinish.SuspendLayout();
            this.tableLayoutPanelMain.SuspendLayout();
            this.splitContainerTop.Panel1.SuspendLayout();
            this.splitContainerTop.SuspendLayout();
            this.tableLayoutPanelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnCancel.AutoSize = true;
            this.btnCancel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.ImageIndex = 7;
            this.btnCancel.ImageList = this.imageList1;
            this.btnCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCancel.Location = new System.Drawing.Point(153, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new System.Windows.Forms.Padding(3);
            this.btnCancel.Size = new System.Drawing.Size(69, 29);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "&Close";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "accept.png");
            this.imageList1.Images.SetKeyName(1, "key_add.png");
            this.imageList1.Images.SetKeyName(2, "imgSysInt");
            this.imageList1.Images.SetKeyName(3, "imgACDC1");
            this.imageList1.Images.SetKeyName(4, "imgACDC2");
            this.imageList1.Images.SetKeyName(5, "go-next.png");
            this.imageList1.Images.SetKeyName(6, "go-previous.png");
            this.imageList1.Images.SetKeyName(7, "process-stop.png");
            // 
            // labelAvailableWelders
            // 
            this.labelAvailableWelders.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelAvailableWelders.AutoEllipsis = true;
            this.labelAvailableWelders.AutoSize = true;
            this.labelAvailableWelders.ForeColor = System.Drawing.SystemColors.Highlight;
            this.labelAvailableWelders.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelAvailableWelders.Location = new System.Drawing.Point(19, 60);
            this.labelAvailableWelders.Margin = new System.Windows.Forms.Padding(3);
            this.labelAvailableWelders.Name = "labelAvailableWelders";
            this.labelAvailableWelders.Size = new System.Drawing.Size(94, 13);
            this.labelAvailableWelders.TabIndex = 19;
            this.labelAvailableWelders.Text = "Available welders:";
            // 
            // treeAvailableWelders
            // 
            this.treeAvailableWelders.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanelSelectWelders.SetColumnSpan(this.treeAvailableWelders, 6);
            this.treeAvailableWelders.ContextMenuStrip = this.contextMenuStrip1;
            this.treeAvailableWelders.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.treeAvailableWelders.HideSelection = false;
            this.treeAvailableWelders.ImageIndex = 0;
            this.treeAvailableWelders.ImageList = this.imageList1;
            this.treeAvailableWelders.Location = new System.Drawing.Point(19, 79);
            this.treeAvailableWelders.Name = "treeAvailableWelders";
            this.treeAvailableWelders.SelectedImageIndex = 0;
            this.treeAvailableWelders.Size = new System.Drawing.Size(452, 91);
            this.treeAvailableWelders.TabIndex = 18;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuIdentify});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(153, 26);
            // 
            // mnuIdentify
            // 
            this.mnuIdentify.Image = ((System.Drawing.Image)(resources.GetObject("mnuIdentify.Image")));
            this.mnuIdentify.Name = "mnuIdentify";
            this.mnuIdentify.Size = new System.Drawing.Size(152, 22);
            this.mnuIdentify.Text = "Identify welder";
            this.mnuIdentify.Click += new System.EventHandler(this.mnuIdentify_Click);
            // 
            // labelWeldersInCell
            // 
            this.labelWeldersInCell.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelWeldersInCell.AutoEllipsis = true;
            this.labelWeldersInCell.AutoSize = true;
            this.labelWeldersInCell.ForeColor = System.Drawing.SystemColors.Highlight;
            this.labelWeldersInCell.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelWeldersInCell.Location = new System.Drawing.Point(19, 192);
            this.labelWeldersInCell.Margin = new System.Windows.Forms.Padding(3);
            this.labelWeldersInCell.Name = "labelWeldersInCell";
            this.labelWeldersInCell.Size = new System.Drawing.Size(121, 13);
            this.labelWeldersInCell.TabIndex = 17;
            this.labelWeldersInCell.Text = "Welders in the new cell:";
            // 
            // treeSelectedWelders
            // 
            this.treeSelectedWelders.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanelSelectWelders.SetColumnSpan(this.treeSelectedWelders, 6);
            this.treeSelectedWelders.ContextMenuStrip = this.contextMenuStrip1;
            this.treeSelectedWelders.HideSelection = false;
            this.treeSelectedWelders.ImageIndex = 0;
            this.treeSelectedWelders.ImageList = this.imageList1;
            this.treeSelectedWelders.Location = new System.Drawing.Point(19, 211);
            this.treeSelectedWelders.Name = "treeSelectedWelders";
            this.tableLayoutPanelSelectWelders.SetRowSpan(this.treeSelectedWelders, 4);
            this.treeSelectedWelders.SelectedImageIndex = 0;
            this.treeSelectedWelders.Size = new System.Drawing.Size(452, 85);
            this.treeSelectedWelders.TabIndex = 16;
            // 
            // btnMoveDown
            // 
            this.btnMoveDown.Image = ((System.Drawing.Image)(resources.GetObject("btnMoveDown.Image")));
            this.btnMoveDown.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnMoveDown.Location = new System.Drawing.Point(477, 256);
            this.btnMoveDown.Name = "btnMoveDown";
            this.btnMoveDown.Padding = new System.Windows.Forms.Padding(3);
            this.btnMoveDown.Size = new System.Drawing.Size(27, 25);
            this.btnMoveDown.TabIndex = 15;
            this.btnMoveDown.UseVisualStyleBackColor = true;
            this.btnMoveDown.Click += new System.EventHandler(this.btnMoveDown_Click);
            // 
            // btnMoveUp
            // 
            this.btnMoveUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnMoveUp.Image = ((System.Drawing.Image)(resources.GetObject("btnMoveUp.Image")));
            this.btnMoveUp.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnMoveUp.Location = new System.Drawing.Point(477, 225);
            this.btnMoveUp.Name = "btnMoveUp";
            this.btnMoveUp.Padding = new System.Windows.Forms.Padding(3);
            this.btnMoveUp.Size = new System.Drawing.Size(27, 25);
            this.btnMoveUp.TabIndex = 14;
            this.btnMoveUp.UseVisualStyleBackColor = true;
            this.btnMoveUp.Click += new System.EventHandler(this.btnMoveUp_Click);
            // 
            // btnAddManually
            // 
            this.btnAddManually.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddManually.AutoSize = true;
            this.btnAddManually.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnAddManually.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddManually.Image = ((System.Drawing.Image)(resources.GetObject("btnAddManually.Image")));
            this.btnAddManually.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnAddManually.Location = new System.Drawing.Point(334, 176);
            this.btnAddManually.Name = "btnAddManually";
            this.btnAddManually.Padding = new System.Windows.Forms.Padding(3);
            this.tableLayoutPanelSelectWelders.SetRowSpan(this.btnAddManually, 2);
            this.btnAddManually.Size = new System.Drawing.Size(137, 29);
            this.btnAddManually.TabIndex = 13;
            this.btnAddManually.Text = "Manually add welder";
            this.btnAddManually.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAddManually.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAddManually.UseVisualStyleBackColor = true;
            this.btnAddManually.Click += new System.EventHandler(this.btnAddManually_Click);
            // 
            // btnMoveLeft
            // 
            this.btnMoveLeft.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnMoveLeft.Image = ((System.Drawing.Image)(resources.GetObject("btnMoveLeft.Image")));
            this.btnMoveLeft.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnMoveLeft.Location = new System.Drawing.Point(240, 178);
            this.btnMoveLeft.Name = "btnMoveLeft";
            this.btnMoveLeft.Padding = new System.Windows.Forms.Padding(3);
            this.tableLayoutPanelSelectWelders.SetRowSpan(this.btnMoveLeft, 2);
            this.btnMoveLeft.Size = new System.Drawing.Size(27, 25);
            this.btnMoveLeft.TabIndex = 12;
            this.btnMoveLeft.UseVisualStyleBackColor = true;
            this.btnMoveLeft.Click += new System.EventHandler(this.btnMoveLeft_Click);
            // 
            // btnMoveRight
            // 
            this.btnMoveRight.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnMoveRight.Image = ((System.Drawing.Image)(resources.GetObject("btnMoveRight.Image")));
            this.btnMoveRight.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnMoveRight.Location = new System.Drawing.Point(207, 178);
            this.btnMoveRight.Name = "btnMoveRight";
            this.btnMoveRight.Padding = new System.Windows.Forms.Padding(3);
            this.tableLayoutPanelSelectWelders.SetRowSpan(this.btnMoveRight, 2);
            this.btnMoveRight.Size = new System.Drawing.Size(27, 25);
            this.btnMoveRight.TabIndex = 11;
            this.btnMoveRight.UseVisualStyleBackColor = true;
            this.btnMoveRight.Click += new System.EventHandler(this.btnMoveRight_Click);
            // 
            // labelDetectSelectWelders
            // 
            this.labelDetectSelectWelders.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelDetectSelectWelders.AutoEllipsis = true;
            this.labelDetectSelectWelders.AutoSize = true;
            this.tableLayoutPanelSelectWelders.SetColumnSpan(this.labelDetectSelectWelders, 7);
            this.labelDetectSelectWelders.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelDetectSelectWelders.Location = new System.Drawing.Point(3, 9);
            this.labelDetectSelectWelders.Margin = new System.Windows.Forms.Padding(3);
            this.labelDetectSelectWelders.MaximumSize = new System.Drawing.Size(468, 0);
            this.labelDetectSelectWelders.MinimumSize = new System.Drawing.Size(468, 0);
            this.labelDetectSelectWelders.Name = "labelDetectSelectWelders";
            this.labelDetectSelectWelders.Size = new System.Drawing.Size(468, 39);
            this.labelDetectSelectWelders.TabIndex = 10;
            this.labelDetectSelectWelders.Text = resources.GetString("labelDetectSelectWelders.Text");
            // 
            // panelContainer
            // 
            this.tableLayoutPanelMain.SetColumnSpan(this.panelContainer, 3);
            this.panelContainer.Controls.Add(this.tabControlMain);
            this.panelContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelContainer.Location = new System.Drawing.Point(3, 60);
            this.panelContainer.Name = "panelContainer";
            this.panelContainer.Size = new System.Drawing.Size(555, 338);
            this.panelContainer.TabIndex = 11;
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPageWelcome);
            this.tabControlMain.Controls.Add(this.tabPageSelectWelders);
            this.tabControlMain.Controls.Add(this.tabPagesysInt);
            this.tabControlMain.Controls.Add(this.tabPageFinish);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(0, 0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Size = new System.Drawing.Size(555, 338);
            this.tabControlMain.TabIndex = 5;
            this.tabControlMain.Visible = false;
            // 
            // tabPageWelcome
            // 
            this.tabPageWelcome.Controls.Add(this.tableLayoutPanelWelcome);
            this.tabPageWelcome.Location = new System.Drawing.Point(4, 22);
            this.tabPageWelcome.Name = "tabPageWelcome";
            this.tabPageWelcome.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageWelcome.Size = new System.Drawing.Size(547, 312);
            this.tabPageWelcome.TabIndex = 0;
            this.tabPageWelcome.Text = "Welcome";
            this.tabPageWelcome.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanelWelcome
            // 
            this.tableLayoutPanelWelcome.ColumnCount = 2;
            this.tableLayoutPanelWelcome.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelWelcome.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelWelcome.Controls.Add(this.labelWelcome, 0, 0);
            this.tableLayoutPanelWelcome.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelWelcome.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanelWelcome.Name = "tableLayoutPanelWelcome";
            this.tableLayoutPanelWelcome.RowCount = 1;
            this.tableLayoutPanelWelcome.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelWelcome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelWelcome.Size = new System.Drawing.Size(541, 306);
            this.tableLayoutPanelWelcome.TabIndex = 1;
            // 
            // labelWelcome
            // 
            this.labelWelcome.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelWelcome.AutoEllipsis = true;
            this.labelWelcome.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelWelcome.Location = new System.Drawing.Point(3, 16);
            this.labelWelcome.Margin = new System.Windows.Forms.Padding(3);
            this.labelWelcome.Name = "labelWelcome";
            this.labelWelcome.Size = new System.Drawing.Size(391, 274);
            this.labelWelcome.TabIndex = 0;
            this.labelWelcome.Text = "Welcome Instructions";
            // 
            // tabPageSelectWelders
            // 
            this.tabPageSelectWelders.Controls.Add(this.tableLayoutPanelSelectWelders);
            this.tabPageSelectWelders.Location = new System.Drawing.Point(4, 22);
            this.tabPageSelectWelders.Name = "tabPageSelectWelders";
            this.tabPageSelectWelders.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSelectWelders.Size = new System.Drawing.Size(547, 312);
            this.tabPageSelectWelders.TabIndex = 1;
            this.tabPageSelectWelders.Text = "Select Welders";
            this.tabPageSelectWelders.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanelSelectWelders
            // 
            this.tableLayoutPanelSelectWelders.AutoSize = true;
            this.tableLayoutPanelSelectWelders.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelSelectWelders.ColumnCount = 9;
            this.tableLayoutPanelSelectWelders.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelSelectWelders.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelSelectWelders.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelSelectWelders.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelSelectWelders.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelSelectWelders.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelSelectWelders.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelSelectWelders.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelSelectWelders.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelSelectWelders.Controls.Add(this.labelDetectSelectWelders, 0, 1);
            this.tableLayoutPanelSelectWelders.Controls.Add(this.labelAvailableWelders, 1, 3);
            this.tableLayoutPanelSelectWelders.Controls.Add(this.treeAvailableWelders, 1, 4);
            this.tableLayoutPanelSelectWelders.Controls.Add(this.btnMoveRight, 3, 5);
            this.tableLayoutPanelSelectWelders.Controls.Add(this.btnMoveLeft, 4, 5);
            this.tableLayoutPanelSelectWelders.Controls.Add(this.btnAddManually, 6, 5);
            this.tableLayoutPanelSelectWelders.Controls.Add(this.labelWeldersInCell, 1, 6);
            this.tableLayoutPanelSelectWelders.Controls.Add(this.treeSelectedWelders, 1, 7);
            this.tableLayoutPanelSelectWelders.Controls.Add(this.btnMoveDown, 8, 9);
            this.tableLayoutPanelSelectWelders.Controls.Add(this.btnMoveUp, 8, 8);
            this.tableLayoutPanelSelectWelders.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelSelectWelders.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanelSelectWelders.Name = "tableLayoutPanelSelectWelders";
            this.tableLayoutPanelSelectWelders.RowCount = 12;
            this.tableLayoutPanelSelectWelders.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanelSelectWelders.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelSelectWelders.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanelSelectWelders.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelSelectWelders.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelSelectWelders.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelSelectWelders.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelSelectWelders.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelSelectWelders.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelSelectWelders.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelSelectWelders.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelSelectWelders.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanelSelectWelders.Size = new System.Drawing.Size(541, 306);
            this.tableLayoutPanelSelectWelders.TabIndex = 20;
            // 
            // tabPagesysInt
            // 
            this.tabPagesysInt.Controls.Add(this.tableLayoutPanelSysInt);
            this.tabPagesysInt.Location = new System.Drawing.Point(4, 22);
            this.tabPagesysInt.Name = "tabPagesysInt";
            this.tabPagesysInt.Padding = new System.Windows.Forms.Padding(3);
            this.tabPagesysInt.Size = new System.Drawing.Size(547, 312);
            this.tabPagesysInt.TabIndex = 3;
            this.tabPagesysInt.Text = "Select Phase Generator";
            this.tabPagesysInt.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanelSysInt
            // 
            this.tableLayoutPanelSysInt.AutoSize = true;
            this.tableLayoutPanelSysInt.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelSysInt.ColumnCount = 6;
            this.tableLayoutPanelSysInt.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelSysInt.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelSysInt.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelSysInt.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelSysInt.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelSysInt.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelSysInt.Controls.Add(this.labelSystemInterface, 0, 1);
            this.tableLayoutPanelSysInt.Controls.Add(this.pictureBoxSysInt, 5, 0);
            this.tableLayoutPanelSysInt.Controls.Add(this.rbSysIntNo, 1, 3);
            this.tableLayoutPanelSysInt.Controls.Add(this.rbSysIntYes, 1, 5);
            this.tableLayoutPanelSysInt.Controls.Add(this.panelBlank, 2, 2);
            this.tableLayoutPanelSysInt.Controls.Add(this.lstSysInt, 2, 5);
            this.tableLayoutPanelSysInt.Controls.Add(this.btnManualSysInt, 3, 6);
            this.tableLayoutPanelSysInt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelSysInt.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanelSysInt.Name = "tableLayoutPanelSysInt";
            this.tableLayoutPanelSysInt.RowCount = 8;
            this.tableLayoutPanelSysInt.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelSysInt.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelSysInt.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelSysInt.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelSysInt.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelSysInt.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelSysInt.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelSysInt.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelSysInt.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelSysInt.Size = new System.Drawing.Size(541, 306);
            this.tableLayoutPanelSysInt.TabIndex = 17;
            // 
            // labelSystemInterface
            // 
            this.labelSystemInterface.AutoEllipsis = true;
            this.labelSystemInterface.AutoSize = true;
            this.tableLayoutPanelSysInt.SetColumnSpan(this.labelSystemInterface, 5);
            this.labelSystemInterface.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelSystemInterface.Location = new System.Drawing.Point(3, 32);
            this.labelSystemInterface.Name = "labelSystemInterface";
            this.labelSystemInterface.Size = new System.Drawing.Size(373, 13);
            this.labelSystemInterface.TabIndex = 11;
            this.labelSystemInterface.Text = "Will your Submerged Arc Cell be using an external System Interface module?";
            this.labelSystemInterface.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBoxSysInt
            // 
            this.pictureBoxSysInt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBoxSysInt.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxSysInt.Image")));
            this.pictureBoxSysInt.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBoxSysInt.Location = new System.Drawing.Point(490, 3);
            this.pictureBoxSysInt.Name = "pictureBoxSysInt";
            this.tableLayoutPanelSysInt.SetRowSpan(this.pictureBoxSysInt, 3);
            this.pictureBoxSysInt.Size = new System.Drawing.Size(48, 48);
            this.pictureBoxSysInt.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBoxSysInt.TabIndex = 16;
            this.pictureBoxSysInt.TabStop = false;
            // 
            // rbSysIntNo
            // 
            this.rbSysIntNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.rbSysIntNo.AutoSize = true;
            this.rbSysIntNo.Checked = true;
            this.rbSysIntNo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.rbSysIntNo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rbSysIntNo.Location = new System.Drawing.Point(13, 57);
            this.rbSysIntNo.Name = "rbSysIntNo";
            this.rbSysIntNo.Size = new System.Drawing.Size(39, 17);
            this.rbSysIntNo.TabIndex = 12;
            this.rbSysIntNo.TabStop = true;
            this.rbSysIntNo.Text = "No";
            this.rbSysIntNo.UseVisualStyleBackColor = true;
            this.rbSysIntNo.CheckedChanged += new System.EventHandler(this.rbSysIntNo_CheckedChanged);
            // 
            // rbSysIntYes
            // 
            this.rbSysIntYes.AutoSize = true;
            this.rbSysIntYes.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.rbSysIntYes.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rbSysIntYes.Location = new System.Drawing.Point(13, 80);
            this.rbSysIntYes.Name = "rbSysIntYes";
            this.rbSysIntYes.Size = new System.Drawing.Size(45, 17);
            this.rbSysIntYes.TabIndex = 13;
            this.rbSysIntYes.Text = "Yes";
            this.rbSysIntYes.UseVisualStyleBackColor = true;
            // 
            // panelBlank
            // 
            this.panelBlank.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanelSysInt.SetColumnSpan(this.panelBlank, 2);
            this.panelBlank.Location = new System.Drawing.Point(64, 48);
            this.panelBlank.Name = "panelBlank";
            this.tableLayoutPanelSysInt.SetRowSpan(this.panelBlank, 2);
            this.panelBlank.Size = new System.Drawing.Size(301, 26);
            this.panelBlank.TabIndex = 17;
            // 
            // lstSysInt
            // 
            this.lstSysInt.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstSysInt.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.tableLayoutPanelSysInt.SetColumnSpan(this.lstSysInt, 2);
            this.lstSysInt.ContextMenuStrip = this.contextMenuStrip1;
            this.lstSysInt.FullRowSelect = true;
            this.lstSysInt.HideSelection = false;
            this.lstSysInt.Location = new System.Drawing.Point(64, 80);
            this.lstSysInt.MultiSelect = false;
            this.lstSysInt.Name = "lstSysInt";
            this.lstSysInt.Size = new System.Drawing.Size(301, 119);
            this.lstSysInt.SmallImageList = this.imageList1;
            this.lstSysInt.TabIndex = 14;
            this.lstSysInt.UseCompatibleStateImageBehavior = false;
            this.lstSysInt.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Please select System Interface";
            this.columnHeader1.Width = 220;
            // 
            // btnManualSysInt
            // 
            this.btnManualSysInt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnManualSysInt.AutoSize = true;
            this.btnManualSysInt.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnManualSysInt.Image = ((System.Drawing.Image)(resources.GetObject("btnManualSysInt.Image")));
            this.btnManualSysInt.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnManualSysInt.Location = new System.Drawing.Point(177, 205);
            this.btnManualSysInt.Name = "btnManualSysInt";
            this.btnManualSysInt.Padding = new System.Windows.Forms.Padding(3);
            this.btnManualSysInt.Size = new System.Drawing.Size(188, 29);
            this.btnManualSysInt.TabIndex = 15;
            this.btnManualSysInt.Text = "Manually add System Interface";
            this.btnManualSysInt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnManualSysInt.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnManualSysInt.UseVisualStyleBackColor = true;
            this.btnManualSysInt.Click += new System.EventHandler(this.btnManualSysInt_Click);
            // 
            // tabPageFinish
            // 
            this.tabPageFinish.Controls.Add(this.tableLayoutPanelFinish);
            this.tabPageFinish.Location = new System.Drawing.Point(4, 22);
            this.tabPageFinish.Name = "tabPageFinish";
            this.tabPageFinish.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageFinish.Size = new System.Drawing.Size(547, 312);
            this.tabPageFinish.TabIndex = 4;
            this.tabPageFinish.Text = "Test, Setup, and Finish";
            this.tabPageFinish.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanelFinish
            // 
            this.tableLayoutPanelFinish.AutoSize = true;
            this.tableLayoutPanelFinish.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelFinish.ColumnCount = 7;
            this.tableLayoutPanelFinish.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelFinish.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelFinish.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            // The actions column takes the free width, so a layout that sizes no column for its
            // column-spanning check boxes (Mono's) still shows them.
            this.tableLayoutPanelFinish.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelFinish.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelFinish.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelFinish.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelFinish.Controls.Add(this.labelApplyAndFinish, 0, 0);
            this.tableLayoutPanelFinish.Controls.Add(this.txtSystemSummary, 1, 1);
            this.tableLayoutPanelFinish.Controls.Add(this.chkCreateArcsFile, 3, 6);
            this.tableLayoutPanelFinish.Controls.Add(this.chkTestIOLines, 3, 5);
            this.tableLayoutPanelFinish.Controls.Add(this.chkTestFirmwareDiff, 3, 4);
            this.tableLayoutPanelFinish.Controls.Add(this.chkTestWeldCables, 3, 3);
            this.tableLayoutPanelFinish.Controls.Add(this.chkApplyMasterSlave, 3, 2);
            this.tableLayoutPanelFinish.Controls.Add(this.btnApplyAndSave, 3, 7);
            this.tableLayoutPanelFinish.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelFinish.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanelFinish.Name = "tableLayoutPanelFinish";
            this.tableLayoutPanelFinish.RowCount = 10;
            this.tableLayoutPanelFinish.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelFinish.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelFinish.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelFinish.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelFinish.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelFinish.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelFinish.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelFinish.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelFinish.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelFinish.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelFinish.Size = new System.Drawing.Size(541, 306);
            this.tableLayoutPanelFinish.TabIndex = 29;
            // 
            // labelApplyAndFinish
            // 
            this.labelApplyAndFinish.AutoEllipsis = true;
            this.labelApplyAndFinish.AutoSize = true;
            this.tableLayoutPanelFinish.SetColumnSpan(this.labelApplyAndFinish, 3);
            this.labelApplyAndFinish.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelApplyAndFinish.Location = new System.Drawing.Point(3, 3);
            this.labelApplyAndFinish.Margin = new System.Windows.Forms.Padding(3);
            this.labelApplyAndFinish.MaximumSize = new System.Drawing.Size(344, 0);
            this.labelApplyAndFinish.MinimumSize = new System.Drawing.Size(344, 60);
            this.labelApplyAndFinish.Name = "labelApplyAndFinish";
            this.labelApplyAndFinish.Size = new System.Drawing.Size(344, 60);
            this.labelApplyAndFinish.TabIndex = 11;
            this.labelApplyAndFinish.Text = resources.GetString("labelApplyAndFinish.Text");
            this.labelApplyAndFinish.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtSystemSummary
            // 
            this.txtSystemSummary.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.txtSystemSummary.Location = new System.Drawing.Point(26, 69);
            this.txtSystemSummary.Multiline = true;
            this.txtSystemSummary.Name = "txtSystemSummary";
            this.txtSystemSummary.ReadOnly = true;
            this.tableLayoutPanelFinish.SetRowSpan(this.txtSystemSummary, 9);
            this.txtSystemSummary.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtSystemSummary.Size = new System.Drawing.Size(297, 234);
            this.txtSystemSummary.TabIndex = 23;
            // 
            // chkCreateArcsFile
            // 
            this.chkCreateArcsFile.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkCreateArcsFile.AutoSize = true;
            this.chkCreateArcsFile.Checked = true;
            this.chkCreateArcsFile.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tableLayoutPanelFinish.SetColumnSpan(this.chkCreateArcsFile, 3);
            this.chkCreateArcsFile.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkCreateArcsFile.Location = new System.Drawing.Point(353, 196);
            this.chkCreateArcsFile.Name = "chkCreateArcsFile";
            this.chkCreateArcsFile.Size = new System.Drawing.Size(103, 17);
            this.chkCreateArcsFile.TabIndex = 28;
            this.chkCreateArcsFile.Text = "Create .arcs file";
            this.chkCreateArcsFile.UseVisualStyleBackColor = true;
            // 
            // chkTestIOLines
            // 
            this.chkTestIOLines.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkTestIOLines.AutoSize = true;
            this.chkTestIOLines.Checked = true;
            this.chkTestIOLines.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tableLayoutPanelFinish.SetColumnSpan(this.chkTestIOLines, 3);
            this.chkTestIOLines.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkTestIOLines.Location = new System.Drawing.Point(353, 173);
            this.chkTestIOLines.Name = "chkTestIOLines";
            this.chkTestIOLines.Size = new System.Drawing.Size(90, 17);
            this.chkTestIOLines.TabIndex = 27;
            this.chkTestIOLines.Text = "Test I/O lines";
            this.chkTestIOLines.UseVisualStyleBackColor = true;
            // 
            // chkTestFirmwareDiff
            // 
            this.chkTestFirmwareDiff.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkTestFirmwareDiff.AutoSize = true;
            this.chkTestFirmwareDiff.Checked = true;
            this.chkTestFirmwareDiff.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tableLayoutPanelFinish.SetColumnSpan(this.chkTestFirmwareDiff, 3);
            this.chkTestFirmwareDiff.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkTestFirmwareDiff.Location = new System.Drawing.Point(353, 150);
            this.chkTestFirmwareDiff.Name = "chkTestFirmwareDiff";
            this.chkTestFirmwareDiff.Size = new System.Drawing.Size(157, 17);
            this.chkTestFirmwareDiff.TabIndex = 26;
            this.chkTestFirmwareDiff.Text = "Check firmware differences";
            this.chkTestFirmwareDiff.UseVisualStyleBackColor = true;
            // 
            // chkTestWeldCables
            // 
            this.chkTestWeldCables.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkTestWeldCables.AutoSize = true;
            this.chkTestWeldCables.Checked = true;
            this.chkTestWeldCables.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tableLayoutPanelFinish.SetColumnSpan(this.chkTestWeldCables, 3);
            this.chkTestWeldCables.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkTestWeldCables.Location = new System.Drawing.Point(353, 127);
            this.chkTestWeldCables.Name = "chkTestWeldCables";
            this.chkTestWeldCables.Size = new System.Drawing.Size(105, 17);
            this.chkTestWeldCables.TabIndex = 25;
            this.chkTestWeldCables.Text = "Test weld cables";
            this.chkTestWeldCables.UseVisualStyleBackColor = true;
            // 
            // chkApplyMasterSlave
            // 
            this.chkApplyMasterSlave.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkApplyMasterSlave.AutoSize = true;
            this.chkApplyMasterSlave.Checked = true;
            this.chkApplyMasterSlave.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tableLayoutPanelFinish.SetColumnSpan(this.chkApplyMasterSlave, 3);
            this.chkApplyMasterSlave.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkApplyMasterSlave.Location = new System.Drawing.Point(353, 104);
            this.chkApplyMasterSlave.Name = "chkApplyMasterSlave";
            this.chkApplyMasterSlave.Size = new System.Drawing.Size(159, 17);
            this.chkApplyMasterSlave.TabIndex = 24;
            this.chkApplyMasterSlave.Text = "Apply master/slave settings";
            this.chkApplyMasterSlave.UseVisualStyleBackColor = true;
            // 
            // btnApplyAndSave
            // 
            this.btnApplyAndSave.AutoSize = true;
            this.btnApplyAndSave.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelFinish.SetColumnSpan(this.btnApplyAndSave, 3);
            this.btnApplyAndSave.Image = ((System.Drawing.Image)(resources.GetObject("btnApplyAndSave.Image")));
            this.btnApplyAndSave.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnApplyAndSave.Location = new System.Drawing.Point(353, 219);
            this.btnApplyAndSave.Name = "btnApplyAndSave";
            this.btnApplyAndSave.Padding = new System.Windows.Forms.Padding(3);
            this.btnApplyAndSave.Size = new System.Drawing.Size(166, 29);
            this.btnApplyAndSave.TabIndex = 22;
            this.btnApplyAndSave.Text = "Apply and save settings...";
            this.btnApplyAndSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnApplyAndSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnApplyAndSave.UseVisualStyleBackColor = true;
            this.btnApplyAndSave.Click += new System.EventHandler(this.btnApplyAndSave_Click);
            // 
            // lblInstructions
            // 
            this.lblInstructions.AutoEllipsis = true;
            this.lblInstructions.AutoSize = true;
            this.lblInstructions.BackColor = System.Drawing.Color.Transparent;
            this.lblInstructions.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblInstructions.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblInstructions.Location = new System.Drawing.Point(3, 9);
            this.lblInstructions.Margin = new System.Windows.Forms.Padding(3);
            this.lblInstructions.Name = "lblInstructions";
            this.lblInstructions.Size = new System.Drawing.Size(76, 13);
            this.lblInstructions.TabIndex = 0;
            this.lblInstructions.Text = "Instructions";
            // 
            // btnBack
            // 
            this.btnBack.Anchor = System.Windows.Forms.AnchorStyles.Right;
            // Keeps its designed size, which holds "Back" beside its image: Mono sizes the button
            // for "About" without one and keeps that size when the text and image change.
            this.btnBack.AutoSize = false;
            this.btnBack.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnBack.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBack.ImageIndex = 6;
            this.btnBack.ImageList = this.imageList1;
            this.btnBack.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnBack.Location = new System.Drawing.Point(6, 3);
            this.btnBack.Name = "btnBack";
            this.btnBack.Padding = new System.Windows.Forms.Padding(3);
            this.btnBack.Size = new System.Drawing.Size(66, 29);
            this.btnBack.TabIndex = 9;
            this.btnBack.Text = "&Back";
            this.btnBack.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnBack.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnNext
            // 
            this.btnNext.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnNext.AutoSize = true;
            this.btnNext.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnNext.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNext.ImageIndex = 5;
            this.btnNext.ImageList = this.imageList1;
            this.btnNext.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnNext.Location = new System.Drawing.Point(78, 3);
            this.btnNext.Name = "btnNext";
            this.btnNext.Padding = new System.Windows.Forms.Padding(3);
            this.btnNext.Size = new System.Drawing.Size(65, 29);
            this.btnNext.TabIndex = 8;
            this.btnNext.Text = "&Next";
            this.btnNext.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNext.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // timerWeld
            // 
            this.timerWeld.Enabled = true;
            this.timerWeld.Interval = 500;
            // 
            // cbLanguage
            // 
            this.cbLanguage.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cbLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLanguage.DropDownWidth = 114;
            this.cbLanguage.FormattingEnabled = true;
            this.cbLanguage.Location = new System.Drawing.Point(3, 408);
            this.cbLanguage.Name = "cbLanguage";
            this.cbLanguage.Size = new System.Drawing.Size(114, 21);
            this.cbLanguage.TabIndex = 12;
            this.cbLanguage.SelectedIndexChanged += new System.EventHandler(this.cbLanguage_SelectedIndexChanged);
            // 
            // tableLayoutPanelMain
            // 
            this.tableLayoutPanelMain.AutoSize = true;
            this.tableLayoutPanelMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelMain.ColumnCount = 3;
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelMain.Controls.Add(this.splitContainerTop, 0, 0);
            this.tableLayoutPanelMain.Controls.Add(this.panelContainer, 0, 1);
            this.tableLayoutPanelMain.Controls.Add(this.cbLanguage, 0, 2);
            this.tableLayoutPanelMain.Controls.Add(this.tableLayoutPanelButtons, 2, 2);
            this.tableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelMain.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tableLayoutPanelMain.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            this.tableLayoutPanelMain.RowCount = 3;
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMain.Size = new System.Drawing.Size(561, 436);
            this.tableLayoutPanelMain.TabIndex = 2;
            // 
            // splitContainerTop
            // 
            this.splitContainerTop.BackColor = System.Drawing.SystemColors.Window;
            this.tableLayoutPanelMain.SetColumnSpan(this.splitContainerTop, 3);
            this.splitContainerTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerTop.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainerTop.IsSplitterFixed = true;
            this.splitContainerTop.Location = new System.Drawing.Point(0, 0);
            this.splitContainerTop.Margin = new System.Windows.Forms.Padding(0);
            this.splitContainerTop.Name = "splitContainerTop";
            // 
            // splitContainerTop.Panel1
            // 
            this.splitContainerTop.Panel1.BackColor = System.Drawing.SystemColors.Window;
            this.splitContainerTop.Panel1.Controls.Add(this.lblInstructions);
            // 
            // splitContainerTop.Panel2
            // 
            this.splitContainerTop.Panel2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("splitContainerTop.Panel2.BackgroundImage")));
            this.splitContainerTop.Panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.splitContainerTop.Size = new System.Drawing.Size(561, 57);
            this.splitContainerTop.SplitterDistance = 429;
            this.splitContainerTop.SplitterWidth = 1;
            this.splitContainerTop.TabIndex = 14;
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
            // Next in the middle cell, where .NET moves it from Back's cell; Mono kept it there.
            this.tableLayoutPanelButtons.Controls.Add(this.btnNext, 1, 0);
            this.tableLayoutPanelButtons.Controls.Add(this.btnBack, 0, 0);
            this.tableLayoutPanelButtons.Controls.Add(this.btnCancel, 2, 0);
            this.tableLayoutPanelButtons.Location = new System.Drawing.Point(336, 401);
            this.tableLayoutPanelButtons.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelButtons.Name = "tableLayoutPanelButtons";
            this.tableLayoutPanelButtons.RowCount = 1;
            this.tableLayoutPanelButtons.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelButtons.Size = new System.Drawing.Size(225, 35);
            this.tableLayoutPanelButtons.TabIndex = 13;
            // 
            // SubArcWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(561, 436);
            this.Controls.Add(this.tableLayoutPanelMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SubArcWizard";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Submerged Arc Cell Configuration";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SubArcWizard_FormClosing);
            this.contextMenuStrip1.ResumeLayout(false);
            this.panelContainer.ResumeLayout(false);
            this.tabControlMain.ResumeLayout(false);
            this.tabPageWelcome.ResumeLayout(false);
            this.tableLayoutPanelWelcome.ResumeLayout(false);
            this.tabPageSelectWelders.ResumeLayout(false);
            this.tabPageSelectWelders.PerformLayout();
            this.tableLayoutPanelSelectWelders.ResumeLayout(false);
            this.tableLayoutPanelSelectWelders.PerformLayout();
            this.tabPagesysInt.ResumeLayout(false);
            this.tabPagesysInt.PerformLayout();
            this.tableLayoutPanelSysInt.ResumeLayout(false);
            this.tableLayoutPanelSysInt.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSysInt)).EndInit();
            this.tabPageFinish.ResumeLayout(false);
            this.tabPageFinish.PerformLayout();
            this.tableLayoutPanelFinish.ResumeLayout(false);
            this.tableLayoutPanelFinish.PerformLayout();
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.tableLayoutPanelMain.PerformLayout();
            this.splitContainerTop.Panel1.ResumeLayout(false);
            this.splitContainerTop.Panel1.PerformLayout();
            this.splitContainerTop.ResumeLayout(false);
            this.tableLayoutPanelButtons.ResumeLayout(false);
            this.tableLayoutPanelButtons.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Panel panelContainer;
        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage tabPageWelcome;
        private System.Windows.Forms.TabPage tabPageSelectWelders;
        private System.Windows.Forms.Label lblInstructions;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Timer timerWeld;
        private System.Windows.Forms.Label labelWelcome;
        private System.Windows.Forms.Label labelDetectSelectWelders;
        private System.Windows.Forms.TabPage tabPagesysInt;
        private System.Windows.Forms.Label labelSystemInterface;
        private System.Windows.Forms.TabPage tabPageFinish;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Button btnMoveLeft;
        private System.Windows.Forms.Button btnMoveRight;
        private System.Windows.Forms.Button btnAddManually;
        private System.Windows.Forms.RadioButton rbSysIntYes;
        private System.Windows.Forms.RadioButton rbSysIntNo;
        private System.Windows.Forms.Button btnMoveDown;
        private System.Windows.Forms.Button btnMoveUp;
        private System.Windows.Forms.Button btnManualSysInt;
        private GarroRix.ListViewDblBuf lstSysInt;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.Label labelApplyAndFinish;
        private System.Windows.Forms.Button btnApplyAndSave;
        private System.Windows.Forms.PictureBox pictureBoxSysInt;
        private System.Windows.Forms.TextBox txtSystemSummary;
        private System.Windows.Forms.Label labelAvailableWelders;
        private System.Windows.Forms.TreeView treeAvailableWelders;
        private System.Windows.Forms.Label labelWeldersInCell;
        private System.Windows.Forms.TreeView treeSelectedWelders;
        private System.Windows.Forms.CheckBox chkTestWeldCables;
        private System.Windows.Forms.CheckBox chkApplyMasterSlave;
        private System.Windows.Forms.CheckBox chkCreateArcsFile;
        private System.Windows.Forms.CheckBox chkTestIOLines;
        private System.Windows.Forms.CheckBox chkTestFirmwareDiff;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem mnuIdentify;
        private System.Windows.Forms.ComboBox cbLanguage;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMain;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelButtons;
        private System.Windows.Forms.SplitContainer splitContainerTop;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelSelectWelders;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelSysInt;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelFinish;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelWelcome;
        private System.Windows.Forms.Panel panelBlank;
    }
}
