/*
 * Exposes a poly-beam part's placement settings: rotation about the normal, horizontal and
 * vertical offsets, their reference sides, and end and lateral deformations. Most getters read the
 * "work_transform" sub-object, falling back to DObject.EMPTY so each field then returns its own
 * default. Setters write into a "work_transform" entry of m_tmpProps, created on first use. Each
 * obsolete property uses the same key as its replacement, so both names read and write one value.
 * Only ProfileExc is kept outside work_transform.
 */
using System;

using IxmeNia.Geometry;
using IxmeNia.Util;
using IFWrapper;

namespace IxmeNia.STC.Object3D
{
    public class PolyBeam : PartBase
    {
        /// <summary>
        /// Protected, so only derived part types create instances.
        /// </summary>
        protected PolyBeam(Scene _scene, long _id) : base(_scene, _id) { }

        #region 构件的基本属性
        /// <summary>
        /// 绕法线线的旋转角度（自身/左侧/右侧）
        /// </summary>
        public double Rotation
        {
            // Reads "rot_angl" inside work_transform, giving 0.0 if it is absent.
            get { return _getPropDObject("work_transform", DObject.EMPTY, true).GetDouble("rot_angl", 0.0); }
            set { m_tmpProps.GetOrCreate("work_transform")["rot_angl"] = value; }
        }

        /// <summary>
        /// 旋转角度的前后面参考 TOP/BOTTOM/FRONT/BACK
        /// </summary>
        public Define.ObjectSide RotationSide
        {
            // Stored as a signed byte; TOP is returned when "rot_base" is absent.
            get { return (Define.ObjectSide)_getPropDObject("work_transform", DObject.EMPTY, true).GetSByte("rot_base", (sbyte)Define.ObjectSide.TOP); }
            set
            {
                // Compares numeric enum values, so any value lying between TOP and BACK in
                // Define.ObjectSide's ordering is accepted. Anything else throws before m_tmpProps
                // is touched.
                if (value < Define.ObjectSide.TOP || value > Define.ObjectSide.BACK)
                    throw new Exception("not TOP/BOTTOM/FRONT/BACK");
                m_tmpProps.GetOrCreate("work_transform")["rot_base"] = (sbyte)value;
            }
        }

        /// <summary>
        /// 水平偏心，正方向：向右（摆放方式：上下摆放）/向外（摆放方式：左右摆放/前后摆放）
        /// </summary>
        [Obsolete("此属性已弃用，请使用HorizonOffset代替")]
        public double HorzOffset
        {
            // Shares "offset_h" with HorizonOffset, so a write through either name is seen by
            // both.
            get { return _getPropDObject("work_transform", DObject.EMPTY, true).GetDouble("offset_h", 0.0); }
            set { m_tmpProps.GetOrCreate("work_transform")["offset_h"] = value; }
        }
        /// <summary>
        /// 水平偏心，正方向：向右（摆放方式：上下摆放）/向外（摆放方式：左右摆放/前后摆放）
        /// </summary>
        public double HorizonOffset
        {
            get { return _getPropDObject("work_transform", DObject.EMPTY, true).GetDouble("offset_h", 0.0); }
            set { m_tmpProps.GetOrCreate("work_transform")["offset_h"] = value; }
        }

        /// <summary>
        /// 垂直偏心，正方向：向上（摆放方式：上下摆放）/向内（摆放方式：左右摆放/前后摆放）
        /// </summary>
        [Obsolete("此属性已弃用，请使用VerticalOffset代替")]
        public double VertOffset
        {
            // Shares "offset_v" with VerticalOffset.
            get { return _getPropDObject("work_transform", DObject.EMPTY, true).GetDouble("offset_v", 0.0); }
            set { m_tmpProps.GetOrCreate("work_transform")["offset_v"] = value; }
        }
        /// <summary>
        /// 垂直偏心，正方向：向上（摆放方式：上下摆放）/向内（摆放方式：左右摆放/前后摆放）
        /// </summary>
        public double VerticalOffset
        {
            get { return _getPropDObject("work_transform", DObject.EMPTY, true).GetDouble("offset_v", 0.0); }
            set { m_tmpProps.GetOrCreate("work_transform")["offset_v"] = value; }
        }

        /// <summary>
        /// 水平偏心的对齐位置（中/外/内）【请使用HorizonOffsetSide】
        /// </summary>
        [Obsolete("此属性已弃用，请使用HorizonOffsetSide代替", true)]
        public Define.ObjectSide HorzOffsetSide
        {
            // Marked obsolete with the error flag, so code using it fails to compile. Unlike
            // HorizonOffsetSide, its setter stores the value without remapping.
            get { return (Define.ObjectSide)_getPropDObject("work_transform", DObject.EMPTY, true).GetSByte("offset_h_base", (sbyte)Define.ObjectSide.MIDDLE); }
            set { m_tmpProps.GetOrCreate("work_transform")["offset_h_base"] = (sbyte)value; }
        }
        /// <summary>
        /// 水平偏心的对齐位置（左/中/右）
        /// </summary>
        public Define.ObjectSide HorizonOffsetSide
        {
            get { return (Define.ObjectSide)_getPropDObject("work_transform", DObject.EMPTY, true).GetSByte("offset_h_base", (sbyte)Define.ObjectSide.MIDDLE); }
            set
            {
                // Vertical-axis sides are folded onto the horizontal axis: TOP and FRONT become
                // LEFT, BOTTOM and BACK become RIGHT. Example: setting FRONT stores LEFT, and the
                // getter then returns LEFT. Values outside these six throw.
                switch (value)
                {
                    case Define.ObjectSide.TOP:
                    case Define.ObjectSide.FRONT:
                        value = Define.ObjectSide.LEFT;
                        break;
                    case Define.ObjectSide.BOTTOM:
                    case Define.ObjectSide.BACK:
                        value = Define.ObjectSide.RIGHT;
                        break;
                    case Define.ObjectSide.LEFT:
                    case Define.ObjectSide.RIGHT:
                    case Define.ObjectSide.MIDDLE:
                        break;
                    default:
                        throw new Exception("not LEFT/MIDDLE/RIGHT");
                }
                m_tmpProps.GetOrCreate("work_transform")["offset_h_base"] = (sbyte)value;
            }
        }

        /// <summary>
        /// 垂直偏心的对齐位置（中/外/内）【请使用VerticalOffsetSide】
        /// </summary>
        [Obsolete("此属性已弃用，请使用VerticalOffsetSide代替")]
        public Define.ObjectSide VertOffsetSide
        {
            // Stores the raw value under "offset_v_base" without the remapping that
            // VerticalOffsetSide applies.
            get { return (Define.ObjectSide)_getPropDObject("work_transform", DObject.EMPTY, true).GetSByte("offset_v_base", (sbyte)Define.ObjectSide.MIDDLE); }
            set { m_tmpProps.GetOrCreate("work_transform")["offset_v_base"] = (sbyte)value; }
        }
        /// <summary>
        /// 垂直偏心的对齐位置（前/中/后）
        /// </summary>
        public Define.ObjectSide VerticalOffsetSide
        {
            get { return (Define.ObjectSide)_getPropDObject("work_transform", DObject.EMPTY, true).GetSByte("offset_v_base", (sbyte)Define.ObjectSide.MIDDLE); }
            set
            {
                // LEFT and TOP become FRONT, and RIGHT and BOTTOM become BACK, so only FRONT,
                // MIDDLE or BACK is ever stored. Other values throw.
                switch (value)
                {
                    case Define.ObjectSide.LEFT:
                    case Define.ObjectSide.TOP:
                        value = Define.ObjectSide.FRONT;
                        break;
                    case Define.ObjectSide.RIGHT:
                    case Define.ObjectSide.BOTTOM:
                        value = Define.ObjectSide.BACK;
                        break;
                    case Define.ObjectSide.FRONT:
                    case Define.ObjectSide.BACK:
                    case Define.ObjectSide.MIDDLE:
                        break;
                    default:
                        throw new Exception("not FRONT/MIDDLE/BACK");
                }
                m_tmpProps.GetOrCreate("work_transform")["offset_v_base"] = (sbyte)value;
            }
        }

        /// <summary>
        /// 薄片头变形（立向变形）
        /// </summary>
        public double HeadDeform
        {
            // Head and tail deformations are independent "deform_start" and "deform_end" fields of
            // work_transform, each defaulting to 0.0.
            get { return _getPropDObject("work_transform", DObject.EMPTY, true).GetDouble("deform_start", 0.0); }
            set { m_tmpProps.GetOrCreate("work_transform")["deform_start"] = value; }
        }

        /// <summary>
        /// 薄片尾变形（立向变形）
        /// </summary>
        public double TailDeform
        {
            get { return _getPropDObject("work_transform", DObject.EMPTY, true).GetDouble("deform_end", 0.0); }
            set { m_tmpProps.GetOrCreate("work_transform")["deform_end"] = value; }
        }

        /// <summary>
        /// 薄片横向变形
        /// </summary>
        public Vec2 ProfileExc
        {
            // A top-level "deform_exc" property rather than a work_transform field, defaulting to
            // Vec2.ZERO.
            get { return _getPropVec2("deform_exc", Vec2.ZERO, true); }
            set { m_tmpProps["deform_exc"] = value; }
        }
        #endregion
    }
}
