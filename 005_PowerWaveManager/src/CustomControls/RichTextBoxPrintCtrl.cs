using System.Windows.Forms;

namespace PowerWaveManager.CustomControls
{
    /// <summary>
    /// The rich text box that shows the system log. Nothing prints from it, so it holds no more
    /// than the RichTextBox it is.
    /// </summary>
    public class RichTextBoxPrintCtrl : RichTextBox
    {
    }
}
