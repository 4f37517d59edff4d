/*
 * Exercises a real, shown MainForm by finding its item toolbar, its LevelEditor and that editor's
 * grid panel. The tests click toolbar buttons, render a button into a bitmap and fake mouse
 * presses on the grid. They then read the editor's state back by reloading its text through
 * LevelTests.Load. xUnit builds a new instance for each test, so each test gets a fresh form, and
 * Dispose closes it.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ChakrasEditor.Tests
{
    /// <summary>
    /// Drives a shown MainForm through its controls; needs a display (Xvfb).
    /// </summary>
    public class MainFormTests : IDisposable
    {
        private readonly MainForm _form = new MainForm();
        private readonly LevelEditor _editor;
        private readonly ToolStrip _items;
        private readonly Panel _grid;

        public MainFormTests()
        {
            _form.Show();
            // Handles the window messages queued by Show before the controls are looked up and
            // measured.
            Application.DoEvents();
            _editor = _form.Controls.OfType<LevelEditor>().Single();
            _items = (ToolStrip)_form.Controls["tstItems"];
            _grid = _editor.Controls.OfType<Panel>().Single();
        }

        public void Dispose()
        {
            // Cleared first so Close runs against an editor with no leftover unsaved edits from
            // the test.
            _editor.Dirty = false;
            _form.Close();
            _form.Dispose();
        }

        /// <summary>
        /// The match is by reference on Tag, and Single throws unless exactly one button carries
        /// that item.
        /// </summary>
        private ToolStripButton ButtonFor(Item item) => _items.Items.Cast<ToolStripButton>().Single(b => b.Tag == item);

        private object[] CheckedItems() => _items.Items.Cast<ToolStripButton>().Where(b => b.Checked).Select(b => b.Tag).ToArray();

        /// <summary>
        /// Reads the editor's cells back by parsing its saved text, so these checks also go through
        /// the text format.
        /// </summary>
        private Level EditorLevel() => LevelTests.Load(_editor.GetLevelInTextFormat());

        private void Press(MouseButtons button, int x, int y, Panel grid = null)
        {
            grid = grid ?? _grid;
            // Uses integer division. For example, a 640-pixel-wide grid with SIDE 32 gives
            // cellWidth 20, so x = 4 is pressed at pixel 81, one inside the cell. A panel narrower
            // than SIDE pixels gives 0, and every press lands at (1, 1).
            int cellWidth = grid.Width / Level.SIDE, cellHeight = grid.Height / Level.SIDE;
            var args = new MouseEventArgs(button, 1, x * cellWidth + 1, y * cellHeight + 1, 0);
            // OnMouseDown is protected, so it is reached by reflection. The call dispatches
            // virtually, so MouseDown handlers on the panel run as for a real press.
            typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { args });
        }

        [Fact]
        public void StartsWithItemButtonsWallChosenAndTheDefaultLevel()
        {
            Assert.Equal(Item.GetAllItems(), _items.Items.Cast<ToolStripItem>().Select(b => b.Tag));
            Assert.Equal(new[] { Item.Wall }, CheckedItems());
            Assert.Same(Item.Wall, _editor.CurrentItem);

            Level level = EditorLevel();
            for (int i = 0; i < Level.SIDE; i++)
            {
                Assert.Same(Item.Wall, level.Get(i, 0));
                Assert.Same(Item.Wall, level.Get(i, Level.SIDE - 1));
                Assert.Same(Item.Wall, level.Get(0, i));
                Assert.Same(Item.Wall, level.Get(Level.SIDE - 1, i));
            }
            Assert.Same(Item.Player, level.Get(1, 1));
            Assert.Same(Item.Space, level.Get(2, 1));
        }

        [Fact]
        public void ClickingAnItemButtonChoosesItAlone()
        {
            ButtonFor(Item.GreenSink3).PerformClick();

            Assert.Same(Item.GreenSink3, _editor.CurrentItem);
            Assert.Equal(new[] { Item.GreenSink3 }, CheckedItems());
        }

        [Fact]
        public void ItemButtonIsPaintedInsideItselfWithItsSinkNumber()
        {
            ToolStripButton button = ButtonFor(Item.RedSink1);
            using (var bitmap = new Bitmap(_items.Width, _items.Height))
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.Clear(Color.Black);
                var args = new PaintEventArgs(g, new Rectangle(Point.Empty, bitmap.Size));
                button.GetType().GetMethod("OnPaint", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(button, new object[] { args });

                int red = Color.Red.ToArgb();
                Assert.Equal(red, bitmap.GetPixel(4, 4).ToArgb());
                // The assertions expect red four pixels in from the top-left but not four in from
                // the right edge. They also expect some white inside a four-pixel inset, taken as
                // the sink number.
                Assert.NotEqual(red, bitmap.GetPixel(button.Width - 4, 4).ToArgb());
                var inside = Enumerable.Range(4, button.Width - 8).SelectMany(x => Enumerable.Range(4, button.Height - 8).Select(y => bitmap.GetPixel(x, y).ToArgb()));
                Assert.Contains(Color.White.ToArgb(), inside);
            }
        }

        [Fact]
        public void LeftPressPaintsAndRightPressErases()
        {
            ButtonFor(Item.Crate).PerformClick();
            Press(MouseButtons.Left, 4, 6);
            Assert.Same(Item.Crate, EditorLevel().Get(4, 6));
            Assert.True(_editor.Dirty);

            Press(MouseButtons.Right, 0, 0);
            Assert.Same(Item.Space, EditorLevel().Get(0, 0));

            // Pressing the same item onto a cell that already holds it must leave Dirty false.
            _editor.Dirty = false;
            Press(MouseButtons.Left, 4, 6);
            Assert.False(_editor.Dirty);

            // An editor created on its own, outside the form. A press on its grid must not mark it
            // dirty.
            using (var noLevel = new LevelEditor { CurrentItem = Item.Crate })
            {
                Press(MouseButtons.Left, 4, 6, noLevel.Controls.OfType<Panel>().Single());
                Assert.False(noLevel.Dirty);
            }
        }
    }
}
