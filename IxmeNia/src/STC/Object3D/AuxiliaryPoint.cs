/*
 * Gives an auxiliary point's origin in local or world coordinates by reading and writing the
 * position part of its object matrix.
 */
using IxmeNia.Geometry;
using IxmeNia.Util;
using IFWrapper;

namespace IxmeNia.STC.Object3D
{
    /// <summary>
    /// 对象构件：辅助点
    /// </summary>
    public class AuxiliaryPoint : TFObject
    {
        public AuxiliaryPoint(Scene _scene, long _id) : base(_scene, _id) { }

        /// <summary>
        /// 队构件原点的本地坐标
        /// </summary>
        public Vec3 LocalPos
        {
            get { return ObjectMatrix.Pos; }
            set
            {
                // Copies the matrix, changes only its position, and assigns the whole matrix back,
                // so the existing rotation is kept.
                Mat43 mat = ObjectMatrix;
                mat.Pos = value;
                ObjectMatrix = mat;
            }
        }

        /// <summary>
        /// 队构件原点的世界坐标
        /// </summary>
        public Vec3 WorldPos
        {
            get { return WorldMatrix.Pos; }
            // Maps the world point into the parent's space with the inverse parent matrix, then
            // stores it through LocalPos.
            set { LocalPos = ParentMatrix.Inverse() * value; }
        }
    }
}
