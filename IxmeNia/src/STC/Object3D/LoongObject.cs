/*
 * Wraps natively stored 3D model objects so C# code can read and edit them through properties.
 * Setters only queue key/value pairs in m_tmpProps. Flush then sends the whole batch to the native
 * side in one modifyObjectByPlugin call, together with the current work axis. Reads go through
 * _sync, which flushes first and reloads the m_props snapshot only when the native modify counter
 * has changed; a reload also marks the cached Parent, PreBuilt and CtrlPoints lookups (and, for
 * welds, Main and Sub) dirty so they are resolved again on next access. Matrices and points cross
 * between the caller's frame and the native frame through the scene's GlobalTransform and its
 * inverse, and Weld adds its weld keys to the same queue-and-flush scheme.
 */
using System;

using IxmeNia.Geometry;

namespace IxmeNia.STC.Object3D
{
    public class TFObject : ObjectBase
    {
        /// <summary>
        /// Cached results of the Parent, PreBuilt and CtrlPoints lookups; each is valid only while
        /// its dirty flag below is false, and _sync sets all three flags to true whenever it
        /// reloads m_props.
        /// </summary>
        protected TFObject m_parent;
        protected PreBuilt m_preBuilt;
        protected CtrlPoint[] m_ctrlPoints = new CtrlPoint[0];
        protected bool m_parDirty = true, m_pbDirty = true, m_cptsDirty = true;
        /// <summary>
        /// Held in the native frame rather than the caller's: the WorkAxis setter premultiplies by
        /// GlobalTransform and the getter undoes it. It is sent with every Flush and passed to
        /// objWorkPropsWithCtrlPoints, so reloaded properties are expressed relative to it.
        /// </summary>
        protected Mat43 m_workAxis = Mat43.IDENTITY;          //当前对象的工作坐标系
        protected TFObject(Scene _scene, long _id)
            : base(_scene, _id)
        { }
        //物体guid
        public System.Guid Guid
        {
            get { return _getPropGuid("guid", System.Guid.Empty, true); }
        }
        /// <summary>
        /// id of corresponding view object,-1 for none
        /// </summary>
        public long ViewId
        {
            get { return _getPropLong("view_id", -1); }
        }
        /// <summary>
        /// 设置工作坐标系,会立即更新变更属性"work_transform";
        /// 注意: 工作坐标系和modify/set function结合使用时的坐标变换方式
        ///       1. y轴变化时, 必须同时满足垂直于x, z. 变更时以新y轴为主
        ///       2. z轴变化时, 同理. 变更时以新z轴为主
        /// </summary>
        public Mat43 WorkAxis
        {
            get
            {
                // Converts the stored native-frame axis back into the caller's frame with the
                // inverse global transform.
                return m_scene.GlobalTransformInverse * m_workAxis;
            }
            set
            {
                Flush();  //注意这句很重要, 这里实质上建立了某个时间点的校准系统; 如果不使用flush, 则工作坐标系不会发生改变;
                // The axes are moved into the native frame and then made orthogonal. Z is rebuilt
                // as X×Y and Y as Z×X, so X keeps its direction and Y becomes the part of the
                // given Y perpendicular to X. Example: X=(1,0,0), Y=(1,1,0) gives Z=(0,0,1) and
                // Y=(0,1,0). If X and Y are parallel, both cross products are zero vectors.
                m_workAxis = m_scene.GlobalTransform * value;
                m_workAxis.Z = m_workAxis.X.Cross(m_workAxis.Y);
                m_workAxis.Y = m_workAxis.Z.Cross(m_workAxis.X);
                m_workAxis.NormalizeThis();
                //由于设置工作坐标系不会修改物体的状态,所以这里要强制下次刷新
                m_modifyCounter = -1;
            }
        }
        public virtual int PhaseNo
        {
            get
            {
                // The native property holds a phase id; phaseId2No maps it to the phase number
                // exposed here, and the setter maps the other way with phaseNo2Id.
                return IFWrapper.Native.phaseId2No(_getPropInt("phase", -1, true));
            }
            set
            {
                // A negative id means the number could not be mapped; the assignment is then
                // dropped without queuing anything and without any error.
                int phaseId = IFWrapper.Native.phaseNo2Id(value);
                if (phaseId >= 0)
                {
                    m_tmpProps["phase"] = phaseId;
                }
            }
        }

        public virtual string UsageInComp
        {
            get
            {
                return _getPropString("usage_in_comp");
            }
        }
        /// <summary>
        /// virtual modify of ObjectMatrix
        /// </summary>
        public virtual Mat43 ObjectMatrix
        {
            get
            {
                return _getPropMat43("mat_obj", Mat43.IDENTITY, true);
            }
            set
            {
                // Only queued; the ObjectWorldMatrix setter writes the same mat_obj key, so
                // whichever of the two is assigned last before a Flush is the one sent.
                m_tmpProps["mat_obj"] = value;
            }
        }
        /// <summary>
        /// virtual modify of ObjectWorldMatrix
        /// </summary>
        public virtual Mat43 ObjectWorldMatrix
        {
            get
            {
                // Flushes so that any queued mat_obj or parent change is applied natively before
                // the matrix is read back.
                Flush();
                return m_scene.GlobalTransformInverse * IFWrapper.Native.objMatrixObjW(m_scene.Id, m_id);
            }
            set
            {
                // ParentMatrix and value are both in the caller's frame (Ginv·P and Ginv·W), so
                // Inverse(Ginv·P)·(Ginv·W) = P⁻¹·W. The global transform cancels, leaving the
                // object matrix relative to the parent. Reading ParentMatrix flushes first, so a
                // parent change queued earlier is applied before its matrix is used.
                Mat43 tmp = this.ParentMatrix;
                m_tmpProps["mat_obj"] = tmp.Inverse() * value;
            }
        }
        /// <summary>
        /// ObjectMatrix * _objWorkAxis
        /// </summary>
        public virtual Mat43 LocalMatrix
        {
            get
            {
                // Unlike the other matrix getters, this result is returned without the inverse
                // global transform applied.
                Flush();
                return IFWrapper.Native.objMatrixLocal(m_scene.Id, m_id);
            }
        }
        /// <summary>
        /// transform in world coordinates
        /// </summary>
        public virtual Mat43 WorldMatrix
        {
            get
            {
                Flush();
                return m_scene.GlobalTransformInverse * IFWrapper.Native.objMatrixWorld(m_scene.Id, m_id);
            }
        }
        /// <summary>
        /// transform in parent's coordinates
        /// </summary>
        public virtual Mat43 ParentMatrix
        {
            get
            {
                Flush();
                return m_scene.GlobalTransformInverse * IFWrapper.Native.objMatrixParent(m_scene.Id, m_id);
            }
        }

        /// <summary>
        /// 设置重新计算控制点时的适配点;
        /// 和下面的重载的区别为:设置控制点时用局部坐标计算
        /// </summary>
        public void SetLocalCtrlPoints(Vec3[] points)
        {
            // Stored as given, with no frame conversion and no null check, under a different key
            // from the one SetWorldCtrlPoints uses.
            m_tmpProps["ctrl_points"] = points;
        }

        /// <summary>
        /// 设置重新计算控制点时的适配点,这个是世界坐标系下的点
        /// </summary>
        public void SetWorldCtrlPoints(Vec3[] points)
        {
            // A null array is ignored. Otherwise each point is moved into the native frame with
            // GlobalTransform before queuing, the reverse of the inverse transform applied to
            // matrices read back.
            if (points != null)
            {
                Vec3[] ctrlPointsW = new Vec3[points.Length];
                for (int i = 0; i < points.Length; i++)
                {
                    ctrlPointsW[i] = m_scene.GlobalTransform * points[i];
                }
                m_tmpProps["ctrl_points_w"] = ctrlPointsW;
            }
        }

        public virtual CtrlPoint[] CtrlPoints
        {
            get
            {
                _sync();
                if (m_cptsDirty)
                {
                    // A missing key or a null snapshot gives an empty id array, so the property
                    // then returns a zero-length array rather than null.
                    long[] idArray = m_props != null && m_props.ContainsKey("ctrl_point_ids") ? m_props.GetLongArr("ctrl_point_ids") : new long[0];
                    // The existing array is reused when the count is unchanged, so callers holding
                    // an earlier result see its entries overwritten in place.
                    if (m_ctrlPoints.Length != idArray.Length)
                    {
                        m_ctrlPoints = new CtrlPoint[idArray.Length];
                    }
                    for (int i = 0; i < idArray.Length; i++)
                    {
                        // The as cast leaves null in any slot whose id does not resolve to a
                        // CtrlPoint.
                        m_ctrlPoints[i] = m_scene.GetObject(idArray[i]) as CtrlPoint;
                    }
                    m_cptsDirty = false;
                }
                return m_ctrlPoints;
            }
        }
        public virtual TFObject Parent
        {
            get
            {
                this._sync();
                if (m_parDirty)
                {
                    // The id stays -1 when the key is absent, and any negative id yields a null
                    // parent without calling GetObject.
                    long i = -1;
                    object obj;
                    if (m_props != null && m_props.TryGetValue("parent", out obj))
                    {
                        i = Util.Utils.ToLong(obj, 0);
                    }
                    m_parent = i >= 0 ? m_scene.GetObject(i) as TFObject : null;
                    m_parDirty = false;
                }
                return m_parent;
            }
            set
            {
                // Clearing the parent is queued as id -1, which the getter then reads back as no
                // parent.
                m_tmpProps["parent"] = value != null ? value.Id : -1;
            }
        }
        public virtual PreBuilt PreBuilt
        {
            get
            {
                _sync();
                if (m_pbDirty)
                {
                    // Resolved the same way as Parent: an absent key or negative id gives null,
                    // and an object that is not a PreBuilt also gives null through the as cast.
                    long pbid = -1;
                    object obj;
                    if (m_props != null && m_props.TryGetValue("prebuilt_id", out obj))
                    {
                        pbid = IxmeNia.Util.Utils.ToLong(obj, 0);
                    }
                    m_preBuilt = pbid >= 0 ? m_scene.GetObject(pbid) as PreBuilt : null;
                    m_pbDirty = false;
                }
                return m_preBuilt;
            }
            set
            {
                m_tmpProps["prebuilt_id"] = value != null ? value.Id : -1;
            }
        }

        /// <summary>
        /// 这里如果work_axis没有值, 则每次修改控制点, 只要和上次方位不一样,则会进入这个分支
        /// </summary>
        public override void Flush()
        {
            // With nothing queued, no native call is made, so the frequent flushes from getters
            // reduce to this count check.
            if (m_tmpProps.Count > 0)
            {
                //work_axis应该作为属性保存,否则设置控制点时，坐标不对应
                (m_tmpProps.GetOrCreate("work_transform"))["work_axis"] = m_workAxis;
                // The work axis travels in the same batch, nested under work_transform, so queued
                // values are interpreted against the axis in force now. This is why the WorkAxis
                // setter flushes before replacing it.
                IFWrapper.Native.modifyObjectByPlugin(m_id, m_tmpProps);
                // Reached only after the native call returns; if that call throws, the queued
                // values remain and are sent again on the next flush.
                m_tmpProps.Clear();
            }
        }
        protected override bool _sync()
        {
            // Flushing first means a read always reflects the caller's own queued writes.
            Flush();
            long newModifyCounter = IFWrapper.Native.objModifyCounter(m_scene.Id, m_id);
            // The snapshot is reused only when it exists and the counter is unchanged; a null
            // m_props forces a load even when the counters match.
            if (m_modifyCounter == newModifyCounter && m_props != null)
            {
                return false;
            }
            // Properties are fetched relative to m_workAxis, so changing only the work axis needs
            // a reload even though the native counter does not move.
            m_props = IFWrapper.Native.objWorkPropsWithCtrlPoints(m_id, m_workAxis);
            m_modifyCounter = newModifyCounter;
            // Every cached object lookup is invalidated. The true return tells overriding classes
            // that a reload happened, so they can invalidate their own caches.
            m_parDirty = true;
            m_pbDirty = true;
            m_cptsDirty = true;
            return true;
        }
    }

    public class Weld : TFObject
    {
        /// <summary>
        /// Cached Main and Sub lookups, invalidated through m_mainDirty and m_subDirty by the
        /// overriding _sync.
        /// </summary>
        protected TFObject m_main;
        protected TFObject m_sub;
        protected WeldUserAttributes m_usrAttrs;
        protected bool m_mainDirty = true, m_subDirty = true;
        public Weld(Scene _scene, long _id)
            : base(_scene, _id)
        {
            // The user attributes object is created once per weld from the same scene and id, and
            // the same instance is returned every time.
            m_usrAttrs = new WeldUserAttributes(_scene, _id);
        }
        public WeldUserAttributes UserAttributes
        {
            get { return m_usrAttrs; }
        }

        [Obsolete("此方法已弃用，请使用Refresh方法代替")]
        public void RefreshAutoWeld()
        {
            // Same effect as Refresh: it queues the refresh flag and flushes at once, so any other
            // queued edits are pushed in the same call.
            m_tmpProps["refresh_weld"] = true;
            this.Flush();
        }

        public override void Refresh()
        {
            // The flag is sent in the same native call as any other pending edits rather than on
            // its own.
            m_tmpProps["refresh_weld"] = true;
            this.Flush();
        }

        public TFObject Main
        {
            get
            {
                _sync();
                if (m_mainDirty)
                {
                    // Unlike Parent, an absent key leaves -1, which is still passed to GetObject;
                    // the as cast gives null for anything that is not a TFObject.
                    long i = -1;
                    object obj;
                    if (m_props != null && m_props.TryGetValue("main", out obj))
                    {
                        i = Util.Utils.ToLong(obj, 0);
                    }
                    m_main = m_scene.GetObject(i) as TFObject;
                    m_mainDirty = false;
                }
                return m_main;
            }
        }
        public TFObject Sub
        {
            get
            {
                _sync();
                if (m_subDirty)
                {
                    // Resolved exactly like Main, but from the sub key.
                    long i = -1;
                    object obj;
                    if (m_props != null && m_props.TryGetValue("sub", out obj))
                    {
                        i = Util.Utils.ToLong(obj, 0);
                    }
                    m_sub = m_scene.GetObject(i) as TFObject;
                    m_subDirty = false;
                }
                return m_sub;
            }
        }

        public Define.WeldMode WeldMode
        {
            get
            {
                // When the key is absent, the default 2 is returned.
                return (Define.WeldMode)_getPropSByte("weld_mode", 2, true); //焊缝模式: 0为拼接焊缝, 1为角接焊缝
            }
            set
            {
                // Enum values are queued as a single signed byte, as with every enum setter below,
                // and the getters cast the stored byte back to the enum.
                m_tmpProps["weld_mode"] = (sbyte)value;
            }
        }
        public string PrefixUp
        {
            get
            {
                return _getPropString("prefix_up");
            }
            set
            {
                m_tmpProps["prefix_up"] = value;
            }
        }
        public string PrefixDown
        {
            get
            {
                return _getPropString("prefix_down");
            }
            set
            {
                m_tmpProps["prefix_down"] = value;
            }
        }
        /// <summary>
        /// 构件相贯里fitup之间的角焊缝尺寸
        /// </summary>
        public double SizeUp
        {
            get
            {
                return _getPropDouble("size_up");
            }
            set
            {
                m_tmpProps["size_up"] = value;
            }
        }
        /// <summary>
        /// 构件相贯里base之间的角焊缝尺寸
        /// </summary>
        public double SizeDown
        {
            get
            {
                return _getPropDouble("size_down");
            }
            set
            {
                m_tmpProps["size_down"] = value;
            }
        }
        public Define.WeldType WeldTypeUp
        {
            get
            {
                return (Define.WeldType)_getPropSByte("type_up");
            }
            set
            {
                m_tmpProps["type_up"] = (sbyte)value;
            }
        }
        public Define.WeldType WeldTypeDown
        {
            get
            {
                return (Define.WeldType)_getPropSByte("type_down");
            }
            set
            {
                m_tmpProps["type_down"] = (sbyte)value;
            }
        }

        /// <summary>
        /// 焊缝轮廓类型: 0为凹形,1为平坦,2为凸形
        /// </summary>
        public Define.WeldContour WeldContourUp
        {
            get
            {
                return (Define.WeldContour)_getPropSByte("contour_up");
            }
            set
            {
                m_tmpProps["contour_up"] = (sbyte)value;
            }
        }

        /// <summary>
        /// 焊缝轮廓类型: 0为凹形,1为平坦,2为凸形
        /// </summary>
        public Define.WeldContour WeldContourDown
        {
            get
            {
                return (Define.WeldContour)_getPropSByte("contour_down");
            }
            set
            {
                m_tmpProps["contour_down"] = (sbyte)value;
            }
        }

        /// <summary>
        /// 焊缝轮廓处理方式: 0为铲平,1为打磨,2为任其自如
        /// </summary>
        public Define.WeldFinish WeldFinishUp
        {
            get
            {
                return (Define.WeldFinish)_getPropSByte("finish_up");
            }
            set
            {
                m_tmpProps["finish_up"] = (sbyte)value;
            }
        }
        /// <summary>
        /// 焊缝轮廓处理方式: 0为铲平,1为打磨,2为任其自如
        /// </summary>
        public Define.WeldFinish WeldFinishDown
        {
            get
            {
                return (Define.WeldFinish)_getPropSByte("finish_down");
            }
            set
            {
                m_tmpProps["finish_down"] = (sbyte)value;
            }
        }
        /// <summary>
        /// 钝边厚度
        /// </summary>
        public double PitchUp
        {
            get
            {
                return _getPropDouble("pitch_up");
            }
            set
            {
                m_tmpProps["pitch_up"] = value;
            }
        }
        /// <summary>
        /// 钝边厚度
        /// </summary>
        public double PitchDown
        {
            get
            {
                return _getPropDouble("pitch_down");
            }
            set
            {
                m_tmpProps["pitch_down"] = value;
            }
        }
        /// <summary>
        /// 自动开坡口
        /// </summary>
        public Define.WeldAutoGroove AutoGrooveUp
        {
            get
            {
                return (Define.WeldAutoGroove)_getPropSByte("auto_groove_up");
            }
            set
            {
                m_tmpProps["auto_groove_up"] = (sbyte)value;
            }
        }
        /// <summary>
        /// 自动开坡口
        /// </summary>
        public Define.WeldAutoGroove AutoGrooveDown
        {
            get
            {
                return (Define.WeldAutoGroove)_getPropSByte("auto_groove_down");
            }
            set
            {
                m_tmpProps["auto_groove_down"] = (sbyte)value;
            }
        }

        /// <summary>
        /// 坡口角度
        /// </summary>
        public double GrooveAngleUp
        {
            get
            {
                return _getPropDouble("groove_angle_up");
            }
            set
            {
                m_tmpProps["groove_angle_up"] = value;
            }
        }
        /// <summary>
        /// 坡口角度
        /// </summary>
        public double GrooveAngleDown
        {
            get
            {
                return _getPropDouble("groove_angle_down");
            }
            set
            {
                m_tmpProps["groove_angle_down"] = value;
            }
        }
        /// <summary>
        /// 坡口角度,弧度值
        /// </summary>
        public double GrooveRadianUp
        {
            get
            {
                // Shares the groove_angle_up key with GrooveAngleUp. The stored value is converted
                // by Angl2Rad on read and Rad2Angl on write, so setting either property replaces
                // the other's queued value.
                return Util.Utils.Angl2Rad(_getPropDouble("groove_angle_up"));
            }
            set
            {
                m_tmpProps["groove_angle_up"] = Util.Utils.Rad2Angl(value);
            }
        }
        /// <summary>
        /// 坡口角度,弧度值
        /// </summary>
        public double GrooveRadianDown
        {
            get
            {
                // Same shared-key conversion as GrooveRadianUp, applied to groove_angle_down.
                return Util.Utils.Angl2Rad(_getPropDouble("groove_angle_down"));
            }
            set
            {
                m_tmpProps["groove_angle_down"] = Util.Utils.Rad2Angl(value);
            }
        }
        /// <summary>
        /// 坡口圆弧半径
        /// </summary>
        public double GrooveRadiusUp
        {
            get
            {
                return _getPropDouble("groove_r_up");
            }
            set
            {
                m_tmpProps["groove_r_up"] = value;
            }
        }
        /// <summary>
        /// 坡口圆弧半径
        /// </summary>
        public double GrooveRadiusDown
        {
            get
            {
                return _getPropDouble("groove_r_down");
            }
            set
            {
                m_tmpProps["groove_r_down"] = value;
            }
        }
        public double RootFaceUp
        {
            get
            {
                return _getPropDouble("root_face_up");
            }
            set
            {
                m_tmpProps["root_face_up"] = value;
            }
        }
        public double RootFaceDown
        {
            get
            {
                return _getPropDouble("root_face_down");
            }
            set
            {
                m_tmpProps["root_face_down"] = value;
            }
        }
        public double EffectiveThroatUp
        {
            get
            {
                return _getPropDouble("eff_throat_up");
            }
            set
            {
                m_tmpProps["eff_throat_up"] = value;
            }
        }
        public double EffectiveThroatDown
        {
            get
            {
                return _getPropDouble("eff_throat_down");
            }
            set
            {
                m_tmpProps["eff_throat_down"] = value;
            }
        }
        public double RootGapUp
        {
            get
            {
                return _getPropDouble("root_gap_up");
            }
            set
            {
                m_tmpProps["root_gap_up"] = value;
            }
        }
        public double RootGapDown
        {
            get
            {
                return _getPropDouble("root_gap_down");
            }
            set
            {
                m_tmpProps["root_gap_down"] = value;
            }
        }
        public double LengthUp
        {
            get
            {
                return _getPropDouble("length_up");
            }
            set
            {
                m_tmpProps["length_up"] = value;
            }
        }
        public double LengthDown
        {
            get
            {
                return _getPropDouble("length_down");
            }
            set
            {
                m_tmpProps["length_down"] = value;
            }
        }
        public string RefText
        {
            get
            {
                return _getPropString("ref_text");
            }
            set
            {
                m_tmpProps["ref_text"] = value;
            }
        }
        public bool StitchWeld
        {
            get
            {
                return _getPropBool("stitch_weld", true);//为了状态和上次保存可用,默认值设置为true
            }
            set
            {
                m_tmpProps["stitch_weld"] = value;
            }
        }
        /// <summary>
        /// 边上的焊缝还是绕焊
        /// </summary>
        public Define.WeldEdgeAround EdgeOrAround
        {
            get
            {
                return (Define.WeldEdgeAround)_getPropSByte("edge_around");
            }
            set
            {
                m_tmpProps["edge_around"] = (sbyte)value;
            }
        }
        /// <summary>
        /// 检测等级
        /// </summary>
        public Define.NDTInspecLevel NDT
        {
            get
            {
                return (Define.NDTInspecLevel)_getPropSByte("ndt");
            }
            set
            {
                m_tmpProps["ndt"] = (sbyte)value;
            }
        }
        public Define.PartMadeType MadeType
        {
            get
            {
                return (Define.PartMadeType)_getPropSByte("made_type");
            }
            set
            {
                m_tmpProps["made_type"] = (sbyte)value;
            }
        }
        /// <summary>
        /// 直接连接还是角钢连接
        /// </summary>
        public Define.DetailConnectType DetailConnectType
        {
            get
            {
                return (Define.DetailConnectType)_getPropSByte("add_type");
            }
            set
            {
                m_tmpProps["add_type"] = (sbyte)value;
            }
        }
        /// <summary>
        /// 自动焊缝提取目标位置几何坐标系中的X,Y,Z
        /// </summary>
        public Define.SpaceAxis AutoWeldPosition
        {
            get
            {
                // 0 is returned when the key is absent.
                return (Define.SpaceAxis)_getPropSByte("weld_position", 0, true);
            }
            set
            {
                m_tmpProps["weld_position"] = (sbyte)value;
            }
        }

        public Define.WeldElecClass ElectrodeClass
        {
            get
            {
                return (Define.WeldElecClass)_getPropSByte("electrode_class");
            }
            set
            {
                m_tmpProps["electrode_class"] = (sbyte)value;
            }
        }
        public double ElectrodeStrength
        {
            get
            {
                return _getPropDouble("electrode_strength");
            }
            set
            {
                m_tmpProps["electrode_strength"] = value;
            }
        }
        public double ElectrodeCoeff
        {
            get
            {
                return _getPropDouble("electrode_coefficient");
            }
            set
            {
                m_tmpProps["electrode_coefficient"] = value;
            }
        }
        public Define.WeldProcessType ElectrodeProcessType
        {
            get
            {
                return (Define.WeldProcessType)_getPropSByte("electrode_process_type");
            }
            set
            {
                m_tmpProps["electrode_process_type"] = (sbyte)value;
            }
        }
        protected override bool _sync()
        {
            // Main and Sub are marked dirty only when the base class actually reloaded the
            // snapshot; otherwise their cached lookups stay valid.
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
