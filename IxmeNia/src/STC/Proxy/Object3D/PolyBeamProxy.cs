/*
 * Holds how a part built on a chain of control points is placed and shaped: section rotation,
 * horizontal and vertical offsets with their reference sides, and head/tail deformation. The proxy
 * gets its control points from the owning scene as vertex objects. Saving takes two steps:
 * PrepareForSave checks the base rules and then the point count, and Save lets the base write its
 * properties before this class adds its own under fixed keys.
 */
using System;

using IxmeNia.Geometry;
using IxmeNia.Util;

namespace IxmeNia.STC.Proxy.Object3D
{
    internal class PolyBeamProxyImpl : PartProxyBaseImpl, PolyBeamProxy
    {
        protected PolyBeamProxyImpl(SceneProxy _scene, long _id) : base(_scene, _id)
        {
        }

        // 截面转角
        public double Rotation { get => m_rotation; set => m_rotation = value; }
        public Define.ObjectSide RotationSide { get => m_rotSide; set => m_rotSide = value; }

        // 横偏
        public double HorizonOffset { get => m_offsetH; set => m_offsetH = value; }
        // 纵偏
        public double VerticalOffset { get => m_offsetV; set => m_offsetV = value; }

        // 横偏类型
        public Define.ObjectSide HorizonOffsetSide { get => m_offsetSideH; set => m_offsetSideH = value; }
        // 纵偏类型
        public Define.ObjectSide VerticalOffsetSide { get => m_offsetSideV; set => m_offsetSideV = value; }

        // 板头板尾
        public double HeadDeform { get => m_deform.X; set => m_deform.X = value; } // 板头
        /// <summary>
        /// Head and tail share one Vec2, with X holding the head value and Y the tail value, and
        /// both are saved together under "deform".
        /// </summary>
        public double TailDeform { get => m_deform.Y; set => m_deform.Y = value; } // 板尾

        public override CtrlPointProxy CreateCtrlPoint()
        {
            // Points are requested from the scene as Vertex-type objects rather than built here;
            // the overload below passes a caller-chosen id through as well.
            return m_scene.CreateCtrlPoint(Define.ObjectType.Vertex);
        }
        public override CtrlPointProxy CreateCtrlPoint(long id)
        {
            return m_scene.CreateCtrlPoint(Define.ObjectType.Vertex, id);
        }

        public override bool PrepareForSave()
        {
            if (false == base.PrepareForSave())
            {
                return false;
            }
            // Runs only after the base check passes, so a base failure returns false while too few
            // points throws instead of returning false.
            if (m_ctrlPoints.Count < 2)
            {
                throw new Exception(String.Format("PolyBeamProxy[{0}].CtrlPoints.Count must >= 2", m_id));
            }
            return true;
        }
        public override bool Save(DObject objProps)
        {
            if (false == base.Save(objProps))
            {
                return false;
            }
            // Each enum is cast to SByte, so its numeric value is stored as a signed byte; doubles
            // and the Vec2 are stored directly.
            objProps["rot_angl"] = m_rotation;
            objProps["rot_side"] = (SByte) m_rotSide;
            objProps["offset_h"] = m_offsetH;
            objProps["offset_h_side"] = (SByte) m_offsetSideH;
            objProps["offset_v"] = m_offsetV;
            objProps["offset_v_side"] = (SByte) m_offsetSideV;
            objProps["deform"] = m_deform;
            return true;
        }

        // 截面转角
        protected double m_rotation;
        /// <summary>
        /// Unless set, rotation is measured from BOTTOM and both offsets from MIDDLE, and these
        /// defaults are what Save writes.
        /// </summary>
        protected Define.ObjectSide m_rotSide = Define.ObjectSide.BOTTOM;

        // 横偏
        protected double m_offsetH;
        // 纵偏
        protected double m_offsetV;

        // 横偏类型
        protected Define.ObjectSide m_offsetSideH = Define.ObjectSide.MIDDLE;
        // 纵偏类型
        protected Define.ObjectSide m_offsetSideV = Define.ObjectSide.MIDDLE;

        // 板头板尾
        protected Vec2 m_deform = Vec2.ZERO;
    }

}
