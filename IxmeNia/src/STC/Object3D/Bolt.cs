/*
 * Exposes a bolt's read-only shape index, which is -1 when no "shape_idx" value is found.
 */
using IxmeNia.Geometry;
using IxmeNia.Util;
using IFWrapper;

namespace IxmeNia.STC.Object3D
{
    public class Bolt : TFObject
    {
        public Bolt(Scene _scene, long _id) : base(_scene, _id) { }

        /// <summary>
        /// 用于添加紧固件时的紧固件形状类型
        /// </summary>
        public int ShapeIndex
        {
            get { return _getPropInt("shape_idx", -1, true); }
        }
    }
}
