/*
 * Proxy for an auxiliary point. Its position is kept in the origin of the inherited object matrix,
 * not in a field of its own, and saving writes only the fields the base class writes.
 */
using System;
using IxmeNia.Geometry;
using IxmeNia.Util;
using IxmeNia.STC.Proxy.Object3D;

namespace IxmeNia.STC.Proxy.Object3D {
    internal class AuxiliaryPointProxyImpl : TFObjectProxyImpl, AuxiliaryPointProxy {
        protected Vec3 m_localPos = Vec3.ZERO;
        public AuxiliaryPointProxyImpl(SceneProxy _scene, long _id) 
            : base(_scene, _id){}

        public override Define.ObjectType Type => Define.ObjectType.AuxiliaryPoint;

        /// <summary>
        /// Setting LocalPos moves the object's matrix origin directly; an unset matrix starts as
        /// the identity.
        /// </summary>
        public Vec3 LocalPos {
            get => m_matObj.Pos;
            // The matrix counts as unset when its X.X entry holds the sentinel double.MaxValue.
            set { if (m_matObj.X.X == double.MaxValue) m_matObj = Mat43.IDENTITY; m_matObj.Pos = value; }
        }


        /// <summary>
        /// Fails only when the base save fails.
        /// </summary>
        public override bool Save(DObject objProps) {
            if(!base.Save(objProps)) {
                return false;
            }
            return true;
        }
    }
}
