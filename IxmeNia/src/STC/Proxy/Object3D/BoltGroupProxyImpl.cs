/*
 * Holds the settings of one bolt group in a scene proxy and writes them into a DObject property
 * bag. Callers fill the fields through the properties. PrepareForSave then requires sub parts, a
 * shape other than BOLT_GROUPSHAPE_NONE, exactly two control points and at least one bolt or bolt
 * world position, and makes the group the Parent of each bolt. Save writes the base properties
 * first, then every field under a fixed key. Several lists and the user attributes are created
 * only when their getters are first read, and Save writes them only once they exist; the washer,
 * nut and oversize hole switches share the single bit field m_sectFlags.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IxmeNia.Util;
using IxmeNia.Geometry;

namespace IxmeNia.STC.Proxy.Object3D
{
    /// <summary>
    /// Derives from TFObjectProxyImpl, which supplies m_id, m_ctrlPoints and the base
    /// PrepareForSave and Save that both overrides call first.
    /// </summary>
    class BoltGroupProxyImpl : TFObjectProxyImpl, BoltGroupProxy
    {
        /// <summary>
        /// Saved as its Id, or as -1 when no main part is set.
        /// </summary>
        protected PartProxyBase m_main = null;
        /// <summary>
        /// Must hold at least one entry when PrepareForSave runs; a null entry is saved as id -1.
        /// </summary>
        protected List<PartProxyBase> m_subs = new List<PartProxyBase>();
        /// <summary>
        /// Created by the UserAttributes getter; Save writes "user_attribs" only after that getter
        /// has run.
        /// </summary>
        protected BoltGroupUserAttributesProxyImpl m_userAttrs = null;

        protected string m_boltStandard = "";
        protected double m_boltSize = 0;
        protected double m_studLen = 0;
        /// <summary>
        /// The enum fields m_madeType, m_addType, m_holeType and m_rotSlot are cast to sbyte in
        /// Save, so only values in the range -128 to 127 are stored unchanged.
        /// </summary>
        protected Define.PartMadeType m_madeType = Define.PartMadeType.PART_MADETYPE_MACHINING;
        protected Define.DetailConnectType m_addType;
        protected bool m_threadInMtrl = true;
        protected double m_cutLen = 100;
        protected double m_extLen = 0;
        protected Define.BoltHoleType m_holeType;
        protected double m_holeX = 0;
        protected double m_holeY = 0;
        protected double m_holeTol = 0;
        protected Define.BoltRotateSlot m_rotSlot;

        /// <summary>
        /// PrepareForSave rejects BOLT_GROUPSHAPE_NONE; Save stores this enum as it is, not cast to
        /// sbyte like the other enum fields.
        /// </summary>
        protected Define.BoltGroupShape m_shape = Define.BoltGroupShape.BOLT_GROUPSHAPE_FORMULA;
        /// <summary>
        /// Stays null until IgnoreIndices is read or assigned; while it is null, "bolt_ignores" is
        /// left out of the saved properties.
        /// </summary>
        protected List<int> m_shapeIgnores = null;
        protected List<double> m_arrayStrideX = null;
        protected List<double> m_arrayStrideY = null;
        /// <summary>
        /// Starts at 6, and its setter raises negative values to 0.
        /// </summary>
        protected int m_circleCount = 6;
        protected double m_circleD = 0;
        protected List<double> m_listX = null;
        protected List<double> m_listY = null;
        /// <summary>
        /// Starts at 6, but unlike CircleCount its setter stores any value, including negative
        /// ones.
        /// </summary>
        protected int m_radialCount = 6;
        protected double m_radialD = 0;
        protected double m_radialAngl = 0;
        protected List<double> m_radialStrideX = null;

        /// <summary>
        /// Bit field read and written by the washer, nut and oversize hole properties: bits 1 to 3
        /// for washers, 7 and 8 for nuts, 16 to 20 for oversize holes. It is saved whole, so bits
        /// that no property here touches keep their initial values.
        /// </summary>
        protected uint m_sectFlags = 0x30086;

        protected bool m_useChineseStandard = false;

        //local xform
        protected List<BoltProxy> m_bolts = new List<BoltProxy>();
        /// <summary>
        /// PrepareForSave requires m_bolts and this list together to hold at least one entry, so a
        /// group may give only bolts, only world positions, or both. This list is saved only when
        /// it is non-empty.
        /// </summary>
        protected List<Vec3> m_boltWorldPositions = new List<Vec3>();
        /// <summary>
        /// The HeadOffset properties edit this vector and the TailOffset properties edit m_transEnd
        /// one component at a time. They are saved as "trans_begin" and "trans_end".
        /// </summary>
        protected Vec3 m_transBegin = Vec3.ZERO;
        protected Vec3 m_transEnd = Vec3.ZERO;
        protected double m_rotation = 0;
        protected Define.ObjectSide m_rotSide = Define.ObjectSide.NEGATIVE_SIDE;
        protected double m_offsetV = 0;
        protected double m_offsetD = 0;

        public override Define.ObjectType Type
        {
            get { return Define.ObjectType.BoltGroup; }
        }
        /// <summary>
        /// Creates the attributes object on first read. Reading it even once makes Save write a
        /// "user_attribs" entry, even if nothing was changed.
        /// </summary>
        public BoltGroupUserAttributesProxy UserAttributes
        {
            get
            {
                if(null == m_userAttrs)
                {
                    m_userAttrs = new BoltGroupUserAttributesProxyImpl();
                }
                return m_userAttrs;
            }
        }
        public PartProxyBase Main
        {
            get { return m_main; }
            set { m_main = value; }
        }
        /// <summary>
        /// Returns the live list, so callers add sub parts to it directly; there is no setter.
        /// </summary>
        public List<PartProxyBase> Subs
        {
            get { return m_subs; }
        }
        /// <summary>
        /// Each entry must be a BoltProxyImpl, because PrepareForSave casts every entry with "as"
        /// and sets its Parent.
        /// </summary>
        public List<BoltProxy> Bolts
        {
            get { return m_bolts; }
        }
        public List<Vec3> BoltWorldPositions
        {
            get { return m_boltWorldPositions; }
        }
        public string BoltStandard
        {
            get { return m_boltStandard; }
            set { m_boltStandard = value; }
        }
        public double BoltSize
        {
            get { return m_boltSize; }
            // Negative sizes are stored as 0; for example, -3 gives 0.
            set { m_boltSize = Math.Max(value, 0); }
        }
        public double StudLength
        {
            get { return m_studLen; }
            set { m_studLen = value; }
        }
        public Define.PartMadeType MadeType
        {
            get { return m_madeType; }
            set { m_madeType = value; }
        }
        public Define.DetailConnectType DetailConnectType
        {
            get { return m_addType; }
            set { m_addType = value; }
        }
        public bool ThreadInMtrl
        {
            get { return m_threadInMtrl; }
            set { m_threadInMtrl = value; }
        }
        public double CutLength
        {
            get { return m_cutLen; }
            set { m_cutLen = value; }
        }
        public double ExtLength
        {
            get { return m_extLen; }
            set { m_extLen = value; }
        }
        public Define.BoltHoleType HoleType
        {
            get { return m_holeType; }
            set { m_holeType = value; }
        }
        public double HoleX
        {
            get { return m_holeX; }
            set { m_holeX = value; }
        }
        public double HoleY
        {
            get { return m_holeY; }
            set { m_holeY = value; }
        }
        public Define.BoltRotateSlot RotateSlot
        {
            get { return m_rotSlot; }
            set { m_rotSlot = value; }
        }
        public double HoleTol
        {
            get { return m_holeTol; }
            set { m_holeTol = value; }
        }
        public Define.BoltGroupShape Shape
        {
            get { return m_shape; }
            set { m_shape = value; }
        }
        /// <summary>
        /// The getter creates an empty list on first read. The setter may store null, and Save then
        /// omits "bolt_ignores".
        /// </summary>
        public List<int> IgnoreIndices
        {
            get
            {
                if(null == m_shapeIgnores)
                {
                    m_shapeIgnores = new List<int>();
                }
                return m_shapeIgnores;
            }
            set { m_shapeIgnores = value; }
        }
        /// <summary>
        /// Bit 1 of m_sectFlags. Setting ORs the bit in and clearing ANDs with its complement. The
        /// cast to uint before ~ keeps the mask unsigned, so only that one bit is cleared.
        /// </summary>
        public bool WasherUpEnable
        {
            get { return 0 != (m_sectFlags & (1 << 1)); }
            set
            {
                if(value)
                {
                    m_sectFlags |= 1 << 1;
                }
                else
                {
                    m_sectFlags &= ~(uint)(1 << 1);
                }
            }
        }
        /// <summary>
        /// Same pattern on bit 2; the 0 and 1 suffixes select separate bits, here 2 and
        /// WasherDownEnable1's bit 3.
        /// </summary>
        public bool WasherDownEnable0
        {
            get { return 0 != (m_sectFlags & (1 << 2)); }
            set
            {
                if (value)
                {
                    m_sectFlags |= 1 << 2;
                }
                else
                {
                    m_sectFlags &= ~(uint)(1 << 2);
                }
            }
        }
        public bool WasherDownEnable1
        {
            get { return 0 != (m_sectFlags & (1 << 3)); }
            set
            {
                if (value)
                {
                    m_sectFlags |= 1 << 3;
                }
                else
                {
                    m_sectFlags &= ~(uint)(1 << 3);
                }
            }
        }
        /// <summary>
        /// NutEnable0 and NutEnable1 use bits 7 and 8 in the same way.
        /// </summary>
        public bool NutEnable0
        {
            get { return 0 != (m_sectFlags & (1 << 7)); }
            set
            {
                if (value)
                {
                    m_sectFlags |= 1 << 7;
                }
                else
                {
                    m_sectFlags &= ~(uint)(1 << 7);
                }
            }
        }
        public bool NutEnable1
        {
            get { return 0 != (m_sectFlags & (1 << 8)); }
            set
            {
                if (value)
                {
                    m_sectFlags |= 1 << 8;
                }
                else
                {
                    m_sectFlags &= ~(uint)(1 << 8);
                }
            }
        }
        /// <summary>
        /// OverSizeHoleEnable0 to OverSizeHoleEnable4 use the consecutive bits 16 to 20.
        /// </summary>
        public bool OverSizeHoleEnable0
        {
            get { return 0 != (m_sectFlags & (1 << 16)); }
            set
            {
                if (value)
                {
                    m_sectFlags |= 1 << 16;
                }
                else
                {
                    m_sectFlags &= ~(uint)(1 << 16);
                }
            }
        }
        public bool OverSizeHoleEnable1
        {
            get { return 0 != (m_sectFlags & (1 << 17)); }
            set
            {
                if (value)
                {
                    m_sectFlags |= 1 << 17;
                }
                else
                {
                    m_sectFlags &= ~(uint)(1 << 17);
                }
            }
        }
        public bool OverSizeHoleEnable2
        {
            get { return 0 != (m_sectFlags & (1 << 18)); }
            set
            {
                if (value)
                {
                    m_sectFlags |= 1 << 18;
                }
                else
                {
                    m_sectFlags &= ~(uint)(1 << 18);
                }
            }
        }
        public bool OverSizeHoleEnable3
        {
            get { return 0 != (m_sectFlags & (1 << 19)); }
            set
            {
                if (value)
                {
                    m_sectFlags |= 1 << 19;
                }
                else
                {
                    m_sectFlags &= ~(uint)(1 << 19);
                }
            }
        }
        public bool OverSizeHoleEnable4
        {
            get { return 0 != (m_sectFlags & (1 << 20)); }
            set
            {
                if (value)
                {
                    m_sectFlags |= 1 << 20;
                }
                else
                {
                    m_sectFlags &= ~(uint)(1 << 20);
                }
            }
        }
        /// <summary>
        /// There is no setter, so callers fill the list returned here. Once this getter runs, Save
        /// writes the array even if the list is empty.
        /// </summary>
        public List<double> ArrayStrideX
        {
            get
            {
                if (null == m_arrayStrideX)
                {
                    m_arrayStrideX = new List<double>();
                }
                return m_arrayStrideX;
            }
        }
        public List<double> ArrayStrideY
        {
            get
            {
                if (null == m_arrayStrideY)
                {
                    m_arrayStrideY = new List<double>();
                }
                return m_arrayStrideY;
            }
        }
        /// <summary>
        /// Negative counts are stored as 0.
        /// </summary>
        public int CircleCount
        {
            get { return m_circleCount; }
            set { m_circleCount = Math.Max(0, value); }
        }
        public double CircleDiameter
        {
            get { return m_circleD; }
            set { m_circleD = value; }
        }
        public List<double> ListX
        {
            get
            {
                if (null == m_listX)
                {
                    m_listX = new List<double>();
                }
                return m_listX;
            }
        }
        public List<double> ListY
        {
            get
            {
                if (null == m_listY)
                {
                    m_listY = new List<double>();
                }
                return m_listY;
            }
        }
        public int RadialCount
        {
            get { return m_radialCount; }
            set { m_radialCount = value; }
        }
        public double RadialDiameter
        {
            get { return m_radialD; }
            // Negative diameters are stored as 0.
            set { m_radialD = Math.Max(0, value); }
        }
        public double RadialAngleInterval
        {
            get { return m_radialAngl; }
            set { m_radialAngl = value; }
        }
        public List<double> RadialStrideX
        {
            get
            {
                if (null == m_radialStrideX)
                {
                    m_radialStrideX = new List<double>();
                }
                return m_radialStrideX;
            }
        }
        /// <summary>
        /// The head offsets read and write the components of m_transBegin.
        /// </summary>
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
        /// <summary>
        /// The tail offsets read and write the components of m_transEnd.
        /// </summary>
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
        public double VerticalOffset
        {
            get { return m_offsetV; }
            set { m_offsetV = value; }
        }
        public double DepthOffset
        {
            get { return m_offsetD; }
            set { m_offsetD = value; }
        }
        public bool UseChineseStandard
        {
            get { return m_useChineseStandard; }
            set { m_useChineseStandard = value; }
        }
        public BoltGroupProxyImpl(SceneProxy _scene, Int64 _id)
            : base(_scene, _id)
        {
        }
        /// <summary>
        /// Runs the base checks first and returns false only if they fail. The checks here throw
        /// instead, so a caller sees an exception naming the group id. Each bolt's Parent is set
        /// only after every check has passed.
        /// </summary>
        public override bool PrepareForSave()
        {
            if (!base.PrepareForSave())
            {
                return false;
            }

            if (m_subs.Count == 0)
            {
                throw new Exception(string.Format("BoltGroupProxy[{0}].Subs.Count must > 0", m_id));
            }
            if (Define.BoltGroupShape.BOLT_GROUPSHAPE_NONE == m_shape)
            {
                throw new Exception(string.Format("BoltGroupProxy[{0}].Shape can not be BOLT_GROUPSHAPE_NONE", m_id));
            }
            // A bolt group needs exactly two control points; for example, one or three points
            // throw.
            if (m_ctrlPoints.Count != 2)
            {
                throw new Exception(string.Format("BoltGroupProxy[{0}].CtrlPoints.Count must == 2", m_id));
            }
            // The check passes when either collection has an entry; for example, zero bolts with
            // four world positions is accepted.
            if (m_bolts.Count + m_boltWorldPositions.Count == 0)
            {
                throw new Exception(string.Format("BoltGroupProxy[{0}].Bolts.Count +  BoltGroupProxy[{0}].BoltPositions.Count must > 0", m_id));
            }
            // Links each bolt back to this group before Save runs.
            foreach (BoltProxy bolt in m_bolts)
            {
                (bolt as BoltProxyImpl).Parent = this;
            }
            return true;
        }
        public override bool Save(DObject objProps)
        {
            if (!base.Save(objProps))
            {
                return false;
            }

            // A value of -1 stands for no main part.
            objProps["main"] = null != m_main ? m_main.Id : -1;
            // Writes one id per sub, using -1 for a null entry, so positions in the saved list
            // match positions in m_subs.
            objProps["subs"] = m_subs.Select(obj => (null != obj ? obj.Id : -1)).ToList();
            if (null != m_userAttrs)
            {
                // The attributes go into their own nested DObject under "user_attribs" rather than
                // into the group's own properties.
                DObject attribs = new DObject();
                m_userAttrs.Save(attribs);
                objProps["user_attribs"] = attribs;
            }

            objProps["bolt_standard"] = m_boltStandard;
            objProps["bolt_size"] = m_boltSize;
            objProps["stud_len"] = m_studLen;
            objProps["made_type"] = (sbyte)m_madeType;
            objProps["add_type"] = (sbyte)m_addType;
            objProps["thread_in_mtrl"] = m_threadInMtrl;
            objProps["cut_len"] = m_cutLen;
            objProps["ext_len"] = m_extLen;
            objProps["hole_type"] = (sbyte)m_holeType;
            objProps["hole_x"] = m_holeX;
            objProps["hole_y"] = m_holeY;
            objProps["hole_tol"] = m_holeTol;
            objProps["rot_slot"] = (sbyte)m_rotSlot;

            // Each optional list below is written as an array, and only once it exists.
            objProps["bolt_shape"] = m_shape;
            if (null != m_shapeIgnores)
            {
                objProps["bolt_ignores"] = m_shapeIgnores.ToArray();
            }
            if (null != m_arrayStrideX)
            {
                objProps["array_stride_x"] = m_arrayStrideX.ToArray();
            }
            if (null != m_arrayStrideY)
            {
                objProps["array_stride_y"] = m_arrayStrideY.ToArray();
            }
            objProps["circle_count"] = m_circleCount;
            objProps["circle_d"] = m_circleD;
            if (null != m_listX)
            {
                objProps["list_x"] = m_listX.ToArray();
            }
            if (null != m_listY)
            {
                objProps["list_y"] = m_listY.ToArray();
            }
            objProps["radial_count"] = m_radialCount;
            objProps["radial_d"] = m_radialD;
            objProps["radial_angl"] = m_radialAngl;
            if (null != m_radialStrideX)
            {
                objProps["radial_stride_x"] = m_radialStrideX.ToArray();
            }

            // Stores every washer, nut and oversize hole switch in one value.
            objProps["sect_flags"] = m_sectFlags;
            objProps["use_chinese_standard"] = m_useChineseStandard;

            objProps["trans_begin"] = m_transBegin;
            objProps["trans_end"] = m_transEnd;
            objProps["rot_angl"] = m_rotation;
            objProps["rot_side"] = m_rotSide;
            objProps["offset_v"] = m_offsetV;
            objProps["offset_d"] = m_offsetD;

            // Skips the key when there are no world positions, so a group made only of bolts has
            // no "$proxy$bolt_posw_arr" entry.
            if (0 < m_boltWorldPositions.Count)
            {
                objProps["$proxy$bolt_posw_arr"] = m_boltWorldPositions.ToArray();
            }

            return true;
        }
    }
}
