/*
 * Web browser control that turns on double buffering and painting only in WM_PAINT when it is
 * created.
 */
using System.Windows.Forms;

namespace PowerWaveManager.CustomControls
{
    public class WebBrowserDblBuf : WebBrowser
    {
        public WebBrowserDblBuf()
        {
            DoubleBuffered = true;
            SetStyle(
                ControlStyles.AllPaintingInWmPaint,
                true
                );
        }
    }
}
