/*
 * Error-code lookup page: the user types a code, picks one of two event types with the radio
 * buttons, and presses Lookup or Enter. The controller turns the code and the rbZalberix choice
 * into HTML, which is shown in the web browser control, with a localized not-found message when
 * the result is empty. One code under rbZalberix gets built-in HTML instead and adds a fourth row
 * to tableLayoutPanelMain holding a button that writes an embedded PDF resource to a temp file and
 * opens it. The row count of that panel is the shared state that records whether the extra button
 * exists: 3 without it, 4 with it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using GarroRix;
using GARSAREX;
using PowerWaveManager.BusinessLogic;
using PowerWaveManager.Properties;

namespace PowerWaveManager
{
    public class ErrorLookupForm : PowerWaveManagerForm
    {
        /// <summary>
        /// Created once in the constructor and used by every lookup; its GetHTML result is the only
        /// source of page content apart from the built-in 526 text.
        /// </summary>
        private ErrorLookupClass controller;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.RadioButton rbZalberix;
        private System.Windows.Forms.RadioButton rbFanucMotomanDecimal;
        private PowerWaveManager.CustomControls.WebBrowserDblBuf webBrowserResults;
        public System.Windows.Forms.TextBox txtCode;
        public System.Windows.Forms.Button btnLookup;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMain;
        private System.Windows.Forms.GroupBox gbEventType;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelEventType;

        /// <summary>
        /// Localized labels overwrite the designer texts after InitializeComponent has created the
        /// controls, and the controller is created last.
        /// </summary>
        public ErrorLookupForm()
        {
            InitializeComponent();
            this.FixDialogFont();
            this.btnLookup.Text = Localizer.GetLocalizedUIString("lookup_btnLookup");
            this.rbFanucMotomanDecimal.Text = Localizer.GetLocalizedUIString("lookup_rbFanucMotoman");
            this.rbZalberix.Text = Localizer.GetLocalizedUIString("lookup_rbZalberix");
            this.lblInfo.Text = Localizer.GetLocalizedUIString("lookup_lblInfo");
            this.gbEventType.Text = Localizer.GetLocalizedUIString("msg_errorLookupEvent");
            this.controller = new ErrorLookupClass();
        }

        /// <summary>
        /// Puts the cursor in the code box so a code can be typed as soon as the page loads.
        /// </summary>
        private void ErrorLookupForm_Load(object sender, EventArgs e)
        {
            this.txtCode.Focus();
        }

        /// <summary>
        /// Public so the Enter key handler in txtCode_KeyDown can run the same path; an empty code
        /// returns at once and leaves the previous page in the browser.
        /// </summary>
        public void btnLookup_Click(object sender, EventArgs e) 
        {
            if (this.txtCode.Text == String.Empty) return;
            String errorText = string.Empty;
            // Any exception from the lookup is logged at Error level and leaves errorText empty,
            // so the user sees the not-found message rather than an error.
            try
            {
                errorText = controller.GetHTML(this.rbZalberix.Checked, this.txtCode.Text);                
            }
            catch(Exception error)
            {
                Program.Log(error, TraceEventType.Error);
            }
            if (errorText.Length == 0) 
                errorText = "<em>" + Localizer.GetLocalizedUIString("error_codeNotFound") + "</em>";
            // Only the exact text "526" with rbZalberix checked matches, so "0526" or " 526" does
            // not. This replaces whatever the lookup returned.
            if (this.rbZalberix.Checked && this.txtCode.Text == "526")
            {
                errorText = "<h2>Event 526</h2><table border=\"1\" cellpadding=\"4\" style=\"border-collapse: collapse; border: 1px dotted #000000;\">\n<tr bgcolor=\"#ffffef\"><td><strong>Event</strong></td><td width=\"100%\">Servo Motor Fault</td></tr>\n<tr bgcolor=\"#efefff\"><td><strong>Description</strong></td><td>A Servo Motor Controller generated a fault. Look at code in additional data field for details on the specific error generated. This data is formatted as cc cc aa 0 where aa is the address of the controller and cc cc are the last four digits of the error codes listed below.  An address of 0x7F(127) represents the pull motor and 0x7E(126) represents the push motor.<br><b>Select \"Decoder Guide\" button below to view a guide on decoding this code.</b><br><br><ins><b>Common Error Codes and Meaning:</b></ins><br><b>21 8311</b>- <ins>Current exceeded peak limit</ins> - The motor current exceded the motor's rated peak value, but is not high enough to constitute a phase-to-phase short. Drive may not be programmed with correct tuning gains.<br><b>81 7381</b>- <ins>Hall sensor speed is too high</ins>- There is a problem with the hall sensor feedback from the motor to the controller. This is typically caused by a problem with the 14-pin though-the-arm cable that connects the motor back to the rear feeder where the controllers are housed. Make sure the drain wires at each end of the cable that are connected to the connector body are intact, and if so, see if swapping the cable resolves the issue. If there is a large source of noise nearby, such as a HF TIG maciine, make sure that it is properly gournded, and that the SA rear feeder has been outfitted with the torroid on the feedback lines inside the controller's compartment of the rear feeder which was introduced in October 2016.<br><b>21 7121</b>- <ins>Motor overload</ins>- The motor is being stalled, specifically the current draw has exceeded 75% of the motor's rated limit and the speed has dropped below 20IPM for 3 seconds. To protect the motor from overheading, it has shut itself down. If the error occurs on the rear motor common causes are the red feedplate cover being installed backwards (the stickers should face out), a birds-nest in the feedplate or liner, or that the force required to pull the wire to the feeder from its packaging is too great. If occuring on the front motor, this error is normally caused by the wire fusing to the tip, excessive stubbing into the plate, or the wrong sized contact tip. If feeding aluminum wire, must also be sure that they are not using 5xxx alloy tips with 4xxx alloy wire.<br><b>03 2340</b>- <ins>Motor Shorted</ins>- The 6-pin though-the-arm cable (if error occurs on pull motor), or the motor itself has developed a phase-to-phase short, the drive will not operate until the short is cleared.<br><b>81 7300</b>- <ins>Main feedback error</ins>- The motor controller is not getting proper feedback from the motor's encoder. The motor feedback cabling or the encoder itself has developed a problem.</td></tr>\n<tr bgcolor=\"#efffef\"><td><strong><nobr>Possible Solution 1</nobr></strong></td><td>If the problem persists, contact the Service Department.</td></tr>\n</table>";
                // AddAuxDocButton does nothing once the panel already has four rows, so repeated
                // lookups of 526 never add a second button.
                AddAuxDocButton("Decoder Guide");
            }
            else if (this.tableLayoutPanelMain.RowCount >= 4)
            {
                // Any other lookup drops the extra row, so the decoder button appears only next to
                // the 526 page.
                RemoveAuxDocButton();
            }
            // Setting DocumentText replaces the whole page; the code text is then selected so the
            // next code can be typed straight over it.
            this.webBrowserResults.DocumentText = errorText;
            this.webBrowserResults.AllowWebBrowserDrop = false;
            this.txtCode.SelectAll();
            this.txtCode.Focus();
        }
        /// <summary>
        /// Grows the panel from 3 to 4 rows with an auto-sized row style and places a bold button
        /// in column 0 of the new row (RowCount - 1 = 3).
        /// </summary>
        private void AddAuxDocButton(string buttonText)
        {
            if (this.tableLayoutPanelMain.RowCount < 4)
            {
                this.tableLayoutPanelMain.RowCount = 4;
                this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
                Button button = new Button() {Text = buttonText, AutoSize = true, Anchor = System.Windows.Forms.AnchorStyles.Bottom, Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold)};
                button.Click += AuxButton_Click;
                this.tableLayoutPanelMain.Controls.Add(button, 0, this.tableLayoutPanelMain.RowCount - 1);
            }
        }
        /// <summary>
        /// Reverses AddAuxDocButton: every column of row 3 is cleared and RowCount goes back from 4
        /// to 3, so AddAuxDocButton's check passes again on the next 526 lookup.
        /// </summary>
        private void RemoveAuxDocButton()
        {
            if (this.tableLayoutPanelMain.RowCount != 3)
            {
                for (int i = 0; i < this.tableLayoutPanelMain.ColumnCount; i++) 
                {
                    System.Windows.Forms.Control control = this.tableLayoutPanelMain.GetControlFromPosition(i, 3);
                    this.tableLayoutPanelMain.Controls.Remove(control);
                }
                this.tableLayoutPanelMain.RowCount -= 1;
            }
        }

        /// <summary>
        /// Writes the embedded PDF bytes to a random name with a .pdf extension in the temp folder
        /// and hands the path to Process.Start, which opens it with the program the system
        /// associates with .pdf files. Any failure is swallowed, so the click then has no visible
        /// effect.
        /// </summary>
        private void AuxButton_Click(object sender, EventArgs e)
        {
            try
            {
                string tempFileName = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".pdf");
                byte[] resources = Properties.Resources.Error_526_Decoder_Ring;
                File.WriteAllBytes(tempFileName, resources);
                System.Diagnostics.Process process = System.Diagnostics.Process.Start(tempFileName);
                // Start can return null when no new process is tied to the document; then no
                // Exited handler is attached and the temp file stays behind.
                if (process != null)
                {
                    process.EnableRaisingEvents = true;
                    // When the viewer process exits the temp file is deleted, and a failed delete
                    // is ignored.
                    process.Exited += (s, ea) =>
                    {
                        try { File.Delete(tempFileName); }
                        catch (Exception) { }
                    };
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Enter in the code box runs the same lookup as clicking the button, passing btnLookup as
        /// the sender.
        /// </summary>
        private void txtCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                this.btnLookup_Click(this.btnLookup, new EventArgs());
        }

        /// <summary>
        /// Releases the designer components container before the base form does its own cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ErrorLookupForm));
            this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
            this.lblInfo = new System.Windows.Forms.Label();
            this.webBrowserResults = new PowerWaveManager.CustomControls.WebBrowserDblBuf();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.btnLookup = new System.Windows.Forms.Button();
            this.gbEventType = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelEventType = new System.Windows.Forms.TableLayoutPanel();
            this.rbZalberix = new System.Windows.Forms.RadioButton();
            this.rbFanucMotomanDecimal = new System.Windows.Forms.RadioButton();
            this.tableLayoutPanelMain.SuspendLayout();
            this.gbEventType.SuspendLayout();
            this.tableLayoutPanelEventType.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanelMain
            // 
            this.tableLayoutPanelMain.AutoSize = true;
            this.tableLayoutPanelMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelMain.ColumnCount = 4;
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.Controls.Add(this.lblInfo, 0, 0);
            this.tableLayoutPanelMain.Controls.Add(this.webBrowserResults, 0, 2);
            this.tableLayoutPanelMain.Controls.Add(this.txtCode, 0, 1);
            this.tableLayoutPanelMain.Controls.Add(this.btnLookup, 1, 1);
            this.tableLayoutPanelMain.Controls.Add(this.gbEventType, 2, 1);
            this.tableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelMain.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tableLayoutPanelMain.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            this.tableLayoutPanelMain.RowCount = 3;
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMain.Size = new System.Drawing.Size(800, 550);
            this.tableLayoutPanelMain.TabIndex = 5;
            // 
            // lblInfo
            // 
            this.lblInfo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblInfo.AutoEllipsis = true;
            this.lblInfo.AutoSize = true;
            this.tableLayoutPanelMain.SetColumnSpan(this.lblInfo, 3);
            this.lblInfo.Location = new System.Drawing.Point(3, 3);
            this.lblInfo.Margin = new System.Windows.Forms.Padding(3);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(345, 13);
            this.lblInfo.TabIndex = 1;
            this.lblInfo.Text = "Enter the error code below to obtain detailed information about the error.";
            this.lblInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // webBrowserResults
            // 
            this.webBrowserResults.AllowWebBrowserDrop = false;
            this.tableLayoutPanelMain.SetColumnSpan(this.webBrowserResults, 4);
            this.webBrowserResults.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowserResults.Location = new System.Drawing.Point(3, 93);
            this.webBrowserResults.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowserResults.Name = "webBrowserResults";
            this.webBrowserResults.ScriptErrorsSuppressed = true;
            this.webBrowserResults.Size = new System.Drawing.Size(794, 454);
            this.webBrowserResults.TabIndex = 4;
            this.webBrowserResults.WebBrowserShortcutsEnabled = false;
            // 
            // txtCode
            // 
            this.txtCode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtCode.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.txtCode.Location = new System.Drawing.Point(3, 39);
            this.txtCode.MinimumSize = new System.Drawing.Size(120, 4);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(120, 30);
            this.txtCode.TabIndex = 0;
            this.txtCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCode_KeyDown);
            // 
            // btnLookup
            // 
            this.btnLookup.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnLookup.AutoSize = true;
            this.btnLookup.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnLookup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLookup.Image = ((System.Drawing.Image)(resources.GetObject("btnLookup.Image")));
            this.btnLookup.Location = new System.Drawing.Point(129, 36);
            this.btnLookup.Name = "btnLookup";
            this.btnLookup.Padding = new System.Windows.Forms.Padding(3);
            this.btnLookup.Size = new System.Drawing.Size(88, 36);
            this.btnLookup.TabIndex = 1;
            this.btnLookup.Text = "Lookup";
            this.btnLookup.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnLookup.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnLookup.UseVisualStyleBackColor = true;
            this.btnLookup.Click += new System.EventHandler(this.btnLookup_Click);
            // 
            // gbEventType
            // 
            this.gbEventType.AutoSize = true;
            this.gbEventType.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbEventType.Controls.Add(this.tableLayoutPanelEventType);
            this.gbEventType.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbEventType.Location = new System.Drawing.Point(223, 22);
            this.gbEventType.Name = "gbEventType";
            this.gbEventType.Size = new System.Drawing.Size(187, 65);
            this.gbEventType.TabIndex = 2;
            this.gbEventType.TabStop = false;
            this.gbEventType.Text = "Event";
            // 
            // tableLayoutPanelEventType
            // 
            this.tableLayoutPanelEventType.AutoSize = true;
            this.tableLayoutPanelEventType.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelEventType.ColumnCount = 1;
            this.tableLayoutPanelEventType.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelEventType.Controls.Add(this.rbZalberix, 0, 0);
            this.tableLayoutPanelEventType.Controls.Add(this.rbFanucMotomanDecimal, 0, 1);
            this.tableLayoutPanelEventType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelEventType.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanelEventType.Name = "tableLayoutPanelEventType";
            this.tableLayoutPanelEventType.RowCount = 2;
            this.tableLayoutPanelEventType.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelEventType.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelEventType.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelEventType.Size = new System.Drawing.Size(181, 46);
            this.tableLayoutPanelEventType.TabIndex = 4;
            // 
            // rbZalberix
            // 
            this.rbZalberix.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rbZalberix.AutoSize = true;
            this.rbZalberix.Checked = true;
            this.rbZalberix.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbZalberix.Location = new System.Drawing.Point(3, 3);
            this.rbZalberix.Name = "rbZalberix";
            this.rbZalberix.Size = new System.Drawing.Size(148, 17);
            this.rbZalberix.TabIndex = 2;
            this.rbZalberix.TabStop = true;
            this.rbZalberix.Text = "Zalberix event or fatal error";
            this.rbZalberix.UseVisualStyleBackColor = true;
            // 
            // rbFanucMotomanDecimal
            // 
            this.rbFanucMotomanDecimal.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rbFanucMotomanDecimal.AutoSize = true;
            this.rbFanucMotomanDecimal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbFanucMotomanDecimal.Location = new System.Drawing.Point(3, 26);
            this.rbFanucMotomanDecimal.Name = "rbFanucMotomanDecimal";
            this.rbFanucMotomanDecimal.Size = new System.Drawing.Size(175, 17);
            this.rbFanucMotomanDecimal.TabIndex = 3;
            this.rbFanucMotomanDecimal.Text = "FANUC/Motoman 'IXVIRO' event";
            this.rbFanucMotomanDecimal.UseVisualStyleBackColor = true;
            // 
            // ErrorLookupForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(800, 550);
            this.Controls.Add(this.tableLayoutPanelMain);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ErrorLookupForm";
            this.Text = "ErrorLookupForm";
            this.Load += new System.EventHandler(this.ErrorLookupForm_Load);
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.tableLayoutPanelMain.PerformLayout();
            this.gbEventType.ResumeLayout(false);
            this.gbEventType.PerformLayout();
            this.tableLayoutPanelEventType.ResumeLayout(false);
            this.tableLayoutPanelEventType.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
