/*
 * Models a circular arc as a centre, a radius and a begin and end angle, and builds its points
 * with Vec2.ClockRad scaled by the radius. SamplePoint, SampleMiddle and SamplePoints move
 * linearly in angle from begin to end, and the box tests, Transform and UpdateBox all rely on
 * those samples. SetWithPoint fits the arc through three points, and Transform maps start, middle
 * and end points and refits through it. Every edit to the shape fields sets m_bboxDirty, which is
 * shared with Shape2D, so UpdateBox rebuilds m_boundBox from the current angles.
 */
using System;
using System.Collections.Generic;
using IxmeNia.Util;

namespace IxmeNia.Geometry
{
    public class Arc2D : Shape2D
    {
        protected Vec2   m_origin;      // 弧的中心
        protected double m_radius;      // 半径
        /// <summary>
        /// Angles are not normalised: end may be below begin, and SetWithPoint can push begin one
        /// full turn past the other angle.
        /// </summary>
        protected double m_beginRad;    // 起始弧度
        protected double m_endRad;      // 结束弧度

        public Arc2D()
        {
            // Clone relies on this constructor to set the shape type, because it does not copy the
            // type.
            m_shapeType = Shape2DType.ESHAPE2D_TYPE_ARC;
            return;
        }

        //! 孤矢量属性的get和set方法
        #region PropertyAccessor
        public Vec2   Origin     { get { return m_origin; }     set { if (m_origin != value) { m_origin = value; m_bboxDirty = true; } } }
        /// <summary>
        /// Setters raise m_bboxDirty only when the value changes, so code that writes the fields
        /// directly must set the flag itself.
        /// </summary>
        public double Radius     { get { return m_radius; }     set { if (m_radius != value) { m_radius = value; m_bboxDirty = true; } } }
        public double BeginRadian{ get { return m_beginRad; }   set { if (m_beginRad != value) { m_beginRad = value; m_bboxDirty = true; } } }
        public double EndRadian  { get { return m_endRad; }     set { if (m_endRad != value) { m_endRad = value; m_bboxDirty = true; } } }
        #endregion

        public Vec2 SamplePoint(double t)
        {
            // t = 0 gives the begin point and t = 1 the end point; values in between are linear in
            // angle, not in chord length.
            return m_origin + (Vec2.ClockRad(m_beginRad + (m_endRad - m_beginRad) * t) * m_radius);
        }

        public Vec2 SampleMiddle() // 获取弧线的中点
        {
            // The mean angle is the true midpoint because the sweep runs straight from begin to
            // end without wrapping.
            return m_origin + Vec2.ClockRad((m_beginRad + m_endRad) * 0.5) * m_radius;
        }

        public List<Vec2> SamplePoints(int ptCount)
        {
            var ret = new List<Vec2>();
            if (ptCount <= 0)
                return ret;

            double curRad  = m_beginRad;
            // With begin 0, end π and 5 points, the step is π/4, so the angles are 0, π/4, π/2,
            // 3π/4 and π; a single point gets step 0 and sits at begin.
            double radStep = (ptCount > 1 ? (m_endRad - m_beginRad) / (ptCount - 1) : 0);

            for (int i = 0; i < ptCount; i++)
            {
                ret.Add(m_origin + Vec2.ClockRad(curRad) * m_radius);
                curRad += radStep;
            }

            return ret;
        } // SamplePoints

        public void SetWithPoint(Vec2 pt0, Vec2 pt1, Vec2 pt2) // 用给定的三个点确定弧线参数（用弧线的起点、终点和任意不为直线的一个插值点确定弧线）
        {
            m_origin = GeoUtils.GetCircleOrigin(pt0, pt1, pt2);
            m_radius = (pt0 - m_origin).Length;

            double radian0 = (pt0 - m_origin).ClockRad();
            double radian1 = (pt1 - m_origin).ClockRad();
            double radian2 = (pt2 - m_origin).ClockRad();

            // A positive product means pt1's angle is not between pt0's and pt2's. For example, r0
            // = 3.0, r1 = -3.0 and r2 = -2.5 give (-6)(-0.5) > 0, so r0 becomes 3.0 - 2π ≈ -3.283,
            // which brackets r1 between r0 and r2.
            if ((radian1 - radian0) * (radian1 - radian2) > 0)
            {
                double beginRad = radian0 + (radian2 > radian0 ? 2 : -2) * Math.PI;
                radian0 = beginRad;
            } // 如果插值点落在跨界范围

            m_beginRad = radian0;
            m_endRad   = radian2;

            m_bboxDirty = true;
            return;
        } // SetWithPoint

        // 图形边界查询相关
        public override bool ContainedByBox(Box2D srcBox)
        {
            if (base.ContainedByBox(srcBox))
                return true;

            // Containment is judged on 32 samples, so a bulge between two samples can cross the
            // box edge without being seen.
            List<Vec2> ptList = SamplePoints(32);
            foreach (var pt in ptList)
            {
                if (!srcBox.Contains(pt.X, pt.Y))
                    return false;
            }

            return true;
        }

        public override bool IntersectWithBox(Box2D srcBox)
        {
            if (!srcBox.IsValid())
                return false;

            List<Vec2> ptList = SamplePoints(32);
            // The 32 samples form 31 chords, and each chord is tested against the box.
            for (int i = 0; i < ptList.Count - 1; ++i)
            {
                if (srcBox.IntersectWithLine(ptList[i],ptList[i+1]))
                {
                    return true;
                }
            }

            return false;
        }

        public override Shape2D Clone()
        {
            return new Arc2D()
            {
                Color = this.Color,
                LineType = this.LineType,
                LineWidth = this.LineWidth,
                Origin = this.Origin,
                Radius = this.Radius,
                BeginRadian = this.BeginRadian,
                EndRadian = this.EndRadian
            };
        }

        // 变换相关操作
        public override void Clear()
        {
            Origin = Vec2.ZERO;
            Radius = 0;
            BeginRadian = 0;
            EndRadian = 0;
        }

        public override bool IsEmpty()
        {
            // A zero sweep counts as empty even when the radius is positive.
            return Radius <= 0 || BeginRadian == EndRadian;
        }

        public override void Transform(Mat43 mat)
        {
            Vec2 startPt = m_origin + m_radius * Vec2.ClockRad(m_beginRad);
            Vec2 endPt   = m_origin + m_radius * Vec2.ClockRad(m_endRad);
            Vec2 middlePt= m_origin + m_radius * Vec2.ClockRad((m_beginRad + m_endRad) * 0.5);

            // Points are lifted to Vec3 with z = 0, and only XY is kept after the 4x3 transform.
            startPt = (mat * new Vec3(startPt, 0)).XY;
            endPt   = (mat * new Vec3(endPt, 0)).XY;
            middlePt= (mat * new Vec3(middlePt, 0)).XY;

            // The middle point fixes which way the refit arc turns. The result is always a circle
            // through the three mapped points, even when the matrix scales unevenly.
            SetWithPoint(startPt, middlePt, endPt);
        }

        public override void Translate(Vec2 offset)
        {
            m_origin += offset;
            m_bboxDirty = true;
        }

        public override void Translate(double xOffset, double yOffset)
        {
            m_origin.X += xOffset;
            m_origin.Y += yOffset;
            m_bboxDirty = true;
        }

        // 一些基于孤的计算方法
        public override double DistanceTo(Vec2 pt)
        {
            double tmpRadian = (pt - m_origin).ClockRad();

            bool   outOfScope = false;
            // C# % keeps the sign of the dividend, and shifting end by the same amount keeps the
            // sweep unchanged.
            double beginRad  = m_beginRad % (Math.PI * 2);
            double endRad    = m_endRad - (m_beginRad - beginRad); // same whole turns as begin
            // SetWithPoint can shift begin a full turn out of (-π, π]: turn pt's angle into the arc's range.
            if (tmpRadian > Math.Max(beginRad, endRad)) tmpRadian -= Math.PI * 2;
            else if (tmpRadian < Math.Min(beginRad, endRad)) tmpRadian += Math.PI * 2;

            if (endRad > beginRad)
            {
                // For example, with begin -3.283 and end -2.5, a point at angle 2.9 is shifted to
                // about -3.383, which lies below begin, so it is out of scope.
                if (tmpRadian < beginRad || tmpRadian > endRad) outOfScope = true;
            }
            else if (endRad < beginRad)
            {
                // end < begin: the arc turns clockwise from begin down to end.
                if (tmpRadian > beginRad || tmpRadian < endRad) outOfScope = true;
            }
            else
            {
                outOfScope = true;
            }

            if (outOfScope)
            {
                var pt1 = m_origin + Vec2.ClockRad(m_beginRad) * m_radius;
                var pt2 = m_origin + Vec2.ClockRad(m_endRad) * m_radius;
                // Outside the sweep, the nearer endpoint is the closest point on the arc.
                return Math.Min((pt - pt1).Length, (pt - pt2).Length);
            }
            else
            {
                var circlePt = m_origin + Vec2.ClockRad(tmpRadian) * m_radius;
                // Inside the sweep, this is the radial point on the circle, so the result equals
                // |distance to origin - radius|.
                return (pt - circlePt).Length;
            }
        }

        // 具体实现
        protected override void UpdateBox()
        {
            m_boundBox.Reset();

            if (m_radius <= 0)
            {
                m_boundBox.Add(m_origin);
                return; // 半径不大于0时直接合入中点
            }

            var cardinalPts = new List<Vec2>
            {
                m_origin + Vec2.ClockRad(Math.PI    ) * m_radius, // WEST EDGE PT
                m_origin + Vec2.ClockRad(0          ) * m_radius, // EAST EDGE PT
                m_origin + Vec2.ClockRad(Math.PI / 2) * m_radius, // NORTH EDGE PT
                m_origin + Vec2.ClockRad(-Math.PI / 2) * m_radius // SOUTH EDGE PT
            }; // 基数点为0°/90°/180°/270°方向的点，弧线范围内的基数点会添加到包围盒里

            // The same test uses the raw difference, so a sweep of either sign counts.
            if (Math.Abs(m_endRad - m_beginRad) >= Math.PI)
            {
                foreach (var pt in cardinalPts)
                {
                    m_boundBox.Add(pt);
                }

                return;
            } // (endRad - beginRad) >= PI可以视为整个圆都包含在了弧中

            var beginPt = m_origin + Vec2.ClockRad(m_beginRad) * m_radius;
            var endPt   = m_origin + Vec2.ClockRad(m_endRad) * m_radius;
            var middlePt = SampleMiddle();

            m_boundBox.Add(beginPt);
            m_boundBox.Add(endPt);
            m_boundBox.Add(middlePt);

            if (Math.Abs(m_endRad - m_beginRad) < 1e-6)
            {
                return; // (endRad == beginRad)退化成点
            }

            // 判断基数点是否在以beginPt为起点，middlePt、endPt为终点的两个扇形中
            var carBegin = new Vec3(beginPt    - m_origin, 0).Normalize();
            var carMiddle= new Vec3(middlePt   - m_origin, 0).Normalize();
            var carEnd   = new Vec3(endPt      - m_origin, 0).Normalize();

            foreach (var pt in cardinalPts)
            {
                var carTemp = new Vec3(pt - m_origin, 0).Normalize();

                var cross01 = carBegin.Cross(carMiddle);
                var cross0T = carBegin.Cross(carTemp);
                var crossT1 = carTemp.Cross(carMiddle);

                // Same-sign crosses mean the cardinal point lies strictly between begin and
                // middle. Points exactly on a boundary are skipped, but begin, middle and end are
                // already added.
                if (cross01.Dot(cross0T) > 0 && cross01.Dot(crossT1) > 0) // 处于[begin,middle]扇形
                {
                    m_boundBox.Add(pt);
                    continue;
                }

                var cross12 = carMiddle.Cross(carEnd);
                var cross1T = carMiddle.Cross(carTemp);
                var crossT2 = carTemp.Cross(carEnd);

                if (cross12.Dot(cross1T) > 0 && cross12.Dot(crossT2) > 0) // 处于[middle,end]扇形
                    m_boundBox.Add(pt);
            }

            return;
        }
    } // class Arc2D
} // namespace IxmeNia.Geometry
