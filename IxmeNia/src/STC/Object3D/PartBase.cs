/*
 * Common base for structural parts. It wraps a native part identified by m_id, exposes its name,
 * material, finish, numbering and profile settings as properties, and exposes its geometry and
 * mass figures as calls into Native. Setters stage values in m_tmpProps, while getters read the
 * current properties and use a default for any missing key. The Profile object is looked up by
 * name through ProfileMgr and cached, and the _sync override marks that cache stale whenever the
 * base sync succeeds. Plane queries call Flush before going to Native, and they map each result
 * through the inverse of the scene's global transform.
 */
using System;
using System.Collections.Generic;
using IxmeNia.Util;
using IxmeNia.Geometry;
using IFWrapper;

namespace IxmeNia.STC.Object3D
{
    /// <summary>
    /// 构件基类
    /// </summary>
    public unsafe class PartBase : Cutter, INumberable
    {

        /// <summary>
        /// Cached Profile for ProfileName, used only while m_prfDirty is false.
        /// </summary>
        protected Profile m_profile;
        /// <summary>
        /// Starts true so that the first Profile read performs the lookup.
        /// </summary>
        protected bool m_prfDirty = true;
        /// <summary>
        /// Created once in the constructor for the same scene and id, and returned by
        /// UserAttributes for the whole life of this object.
        /// </summary>
        protected PartUserAttributes m_userAttrs;

        protected PartBase(Scene _scene, long _id) : base(_scene, _id)
        {
            m_userAttrs = new PartUserAttributes(_scene, _id);
        }

        /// <summary>
        /// 构建用户属性对象
        /// </summary>
        public PartUserAttributes UserAttributes
        {
            get { return m_userAttrs; }
        }

        /// <summary>
        /// 控制器类
        /// </summary>
        public bool IsCutter
        {
            // A part counts as a cutter when its cuttee property holds a non-negative id; a
            // missing key defaults to -1 and so gives false.
            get { return _getPropLong("cuttee", -1) >= 0 ? true : false; }
        }

        /// <summary>
        /// 别名
        /// </summary>
        public string Name
        {
            get { return _getPropString("name", ""); }
            set { m_tmpProps["name"] = value; }
        }

        /// <summary>
        /// 截面类型名
        /// </summary>
        public string ProfileName
        {
            get { return _getPropString("profile", ""); }
            set { m_tmpProps["profile"] = value; }
        }

        /// <summary>
        /// 截面类型
        /// </summary>
        public Profile Profile
        {
            get
            {
                // Each successful _sync sets m_prfDirty, so the lookup below repeats on every read
                // where the base sync succeeds, and the cached profile is reused only when the
                // sync returns false.
                _sync();

                if (m_prfDirty)
                {
                    // The name comes from ProfileName, and an empty name is passed to ProfileMgr
                    // unchanged.
                    m_profile = STC.ConfigMgr.ProfileMgr.GetProfile(ProfileName);
                    m_prfDirty = false;
                }
                return m_profile;
            }
            // Only the profile's name is stored, and a null profile stages an empty string.
            set { m_tmpProps["profile"] = (value != null) ? value.Name : ""; }
        }

        /// <summary>
        /// 材质名
        /// </summary>
        public string Material
        {
            get { return _getPropString("mtrl", ""); }
            set { m_tmpProps["mtrl"] = value; }
        }

        /// <summary>
        /// 油漆名
        /// </summary>
        public string Finish
        {
            get { return _getPropString("finish", ""); }
            set { m_tmpProps["finish"] = value; }
        }

        /// <summary>
        /// 编号的内部分类
        /// </summary>
        public int Class
        {
            get { return _getPropInt("class", 0); }
            set { m_tmpProps["class"] = value; }
        }

        /// <summary>
        /// 编号
        /// </summary>
        public string Number
        {
            // Read-only here: this class reads the number from the part's properties but never
            // stages it.
            get { return _getPropString("no", ""); }
        }

        /// <summary>
        /// 编号固定
        /// </summary>
        public bool NumberFixed
        {
            // NumberFixed and IsManualNumber share the no_fix key, and PrebuiltNumberFixed and
            // IsPrebuiltManualNumber likewise share ass_no_fix.
            get { return _getPropBool("no_fix", false); }
            set { m_tmpProps["no_fix"] = value; }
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
        /// 预置件编号前缀
        /// </summary>
        public string PrebuiltNumberPrefix
        {
            get { return _getPropString("ass_no_prefix", ""); }
            set { m_tmpProps["ass_no_prefix"] = value; }
        }

        /// <summary>
        /// 预置编号起始值
        /// </summary>
        public int PrebuiltNumberStart
        {
            get { return _getPropInt("ass_no_start", 0); }
            set { m_tmpProps["ass_no_start"] = value; }
        }

        /// <summary>
        /// 预置件编号后缀
        /// </summary>
        public string PrebuiltNumberPostfix
        {
            get { return _getPropString("ass_no_postfix", ""); }
            set { m_tmpProps["ass_no_postfix"] = value; }
        }

        /// <summary>
        /// 预置件手动编号(同PrebuiltNumberFixed属性)
        /// </summary>
        public bool IsPrebuiltManualNumber
        {
            get { return _getPropBool("ass_no_fix", false); }
            set { m_tmpProps["ass_no_fix"] = value; }
        }

        /// <summary>
        /// 得到构件的所有螺栓组ID
        /// </summary>
        public long[] GetBoltGroups()
        {
            // These three lookups pass m_id to Native without calling Flush and return raw ids
            // rather than wrapper objects.
            return Native.getPartBoltGroups(m_id);
        }

        /// <summary>
        /// 得到构件的所有焊缝ID
        /// </summary>
        public long[] GetWelds()
        {
            return Native.getPartWelds(m_id);
        }

        /// <summary>
        /// 得到构件的所有控制器(对构件进行减法操作的对象)
        /// </summary>
        /// <returns>控制器对象ID(Cutter类型)集合</returns>
        public long[] GetCutters()
        {
            return Native.getPartCutters(m_id);
        }

        public Plane GetBoundPlane(Define.ObjectSide sideFlag)
        {
            // Flush comes before the native query, and the returned plane is then mapped through
            // the inverse of the scene's global transform. The three Pick methods below follow the
            // same order.
            Flush();
            return m_scene.GlobalTransformInverse * Native.getBoundPlane(Id, sideFlag);
        }

        public Plane PickGeoPlane(Vec3 refOrigin, Vec3 refNormal)
        {
            Flush();
            return m_scene.GlobalTransformInverse * Native.pickPartPlane(Id, refOrigin, refNormal);
        }

        public Plane PickGeoNearPlane(Vec3 refOrigin, Vec3 refNormal)
        {
            Flush();
            return m_scene.GlobalTransformInverse * Native.pickPartNearPlane(Id, refOrigin, refNormal);
        }

        public Plane PickGeoFarPlane(Vec3 refOrigin, Vec3 refNormal)
        {
            Flush();
            return m_scene.GlobalTransformInverse * Native.pickPartFarPlane(Id, refOrigin, refNormal);
        }


        public Plane[] PickPlanes(Define.GeoTriFlags flagsAND, Define.GeoTriFlags flagsOR, Define.GeoTriFlags flagsNOT)
        {
            Flush();
            // The flag masks are cast to uint before they are passed to Native.
            var planes = Native.pickPartPlaneBySideFlags(m_id, (uint)flagsAND, (uint)flagsOR, (uint)flagsNOT);
            // A null array from Native is returned as is, so callers must handle null as well as
            // an empty array.
            if (planes == null)
            {
                return planes;
            }
            for (int i = 0; i < planes.Length; ++i)
            {
                // Each plane is transformed in place within the array that Native returned.
                planes[i] = m_scene.GlobalTransformInverse * planes[i];
            }
            return planes;
        }

        /// <summary>
        /// 获取部件净重
        /// </summary>
        /// <returns></returns>
        [Obsolete("此方法已弃用，请使用GetNetWeight方法代替", false)]
        public double getNetWeight()
        {
            // These obsolete lower-case variants call the same Native functions as their
            // replacements below, so they give the same results.
            return Native.getPartNetWeight(m_id);
        }

        /// <summary>
        /// 获取部件毛重
        /// </summary>
        /// <returns></returns>
        [Obsolete("此方法已弃用，请使用GetGrossWeight方法代替", false)]
        public double getGrossWeight()
        {
            return Native.getPartGrossWeight(m_id);
        }

        /// <summary>
        /// 获取部件体积
        /// </summary>
        /// <returns></returns>
        [Obsolete("此方法已弃用，请使用GetVolume方法代替", false)]
        public double getVolume()
        {
            return Native.getPartVolume(m_id);

        }

        /// <summary>
        /// 获取部件面积
        /// </summary>
        /// <returns></returns>
        [Obsolete("此方法已弃用，请使用GetSurfaceArea方法代替", false)]
        public double getSurfaceArea()
        {
            return Native.getPartSurfaceArea(m_id);
        }

        /// <summary>
        /// 获取部件长度
        /// </summary>
        /// <returns></returns>
        [Obsolete("此方法已弃用，请使用GetLength方法代替", false)]
        public double getLength()
        {
            return Native.getPartLength(m_id);
        }

        /// <summary>
        /// 获取部件净重
        /// </summary>
        /// <returns></returns>
        public double GetNetWeight()
        {
            // The weight, volume, area, length and centroid queries do not call Flush, so they go
            // to Native without pushing any values staged in m_tmpProps.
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
        /// 获取部件长度
        /// </summary>
        /// <returns></returns>
        public double GetLength()
        {
            return Native.getPartLength(m_id);
        }

        /// <summary>
        /// 获取重心
        /// </summary>
        /// <returns></returns>
        public Vec3 GetCentroid()
        {
            return Native.getPartCentroid(m_id);
        }

        public override void Refresh()
        {
            // Native.initPartPrebuilt runs first and _sync follows, and that sync also marks the
            // cached profile stale when the base sync succeeds.
            Native.initPartPrebuilt(Id);
            _sync();
        }

        protected override bool _sync()
        {
            // When the base sync reports failure, the cache flag is left as it is and false is
            // passed up.
            if (!base._sync())
            {
                return false;
            }

            // A successful sync may have changed the profile property, so the cached Profile is
            // dropped before the next read.
            m_prfDirty = true;
            return true;
        }
    }
}
