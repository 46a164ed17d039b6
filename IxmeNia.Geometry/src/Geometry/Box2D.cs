/*
 * Axis-aligned 2D box stored as a min corner and a max corner. Shapes use it as their lazily built
 * bounding box and as the query region for containment and intersection tests. A box starts
 * inverted (min at Vec2.MAX, max at Vec2.MIN) through EmptyBox or Reset and grows by Add and
 * AddBox, so IsValid stays false until the first point arrives. Segment tests first use the
 * Cohen–Sutherland region codes from CohenSutherCode to accept or reject quickly, and only then
 * compute edge crossings. Box-against-box tests build on Contains, Points and IntersectWithLine.
 * Being a struct, it is copied on assignment, so mutators change only the copy they are called on.
 */
using System;
using System.Linq;

namespace IxmeNia.Geometry
{
    /// <summary>
    /// 2d轴对齐包围盒
    /// </summary>
    [Serializable]
    public struct Box2D
    {
        /// <summary>
        /// Region-code bits: left/right and bottom/top are exclusive pairs, so a code holds at most
        /// one bit from each pair, and a corner region such as left and above is LEFT|TOP = 9.
        /// </summary>
        private const int COHEN_SUTHER_CODE_INSIDE = 0; //0000
        private const int COHEN_SUTHER_CODE_LEFT = 1;   //0001
        private const int COHEN_SUTHER_CODE_RIGHT = 2;   //0010
        private const int COHEN_SUTHER_CODE_BOTTOM = 4;  //0100
        private const int COHEN_SUTHER_CODE_TOP = 8;   //1000

        private Vec2 m_min;
        private Vec2 m_max;

        public Box2D(Vec2 minVal, Vec2 maxVal)
        {
            m_min = minVal;
            m_max = maxVal;
        }

        public Box2D(Box2D val)
        {
            m_min = val.m_min;
            m_max = val.m_max;
        }

        /// <summary>
        /// Returns the same inverted box that Reset produces, so the first Add sets both corners to
        /// that point.
        /// </summary>
        public static Box2D EmptyBox()
        {
            return new Box2D(Vec2.MAX, Vec2.MIN);
        }

        public override bool Equals(object obj)
        {
            if (!(obj is Box2D))
            {
                return false;
            }
            Box2D box2D = (Box2D)obj;
            return m_min.Equals(box2D.m_min) && m_max.Equals(box2D.m_max);
        }

        /// <summary>
        /// Hashes both corners together, matching Equals, which compares both corners.
        /// </summary>
        public override int GetHashCode()
        {
            return Tuple.Create(m_min, m_max).GetHashCode();
        }

        public override string ToString()
        {
            return "[" + m_min.ToString() + ", " + m_max.ToString() + "]";
        }

        public Vec2 Min
        {
            get
            {
                return m_min;
            }
            set
            {
                m_min = value;
            }
        }

        public Vec2 Max
        {
            get
            {
                return m_max;
            }
            set
            {
                m_max = value;
            }
        }

        /// <summary>
        /// Width of the box; it is negative for an inverted, empty box.
        /// </summary>
        public double SizeX
        {
            get
            {
                return m_max.X - m_min.X;
            }
        }
        public double SizeY
        {
            get
            {
                return m_max.Y - m_min.Y;
            }
        }

        /// <summary>
        /// 是否是正确的包围盒
        /// </summary>
        /// <returns></returns>
        public bool IsValid()
        {
            // The comparison is inclusive, so a box holding a single point (min equals max) still
            // counts as valid.
            return m_min.X <= m_max.X && m_min.Y <= m_max.Y;
        }

        /// <summary>
        /// 重置包围盒
        /// </summary>
        public void Reset()
        {
            m_min = Vec2.MAX;
            m_max = Vec2.MIN;
        }

        /// <summary>
        /// 增加一个点
        /// </summary>
        /// <param name="val"></param>
        public void Add(Vec2 val)
        {
            m_min = m_min.Min(val);
            m_max = m_max.Max(val);
        }

        /// <summary>
        /// 增加一个点
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        public void Add(double x, double y)
        {
            // Grows one axis at a time, e.g. box (0,0)-(2,2) plus point (5,-1) becomes
            // (0,-1)-(5,2).
            m_min.X = Math.Min(m_min.X, x);
            m_min.Y = Math.Min(m_min.Y, y);
            m_max.X = Math.Max(m_max.X, x);
            m_max.Y = Math.Max(m_max.Y, y);
        }

        /// <summary>
        /// 增加另外一个包围盒
        /// </summary>
        /// <param name="otherBox">另外一个包围盒</param>
        public void AddBox(Box2D otherBox)
        {
            // An invalid box is skipped because its corners are the inverted start values, which
            // would otherwise stretch this box.
            if (!otherBox.IsValid())
            {
                return;
            }
            // The two opposite corners suffice, because every point of an axis-aligned box lies
            // between them on both axes.
            Add(otherBox.Min);
            Add(otherBox.Max);
        }

        /// <summary>
        /// 是否包含特定点
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public bool Contains(Vec2 val)
        {
            // Bounds are inclusive, so points on an edge or a corner count as inside.
            return (val.X >= m_min.X && val.X <= m_max.X && val.Y >= m_min.Y && val.Y <= m_max.Y);
        }

        /// <summary>
        /// 是否包含特定点
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public bool Contains(double x, double y)
        {
            return (x >= m_min.X && x <= m_max.X && y >= m_min.Y && y <= m_max.Y);
        }

        /// <summary>
        /// 两点组成的线段是否与包围盒相交
        /// </summary>
        /// <param name="pt0">线段点一</param>
        /// <param name="pt1">线段点二</param>
        /// <returns>是否相交</returns>
        public bool IntersectWithLine(Vec2 pt0, Vec2 pt1)
        {
            return IntersectWithLine(pt0.X, pt0.Y, pt1.X, pt1.Y);
        }

        /// <summary>
        /// 两点组成的线段是否与包围盒相交
        /// </summary>
        /// <param name="x0"></param>
        /// <param name="y0"></param>
        /// <param name="x1"></param>
        /// <param name="y1"></param>
        /// <returns>是否相交</returns>
        public bool IntersectWithLine(double x0, double y0, double x1, double y1)
        {
            // Region codes for both endpoints; 0 means inside or on the boundary, because
            // CohenSutherCode uses strict comparisons.
            int leftOrRight0 = CohenSutherCode(x0, y0, m_min.X, m_min.Y, m_max.X, m_max.Y);
            int leftOrRight1 = CohenSutherCode(x1, y1, m_min.X, m_min.Y, m_max.X, m_max.Y);

            // If either endpoint is inside the box, the segment intersects it.
            if (leftOrRight0 == COHEN_SUTHER_CODE_INSIDE || leftOrRight1 == COHEN_SUTHER_CODE_INSIDE)
            {
                return true;
            }

            // A shared outside bit means both ends lie beyond the same edge, so the segment cannot
            // reach the box.
            if ((leftOrRight0 & leftOrRight1) != COHEN_SUTHER_CODE_INSIDE)
            {
                return false;
            }
            // From here the codes share no bit, so only one endpoint carries TOP and the other has
            // y <= max.Y; y1 - y0 is therefore nonzero and the division is defined. Example: box
            // (0,0)-(10,10) and segment (5,15)-(5,-5) give codes TOP(8) and BOTTOM(4), then
            // cross_x = 5, which lies in [0,10], so the result is true.
            if ((leftOrRight0 & COHEN_SUTHER_CODE_TOP) != COHEN_SUTHER_CODE_INSIDE || (leftOrRight1 & COHEN_SUTHER_CODE_TOP) != COHEN_SUTHER_CODE_INSIDE)
            {
                //两点cross上边界
                double cross_x = x0 + (x1 - x0) * (m_max.Y - y0) / (y1 - y0);
                if (cross_x >= m_min.X && cross_x <= m_max.X)
                {
                    return true;
                }
            }
            // Same test against the bottom edge, using min.Y as the crossing line.
            if ((leftOrRight0 & COHEN_SUTHER_CODE_BOTTOM) != COHEN_SUTHER_CODE_INSIDE || (leftOrRight1 & COHEN_SUTHER_CODE_BOTTOM) != COHEN_SUTHER_CODE_INSIDE)
            {
                //两点cross下边界
                double cross_x = x0 + (x1 - x0) * (m_min.Y - y0) / (y1 - y0);
                if (cross_x >= m_min.X && cross_x <= m_max.X)
                {
                    return true;
                }
            }

            // Left and right edges test the crossing y instead; again only one endpoint carries
            // the bit, so x1 - x0 is nonzero. Example: box (0,0)-(10,10) and segment (-5,5)-(15,5)
            // give codes LEFT(1) and RIGHT(2), then cross_y = 5, so the result is true.
            if ((leftOrRight0 & COHEN_SUTHER_CODE_RIGHT) != COHEN_SUTHER_CODE_INSIDE || (leftOrRight1 & COHEN_SUTHER_CODE_RIGHT) != COHEN_SUTHER_CODE_INSIDE)
            {
                //两点cross右边界
                double cross_y = y0 + (y1 - y0) * (m_max.X - x0) / (x1 - x0);
                if (cross_y >= m_min.Y && cross_y <= m_max.Y)
                {
                    return true;
                }
            }
            if ((leftOrRight0 & COHEN_SUTHER_CODE_LEFT) != COHEN_SUTHER_CODE_INSIDE || (leftOrRight1 & COHEN_SUTHER_CODE_LEFT) != COHEN_SUTHER_CODE_INSIDE)
            {
                //两点cross左边界
                double cross_y = y0 + (y1 - y0) * (m_min.X - x0) / (x1 - x0);
                if (cross_y >= m_min.Y && cross_y <= m_max.Y)
                {
                    return true;
                }
            }
            // No endpoint is inside and no crossing falls within an edge. Example: (-5,8)-(3,16)
            // against (0,0)-(10,10) crosses the top line at x = -3 and the left line at y = 13,
            // both outside the edges.
            return false;
        }

        /// <summary>
        /// 是否与另外一个包围盒相交
        /// </summary>
        /// <param name="otherBox">另外一个包围盒</param>
        /// <returns>是否相交</returns>
        public bool IntersectWithBox(Box2D otherBox)
        {
            // Only the other box is checked for validity here.
            if (!otherBox.IsValid())
            {
                return false;
            }

            // The first two loops catch any corner of either box lying inside the other, which
            // covers both nesting and ordinary overlap.
            Vec2[] points0 = Points;

            foreach (var pt in points0)
            {
                if (otherBox.Contains(pt))
                {
                    return true;
                }
            }

            foreach (var pt in otherBox.Points)
            {
                if (Contains(pt))
                {
                    return true;
                }
            }

            // This handles the remaining case: two boxes crossing like a plus sign, with no corner
            // of either inside the other. The edges of this box, from each corner to the next with
            // wrap-around, then cross the other box.
            for (int i = 0; i < points0.Length; i++)
            {
                if (otherBox.IntersectWithLine(points0[i], points0[(i + 1) % points0.Length]))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// 膨胀一定范围
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        public void Inflate(double x, double y)
        {
            // Negative amounts shrink the box and can make it invalid.
            m_min.X -= x;
            m_min.Y -= y;
            m_max.X += x;
            m_max.Y += y;
        }

        /// <summary>
        /// 平移包围盒
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        public void Translate(double x, double y)
        {
            m_min.X += x;
            m_min.Y += y;
            m_max.X += x;
            m_max.Y += y;
        }

        /// <summary>
        /// 平移包围盒
        /// </summary>
        /// <param name="val"></param>
        public void Translate(Vec2 val)
        {
            m_min += val;
            m_max += val;
        }

        /// <summary>
        /// 变换包围盒
        /// </summary>
        /// <param name="m"></param>
        public void Transform(Mat43 m)
        {
            // All four corners are transformed, not just min and max, because a rotation can move
            // any corner to an extreme. The result is the extent of the transformed corners, e.g.
            // a 1×1 box rotated by 45° becomes about 1.414 wide.
            Vec2[] poss = new Vec2[4]
            {
                m * new Vec2(m_min.X, m_min.Y),
                m * new Vec2(m_max.X, m_min.Y),
                m * new Vec2(m_max.X, m_max.Y),
                m * new Vec2(m_min.X, m_max.Y)
            };
            // Starting inverted lets the first corner set both bounds.
            m_min = Vec2.MAX;
            m_max = Vec2.MIN;
            foreach (var pos in poss)
            {
                m_min.X = Math.Min(m_min.X, pos.X);
                m_min.Y = Math.Min(m_min.Y, pos.Y);
                m_max.X = Math.Max(m_max.X, pos.X);
                m_max.Y = Math.Max(m_max.Y, pos.Y);
            }
        }

        /// <summary>
        /// 获取顶点列表(逆时针)
        /// </summary>
        public Vec2[] Points
        {
            get
            {
                // Counterclockwise starting at the min corner, so neighbouring entries, with the
                // index wrapping around, form the four edges.
                return new Vec2[]{
                    new Vec2(m_min.X, m_min.Y),
                    new Vec2(m_max.X, m_min.Y),
                    new Vec2(m_max.X, m_max.Y),
                    new Vec2(m_min.X, m_max.Y)
                };
            }
        }

        /// <summary>
        /// Returns the region code of (x, y) relative to the given window. Strict comparisons put
        /// boundary points inside, and the else-if keeps each pair of bits exclusive.
        /// </summary>
        int CohenSutherCode(double x, double y, double xMin, double yMin, double xMax, double yMax)
        {
            //得到相应窗口区域中的编码
            int leftOrRight = COHEN_SUTHER_CODE_INSIDE; //初始化为窗口内的编码
            if (x < xMin)
            {
                //点在窗口的左边
                leftOrRight |= COHEN_SUTHER_CODE_LEFT;
            }
            else if (x > xMax)
            {
                //点在窗口的右边
                leftOrRight |= COHEN_SUTHER_CODE_RIGHT;
            }
            if (y < yMin)
            {
                //点在窗口的下边
                leftOrRight |= COHEN_SUTHER_CODE_BOTTOM;
            }
            else if (y > yMax)
            {
                //点在窗口的上边
                leftOrRight |= COHEN_SUTHER_CODE_TOP;
            }
            return leftOrRight;
        }
    }
}
