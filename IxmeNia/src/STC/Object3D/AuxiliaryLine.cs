/*
 * Exposes an auxiliary line's extension length and display colour. Reads go through TFObject's
 * typed property getters with a fallback default. Writes go into m_tmpProps.
 */
using IxmeNia.Geometry;
using IxmeNia.Util;
using IFWrapper;
using System.Drawing;

namespace IxmeNia.STC.Object3D
{
    /// <summary>
    /// 对象构件：辅助线
    /// </summary>
    public class AuxiliaryLine : TFObject
    {
        public AuxiliaryLine(Scene _scene, long _id) : base(_scene, _id) { }

        /// <summary>
        /// 单边延伸长度（图元的长度 = 2 * 延伸长度 + 实际两点的距离）
        /// </summary>
        public double ExtLength
        {
            // Falls back to 0.0 when no "extend" value is found, so the drawn length is then just
            // the distance between the two points.
            get { return _getPropDouble("extend", 0.0, true); }
            set { m_tmpProps["extend"] = value; }
        }

        /// <summary>
        /// 显示的颜色
        /// </summary>
        public Color Color
        {
            get { return _getPropColor("color", Color.Black, true); }
            // Stored as a packed ARGB integer, which _getPropColor reads back with black as the
            // fallback.
            set { m_tmpProps["color"] = value.ToArgb(); }
        }
    }
}
