/*
 * Checks Item with xUnit: default and clamped construction, setter range handling through
 * reflection, tile and pixel sizes per type, and which grid cells each type covers. The Footprint
 * helper scans every cell of an 80 by 45 grid with IsPointOnItem, and the two coverage tests
 * compare its result against hand-built cell lists.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using Find_My_Glasses_Level_Maker;
using Xunit;

namespace LevelMaker.Tests
{
    public class ItemTests
    {
        [Fact]
        public void PlacingAnItemKeepsItsValuesAndStoresOutOfRangeOnesAsZero()
        {
            Item empty = new Item();
            // A parameterless Item is expected to hold zero in every field, X2 and Y2 included.
            Assert.Equal(new[] { 0, 0, 0, 0, 0 }, new[] { empty.Type, empty.X, empty.Y, empty.X2, empty.Y2 });

            Item lake = new Item(2, 10, 20);
            // With three arguments, X2 and Y2 are expected to copy X and Y.
            Assert.Equal(new[] { 2, 10, 20, 10, 20 }, new[] { lake.Type, lake.X, lake.Y, lake.X2, lake.Y2 });

            Item pillar = new Item(1, 5, 6, 85, 7);
            // Column 85 is past the last column 79, so only X2 is expected to become 0.
            Assert.Equal(new[] { 1, 5, 6, 0, 7 }, new[] { pillar.Type, pillar.X, pillar.Y, pillar.X2, pillar.Y2 });
        }

        /// <summary>
        /// Each range is probed at its last valid value and one past it: Type keeps -1 and 11 but
        /// not -2 or 12, X keeps 0 to 79, and Y keeps 0 to 44.
        /// </summary>
        [Theory]
        [InlineData("Type", -1, -1)]
        [InlineData("Type", 11, 11)]
        [InlineData("Type", -2, 0)]
        [InlineData("Type", 12, 0)]
        [InlineData("X", 79, 79)]
        [InlineData("X", 80, 0)]
        [InlineData("X", -1, 0)]
        [InlineData("Y", 44, 44)]
        [InlineData("Y", 45, 0)]
        [InlineData("Y", -1, 0)]
        [InlineData("X2", 79, 79)]
        [InlineData("X2", 80, 0)]
        [InlineData("X2", -1, 0)]
        [InlineData("Y2", 44, 44)]
        [InlineData("Y2", 45, 0)]
        [InlineData("Y2", -1, 0)]
        public void SettersKeepTheLastValueInRangeAndStoreTheFirstPastEachEndAsZero(string property, int value, int stored)
        {
            Item item = new Item(3, 5, 5, 5, 5);
            // GetProperty returns null for a name Item lacks, so each property string must match a
            // member exactly.
            PropertyInfo setter = typeof(Item).GetProperty(property);
            setter.SetValue(item, value);
            // The cast assumes every probed property is an int.
            Assert.Equal(stored, (int)setter.GetValue(item));
        }

        /// <summary>
        /// Pixel sizes are expected to be tile counts times 32; for example, type 2 gives 6 by 3
        /// tiles, which is 192 by 96 pixels.
        /// </summary>
        [Theory]
        [InlineData(0, 3, 1, 96, 32)]
        [InlineData(1, 3, 4, 96, 128)]
        [InlineData(2, 6, 3, 192, 96)]
        [InlineData(3, 3, 3, 96, 96)]
        [InlineData(4, 1, 1, 32, 32)]
        [InlineData(5, 4, 3, 128, 96)]
        [InlineData(11, 1, 1, 32, 32)]
        public void EachTypeMeasuresItsTilesAndPixels(int type, int width, int height, int pixelWidth, int pixelHeight)
        {
            Item item = new Item(type, 10, 10);
            Assert.Equal(new[] { width, height, pixelWidth, pixelHeight },
                new[] { item.Width, item.Height, item.PixelWidth, item.PixelHeight });
        }

        /// <summary>
        /// Every grid cell that the item covers, row by row.
        /// </summary>
        private static List<Point> Footprint(Item item)
        {
            List<Point> cells = new List<Point>();
            // Rows form the outer loop, so cells come out in row-major order; Assert.Equal
            // compares lists in that order.
            for (int y = 0; y < 45; y++)
                for (int x = 0; x < 80; x++)
                    if (item.IsPointOnItem(new Point(x, y)))
                        cells.Add(new Point(x, y));
            return cells;
        }

        [Theory]
        [InlineData(0, 3, 1)]
        [InlineData(1, 3, 4)]
        [InlineData(2, 6, 3)]
        [InlineData(3, 3, 3)]
        [InlineData(4, 1, 1)]
        [InlineData(-1, 1, 1)]
        public void EachTypeCoversItsBlockFromTheAnchorAndNothingElse(int type, int width, int height)
        {
            List<Point> block = new List<Point>();
            // Builds the expected block in the same row-major order as Footprint.
            for (int y = 20; y < 20 + height; y++)
                for (int x = 10; x < 10 + width; x++)
                    block.Add(new Point(x, y));

            Item item = new Item(type, 10, 20);
            Assert.Equal(block, Footprint(item));
            // These cells sit just left of and just above the anchor.
            Assert.False(item.IsPointOnItem(new Point(9, 20)));
            Assert.False(item.IsPointOnItem(new Point(10, 19)));
        }

        [Fact]
        public void LavaCoversEightCellsAndLeavesOutTheTopRightOfItsBlock()
        {
            // Type 5 measures 4 by 3 tiles, but only 8 of its 12 block cells are expected.
            Item lava = new Item(5, 10, 20);
            Assert.Equal(new[]
            {
                new Point(10, 20), new Point(11, 20),
                new Point(10, 21), new Point(11, 21),
                new Point(10, 22), new Point(11, 22), new Point(12, 22), new Point(13, 22)
            }, Footprint(lava));
            // Both points lie in the uncovered top-right corner of the block.
            Assert.False(lava.IsPointOnItem(new Point(12, 20)));
            Assert.False(lava.IsPointOnItem(new Point(13, 21)));
        }
    }
}
