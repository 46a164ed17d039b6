/*
 * Circle shape given by an origin and a radius, following the Shape2D lazy bounding-box protocol.
 * Every change to the origin or radius sets m_bboxDirty, and UpdateBox rebuilds the box from the
 * four axis extremes when BoundBox is next read. The outline is approximated by SamplePoints, and
 * IntersectWithBox tests the closed polygon of those samples against the box one segment at a
 * time. Transform maps both ends of a horizontal diameter and rebuilds the origin and radius from
 * them.
 */
using System;
using System.Collections.Generic;

namespace IxmeNia.Geometry
{
    /// <summary>
    /// 2d圆
    /// </summary>
    public class Circle2D : Shape2D
    {
        protected Vec2   m_origin = Vec2.ZERO;
        protected double m_radius;

        protected ShapeFillType m_fillType;

        public Circle2D()
        {
            m_shapeType = Shape2DType.ESHAPE2D_TYPE_CIRCLE;
        }

        /// <summary>
        /// 圆心
        /// </summary>
        public Vec2 Origin
        {
            get { return m_origin; }
            set
            {
                // Assigning an equal value leaves the cached box untouched.
                if (m_origin != value)
                {
                    m_origin = value;
                    m_bboxDirty = true;
                }
            }
        }

        /// <summary>
        /// 半径
        /// </summary>
        public double Radius
        {
            get { return m_radius; }
            set
            {
                if (m_radius != value)
                {
                    m_radius = value;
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
        /// 取圆上一个点
        /// </summary>
        /// <param name="targetRadian">弧度</param>
        /// <returns></returns>
        public Vec2 SamplePoint(double targetRadian)
        {
            // Gives the point at distance m_radius from the origin, in the direction Vec2.ClockRad
            // returns for the given angle.
            return m_origin + Vec2.ClockRad(targetRadian) * m_radius;
        }

        /// <summary>
        /// 圆采样
        /// </summary>
        /// <param name="ptCount">点数</param>
        /// <returns></returns>
        public List<Vec2> SamplePoints(int ptCount)
        {
            List<Vec2> retPoints = new List<Vec2>();

            if (ptCount <= 0)
            {
                return retPoints;
            }

            // Dividing by ptCount - 1 puts the last sample at 2π, repeating the first, so the list
            // closes the outline. Example: ptCount = 5 gives step π/2 and angles 0, π/2, π, 3π/2,
            // 2π; ptCount = 1 gives step 0 and a single point at angle 0.
            double step = (ptCount > 1) ? (2 * Math.PI/ (ptCount - 1)) : 0;
            double targetRadian = 0;

            for (int i = 0; i < ptCount; i++)
            {
                retPoints.Add(m_origin + Vec2.ClockRad(targetRadian) * m_radius);
                targetRadian += step;
            }
            return retPoints;
        }

        /// <summary>
        /// 圆的包围盒是否与特定包围盒相交(默认32个点)
        /// </summary>
        /// <param name="srcBox">特定包围盒</param>
        /// <returns></returns>
        public override bool IntersectWithBox(Box2D srcBox)
        {
            if (!srcBox.IsValid())
            {
                return false;
            }

            // The outline is tested as 32 samples, i.e. 31 chords, because the last sample repeats
            // the first. Only the outline is tested, not the disc's interior.
            List<Vec2> points = SamplePoints(32);

            for (int i = 0; i < points.Count; i++)
            {
                // The wrap-around pair joins the last sample back to the first, and the two
                // coincide.
                if (srcBox.IntersectWithLine(points[i], points[(i + 1) % points.Count]))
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
            //浅拷贝
            var ret = new Circle2D()
            {
                Color = this.Color,
                LineType = this.LineType,
                LineWidth = this.LineWidth,
                Origin = this.Origin,
                Radius = this.Radius
            };
            return ret;
        }

        /// <summary>
        /// 变换
        /// </summary>
        /// <param name="mat"></param>
        public override void Transform(Mat43 mat)
        {
            //变换圆心
            Vec2 x0 = m_origin + m_radius * Vec2.AXIS_X;
            Vec2 x1 = m_origin - m_radius * Vec2.AXIS_X;

            // Both ends of the diameter pass through the matrix as Vec3 with z = 0. The new origin
            // is their midpoint and the new radius is half their distance, so a uniform scale by 2
            // doubles the radius, while the radius follows only how the x-axis diameter is mapped.
            x0 = (mat * new Vec3(x0, 0)).XY;
            x1 = (mat * new Vec3(x1, 0)).XY;

            m_origin = (x0 + x1) * 0.5;
            m_radius = (x1 - x0).Length * 0.5;
            m_bboxDirty = true;
        }

        /// <summary>
        /// 平移图形
        /// </summary>
        /// <param name="offset"></param>
        public override void Translate(Vec2 offset)
        {
            m_origin += offset;
            m_bboxDirty = true;
        }

        /// <summary>
        /// 平移图形
        /// </summary>
        /// <param name="xOffset"></param>
        /// <param name="yOffset"></param>
        public override void Translate(double xOffset, double yOffset)
        {
            m_origin.X += xOffset;
            m_origin.Y += yOffset;
            m_bboxDirty = true;
        }

        /// <summary>
        /// 距离函数
        /// </summary>
        /// <param name="pt"></param>
        /// <returns></returns>
        public override double DistanceTo(Vec2 pt)
        {
            // Distance to the circumference, not to the disc: with r = 5, a point 3 from the
            // origin gives 2, and the origin itself gives 5.
            return Math.Abs(m_radius - (pt - m_origin).Length);
        }

        /// <summary>
        /// 重建包围盒
        /// </summary>
        protected override void UpdateBox()
        {
            // The box is reset, then the four axis-extreme points are added; min/max in Add keeps
            // the box ordered whatever the sign of the radius.
            Vec2 dx = Vec2.AXIS_X * m_radius;
            Vec2 dy = Vec2.AXIS_Y * m_radius;

            m_boundBox.Reset();
            m_boundBox.Add(m_origin.X + dx.X, m_origin.Y);
            m_boundBox.Add(m_origin.X - dx.X, m_origin.Y);
            m_boundBox.Add(m_origin.X, m_origin.Y + dy.Y);
            m_boundBox.Add(m_origin.X, m_origin.Y - dy.Y);
        }
    }
}
