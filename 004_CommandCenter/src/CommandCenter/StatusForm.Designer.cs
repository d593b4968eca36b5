namespace CommandCenter
{
    partial class StatusForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StatusForm));
            this.treeStatus = new System.Windows.Forms.TreeView();
            this.theImageList = new System.Windows.Forms.ImageList(this.components);
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.btnRefresh = new System.Windows.Forms.Button();
            this.btnResetFault = new System.Windows.Forms.Button();
            this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelButtons = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelMain.SuspendLayout();
            this.tableLayoutPanelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // treeStatus
            // 
            this.tableLayoutPanelMain.SetColumnSpan(this.treeStatus, 2);
            this.treeStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeStatus.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.treeStatus.ImageIndex = 0;
            this.treeStatus.ImageList = this.theImageList;
            this.treeStatus.Location = new System.Drawing.Point(3, 3);
            this.treeStatus.Name = "treeStatus";
            this.treeStatus.SelectedImageIndex = 0;
            this.treeStatus.Size = new System.Drawing.Size(614, 362);
            this.treeStatus.TabIndex = 0;
            // 
            // theImageList
            // 
            this.theImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("theImageList.ImageStream")));
            this.theImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.theImageList.Images.SetKeyName(0, "book_open");
            this.theImageList.Images.SetKeyName(1, "check");
            this.theImageList.Images.SetKeyName(2, "wrench");
            this.theImageList.Images.SetKeyName(3, "brick");
            this.theImageList.Images.SetKeyName(4, "bug");
            this.theImageList.Images.SetKeyName(5, "settings");
            this.theImageList.Images.SetKeyName(6, "error");
            this.theImageList.Images.SetKeyName(7, "exclamation");
            this.theImageList.Images.SetKeyName(8, "help");
            this.theImageList.Images.SetKeyName(9, "magnifier");
            this.theImageList.Images.SetKeyName(10, "page");
            this.theImageList.Images.SetKeyName(11, "i400");
            this.theImageList.Images.SetKeyName(12, "pw455m");
            this.theImageList.Images.SetKeyName(13, "acdc1000");
            this.theImageList.Images.SetKeyName(14, "card");
            this.theImageList.Images.SetKeyName(15, "f355i");
            this.theImageList.Images.SetKeyName(16, "pw355m");
            this.theImageList.Images.SetKeyName(17, "book_fatal");
            this.theImageList.Images.SetKeyName(18, "book_event");
            this.theImageList.Images.SetKeyName(19, "information");
            this.theImageList.Images.SetKeyName(20, "imgPage");
            this.theImageList.Images.SetKeyName(21, "imgCheck");
            this.theImageList.Images.SetKeyName(22, "imgCross");
            this.theImageList.Images.SetKeyName(23, "imgACDC1");
            this.theImageList.Images.SetKeyName(24, "imgACDC2");
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "imgPage");
            this.imageList1.Images.SetKeyName(1, "imgCheck");
            this.imageList1.Images.SetKeyName(2, "imgCross");
            this.imageList1.Images.SetKeyName(3, "imgACDC1");
            this.imageList1.Images.SetKeyName(4, "imgACDC2");
            // 
            // btnRefresh
            // 
            this.btnRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefresh.AutoEllipsis = true;
            this.btnRefresh.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRefresh.Image = global::CommandCenter.Properties.Resources.arrow_refresh;
            this.btnRefresh.Location = new System.Drawing.Point(3, 3);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Padding = new System.Windows.Forms.Padding(3);
            this.btnRefresh.Size = new System.Drawing.Size(109, 25);
            this.btnRefresh.TabIndex = 1;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnRefresh.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnResetFault
            // 
            this.btnResetFault.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnResetFault.AutoSize = true;
            this.btnResetFault.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnResetFault.Location = new System.Drawing.Point(118, 3);
            this.btnResetFault.Name = "btnResetFault";
            this.btnResetFault.Size = new System.Drawing.Size(109, 25);
            this.btnResetFault.TabIndex = 2;
            this.btnResetFault.Text = "Reset fault";
            this.btnResetFault.UseVisualStyleBackColor = true;
            this.btnResetFault.Click += new System.EventHandler(this.resetMachineFault);
            // 
            // tableLayoutPanelMain
            // 
            this.tableLayoutPanelMain.AutoSize = true;
            this.tableLayoutPanelMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelMain.ColumnCount = 2;
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelMain.Controls.Add(this.treeStatus, 0, 0);
            this.tableLayoutPanelMain.Controls.Add(this.tableLayoutPanelButtons, 0, 1);
            this.tableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelMain.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelMain.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            this.tableLayoutPanelMain.RowCount = 2;
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMain.Size = new System.Drawing.Size(620, 405);
            this.tableLayoutPanelMain.TabIndex = 3;
            // 
            // tableLayoutPanelButtons
            // 
            this.tableLayoutPanelButtons.AutoSize = true;
            this.tableLayoutPanelButtons.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelButtons.ColumnCount = 2;
            this.tableLayoutPanelButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelButtons.Controls.Add(this.btnRefresh, 0, 0);
            this.tableLayoutPanelButtons.Controls.Add(this.btnResetFault, 1, 0);
            this.tableLayoutPanelButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelButtons.Location = new System.Drawing.Point(3, 371);
            this.tableLayoutPanelButtons.Name = "tableLayoutPanelButtons";
            this.tableLayoutPanelButtons.RowCount = 1;
            this.tableLayoutPanelButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelButtons.Size = new System.Drawing.Size(230, 31);
            this.tableLayoutPanelButtons.TabIndex = 3;
            // 
            // StatusForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(620, 405);
            this.Controls.Add(this.tableLayoutPanelMain);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "StatusForm";
            this.Text = "StatusForm";
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.tableLayoutPanelMain.PerformLayout();
            this.tableLayoutPanelButtons.ResumeLayout(false);
            this.tableLayoutPanelButtons.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TreeView treeStatus;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Button btnResetFault;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMain;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelButtons;
        private System.Windows.Forms.ImageList theImageList;
    }
}
