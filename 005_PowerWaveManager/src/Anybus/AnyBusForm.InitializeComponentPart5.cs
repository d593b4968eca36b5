using System.Drawing;
using System.Windows.Forms;

namespace PowerWaveManager.Anybus
{
	public partial class AnyBusForm : PowerWaveManagerForm {

		/// <summary>
		/// Job number pickers allow 1 to 1000; search defaults to that full range.
		/// </summary>
		private void InitializeComponentPart5()
		{
			gbSendJobtoWelder.Controls.Add(tableLayoutPanel_gbSendJobtoWelder);
			gbSendJobtoWelder.Dock = System.Windows.Forms.DockStyle.Top;
			gbSendJobtoWelder.Location = new System.Drawing.Point(4, 64);
			gbSendJobtoWelder.Margin = new Padding(4, 4, 4, 4);
			gbSendJobtoWelder.Name = "gbSendJobtoWelder";
			gbSendJobtoWelder.Padding = new Padding(0);
			gbSendJobtoWelder.Size = new Size(556, 52);
			gbSendJobtoWelder.TabIndex = 47;
			gbSendJobtoWelder.TabStop = false;
			gbSendJobtoWelder.Text = "Send Job to Welder";
			//
			// tableLayoutPanel_gbSendJobtoWelder
			//
			tableLayoutPanel_gbSendJobtoWelder.AutoSize = true;
			tableLayoutPanel_gbSendJobtoWelder.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			tableLayoutPanel_gbSendJobtoWelder.ColumnCount = 3;
			tableLayoutPanel_gbSendJobtoWelder.ColumnStyles.Add(new ColumnStyle());
			tableLayoutPanel_gbSendJobtoWelder.ColumnStyles.Add(new ColumnStyle());
			tableLayoutPanel_gbSendJobtoWelder.ColumnStyles.Add(new ColumnStyle());
			tableLayoutPanel_gbSendJobtoWelder.Controls.Add(ud_SetJob, 0, 0);
			tableLayoutPanel_gbSendJobtoWelder.Controls.Add(btn_SendJob, 1, 0);
			tableLayoutPanel_gbSendJobtoWelder.Controls.Add(btn_invalidate_job, 2, 0);
			tableLayoutPanel_gbSendJobtoWelder.Dock = DockStyle.None;
			tableLayoutPanel_gbSendJobtoWelder.Location = new System.Drawing.Point(0, 17);
			tableLayoutPanel_gbSendJobtoWelder.Margin = new Padding(0);
			tableLayoutPanel_gbSendJobtoWelder.Name = "tableLayoutPanel_gbSendJobtoWelder";
			tableLayoutPanel_gbSendJobtoWelder.RowCount = 1;
			tableLayoutPanel_gbSendJobtoWelder.RowStyles.Add(new RowStyle());
			tableLayoutPanel_gbSendJobtoWelder.RowStyles.Add(new RowStyle(SizeType.Absolute, 41F));
			tableLayoutPanel_gbSendJobtoWelder.Size = new Size(556, 35);
			tableLayoutPanel_gbSendJobtoWelder.TabIndex = 39;
			//
			// ud_SetJob
			//
			ud_SetJob.Anchor = AnchorStyles.Right;
			ud_SetJob.AutoSize = false;
			ud_SetJob.Font = new System.Drawing.Font("Tahoma", 8.25F, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
			ud_SetJob.Location = new System.Drawing.Point(4, 5);
			ud_SetJob.Margin = new Padding(4, 4, 4, 4);
			ud_SetJob.Maximum = new decimal(new int[] {
													  1000,
													  0,
													  0,
													  0
												  });
			ud_SetJob.Minimum = new decimal(new int[] {
													  1,
													  0,
													  0,
													  0
												  });
			ud_SetJob.Name = "ud_SetJob";
			ud_SetJob.Size = new Size(55, 24);
			ud_SetJob.TabIndex = 20;
			ud_SetJob.Value = new decimal(new int[] {
													1,
													0,
													0,
													0
												});
			//
			// btn_SendJob
			//
			btn_SendJob.Anchor = AnchorStyles.Left;
			btn_SendJob.AutoSize = true;
			btn_SendJob.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			btn_SendJob.Font = new System.Drawing.Font("Tahoma", 8.25F, FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
			btn_SendJob.Location = new System.Drawing.Point(67, 4);
			btn_SendJob.Margin = new Padding(4, 4, 4, 4);
			btn_SendJob.Name = "btn_SendJob";
			btn_SendJob.Size = new Size(49, 27);
			btn_SendJob.TabIndex = 21;
			btn_SendJob.Text = "Send";
			btn_SendJob.UseVisualStyleBackColor = true;
			btn_SendJob.Click += new System.EventHandler(btn_SendJob_Click);
			//
			// btn_invalidate_job
			//
			btn_invalidate_job.Anchor = AnchorStyles.Left;
			btn_invalidate_job.AutoSize = true;
			btn_invalidate_job.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			btn_invalidate_job.Font = new System.Drawing.Font("Tahoma", 8.25F, FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
			btn_invalidate_job.Location = new System.Drawing.Point(124, 4);
			btn_invalidate_job.Margin = new Padding(4, 4, 4, 4);
			btn_invalidate_job.Name = "btn_invalidate_job";
			btn_invalidate_job.Size = new Size(56, 27);
			btn_invalidate_job.TabIndex = 22;
			btn_invalidate_job.Text = "Delete";
			btn_invalidate_job.UseVisualStyleBackColor = true;
			btn_invalidate_job.Click += new System.EventHandler(btn_invalidate_job_Click);
			gbSaveJobtoFile.AutoSize = true;
			gbSaveJobtoFile.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			tableLayoutPanel_JobCreate.SetColumnSpan(gbSaveJobtoFile, 2);
			gbSaveJobtoFile.Controls.Add(tableLayoutPanel_gbSaveJobtoFile);
			gbSaveJobtoFile.Dock = DockStyle.Top;
			gbSaveJobtoFile.Location = new System.Drawing.Point(4, 124);
			gbSaveJobtoFile.Margin = new Padding(4, 4, 4, 4);
			gbSaveJobtoFile.Name = "gbSaveJobtoFile";
			gbSaveJobtoFile.Padding = new Padding(0);
			gbSaveJobtoFile.Size = new Size(556, 52);
			gbSaveJobtoFile.TabIndex = 59;
			gbSaveJobtoFile.TabStop = false;
			gbSaveJobtoFile.Text = "Save Job to File";
			//
			// tableLayoutPanel_gbSaveJobtoFile
			//
			tableLayoutPanel_gbSaveJobtoFile.AutoSize = true;
			tableLayoutPanel_gbSaveJobtoFile.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			tableLayoutPanel_gbSaveJobtoFile.ColumnCount = 3;
			tableLayoutPanel_gbSaveJobtoFile.ColumnStyles.Add(new ColumnStyle());
			tableLayoutPanel_gbSaveJobtoFile.ColumnStyles.Add(new ColumnStyle());
			tableLayoutPanel_gbSaveJobtoFile.ColumnStyles.Add(new ColumnStyle());
			tableLayoutPanel_gbSaveJobtoFile.Controls.Add(ud_SJTF, 0, 0);
			tableLayoutPanel_gbSaveJobtoFile.Controls.Add(btn_save_job_to_file, 1, 0);
			tableLayoutPanel_gbSaveJobtoFile.Controls.Add(btn_IJinFile, 2, 0);
			tableLayoutPanel_gbSaveJobtoFile.Dock = DockStyle.None;
			tableLayoutPanel_gbSaveJobtoFile.Location = new System.Drawing.Point(0, 17);
			tableLayoutPanel_gbSaveJobtoFile.Margin = new Padding(0);
			tableLayoutPanel_gbSaveJobtoFile.Name = "tableLayoutPanel_gbSaveJobtoFile";
			tableLayoutPanel_gbSaveJobtoFile.RowCount = 1;
			tableLayoutPanel_gbSaveJobtoFile.RowStyles.Add(new RowStyle());
			tableLayoutPanel_gbSaveJobtoFile.RowStyles.Add(new RowStyle(SizeType.Absolute, 41F));
			tableLayoutPanel_gbSaveJobtoFile.Size = new Size(556, 35);
			tableLayoutPanel_gbSaveJobtoFile.TabIndex = 39;
			//
			// ud_SJTF
			//
			ud_SJTF.Anchor = AnchorStyles.Right;
			ud_SJTF.AutoSize = false;
			ud_SJTF.Font = new System.Drawing.Font("Tahoma", 8.25F, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
			ud_SJTF.Location = new System.Drawing.Point(4, 5);
			ud_SJTF.Margin = new Padding(4, 4, 4, 4);
			ud_SJTF.Maximum = new decimal(new int[] {
													1000,
													0,
													0,
													0
												});
			ud_SJTF.Minimum = new decimal(new int[] {
													1,
													0,
													0,
													0
												});
			ud_SJTF.Name = "ud_SJTF";
			ud_SJTF.Size = new Size(55, 24);
			ud_SJTF.TabIndex = 20;
			ud_SJTF.Value = new decimal(new int[] {
												 1,
												 0,
												 0,
												 0
											 });
			ud_SJTF.ValueChanged += new System.EventHandler(ud_SJTF_ValueChanged);
			//
			// btn_save_job_to_file
			//
			btn_save_job_to_file.Anchor = AnchorStyles.Left;
			btn_save_job_to_file.AutoSize = true;
			btn_save_job_to_file.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			btn_save_job_to_file.Font = new System.Drawing.Font("Tahoma", 8.25F, FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
			btn_save_job_to_file.Location = new System.Drawing.Point(67, 4);
			btn_save_job_to_file.Margin = new Padding(4, 4, 4, 4);
			btn_save_job_to_file.Name = "btn_save_job_to_file";
			btn_save_job_to_file.Size = new Size(48, 27);
			btn_save_job_to_file.TabIndex = 21;
			btn_save_job_to_file.Text = "Save";
			btn_save_job_to_file.UseVisualStyleBackColor = true;
			btn_save_job_to_file.Click += new System.EventHandler(btn_save_job_to_file_Click);
			//
			// btn_IJinFile
			//
			btn_IJinFile.Anchor = AnchorStyles.Left;
			btn_IJinFile.AutoSize = true;
			btn_IJinFile.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			btn_IJinFile.Font = new System.Drawing.Font("Tahoma", 8.25F, FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
			btn_IJinFile.Location = new System.Drawing.Point(123, 4);
			btn_IJinFile.Margin = new Padding(4, 4, 4, 4);
			btn_IJinFile.Name = "btn_IJinFile";
			btn_IJinFile.Size = new Size(56, 27);
			btn_IJinFile.TabIndex = 23;
			btn_IJinFile.Text = "Delete";
			btn_IJinFile.UseVisualStyleBackColor = true;
			btn_IJinFile.Click += new System.EventHandler(btn_IJinFile_Click);
			//
			// tableLayoutPanel_Parameters
			//
			tableLayoutPanel_Parameters.AutoSize = true;
			tableLayoutPanel_Parameters.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			tableLayoutPanel_Parameters.ColumnCount = 4;
			tableLayoutPanel_JobCreate.SetColumnSpan(tableLayoutPanel_Parameters, 3);
			tableLayoutPanel_Parameters.ColumnStyles.Add(new ColumnStyle());
			tableLayoutPanel_Parameters.ColumnStyles.Add(new ColumnStyle());
			tableLayoutPanel_Parameters.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
			tableLayoutPanel_Parameters.ColumnStyles.Add(new ColumnStyle());
			tableLayoutPanel_Parameters.Controls.Add(lbl_JobName, 0, 0);
			tableLayoutPanel_Parameters.Controls.Add(txt_JobName, 1, 0);
			tableLayoutPanel_Parameters.Controls.Add(lbl_JobNumber, 3, 0);
			tableLayoutPanel_Parameters.Controls.Add(lv_Parameters_List, 0, 1);
			tableLayoutPanel_Parameters.Dock = DockStyle.Fill;
			tableLayoutPanel_Parameters.Location = new System.Drawing.Point(0, 180);
			tableLayoutPanel_Parameters.Margin = new Padding(0);
			tableLayoutPanel_Parameters.Name = "tableLayoutPanel_Parameters";
			tableLayoutPanel_Parameters.RowCount = 1;
			tableLayoutPanel_Parameters.RowStyles.Add(new RowStyle());
			tableLayoutPanel_Parameters.RowStyles.Add(new RowStyle());
			tableLayoutPanel_Parameters.Size = new Size(564, 647);
			tableLayoutPanel_Parameters.TabIndex = 44;
			//
			// lbl_JobName
			//
			lbl_JobName.Anchor = AnchorStyles.Left;
			lbl_JobName.AutoEllipsis = true;
			lbl_JobName.AutoSize = true;
			lbl_JobName.Location = new System.Drawing.Point(4, 7);
			lbl_JobName.Margin = new Padding(4, 4, 4, 4);
			lbl_JobName.Name = "lbl_JobName";
			lbl_JobName.Size = new Size(74, 17);
			lbl_JobName.TabIndex = 45;
			lbl_JobName.Text = "Job Name:";
			lbl_JobName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// txt_JobName
			//
			txt_JobName.Anchor = AnchorStyles.Left;
			txt_JobName.Font = new System.Drawing.Font("Tahoma", 8.25F, FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
			txt_JobName.Location = new System.Drawing.Point(86, 4);
			txt_JobName.Margin = new Padding(4, 4, 4, 4);
			txt_JobName.Mask = "aaaaaaaaaaaaaaa";
			txt_JobName.Name = "txt_JobName";
			txt_JobName.Size = new Size(172, 24);
			txt_JobName.TabIndex = 43;
			//
			// lbl_JobNumber
			//
			lbl_JobNumber.Anchor = AnchorStyles.Left;
			lbl_JobNumber.AutoEllipsis = true;
			lbl_JobNumber.AutoSize = true;
			lbl_JobNumber.Location = new System.Drawing.Point(286, 7);
			lbl_JobNumber.Margin = new Padding(4, 0, 4, 0);
			lbl_JobNumber.Name = "lbl_JobNumber";
			lbl_JobNumber.Size = new Size(23, 17);
			lbl_JobNumber.TabIndex = 54;
			lbl_JobNumber.Text = "#:";
			lbl_JobNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// lv_Parameters_List
			//
			lv_Parameters_List.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			lv_Parameters_List.Columns.AddRange(new ColumnHeader[] {
																   ch_Parameter,
																   ch_Value
															   });
			tableLayoutPanel_Parameters.SetColumnSpan(lv_Parameters_List, 4);
			lv_Parameters_List.GridLines = true;
			lv_Parameters_List.HideSelection = false;
			lv_Parameters_List.Location = new System.Drawing.Point(4, 36);
			lv_Parameters_List.Margin = new Padding(4, 4, 4, 4);
			lv_Parameters_List.MultiSelect = false;
			lv_Parameters_List.Name = "lv_Parameters_List";
			lv_Parameters_List.Size = new Size(556, 607);
			lv_Parameters_List.TabIndex = 44;
			lv_Parameters_List.UseCompatibleStateImageBehavior = false;
			lv_Parameters_List.View = View.Details;
			lv_Parameters_List.MouseDown += new MouseEventHandler(lv_parms_MouseDown);
			//
			// ch_Parameter
			//
			ch_Parameter.Text = "Parameter";
			ch_Parameter.Width = 75;
			//
			// ch_Value
			//
			ch_Value.Text = "Value";
			ch_Value.Width = 99;
			tabJobSearch.AutoScroll = true;
			tabJobSearch.Controls.Add(tableLayoutPanel_JobSearch);
			tabJobSearch.Location = new System.Drawing.Point(4, 26);
			tabJobSearch.Margin = new Padding(4, 4, 4, 4);
			tabJobSearch.Name = "tabJobSearch";
			tabJobSearch.Size = new Size(1051, 690);
			tabJobSearch.TabIndex = 5;
			tabJobSearch.Text = "Job Search";
			tabJobSearch.UseVisualStyleBackColor = true;
			//
			// tableLayoutPanel_JobSearch
			//
			tableLayoutPanel_JobSearch.AutoSize = true;
			tableLayoutPanel_JobSearch.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			tableLayoutPanel_JobSearch.ColumnCount = 3;
			tableLayoutPanel_JobSearch.ColumnStyles.Add(new ColumnStyle());
			tableLayoutPanel_JobSearch.ColumnStyles.Add(new ColumnStyle());
			tableLayoutPanel_JobSearch.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			tableLayoutPanel_JobSearch.Controls.Add(gbJobSearch, 1, 0);
			tableLayoutPanel_JobSearch.Dock = DockStyle.Fill;
			tableLayoutPanel_JobSearch.Location = new System.Drawing.Point(0, 0);
			tableLayoutPanel_JobSearch.Margin = new Padding(4, 4, 4, 4);
			tableLayoutPanel_JobSearch.Name = "tableLayoutPanel_JobSearch";
			tableLayoutPanel_JobSearch.Padding = new Padding(4, 4, 4, 4);
			tableLayoutPanel_JobSearch.RowCount = 1;
			tableLayoutPanel_JobSearch.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			tableLayoutPanel_JobSearch.Size = new Size(1051, 690);
			tableLayoutPanel_JobSearch.TabIndex = 46;
			//
			// gbJobSearch
			//
			gbJobSearch.AutoSize = true;
			gbJobSearch.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			gbJobSearch.Controls.Add(tableLayoutPanel_gbJobSearch);
			gbJobSearch.Dock = DockStyle.Fill;
			gbJobSearch.Location = new System.Drawing.Point(8, 8);
			gbJobSearch.Margin = new Padding(4, 4, 4, 4);
			gbJobSearch.Name = "gbJobSearch";
			gbJobSearch.Padding = new Padding(4, 4, 4, 4);
			gbJobSearch.Size = new Size(491, 674);
			gbJobSearch.TabIndex = 45;
			gbJobSearch.TabStop = false;
			gbJobSearch.Text = "Job Search ";
			//
			// tableLayoutPanel_gbJobSearch
			//
			tableLayoutPanel_gbJobSearch.AutoSize = true;
			tableLayoutPanel_gbJobSearch.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			tableLayoutPanel_gbJobSearch.ColumnCount = 3;
			tableLayoutPanel_gbJobSearch.ColumnStyles.Add(new ColumnStyle());
			tableLayoutPanel_gbJobSearch.ColumnStyles.Add(new ColumnStyle());
			tableLayoutPanel_gbJobSearch.ColumnStyles.Add(new ColumnStyle());
			tableLayoutPanel_gbJobSearch.Controls.Add(btn_Job_Search, 0, 0);
			tableLayoutPanel_gbJobSearch.Controls.Add(btn_Get_Types, 0, 2);
			tableLayoutPanel_gbJobSearch.Controls.Add(gbSearchCriteria, 0, 4);
			tableLayoutPanel_gbJobSearch.Controls.Add(lv_Found_Jobs, 2, 1);
			tableLayoutPanel_gbJobSearch.Controls.Add(lbl_Found_Jobs, 2, 0);
			tableLayoutPanel_gbJobSearch.Dock = DockStyle.Fill;
			tableLayoutPanel_gbJobSearch.Location = new System.Drawing.Point(4, 21);
			tableLayoutPanel_gbJobSearch.Margin = new Padding(0);
			tableLayoutPanel_gbJobSearch.Name = "tableLayoutPanel_gbJobSearch";
			tableLayoutPanel_gbJobSearch.RowCount = 7;
			tableLayoutPanel_gbJobSearch.RowStyles.Add(new RowStyle());
			tableLayoutPanel_gbJobSearch.RowStyles.Add(new RowStyle());
			tableLayoutPanel_gbJobSearch.RowStyles.Add(new RowStyle());
			tableLayoutPanel_gbJobSearch.RowStyles.Add(new RowStyle(SizeType.Absolute, 31F));
			tableLayoutPanel_gbJobSearch.RowStyles.Add(new RowStyle());
			tableLayoutPanel_gbJobSearch.RowStyles.Add(new RowStyle(SizeType.Absolute, 31F));
			tableLayoutPanel_gbJobSearch.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			tableLayoutPanel_gbJobSearch.Size = new Size(483, 649);
			tableLayoutPanel_gbJobSearch.TabIndex = 45;
			//
			// btn_Job_Search
			//
			btn_Job_Search.Anchor = AnchorStyles.Left;
			btn_Job_Search.AutoEllipsis = true;
			btn_Job_Search.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			btn_Job_Search.Font = new System.Drawing.Font("Tahoma", 8.25F, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
			btn_Job_Search.Location = new System.Drawing.Point(4, 4);
			btn_Job_Search.Margin = new Padding(4, 4, 4, 4);
			btn_Job_Search.Name = "btn_Job_Search";
			tableLayoutPanel_gbJobSearch.SetRowSpan(btn_Job_Search, 2);
			btn_Job_Search.Size = new Size(101, 28);
			btn_Job_Search.TabIndex = 2;
			btn_Job_Search.Text = "Search";
			btn_Job_Search.UseVisualStyleBackColor = true;
			btn_Job_Search.Click += new System.EventHandler(btn_job_search_Click_1);
			//
			// btn_Get_Types
			//
			btn_Get_Types.Anchor = AnchorStyles.Left;
			btn_Get_Types.AutoEllipsis = true;
			btn_Get_Types.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			btn_Get_Types.Enabled = false;
			btn_Get_Types.Font = new System.Drawing.Font("Tahoma", 8.25F, FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
			btn_Get_Types.Location = new System.Drawing.Point(4, 40);
			btn_Get_Types.Margin = new Padding(4, 4, 4, 4);
			btn_Get_Types.Name = "btn_Get_Types";
			btn_Get_Types.Size = new Size(105, 28);
			btn_Get_Types.TabIndex = 9;
			btn_Get_Types.Text = "Get Types";
			btn_Get_Types.UseVisualStyleBackColor = true;
			btn_Get_Types.Visible = false;
			btn_Get_Types.Click += new System.EventHandler(btn_get_types_Click_1);
			//
			// gbSearchCriteria
			//
			gbSearchCriteria.AutoSize = true;
			gbSearchCriteria.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			tableLayoutPanel_gbJobSearch.SetColumnSpan(gbSearchCriteria, 2);
			gbSearchCriteria.Controls.Add(tableLayoutPanel_gbSearchCriteria);
			gbSearchCriteria.Dock = DockStyle.Fill;
			gbSearchCriteria.Location = new System.Drawing.Point(4, 107);
			gbSearchCriteria.Margin = new Padding(4, 4, 4, 4);
			gbSearchCriteria.Name = "gbSearchCriteria";
			gbSearchCriteria.Padding = new Padding(4, 4, 4, 4);
			gbSearchCriteria.Size = new Size(308, 276);
			gbSearchCriteria.TabIndex = 1;
			gbSearchCriteria.TabStop = false;
			gbSearchCriteria.Text = "Search Criteria";
			//
			// tableLayoutPanel_gbSearchCriteria
			//
			tableLayoutPanel_gbSearchCriteria.AutoSize = true;
			tableLayoutPanel_gbSearchCriteria.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			tableLayoutPanel_gbSearchCriteria.ColumnCount = 2;
			tableLayoutPanel_gbSearchCriteria.ColumnStyles.Add(new ColumnStyle());
			tableLayoutPanel_gbSearchCriteria.ColumnStyles.Add(new ColumnStyle());
			tableLayoutPanel_gbSearchCriteria.Controls.Add(ud_Ending_Job, 1, 1);
			tableLayoutPanel_gbSearchCriteria.Controls.Add(lbl_Starting_Job, 0, 0);
			tableLayoutPanel_gbSearchCriteria.Controls.Add(ud_Starting_Job, 1, 0);
			tableLayoutPanel_gbSearchCriteria.Controls.Add(lbl_Ending_Job, 0, 1);
			tableLayoutPanel_gbSearchCriteria.Controls.Add(gbSearchMask, 0, 4);
			tableLayoutPanel_gbSearchCriteria.Dock = DockStyle.Fill;
			tableLayoutPanel_gbSearchCriteria.Location = new System.Drawing.Point(4, 21);
			tableLayoutPanel_gbSearchCriteria.Margin = new Padding(0);
			tableLayoutPanel_gbSearchCriteria.Name = "tableLayoutPanel_gbSearchCriteria";
			tableLayoutPanel_gbSearchCriteria.RowCount = 5;
			tableLayoutPanel_gbSearchCriteria.RowStyles.Add(new RowStyle());
			tableLayoutPanel_gbSearchCriteria.RowStyles.Add(new RowStyle());
			tableLayoutPanel_gbSearchCriteria.RowStyles.Add(new RowStyle());
			tableLayoutPanel_gbSearchCriteria.RowStyles.Add(new RowStyle(SizeType.Absolute, 22F));
			tableLayoutPanel_gbSearchCriteria.RowStyles.Add(new RowStyle());
			tableLayoutPanel_gbSearchCriteria.Size = new Size(300, 251);
			tableLayoutPanel_gbSearchCriteria.TabIndex = 6;
			//
			// ud_Ending_Job
			//
			ud_Ending_Job.Anchor = AnchorStyles.Left;
			ud_Ending_Job.Font = new System.Drawing.Font("Tahoma", 8.25F, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
			ud_Ending_Job.Location = new System.Drawing.Point(143, 36);
			ud_Ending_Job.Margin = new Padding(4, 4, 4, 4);
			ud_Ending_Job.Maximum = new decimal(new int[] {
														  1000,
														  0,
														  0,
														  0
													  });
			ud_Ending_Job.Minimum = new decimal(new int[] {
														  1,
														  0,
														  0,
														  0
													  });
			ud_Ending_Job.Name = "ud_Ending_Job";
			ud_Ending_Job.Size = new Size(67, 24);
			ud_Ending_Job.TabIndex = 13;
			ud_Ending_Job.Value = new decimal(new int[] {
													   1000,
													   0,
													   0,
													   0
												   });
			//
			// lbl_Starting_Job
			//
			lbl_Starting_Job.Anchor = AnchorStyles.Right;
			lbl_Starting_Job.AutoEllipsis = true;
			lbl_Starting_Job.AutoSize = true;
			lbl_Starting_Job.Location = new System.Drawing.Point(4, 7);
			lbl_Starting_Job.Margin = new Padding(4, 0, 4, 0);
			lbl_Starting_Job.Name = "lbl_Starting_Job";
			lbl_Starting_Job.Size = new Size(131, 17);
			lbl_Starting_Job.TabIndex = 7;
			lbl_Starting_Job.Text = "Start Search at Job:";
			lbl_Starting_Job.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// ud_Starting_Job
			//
			ud_Starting_Job.Anchor = AnchorStyles.Left;
			ud_Starting_Job.Font = new System.Drawing.Font("Tahoma", 8.25F, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
			ud_Starting_Job.Location = new System.Drawing.Point(143, 4);
			ud_Starting_Job.Margin = new Padding(4, 4, 4, 4);
			ud_Starting_Job.Maximum = new decimal(new int[] {
														    1000,
														    0,
														    0,
														    0
													    });
			ud_Starting_Job.Minimum = new decimal(new int[] {
														    1,
														    0,
														    0,
														    0
													    });
			ud_Starting_Job.Name = "ud_Starting_Job";
			ud_Starting_Job.Size = new Size(67, 24);
			ud_Starting_Job.TabIndex = 10;
			ud_Starting_Job.Value = new decimal(new int[] {
														 1,
														 0,
														 0,
														 0
													 });
			//
			// lbl_Ending_Job
			//
			lbl_Ending_Job.Anchor = AnchorStyles.Right;
			lbl_Ending_Job.AutoEllipsis = true;
			lbl_Ending_Job.AutoSize = true;
			lbl_Ending_Job.Location = new System.Drawing.Point(10, 39);
			lbl_Ending_Job.Margin = new Padding(4, 0, 4, 0);
			lbl_Ending_Job.Name = "lbl_Ending_Job";
			lbl_Ending_Job.Size = new Size(125, 17);
			lbl_Ending_Job.TabIndex = 12;
			lbl_Ending_Job.Text = "End Search at Job:";
			lbl_Ending_Job.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// gbSearchMask
			//
			gbSearchMask.AutoSize = true;
			gbSearchMask.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			tableLayoutPanel_gbSearchCriteria.SetColumnSpan(gbSearchMask, 2);
			gbSearchMask.Controls.Add(tableLayoutPanel_gbMask);
			gbSearchMask.Dock = DockStyle.Fill;
			gbSearchMask.Location = new System.Drawing.Point(4, 90);
			gbSearchMask.Margin = new Padding(4, 4, 4, 4);
			gbSearchMask.Name = "gbSearchMask";
			gbSearchMask.Padding = new Padding(4, 4, 4, 4);
			gbSearchMask.Size = new Size(292, 157);
			gbSearchMask.TabIndex = 15;
			gbSearchMask.TabStop = false;
			gbSearchMask.Text = "Mask";
			//
			// tableLayoutPanel_gbMask
			//
			tableLayoutPanel_gbMask.AutoSize = true;
			tableLayoutPanel_gbMask.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			tableLayoutPanel_gbMask.ColumnCount = 2;
			tableLayoutPanel_gbMask.ColumnStyles.Add(new ColumnStyle());
			tableLayoutPanel_gbMask.ColumnStyles.Add(new ColumnStyle());
			tableLayoutPanel_gbMask.Controls.Add(chk_Search2_GasType, 0, 3);
			tableLayoutPanel_gbMask.Controls.Add(chk_Search3_WireSize, 0, 2);
			tableLayoutPanel_gbMask.Controls.Add(chk_Search4_WireType, 0, 1);
			tableLayoutPanel_gbMask.Controls.Add(chk_Search1_ProcessType, 0, 0);
			tableLayoutPanel_gbMask.Controls.Add(cb_Search1_ProcessType, 1, 0);
			tableLayoutPanel_gbMask.Controls.Add(cb_Search3_WireSize, 1, 2);
			tableLayoutPanel_gbMask.Controls.Add(cb_Search4_WireType, 1, 1);
			tableLayoutPanel_gbMask.Controls.Add(cb_Search2_GasType, 1, 3);
			tableLayoutPanel_gbMask.Dock = DockStyle.Fill;
			tableLayoutPanel_gbMask.Location = new System.Drawing.Point(4, 21);
			tableLayoutPanel_gbMask.Margin = new Padding(0);
			tableLayoutPanel_gbMask.Name = "tableLayoutPanel_gbMask";
			tableLayoutPanel_gbMask.RowCount = 4;
			tableLayoutPanel_gbMask.RowStyles.Add(new RowStyle());
			tableLayoutPanel_gbMask.RowStyles.Add(new RowStyle());
			tableLayoutPanel_gbMask.RowStyles.Add(new RowStyle());
			tableLayoutPanel_gbMask.RowStyles.Add(new RowStyle());
			tableLayoutPanel_gbMask.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
			tableLayoutPanel_gbMask.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
			tableLayoutPanel_gbMask.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
			tableLayoutPanel_gbMask.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
			tableLayoutPanel_gbMask.Size = new Size(284, 132);
			tableLayoutPanel_gbMask.TabIndex = 5;
			//
			// chk_Search2_GasType
			//
			chk_Search2_GasType.Anchor = AnchorStyles.Left;
			chk_Search2_GasType.AutoSize = true;
			chk_Search2_GasType.Location = new System.Drawing.Point(4, 105);
			chk_Search2_GasType.Margin = new Padding(4, 4, 4, 4);
			chk_Search2_GasType.Name = "chk_Search2_GasType";
			chk_Search2_GasType.Size = new Size(84, 21);
			chk_Search2_GasType.TabIndex = 18;
			chk_Search2_GasType.Text = "Gas type";
			chk_Search2_GasType.UseVisualStyleBackColor = true;
			//
			// chk_Search3_WireSize
			//
			chk_Search3_WireSize.Anchor = AnchorStyles.Left;
			chk_Search3_WireSize.AutoSize = true;
			chk_Search3_WireSize.Location = new System.Drawing.Point(4, 72);
			chk_Search3_WireSize.Margin = new Padding(4, 4, 4, 4);
			chk_Search3_WireSize.Name = "chk_Search3_WireSize";
			chk_Search3_WireSize.Size = new Size(83, 21);
			chk_Search3_WireSize.TabIndex = 17;
			chk_Search3_WireSize.Text = "Wire size";
			chk_Search3_WireSize.UseVisualStyleBackColor = true;
			//
			// chk_Search4_WireType
			//
			chk_Search4_WireType.Anchor = AnchorStyles.Left;
			chk_Search4_WireType.AutoSize = true;
			chk_Search4_WireType.Location = new System.Drawing.Point(4, 39);
			chk_Search4_WireType.Margin = new Padding(4, 4, 4, 4);
			chk_Search4_WireType.Name = "chk_Search4_WireType";
			chk_Search4_WireType.Size = new Size(90, 21);
			chk_Search4_WireType.TabIndex = 16;
			chk_Search4_WireType.Text = "Wire type";
			chk_Search4_WireType.UseVisualStyleBackColor = true;
			//
			// chk_Search1_ProcessType
			//
			chk_Search1_ProcessType.Anchor = AnchorStyles.Left;
			chk_Search1_ProcessType.AutoSize = true;
			chk_Search1_ProcessType.Location = new System.Drawing.Point(4, 6);
			chk_Search1_ProcessType.Margin = new Padding(4, 4, 4, 4);
			chk_Search1_ProcessType.Name = "chk_Search1_ProcessType";
			chk_Search1_ProcessType.Size = new Size(109, 21);
			chk_Search1_ProcessType.TabIndex = 15;
			chk_Search1_ProcessType.Text = "Process type";
			chk_Search1_ProcessType.UseVisualStyleBackColor = true;
			//
			// cb_Search1_ProcessType
			//
			cb_Search1_ProcessType.Anchor = AnchorStyles.Left;
			cb_Search1_ProcessType.Font = new System.Drawing.Font("Tahoma", 8.25F, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
			cb_Search1_ProcessType.FormattingEnabled = true;
			cb_Search1_ProcessType.Items.AddRange(new object[] {
															   "GTAW",
															   "GMAW",
															   "SAW",
															   "FCAW",
															   "SMAW"
														   });
			cb_Search1_ProcessType.Location = new System.Drawing.Point(121, 4);
			cb_Search1_ProcessType.Margin = new Padding(4, 4, 4, 4);
			cb_Search1_ProcessType.Name = "cb_Search1_ProcessType";
			cb_Search1_ProcessType.Size = new Size(159, 25);
			cb_Search1_ProcessType.TabIndex = 3;
			cb_Search1_ProcessType.Text = "GMAW";
			//
			// cb_Search3_WireSize
			//
			cb_Search3_WireSize.Anchor = AnchorStyles.Left;
			cb_Search3_WireSize.Font = new System.Drawing.Font("Tahoma", 8.25F, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
			cb_Search3_WireSize.FormattingEnabled = true;
			cb_Search3_WireSize.Items.AddRange(new object[] {
															"0.030",
															"0.035",
															"0.045",
															"0.052"
														});
			cb_Search3_WireSize.Location = new System.Drawing.Point(121, 70);
			cb_Search3_WireSize.Margin = new Padding(4, 4, 4, 4);
			cb_Search3_WireSize.Name = "cb_Search3_WireSize";
			cb_Search3_WireSize.Size = new Size(159, 25);
			cb_Search3_WireSize.TabIndex = 5;
			cb_Search3_WireSize.Text = "0.035";
			//
			// cb_Search4_WireType
			//
			cb_Search4_WireType.Anchor = AnchorStyles.Left;
			cb_Search4_WireType.Font = new System.Drawing.Font("Tahoma", 8.25F, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
			cb_Search4_WireType.FormattingEnabled = true;
			cb_Search4_WireType.Items.AddRange(new object[] {
															"Steel",
															"Stainless",
															"Aluminum"
														});
			cb_Search4_WireType.Location = new System.Drawing.Point(121, 37);
			cb_Search4_WireType.Margin = new Padding(4, 4, 4, 4);
			cb_Search4_WireType.Name = "cb_Search4_WireType";
			cb_Search4_WireType.Size = new Size(159, 25);
			cb_Search4_WireType.TabIndex = 6;
			cb_Search4_WireType.Text = "Steel";
			//
			// cb_Search2_GasType
			//
			cb_Search2_GasType.Anchor = AnchorStyles.Left;
			cb_Search2_GasType.Font = new System.Drawing.Font("Tahoma", 8.25F, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
			cb_Search2_GasType.FormattingEnabled = true;
			cb_Search2_GasType.Items.AddRange(new object[] {
														   "Helium",
														   "Hydrogen",
														   "Carbon Dioxide",
														   "0xygen",
														   "Argon"
													   });
			cb_Search2_GasType.Location = new System.Drawing.Point(121, 103);
			cb_Search2_GasType.Margin = new Padding(4, 4, 4, 4);
			cb_Search2_GasType.Name = "cb_Search2_GasType";
			cb_Search2_GasType.Size = new Size(159, 25);
			cb_Search2_GasType.TabIndex = 4;
			cb_Search2_GasType.Text = "Argon";
			//
			// lv_Found_Jobs
			//
			lv_Found_Jobs.Dock = DockStyle.Fill;
			lv_Found_Jobs.FormattingEnabled = true;
			lv_Found_Jobs.ItemHeight = 17;
			lv_Found_Jobs.Location = new System.Drawing.Point(320, 21);
			lv_Found_Jobs.Margin = new Padding(4, 4, 4, 4);
			lv_Found_Jobs.Name = "lv_Found_Jobs";
			tableLayoutPanel_gbJobSearch.SetRowSpan(lv_Found_Jobs, 6);
			lv_Found_Jobs.Size = new Size(159, 624);
			lv_Found_Jobs.TabIndex = 0;
			//
			// lbl_Found_Jobs
			//
			lbl_Found_Jobs.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			lbl_Found_Jobs.AutoEllipsis = true;
			lbl_Found_Jobs.AutoSize = true;
			lbl_Found_Jobs.Location = new System.Drawing.Point(320, 0);
			lbl_Found_Jobs.Margin = new Padding(4, 0, 4, 0);
			lbl_Found_Jobs.Name = "lbl_Found_Jobs";
			lbl_Found_Jobs.Size = new Size(97, 17);
			lbl_Found_Jobs.TabIndex = 11;
			lbl_Found_Jobs.Text = "Search Results";
			lbl_Found_Jobs.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			tabTrace.AutoScroll = true;
			tabTrace.Controls.Add(tableLayoutPanel_tabTrace);
			tabTrace.Location = new System.Drawing.Point(4, 26);
			tabTrace.Margin = new Padding(4, 4, 4, 4);
			tabTrace.Name = "tabTrace";
			tabTrace.Size = new Size(1051, 676);
			tabTrace.TabIndex = 3;
			tabTrace.Text = "Trace";
			tabTrace.UseVisualStyleBackColor = true;
			//
			// tableLayoutPanel_tabTrace
			//
			tableLayoutPanel_tabTrace.AutoScroll = true;
			tableLayoutPanel_tabTrace.AutoSize = true;
			tableLayoutPanel_tabTrace.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			tableLayoutPanel_tabTrace.ColumnCount = 1;
			tableLayoutPanel_tabTrace.ColumnStyles.Add(new ColumnStyle());
			tableLayoutPanel_tabTrace.Controls.Add(lv_Trace, 0, 0);
			tableLayoutPanel_tabTrace.Controls.Add(tableLayoutPanel_ButtonsSettings, 0, 1);
			tableLayoutPanel_tabTrace.Dock = DockStyle.Fill;
			tableLayoutPanel_tabTrace.Location = new System.Drawing.Point(0, 0);
			tableLayoutPanel_tabTrace.Margin = new Padding(4, 4, 4, 4);
			tableLayoutPanel_tabTrace.Name = "tableLayoutPanel_tabTrace";
			tableLayoutPanel_tabTrace.Padding = new Padding(4, 4, 4, 4);
			tableLayoutPanel_tabTrace.RowCount = 2;
			tableLayoutPanel_tabTrace.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			tableLayoutPanel_tabTrace.RowStyles.Add(new RowStyle(SizeType.Absolute, 94F));
			tableLayoutPanel_tabTrace.Size = new Size(1051, 676);
			tableLayoutPanel_tabTrace.TabIndex = 56;
			//
			// lv_Trace
			//
			lv_Trace.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
			lv_Trace.Columns.AddRange(new ColumnHeader[] {
														  ch_Number,
														  ch_Time,
														  ch_Type,
														  ch_Data
													  });
			lv_Trace.GridLines = true;
			lv_Trace.HideSelection = false;
			lv_Trace.Location = new System.Drawing.Point(8, 8);
			lv_Trace.Margin = new Padding(4, 4, 4, 4);
			lv_Trace.MultiSelect = false;
			lv_Trace.Name = "lv_Trace";
			lv_Trace.Size = new Size(999, 545);
			lv_Trace.TabIndex = 33;
			lv_Trace.UseCompatibleStateImageBehavior = false;
			lv_Trace.View = View.Details;
			ch_Number.Text = "#";
			ch_Number.Width = 50;
			//
			// ch_Time
			//
			ch_Time.Text = "Time";
			ch_Time.Width = 80;
			//
			// ch_Type
			//
			ch_Type.Text = "Type";
			ch_Type.Width = 100;
			//
			// ch_Data
			//
			ch_Data.Text = "Data";
			ch_Data.Width = 560;
			//
			// tableLayoutPanel_ButtonsSettings
			//
			tableLayoutPanel_ButtonsSettings.AutoSize = true;
			tableLayoutPanel_ButtonsSettings.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			tableLayoutPanel_ButtonsSettings.ColumnCount = 6;
			tableLayoutPanel_ButtonsSettings.ColumnStyles.Add(new ColumnStyle());
			tableLayoutPanel_ButtonsSettings.ColumnStyles.Add(new ColumnStyle());
			tableLayoutPanel_ButtonsSettings.ColumnStyles.Add(new ColumnStyle());
			tableLayoutPanel_ButtonsSettings.ColumnStyles.Add(new ColumnStyle());
			tableLayoutPanel_ButtonsSettings.ColumnStyles.Add(new ColumnStyle());
			tableLayoutPanel_ButtonsSettings.ColumnStyles.Add(new ColumnStyle());
			tableLayoutPanel_ButtonsSettings.Controls.Add(tableLayoutPanelButtons, 0, 0);
			tableLayoutPanel_ButtonsSettings.Controls.Add(gbTraceLogging, 2, 0);
			tableLayoutPanel_ButtonsSettings.Controls.Add(gbTraceFilter, 3, 0);
			tableLayoutPanel_ButtonsSettings.Controls.Add(lbl_Trace_Number_of_Records, 4, 1);
			tableLayoutPanel_ButtonsSettings.Controls.Add(txt_Trace_Number_of_Records, 5, 1);
			tableLayoutPanel_ButtonsSettings.Controls.Add(lbl_Trace_Index, 4, 2);
			tableLayoutPanel_ButtonsSettings.Controls.Add(txt_Trace_Index, 5, 2);
			tableLayoutPanel_ButtonsSettings.Dock = DockStyle.Fill;
			tableLayoutPanel_ButtonsSettings.Location = new System.Drawing.Point(4, 557);
			tableLayoutPanel_ButtonsSettings.Margin = new Padding(0);
			tableLayoutPanel_ButtonsSettings.Name = "tableLayoutPanel_ButtonsSettings";
			tableLayoutPanel_ButtonsSettings.RowCount = 3;
			tableLayoutPanel_ButtonsSettings.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			tableLayoutPanel_ButtonsSettings.RowStyles.Add(new RowStyle());
			tableLayoutPanel_ButtonsSettings.RowStyles.Add(new RowStyle());
			tableLayoutPanel_ButtonsSettings.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
			tableLayoutPanel_ButtonsSettings.Size = new Size(1130, 94);
			tableLayoutPanel_ButtonsSettings.TabIndex = 43;
			//
			// tableLayoutPanelButtons
			//
			tableLayoutPanelButtons.AutoSize = true;
			tableLayoutPanelButtons.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			tableLayoutPanelButtons.ColumnCount = 2;
			tableLayoutPanel_ButtonsSettings.SetColumnSpan(tableLayoutPanelButtons, 2);
			tableLayoutPanelButtons.ColumnStyles.Add(new ColumnStyle());
			tableLayoutPanelButtons.ColumnStyles.Add(new ColumnStyle());
			tableLayoutPanelButtons.Controls.Add(btnStartTrace, 0, 0);
			tableLayoutPanelButtons.Controls.Add(btnStopTrace, 1, 0);
			tableLayoutPanelButtons.Controls.Add(btnReadTrace, 0, 1);
			tableLayoutPanelButtons.Controls.Add(btnSaveTrace, 1, 1);
			tableLayoutPanelButtons.Location = new System.Drawing.Point(4, 4);
			tableLayoutPanelButtons.Margin = new Padding(4, 4, 4, 4);
			tableLayoutPanelButtons.Name = "tableLayoutPanelButtons";
			tableLayoutPanelButtons.RowCount = 2;
			tableLayoutPanel_ButtonsSettings.SetRowSpan(tableLayoutPanelButtons, 3);
			tableLayoutPanelButtons.RowStyles.Add(new RowStyle());
			tableLayoutPanelButtons.RowStyles.Add(new RowStyle());
			tableLayoutPanelButtons.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
			tableLayoutPanelButtons.Size = new Size(246, 86);
			tableLayoutPanelButtons.TabIndex = 45;
			//
			// btnStartTrace
			//
			btnStartTrace.AutoSize = true;
			btnStartTrace.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			btnStartTrace.Dock = DockStyle.Fill;
			btnStartTrace.Font = new System.Drawing.Font("Tahoma", 8.25F, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
			btnStartTrace.Image = global::PowerWaveManager.Properties.Resources.go_next;
			btnStartTrace.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			btnStartTrace.Location = new System.Drawing.Point(4, 4);
			btnStartTrace.Margin = new Padding(4, 4, 4, 4);
			btnStartTrace.Name = "btnStartTrace";
			btnStartTrace.Padding = new Padding(4, 4, 4, 4);
			btnStartTrace.Size = new Size(116, 35);
			btnStartTrace.TabIndex = 34;
			btnStartTrace.Text = "Start trace";
			btnStartTrace.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			btnStartTrace.UseVisualStyleBackColor = true;
			btnStartTrace.Click += new System.EventHandler(btn_trace_start_Click_1);
			//
			// btnStopTrace
			//
			btnStopTrace.AutoSize = true;
			btnStopTrace.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			btnStopTrace.Enabled = false;
			btnStopTrace.Font = new System.Drawing.Font("Tahoma", 8.25F, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
			btnStopTrace.Image = global::PowerWaveManager.Properties.Resources.process_stop;
			btnStopTrace.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			btnStopTrace.Location = new System.Drawing.Point(128, 4);
			btnStopTrace.Margin = new Padding(4, 4, 4, 4);
			btnStopTrace.Name = "btnStopTrace";
			btnStopTrace.Padding = new Padding(4, 4, 4, 4);
			btnStopTrace.Size = new Size(114, 35);
			btnStopTrace.TabIndex = 35;
			btnStopTrace.Text = "Stop trace";
			btnStopTrace.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			btnStopTrace.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			btnStopTrace.UseVisualStyleBackColor = true;
			btnStopTrace.Click += new System.EventHandler(btn_trace_stop_Click_1);
			//
			// btnReadTrace
			//
			btnReadTrace.AutoSize = true;
			btnReadTrace.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			btnReadTrace.Font = new System.Drawing.Font("Tahoma", 8.25F, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
			btnReadTrace.Image = global::PowerWaveManager.Properties.Resources.software_update_available;
			btnReadTrace.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			btnReadTrace.Location = new System.Drawing.Point(4, 47);
			btnReadTrace.Margin = new Padding(4, 4, 4, 4);
			btnReadTrace.Name = "btnReadTrace";
			btnReadTrace.Padding = new Padding(4, 4, 4, 4);
			btnReadTrace.Size = new Size(116, 35);
			btnReadTrace.TabIndex = 36;
			btnReadTrace.Text = "Read trace";
			btnReadTrace.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			btnReadTrace.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			btnReadTrace.UseVisualStyleBackColor = true;
			btnReadTrace.Click += new System.EventHandler(btn_trace_read_Click_1);
			//
			// btnSaveTrace
			//
			btnSaveTrace.AutoSize = true;
			btnSaveTrace.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			btnSaveTrace.Dock = DockStyle.Fill;
			btnSaveTrace.Enabled = false;
			btnSaveTrace.Font = new System.Drawing.Font("Tahoma", 8.25F, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
			btnSaveTrace.Image = global::PowerWaveManager.Properties.Resources.media_floppy;
			btnSaveTrace.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			btnSaveTrace.Location = new System.Drawing.Point(128, 47);
			btnSaveTrace.Margin = new Padding(4, 4, 4, 4);
			btnSaveTrace.Name = "btnSaveTrace";
			btnSaveTrace.Padding = new Padding(4, 4, 4, 4);
			btnSaveTrace.Size = new Size(114, 35);
			btnSaveTrace.TabIndex = 37;
			btnSaveTrace.Text = "Save trace";
			btnSaveTrace.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			btnSaveTrace.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			btnSaveTrace.UseVisualStyleBackColor = true;
			btnSaveTrace.Click += new System.EventHandler(btn_trace_save_Click_1);
			//
			// gbTraceLogging
			//
			gbTraceLogging.Controls.Add(tableLayoutPanel_gbTraceLogging);
			gbTraceLogging.Location = new System.Drawing.Point(258, 4);
			gbTraceLogging.Margin = new Padding(4, 4, 4, 4);
			gbTraceLogging.Name = "gbTraceLogging";
			gbTraceLogging.Padding = new Padding(4, 4, 4, 4);
			tableLayoutPanel_ButtonsSettings.SetRowSpan(gbTraceLogging, 3);
			gbTraceLogging.Size = new Size(176, 81);
			gbTraceLogging.TabIndex = 38;
			gbTraceLogging.TabStop = false;
			gbTraceLogging.Text = "Trace Logging";
			//
			// tableLayoutPanel_gbTraceLogging
			//
			tableLayoutPanel_gbTraceLogging.AutoSize = true;
			tableLayoutPanel_gbTraceLogging.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			tableLayoutPanel_gbTraceLogging.ColumnCount = 1;
			tableLayoutPanel_gbTraceLogging.ColumnStyles.Add(new ColumnStyle());
			tableLayoutPanel_gbTraceLogging.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 27F));
			tableLayoutPanel_gbTraceLogging.Controls.Add(rb_Trace_Type_Continious, 0, 1);
			tableLayoutPanel_gbTraceLogging.Controls.Add(rb_Trace_Type_Stop_on_Full, 0, 0);
			tableLayoutPanel_gbTraceLogging.Dock = DockStyle.Fill;
			tableLayoutPanel_gbTraceLogging.Location = new System.Drawing.Point(4, 21);
			tableLayoutPanel_gbTraceLogging.Margin = new Padding(0);
			tableLayoutPanel_gbTraceLogging.Name = "tableLayoutPanel_gbTraceLogging";
			tableLayoutPanel_gbTraceLogging.RowCount = 2;
			tableLayoutPanel_gbTraceLogging.RowStyles.Add(new RowStyle());
			tableLayoutPanel_gbTraceLogging.RowStyles.Add(new RowStyle());
			tableLayoutPanel_gbTraceLogging.Size = new Size(168, 56);
			tableLayoutPanel_gbTraceLogging.TabIndex = 3;
			//
			// rb_Trace_Type_Continious
			//
			rb_Trace_Type_Continious.Anchor = AnchorStyles.Left;
			rb_Trace_Type_Continious.AutoSize = true;
			rb_Trace_Type_Continious.Location = new System.Drawing.Point(4, 33);
			rb_Trace_Type_Continious.Margin = new Padding(4, 4, 4, 4);
			rb_Trace_Type_Continious.Name = "rb_Trace_Type_Continious";
			rb_Trace_Type_Continious.Size = new Size(99, 21);
			rb_Trace_Type_Continious.TabIndex = 1;
			rb_Trace_Type_Continious.Text = "Continuous";
			rb_Trace_Type_Continious.UseVisualStyleBackColor = true;
			//
			// rb_Trace_Type_Stop_on_Full
			//
			rb_Trace_Type_Stop_on_Full.Anchor = AnchorStyles.Left;
			rb_Trace_Type_Stop_on_Full.AutoSize = true;
			rb_Trace_Type_Stop_on_Full.Checked = true;
			rb_Trace_Type_Stop_on_Full.Location = new System.Drawing.Point(4, 4);
			rb_Trace_Type_Stop_on_Full.Margin = new Padding(4, 4, 4, 4);
			rb_Trace_Type_Stop_on_Full.Name = "rb_Trace_Type_Stop_on_Full";
			rb_Trace_Type_Stop_on_Full.Size = new Size(155, 21);
			rb_Trace_Type_Stop_on_Full.TabIndex = 0;
			rb_Trace_Type_Stop_on_Full.TabStop = true;
			rb_Trace_Type_Stop_on_Full.Text = "Stop when buffer full";
			rb_Trace_Type_Stop_on_Full.UseVisualStyleBackColor = true;
			//
			// gbTraceFilter
			//
			gbTraceFilter.Controls.Add(tableLayoutPanel_gbTraceFilter);
			gbTraceFilter.Location = new System.Drawing.Point(442, 4);
			gbTraceFilter.Margin = new Padding(4, 4, 4, 4);
			gbTraceFilter.Name = "gbTraceFilter";
			gbTraceFilter.Padding = new Padding(4, 4, 4, 4);
			tableLayoutPanel_ButtonsSettings.SetRowSpan(gbTraceFilter, 3);
			gbTraceFilter.Size = new Size(459, 81);
			gbTraceFilter.TabIndex = 39;
			gbTraceFilter.TabStop = false;
			gbTraceFilter.Text = "Filter (check to log item)";
			//
			// tableLayoutPanel_gbTraceFilter
			//
			tableLayoutPanel_gbTraceFilter.AutoSize = true;
			tableLayoutPanel_gbTraceFilter.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			tableLayoutPanel_gbTraceFilter.ColumnCount = 4;
			tableLayoutPanel_gbTraceFilter.ColumnStyles.Add(new ColumnStyle());
			tableLayoutPanel_gbTraceFilter.ColumnStyles.Add(new ColumnStyle());
			tableLayoutPanel_gbTraceFilter.ColumnStyles.Add(new ColumnStyle());
			tableLayoutPanel_gbTraceFilter.ColumnStyles.Add(new ColumnStyle());
			tableLayoutPanel_gbTraceFilter.Controls.Add(cb_F8_Events, 3, 1);
			tableLayoutPanel_gbTraceFilter.Controls.Add(cb_F7_IO, 3, 0);
			tableLayoutPanel_gbTraceFilter.Controls.Add(cb_F6_Commands, 2, 1);
			tableLayoutPanel_gbTraceFilter.Controls.Add(cb_F5_Arc_Status, 2, 0);
			tableLayoutPanel_gbTraceFilter.Controls.Add(cb_F4_Set_WFS, 1, 1);
			tableLayoutPanel_gbTraceFilter.Controls.Add(cb_F3_A520, 1, 0);
			tableLayoutPanel_gbTraceFilter.Controls.Add(cb_F2_Weld_State, 0, 1);
			tableLayoutPanel_gbTraceFilter.Controls.Add(cb_F1_Feedbacks, 0, 0);
		}
	}
}
