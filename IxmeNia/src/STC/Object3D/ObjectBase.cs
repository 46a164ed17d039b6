/*
 * Base for scene objects backed by a native object id. Writes go into m_tmpProps and Flush pushes
 * them in a single native modify call. _sync flushes, then reloads the props only when the native
 * modify counter has changed, returning true so subclasses can drop cached lookups.
 */
using IFWrapper;
using IxmeNia.STC;
using IxmeNia.Util;
using IxmeNia.Geometry;

namespace IxmeNia.STC.Object3D
{
    public class ObjectBase : SyncProxy
    {
        protected Scene m_scene;
        protected long m_id = -1;
        protected long m_modifyCounter = -1;

        protected ObjectBase(Scene _scene, long _id)
        {
            m_scene = _scene;
            m_id = _id;
        }

        public Scene Scene { get { return m_scene; } }

        public long Id { get { return m_id; } }

        public Define.ObjectType Type
        {
            // Type comes from the synced "obj_type" field, defaulting to None.
            get { return (Define.ObjectType)_getPropShort("obj_type", (short)Define.ObjectType.None, true); }
        }

        public bool Disposed
        {
            get { return Native.objDisposed(m_scene.Id, m_id); }
        }

        public uint Flags
        {
            get { return _getPropUint("obj_flags", 0, true); }
        }

        public bool Enabled
        {
            // Bits of obj_flags: 0x1 enabled, 0x80 locked, 0x100 IsCompRuntimeChild.
            get { return (_getPropUint("obj_flags", 0, true) & 0x1) != 0; }
        }

        public bool Locked
        {
            get { return (_getPropUint("obj_flags", 0, true) & 0x80) != 0; }
            // Staged under "lock", a separate key from the obj_flags bit the getter reads.
            set { m_tmpProps["lock"] = value; }
        }

        public bool IsCompRuntimeChild
        {
            get { return (_getPropUint("obj_flags", 0, true) & 0x100) != 0; }
            set { m_tmpProps["comp_temp"] = value; }
        }

        public override void Flush()
        {
            // Nothing is sent when no change is staged.
            if (m_tmpProps.Count == 0) return;

            Native.modifyObjectByPlugin(m_id, m_tmpProps);
            m_tmpProps.Clear();
        }

        public void Modify(DObject props)
        {
            // Copies into the staged changes only; Flush sends them.
            m_tmpProps.CopyFrom(props);
        }

        public virtual void Refresh()
        {
            Flush();
        }

        protected override bool _sync()
        {
            Flush();

            long counter = Native.objModifyCounter(m_scene.Id, m_id);
            // Skips the reload when nothing changed since the last load; a null m_props, as on the
            // first call, always loads.
            if (m_modifyCounter == counter && (m_props != null)) return false;

            m_props = Native.objWorkPropsWithCtrlPoints(m_id, Mat43.IDENTITY);
            m_modifyCounter = counter;
            return true;
        }
    }
}
