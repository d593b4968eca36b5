namespace PowerWaveManager
{
    partial class WeldModeSearchForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WeldModeSearchForm));
            this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
            this.pictureBoxProcess = new System.Windows.Forms.PictureBox();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.comboProcess = new System.Windows.Forms.ComboBox();
            this.labelProcess = new System.Windows.Forms.Label();
            this.comboCategoryType = new System.Windows.Forms.ComboBox();
            this.comboGasType = new System.Windows.Forms.ComboBox();
            this.comboWireDiameter = new System.Windows.Forms.ComboBox();
            this.comboWireType = new System.Windows.Forms.ComboBox();
            this.labelCategoryType = new System.Windows.Forms.Label();
            this.labelGasTypeCaption = new System.Windows.Forms.Label();
            this.labelWireSizeCaption = new System.Windows.Forms.Label();
            this.labelWireTypeCaption = new System.Windows.Forms.Label();
            this.tableLayoutPanelOKCancel = new System.Windows.Forms.TableLayoutPanel();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.tableLayoutPanelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxProcess)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.tableLayoutPanelOKCancel.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanelMain
            // 
            this.tableLayoutPanelMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelMain.ColumnCount = 3;
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.Controls.Add(this.pictureBoxProcess, 0, 0);
            this.tableLayoutPanelMain.Controls.Add(this.pictureBox5, 0, 1);
            this.tableLayoutPanelMain.Controls.Add(this.pictureBox4, 0, 4);
            this.tableLayoutPanelMain.Controls.Add(this.pictureBox3, 0, 2);
            this.tableLayoutPanelMain.Controls.Add(this.pictureBox2, 0, 3);
            this.tableLayoutPanelMain.Controls.Add(this.comboProcess, 2, 0);
            this.tableLayoutPanelMain.Controls.Add(this.labelProcess, 1, 0);
            this.tableLayoutPanelMain.Controls.Add(this.comboCategoryType, 2, 1);
            this.tableLayoutPanelMain.Controls.Add(this.comboGasType, 2, 4);
            this.tableLayoutPanelMain.Controls.Add(this.comboWireDiameter, 2, 3);
            this.tableLayoutPanelMain.Controls.Add(this.comboWireType, 2, 2);
            this.tableLayoutPanelMain.Controls.Add(this.labelCategoryType, 1, 1);
            this.tableLayoutPanelMain.Controls.Add(this.labelGasTypeCaption, 1, 4);
            this.tableLayoutPanelMain.Controls.Add(this.labelWireSizeCaption, 1, 3);
            this.tableLayoutPanelMain.Controls.Add(this.labelWireTypeCaption, 1, 2);
            this.tableLayoutPanelMain.Controls.Add(this.tableLayoutPanelOKCancel, 2, 6);
            this.tableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelMain.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelMain.Margin = new System.Windows.Forms.Padding(2);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            this.tableLayoutPanelMain.Padding = new System.Windows.Forms.Padding(5);
            this.tableLayoutPanelMain.RowCount = 7;
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMain.Size = new System.Drawing.Size(385, 265);
            this.tableLayoutPanelMain.TabIndex = 44;
            // 
            // pictureBoxProcess
            // 
            this.pictureBoxProcess.BackColor = System.Drawing.SystemColors.Control;
            this.pictureBoxProcess.Image = global::PowerWaveManager.Properties.Resources.Settings_16x;
            this.pictureBoxProcess.Location = new System.Drawing.Point(10, 10);
            this.pictureBoxProcess.Margin = new System.Windows.Forms.Padding(5);
            this.pictureBoxProcess.Name = "pictureBoxProcess";
            this.pictureBoxProcess.Size = new System.Drawing.Size(20, 20);
            this.pictureBoxProcess.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxProcess.TabIndex = 57;
            this.pictureBoxProcess.TabStop = false;
            // 
            // pictureBox5
            // 
            this.pictureBox5.BackColor = System.Drawing.SystemColors.Control;
            this.pictureBox5.Image = global::PowerWaveManager.Properties.Resources.Settings_16x;
            this.pictureBox5.Location = new System.Drawing.Point(10, 40);
            this.pictureBox5.Margin = new System.Windows.Forms.Padding(5);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(20, 20);
            this.pictureBox5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox5.TabIndex = 56;
            this.pictureBox5.TabStop = false;
            // 
            // pictureBox4
            // 
            this.pictureBox4.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox4.Image = global::PowerWaveManager.Properties.Resources.gas;
            this.pictureBox4.Location = new System.Drawing.Point(10, 130);
            this.pictureBox4.Margin = new System.Windows.Forms.Padding(5);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(20, 20);
            this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox4.TabIndex = 55;
            this.pictureBox4.TabStop = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackColor = System.Drawing.SystemColors.Control;
            this.pictureBox3.Image = global::PowerWaveManager.Properties.Resources.wire;
            this.pictureBox3.Location = new System.Drawing.Point(10, 70);
            this.pictureBox3.Margin = new System.Windows.Forms.Padding(5);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(20, 20);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox3.TabIndex = 54;
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.SystemColors.Control;
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(10, 100);
            this.pictureBox2.Margin = new System.Windows.Forms.Padding(5);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(20, 20);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 53;
            this.pictureBox2.TabStop = false;
            // 
            // comboProcess
            // 
            this.comboProcess.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboProcess.FormattingEnabled = true;
            this.comboProcess.Location = new System.Drawing.Point(125, 9);
            this.comboProcess.Name = "comboProcess";
            this.comboProcess.Size = new System.Drawing.Size(194, 21);
            this.comboProcess.TabIndex = 51;
            this.comboProcess.SelectionChangeCommitted += new System.EventHandler(this.comboProcess_SelectionChangeCommitted);
            // 
            // labelProcess
            // 
            this.labelProcess.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelProcess.AutoEllipsis = true;
            this.labelProcess.AutoSize = true;
            this.labelProcess.Location = new System.Drawing.Point(40, 13);
            this.labelProcess.Margin = new System.Windows.Forms.Padding(5);
            this.labelProcess.Name = "labelProcess";
            this.labelProcess.Size = new System.Drawing.Size(48, 13);
            this.labelProcess.TabIndex = 50;
            this.labelProcess.Text = "Process:";
            // 
            // comboCategoryType
            // 
            this.comboCategoryType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboCategoryType.FormattingEnabled = true;
            this.comboCategoryType.Location = new System.Drawing.Point(125, 39);
            this.comboCategoryType.Name = "comboCategoryType";
            this.comboCategoryType.Size = new System.Drawing.Size(194, 21);
            this.comboCategoryType.TabIndex = 1;
            this.comboCategoryType.SelectionChangeCommitted += new System.EventHandler(this.comboCategoryType_SelectionChangeCommitted);
            // 
            // comboGasType
            // 
            this.comboGasType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboGasType.FormattingEnabled = true;
            this.comboGasType.Location = new System.Drawing.Point(125, 129);
            this.comboGasType.Name = "comboGasType";
            this.comboGasType.Size = new System.Drawing.Size(194, 21);
            this.comboGasType.TabIndex = 4;
            // 
            // comboWireDiameter
            // 
            this.comboWireDiameter.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboWireDiameter.FormattingEnabled = true;
            this.comboWireDiameter.Location = new System.Drawing.Point(125, 99);
            this.comboWireDiameter.Name = "comboWireDiameter";
            this.comboWireDiameter.Size = new System.Drawing.Size(194, 21);
            this.comboWireDiameter.TabIndex = 3;
            this.comboWireDiameter.SelectionChangeCommitted += new System.EventHandler(this.comboWireDiameter_SelectionChangeCommitted);
            // 
            // comboWireType
            // 
            this.comboWireType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboWireType.FormattingEnabled = true;
            this.comboWireType.Location = new System.Drawing.Point(125, 69);
            this.comboWireType.Name = "comboWireType";
            this.comboWireType.Size = new System.Drawing.Size(194, 21);
            this.comboWireType.TabIndex = 2;
            this.comboWireType.SelectionChangeCommitted += new System.EventHandler(this.comboWireType_SelectionChangeCommitted);
            // 
            // labelCategoryType
            // 
            this.labelCategoryType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelCategoryType.AutoEllipsis = true;
            this.labelCategoryType.AutoSize = true;
            this.labelCategoryType.Location = new System.Drawing.Point(40, 43);
            this.labelCategoryType.Margin = new System.Windows.Forms.Padding(5);
            this.labelCategoryType.Name = "labelCategoryType";
            this.labelCategoryType.Size = new System.Drawing.Size(34, 13);
            this.labelCategoryType.TabIndex = 42;
            this.labelCategoryType.Text = "Type:";
            // 
            // labelGasTypeCaption
            // 
            this.labelGasTypeCaption.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelGasTypeCaption.AutoEllipsis = true;
            this.labelGasTypeCaption.AutoSize = true;
            this.labelGasTypeCaption.Location = new System.Drawing.Point(40, 133);
            this.labelGasTypeCaption.Margin = new System.Windows.Forms.Padding(5);
            this.labelGasTypeCaption.Name = "labelGasTypeCaption";
            this.labelGasTypeCaption.Size = new System.Drawing.Size(56, 13);
            this.labelGasTypeCaption.TabIndex = 41;
            this.labelGasTypeCaption.Text = "Gas Type:";
            // 
            // labelWireSizeCaption
            // 
            this.labelWireSizeCaption.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelWireSizeCaption.AutoEllipsis = true;
            this.labelWireSizeCaption.AutoSize = true;
            this.labelWireSizeCaption.Location = new System.Drawing.Point(40, 103);
            this.labelWireSizeCaption.Margin = new System.Windows.Forms.Padding(5);
            this.labelWireSizeCaption.Name = "labelWireSizeCaption";
            this.labelWireSizeCaption.Size = new System.Drawing.Size(77, 13);
            this.labelWireSizeCaption.TabIndex = 40;
            this.labelWireSizeCaption.Text = "Wire Diameter:";
            // 
            // labelWireTypeCaption
            // 
            this.labelWireTypeCaption.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelWireTypeCaption.AutoEllipsis = true;
            this.labelWireTypeCaption.AutoSize = true;
            this.labelWireTypeCaption.Location = new System.Drawing.Point(40, 73);
            this.labelWireTypeCaption.Margin = new System.Windows.Forms.Padding(5);
            this.labelWireTypeCaption.Name = "labelWireTypeCaption";
            this.labelWireTypeCaption.Size = new System.Drawing.Size(59, 13);
            this.labelWireTypeCaption.TabIndex = 39;
            this.labelWireTypeCaption.Text = "Wire Type:";
            // 
            // tableLayoutPanelOKCancel
            // 
            this.tableLayoutPanelOKCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanelOKCancel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelOKCancel.ColumnCount = 2;
            this.tableLayoutPanelOKCancel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelOKCancel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelOKCancel.Controls.Add(this.buttonCancel, 0, 0);
            this.tableLayoutPanelOKCancel.Controls.Add(this.buttonOK, 0, 0);
            this.tableLayoutPanelOKCancel.Location = new System.Drawing.Point(179, 220);
            this.tableLayoutPanelOKCancel.Name = "tableLayoutPanelOKCancel";
            this.tableLayoutPanelOKCancel.RowCount = 1;
            this.tableLayoutPanelOKCancel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelOKCancel.Size = new System.Drawing.Size(198, 37);
            this.tableLayoutPanelOKCancel.TabIndex = 49;
            // 
            // buttonCancel
            // 
            this.buttonCancel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonCancel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonCancel.Location = new System.Drawing.Point(101, 2);
            this.buttonCancel.Margin = new System.Windows.Forms.Padding(2);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(95, 33);
            this.buttonCancel.TabIndex = 42;
            this.buttonCancel.Text = "&Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.AutoSize = true;
            this.buttonOK.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonOK.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonOK.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonOK.Location = new System.Drawing.Point(2, 2);
            this.buttonOK.Margin = new System.Windows.Forms.Padding(2);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(95, 33);
            this.buttonOK.TabIndex = 41;
            this.buttonOK.Text = "&OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.OnOKClick);
            // 
            // WeldModeSearchForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(385, 265);
            this.Controls.Add(this.tableLayoutPanelMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(401, 304);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(401, 304);
            this.Name = "WeldModeSearchForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Weld Settings";
            this.Load += new System.EventHandler(this.WeldModeSearchForm_Load);
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.tableLayoutPanelMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxProcess)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.tableLayoutPanelOKCancel.ResumeLayout(false);
            this.tableLayoutPanelOKCancel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMain;
        private System.Windows.Forms.ComboBox comboCategoryType;
        private System.Windows.Forms.ComboBox comboWireDiameter;
        private System.Windows.Forms.ComboBox comboWireType;
        private System.Windows.Forms.Label labelCategoryType;
        private System.Windows.Forms.Label labelWireSizeCaption;
        private System.Windows.Forms.Label labelWireTypeCaption;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelOKCancel;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.ComboBox comboGasType;
        private System.Windows.Forms.Label labelGasTypeCaption;
        private System.Windows.Forms.ComboBox comboProcess;
        private System.Windows.Forms.Label labelProcess;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.PictureBox pictureBoxProcess;
    }
}
