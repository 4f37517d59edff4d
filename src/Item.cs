/*
 * Defines a fixed set of level cell kinds, each with a short text code, a fill colour, an optional
 * stripe colour and an optional sink value. Every instance is created by the static fields below
 * and registers itself in a shared list in declaration order. That list is the catalogue used for
 * lookup by code and for building the item palette. Items are compared by reference, since no
 * equality override exists.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

namespace ChakrasEditor
{
    public class Item
    {
        /// <summary>
        /// Null until the first static field is initialised; the constructor creates it, which
        /// works because static initialisers run in textual order.
        /// </summary>
        private static List<Item> _allItems;

        public string Code { get; }
        public readonly Color MainColor;
        public readonly Color StripeColor;
        /// <summary>
        /// Null for cells that are not sinks; int.MaxValue marks an unlimited sink, which is drawn
        /// as "∞".
        /// </summary>
        public int? SinkValue { get; }

        private Item(string code, int? sinkVal, Color main, Color? stripe = null)
        {
            if (_allItems == null) _allItems = new List<Item>();
            this.Code = code;
            this.SinkValue = sinkVal;
            this.MainColor = main;
            this.StripeColor = stripe ?? Color.Empty;
            // Registration follows field order, so GetAllItems returns the 36 items below in that
            // order.
            _allItems.Add(this);
        }

        public override string ToString() => Code;

        /// <summary>
        /// Returns null for an unknown code; SingleOrDefault would throw if two items shared a
        /// code, which the codes below avoid.
        /// </summary>
        public static Item FromCode(string code) => _allItems.Where(x => x.Code == code).SingleOrDefault();

        /// <summary>
        /// Codes are two characters; sinks pair a colour letter with * or a count.
        /// </summary>
        public static readonly Item Player = new Item("PP", null, Color.Gray);
        public static readonly Item Space = new Item("..", null, Color.Black);
        public static readonly Item Wall = new Item("##", null, Color.DarkBlue, Color.Purple);
        public static readonly Item Crate = new Item("CW", null, Color.Firebrick, Color.Yellow);
        public static readonly Item Glass = new Item("CG", null, Color.LightCyan, Color.Gray);

        public static readonly Item White = new Item("WB", null, Color.White);
        public static readonly Item Red = new Item("RB", null, Color.Red);
        public static readonly Item Green = new Item("GB", null, Color.Green);
        public static readonly Item Blue = new Item("BB", null, Color.Blue);
        public static readonly Item Cyan = new Item("CB", null, Color.Cyan);
        public static readonly Item Yellow = new Item("YB", null, Color.Yellow);
        public static readonly Item Magenta = new Item("MB", null, Color.Magenta);

        public static readonly Item RedSink = new Item("R*", int.MaxValue, Color.Red);
        public static readonly Item GreenSink = new Item("G*", int.MaxValue, Color.Green);
        public static readonly Item BlueSink = new Item("B*", int.MaxValue, Color.Blue);
        public static readonly Item CyanSink = new Item("C*", int.MaxValue, Color.Cyan);
        public static readonly Item YellowSink = new Item("Y*", int.MaxValue, Color.Yellow);
        public static readonly Item MagentaSink = new Item("M*", int.MaxValue, Color.Magenta);

        public static readonly Item RedSink1 = new Item("R1", 1, Color.Red);
        public static readonly Item GreenSink1 = new Item("G1", 1, Color.Green);
        public static readonly Item BlueSink1 = new Item("B1", 1, Color.Blue);
        public static readonly Item CyanSink1 = new Item("C1", 1, Color.Cyan);
        public static readonly Item YellowSink1 = new Item("Y1", 1, Color.Yellow);
        public static readonly Item MagentaSink1 = new Item("M1", 1, Color.Magenta);

        public static readonly Item RedSink2 = new Item("R2", 2, Color.Red);
        public static readonly Item GreenSink2 = new Item("G2", 2, Color.Green);
        public static readonly Item BlueSink2 = new Item("B2", 2, Color.Blue);
        public static readonly Item CyanSink2 = new Item("C2", 2, Color.Cyan);
        public static readonly Item YellowSink2 = new Item("Y2", 2, Color.Yellow);
        public static readonly Item MagentaSink2 = new Item("M2", 2, Color.Magenta);

        public static readonly Item RedSink3 = new Item("R3", 3, Color.Red);
        public static readonly Item GreenSink3 = new Item("G3", 3, Color.Green);
        public static readonly Item BlueSink3 = new Item("B3", 3, Color.Blue);
        public static readonly Item CyanSink3 = new Item("C3", 3, Color.Cyan);
        public static readonly Item YellowSink3 = new Item("Y3", 3, Color.Yellow);
        public static readonly Item MagentaSink3 = new Item("M3", 3, Color.Magenta);

        public static Item[] GetAllItems()
        {
            // Returns a new array, so callers cannot alter the shared list.
            return _allItems.ToArray();
        }
    }
}
