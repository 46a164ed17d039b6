/*
 * Base for objects that cut another object. It holds the target, a weld groove flag and an exact
 * cut flag, and saves them after the base properties, giving the target as its id or -1 when
 * unset.
 */
using System;
using IxmeNia.Util;

namespace IxmeNia.STC.Proxy.Object3D
{
    class CutterProxyImpl : TFObjectProxyImpl, CutterProxy
    {
        protected TFObjectProxy m_cuttee = null;
        protected bool m_weldGroove = false;
        protected bool m_exactCutMode = false;

        public TFObjectProxy CutTarget
        {
            get { return m_cuttee; }
            set { m_cuttee = value; }
        }
        public bool IsWeldGroove
        {
            get { return m_weldGroove; }
            set { m_weldGroove = value; }
        }
        public bool ExactCutMode
        {
            get { return m_exactCutMode; }
            set { m_exactCutMode = value; }
        }
        /// <summary>
        /// The constructor is protected, so only subclasses such as the cutting plane create
        /// cutters.
        /// </summary>
        protected CutterProxyImpl(SceneProxy _scene, Int64 _id) : base(_scene, _id)
        {
        }
        public override bool Save(DObject props)
        {
            if (!base.Save(props))
            {
                return false;
            }
            // A value of -1 marks a cutter with no target.
            props["cuttee"] = null != m_cuttee ? m_cuttee.Id : -1;
            props["weld_groove"] = m_weldGroove;
            props["exact_cut"] = m_exactCutMode;
            return true;
        }
    }
}
