/*
 * Proxy for a bolt. It reports the Bolt type and saves only the fields its base class writes,
 * returning false when that base save fails.
 */
using IxmeNia.STC.Proxy.Object3D;
using IxmeNia.Geometry;
using IxmeNia.Util;

namespace IxmeNia.STC.Proxy.Object3D {
    internal class BoltProxyImpl : TFObjectProxyImpl, BoltProxy {
        public BoltProxyImpl(SceneProxy _scene, long _id) 
            : base(_scene, _id) { }

        public override Define.ObjectType Type => Define.ObjectType.Bolt;

        public override bool Save(DObject objProps) {
            if(!base.Save(objProps)) {
                return false;
            }

            return true;
        }
    }
}
