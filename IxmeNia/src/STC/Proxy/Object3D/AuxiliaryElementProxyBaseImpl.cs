/*
 * Shared base class for auxiliary element proxies; it adds no members of its own and passes the
 * scene and id to its parent.
 */
using IxmeNia.Geometry;
using IxmeNia.Util;
using IxmeNia.STC.Proxy.Object3D;

namespace IxmeNia.STC.Proxy.Object3D {
    internal class AuxiliaryElementProxyBaseImpl : TFObjectProxyImpl, AuxiliaryElementProxyBase {
        protected AuxiliaryElementProxyBaseImpl(SceneProxy _scene, long _id)
            : base(_scene, _id) { }
    }
}
