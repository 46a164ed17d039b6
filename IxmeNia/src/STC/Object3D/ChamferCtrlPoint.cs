/*
 * Control point that carries chamfer or corner-cut settings: cut type, two cut distances, a
 * segment count and two z values, each kept under its own property key. Setters only stage values
 * in m_tmpProps, so they reach the native object when Flush runs.
 */
using IFWrapper;
using IxmeNia.Geometry;
using IxmeNia.Util;

namespace IxmeNia.STC.Object3D
{
    public class ChamferCtrlPoint : CtrlPoint
    {
        public ChamferCtrlPoint(Scene _scene, long _id) : base(_scene, _id) { }

        public virtual Define.ObjectType CtrlPointType
        {
            get { return Define.ObjectType.CtrlPointChamfer; }
        }

        public Define.CornerCutType CutType
        {
            // Stored as a signed byte under "cut_type"; STRAIGHT is returned when the key is
            // absent.
            get { return (Define.CornerCutType)_getPropSByte("cut_type", (sbyte)Define.CornerCutType.STRAIGHT, true); }
            set { m_tmpProps["cut_type"] = (sbyte)value; ; }
        }

        public double CutX
        {
            get { return _getPropDouble("cut_x", 0, true); }
            set { m_tmpProps["cut_x"] = value; }
        }

        /// <summary>
        /// Alias of CutX over the same "cut_x" key, so writing either one changes both.
        /// </summary>
        public double CutR
        {
            get { return CutX; }
            set { CutX = value; }
        }

        public double CutY
        {
            get { return _getPropDouble("cut_y", 0, true); }
            set { m_tmpProps["cut_y"] = value; }
        }

        public int CutSegs
        {
            get { return _getPropInt("cut_segs", 0, true); }
            set { m_tmpProps["cut_segs"] = value; }
        }

        public double Dz1
        {
            get { return _getPropDouble("dz1", 0, true); }
            set { m_tmpProps["dz1"] = value; }
        }

        public double Dz2
        {
            get { return _getPropDouble("dz2", 0, true); }
            set { m_tmpProps["dz2"] = value; }
        }
    }
}
