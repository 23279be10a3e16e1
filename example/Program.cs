using System;
using System.Drawing;
using Find_My_Glasses_Level_Maker;

namespace LevelMaker.Example
{
    public class Program
    {
        public static void Main()
        {
            // X = 85 is past the 80-column grid, so the Bush is stored at column 0.
            Item[] items = { new Item(2, 10, 5), new Item(5, 30, 20), new Item(3, 85, 12) };
            // (32, 20) lies in the Lava's 4 by 3 block, but is not one of its eight cells.
            Point[] points = { new Point(12, 6), new Point(32, 20), new Point(1, 13) };

            foreach (Item item in items)
            {
                Console.WriteLine("Type " + item.Type + " at (" + item.X + ", " + item.Y + "): " + item.Width + " by " + item.Height
                    + " tiles, " + item.PixelWidth + " by " + item.PixelHeight + " pixels");
                foreach (Point point in points)
                    Console.WriteLine("  (" + point.X + ", " + point.Y + ") on it: " + item.IsPointOnItem(point));
            }
        }
    }
}
