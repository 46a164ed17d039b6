/*
 * Exposes the child objects of a grouping 3D object as a TFObject array.
 */
namespace IxmeNia.STC.Object3D
{
    public interface IGroup
    {
        TFObject[] Children { get; }
    }
}
