/*
 * Collection of separate segments stored as a flat list of points in pairs: points 0–1 form the
 * first segment, 2–3 the second, and so on. Intersection and distance walk the list pair by pair,
 * with DistanceTo reusing one Line2D for every pair. The bounding box is built from every stored
 * point. AddLine, the Points setter and the transform methods set m_bboxDirty, so the base
 * BoundBox rebuilds lazily.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace IxmeNia.Geometry
{
    /// <summary>
    /// 2d线段图元 = n(n >= 0)条2d线段
    /// </summary>
    public class Lines2D : Shape2D
    {
        /// <summary>
        /// 端点列表
        /// </summary>
        List<Vec2> m_points = new List<Vec2>();

        public Lines2D()
        {
            m_shapeType = Shape2DType.ESHAPE2D_TYPE_LINES;
        }

        /// <summary>
        /// 端点列表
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
                // Assigning the list already held does nothing, and null is ignored, keeping the
                // current points. Any other list is copied in, so the caller keeps ownership of
                // its own list.
                if (m_points != value)
                {
                    if (value == null)
                    {
                        return;
                    }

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
        /// 添加一段线段
        /// </summary>
        /// <param name="pt0">线段端点一</param>
        /// <param name="pt1">线段端点二</param>
        public void AddLine(Vec2 pt0, Vec2 pt1)
        {
            m_points.Add(pt0);
            m_points.Add(pt1);
            m_bboxDirty = true;
        }

        /// <summary>
        /// 是否包含于方框
        /// </summary>
        /// <param name="srcbox">包围盒</param>
        /// <returns></returns>
        public override bool ContainedByBox(Box2D srcbox)
        {
            // Checked first because an empty list would fall through the loop below and report
            // containment.
            if(m_points.Count == 0)
            {
                return false;
            }

            if (base.ContainedByBox(srcbox))
            {
                return true;
            }

            // Reached when the base test fails; every stored point must be inside, including an
            // unpaired trailing point.
            foreach (var pt in m_points)
            {
                if(!srcbox.Contains(pt.X, pt.Y))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 检测空间线段是否与目标包围盒相交
        /// </summary>
        /// <param name="srcBox"></param>
        /// <returns></returns>
        public override bool IntersectWithBox(Box2D srcBox)
        {
            if(!srcBox.IsValid())
            {
                return false;
            }

            if(m_points.Count < 2)
            {
                return false;
            }

            // Integer division pairs the points, so with 5 points the segments (0,1) and (2,3) are
            // tested and point 4 is ignored.
            for (int i = 0; i < m_points.Count/2; i++)
            {
                if (srcBox.IntersectWithLine(m_points[i * 2], m_points[i * 2 + 1]))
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
            // Points goes through the setter, which copies into the clone's own list, so the clone
            // and the original do not share points.
            return new Lines2D()
            {
                Color = this.Color,
                LineType = this.LineType,
                LineWidth = this.LineWidth,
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
            if(m_points.Count < 2)
            {
                // Fewer than two points means no segment, reported as double.MaxValue like the
                // base class.
                return double.MaxValue;
            }
            double minDist = double.MaxValue;
            // One Line2D is reused for every pair; the result is the smallest Line2D.DistanceTo
            // over all the segments.
            Line2D line = new Line2D();
            for (int i = 0; i < m_points.Count/2; i++)
            {
                line.V0 = m_points[i * 2];
                line.V1 = m_points[i * 2 + 1];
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
                // Every point is added, whether paired or not.
                m_boundBox.Add(pt.X, pt.Y);
            }
        }
    }
}
