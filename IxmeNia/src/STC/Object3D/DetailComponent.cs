/*
 * Detail component attached to one main model, carrying placement (an up axis, two rotations and
 * two offsets inside "work_transform"), classification, detail type, layout side and run order.
 * Main resolves the "main" id into a scene object and caches it until _sync reloads the props.
 * CommonProps flattens these settings into one DObject and applies such a DObject back through the
 * individual setters, each of which stages its value in m_tmpProps until Flush.
 */
using IFWrapper;
using IxmeNia.Geometry;
using IxmeNia.STC;
using IxmeNia.Util;

namespace IxmeNia.STC.Object3D
{
    /// <summary>
    /// 节点构造
    /// </summary>
    public class DetailComponent : ComponentBase
    {
        /// <summary>
        /// 构建节点构造
        /// </summary>
        /// <param name="_scene"></param>
        /// <param name="_id"></param>
        public DetailComponent(Scene _scene, long _id) : base(_scene, _id) { }

        /// <summary>
        /// Cache for Main; the flag starts true so the first read performs the lookup.
        /// </summary>
        protected TFObject m_main;
        protected bool m_mainDirty = true;

        /// <summary>
        /// 主模型
        /// </summary>
        public TFObject Main
        {
            get
            {
                // Runs before the dirty check so that a props reload marks the cache stale and the
                // lookup below sees the new "main" id.
                _sync();

                if (m_mainDirty)
                {
                    // -1 when props or the "main" key are missing; Utils.ToLong returns 0 for a
                    // value it cannot convert.
                    long _id = -1;

                    if (m_props != null)
                    {
                        object _v;

                        if (m_props.TryGetValue("main", out _v))
                        {
                            _id = Utils.ToLong(_v, 0);
                        }
                    }

                    // Null when the object found is not a TFObject.
                    m_main = m_scene.GetObject(_id) as TFObject;

                    m_mainDirty = false;
                }

                return m_main;
            }
        }

        /// <summary>
        /// 节点属性
        /// </summary>
        public override DObject CommonProps
        {
            get
            {
                // Staged changes are sent to the native object before the settings are read back.
                Flush();

                // Placement keys here are flat (comp_rot_anglx, comp_offset_x and so on) while
                // storage nests them in "work_transform" as rot_angl_x, offset_x; detail type and
                // side map to "detail_type" and "pos_side".
                DObject _props = new DObject();
                _props.Add("comp_up_dir", (sbyte)CompDirUp);
                _props.Add("comp_rot_anglx", RotationX);
                _props.Add("comp_rot_angly", RotationY);
                _props.Add("comp_offset_x", OffsetX);
                _props.Add("comp_offset_y", OffsetY);
                _props.Add("comp_replace", CompReplace);
                _props.Add("comp_lock", Locked);
                _props.Add("comp_class", CompClass);
                _props.Add("comp_code", CompCode);
                _props.Add("comp_detail_type", DetailType);
                _props.Add("comp_pos_side", PositionSide);
                _props.Add("run_order", RunOrder);
                return _props;
            }
            set
            {
                // Null is ignored and unrecognised keys are skipped, so a DObject naming only some
                // settings leaves the rest unchanged.
                if (value == null) return;
                foreach (var prop in value)
                {
                    switch (prop.Key)
                    {
                        case "comp_up_dir":
                            // Converted through int then sbyte to match the signed-byte storage of
                            // the axis.
                            CompDirUp = (Define.SpaceAxis)(sbyte)Utils.ToInt(prop.Value, 0);
                            break;
                        case "comp_rot_anglx":
                            RotationX = Utils.ToDouble(prop.Value, 0);
                            break;
                        case "comp_rot_angly":
                            RotationY = Utils.ToDouble(prop.Value, 0);
                            break;
                        case "comp_offset_x":
                            OffsetX = Utils.ToDouble(prop.Value, 0);
                            break;
                        case "comp_offset_y":
                            OffsetY = Utils.ToDouble(prop.Value, 0);
                            break;
                        case "comp_replace":
                            this.CompReplace = Utils.ToBool(prop.Value, false);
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
                        case "comp_detail_type":
                            // The same int-to-sbyte path is used for the detail type and, below,
                            // the layout side.
                            DetailType = (Define.CompDetailType)(sbyte)Utils.ToInt(prop.Value, 0);
                            break;
                        case "comp_pos_side":
                            PositionSide = (Define.CompDetailPos)(sbyte)Utils.ToInt(prop.Value, 0); ;
                            break;
                        case "run_order":
                            this.RunOrder = Utils.ToInt(prop.Value, 0);
                            break;
                    }
                }
            }
        }
        /// <summary>
        /// 体素化替换
        /// </summary>
        public bool CompReplace
        {
            get { return _getPropBool("comp_replace", false, true); }
            set { this.m_tmpProps["comp_replace"] = value; }
        }

        /// <summary>
        /// 节点分类
        /// </summary>
        public int CompClass
        {
            get { return _getPropInt("comp_class", 0, true); }
            set { this.m_tmpProps["comp_class"] = value; }
        }

        /// <summary>
        /// 节点编号
        /// </summary>
        public string CompCode
        {
            get { return _getPropString("comp_code", "", true); }
            // Null or empty input is stored as "", so the key never holds null.
            set { this.m_tmpProps["comp_code"] = (string.IsNullOrEmpty(value) ? "" : value); }
        }

        /// <summary>
        /// 节点构造朝向
        /// </summary>
        public Define.SpaceAxis CompDirUp
        {
            get
            {
                // AUTO is the default axis when "work_transform" or "comp_up" is absent.
                return (Define.SpaceAxis)(_getPropDObject("work_transform", DObject.EMPTY, true).GetSByte("comp_up", (sbyte)Define.SpaceAxis.AUTO));
            }
            set
            {
                // GetOrCreate reuses the staged "work_transform" object, so writes to the axis,
                // rotations and offsets merge into one nested entry before Flush.
                m_tmpProps.GetOrCreate("work_transform")["comp_up"] = (sbyte)(value);
            }
        }

        /// <summary>
        /// 节点类型
        /// </summary>
        public Define.CompDetailType DetailType
        {
            // Read back as a signed byte; SQUARE when "detail_type" is missing.
            get { return (Define.CompDetailType)_getPropSByte("detail_type", (sbyte)(Define.CompDetailType.SQUARE), true); }
            set { this.m_tmpProps["detail_type"] = value; }
        }

        /// <summary>
        /// 布置侧
        /// </summary>
        public Define.CompDetailPos PositionSide
        {
            // BOTH when "pos_side" is missing.
            get { return (Define.CompDetailPos)_getPropSByte("pos_side", (sbyte)(Define.CompDetailPos.BOTH), true); }
            set { this.m_tmpProps["pos_side"] = value; }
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
        /// X轴偏移
        /// </summary>
        public double OffsetX
        {
            // Offsets read 0 when "work_transform" or the entry is absent, since DObject.EMPTY is
            // used in place of a missing nested object.
            get { return _getPropDObject("work_transform", DObject.EMPTY, true).GetDouble("offset_x", 0); }
            set { m_tmpProps.GetOrCreate("work_transform")["offset_x"] = value; }
        }

        /// <summary>
        /// Y轴偏移
        /// </summary>
        public double OffsetY
        {
            get { return _getPropDObject("work_transform", DObject.EMPTY, true).GetDouble("offset_y", 0); }
            set { m_tmpProps.GetOrCreate("work_transform")["offset_y"] = value; }
        }
        /// <summary>
        /// 刷新数据结构
        /// </summary>
        /// <returns></returns>
        protected override bool _sync()
        {
            // A false result means the modify counter did not change, so the cached Main is kept.
            if (!base._sync()) return false;
            m_mainDirty = true;
            return true;
        }
    }
}
