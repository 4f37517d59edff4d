/*
 * Checks Level's text format by writing strings to a temporary file and loading them with
 * Level.FromFile. A saved level reloads with the identical item instances, malformed files throw a
 * plain Exception with a fixed message, and lines starting with ';' are ignored.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace ChakrasEditor.Tests
{
    public class LevelTests
    {
        /// <summary>
        /// One full row of SIDE two-character ".." cells, used as filler in the texts below.
        /// </summary>
        private static readonly string Row = string.Concat(Enumerable.Repeat("..", Level.SIDE));

        internal static Level Load(string text)
        {
            string file = Path.GetTempFileName();
            try
            {
                File.WriteAllText(file, text);
                return Level.FromFile(file);
            }
            finally
            {
                // Runs even when FromFile throws, so the failing cases leave no temporary file
                // behind.
                File.Delete(file);
            }
        }

        private static string Rows(int count, string row) => string.Concat(Enumerable.Repeat(row + "\n", count));

        [Fact]
        public void SavedTextOpensWithEveryCellTheSame()
        {
            var level = new Level();
            level.Set(5, 7, Item.RedSink2);
            level.Set(30, 2, Item.Glass);

            Level loaded = Load(level.GetLevelInTextFormat());

            for (int y = 0; y < Level.SIDE; y++)
                for (int x = 0; x < Level.SIDE; x++)
                    Assert.Same(level.Get(x, y), loaded.Get(x, y));
        }

        [Theory]
        [InlineData("LEVEL_END\n", "The file is not valid or contains more than one level.")]
        [InlineData("LEVEL_START\nLEVEL_START\n", "The file is not valid or contains more than one level.")]
        [InlineData("LEVEL_START\n" + "ROWS31" + "LEVEL_END\n", "The level data is the wrong size.")]
        [InlineData("LEVEL_START\n" + "ROWS31" + "....\nLEVEL_END\n", "The level data is the wrong size.")]
        [InlineData("LEVEL_START\n" + "ROWS31" + "..XX" + "TAIL" + "\nLEVEL_END\n", "Invalid item code: XX")]
        public void BadFilesThrowWithTheirMessage(string text, string message)
        {
            // ROWS31 becomes 31 filler rows. TAIL is a row minus its first four characters, so
            // "..XX" + TAIL is a full-width row whose second cell is XX.
            text = text.Replace("ROWS31", Rows(31, Row)).Replace("TAIL", Row.Substring(4));
            // Assert.Throws matches the exact type, so a subclass of Exception would fail here.
            var ex = Assert.Throws<Exception>(() => Load(text));
            Assert.Equal(message, ex.Message);
        }

        [Fact]
        public void CommentLinesAreSkipped()
        {
            // The first line starts with ';', so it is not counted as a second LEVEL_START. The 31
            // filler rows put the "MB" row at y = 31.
            string text = "; LEVEL_START\nLEVEL_START\n;comment\n" + Rows(31, Row) + "MB" + Row.Substring(2) + "\nLEVEL_END\n";

            Assert.Same(Item.Magenta, Load(text).Get(0, 31));
        }
    }
}
