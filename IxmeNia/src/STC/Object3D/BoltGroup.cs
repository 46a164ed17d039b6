/*
 * Represents a group of bolts in a scene, tied to a main object and a list of sub objects.
 * Settings are read from a keyed property store through the _getProp helpers, and writes are
 * staged under the same keys in m_tmpProps. Main, Subs and Bolts turn stored object ids into scene
 * objects and cache the results behind three dirty flags. Each of those getters calls _sync first,
 * which sets all three flags again whenever the base sync succeeds. Refresh stages a "reset_bolts"
 * request and calls Flush. SplitBolts hands the group to a native splitter, attaches the resulting
 * groups to the same parent, then deletes this group.
 */
using IxmeNia.Util;
using System;
using System.Collections.Generic;

namespace IxmeNia.STC.Object3D
{
    /// <summary>
    /// 螺栓组
    /// </summary>
    public class BoltGroup : TFObject, IGroup
    {
        /// <summary>
        /// Built in the constructor with the same scene and id as the group, and exposed read-only
        /// through UserAttributes.
        /// </summary>
        protected BoltGroupUserAttributes m_userAttrs;

        public BoltGroupUserAttributes UserAttributes => m_userAttrs;

        /// <summary>
        /// Cached result of Main; it is only reused while m_mainDirty is false.
        /// </summary>
        protected TFObject m_main = null;

        /// <summary>
        /// Starts as an empty array rather than null, so the length check in Subs works on the
        /// first fill.
        /// </summary>
        protected TFObject[] m_subs = new TFObject[0];

        /// <summary>
        /// Cached result of Bolts and Children; it starts empty for the same reason as m_subs.
        /// </summary>
        protected Bolt[] m_bolts = new Bolt[0];

        /// <summary>
        /// All three flags start true, so the first read of Main, Subs or Bolts builds its cache.
        /// </summary>
        protected bool m_childDirty = true;

        protected bool m_mainDirty = true;

        protected bool m_subsDirty = true;

        public BoltGroup(Scene _scene, long _id) : base(_scene, _id)
        {
            // The attribute object is keyed by the same scene and id as this group.
            m_userAttrs = new BoltGroupUserAttributes(_scene, _id);
        }

        /// <summary>
        /// 此方法已弃用，请使用<see cref="BoltGroup.Refresh()"/>方法
        /// </summary>
        [Obsolete("此方法已弃用，请使用Refresh方法")]
        public void RefreshBolts()
        {
            // Does exactly what Refresh does: it stages the reset flag and then calls Flush.
            m_tmpProps["reset_bolts"] = true;
            Flush();
        }

        /// <summary>
        /// 刷新螺栓组，仅影响自动创建的螺栓组
        /// </summary>
        public override void Refresh()
        {
            // The flag is staged before Flush is called, so that Flush sees it alongside any other
            // staged properties.
            m_tmpProps["reset_bolts"] = true;
            Flush();
        }

        /// <summary>
        /// 主杆件
        /// </summary>
        public TFObject Main
        {
            get
            {
                // Runs _sync first so that a successful base sync marks this cache dirty before
                // the flag is tested.
                _sync();

                if (m_mainDirty)
                {
                    // -1 is used when there is no property map or no "main" key, and it is still
                    // passed to GetObject.
                    long id = -1;
                    object val;
                    if (m_props != null && m_props.TryGetValue("main", out val))
                    {
                        id = Utils.ToLong(val);
                    }
                    // The as cast gives null whenever the scene returns something that is not a
                    // TFObject.
                    m_main = m_scene.GetObject(id) as TFObject;
                    m_mainDirty = false;
                }
                return m_main;
            }
        }

        /// <summary>
        /// 次杆件
        /// </summary>
        public TFObject[] Subs
        {
            get
            {
                // Same pattern as Main: a successful _sync forces the id list to be read again.
                _sync();

                if (m_subsDirty)
                {
                    long[] longs = null;
                    object val;
                    if (m_props != null && m_props.TryGetValue("subs", out val))
                    {
                        // Utils.ToLongArr may return null, and the next check turns that into an
                        // empty list.
                        longs = Utils.ToLongArr(val);
                    }
                    if (longs == null)
                    {
                        longs = new long[0];
                    }
                    // The array is reallocated only when the count changes; otherwise it is
                    // overwritten in place, so an array returned by an earlier call changes too.
                    // For example, 3 stored ids with a 3-slot cache reuse the old array.
                    if (m_subs.Length != longs.Length)
                    {
                        m_subs = new TFObject[longs.Length];
                    }
                    for (int i = 0; i < longs.Length; i++)
                    {
                        // An id that does not resolve to a TFObject leaves a null slot, so the
                        // array length always equals the number of stored ids.
                        m_subs[i] = m_scene.GetObject(longs[i]) as TFObject;
                    }
                    m_subsDirty = false;
                }
                return m_subs;
            }
        }

        #region IGroup

        /// <summary>
        /// Returns the same array object as Bolts, viewed as TFObject[]; no copy is made.
        /// </summary>
        public TFObject[] Children
        {
            get
            {
                _sync();
                // _sync has to run first, because it sets m_childDirty, which _syncChildren
                // checks.
                _syncChildren();
                TFObject[] objs = m_bolts;
                return objs;
            }
        }

        /// <summary>
        /// 螺栓组内的所有螺栓
        /// </summary>
        public Bolt[] Bolts
        {
            get
            {
                _sync();
                _syncChildren();
                return m_bolts;
            }
        }

        #endregion

        /// <summary>
        /// Each property below follows one pattern: the getter reads a key through a _getProp
        /// helper with a default, and the setter stages a value under the same key in m_tmpProps.
        /// </summary>
        public string BoltStandard
        {
            get { return _getPropString("bolt_standard", "", true); }
            set { m_tmpProps["bolt_standard"] = value; }
        }

        public double BoltSize
        {
            get { return _getPropDouble("bolt_size", 0, true); }
            set { m_tmpProps["bolt_size"] = value; }
        }

        public double StudLength
        {
            get { return _getPropDouble("stud_len", 0, true); }
            set { m_tmpProps["stud_len"] = value; }
        }

        public Define.PartMadeType MadeType
        {
            // Enums are stored as sbyte and cast back on read, so a missing "made_type" comes back
            // as the enum value 0.
            get { return (Define.PartMadeType)_getPropSByte("made_type", 0, true); }
            set { m_tmpProps["made_type"] = (sbyte)value; }
        }


        public Define.DetailConnectType DetailConnectType
        {
            get { return (Define.DetailConnectType)_getPropSByte("add_type", 0, true); }
            set { m_tmpProps["add_type"] = (sbyte)value; }
        }

        /// <summary>
        /// 螺杆打在板内
        /// </summary>
        public bool ThreadInMtrl
        {
            // Unlike most flags here, this one defaults to true when the key is absent.
            get { return _getPropBool("thread_in_mtrl", true, true); }
            set { m_tmpProps["thread_in_mtrl"] = value; }
        }

        /// <summary>
        /// 切割长度
        /// </summary>
        public double CutLength
        {
            get { return _getPropDouble("cut_length", 0, true); }
            set { m_tmpProps["cut_length"] = value; }
        }

        /// <summary>
        /// 出头长度
        /// </summary>
        public double ExtLength
        {
            get { return _getPropDouble("ext_length", 0, true); }
            set { m_tmpProps["ext_length"] = value; }
        }

        /// <summary>
        /// 孔型
        /// </summary>
        public Define.BoltHoleType HoleType
        {
            get { return (Define.BoltHoleType)_getPropSByte("hole_type", 0, true); }
            set { m_tmpProps["hole_type"] = (sbyte)value; }
        }

        /// <summary>
        /// 孔形状X方向长度
        /// </summary>
        public double HoleX
        {
            get { return _getPropDouble("hole_x", 0, true); }
            set { m_tmpProps["hole_x"] = value; }
        }

        /// <summary>
        /// 孔形状Y方向长度
        /// </summary>
        public double HoleY
        {
            get { return _getPropDouble("hole_y", 0, true); }
            set { m_tmpProps["hole_y"] = value; }
        }

        /// <summary>
        /// 椭圆或者C型孔中心点绕法向的旋转类型
        /// </summary>
        public Define.BoltRotateSlot RotateSlot
        {
            get { return (Define.BoltRotateSlot)_getPropSByte("rot_slot", 0, true); }
            set { m_tmpProps["rot_slot"] = (sbyte)value; }
        }

        /// <summary>
        /// 孔径余量
        /// </summary>
        public double HoleTol
        {
            get { return _getPropDouble("hole_tol", 0, true); }
            set { m_tmpProps["hole_tol"] = value; }
        }

        /// <summary>
        /// 螺栓分布形状
        /// </summary>
        public Define.BoltGroupShape Shape
        {
            // The default is 1, not 0, so a missing "shape" does not map to the enum's zero value.
            get { return (Define.BoltGroupShape)_getPropSByte("shape", 1, true); }
            set { m_tmpProps["shape"] = (sbyte)value; }
        }

        /// <summary>
        /// 螺栓规格查表时，查不到此直径螺栓时忽略此直径继续查规格表
        /// </summary>
        public int[] IgnoreIndices
        {
            // When the key is absent, the default is an empty array, not null.
            get { return _getPropIntArr("shape_ignore", new int[0], true); }
            set { m_tmpProps["shape_ignore"] = value; }
        }

        /// <summary>
        /// 杆件部件的使能标志，可以任意控制Bolt中所有部件的启用状态。
        /// </summary>
        public uint SectionFlags
        {
            // Setting this replaces the whole "part_enable_flags" mask, including any bits staged
            // earlier by the single-bit setters below.
            get { return _getPropUint("part_enable_flags", 0, true); }
            set { m_tmpProps["part_enable_flags"] = value; }
        }

        /// <summary>
        /// 位于螺头正面的垫片
        /// </summary>
        public bool WasherUpEnable
        {
            // Bit value 2 of "part_enable_flags". The getter reads through _getPropUint and not
            // straight from m_tmpProps.
            get { return (_getPropUint("part_enable_flags", 0, true) & 2u) != 0; }
            set
            {
                // A mask already staged in m_tmpProps is preferred over the stored one, so several
                // bit setters called before a flush add up. Example: stored mask 6; setting this
                // false stages 6 & ~2 = 4; NutEnable0 = true then reads the staged 4 and stages
                // 132.
                uint flags = 0U;
                if (m_tmpProps.ContainsKey("part_enable_flags"))
                {
                    flags = m_tmpProps.GetUint("part_enable_flags", 0);
                }
                else
                {
                    flags = _getPropUint("part_enable_flags", 0, true);
                }
                if (value)
                {
                    flags |= 2u;
                }
                else
                {
                    flags &= ~2u;
                }
                // The full mask is staged, not just the changed bit, so all other bits are carried
                // over unchanged.
                m_tmpProps["part_enable_flags"] = flags;
            }
        }

        /// <summary>
        /// 位于螺头底面的垫片1
        /// </summary>
        public bool WasherDownEnable0
        {
            // Bit value 4 of the same mask, changed by the same read, modify and stage steps as
            // WasherUpEnable.
            get { return (_getPropUint("part_enable_flags", 0, true) & 4u) != 0; }
            set
            {
                uint flags = 0U;
                if (m_tmpProps.ContainsKey("part_enable_flags"))
                {
                    flags = m_tmpProps.GetUint("part_enable_flags", 0);
                }
                else
                {
                    flags = _getPropUint("part_enable_flags", 0, true);
                }
                if (value)
                {
                    flags |= 4u;
                }
                else
                {
                    flags &= ~4u;
                }
                m_tmpProps["part_enable_flags"] = flags;
            }
        }

        /// <summary>
        /// 位于螺头底面的垫片2
        /// </summary>
        public bool WasherDownEnable1
        {
            // Bit value 8 of the same mask.
            get { return (_getPropUint("part_enable_flags", 0, true) & 8u) != 0; }
            set
            {
                uint flags = 0U;
                if (m_tmpProps.ContainsKey("part_enable_flags"))
                {
                    flags = m_tmpProps.GetUint("part_enable_flags", 0);
                }
                else
                {
                    flags = _getPropUint("part_enable_flags", 0, true);
                }
                if (value)
                {
                    flags |= 8u;
                }
                else
                {
                    flags &= ~8u;
                }
                m_tmpProps["part_enable_flags"] = flags;
            }
        }

        /// <summary>
        /// 螺母1
        /// </summary>
        public bool NutEnable0
        {
            // Bit value 128 of the same mask.
            get { return (_getPropUint("part_enable_flags", 0, true) & 128u) != 0; }
            set
            {
                uint flags = 0U;
                if (m_tmpProps.ContainsKey("part_enable_flags"))
                {
                    flags = m_tmpProps.GetUint("part_enable_flags", 0);
                }
                else
                {
                    flags = _getPropUint("part_enable_flags", 0, true);
                }
                if (value)
                {
                    flags |= 128u;
                }
                else
                {
                    flags &= ~128u;
                }
                m_tmpProps["part_enable_flags"] = flags;
            }
        }

        /// <summary>
        /// 螺母2
        /// </summary>
        public bool NutEnable1
        {
            // Bit value 256 of the same mask.
            get { return (_getPropUint("part_enable_flags", 0, true) & 256u) != 0; }
            set
            {
                uint flags = 0U;
                if (m_tmpProps.ContainsKey("part_enable_flags"))
                {
                    flags = m_tmpProps.GetUint("part_enable_flags", 0);
                }
                else
                {
                    flags = _getPropUint("part_enable_flags", 0, true);
                }
                if (value)
                {
                    flags |= 256u;
                }
                else
                {
                    flags &= ~256u;
                }
                m_tmpProps["part_enable_flags"] = flags;
            }
        }

        /// <summary>
        /// 螺杆端面的超大孔0
        /// </summary>
        public bool OverSizeHoleEnable0
        {
            // Bit value 65536 of the same mask. The four properties after it use the next higher
            // bits, up to 1048576.
            get { return (_getPropUint("part_enable_flags", 0, true) & 65536u) != 0; }
            set
            {
                uint flags = 0U;
                if (m_tmpProps.ContainsKey("part_enable_flags"))
                {
                    flags = m_tmpProps.GetUint("part_enable_flags", 0);
                }
                else
                {
                    flags = _getPropUint("part_enable_flags", 0, true);
                }
                if (value)
                {
                    flags |= 65536u;
                }
                else
                {
                    flags &= ~65536u;
                }
                m_tmpProps["part_enable_flags"] = flags;
            }
        }

        /// <summary>
        /// 螺杆端面的超大孔1
        /// </summary>
        public bool OverSizeHoleEnable1
        {
            // Bit value 131072 of the same mask.
            get { return (_getPropUint("part_enable_flags", 0, true) & 131072u) != 0; }
            set
            {
                uint flags = 0U;
                if (m_tmpProps.ContainsKey("part_enable_flags"))
                {
                    flags = m_tmpProps.GetUint("part_enable_flags", 0);
                }
                else
                {
                    flags = _getPropUint("part_enable_flags", 0, true);
                }
                if (value)
                {
                    flags |= 131072u;
                }
                else
                {
                    flags &= ~131072u;
                }
                m_tmpProps["part_enable_flags"] = flags;
            }
        }

        /// <summary>
        /// 螺杆端面的超大孔2
        /// </summary>
        public bool OverSizeHoleEnable2
        {
            // Bit value 262144 of the same mask.
            get { return (_getPropUint("part_enable_flags", 0, true) & 262144u) != 0; }
            set
            {
                uint flags = 0U;
                if (m_tmpProps.ContainsKey("part_enable_flags"))
                {
                    flags = m_tmpProps.GetUint("part_enable_flags", 0);
                }
                else
                {
                    flags = _getPropUint("part_enable_flags", 0, true);
                }
                if (value)
                {
                    flags |= 262144u;
                }
                else
                {
                    flags &= ~262144u;
                }
                m_tmpProps["part_enable_flags"] = flags;
            }
        }

        /// <summary>
        /// 螺杆端面的超大孔3
        /// </summary>
        public bool OverSizeHoleEnable3
        {
            // Bit value 524288 of the same mask.
            get { return (_getPropUint("part_enable_flags", 0, true) & 524288u) != 0; }
            set
            {
                uint flags = 0U;
                if (m_tmpProps.ContainsKey("part_enable_flags"))
                {
                    flags = m_tmpProps.GetUint("part_enable_flags", 0);
                }
                else
                {
                    flags = _getPropUint("part_enable_flags", 0, true);
                }
                if (value)
                {
                    flags |= 524288u;
                }
                else
                {
                    flags &= ~524288u;
                }
                m_tmpProps["part_enable_flags"] = flags;
            }
        }

        /// <summary>
        /// 螺杆端面的超大孔4
        /// </summary>
        public bool OverSizeHoleEnable4
        {
            // Bit value 1048576, the highest of the single-bit properties here.
            get { return (_getPropUint("part_enable_flags", 0, true) & 1048576u) != 0; }
            set
            {
                uint flags = 0U;
                if (m_tmpProps.ContainsKey("part_enable_flags"))
                {
                    flags = m_tmpProps.GetUint("part_enable_flags", 0);
                }
                else
                {
                    flags = _getPropUint("part_enable_flags", 0, true);
                }
                if (value)
                {
                    flags |= 1048576u;
                }
                else
                {
                    flags &= ~1048576u;
                }
                m_tmpProps["part_enable_flags"] = flags;
            }
        }

        /// <summary>
        /// 阵列型螺栓，每行的X方向步长
        /// </summary>
        public double[] ArrayStrideX
        {
            // When the key is absent, the default is a one-element array holding 0, not an empty
            // array; ArrayStrideY, ListX, ListY and RadialStrideX use the same default.
            get { return _getPropDoubleArr("array_strideX", new double[1], true); }
            set { m_tmpProps["array_strideX"] = value; }
        }

        /// <summary>
        /// 阵列型螺栓，每列的Y方向步长
        /// </summary>
        public double[] ArrayStrideY
        {
            get { return _getPropDoubleArr("array_strideY", new double[1], true); }
            set { m_tmpProps["array_strideY"] = value; }
        }

        /// <summary>
        /// 圆阵型螺栓，每环个数
        /// </summary>
        public int CircleCount
        {
            get { return _getPropInt("circle_count", 0, true); }
            set { m_tmpProps["circle_count"] = value; }
        }

        /// <summary>
        /// 圆阵型螺栓，圆环的直径
        /// </summary>
        public double CircleDiameter
        {
            get { return _getPropDouble("circle_d", 0, true); }
            set { m_tmpProps["circle_d"] = value; }
        }

        public double[] ListX
        {
            // Uses the same one-zero-element default as the stride arrays.
            get { return _getPropDoubleArr("listX", new double[1], true); }
            set { m_tmpProps["listX"] = value; }
        }

        public double[] ListY
        {
            get { return _getPropDoubleArr("listY", new double[1], true); }
            set { m_tmpProps["listY"] = value; }
        }

        /// <summary>
        /// 辐射型螺栓，每环个数
        /// </summary>
        public int RadialCount
        {
            get { return _getPropInt("radial_count", 0, true); }
            set { m_tmpProps["radial_count"] = value; }
        }

        /// <summary>
        /// 辐射型螺栓，圆环的直径
        /// </summary>
        public double RadialDiameter
        {
            get { return _getPropDouble("radial_d", 0, true); }
            set { m_tmpProps["radial_d"] = value; }
        }

        /// <summary>
        /// 辐射型螺栓，每环之间的夹角
        /// </summary>
        public double RadialAngleInterval
        {
            get { return _getPropDouble("radial_angl", 0, true); }
            set { m_tmpProps["radial_angl"] = value; }
        }

        /// <summary>
        /// 辐射型螺栓间距
        /// </summary>
        public double[] RadialStrideX
        {
            get { return _getPropDoubleArr("radial_strideX", new double[1], true); }
            set { m_tmpProps["radial_strideX"] = value; }
        }

        public double HeadOffsetX
        {
            // The head and tail offsets, the rotation and the offsets below are all fields of one
            // nested "work_transform" object, and DObject.EMPTY is passed as the fallback when it
            // is absent.
            get { return _getPropDObject("work_transform", DObject.EMPTY, true).GetDouble("dx0"); }
            // GetOrCreate creates the nested staged object on the first write, so each later
            // transform setter adds its field to that same object.
            set { m_tmpProps.GetOrCreate("work_transform")["dx0"] = value; }
        }

        public double HeadOffsetY
        {
            get { return _getPropDObject("work_transform", DObject.EMPTY, true).GetDouble("dy0"); }
            set { m_tmpProps.GetOrCreate("work_transform")["dy0"] = value; }
        }

        public double HeadOffsetZ
        {
            get { return _getPropDObject("work_transform", DObject.EMPTY, true).GetDouble("dz0"); }
            set { m_tmpProps.GetOrCreate("work_transform")["dz0"] = value; }
        }

        public double TailOffsetX
        {
            get { return _getPropDObject("work_transform", DObject.EMPTY, true).GetDouble("dx1"); }
            set { m_tmpProps.GetOrCreate("work_transform")["dx1"] = value; }
        }

        public double TailOffsetY
        {
            get { return _getPropDObject("work_transform", DObject.EMPTY, true).GetDouble("dy1"); }
            set { m_tmpProps.GetOrCreate("work_transform")["dy1"] = value; }
        }

        public double TailOffsetZ
        {
            get { return _getPropDObject("work_transform", DObject.EMPTY, true).GetDouble("dz1"); }
            set { m_tmpProps.GetOrCreate("work_transform")["dz1"] = value; }
        }

        /// <summary>
        /// 旋转角度
        /// </summary>
        public double Rotation
        {
            get { return _getPropDObject("work_transform", DObject.EMPTY, true).GetDouble("rot_angl"); }
            set { m_tmpProps.GetOrCreate("work_transform")["rot_angl"] = value; }
        }

        /// <summary>
        /// 旋转的参考面
        /// </summary>
        public Define.ObjectSide RotationSide
        {
            // A missing "rot_base" field reads as OSIDE_MAIN, not as the enum's zero value.
            get { return (Define.ObjectSide)_getPropDObject("work_transform", DObject.EMPTY, true).GetSByte("rot_base", (sbyte)Define.ObjectSide.OSIDE_MAIN); }
            set { m_tmpProps.GetOrCreate("work_transform")["rot_base"] = (sbyte)value; }
        }

        /// <summary>
        /// 垂直偏移
        /// </summary>
        [Obsolete("此属性已弃用，请使用VerticalOffset代替")]
        public double VertOffset
        {
            // Reads and writes the same "offset_v" field as VerticalOffset, so the two properties
            // always agree.
            get { return _getPropDObject("work_transform", DObject.EMPTY, true).GetDouble("offset_v"); }
            set { m_tmpProps.GetOrCreate("work_transform")["offset_v"] = value; }
        }

        /// <summary>
        /// 垂直于螺栓孔构件工作平面方向偏移
        /// </summary>
        public double VerticalOffset
        {
            get { return _getPropDObject("work_transform", DObject.EMPTY, true).GetDouble("offset_v"); }
            set { m_tmpProps.GetOrCreate("work_transform")["offset_v"] = value; }
        }

        /// <summary>
        /// 沿螺栓孔构件工作平面深度方向偏移
        /// </summary>
        public double DepthOffset
        {
            get { return _getPropDObject("work_transform", DObject.EMPTY, true).GetDouble("offset_d"); }
            set { m_tmpProps.GetOrCreate("work_transform")["offset_d"] = value; }
        }

        /// <summary>
        /// 垂直于板面方向最顶部孔径大小
        /// </summary>
        public double HoleTop => _getPropDouble("hole_top", 0, true);

        /// <summary>
        /// 垂直于板面方向最底部孔径大小
        /// </summary>
        public double HoleBottom => _getPropDouble("hole_bottom", 0, true);

        /// <summary>
        /// 是否使用国内规格的螺栓
        /// </summary>
        public bool UseChineseStandard
        {
            get { return _getPropBool("use_chinese_standard", false, true); }
            set { m_tmpProps["use_chinese_standard"] = value; }
        }

        /// <summary>
        /// 根据钻孔深度拆分螺栓
        /// </summary>
        /// <param name="newBolts"></param>
        /// <returns></returns>
        public bool SplitBolts(out List<BoltGroup> newBolts)
        {
            // newBolts stays null on every path that does not get a non-empty id list from the
            // native call.
            newBolts = null;

            long[] outIds;
            // The native call reports failure by returning false. In that case the method returns
            // before touching the parent, and this group is not deleted.
            if (!IFWrapper.Native.splitBoltsByDepthProbe(Id, out outIds))
            {
                return false;
            }

            // Parent is null-checked after the cast, so a parent that is not a ComponentBase sends
            // the delete to the scene instead.
            ComponentBase cb = Parent as ComponentBase;

            newBolts = null;
            // A successful call with no resulting ids still goes on to delete this group, and
            // newBolts is left null.
            if (outIds != null && outIds.Length > 0)
            {
                newBolts = new List<BoltGroup>();
                foreach (var id in outIds)
                {
                    // Each new id is resolved through the scene; an id whose object is not a
                    // BoltGroup adds a null entry.
                    newBolts.Add(Scene.GetObject(id) as BoltGroup);
                }

                if (cb != null)
                {
                    foreach (var bolt in newBolts)
                    {
                        // The new groups are attached with this group's IsCompRuntimeChild value,
                        // so they join the component the same way the original did.
                        cb.AddChild(bolt, true, IsCompRuntimeChild);
                    }
                }
            }

            // Deletion comes last, after the new groups are attached, and it goes through the
            // component when there is one so that the component removes the group itself.
            if (cb != null)
            {
                cb.DeleteObject(Id);
            }
            else
            {
                Scene.DeleteObject(Id);
            }
            return true;
        }

        /// <summary>
        /// Invalidates all three caches after each successful base sync; when the base reports
        /// false, the flags keep their current values.
        /// </summary>
        protected override bool _sync()
        {
            if (!base._sync())
            {
                return false;
            }
            m_childDirty = true;
            m_mainDirty = true;
            m_subsDirty = true;
            return true;
        }

        protected void _syncChildren()
        {
            if (m_childDirty)
            {
                // The child ids are fetched from the native layer using the scene id and this
                // group's id.
                long[] outIds = IFWrapper.Native.objChildIds(m_scene.Id, m_id);

                // As in Subs, the array is only reallocated when the child count changes, and it
                // is otherwise refilled in place.
                if (m_bolts.Length != outIds.Length)
                {
                    m_bolts = new Bolt[outIds.Length];
                }
                for (int i = 0; i < outIds.Length; i++)
                {
                    // A child that is not a Bolt leaves a null slot in the array.
                    m_bolts[i] = m_scene.GetObject(outIds[i]) as Bolt;
                }

                // The flag is cleared only after every slot is filled, so the array is not rebuilt
                // again until the next successful _sync.
                m_childDirty = false;
            }
        }
    }
}
