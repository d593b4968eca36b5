using System;
using System.ComponentModel;
using System.Windows.Forms;
using GARSAREX;
using GarroRix;

namespace PowerWaveManager.Anybus
{
	public partial class AnyBusForm : PowerWaveManagerForm
	{
		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>

		private void InitializeComponentPart2()
		{
			// 
			// txtReadyStatus
			// 
			this.txtReadyStatus.ReadOnly = true;
			this.txtReadyStatus.Size = new System.Drawing.Size(132, 24);
			this.txtReadyStatus.TabIndex = 9;
			// 
			// lblJobNumber
			// 
			this.lblJobNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Right));
			this.lblJobNumber.AutoSize = true;
			this.lblJobNumber.Location = new System.Drawing.Point(28, 71);
			this.lblJobNumber.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.lblJobNumber.Name = "lblJobNumber";
			this.lblJobNumber.Size = new System.Drawing.Size(92, 17);
			this.lblJobNumber.TabIndex = 6;
			this.lblJobNumber.Text = "Job Number :";
			// 
			// txtJobNumber
			// 
			this.txtJobNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
			this.txtJobNumber.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtJobNumber.Location = new System.Drawing.Point(128, 68);
			this.txtJobNumber.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.txtJobNumber.MinimumSize = new System.Drawing.Size(132, 4);
			this.txtJobNumber.Name = "txtJobNumber";
			this.txtJobNumber.ReadOnly = true;
			this.txtJobNumber.Size = new System.Drawing.Size(132, 24);
			this.txtJobNumber.TabIndex = 10;
			// 
			// lblLimitsNow
			// 
			this.lblLimitsNow.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Right));
			this.lblLimitsNow.AutoSize = true;
			this.lblLimitsNow.Location = new System.Drawing.Point(38, 103);
			this.lblLimitsNow.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.lblLimitsNow.Name = "lblLimitsNow";
			this.lblLimitsNow.Size = new System.Drawing.Size(82, 17);
			this.lblLimitsNow.TabIndex = 7;
			this.lblLimitsNow.Text = "Limits Now :";
			// 
			// txtLimitsNow
			// 
			this.txtLimitsNow.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
			this.txtLimitsNow.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtLimitsNow.Location = new System.Drawing.Point(128, 100);
			this.txtLimitsNow.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.txtLimitsNow.MinimumSize = new System.Drawing.Size(132, 4);
			this.txtLimitsNow.Name = "txtLimitsNow";
			this.txtLimitsNow.ReadOnly = true;
			this.txtLimitsNow.Size = new System.Drawing.Size(132, 24);
			this.txtLimitsNow.TabIndex = 11;
			// 
			// lblLimitsWeld
			// 
			this.lblLimitsWeld.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Right));
			this.lblLimitsWeld.AutoSize = true;
			this.lblLimitsWeld.Location = new System.Drawing.Point(34, 135);
			this.lblLimitsWeld.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.lblLimitsWeld.Name = "lblLimitsWeld";
			this.lblLimitsWeld.Size = new System.Drawing.Size(86, 17);
			this.lblLimitsWeld.TabIndex = 12;
			this.lblLimitsWeld.Text = "Limits Weld :";
			// 
			// txtLimitsWeld
			// 
			this.txtLimitsWeld.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
			this.txtLimitsWeld.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtLimitsWeld.Location = new System.Drawing.Point(128, 132);
			this.txtLimitsWeld.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.txtLimitsWeld.MinimumSize = new System.Drawing.Size(132, 4);
			this.txtLimitsWeld.Name = "txtLimitsWeld";
			this.txtLimitsWeld.ReadOnly = true;
			this.txtLimitsWeld.Size = new System.Drawing.Size(132, 24);
			this.txtLimitsWeld.TabIndex = 13;
			// 
			// lblJMwCorrection
			// 
			this.lblJMwCorrection.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Right));
			this.lblJMwCorrection.AutoSize = true;
			this.lblJMwCorrection.Location = new System.Drawing.Point(4, 167);
			this.lblJMwCorrection.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.lblJMwCorrection.Name = "lblJMwCorrection";
			this.lblJMwCorrection.Size = new System.Drawing.Size(116, 17);
			this.lblJMwCorrection.TabIndex = 14;
			this.lblJMwCorrection.Text = "JM w/Correction :";
			// 
			// txtJMwCorrection
			// 
			this.txtJMwCorrection.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
			this.txtJMwCorrection.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtJMwCorrection.Location = new System.Drawing.Point(128, 164);
			this.txtJMwCorrection.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.txtJMwCorrection.MinimumSize = new System.Drawing.Size(132, 4);
			this.txtJMwCorrection.Name = "txtJMwCorrection";
			this.txtJMwCorrection.ReadOnly = true;
			this.txtJMwCorrection.Size = new System.Drawing.Size(132, 24);
			this.txtJMwCorrection.TabIndex = 15;

			// 
			// gbCommStatus
			// 
			this.gbCommStatus.AutoSize = true;
			this.gbCommStatus.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.TableLayoutPanelMain_tabStatus.SetColumnSpan(this.gbCommStatus, 3);
			this.gbCommStatus.Controls.Add(this.tableLayoutPanel_gbCommStatus);
			this.gbCommStatus.Dock = System.Windows.Forms.DockStyle.Top;
			this.gbCommStatus.Location = new System.Drawing.Point(4, 241);
			this.gbCommStatus.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.gbCommStatus.Name = "gbCommStatus";
			this.gbCommStatus.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.gbCommStatus.Size = new System.Drawing.Size(1035, 291);
			this.gbCommStatus.TabIndex = 11;
			this.gbCommStatus.TabStop = false;
			this.gbCommStatus.Text = "Communication Status";

			// 
			// tableLayoutPanel_gbCommStatus
			// 
			this.tableLayoutPanel_gbCommStatus.AutoSize = true;
			this.tableLayoutPanel_gbCommStatus.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanel_gbCommStatus.ColumnCount = 5;
			this.tableLayoutPanel_gbCommStatus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel_gbCommStatus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel_gbCommStatus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel_gbCommStatus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel_gbCommStatus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel_gbCommStatus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tableLayoutPanel_gbCommStatus.Controls.Add(this.lbl_S1_IO_Stats, 0, 0);
			this.tableLayoutPanel_gbCommStatus.Controls.Add(this.txt_S1_IO_Stats, 2, 0);
			this.tableLayoutPanel_gbCommStatus.Controls.Add(this.lbl_S2_IO, 1, 1);
			this.tableLayoutPanel_gbCommStatus.Controls.Add(this.txt_S2_IO, 2, 1);
			this.tableLayoutPanel_gbCommStatus.Controls.Add(this.lbl_WeldState, 0, 2);
			this.tableLayoutPanel_gbCommStatus.Controls.Add(this.txt_WeldState, 2, 2);
			this.tableLayoutPanel_gbCommStatus.Controls.Add(this.tableLayoutPanel_IOD, 0, 7);
			this.tableLayoutPanel_gbCommStatus.Dock = System.Windows.Forms.DockStyle.Top;
			this.tableLayoutPanel_gbCommStatus.Location = new System.Drawing.Point(4, 21);
			this.tableLayoutPanel_gbCommStatus.Margin = new System.Windows.Forms.Padding(0);
			this.tableLayoutPanel_gbCommStatus.Name = "tableLayoutPanel_gbCommStatus";
			this.tableLayoutPanel_gbCommStatus.RowCount = 8;
			this.tableLayoutPanel_gbCommStatus.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel_gbCommStatus.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel_gbCommStatus.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel_gbCommStatus.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel_gbCommStatus.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel_gbCommStatus.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel_gbCommStatus.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel_gbCommStatus.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel_gbCommStatus.Size = new System.Drawing.Size(1027, 266);
			this.tableLayoutPanel_gbCommStatus.TabIndex = 15;
			// 
			// lbl_S1_IO_Stats
			// 
			this.lbl_S1_IO_Stats.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Right));
			this.lbl_S1_IO_Stats.AutoSize = true;
			this.tableLayoutPanel_gbCommStatus.SetColumnSpan(this.lbl_S1_IO_Stats, 2);
			this.lbl_S1_IO_Stats.Location = new System.Drawing.Point(17, 7);
			this.lbl_S1_IO_Stats.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.lbl_S1_IO_Stats.Name = "lbl_S1_IO_Stats";
			this.lbl_S1_IO_Stats.Size = new System.Drawing.Size(67, 17);
			this.lbl_S1_IO_Stats.TabIndex = 4;
			this.lbl_S1_IO_Stats.Text = "I/O Stats:";
			// 
			// txt_S1_IO_Stats
			// 
			this.txt_S1_IO_Stats.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
			this.txt_S1_IO_Stats.BackColor = System.Drawing.SystemColors.Control;
			this.tableLayoutPanel_gbCommStatus.SetColumnSpan(this.txt_S1_IO_Stats, 2);
			this.txt_S1_IO_Stats.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txt_S1_IO_Stats.Location = new System.Drawing.Point(92, 4);
			this.txt_S1_IO_Stats.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.txt_S1_IO_Stats.MinimumSize = new System.Drawing.Size(559, 4);
			this.txt_S1_IO_Stats.Name = "txt_S1_IO_Stats";
			this.txt_S1_IO_Stats.ReadOnly = true;
			this.txt_S1_IO_Stats.Size = new System.Drawing.Size(575, 24);
			this.txt_S1_IO_Stats.TabIndex = 6;
			// 
			// lbl_S2_IO
			// 
			this.lbl_S2_IO.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Right));
			this.lbl_S2_IO.AutoSize = true;
			this.lbl_S2_IO.Location = new System.Drawing.Point(52, 39);
			this.lbl_S2_IO.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.lbl_S2_IO.Name = "lbl_S2_IO";
			this.lbl_S2_IO.Size = new System.Drawing.Size(32, 17);
			this.lbl_S2_IO.TabIndex = 5;
			this.lbl_S2_IO.Text = "I/O:";
			// 
			// txt_S2_IO
			// 
			this.txt_S2_IO.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
			this.txt_S2_IO.BackColor = System.Drawing.SystemColors.Control;
			this.tableLayoutPanel_gbCommStatus.SetColumnSpan(this.txt_S2_IO, 2);
			this.txt_S2_IO.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txt_S2_IO.Location = new System.Drawing.Point(92, 36);
			this.txt_S2_IO.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.txt_S2_IO.MinimumSize = new System.Drawing.Size(559, 4);
			this.txt_S2_IO.Name = "txt_S2_IO";
			this.txt_S2_IO.ReadOnly = true;
			this.txt_S2_IO.Size = new System.Drawing.Size(575, 24);
			this.txt_S2_IO.TabIndex = 7;
			// 
			// lbl_WeldState
			// 
			this.lbl_WeldState.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Right));
			this.lbl_WeldState.AutoSize = true;
			this.tableLayoutPanel_gbCommStatus.SetColumnSpan(this.lbl_WeldState, 2);
			this.lbl_WeldState.Enabled = false;
			this.lbl_WeldState.Location = new System.Drawing.Point(4, 68);
			this.lbl_WeldState.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.lbl_WeldState.Name = "lbl_WeldState";
			this.lbl_WeldState.Size = new System.Drawing.Size(80, 17);
			this.lbl_WeldState.TabIndex = 13;
			this.lbl_WeldState.Text = "Weld State:";
			this.lbl_WeldState.Visible = false;
			// 
			// txt_WeldState
			// 
			this.txt_WeldState.AutoSize = true;
			this.txt_WeldState.BackColor = System.Drawing.SystemColors.Control;
			this.tableLayoutPanel_gbCommStatus.SetColumnSpan(this.txt_WeldState, 2);
			this.txt_WeldState.Dock = System.Windows.Forms.DockStyle.Top;
			this.txt_WeldState.Enabled = false;
			this.txt_WeldState.Location = new System.Drawing.Point(92, 68);
			this.txt_WeldState.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.txt_WeldState.Name = "txt_WeldState";
			this.txt_WeldState.Size = new System.Drawing.Size(575, 17);
			this.txt_WeldState.TabIndex = 14;
			this.txt_WeldState.Text = "N/A";
			this.txt_WeldState.Visible = false;
			// 
			// tableLayoutPanel_IOD
			// 
			this.tableLayoutPanel_IOD.AutoSize = true;
			this.tableLayoutPanel_IOD.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanel_IOD.ColumnCount = 9;
			this.tableLayoutPanel_gbCommStatus.SetColumnSpan(this.tableLayoutPanel_IOD, 5);
			this.tableLayoutPanel_IOD.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel_IOD.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel_IOD.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel_IOD.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel_IOD.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel_IOD.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel_IOD.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel_IOD.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel_IOD.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel_IOD.Controls.Add(this.gbIODO0, 1, 0);
			this.tableLayoutPanel_IOD.Controls.Add(this.gbIODO1, 3, 0);
			this.tableLayoutPanel_IOD.Controls.Add(this.gbIODI0, 5, 0);
			this.tableLayoutPanel_IOD.Controls.Add(this.gbIODI1, 7, 0);
			this.tableLayoutPanel_IOD.Dock = System.Windows.Forms.DockStyle.Top;
			this.tableLayoutPanel_IOD.Location = new System.Drawing.Point(4, 93);
			this.tableLayoutPanel_IOD.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.tableLayoutPanel_IOD.Name = "tableLayoutPanel_IOD";
			this.tableLayoutPanel_IOD.RowCount = 2;
			this.tableLayoutPanel_IOD.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel_IOD.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel_IOD.Size = new System.Drawing.Size(1019, 169);
			this.tableLayoutPanel_IOD.TabIndex = 16;

			// 
			// gbIODO0
			// 
			this.gbIODO0.AutoSize = true;
			this.gbIODO0.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.gbIODO0.Controls.Add(this.tableLayoutPanel_gbIODO0);
			this.gbIODO0.Dock = System.Windows.Forms.DockStyle.Top;
			this.gbIODO0.Location = new System.Drawing.Point(4, 4);
			this.gbIODO0.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.gbIODO0.Name = "gbIODO0";
			this.gbIODO0.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.gbIODO0.Size = new System.Drawing.Size(148, 161);
			this.gbIODO0.TabIndex = 8;
			this.gbIODO0.TabStop = false;
			this.gbIODO0.Text = "IO 0 (from Welder)";

			// 
			// tableLayoutPanel_gbIODO0
			// 
			this.tableLayoutPanel_gbIODO0.AutoSize = true;
			this.tableLayoutPanel_gbIODO0.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanel_gbIODO0.ColumnCount = 2;
			this.tableLayoutPanel_gbIODO0.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel_gbIODO0.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel_gbIODO0.Controls.Add(this.lbl_IODO0_80_Misc_Flt, 0, 7);
			this.tableLayoutPanel_gbIODO0.Controls.Add(this.lbl_IODO0_40_Wire_Stick, 0, 6);
			this.tableLayoutPanel_gbIODO0.Controls.Add(this.lbl_IODO0_20_WC_Flt, 0, 5);
			this.tableLayoutPanel_gbIODO0.Controls.Add(this.lbl_IODO0_10_Water_Flt, 0, 4);
			this.tableLayoutPanel_gbIODO0.Controls.Add(this.lbl_IODO0_08_WD_Flt, 0, 3);
			this.tableLayoutPanel_gbIODO0.Controls.Add(this.lbl_IODO0_04_Gas_Flt, 0, 2);
			this.tableLayoutPanel_gbIODO0.Controls.Add(this.lbl_IODO0_02_Touch_Sense, 0, 1);
			this.tableLayoutPanel_gbIODO0.Controls.Add(this.lbl_IODO0_01_Arc, 0, 0);
			this.tableLayoutPanel_gbIODO0.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel_gbIODO0.Location = new System.Drawing.Point(4, 21);
			this.tableLayoutPanel_gbIODO0.Margin = new System.Windows.Forms.Padding(0);
			this.tableLayoutPanel_gbIODO0.Name = "tableLayoutPanel_gbIODO0";
			this.tableLayoutPanel_gbIODO0.RowCount = 8;
			this.tableLayoutPanel_gbIODO0.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel_gbIODO0.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel_gbIODO0.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel_gbIODO0.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel_gbIODO0.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel_gbIODO0.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel_gbIODO0.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel_gbIODO0.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel_gbIODO0.Size = new System.Drawing.Size(140, 136);
			this.tableLayoutPanel_gbIODO0.TabIndex = 13;

			// 
			// lbl_IODO0_80_Misc_Flt
			// 
			this.lbl_IODO0_80_Misc_Flt.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
			this.lbl_IODO0_80_Misc_Flt.AutoEllipsis = true;
			this.lbl_IODO0_80_Misc_Flt.AutoSize = true;
			this.lbl_IODO0_80_Misc_Flt.Location = new System.Drawing.Point(4, 119);
			this.lbl_IODO0_80_Misc_Flt.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lbl_IODO0_80_Misc_Flt.Name = "lbl_IODO0_80_Misc_Flt";
			this.lbl_IODO0_80_Misc_Flt.Size = new System.Drawing.Size(107, 17);
			this.lbl_IODO0_80_Misc_Flt.TabIndex = 7;
			this.lbl_IODO0_80_Misc_Flt.Text = "0x80-Misc. Fault";
			this.lbl_IODO0_80_Misc_Flt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lbl_IODO0_40_Wire_Stick
			// 
			this.lbl_IODO0_40_Wire_Stick.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
			this.lbl_IODO0_40_Wire_Stick.AutoEllipsis = true;
			this.lbl_IODO0_40_Wire_Stick.AutoSize = true;
			this.lbl_IODO0_40_Wire_Stick.Location = new System.Drawing.Point(4, 102);
			this.lbl_IODO0_40_Wire_Stick.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lbl_IODO0_40_Wire_Stick.Name = "lbl_IODO0_40_Wire_Stick";
			this.lbl_IODO0_40_Wire_Stick.Size = new System.Drawing.Size(106, 17);
			this.lbl_IODO0_40_Wire_Stick.TabIndex = 6;
			this.lbl_IODO0_40_Wire_Stick.Text = "0x40-Wire Stick";
			this.lbl_IODO0_40_Wire_Stick.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lbl_IODO0_20_WC_Flt
			// 
			this.lbl_IODO0_20_WC_Flt.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
			this.lbl_IODO0_20_WC_Flt.AutoEllipsis = true;
			this.lbl_IODO0_20_WC_Flt.AutoSize = true;
			this.lbl_IODO0_20_WC_Flt.Location = new System.Drawing.Point(4, 85);
			this.lbl_IODO0_20_WC_Flt.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lbl_IODO0_20_WC_Flt.Name = "lbl_IODO0_20_WC_Flt";
			this.lbl_IODO0_20_WC_Flt.Size = new System.Drawing.Size(101, 17);
			this.lbl_IODO0_20_WC_Flt.TabIndex = 5;
			this.lbl_IODO0_20_WC_Flt.Text = "0x20-WC Fault";
			this.lbl_IODO0_20_WC_Flt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lbl_IODO0_10_Water_Flt
			// 
			this.lbl_IODO0_10_Water_Flt.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
			this.lbl_IODO0_10_Water_Flt.AutoEllipsis = true;
			this.lbl_IODO0_10_Water_Flt.AutoSize = true;
			this.lbl_IODO0_10_Water_Flt.Location = new System.Drawing.Point(4, 68);
			this.lbl_IODO0_10_Water_Flt.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lbl_IODO0_10_Water_Flt.Name = "lbl_IODO0_10_Water_Flt";
			this.lbl_IODO0_10_Water_Flt.Size = new System.Drawing.Size(120, 17);
			this.lbl_IODO0_10_Water_Flt.TabIndex = 4;
			this.lbl_IODO0_10_Water_Flt.Text = "0x10 -Water Fault";
			this.lbl_IODO0_10_Water_Flt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lbl_IODO0_08_WD_Flt
			// 
			this.lbl_IODO0_08_WD_Flt.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
			this.lbl_IODO0_08_WD_Flt.AutoEllipsis = true;
			this.lbl_IODO0_08_WD_Flt.AutoSize = true;
			this.lbl_IODO0_08_WD_Flt.Location = new System.Drawing.Point(4, 51);
			this.lbl_IODO0_08_WD_Flt.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lbl_IODO0_08_WD_Flt.Name = "lbl_IODO0_08_WD_Flt";
			this.lbl_IODO0_08_WD_Flt.Size = new System.Drawing.Size(106, 17);
			this.lbl_IODO0_08_WD_Flt.TabIndex = 3;
			this.lbl_IODO0_08_WD_Flt.Text = "0x08-Wire Fault";
			this.lbl_IODO0_08_WD_Flt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lbl_IODO0_04_Gas_Flt
			// 
			this.lbl_IODO0_04_Gas_Flt.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
			this.lbl_IODO0_04_Gas_Flt.AutoEllipsis = true;
			this.lbl_IODO0_04_Gas_Flt.AutoSize = true;
			this.lbl_IODO0_04_Gas_Flt.Location = new System.Drawing.Point(4, 34);
			this.lbl_IODO0_04_Gas_Flt.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lbl_IODO0_04_Gas_Flt.Name = "lbl_IODO0_04_Gas_Flt";
			this.lbl_IODO0_04_Gas_Flt.Size = new System.Drawing.Size(100, 17);
			this.lbl_IODO0_04_Gas_Flt.TabIndex = 2;
			this.lbl_IODO0_04_Gas_Flt.Text = "0x04-Gas Fault";
			this.lbl_IODO0_04_Gas_Flt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lbl_IODO0_02_Touch_Sense
			// 
			this.lbl_IODO0_02_Touch_Sense.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
			this.lbl_IODO0_02_Touch_Sense.AutoEllipsis = true;
			this.lbl_IODO0_02_Touch_Sense.AutoSize = true;
			this.lbl_IODO0_02_Touch_Sense.Location = new System.Drawing.Point(4, 17);
			this.lbl_IODO0_02_Touch_Sense.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lbl_IODO0_02_Touch_Sense.Name = "lbl_IODO0_02_Touch_Sense";
			this.lbl_IODO0_02_Touch_Sense.Size = new System.Drawing.Size(132, 17);
			this.lbl_IODO0_02_Touch_Sense.TabIndex = 1;
			this.lbl_IODO0_02_Touch_Sense.Text = "0x02-Touch Sensed";
			this.lbl_IODO0_02_Touch_Sense.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lbl_IODO0_01_Arc
			// 
			this.lbl_IODO0_01_Arc.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
			this.lbl_IODO0_01_Arc.AutoEllipsis = true;
			this.lbl_IODO0_01_Arc.AutoSize = true;
			this.lbl_IODO0_01_Arc.Location = new System.Drawing.Point(4, 0);
			this.lbl_IODO0_01_Arc.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lbl_IODO0_01_Arc.Name = "lbl_IODO0_01_Arc";
			this.lbl_IODO0_01_Arc.Size = new System.Drawing.Size(110, 17);
			this.lbl_IODO0_01_Arc.TabIndex = 0;
			this.lbl_IODO0_01_Arc.Text = "0x01-Arc Detect";
			this.lbl_IODO0_01_Arc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

			// 
			// gbIODO1
			// 
			this.gbIODO1.AutoSize = true;
			this.gbIODO1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.gbIODO1.Controls.Add(this.tableLayoutPanel_gbIOD01);
			this.gbIODO1.Dock = System.Windows.Forms.DockStyle.Top;
			this.gbIODO1.Location = new System.Drawing.Point(160, 4);
			this.gbIODO1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.gbIODO1.Name = "gbIODO1";
			this.gbIODO1.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.gbIODO1.Size = new System.Drawing.Size(165, 161);
			this.gbIODO1.TabIndex = 9;
			this.gbIODO1.TabStop = false;
			this.gbIODO1.Text = "IO 1 (from Welder)";

			// 
			// tableLayoutPanel_gbIOD01
			// 
			this.tableLayoutPanel_gbIOD01.AutoSize = true;
			this.tableLayoutPanel_gbIOD01.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanel_gbIOD01.ColumnCount = 2;
			this.tableLayoutPanel_gbIOD01.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel_gbIOD01.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel_gbIOD01.Controls.Add(this.lbl_IODO1_80_Srv_Rq_Cmplt, 0, 7);
			this.tableLayoutPanel_gbIOD01.Controls.Add(this.lbl_IODO1_40_Unused, 0, 6);
			this.tableLayoutPanel_gbIOD01.Controls.Add(this.lbl_IODO1_20_AB_Flt, 0, 5);
			this.tableLayoutPanel_gbIOD01.Controls.Add(this.lbl_IODO1_10_PM_Lim, 0, 4);
			this.tableLayoutPanel_gbIOD01.Controls.Add(this.lbl_IODO1_08_PM_Flt, 0, 3);
			this.tableLayoutPanel_gbIOD01.Controls.Add(this.lbl_IODO1_04_Weld_Done, 0, 2);
			this.tableLayoutPanel_gbIOD01.Controls.Add(this.lbl_IODO1_02_Limit_Err, 0, 1);
			this.tableLayoutPanel_gbIOD01.Controls.Add(this.lbl_IODO1_01_In_Ser_Mode, 0, 0);
			this.tableLayoutPanel_gbIOD01.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel_gbIOD01.Location = new System.Drawing.Point(4, 21);
			this.tableLayoutPanel_gbIOD01.Margin = new System.Windows.Forms.Padding(0);
			this.tableLayoutPanel_gbIOD01.Name = "tableLayoutPanel_gbIOD01";
			this.tableLayoutPanel_gbIOD01.RowCount = 8;
			this.tableLayoutPanel_gbIOD01.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel_gbIOD01.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel_gbIOD01.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel_gbIOD01.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel_gbIOD01.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel_gbIOD01.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel_gbIOD01.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel_gbIOD01.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel_gbIOD01.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
			this.tableLayoutPanel_gbIOD01.Size = new System.Drawing.Size(157, 136);
			this.tableLayoutPanel_gbIOD01.TabIndex = 13;

			// 
			// lbl_IODO1_80_Srv_Rq_Cmplt
			// 
			this.lbl_IODO1_80_Srv_Rq_Cmplt.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
			this.lbl_IODO1_80_Srv_Rq_Cmplt.AutoEllipsis = true;
			this.lbl_IODO1_80_Srv_Rq_Cmplt.AutoSize = true;
			this.lbl_IODO1_80_Srv_Rq_Cmplt.Location = new System.Drawing.Point(4, 119);
			this.lbl_IODO1_80_Srv_Rq_Cmplt.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lbl_IODO1_80_Srv_Rq_Cmplt.Name = "lbl_IODO1_80_Srv_Rq_Cmplt";
			this.lbl_IODO1_80_Srv_Rq_Cmplt.Size = new System.Drawing.Size(149, 17);
			this.lbl_IODO1_80_Srv_Rq_Cmplt.TabIndex = 7;
			this.lbl_IODO1_80_Srv_Rq_Cmplt.Text = "0x80-Srv Rq Complete";
			this.lbl_IODO1_80_Srv_Rq_Cmplt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lbl_IODO1_40_Unused
			// 
			this.lbl_IODO1_40_Unused.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
			this.lbl_IODO1_40_Unused.AutoEllipsis = true;
			this.lbl_IODO1_40_Unused.AutoSize = true;
			this.lbl_IODO1_40_Unused.Location = new System.Drawing.Point(4, 102);
			this.lbl_IODO1_40_Unused.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lbl_IODO1_40_Unused.Name = "lbl_IODO1_40_Unused";
			this.lbl_IODO1_40_Unused.Size = new System.Drawing.Size(45, 17);
			this.lbl_IODO1_40_Unused.TabIndex = 6;
			this.lbl_IODO1_40_Unused.Text = "0x40-";
			this.lbl_IODO1_40_Unused.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lbl_IODO1_20_AB_Flt
			// 
			this.lbl_IODO1_20_AB_Flt.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
			this.lbl_IODO1_20_AB_Flt.AutoEllipsis = true;
			this.lbl_IODO1_20_AB_Flt.AutoSize = true;
			this.lbl_IODO1_20_AB_Flt.Location = new System.Drawing.Point(4, 85);
			this.lbl_IODO1_20_AB_Flt.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lbl_IODO1_20_AB_Flt.Name = "lbl_IODO1_20_AB_Flt";
			this.lbl_IODO1_20_AB_Flt.Size = new System.Drawing.Size(94, 17);
			this.lbl_IODO1_20_AB_Flt.TabIndex = 5;
			this.lbl_IODO1_20_AB_Flt.Text = "0x20-AB Fault";
			this.lbl_IODO1_20_AB_Flt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lbl_IODO1_10_PM_Lim
			// 
			this.lbl_IODO1_10_PM_Lim.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
			this.lbl_IODO1_10_PM_Lim.AutoEllipsis = true;
			this.lbl_IODO1_10_PM_Lim.AutoSize = true;
			this.lbl_IODO1_10_PM_Lim.Location = new System.Drawing.Point(4, 68);
			this.lbl_IODO1_10_PM_Lim.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lbl_IODO1_10_PM_Lim.Name = "lbl_IODO1_10_PM_Lim";
			this.lbl_IODO1_10_PM_Lim.Size = new System.Drawing.Size(99, 17);
			this.lbl_IODO1_10_PM_Lim.TabIndex = 4;
			this.lbl_IODO1_10_PM_Lim.Text = "0x10 -PM Limit";
			this.lbl_IODO1_10_PM_Lim.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lbl_IODO1_08_PM_Flt
			// 
			this.lbl_IODO1_08_PM_Flt.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
			this.lbl_IODO1_08_PM_Flt.AutoEllipsis = true;
			this.lbl_IODO1_08_PM_Flt.AutoSize = true;
			this.lbl_IODO1_08_PM_Flt.Location = new System.Drawing.Point(4, 51);
			this.lbl_IODO1_08_PM_Flt.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lbl_IODO1_08_PM_Flt.Name = "lbl_IODO1_08_PM_Flt";
			this.lbl_IODO1_08_PM_Flt.Size = new System.Drawing.Size(96, 17);
			this.lbl_IODO1_08_PM_Flt.TabIndex = 3;
			this.lbl_IODO1_08_PM_Flt.Text = "0x08-PM Fault";
			this.lbl_IODO1_08_PM_Flt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lbl_IODO1_04_Weld_Done
			// 
			this.lbl_IODO1_04_Weld_Done.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
			this.lbl_IODO1_04_Weld_Done.AutoEllipsis = true;
			this.lbl_IODO1_04_Weld_Done.AutoSize = true;
			this.lbl_IODO1_04_Weld_Done.Location = new System.Drawing.Point(4, 34);
			this.lbl_IODO1_04_Weld_Done.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lbl_IODO1_04_Weld_Done.Name = "lbl_IODO1_04_Weld_Done";
			this.lbl_IODO1_04_Weld_Done.Size = new System.Drawing.Size(138, 17);
			this.lbl_IODO1_04_Weld_Done.TabIndex = 2;
			this.lbl_IODO1_04_Weld_Done.Text = "0x04-Weld Complete";
			this.lbl_IODO1_04_Weld_Done.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lbl_IODO1_02_Limit_Err
			// 
			this.lbl_IODO1_02_Limit_Err.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
			this.lbl_IODO1_02_Limit_Err.AutoEllipsis = true;
			this.lbl_IODO1_02_Limit_Err.AutoSize = true;
			this.lbl_IODO1_02_Limit_Err.Location = new System.Drawing.Point(4, 17);
			this.lbl_IODO1_02_Limit_Err.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lbl_IODO1_02_Limit_Err.Name = "lbl_IODO1_02_Limit_Err";
			this.lbl_IODO1_02_Limit_Err.Size = new System.Drawing.Size(108, 17);
			this.lbl_IODO1_02_Limit_Err.TabIndex = 1;
			this.lbl_IODO1_02_Limit_Err.Text = "0x02-Limit Error";
			this.lbl_IODO1_02_Limit_Err.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lbl_IODO1_01_In_Ser_Mode
			// 
			this.lbl_IODO1_01_In_Ser_Mode.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
			this.lbl_IODO1_01_In_Ser_Mode.AutoEllipsis = true;
			this.lbl_IODO1_01_In_Ser_Mode.AutoSize = true;
			this.lbl_IODO1_01_In_Ser_Mode.Location = new System.Drawing.Point(4, 0);
			this.lbl_IODO1_01_In_Ser_Mode.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lbl_IODO1_01_In_Ser_Mode.Name = "lbl_IODO1_01_In_Ser_Mode";
			this.lbl_IODO1_01_In_Ser_Mode.Size = new System.Drawing.Size(122, 17);
			this.lbl_IODO1_01_In_Ser_Mode.TabIndex = 0;
			this.lbl_IODO1_01_In_Ser_Mode.Text = "0x01-In Ser. Mode";
			this.lbl_IODO1_01_In_Ser_Mode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

			// 
			// gbIODI0
			// 
			this.gbIODI0.AutoSize = true;
			this.gbIODI0.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.gbIODI0.Controls.Add(this.tableLayoutPanel_gbIODI0);
			this.gbIODI0.Dock = System.Windows.Forms.DockStyle.Top;
			this.gbIODI0.Location = new System.Drawing.Point(333, 4);
			this.gbIODI0.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.gbIODI0.Name = "gbIODI0";
			this.gbIODI0.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.gbIODI0.Size = new System.Drawing.Size(160, 161);
			this.gbIODI0.TabIndex = 11;
			this.gbIODI0.TabStop = false;
			this.gbIODI0.Text = "IO 0 (toWelder)";

			// 
			// tableLayoutPanel_gbIODI0
			// 
			this.tableLayoutPanel_gbIODI0.AutoSize = true;
			this.tableLayoutPanel_gbIODI0.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanel_gbIODI0.ColumnCount = 2;
			this.tableLayoutPanel_gbIODI0.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel_gbIODI0.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel_gbIODI0.Controls.Add(this.lbl_IODI0_80_Grp_Num_msb, 0, 7);
			this.tableLayoutPanel_gbIODI0.Controls.Add(this.lbl_IODI0_40_Grp_Num_lsb, 0, 6);
			this.tableLayoutPanel_gbIODI0.Controls.Add(this.lbl_IODI0_20_Ser_Rq, 0, 5);
			this.tableLayoutPanel_gbIODI0.Controls.Add(this.lbl_IODI0_10_Unused, 0, 4);
			this.tableLayoutPanel_gbIODI0.Controls.Add(this.lbl_IODI0_08_Ser_Mode, 0, 3);
			this.tableLayoutPanel_gbIODI0.Controls.Add(this.lbl_IODI0_04_JM_w_Correction, 0, 2);
			this.tableLayoutPanel_gbIODI0.Controls.Add(this.lbl_IODI0_02_Unused, 0, 1);
			this.tableLayoutPanel_gbIODI0.Controls.Add(this.lbl_IODI0_01_Trigger, 0, 0);
			this.tableLayoutPanel_gbIODI0.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel_gbIODI0.Location = new System.Drawing.Point(4, 21);
			this.tableLayoutPanel_gbIODI0.Margin = new System.Windows.Forms.Padding(0);
			this.tableLayoutPanel_gbIODI0.Name = "tableLayoutPanel_gbIODI0";
			this.tableLayoutPanel_gbIODI0.RowCount = 8;
			this.tableLayoutPanel_gbIODI0.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel_gbIODI0.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel_gbIODI0.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel_gbIODI0.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel_gbIODI0.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel_gbIODI0.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel_gbIODI0.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel_gbIODI0.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel_gbIODI0.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
			this.tableLayoutPanel_gbIODI0.Size = new System.Drawing.Size(152, 136);
			this.tableLayoutPanel_gbIODI0.TabIndex = 13;

			// 
			// lbl_IODI0_80_Grp_Num_msb
			// 
			this.lbl_IODI0_80_Grp_Num_msb.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
			this.lbl_IODI0_80_Grp_Num_msb.AutoEllipsis = true;
			this.lbl_IODI0_80_Grp_Num_msb.AutoSize = true;
			this.lbl_IODI0_80_Grp_Num_msb.Enabled = false;
			this.lbl_IODI0_80_Grp_Num_msb.Location = new System.Drawing.Point(4, 119);
			this.lbl_IODI0_80_Grp_Num_msb.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lbl_IODI0_80_Grp_Num_msb.Name = "lbl_IODI0_80_Grp_Num_msb";
			this.lbl_IODI0_80_Grp_Num_msb.Size = new System.Drawing.Size(81, 17);
			this.lbl_IODI0_80_Grp_Num_msb.TabIndex = 7;
			this.lbl_IODI0_80_Grp_Num_msb.Text = "0x80-Grp #";
			this.lbl_IODI0_80_Grp_Num_msb.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lbl_IODI0_40_Grp_Num_lsb
			// 
			this.lbl_IODI0_40_Grp_Num_lsb.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
			this.lbl_IODI0_40_Grp_Num_lsb.AutoEllipsis = true;
			this.lbl_IODI0_40_Grp_Num_lsb.AutoSize = true;
			this.lbl_IODI0_40_Grp_Num_lsb.Enabled = false;
			this.lbl_IODI0_40_Grp_Num_lsb.Location = new System.Drawing.Point(4, 102);
			this.lbl_IODI0_40_Grp_Num_lsb.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lbl_IODI0_40_Grp_Num_lsb.Name = "lbl_IODI0_40_Grp_Num_lsb";
			this.lbl_IODI0_40_Grp_Num_lsb.Size = new System.Drawing.Size(81, 17);
			this.lbl_IODI0_40_Grp_Num_lsb.TabIndex = 6;
			this.lbl_IODI0_40_Grp_Num_lsb.Text = "0x40-Grp #";
			this.lbl_IODI0_40_Grp_Num_lsb.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lbl_IODI0_20_Ser_Rq
			// 
			this.lbl_IODI0_20_Ser_Rq.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
			this.lbl_IODI0_20_Ser_Rq.AutoEllipsis = true;
			this.lbl_IODI0_20_Ser_Rq.AutoSize = true;
			this.lbl_IODI0_20_Ser_Rq.Enabled = false;
			this.lbl_IODI0_20_Ser_Rq.Location = new System.Drawing.Point(4, 85);
			this.lbl_IODI0_20_Ser_Rq.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lbl_IODI0_20_Ser_Rq.Name = "lbl_IODI0_20_Ser_Rq";
			this.lbl_IODI0_20_Ser_Rq.Size = new System.Drawing.Size(86, 17);
			this.lbl_IODI0_20_Ser_Rq.TabIndex = 5;
			this.lbl_IODI0_20_Ser_Rq.Text = "0x20-Ser Rq";
			this.lbl_IODI0_20_Ser_Rq.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lbl_IODI0_10_Unused
			// 
			this.lbl_IODI0_10_Unused.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
			this.lbl_IODI0_10_Unused.AutoEllipsis = true;
			this.lbl_IODI0_10_Unused.AutoSize = true;
			this.lbl_IODI0_10_Unused.Enabled = false;
			this.lbl_IODI0_10_Unused.Location = new System.Drawing.Point(4, 68);
			this.lbl_IODI0_10_Unused.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lbl_IODI0_10_Unused.Name = "lbl_IODI0_10_Unused";
			this.lbl_IODI0_10_Unused.Size = new System.Drawing.Size(49, 17);
			this.lbl_IODI0_10_Unused.TabIndex = 4;
			this.lbl_IODI0_10_Unused.Text = "0x10 -";
			this.lbl_IODI0_10_Unused.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lbl_IODI0_08_Ser_Mode
			// 
			this.lbl_IODI0_08_Ser_Mode.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
			this.lbl_IODI0_08_Ser_Mode.AutoEllipsis = true;
			this.lbl_IODI0_08_Ser_Mode.AutoSize = true;
			this.lbl_IODI0_08_Ser_Mode.Enabled = false;
			this.lbl_IODI0_08_Ser_Mode.Location = new System.Drawing.Point(4, 51);
			this.lbl_IODI0_08_Ser_Mode.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lbl_IODI0_08_Ser_Mode.Name = "lbl_IODI0_08_Ser_Mode";
			this.lbl_IODI0_08_Ser_Mode.Size = new System.Drawing.Size(102, 17);
			this.lbl_IODI0_08_Ser_Mode.TabIndex = 3;
			this.lbl_IODI0_08_Ser_Mode.Text = "0x08-Ser Mode";
			this.lbl_IODI0_08_Ser_Mode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lbl_IODI0_04_JM_w_Correction
			// 
			this.lbl_IODI0_04_JM_w_Correction.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
			this.lbl_IODI0_04_JM_w_Correction.AutoEllipsis = true;
			this.lbl_IODI0_04_JM_w_Correction.AutoSize = true;
			this.lbl_IODI0_04_JM_w_Correction.Enabled = false;
			this.lbl_IODI0_04_JM_w_Correction.Location = new System.Drawing.Point(4, 34);
			this.lbl_IODI0_04_JM_w_Correction.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lbl_IODI0_04_JM_w_Correction.Name = "lbl_IODI0_04_JM_w_Correction";
			this.lbl_IODI0_04_JM_w_Correction.Size = new System.Drawing.Size(144, 17);
			this.lbl_IODI0_04_JM_w_Correction.TabIndex = 2;
			this.lbl_IODI0_04_JM_w_Correction.Text = "0x04-JM w/Correction";
			this.lbl_IODI0_04_JM_w_Correction.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lbl_IODI0_02_Unused
			// 
			this.lbl_IODI0_02_Unused.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
			this.lbl_IODI0_02_Unused.AutoEllipsis = true;
			this.lbl_IODI0_02_Unused.AutoSize = true;
			this.lbl_IODI0_02_Unused.Enabled = false;
			this.lbl_IODI0_02_Unused.Location = new System.Drawing.Point(4, 17);
			this.lbl_IODI0_02_Unused.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lbl_IODI0_02_Unused.Name = "lbl_IODI0_02_Unused";
			this.lbl_IODI0_02_Unused.Size = new System.Drawing.Size(45, 17);
			this.lbl_IODI0_02_Unused.TabIndex = 1;
			this.lbl_IODI0_02_Unused.Text = "0x02-";
			this.lbl_IODI0_02_Unused.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lbl_IODI0_01_Trigger
			// 
			this.lbl_IODI0_01_Trigger.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
			this.lbl_IODI0_01_Trigger.AutoEllipsis = true;
			this.lbl_IODI0_01_Trigger.AutoSize = true;
			this.lbl_IODI0_01_Trigger.Enabled = false;
			this.lbl_IODI0_01_Trigger.Location = new System.Drawing.Point(4, 0);
			this.lbl_IODI0_01_Trigger.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lbl_IODI0_01_Trigger.Name = "lbl_IODI0_01_Trigger";
			this.lbl_IODI0_01_Trigger.Size = new System.Drawing.Size(88, 17);
			this.lbl_IODI0_01_Trigger.TabIndex = 0;
			this.lbl_IODI0_01_Trigger.Text = "0x01-Trigger";
			this.lbl_IODI0_01_Trigger.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

			// 
			// gbIODI1
			// 
			this.gbIODI1.AutoSize = true;
			this.gbIODI1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.gbIODI1.Controls.Add(this.tableLayoutPanel_gbIODI1);
			this.gbIODI1.Dock = System.Windows.Forms.DockStyle.Top;
			this.gbIODI1.Location = new System.Drawing.Point(501, 4);
			this.gbIODI1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.gbIODI1.Name = "gbIODI1";
			this.gbIODI1.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.gbIODI1.Size = new System.Drawing.Size(150, 161);
			this.gbIODI1.TabIndex = 12;
			this.gbIODI1.TabStop = false;
			this.gbIODI1.Text = "IO 1 (toWelder)";

			// 
			// tableLayoutPanel_gbIODI1
			// 
			this.tableLayoutPanel_gbIODI1.AutoSize = true;
			this.tableLayoutPanel_gbIODI1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanel_gbIODI1.ColumnCount = 2;
			this.tableLayoutPanel_gbIODI1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel_gbIODI1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel_gbIODI1.Controls.Add(this.lbl_IODI1_80_PM_Flt_Reset, 0, 7);
			this.tableLayoutPanel_gbIODI1.Controls.Add(this.lbl_IODI1_40_Weld_Disable, 0, 6);
			this.tableLayoutPanel_gbIODI1.Controls.Add(this.lbl_IODI1_20_Unused, 0, 5);
			this.tableLayoutPanel_gbIODI1.Controls.Add(this.lbl_IODI1_10_Touch_Sense, 0, 4);
			this.tableLayoutPanel_gbIODI1.Controls.Add(this.lbl_IODI1_08_Flt_Reset, 0, 3);
			this.tableLayoutPanel_gbIODI1.Controls.Add(this.lbl_IODI1_04_CI_Reverse, 0, 2);
			this.tableLayoutPanel_gbIODI1.Controls.Add(this.lbl_IODI1_02_CI_Forward, 0, 1);
			this.tableLayoutPanel_gbIODI1.Controls.Add(this.lbl_IODI1_01_Gas_On, 0, 0);
			this.tableLayoutPanel_gbIODI1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel_gbIODI1.Location = new System.Drawing.Point(4, 21);
			this.tableLayoutPanel_gbIODI1.Margin = new System.Windows.Forms.Padding(0);
			this.tableLayoutPanel_gbIODI1.Name = "tableLayoutPanel_gbIODI1";
			this.tableLayoutPanel_gbIODI1.RowCount = 9;
			this.tableLayoutPanel_gbIODI1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel_gbIODI1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel_gbIODI1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel_gbIODI1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel_gbIODI1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel_gbIODI1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel_gbIODI1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel_gbIODI1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel_gbIODI1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel_gbIODI1.Size = new System.Drawing.Size(142, 136);
			this.tableLayoutPanel_gbIODI1.TabIndex = 13;

			// 
			// lbl_IODI1_80_PM_Flt_Reset
			// 
			this.lbl_IODI1_80_PM_Flt_Reset.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
			this.lbl_IODI1_80_PM_Flt_Reset.AutoEllipsis = true;
			this.lbl_IODI1_80_PM_Flt_Reset.AutoSize = true;
			this.lbl_IODI1_80_PM_Flt_Reset.Enabled = false;
			this.lbl_IODI1_80_PM_Flt_Reset.Location = new System.Drawing.Point(4, 119);
			this.lbl_IODI1_80_PM_Flt_Reset.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lbl_IODI1_80_PM_Flt_Reset.Name = "lbl_IODI1_80_PM_Flt_Reset";
			this.lbl_IODI1_80_PM_Flt_Reset.Size = new System.Drawing.Size(134, 17);
			this.lbl_IODI1_80_PM_Flt_Reset.TabIndex = 7;
			this.lbl_IODI1_80_PM_Flt_Reset.Text = "0x80-PM Fault Reset";
			this.lbl_IODI1_80_PM_Flt_Reset.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lbl_IODI1_40_Weld_Disable
			// 
			this.lbl_IODI1_40_Weld_Disable.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
			this.lbl_IODI1_40_Weld_Disable.AutoEllipsis = true;
			this.lbl_IODI1_40_Weld_Disable.AutoSize = true;
			this.lbl_IODI1_40_Weld_Disable.Enabled = false;
			this.lbl_IODI1_40_Weld_Disable.Location = new System.Drawing.Point(4, 102);
			this.lbl_IODI1_40_Weld_Disable.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lbl_IODI1_40_Weld_Disable.Name = "lbl_IODI1_40_Weld_Disable";
			this.lbl_IODI1_40_Weld_Disable.Size = new System.Drawing.Size(122, 17);
			this.lbl_IODI1_40_Weld_Disable.TabIndex = 6;
			this.lbl_IODI1_40_Weld_Disable.Text = "0x40-Weld Disable";
			this.lbl_IODI1_40_Weld_Disable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lbl_IODI1_20_Unused
			// 
			this.lbl_IODI1_20_Unused.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
			this.lbl_IODI1_20_Unused.AutoEllipsis = true;
			this.lbl_IODI1_20_Unused.AutoSize = true;
			this.lbl_IODI1_20_Unused.Enabled = false;
			this.lbl_IODI1_20_Unused.Location = new System.Drawing.Point(4, 85);
			this.lbl_IODI1_20_Unused.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lbl_IODI1_20_Unused.Name = "lbl_IODI1_20_Unused";
			this.lbl_IODI1_20_Unused.Size = new System.Drawing.Size(45, 17);
			this.lbl_IODI1_20_Unused.TabIndex = 5;
			this.lbl_IODI1_20_Unused.Text = "0x20-";
			this.lbl_IODI1_20_Unused.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lbl_IODI1_10_Touch_Sense
			// 
			this.lbl_IODI1_10_Touch_Sense.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
			this.lbl_IODI1_10_Touch_Sense.AutoEllipsis = true;
			this.lbl_IODI1_10_Touch_Sense.AutoSize = true;
			this.lbl_IODI1_10_Touch_Sense.Enabled = false;
			this.lbl_IODI1_10_Touch_Sense.Location = new System.Drawing.Point(4, 68);
			this.lbl_IODI1_10_Touch_Sense.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lbl_IODI1_10_Touch_Sense.Name = "lbl_IODI1_10_Touch_Sense";
			this.lbl_IODI1_10_Touch_Sense.Size = new System.Drawing.Size(128, 17);
			this.lbl_IODI1_10_Touch_Sense.TabIndex = 4;
			this.lbl_IODI1_10_Touch_Sense.Text = "0x10 -Touch Sense";
			this.lbl_IODI1_10_Touch_Sense.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lbl_IODI1_08_Flt_Reset
			// 
			this.lbl_IODI1_08_Flt_Reset.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
			this.lbl_IODI1_08_Flt_Reset.AutoEllipsis = true;
			this.lbl_IODI1_08_Flt_Reset.AutoSize = true;
			this.lbl_IODI1_08_Flt_Reset.Enabled = false;
			this.lbl_IODI1_08_Flt_Reset.Location = new System.Drawing.Point(4, 51);
			this.lbl_IODI1_08_Flt_Reset.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lbl_IODI1_08_Flt_Reset.Name = "lbl_IODI1_08_Flt_Reset";
			this.lbl_IODI1_08_Flt_Reset.Size = new System.Drawing.Size(112, 17);
			this.lbl_IODI1_08_Flt_Reset.TabIndex = 3;
			this.lbl_IODI1_08_Flt_Reset.Text = "0x08-Fault Reset";
			this.lbl_IODI1_08_Flt_Reset.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lbl_IODI1_04_CI_Reverse
			// 
			this.lbl_IODI1_04_CI_Reverse.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
			this.lbl_IODI1_04_CI_Reverse.AutoEllipsis = true;
			this.lbl_IODI1_04_CI_Reverse.AutoSize = true;
			this.lbl_IODI1_04_CI_Reverse.Enabled = false;
			this.lbl_IODI1_04_CI_Reverse.Location = new System.Drawing.Point(4, 34);
			this.lbl_IODI1_04_CI_Reverse.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lbl_IODI1_04_CI_Reverse.Name = "lbl_IODI1_04_CI_Reverse";
			this.lbl_IODI1_04_CI_Reverse.Size = new System.Drawing.Size(131, 17);
			this.lbl_IODI1_04_CI_Reverse.TabIndex = 2;
			this.lbl_IODI1_04_CI_Reverse.Text = "0x04-Cold Inch Rev";
			this.lbl_IODI1_04_CI_Reverse.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lbl_IODI1_02_CI_Forward
			// 
			this.lbl_IODI1_02_CI_Forward.AutoSize = true;
			this.lbl_IODI1_02_CI_Forward.Enabled = false;
			this.lbl_IODI1_02_CI_Forward.Location = new System.Drawing.Point(4, 17);
			this.lbl_IODI1_02_CI_Forward.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lbl_IODI1_02_CI_Forward.Name = "lbl_IODI1_02_CI_Forward";
			this.lbl_IODI1_02_CI_Forward.Size = new System.Drawing.Size(132, 17);
			this.lbl_IODI1_02_CI_Forward.TabIndex = 1;
			this.lbl_IODI1_02_CI_Forward.Text = "0x02-Cold Inch Fwd";
			// 
			// lbl_IODI1_01_Gas_On
			// 
			this.lbl_IODI1_01_Gas_On.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
			this.lbl_IODI1_01_Gas_On.AutoEllipsis = true;
			this.lbl_IODI1_01_Gas_On.AutoSize = true;
			this.lbl_IODI1_01_Gas_On.Enabled = false;
			this.lbl_IODI1_01_Gas_On.Location = new System.Drawing.Point(4, 0);
			this.lbl_IODI1_01_Gas_On.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lbl_IODI1_01_Gas_On.Name = "lbl_IODI1_01_Gas_On";
			this.lbl_IODI1_01_Gas_On.Size = new System.Drawing.Size(89, 17);
			this.lbl_IODI1_01_Gas_On.TabIndex = 0;
			this.lbl_IODI1_01_Gas_On.Text = "0x01-Gas On";
			this.lbl_IODI1_01_Gas_On.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            //
            // tabConfiguration
            //
            tabConfiguration.AutoScroll = true;
            tabConfiguration.Controls.Add(tableLayoutPanel_tabConfiguration);
            tabConfiguration.Location = new System.Drawing.Point(4, 26);
            tabConfiguration.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            tabConfiguration.Name = "tabConfiguration";
            tabConfiguration.Size = new System.Drawing.Size(1051, 690);
            tabConfiguration.TabIndex = 4;
            tabConfiguration.Text = "Settings";
            tabConfiguration.UseVisualStyleBackColor = true;

            // 
            // tableLayoutPanel_tabConfiguration
            // 
            this.tableLayoutPanel_tabConfiguration.AutoScroll = true;
            this.tableLayoutPanel_tabConfiguration.AutoSize = true;
            this.tableLayoutPanel_tabConfiguration.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel_tabConfiguration.ColumnCount = 5;
            this.tableLayoutPanel_tabConfiguration.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_tabConfiguration.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_tabConfiguration.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_tabConfiguration.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_tabConfiguration.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_tabConfiguration.Controls.Add(this.btnApply, 0, 3);
            this.tableLayoutPanel_tabConfiguration.Controls.Add(this.gbGeneralSettings, 0, 0);
            this.tableLayoutPanel_tabConfiguration.Controls.Add(this.gbDeviceNet, 3, 0);
            this.tableLayoutPanel_tabConfiguration.Controls.Add(this.groupBox44, 2, 1);
            this.tableLayoutPanel_tabConfiguration.Controls.Add(this.groupBox43, 2, 0);
            this.tableLayoutPanel_tabConfiguration.Controls.Add(this.gbProfibus, 2, 2);
            this.tableLayoutPanel_tabConfiguration.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_tabConfiguration.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel_tabConfiguration.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tableLayoutPanel_tabConfiguration.Name = "tableLayoutPanel_tabConfiguration";
            this.tableLayoutPanel_tabConfiguration.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tableLayoutPanel_tabConfiguration.RowCount = 4;
            this.tableLayoutPanel_tabConfiguration.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_tabConfiguration.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_tabConfiguration.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_tabConfiguration.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel_tabConfiguration.Size = new System.Drawing.Size(1051, 690);
            this.tableLayoutPanel_tabConfiguration.TabIndex = 57;

            // 
            // btnApply
            // 
            this.btnApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnApply.AutoSize = true;
            this.btnApply.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnApply.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnApply.Image = global::PowerWaveManager.Properties.Resources.go_next;
            this.btnApply.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnApply.Location = new System.Drawing.Point(8, 647);
            this.btnApply.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnApply.Name = "btnApply";
            this.btnApply.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnApply.Size = new System.Drawing.Size(142, 35);
            this.btnApply.TabIndex = 20;
            this.btnApply.Text = "Apply Settings";
            this.btnApply.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnApply.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);

            // 
            // gbGeneralSettings
            // 
            this.gbGeneralSettings.AutoSize = true;
            this.gbGeneralSettings.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbGeneralSettings.Controls.Add(this.tableLayoutPanel_gbGeneralSettings);
            this.gbGeneralSettings.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbGeneralSettings.Location = new System.Drawing.Point(8, 8);
            this.gbGeneralSettings.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.gbGeneralSettings.Name = "gbGeneralSettings";
            this.gbGeneralSettings.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tableLayoutPanel_tabConfiguration.SetRowSpan(this.gbGeneralSettings, 3);
            this.gbGeneralSettings.Size = new System.Drawing.Size(283, 516);
            this.gbGeneralSettings.TabIndex = 16;
            this.gbGeneralSettings.TabStop = false;
            this.gbGeneralSettings.Text = "General Settings";

            // 
            // tableLayoutPanel_gbGeneralSettings
            // 
            this.tableLayoutPanel_gbGeneralSettings.AutoSize = true;
            this.tableLayoutPanel_gbGeneralSettings.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel_gbGeneralSettings.ColumnCount = 1;
            this.tableLayoutPanel_gbGeneralSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_gbGeneralSettings.Controls.Add(this.gbWireStickCheck, 0, 0);
            this.tableLayoutPanel_gbGeneralSettings.Controls.Add(this.gbWFSFeedbackUnits, 0, 1);
            this.tableLayoutPanel_gbGeneralSettings.Controls.Add(this.gbEnableBurnbackonFault, 0, 2);
            this.tableLayoutPanel_gbGeneralSettings.Controls.Add(this.gbSetProductionMonitoringProfile, 0, 3);
            this.tableLayoutPanel_gbGeneralSettings.Controls.Add(this.tableLayoutPanel_GenSettingsButtons, 0, 4);
            this.tableLayoutPanel_gbGeneralSettings.Dock = System.Windows.Forms.DockStyle.Fill;

        }

		#endregion
    }
}
