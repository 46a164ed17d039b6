/*
 * Cutting plane shaped by three control points: point 0 anchors it, and points 1 and 2 fix the
 * width and height edges. The plane itself is read and written through native calls in local or
 * world space, while position, width and height move the control points. With any control point
 * count other than three, those getters return zero and their setters do nothing.
 */
using IFWrapper;
using IxmeNia.Geometry;
using IxmeNia.STC;
using IxmeNia.Util;

namespace IxmeNia.STC.Object3D
{
    public class CutPlane : Cutter
    {
        public CutPlane(Scene _scene, long _id) : base(_scene, _id) { }

        public Define.CutPlaneMode CutMode
        {
            get { return (Define.CutPlaneMode)_getPropSByte("cut_mode", (sbyte)Define.CutPlaneMode.NORMAL, true); }
            set { m_tmpProps["cut_mode"] = (sbyte)value; }
        }

        public Plane LocalPlane
        {
            get { return Native.getCutPlane(m_id); }
            set
            {
                // Own staged props and each control point's are flushed first, so the native call
                // sees current data before it sets the plane.
                if (m_tmpProps.Count > 0) Flush();

                foreach (var ctrl_pt in CtrlPoints)
                    ctrl_pt.Flush();

                Native.setCutPlane(m_id, value);
            }
        }

        public Plane WorldPlane
        {
            get { return Native.getCutPlaneW(m_id); }
            set
            {
                if (m_tmpProps.Count > 0) Flush();

                foreach (var ctrl_pt in CtrlPoints)
                    ctrl_pt.Flush();

                Native.setCutPlaneW(m_id, value);
            }
        }

        public Vec3 LocalPos
        {
            get
            {
                var d_points = CtrlPoints;
                if (d_points.Length != 3) return Vec3.ZERO;
                return d_points[0].LocalPos;
            }
            set
            {
                var d_points = CtrlPoints;
                if (d_points.Length != 3) return;

                // Moving the anchor shifts all three points by one delta, e.g. anchor (0,0,0) set
                // to (1,2,0) adds (1,2,0) to points 1 and 2, keeping the plane's shape.
                var delta = value - d_points[0].LocalPos;

                d_points[0].LocalPos = value;
                d_points[1].LocalPos += delta;
                d_points[2].LocalPos += delta;
            }
        }

        public Vec3 WorldPos
        {
            get
            {
                var d_points = CtrlPoints;
                if (d_points.Length != 3) return Vec3.ZERO;
                return d_points[0].WorldPos;
            }
            set
            {
                var d_points = CtrlPoints;
                if (d_points.Length != 3) return;

                // The same translation in world space; each point converts through its owner's
                // matrix.
                var delta = value - d_points[0].WorldPos;

                d_points[0].WorldPos = value;
                d_points[1].WorldPos += delta;
                d_points[2].WorldPos += delta;
            }
        }

        public double Width
        {
            get
            {
                var d_points = CtrlPoints;
                if (d_points.Length != 3) return 0;

                return d_points[0].LocalPos.Dist(d_points[1].LocalPos);
            }
            set
            {
                var d_points = CtrlPoints;
                if (d_points.Length != 3) return;

                // Rescales along the current edge from point 0 to point 1, e.g. p0 (0,0,0), p1
                // (2,0,0) and Width 5 give p1 (5,0,0); a zero direction leaves the points
                // unchanged.
                var dir = (d_points[1].LocalPos - d_points[0].LocalPos).Normalize();
                if (dir == Vec3.ZERO) return;

                d_points[1].LocalPos = d_points[0].LocalPos + dir * value;
            }
        }

        public double Height
        {
            get
            {
                var d_points = CtrlPoints;
                if (d_points.Length != 3) return 0;

                return d_points[0].LocalPos.Dist(d_points[2].LocalPos);
            }
            set
            {
                var d_points = CtrlPoints;
                if (d_points.Length != 3) return;

                // Same as Width, along the edge to point 2.
                var dir = (d_points[2].LocalPos - d_points[0].LocalPos).Normalize();
                if (dir == Vec3.ZERO) return;

                d_points[2].LocalPos = d_points[0].LocalPos + dir * value;
            }
        }

        public void Refine()
        {
            // Staged props reach the native object before the native refine runs.
            Flush();
            Native.refineCutPlane(m_id);
        }
    }
}
