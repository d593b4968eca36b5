/*
 * Error dialog that shows a caption, a message and optional details that can be expanded. The
 * constructor fills in the text, disables the details button when there are no details, starts
 * collapsed and sizes the client area to the bottom of the main layout. Each click on the details
 * button shows or hides the details box, resizes the form and swaps the button label. Enter or
 * Escape closes the dialog with OK.
 */
using System;
using System.Windows.Forms;

namespace CommandCenter
{
    public partial class ErrorForm : Form
    {
        /// <summary>
        /// True while the details box is expanded; it is flipped at the end of each click.
        /// </summary>
        private Boolean showingDetails = false;

        public ErrorForm(string caption, string errorText, string errorDetails)
        {
            InitializeComponent();
            GarroRix.GARSAREXFunctions.FixDialogFont(this);
            Text = caption;
            lblError.Text = errorText;
            txtDetails.Text = errorDetails;
            // Null or empty details keep the button disabled, so the box can never be expanded.
            if (String.IsNullOrEmpty(errorDetails))
                btnShowDetails.Enabled = false;

            showingDetails = false;

            txtDetails.Enabled = txtDetails.Visible = false;
            // The height comes from the bottom of the main layout, so the form shrinks to fit the
            // collapsed content.
            ClientSize = new System.Drawing.Size(ClientSize.Width, tableLayoutPanelMain.Top + tableLayoutPanelMain.Height);

            Refresh();
        }
        /// <summary>
        /// Sets the button and the box together; it does not change showingDetails or resize the
        /// form.
        /// </summary>
        public void ShowDetails(Boolean showDetails)
        {
            btnShowDetails.Visible = showDetails;
            btnShowDetails.Enabled = showDetails;
            txtDetails.Visible = showDetails;
            txtDetails.Enabled = showDetails;
        }
        public void SetErrorImage(System.Drawing.Image error_image) 
        {
            // A null image hides the icon box instead of clearing it.
            if (error_image != null)
            {
                pbErrorIcon.Image = error_image;
                pbErrorIcon.Enabled = pbErrorIcon.Visible = true;
            }
            else
                pbErrorIcon.Enabled = pbErrorIcon.Visible = false;
        }

        private void btnShowDetails_Click(object sender, EventArgs e)
        {
            if (showingDetails)
            {
                txtDetails.Enabled = txtDetails.Visible = false;
                ClientSize = new System.Drawing.Size(ClientSize.Width, tableLayoutPanelMain.Top + tableLayoutPanelMain.Height);
                btnShowDetails.Text = "Show &Details";
            }
            else
            {
                txtDetails.Enabled = txtDetails.Visible = true;
                ClientSize = new System.Drawing.Size(ClientSize.Width, tableLayoutPanelMain.Top + tableLayoutPanelMain.Height);
                btnShowDetails.Text = "Hide &Details";
            }
            Refresh();
            // Flipped after resizing, so the if above tests the state before this click.
            showingDetails = !showingDetails;
        }

        private void ErrorForm_KeyDown(object sender, KeyEventArgs e)
        {
            // Both keys return OK; this dialog has no Cancel result.
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Escape)
                this.DialogResult = DialogResult.OK;
        }
    }
}
