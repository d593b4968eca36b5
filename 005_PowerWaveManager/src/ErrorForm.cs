/*
 * Modal error dialog that shows a caption, a message and an optional details text box, which
 * starts hidden and is toggled by the details button. The constructor fills in the texts, falling
 * back to fixed English button labels when localization throws, and fits the form's height to the
 * main layout panel. Each click on the details button flips showingDetails and resizes the form
 * again, while SetErrorImage shows or collapses the icon pane of the split container. Pressing
 * Enter or Escape anywhere in the form gives the same OK result as the OK button.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GarroRix;


namespace PowerWaveManager
{
    public class ErrorForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// True while txtDetails is shown; only btnShowDetails_Click flips it, and the constructor
        /// starts it false to match the hidden details box.
        /// </summary>
        private Boolean showingDetails;

        #region Windows Form Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnShowDetails;
        public System.Windows.Forms.TextBox txtDetails;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMain;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelButtons;
        public System.Windows.Forms.Label lblError;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelError;
        private System.Windows.Forms.SplitContainer splitContainerError;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.PictureBox pbErrorIcon;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ErrorForm));
            this.btnOk = new System.Windows.Forms.Button();
            this.btnShowDetails = new System.Windows.Forms.Button();
            this.txtDetails = new System.Windows.Forms.TextBox();
            this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelError = new System.Windows.Forms.TableLayoutPanel();
            this.splitContainerError = new System.Windows.Forms.SplitContainer();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.pbErrorIcon = new System.Windows.Forms.PictureBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.lblError = new System.Windows.Forms.Label();
            this.tableLayoutPanelButtons = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelMain.SuspendLayout();
            this.tableLayoutPanelError.SuspendLayout();
            this.splitContainerError.Panel1.SuspendLayout();
            this.splitContainerError.Panel2.SuspendLayout();
            this.splitContainerError.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbErrorIcon)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.MinimumSize = new System.Drawing.Size(90, 25);
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = false;
            // 
            // btnShowDetails
            // 
            resources.ApplyResources(this.btnShowDetails, "btnShowDetails");
            this.btnShowDetails.MinimumSize = new System.Drawing.Size(0, 25);
            this.btnShowDetails.Name = "btnShowDetails";
            this.btnShowDetails.UseVisualStyleBackColor = false;
            this.btnShowDetails.Click += new System.EventHandler(this.btnShowDetails_Click);
            // 
            // txtDetails
            // 
            resources.ApplyResources(this.txtDetails, "txtDetails");
            this.txtDetails.Name = "txtDetails";
            this.txtDetails.ReadOnly = true;
            // 
            // tableLayoutPanelMain
            // 
            resources.ApplyResources(this.tableLayoutPanelMain, "tableLayoutPanelMain");
            this.tableLayoutPanelMain.Controls.Add(this.tableLayoutPanelError, 0, 0);
            this.tableLayoutPanelMain.Controls.Add(this.txtDetails, 0, 1);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            // 
            // tableLayoutPanelError
            // 
            resources.ApplyResources(this.tableLayoutPanelError, "tableLayoutPanelError");
            this.tableLayoutPanelError.Controls.Add(this.splitContainerError, 0, 0);
            this.tableLayoutPanelError.Controls.Add(this.tableLayoutPanelButtons, 0, 1);
            this.tableLayoutPanelError.Name = "tableLayoutPanelError";
            // 
            // splitContainerError
            // 
            this.splitContainerError.BackColor = System.Drawing.SystemColors.Window;
            this.tableLayoutPanelError.SetColumnSpan(this.splitContainerError, 2);
            resources.ApplyResources(this.splitContainerError, "splitContainerError");
            this.splitContainerError.Name = "splitContainerError";
            // 
            // splitContainerError.Panel1
            // 
            this.splitContainerError.Panel1.Controls.Add(this.tableLayoutPanel1);
            // 
            // splitContainerError.Panel2
            // 
            this.splitContainerError.Panel2.Controls.Add(this.tableLayoutPanel2);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.pbErrorIcon, 0, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // pbErrorIcon
            // 
            resources.ApplyResources(this.pbErrorIcon, "pbErrorIcon");
            this.pbErrorIcon.Name = "pbErrorIcon";
            this.pbErrorIcon.TabStop = false;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.lblError, 0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // lblError
            // 
            this.lblError.AutoEllipsis = true;
            this.lblError.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.lblError, "lblError");
            this.lblError.Name = "lblError";
            // 
            // tableLayoutPanelButtons
            // 
            resources.ApplyResources(this.tableLayoutPanelButtons, "tableLayoutPanelButtons");
            this.tableLayoutPanelError.SetColumnSpan(this.tableLayoutPanelButtons, 2);
            this.tableLayoutPanelButtons.Controls.Add(this.btnShowDetails, 0, 0);
            this.tableLayoutPanelButtons.Controls.Add(this.btnOk, 1, 0);
            this.tableLayoutPanelButtons.Name = "tableLayoutPanelButtons";
            // 
            // ErrorForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tableLayoutPanelMain);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ErrorForm";
            this.ShowIcon = false;
            this.TopMost = true;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ErrorForm_KeyDown);
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.tableLayoutPanelMain.PerformLayout();
            this.tableLayoutPanelError.ResumeLayout(false);
            this.tableLayoutPanelError.PerformLayout();
            this.splitContainerError.Panel1.ResumeLayout(false);
            this.splitContainerError.Panel1.PerformLayout();
            this.splitContainerError.Panel2.ResumeLayout(false);
            this.splitContainerError.Panel2.PerformLayout();
            this.splitContainerError.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbErrorIcon)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanelButtons.ResumeLayout(false);
            this.tableLayoutPanelButtons.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #region Public members

        /// <summary>
        /// Localized button texts are read first; if either lookup throws, both buttons get the
        /// fixed English labels. Null or empty errorDetails disables the details button, so the
        /// hidden box cannot be opened. The final resize runs after txtDetails is hidden and sets
        /// the client height to the bottom edge of tableLayoutPanelMain (its Top plus Height),
        /// keeping the width.
        /// </summary>
        public ErrorForm(string caption, string errorText, string errorDetails)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            this.FixDialogFont();
            try
            {
                this.btnOk.Text = Localizer.GetLocalizedUIString("msg_ok");
                this.btnShowDetails.Text = Localizer.GetLocalizedUIString("error_showDetails");
            }
            catch
            {
                this.btnOk.Text = "OK";
                this.btnShowDetails.Text = "Show Details";
            }
            this.Text = caption;
            this.lblError.Text = errorText;
            this.txtDetails.Text = errorDetails;
            if (String.IsNullOrEmpty(errorDetails))
                this.btnShowDetails.Enabled = false;
            this.showingDetails = false;
            this.txtDetails.Enabled = this.txtDetails.Visible = false;
            this.ClientSize = new Size(this.ClientSize.Width, this.tableLayoutPanelMain.Top + this.tableLayoutPanelMain.Height);
            this.Refresh();
        }

        /// <summary>
        /// Sets the details button and text box visible and enabled together, without touching
        /// showingDetails or the form size, so a later click still toggles from the flag's current
        /// value.
        /// </summary>
        public void ShowDetails(bool showDetails)
        {
            this.btnShowDetails.Visible = showDetails;
            this.btnShowDetails.Enabled = showDetails;
            this.txtDetails.Visible = showDetails;
            this.txtDetails.Enabled = showDetails;
        }

        /// <summary>
        /// A null image hides the icon and collapses the first split panel so the message gets the
        /// whole width; otherwise the splitter goes to the right edge of tableLayoutPanel1, e.g. X
        /// 3 and width 48 give a distance of 51.
        /// </summary>
        public void SetErrorImage(Image error_image)
        {
            if (error_image != null)
            {
                this.pbErrorIcon.Image = error_image;
                this.pbErrorIcon.Enabled = this.pbErrorIcon.Visible = true;
                this.splitContainerError.Panel1Collapsed = false;
                this.splitContainerError.SplitterDistance = this.tableLayoutPanel1.Width + this.tableLayoutPanel1.Location.X;
            }
            else
            {
                pbErrorIcon.Enabled = pbErrorIcon.Visible =  false;
                this.splitContainerError.Panel1Collapsed = true;
                this.splitContainerError.SplitterDistance = 0;
            }
        }
        #endregion

        #region Private members
        private void btnShowDetails_Click(object sender, EventArgs e)
        {
            // The flag's value before the click picks the branch: it starts false, so the first
            // click shows the details and sets the hide label, and the flip at the end makes it
            // true.
            if (showingDetails)
            {
                txtDetails.Enabled = txtDetails.Visible = false;
                // Recomputed after the visibility change so the client height ends at the main
                // panel's current bottom edge.
                this.ClientSize = new Size(this.ClientSize.Width, this.tableLayoutPanelMain.Top + this.tableLayoutPanelMain.Height);
                try
                {
                    btnShowDetails.Text = Localizer.GetLocalizedUIString("error_showDetails");
                    // An empty localized string falls back to the English label, whose ampersand
                    // makes D the access key.
                    if (btnShowDetails.Text.Equals(String.Empty))
                        btnShowDetails.Text = "Show &Details";
                }
                catch
                {
                    btnShowDetails.Text = "Show &Details";
                }
            }
            else
            {
                txtDetails.Enabled = txtDetails.Visible = true;
                this.ClientSize = new Size(this.ClientSize.Width, this.tableLayoutPanelMain.Top + this.tableLayoutPanelMain.Height);

                try
                {
                    btnShowDetails.Text = Localizer.GetLocalizedUIString("error_hideDetails");
                    if (btnShowDetails.Text.Equals(String.Empty))
                        btnShowDetails.Text = "Hide &Details";
                }
                catch
                {
                    btnShowDetails.Text = "Hide &Details";
                }
            }
            this.Refresh();
            // Flipped only after the UI is updated, so both branches read the old state.
            showingDetails = !showingDetails;
        }

        private void ErrorForm_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set in InitializeComponent, so these keys reach this handler even when
            // a button or the text box has focus; setting DialogResult closes a form shown with
            // ShowDialog.
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Escape)
                this.DialogResult = DialogResult.OK;
        }
        #endregion
    }
}
