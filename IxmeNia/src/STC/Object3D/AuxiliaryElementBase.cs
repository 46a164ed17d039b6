/*
 * Adds nothing to TFObject; its protected constructor means only subclasses can create instances.
 */
using IxmeNia.Geometry;
using IxmeNia.Util;
using IFWrapper;

namespace IxmeNia.STC.Object3D
{
    /// <summary>
    /// 辅助构件的基类
    /// </summary>
    public class AuxiliaryElementBase : TFObject
    {
        protected AuxiliaryElementBase(Scene _scene, long _id) : base(_scene, _id) { }
    }
}
