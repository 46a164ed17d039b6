/*
 * Single segment between two endpoints, used for segment math; Lines2D and Triangles2D reuse one
 * instance to measure the distance to each of their edges. Endpoint changes go through V0/V1 or
 * the transform methods and set m_bboxDirty, so the base BoundBox rebuilds from the endpoints.
 * Projection, ProjectionFactor and Sample share one parameterisation, p(t) = V0 + t·(V1 − V0).
 * DistanceTo and FindNearestPoint use it to choose between the foot of the perpendicular and the
 * nearer endpoint.
 */
using System;
using System.Linq;

namespace IxmeNia.Geometry
{
    /// <summary>
    /// 2d线段
    /// </summary>
    public class Line2D: Shape2D
    {
        /// <summary>
        /// 线段端点一
        /// </summary>
        Vec2 m_v0 = Vec2.ZERO;

        /// <summary>
        /// 线段端点二
        /// </summary>
        Vec2 m_v1 = Vec2.ZERO;

        /// <summary>
        /// The default constructor leaves m_bboxDirty false, so BoundBox stays the inverted initial
        /// box until an endpoint changes.
        /// </summary>
        public Line2D()
        {
            m_shapeType = Shape2DType.ESHAPE2D_TYPE_LINE;
        }

        public Line2D(Vec2 pt0, Vec2 pt1)
        {
            m_shapeType = Shape2DType.ESHAPE2D_TYPE_LINE;
            m_v0 = pt0;
            m_v1 = pt1;
            // The box is marked dirty explicitly, because the fields above are written directly
            // and bypass the property setters.
            m_bboxDirty = true;
        }

        /// <summary>
        /// 线段端点一
        /// </summary>
        public Vec2 V0
        {
            get
            {
                return m_v0;
            }
            set
            {
                if (m_v0 != value)
                {
                    m_v0 = value;
                    m_bboxDirty = true;
                }
            }
        }

        /// <summary>
        /// 线段端点二
        /// </summary>
        public Vec2 V1
        {
            get
            {
                return m_v1;
            }
            set
            {
                if (m_v1 != value)
                {
                    m_v1 = value;
                    m_bboxDirty = true;
                }
            }
        }

        /// <summary>
        /// 线段长度
        /// </summary>
        public double Length
        {
            get
            {
                return (m_v1 - m_v0).Length;
            }
        }

        /// <summary>
        /// The base test checks the corners of the cached bounding box; checking both endpoints is
        /// the fallback when that test fails.
        /// </summary>
        public override bool ContainedByBox(Box2D srcBox)
        {
            if(base.ContainedByBox(srcBox))
            {
                return true;
            }
            return srcBox.Contains(m_v0.X, m_v0.Y) && srcBox.Contains(m_v1.X, m_v1.Y);
        }

        /// <summary>
        /// 两点组成的线段是否与包围盒相交
        /// </summary>
        /// <param name="srcBox"></param>
        /// <returns></returns>
        public override bool IntersectWithBox(Box2D srcBox)
        {
            if(!srcBox.IsValid())
            {
                return false;
            }

            // Invalid boxes are rejected above; the segment test itself is done by
            // Box2D.IntersectWithLine.
            return srcBox.IntersectWithLine(m_v0, m_v1);
        }

        /// <summary>
        /// 克隆函数
        /// </summary>
        /// <returns></returns>
        public override Shape2D Clone()
        {
            // The properties go through their setters, so the clone's box is marked dirty whenever
            // an endpoint differs from zero.
            return new Line2D()
            {
                Color = this.Color,
                LineType = this.LineType,
                LineWidth = this.LineWidth,
                V0 = this.V0,
                V1 = this.V1
            };
        }

        /// <summary>
        /// 变换
        /// </summary>
        /// <param name="mat">矩阵</param>
        public override void Transform(Mat43 mat)
        {
            // Each endpoint is lifted to Vec3 with z = 0, and only XY is kept after the matrix
            // product.
            m_v0 = (mat * new Vec3(m_v0, 0)).XY;
            m_v1 = (mat * new Vec3(m_v1, 0)).XY;
            m_bboxDirty = true;
        }

        /// <summary>
        /// 平移图形
        /// </summary>
        /// <param name="offset"></param>
        public override void Translate(Vec2 offset)
        {
            m_v0 += offset;
            m_v1 += offset;
            m_bboxDirty = true;
        }

        /// <summary>
        /// 平移图形
        /// </summary>
        /// <param name="xOffset"></param>
        /// <param name="yOffset"></param>
        public override void Translate(double xOffset, double yOffset)
        {
            m_v0.X += xOffset;
            m_v0.Y += yOffset;

            m_v1.X += xOffset;
            m_v1.Y += yOffset;

            m_bboxDirty = true;
        }

        /// <summary>
        /// 线段向free vector投影
        /// </summary>
        /// <param name="x">free vector分量一</param>
        /// <param name="y">free vector分量二</param>
        /// <returns>投影向量</returns>
        public Vec2 Projection(double x, double y)
        {
            Vec2 u = m_v1 - m_v0;
            // t = (p − V0)·u / |u|², so the result is the foot of the perpendicular on the
            // infinite line, not clamped to the segment. Example: V0 = (0,0), V1 = (4,0), p =
            // (1,3) give t = 0.25 and the point (1,0).
            Vec2 v = u * ((new Vec2(x, y) - m_v0).Dot(u) / u.LengthSqr());
            return m_v0 + v;
        }

        /// <summary>
        /// 线段向free vector投影
        /// </summary>
        /// <param name="srcPoint">free vector</param>
        /// <returns>投影向量</returns>
        public Vec2 Projection(Vec2 srcPoint)
        {
            Vec2 u = m_v1 - m_v0;
            Vec2 v = u * ((srcPoint - m_v0).Dot(u) / u.LengthSqr());
            return m_v0 + v;
        }

        /// <summary>
        /// 获取free vector在线段上投影的比例因子
        /// </summary>
        /// <param name="x">free vector分量一</param>
        /// <param name="y">free vector分量二</param>
        /// <returns>比例因子,当free vector在线段上时,比例因子位于[0.0, 1.0]</returns>
        public double ProjectionFactor(double x, double y)
        {
            Vec2 u = m_v1 - m_v0;
            // Same t as in Projection; t in [0,1] means the foot lies on the segment. With the
            // segment above, p = (6,0) gives 1.5.
            return u.Dot(new Vec2(x, y) - m_v0) / u.LengthSqr();
        }

        /// <summary>
        /// 获取free vector在线段上投影的比例因子
        /// </summary>
        /// <param name="srcPoint">free vector</param>
        /// <returns>比例因子,当free vector在线段上时,比例因子位于[0.0, 1.0]</returns>
        public double ProjectionFactor(Vec2 srcPoint)
        {
            Vec2 u = m_v1 - m_v0;
            return u.Dot(srcPoint - m_v0) / u.LengthSqr();
        }

        /// <summary>
        /// 采样函数
        /// </summary>
        /// <param name="t">参数范围[0, 1]</param>
        /// <returns>采样点</returns>
        public Vec2 Sample(double t)
        {
            // t = 0 gives V0 and t = 1 gives V1; other values extrapolate along the line.
            return m_v0 + ((m_v1 - m_v0) * t);
        }

        public override void Clear()
        {
            m_v0 = Vec2.ZERO;
            m_v1 = Vec2.ZERO;
            m_bboxDirty = true;
        }

        public override bool IsEmpty()
        {
            // A segment of zero length, with equal endpoints, counts as empty.
            return m_v1 == m_v0;
        }

        /// <summary>
        /// 此线段是否与另外一条线段平行(首尾相接)
        /// </summary>
        /// <param name="otherLine">另外一条线段</param>
        /// <param name="eps">精度容差</param>
        /// <returns></returns>
        public bool IsParallelWith(Line2D otherLine, double eps = 1e-05)
        {
            if (otherLine == null)
            {
                return false;
            }
            // Segments shorter than eps are rejected before their directions are normalised.
            if (this.Length < eps || otherLine.Length < eps)
            {
                return false;
            }
            var v0 = m_v1 - m_v0;
            var v1 = otherLine.V1 - otherLine.V0;

            // Compares |cos θ| with 1, so segments pointing in opposite directions also count as
            // parallel.
            return 1 - Math.Abs(v0.Normalize().Dot(v1.Normalize())) < eps;
        }

        /// <summary>
        /// 此线段是否与另外一条线段垂直(首尾相接)
        /// </summary>
        /// <param name="otherLine">另外一条线段</param>
        /// <param name="eps">精度容差</param>
        /// <returns></returns>
        public bool IsVerticalWith(Line2D otherLine, double eps = 1e-05)
        {
            if (otherLine == null)
            {
                return false;
            }
            if (this.Length < eps || otherLine.Length < eps)
            {
                return false;
            }
            var v0 = m_v1 - m_v0;
            var v1 = otherLine.V1 - otherLine.V0;

            // |cos θ| below eps means the two directions are within roughly eps radians of
            // perpendicular.
            return Math.Abs(v0.Normalize().Dot(v1.Normalize())) < eps;
        }

        /// <summary>
        /// 垂直距离
        /// </summary>
        /// <param name="pt">目标点</param>
        /// <returns></returns>
        public double VerticalDistanceTo(Vec2 pt)
        {
            var v0 = m_v1 - m_v0;
            // A near-zero segment has no usable direction, so the distance falls back to the
            // distance from V0.
            if (v0.Length < 1e-06)
            {
                var vp = pt - m_v0;
                return vp.Length;
            }
            else
            {
                // Distance to the infinite line through the segment. Example: V0 = (0,0), V1 =
                // (4,0), p = (10,3) gives 3, whereas DistanceTo gives √45 ≈ 6.71, the distance to
                // V1.
                var pt0 = m_v0 + (v0 * (pt - m_v0).Dot(v0) / v0.LengthSqr());
                return (pt0 - pt).Length;
            }
        }

        /// <summary>
        /// 距离函数
        /// </summary>
        /// <param name="pt"></param>
        /// <returns></returns>
        public override double DistanceTo(Vec2 pt)
        {
            // Outside [0,1] the nearest point is an endpoint. With the example above the factor is
            // 2.5, so the result is min(√109, √45).
            double factor = ProjectionFactor(pt);
            if (factor >= 0 && factor <= 1)
            {
                //垂足在线段内部，点到到线段的距离通过计算点到直线的垂线
                return ((m_v0 + (m_v1 - m_v0) * factor) - pt).Length;
            }
            return Math.Min((pt - m_v0).Length, (pt - m_v1).Length);
        }

        /// <summary>
        /// 寻找线段上最接近目标点的点
        /// </summary>
        /// <param name="pt">目标点</param>
        /// <returns>最近点点坐标</returns>
        public Vec2 FindNearestPoint(Vec2 pt)
        {
            double factor = ProjectionFactor(pt);
            if (factor >= 0 && factor <= 1)
            {
                //垂足在线段内部，点到到线段的距离通过计算点到直线的垂线
                return (m_v0 + (m_v1 - m_v0) * factor);
            }
            // On a tie the comparison is false, so V1 is returned.
            if ((pt - m_v0).Length < (pt - m_v1).Length)
            {
                return m_v0;
            }
            return m_v1;
        }

        /// <summary>
        /// 寻找线段上最接近目标点的点
        /// </summary>
        /// <param name="x">目标点二维坐标</param>
        /// <param name="y">目标点二维坐标</param>
        /// <returns>最近点点坐标</returns>
        public Vec2 FindNearestPoint(double x, double y)
        {
            return FindNearestPoint(new Vec2(x, y));
        }

        /// <summary>
        /// 重建包围盒
        /// </summary>
        protected override void UpdateBox()
        {
            // Reset runs first so the old extent does not survive; the two endpoints then span the
            // new box.
            m_boundBox.Reset();
            m_boundBox.Add(m_v0);
            m_boundBox.Add(m_v1);
        }
    }
}
