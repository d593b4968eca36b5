namespace PowerWaveManager
{
    partial class WeldModeListForm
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WeldModeListForm));
            this.panel1 = new System.Windows.Forms.Panel();
            this.listViewModes = new GarroRix.ListViewDblBuf();
            this.headerWeldMode = new System.Windows.Forms.ColumnHeader();
            this.headerProcType = new System.Windows.Forms.ColumnHeader();
            this.headerWireType = new System.Windows.Forms.ColumnHeader();
            this.headerWireSize = new System.Windows.Forms.ColumnHeader();
            this.headerProcWaveform = new System.Windows.Forms.ColumnHeader();
            this.headerProcName = new System.Windows.Forms.ColumnHeader();
            this.headerProcDesc = new System.Windows.Forms.ColumnHeader();
            this.headerGasType = new System.Windows.Forms.ColumnHeader();
            this.headerWorkpointLimits1 = new System.Windows.Forms.ColumnHeader();
            this.headerWorkpointLimits2 = new System.Windows.Forms.ColumnHeader();
            this.headerWorkpointLimits3 = new System.Windows.Forms.ColumnHeader();
            this.headerWorkpointLimits4 = new System.Windows.Forms.ColumnHeader();
            this.headerTrimLimits = new System.Windows.Forms.ColumnHeader();
            this.headerWaveControl1 = new System.Windows.Forms.ColumnHeader();
            this.headerWaveControl2 = new System.Windows.Forms.ColumnHeader();
            this.headerWaveControl3 = new System.Windows.Forms.ColumnHeader();
            this.headerWaveControl4 = new System.Windows.Forms.ColumnHeader();
            this.theImageList = new System.Windows.Forms.ImageList(this.components);
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.listModeDetails = new GarroRix.ListViewDblBuf();
            this.ch_ctlName = new System.Windows.Forms.ColumnHeader();
            this.ch_ctlDisp = new System.Windows.Forms.ColumnHeader();
            this.ch_ctlLim = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnRefresh = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.lblFavortiesHelp = new System.Windows.Forms.ToolStripLabel();
            this.lblWeldModeFavorites = new System.Windows.Forms.ToolStripLabel();
            this.weldModeFavoritesComboBox = new System.Windows.Forms.ToolStripComboBox();
            this.btnApply = new System.Windows.Forms.ToolStripButton();
            this.btnBackup = new System.Windows.Forms.ToolStripButton();
            this.btnLoad = new System.Windows.Forms.ToolStripButton();
            this.btnExportToCSV = new System.Windows.Forms.ToolStripButton();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panel1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.listViewModes);
            this.panel1.Controls.Add(this.splitter1);
            this.panel1.Controls.Add(this.listModeDetails);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 27);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(800, 523);
            this.panel1.TabIndex = 0;
            // 
            // listViewModes
            // 
            this.listViewModes.AllowColumnReorder = true;
            this.listViewModes.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.headerWeldMode,
            this.headerProcType,
            this.headerWireType,
            this.headerWireSize,
            this.headerProcWaveform,
            this.headerProcName,
            this.headerProcDesc,
            this.headerGasType,
            this.headerWorkpointLimits1,
            this.headerWorkpointLimits2,
            this.headerWorkpointLimits3,
            this.headerWorkpointLimits4,
            this.headerTrimLimits,
            this.headerWaveControl1,
            this.headerWaveControl2,
            this.headerWaveControl3,
            this.headerWaveControl4});
            this.listViewModes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewModes.FullRowSelect = true;
            this.listViewModes.HideSelection = false;
            this.listViewModes.Location = new System.Drawing.Point(0, 0);
            this.listViewModes.Name = "listViewModes";
            this.listViewModes.Size = new System.Drawing.Size(800, 376);
            this.listViewModes.SmallImageList = this.theImageList;
            this.listViewModes.TabIndex = 0;
            this.listViewModes.UseCompatibleStateImageBehavior = false;
            this.listViewModes.View = System.Windows.Forms.View.Details;
            this.listViewModes.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lstModes_ColumnClick);
            this.listViewModes.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.lstModes_ItemChecked);
            this.listViewModes.SelectedIndexChanged += new System.EventHandler(this.lstModes_SelectedIndexChanged);
            this.listViewModes.DoubleClick += new System.EventHandler(this.lstModes_DoubleClick);
            this.listViewModes.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lstModes_KeyDown);
            // 
            // headerWeldMode
            // 
            this.headerWeldMode.Tag = "1";
            this.headerWeldMode.Text = "Weld mode";
            this.headerWeldMode.Width = 80;
            // 
            // headerProcType
            // 
            this.headerProcType.Tag = "0";
            this.headerProcType.Text = "Process type";
            this.headerProcType.Width = 84;
            // 
            // headerWireType
            // 
            this.headerWireType.Tag = "0";
            this.headerWireType.Text = "Wire type";
            this.headerWireType.Width = 80;
            // 
            // headerWireSize
            // 
            this.headerWireSize.Tag = "0";
            this.headerWireSize.Text = "Wire size";
            this.headerWireSize.Width = 80;
            // 
            // headerProcWaveform
            // 
            this.headerProcWaveform.Tag = "0";
            this.headerProcWaveform.Text = "Waveform";
            this.headerProcWaveform.Width = 120;
            // 
            // headerProcName
            // 
            this.headerProcName.Tag = "0";
            this.headerProcName.Text = "Process name";
            this.headerProcName.Width = 103;
            // 
            // headerProcDesc
            // 
            this.headerProcDesc.Tag = "0";
            this.headerProcDesc.Text = "Description";
            this.headerProcDesc.Width = 88;
            // 
            // headerGasType
            // 
            this.headerGasType.Text = "Gas type";
            // 
            // headerWorkpointLimits1
            // 
            this.headerWorkpointLimits1.Text = "Workpoint Limits (Feeder 1)";
            this.headerWorkpointLimits1.Width = 130;
            // 
            // headerWorkpointLimits2
            // 
            this.headerWorkpointLimits2.Text = "Workpoint Limits (Feeder 2)";
            // 
            // headerWorkpointLimits3
            // 
            this.headerWorkpointLimits3.Text = "Workpoint Limits (Feeder 3)";
            // 
            // headerWorkpointLimits4
            // 
            this.headerWorkpointLimits4.Text = "Workpoint Limits (Feeder 4)";
            // 
            // headerTrimLimits
            // 
            this.headerTrimLimits.Text = "Trim";
            // 
            // headerWaveControl1
            // 
            this.headerWaveControl1.Text = "Wave Control 1";
            // 
            // headerWaveControl2
            // 
            this.headerWaveControl2.Text = "Wave Control 2";
            // 
            // headerWaveControl3
            // 
            this.headerWaveControl3.Text = "Wave Control 3";
            // 
            // headerWaveControl4
            // 
            this.headerWaveControl4.Text = "Wave Control 4";
            // 
            // theImageList
            // 
            this.theImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("theImageList.ImageStream")));
            this.theImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.theImageList.Images.SetKeyName(0, "settings");
            this.theImageList.Images.SetKeyName(1, "page");
            this.theImageList.Images.SetKeyName(2, "information");
            // 
            // splitter1
            // 
            this.splitter1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter1.Location = new System.Drawing.Point(0, 376);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(800, 4);
            this.splitter1.TabIndex = 3;
            this.splitter1.TabStop = false;
            // 
            // listModeDetails
            // 
            this.listModeDetails.AllowColumnReorder = true;
            this.listModeDetails.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ch_ctlName,
            this.ch_ctlDisp,
            this.ch_ctlLim});
            this.listModeDetails.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.listModeDetails.FullRowSelect = true;
            this.listModeDetails.HideSelection = false;
            this.listModeDetails.Location = new System.Drawing.Point(0, 380);
            this.listModeDetails.Name = "listModeDetails";
            this.listModeDetails.Size = new System.Drawing.Size(800, 143);
            this.listModeDetails.SmallImageList = this.theImageList;
            this.listModeDetails.TabIndex = 2;
            this.listModeDetails.UseCompatibleStateImageBehavior = false;
            this.listModeDetails.View = System.Windows.Forms.View.Details;
            // 
            // ch_ctlName
            // 
            this.ch_ctlName.Text = "Control name";
            this.ch_ctlName.Width = 120;
            // 
            // ch_ctlDisp
            // 
            this.ch_ctlDisp.Text = "Display name";
            this.ch_ctlDisp.Width = 120;
            // 
            // ch_ctlLim
            // 
            this.ch_ctlLim.Text = "Limits";
            this.ch_ctlLim.Width = 140;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Tag = "1";
            this.columnHeader1.Text = "Weld mode";
            this.columnHeader1.Width = 80;
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackgroundImage = global::PowerWaveManager.Properties.Resources.toolbarback;
            this.toolStrip1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnRefresh,
            this.toolStripSeparator1,
            this.lblFavortiesHelp,
            this.lblWeldModeFavorites,
            this.weldModeFavoritesComboBox,
            this.btnApply,
            this.btnBackup,
            this.btnLoad,
            this.btnExportToCSV});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(800, 27);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // btnRefresh
            // 
            this.btnRefresh.AutoToolTip = false;
            this.btnRefresh.Image = global::PowerWaveManager.Properties.Resources.view_refresh;
            this.btnRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(82, 24);
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 28);
            this.toolStripSeparator1.Visible = false;
            // 
            // lblFavortiesHelp
            // 
            this.lblFavortiesHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.lblFavortiesHelp.Enabled = false;
            this.lblFavortiesHelp.Image = global::PowerWaveManager.Properties.Resources.help;
            this.lblFavortiesHelp.Name = "lblFavortiesHelp";
            this.lblFavortiesHelp.Size = new System.Drawing.Size(20, 25);
            this.lblFavortiesHelp.Visible = false;
            // 
            // lblWeldModeFavorites
            // 
            this.lblWeldModeFavorites.Enabled = false;
            this.lblWeldModeFavorites.Name = "lblWeldModeFavorites";
            this.lblWeldModeFavorites.Size = new System.Drawing.Size(151, 25);
            this.lblWeldModeFavorites.Text = "Weld Mode Favorites:";
            this.lblWeldModeFavorites.Visible = false;
            // 
            // weldModeFavoritesComboBox
            // 
            this.weldModeFavoritesComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.weldModeFavoritesComboBox.Enabled = false;
            this.weldModeFavoritesComboBox.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.weldModeFavoritesComboBox.Name = "weldModeFavoritesComboBox";
            this.weldModeFavoritesComboBox.Size = new System.Drawing.Size(121, 28);
            this.weldModeFavoritesComboBox.Visible = false;
            this.weldModeFavoritesComboBox.SelectedIndexChanged += new System.EventHandler(this.weldModeFavoritesComboBox_SelectedIndexChanged);
            // 
            // btnApply
            // 
            this.btnApply.BackColor = System.Drawing.SystemColors.Control;
            this.btnApply.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnApply.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnApply.Enabled = false;
            this.btnApply.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(123, 24);
            this.btnApply.Text = "Apply Selections";
            this.btnApply.Visible = false;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnBackup
            // 
            this.btnBackup.Enabled = false;
            this.btnBackup.Image = global::PowerWaveManager.Properties.Resources.media_floppy;
            this.btnBackup.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnBackup.Name = "btnBackup";
            this.btnBackup.Size = new System.Drawing.Size(82, 24);
            this.btnBackup.Text = "Archive";
            this.btnBackup.ToolTipText = "Backup Weld Mode Favorites";
            this.btnBackup.Visible = false;
            this.btnBackup.Click += new System.EventHandler(this.btnBackup_Click);
            // 
            // btnLoad
            // 
            this.btnLoad.Enabled = false;
            this.btnLoad.Image = global::PowerWaveManager.Properties.Resources.folder;
            this.btnLoad.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(83, 24);
            this.btnLoad.Text = "Restore";
            this.btnLoad.ToolTipText = "Restore Weld Mode Favorites";
            this.btnLoad.Visible = false;
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // btnExportToCSV
            // 
            this.btnExportToCSV.Image = global::PowerWaveManager.Properties.Resources.media_floppy;
            this.btnExportToCSV.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnExportToCSV.Name = "btnExportToCSV";
            this.btnExportToCSV.Size = new System.Drawing.Size(126, 24);
            this.btnExportToCSV.Text = "Export To CSV";
            this.btnExportToCSV.Click += new System.EventHandler(this.btnExportToCSV_Click);
            // 
            // WeldModeListForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(800, 550);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStrip1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "WeldModeListForm";
            this.ShowInTaskbar = false;
            this.Text = "Weld mode";
            this.panel1.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.ColumnHeader ch_ctlName;
        private System.Windows.Forms.ColumnHeader ch_ctlDisp;
        private System.Windows.Forms.ColumnHeader ch_ctlLim;
        private System.Windows.Forms.ToolStripButton btnRefresh;
        private System.Windows.Forms.ColumnHeader headerWeldMode;
        private System.Windows.Forms.ColumnHeader headerProcName;
        private System.Windows.Forms.ColumnHeader headerProcDesc;
        private System.Windows.Forms.ColumnHeader headerWireSize;
        private System.Windows.Forms.ImageList theImageList;
        private System.Windows.Forms.ColumnHeader headerProcType;
        private System.Windows.Forms.ColumnHeader headerWireType;
        public GarroRix.ListViewDblBuf listViewModes;
        private System.Windows.Forms.ColumnHeader headerProcWaveform;
        private GarroRix.ListViewDblBuf listModeDetails;
        private System.Windows.Forms.ColumnHeader headerGasType;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripComboBox weldModeFavoritesComboBox;
        private System.Windows.Forms.ToolStripButton btnApply;
        private System.Windows.Forms.ToolStripLabel lblWeldModeFavorites;
        private System.Windows.Forms.ToolStripLabel lblFavortiesHelp;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ToolStripButton btnBackup;
        private System.Windows.Forms.ToolStripButton btnLoad;
        private System.Windows.Forms.ColumnHeader headerWorkpointLimits1;
        private System.Windows.Forms.ColumnHeader headerWorkpointLimits2;
        private System.Windows.Forms.ColumnHeader headerWorkpointLimits3;
        private System.Windows.Forms.ColumnHeader headerWorkpointLimits4;
        private System.Windows.Forms.ToolStripButton btnExportToCSV;
        private System.Windows.Forms.ColumnHeader headerTrimLimits;
        private System.Windows.Forms.ColumnHeader headerWaveControl1;
        private System.Windows.Forms.ColumnHeader headerWaveControl2;
        private System.Windows.Forms.ColumnHeader headerWaveControl3;
        private System.Windows.Forms.ColumnHeader headerWaveControl4;
    }
}
