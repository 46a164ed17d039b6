/*
 * Stores a control point's local and world positions and saves each one only when its X is below
 * double.MaxValue.
 */
using System;
using IxmeNia.Util;
using IxmeNia.Geometry;

namespace IxmeNia.STC.Proxy.Object3D
{
    class CtrlPointProxyImpl : ObjectProxyBaseImpl, CtrlPointProxy
    {
        /// <summary>
        /// Both positions start as Vec3.MAX. Save writes a position only while its X component is
        /// below double.MaxValue.
        /// </summary>
        protected Vec3 m_localPos = Vec3.MAX;
        protected Vec3 m_worldPos = Vec3.MAX;

        public override Define.ObjectType Type
        {
            get { return Define.ObjectType.CtrlPoint; }
        }
        public Vec3 LocalPos
        {
            get { return m_localPos; }
            set { m_localPos = value; }
        }
        public Vec3 WorldPos
        {
            get { return m_worldPos; }
            set { m_worldPos = value; }
        }
        public CtrlPointProxyImpl(SceneProxy _scene, Int64 _id)
            : base(_scene, _id)
        {
        }
        /// <summary>
        /// Adds no checks of its own; the result is the base result.
        /// </summary>
        public override bool PrepareForSave()
        {
            if (!base.PrepareForSave())
            {
                return false;
            }
            return true;
        }
        public override bool Save(DObject objProps)
        {
            if (!base.Save(objProps))
            {
                return false;
            }
            if (m_localPos.X < double.MaxValue)
            {
                objProps["local_pos"] = m_localPos;
            }
            if (m_worldPos.X < double.MaxValue)
            {
                objProps["world_pos"] = m_worldPos;
            }
            return true;
        }
    }
}
