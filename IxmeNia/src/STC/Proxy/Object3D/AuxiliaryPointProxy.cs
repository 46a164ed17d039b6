/*
 * Adds a settable local position vector to the shared auxiliary element proxy.
 */
using IxmeNia.Geometry;

namespace IxmeNia.STC.Proxy.Object3D
{
    public interface AuxiliaryPointProxy : AuxiliaryElementProxyBase
    {
        Vec3 LocalPos { get; set; }
    }
}
