/*
 * Proxy for an auxiliary line. It holds an extension length and a colour, and it needs exactly two
 * control points before it can be saved. After the base fields are written, it adds both of its
 * values to the object's property record.
 */
using System;
using System.Drawing;
using IxmeNia.Geometry;
using IxmeNia.Util;
using IxmeNia.STC.Proxy.Object3D;

namespace IxmeNia.STC.Proxy.Object3D {
    internal class AuxiliaryLineProxyImpl : TFObjectProxyImpl, AuxiliaryLineProxy {
        protected double m_extLen = 0.0;
        protected Color m_color = Color.Red;
        public AuxiliaryLineProxyImpl(SceneProxy _scene, long _id) 
            : base(_scene, _id){}

        public override Define.ObjectType Type => Define.ObjectType.AuxiliaryLine;

        public double ExtLength {
            get => m_extLen;
            set { m_extLen = value; }
        }

        public Color Color {
            get => m_color;
            set { m_color = value; }
        }

        public override bool PrepareForSave() {
            if(!base.PrepareForSave()) {
                return false;
            }

            // Any control point count other than two throws. The scene's save loop catches the
            // exception and leaves this object out of the saved objects.
            if(m_ctrlPoints.Count != 2) {
                throw new Exception(string.Format("AuxiliaryLineProxy[{0}].CtrlPoints.Count must == 2", m_id));
            }
            return true;
        }
        public override bool Save(DObject objProps) {
            if(!base.Save(objProps)) {
                return false;
            }
            objProps["ext_len"] = m_extLen;
            // The colour is stored as a packed 32-bit ARGB integer instead of a Color value, and
            // it is read back from the same integer form.
            objProps["line_color"] = m_color.ToArgb();
            return true;
        }
    }
}
