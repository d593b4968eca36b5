/*
 * Prompt dialog: the caller sets lblPrompt's text, shows the form, then reads txtValue once the
 * result is known. The OK and Cancel buttons, or Enter and Escape in the text box, set
 * DialogResult. Button captions come from Localizer, and the layout comes from the form's
 * resources.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SubArcCellConfig
{
    public class InputBoxForm : Form
    {
        private IContainer components = (IContainer) null;
        private Button btnCancel;
        private Button buttonOK;
        public Label lblPrompt;
        private TableLayoutPanel tableLayoutPanelButtons;
        private TableLayoutPanel tableLayoutPanelMain;
        public TextBox txtValue;

        public InputBoxForm()
        {
            this.InitializeComponent();
            // Must run after InitializeComponent, because ApplyResources there sets the button
            // text that these localized captions replace.
            this.buttonOK.Text = Localizer.GetLocalizedUIString("msg_ok");
            this.buttonOK.Refresh();
            this.btnCancel.Text = Localizer.GetLocalizedUIString("msg_cancel");
            this.btnCancel.Refresh();
        }

        private void InputBoxForm_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.DrawIcon(SystemIcons.Question, 12, 12);
        }

        private void InputBoxForm_Activated(object sender, EventArgs e)
        {
            // Runs on every activation, so coming back to the dialog selects the whole value again
            // and typing replaces it.
            this.txtValue.SelectAll();
            this.txtValue.Focus();
        }

        private void txtValue_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.DialogResult = DialogResult.OK;
                return;
            }
            if (e.KeyCode != Keys.Escape)
                return;
            this.DialogResult = DialogResult.Cancel;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof (InputBoxForm));
            this.btnCancel = new Button();
            this.buttonOK = new Button();
            this.txtValue = new TextBox();
            this.lblPrompt = new Label();
            this.tableLayoutPanelButtons = new TableLayoutPanel();
            this.tableLayoutPanelMain = new TableLayoutPanel();
            this.tableLayoutPanelButtons.SuspendLayout();
            this.tableLayoutPanelMain.SuspendLayout();
            this.SuspendLayout();
            resources.ApplyResources((object) this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            resources.ApplyResources((object) this.buttonOK, "buttonOK");
            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.tableLayoutPanelMain.SetColumnSpan((Control) this.txtValue, 2);
            resources.ApplyResources((object) this.txtValue, "txtValue");
            this.txtValue.Name = "txtValue";
            this.txtValue.KeyDown += new KeyEventHandler(this.txtValue_KeyDown);
            resources.ApplyResources((object) this.lblPrompt, "lblPrompt");
            this.lblPrompt.AutoEllipsis = true;
            this.tableLayoutPanelMain.SetColumnSpan((Control) this.lblPrompt, 2);
            this.lblPrompt.Name = "lblPrompt";
            resources.ApplyResources((object) this.tableLayoutPanelButtons, "tableLayoutPanelButtons");
            this.tableLayoutPanelButtons.Controls.Add((Control) this.btnCancel, 1, 0);
            this.tableLayoutPanelButtons.Controls.Add((Control) this.buttonOK, 0, 0);
            this.tableLayoutPanelButtons.Name = "tableLayoutPanelButtons";
            resources.ApplyResources((object) this.tableLayoutPanelMain, "tableLayoutPanelMain");
            this.tableLayoutPanelMain.Controls.Add((Control) this.lblPrompt, 0, 0);
            this.tableLayoutPanelMain.Controls.Add((Control) this.txtValue, 0, 2);
            this.tableLayoutPanelMain.Controls.Add((Control) this.tableLayoutPanelButtons, 1, 3);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            resources.ApplyResources((object) this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add((Control) this.tableLayoutPanelMain);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = nameof (InputBoxForm);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Activated += new EventHandler(this.InputBoxForm_Activated);
            this.Paint += new PaintEventHandler(this.InputBoxForm_Paint);
            this.tableLayoutPanelButtons.ResumeLayout(false);
            this.tableLayoutPanelButtons.PerformLayout();
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.tableLayoutPanelMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
