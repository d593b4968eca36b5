/*
 * Prompt dialog: on activation the text is selected and focused so typing replaces it. Enter
 * closes with OK and Escape with Cancel. Each paint draws the system question icon at (16,16).
 */
using System;
using System.Windows.Forms;

namespace CommandCenter
{
    public partial class InputBoxForm : Form
    {
        public InputBoxForm()
        {
            InitializeComponent();
        }
        private void InputBoxForm_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.DrawIcon(System.Drawing.SystemIcons.Question, 16, 16);
        }

        private void InputBoxForm_Activated(object sender, EventArgs e)
        {
            txtValue.SelectAll();
            txtValue.Focus();
        }

        private void txtValue_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.DialogResult = DialogResult.OK;
                return;
            }
            if (e.KeyCode == Keys.Escape)
                this.DialogResult = DialogResult.Cancel;
        }
    }
}
