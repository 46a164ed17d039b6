/*
 * Control points whose position "pos" is stored in their owner's local frame. Owner turns the
 * "owner" id into a scene object, cached until _sync reloads the props. WorldPos converts through
 * the owner's world matrix on read and its inverse on write, and uses the raw position when there
 * is no owner. ElevationCtrlPoint adds an integer elevation.
 */
using IFWrapper;
using IxmeNia.Geometry;
using IxmeNia.STC;
using IxmeNia.Util;

namespace IxmeNia.STC.Object3D
{
    public class CtrlPoint : ObjectBase
    {
        public CtrlPoint(Scene _scene, long _id) : base(_scene, _id) { }

        protected TFObject m_owner;
        protected bool m_ownerDirty = true;

        public TFObject Owner
        {
            get
            {
                _sync();

                if (m_ownerDirty)
                {
                    // -1 when there is no "owner" key; a value Utils.ToLong cannot convert becomes
                    // 0.
                    long _id = -1;

                    if (m_props != null)
                    {
                        object _v;

                        if (m_props.TryGetValue("owner", out _v))
                        {
                            _id = Utils.ToLong(_v, 0);
                        }
                    }

                    m_owner = m_scene.GetObject(_id) as TFObject;

                    m_ownerDirty = false;
                }

                return m_owner;
            }
        }

        public Vec3 LocalPos
        {
            get { return _getPropVec3("pos", Vec3.ZERO, true); }
            set { m_tmpProps["pos"] = value; }
        }

        public Vec3 WorldPos
        {
            get
            {
                var pos = _getPropVec3("pos", Vec3.ZERO, true);

                var owner = Owner;
                if (owner == null) return pos;

                // For example, with an owner matrix that only translates by (10, 0, 0), a stored
                // (2, 0, 0) reads as (12, 0, 0).
                return owner.ObjectWorldMatrix * pos;
            }
            set
            {
                var owner = Owner;
                if (owner == null)
                {
                    m_tmpProps["pos"] = value;
                    return;
                }

                // The same example in reverse: writing (12, 0, 0) stores (2, 0, 0), so LocalPos
                // stays relative to the owner.
                m_tmpProps["pos"] = owner.ObjectWorldMatrix.Inverse() * value;
            }
        }

        protected override bool _sync()
        {
            if (!base._sync()) return false;

            // Makes Owner look the id up again after a props reload.
            m_ownerDirty = true;

            return true;
        }
    }

    public class ElevationCtrlPoint : CtrlPoint
    {
        public ElevationCtrlPoint(Scene _scene, long _id) : base(_scene, _id) { }

        public int Elevation
        {
            get { return _getPropInt("elevation", 0, true); }
            set { m_tmpProps["elevation"] = value; }
        }
    }
 }
