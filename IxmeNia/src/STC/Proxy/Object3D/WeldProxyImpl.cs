/*
 * Describes a weld between a required main object and an optional sub object, with a weld mode and
 * paired "up"/"down" settings for each side of the weld, plus electrode, inspection and detail
 * data. Groove, root, throat, gap and length setters clamp negative input to zero, while sizes,
 * pitches and electrode values are stored as given. Saving is two-phase: PrepareForSave validates
 * the references, mode and point count, and Save writes the base properties first, then every
 * field here under fixed keys. Other proxies are saved only by their Id, with -1 marking an absent
 * one.
 */
using System;
using IxmeNia.Geometry;
using IxmeNia.Util;

namespace IxmeNia.STC.Proxy.Object3D
{
    internal class WeldProxyImpl : TFObjectProxyImpl, WeldProxy
    {
        /// <summary>
        /// Unlike the protected constructor of the beam proxy, this one is public, so instances can
        /// be created directly with a scene and id.
        /// </summary>
        public WeldProxyImpl(SceneProxy _scene, long _id) : base(_scene, _id)
        {
        }

        // 类型
        public override Define.ObjectType Type { get => Define.ObjectType.Weld; }

        // 主体
        public TFObjectProxy Main { get => m_main; set => m_main = value; }
        /// <summary>
        /// Sub is optional: PrepareForSave checks only Main, and Save writes -1 when Sub is null.
        /// </summary>
        public TFObjectProxy Sub { get => m_sub; set => m_sub = value; }

        // 焊接模式
        public Define.WeldMode WeldMode { get => m_weldMode; set => m_weldMode = value; }

        // 自定义前缀
        public string PrefixUp { get => m_prefixUp; set => m_prefixUp = value; }
        /// <summary>
        /// Both prefixes start as empty strings; the setters accept any value unchanged, including
        /// null.
        /// </summary>
        public string PrefixDown { get => m_prefixDown; set => m_prefixDown = value; }

        // 焊缝高度
        public double SizeUp { get => m_sizeUp; set => m_sizeUp = value; }
        /// <summary>
        /// Sizes are not clamped like the groove values below, so a negative size is kept and saved
        /// as given.
        /// </summary>
        public double SizeDown { get => m_sizeDown; set => m_sizeDown = value; }

        // 焊缝类型
        public Define.WeldType WeldTypeUp { get => m_typeUp; set => m_typeUp = value; }
        public Define.WeldType WeldTypeDown { get => m_typeDown; set => m_typeDown = value; }

        // 焊脚形状
        public Define.WeldContour WeldContourUp { get => m_contourUp; set => m_contourUp = value; }
        public Define.WeldContour WeldContourDown { get => m_contourDown; set => m_contourDown = value; }

        // 焊缝加工
        public Define.WeldFinish WeldFinishUp { get => m_finishUp; set => m_finishUp = value; }
        public Define.WeldFinish WeldFinishDown { get => m_finishDown; set => m_finishDown = value; }

        // 间歇焊焊距
        public double PitchUp { get => m_pitchUp; set => m_pitchUp = value; }
        /// <summary>
        /// Pitch is also unclamped; a zero or negative pitch is stored as given.
        /// </summary>
        public double PitchDown { get => m_pitchDown; set => m_pitchDown = value; }
        // 坡口角度
        public double GrooveAngleUp { get => m_grooveAngleUp; set => m_grooveAngleUp = Math.Max(value, 0.0); }
        /// <summary>
        /// Math.Max(value, 0.0) turns negative input into zero, e.g. -5 becomes 0 while 12 stays
        /// 12; a NaN input stays NaN because Math.Max returns NaN.
        /// </summary>
        public double GrooveAngleDown { get => m_grooveAngleDown; set => m_grooveAngleDown = Math.Max(value, 0.0); }
        // 坡口半径
        public double GrooveRadiusUp { get => m_grooveRUp; set => m_grooveRUp = Math.Max(value, 0.0); }
        public double GrooveRadiusDown { get => m_grooveRDown; set => m_grooveRDown = Math.Max(value, 0.0); }
        // 坡口焊根面
        public double RootFaceUp { get => m_rootFaceUp; set => m_rootFaceUp = Math.Max(value, 0.0); }
        public double RootFaceDown { get => m_rootFaceDown; set => m_rootFaceDown = Math.Max(value, 0.0); }
        // 坡口熔透深度
        public double EffectiveThroatUp { get => m_effThroatUp; set => m_effThroatUp = Math.Max(value, 0.0); }
        public double EffectiveThroatDown { get => m_effThroatDown; set => m_effThroatDown = Math.Max(value, 0.0); }
        // 坡口根部间隙
        public double RootGapUp { get => m_rootGapUp; set => m_rootGapUp = Math.Max(value, 0.0); }
        public double RootGapDown { get => m_rootGapDown; set => m_rootGapDown = Math.Max(value, 0.0); }
        // 焊缝长度
        public double LengthUp { get => m_lengthUp; set => m_lengthUp = Math.Max(value, 0.0); }
        /// <summary>
        /// Length is clamped the same way, so zero is the smallest value a caller can store.
        /// </summary>
        public double LengthDown { get => m_lengthDown; set => m_lengthDown = Math.Max(value, 0.0); }

        // 参考构件
        public string RefText { get => m_refText; set => m_refText = value; }

        // 是否断续焊
        public bool StitchWeld { get => m_stitchWeld; set => m_stitchWeld = value; }

        // 沿着/围着边
        public Define.WeldEdgeAround EdgeOrAround { get => m_edgeAround; set => m_edgeAround = value; }

        // 无损检测等级
        public Define.NDTInspecLevel NDT { get => m_ndt; set => m_ndt = value; }

        // 焊接件加工类型
        public Define.PartMadeType MadeType { get => m_madeType; set => m_madeType = value; }

        // 细部类型
        public Define.DetailConnectType DetailConnectType { get => m_addType; set => m_addType = value; }

        // 焊接位置
        public Define.SpaceAxis AutoWeldPosition { get => m_weldPos; set => m_weldPos = value; }

        // 电极分类
        public Define.WeldElecClass ElectrodeClass { get => m_elecClass; set => m_elecClass = value; }

        // 电极抗拉强度
        public double ElectrodeStrength { get => m_elecStrength; set => m_elecStrength = value; }

        // 电极强度系数
        public double ElectrodeCoeff { get => m_elecCoeff; set => m_elecCoeff = value; }

        // 电极加工形式
        public Define.WeldProcessType ElectrodeProcessType { get => m_elecProcessType; set => m_elecProcessType = value; }

        /// <summary>
        /// Checks run in order: a base failure returns false, then a null Main, a NONE mode, or a
        /// Poly weld with fewer than two points each throw.
        /// </summary>
        public override bool PrepareForSave()
        {
            if (false == base.PrepareForSave())
            {
                return false;
            }
            if (null == m_main)
            {
                throw new Exception(String.Format("WeldProxy[{0}].Main can not be null", m_id));
            }
            if (Define.WeldMode.WELD_MODE_NONE == m_weldMode)
            {
                throw new Exception(String.Format("WeldProxy[{0}].WeldMode can not be WELD_MODE_NONE", m_id));
            }
            // Only Poly mode needs at least two control points; any other mode passes with any
            // count, including zero.
            if (Define.WeldMode.Poly == m_weldMode && m_ctrlPoints.Count < 2)
            {
                throw new Exception(String.Format("WeldProxy[{0}].CtrlPoints.Count must >= 2 if WeldMode == WELD_MODE_POLYGON", m_id));
            }
            return true;
        }
        public override bool Save(DObject objProps)
        {
            if (false == base.Save(objProps))
            {
                return false;
            }
            // If PrepareForSave has run first, Main is non-null here, so "main" is written as -1
            // only when Save is called without that check.
            objProps["main"] = m_main != null ? m_main.Id : -1;
            objProps["sub"] = m_sub != null ? m_sub.Id : -1;
            // Enum values are narrowed to SByte, so each stored value is the enum's number as a
            // signed byte.
            objProps["weld_mode"] = (SByte) m_weldMode;
            objProps["prefix_up"] = m_prefixUp;
            objProps["prefix_down"] = m_prefixDown;
            objProps["size_up"] = m_sizeUp;
            objProps["size_down"] = m_sizeDown;
            objProps["type_up"] = (SByte) m_typeUp;
            objProps["type_down"] = (SByte) m_typeDown;
            objProps["contour_up"] = (SByte) m_contourUp;
            objProps["contour_down"] = (SByte) m_contourDown;
            objProps["finish_up"] = (SByte) m_finishUp;
            objProps["finish_down"] = (SByte) m_finishDown;
            objProps["pitch_up"] = m_pitchUp;
            objProps["pitch_down"] = m_pitchDown;
            objProps["groove_angle_up"] = m_grooveAngleUp;
            objProps["groove_angle_down"] = m_grooveAngleDown;
            objProps["groove_r_up"] = m_grooveRUp;
            objProps["groove_r_down"] = m_grooveRDown;
            objProps["root_face_up"] = m_rootFaceUp;
            objProps["root_face_down"] = m_rootFaceDown;
            objProps["eff_throat_up"] = m_effThroatUp;
            objProps["eff_throat_down"] = m_effThroatDown;
            objProps["root_gap_up"] = m_rootGapUp;
            objProps["root_gap_down"] = m_rootGapDown;
            objProps["length_up"] = m_lengthUp;
            objProps["length_down"] = m_lengthDown;
            objProps["ref_text"] = m_refText;
            // The stitch flag is stored as a bool, not cast like the enum fields around it.
            objProps["stitch_weld"] = m_stitchWeld;
            objProps["edge_around"] = (SByte) m_edgeAround;
            objProps["made_type"] = (SByte) m_madeType;
            objProps["ndt"] = (SByte) m_ndt;
            // DetailConnectType is backed by m_addType, so its key is "add_type" rather than one
            // matching the property name.
            objProps["add_type"] = (SByte) m_addType;
            // AutoWeldPosition is stored under "weld_position" as its SByte value.
            objProps["weld_position"] = (SByte) m_weldPos;
            objProps["electrode_class"] = (SByte) m_elecClass;
            objProps["electrode_strength"] = m_elecStrength;
            objProps["electrode_coefficient"] = m_elecCoeff;
            objProps["electrode_process_type"] = (SByte) m_elecProcessType;
            return true;
        }

        /// <summary>
        /// Main and sub are held as references to other proxies; Save reads only their Id.
        /// </summary>
        protected TFObjectProxy m_main;
        protected TFObjectProxy m_sub;
        /// <summary>
        /// With no initializer this holds default(Define.WeldMode) until set, and PrepareForSave
        /// throws while it equals WELD_MODE_NONE.
        /// </summary>
        protected Define.WeldMode m_weldMode;

        /// <summary>
        /// Prefixes start empty rather than null, so a weld whose prefixes are never set saves
        /// empty strings.
        /// </summary>
        protected String m_prefixUp = "";
        protected String m_prefixDown = "";

        /// <summary>
        /// Unset sizes stay 0, which Save writes as is.
        /// </summary>
        protected double m_sizeUp;
        protected double m_sizeDown;

        // 焊缝类型
        protected Define.WeldType m_typeUp;
        protected Define.WeldType m_typeDown;

        // 焊脚形状
        protected Define.WeldContour m_contourUp;
        protected Define.WeldContour m_contourDown;

        // 焊缝加工
        protected Define.WeldFinish m_finishUp;
        protected Define.WeldFinish m_finishDown;

        // 间歇焊焊距
        protected double m_pitchUp;
        protected double m_pitchDown;
        // 坡口角度
        protected double m_grooveAngleUp;
        protected double m_grooveAngleDown;
        // 坡口半径
        protected double m_grooveRUp;
        protected double m_grooveRDown;
        // 坡口焊根面
        protected double m_rootFaceUp;
        protected double m_rootFaceDown;
        // 坡口熔透深度
        protected double m_effThroatUp;
        protected double m_effThroatDown;
        // 坡口根部间隙
        protected double m_rootGapUp;
        protected double m_rootGapDown;
        // 焊缝长度
        protected double m_lengthUp;
        /// <summary>
        /// Length fields start at 0 and, through the clamping setters, stay non-negative unless a
        /// subclass writes them directly.
        /// </summary>
        protected double m_lengthDown;

        // 参考构件
        protected String m_refText = "";
        // 是否断续焊
        protected bool m_stitchWeld;
        // 沿着/围着边
        protected Define.WeldEdgeAround m_edgeAround;
        // 无损检测等级
        protected Define.NDTInspecLevel m_ndt;
        // 焊接件加工类型
        protected Define.PartMadeType m_madeType = Define.PartMadeType.PART_TYPE_UNDETERMIN;
        // 细部类型
        protected Define.DetailConnectType m_addType;
        // 焊接位置
        protected Define.SpaceAxis m_weldPos;
        // 电极分类
        protected Define.WeldElecClass m_elecClass;
        // 电极抗拉强度
        protected double m_elecStrength;
        // 电极强度系数
        protected double m_elecCoeff;
        // 电极加工形式
        protected Define.WeldProcessType m_elecProcessType;
    }
}
