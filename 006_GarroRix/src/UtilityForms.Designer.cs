using System;
using System.Windows.Forms;
using System.Drawing;

namespace GarroRix
{
public class ListViewDblBuf : ListView
{
    public ListViewDblBuf() {
        DoubleBuffered = true;
    }
}

public class SpinButton : UserControl
{
    private bool isHot = false;
    private System.Windows.Forms.VisualStyles.VisualStyleRenderer rendererUp = null;
    private System.Windows.Forms.VisualStyles.VisualStyleRenderer rendererDown = null;

    private System.ComponentModel.Container components = null;

    public SpinButton()
    {
        InitializeComponent();
        this.DoubleBuffered = true;
        if (Application.RenderWithVisualStyles == true && System.Windows.Forms.VisualStyles.VisualStyleRenderer.IsElementDefined(System.Windows.Forms.VisualStyles.VisualStyleElement.Spin.Up.Normal)) {
            this.rendererUp = new System.Windows.Forms.VisualStyles.VisualStyleRenderer(System.Windows.Forms.VisualStyles.VisualStyleElement.Spin.Up.Normal);
            this.rendererDown = new System.Windows.Forms.VisualStyles.VisualStyleRenderer(System.Windows.Forms.VisualStyles.VisualStyleElement.Spin.Down.Normal);
        }
    }

    protected override void OnPaint(PaintEventArgs e) {
        base.OnPaint(e);
        if (this.rendererUp != null) {
            Rectangle r = this.ClientRectangle;
            int half = r.Height / 2;
            this.rendererUp.DrawBackground(e.Graphics, new Rectangle(r.X, r.Y, r.Width, half));
            this.rendererDown.DrawBackground(e.Graphics, new Rectangle(r.X, r.Y + half, r.Width, r.Height - half));
        }
    }

    private void SpinButton_MouseEnter(object sender, System.EventArgs e) {
        if (!this.Enabled || this.rendererUp == null)
            return;

        this.rendererUp = new System.Windows.Forms.VisualStyles.VisualStyleRenderer(System.Windows.Forms.VisualStyles.VisualStyleElement.Spin.Up.Hot);
        this.rendererDown = new System.Windows.Forms.VisualStyles.VisualStyleRenderer(System.Windows.Forms.VisualStyles.VisualStyleElement.Spin.Down.Hot);
        this.isHot = true;
        this.Invalidate();
    }

    private void SpinButton_MouseLeave(object sender, System.EventArgs e) {
        if (!this.Enabled || this.rendererUp == null)
            return;
        this.isHot = false;
        this.rendererUp = new System.Windows.Forms.VisualStyles.VisualStyleRenderer(System.Windows.Forms.VisualStyles.VisualStyleElement.Spin.Up.Normal);
        this.rendererDown = new System.Windows.Forms.VisualStyles.VisualStyleRenderer(System.Windows.Forms.VisualStyles.VisualStyleElement.Spin.Down.Normal);
        this.Invalidate();
    }

    private void SpinButton_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
        if (!this.Enabled || this.rendererUp == null)
            return;
        this.rendererUp = new System.Windows.Forms.VisualStyles.VisualStyleRenderer(System.Windows.Forms.VisualStyles.VisualStyleElement.Spin.Up.Pressed);
        this.rendererDown = new System.Windows.Forms.VisualStyles.VisualStyleRenderer(System.Windows.Forms.VisualStyles.VisualStyleElement.Spin.Down.Pressed);
        this.Invalidate();
    }

    private void SpinButton_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e) {
        if (!this.Enabled || this.rendererUp == null)
            return;

        if (this.isHot) {
            this.rendererUp = new System.Windows.Forms.VisualStyles.VisualStyleRenderer(System.Windows.Forms.VisualStyles.VisualStyleElement.Spin.Up.Hot);
            this.rendererDown = new System.Windows.Forms.VisualStyles.VisualStyleRenderer(System.Windows.Forms.VisualStyles.VisualStyleElement.Spin.Down.Hot);
        } else {
            this.rendererUp = new System.Windows.Forms.VisualStyles.VisualStyleRenderer(System.Windows.Forms.VisualStyles.VisualStyleElement.Spin.Up.Normal);
            this.rendererDown = new System.Windows.Forms.VisualStyles.VisualStyleRenderer(System.Windows.Forms.VisualStyles.VisualStyleElement.Spin.Down.Normal);
        }
        this.Invalidate();
    }

    private void SpinButton_EnabledChanged(object sender, System.EventArgs e) {
        if (this.rendererUp == null)
            return;
        if (this.Enabled) {
            this.rendererUp = new System.Windows.Forms.VisualStyles.VisualStyleRenderer(System.Windows.Forms.VisualStyles.VisualStyleElement.Spin.Up.Normal);
            this.rendererDown = new System.Windows.Forms.VisualStyles.VisualStyleRenderer(System.Windows.Forms.VisualStyles.VisualStyleElement.Spin.Down.Normal);
        } else {
            this.rendererUp = new System.Windows.Forms.VisualStyles.VisualStyleRenderer(System.Windows.Forms.VisualStyles.VisualStyleElement.Spin.Up.Disabled);
            this.rendererDown = new System.Windows.Forms.VisualStyles.VisualStyleRenderer(System.Windows.Forms.VisualStyles.VisualStyleElement.Spin.Down.Disabled);
        }
        this.Invalidate();
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing) {
        if (disposing) {
            if (components != null) {
                components.Dispose();
            }
        }
        base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
            // 
            // SpinButton
            // 
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "SpinButton";
            this.Size = new System.Drawing.Size(82, 144);
            this.MouseLeave += new System.EventHandler(this.SpinButton_MouseLeave);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SpinButton_MouseDown);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.SpinButton_MouseUp);
            this.EnabledChanged += new System.EventHandler(this.SpinButton_EnabledChanged);
            this.MouseEnter += new System.EventHandler(this.SpinButton_MouseEnter);
            this.ResumeLayout(false);
        }
    #endregion
}
}
