/*
 * Base for objects that cut another object: it stores the target's id under "cuttee", with -1 for
 * none, plus weld-groove and exact-cut flags. The protected constructor means only subclasses
 * create instances.
 */
using IFWrapper;
using IxmeNia.Geometry;
using IxmeNia.STC;
using IxmeNia.Util;

namespace IxmeNia.STC.Object3D
{
    public class Cutter : TFObject
    {
        protected Cutter(Scene _scene, long _id) : base(_scene, _id) { }

        public TFObject CutTarget
        {
            get { return m_scene.GetObject(_getPropLong("cuttee", -1, true)) as TFObject; }
            set { m_tmpProps["cuttee"] = value != null ? value.Id : -1; ; }
        }

        public bool IsWeldGroove
        {
            get { return _getPropBool("groove", false, true); }
            set { m_tmpProps["groove"] = value; ; }
        }

        public bool ExactCutMode
        {
            get { return _getPropBool("exact_cut", false, true); }
            set { m_tmpProps["exact_cut"] = value; ; }
        }
    }
}
