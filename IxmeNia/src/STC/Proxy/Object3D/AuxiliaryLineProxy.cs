/*
 * Adds an extension length and a System.Drawing color to the shared auxiliary element proxy.
 */
using System.Drawing;

namespace IxmeNia.STC.Proxy.Object3D
{
    public interface AuxiliaryLineProxy : AuxiliaryElementProxyBase
    {
        double ExtLength { get; set; }
        Color Color { get; set; }
    }
}
