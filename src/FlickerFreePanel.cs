/*
 * A panel that paints itself entirely during WM_PAINT into an off-screen buffer, so the level grid
 * redraws without flicker.
 */
using System.Windows.Forms;

namespace ChakrasEditor
{
    public class FlickerFreePanel : Panel
    {
        public FlickerFreePanel()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            UpdateStyles();
        }
    }
}
