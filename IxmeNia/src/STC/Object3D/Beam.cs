/*
 * Gives a linear part typed access to its placement and shape settings: end offsets, rotation,
 * side offsets, curvature and taper. Most values sit in a nested property object under the key
 * work_transform, but CurveSegs and DeformExc are top-level properties. Each getter reads the
 * object's current properties through base-class helpers and falls back to a default when a key is
 * missing. Each setter only stages its value in m_tmpProps, creating the nested work_transform
 * entry when needed. Enum settings are stored as sbyte, and several pairs of properties read and
 * write one shared key.
 */
using System;
using System.Collections.Generic;
using IxmeNia.Util;
using IxmeNia.Geometry;
using IFWrapper;

namespace IxmeNia.STC.Object3D
{
    public unsafe class Beam : PartBase
    {
        /// <summary>
        /// Protected, so only subclasses such as SteelBeam, ConcreteBeam and ConcretePadFoot create
        /// instances.
        /// </summary>
        protected Beam(Scene _scene, long _id) : base(_scene, _id)
        {
        }

        /// <summary>
        /// 头部偏移量X(毫米)
        /// </summary>
        public double HeadOffsetX
        {
            // Head offsets use the keys dx0, dy0 and dz0 inside work_transform, and a missing key
            // reads as 0.
            get { return _getPropDObject("work_transform").GetDouble("dx0", 0); }
            // GetOrCreate makes the nested work_transform entry in m_tmpProps the first time any
            // of these setters runs, and later setters add their keys to that same entry.
            set { m_tmpProps.GetOrCreate("work_transform")["dx0"] = value; }
        }

        /// <summary>
        /// 头部偏移量Y(毫米)
        /// </summary>
        public double HeadOffsetY
        {
            get { return _getPropDObject("work_transform").GetDouble("dy0", 0); }
            set { m_tmpProps.GetOrCreate("work_transform")["dy0"] = value; }
        }

        /// <summary>
        /// 头部偏移量Z(毫米)
        /// </summary>
        public double HeadOffsetZ
        {
            get { return _getPropDObject("work_transform").GetDouble("dz0", 0); }
            set { m_tmpProps.GetOrCreate("work_transform")["dz0"] = value; }
        }

        /// <summary>
        /// 尾部偏移量X(毫米)
        /// </summary>
        public double TailOffsetX
        {
            // Tail offsets mirror the head ones with suffix 1 instead of 0 (dx1, dy1, dz1), and
            // they also default to 0 when absent.
            get { return _getPropDObject("work_transform").GetDouble("dx1", 0); }
            set { m_tmpProps.GetOrCreate("work_transform")["dx1"] = value; }
        }

        /// <summary>
        /// 尾部偏移量Y(毫米)
        /// </summary>
        public double TailOffsetY
        {
            get { return _getPropDObject("work_transform").GetDouble("dy1", 0); }
            set { m_tmpProps.GetOrCreate("work_transform")["dy1"] = value; }
        }

        /// <summary>
        /// 尾部偏移量Z(毫米)
        /// </summary>
        public double TailOffsetZ
        {
            get { return _getPropDObject("work_transform").GetDouble("dz1", 0); }
            set { m_tmpProps.GetOrCreate("work_transform")["dz1"] = value; }
        }

        /// <summary>
        /// 旋转角度(度)
        /// </summary>
        public double Rotation
        {
            // Stored under rot_angl, and reads as 0 when no value is present.
            get { return _getPropDObject("work_transform").GetDouble("rot_angl", 0); }
            set { m_tmpProps.GetOrCreate("work_transform")["rot_angl"] = value; }
        }

        /// <summary>
        /// 旋转基面
        /// </summary>
        public Define.ObjectSide RotationSide
        {
            // When no rot_base is stored, the side reads as TOP.
            get { return (Define.ObjectSide)_getPropDObject("work_transform").GetSByte("rot_base", (sbyte)Define.ObjectSide.TOP); }
            set
            {
                // The check compares the enum's underlying values, so it admits every member whose
                // value lies between TOP and BACK inclusive and throws for the rest; which sides
                // pass depends on how ObjectSide orders its members.
                if (value < Define.ObjectSide.TOP || value > Define.ObjectSide.BACK) { throw new Exception("not TOP/BOTTOM/FRONT/BACK"); }
                m_tmpProps.GetOrCreate("work_transform")["rot_base"] = (sbyte)value;
            }
        }

        /// <summary>
        /// 水平平移 (单位：毫米)
        ///
        /// * 偏移基面需要通过 OFFSET_H_BASE 指定
        /// </summary>
        [Obsolete("此属性已弃用，请使用HorizonOffset属性")]
        public double HorzOffset
        {
            // HorzOffset and HorizonOffset read and write the same offset_h key, so either name
            // sees the other's value; VertOffset and VerticalOffset share offset_v in the same
            // way.
            get { return _getPropDObject("work_transform").GetDouble("offset_h", 0); }
            set { m_tmpProps.GetOrCreate("work_transform")["offset_h"] = value; }
        }

        /// <summary>
        /// 水平平移 (单位：毫米)
        ///
        /// * 偏移基面需要通过 OFFSET_H_BASE 指定
        /// </summary>
        public double HorizonOffset
        {
            get { return _getPropDObject("work_transform").GetDouble("offset_h", 0); }
            set { m_tmpProps.GetOrCreate("work_transform")["offset_h"] = value; }
        }

        /// <summary>
        /// 垂直平移 (单位：毫米)
        ///
        /// * 偏移基面需要通过 OFFSET_V_BASE 指定
        /// </summary>
        [Obsolete("此属性已弃用，请使用VerticalOffset属性")]
        public double VertOffset
        {
            get { return _getPropDObject("work_transform").GetDouble("offset_v", 0); }
            set { m_tmpProps.GetOrCreate("work_transform")["offset_v"] = value; }
        }

        /// <summary>
        /// 垂直平移 (单位：毫米)
        ///
        /// * 偏移基面需要通过 OFFSET_V_BASE 指定
        /// </summary>
        public double VerticalOffset
        {
            get { return _getPropDObject("work_transform").GetDouble("offset_v", 0); }
            set { m_tmpProps.GetOrCreate("work_transform")["offset_v"] = value; }
        }

        /// <summary>
        /// 水平平移的偏移基面
        /// </summary>
        public Define.ObjectSide HorzOffsetSide
        {
            // Shares the offset_h_base key with HorizonOffsetSide, but reads LEFT when the key is
            // missing, where HorizonOffsetSide reads NONE.
            get { return (Define.ObjectSide)_getPropDObject("work_transform").GetSByte("offset_h_base", (sbyte)Define.ObjectSide.LEFT); }
            // This setter stages the value unchanged, without the folding and checks that
            // HorizonOffsetSide applies.
            set { m_tmpProps.GetOrCreate("work_transform")["offset_h_base"] = (sbyte)value; }
        }

        /// <summary>
        /// 水平平移的偏移基面
        /// </summary>
        public Define.ObjectSide HorizonOffsetSide
        {
            get { return (Define.ObjectSide)_getPropDObject("work_transform").GetSByte("offset_h_base", (sbyte)Define.ObjectSide.NONE); }
            set
            {
                // FRONT and TOP are folded to LEFT, and BACK and BOTTOM to RIGHT, so only LEFT,
                // MIDDLE, RIGHT or NONE is ever stored here; anything else throws.
                switch (value)
                {
                    case Define.ObjectSide.FRONT:
                    case Define.ObjectSide.TOP:
                        value = Define.ObjectSide.LEFT; break;
                    case Define.ObjectSide.BACK:
                    case Define.ObjectSide.BOTTOM:
                        value = Define.ObjectSide.RIGHT; break;
                    case Define.ObjectSide.LEFT:
                    case Define.ObjectSide.MIDDLE:
                    case Define.ObjectSide.RIGHT:
                    case Define.ObjectSide.NONE:
                        break;

                    default:
                        throw new Exception("not LEFT/MIDDLE/RIGHT");

                }

                // Example: assigning TOP stages LEFT, not TOP, under offset_h_base, and assigning
                // a side outside the switch throws before anything is staged.
                m_tmpProps.GetOrCreate("work_transform")["offset_h_base"] = (sbyte)value;

            }
        }

        /// <summary>
        /// 垂直平移的偏移基面
        /// </summary>
        public Define.ObjectSide VertOffsetSide
        {
            // A missing offset_v_base reads as NONE.
            get { return (Define.ObjectSide)_getPropDObject("work_transform").GetSByte("offset_v_base", (sbyte)Define.ObjectSide.NONE); }
            set
            {
                // The mirror of the horizontal rule: LEFT and TOP become FRONT, RIGHT and BOTTOM
                // become BACK, so only FRONT, MIDDLE, BACK or NONE is stored.
                switch (value)
                {
                    case Define.ObjectSide.LEFT:
                    case Define.ObjectSide.TOP:
                        value = Define.ObjectSide.FRONT; break;
                    case Define.ObjectSide.RIGHT:
                    case Define.ObjectSide.BOTTOM:
                        value = Define.ObjectSide.BACK; break;
                    case Define.ObjectSide.FRONT:
                    case Define.ObjectSide.MIDDLE:
                    case Define.ObjectSide.BACK:
                    case Define.ObjectSide.NONE:
                        break;

                    default:
                        throw new Exception("not FRONT/MIDDLE/BACK");

                }

                // Example: assigning BOTTOM stages BACK under offset_v_base.
                m_tmpProps.GetOrCreate("work_transform")["offset_v_base"] = (sbyte)value;
            }
        }

        /// <summary>
        /// 曲线所在的平面
        /// </summary>
        public Define.SpacePlane CurvePlane
        {
            // Defaults to the XZ plane when curve_plane is absent.
            get { return (Define.SpacePlane)_getPropDObject("work_transform").GetSByte("curve_plane", (sbyte)Define.SpacePlane.XZ); }
            set { m_tmpProps.GetOrCreate("work_transform")["curve_plane"] = (sbyte)value; }
        }

        /// <summary>
        /// 曲线半径(米)
        /// </summary>
        public double CurveRadius
        {
            // Defaults to 0 when curve_r is absent. The unit is metres, unlike the millimetre
            // offsets, so a 1500 mm radius is written as 1.5.
            get { return _getPropDObject("work_transform").GetDouble("curve_r", 0); }
            set { m_tmpProps.GetOrCreate("work_transform")["curve_r"] = value; }
        }

        /// <summary>
        /// 曲线分段数
        /// </summary>
        public int CurveSegs
        {
            // Unlike the curve plane and radius, the segment count is a top-level property: it is
            // read with _getPropInt and written straight into m_tmpProps rather than into
            // work_transform.
            get { return _getPropInt("curve_segs", 0); }
            set { m_tmpProps["curve_segs"] = value; }
        }


        /// <summary>
        /// 头部拔梢长度
        /// </summary>
        public double HeadDeform
        {
            // Head and tail taper lengths are stored as deform_start and deform_end in
            // work_transform, and both default to 0.
            get { return _getPropDObject("work_transform").GetDouble("deform_start", 0); }
            set { m_tmpProps.GetOrCreate("work_transform")["deform_start"] = value; }
        }

        /// <summary>
        /// 尾部拔梢长度
        /// </summary>
        public double TailDeform
        {
            get { return _getPropDObject("work_transform").GetDouble("deform_end", 0); }
            set { m_tmpProps.GetOrCreate("work_transform")["deform_end"] = value; }
        }

        /// <summary>
        /// 半长处拔梢量(边1, 边2)
        /// </summary>
        public Vec2 DeformExc
        {
            // Stored at the top level under deform_exc as a Vec2 with one component per edge, and
            // defaults to Vec2.ZERO when absent.
            get { return _getPropVec2("deform_exc", Vec2.ZERO); }
            set { m_tmpProps["deform_exc"] = value; }
        }


    }
}
