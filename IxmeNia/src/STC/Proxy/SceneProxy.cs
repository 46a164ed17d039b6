/*
 * Creates, looks up and deletes scene objects by type and long id; creation may also take a
 * caller-chosen id.
 */
using IxmeNia.STC.Proxy.Object3D;

namespace IxmeNia.STC.Proxy
{
    public interface SceneProxy
    {
        ObjectProxyBase CreateObject(Define.ObjectType type);

        ObjectProxyBase CreateObject(Define.ObjectType type, long id);

        ObjectProxyBase GetObject(long id);

        void DeleteObject(long objId);

        void DeleteObjects(long[] objIds);
    }
}
