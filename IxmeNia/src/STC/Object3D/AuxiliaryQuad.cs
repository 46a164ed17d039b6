/*
 * Models an auxiliary quad built from three control points. Point 0 is the origin, point 1 ends
 * the width edge and point 2 ends the height edge. Position, width and height are all computed
 * from or written to those points. The plane setters hand the plane to the native layer instead.
 * Every point-based member treats any control-point count other than three as an empty quad:
 * getters return zero and setters do nothing.
 */
using System;

using IxmeNia.Geometry;
using IxmeNia.Util;
using IFWrapper;

namespace IxmeNia.STC.Object3D
{
    public class AuxiliaryQuad : TFObject
    {
        public AuxiliaryQuad(Scene _scene, long _id) : base(_scene, _id) { }

        /// <summary>
        /// 平面辅助线图元的名字
        /// </summary>
        public string Name
        {
            get { return _getPropString("name", "", true); }
            set { m_tmpProps["name"] = value; }
        }
        
        /// <summary>
        /// 平面辅助线图元的平面（平面属性关联第一、第二、第三控制点坐标）
        /// </summary>
        public Plane LocalPlane
        {
            get { return Native.getCutPlane(m_id); }
            set
            {
                // Pending values in m_tmpProps and on every control point are flushed before the
                // native plane call, so earlier staged edits are written first.
                if (m_tmpProps.Count > 0)
                    Flush();
                foreach (CtrlPoint ctrlPt in CtrlPoints)
                    ctrlPt.Flush();
                Native.setCutPlane(m_id, value);
            }
        }

        /// <summary>
        /// 平面辅助线图元的平面（世界坐标系的属性）
        /// </summary>
        public Plane WorldPlane
        {
            get { return Native.getCutPlaneW(m_id); }
            set
            {
                if (m_tmpProps.Count > 0)
                    Flush();
                foreach (CtrlPoint ctrlPt in CtrlPoints)
                    ctrlPt.Flush();
                Native.setCutPlaneW(m_id, value);
            }
        }
        
        /// <summary>
        /// 平面辅助线图元的第一个线的【本地空间】的第一个点
        /// </summary>
        public Vec3 LocalPos
        {
            get
            {
                CtrlPoint[] ctrlPts = CtrlPoints;
                if (ctrlPts.Length != 3)
                    return Vec3.ZERO;
                return ctrlPts[0].LocalPos;
            }
            set
            {
                CtrlPoint[] ctrlPts = CtrlPoints;
                if (ctrlPts.Length != 3)
                    return;
                // All three points move by the same offset, so width, height and orientation stay
                // the same. Example: point 0 (0,0,0), point 1 (2,0,0), new value (1,1,0); the
                // offset is (1,1,0) and point 1 becomes (3,1,0).
                Vec3 deltaPos = value - ctrlPts[0].LocalPos;
                ctrlPts[0].LocalPos = value;
                ctrlPts[1].LocalPos += deltaPos;
                ctrlPts[2].LocalPos += deltaPos;
            }
        }

        /// <summary>
        /// 平面辅助线图元的第一个线的【世界空间】的第一个点
        /// </summary>
        public Vec3 WorldPos
        {
            get
            {
                CtrlPoint[] ctrlPts = CtrlPoints;
                if (ctrlPts.Length != 3)
                    return Vec3.ZERO;
                return ctrlPts[0].WorldPos;
            }
            set
            {
                CtrlPoint[] ctrlPts = CtrlPoints;
                if (ctrlPts.Length != 3)
                    return;
                // Same translation as LocalPos, but each point's offset is applied in world space
                // through its WorldPos setter.
                Vec3 deltaPos = value - ctrlPts[0].WorldPos;
                ctrlPts[0].WorldPos = value;
                ctrlPts[1].WorldPos += deltaPos;
                ctrlPts[2].WorldPos += deltaPos;
            }
        }

        /// <summary>
        /// 平面辅助线图元的宽度（即第一个线的长度）
        /// </summary>
        public double Width
        {
            get
            {
                CtrlPoint[] ctrlPts = CtrlPoints;
                if (ctrlPts.Length != 3)
                    return 0;
                return ctrlPts[0].LocalPos.Dist(ctrlPts[1].LocalPos);
            }
            set
            {
                CtrlPoint[] ctrlPts = CtrlPoints;
                if (ctrlPts.Length != 3)
                    return;
                // Point 1 is moved along the current edge direction, and point 0 stays fixed.
                // Example: point 0 (0,0,0), point 1 (2,0,0), Width = 5 gives point 1 at (5,0,0). A
                // negative value puts the point on the opposite side. If the normalised direction
                // is Vec3.ZERO, nothing changes.
                Vec3 dir = (ctrlPts[1].LocalPos - ctrlPts[0].LocalPos).Normalize();
                if (dir == Vec3.ZERO)
                    return;
                ctrlPts[1].LocalPos = ctrlPts[0].LocalPos + dir * value;
            }
        }

        /// <summary>
        /// 平面辅助线图元的高度（即第二个线的长度）
        /// </summary>
        public double Height
        {
            get
            {
                CtrlPoint[] ctrlPts = CtrlPoints;
                if (ctrlPts.Length != 3)
                    return 0f;
                return ctrlPts[0].LocalPos.Dist(ctrlPts[2].LocalPos);
            }
            set
            {
                CtrlPoint[] ctrlPts = CtrlPoints;
                if (ctrlPts.Length != 3)
                    return;
                // Same as Width, but point 2 is moved along the height edge.
                Vec3 dir = (ctrlPts[2].LocalPos - ctrlPts[0].LocalPos).Normalize();
                if (dir == Vec3.ZERO)
                    return;
                ctrlPts[2].LocalPos = ctrlPts[0].LocalPos + dir * value;
            }
        }
    }
}
