/*
 * Models one placeable level object as a type code plus a grid anchor (X, Y) and a second grid
 * point (X2, Y2). Every value is range-checked as it is assigned. Width and Height give each
 * type's footprint in grid cells, and PixelWidth and PixelHeight scale that footprint at 32 pixels
 * per cell. IsPointOnItem hit-tests a grid cell against the cells the current type covers, counted
 * rightward and downward from the anchor. The fields are written only through the validating
 * setters, so an Item never holds a value outside the ranges those setters allow.
 */
using System;
using System.Drawing;

namespace Find_My_Glasses_Level_Maker
{
    /// <summary>
    /// Instances are mutable, and changing Type later changes Width, Height and the hit-test shape
    /// without moving the anchor.
    /// </summary>
    public class Item
    {
        /// <summary>
        /// Backing fields are written only by the property setters below, so even the constructors
        /// cannot bypass the range checks.
        /// </summary>
        private int _type;
        private int _x;
        private int _y;
        private int _x2;
        private int _y2;

        /*
            Types
            ~~~~~
            
            0 = Spikes
            1 = Pillar
            2 = Lake
            3 = Bush
            4 = Spawn point
            5 = Lava
        */

        public Item()
        {
            // Going through the setters gives a type 0 item anchored at the grid origin, with both
            // points equal.
            Type = 0;
            X = 0;
            Y = 0;
            X2 = 0;
            Y2 = 0;
        }

        /// <summary>
        /// For single-point placement the second point copies the anchor, and both pass through the
        /// same check. For example, new Item(3, 90, 4) stores X = 0 and X2 = 0, because 90 is out
        /// of range for both.
        /// </summary>
        public Item(int type, int x, int y)
        {
            Type = type;
            X = x;
            Y = y;
            X2 = x;
            Y2 = y;
        }

        /// <summary>
        /// Each of the five values is checked on its own, so an out-of-range x2 becomes 0 while x
        /// is kept. Nothing requires X2 &gt;= X or Y2 &gt;= Y.
        /// </summary>
        public Item(int type, int x, int y, int x2, int y2)
        {
            Type = type;
            X = x;
            Y = y;
            X2 = x2;
            Y2 = y2;
        }

        public int Type
        {
            get
            {
                return _type;
            }
            set
            {
                // Codes from -1 through 11 are kept and anything else silently becomes 0. For
                // example, 12 is stored as 0, so an invalid code turns into type 0 rather than
                // raising an error.
                if(value >= -1 && value <= 11)
                    _type = value;
                else
                    _type = 0;
            }
        }

        public int X
        {
            get
            {
                return _x;
            }
            set
            {
                // Out-of-range values are replaced by 0 rather than clamped to the nearest edge,
                // so X = 80 lands at column 0, not column 79.
                if(value >= 0 && value < 80)
                    _x = value;
                else
                    _x = 0;
            }
        }

        public int Y
        {
            get
            {
                return _y;
            }
            set
            {
                // Rows run from 0 through 44, so Y = 45 or Y = -1 is stored as 0.
                if(value >= 0 && value < 45)
                    _y = value;
                else
                    _y = 0;
            }
        }

        public int X2
        {
            get
            {
                return _x2;
            }
            set
            {
                // Uses the same 0 to 79 rule as X but applies it separately, so X2 can end up at 0
                // while X keeps its value.
                if (value >= 0 && value < 80)
                    _x2 = value;
                else
                    _x2 = 0;
            }
        }

        public int Y2
        {
            get
            {
                return _y2;
            }
            set
            {
                // Uses the same 0 to 44 rule as Y, applied independently of it.
                if (value >= 0 && value < 45)
                    _y2 = value;
                else
                    _y2 = 0;
            }
        }

        /// <summary>
        /// Footprint in grid cells, derived only from Type. Codes the setter accepts but this
        /// switch does not list (-1 and 6 through 11) fall to the one-cell default.
        /// </summary>
        public int Width
        {
            get
            {
                switch(Type)
                {
                    case 0:
                        return 3;
                    case 1:
                        return 3;
                    case 2:
                        return 6;
                    case 3:
                        return 3;
                    case 4:
                        return 1;
                    case 5:
                        return 4;
                    default:
                        return 1;
                }
            }
        }

        /// <summary>
        /// Together with Width this gives the bounding box. For example, type 2 spans 6 by 3 cells
        /// and type 1 spans 3 by 4.
        /// </summary>
        public int Height
        {
            get
            {
                switch (Type)
                {
                    case 0:
                        return 1;
                    case 1:
                        return 4;
                    case 2:
                        return 3;
                    case 3:
                        return 3;
                    case 4:
                        return 1;
                    case 5:
                        return 3;
                    default:
                        return 1;
                }
            }
        }

        /// <summary>
        /// Scales the cell count at 32 pixels per cell, so type 2 gives 6 * 32 = 192 pixels.
        /// </summary>
        public int PixelWidth
        {
            get
            {
                return Width * 32;
            }
        }

        /// <summary>
        /// Type 1 gives 4 * 32 = 128 pixels.
        /// </summary>
        public int PixelHeight
        {
            get
            {
                return Height * 32;
            }
        }

        /// <summary>
        /// Determines whether a point is on an item
        /// </summary>
        /// <param name="point">Grid coordinates of the point</param>
        /// <returns>True if the point is on the item, false if not</returns>
        public bool IsPointOnItem(Point point)
        {
            // 0 == Spikes
            if (Type == 0)
            {
                // Each branch lists the covered cells as offsets from the anchor, and X2 and Y2
                // are not consulted. Type 0 covers one row of three cells, columns X to X + 2 on
                // row Y.
                if (point.X == X && point.Y == Y)
                {
                    return true;
                }
                if (point.X == X + 1 && point.Y == Y)
                {
                    return true;
                }
                if (point.X == X + 2 && point.Y == Y)
                {
                    return true;
                }
            }
            // 1 == Pillars
            else if (Type == 1)
            {
                // Type 1 covers columns X to X + 2 on rows Y to Y + 3. For an anchor at (10, 5),
                // point (12, 8) returns true and point (13, 5) returns false.
                if (point.X == X && point.Y == Y)
                {
                    return true;
                }
                if (point.X == X + 1 && point.Y == Y)
                {
                    return true;
                }
                if (point.X == X + 2 && point.Y == Y)
                {
                    return true;
                }
                if (point.X == X && point.Y == Y + 1)
                {
                    return true;
                }
                if (point.X == X + 1 && point.Y == Y + 1)
                {
                    return true;
                }
                if (point.X == X + 2 && point.Y == Y + 1)
                {
                    return true;
                }
                if (point.X == X && point.Y == Y + 2)
                {
                    return true;
                }
                if (point.X == X + 1 && point.Y == Y + 2)
                {
                    return true;
                }
                if (point.X == X + 2 && point.Y == Y + 2)
                {
                    return true;
                }
                if (point.X == X && point.Y == Y + 3)
                {
                    return true;
                }
                if (point.X == X + 1 && point.Y == Y + 3)
                {
                    return true;
                }
                if (point.X == X + 2 && point.Y == Y + 3)
                {
                    return true;
                }
            }
            // 2 == Lakes
            else if (Type == 2)
            {
                // Type 2 covers columns X to X + 5 on rows Y to Y + 2, matching its 6 by 3 size.
                // Offsets are not bounded by the grid, so a type 2 item anchored at column 78
                // answers true for column 83.
                if (point.X == X && point.Y == Y)
                {
                    return true;
                }
                if (point.X == X + 1 && point.Y == Y)
                {
                    return true;
                }
                if (point.X == X + 2 && point.Y == Y)
                {
                    return true;
                }
                if (point.X == X + 3 && point.Y == Y)
                {
                    return true;
                }
                if (point.X == X + 4 && point.Y == Y)
                {
                    return true;
                }
                if (point.X == X + 5 && point.Y == Y)
                {
                    return true;
                }
                if (point.X == X && point.Y == Y + 1)
                {
                    return true;
                }
                if (point.X == X + 1 && point.Y == Y + 1)
                {
                    return true;
                }
                if (point.X == X + 2 && point.Y == Y + 1)
                {
                    return true;
                }
                if (point.X == X + 3 && point.Y == Y + 1)
                {
                    return true;
                }
                if (point.X == X + 4 && point.Y == Y + 1)
                {
                    return true;
                }
                if (point.X == X + 5 && point.Y == Y + 1)
                {
                    return true;
                }
                if (point.X == X && point.Y == Y + 2)
                {
                    return true;
                }
                if (point.X == X + 1 && point.Y == Y + 2)
                {
                    return true;
                }
                if (point.X == X + 2 && point.Y == Y + 2)
                {
                    return true;
                }
                if (point.X == X + 3 && point.Y == Y + 2)
                {
                    return true;
                }
                if (point.X == X + 4 && point.Y == Y + 2)
                {
                    return true;
                }
                if (point.X == X + 5 && point.Y == Y + 2)
                {
                    return true;
                }
            }
            // 3 == Bushes
            else if (Type == 3)
            {
                // Type 3 fills a 3 by 3 square starting at the anchor.
                if (point.X == X && point.Y == Y)
                {
                    return true;
                }
                if (point.X == X + 1 && point.Y == Y)
                {
                    return true;
                }
                if (point.X == X + 2 && point.Y == Y)
                {
                    return true;
                }
                if (point.X == X && point.Y == Y + 1)
                {
                    return true;
                }
                if (point.X == X + 1 && point.Y == Y + 1)
                {
                    return true;
                }
                if (point.X == X + 2 && point.Y == Y + 1)
                {
                    return true;
                }
                if (point.X == X && point.Y == Y + 2)
                {
                    return true;
                }
                if (point.X == X + 1 && point.Y == Y + 2)
                {
                    return true;
                }
                if (point.X == X + 2 && point.Y == Y + 2)
                {
                    return true;
                }
            }
            // 5 == Lava
            else if (Type == 5)
            {
                // Type 5 does not fill its 4 by 3 bounding box. Rows Y and Y + 1 cover only
                // columns X and X + 1, while row Y + 2 covers X to X + 3. With the anchor at (10,
                // 5), point (12, 5) returns false but point (12, 7) returns true.
                if (point.X == X && point.Y == Y)
                {
                    return true;
                }
                if (point.X == X + 1 && point.Y == Y)
                {
                    return true;
                }
                if (point.X == X && point.Y == Y + 1)
                {
                    return true;
                }
                if (point.X == X + 1 && point.Y == Y + 1)
                {
                    return true;
                }
                if (point.X == X && point.Y == Y + 2)
                {
                    return true;
                }
                if (point.X == X + 1 && point.Y == Y + 2)
                {
                    return true;
                }
                if (point.X == X + 2 && point.Y == Y + 2)
                {
                    return true;
                }
                if (point.X == X + 3 && point.Y == Y + 2)
                {
                    return true;
                }
            }
            // Everything else
            else
            {
                // Type 4 and every unlisted code match only the anchor cell itself, consistent
                // with their 1 by 1 size.
                if (point.X == X && point.Y == Y)
                {
                    return true;
                }
            }
            // Reached when the type matched a branch but none of its cell checks hit, since each
            // branch returns true as soon as one cell matches.
            return false;
        }
    }
}
