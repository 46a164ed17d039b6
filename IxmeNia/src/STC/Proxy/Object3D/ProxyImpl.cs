/*
 * Defines straight beam parts and the concrete part types built on the beam, plate and poly beam
 * proxies. BeamProxyImpl holds end offsets, rotation, horizontal and vertical placement offsets,
 * curvature and end deformation. Before saving it checks that exactly two control points are set,
 * and its Save appends all these values after the part keys. The concrete classes change only the
 * object type reported to the root Save.
 */
using System;
using IxmeNia.Geometry;
using IxmeNia.Util;

namespace IxmeNia.STC.Proxy.Object3D
{
    /// <summary>
    /// A beam runs between two control points, and its placement is adjusted by per-end offsets and
    /// by offsets measured from chosen sides.
    /// </summary>
    internal class BeamProxyImpl : PartProxyBaseImpl, BeamProxy
    {
        /// <summary>
        /// Head offsets live in m_transBegin and tail offsets in m_transEnd. Each offset property
        /// reads or writes one component, and all start at zero.
        /// </summary>
        protected Vec3 m_transBegin = Vec3.ZERO, m_transEnd = Vec3.ZERO;
        protected double m_rotation = 0;
        /// <summary>
        /// Rotation defaults to 0 on the TOP side, and the horizontal and vertical offsets default
        /// to 0 on the MIDDLE side.
        /// </summary>
        protected Define.ObjectSide m_rotSide = Define.ObjectSide.TOP;
        protected double m_offsetH = 0, m_offsetV = 0;
        protected Define.ObjectSide m_offsetSideH = Define.ObjectSide.MIDDLE, m_offsetSideV = Define.ObjectSide.MIDDLE;
        protected Define.SpacePlane m_curvePlane = Define.SpacePlane.XY;
        protected double m_curveR = 0;
        /// <summary>
        /// The curve radius defaults to 0 and the segment count to 8. The plane, radius and segment
        /// count are all saved whatever the radius.
        /// </summary>
        protected int m_curveSegs = 8;
        /// <summary>
        /// Stores head deformation in X and tail deformation in Y.
        /// </summary>
        protected Vec2 m_deform = Vec2.ZERO;
        #region pub:properties

        public double HeadOffsetX
        {
            get { return m_transBegin.X; }
            set { m_transBegin.X = value; }
        }

        public double HeadOffsetY
        {
            get { return m_transBegin.Y; }
            set { m_transBegin.Y = value; }
        }

        public double HeadOffsetZ
        {
            get { return m_transBegin.Z; }
            set { m_transBegin.Z = value; }
        }

        public double TailOffsetX
        {
            get { return m_transEnd.X; }
            set { m_transEnd.X = value; }
        }

        public double TailOffsetY
        {
            get { return m_transEnd.Y; }
            set { m_transEnd.Y = value; }
        }

        public double TailOffsetZ
        {
            get { return m_transEnd.Z; }
            set { m_transEnd.Z = value; }
        }

        public double Rotation
        {
            get { return m_rotation; }
            set { m_rotation = value; }
        }

        public Define.ObjectSide RotationSide
        {
            get { return m_rotSide; }
            set { m_rotSide = value; }
        }

        public double HorizonOffset
        {
            get { return m_offsetH; }
            set { m_offsetH = value; }
        }

        public double VerticalOffset
        {
            get { return m_offsetV; }
            set { m_offsetV = value; }
        }

        public Define.ObjectSide HorizonOffsetSide
        {
            get { return m_offsetSideH; }
            set { m_offsetSideH = value; }
        }

        public Define.ObjectSide VertOffsetSide
        {
            get { return m_offsetSideV; }
            set { m_offsetSideV = value; }
        }


        public Define.SpacePlane CurvePlane
        {
            get { return m_curvePlane; }
            set { m_curvePlane = value; }
        }

        public double CurveRadius
        {
            get { return m_curveR; }
            set { m_curveR = value; }
        }

        public int CurveSegs
        {
            get { return m_curveSegs; }
            set { m_curveSegs = value; }
        }

        public double HeadDeform
        {
            get { return m_deform.X; }
            set { m_deform.X = value; }
        }

        public double TailDeform
        {
            get { return m_deform.Y; }
            set { m_deform.Y = value; }
        }

        #endregion

        protected BeamProxyImpl(SceneProxy _scene, long _id) : base(_scene, _id) { }

        #region pub:methods

        public override bool PrepareForSave()
        {
            if (!base.PrepareForSave()) return false;
            // The base checks run first. Then exactly two points are required: 1 point and 3
            // points both throw.
            if (m_ctrlPoints.Count != 2) throw new Exception($"BeamProxy[{m_id}].CtrlPoints.Count must == 2");
            return true;
        }

        public override bool Save(DObject objProps)
        {
            // Unlike the user attributes, every beam value is written, including zeros and default
            // sides. Enum values are written as sbyte.
            if (!base.Save(objProps)) return false;
            objProps["trans_begin"] = m_transBegin;
            objProps["trans_end"] = m_transEnd;
            objProps["rot_angl"] = m_rotation;
            objProps["rot_side"] = (sbyte)m_rotSide;
            objProps["offset_h"] = m_offsetH;
            objProps["offset_h_side"] = (sbyte)m_offsetSideH;
            objProps["offset_v"] = m_offsetV;
            objProps["offset_v_side"] = (sbyte)m_offsetSideV;

            objProps["curve_plane"] = (sbyte)m_curvePlane;
            objProps["curve_r"] = m_curveR;
            objProps["curve_segs"] = m_curveSegs;

            objProps["deform"] = m_deform;
            return true;
        }

        #endregion
    }

    /// <summary>
    /// Concrete strip beam: poly beam behaviour with its own object type.
    /// </summary>
    internal class ConcreteStripBeamProxyImpl : PolyBeamProxyImpl, ConcreteStripBeamProxy
    {
        public override Define.ObjectType Type => Define.ObjectType.ConcreteStripBeam;

        public ConcreteStripBeamProxyImpl(SceneProxy _scene, long _id) : base(_scene, _id) { }
    }

    /// <summary>
    /// Concrete slab: a plate, so it also needs at least three control points.
    /// </summary>
    internal class ConcreteSlabProxyImpl : PlateProxyImpl, ConcreteSlabProxy
    {
        public override Define.ObjectType Type => Define.ObjectType.ConcreteSlab;

        public ConcreteSlabProxyImpl(SceneProxy _scene, long _id) : base(_scene, _id) { }
    }

    /// <summary>
    /// Concrete beam: a straight beam, so it needs exactly two control points.
    /// </summary>
    internal class ConcreteBeamProxyImpl : BeamProxyImpl, ConcreteBeamProxy
    {
        public override Define.ObjectType Type => Define.ObjectType.ConcreteBeam;

        public ConcreteBeamProxyImpl(SceneProxy _scene, long _id) : base(_scene, _id) { }
    }

    /// <summary>
    /// Concrete pad foot: built on the straight beam, so it also needs exactly two control points.
    /// </summary>
    internal class ConcretePadFootProxyImpl : BeamProxyImpl, ConcretePadFootProxy
    {
        public override Define.ObjectType Type => Define.ObjectType.ConcretePadFoot;

        public ConcretePadFootProxyImpl(SceneProxy _scene, long _id) : base(_scene, _id) { }
    }

    /// <summary>
    /// Concrete panel: poly beam behaviour with its own object type.
    /// </summary>
    internal class ConcretePanelProxyImpl : PolyBeamProxyImpl, ConcretePanelProxy
    {
        public override Define.ObjectType Type => Define.ObjectType.ConcretePanel;

        public ConcretePanelProxyImpl(SceneProxy _scene, long _id) : base(_scene, _id) { }
    }
}
