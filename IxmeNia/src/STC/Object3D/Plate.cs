/*
 * A plate-shaped part that adds to PartBase a thickness, a single horizontal offset with its
 * reference side, and a way to clear all chamfers. Thickness is a top-level property, while the
 * offset and its side use the same work_transform keys, offset_h and offset_h_base, that Beam
 * uses.
 */
using System;
using System.Collections.Generic;
using IxmeNia.Util;
using IxmeNia.Geometry;
using IFWrapper;

namespace IxmeNia.STC.Object3D
{
    /// <summary>
    /// 板件基类
    /// </summary>
    public unsafe class Plate : PartBase
    {
        protected Plate(Scene _scene, long _id) : base(_scene, _id)
        {
        }

        /// <summary>
        /// 板厚
        /// </summary>
        public double Thickness
        {
            // A missing thickness reads as 0.
            get { return _getPropDouble("thickness", 0); }
            set { m_tmpProps["thickness"] = value; }
        }

        /// <summary>
        /// 偏移基面
        /// </summary>
        public Define.ObjectSide OffsetSide
        {
            get { return (Define.ObjectSide)_getPropDObject("work_transform").GetSByte("offset_h_base", (sbyte)Define.ObjectSide.NONE); }
            set
            {
                // Only FRONT and BACK are folded here, to LEFT and RIGHT respectively; TOP, BOTTOM
                // and any other unlisted side throw.
                switch (value)
                {
                    case Define.ObjectSide.FRONT:
                        value = Define.ObjectSide.LEFT; break;
                    case Define.ObjectSide.BACK:
                        value = Define.ObjectSide.RIGHT; break;

                    case Define.ObjectSide.LEFT:
                    case Define.ObjectSide.MIDDLE:
                    case Define.ObjectSide.RIGHT:
                    case Define.ObjectSide.NONE:
                        break;

                    default:
                        throw new Exception("not LEFT/MIDDLE/RIGHT");

                }

                m_tmpProps.GetOrCreate("work_transform")["offset_h_base"] = (sbyte)value;

            }
        }

        /// <summary>
        /// 偏移量
        /// </summary>
        public double Offset
        {
            get { return _getPropDObject("work_transform").GetDouble("offset_h", 0); }
            set { m_tmpProps.GetOrCreate("work_transform")["offset_h"] = value; }
        }

        /// <summary>
        /// 重置所有倒角控制点
        /// </summary>
        public void ResetChamfers()
        {
            // CtrlPoints is read once, and a null or empty result leaves the plate untouched.
            var cps = this.CtrlPoints;
            if (cps == null || cps.Length == 0)
            {
                return;
            }
            for (int i = 0; i < cps.Length; ++i)
            {
                // Control points that are not ChamferCtrlPoint are skipped.
                ChamferCtrlPoint ccp = cps[i] as ChamferCtrlPoint;
                if (ccp != null)
                {
                    ccp.CutType = Define.CornerCutType.NONE;
                    ccp.CutX = 0;
                    ccp.CutY = 0;
                    // Each reset point is flushed on its own; the plate itself is not flushed
                    // here.
                    ccp.Flush();
                }
            }
        }
    }
}
