/*
 * Extends a control point with corner cut settings: a cut type, two sizes, a segment count and two
 * z values. Save appends them to the control point's saved properties.
 */
using System;
using System.Linq;
using IxmeNia.Util;

namespace IxmeNia.STC.Proxy.Object3D
{
    class ChamferCtrlPointProxyImpl : CtrlPointProxyImpl, ChamferCtrlPointProxy
    {
        protected Define.CornerCutType m_cutType;
        protected double m_cutX = 0;
        protected double m_cutY = 0;
        protected int m_cutSegs = 0;
        protected double m_dz1 = 0;
        protected double m_dz2 = 0;

        public override Define.ObjectType Type
        {
            get { return Define.ObjectType.CtrlPointChamfer; }
        }
        public Define.CornerCutType CutType
        {
            get { return m_cutType; }
            set { m_cutType = value; }
        }
        public double CutX
        {
            get { return m_cutX; }
            set { m_cutX = value; }
        }
        public double CutY
        {
            get { return m_cutY; }
            set { m_cutY = value; }
        }
        /// <summary>
        /// Shares m_cutX with CutX, so setting a radius overwrites CutX, and the radius is saved as
        /// "cut_x".
        /// </summary>
        public double CutR
        {
            get { return m_cutX; }
            set { m_cutX = value; }
        }
        public int CutSegs
        {
            get { return m_cutSegs; }
            // Negative segment counts are stored as 0.
            set { m_cutSegs = Math.Max(0, value); }
        }
        public double Dz1
        {
            get { return m_dz1; }
            set { m_dz1 = value; }
        }
        public double Dz2
        {
            get { return m_dz2; }
            set { m_dz2 = value; }
        }
        public ChamferCtrlPointProxyImpl(SceneProxy _scene, Int64 _id)
            : base(_scene, _id)
        {
        }
        /// <summary>
        /// Writes the base control point properties first, then adds the cut values. The cut type
        /// is cast to sbyte.
        /// </summary>
        public override bool Save(DObject objProps)
        {
            if (!base.Save(objProps))
            {
                return false;
            }
            objProps["cut_type"] = (sbyte)m_cutType;
            objProps["cut_x"] = m_cutX;
            objProps["cut_y"] = m_cutY;
            objProps["cut_segs"] = m_cutSegs;
            objProps["dz1"] = m_dz1;
            objProps["dz2"] = m_dz2;
            return true;
        }
    }
}
