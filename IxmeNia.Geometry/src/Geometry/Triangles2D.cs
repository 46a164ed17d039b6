/*
 * Filled triangle list stored as a flat list of points in triples: points 0–2 form the first
 * triangle, 3–5 the second, and so on, with solid fill by default. Intersection walks the three
 * edges of each triangle through Box2D.IntersectWithLine. DistanceTo returns zero for a point
 * inside any triangle; otherwise it returns the smallest edge distance, using a reused Line2D. The
 * bounding box covers every stored point and is rebuilt lazily after any edit that sets
 * m_bboxDirty.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using IxmeNia.Util;

namespace IxmeNia.Geometry
{
    /// <summary>
    /// 2d三角形
    /// </summary>
    public class Triangles2D : Shape2D
    {
        protected ShapeFillType m_fillType = ShapeFillType.EFILL_TILE_SOLID;

        /// <summary>
        /// 三角形顶点
        /// </summary>
        protected List<Vec2> m_points = new List<Vec2>();

        public Triangles2D()
        {
            m_shapeType = Shape2DType.ESHAPE2D_TYPE_TRIANGLES;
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
        /// 三角形顶点
        /// </summary>
        public List<Vec2> Points
        {
            get
            {
                // Returns the live list; edits made through it do not set m_bboxDirty.
                return m_points;
            }
            set
            {
                // Unlike Lines2D, a null value here clears the points. Another list is copied in,
                // and assigning the list already held does nothing.
                if (m_points != value)
                {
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
        /// 添加一个二维三角形
        /// </summary>
        /// <param name="pt0">三角形顶点</param>
        /// <param name="pt1">三角形顶点</param>
        /// <param name="pt2">三角形顶点</param>
        public void AddTriangle(Vec2 pt0, Vec2 pt1, Vec2 pt2)
        {
            m_points.Add(pt0);
            m_points.Add(pt1);
            m_points.Add(pt2);
            m_bboxDirty = true;
        }

        /// <summary>
        /// 添加一个二维三角形
        /// </summary>
        /// <param name="pt0">三角形顶点</param>
        /// <param name="pt1">三角形顶点</param>
        /// <param name="pt2">三角形顶点</param>
        public void AddTriangle(PointF pt0, PointF pt1, PointF pt2)
        {
            // PointF coordinates are float and are widened to double.
            m_points.Add(new Vec2(pt0.X, pt0.Y));
            m_points.Add(new Vec2(pt1.X, pt1.Y));
            m_points.Add(new Vec2(pt2.X, pt2.Y));
            m_bboxDirty = true;
        }

        /// <summary>
        /// 是否包含于方框
        /// </summary>
        /// <param name="srcBox"></param>
        /// <returns></returns>
        public override bool ContainedByBox(Box2D srcBox)
        {
            // An empty list would otherwise pass the point loop below and count as contained.
            if (m_points.Count == 0)
            {
                return false;
            }

            if (base.ContainedByBox(srcBox))
            {
                return true;
            }

            // Fallback: every stored point must be inside, including any left over beyond the last
            // full triple.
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
        /// 检测三角形是否与目标包围盒相交
        /// </summary>
        /// <param name="srcBox"></param>
        /// <returns></returns>
        public override bool IntersectWithBox(Box2D srcBox)
        {
            // Without one full triangle there is nothing to intersect.
            if (m_points.Count < 3)
            {
                return false;
            }

            // Only edges are tested, so the result is true when any edge has an endpoint in the
            // box or crosses it. With 7 points, triangles (0,1,2) and (3,4,5) are tested and point
            // 6 is ignored.
            for (int i = 0; i < m_points.Count / 3; i++)
            {
                if (srcBox.IntersectWithLine(m_points[i * 3], m_points[i * 3 + 1])
                    || srcBox.IntersectWithLine(m_points[i * 3 + 1], m_points[i * 3 + 2])
                    || srcBox.IntersectWithLine(m_points[i * 3 + 2], m_points[i * 3]))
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
            // Points goes through the copying setter, so the clone owns a separate list; LineWidth
            // is not assigned and keeps its default of 1.0.
            return new Triangles2D()
            {
                Color = this.Color,
                LineType = this.LineType,
                FillType = FillType,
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
                // Each point is lifted to z = 0, mapped with TransformPos and reduced back to XY.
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
            if (m_points.Count < 3)
            {
                return double.MaxValue;
            }

            // One Line2D is reused; each triangle's edges are measured by moving one endpoint at a
            // time.
            Line2D line = new Line2D();
            double minDist = double.MaxValue;
            for (int i = 0; i < m_points.Count / 3; i++)
            {
                // Containment is checked for each triangle before its edges, so a point inside any
                // triangle returns 0 at once.
                if (GeoUtils.IsPointInTriangle(pt, m_points[i * 3], m_points[i * 3 + 1], m_points[i * 3 + 2]))
                {
                    //点在三角形内部, 距离为0
                    return 0;
                }

                // Edge p0–p1.
                line.V0 = m_points[i * 3];
                line.V1 = m_points[i * 3 + 1];
                minDist = Math.Min(line.DistanceTo(pt), minDist);

                // V0 stays at p0, so this is edge p0–p2.
                line.V1 = m_points[i * 3 + 2];
                minDist = Math.Min(line.DistanceTo(pt), minDist);

                // Moving V0 to p1 gives edge p1–p2, completing the triangle.
                line.V0 = m_points[i * 3 + 1];
                minDist = Math.Min(line.DistanceTo(pt), minDist);
            }

            // Example: triangle (0,0), (4,0), (0,4) and the outside point (5,0) give 1, the
            // distance to the vertex (4,0).
            return minDist;
        }

        public override bool IsEmpty()
        {
            return m_points.Count == 0;
        }

        public override void Clear()
        {
            m_points.Clear();
            m_bboxDirty = true;
        }

        /// <summary>
        /// 重建包围盒
        /// </summary>
        protected override void UpdateBox()
        {
            m_boundBox.Reset();
            foreach (var pt in m_points)
            {
                // Every stored point is added, including any beyond the last full triple.
                m_boundBox.Add(pt.X, pt.Y);
            }
        }
    }
}
