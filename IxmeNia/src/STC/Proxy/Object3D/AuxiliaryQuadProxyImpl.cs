/*
 * Proxy for an auxiliary quad. It carries a name and needs exactly three control points before it
 * can be saved. After the base fields are written, the name is stored under "quad_name".
 */
using System;
using IxmeNia.Geometry;
using IxmeNia.Util;
using IxmeNia.STC.Proxy.Object3D;

namespace IxmeNia.STC.Proxy.Object3D {
    internal class AuxiliaryQuadProxyImpl : TFObjectProxyImpl, AuxiliaryQuadProxy {
        protected string m_name = "";
        public AuxiliaryQuadProxyImpl(SceneProxy _scene, long _id) 
            : base(_scene, _id){}

        public override Define.ObjectType Type => Define.ObjectType.AuxiliaryQuad;

        public string Name {
            get => m_name;
            set { m_name = value; }
        }

        public override bool PrepareForSave() {
            if(!base.PrepareForSave()) {
                return false;
            }

            // Any count other than three throws. The scene's save loop catches the exception and
            // drops this object from the saved output, so it does not fail the whole save.
            if(m_ctrlPoints.Count != 3) {
                throw new Exception(string.Format("AuxiliaryQuadProxy[{0}].CtrlPoints.Count must == 3", m_id));
            }
            return true;
        }
        public override bool Save(DObject objProps) {
            if(!base.Save(objProps)) {
                return false;
            }
            // An empty string is saved when no name was ever set.
            objProps["quad_name"] = m_name;
            return true;
        }
    }
}
