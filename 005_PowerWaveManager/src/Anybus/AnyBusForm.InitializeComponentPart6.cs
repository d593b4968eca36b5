using System.Drawing;
using System.Windows.Forms;

namespace PowerWaveManager.Anybus
{
    public partial class AnyBusForm : PowerWaveManagerForm
    {
        private void InitializeComponentPart6()
        {
            // 
            // tableLayoutPanel_gbTraceFilter
            // 
            tableLayoutPanel_gbTraceFilter.Dock = DockStyle.Fill;
            tableLayoutPanel_gbTraceFilter.Location = new System.Drawing.Point(4, 21);
            tableLayoutPanel_gbTraceFilter.Margin = new Padding(0);
            tableLayoutPanel_gbTraceFilter.Name = "tableLayoutPanel_gbTraceFilter";
            tableLayoutPanel_gbTraceFilter.RowCount = 3;
            tableLayoutPanel_gbTraceFilter.RowStyles.Add(new RowStyle());
            tableLayoutPanel_gbTraceFilter.RowStyles.Add(new RowStyle());
            tableLayoutPanel_gbTraceFilter.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            tableLayoutPanel_gbTraceFilter.Size = new Size(451, 56);
            tableLayoutPanel_gbTraceFilter.TabIndex = 9;
            // 
            // cb_F8_Events
            // 
            cb_F8_Events.Anchor = AnchorStyles.Left;
            cb_F8_Events.AutoSize = true;
            cb_F8_Events.Checked = true;
            cb_F8_Events.CheckState = CheckState.Checked;
            cb_F8_Events.Location = new Point(308, 33);
            cb_F8_Events.Margin = new Padding(4);
            cb_F8_Events.Name = "cb_F8_Events";
            cb_F8_Events.Size = new Size(72, 21);
            cb_F8_Events.TabIndex = 7;
            cb_F8_Events.Text = "Events";
            cb_F8_Events.UseVisualStyleBackColor = true;
            // 
            // cb_F7_IO
            // 
            cb_F7_IO.Anchor = AnchorStyles.Left;
            cb_F7_IO.AutoSize = true;
            cb_F7_IO.Checked = true;
            cb_F7_IO.CheckState = CheckState.Checked;
            cb_F7_IO.Location = new Point(308, 4);
            cb_F7_IO.Margin = new Padding(4);
            cb_F7_IO.Name = "cb_F7_IO";
            cb_F7_IO.Size = new Size(49, 21);
            cb_F7_IO.TabIndex = 6;
            cb_F7_IO.Text = "I/O";
            cb_F7_IO.UseVisualStyleBackColor = true;
            // 
            // cb_F6_Commands
            // 
            cb_F6_Commands.Anchor = AnchorStyles.Left;
            cb_F6_Commands.AutoSize = true;
            cb_F6_Commands.Checked = true;
            cb_F6_Commands.CheckState = CheckState.Checked;
            cb_F6_Commands.Location = new Point(200, 33);
            cb_F6_Commands.Margin = new Padding(4);
            cb_F6_Commands.Name = "cb_F6_Commands";
            cb_F6_Commands.Size = new Size(100, 21);
            cb_F6_Commands.TabIndex = 5;
            cb_F6_Commands.Text = "Commands";
            cb_F6_Commands.UseVisualStyleBackColor = true;
            // 
            // cb_F5_Arc_Status
            // 
            cb_F5_Arc_Status.Anchor = AnchorStyles.Left;
            cb_F5_Arc_Status.AutoSize = true;
            cb_F5_Arc_Status.Checked = true;
            cb_F5_Arc_Status.CheckState = CheckState.Checked;
            cb_F5_Arc_Status.Location = new Point(200, 4);
            cb_F5_Arc_Status.Margin = new Padding(4);
            cb_F5_Arc_Status.Name = "cb_F5_Arc_Status";
            cb_F5_Arc_Status.Size = new Size(93, 21);
            cb_F5_Arc_Status.TabIndex = 4;
            cb_F5_Arc_Status.Text = "Arc Status";
            cb_F5_Arc_Status.UseVisualStyleBackColor = true;
            // 
            // cb_F4_Set_WFS
            // 
            cb_F4_Set_WFS.Anchor = AnchorStyles.Left;
            cb_F4_Set_WFS.AutoSize = true;
            cb_F4_Set_WFS.Checked = true;
            cb_F4_Set_WFS.CheckState = CheckState.Checked;
            cb_F4_Set_WFS.Location = new Point(109, 33);
            cb_F4_Set_WFS.Margin = new Padding(4);
            cb_F4_Set_WFS.Name = "cb_F4_Set_WFS";
            cb_F4_Set_WFS.Size = new Size(83, 21);
            cb_F4_Set_WFS.TabIndex = 3;
            cb_F4_Set_WFS.Text = "Set WFS";
            cb_F4_Set_WFS.UseVisualStyleBackColor = true;
            // 
            // cb_F3_A520
            // 
            cb_F3_A520.Anchor = AnchorStyles.Left;
            cb_F3_A520.AutoSize = true;
            cb_F3_A520.Checked = true;
            cb_F3_A520.CheckState = CheckState.Checked;
            cb_F3_A520.Location = new Point(109, 4);
            cb_F3_A520.Margin = new Padding(4);
            cb_F3_A520.Name = "cb_F3_A520";
            cb_F3_A520.Size = new Size(62, 21);
            cb_F3_A520.TabIndex = 2;
            cb_F3_A520.Text = "A520";
            cb_F3_A520.UseVisualStyleBackColor = true;
            // 
            // cb_F2_Weld_State
            // 
            cb_F2_Weld_State.Anchor = AnchorStyles.Left;
            cb_F2_Weld_State.AutoSize = true;
            cb_F2_Weld_State.Checked = true;
            cb_F2_Weld_State.CheckState = CheckState.Checked;
            cb_F2_Weld_State.Location = new Point(4, 33);
            cb_F2_Weld_State.Margin = new Padding(4);
            cb_F2_Weld_State.Name = "cb_F2_Weld_State";
            cb_F2_Weld_State.Size = new Size(97, 21);
            cb_F2_Weld_State.TabIndex = 1;
            cb_F2_Weld_State.Text = "Weld State";
            cb_F2_Weld_State.UseVisualStyleBackColor = true;
            // 
            // cb_F1_Feedbacks
            // 
            cb_F1_Feedbacks.Anchor = AnchorStyles.Left;
            cb_F1_Feedbacks.AutoSize = true;
            cb_F1_Feedbacks.Location = new Point(4, 4);
            cb_F1_Feedbacks.Margin = new Padding(4);
            cb_F1_Feedbacks.Name = "cb_F1_Feedbacks";
            cb_F1_Feedbacks.Size = new Size(86, 21);
            cb_F1_Feedbacks.TabIndex = 0;
            cb_F1_Feedbacks.Text = "Feebacks";
            cb_F1_Feedbacks.UseVisualStyleBackColor = true;
            // 
            // lbl_Trace_Number_of_Records
            // 
            lbl_Trace_Number_of_Records.Anchor = AnchorStyles.Right;
            lbl_Trace_Number_of_Records.AutoEllipsis = true;
            lbl_Trace_Number_of_Records.AutoSize = true;
            lbl_Trace_Number_of_Records.Enabled = false;
            lbl_Trace_Number_of_Records.Location = new Point(909, 37);
            lbl_Trace_Number_of_Records.Margin = new Padding(4);
            lbl_Trace_Number_of_Records.Name = "lbl_Trace_Number_of_Records";
            lbl_Trace_Number_of_Records.Size = new Size(77, 17);
            lbl_Trace_Number_of_Records.TabIndex = 40;
            lbl_Trace_Number_of_Records.Text = "# Records:";
            lbl_Trace_Number_of_Records.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            lbl_Trace_Number_of_Records.Visible = false;
            // 
            // txt_Trace_Number_of_Records
            // 
            txt_Trace_Number_of_Records.Enabled = false;
            txt_Trace_Number_of_Records.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txt_Trace_Number_of_Records.Location = new Point(994, 34);
            txt_Trace_Number_of_Records.Margin = new Padding(4);
            txt_Trace_Number_of_Records.Name = "txt_Trace_Number_of_Records";
            txt_Trace_Number_of_Records.Size = new Size(132, 24);
            txt_Trace_Number_of_Records.TabIndex = 42;
            txt_Trace_Number_of_Records.Visible = false;
            // 
            // lbl_Trace_Index
            // 
            lbl_Trace_Index.Anchor = System.Windows.Forms.AnchorStyles.Right;
            lbl_Trace_Index.AutoEllipsis = true;
            lbl_Trace_Index.AutoSize = true;
            lbl_Trace_Index.Enabled = false;
            lbl_Trace_Index.Location = new Point(938, 69);
            lbl_Trace_Index.Margin = new Padding(4);
            lbl_Trace_Index.Name = "lbl_Trace_Index";
            lbl_Trace_Index.Size = new Size(48, 17);
            lbl_Trace_Index.TabIndex = 41;
            lbl_Trace_Index.Text = "Index:";
            lbl_Trace_Index.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            lbl_Trace_Index.Visible = false;
            // 
            // txt_Trace_Index
            // 
            txt_Trace_Index.Enabled = false;
            txt_Trace_Index.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txt_Trace_Index.Location = new Point(994, 66);
            txt_Trace_Index.Margin = new Padding(4);
            txt_Trace_Index.Name = "txt_Trace_Index";
            txt_Trace_Index.Size = new Size(132, 24);
            txt_Trace_Index.TabIndex = 43;
            txt_Trace_Index.Visible = false;
            // 
            // tabDebug
            // 
            tabDebug.AutoScroll = true;
            tabDebug.Controls.Add(this.tableLayoutPanel_tabDebug);
            tabDebug.Location = new Point(4, 26);
            tabDebug.Margin = new Padding(4);
            tabDebug.Name = "tabDebug";
            tabDebug.Padding = new Padding(4);
            tabDebug.Size = new Size(1051, 676);
            tabDebug.TabIndex = 6;
            tabDebug.Text = "Debug";
            tabDebug.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel_tabDebug
            // 
            this.tableLayoutPanel_tabDebug.AutoScroll = true;
            this.tableLayoutPanel_tabDebug.AutoSize = true;
            this.tableLayoutPanel_tabDebug.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel_tabDebug.ColumnCount = 9;
            this.tableLayoutPanel_tabDebug.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_tabDebug.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_tabDebug.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_tabDebug.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_tabDebug.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_tabDebug.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_tabDebug.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_tabDebug.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel_tabDebug.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 669F));
            this.tableLayoutPanel_tabDebug.Controls.Add(this.gbFeedbacks, 6, 1);
            this.tableLayoutPanel_tabDebug.Controls.Add(this.gbWeldController, 6, 0);
            this.tableLayoutPanel_tabDebug.Controls.Add(this.lv_ULimits, 8, 0);
            this.tableLayoutPanel_tabDebug.Controls.Add(this.btn_Get_AB_UserData, 8, 4);
            this.tableLayoutPanel_tabDebug.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_tabDebug.Location = new System.Drawing.Point(4, 4);
            this.tableLayoutPanel_tabDebug.Margin = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanel_tabDebug.Name = "tableLayoutPanel_tabDebug";
            this.tableLayoutPanel_tabDebug.RowCount = 5;
            this.tableLayoutPanel_tabDebug.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_tabDebug.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 52F));
            this.tableLayoutPanel_tabDebug.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_tabDebug.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_tabDebug.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 178F));
            this.tableLayoutPanel_tabDebug.Size = new System.Drawing.Size(1043, 668);
            this.tableLayoutPanel_tabDebug.TabIndex = 15;
            // 
            // gbFeedbacks
            // 
            this.gbFeedbacks.AutoSize = true;
            this.gbFeedbacks.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbFeedbacks.Controls.Add(this.tableLayoutPanel_gbFeedbacks);
            this.gbFeedbacks.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbFeedbacks.Location = new System.Drawing.Point(4, 229);
            this.gbFeedbacks.Margin = new System.Windows.Forms.Padding(4);
            this.gbFeedbacks.Name = "gbFeedbacks";
            this.gbFeedbacks.Padding = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanel_tabDebug.SetRowSpan(this.gbFeedbacks, 4);
            this.gbFeedbacks.Size = new System.Drawing.Size(385, 89);
            this.gbFeedbacks.TabIndex = 16;
            this.gbFeedbacks.TabStop = false;
            this.gbFeedbacks.Text = "Feedbacks";
            // 
            // tableLayoutPanel_gbFeedbacks
            // 
            this.tableLayoutPanel_gbFeedbacks.AutoSize = true;
            this.tableLayoutPanel_gbFeedbacks.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel_gbFeedbacks.ColumnCount = 4;
            this.tableLayoutPanel_gbFeedbacks.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_gbFeedbacks.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_gbFeedbacks.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_gbFeedbacks.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_gbFeedbacks.Controls.Add(this.lbl_SFB1_Voltage, 0, 0);
            this.tableLayoutPanel_gbFeedbacks.Controls.Add(this.txt_SFB1_Voltage, 1, 0);
            this.tableLayoutPanel_gbFeedbacks.Controls.Add(this.lbl_SFB2_Current, 0, 1);
            this.tableLayoutPanel_gbFeedbacks.Controls.Add(this.txt_SFB2_Current, 1, 1);
            this.tableLayoutPanel_gbFeedbacks.Controls.Add(this.lbl_SFB3_WFS, 2, 0);
            this.tableLayoutPanel_gbFeedbacks.Controls.Add(this.txt_SFB3_WFS, 3, 0);
            this.tableLayoutPanel_gbFeedbacks.Controls.Add(this.lbl_SF84_WD_Motor_Current, 2, 1);
            this.tableLayoutPanel_gbFeedbacks.Controls.Add(this.txt_SFB4_WD_Motor_Current, 3, 1);
            this.tableLayoutPanel_gbFeedbacks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_gbFeedbacks.Location = new System.Drawing.Point(4, 21);
            this.tableLayoutPanel_gbFeedbacks.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel_gbFeedbacks.Name = "tableLayoutPanel_gbFeedbacks";
            this.tableLayoutPanel_gbFeedbacks.RowCount = 3;
            this.tableLayoutPanel_gbFeedbacks.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_gbFeedbacks.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_gbFeedbacks.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_gbFeedbacks.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel_gbFeedbacks.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel_gbFeedbacks.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel_gbFeedbacks.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel_gbFeedbacks.Size = new System.Drawing.Size(377, 64);
            this.tableLayoutPanel_gbFeedbacks.TabIndex = 12;
            // 
            // lbl_SFB1_Voltage
            // 
            this.lbl_SFB1_Voltage.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lbl_SFB1_Voltage.AutoSize = true;
            this.lbl_SFB1_Voltage.Location = new System.Drawing.Point(6, 7);
            this.lbl_SFB1_Voltage.Margin = new System.Windows.Forms.Padding(4);
            this.lbl_SFB1_Voltage.Name = "lbl_SFB1_Voltage";
            this.lbl_SFB1_Voltage.Size = new System.Drawing.Size(53, 17);
            this.lbl_SFB1_Voltage.TabIndex = 0;
            this.lbl_SFB1_Voltage.Text = "Voltage";
            // 
            // txt_SFB1_Voltage
            // 
            this.txt_SFB1_Voltage.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txt_SFB1_Voltage.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_SFB1_Voltage.Location = new System.Drawing.Point(67, 4);
            this.txt_SFB1_Voltage.Margin = new System.Windows.Forms.Padding(4);
            this.txt_SFB1_Voltage.MinimumSize = new System.Drawing.Size(65, 4);
            this.txt_SFB1_Voltage.Name = "txt_SFB1_Voltage";
            this.txt_SFB1_Voltage.ReadOnly = true;
            this.txt_SFB1_Voltage.Size = new System.Drawing.Size(65, 24);
            this.txt_SFB1_Voltage.TabIndex = 3;
            this.txt_SFB1_Voltage.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lbl_SFB2_Current
            // 
            this.lbl_SFB2_Current.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lbl_SFB2_Current.AutoSize = true;
            this.lbl_SFB2_Current.Location = new System.Drawing.Point(4, 39);
            this.lbl_SFB2_Current.Margin = new System.Windows.Forms.Padding(4);
            this.lbl_SFB2_Current.Name = "lbl_SFB2_Current";
            this.lbl_SFB2_Current.Size = new System.Drawing.Size(55, 17);
            this.lbl_SFB2_Current.TabIndex = 1;
            this.lbl_SFB2_Current.Text = "Current";
            // 
            // txt_SFB2_Current
            // 
            this.txt_SFB2_Current.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txt_SFB2_Current.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_SFB2_Current.Location = new System.Drawing.Point(67, 36);
            this.txt_SFB2_Current.Margin = new System.Windows.Forms.Padding(4);
            this.txt_SFB2_Current.MinimumSize = new System.Drawing.Size(65, 4);
            this.txt_SFB2_Current.Name = "txt_SFB2_Current";
            this.txt_SFB2_Current.ReadOnly = true;
            this.txt_SFB2_Current.Size = new System.Drawing.Size(65, 24);
            this.txt_SFB2_Current.TabIndex = 4;
            this.txt_SFB2_Current.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lbl_SFB3_WFS
            // 
            this.lbl_SFB3_WFS.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lbl_SFB3_WFS.AutoSize = true;
            this.lbl_SFB3_WFS.Location = new System.Drawing.Point(198, 7);
            this.lbl_SFB3_WFS.Margin = new System.Windows.Forms.Padding(4);
            this.lbl_SFB3_WFS.Name = "lbl_SFB3_WFS";
            this.lbl_SFB3_WFS.Size = new System.Drawing.Size(37, 17);
            this.lbl_SFB3_WFS.TabIndex = 2;
            this.lbl_SFB3_WFS.Text = "WFS";
            // 
            // txt_SFB3_WFS
            // 
            this.txt_SFB3_WFS.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txt_SFB3_WFS.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_SFB3_WFS.Location = new System.Drawing.Point(243, 4);
            this.txt_SFB3_WFS.Margin = new System.Windows.Forms.Padding(4);
            this.txt_SFB3_WFS.MinimumSize = new System.Drawing.Size(65, 4);
            this.txt_SFB3_WFS.Name = "txt_SFB3_WFS";
            this.txt_SFB3_WFS.ReadOnly = true;
            this.txt_SFB3_WFS.Size = new System.Drawing.Size(65, 24);
            this.txt_SFB3_WFS.TabIndex = 5;
            this.txt_SFB3_WFS.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lbl_SF84_WD_Motor_Current
            // 
            this.lbl_SF84_WD_Motor_Current.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lbl_SF84_WD_Motor_Current.AutoSize = true;
            this.lbl_SF84_WD_Motor_Current.Location = new System.Drawing.Point(140, 39);
            this.lbl_SF84_WD_Motor_Current.Margin = new System.Windows.Forms.Padding(4);
            this.lbl_SF84_WD_Motor_Current.Name = "lbl_SF84_WD_Motor_Current";
            this.lbl_SF84_WD_Motor_Current.Size = new System.Drawing.Size(95, 17);
            this.lbl_SF84_WD_Motor_Current.TabIndex = 6;
            this.lbl_SF84_WD_Motor_Current.Text = "Motor Current";
            // 
            // txt_SFB4_WD_Motor_Current
            // 
            this.txt_SFB4_WD_Motor_Current.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txt_SFB4_WD_Motor_Current.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_SFB4_WD_Motor_Current.Location = new System.Drawing.Point(243, 36);
            this.txt_SFB4_WD_Motor_Current.Margin = new System.Windows.Forms.Padding(4);
            this.txt_SFB4_WD_Motor_Current.MinimumSize = new System.Drawing.Size(65, 4);
            this.txt_SFB4_WD_Motor_Current.Name = "txt_SFB4_WD_Motor_Current";
            this.txt_SFB4_WD_Motor_Current.ReadOnly = true;
            this.txt_SFB4_WD_Motor_Current.Size = new System.Drawing.Size(65, 24);
            this.txt_SFB4_WD_Motor_Current.TabIndex = 7;
            this.txt_SFB4_WD_Motor_Current.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // gbWeldController
            // 
            this.gbWeldController.AutoSize = true;
            this.gbWeldController.Controls.Add(this.tableLayoutPanel_gbWeldController);
            this.gbWeldController.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbWeldController.Location = new System.Drawing.Point(4, 4);
            this.gbWeldController.Margin = new System.Windows.Forms.Padding(4);
            this.gbWeldController.Name = "gbWeldController";
            this.gbWeldController.Padding = new System.Windows.Forms.Padding(4);
            this.gbWeldController.Size = new System.Drawing.Size(385, 217);
            this.gbWeldController.TabIndex = 15;
            this.gbWeldController.TabStop = false;
            this.gbWeldController.Text = "Weld Controller:";
            // 
            // tableLayoutPanel_gbWeldController
            // 
            this.tableLayoutPanel_gbWeldController.AutoSize = true;
            this.tableLayoutPanel_gbWeldController.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel_gbWeldController.ColumnCount = 5;
            this.tableLayoutPanel_gbWeldController.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_gbWeldController.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_gbWeldController.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_gbWeldController.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_gbWeldController.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_gbWeldController.Controls.Add(this.txtOutputDisable, 4, 6);
            this.tableLayoutPanel_gbWeldController.Controls.Add(this.lblOutputDisable, 2, 6);
            this.tableLayoutPanel_gbWeldController.Controls.Add(this.lblWeldMode, 0, 0);
            this.tableLayoutPanel_gbWeldController.Controls.Add(this.txtWeldMode, 1, 0);
            this.tableLayoutPanel_gbWeldController.Controls.Add(this.lblWorkPoint, 0, 1);
            this.tableLayoutPanel_gbWeldController.Controls.Add(this.txtWorkPoint, 1, 1);
            this.tableLayoutPanel_gbWeldController.Controls.Add(this.lblTrim, 3, 1);
            this.tableLayoutPanel_gbWeldController.Controls.Add(this.txtTrim, 4, 1);
            this.tableLayoutPanel_gbWeldController.Controls.Add(this.lblWC1, 0, 2);
            this.tableLayoutPanel_gbWeldController.Controls.Add(this.txtWC1, 1, 2);
            this.tableLayoutPanel_gbWeldController.Controls.Add(this.lblWC2, 3, 2);
            this.tableLayoutPanel_gbWeldController.Controls.Add(this.txtWC2, 4, 2);
            this.tableLayoutPanel_gbWeldController.Controls.Add(this.lblWC3, 0, 3);
            this.tableLayoutPanel_gbWeldController.Controls.Add(this.txtWC3, 1, 3);
            this.tableLayoutPanel_gbWeldController.Controls.Add(this.lblWC4, 3, 3);
            this.tableLayoutPanel_gbWeldController.Controls.Add(this.txtWC4, 4, 3);
            this.tableLayoutPanel_gbWeldController.Controls.Add(this.lblTouchSenseCommand, 3, 5);
            this.tableLayoutPanel_gbWeldController.Controls.Add(this.txtTouchSenseCommand, 4, 5);
            this.tableLayoutPanel_gbWeldController.Controls.Add(this.lblOutputCommand, 0, 5);
            this.tableLayoutPanel_gbWeldController.Controls.Add(this.txtOutputCommand, 1, 5);
            this.tableLayoutPanel_gbWeldController.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_gbWeldController.Location = new System.Drawing.Point(4, 21);
            this.tableLayoutPanel_gbWeldController.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel_gbWeldController.Name = "tableLayoutPanel_gbWeldController";
            this.tableLayoutPanel_gbWeldController.RowCount = 7;
            this.tableLayoutPanel_gbWeldController.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_gbWeldController.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_gbWeldController.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_gbWeldController.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_gbWeldController.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_gbWeldController.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_gbWeldController.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_gbWeldController.Size = new System.Drawing.Size(377, 192);
            this.tableLayoutPanel_gbWeldController.TabIndex = 24;
            // 
            // txtOutputDisable
            // 
            this.txtOutputDisable.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtOutputDisable.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOutputDisable.Location = new System.Drawing.Point(308, 164);
            this.txtOutputDisable.Margin = new System.Windows.Forms.Padding(4);
            this.txtOutputDisable.MinimumSize = new System.Drawing.Size(65, 4);
            this.txtOutputDisable.Name = "txtOutputDisable";
            this.txtOutputDisable.ReadOnly = true;
            this.txtOutputDisable.Size = new System.Drawing.Size(65, 24);
            this.txtOutputDisable.TabIndex = 23;
            // 
            // lblOutputDisable
            // 
            this.lblOutputDisable.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblOutputDisable.AutoSize = true;
            this.tableLayoutPanel_gbWeldController.SetColumnSpan(lblOutputDisable, 2);
            this.lblOutputDisable.Location = new System.Drawing.Point(189, 167);
            this.lblOutputDisable.Margin = new System.Windows.Forms.Padding(4);
            this.lblOutputDisable.Name = "lblOutputDisable";
            this.lblOutputDisable.Size = new System.Drawing.Size(111, 17);
            this.lblOutputDisable.TabIndex = 22;
            this.lblOutputDisable.Text = "Output Disabled:";
            // 
            // lblWeldMode
            // 
            this.lblWeldMode.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblWeldMode.AutoSize = true;
            this.lblWeldMode.Location = new System.Drawing.Point(9, 7);
            this.lblWeldMode.Margin = new System.Windows.Forms.Padding(4);
            this.lblWeldMode.Name = "lblWeldMode";
            this.lblWeldMode.Size = new System.Drawing.Size(85, 17);
            this.lblWeldMode.TabIndex = 6;
            this.lblWeldMode.Text = "Weld Mode :";
            // 
            // txtWeldMode
            // 
            this.txtWeldMode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tableLayoutPanel_gbWeldController.SetColumnSpan(txtWeldMode, 2);
            this.txtWeldMode.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtWeldMode.Location = new System.Drawing.Point(102, 4);
            this.txtWeldMode.Margin = new System.Windows.Forms.Padding(4);
            this.txtWeldMode.MinimumSize = new System.Drawing.Size(65, 4);
            this.txtWeldMode.Name = "txtWeldMode";
            this.txtWeldMode.ReadOnly = true;
            this.txtWeldMode.Size = new System.Drawing.Size(65, 24);
            this.txtWeldMode.TabIndex = 10;
            // 
            // lblWorkPoint
            // 
            this.lblWorkPoint.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblWorkPoint.AutoSize = true;
            this.lblWorkPoint.Location = new System.Drawing.Point(16, 39);
            this.lblWorkPoint.Margin = new System.Windows.Forms.Padding(4);
            this.lblWorkPoint.Name = "lblWorkPoint";
            this.lblWorkPoint.Size = new System.Drawing.Size(78, 17);
            this.lblWorkPoint.TabIndex = 14;
            this.lblWorkPoint.Text = "WorkPoint:";
            // 
            // txtWorkPoint
            // 
            this.txtWorkPoint.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tableLayoutPanel_gbWeldController.SetColumnSpan(txtWorkPoint, 2);
            this.txtWorkPoint.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtWorkPoint.Location = new System.Drawing.Point(102, 36);
            this.txtWorkPoint.Margin = new System.Windows.Forms.Padding(4);
            this.txtWorkPoint.MinimumSize = new System.Drawing.Size(65, 4);
            this.txtWorkPoint.Name = "txtWorkPoint";
            this.txtWorkPoint.ReadOnly = true;
            this.txtWorkPoint.Size = new System.Drawing.Size(65, 24);
            this.txtWorkPoint.TabIndex = 15;
            // 
            // lblTrim
            // 
            this.lblTrim.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblTrim.AutoSize = true;
            this.lblTrim.Location = new System.Drawing.Point(260, 39);
            this.lblTrim.Margin = new System.Windows.Forms.Padding(4);
            this.lblTrim.Name = "lblTrim";
            this.lblTrim.Size = new System.Drawing.Size(40, 17);
            this.lblTrim.TabIndex = 16;
            this.lblTrim.Text = "Trim:";
            // 
            // txtTrim
            // 
            this.txtTrim.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtTrim.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTrim.Location = new System.Drawing.Point(308, 36);
            this.txtTrim.Margin = new System.Windows.Forms.Padding(4);
            this.txtTrim.MinimumSize = new System.Drawing.Size(65, 4);
            this.txtTrim.Name = "txtTrim";
            this.txtTrim.ReadOnly = true;
            this.txtTrim.Size = new System.Drawing.Size(65, 24);
            this.txtTrim.TabIndex = 17;
            // 
            // lblWC1
            // 
            this.lblWC1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblWC1.AutoSize = true;
            this.lblWC1.Location = new System.Drawing.Point(50, 71);
            this.lblWC1.Margin = new System.Windows.Forms.Padding(4);
            this.lblWC1.Name = "lblWC1";
            this.lblWC1.Size = new System.Drawing.Size(44, 17);
            this.lblWC1.TabIndex = 4;
            this.lblWC1.Text = "WC1:";
            // 
            // txtWC1
            // 
            this.txtWC1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tableLayoutPanel_gbWeldController.SetColumnSpan(txtWC1, 2);
            this.txtWC1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtWC1.Location = new System.Drawing.Point(102, 68);
            this.txtWC1.Margin = new System.Windows.Forms.Padding(4);
            this.txtWC1.MinimumSize = new System.Drawing.Size(65, 4);
            this.txtWC1.Name = "txtWC1";
            this.txtWC1.ReadOnly = true;
            this.txtWC1.Size = new System.Drawing.Size(65, 24);
            this.txtWC1.TabIndex = 8;
            // 
            // lblWC2
            // 
            this.lblWC2.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblWC2.AutoSize = true;
            this.lblWC2.Location = new System.Drawing.Point(256, 71);
            this.lblWC2.Margin = new System.Windows.Forms.Padding(4);
            this.lblWC2.Name = "lblWC2";
            this.lblWC2.Size = new System.Drawing.Size(44, 17);
            this.lblWC2.TabIndex = 18;
            this.lblWC2.Text = "WC2:";
            // 
            // txtWC2
            // 
            this.txtWC2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtWC2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtWC2.Location = new System.Drawing.Point(308, 68);
            this.txtWC2.Margin = new System.Windows.Forms.Padding(4);
            this.txtWC2.MinimumSize = new System.Drawing.Size(65, 4);
            this.txtWC2.Name = "txtWC2";
            this.txtWC2.ReadOnly = true;
            this.txtWC2.Size = new System.Drawing.Size(65, 24);
            this.txtWC2.TabIndex = 19;
            // 
            // lblWC3
            // 
            this.lblWC3.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblWC3.AutoSize = true;
            this.lblWC3.Location = new System.Drawing.Point(46, 103);
            this.lblWC3.Margin = new System.Windows.Forms.Padding(4);
            this.lblWC3.Name = "lblWC3";
            this.lblWC3.Size = new System.Drawing.Size(48, 17);
            this.lblWC3.TabIndex = 5;
            this.lblWC3.Text = "WC3 :";
            // 
            // txtWC3
            // 
            this.txtWC3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tableLayoutPanel_gbWeldController.SetColumnSpan(txtWC3, 2);
            this.txtWC3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtWC3.Location = new System.Drawing.Point(102, 100);
            this.txtWC3.Margin = new System.Windows.Forms.Padding(4);
            this.txtWC3.MinimumSize = new System.Drawing.Size(65, 4);
            this.txtWC3.Name = "txtWC3";
            this.txtWC3.ReadOnly = true;
            this.txtWC3.Size = new System.Drawing.Size(65, 24);
            this.txtWC3.TabIndex = 9;
            // 
            // lblWC4
            // 
            this.lblWC4.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblWC4.AutoSize = true;
            this.lblWC4.Location = new System.Drawing.Point(256, 103);
            this.lblWC4.Margin = new System.Windows.Forms.Padding(4);
            this.lblWC4.Name = "lblWC4";
            this.lblWC4.Size = new System.Drawing.Size(44, 17);
            this.lblWC4.TabIndex = 20;
            this.lblWC4.Text = "WC4:";
            // 
            // txtWC4
            // 
            this.txtWC4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtWC4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtWC4.Location = new System.Drawing.Point(308, 100);
            this.txtWC4.Margin = new System.Windows.Forms.Padding(4);
            this.txtWC4.MinimumSize = new System.Drawing.Size(65, 4);
            this.txtWC4.Name = "txtWC4";
            this.txtWC4.ReadOnly = true;
            this.txtWC4.Size = new System.Drawing.Size(65, 24);
            this.txtWC4.TabIndex = 21;
            // 
            // lblTouchSenseCommand
            // 
            this.lblTouchSenseCommand.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblTouchSenseCommand.AutoSize = true;
            this.lblTouchSenseCommand.Location = new System.Drawing.Point(175, 135);
            this.lblTouchSenseCommand.Margin = new System.Windows.Forms.Padding(4);
            this.lblTouchSenseCommand.Name = "lblTouchSenseCommand";
            this.lblTouchSenseCommand.Size = new System.Drawing.Size(125, 17);
            this.lblTouchSenseCommand.TabIndex = 12;
            this.lblTouchSenseCommand.Text = "Touch Sense Cmd:";
            // 
            // txtTouchSenseCommand
            // 
            this.txtTouchSenseCommand.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtTouchSenseCommand.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTouchSenseCommand.Location = new System.Drawing.Point(308, 132);
            this.txtTouchSenseCommand.Margin = new System.Windows.Forms.Padding(4);
            this.txtTouchSenseCommand.MinimumSize = new System.Drawing.Size(65, 4);
            this.txtTouchSenseCommand.Name = "txtTouchSenseCommand";
            this.txtTouchSenseCommand.ReadOnly = true;
            this.txtTouchSenseCommand.Size = new System.Drawing.Size(65, 24);
            this.txtTouchSenseCommand.TabIndex = 13;
            // 
            // lblOutputCommand
            // 
            this.lblOutputCommand.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblOutputCommand.AutoSize = true;
            this.lblOutputCommand.Location = new System.Drawing.Point(4, 135);
            this.lblOutputCommand.Margin = new System.Windows.Forms.Padding(4);
            this.lblOutputCommand.Name = "lblOutputCommand";
            this.lblOutputCommand.Size = new System.Drawing.Size(90, 17);
            this.lblOutputCommand.TabIndex = 7;
            this.lblOutputCommand.Text = "Output Cmd:";
            // 
            // txtOutputCommand
            // 
            this.txtOutputCommand.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tableLayoutPanel_gbWeldController.SetColumnSpan(txtOutputCommand, 2);
            this.txtOutputCommand.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOutputCommand.Location = new System.Drawing.Point(102, 132);
            this.txtOutputCommand.Margin = new System.Windows.Forms.Padding(4);
            this.txtOutputCommand.MinimumSize = new System.Drawing.Size(65, 4);
            this.txtOutputCommand.Name = "txtOutputCommand";
            this.txtOutputCommand.ReadOnly = true;
            this.txtOutputCommand.Size = new System.Drawing.Size(65, 24);
            this.txtOutputCommand.TabIndex = 11;
            // 
            // lv_ULimits
            // 
            this.lv_ULimits.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader11,
            this.columnHeader12,
            this.columnHeader13,
            this.columnHeader14,
            this.columnHeader15});
            this.lv_ULimits.FullRowSelect = true;
            this.lv_ULimits.GridLines = true;
            this.lv_ULimits.HideSelection = false;
            this.lv_ULimits.Location = new System.Drawing.Point(429, 4);
            this.lv_ULimits.Margin = new System.Windows.Forms.Padding(4);
            this.lv_ULimits.MultiSelect = false;
            this.lv_ULimits.Name = "lv_ULimits";
            this.tableLayoutPanel_tabDebug.SetRowSpan(this.lv_ULimits, 3);
            this.lv_ULimits.Size = new System.Drawing.Size(427, 450);
            this.lv_ULimits.TabIndex = 32;
            this.lv_ULimits.UseCompatibleStateImageBehavior = false;
            this.lv_ULimits.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "#";
            this.columnHeader11.Width = 35;
            // 
            // columnHeader12
            // 
            this.columnHeader12.Text = "WFS";
            this.columnHeader12.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // columnHeader13
            // 
            this.columnHeader13.Text = "Trim/Volts";
            this.columnHeader13.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader13.Width = 120;
            // 
            // columnHeader14
            // 
            this.columnHeader14.Text = "WFS-Job";
            this.columnHeader14.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader14.Width = 82;
            // 
            // columnHeader15
            // 
            this.columnHeader15.Text = "T/V-Job";
            this.columnHeader15.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btn_Get_AB_UserData
            // 
            this.btn_Get_AB_UserData.Location = new System.Drawing.Point(429, 462);
            this.btn_Get_AB_UserData.Margin = new System.Windows.Forms.Padding(4);
            this.btn_Get_AB_UserData.Name = "btn_Get_AB_UserData";
            this.btn_Get_AB_UserData.Size = new System.Drawing.Size(151, 28);
            this.btn_Get_AB_UserData.TabIndex = 33;
            this.btn_Get_AB_UserData.Text = "Get User Data";
            this.btn_Get_AB_UserData.UseVisualStyleBackColor = true;
            this.btn_Get_AB_UserData.Click += new System.EventHandler(this.BtnGetAbUserDataClick);
            // 
            // ssInterfaceInfo
            // 
            ssInterfaceInfo.ImageScalingSize = new System.Drawing.Size(20, 20);
            ssInterfaceInfo.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            lbl_Info1_MacID,
            lbl_Info2_AuxID,
            lbl_Info3_IPAddr,
            lbl_Info4_AuxRsvd});
            ssInterfaceInfo.Location = new System.Drawing.Point(0, 788);
            ssInterfaceInfo.Name = "ssInterfaceInfo";
            ssInterfaceInfo.Padding = new System.Windows.Forms.Padding(1, 0, 19, 0);
            ssInterfaceInfo.Size = new System.Drawing.Size(1067, 22);
            ssInterfaceInfo.TabIndex = 3;
            ssInterfaceInfo.Text = "statusStrip1";
            // 
            // lbl_Info1_MacID
            // 
            lbl_Info1_MacID.AutoSize = false;
            lbl_Info1_MacID.BorderSides = ToolStripStatusLabelBorderSides.All;
            lbl_Info1_MacID.BorderStyle = Border3DStyle.SunkenOuter;
            lbl_Info1_MacID.Name = "lbl_Info1_MacID";
            lbl_Info1_MacID.Size = new Size(190, 16);
            lbl_Info1_MacID.Text = "AnyBus Mac-";
            lbl_Info1_MacID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_Info2_AuxID
            // 
            lbl_Info2_AuxID.AutoSize = false;
            lbl_Info2_AuxID.BorderSides = ToolStripStatusLabelBorderSides.All;
            lbl_Info2_AuxID.BorderStyle = Border3DStyle.SunkenOuter;
            lbl_Info2_AuxID.Name = "lbl_Info2_AuxID";
            lbl_Info2_AuxID.Size = new Size(380, 16);
            lbl_Info2_AuxID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_Info3_IPAddr
            // 
            lbl_Info3_IPAddr.AutoSize = false;
            lbl_Info3_IPAddr.BorderSides = ToolStripStatusLabelBorderSides.All;
            lbl_Info3_IPAddr.BorderStyle = Border3DStyle.SunkenOuter;
            lbl_Info3_IPAddr.Name = "lbl_Info3_IPAddr";
            lbl_Info3_IPAddr.Size = new Size(190, 16);
            lbl_Info3_IPAddr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_Info4_AuxRsvd
            // 
            lbl_Info4_AuxRsvd.BorderSides = ToolStripStatusLabelBorderSides.All;
            lbl_Info4_AuxRsvd.BorderStyle = Border3DStyle.SunkenOuter;
            lbl_Info4_AuxRsvd.Name = "lbl_Info4_AuxRsvd";
            lbl_Info4_AuxRsvd.Size = new Size(287, 16);
            lbl_Info4_AuxRsvd.Spring = true;
            lbl_Info4_AuxRsvd.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // AnyBusForm
            // 
            AutoScaleDimensions = new SizeF(8F, 16F);
            AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            ClientSize = new Size(1067, 810);
            Controls.Add(tableLayoutPanelMain);
            Controls.Add(ssInterfaceInfo);
            FormBorderStyle = FormBorderStyle.None;
            Margin = new Padding(4);
            Name = "AnyBusForm";
            ShowInTaskbar = false;
            Text = "AnyBus Interface";
            FormClosing += AnyBusForm_FormClosing;
            Load += AnyBusForm_Load;
            Shown += AnyBusForm_Shown;
            tableLayoutPanelMain.ResumeLayout(false);
            tableLayoutPanelMain.PerformLayout();
            tableLayoutPanelModuleSelect.ResumeLayout(false);
            tableLayoutPanelModuleSelect.PerformLayout();
            tableLayoutPanelControl1.ResumeLayout(false);
            tabControl1.ResumeLayout(false);
            tabStatus.ResumeLayout(false);
            tabStatus.PerformLayout();
            this.TableLayoutPanelMain_tabStatus.ResumeLayout(false);
            this.TableLayoutPanelMain_tabStatus.PerformLayout();
            gbModuleStatus.ResumeLayout(false);
            gbModuleStatus.PerformLayout();
            this.tableLayoutPanel_gbModuleStatus.ResumeLayout(false);
            this.tableLayoutPanel_gbModuleStatus.PerformLayout();
            gbWeldStatus.ResumeLayout(false);
            gbWeldStatus.PerformLayout();
            this.tableLayoutPanel_gbWeldStatus.ResumeLayout(false);
            this.tableLayoutPanel_gbWeldStatus.PerformLayout();
            gbCommStatus.ResumeLayout(false);
            gbCommStatus.PerformLayout();
            this.tableLayoutPanel_gbCommStatus.ResumeLayout(false);
            this.tableLayoutPanel_gbCommStatus.PerformLayout();
            tableLayoutPanel_IOD.ResumeLayout(false);
            tableLayoutPanel_IOD.PerformLayout();
            gbIODO0.ResumeLayout(false);
            gbIODO0.PerformLayout();
            tableLayoutPanel_gbIODO0.ResumeLayout(false);
            tableLayoutPanel_gbIODO0.PerformLayout();
            gbIODO1.ResumeLayout(false);
            gbIODO1.PerformLayout();
            tableLayoutPanel_gbIOD01.ResumeLayout(false);
            tableLayoutPanel_gbIOD01.PerformLayout();
            gbIODI0.ResumeLayout(false);
            gbIODI0.PerformLayout();
            tableLayoutPanel_gbIODI0.ResumeLayout(false);
            tableLayoutPanel_gbIODI0.PerformLayout();
            gbIODI1.ResumeLayout(false);
            gbIODI1.PerformLayout();
            tableLayoutPanel_gbIODI1.ResumeLayout(false);
            tableLayoutPanel_gbIODI1.PerformLayout();
            tabConfiguration.ResumeLayout(false);
            tabConfiguration.PerformLayout();
            this.tableLayoutPanel_tabConfiguration.ResumeLayout(false);
            this.tableLayoutPanel_tabConfiguration.PerformLayout();
            gbGeneralSettings.ResumeLayout(false);
            gbGeneralSettings.PerformLayout();
            this.tableLayoutPanel_gbGeneralSettings.ResumeLayout(false);
            this.tableLayoutPanel_gbGeneralSettings.PerformLayout();
            gbWireStickCheck.ResumeLayout(false);
            gbWireStickCheck.PerformLayout();
            this.tableLayoutPanel_gbWireStickCheck.ResumeLayout(false);
            this.tableLayoutPanel_gbWireStickCheck.PerformLayout();
            gbWFSFeedbackUnits.ResumeLayout(false);
            gbWFSFeedbackUnits.PerformLayout();
            this.tableLayoutPanel_gbWFSFeedback.ResumeLayout(false);
            this.tableLayoutPanel_gbWFSFeedback.PerformLayout();
            gbEnableBurnbackonFault.ResumeLayout(false);
            gbEnableBurnbackonFault.PerformLayout();
            this.tableLayoutPanel_gbEnableBurnback.ResumeLayout(false);
            this.tableLayoutPanel_gbEnableBurnback.PerformLayout();
            gbSetProductionMonitoringProfile.ResumeLayout(false);
            gbSetProductionMonitoringProfile.PerformLayout();
            this.tableLayoutPanel_gbSetProductionMonitoring.ResumeLayout(false);
            this.tableLayoutPanel_gbSetProductionMonitoring.PerformLayout();
            gb_PM_Profile_SelectMethod.ResumeLayout(false);
            gb_PM_Profile_SelectMethod.PerformLayout();
            this.tableLayoutPanel_PM_Profile_SelectMethod.ResumeLayout(false);
            this.tableLayoutPanel_PM_Profile_SelectMethod.PerformLayout();
            this.tableLayoutPanel_GenSettingsButtons.ResumeLayout(false);
            gbDeviceNet.ResumeLayout(false);
            gbDeviceNet.PerformLayout();
            this.tableLayoutPanel_gbDeviceNet.ResumeLayout(false);
            this.tableLayoutPanel_gbDeviceNet.PerformLayout();
            this.tableLayoutPanel_DeviceNetButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(ud_DN_MacID)).EndInit();
            groupBox44.ResumeLayout(false);
            groupBox44.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(nup_Trim_User_Adj_Low)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(nup_Trim_User_Adj_Hi)).EndInit();
            groupBox43.ResumeLayout(false);
            groupBox43.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(nup_WP_User_Adj_Low)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(nup_WP_User_Adj_Hi)).EndInit();
            gbProfibus.ResumeLayout(false);
            gbProfibus.PerformLayout();
            this.tableLayoutPanel_gbProfibus.ResumeLayout(false);
            this.tableLayoutPanel_gbProfibus.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(ud_PB_Node_Addr)).EndInit();
            this.tableLayoutPanel_ProfibusButtons.ResumeLayout(false);
            tabGroups.ResumeLayout(false);
            tabGroups.PerformLayout();
            this.tableLayoutPanel_tabGroups.ResumeLayout(false);
            this.tableLayoutPanel_tabGroups.PerformLayout();
            gbGetDeleteGroup.ResumeLayout(false);
            gbGetDeleteGroup.PerformLayout();
            this.tableLayoutPanel_gbGroupInfo.ResumeLayout(false);
            this.tableLayoutPanel_gbGroupInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(ud_Group_Number)).EndInit();
            gbSetGroupName.ResumeLayout(false);
            gbSetGroupName.PerformLayout();
            this.tableLayoutPanel_gbSetGroupName.ResumeLayout(false);
            this.tableLayoutPanel_gbSetGroupName.PerformLayout();
            gbSetJobinGroup.ResumeLayout(false);
            gbSetJobinGroup.PerformLayout();
            this.tableLayoutPanel_gbSetJobInGroup.ResumeLayout(false);
            this.tableLayoutPanel_gbSetJobInGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(ud_Group_Job_Number)).EndInit();
            gbGroupInformation.ResumeLayout(false);
            this.tableLayoutPanel_gbGroupInformation.ResumeLayout(false);
            this.tableLayoutPanel_gbGroupInformation.PerformLayout();
            gbSaveRestoretoWelder.ResumeLayout(false);
            gbSaveRestoretoWelder.PerformLayout();
            this.tableLayoutPanel_gbSaveRestoretoWelder.ResumeLayout(false);
            this.tableLayoutPanel_gbSaveRestoretoWelder.PerformLayout();
            tabJobSetup.ResumeLayout(false);
            tableLayoutPanel_tabJobSetup.ResumeLayout(false);
            splitContainer_tabJobSetup.Panel1.ResumeLayout(false);
            splitContainer_tabJobSetup.Panel2.ResumeLayout(false);
            splitContainer_tabJobSetup.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(splitContainer_tabJobSetup)).EndInit();
            splitContainer_tabJobSetup.ResumeLayout(false);
            gbFileData.ResumeLayout(false);
            gbFileData.PerformLayout();
            this.tableLayoutPanel_gbFileData.ResumeLayout(false);
            this.tableLayoutPanel_gbFileData.PerformLayout();
            this.tableLayoutPanel_JobCreate.ResumeLayout(false);
            this.tableLayoutPanel_JobCreate.PerformLayout();
            gbGetJobfromWelder.ResumeLayout(false);
            gbGetJobfromWelder.PerformLayout();
            this.tableLayoutPanel_gbgetJobfromWelder.ResumeLayout(false);
            this.tableLayoutPanel_gbgetJobfromWelder.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(ud_GetJob)).EndInit();
            gbSendJobtoWelder.ResumeLayout(false);
            gbSendJobtoWelder.PerformLayout();
            this.tableLayoutPanel_gbSendJobtoWelder.ResumeLayout(false);
            this.tableLayoutPanel_gbSendJobtoWelder.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(ud_SetJob)).EndInit();
            gbSaveJobtoFile.ResumeLayout(false);
            gbSaveJobtoFile.PerformLayout();
            this.tableLayoutPanel_gbSaveJobtoFile.ResumeLayout(false);
            this.tableLayoutPanel_gbSaveJobtoFile.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(ud_SJTF)).EndInit();
            this.tableLayoutPanel_Parameters.ResumeLayout(false);
            this.tableLayoutPanel_Parameters.PerformLayout();
            tabJobSearch.ResumeLayout(false);
            tabJobSearch.PerformLayout();
            this.tableLayoutPanel_JobSearch.ResumeLayout(false);
            this.tableLayoutPanel_JobSearch.PerformLayout();
            gbJobSearch.ResumeLayout(false);
            gbJobSearch.PerformLayout();
            this.tableLayoutPanel_gbJobSearch.ResumeLayout(false);
            this.tableLayoutPanel_gbJobSearch.PerformLayout();
            this.gbSearchCriteria.ResumeLayout(false);
            this.gbSearchCriteria.PerformLayout();
            this.tableLayoutPanel_gbSearchCriteria.ResumeLayout(false);
            this.tableLayoutPanel_gbSearchCriteria.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(ud_Ending_Job)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ud_Starting_Job)).EndInit();
            gbSearchMask.ResumeLayout(false);
            gbSearchMask.PerformLayout();
            this.tableLayoutPanel_gbMask.ResumeLayout(false);
            this.tableLayoutPanel_gbMask.PerformLayout();
            tabTrace.ResumeLayout(false);
            tabTrace.PerformLayout();
            this.tableLayoutPanel_tabTrace.ResumeLayout(false);
            this.tableLayoutPanel_tabTrace.PerformLayout();
            tableLayoutPanel_ButtonsSettings.ResumeLayout(false);
            tableLayoutPanel_ButtonsSettings.PerformLayout();
            tableLayoutPanelButtons.ResumeLayout(false);
            tableLayoutPanelButtons.PerformLayout();
            gbTraceLogging.ResumeLayout(false);
            gbTraceLogging.PerformLayout();
            this.tableLayoutPanel_gbTraceLogging.ResumeLayout(false);
            this.tableLayoutPanel_gbTraceLogging.PerformLayout();
            this.gbTraceFilter.ResumeLayout(false);
            this.gbTraceFilter.PerformLayout();
            this.tableLayoutPanel_gbTraceFilter.ResumeLayout(false);
            this.tableLayoutPanel_gbTraceFilter.PerformLayout();
            tabDebug.ResumeLayout(false);
            tabDebug.PerformLayout();
            this.tableLayoutPanel_tabDebug.ResumeLayout(false);
            this.tableLayoutPanel_tabDebug.PerformLayout();
            this.gbFeedbacks.ResumeLayout(false);
            this.gbFeedbacks.PerformLayout();
            this.tableLayoutPanel_gbFeedbacks.ResumeLayout(false);
            this.tableLayoutPanel_gbFeedbacks.PerformLayout();
            this.gbWeldController.ResumeLayout(false);
            this.gbWeldController.PerformLayout();
            this.tableLayoutPanel_gbWeldController.ResumeLayout(false);
            this.tableLayoutPanel_gbWeldController.PerformLayout();
            ssInterfaceInfo.ResumeLayout(false);
            ssInterfaceInfo.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
