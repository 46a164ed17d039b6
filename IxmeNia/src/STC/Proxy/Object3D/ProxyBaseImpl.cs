/*
 * Forms the root of the scene object proxy hierarchy: an id, an object type and a flag word that
 * every Save writes first. It also holds the GUID, phase, transform matrices, parent, prebuilt and
 * control points shared by 3D objects. Derived classes extend Save and PrepareForSave by calling
 * the base version first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IxmeNia.Geometry;
using IxmeNia.Util;

namespace IxmeNia.STC.Proxy.Object3D
{
    internal class ObjectProxyBaseImpl : ObjectProxyBase
    {
        protected SceneProxyImpl m_scene;
        protected long m_id = -1L;
        /// <summary>
        /// New objects start with flags 95, which leaves bit 128 clear, so they are unlocked.
        /// </summary>
        protected uint m_flags = 95u;

        #region pub:properties

        public long Id => m_id;

        public virtual Define.ObjectType Type => Define.ObjectType.None;

        public bool Locked
        {
            // Bit 128 is the lock flag. For example, setting Locked on 95 gives 223 and clearing
            // it gives 95 again; the other bits are untouched.
            get => (m_flags & 128u) != 0;
            set
            {
                if (value) m_flags |= 128u;
                else m_flags &= ~128u;
            }

        }

    #endregion

        protected ObjectProxyBaseImpl(SceneProxy _scene, long _id)
        {
            // The as-cast leaves m_scene null when the scene is a different SceneProxy
            // implementation, and control point creation goes through m_scene.
            m_scene = _scene as SceneProxyImpl;
            m_id = _id;
        }

        #region pub:methods

        public virtual bool PrepareForSave()
        {
            return true;
        }

        public virtual bool Save(DObject objProps)
        {
            // The type is written as a short, so Define.ObjectType values must fit in 16 bits.
            objProps["obj_type"] = (short)Type;
            objProps["obj_id"] = m_id;
            objProps["obj_flags"] = m_flags;
            return true;
        }

        #endregion
    }

    internal class TFObjectProxyImpl : ObjectProxyBaseImpl, TFObjectProxy
    {
        protected TFObjectProxyImpl m_parent;
        protected PreBuiltProxy m_prebuilt;
        protected Guid m_guid = Guid.Empty;
        protected int m_phaseNo = 1;
        /// <summary>
        /// double.MaxValue marks a matrix as unset; Save omits any matrix whose X.X still equals
        /// it.
        /// </summary>
        protected Mat43 m_matObj = new Mat43(double.MaxValue), m_matW = new Mat43(double.MaxValue);
        protected List<CtrlPointProxy> m_ctrlPoints = new List<CtrlPointProxy>();

        public Guid Guid
        {
            get { return m_guid; }
            set { m_guid = value; }
        }

        public int PhaseNo
        {
            get { return m_phaseNo; }
            set { m_phaseNo = value; }
        }

        public Mat43 ObjectMatrix
        {
            get { return m_matObj; }
            set { m_matObj = value; }
        }

        public Mat43 WorldMatrix
        {
            get { return m_matW; }
            set { m_matW = value; }
        }

        public TFObjectProxyImpl Parent
        {
            get { return m_parent; }
            set { m_parent = value; }
        }

        public List<CtrlPointProxy> CtrlPoints
        {
            get { return m_ctrlPoints; }
        }

        public PreBuiltProxy Prebuilt
        {
            get => m_prebuilt;
            set => m_prebuilt = value;
        }

        protected TFObjectProxyImpl(SceneProxy _scene, long _id) : base(_scene, _id) { }

        #region pub:methods

        public virtual CtrlPointProxy CreateCtrlPoint()
        {
            return m_scene.CreateCtrlPoint(Define.ObjectType.Line);
        }

        public virtual CtrlPointProxy CreateCtrlPoint(long id)
        {
            return m_scene.CreateCtrlPoint(Define.ObjectType.Line, id);
        }

        public override bool Save(DObject objProps)
        {
            if (!base.Save(objProps)) return false;
            objProps["obj_guid"] = m_guid;
            objProps["phase_no"] = m_phaseNo;
            if (m_matObj.X.X < double.MaxValue) objProps["mat_obj"] = m_matObj;
            if (m_matW.X.X < double.MaxValue) objProps["mat_world"] = m_matW;
            // Control points are saved by id only, in list order; an empty list writes no key.
            if (m_ctrlPoints.Count > 0) objProps["ctrl_points"] = m_ctrlPoints.Select((CtrlPointProxy obj) => obj.Id).ToArray();
            // Parent and prebuilt are likewise saved as ids, and only when set.
            if (m_parent != null) objProps["parent"] = m_parent.Id;
            if (m_prebuilt != null) objProps["prebuilt_id"] = m_prebuilt.Id;
            return true;
        }

        #endregion
    }
}
