/*
 * Shows a Level as a grid of cells and edits it with the mouse: the left button paints the current
 * item and the right button erases to space. Pixels map to cells by integer scaling. Every change
 * sets Dirty, which the owning form reads before discarding the level.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ChakrasEditor
{
    public partial class LevelEditor : UserControl
    {
        private Level _lev;

        public LevelEditor()
        {
            InitializeComponent();
        }

        public bool Dirty { get; set; }
        public Item CurrentItem { get; set; }

        public void SetLevel(Level lev)
        {
            _lev = lev;
            // A newly assigned level starts with no unsaved changes.
            Dirty = false;
        }

        private void pnl_MouseDown(object sender, MouseEventArgs e)
        {
            // Forwarding lets a single click paint a cell without the mouse moving.
            pnl_MouseMove(sender, e);
        }

        private void pnl_MouseMove(object sender, MouseEventArgs e)
        {
            // No level has been set yet, so there is no cell to paint.
            if (_lev == null) return;

            Panel pnl = sender as Panel;
            // Integer division: if Level.SIDE were 16, a 471-pixel width would give 29-pixel cells
            // and leave the last 7 pixels outside the grid.
            int xScale = pnl.Width / Level.SIDE;
            int yScale = pnl.Height / Level.SIDE;
            if (xScale == 0 || yScale == 0) return;

            int x = e.Location.X / xScale;
            int y = e.Location.Y / yScale;
            // Points past the grid, including that leftover strip, are ignored.
            if (x < 0 || y < 0 || x >= Level.SIDE || y >= Level.SIDE) return;

            if (e.Button == MouseButtons.Left || e.Button == MouseButtons.Right)
            {
                Item i = e.Button == MouseButtons.Left ? CurrentItem : Item.Space;
                // Skipping unchanged cells avoids marking the level dirty and repainting on every
                // move within one cell.
                if (_lev.Get(x, y) != i)
                {
                    _lev.Set(x, y, i);
                    Dirty = true;
                    this.pnl.Invalidate();
                }
            }
        }

        private void pnl_Paint(object sender, PaintEventArgs e)
        {
            // Clearing first leaves the area beyond the last full cell black.
            e.Graphics.Clear(Color.Black);
            if (_lev == null) return;

            Panel pnl = sender as Panel;
            int xScale = pnl.Width / Level.SIDE;
            int yScale = pnl.Height / Level.SIDE;

            for (int x = 0; x < Level.SIDE; x++)
            {
                for (int y = 0; y < Level.SIDE; y++)
                {
                    Item i = _lev.Get(x, y);
                    ItemRenderer.DrawItem(i, e.Graphics, pnl.Font, x * xScale, y * yScale, xScale, yScale);
                }
            }
        }

        private void pnl_Resize(object sender, EventArgs e)
        {
            this.pnl.Invalidate();
        }

        public string GetLevelInTextFormat()
        {
            return _lev.GetLevelInTextFormat();
        }
    }
}
