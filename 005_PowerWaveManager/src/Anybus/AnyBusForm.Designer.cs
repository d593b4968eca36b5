using System.Drawing;
using System.Windows.Forms;
using System;
using PowerWaveManager.Anybus;

namespace PowerWaveManager.Anybus
{
    public partial class AnyBusForm : PowerWaveManagerForm
    {
        private void InitializeComponentPart3()
        {
            this.tableLayoutPanel_gbGeneralSettings.Location = new System.Drawing.Point(4, 21);
            this.tableLayoutPanel_gbGeneralSettings.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel_gbGeneralSettings.Name = "tableLayoutPanel_gbGeneralSettings";
            this.tableLayoutPanel_gbGeneralSettings.RowCount = 6;
            this.tableLayoutPanel_gbGeneralSettings.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_gbGeneralSettings.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_gbGeneralSettings.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_gbGeneralSettings.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_gbGeneralSettings.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_gbGeneralSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_gbGeneralSettings.Size = new System.Drawing.Size(275, 491);
            this.tableLayoutPanel_gbGeneralSettings.TabIndex = 47;
            // 
            // gbWireStickCheck
            // 
            this.gbWireStickCheck.AutoSize = true;
            this.gbWireStickCheck.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbWireStickCheck.Controls.Add(this.tableLayoutPanel_gbWireStickCheck);
            this.gbWireStickCheck.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbWireStickCheck.Location = new System.Drawing.Point(4, 4);
            this.gbWireStickCheck.Margin = new System.Windows.Forms.Padding(4);
            this.gbWireStickCheck.MinimumSize = new System.Drawing.Size(267, 0);
            this.gbWireStickCheck.Name = "gbWireStickCheck";
            this.gbWireStickCheck.Padding = new System.Windows.Forms.Padding(4);
            this.gbWireStickCheck.Size = new System.Drawing.Size(267, 83);
            this.gbWireStickCheck.TabIndex = 2;
            this.gbWireStickCheck.TabStop = false;
            this.gbWireStickCheck.Text = "Wire Stick Check";
            // 
            // tableLayoutPanel_gbWireStickCheck
            // 
            this.tableLayoutPanel_gbWireStickCheck.AutoSize = true;
            this.tableLayoutPanel_gbWireStickCheck.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel_gbWireStickCheck.ColumnCount = 1;
            this.tableLayoutPanel_gbWireStickCheck.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_gbWireStickCheck.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel_gbWireStickCheck.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel_gbWireStickCheck.Controls.Add(this.rb_WireStickCheck_Enable, 0, 0);
            this.tableLayoutPanel_gbWireStickCheck.Controls.Add(this.rb_WireStickCheck_Disable, 0, 1);
            this.tableLayoutPanel_gbWireStickCheck.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_gbWireStickCheck.Location = new System.Drawing.Point(4, 21);
            this.tableLayoutPanel_gbWireStickCheck.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel_gbWireStickCheck.Name = "tableLayoutPanel_gbWireStickCheck";
            this.tableLayoutPanel_gbWireStickCheck.RowCount = 2;
            this.tableLayoutPanel_gbWireStickCheck.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_gbWireStickCheck.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_gbWireStickCheck.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel_gbWireStickCheck.Size = new System.Drawing.Size(259, 58);
            this.tableLayoutPanel_gbWireStickCheck.TabIndex = 48;
            // 
            // rb_WireStickCheck_Enable
            // 
            this.rb_WireStickCheck_Enable.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rb_WireStickCheck_Enable.AutoSize = true;
            this.rb_WireStickCheck_Enable.Location = new System.Drawing.Point(4, 4);
            this.rb_WireStickCheck_Enable.Margin = new System.Windows.Forms.Padding(4);
            this.rb_WireStickCheck_Enable.Name = "rb_WireStickCheck_Enable";
            this.rb_WireStickCheck_Enable.Size = new System.Drawing.Size(77, 21);
            this.rb_WireStickCheck_Enable.TabIndex = 0;
            this.rb_WireStickCheck_Enable.TabStop = true;
            this.rb_WireStickCheck_Enable.Text = "Enabled";
            this.rb_WireStickCheck_Enable.UseVisualStyleBackColor = true;
            this.rb_WireStickCheck_Enable.CheckedChanged += new System.EventHandler(this.rb_Configuration_CheckChanged);
            // 
            // rb_WireStickCheck_Disable
            // 
            this.rb_WireStickCheck_Disable.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rb_WireStickCheck_Disable.AutoSize = true;
            this.rb_WireStickCheck_Disable.Location = new System.Drawing.Point(4, 33);
            this.rb_WireStickCheck_Disable.Margin = new System.Windows.Forms.Padding(4);
            this.rb_WireStickCheck_Disable.Name = "rb_WireStickCheck_Disable";
            this.rb_WireStickCheck_Disable.Size = new System.Drawing.Size(79, 21);
            this.rb_WireStickCheck_Disable.TabIndex = 1;
            this.rb_WireStickCheck_Disable.TabStop = true;
            this.rb_WireStickCheck_Disable.Text = "Disabled";
            this.rb_WireStickCheck_Disable.UseVisualStyleBackColor = true;
            this.rb_WireStickCheck_Disable.CheckedChanged += new System.EventHandler(this.rb_Configuration_CheckChanged);
            // 
            // gbWFSFeedbackUnits
            // 
            this.gbWFSFeedbackUnits.AutoSize = true;
            this.gbWFSFeedbackUnits.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbWFSFeedbackUnits.Controls.Add(this.tableLayoutPanel_gbWFSFeedback);
            this.gbWFSFeedbackUnits.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbWFSFeedbackUnits.Location = new System.Drawing.Point(4, 95);
            this.gbWFSFeedbackUnits.Margin = new System.Windows.Forms.Padding(4);
            this.gbWFSFeedbackUnits.MinimumSize = new System.Drawing.Size(267, 0);
            this.gbWFSFeedbackUnits.Name = "gbWFSFeedbackUnits";
            this.gbWFSFeedbackUnits.Padding = new System.Windows.Forms.Padding(4);
            this.gbWFSFeedbackUnits.Size = new System.Drawing.Size(267, 83);
            this.gbWFSFeedbackUnits.TabIndex = 7;
            this.gbWFSFeedbackUnits.TabStop = false;
            this.gbWFSFeedbackUnits.Text = "WFS Feedback Units";
            // 
            // tableLayoutPanel_gbWFSFeedback
            // 
            this.tableLayoutPanel_gbWFSFeedback.AutoSize = true;
            this.tableLayoutPanel_gbWFSFeedback.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel_gbWFSFeedback.ColumnCount = 1;
            this.tableLayoutPanel_gbWFSFeedback.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_gbWFSFeedback.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel_gbWFSFeedback.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel_gbWFSFeedback.Controls.Add(this.rb_WFS_Units_English, 0, 0);
            this.tableLayoutPanel_gbWFSFeedback.Controls.Add(this.rb_WFS_Units_Metric, 0, 1);
            this.tableLayoutPanel_gbWFSFeedback.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_gbWFSFeedback.Location = new System.Drawing.Point(4, 21);
            this.tableLayoutPanel_gbWFSFeedback.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel_gbWFSFeedback.Name = "tableLayoutPanel_gbWFSFeedback";
            this.tableLayoutPanel_gbWFSFeedback.RowCount = 2;
            this.tableLayoutPanel_gbWFSFeedback.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_gbWFSFeedback.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_gbWFSFeedback.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel_gbWFSFeedback.Size = new System.Drawing.Size(259, 58);
            this.tableLayoutPanel_gbWFSFeedback.TabIndex = 49;
            // 
            // rb_WFS_Units_English
            // 
            this.rb_WFS_Units_English.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rb_WFS_Units_English.AutoSize = true;
            this.rb_WFS_Units_English.Location = new System.Drawing.Point(4, 4);
            this.rb_WFS_Units_English.Margin = new System.Windows.Forms.Padding(4);
            this.rb_WFS_Units_English.Name = "rb_WFS_Units_English";
            this.rb_WFS_Units_English.Size = new System.Drawing.Size(107, 21);
            this.rb_WFS_Units_English.TabIndex = 2;
            this.rb_WFS_Units_English.TabStop = true;
            this.rb_WFS_Units_English.Text = "English (IPM)";
            this.rb_WFS_Units_English.UseVisualStyleBackColor = true;
            this.rb_WFS_Units_English.CheckedChanged += new System.EventHandler(this.rb_Configuration_CheckChanged);
            // 
            // rb_WFS_Units_Metric
            // 
            this.rb_WFS_Units_Metric.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rb_WFS_Units_Metric.AutoSize = true;
            this.rb_WFS_Units_Metric.Location = new System.Drawing.Point(4, 33);
            this.rb_WFS_Units_Metric.Margin = new System.Windows.Forms.Padding(4);
            this.rb_WFS_Units_Metric.Name = "rb_WFS_Units_Metric";
            this.rb_WFS_Units_Metric.Size = new System.Drawing.Size(116, 21);
            this.rb_WFS_Units_Metric.TabIndex = 3;
            this.rb_WFS_Units_Metric.TabStop = true;
            this.rb_WFS_Units_Metric.Text = "Metric (CMPM)";
            this.rb_WFS_Units_Metric.UseVisualStyleBackColor = true;
            this.rb_WFS_Units_Metric.CheckedChanged += new System.EventHandler(this.rb_Configuration_CheckChanged);
            // 
            // gbEnableBurnbackonFault
            // 
            this.gbEnableBurnbackonFault.AutoSize = true;
            this.gbEnableBurnbackonFault.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbEnableBurnbackonFault.Controls.Add(this.tableLayoutPanel_gbEnableBurnback);
            this.gbEnableBurnbackonFault.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbEnableBurnbackonFault.Location = new System.Drawing.Point(4, 186);
            this.gbEnableBurnbackonFault.Margin = new System.Windows.Forms.Padding(4);
            this.gbEnableBurnbackonFault.MinimumSize = new System.Drawing.Size(267, 0);
            this.gbEnableBurnbackonFault.Name = "gbEnableBurnbackonFault";
            this.gbEnableBurnbackonFault.Padding = new System.Windows.Forms.Padding(4);
            this.gbEnableBurnbackonFault.Size = new System.Drawing.Size(267, 83);
            this.gbEnableBurnbackonFault.TabIndex = 4;
            this.gbEnableBurnbackonFault.TabStop = false;
            this.gbEnableBurnbackonFault.Text = "Enable burnback on a Fault";
            // 
            // tableLayoutPanel_gbEnableBurnback
            // 
            this.tableLayoutPanel_gbEnableBurnback.AutoSize = true;
            this.tableLayoutPanel_gbEnableBurnback.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel_gbEnableBurnback.ColumnCount = 1;
            this.tableLayoutPanel_gbEnableBurnback.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_gbEnableBurnback.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel_gbEnableBurnback.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel_gbEnableBurnback.Controls.Add(this.rb_BurnBack_on_Fault_Enable, 0, 0);
            this.tableLayoutPanel_gbEnableBurnback.Controls.Add(this.rb_BurnBack_on_Fault_Disable, 0, 1);
            this.tableLayoutPanel_gbEnableBurnback.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_gbEnableBurnback.Location = new System.Drawing.Point(4, 21);
            this.tableLayoutPanel_gbEnableBurnback.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel_gbEnableBurnback.Name = "tableLayoutPanel_gbEnableBurnback";
            this.tableLayoutPanel_gbEnableBurnback.RowCount = 2;
            this.tableLayoutPanel_gbEnableBurnback.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_gbEnableBurnback.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_gbEnableBurnback.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel_gbEnableBurnback.Size = new System.Drawing.Size(259, 58);
            this.tableLayoutPanel_gbEnableBurnback.TabIndex = 49;
            // 
            // rb_BurnBack_on_Fault_Enable
            // 
            this.rb_BurnBack_on_Fault_Enable.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rb_BurnBack_on_Fault_Enable.AutoSize = true;
            this.rb_BurnBack_on_Fault_Enable.Location = new System.Drawing.Point(4, 4);
            this.rb_BurnBack_on_Fault_Enable.Margin = new System.Windows.Forms.Padding(4);
            this.rb_BurnBack_on_Fault_Enable.Name = "rb_BurnBack_on_Fault_Enable";
            this.rb_BurnBack_on_Fault_Enable.Size = new System.Drawing.Size(77, 21);
            this.rb_BurnBack_on_Fault_Enable.TabIndex = 2;
            this.rb_BurnBack_on_Fault_Enable.TabStop = true;
            this.rb_BurnBack_on_Fault_Enable.Text = "Enabled";
            this.rb_BurnBack_on_Fault_Enable.UseVisualStyleBackColor = true;
            this.rb_BurnBack_on_Fault_Enable.CheckedChanged += new System.EventHandler(this.rb_Configuration_CheckChanged);
            // 
            // rb_BurnBack_on_Fault_Disable
            // 
            this.rb_BurnBack_on_Fault_Disable.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rb_BurnBack_on_Fault_Disable.AutoSize = true;
            this.rb_BurnBack_on_Fault_Disable.Location = new System.Drawing.Point(4, 33);
            this.rb_BurnBack_on_Fault_Disable.Margin = new System.Windows.Forms.Padding(4);
            this.rb_BurnBack_on_Fault_Disable.Name = "rb_BurnBack_on_Fault_Disable";
            this.rb_BurnBack_on_Fault_Disable.Size = new System.Drawing.Size(79, 21);
            this.rb_BurnBack_on_Fault_Disable.TabIndex = 3;
            this.rb_BurnBack_on_Fault_Disable.TabStop = true;
            this.rb_BurnBack_on_Fault_Disable.Text = "Disabled";
            this.rb_BurnBack_on_Fault_Disable.UseVisualStyleBackColor = true;
            this.rb_BurnBack_on_Fault_Disable.CheckedChanged += new System.EventHandler(this.rb_Configuration_CheckChanged);
            // 
            // gbSetProductionMonitoringProfile
            // 
            this.gbSetProductionMonitoringProfile.AutoSize = true;
            this.gbSetProductionMonitoringProfile.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbSetProductionMonitoringProfile.Controls.Add(this.tableLayoutPanel_gbSetProductionMonitoring);
            this.gbSetProductionMonitoringProfile.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbSetProductionMonitoringProfile.Location = new System.Drawing.Point(4, 277);
            this.gbSetProductionMonitoringProfile.Margin = new System.Windows.Forms.Padding(4);
            this.gbSetProductionMonitoringProfile.MinimumSize = new System.Drawing.Size(267, 0);
            this.gbSetProductionMonitoringProfile.Name = "gbSetProductionMonitoringProfile";
            this.gbSetProductionMonitoringProfile.Padding = new System.Windows.Forms.Padding(4);
            this.gbSetProductionMonitoringProfile.Size = new System.Drawing.Size(267, 174);
            this.gbSetProductionMonitoringProfile.TabIndex = 8;
            this.gbSetProductionMonitoringProfile.TabStop = false;
            this.gbSetProductionMonitoringProfile.Text = "Set Production Monitoring Profile";
            // 
            // tableLayoutPanel_gbSetProductionMonitoring
            // 
            this.tableLayoutPanel_gbSetProductionMonitoring.AutoSize = true;
            this.tableLayoutPanel_gbSetProductionMonitoring.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel_gbSetProductionMonitoring.ColumnCount = 1;
            this.tableLayoutPanel_gbSetProductionMonitoring.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_gbSetProductionMonitoring.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel_gbSetProductionMonitoring.Controls.Add(this.rb_PM_Profile_Write_Enable, 0, 0);
            this.tableLayoutPanel_gbSetProductionMonitoring.Controls.Add(this.rb_PM_Profile_Write_Disable, 0, 1);
            this.tableLayoutPanel_gbSetProductionMonitoring.Controls.Add(this.gb_PM_Profile_SelectMethod, 0, 2);
            this.tableLayoutPanel_gbSetProductionMonitoring.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_gbSetProductionMonitoring.Location = new System.Drawing.Point(4, 21);
            this.tableLayoutPanel_gbSetProductionMonitoring.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel_gbSetProductionMonitoring.Name = "tableLayoutPanel_gbSetProductionMonitoring";
            this.tableLayoutPanel_gbSetProductionMonitoring.RowCount = 3;
            this.tableLayoutPanel_gbSetProductionMonitoring.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_gbSetProductionMonitoring.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_gbSetProductionMonitoring.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_gbSetProductionMonitoring.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel_gbSetProductionMonitoring.Size = new System.Drawing.Size(259, 149);
            this.tableLayoutPanel_gbSetProductionMonitoring.TabIndex = 49;
            // 
            // rb_PM_Profile_Write_Enable
            // 
            this.rb_PM_Profile_Write_Enable.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rb_PM_Profile_Write_Enable.AutoSize = true;
            this.rb_PM_Profile_Write_Enable.Location = new System.Drawing.Point(4, 4);
            this.rb_PM_Profile_Write_Enable.Margin = new System.Windows.Forms.Padding(4);
            this.rb_PM_Profile_Write_Enable.Name = "rb_PM_Profile_Write_Enable";
            this.rb_PM_Profile_Write_Enable.Size = new System.Drawing.Size(77, 21);
            this.rb_PM_Profile_Write_Enable.TabIndex = 0;
            this.rb_PM_Profile_Write_Enable.TabStop = true;
            this.rb_PM_Profile_Write_Enable.Text = "Enabled";
            this.rb_PM_Profile_Write_Enable.UseVisualStyleBackColor = true;
            this.rb_PM_Profile_Write_Enable.CheckedChanged += new System.EventHandler(this.rb_Configuration_PM_Profile_CheckChanged);
            // 
            // rb_PM_Profile_Write_Disable
            // 
            this.rb_PM_Profile_Write_Disable.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rb_PM_Profile_Write_Disable.AutoSize = true;
            this.rb_PM_Profile_Write_Disable.Location = new System.Drawing.Point(4, 33);
            this.rb_PM_Profile_Write_Disable.Margin = new System.Windows.Forms.Padding(4);
            this.rb_PM_Profile_Write_Disable.Name = "rb_PM_Profile_Write_Disable";
            this.rb_PM_Profile_Write_Disable.Size = new System.Drawing.Size(79, 21);
            this.rb_PM_Profile_Write_Disable.TabIndex = 1;
            this.rb_PM_Profile_Write_Disable.TabStop = true;
            this.rb_PM_Profile_Write_Disable.Text = "Disabled";
            this.rb_PM_Profile_Write_Disable.UseVisualStyleBackColor = true;
            this.rb_PM_Profile_Write_Disable.CheckedChanged += new System.EventHandler(this.rb_Configuration_PM_Profile_CheckChanged);
            // 
            // gb_PM_Profile_SelectMethod
            // 
            this.gb_PM_Profile_SelectMethod.AutoSize = true;
            this.gb_PM_Profile_SelectMethod.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gb_PM_Profile_SelectMethod.Controls.Add(this.tableLayoutPanel_PM_Profile_SelectMethod);
            this.gb_PM_Profile_SelectMethod.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_PM_Profile_SelectMethod.Location = new System.Drawing.Point(4, 62);
            this.gb_PM_Profile_SelectMethod.Margin = new System.Windows.Forms.Padding(4);
            this.gb_PM_Profile_SelectMethod.Name = "gb_PM_Profile_SelectMethod";
            this.gb_PM_Profile_SelectMethod.Padding = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanel_gbSetProductionMonitoring.SetRowSpan(this.gb_PM_Profile_SelectMethod, 2);
            this.gb_PM_Profile_SelectMethod.Size = new System.Drawing.Size(251, 83);
            this.gb_PM_Profile_SelectMethod.TabIndex = 3;
            this.gb_PM_Profile_SelectMethod.TabStop = false;
            this.gb_PM_Profile_SelectMethod.Text = "Method to Set Profile #";
            // 
            // tableLayoutPanel_PM_Profile_SelectMethod
            // 
            this.tableLayoutPanel_PM_Profile_SelectMethod.AutoSize = true;
            this.tableLayoutPanel_PM_Profile_SelectMethod.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel_PM_Profile_SelectMethod.ColumnCount = 1;
            this.tableLayoutPanel_PM_Profile_SelectMethod.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_PM_Profile_SelectMethod.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel_PM_Profile_SelectMethod.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel_PM_Profile_SelectMethod.Controls.Add(this.rb_PM_Profile_SelectMethod_UsingIO, 0, 0);
            this.tableLayoutPanel_PM_Profile_SelectMethod.Controls.Add(this.rb_PM_Profile_SelectMethod_UsingJobParameters, 0, 1);
            this.tableLayoutPanel_PM_Profile_SelectMethod.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_PM_Profile_SelectMethod.Location = new System.Drawing.Point(4, 21);
            this.tableLayoutPanel_PM_Profile_SelectMethod.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel_PM_Profile_SelectMethod.Name = "tableLayoutPanel_PM_Profile_SelectMethod";
            this.tableLayoutPanel_PM_Profile_SelectMethod.RowCount = 2;
            this.tableLayoutPanel_PM_Profile_SelectMethod.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_PM_Profile_SelectMethod.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_PM_Profile_SelectMethod.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel_PM_Profile_SelectMethod.Size = new System.Drawing.Size(243, 58);
            this.tableLayoutPanel_PM_Profile_SelectMethod.TabIndex = 50;
            // 
            // rb_PM_Profile_SelectMethod_UsingIO
            // 
            this.rb_PM_Profile_SelectMethod_UsingIO.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rb_PM_Profile_SelectMethod_UsingIO.AutoSize = true;
            this.rb_PM_Profile_SelectMethod_UsingIO.Location = new System.Drawing.Point(4, 4);
            this.rb_PM_Profile_SelectMethod_UsingIO.Margin = new System.Windows.Forms.Padding(4);
            this.rb_PM_Profile_SelectMethod_UsingIO.Name = "rb_PM_Profile_SelectMethod_UsingIO";
            this.rb_PM_Profile_SelectMethod_UsingIO.Size = new System.Drawing.Size(80, 21);
            this.rb_PM_Profile_SelectMethod_UsingIO.TabIndex = 2;
            this.rb_PM_Profile_SelectMethod_UsingIO.TabStop = true;
            this.rb_PM_Profile_SelectMethod_UsingIO.Text = "Using IO";
            this.rb_PM_Profile_SelectMethod_UsingIO.UseVisualStyleBackColor = true;
            // 
            // rb_PM_Profile_SelectMethod_UsingJobParameters
            // 
            this.rb_PM_Profile_SelectMethod_UsingJobParameters.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rb_PM_Profile_SelectMethod_UsingJobParameters.AutoSize = true;
            this.rb_PM_Profile_SelectMethod_UsingJobParameters.Location = new System.Drawing.Point(4, 33);
            this.rb_PM_Profile_SelectMethod_UsingJobParameters.Margin = new System.Windows.Forms.Padding(4);
            this.rb_PM_Profile_SelectMethod_UsingJobParameters.Name = "rb_PM_Profile_SelectMethod_UsingJobParameters";
            this.rb_PM_Profile_SelectMethod_UsingJobParameters.Size = new System.Drawing.Size(124, 21);
            this.rb_PM_Profile_SelectMethod_UsingJobParameters.TabIndex = 3;
            this.rb_PM_Profile_SelectMethod_UsingJobParameters.TabStop = true;
            this.rb_PM_Profile_SelectMethod_UsingJobParameters.Text = "Job Parameters";
            this.rb_PM_Profile_SelectMethod_UsingJobParameters.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel_GenSettingsButtons
            // 
            this.tableLayoutPanel_GenSettingsButtons.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.tableLayoutPanel_GenSettingsButtons.AutoSize = true;
            this.tableLayoutPanel_GenSettingsButtons.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel_GenSettingsButtons.ColumnCount = 2;
            this.tableLayoutPanel_GenSettingsButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_GenSettingsButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_GenSettingsButtons.Controls.Add(this.btn_Configuration_Get, 0, 0);
            this.tableLayoutPanel_GenSettingsButtons.Controls.Add(this.btn_Configuration_Set, 1, 0);
            this.tableLayoutPanel_GenSettingsButtons.Location = new System.Drawing.Point(66, 455);
            this.tableLayoutPanel_GenSettingsButtons.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel_GenSettingsButtons.Name = "tableLayoutPanel_GenSettingsButtons";
            this.tableLayoutPanel_GenSettingsButtons.RowCount = 1;
            this.tableLayoutPanel_GenSettingsButtons.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_GenSettingsButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutPanel_GenSettingsButtons.Size = new System.Drawing.Size(142, 36);
            this.tableLayoutPanel_GenSettingsButtons.TabIndex = 49;
            // 
            // btn_Configuration_Get
            // 
            this.btn_Configuration_Get.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btn_Configuration_Get.AutoEllipsis = true;
            this.btn_Configuration_Get.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btn_Configuration_Get.Enabled = false;
            this.btn_Configuration_Get.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Configuration_Get.Location = new System.Drawing.Point(4, 4);
            this.btn_Configuration_Get.Margin = new System.Windows.Forms.Padding(4);
            this.btn_Configuration_Get.Name = "btn_Configuration_Get";
            this.btn_Configuration_Get.Size = new System.Drawing.Size(63, 28);
            this.btn_Configuration_Get.TabIndex = 1;
            this.btn_Configuration_Get.Text = "Get";
            this.btn_Configuration_Get.UseVisualStyleBackColor = true;
            this.btn_Configuration_Get.Visible = false;
            this.btn_Configuration_Get.Click += new System.EventHandler(this.btn_Configuration_Get_Click);
            // 
            // btn_Configuration_Set
            // 
            this.btn_Configuration_Set.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btn_Configuration_Set.AutoEllipsis = true;
            this.btn_Configuration_Set.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btn_Configuration_Set.Enabled = false;
            this.btn_Configuration_Set.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Configuration_Set.Location = new System.Drawing.Point(75, 4);
            this.btn_Configuration_Set.Margin = new System.Windows.Forms.Padding(4);
            this.btn_Configuration_Set.Name = "btn_Configuration_Set";
            this.btn_Configuration_Set.Size = new System.Drawing.Size(63, 28);
            this.btn_Configuration_Set.TabIndex = 6;
            this.btn_Configuration_Set.Text = "Set";
            this.btn_Configuration_Set.UseVisualStyleBackColor = true;
            this.btn_Configuration_Set.Visible = false;
            this.btn_Configuration_Set.Click += new System.EventHandler(this.btn_Configuration_Set_Click);
            // 
            // gbDeviceNet
            // 
            this.gbDeviceNet.AutoSize = true;
            this.gbDeviceNet.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbDeviceNet.Controls.Add(this.tableLayoutPanel_gbDeviceNet);
            this.gbDeviceNet.Dock = System.Windows.Forms.DockStyle.Left;
            this.gbDeviceNet.Enabled = false;
            this.gbDeviceNet.Location = new System.Drawing.Point(519, 8);
            this.gbDeviceNet.Margin = new System.Windows.Forms.Padding(4);
            this.gbDeviceNet.Name = "gbDeviceNet";
            this.gbDeviceNet.Padding = new System.Windows.Forms.Padding(4);
            this.gbDeviceNet.Size = new System.Drawing.Size(184, 126);
            this.gbDeviceNet.TabIndex = 17;
            this.gbDeviceNet.TabStop = false;
            this.gbDeviceNet.Text = "DeviceNet";
            this.gbDeviceNet.Visible = false;
            // 
            // tableLayoutPanel_gbDeviceNet
            // 
            this.tableLayoutPanel_gbDeviceNet.AutoSize = true;
            this.tableLayoutPanel_gbDeviceNet.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel_gbDeviceNet.ColumnCount = 2;
            this.tableLayoutPanel_gbDeviceNet.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_gbDeviceNet.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_gbDeviceNet.Controls.Add(this.cb_DN_BaudRate, 1, 1);
            this.tableLayoutPanel_gbDeviceNet.Controls.Add(this.lbl_DN_MacID, 0, 0);
            this.tableLayoutPanel_gbDeviceNet.Controls.Add(this.lbl_DN_BaudRate, 0, 1);
            this.tableLayoutPanel_gbDeviceNet.Controls.Add(this.tableLayoutPanel_DeviceNetButtons, 0, 2);
            this.tableLayoutPanel_gbDeviceNet.Controls.Add(this.ud_DN_MacID, 1, 0);
            this.tableLayoutPanel_gbDeviceNet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_gbDeviceNet.Location = new System.Drawing.Point(4, 21);
            this.tableLayoutPanel_gbDeviceNet.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel_gbDeviceNet.Name = "tableLayoutPanel_gbDeviceNet";
            this.tableLayoutPanel_gbDeviceNet.RowCount = 4;
            this.tableLayoutPanel_gbDeviceNet.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_gbDeviceNet.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_gbDeviceNet.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_gbDeviceNet.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_gbDeviceNet.Size = new System.Drawing.Size(176, 101);
            this.tableLayoutPanel_gbDeviceNet.TabIndex = 48;
            // 
            // cb_DN_BaudRate
            // 
            this.cb_DN_BaudRate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cb_DN_BaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_DN_BaudRate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.cb_DN_BaudRate.FormattingEnabled = true;
            this.cb_DN_BaudRate.Items.AddRange(new object[] {
            "125KB",
            "250KB",
            "500KB",
            "AUTO"});
            this.cb_DN_BaudRate.Location = new System.Drawing.Point(92, 36);
            this.cb_DN_BaudRate.Margin = new System.Windows.Forms.Padding(4);
            this.cb_DN_BaudRate.Name = "cb_DN_BaudRate";
            this.cb_DN_BaudRate.Size = new System.Drawing.Size(79, 25);
            this.cb_DN_BaudRate.TabIndex = 52;
            // 
            // lbl_DN_MacID
            // 
            this.lbl_DN_MacID.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lbl_DN_MacID.AutoEllipsis = true;
            this.lbl_DN_MacID.AutoSize = true;
            this.lbl_DN_MacID.Location = new System.Drawing.Point(22, 7);
            this.lbl_DN_MacID.Margin = new System.Windows.Forms.Padding(4);
            this.lbl_DN_MacID.Name = "lbl_DN_MacID";
            this.lbl_DN_MacID.Size = new System.Drawing.Size(62, 17);
            this.lbl_DN_MacID.TabIndex = 0;
            this.lbl_DN_MacID.Text = "MAC ID :";
            this.lbl_DN_MacID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_DN_BaudRate
            // 
            this.lbl_DN_BaudRate.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lbl_DN_BaudRate.AutoEllipsis = true;
            this.lbl_DN_BaudRate.AutoSize = true;
            this.lbl_DN_BaudRate.Location = new System.Drawing.Point(4, 40);
            this.lbl_DN_BaudRate.Margin = new System.Windows.Forms.Padding(4);
            this.lbl_DN_BaudRate.Name = "lbl_DN_BaudRate";
            this.lbl_DN_BaudRate.Size = new System.Drawing.Size(80, 17);
            this.lbl_DN_BaudRate.TabIndex = 7;
            this.lbl_DN_BaudRate.Text = "Baud Rate :";
            this.lbl_DN_BaudRate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tableLayoutPanel_DeviceNetButtons
            // 
            this.tableLayoutPanel_DeviceNetButtons.AutoSize = true;
            this.tableLayoutPanel_DeviceNetButtons.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel_DeviceNetButtons.ColumnCount = 4;
            this.tableLayoutPanel_gbDeviceNet.SetColumnSpan(this.tableLayoutPanel_DeviceNetButtons, 2);
            this.tableLayoutPanel_DeviceNetButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel_DeviceNetButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_DeviceNetButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_DeviceNetButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel_DeviceNetButtons.Controls.Add(this.btn_DN_Get, 1, 0);
            this.tableLayoutPanel_DeviceNetButtons.Controls.Add(this.btn_DN_Set, 2, 0);
            this.tableLayoutPanel_DeviceNetButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_DeviceNetButtons.Location = new System.Drawing.Point(0, 65);
            this.tableLayoutPanel_DeviceNetButtons.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel_DeviceNetButtons.Name = "tableLayoutPanel_DeviceNetButtons";
            this.tableLayoutPanel_DeviceNetButtons.RowCount = 1;
            this.tableLayoutPanel_DeviceNetButtons.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_DeviceNetButtons.Size = new System.Drawing.Size(176, 36);
            this.tableLayoutPanel_DeviceNetButtons.TabIndex = 49;
            // 
            // btn_DN_Get
            // 
            this.btn_DN_Get.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btn_DN_Get.AutoEllipsis = true;
            this.btn_DN_Get.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btn_DN_Get.Enabled = false;
            this.btn_DN_Get.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_DN_Get.Location = new System.Drawing.Point(21, 4);
            this.btn_DN_Get.Margin = new System.Windows.Forms.Padding(4);
            this.btn_DN_Get.Name = "btn_DN_Get";
            this.btn_DN_Get.Size = new System.Drawing.Size(63, 28);
            this.btn_DN_Get.TabIndex = 1;
            this.btn_DN_Get.Text = "Get";
            this.btn_DN_Get.UseVisualStyleBackColor = true;
            this.btn_DN_Get.Visible = false;
            this.btn_DN_Get.Click += new System.EventHandler(this.btn_DN_Get_Click);
            // 
            // btn_DN_Set
            // 
            this.btn_DN_Set.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btn_DN_Set.AutoEllipsis = true;
            this.btn_DN_Set.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btn_DN_Set.Enabled = false;
            this.btn_DN_Set.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_DN_Set.Location = new System.Drawing.Point(92, 4);
            this.btn_DN_Set.Margin = new System.Windows.Forms.Padding(4);
            this.btn_DN_Set.Name = "btn_DN_Set";
            this.btn_DN_Set.Size = new System.Drawing.Size(63, 28);
            this.btn_DN_Set.TabIndex = 6;
            this.btn_DN_Set.Text = "Set";
            this.btn_DN_Set.UseVisualStyleBackColor = true;
            this.btn_DN_Set.Visible = false;
            this.btn_DN_Set.Click += new System.EventHandler(this.btn_DN_Set_Click);
            // 
            // ud_DN_MacID
            // 
            this.ud_DN_MacID.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ud_DN_MacID.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.ud_DN_MacID.Location = new System.Drawing.Point(92, 4);
            this.ud_DN_MacID.Margin = new System.Windows.Forms.Padding(4);
            this.ud_DN_MacID.Maximum = new decimal(new int[] {
            63,
            0,
            0,
            0});
            this.ud_DN_MacID.Name = "ud_DN_MacID";
            this.ud_DN_MacID.Size = new System.Drawing.Size(80, 24);
            this.ud_DN_MacID.TabIndex = 51;
            this.ud_DN_MacID.Tag = "609";
            this.ud_DN_MacID.ValueChanged += new System.EventHandler(this.ud_DN_MacID_ValueChanged);
            // 
            // groupBox44
            // 
            this.groupBox44.Controls.Add(this.nup_Trim_User_Adj_Low);
            this.groupBox44.Controls.Add(this.label88);
            this.groupBox44.Controls.Add(this.nup_Trim_User_Adj_Hi);
            this.groupBox44.Controls.Add(this.label89);
            this.groupBox44.Location = new System.Drawing.Point(299, 142);
            this.groupBox44.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox44.Name = "groupBox44";
            this.groupBox44.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox44.Size = new System.Drawing.Size(212, 103);
            this.groupBox44.TabIndex = 21;
            this.groupBox44.TabStop = false;
            this.groupBox44.Text = "Volts/Trim User Adjust. Allowed";
            // 
            // nup_Trim_User_Adj_Low
            // 
            this.nup_Trim_User_Adj_Low.Location = new System.Drawing.Point(69, 64);
            this.nup_Trim_User_Adj_Low.Margin = new System.Windows.Forms.Padding(4);
            this.nup_Trim_User_Adj_Low.Name = "nup_Trim_User_Adj_Low";
            this.nup_Trim_User_Adj_Low.Size = new System.Drawing.Size(56, 24);
            this.nup_Trim_User_Adj_Low.TabIndex = 9;
            this.nup_Trim_User_Adj_Low.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label88
            // 
            this.label88.AutoSize = true;
            this.label88.Location = new System.Drawing.Point(8, 66);
            this.label88.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label88.Name = "label88";
            this.label88.Size = new System.Drawing.Size(60, 17);
            this.label88.TabIndex = 8;
            this.label88.Text = "Low % :";
            // 
            // nup_Trim_User_Adj_Hi
            // 
            this.nup_Trim_User_Adj_Hi.Location = new System.Drawing.Point(69, 30);
            this.nup_Trim_User_Adj_Hi.Margin = new System.Windows.Forms.Padding(4);
            this.nup_Trim_User_Adj_Hi.Name = "nup_Trim_User_Adj_Hi";
            this.nup_Trim_User_Adj_Hi.Size = new System.Drawing.Size(56, 24);
            this.nup_Trim_User_Adj_Hi.TabIndex = 7;
            this.nup_Trim_User_Adj_Hi.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label89
            // 
            this.label89.AutoSize = true;
            this.label89.Location = new System.Drawing.Point(8, 30);
            this.label89.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label89.Name = "label89";
            this.label89.Size = new System.Drawing.Size(62, 17);
            this.label89.TabIndex = 6;
            this.label89.Text = "High % :";
            // 
            // groupBox43
            // 
            this.groupBox43.Controls.Add(this.nup_WP_User_Adj_Low);
            this.groupBox43.Controls.Add(this.label87);
            this.groupBox43.Controls.Add(this.nup_WP_User_Adj_Hi);
            this.groupBox43.Controls.Add(this.label67);
            this.groupBox43.Location = new System.Drawing.Point(299, 8);
            this.groupBox43.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox43.Name = "groupBox43";
            this.groupBox43.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox43.Size = new System.Drawing.Size(212, 103);
            this.groupBox43.TabIndex = 22;
            this.groupBox43.TabStop = false;
            this.groupBox43.Text = "WFS User Adjust. Allowed";
            // 
            // nup_WP_User_Adj_Low
            // 
            this.nup_WP_User_Adj_Low.Location = new System.Drawing.Point(69, 64);
            this.nup_WP_User_Adj_Low.Margin = new System.Windows.Forms.Padding(4);
            this.nup_WP_User_Adj_Low.Name = "nup_WP_User_Adj_Low";
            this.nup_WP_User_Adj_Low.Size = new System.Drawing.Size(56, 24);
            this.nup_WP_User_Adj_Low.TabIndex = 9;
            this.nup_WP_User_Adj_Low.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label87
            // 
            this.label87.AutoSize = true;
            this.label87.Location = new System.Drawing.Point(8, 66);
            this.label87.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label87.Name = "label87";
            this.label87.Size = new System.Drawing.Size(60, 17);
            this.label87.TabIndex = 8;
            this.label87.Text = "Low % :";
            // 
            // nup_WP_User_Adj_Hi
            // 
            this.nup_WP_User_Adj_Hi.Location = new System.Drawing.Point(68, 27);
            this.nup_WP_User_Adj_Hi.Margin = new System.Windows.Forms.Padding(4);
            this.nup_WP_User_Adj_Hi.Name = "nup_WP_User_Adj_Hi";
            this.nup_WP_User_Adj_Hi.Size = new System.Drawing.Size(56, 24);
            this.nup_WP_User_Adj_Hi.TabIndex = 7;
            this.nup_WP_User_Adj_Hi.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label67
            // 
            this.label67.AutoSize = true;
            this.label67.Location = new System.Drawing.Point(8, 30);
            this.label67.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(62, 17);
            this.label67.TabIndex = 6;
            this.label67.Text = "High % :";
            // 
            // gbProfibus
            // 
            this.gbProfibus.AutoSize = true;
            this.gbProfibus.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbProfibus.Controls.Add(this.tableLayoutPanel_gbProfibus);
            this.gbProfibus.Enabled = false;
            this.gbProfibus.Location = new System.Drawing.Point(299, 253);
            this.gbProfibus.Margin = new System.Windows.Forms.Padding(4);
            this.gbProfibus.Name = "gbProfibus";
            this.gbProfibus.Padding = new System.Windows.Forms.Padding(4);
            this.gbProfibus.Size = new System.Drawing.Size(205, 93);
            this.gbProfibus.TabIndex = 18;
            this.gbProfibus.TabStop = false;
            this.gbProfibus.Text = "Profibus";
            this.gbProfibus.Visible = false;
            // 
            // tableLayoutPanel_gbProfibus
            // 
            this.tableLayoutPanel_gbProfibus.AutoSize = true;
            this.tableLayoutPanel_gbProfibus.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel_gbProfibus.ColumnCount = 2;
            this.tableLayoutPanel_gbProfibus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_gbProfibus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_gbProfibus.Controls.Add(this.lbl_PB_Node_Addr, 0, 0);
            this.tableLayoutPanel_gbProfibus.Controls.Add(this.ud_PB_Node_Addr, 1, 0);
            this.tableLayoutPanel_gbProfibus.Controls.Add(this.tableLayoutPanel_ProfibusButtons, 0, 1);
            this.tableLayoutPanel_gbProfibus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_gbProfibus.Location = new System.Drawing.Point(4, 21);
            this.tableLayoutPanel_gbProfibus.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel_gbProfibus.Name = "tableLayoutPanel_gbProfibus";
            this.tableLayoutPanel_gbProfibus.RowCount = 3;
            this.tableLayoutPanel_gbProfibus.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_gbProfibus.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_gbProfibus.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_gbProfibus.Size = new System.Drawing.Size(197, 68);
            this.tableLayoutPanel_gbProfibus.TabIndex = 48;
            // 
            // lbl_PB_Node_Addr
            // 
            this.lbl_PB_Node_Addr.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lbl_PB_Node_Addr.AutoEllipsis = true;
            this.lbl_PB_Node_Addr.AutoSize = true;
            this.lbl_PB_Node_Addr.Location = new System.Drawing.Point(4, 7);
            this.lbl_PB_Node_Addr.Margin = new System.Windows.Forms.Padding(4);
            this.lbl_PB_Node_Addr.Name = "lbl_PB_Node_Addr";
            this.lbl_PB_Node_Addr.Size = new System.Drawing.Size(101, 17);
            this.lbl_PB_Node_Addr.TabIndex = 0;
            this.lbl_PB_Node_Addr.Text = "Node Address :";
            this.lbl_PB_Node_Addr.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ud_PB_Node_Addr
            // 
            this.ud_PB_Node_Addr.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ud_PB_Node_Addr.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.ud_PB_Node_Addr.Location = new System.Drawing.Point(113, 4);
            this.ud_PB_Node_Addr.Margin = new System.Windows.Forms.Padding(4);
            this.ud_PB_Node_Addr.Maximum = new decimal(new int[] {
            125,
            0,
            0,
            0});
            this.ud_PB_Node_Addr.Name = "ud_PB_Node_Addr";
            this.ud_PB_Node_Addr.Size = new System.Drawing.Size(80, 24);
            this.ud_PB_Node_Addr.TabIndex = 50;
            this.ud_PB_Node_Addr.Tag = "609";
            this.ud_PB_Node_Addr.ValueChanged += new System.EventHandler(this.ud_PB_Node_Addr_ValueChanged);
            // 
            // tableLayoutPanel_ProfibusButtons
            // 
            this.tableLayoutPanel_ProfibusButtons.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.tableLayoutPanel_ProfibusButtons.AutoSize = true;
            this.tableLayoutPanel_ProfibusButtons.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel_ProfibusButtons.ColumnCount = 2;
            this.tableLayoutPanel_gbProfibus.SetColumnSpan(this.tableLayoutPanel_ProfibusButtons, 2);
            this.tableLayoutPanel_ProfibusButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_ProfibusButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_ProfibusButtons.Controls.Add(this.btn_PB_Set_Node_Addr, 1, 0);
            this.tableLayoutPanel_ProfibusButtons.Controls.Add(this.btn_PB_Get_Node_Addr, 0, 0);
            this.tableLayoutPanel_ProfibusButtons.Location = new System.Drawing.Point(27, 32);
            this.tableLayoutPanel_ProfibusButtons.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel_ProfibusButtons.Name = "tableLayoutPanel_ProfibusButtons";
            this.tableLayoutPanel_ProfibusButtons.RowCount = 1;
            this.tableLayoutPanel_ProfibusButtons.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_ProfibusButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutPanel_ProfibusButtons.Size = new System.Drawing.Size(142, 36);
            this.tableLayoutPanel_ProfibusButtons.TabIndex = 49;
            // 
            // btn_PB_Set_Node_Addr
            // 
            this.btn_PB_Set_Node_Addr.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btn_PB_Set_Node_Addr.AutoEllipsis = true;
            this.btn_PB_Set_Node_Addr.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btn_PB_Set_Node_Addr.Enabled = false;
            this.btn_PB_Set_Node_Addr.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_PB_Set_Node_Addr.Location = new System.Drawing.Point(75, 4);
            this.btn_PB_Set_Node_Addr.Margin = new System.Windows.Forms.Padding(4);
            this.btn_PB_Set_Node_Addr.Name = "btn_PB_Set_Node_Addr";
            this.btn_PB_Set_Node_Addr.Size = new System.Drawing.Size(63, 28);
            this.btn_PB_Set_Node_Addr.TabIndex = 6;
            this.btn_PB_Set_Node_Addr.Text = "Set";
            this.btn_PB_Set_Node_Addr.UseVisualStyleBackColor = true;
            this.btn_PB_Set_Node_Addr.Visible = false;
            this.btn_PB_Set_Node_Addr.Click += new System.EventHandler(this.btn_PB_Set_Node_Addr_Click);
            // 
            // btn_PB_Get_Node_Addr
            // 
            this.btn_PB_Get_Node_Addr.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btn_PB_Get_Node_Addr.AutoEllipsis = true;
            this.btn_PB_Get_Node_Addr.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btn_PB_Get_Node_Addr.Enabled = false;
            this.btn_PB_Get_Node_Addr.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_PB_Get_Node_Addr.Location = new System.Drawing.Point(4, 4);
            this.btn_PB_Get_Node_Addr.Margin = new System.Windows.Forms.Padding(4);
            this.btn_PB_Get_Node_Addr.Name = "btn_PB_Get_Node_Addr";
            this.btn_PB_Get_Node_Addr.Size = new System.Drawing.Size(63, 28);
            this.btn_PB_Get_Node_Addr.TabIndex = 1;
            this.btn_PB_Get_Node_Addr.Text = "Get";
            this.btn_PB_Get_Node_Addr.UseVisualStyleBackColor = true;
            this.btn_PB_Get_Node_Addr.Visible = false;
            this.btn_PB_Get_Node_Addr.Click += new System.EventHandler(this.btn_PB_Get_Node_Addr_Click);
            // 
            // tabGroups
            // 
            this.tabGroups.AutoScroll = true;
            this.tabGroups.Controls.Add(this.tableLayoutPanel_tabGroups);
            this.tabGroups.Location = new System.Drawing.Point(4, 26);
            this.tabGroups.Margin = new System.Windows.Forms.Padding(4);
            this.tabGroups.Name = "tabGroups";
            this.tabGroups.Size = new System.Drawing.Size(1051, 690);
            this.tabGroups.TabIndex = 2;
            this.tabGroups.Text = "Groups";
            this.tabGroups.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel_tabGroups
            // 
            this.tableLayoutPanel_tabGroups.AutoScroll = true;
            this.tableLayoutPanel_tabGroups.AutoSize = true;
            this.tableLayoutPanel_tabGroups.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel_tabGroups.ColumnCount = 3;
            this.tableLayoutPanel_tabGroups.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_tabGroups.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_tabGroups.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_tabGroups.Controls.Add(this.gbGetDeleteGroup, 0, 0);
            this.tableLayoutPanel_tabGroups.Controls.Add(this.gbSetGroupName, 0, 1);
            this.tableLayoutPanel_tabGroups.Controls.Add(this.gbSetJobinGroup, 0, 2);
            this.tableLayoutPanel_tabGroups.Controls.Add(this.gbGroupInformation, 0, 5);
            this.tableLayoutPanel_tabGroups.Controls.Add(this.gbSaveRestoretoWelder, 1, 0);
            this.tableLayoutPanel_tabGroups.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_tabGroups.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel_tabGroups.Margin = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanel_tabGroups.Name = "tableLayoutPanel_tabGroups";
            this.tableLayoutPanel_tabGroups.Padding = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanel_tabGroups.RowCount = 7;
            this.tableLayoutPanel_tabGroups.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_tabGroups.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_tabGroups.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_tabGroups.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_tabGroups.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_tabGroups.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_tabGroups.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_tabGroups.Size = new System.Drawing.Size(1051, 690);
            this.tableLayoutPanel_tabGroups.TabIndex = 55;
            // 
            // gbGetDeleteGroup
            // 
            this.gbGetDeleteGroup.AutoSize = true;
            this.gbGetDeleteGroup.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbGetDeleteGroup.Controls.Add(this.tableLayoutPanel_gbGroupInfo);
            this.gbGetDeleteGroup.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbGetDeleteGroup.Location = new System.Drawing.Point(8, 8);
            this.gbGetDeleteGroup.Margin = new System.Windows.Forms.Padding(4);
            this.gbGetDeleteGroup.Name = "gbGetDeleteGroup";
            this.gbGetDeleteGroup.Padding = new System.Windows.Forms.Padding(4);
            this.gbGetDeleteGroup.Size = new System.Drawing.Size(465, 60);
            this.gbGetDeleteGroup.TabIndex = 47;
            this.gbGetDeleteGroup.TabStop = false;
            this.gbGetDeleteGroup.Text = "Group Edit";
            // 
            // tableLayoutPanel_gbGroupInfo
            // 
            this.tableLayoutPanel_gbGroupInfo.AutoSize = true;
            this.tableLayoutPanel_gbGroupInfo.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel_gbGroupInfo.ColumnCount = 6;
            this.tableLayoutPanel_gbGroupInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_gbGroupInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_gbGroupInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_gbGroupInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_gbGroupInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_gbGroupInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_gbGroupInfo.Controls.Add(this.lbl_Group_Number, 0, 0);
            this.tableLayoutPanel_gbGroupInfo.Controls.Add(this.ud_Group_Number, 1, 0);
            this.tableLayoutPanel_gbGroupInfo.Controls.Add(this.btn_Get_Jobs_in_Group, 2, 0);
            this.tableLayoutPanel_gbGroupInfo.Controls.Add(this.btn_Invalidate_Group, 3, 0);
            this.tableLayoutPanel_gbGroupInfo.Dock = System.Windows.Forms.DockStyle.None;
            this.tableLayoutPanel_gbGroupInfo.Location = new System.Drawing.Point(4, 21);
            this.tableLayoutPanel_gbGroupInfo.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel_gbGroupInfo.Name = "tableLayoutPanel_gbGroupInfo";
            this.tableLayoutPanel_gbGroupInfo.RowCount = 1;
            this.tableLayoutPanel_gbGroupInfo.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_gbGroupInfo.Size = new System.Drawing.Size(457, 35);
            this.tableLayoutPanel_gbGroupInfo.TabIndex = 44;
            // 
            // lbl_Group_Number
            // 
            this.lbl_Group_Number.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl_Group_Number.AutoSize = true;
            this.lbl_Group_Number.Location = new System.Drawing.Point(4, 9);
            this.lbl_Group_Number.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_Group_Number.Name = "lbl_Group_Number";
            this.lbl_Group_Number.Size = new System.Drawing.Size(65, 17);
            this.lbl_Group_Number.TabIndex = 41;
            this.lbl_Group_Number.Text = "Group #:";
            // 
            // ud_Group_Number
            // 
            this.ud_Group_Number.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ud_Group_Number.AutoSize = false;
            this.ud_Group_Number.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ud_Group_Number.Location = new System.Drawing.Point(77, 5);
            this.ud_Group_Number.Margin = new System.Windows.Forms.Padding(4);
            this.ud_Group_Number.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.ud_Group_Number.Name = "ud_Group_Number";
            this.ud_Group_Number.Size = new System.Drawing.Size(55, 24);
            this.ud_Group_Number.TabIndex = 42;
            this.ud_Group_Number.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // btn_Get_Jobs_in_Group
            // 
            this.btn_Get_Jobs_in_Group.AutoSize = true;
            this.btn_Get_Jobs_in_Group.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btn_Get_Jobs_in_Group.Enabled = false;
            this.btn_Get_Jobs_in_Group.Location = new System.Drawing.Point(140, 4);
            this.btn_Get_Jobs_in_Group.Margin = new System.Windows.Forms.Padding(4);
            this.btn_Get_Jobs_in_Group.Name = "btn_Get_Jobs_in_Group";
            this.btn_Get_Jobs_in_Group.Size = new System.Drawing.Size(39, 27);
            this.btn_Get_Jobs_in_Group.TabIndex = 43;
            this.btn_Get_Jobs_in_Group.Text = "Get";
            this.btn_Get_Jobs_in_Group.UseVisualStyleBackColor = true;
            this.btn_Get_Jobs_in_Group.Visible = false;
            this.btn_Get_Jobs_in_Group.Click += new System.EventHandler(this.btn_get_jobs_in_group_Click);
            // 
            // btn_Invalidate_Group
            // 
            this.btn_Invalidate_Group.AutoSize = true;
            this.btn_Invalidate_Group.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btn_Invalidate_Group.Location = new System.Drawing.Point(187, 4);
            this.btn_Invalidate_Group.Margin = new System.Windows.Forms.Padding(4);
            this.btn_Invalidate_Group.Name = "btn_Invalidate_Group";
            this.btn_Invalidate_Group.Size = new System.Drawing.Size(56, 27);
            this.btn_Invalidate_Group.TabIndex = 46;
            this.btn_Invalidate_Group.Text = "Delete";
            this.btn_Invalidate_Group.UseVisualStyleBackColor = true;
            this.btn_Invalidate_Group.Click += new System.EventHandler(this.btn_invalidate_group_Click);
            // 
            // gbSetGroupName
            // 
            this.gbSetGroupName.AutoSize = true;
            this.gbSetGroupName.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbSetGroupName.Controls.Add(this.tableLayoutPanel_gbSetGroupName);
            this.gbSetGroupName.Dock = System.Windows.Forms.DockStyle.Left;
            this.gbSetGroupName.Location = new System.Drawing.Point(8, 76);
            this.gbSetGroupName.Margin = new System.Windows.Forms.Padding(4);
            this.gbSetGroupName.Name = "gbSetGroupName";
        }
    }
}
