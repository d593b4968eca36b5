/*
 * Shows a modal update prompt with an optional changes text and accept and cancel buttons, using
 * localized captions with built-in English fallbacks. The constructor builds the designer layout
 * and switches every nested control to the system message-box font family. It then fills the texts
 * and starts with the details box hidden and the client height fitted to the main layout panel.
 * The Show Details button toggles the details box and its own caption. Update closes the dialog
 * with Yes and Cancel closes it with No.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using GARSAREX;

namespace AppUpdater
{
	public class frmAutoUpdate : Form
	{
		private Button btnUpdate;
		private Button btnCancel;
		private Button btnShowDetails;
		private Label lblAppUpdateBannerBody;
		private Label lblInfo;
		/// <summary>
		/// True while the details box is shown; it is flipped at the end of each toggle.
		/// </summary>
		private bool showingDetails;
		private IContainer components;
		private TableLayoutPanel tableLayoutPanelMain;
		private Panel pnlMivaVioLogo;
		private TableLayoutPanel tableLayoutPanelButtons;
		private TableLayoutPanel tableLayoutPanelGroupedButtons;
		private RichTextBox richDetails;
		private TableLayoutPanel tableLayoutPanelMivaVioLogo;
		private Label lblAppUpdaterBannerTitle;

		//
		// Class initializer
		//
		public frmAutoUpdate(String caption, String UpdateText, String UpdateDetails, String accept)
		{
			InitializeComponent();
			// Runs after InitializeComponent so the controls it walks already exist.
			FixDialogFont(this);
			try
			{
				lblInfo.Text = UpdateText;
				richDetails.Text = UpdateDetails;
				btnUpdate.Text = accept;
				btnCancel.Text = Localizer.GetLocalizedUIString("msg_Cancel");
				btnShowDetails.Text = Localizer.GetLocalizedUIString("msg_showDetails");
				// An empty localized string falls back to the English caption; the ampersand marks
				// the access key.
				if (btnUpdate.Text.Equals(""))
				{
					btnUpdate.Text = "&Update";
				}
				if (btnCancel.Text.Equals(""))
				{
					btnCancel.Text = "&Cancel";
				}
				if (btnShowDetails.Text.Equals(""))
				{
					btnShowDetails.Text = "Show &Details";
				}
				showingDetails = false;
				richDetails.Enabled = richDetails.Visible = false;
				// Fits the client height to the bottom of the main layout panel after the details
				// box has been hidden.
				this.ClientSize = new Size(
					this.ClientSize.Width,
					tableLayoutPanelMain.Top + tableLayoutPanelMain.Height
				);
				Refresh();
			}
			catch
			{
				// If any step above throws, the buttons get fallback captions marked (c); the
				// texts and layout are still set again below.
				btnUpdate.Text = "&Update(c)";
				btnCancel.Text = "&Cancel(c)";
				btnShowDetails.Text = "Show &Details(c)";
			}
			Text = caption;
			// Both texts must be non-null, because ToString here would throw on null.
			lblInfo.Text = UpdateText.ToString();
			richDetails.Text = UpdateDetails.ToString();
			// With no details text the toggle button is disabled, so the details box cannot be
			// opened.
			if (String.IsNullOrEmpty(UpdateDetails))
			{
				btnShowDetails.Enabled = false;
			}
			showingDetails = false;
			richDetails.Enabled = richDetails.Visible = false;
			this.ClientSize = new Size(
				this.ClientSize.Width,
				tableLayoutPanelMain.Top + tableLayoutPanelMain.Height
			);
			Refresh();
		}

		private void AutoUpdateForm_Paint(Object sender, PaintEventArgs e)
		{
			e.Graphics.DrawIcon(SystemIcons.Exclamation, 16, 16);
		}

		private void btnShowDetails_Click(Object sender, EventArgs e)
		{
			// showingDetails still holds the state from before this click; it is flipped only
			// after the captions and size are updated.
			if (showingDetails)
			{
				richDetails.Enabled = richDetails.Visible = false;
				this.ClientSize = new Size(
					this.ClientSize.Width,
					tableLayoutPanelMain.Top + tableLayoutPanelMain.Height
				);
				try
				{
					btnShowDetails.Text = Localizer.GetLocalizedUIString("msg_showDetails");
					if (btnShowDetails.Text.Equals(""))
					{
						btnShowDetails.Text = "Show &Details";
					}
				}
				catch
				{
					btnShowDetails.Text = "Show &Details";
				}
			}
			else
			{
				richDetails.Enabled = richDetails.Visible = true;
				this.ClientSize = new Size(
					this.ClientSize.Width,
					tableLayoutPanelMain.Top + tableLayoutPanelMain.Height
				);
				try
				{
					btnShowDetails.Text = Localizer.GetLocalizedUIString("msg_hideDetails");
					if (btnShowDetails.Text.Equals(""))
					{
						btnShowDetails.Text = "Hide &Details";
					}
				}
				catch
				{
					btnShowDetails.Text = "Hide &Details";
				}
			}
			Refresh();
			showingDetails = !showingDetails;
		}

		private void AutoUpdateForm_KeyDown(Object sender, KeyEventArgs e)
		{
			if ((e.KeyCode == Keys.Enter) || (e.KeyCode == Keys.Escape))
			{
				this.DialogResult = DialogResult.OK;
			}
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAutoUpdate));
			this.btnUpdate = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnShowDetails = new System.Windows.Forms.Button();
			this.lblAppUpdateBannerBody = new System.Windows.Forms.Label();
			this.lblInfo = new System.Windows.Forms.Label();
			this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
			this.pnlMivaVioLogo = new System.Windows.Forms.Panel();
			this.tableLayoutPanelMivaVioLogo = new System.Windows.Forms.TableLayoutPanel();
			this.lblAppUpdaterBannerTitle = new System.Windows.Forms.Label();
			this.tableLayoutPanelButtons = new System.Windows.Forms.TableLayoutPanel();
			this.tableLayoutPanelGroupedButtons = new System.Windows.Forms.TableLayoutPanel();
			this.richDetails = new System.Windows.Forms.RichTextBox();
			this.tableLayoutPanelMain.SuspendLayout();
			this.pnlMivaVioLogo.SuspendLayout();
			this.tableLayoutPanelMivaVioLogo.SuspendLayout();
			this.tableLayoutPanelButtons.SuspendLayout();
			this.tableLayoutPanelGroupedButtons.SuspendLayout();
			this.SuspendLayout();
			//
			// btnUpdate
			//
			resources.ApplyResources(this.btnUpdate, "btnUpdate");
			this.btnUpdate.DialogResult = System.Windows.Forms.DialogResult.Yes;
			this.btnUpdate.Name = "btnUpdate";
			this.btnUpdate.UseVisualStyleBackColor = true;
			//
			// btnCancel
			//
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.No;
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			//
			// btnShowDetails
			//
			resources.ApplyResources(this.btnShowDetails, "btnShowDetails");
			this.btnShowDetails.AutoEllipsis = true;
			this.btnShowDetails.Name = "btnShowDetails";
			this.btnShowDetails.UseVisualStyleBackColor = true;
			this.btnShowDetails.Click += new System.EventHandler(this.btnShowDetails_Click);
			//
			// lblAppUpdateBannerBody
			//
			this.lblAppUpdateBannerBody.AutoEllipsis = true;
			resources.ApplyResources(this.lblAppUpdateBannerBody, "lblAppUpdateBannerBody");
			this.lblAppUpdateBannerBody.BackColor = System.Drawing.Color.Transparent;
			this.lblAppUpdateBannerBody.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblAppUpdateBannerBody.Name = "lblAppUpdateBannerBody";
			this.lblAppUpdateBannerBody.UseMnemonic = false;
			//
			// lblInfo
			//
			resources.ApplyResources(this.lblInfo, "lblInfo");
			this.lblInfo.AutoEllipsis = true;
			this.lblInfo.Name = "lblInfo";
			this.lblInfo.UseMnemonic = false;
			//
			// tableLayoutPanelMain
			//
			resources.ApplyResources(this.tableLayoutPanelMain, "tableLayoutPanelMain");
			this.tableLayoutPanelMain.Controls.Add(this.pnlMivaVioLogo, 0, 0);
			this.tableLayoutPanelMain.Controls.Add(this.lblInfo, 0, 1);
			this.tableLayoutPanelMain.Controls.Add(this.tableLayoutPanelButtons, 0, 2);
			this.tableLayoutPanelMain.Controls.Add(this.richDetails, 0, 3);
			this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
			//
			// pnlMivaVioLogo
			//
			this.pnlMivaVioLogo.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.pnlMivaVioLogo, "pnlMivaVioLogo");
			this.pnlMivaVioLogo.Controls.Add(this.tableLayoutPanelMivaVioLogo);
			this.pnlMivaVioLogo.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.pnlMivaVioLogo.Name = "pnlMivaVioLogo";
			//
			// tableLayoutPanelMivaVioLogo
			//
			resources.ApplyResources(this.tableLayoutPanelMivaVioLogo, "tableLayoutPanelMivaVioLogo");
			this.tableLayoutPanelMivaVioLogo.Controls.Add(this.lblAppUpdaterBannerTitle, 1, 2);
			this.tableLayoutPanelMivaVioLogo.Controls.Add(this.lblAppUpdateBannerBody, 2, 3);
			this.tableLayoutPanelMivaVioLogo.Name = "tableLayoutPanelMivaVioLogo";
			//
			// lblAppUpdaterBannerTitle
			//
			this.lblAppUpdaterBannerTitle.AutoEllipsis = true;
			resources.ApplyResources(this.lblAppUpdaterBannerTitle, "lblAppUpdaterBannerTitle");
			this.lblAppUpdaterBannerTitle.BackColor = System.Drawing.Color.Transparent;
			this.tableLayoutPanelMivaVioLogo.SetColumnSpan(this.lblAppUpdaterBannerTitle, 2);
			this.lblAppUpdaterBannerTitle.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblAppUpdaterBannerTitle.Name = "lblAppUpdaterBannerTitle";
			this.lblAppUpdaterBannerTitle.UseMnemonic = false;
			//
			// tableLayoutPanelButtons
			//
			resources.ApplyResources(this.tableLayoutPanelButtons, "tableLayoutPanelButtons");
			this.tableLayoutPanelButtons.Controls.Add(this.tableLayoutPanelGroupedButtons, 2, 0);
			this.tableLayoutPanelButtons.Controls.Add(this.btnShowDetails, 0, 0);
			this.tableLayoutPanelButtons.Name = "tableLayoutPanelButtons";
			//
			// tableLayoutPanelGroupedButtons
			//
			resources.ApplyResources(this.tableLayoutPanelGroupedButtons, "tableLayoutPanelGroupedButtons");
			this.tableLayoutPanelGroupedButtons.Controls.Add(this.btnCancel, 1, 0);
			this.tableLayoutPanelGroupedButtons.Controls.Add(this.btnUpdate, 0, 0);
			this.tableLayoutPanelGroupedButtons.Name = "tableLayoutPanelGroupedButtons";
			//
			// richDetails
			//
			this.richDetails.AcceptsTab = true;
			this.richDetails.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.richDetails, "richDetails");
			this.richDetails.EnableAutoDragDrop = true;
			this.richDetails.Name = "richDetails";
			this.richDetails.ReadOnly = true;
			this.richDetails.ShortcutsEnabled = false;
			this.richDetails.TabStop = false;
			//
			// frmAutoUpdate
			//
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			resources.ApplyResources(this, "$this");
			this.ControlBox = false;
			this.Controls.Add(this.tableLayoutPanelMain);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmAutoUpdate";
			this.tableLayoutPanelMain.ResumeLayout(false);
			this.tableLayoutPanelMain.PerformLayout();
			this.pnlMivaVioLogo.ResumeLayout(false);
			this.tableLayoutPanelMivaVioLogo.ResumeLayout(false);
			this.tableLayoutPanelMivaVioLogo.PerformLayout();
			this.tableLayoutPanelButtons.ResumeLayout(false);
			this.tableLayoutPanelButtons.PerformLayout();
			this.tableLayoutPanelGroupedButtons.ResumeLayout(false);
			this.tableLayoutPanelGroupedButtons.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		public void FixDialogFont(Control c0)
		{
			// Recurses depth-first through all nested controls. Each control keeps its size and
			// style and only the font family changes; c0 itself keeps its own font.
			foreach (Control c in c0.Controls)
			{
				//
				// Use the system message box font family for all controls
				Font f = c.Font;
				// For example, a 9-point bold label stays 9-point bold but takes the message-box
				// font family.
				c.Font = new Font(
					SystemFonts.MessageBoxFont.FontFamily.Name,
					f.Size,
					f.Style
				);
				//
				// Go through child controls also
				if (c.Controls.Count > 0)
				{
					FixDialogFont(c);
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
