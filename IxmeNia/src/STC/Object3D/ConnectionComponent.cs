/*
 * Component that links one main model to a list of sub models and exposes its placement and
 * classification settings. Main and Subs turn object ids from the synced props into scene objects
 * and cache them. The cache is marked stale whenever _sync reloads the props, so a lookup is
 * repeated only after the native object changes. CommonProps packs the settings into one flat
 * DObject and unpacks such a DObject back through the individual setters.
 */
using IFWrapper;
using IxmeNia.Geometry;
using IxmeNia.STC;
using IxmeNia.Util;

namespace IxmeNia.STC.Object3D
{
    /// <summary>
    /// 连接件组件
    /// </summary>
    public class ConnectionComponent : ComponentBase
    {
        /// <summary>
        /// 构建连接件
        /// </summary>
        /// <param name="_scene"></param>
        /// <param name="_id"></param>
        public ConnectionComponent(Scene _scene, long _id) : base(_scene, _id) { }

        /// <summary>
        /// Cached lookup results; the paired dirty flags start true so the first read resolves
        /// them.
        /// </summary>
        protected TFObject m_main;
        protected TFObject[] m_subs = new TFObject[0];
        protected bool m_mainDirty = true;
        protected bool m_subsDirty = true;

        /// <summary>
        /// 主模型
        /// </summary>
        public TFObject Main
        {
            get
            {
                // Must run before the dirty check: when it reloads the props it sets both dirty
                // flags, so the lookup below uses the new ids.
                _sync();

                if (m_mainDirty)
                {
                    // With no props or no "main" key the id stays -1; a value that Utils.ToLong
                    // cannot convert becomes 0.
                    long _id = -1;

                    if (m_props != null)
                    {
                        object _v;

                        if (m_props.TryGetValue("main", out _v))
                        {
                            _id = Utils.ToLong(_v, 0);
                        }
                    }

                    // The as-cast gives null when the found object is not a TFObject, so callers
                    // must handle a null Main.
                    m_main = m_scene.GetObject(_id) as TFObject;

                    m_mainDirty = false;
                }

                return m_main;
            }
        }

        /// <summary>
        /// 从模型
        /// </summary>
        public TFObject[] Subs
        {
            get
            {
                _sync();

                if (m_subsDirty)
                {
                    // If m_props is null or lacks "subs", _ids stays empty and an empty array is
                    // returned.
                    long[] _ids = new long[0];

                    if (m_props != null)
                    {
                        object _v;

                        if (m_props.TryGetValue("subs", out _v))
                        {
                            _ids = Utils.ToLongArr(_v);
                        }
                    }

                    // The array is reused when the count is unchanged, so an array returned
                    // earlier is overwritten in place on the next refresh; a new one is made only
                    // when the count differs, e.g. 3 cached objects and 2 ids.
                    if (m_subs.Length != _ids.Length)
                    {
                        m_subs = new TFObject[_ids.Length];
                    }

                    for (int i = 0; i < _ids.Length; ++i)
                    {
                        // Each id is resolved on its own; an id that does not map to a TFObject
                        // leaves a null entry at that index.
                        m_subs[i] = m_scene.GetObject(_ids[i]) as TFObject;
                    }

                    m_subsDirty = false;
                }

                return m_subs;
            }
        }

        /// <summary>
        /// 连接件属性
        /// </summary>
        public override DObject CommonProps
        {
            get
            {
                // Staged changes are sent to the native object before the settings are read back.
                Flush();

                // Keys here differ from the storage keys: comp_up_dir, comp_rot_anglx and
                // comp_rot_angly map to comp_up, rot_angl_x and rot_angl_y inside
                // "work_transform".
                DObject _props = new DObject();
                _props.Add("comp_up_dir", (sbyte)CompDirUp);
                _props.Add("comp_rot_anglx", RotationX);
                _props.Add("comp_rot_angly", RotationY);
                _props.Add("comp_lock", Locked);
                _props.Add("comp_class", CompClass);
                _props.Add("comp_code", CompCode);
                _props.Add("run_order", RunOrder);
                return _props;
            }
            set
            {
                // A null DObject is ignored and keys not listed below are skipped, so a partial
                // DObject changes only the settings it names.
                if (value == null) return;
                foreach (var prop in value)
                {
                    switch (prop.Key)
                    {
                        case "comp_up_dir":
                            // The value goes through int and then sbyte, matching how the axis is
                            // stored; a number outside the sbyte range wraps under the default
                            // unchecked cast.
                            CompDirUp = (Define.SpaceAxis)(sbyte)Utils.ToInt(prop.Value, 0);
                            break;
                        case "comp_rot_anglx":
                            RotationX = Utils.ToDouble(prop.Value, 0);
                            break;
                        case "comp_rot_angly":
                            RotationY = Utils.ToDouble(prop.Value, 0);
                            break;
                        case "comp_lock":
                            this.Locked = Utils.ToBool(prop.Value, false);
                            break;
                        case "comp_class":
                            this.CompClass = Utils.ToInt(prop.Value, 0);
                            break;
                        case "comp_code":
                            this.CompCode = Utils.ToStr(prop.Value, "");
                            break;
                        case "run_order":
                            this.RunOrder = Utils.ToInt(prop.Value, 0);
                            break;
                    }
                }
            }
        }
         [System.Obsolete("此方法已弃用")]
        public bool CompReplace
        {
            get { return _getPropBool("comp_replace", false, true); }
            set { this.m_tmpProps["comp_replace"] = value; }
        }

        /// <summary>
        ///  连接件分类
        /// </summary>
        public int CompClass
        {
            get { return _getPropInt("comp_class", 0, true); }
            set { this.m_tmpProps["comp_class"] = value; }
        }

        /// <summary>
        /// 自定义字段
        /// </summary>
        public string CompCode
        {
            get { return _getPropString("comp_code", "", true); }
            set { this.m_tmpProps["comp_code"] = (string.IsNullOrEmpty(value) ? "" : value); }
        }

        /// <summary>
        /// 连接件朝向
        /// </summary>
        public Define.SpaceAxis CompDirUp
        {
            get
            {
                // The axis lives in the nested "work_transform" object; AUTO is returned when that
                // object or its "comp_up" entry is absent.
                return (Define.SpaceAxis)(_getPropDObject("work_transform", DObject.EMPTY, true).GetSByte("comp_up", (sbyte)Define.SpaceAxis.AUTO));
            }
            set
            {
                // GetOrCreate makes the nested staged object once, so writes to CompDirUp,
                // RotationX and RotationY merge into one "work_transform" entry before the next
                // Flush.
                m_tmpProps.GetOrCreate("work_transform")["comp_up"] = (sbyte)(value);
            }
        }
        
        /// <summary>
        /// 绕X轴旋转
        /// </summary>
        public double RotationX
        {
            get { return _getPropDObject("work_transform", DObject.EMPTY, true).GetDouble("rot_angl_x", 0); }
            set { m_tmpProps.GetOrCreate("work_transform")["rot_angl_x"] = value; }
        }

        /// <summary>
        /// 绕Y轴旋转
        /// </summary>
        public double RotationY
        {
            get { return _getPropDObject("work_transform", DObject.EMPTY, true).GetDouble("rot_angl_y", 0); }
            set { m_tmpProps.GetOrCreate("work_transform")["rot_angl_y"] = value; }
        }

        /// <summary>
        /// 刷新数据结构
        /// </summary>
        /// <returns></returns>
        protected override bool _sync()
        {
            // When the base finds the modify counter unchanged it returns false and the cached
            // Main and Subs stay valid; otherwise both are marked for another lookup.
            if (!base._sync()) return false;
            m_mainDirty = true;
            m_subsDirty = true;
            return true;
        }
    }
}
