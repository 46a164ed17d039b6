/*
 * Holds the settings of one view, such as name, type, projection, depth range, view plane, work
 * area and camera, behind plain accessors, and writes them into a property record. PrepareForSave
 * checks that the depth range and the work area have enough extent. Save stores the work area as
 * two 2D corners on the view plane, ordered per axis, and it writes the camera pivot but not the
 * camera matrix.
 */
using System;
using System.Dynamic;
using System.Linq;
using IxmeNia.Geometry;
using IxmeNia.Util;

namespace IxmeNia.STC.Proxy {
    internal class ViewProxyImpl : ViewProxy {
        protected string m_name = "";
        protected Define.ViewType m_type = Define.ViewType.Normal3D;
        protected Define.ViewProjMode m_projMode = Define.ViewProjMode.Ortho;

        /// <summary>
        /// The default depths of 500 each give a range of 1000, well above the one-unit minimum.
        /// </summary>
        protected double m_depthUp = 500;
        protected double m_depthDown = 500;

        /// <summary>
        /// The work area corners are 3D points that are projected onto this plane whenever they are
        /// checked or saved.
        /// </summary>
        protected Plane m_viewPlane = new Plane(Mat43.IDENTITY);
        protected Vec3 m_workAreaMin = Vec3.ZERO;
        /// <summary>
        /// Both corners default to the origin, so a view left at its defaults fails the work area
        /// check in PrepareForSave.
        /// </summary>
        protected Vec3 m_workAreaMax = Vec3.ZERO;

        /// <summary>
        /// The pivot starts at Vec3.MAX and is saved as it stands.
        /// </summary>
        protected Vec3 m_camPivot = Vec3.MAX;
        protected Mat43 m_matCam = Mat43.IDENTITY;


        public ViewProxyImpl() { }

        public string Name {
            get => m_name;
            set { m_name = value; }
        }
        public Define.ViewType Type {
            get => m_type;
            set { m_type = value; }
        }
        public Define.ViewProjMode Projection {
            get => m_projMode;
            set { m_projMode = value; }
        }

        public double DepthUp {
            get => m_depthUp;
            set { m_depthUp = value; }
        }
        public double DepthDown {
            get => m_depthDown;
            set { m_depthDown = value; }
        }

        public Plane ViewPlane {
            get => m_viewPlane;
            set { m_viewPlane = value; }
        }
        public Vec3 WorkAreaMin {
            get => m_workAreaMin;
            set { m_workAreaMin = value; }
        }
        public Vec3 WorkAreaMax {
            get => m_workAreaMax;
            set { m_workAreaMax = value; }
        }

        public Vec3 CameraPivot {
            get => m_camPivot;
            set { m_camPivot = value; }
        }
        public Mat43 CameraMatrix {
            get => m_matCam;
            set { m_matCam = value; }
        }


        /// <summary>
        /// Rejects views whose depth range or work area is degenerate. Both checks need at least
        /// one unit of extent, so depth 0.5 up and 0.4 down throws. The exception carries the
        /// view name.
        /// </summary>
        public virtual bool PrepareForSave() {
            if(m_depthUp + m_depthDown < 1.0) {
                throw new Exception(String.Format("ViewProxy[{0}]: DepthUp and DepthDown are too close", m_name));
            }
            // Corners are compared after mapping onto the view plane, so each 2D axis must differ
            // by at least 1.0. Because the differences are absolute, corners given in either order
            // pass.
            Vec2 p2dMin = m_viewPlane.ToPoint2d(m_workAreaMin);
            Vec2 p2dMax = m_viewPlane.ToPoint2d(m_workAreaMax);
            if(Math.Abs(p2dMin.X - p2dMax.X) < 1.0 || Math.Abs(p2dMin.Y - p2dMax.Y) < 1.0) {
                throw new Exception(String.Format("ViewProxy[{0}]: WorkAreaMin and WorkAreaMax are too close", m_name));
            }
            return true;
        }
        public virtual bool Save(DObject viewProps) {
            viewProps["name"] = m_name;
            viewProps["type"] = (int)m_type;
            viewProps["proj"] = (int)m_projMode;
            viewProps["depth_up"] = m_depthUp;
            viewProps["depth_down"] = m_depthDown;
            // The whole plane is stored as one value. The 2D work area corners below are only
            // meaningful against it.
            viewProps["viewplane"] = m_viewPlane;
            Vec2 min2d = m_viewPlane.ToPoint2d(m_workAreaMin);
            Vec2 max2d = m_viewPlane.ToPoint2d(m_workAreaMax);
            // Min and max are taken per axis, so swapped corners such as (10,0) and (0,5) are
            // saved as (0,0) and (10,5).
            viewProps["work_area_min"] = new Vec2(Math.Min(min2d.X, max2d.X),
                Math.Min(min2d.Y, max2d.Y));
            viewProps["work_area_max"] = new Vec2(Math.Max(min2d.X, max2d.X),
                Math.Max(min2d.Y, max2d.Y));
            viewProps["cam_pivot"] = m_camPivot;
            return true;
        }
    }
}
