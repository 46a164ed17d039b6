/*
 * Control point with an elevation value that the setter limits to 0 or 1 and that Save appends to
 * the control point's properties.
 */
using System;
using System.Linq;
using IxmeNia.Util;

namespace IxmeNia.STC.Proxy.Object3D
{
    class ElevationCtrlPointProxyImpl : CtrlPointProxyImpl, ElevationCtrlPointProxy
    {
        protected int m_elevation = 0;

        public int Elevation
        {
            get { return m_elevation; }
            // Clamps to the range 0 to 1; for example, 5 gives 1 and -2 gives 0.
            set { m_elevation = Math.Min(Math.Max(0, value), 1); }
        }
        public ElevationCtrlPointProxyImpl(SceneProxy _scene, Int64 _id) : base(_scene, _id)
        {
        }
        public override bool Save(DObject objProps)
        {
            if (!base.Save(objProps))
            {
                return false;
            }
            objProps["elevation"] = m_elevation;
            return true;
        }
    }
}
