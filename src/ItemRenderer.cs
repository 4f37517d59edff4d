using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace ChakrasEditor
{
    /// <summary>
    /// Draws an item as a filled rectangle, solid or hatched. For sinks it also writes the sink
    /// value, centred and in bold, in black or white, whichever contrasts with the fill. Brushes
    /// are cached per item for the life of the program.
    /// </summary>
    public static class ItemRenderer
    {
        /// <summary>
        /// Keyed by Item reference; entries are created on first draw and never removed.
        /// </summary>
        private static readonly Dictionary<Item, Brush> _brushesForItems = new Dictionary<Item, Brush>();

        public static void DrawItem(Item i, Graphics g, Font f, int x, int y, int width, int height)
        {
            Brush b = GetBrush(i);
            g.FillRectangle(b, x, y, width, height);

            if (i.SinkValue != null)
            {
                using (Font boldFont = new Font(f, FontStyle.Bold))
                using (var format = new StringFormat())
                {
                    format.LineAlignment = StringAlignment.Center;
                    format.Alignment = StringAlignment.Center;

                    Brush c = GetContrastingBrush(i.MainColor);
                    g.DrawString(i.SinkValue == int.MaxValue ? "∞" : i.SinkValue.ToString(), boldFont, c, new Rectangle(x, y, width, height), format);
                }
            }
        }

        private static Brush GetBrush(Item i)
        {
            if (!_brushesForItems.ContainsKey(i))
            {
                // A hatched brush draws the stripe colour as backward diagonal lines over the main
                // colour.
                _brushesForItems[i] = i.StripeColor.IsEmpty ?
                    new SolidBrush(i.MainColor) :
                    new HatchBrush(HatchStyle.BackwardDiagonal, i.StripeColor, i.MainColor);
            }

            return _brushesForItems[i];
        }

        public static Brush GetContrastingBrush(Color c)
        {
            // Weighted brightness on a 0–255 scale: red (255,0,0) gives 76.5, so the text is
            // white; yellow (255,255,0) gives 226.95, so the text is black.
            double totalLight = 0.3 * c.R + 0.59 * c.G + 0.11 * c.B;
            return totalLight < 128 ? Brushes.White : Brushes.Black;
        }
    }
}
