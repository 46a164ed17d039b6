/*
 * Adds only a settable Name to the shared auxiliary element proxy.
 */
using IxmeNia.Geometry;

namespace IxmeNia.STC.Proxy.Object3D
{
    public interface AuxiliaryQuadProxy : AuxiliaryElementProxyBase
    {
        string Name { get; set; }
    }
}
