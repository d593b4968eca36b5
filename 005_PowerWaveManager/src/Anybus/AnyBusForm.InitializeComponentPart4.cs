    /*
     * Sets layout, text, limits and click handlers for the group naming, job-in-group, group list,
     * group save/restore and job setup controls.
     */
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Net.NetworkInformation;
    using System.Security.Policy;
    using System.Windows.Forms;
    using System.Management;


    namespace PowerWaveManager.Anybus {
        public partial class AnyBusForm : PowerWaveManagerForm {
            /// <summary>
            /// No control is created here, so every field it touches must already hold an instance
            /// before this is called.
            /// </summary>
            private void InitializeComponentPart4() {
                gbSetGroupName.Padding = new Padding(4, 4, 4, 4);
                gbSetGroupName.Size = new Size(465, 60);
                gbSetGroupName.TabIndex = 38;
                gbSetGroupName.TabStop = false;
                gbSetGroupName.Text = "Group Name";
                // 
                // tableLayoutPanel_gbSetGroupName
                // 
                tableLayoutPanel_gbSetGroupName.AutoSize = true;
                tableLayoutPanel_gbSetGroupName.AutoSizeMode = AutoSizeMode.GrowAndShrink;
                tableLayoutPanel_gbSetGroupName.ColumnCount = 6;
                tableLayoutPanel_gbSetGroupName.ColumnStyles.Add(new ColumnStyle());
                tableLayoutPanel_gbSetGroupName.ColumnStyles.Add(new ColumnStyle());
                tableLayoutPanel_gbSetGroupName.ColumnStyles.Add(new ColumnStyle());
                tableLayoutPanel_gbSetGroupName.ColumnStyles.Add(new ColumnStyle());
                tableLayoutPanel_gbSetGroupName.ColumnStyles.Add(new ColumnStyle());
                tableLayoutPanel_gbSetGroupName.ColumnStyles.Add(new ColumnStyle());
                tableLayoutPanel_gbSetGroupName.Controls.Add(lbl_GroupName, 0, 0);
                tableLayoutPanel_gbSetGroupName.Controls.Add(txt_GroupName, 1, 0);
                tableLayoutPanel_gbSetGroupName.Controls.Add(btn_Set_GroupName, 3, 0);
                tableLayoutPanel_gbSetGroupName.Dock = DockStyle.None;
                tableLayoutPanel_gbSetGroupName.Location = new Point(4, 21);
                tableLayoutPanel_gbSetGroupName.Margin = new Padding(0);
                tableLayoutPanel_gbSetGroupName.Name = "tableLayoutPanel_gbSetGroupName";
                tableLayoutPanel_gbSetGroupName.RowCount = 1;
                tableLayoutPanel_gbSetGroupName.RowStyles.Add(new RowStyle());
                tableLayoutPanel_gbSetGroupName.Size = new Size(457, 35);
                tableLayoutPanel_gbSetGroupName.TabIndex = 44;
                // 
                // lbl_GroupName
                // 
                lbl_GroupName.Anchor = AnchorStyles.Right;
                lbl_GroupName.AutoSize = true;
                lbl_GroupName.Location = new Point(4, 9);
                lbl_GroupName.Margin = new Padding(4, 0, 4, 0);
                lbl_GroupName.Name = "lbl_GroupName";
                lbl_GroupName.Size = new Size(90, 17);
                lbl_GroupName.TabIndex = 2;
                lbl_GroupName.Text = "Group Name:";
                lbl_GroupName.Visible = false;
                // 
                // txt_GroupName
                // 
                txt_GroupName.Anchor = AnchorStyles.Left | AnchorStyles.Right;
                txt_GroupName.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
                txt_GroupName.Location = new Point(102, 5);
                txt_GroupName.Margin = new Padding(4, 4, 4, 4);
                txt_GroupName.MaxLength = 32;
                txt_GroupName.Name = "txt_GroupName";
                txt_GroupName.Size = new Size(239, 24);
                txt_GroupName.TabIndex = 1;
                // 
                // btn_Set_GroupName
                // 
                btn_Set_GroupName.AutoSize = true;
                btn_Set_GroupName.AutoSizeMode = AutoSizeMode.GrowAndShrink;
                btn_Set_GroupName.Location = new Point(349, 4);
                btn_Set_GroupName.Margin = new Padding(4, 4, 4, 4);
                btn_Set_GroupName.Name = "btn_Set_GroupName";
                btn_Set_GroupName.Size = new Size(104, 27);
                btn_Set_GroupName.TabIndex = 0;
                btn_Set_GroupName.Text = "Change Name";
                btn_Set_GroupName.UseVisualStyleBackColor = true;
                btn_Set_GroupName.Click += btn_Set_JG_Name_Click;
                // 
                // gbSetJobinGroup
                // 
                gbSetJobinGroup.AutoSize = true;
                gbSetJobinGroup.AutoSizeMode = AutoSizeMode.GrowAndShrink;
                gbSetJobinGroup.Controls.Add(this.tableLayoutPanel_gbSetJobInGroup);
                gbSetJobinGroup.Dock = DockStyle.Top;
                gbSetJobinGroup.Location = new Point(8, 144);
                gbSetJobinGroup.Margin = new Padding(4, 4, 4, 4);
                gbSetJobinGroup.Name = "gbSetJobinGroup";
                gbSetJobinGroup.Padding = new Padding(4, 4, 4, 4);
                gbSetJobinGroup.Size = new Size(465, 61);
                gbSetJobinGroup.TabIndex = 39;
                gbSetJobinGroup.TabStop = false;
                gbSetJobinGroup.Text = "Job in Group";
                // 
                // tableLayoutPanel_gbSetJobInGroup
                // 
                tableLayoutPanel_gbSetJobInGroup.AutoSize = true;
                tableLayoutPanel_gbSetJobInGroup.AutoSizeMode = AutoSizeMode.GrowAndShrink;
                tableLayoutPanel_gbSetJobInGroup.ColumnCount = 8;
                tableLayoutPanel_gbSetJobInGroup.ColumnStyles.Add(new ColumnStyle());
                tableLayoutPanel_gbSetJobInGroup.ColumnStyles.Add(new ColumnStyle());
                tableLayoutPanel_gbSetJobInGroup.ColumnStyles.Add(new ColumnStyle());
                tableLayoutPanel_gbSetJobInGroup.ColumnStyles.Add(new ColumnStyle());
                tableLayoutPanel_gbSetJobInGroup.ColumnStyles.Add(new ColumnStyle());
                tableLayoutPanel_gbSetJobInGroup.ColumnStyles.Add(new ColumnStyle());
                tableLayoutPanel_gbSetJobInGroup.ColumnStyles.Add(new ColumnStyle());
                tableLayoutPanel_gbSetJobInGroup.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
                tableLayoutPanel_gbSetJobInGroup.Controls.Add(lbl_Group_Job_Number, 0, 0);
                tableLayoutPanel_gbSetJobInGroup.Controls.Add(ud_Group_Job_Number, 1, 0);
                tableLayoutPanel_gbSetJobInGroup.Controls.Add(btn_Set_Group_Job_Number, 3, 0);
                tableLayoutPanel_gbSetJobInGroup.Controls.Add(btn_Clear_Group_Job_Number, 5, 0);
                tableLayoutPanel_gbSetJobInGroup.Dock = DockStyle.None;
                tableLayoutPanel_gbSetJobInGroup.Location = new Point(4, 21);
                tableLayoutPanel_gbSetJobInGroup.Margin = new Padding(0);
                tableLayoutPanel_gbSetJobInGroup.Name = "tableLayoutPanel_gbSetJobInGroup";
                tableLayoutPanel_gbSetJobInGroup.RowCount = 1;
                tableLayoutPanel_gbSetJobInGroup.RowStyles.Add(new RowStyle());
                tableLayoutPanel_gbSetJobInGroup.Size = new Size(457, 36);
                tableLayoutPanel_gbSetJobInGroup.TabIndex = 45;
                // 
                // lbl_Group_Job_Number
                // 
                lbl_Group_Job_Number.Anchor = AnchorStyles.Left;
                lbl_Group_Job_Number.AutoSize = true;
                lbl_Group_Job_Number.Location = new Point(4, 9);
                lbl_Group_Job_Number.Margin = new Padding(4, 0, 4, 0);
                lbl_Group_Job_Number.Name = "lbl_Group_Job_Number";
                lbl_Group_Job_Number.Size = new Size(49, 17);
                lbl_Group_Job_Number.TabIndex = 2;
                lbl_Group_Job_Number.Text = "Job #:";

                // 
                // ud_Group_Job_Number
                // 
                ud_Group_Job_Number.Anchor = AnchorStyles.Left;
                ud_Group_Job_Number.AutoSize = false;
                ud_Group_Job_Number.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
                ud_Group_Job_Number.Location = new Point(61, 6);
                ud_Group_Job_Number.Margin = new Padding(4, 4, 4, 4);
                ud_Group_Job_Number.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
                ud_Group_Job_Number.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
                ud_Group_Job_Number.Name = "ud_Group_Job_Number";
                ud_Group_Job_Number.Size = new Size(55, 24);
                ud_Group_Job_Number.TabIndex = 5;
                ud_Group_Job_Number.Value = new decimal(new int[] { 1, 0, 0, 0 });
                // 
                // btn_Set_Group_Job_Number
                // 
                btn_Set_Group_Job_Number.Anchor = AnchorStyles.Left;
                btn_Set_Group_Job_Number.Location = new Point(124, 4);
                btn_Set_Group_Job_Number.Margin = new Padding(4, 4, 4, 4);
                btn_Set_Group_Job_Number.Name = "btn_Set_Group_Job_Number";
                btn_Set_Group_Job_Number.Size = new Size(64, 28);
                btn_Set_Group_Job_Number.TabIndex = 0;
                btn_Set_Group_Job_Number.Text = "Set";
                btn_Set_Group_Job_Number.UseVisualStyleBackColor = true;
                btn_Set_Group_Job_Number.Click += btn_Set_JG_Click;
                // 
                // btn_Clear_Group_Job_Number
                // 
                btn_Clear_Group_Job_Number.Anchor = AnchorStyles.Left;
                btn_Clear_Group_Job_Number.Location = new Point(196, 4);
                btn_Clear_Group_Job_Number.Margin = new Padding(4, 4, 4, 4);
                btn_Clear_Group_Job_Number.Name = "btn_Clear_Group_Job_Number";
                btn_Clear_Group_Job_Number.Size = new Size(64, 28);
                btn_Clear_Group_Job_Number.TabIndex = 1;
                btn_Clear_Group_Job_Number.Text = "Clear";
                btn_Clear_Group_Job_Number.UseVisualStyleBackColor = true;
                btn_Clear_Group_Job_Number.Click += btn_Clear_JB_Click;


                // 
                // gbGroupInformation
                // 
                gbGroupInformation.AutoSize = false;
                gbGroupInformation.AutoSizeMode = AutoSizeMode.GrowAndShrink;
                tableLayoutPanel_tabGroups.SetColumnSpan(gbGroupInformation, 2);
                gbGroupInformation.Controls.Add(this.tableLayoutPanel_gbGroupInformation);
                gbGroupInformation.Dock = DockStyle.Fill;
                gbGroupInformation.Location = new Point(8, 213);
                gbGroupInformation.Margin = new Padding(4, 4, 4, 4);
                gbGroupInformation.Name = "gbGroupInformation";
                gbGroupInformation.Padding = new Padding(4, 4, 4, 4);
                tableLayoutPanel_tabGroups.SetRowSpan(gbGroupInformation, 2);
                gbGroupInformation.Size = new Size(1037, 469);
                gbGroupInformation.TabIndex = 40;
                gbGroupInformation.TabStop = false;
                gbGroupInformation.Text = "Group Infomation";
                // 
                // gbGroupInformation.tableLayoutPanel_gbGroupInformation
                // 
                tableLayoutPanel_gbGroupInformation.AutoSizeMode = AutoSizeMode.GrowAndShrink;
                tableLayoutPanel_gbGroupInformation.ColumnCount = 3;
                tableLayoutPanel_gbGroupInformation.ColumnStyles.Add(new ColumnStyle());
                tableLayoutPanel_gbGroupInformation.ColumnStyles.Add(new ColumnStyle());
                tableLayoutPanel_gbGroupInformation.ColumnStyles.Add(new ColumnStyle());
                tableLayoutPanel_gbGroupInformation.Controls.Add(lv_Jobs_in_Group, 0, 2);
                tableLayoutPanel_gbGroupInformation.Controls.Add(btn_Get_All_Group_Information, 0, 1);
                tableLayoutPanel_gbGroupInformation.Dock = DockStyle.Fill;
                tableLayoutPanel_gbGroupInformation.Location = new Point(4, 21);
                tableLayoutPanel_gbGroupInformation.Margin = new Padding(0);
                tableLayoutPanel_gbGroupInformation.Name = "tableLayoutPanel_gbGroupInformation";
                tableLayoutPanel_gbGroupInformation.RowCount = 3;
                tableLayoutPanel_gbGroupInformation.RowStyles.Add(new RowStyle());
                tableLayoutPanel_gbGroupInformation.RowStyles.Add(new RowStyle());
                tableLayoutPanel_gbGroupInformation.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
                tableLayoutPanel_gbGroupInformation.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
                tableLayoutPanel_gbGroupInformation.Size = new Size(1029, 444);
                tableLayoutPanel_gbGroupInformation.TabIndex = 45;
                // 
                // lv_Jobs_in_Group
                // 
                lv_Jobs_in_Group.Columns.AddRange(new ColumnHeader[] { ch_GroupNumber, ch_GroupName, ch_JobsInGroup });
                tableLayoutPanel_gbGroupInformation.SetColumnSpan(this.lv_Jobs_in_Group, 3);
                this.lv_Jobs_in_Group.Dock = System.Windows.Forms.DockStyle.Fill;
                this.lv_Jobs_in_Group.FullRowSelect = true;
                this.lv_Jobs_in_Group.GridLines = true;
                this.lv_Jobs_in_Group.HideSelection = false;
                this.lv_Jobs_in_Group.Location = new System.Drawing.Point(4, 39);
                this.lv_Jobs_in_Group.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
                this.lv_Jobs_in_Group.MultiSelect = false;
                this.lv_Jobs_in_Group.Name = "lv_Jobs_in_Group";
                this.lv_Jobs_in_Group.Size = new System.Drawing.Size(1124, 425);
                this.lv_Jobs_in_Group.TabIndex = 4;
                this.lv_Jobs_in_Group.UseCompatibleStateImageBehavior = false;
                this.lv_Jobs_in_Group.View = System.Windows.Forms.View.Details;
                this.lv_Jobs_in_Group.SelectedIndexChanged += new System.EventHandler(this.lv_Jobs_in_Group_SelectedIndexChanged);
                // 
                // ch_GroupNumber
                // 
                this.ch_GroupNumber.Text = "#";
                this.ch_GroupNumber.Width = 35;
                // 
                // ch_GroupName
                // 
                this.ch_GroupName.Text = "Group Name";
                this.ch_GroupName.Width = 120;
                // 
                // ch_JobsInGroup
                // 
                this.ch_JobsInGroup.Text = "Jobs";
                this.ch_JobsInGroup.Width = 305;
                // 
                // btn_Get_All_Group_Information
                // 
                btn_Get_All_Group_Information.Anchor = AnchorStyles.Left;
                btn_Get_All_Group_Information.AutoSize = true;
                btn_Get_All_Group_Information.AutoSizeMode = AutoSizeMode.GrowAndShrink;
                tableLayoutPanel_gbGroupInformation.SetColumnSpan(btn_Get_All_Group_Information, 3);
                btn_Get_All_Group_Information.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
                btn_Get_All_Group_Information.Location = new Point(4, 4);
                btn_Get_All_Group_Information.Margin = new Padding(4, 4, 4, 4);
                btn_Get_All_Group_Information.Name = "btn_Get_All_Group_Information";
                btn_Get_All_Group_Information.Size = new Size(197, 27);
                btn_Get_All_Group_Information.TabIndex = 47;
                btn_Get_All_Group_Information.Text = "Get All Group Information";
                btn_Get_All_Group_Information.UseVisualStyleBackColor = true;
                btn_Get_All_Group_Information.Click += btn_GAGI_Click;

                // 
                // gbSaveRestoretoWelder
                // 
                gbSaveRestoretoWelder.AutoSize = true;
                gbSaveRestoretoWelder.AutoSizeMode = AutoSizeMode.GrowAndShrink;
                gbSaveRestoretoWelder.Controls.Add(this.tableLayoutPanel_gbSaveRestoretoWelder);
                gbSaveRestoretoWelder.Dock = DockStyle.Top;
                gbSaveRestoretoWelder.Location = new Point(481, 8);
                gbSaveRestoretoWelder.Margin = new Padding(4, 4, 4, 4);
                gbSaveRestoretoWelder.Name = "gbSaveRestoretoWelder";
                gbSaveRestoretoWelder.Padding = new Padding(4, 4, 4, 4);
                tableLayoutPanel_tabGroups.SetRowSpan(gbSaveRestoretoWelder, 4);
                gbSaveRestoretoWelder.Size = new Size(564, 172);
                gbSaveRestoretoWelder.TabIndex = 54;
                gbSaveRestoretoWelder.TabStop = false;
                gbSaveRestoretoWelder.Text = "Save/Restore Groups";
                // 
                // tableLayoutPanel_gbSaveRestoretoWelder
                // 
                tableLayoutPanel_gbSaveRestoretoWelder.AutoSize = true;
                tableLayoutPanel_gbSaveRestoretoWelder.AutoSizeMode = AutoSizeMode.GrowAndShrink;
                tableLayoutPanel_gbSaveRestoretoWelder.ColumnCount = 5;
                tableLayoutPanel_gbSaveRestoretoWelder.ColumnStyles.Add(new ColumnStyle());
                tableLayoutPanel_gbSaveRestoretoWelder.ColumnStyles.Add(new ColumnStyle());
                tableLayoutPanel_gbSaveRestoretoWelder.ColumnStyles.Add(new ColumnStyle());
                tableLayoutPanel_gbSaveRestoretoWelder.ColumnStyles.Add(new ColumnStyle());
                tableLayoutPanel_gbSaveRestoretoWelder.ColumnStyles.Add(new ColumnStyle());
                tableLayoutPanel_gbSaveRestoretoWelder.Controls.Add(label1, 0, 9);
                tableLayoutPanel_gbSaveRestoretoWelder.Controls.Add(lbl_Group_FileDate, 0, 7);
                tableLayoutPanel_gbSaveRestoretoWelder.Controls.Add(btn_Group_FileName_Browse, 4, 6);
                tableLayoutPanel_gbSaveRestoretoWelder.Controls.Add(lbl_Group_FileName, 0, 6);
                tableLayoutPanel_gbSaveRestoretoWelder.Controls.Add(txt_Group_FileName, 2, 6);
                tableLayoutPanel_gbSaveRestoretoWelder.Controls.Add(txt_Group_Desciption, 2, 9);
                tableLayoutPanel_gbSaveRestoretoWelder.Controls.Add(txt_Group_FileDate, 2, 7);
                tableLayoutPanel_gbSaveRestoretoWelder.Controls.Add(this.btn_Groups_to_File, 0, 0);
                tableLayoutPanel_gbSaveRestoretoWelder.Controls.Add(this.btn_Groups_to_Welder, 0, 1);
                tableLayoutPanel_gbSaveRestoretoWelder.Dock = DockStyle.None;
                tableLayoutPanel_gbSaveRestoretoWelder.Location = new Point(4, 21);
                tableLayoutPanel_gbSaveRestoretoWelder.Margin = new Padding(0);
                tableLayoutPanel_gbSaveRestoretoWelder.Name = "tableLayoutPanel_gbSaveRestoretoWelder";
                tableLayoutPanel_gbSaveRestoretoWelder.RowCount = 10;
                tableLayoutPanel_gbSaveRestoretoWelder.RowStyles.Add(new RowStyle());
                tableLayoutPanel_gbSaveRestoretoWelder.RowStyles.Add(new RowStyle());
                tableLayoutPanel_gbSaveRestoretoWelder.RowStyles.Add(new RowStyle());
                tableLayoutPanel_gbSaveRestoretoWelder.RowStyles.Add(new RowStyle());
                tableLayoutPanel_gbSaveRestoretoWelder.RowStyles.Add(new RowStyle());
                tableLayoutPanel_gbSaveRestoretoWelder.RowStyles.Add(new RowStyle());
                tableLayoutPanel_gbSaveRestoretoWelder.RowStyles.Add(new RowStyle());
                tableLayoutPanel_gbSaveRestoretoWelder.RowStyles.Add(new RowStyle());
                tableLayoutPanel_gbSaveRestoretoWelder.RowStyles.Add(new RowStyle());
                tableLayoutPanel_gbSaveRestoretoWelder.RowStyles.Add(new RowStyle());
                tableLayoutPanel_gbSaveRestoretoWelder.Size = new Size(556, 147);
                tableLayoutPanel_gbSaveRestoretoWelder.TabIndex = 54;
                // 
                // label1
                // 
                label1.Anchor = AnchorStyles.Right;
                label1.AutoEllipsis = true;
                label1.AutoSize = true;
                label1.Enabled = false;
                label1.Location = new Point(4, 126);
                label1.Margin = new Padding(4, 4, 4, 4);
                label1.Name = "label1";
                label1.Size = new Size(81, 17);
                label1.TabIndex = 56;
                label1.Text = "Description:";
                label1.Visible = false;
                // 
                // lbl_Group_FileDate
                // 
                lbl_Group_FileDate.Anchor = AnchorStyles.Right;
                lbl_Group_FileDate.AutoEllipsis = true;
                lbl_Group_FileDate.AutoSize = true;
                lbl_Group_FileDate.Enabled = false;
                lbl_Group_FileDate.Location = new Point(43, 101);
                lbl_Group_FileDate.Margin = new Padding(4, 4, 4, 4);
                lbl_Group_FileDate.Name = "lbl_Group_FileDate";
                lbl_Group_FileDate.Size = new Size(42, 17);
                lbl_Group_FileDate.TabIndex = 55;
                lbl_Group_FileDate.Text = "Date:";
                lbl_Group_FileDate.Visible = false;
                // 
                // btn_Group_FileName_Browse
                // 
                btn_Group_FileName_Browse.AutoSize = true;
                btn_Group_FileName_Browse.AutoSizeMode = AutoSizeMode.GrowAndShrink;
                btn_Group_FileName_Browse.Enabled = false;
                btn_Group_FileName_Browse.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
                btn_Group_FileName_Browse.Image = Properties.Resources.folder;
                btn_Group_FileName_Browse.Location = new Point(514, 72);
                btn_Group_FileName_Browse.Margin = new Padding(4, 0, 4, 0);
                btn_Group_FileName_Browse.Name = "btn_Group_FileName_Browse";
                btn_Group_FileName_Browse.Padding = new Padding(4, 4, 4, 4);
                tableLayoutPanel_gbSaveRestoretoWelder.SetRowSpan(btn_Group_FileName_Browse, 2);
                btn_Group_FileName_Browse.Size = new Size(38, 35);
                btn_Group_FileName_Browse.TabIndex = 54;
                btn_Group_FileName_Browse.Text = "...";
                btn_Group_FileName_Browse.TextAlign = ContentAlignment.MiddleRight;
                btn_Group_FileName_Browse.UseVisualStyleBackColor = true;
                btn_Group_FileName_Browse.Visible = false;
                btn_Group_FileName_Browse.Click += btn_Group_FileName_Browse_Click;
                // 
                // lbl_Group_FileName
                // 
                lbl_Group_FileName.Anchor = AnchorStyles.Right;
                lbl_Group_FileName.AutoEllipsis = true;
                lbl_Group_FileName.AutoSize = true;
                lbl_Group_FileName.Location = new Point(12, 76);
                lbl_Group_FileName.Margin = new Padding(4, 4, 4, 4);
                lbl_Group_FileName.Name = "lbl_Group_FileName";
                lbl_Group_FileName.Size = new Size(73, 17);
                lbl_Group_FileName.TabIndex = 50;
                lbl_Group_FileName.Text = "Group File:";
                // 
                // txt_Group_FileName
                // 
                txt_Group_FileName.Anchor = AnchorStyles.Left | AnchorStyles.Right;
                tableLayoutPanel_gbSaveRestoretoWelder.SetColumnSpan(txt_Group_FileName, 2);
                txt_Group_FileName.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
                txt_Group_FileName.Location = new Point(93, 72);
                txt_Group_FileName.Margin = new Padding(4, 0, 4, 0);
                txt_Group_FileName.Name = "txt_Group_FileName";
                txt_Group_FileName.ReadOnly = true;
                txt_Group_FileName.Size = new Size(413, 24);
                txt_Group_FileName.TabIndex = 51;
                // 
                // txt_Group_Desciption
                // 
                txt_Group_Desciption.Anchor = AnchorStyles.Left | AnchorStyles.Right;
                tableLayoutPanel_gbSaveRestoretoWelder.SetColumnSpan(txt_Group_Desciption, 2);
                txt_Group_Desciption.Enabled = false;
                txt_Group_Desciption.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
                txt_Group_Desciption.Location = new Point(93, 122);
                txt_Group_Desciption.Margin = new Padding(4, 0, 4, 0);
                txt_Group_Desciption.MaxLength = 128;
                txt_Group_Desciption.Multiline = true;
                txt_Group_Desciption.Name = "txt_Group_Desciption";
                txt_Group_Desciption.Size = new Size(413, 25);
                txt_Group_Desciption.TabIndex = 52;
                txt_Group_Desciption.Visible = false;
                // 
                // txt_Group_FileDate
                // 
                txt_Group_FileDate.Anchor = AnchorStyles.Left | AnchorStyles.Right;
                txt_Group_FileDate.AutoSize = true;
                txt_Group_FileDate.BackColor = SystemColors.Control;
                tableLayoutPanel_gbSaveRestoretoWelder.SetColumnSpan(txt_Group_FileDate, 2);
                txt_Group_FileDate.Enabled = false;
                txt_Group_FileDate.Location = new Point(93, 101);
                txt_Group_FileDate.Margin = new Padding(4, 0, 4, 0);
                txt_Group_FileDate.Name = "txt_Group_FileDate";
                txt_Group_FileDate.Size = new Size(413, 17);
                txt_Group_FileDate.TabIndex = 53;
                txt_Group_FileDate.Visible = false;
                // 
                // btn_Groups_to_File
                // 
                tableLayoutPanel_gbSaveRestoretoWelder.SetColumnSpan(btn_Groups_to_File, 4);
                btn_Groups_to_File.Location = new Point(4, 4);
                btn_Groups_to_File.Margin = new Padding(4, 4, 4, 4);
                btn_Groups_to_File.Name = "btn_Groups_to_File";
                btn_Groups_to_File.Size = new Size(200, 28);
                btn_Groups_to_File.TabIndex = 48;
                btn_Groups_to_File.Text = "Upload to File";
                btn_Groups_to_File.UseVisualStyleBackColor = true;
                btn_Groups_to_File.Click += btn_Grps_to_File_Click;

                // 
                // btn_Groups_to_Welder
                // 
                tableLayoutPanel_gbSaveRestoretoWelder.SetColumnSpan(btn_Groups_to_Welder, 4);
                btn_Groups_to_Welder.Location = new Point(4, 40);
                btn_Groups_to_Welder.Margin = new Padding(4, 4, 4, 4);
                btn_Groups_to_Welder.Name = "btn_Groups_to_Welder";
                btn_Groups_to_Welder.Size = new Size(200, 28);
                btn_Groups_to_Welder.TabIndex = 49;
                btn_Groups_to_Welder.Text = "Download to Welder";
                btn_Groups_to_Welder.UseVisualStyleBackColor = true;
                btn_Groups_to_Welder.Click += btn_Grps_to_Welder_Click;
                // 
                // tabJobSetup
                // 
                tabJobSetup.AutoScroll = true;
                tabJobSetup.Controls.Add(this.tableLayoutPanel_tabJobSetup);
                tabJobSetup.Location = new Point(4, 26);
                tabJobSetup.Margin = new Padding(4, 4, 4, 4);
                tabJobSetup.Name = "tabJobSetup";
                tabJobSetup.Padding = new Padding(4, 4, 4, 4);
                tabJobSetup.Size = new Size(1051, 690);
                tabJobSetup.TabIndex = 1;
                tabJobSetup.Text = "Job Setup";
                tabJobSetup.UseVisualStyleBackColor = true;
                // 
                // tableLayoutPanel_tabJobSetup
                // 
                tableLayoutPanel_tabJobSetup.AutoScroll = true;
                tableLayoutPanel_tabJobSetup.AutoSizeMode = AutoSizeMode.GrowAndShrink;
                tableLayoutPanel_tabJobSetup.ColumnCount = 1;
                tableLayoutPanel_tabJobSetup.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
                tableLayoutPanel_tabJobSetup.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 27F));
                tableLayoutPanel_tabJobSetup.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 27F));
                tableLayoutPanel_tabJobSetup.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 27F));
                tableLayoutPanel_tabJobSetup.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 27F));
                tableLayoutPanel_tabJobSetup.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 27F));
                tableLayoutPanel_tabJobSetup.Controls.Add(splitContainer_tabJobSetup, 0, 1);
                tableLayoutPanel_tabJobSetup.Dock = System.Windows.Forms.DockStyle.Fill;
                tableLayoutPanel_tabJobSetup.Location = new Point(4, 4);
                tableLayoutPanel_tabJobSetup.Margin = new Padding(4, 4, 4, 4);
                tableLayoutPanel_tabJobSetup.Name = "tableLayoutPanel_tabJobSetup";
                tableLayoutPanel_tabJobSetup.RowCount = 2;
                tableLayoutPanel_tabJobSetup.RowStyles.Add(new RowStyle());
                tableLayoutPanel_tabJobSetup.RowStyles.Add(new RowStyle(SizeType.Absolute, 677F));
                tableLayoutPanel_tabJobSetup.RowStyles.Add(new RowStyle(SizeType.Absolute, 677F));
                tableLayoutPanel_tabJobSetup.RowStyles.Add(new RowStyle(SizeType.Absolute, 677F));
                tableLayoutPanel_tabJobSetup.RowStyles.Add(new RowStyle(SizeType.Absolute, 677F));
                tableLayoutPanel_tabJobSetup.Size = new Size(1043, 682);
                tableLayoutPanel_tabJobSetup.TabIndex = 60;
                // 
                // splitContainer_tabJobSetup
                // 
                splitContainer_tabJobSetup.BorderStyle = BorderStyle.FixedSingle;
                splitContainer_tabJobSetup.Dock = DockStyle.Fill;
                splitContainer_tabJobSetup.Location = new Point(4, 4);
                splitContainer_tabJobSetup.Margin = new Padding(4, 4, 4, 4);
                splitContainer_tabJobSetup.Name = "splitContainer_tabJobSetup";
                // 
                // splitContainer_tabJobSetup.Panel1
                // 
                splitContainer_tabJobSetup.Panel1.Controls.Add(this.gbFileData);
                splitContainer_tabJobSetup.Panel1MinSize = 520;
                // 
                // splitContainer_tabJobSetup.Panel2
                // 
                splitContainer_tabJobSetup.Panel2.Controls.Add(this.tableLayoutPanel_JobCreate);
                splitContainer_tabJobSetup.Panel2MinSize = 125;
                splitContainer_tabJobSetup.Size = new Size(1389, 669);
                splitContainer_tabJobSetup.SplitterDistance = 818;
                splitContainer_tabJobSetup.SplitterWidth = 5;
                splitContainer_tabJobSetup.TabIndex = 65;
                // 
                // gbFileData
                // 
                gbFileData.AutoSizeMode = AutoSizeMode.GrowAndShrink;
                gbFileData.Controls.Add(this.tableLayoutPanel_gbFileData);
                gbFileData.Dock = DockStyle.Fill;
                gbFileData.Location = new Point(0, 0);
                gbFileData.Margin = new Padding(4, 4, 4, 4);
                gbFileData.Name = "gbFileData";
                gbFileData.Padding = new Padding(0);
                gbFileData.Size = new Size(816, 667);
                gbFileData.TabIndex = 42;
                gbFileData.TabStop = false;
                gbFileData.Text = "Job File Data";
                // 
                // gbFileData.tableLayoutPanel_gbFileData
                // 
                tableLayoutPanel_gbFileData.AutoSize = true;
                tableLayoutPanel_gbFileData.AutoSizeMode = AutoSizeMode.GrowAndShrink;
                tableLayoutPanel_gbFileData.ColumnCount = 6;
                tableLayoutPanel_gbFileData.ColumnStyles.Add(new ColumnStyle());
                tableLayoutPanel_gbFileData.ColumnStyles.Add(new ColumnStyle());
                tableLayoutPanel_gbFileData.ColumnStyles.Add(new ColumnStyle());
                tableLayoutPanel_gbFileData.ColumnStyles.Add(new ColumnStyle());
                tableLayoutPanel_gbFileData.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
                tableLayoutPanel_gbFileData.ColumnStyles.Add(new ColumnStyle());
                tableLayoutPanel_gbFileData.Controls.Add(btn_Upload_Jobs_from_Welder, 0, 0);
                tableLayoutPanel_gbFileData.Controls.Add(btn_Get_Job_Status_in_Welder, 2, 0);
                tableLayoutPanel_gbFileData.Controls.Add(btn_Download_Jobs_to_Welder, 0, 1);
                tableLayoutPanel_gbFileData.Controls.Add(btn_View_Jobs_in_File, 2, 1);
                tableLayoutPanel_gbFileData.Controls.Add(btn_Print_Job_File, 3, 1);
                tableLayoutPanel_gbFileData.Controls.Add(lbl_JobFileName, 0, 2);
                tableLayoutPanel_gbFileData.Controls.Add(txt_JobFileName, 1, 2);
                tableLayoutPanel_gbFileData.Controls.Add(btn_JobFilename_Browse, 5, 2);
                tableLayoutPanel_gbFileData.Controls.Add(lbl_FileDate, 0, 3);
                tableLayoutPanel_gbFileData.Controls.Add(txt_FileDate, 1, 3);
                tableLayoutPanel_gbFileData.Controls.Add(lbl_FileDescription, 0, 5);
                tableLayoutPanel_gbFileData.Controls.Add(txt_FileDescription, 1, 5);
                tableLayoutPanel_gbFileData.Controls.Add(lbl_Jobs_List_status, 0, 8);
                tableLayoutPanel_gbFileData.Controls.Add(lv_Jobs_List, 0, 9);
                tableLayoutPanel_gbFileData.Dock = DockStyle.Fill;
                tableLayoutPanel_gbFileData.Location = new Point(0, 17);
                tableLayoutPanel_gbFileData.Margin = new Padding(0);
                tableLayoutPanel_gbFileData.Name = "tableLayoutPanel_gbFileData";
                tableLayoutPanel_gbFileData.RowCount = 9;
                tableLayoutPanel_gbFileData.RowStyles.Add(new RowStyle());
                tableLayoutPanel_gbFileData.RowStyles.Add(new RowStyle());
                tableLayoutPanel_gbFileData.RowStyles.Add(new RowStyle());
                tableLayoutPanel_gbFileData.RowStyles.Add(new RowStyle());
                tableLayoutPanel_gbFileData.RowStyles.Add(new RowStyle());
                tableLayoutPanel_gbFileData.RowStyles.Add(new RowStyle());
                tableLayoutPanel_gbFileData.RowStyles.Add(new RowStyle());
                tableLayoutPanel_gbFileData.RowStyles.Add(new RowStyle());
                tableLayoutPanel_gbFileData.RowStyles.Add(new RowStyle());
                tableLayoutPanel_gbFileData.RowStyles.Add(new RowStyle());
                tableLayoutPanel_gbFileData.Size = new Size(816, 650);
                tableLayoutPanel_gbFileData.TabIndex = 37;
                // 
                // btn_Upload_Jobs_from_Welder
                // 
                btn_Upload_Jobs_from_Welder.AutoSize = true;
                btn_Upload_Jobs_from_Welder.AutoSizeMode = AutoSizeMode.GrowAndShrink;
                tableLayoutPanel_gbFileData.SetColumnSpan(btn_Upload_Jobs_from_Welder, 2);
                btn_Upload_Jobs_from_Welder.Dock = DockStyle.Fill;
                btn_Upload_Jobs_from_Welder.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
                btn_Upload_Jobs_from_Welder.Location = new Point(4, 4);
                btn_Upload_Jobs_from_Welder.Margin = new Padding(4, 4, 4, 4);
                btn_Upload_Jobs_from_Welder.Name = "btn_Upload_Jobs_from_Welder";
                btn_Upload_Jobs_from_Welder.Size = new Size(230, 27);
                btn_Upload_Jobs_from_Welder.TabIndex = 25;
                btn_Upload_Jobs_from_Welder.Text = "Upload Jobs from Welder to File";
                btn_Upload_Jobs_from_Welder.UseVisualStyleBackColor = true;
                btn_Upload_Jobs_from_Welder.Click += btn_job_uploadfromwelder_Click;

                // 
                // btn_Get_Job_Status_in_Welder
                // 
                btn_Get_Job_Status_in_Welder.AutoSize = true;
                btn_Get_Job_Status_in_Welder.AutoSizeMode = AutoSizeMode.GrowAndShrink;
                btn_Get_Job_Status_in_Welder.Dock = DockStyle.Left;
                btn_Get_Job_Status_in_Welder.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
                btn_Get_Job_Status_in_Welder.Location = new Point(242, 4);
                btn_Get_Job_Status_in_Welder.Margin = new Padding(4, 4, 4, 4);
                btn_Get_Job_Status_in_Welder.Name = "btn_Get_Job_Status_in_Welder";
                btn_Get_Job_Status_in_Welder.Size = new Size(195, 27);
                btn_Get_Job_Status_in_Welder.TabIndex = 31;
                btn_Get_Job_Status_in_Welder.Text = "Get Jobs Status in Welder";
                btn_Get_Job_Status_in_Welder.UseVisualStyleBackColor = true;
                btn_Get_Job_Status_in_Welder.Click += btn_Get_Job_Status_Click;
                // 
                // btn_Download_Jobs_to_Welder
                // 
                btn_Download_Jobs_to_Welder.AutoSize = true;
                btn_Download_Jobs_to_Welder.AutoSizeMode = AutoSizeMode.GrowAndShrink;
                tableLayoutPanel_gbFileData.SetColumnSpan(btn_Download_Jobs_to_Welder, 2);
                btn_Download_Jobs_to_Welder.Dock = DockStyle.Fill;
                btn_Download_Jobs_to_Welder.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
                btn_Download_Jobs_to_Welder.Location = new Point(4, 39);
                btn_Download_Jobs_to_Welder.Margin = new Padding(4, 4, 4, 4);
                btn_Download_Jobs_to_Welder.Name = "btn_Download_Jobs_to_Welder";
                btn_Download_Jobs_to_Welder.Size = new Size(230, 27);
                btn_Download_Jobs_to_Welder.TabIndex = 26;
                btn_Download_Jobs_to_Welder.Text = "Download Jobs from File to Welder";
                btn_Download_Jobs_to_Welder.UseVisualStyleBackColor = true;
                btn_Download_Jobs_to_Welder.Click += btn_job_downloadtowelder_Click;

                // 
                // btn_View_Jobs_in_File
                // 
                btn_View_Jobs_in_File.AutoSize = true;
                btn_View_Jobs_in_File.AutoSizeMode = AutoSizeMode.GrowAndShrink;
                btn_View_Jobs_in_File.BackColor = Color.Transparent;
                btn_View_Jobs_in_File.Dock = DockStyle.Top;
                btn_View_Jobs_in_File.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
                btn_View_Jobs_in_File.ForeColor = SystemColors.ControlText;
                btn_View_Jobs_in_File.Location = new Point(242, 39);
                btn_View_Jobs_in_File.Margin = new Padding(4, 4, 4, 4);
                btn_View_Jobs_in_File.Name = "btn_View_Jobs_in_File";
                btn_View_Jobs_in_File.Size = new Size(195, 27);
                btn_View_Jobs_in_File.TabIndex = 23;
                btn_View_Jobs_in_File.Text = "View Jobs in File ";
                btn_View_Jobs_in_File.UseVisualStyleBackColor = false;
                btn_View_Jobs_in_File.Click += btn_jobs_select_file_Click;

                // 
                // btn_Print_Job_File
                // 
                btn_Print_Job_File.AutoSize = true;
                btn_Print_Job_File.AutoSizeMode = AutoSizeMode.GrowAndShrink;
                btn_Print_Job_File.BackColor = Color.Transparent;
                btn_Print_Job_File.Dock = DockStyle.Top;
                btn_Print_Job_File.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
                btn_Print_Job_File.ForeColor = SystemColors.ControlText;
                btn_Print_Job_File.Location = new Point(445, 39);
                btn_Print_Job_File.Margin = new Padding(4, 4, 4, 4);
                btn_Print_Job_File.Name = "btn_Print_Job_File";
                btn_Print_Job_File.Size = new Size(108, 27);
                btn_Print_Job_File.TabIndex = 58;
                btn_Print_Job_File.Text = "Job File to CSV";
                btn_Print_Job_File.UseVisualStyleBackColor = false;
                btn_Print_Job_File.Click += btn_print_job_file_Click;
                // 
                // lbl_JobFileName
                // 
                lbl_JobFileName.Anchor = AnchorStyles.Right;
                lbl_JobFileName.AutoEllipsis = true;
                lbl_JobFileName.AutoSize = true;
                lbl_JobFileName.Location = new Point(28, 74);
                lbl_JobFileName.Margin = new Padding(4, 4, 4, 4);
                lbl_JobFileName.Name = "lbl_JobFileName";
                lbl_JobFileName.Size = new Size(57, 17);
                lbl_JobFileName.TabIndex = 22;
                lbl_JobFileName.Text = "Job File:";
                lbl_JobFileName.TextAlign = ContentAlignment.MiddleRight;
                // 
                // txt_JobFileName
                // 
                txt_JobFileName.Anchor = AnchorStyles.Left | AnchorStyles.Right;
                txt_JobFileName.BackColor = SystemColors.Control;
                tableLayoutPanel_gbFileData.SetColumnSpan(txt_JobFileName, 4);
                txt_JobFileName.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
                txt_JobFileName.Location = new Point(93, 70);
                txt_JobFileName.Margin = new Padding(4, 0, 4, 0);
                txt_JobFileName.Name = "txt_JobFileName";
                txt_JobFileName.ReadOnly = true;
                txt_JobFileName.Size = new Size(673, 24);
                txt_JobFileName.TabIndex = 24;

                // 
                // btn_JobFilename_Browse
                // 
                btn_JobFilename_Browse.Anchor = (AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right;
                btn_JobFilename_Browse.AutoSize = true;
                btn_JobFilename_Browse.AutoSizeMode = AutoSizeMode.GrowAndShrink;
                btn_JobFilename_Browse.Enabled = false;
                btn_JobFilename_Browse.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
                btn_JobFilename_Browse.Image = Properties.Resources.folder;
                btn_JobFilename_Browse.Location = new Point(774, 70);
                btn_JobFilename_Browse.Margin = new Padding(4, 0, 4, 0);
                btn_JobFilename_Browse.Name = "btn_JobFilename_Browse";
                btn_JobFilename_Browse.Padding = new Padding(4, 4, 4, 4);
                tableLayoutPanel_gbFileData.SetRowSpan(btn_JobFilename_Browse, 2);
                btn_JobFilename_Browse.Size = new Size(38, 35);
                btn_JobFilename_Browse.TabIndex = 36;
                btn_JobFilename_Browse.Text = "...";
                btn_JobFilename_Browse.TextAlign = ContentAlignment.MiddleRight;
                btn_JobFilename_Browse.UseVisualStyleBackColor = true;
                btn_JobFilename_Browse.Visible = false;
                btn_JobFilename_Browse.Click += btn_JobFileName_Browse_Click;
                // 
                // lbl_FileDate
                // 
                lbl_FileDate.Anchor = AnchorStyles.Right;
                lbl_FileDate.AutoEllipsis = true;
                lbl_FileDate.AutoSize = true;
                lbl_FileDate.Enabled = false;
                lbl_FileDate.Location = new Point(43, 99);
                lbl_FileDate.Margin = new Padding(4, 4, 4, 4);
                lbl_FileDate.Name = "lbl_FileDate";
                lbl_FileDate.Size = new Size(42, 17);
                lbl_FileDate.TabIndex = 56;
                lbl_FileDate.Text = "Date:";
                lbl_FileDate.Visible = false;
                // 
                // txt_FileDate
                // 
                txt_FileDate.Anchor = AnchorStyles.Left | AnchorStyles.Right;
                txt_FileDate.AutoEllipsis = true;
                txt_FileDate.AutoSize = true;
                txt_FileDate.BackColor = SystemColors.Control;
                tableLayoutPanel_gbFileData.SetColumnSpan(txt_FileDate, 4);
                txt_FileDate.Enabled = false;
                txt_FileDate.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
                txt_FileDate.Location = new Point(93, 99);
                txt_FileDate.Margin = new Padding(4, 0, 4, 0);
                txt_FileDate.Name = "txt_FileDate";
                txt_FileDate.Size = new Size(673, 17);
                txt_FileDate.TabIndex = 35;
                txt_FileDate.Visible = false;
                // 
                // lbl_FileDescription
                // 
                lbl_FileDescription.Anchor = AnchorStyles.Right;
                lbl_FileDescription.AutoEllipsis = true;
                lbl_FileDescription.AutoSize = true;
                lbl_FileDescription.Enabled = false;
                lbl_FileDescription.Location = new Point(4, 124);
                lbl_FileDescription.Margin = new Padding(4, 4, 4, 4);
                lbl_FileDescription.Name = "lbl_FileDescription";
                lbl_FileDescription.Size = new Size(81, 17);
                lbl_FileDescription.TabIndex = 57;
                lbl_FileDescription.Text = "Description:";
                lbl_FileDescription.Visible = false;
                // 
                // txt_FileDescription
                // 
                txt_FileDescription.Anchor = AnchorStyles.Left | AnchorStyles.Right;
                tableLayoutPanel_gbFileData.SetColumnSpan(txt_FileDescription, 5);
                txt_FileDescription.Enabled = false;
                txt_FileDescription.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
                txt_FileDescription.Location = new Point(93, 120);
                txt_FileDescription.Margin = new Padding(4, 0, 4, 0);
                txt_FileDescription.MaxLength = 128;
                txt_FileDescription.Multiline = true;
                txt_FileDescription.Name = "txt_FileDescription";
                txt_FileDescription.Size = new Size(719, 24);
                txt_FileDescription.TabIndex = 34;
                txt_FileDescription.Visible = false;
                // 
                // lbl_Jobs_List_status
                // 
                lbl_Jobs_List_status.Anchor = AnchorStyles.Left;
                lbl_Jobs_List_status.AutoEllipsis = true;
                lbl_Jobs_List_status.AutoSize = true;
                tableLayoutPanel_gbFileData.SetColumnSpan(lbl_Jobs_List_status, 6);
                lbl_Jobs_List_status.Location = new Point(4, 149);
                lbl_Jobs_List_status.Margin = new Padding(4, 4, 4, 4);
                lbl_Jobs_List_status.Name = "lbl_Jobs_List_status";
                lbl_Jobs_List_status.Size = new Size(22, 17);
                lbl_Jobs_List_status.TabIndex = 32;
                lbl_Jobs_List_status.Text = "( )";
                lbl_Jobs_List_status.TextAlign = ContentAlignment.BottomCenter;
                // 
                // lv_Jobs_List
                // 
                lv_Jobs_List.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right;
                lv_Jobs_List.Columns.AddRange(new ColumnHeader[] { ch_JobNumber, ch_JobStatus, ch_JobName, ch_JobWeldMode, ch_JobWeldMode_procType, ch_JobWeldMode_wireType, ch_JobWeldMode_wireSize, ch_JobWeldMode_procWaveform, ch_JobWeldMode_procName, ch_JobWeldMode_procDesc, ch_JobWeldMode_gasType });
                tableLayoutPanel_gbFileData.SetColumnSpan(lv_Jobs_List, 6);
                lv_Jobs_List.FullRowSelect = true;
                lv_Jobs_List.GridLines = true;
                lv_Jobs_List.HideSelection = false;
                lv_Jobs_List.Location = new Point(4, 174);
                lv_Jobs_List.Margin = new Padding(4, 4, 4, 4);
                lv_Jobs_List.MultiSelect = false;
                lv_Jobs_List.Name = "lv_Jobs_List";
                lv_Jobs_List.Size = new Size(808, 635);
                lv_Jobs_List.TabIndex = 30;
                lv_Jobs_List.UseCompatibleStateImageBehavior = false;
                lv_Jobs_List.View = View.Details;
                lv_Jobs_List.SelectedIndexChanged += lv_jobs_SelectedIndexChanged;

                // 
                // ch_JobNumber
                // 
                ch_JobNumber.Text = "#";
                ch_JobNumber.Width = 25;
                // 
                // ch_JobStatus
                // 
                ch_JobStatus.Text = "Status";
                ch_JobStatus.Width = 43;
                // 
                // ch_JobName
                // 
                ch_JobName.Text = "Name";
                ch_JobName.Width = 40;
                // 
                // ch_JobWeldMode
                // 
                ch_JobWeldMode.Text = "Weld Mode";
                ch_JobWeldMode.Width = 65;
                // 
                // ch_JobWeldMode_procType
                // 
                ch_JobWeldMode_procType.Text = "Process type";
                ch_JobWeldMode_procType.Width = 74;
                // 
                // ch_JobWeldMode_wireType
                // 
                ch_JobWeldMode_wireType.Text = "Wire type";
                ch_JobWeldMode_wireType.Width = 59;
                // 
                // ch_JobWeldMode_wireSize
                // 
                ch_JobWeldMode_wireSize.Text = "Wire size";
                ch_JobWeldMode_wireSize.Width = 55;
                // 
                // ch_JobWeldMode_procWaveform
                // 
                ch_JobWeldMode_procWaveform.Text = "Waveform";
                ch_JobWeldMode_procWaveform.Width = 62;
                // 
                // ch_JobWeldMode_procName
                // 
                ch_JobWeldMode_procName.Text = "Process name";
                ch_JobWeldMode_procName.Width = 78;
                // 
                // ch_JobWeldMode_procDesc
                // 
                ch_JobWeldMode_procDesc.Text = "Description";
                ch_JobWeldMode_procDesc.Width = 65;
                // 
                // ch_JobWeldMode_gasType
                // 
                ch_JobWeldMode_gasType.Text = "Gas type";
                ch_JobWeldMode_gasType.Width = 55;
                // 
                // tableLayoutPanel_JobCreate
                // 
                tableLayoutPanel_JobCreate.AutoSize = true;
                tableLayoutPanel_JobCreate.AutoSizeMode = AutoSizeMode.GrowAndShrink;
                tableLayoutPanel_JobCreate.ColumnCount = 1;
                tableLayoutPanel_JobCreate.ColumnStyles.Add(new ColumnStyle());
                tableLayoutPanel_JobCreate.Controls.Add(this.gbGetJobfromWelder, 0, 0);
                tableLayoutPanel_JobCreate.Controls.Add(this.gbSendJobtoWelder, 0, 1);
                tableLayoutPanel_JobCreate.Controls.Add(this.gbSaveJobtoFile, 0, 2);
                tableLayoutPanel_JobCreate.Controls.Add(this.tableLayoutPanel_Parameters, 0, 3);
                tableLayoutPanel_JobCreate.Dock = DockStyle.Fill;
                tableLayoutPanel_JobCreate.Location = new Point(0, 0);
                tableLayoutPanel_JobCreate.Margin = new Padding(0);
                tableLayoutPanel_JobCreate.Name = "tableLayoutPanel_JobCreate";
                tableLayoutPanel_JobCreate.RowCount = 4;
                tableLayoutPanel_JobCreate.RowStyles.Add(new RowStyle());
                tableLayoutPanel_JobCreate.RowStyles.Add(new RowStyle());
                tableLayoutPanel_JobCreate.RowStyles.Add(new RowStyle());
                tableLayoutPanel_JobCreate.RowStyles.Add(new RowStyle());
                tableLayoutPanel_JobCreate.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
                tableLayoutPanel_JobCreate.Size = new Size(564, 667);
                tableLayoutPanel_JobCreate.TabIndex = 60;
                // 
                // gbGetJobfromWelder
                // 
                gbGetJobfromWelder.AutoSize = true;
                gbGetJobfromWelder.AutoSizeMode = AutoSizeMode.GrowAndShrink;
                this.tableLayoutPanel_JobCreate.SetColumnSpan(this.gbGetJobfromWelder, 2);
                gbGetJobfromWelder.Controls.Add(this.tableLayoutPanel_gbgetJobfromWelder);
                gbGetJobfromWelder.Dock = DockStyle.Top;
                gbGetJobfromWelder.Location = new Point(4, 4);
                gbGetJobfromWelder.Margin = new Padding(4, 4, 4, 4);
                gbGetJobfromWelder.Name = "gbGetJobfromWelder";
                gbGetJobfromWelder.Padding = new Padding(0);
                gbGetJobfromWelder.Size = new Size(556, 52);
                gbGetJobfromWelder.TabIndex = 46;
                gbGetJobfromWelder.TabStop = false;
                gbGetJobfromWelder.Text = "Get Job From Welder";
                // 
                // gbGetJobfromWelder.tableLayoutPanel_gbgetJobfromWelder
                // 
                tableLayoutPanel_gbgetJobfromWelder.AutoSize = true;
                tableLayoutPanel_gbgetJobfromWelder.AutoSizeMode = AutoSizeMode.GrowAndShrink;
                tableLayoutPanel_gbgetJobfromWelder.ColumnCount = 3;
                tableLayoutPanel_gbgetJobfromWelder.ColumnStyles.Add(new ColumnStyle());
                tableLayoutPanel_gbgetJobfromWelder.ColumnStyles.Add(new ColumnStyle());
                tableLayoutPanel_gbgetJobfromWelder.ColumnStyles.Add(new ColumnStyle());
                tableLayoutPanel_gbgetJobfromWelder.Controls.Add(ud_GetJob, 0, 0);
                tableLayoutPanel_gbgetJobfromWelder.Controls.Add(btn_GetJob, 1, 0);
                tableLayoutPanel_gbgetJobfromWelder.Dock = DockStyle.Top;
                tableLayoutPanel_gbgetJobfromWelder.Location = new Point(0, 17);
                tableLayoutPanel_gbgetJobfromWelder.Margin = new Padding(0);
                tableLayoutPanel_gbgetJobfromWelder.Name = "tableLayoutPanel_gbgetJobfromWelder";
                tableLayoutPanel_gbgetJobfromWelder.RowCount = 1;
                tableLayoutPanel_gbgetJobfromWelder.RowStyles.Add(new RowStyle());
                tableLayoutPanel_gbgetJobfromWelder.RowStyles.Add(new RowStyle(SizeType.Absolute, 41F));
                tableLayoutPanel_gbgetJobfromWelder.Size = new Size(556, 35);
                tableLayoutPanel_gbgetJobfromWelder.TabIndex = 38;
                // 
                // ud_GetJob
                // 
                ud_GetJob.Anchor = AnchorStyles.Right;
                ud_GetJob.AutoSize = false;
                ud_GetJob.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
                ud_GetJob.Location = new Point(4, 5);
                ud_GetJob.Margin = new Padding(4, 4, 4, 4);
                ud_GetJob.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
                ud_GetJob.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
                ud_GetJob.Name = "ud_GetJob";
                ud_GetJob.Size = new Size(55, 24);
                ud_GetJob.TabIndex = 20;
                ud_GetJob.Value = new decimal(new int[] { 1, 0, 0, 0 });
                // 
                // btn_GetJob
                // 
                btn_GetJob.Anchor = AnchorStyles.Left;
                btn_GetJob.AutoSize = true;
                btn_GetJob.AutoSizeMode = AutoSizeMode.GrowAndShrink;
                btn_GetJob.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
                btn_GetJob.Location = new Point(67, 4);
                btn_GetJob.Margin = new Padding(4, 4, 4, 4);
                btn_GetJob.Name = "btn_GetJob";
                btn_GetJob.Size = new Size(39, 27);
                btn_GetJob.TabIndex = 21;
                btn_GetJob.Text = "Get";
                btn_GetJob.UseVisualStyleBackColor = true;
                btn_GetJob.Click += btn_GetJob_Click;
                // 
                // gbSendJobtoWelder
                // 
                this.gbSendJobtoWelder.AutoSize = true;
                this.gbSendJobtoWelder.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
                this.tableLayoutPanel_JobCreate.SetColumnSpan(this.gbSendJobtoWelder, 2);
            }
        }
    }
