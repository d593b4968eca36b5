/*
 * A fixed-size, centered dialog: Enter presses OK and Escape presses Cancel, and each button
 * closes it with its own DialogResult.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GarroRix
{
/// <summary>
/// Asks the user for the product key. VolumeSerialKey.CheckKey puts the machine's code in
/// txtKey, and stores what the user leaves there when the dialog closes with OK.
/// </summary>
public class VolumeSerialKeyForm : Form
{
    /// <summary>
    /// Public, unlike the other controls, so the code showing the dialog can fill and read the key.
    /// </summary>
    public TextBox txtKey;
    private Label lblKey;
    private Button btnOK;
    private Button btnCancel;

    public VolumeSerialKeyForm() {
        InitializeComponent();
    }

    private void InitializeComponent() {
        this.lblKey = new Label();
        this.txtKey = new TextBox();
        this.btnOK = new Button();
        this.btnCancel = new Button();
        this.SuspendLayout();
        this.lblKey.AutoSize = true;
        this.lblKey.Location = new Point(12, 12);
        this.lblKey.Name = "lblKey";
        this.lblKey.Text = "Enter the key for this computer:";
        this.txtKey.Location = new Point(12, 32);
        this.txtKey.Name = "txtKey";
        this.txtKey.Size = new Size(300, 20);
        this.btnOK.DialogResult = DialogResult.OK;
        this.btnOK.Location = new Point(156, 64);
        this.btnOK.Name = "btnOK";
        this.btnOK.Text = "OK";
        this.btnCancel.DialogResult = DialogResult.Cancel;
        this.btnCancel.Location = new Point(237, 64);
        this.btnCancel.Name = "btnCancel";
        this.btnCancel.Text = "Cancel";
        this.AcceptButton = this.btnOK;
        this.CancelButton = this.btnCancel;
        this.ClientSize = new Size(324, 99);
        this.Controls.AddRange(new Control[] { this.lblKey, this.txtKey, this.btnOK, this.btnCancel });
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "VolumeSerialKeyForm";
        this.StartPosition = FormStartPosition.CenterScreen;
        this.Text = "Product Key";
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
}
