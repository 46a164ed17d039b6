/*
 * Base class for 2D shapes, holding drawing attributes (color, line type, line width) and a lazily
 * rebuilt bounding box. Subclasses set m_shapeType in their constructors, set m_bboxDirty whenever
 * their geometry changes, and override UpdateBox. BoundBox then calls UpdateBox once on the next
 * read and clears the flag. ContainedByBox works from that cached box. Intersection, distance,
 * cloning and transforms are virtual; the defaults here report no intersection, an infinite
 * distance, a null clone and an empty shape.
 */
using System;
using System.Linq;

namespace IxmeNia.Geometry
{
    /// <summary>
    /// 2d基本图形
    /// </summary>
    public class Shape2D
    {
        public enum Shape2DType
        {
            ESHAPE2D_TYPE_UNKNOWN    = 0,
            ESHAPE2D_TYPE_LINES      = 1,
            ESHAPE2D_TYPE_LINE_STRIP = 2,
            ESHAPE2D_TYPE_ARC        = 3,
            ESHAPE2D_TYPE_CIRCLE     = 4,
            ESHAPE2D_TYPE_TRIANGLES  = 5,
            ESHAPE2D_TYPE_ELLIPSE    = 6,
            ESHAPE2D_TYPE_LINE       = 7,
            ESHAPE2D_TYPE_POINTS     = 8,
            ESHAPE2D_TYPE_RECT       = 9,
            ESHAPE2D_TYPE_RESERVED4  = 10,
            ESHAPE2D_TYPE_RESERVED5  = 11,
            ESHAPE2D_TYPE_RESERVED6  = 12,
            ESHAPE2D_TYPE_RESERVED7  = 13
        }

        public enum ShapeFillType
        {
            EFILL_TYPE_NONE = 0,
            EFILL_TILE_SOLID = 1,
            EFILL_TILE_BRICKS = 2,
            EFILL_TILE_CHESS = 3,
            EFILL_TILE_LINES = 4,
            EFILL_TILE_CONCRETE = 5,
            EFILL_TYPE_RESERVED0 = 6,
            EFILL_TYPE_RESERVED1 = 7,
            EFILL_TYPE_RESERVED2 = 8,
            EFILL_TYPE_RESERVED3 = 9,
            EFILL_TYPE_RESERVED4 = 10,
            EFILL_TYPE_RESERVED5 = 11,
            EFILL_TYPE_RESERVED6 = 12,
            EFILL_TYPE_RESERVED7 = 13
        }

        /// <summary>
        /// 图形类型
        /// </summary>
        protected Shape2DType m_shapeType;

        /// <summary>
        /// 颜色(ARGB)
        /// </summary>
        protected uint m_color;

        /// <summary>
        /// 绘制线型
        /// </summary>
        protected int m_lineType;

        /// <summary>
        /// 线宽
        /// </summary>
        protected double m_lineWidth = 1.0;

        /// <summary>
        /// 包围盒
        /// </summary>
        protected Box2D m_boundBox = new Box2D(Vec2.MAX, Vec2.MIN);

        /// <summary>
        /// 包围盒是否需要重建
        /// </summary>
        protected bool m_bboxDirty = false;

        public Shape2D()
        {
        }

        /// <summary>
        /// 图形类型
        /// </summary>
        public Shape2DType ShapeType
        {
            get { return m_shapeType; }
        }

        /// <summary>
        /// 颜色
        /// </summary>
        public uint Color
        {
            get { return m_color; }
            set { m_color = value; }
        }

        /// <summary>
        /// 绘制线型
        /// </summary>
        public int LineType
        {
            get { return m_lineType; }
            set { m_lineType = value; }
        }

        /// <summary>
        /// 线宽
        /// </summary>
        public double LineWidth
        {
            get { return m_lineWidth; }
            set { m_lineWidth = value; }
        }

        /// <summary>
        /// 获取包围盒
        /// </summary>
        public Box2D BoundBox
        {
            get
            {
                //延迟计算包围盒
                if (m_bboxDirty)
                {
                    // Rebuilt at most once per change: UpdateBox runs only while m_bboxDirty is
                    // set, and the flag is then cleared. Box2D is a struct, so the caller gets a
                    // copy and cannot alter the cache through it.
                    UpdateBox();
                    m_bboxDirty = false;
                }
                return m_boundBox;
            }
        }

        /// <summary>
        /// 是否完全包含于包围盒
        /// </summary>
        /// <param name="srcBox"></param>
        /// <returns></returns>
        public virtual bool ContainedByBox(Box2D srcBox)
        {
            // An invalid box on either side gives false; this includes the inverted initial box of
            // a shape whose box was never rebuilt.
            if (!srcBox.IsValid() || !BoundBox.IsValid())
            {
                return false;
            }

            var boundBox = BoundBox;

            // Both boxes are axis-aligned, so if all four corners are inside srcBox, the whole
            // bounding box is inside.
            foreach (var pt in boundBox.Points)
            {
                if (!srcBox.Contains(pt))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 是否与包围盒相交
        /// </summary>
        /// <param name="srcBox">另外一个包围盒</param>
        /// <returns>是否相交</returns>
        public virtual bool IntersectWithBox(Box2D srcBox)
        {
            // Default for shapes that define no intersection test.
            return false;
        }

        /// <summary>
        /// 克隆函数
        /// </summary>
        /// <returns></returns>
        public virtual Shape2D Clone()
        {
            return null;
        }

        /// <summary>
        /// 变换图形
        /// </summary>
        /// <param name="mat">变换矩阵</param>
        public virtual void Transform(Mat43 mat) 
        {
        }

        /// <summary>
        /// 平移图形
        /// </summary>
        /// <param name="offset"></param>
        public virtual void Translate(Vec2 offset)
        {
        }

        /// <summary>
        /// 平移图形
        /// </summary>
        /// <param name="xOffset"></param>
        /// <param name="yOffset"></param>
        public virtual void Translate(double xOffset, double yOffset)
        {
        }


        /// <summary>
        /// 距离函数
        /// </summary>
        /// <param name="pt"></param>
        /// <returns></returns>
        public virtual double DistanceTo(Vec2 pt)
        {
            // Default for shapes without a distance rule; Lines2D and Triangles2D return the same
            // value when they hold too few points.
            return double.MaxValue;
        }

        public virtual bool IsEmpty()
        {
            return true;
        }

        public virtual void Clear()
        {
            // Resets only the drawing attributes; Line2D, Lines2D and Triangles2D override Clear
            // to empty their geometry and do not call this.
            m_color = 0;
            m_lineWidth = 1.0;
        }

        /// <summary>
        /// 重建包围盒
        /// </summary>
        protected virtual void UpdateBox()
        {
        }
    }
}
