/*
 * Stores an open polyline as an ordered list of points and carries out the Shape2D operations on
 * it: box containment and intersection, distance picking, transforms and bounding-box rebuilding.
 * Each method that edits m_points also sets m_bboxDirty, so the inherited box is later rebuilt by
 * UpdateBox from the current points. The hit tests and DistanceTo treat each pair of consecutive
 * points as one segment, passing it to Box2D.IntersectWithLine or to a Line2D that is reused for
 * every segment.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace IxmeNia.Geometry
{
    /// <summary>
    /// 2d线段图元 = n(n >= 0)条2d线段连接
    /// </summary>
    public class LineStrip2D : Shape2D
    {
        /// <summary>
        /// The list instance is created once and never replaced; the Points setter refills it in
        /// place.
        /// </summary>
        protected List<Vec2> m_points = new List<Vec2>();

        /// <summary>
        /// Nothing else in this class reads it; only its property and Clone use it.
        /// </summary>
        protected ShapeFillType m_fillType;

        public LineStrip2D()
        {
            m_shapeType = Shape2DType.ESHAPE2D_TYPE_LINE_STRIP;
        }

        /// <summary>
        /// 端点列表
        /// </summary>
        public List<Vec2> Points
        {
            // Returns the live list, so edits made through it do not set m_bboxDirty; AddPoint and
            // the setter do.
            get
            {
                return m_points;
            }
            set
            {
                // The reference check matters when the shape's own list is assigned back, because
                // clearing first would empty the source before AddRange could read it.
                if (m_points != value)
                {
                    // Assigning null empties the list. Lines2D ignores null instead.
                    m_points.Clear();
                    if (value != null)
                    {
                        m_points.AddRange(value);
                    }
                    m_bboxDirty = true;
                }
            }
        }

        /// <summary>
        /// 填充类型
        /// </summary>
        public ShapeFillType FillType
        {
            get { return m_fillType; }
            set { m_fillType = value; }
        }

        /// <summary>
        /// 添加一个端点
        /// </summary>
        /// <param name="point">顶点</param>
        public void AddPoint(Vec2 point)
        {
            m_points.Add(point);
            m_bboxDirty = true;
        }

        /// <summary>
        /// 是否包含于方框
        /// </summary>
        /// <param name="srcBox"></param>
        /// <returns></returns>
        public override bool ContainedByBox(Box2D srcBox)
        {
            // An empty strip is reported as not contained, although the point loop below would
            // return true for it.
            if (m_points.Count == 0)
            {
                return false;
            }

            if (base.ContainedByBox(srcBox))
            {
                return true;
            }

            foreach (var pt in m_points)
            {
                if (!srcBox.Contains(pt.X, pt.Y))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 检测折线段集合是否与目标包围盒相交
        /// </summary>
        /// <param name="srcBox"></param>
        /// <returns></returns>
        public override bool IntersectWithBox(Box2D srcBox)
        {
            if (!srcBox.IsValid())
            {
                return false;
            }

            // A single point forms no segment, so it cannot cross the box.
            if (m_points.Count < 2)
            {
                return false;
            }

            // Consecutive points are joined as i to i+1. The strip is open, with no segment from
            // the last point back to the first.
            for (int i = 0; i < m_points.Count - 1; i++)
            {
                if (srcBox.IntersectWithLine(m_points[i], m_points[i + 1]))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// 克隆函数
        /// </summary>
        /// <returns></returns>
        public override Shape2D Clone()
        {
            // The Points setter refills the new shape's own list, so the clone and this shape do
            // not share a list.
            return new LineStrip2D()
            {
                Color = this.Color,
                LineType = this.LineType,
                LineWidth = this.LineWidth,
                FillType = this.FillType,
                Points = this.Points
            };
        }

        /// <summary>
        /// 变换
        /// </summary>
        /// <param name="mat"></param>
        public override void Transform(Mat43 mat)
        {
            for (int i = 0; i < m_points.Count; i++)
            {
                // Each point is lifted to z = 0, transformed, and brought back to 2D by taking XY.
                m_points[i] = mat.TransformPos(new Vec3(m_points[i], 0)).XY;
            }
            m_bboxDirty = true;
        }

        /// <summary>
        /// 平移图形
        /// </summary>
        /// <param name="offset"></param>
        public override void Translate(Vec2 offset)
        {
            for (int i = 0; i < m_points.Count; i++)
            {
                m_points[i] += offset;
            }
            m_bboxDirty = true;
        }

        /// <summary>
        /// 平移图形
        /// </summary>
        /// <param name="xOffset"></param>
        /// <param name="yOffset"></param>
        public override void Translate(double xOffset, double yOffset)
        {
            for (int i = 0; i < m_points.Count; i++)
            {
                m_points[i] += new Vec2(xOffset, yOffset);
            }
            m_bboxDirty = true;
        }

        /// <summary>
        /// 距离函数
        /// </summary>
        /// <param name="pt"></param>
        /// <returns></returns>
        public override double DistanceTo(Vec2 pt)
        {
            if (m_points.Count < 2)
            {
                // MaxValue is larger than any real distance, so it loses any minimum taken against
                // one.
                return double.MaxValue;
            }
            double minDist = double.MaxValue;
            // For example, points (0,0), (2,0), (2,2) and pt (3,1): the first segment's factor is
            // 1.5, so its distance is √2 to (2,0); the second's factor is 0.5, so its foot is
            // (2,1) at distance 1, and 1 is returned.
            Line2D line = new Line2D();
            // N points give N-1 segments. A closing edge is not measured.
            for (int i = 0; i < m_points.Count - 1; i++)
            {
                line.V0 = m_points[i];
                line.V1 = m_points[i + 1];
                minDist = Math.Min(minDist, line.DistanceTo(pt));
            }
            return minDist;
        }

        public override bool IsEmpty()
        {
            return m_points.Count == 0;
        }

        public override void Clear()
        {
            // Only the points are removed; colour, width and fill type keep their values.
            m_points.Clear();
            m_bboxDirty = true;
        }

        /// <summary>
        /// 重建包围盒
        /// </summary>
        protected override void UpdateBox()
        {
            // With no points, the box is left in its reset state.
            m_boundBox.Reset();
            foreach (var pt in m_points)
            {
                m_boundBox.Add(pt.X, pt.Y);
            }
        }
    }
}
