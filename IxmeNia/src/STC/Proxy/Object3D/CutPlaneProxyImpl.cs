/*
 * Describes a cutting plane, a cutter that needs exactly three control points and a cut mode other
 * than CUT_NONE. Save adds its mode, cut order and automatic direction flag to the cutter's saved
 * properties.
 */
using System;
using IxmeNia.Util;

namespace IxmeNia.STC.Proxy.Object3D
{
    class CutPlaneProxyImpl : CutterProxyImpl, CutPlaneProxy
    {
        protected Define.CutPlaneMode m_cutMode = Define.CutPlaneMode.CUT_CUSTOMPLANE;
        protected int m_cutOrder = 0;
        protected bool m_autoCutDir = false;

        public override Define.ObjectType Type
        {
            get { return Define.ObjectType.CutPlane; }
        }
        public Define.CutPlaneMode CutMode
        {
            get { return m_cutMode; }
            set { m_cutMode = value; }
        }
        public int CutOrder
        {
            get { return m_cutOrder; }
            set { m_cutOrder = value; }
        }
        public bool AutoCutDirection
        {
            get { return m_autoCutDir; }
            set { m_autoCutDir = value; }
        }
        public CutPlaneProxyImpl(SceneProxy _scene, Int64 _id) 
            : base(_scene, _id)
        {
        }
        public override bool PrepareForSave()
        {
            if (!base.PrepareForSave())
            {
                return false;
            }
            // A plane is given by three control points; any other count throws, and base checks
            // must already have passed.
            if (m_ctrlPoints.Count != 3)
            {
                throw new Exception(string.Format("CutPlaneProxy[{0}].CtrlPoints.Count must == 3", m_id));
            }
            // The default mode is CUT_CUSTOMPLANE, so this throws only if CUT_NONE was assigned
            // explicitly.
            if (Define.CutPlaneMode.CUT_NONE == m_cutMode)
            {
                throw new Exception(string.Format("CutPlaneProxy[{0}].CutMode can not be CUT_PLANE_NONE", m_id));
            }
            return true;
        }
        public override bool Save(DObject objProps)
        {
            if (!base.Save(objProps))
            {
                return false;
            }
            // The mode is cast to sbyte; the order and flag are saved as they are.
            objProps["cut_mode"] = (sbyte)m_cutMode;
            objProps["cut_order"] = m_cutOrder;
            objProps["$proxy$auto_cut_dir"] = m_autoCutDir;
            return true;
        }
    }
}
