using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace GarroRix
{
/// <summary>
/// Look-and-feel helpers the forms call from their constructors.
/// </summary>
public static class GARSAREXFunctions
{
    [DllImport("uxtheme.dll", CharSet = CharSet.Unicode)]
    private static extern int SetWindowTheme(IntPtr hWnd, string pszSubAppName, string pszSubIdList);

    /// <summary>
    /// Gives the form the system's dialog font, keeping its size and style.
    /// </summary>
    public static void FixDialogFont(this Form form) {
        Font dialogFont = SystemFonts.MessageBoxFont;
        if (dialogFont != null)
            form.Font = new Font(dialogFont.FontFamily, form.Font.Size, form.Font.Style);
    }

    /// <summary>
    /// Draws lists and trees with the system's explorer theme where Windows has one.
    /// </summary>
    public static void FixWindowTheme(this Control control) {
        if (Environment.OSVersion.Platform != PlatformID.Win32NT || Environment.OSVersion.Version.Major < 6)
            return;
        SetWindowTheme(control.Handle, "explorer", null);
    }
}

/// <summary>
/// Shows a busy animation: the frames of AnimationImage, each AnimationSize wide, in turn.
/// </summary>
public class WaitAnimation : Control
{
    private readonly Timer timer = new Timer();
    private Image animationImage;
    private int frame;

    public WaitAnimation() {
        SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
        timer.Interval = 80;
        timer.Tick += (s, e) => { frame++; Invalidate(); };
    }

    public Size AnimationSize { get; set; } = new Size(32, 32);

    public Image AnimationImage {
        get { return animationImage; }
        set { animationImage = value; frame = 0; Invalidate(); }
    }

    public bool Animate {
        get { return timer.Enabled; }
        set {
            timer.Enabled = value;
            if (value)
                Visible = true;
            Invalidate();
        }
    }

    protected override void OnPaint(PaintEventArgs e) {
        base.OnPaint(e);
        if (animationImage == null || !timer.Enabled || AnimationSize.Width <= 0)
            return;
        int frames = Math.Max(1, animationImage.Width / AnimationSize.Width);
        Rectangle source = new Rectangle((frame % frames) * AnimationSize.Width, 0, AnimationSize.Width, Math.Min(AnimationSize.Height, animationImage.Height));
        e.Graphics.DrawImage(animationImage, new Rectangle(Point.Empty, AnimationSize), source, GraphicsUnit.Pixel);
    }

    protected override void Dispose(bool disposing) {
        if (disposing)
            timer.Dispose();
        base.Dispose(disposing);
    }
}
}
