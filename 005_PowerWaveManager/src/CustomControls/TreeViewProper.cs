/*
 * Tree view that turns on double buffering and answers background-erase messages itself with a
 * zero result, so the native control never clears its background before painting.
 */
using System;
using System.Windows.Forms;

namespace PowerWaveManager.CustomControls
{
    public class TreeViewProper : TreeView
    {
        private const int WmEraseBackground = 0x0014;

        public TreeViewProper()
        {
            DoubleBuffered = true;
        }


        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WmEraseBackground)
            {
                m.Result = IntPtr.Zero;
                return;
            }
            base.WndProc(ref m);
        }
    }
}
