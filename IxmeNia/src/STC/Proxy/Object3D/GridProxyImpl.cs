/*
 * Describes a scene grid: position lists along X, Y and Z, a label list per axis, and extension,
 * negative extension and offset vectors. PrepareForSave throws when any axis list is empty. Save
 * then writes the six lists and three vectors after the base properties.
 */
using System;
using System.Collections.Generic;
using IxmeNia.Geometry;
using IxmeNia.Util;

namespace IxmeNia.STC.Proxy.Object3D
{
    class GridProxyImpl : TFObjectProxyImpl, GridProxy
    {
        /// <summary>
        /// The axis lists have getters only, so callers add values to the returned lists. Each list
        /// must hold at least one value when PrepareForSave runs.
        /// </summary>
        protected List<double> m_axisX = new List<double>();
        protected List<double> m_axisY = new List<double>();
        protected List<double> m_axisZ = new List<double>();

        /// <summary>
        /// No count is checked for the label lists, so they may be empty or differ in length from
        /// their axis lists.
        /// </summary>
        protected List<string> m_labelX = new List<string>();
        protected List<string> m_labelY = new List<string>();
        protected List<string> m_labelZ = new List<string>();

        /// <summary>
        /// The Extend properties edit the components of m_ext, the ExtendNegative properties those
        /// of m_extN, and the Offset properties those of m_offset. All three start at Vec3.ZERO.
        /// </summary>
        protected Vec3 m_ext = Vec3.ZERO;
        protected Vec3 m_extN = Vec3.ZERO;
        protected Vec3 m_offset = Vec3.ZERO;

        public override Define.ObjectType Type
        {
            get { return Define.ObjectType.System_Grid; }
        }
        public List<double> AxisX
        {
            get { return m_axisX; }
        }
        public List<double> AxisY
        {
            get { return m_axisY; }
        }
        public List<double> AxisZ
        {
            get { return m_axisZ; }
        }
        public List<string> LabelX
        {
            get { return m_labelX; }
        }
        public List<string> LabelY
        {
            get { return m_labelY; }
        }
        public List<string> LabelZ
        {
            get { return m_labelZ; }
        }
        public double ExtendX
        {
            get { return m_ext.X; }
            set { m_ext.X = value; }
        }
        public double ExtendY
        {
            get { return m_ext.Y; }
            set { m_ext.Y = value; }
        }
        public double ExtendZ
        {
            get { return m_ext.Z; }
            set { m_ext.Z = value; }
        }
        public double ExtendNegativeX
        {
            get { return m_extN.X; }
            set { m_extN.X = value; }
        }
        public double ExtendNegativeY
        {
            get { return m_extN.Y; }
            set { m_extN.Y = value; }
        }
        public double ExtendNegativeZ
        {
            get { return m_extN.Z; }
            set { m_extN.Z = value; }
        }
        public double OffsetX
        {
            get { return m_offset.X; }
            set { m_offset.X = value; }
        }
        public double OffsetY
        {
            get { return m_offset.Y; }
            set { m_offset.Y = value; }
        }
        public double OffsetZ
        {
            get { return m_offset.Z; }
            set { m_offset.Z = value; }
        }
        public GridProxyImpl(SceneProxy _scene, Int64 _id) : base(_scene, _id)
        {
        }
        /// <summary>
        /// Runs the base checks first and then tests X, Y and Z in that order. When more than one
        /// axis list is empty, the exception names X before Y before Z.
        /// </summary>
        public override bool PrepareForSave()
        {
            if (!base.PrepareForSave())
            {
                return false;
            }
            if (m_axisX.Count == 0)
            {
                throw new Exception(string.Format("GridProxy[{0}].AxisX.Count must > 0", m_id));
            }
            if (m_axisY.Count == 0)
            {
                throw new Exception(string.Format("GridProxy[{0}].AxisY.Count must > 0", m_id));
            }
            if (m_axisZ.Count == 0)
            {
                throw new Exception(string.Format("GridProxy[{0}].AxisZ.Count must > 0", m_id));
            }
            return true;
        }
        public override bool Save(DObject objProps)
        {
            if (!base.Save(objProps))
            {
                return false;
            }
            // Axis lists are saved under "vecX", "vecY" and "vecZ", and label lists under
            // "labelX", "labelY" and "labelZ".
            objProps["vecX"] = m_axisX;
            objProps["vecY"] = m_axisY;
            objProps["vecZ"] = m_axisZ;

            objProps["labelX"] = m_labelX;
            objProps["labelY"] = m_labelY;
            objProps["labelZ"] = m_labelZ;

            // The three vectors are saved whole rather than as separate components.
            objProps["ext"] = m_ext;
            objProps["extN"] = m_extN;
            objProps["offset"] = m_offset;
            return true;
        }
    }
}
