/*
 * Groups parts into a prebuilt unit made of one main member and any number of child members held
 * by the native scene. Main and Children are resolved lazily: each getter calls _sync, and because
 * the _sync override marks both caches dirty on success, the objects are looked up again through
 * the scene. Assigning Main links the object back to this prebuilt, flushes it and stages main_id.
 * Flush then hands main_id to Native and removes it before calling the base flush. AddSubObjects
 * passes ids to Native and then resyncs.
 */
using System;
using System.Collections.Generic;
using IxmeNia.Util;
using IxmeNia.Geometry;
using IFWrapper;

namespace IxmeNia.STC.Object3D
{
    /// <summary>
    /// 预置件基类
    /// </summary>
    public unsafe class PreBuilt : TFObject, INumberable
    {

        /// <summary>
        /// Cached main member, rebuilt from the main_id property whenever m_mainDirty is set.
        /// </summary>
        protected TFObject m_main;
        /// <summary>
        /// Starts empty rather than null, so the first length comparison in Children works.
        /// </summary>
        protected TFObject[] m_children = new TFObject[0];
        protected bool m_mainDirty = true;
        protected bool m_childDirty = true;

        protected PreBuilt(Scene _scene, long _id) : base(_scene, _id)
        {
        }

        /// <summary>
        /// 主构件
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
                    // Without props or a main_id entry the id stays -1 for the scene lookup, and
                    // the as cast gives null when the object found is not a TFObject.
                    if (m_props != null && m_props.TryGetValue("main_id", out mainobj))
                    {
                        mainId = mainobj.ToLong();
                    }
                    m_main = m_scene.GetObject(mainId) as TFObject;
                    m_mainDirty = false;
                }

                return m_main;
            }
            set
            {
                // A null assignment is ignored, so Main cannot be cleared through this setter.
                if (value == null)
                {
                    return;
                }
                // The object is linked and flushed before main_id is staged, so its own Flush runs
                // before this prebuilt's.
                value.PreBuilt = this;
                value.Flush();

                // main_id is only staged here; Flush below passes it to Native and then removes
                // it.
                m_tmpProps["main_id"] = value.Id;



            }
        }

        /// <summary>
        /// 子构件
        /// </summary>
        public TFObject[] Children
        {
            get
            {
                _sync();
                if (m_childDirty)
                {
                    // Child ids are fetched from Native by scene id and object id on each refresh.
                    var childIds = Native.objChildIds(m_scene.Id, m_id);
                    // The array is replaced only when the count changes; otherwise the same array
                    // is refilled, so an array returned earlier is overwritten in place on the
                    // next refresh.
                    if (m_children.Length != childIds.Length)
                    {
                        m_children = new TFObject[childIds.Length];
                    }

                    for (int i = 0; i < childIds.Length; ++i)
                    {
                        m_children[i] = m_scene.GetObject(childIds[i]) as TFObject;
                    }
                    m_childDirty = false;
                }
                return m_children;
            }
        }

        /// <summary>
        /// 添加子构件
        /// </summary>
        public bool AddSubObject(long subObjId)
        {
            return AddSubObjects(new long[] { subObjId });
        }

        /// <summary>
        /// 添加多个子构件
        /// </summary>
        public bool AddSubObjects(long[] subObjIds)
        {
            // Null or empty input returns false without calling Native.
            if (subObjIds == null || subObjIds.Length == 0)
            {
                return false;
            }
            bool ret = Native.addSubsToPreBuilt(m_id, subObjIds, subObjIds.Length);
            // Resyncing after the native change lets a successful sync mark Main and Children
            // stale.
            _sync();
            return ret;
        }

        /// <summary>
        /// 编号
        /// </summary>
        public string Number
        {
            get { return _getPropString("no", ""); }
        }

        /// <summary>
        /// 编号前缀
        /// </summary>
        public string NumberPrefix
        {
            get { return _getPropString("no_prefix", ""); }
            set { m_tmpProps["no_prefix"] = value; }
        }

        /// <summary>
        /// 编号起始值
        /// </summary>
        public int NumberStart
        {
            get { return _getPropInt("no_start", 0); }
            set { m_tmpProps["no_start"] = value; }
        }

        /// <summary>
        /// 编号后缀
        /// </summary>
        public string NumberPostfix
        {
            get { return _getPropString("no_postfix", ""); }
            set { m_tmpProps["no_postfix"] = value; }
        }

        /// <summary>
        /// 手动编号(同NumberFixed属性)
        /// </summary>
        public bool IsManualNumber
        {
            // IsManualNumber and NumberFixed read and write the same no_fix key.
            get { return _getPropBool("no_fix", false); }
            set { m_tmpProps["no_fix"] = value; }
        }

        /// <summary>
        /// 编号固定
        /// </summary>
        public bool NumberFixed
        {
            get { return _getPropBool("no_fix", false); }
            set { m_tmpProps["no_fix"] = value; }
        }

        /// <summary>
        /// 预置件编号固定
        /// </summary>
        public bool PrebuiltNumberFixed
        {
            get { return _getPropBool("ass_no_fix", false); }
            set { m_tmpProps["ass_no_fix"] = value; }
        }

        /// <summary>
        /// 获取部件净重
        /// </summary>
        /// <returns></returns>
        public double GetNetWeight()
        {
            // These queries reuse the part-level Native functions, passing the prebuilt's own id.
            return Native.getPartNetWeight(m_id);
        }

        /// <summary>
        /// 获取部件毛重
        /// </summary>
        /// <returns></returns>
        public double GetGrossWeight()
        {
            return Native.getPartGrossWeight(m_id);
        }

        /// <summary>
        /// 获取部件体积
        /// </summary>
        /// <returns></returns>
        public double GetVolume()
        {
            return Native.getPartVolume(m_id);
        }

        /// <summary>
        /// 获取部件面积
        /// </summary>
        /// <returns></returns>
        public double GetSurfaceArea()
        {
            return Native.getPartSurfaceArea(m_id);
        }

        /// <summary>
        /// 获取重心
        /// </summary>
        /// <returns></returns>
        public Vec3 GetCentroid()
        {
            return Native.getPartCentroid(m_id);
        }

        public override void Flush()
        {
            // A staged main_id that is absent or -1 means no change of main member is pending.
            long preMainId = m_tmpProps.GetLong("main_id", -1);
            if (preMainId >= 0)
            {
                Native.setObjToPreBuiltMain(preMainId);
                // Removing the key keeps base.Flush from seeing main_id in m_tmpProps.
                m_tmpProps.Remove("main_id");
            }
            base.Flush();
        }

        protected override bool _sync()
        {
            if (!base._sync())
            {
                return false;
            }

            // Both caches are invalidated only when the base sync succeeds.
            m_mainDirty = true;
            m_childDirty = true;
            return true;
        }
    }
}
