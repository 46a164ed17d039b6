/*
 * Empty base for grid proxies; its constructor only forwards the scene and id.
 */
using System;

namespace IxmeNia.STC.Proxy.Object3D
{
    class GridProxyBaseImpl : TFObjectProxyImpl, GridProxyBase
    {
        protected GridProxyBaseImpl(SceneProxy _scene, Int64 _id) : base(_scene, _id)
        {
        }
    }
}
