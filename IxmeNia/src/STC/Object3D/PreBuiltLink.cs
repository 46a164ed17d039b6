/*
 * A link between two parts, a main and a sub, together with a detail connection type. Main and Sub
 * are read-only and resolved lazily in the same way as PreBuilt.Main, but from the property keys
 * main and sub. Each getter calls _sync, and the override of _sync marks both caches stale when it
 * succeeds, which forces a fresh scene lookup.
 */
using System;
using System.Collections.Generic;
using IxmeNia.Util;
using IxmeNia.Geometry;
using IFWrapper;

namespace IxmeNia.STC.Object3D
{
    /// <summary>
    /// 预置件连接基类
    /// </summary>
    public unsafe class PreBuiltLink : TFObject
    {
        protected TFObject m_main;
        protected TFObject m_sub;
        protected bool m_mainDirty = true;
        protected bool m_subDirty = true;

        public PreBuiltLink(Scene _scene, long _id) : base(_scene, _id)
        {
        }

        /// <summary>
        /// 得到主构件
        /// </summary>
        public TFObject Main
        {
            get
            {
                _sync();
                if (m_mainDirty)
                {
                    long mainId = -1;
                    Object mainobj;
                    // If props are missing or have no main key, the id stays -1; a result that is
                    // not a TFObject becomes null through the as cast.
                    if (m_props != null && m_props.TryGetValue("main", out mainobj))
                    {
                        mainId = mainobj.ToLong();
                    }
                    m_main = m_scene.GetObject(mainId) as TFObject;
                    m_mainDirty = false;
                }
                return m_main;
            }
        }

        /// <summary>
        /// 得到次构件
        /// </summary>
        public TFObject Sub
        {
            get
            {
                _sync();
                if (m_subDirty)
                {
                    long subId = -1;
                    Object subobj;
                    // Same lookup as Main, but under the sub key.
                    if (m_props != null && m_props.TryGetValue("sub", out subobj))
                    {
                        subId = subobj.ToLong();
                    }
                    m_sub = m_scene.GetObject(subId) as TFObject;
                    m_subDirty = false;
                }
                return m_sub;
            }
        }


        public Define.DetailConnectType DetailConnectType
        {
            // Stored as an sbyte under add_type, and reads as CUT when absent.
            get { return (Define.DetailConnectType)_getPropSByte("add_type", (sbyte)Define.DetailConnectType.CUT); }
            set { m_tmpProps["add_type"] = (sbyte)value; }
        }

        protected override bool _sync()
        {
            if (!base._sync())
            {
                return false;
            }

            m_mainDirty = true;
            m_subDirty = true;
            return true;
        }
    }
}
