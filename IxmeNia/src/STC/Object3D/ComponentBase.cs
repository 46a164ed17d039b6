/*
 * Groups scene objects under one component and creates child parts, cutters, auxiliary geometry,
 * bolts, welds and nested components on behalf of component scripts. Property getters read through
 * the inherited _getProp helpers, while setters only stage values in m_tmpProps until a Flush.
 * Children is a cache of native child ids resolved through the scene; it is rebuilt only after
 * _sync succeeds and sets m_childDirty. Most creators come in pairs. Create* makes a fresh scene
 * object and attaches it with AddChild. GetOrCreate* resolves a usage key to an id, lets the scene
 * reuse or create by that id, attaches it as a runtime child, then records the key with
 * Native.useCompTempChild.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IFWrapper;
using IxmeNia.Util;
using IxmeNia.Geometry;
using IxmeNia.STC;

namespace IxmeNia.STC.Object3D
{
    /// <summary>
    /// Component的基类，Component是一个容器，可以将零件组织在一起，或实现高级功能比如参数化。根据复杂度，Component分了不同类型，它们的父类都是本类
    /// </summary>
    public class ComponentBase : TFObject, IGroup
    {
        /// <summary>
        /// Cache returned by Children. It starts as an empty array so the first rebuild can compare
        /// its length with the native id count. A rebuild with an unchanged count overwrites this
        /// same instance in place.
        /// </summary>
        protected TFObject[] m_children = new TFObject[0];
        /// <summary>
        /// Starts true so the first Children read queries the native tree. A successful _sync sets
        /// it again, and a rebuild clears it.
        /// </summary>
        protected bool m_childDirty = true;
		/// <summary>
		/// Protected, so instances come only through derived component types; the scene and id go
		/// straight to the base object.
		/// </summary>
		protected ComponentBase(Scene _scene, long _id) : base(_scene, _id) { }
        /// <summary>
        /// 构件Guid，决定构件的类型；不同构件类型具有不同参数
        /// 构件Guid在XML中定义，同一份XML定义的所有构件使用相同的前7个字节
        /// </summary>
        public Guid CompGuid { get { return _getPropGuid("cfg_guid", Guid.Empty); } }
        /// <summary>
        /// （大多数）构件（父）坐标系的坐标原点，不显示，称为TagPos。用于表示一个构件的绝对位置。坐标系说明：
        /// （大多数）构件的默认坐标系的原点：构件中的全局性构件的原点默认放置在主件的主坐标系中心；局部性构件的原点则放在连接点中心（主次件公共包围盒中心，或者外轮廓中心）
        /// </summary>
        public Vec3 TagPos { get { return _getPropVec3("tag_pos", Vec3.ZERO); } set { m_tmpProps["tag_pos"] = value; } }
        /// <summary>
        /// 世界坐标系中的构件坐标原点
        /// </summary>
        public Vec3 WorldTagPos { get { return this.WorldMatrix * this.TagPos; } set { this.TagPos = this.WorldMatrix.Inverse() * value; } }
        /// <summary>
        /// 零件的展开顺序；展开顺序为0的零件不会展开
        /// </summary>
        public int RunOrder { get { return _getPropInt("run_order", 0); } set { m_tmpProps["run_order"] = value; } }
        /// <summary>
        /// 构件的子构件（或构件部件）列表
        /// </summary>
        public TFObject[] Children
        { 
            // Returns the cached array when clean; otherwise it rebuilds the array from native ids
            // before returning it.
            get 
            {
                // Syncing must come before the flag test, because a successful _sync is what
                // raises m_childDirty. Testing first could hand back children from before the
                // latest native change.
                this._sync(); // 只有同步了，数据才会准确
                // When the flag is clear, no native call is made and the previous array comes back
                // as it is.
                if (m_childDirty) // 不能只判断首元素变化，这样会导致部分元素不更新
                {
                    // Ids come from the native tree, keyed by the scene id and this component's
                    // id; their order becomes the order of Children.
                    long[] childIds = Native.objChildIds(m_scene.Id, m_id);
                    // Reallocates only on a size change. For example, 3 cached and 5 native gives
                    // a new 5-slot array, while 3 and 3 reuses the old slots, so an array a caller
                    // already holds sees the new contents.
                    if (m_children.Length != childIds.Length)
                        m_children = new TFObject[childIds.Length];
                    // Every slot is re-resolved, including slots whose id did not change.
                    for (int i = 0; i < childIds.Length; ++i)
                    {
                        // The "as" cast stores null for any id the scene resolves to something
                        // other than a TFObject.
                        m_children[i] = m_scene.GetObject(childIds[i]) as TFObject;
                    }
                    // Later reads reuse this array until the next successful _sync marks it dirty
                    // again.
                    m_childDirty = false;
                }
                // The internal cache itself is returned, not a copy.
                return m_children; 
            } 
        }
		/// <summary>
		/// 构件的主界面属性设置，设置界面名、名称、材料等。此属性可以参与版本控制
		/// </summary>
		public DObject UIProps { get { return _getPropDObject("ui_props", null); } set { m_tmpProps["ui_props"] = value; m_tmpProps["clear_ui_props"] = true; } }
        /// <summary>
        /// 构件的常用参数属性，比如板厚、偏移量等。参数是所有构件都必须具备的统一的属性，而对不同类型的构件可通过判断其Guid来区分不同构件属性
        /// </summary>
        public virtual DObject CommonProps { get { return new DObject(); } set { } }
        /// <summary>
        /// 自定义属性，此属性可以参与版本控制。不作软件运行效果支持，如要支持请参考CommonProps方式
        /// </summary>
        public DObject CustomProps { get { return _getPropDObject("custom_props", null); } set { m_tmpProps["custom_props"] = value; } }        
        /// <summary>
        /// 构件的详细参数属性，XML定义的所有的详细参数都定义在此属性中，此属性可以参与版本控制
        /// </summary>
        public DObject FieldProps { get { return _getPropDObject("inst_var_vals", null); } set { if (value != null) m_tmpProps["inst_var_vals"] = value; else m_tmpProps["inst_var_vals"] = new DObject(); } }
        /// <summary>
        /// 修改构件UI属性内容，如果包含相同key，将覆盖此key的值
        /// </summary>
        public void ModifyUIProps(DObject newProps)
        {
            // Merges into the staged UI props instead of replacing them; an empty container is
            // created only when nothing is staged under "ui_props". Unlike the UIProps setter,
            // this path does not stage "clear_ui_props".
            if (!m_tmpProps.ContainsKey("ui_props"))
            {
                // Gives CopyFrom a target when no UI props were staged before this call.
                m_tmpProps["ui_props"] = new DObject();
            }
            // Only the staged object in m_tmpProps changes here, the same pending store the
            // property setters write to.
            m_tmpProps.GetDObject("ui_props").CopyFrom(newProps);
        }
        /// <summary>
        /// 获取构件专属的变量，以构件Guid作为前缀。返回值为Object类型实例
        /// </summary>
        /// <param name="varName"></param>
        /// <returns></returns>
        public object GetUserVariable(string varName)
        {
            // Queried natively by component id and variable name only; no scene id is passed,
            // unlike the child-id query in Children.
            return Native.compVar(m_id, varName);
        }
        /// <summary>
        /// 刷新构件，在修改当前构件内容时此方法很有用
        /// 移除构件拥有的所有子零件（通过CreateObject、GetOrCreateObject、CreateBoltGroup等创建的零件、螺栓）。这些零件将在构件更新时重建
        /// </summary>
        [Obsolete("此方法已弃用，请使用Refresh方法代替",true)]
        public void RefreshComp()
        {
            // Marked obsolete as an error, so any call site fails to compile. It stages the same
            // reset flag as Refresh, but flushes without the immediate native refresh.
            m_tmpProps["reset"] = true;
            this.Flush();
        }
		/// <summary>
		/// Ordering: stage the reset flag, push the pending properties with Flush, then ask the
		/// native side to refresh this component now.
		/// </summary>
		public override void Refresh()
		{
			// Staged before Flush so it goes out together with any other pending edits.
			m_tmpProps["reset"] = true;
			// Without this Flush the reset flag would still sit only in m_tmpProps when the native
			// refresh runs.
			this.Flush();
            // Runs the native refresh for this id right away, after the staged reset has been
            // flushed.
            Native.refreshCompNow(m_id);
		}
        /// <summary>
        /// 将本构件添加一个子构件。比如将零件加入构件树、将某构件加到另一个构件部件（如DetailPackages）下
        /// 
        /// </summary>
        /// <param name="child">子构件</param>
        /// <param name="bKeepWorldTF">是否保持子构件的全局坐标系位置不变；如果为true，连接到新容器后，其全局坐标系将保持不变</param>
        /// <param name="bRuntime">（用于特殊构件）是否设为运行时构件，如果是，则将存储子构件在构件中存储时标记为运行时构件</param>
        public void AddChild(TFObject child, bool bKeepWorldTF, bool bRuntime)
        {
            // A null child, or one whose Parent is already this component, makes the call a no-op.
            // Calling it twice therefore does not recompute the matrix or change the runtime flag.
            if (child == null || child.Parent == this)
                return;
            // Set before reparenting so the Flush at the end carries it with the new parent.
            child.IsCompRuntimeChild = bRuntime;
            // New local matrix = inverse(this world matrix) × child's current world matrix, so
            // this.WorldMatrix × local restores the old world placement. Example: with this
            // component translated by (100,0,0) and the child at world (150,20,0), the local
            // position becomes (50,20,0).
            if (bKeepWorldTF)
                child.ObjectMatrix = this.WorldMatrix.Inverse() * child.ObjectWorldMatrix;
            // Assigned only after the matrix is computed, because ObjectWorldMatrix must still be
            // read relative to the child's previous parent.
            child.Parent = this;
            // Pushes the runtime flag, matrix and new parent of the child in one step.
            child.Flush();
        }
        /// <summary>
        /// 在当前构件中创建一个指定类型的Object，如加工件、研究零件（Part）、构件（组合对象）。
		/// 使用本方法创建的物体，如果在后续过程中不需要可以通过DeleteObject删除
        /// 本函数相比GetOrCreateObject多了个选项为bRuntime，表示是否为运行时构件
        /// </summary>
        /// <param name="type"></param>
        /// <param name="bRuntime"></param>
        /// <returns></returns>
        public TFObject CreateObject(Define.ObjectType type, bool bRuntime)
        {
            // Makes a new scene object on every call; no usage key is recorded for it.
            var obj = m_scene.CreateObject(type) as TFObject;
            // Keeping the world transform turns the scene placement of the new object into this
            // component's local frame.
            AddChild(obj, true, bRuntime);
            // The result of the "as" cast; null if the scene returns something that is not a
            // TFObject.
            return obj;
        }
        /// <summary>
        /// 在当前构件中创建（或从上次创建的结果中找出对应对象）一个指定类型的Object，如加工件、零件（Part）、构件（组合对象）。
        /// 推荐使用本方法创建的物体，因为构件中所有子对象（如Part、Weld、BoltGroup、Component等）通常需要usage标记才能在下一刷新时正确获取上次刷新的结果
        /// （特殊情况需要要求本函数创建的结果在下一次刷新时能办法获取：区间对象的创建必须使用本函数，如CreateBoltGroup、CreatePolyWeld）
        /// </summary>
        /// <param name="type"></param>
        /// <param name="usage"></param>
        public TFObject GetOrCreateObject(string usage, Define.ObjectType type)
        {
            // A null or empty usage is replaced by a key the native side generates from this
            // component's id and a seed of "GetOrCreateObject$" plus the type name.
            if (string.IsNullOrEmpty(usage))
            {
                // 【构件】构件脚本接口调用CreateXXX报错，改为强制使用GetOrCreateXXX，如果没有设置usage，就用当前脚本方法名作为usage生成
                usage = Native.genCompDefTempChildUsage(this.m_id, "GetOrCreateObject$" + type.ToString());
            }
            // Looks up the id recorded under this usage key by an earlier run; what comes back
            // when nothing was recorded is decided natively.
            var id = Native.getCompTempChildByUsage(this.m_id, usage);
            // The scene either reuses the object with this id or creates a new one of the given
            // type.
            var obj = m_scene.GetOrCreateObject(id, type) as TFObject;
            // Always attached as a runtime child here; CreateObject lets the caller choose
            // instead.
            AddChild(obj, true, true);
            // Records the usage against the final object id after attaching, so a later run's
            // lookup with the same key can find this object again.
            Native.useCompTempChild(this.m_id, obj.Id, usage);
            // The same object that was attached and recorded.
            return obj;
        }
		/// <summary>
		/// 在当前构件中创建一个指定类型的Object；与不设置坐标点集合(ctrlPoints)的方法相比，多了根据设定的坐标点集合信息createPointW初始化对象的操作；
		/// 支持点，a由没有控制点信息的1维几何转换为有1个控制点的0维几何；
		/// 其余控制点数大于2的几何元素的维度不变，生成的“点”仍在同一条直线、平面或空间上。支持加工件、零件（Part）、构件（组合对象）的创建；
		/// 如已知点信息创建一个弧线构件，初始化一个创建好的构件，若之后指令会重复执行; 那么，原本的构件应该先删除，再创建。
		/// 否则该点会被从已经存在的、功能相同的构件创建
		/// 使用本方法创建的物体，如果在后续过程中不需要可以通过DeleteObject删除
		/// </summary>
		/// <param name="type"></param>
		/// <param name="ctrlPoints"></param>
		/// <param name="bRuntime"></param>
		/// <returns></returns>
		public TFObject CreateObject(Define.ObjectType type, Vec3[] ctrlPoints, bool bRuntime)
        {
            // Same path as the other CreateObject overload, plus placing the object at the given
            // control points.
            var obj = m_scene.CreateObject(type) as TFObject;
            // Points are world coordinates and are applied before AddChild, so the
            // world-preserving reparent keeps them where they were placed.
            obj.SetWorldCtrlPoints(ctrlPoints);
            // bRuntime passes through unchanged, unlike the GetOrCreate path which forces true.
            AddChild(obj, true, bRuntime);
            return obj;
        }
		/// <summary>
		/// 在当前构件中创建（或从上次创建的结果中找出对应对象）一个指定类型的Object，如加工件、零件（Part）、构件（组合对象）。
		/// 推荐使用本方法创建的物体，因为构件中所有子对象（如Part、Weld、BoltGroup、Component等）通常需要usage标记才能在下一刷新时正确获取上次刷新的结果
		/// （特殊情况需要要求本函数创建的结果在下一次刷新时能办法获取：区间对象的创建必须使用本函数，如CreateBoltGroup、CreatePolyWeld）
		/// </summary>
		/// <param name="type"></param>
		/// <param name="usage"></param>
		/// <param name="ctrlPoints"></param>
		public TFObject GetOrCreateObject(string usage, Define.ObjectType type, Vec3[] ctrlPointsW)
        {
            // Same key generation as the overload without points; the seed does not include the
            // points.
            if (string.IsNullOrEmpty(usage))
            {
                // 【构件】构件脚本接口调用CreateXXX报错，改为强制使用GetOrCreateXXX，如果没有设置usage，就用当前脚本方法名作为usage生成
                usage = Native.genCompDefTempChildUsage(this.m_id, "GetOrCreateObject$" + type.ToString());
            }
            // Usage-to-id lookup, as in the other GetOrCreateObject overload.
            var id = Native.getCompTempChildByUsage(this.m_id, usage);
            // Control points go to the scene together with the id, so a reused object is handed
            // the same points again.
            var obj = m_scene.GetOrCreateObject(id, type, ctrlPointsW) as TFObject;
            // Forced runtime attach, as in every GetOrCreate method here.
            AddChild(obj, true, true);
            // Records the key only after attaching, matching the order of the other GetOrCreate
            // methods.
            Native.useCompTempChild(this.m_id, obj.Id, usage);
            return obj;
        }
        /// <summary>
        /// <para>
        /// 删除构件拥有的一个子零件（通过CreateObject、GetOrCreateObject、CreateBoltGroup等创建的零件、螺栓）。
        /// 删除后在下次更新时如果在逻辑上需要重新创建零件，会生成新id的零件。
        /// 实现原理：无论是CreateObject还是GetOrCreateObject得到的Part由IxmeNia框架管理，会判断其是否应该显示、需要时转换为PART输出到依赖方、给脚本方法调用。
        /// 如果在某个脚本执行环境要删除worker能使用的Part，需要向下溯源到生成此Part的构件，标记其为删除状态。
        /// 具体可以参照此方法
        /// </para>
        /// <param name='objId'> 欲删除的零件（消息对象）的id </param>
        /// </summary>
        public bool DeleteObject(long objId) 
        {
            // The id goes straight to the scene; the returned bool is the scene's own result.
            return m_scene.DeleteObject(objId);
        }
        /// <summary>
        /// <para>
        /// 和 DeleteObject(long objId) 类似
        /// 删除构件拥有的一组子零件，支持用CreateObject、GetOrCreateObject、GetOrCreatePreBuiltLink等方法创建Part的删除方式。
        /// </para>
        /// </summary>
        public bool DeleteObjects(long[] objIds) 
        {
            // Batch form; the array and the result both pass straight through to the scene.
            return m_scene.DeleteObjects(objIds);
        }
        /// <summary>
        /// 创建预制连接件，将相同Guid的PreBuiltLink解析为构件树中对应的连接件构件
        /// 该方法的PreBuiltLink创建逻辑和使用方式和GetOrCreatePreBuiltLink类似，区别是该方式会将PreBuiltLink直接解析为构件树中的连接件构件
        /// </summary>
        /// <param name="usage"></param>
        /// <param name="main"></param>
        /// <param name="sub"></param>
        /// <param name="cntType"></param>
        /// <returns></returns>
        public PreBuiltLink GetOrCreatePreBuiltLink(string usage, PartBase main, PartBase sub, Define.DetailConnectType cntType)
        {
            if (string.IsNullOrEmpty(usage))
            {
                usage = Native.genCompDefTempChildUsage(this.m_id, "GetOrCreatePreBuiltLink");
            }
            // Previous id for this key, if the native side has one.
            var id = Native.getCompTempChildByUsage(this.m_id, usage);
            // The scene may return null here, for example when the main and sub parts cannot be
            // linked with this connect type.
            var obj = m_scene.GetOrCreatePreBuiltLink(id, main, sub, cntType);
            // On null, the method returns before attaching or recording the usage, so a failed
            // link leaves no usage mark behind.
            if (obj == null)
                return null;
            // Attached as a runtime child with its world placement kept.
            AddChild(obj, true, true);
            // Recorded only for a link that was actually produced.
            Native.useCompTempChild(this.m_id, obj.Id, usage);
            return obj;
        }
        /// <summary>
        /// 创建型钢构件
        /// </summary>
        /// <param name="profile"></param>
        /// <param name="pos0">框中心线起点</param>
        /// <param name="pos1">框中心线终点</param>
        /// <param name="bRuntime"></param>
        /// <returns></returns>
        public SteelBeam CreateSteelBeam(string profile, Vec3 pos0, Vec3 pos1, bool bRuntime)
        {
            // The beam comes from the scene with the given profile and world end points.
            var sb = m_scene.CreateSteelBeam(profile, pos0, pos1);
            // The class is copied from CompClass only when this is a ConnectionComponent or
            // DetailComponent; any other component type keeps whatever class the scene assigned.
            if (this is ConnectionComponent)
                sb.Class = (this as ConnectionComponent).CompClass;
            else if (this is DetailComponent)
                sb.Class = (this as DetailComponent).CompClass;
            // Attaching after the class is set lets the Flush inside AddChild carry the class
            // together with the parent change.
            this.AddChild(sb, true, bRuntime);
            return sb;
        }
        /// <summary>
        /// 创建型钢构件
        /// </summary>
        /// <param name="profile"></param>
        /// <param name="pos0">框中心线起点</param>
        /// <param name="pos1">框中心线终点</param>
        /// <param name="bRuntime"></param>
        /// <returns></returns>
        public SteelBeam GetOrCreateSteelBeam(string usage, string profile, Vec3 pos0, Vec3 pos1)
        {
            // Seed "GetOrCreateSteelBeam" is used when the caller gives no usage.
            if (string.IsNullOrEmpty(usage))
            {
                usage = Native.genCompDefTempChildUsage(this.m_id, "GetOrCreateSteelBeam");
            }
            // Previous id for this key, passed to the scene so it can reuse that beam.
            var id = Native.getCompTempChildByUsage(this.m_id, usage);
            // A reused beam receives the current profile and end points.
            var sb = m_scene.GetOrCreateSteelBeam(id, profile, pos0, pos1);
            // The same class rule as CreateSteelBeam, applied again on every call, including
            // reuse.
            if (this is ConnectionComponent)
                sb.Class = (this as ConnectionComponent).CompClass;
            else if (this is DetailComponent)
                sb.Class = (this as DetailComponent).CompClass;
            // Runtime attach, then the usage is recorded.
            this.AddChild(sb, true, true);
            // Recording after the attach keeps the same order as the other GetOrCreate methods.
            Native.useCompTempChild(this.m_id, sb.Id, usage);
            return sb;
        }
        /// <summary>
        /// 创建复杂多段型钢构件
        /// </summary>
        /// <param name="profile"></param>
        /// <param name="ctrlPoints">多段型钢构件中心线上各控制点坐标，它们的数目应该大于2</param>
        /// <param name="bRuntime"></param>
        /// <returns></returns>
        [Obsolete("此方法已弃用，请使用GetOrCreateSteelPolyBeam代替", false)]
        public SteelPolyBeam CreateSteelPolyBeam(string profile, Vec3[] ctrlPoints, bool bRuntime) 
        {
            // Obsolete, but not an error; the caller controls bRuntime and no usage is recorded.
            var sb = m_scene.CreateSteelPolyBeam(profile, ctrlPoints);
            // Copies the class for connection and detail components only.
            if (this is ConnectionComponent)
                sb.Class = (this as ConnectionComponent).CompClass;
            else if (this is DetailComponent)
                sb.Class = (this as DetailComponent).CompClass;
            // Attached with world placement kept.
            this.AddChild(sb, true, bRuntime);
            return sb;
        }
        /// <summary>
        /// 创建复杂多段型钢构件
        /// </summary>
        /// <param name="profile"></param>
        /// <param name="ctrlPoints">多段型钢构件中心线上各控制点坐标，它们的数目应该大于2</param>
        /// <param name="bRuntime"></param>
        /// <returns></returns>
        public SteelPolyBeam GetOrCreateSteelPolyBeam(string usage, string profile, Vec3[] ctrlPoints)
        {
            // Seed "GetOrCreateSteelPolyBeam" is used for missing keys.
            if (string.IsNullOrEmpty(usage))
            {
                usage = Native.genCompDefTempChildUsage(this.m_id, "GetOrCreateSteelPolyBeam");
            }
            // Looks up the id recorded under this key.
            var id = Native.getCompTempChildByUsage(this.m_id, usage);
            // Control points are passed as given; the scene does not get a point count check from
            // this method.
            var sb = m_scene.GetOrCreateSteelPolyBeam(id, profile, ctrlPoints);
            // Same class rule as the single-segment beam.
            if (this is ConnectionComponent)
                sb.Class = (this as ConnectionComponent).CompClass;
            else if (this is DetailComponent)
                sb.Class = (this as DetailComponent).CompClass;
            // Runtime attach and usage recording, as in the other GetOrCreate methods.
            this.AddChild(sb, true, true);
            Native.useCompTempChild(this.m_id, sb.Id, usage);
            return sb;
        }
        /// <summary>
        /// 创建多边形钢板构件
        /// </summary>
        /// <param name="ctrlPoints">构成钢板的轮廓线控制点</param>
        /// <param name="thickness">钢板厚度，为保证厚度准确性，此参数建议赋值绝对值，在方法内部会根据side自动赋正负值</param>
        /// <param name="side">生成钢板对于轮廓线所处的侧别</param>
        /// <param name="bRuntime"></param>
        /// <returns></returns>
        [Obsolete("此方法已弃用，请使用GetOrCreateSteelPlate代替", false)]
        public SteelPlate CreateSteelPlate(Vec3[] ctrlPoints, double thickness, Define.ObjectSide side, bool bRuntime) 
        {
            // 【Reference】SteelPlate 创建出错，当板厚度为0时返回null【请注意】使用板件此方法后与发起人确认返回值情况
            if (thickness == 0)
                return null;
            // Thickness and side go to the scene exactly as supplied.
            var sb = m_scene.CreateSteelPlate(ctrlPoints, thickness, side);
            // Class copied for connection and detail components only.
            if (this is ConnectionComponent)
                sb.Class = (this as ConnectionComponent).CompClass;
            else if (this is DetailComponent)
                sb.Class = (this as DetailComponent).CompClass;
            // Attached with world placement kept; bRuntime comes from the caller.
            this.AddChild(sb, true, bRuntime);            
            return sb;
        }
        /// <summary>
        /// 创建多边形钢板构件
        /// </summary>
        /// <param name="ctrlPoints">构成钢板的轮廓线控制点</param>
        /// <param name="thickness">钢板厚度，为保证厚度准确性，此参数建议赋值绝对值，在方法内部会根据side自动赋正负值</param>
        /// <param name="side">生成钢板对于轮廓线所处的侧别</param>
        /// <param name="bRuntime"></param>
        /// <returns></returns>
        public SteelPlate GetOrCreateSteelPlate(string usage, Vec3[] ctrlPoints, double thickness, Define.ObjectSide side)
        {
            // 【Reference】SteelPlate 创建出错，当板厚度为0时返回null【请注意】使用板件此方法后与发起人确认返回值情况
            if (thickness == 0)
                return null;
            // Key generation runs after the zero-thickness exit, so a zero thickness returns null
            // without touching the native usage table.
            if (string.IsNullOrEmpty(usage))
            {
                usage = Native.genCompDefTempChildUsage(this.m_id, "GetOrCreateSteelPlate");
            }
            // Previous id for this key.
            var id = Native.getCompTempChildByUsage(this.m_id, usage);
            // Reuses or creates the plate from the current outline, thickness and side.
            var sb = m_scene.GetOrCreateSteelPlate(id, ctrlPoints, thickness, side);
            // The same class rule as the beam creators.
            if (this is ConnectionComponent)
                sb.Class = (this as ConnectionComponent).CompClass;
            else if (this is DetailComponent)
                sb.Class = (this as DetailComponent).CompClass;
            // Forced runtime attach.
            this.AddChild(sb, true, true);
            // Recorded before the chamfer reset below.
            Native.useCompTempChild(this.m_id, sb.Id, usage);
            // Runs on every call, whether the plate was found by usage or newly made; the Create
            // variant does not call it.
            sb.ResetChamfers();
            return sb;
        }
        /// <summary>
        /// 由zTopPlane从上到下切掉zBottomPlane得到的部分作为钢板Part返回
        /// 如果不满足条件，返回null
        /// zTopPlane和zBottomPlane必须平行，且法线朝向使得它们的方向和depth(zTopPlane, zBottomPlane)方向相同
        /// 钢板和另外两个Part都相交
        /// </summary>
        /// <param name='zTopPlane'> 上往下切 </param>
        /// <param name='zBottomPlane'> 被下往上切 </param>
        /// <param name='sidePlanes'> 周围边界平面，要求与zTopPlane和zBottomPlane相交 </param>
        /// <param name='bRuntime'></param>
        /// <returns></returns>
        [Obsolete("此方法已弃用，请使用GetOrCreateSteelPlate代替", false)]
        public SteelPlate CreateSteelPlate(Plane zTopPlane, Plane zBottomPlane, Plane[] sidePlanes, bool bRuntime)
        {
            // Either plane missing returns null before any distance is computed.
            if (zTopPlane == null || zBottomPlane == null)
            {
                return null;
            }
            // Thickness becomes the signed distance from the top plane to the bottom plane's
            // origin. In the control-plane overload, a positive value picks POSITIVE_SIDE and
            // anything else picks NEGATIVE_SIDE, with the absolute value as thickness. Example:
            // -12 gives NEGATIVE_SIDE and 12; 0 ends in the zero-thickness null.
            double dist = zTopPlane.SignedDist(zBottomPlane.Origin);
            // Hands off to the overload that builds the outline from the side planes.
            return CreateSteelPlate(zTopPlane, dist, sidePlanes, bRuntime);
        }
        /// <summary>
        /// 由zTopPlane从上到下切掉zBottomPlane得到的部分作为钢板Part返回
        /// 如果不满足条件，返回null
        /// zTopPlane和zBottomPlane必须平行，且法线朝向使得它们的方向和depth(zTopPlane, zBottomPlane)方向相同
        /// 钢板和另外两个Part都相交
        /// </summary>
        /// <param name='zTopPlane'> 上往下切 </param>
        /// <param name='zBottomPlane'> 被下往上切 </param>
        /// <param name='sidePlanes'> 周围边界平面，要求与zTopPlane和zBottomPlane相交 </param>
        /// <param name='bRuntime'></param>
        /// <returns></returns>
        public SteelPlate GetOrCreateSteelPlate(string usage, Plane zTopPlane, Plane zBottomPlane, Plane[] sidePlanes)
        {
            // Same null guard as the Create variant.
            if (zTopPlane == null || zBottomPlane == null)
            {
                return null;
            }
            // Same signed-distance thickness as the Create variant.
            double dist = zTopPlane.SignedDist(zBottomPlane.Origin);
            // The usage passes through; an empty key is replaced further down with the
            // "GetOrCreateSteelPlate" seed.
            return GetOrCreateSteelPlate(usage, zTopPlane, dist, sidePlanes);
        }
		/// <summary>
		/// 创建多边形钢板构件
		/// </summary>
		/// <param name="zCtrlPlane">构成钢板轮廓线控制平面</param>
		/// <param name="thickness">钢板厚度，为保证厚度准确性，此参数建议赋值绝对值，在方法内部会根据side自动赋正负值</param>
		/// <param name="sidePlanes">构成钢板的平面边界，至少有一段边界平面与指定平面zCtrlPlane相交</param>
		/// <returns>创建成功时返回生成的钢板构件PartBase，失败时返回null</returns>
		// 【工具挖掘】告警提示当平面和平面集合不相交时请将平面修改一下
        public SteelPlate CreateSteelPlate(Plane zCtrlPlane, double thickness, Plane[] sidePlanes, bool bRuntime)
        {
            // Without a control plane there is nothing to intersect the side planes with.
            if (zCtrlPlane == null)
            {
                return null;
            }
            // Fewer than three side planes cannot close a polygon, so null or two planes gives
            // null.
            if (sidePlanes == null || sidePlanes.Length < 3)
            {
                return null;
            }
            // Corners are collected in side-plane order.
            var ctrlPointsW = new List<Vec3>();
            // Corner i is the control plane meeting side planes i and i+1. The modulo wraps the
            // last pair back to the first, so four planes give corners from (0,1), (1,2), (2,3)
            // and (3,0).
            for (int i = 0; i < sidePlanes.Length; ++i)
            {
                Vec3 ctrlPointW = zCtrlPlane.Intersect(sidePlanes[i], sidePlanes[(i + 1) % sidePlanes.Length]);
				// A result equal to Vec3.MAX is skipped, so the outline can have fewer corners
				// than there are side planes.
				if(ctrlPointW != Vec3.MAX)
					ctrlPointsW.Add(ctrlPointW);
            }
            // After skipping, fewer than three corners cannot form a plate.
            if (ctrlPointsW.Count < 3)
                return null;
            // 【工具挖掘】创建的钢板没有长度
            var nml = GeoUtils.EvalNormalByPoints(ctrlPointsW.ToArray(), 0.001);//使用共线容差
            // A Vec3.MAX normal is treated as failure, and null is returned.
            if (nml == Vec3.MAX)
                return null;
            // A negative dot product means the corners wind against the control plane's normal.
            // Reversing the list makes the order agree with that normal.
            if (nml.Dot(zCtrlPlane.Normal) < 0)
                ctrlPointsW.Reverse();

            // Only a strictly positive thickness selects POSITIVE_SIDE; zero and negative values
            // select NEGATIVE_SIDE.
            var side = thickness > 0 ? Define.ObjectSide.POSITIVE_SIDE : Define.ObjectSide.NEGATIVE_SIDE;
            // Passes the absolute thickness and true for bRuntime to the point-based overload.
            return CreateSteelPlate(ctrlPointsW.ToArray(), Math.Abs(thickness), side, true);
        }
		/// <summary>
		/// 创建多边形钢板构件
		/// </summary>
		/// <param name="zCtrlPlane">构成钢板轮廓线控制平面</param>
		/// <param name="thickness">钢板厚度，为保证厚度准确性，此参数建议赋值绝对值，在方法内部会根据side自动赋正负值</param>
		/// <param name="sidePlanes">构成钢板的平面边界，至少有一段边界平面与指定平面zCtrlPlane相交</param>
		/// <returns>创建成功时返回生成的钢板构件PartBase，失败时返回null</returns>
		public SteelPlate GetOrCreateSteelPlate(string usage, Plane zCtrlPlane, double thickness, Plane[] sidePlanes)
        {
            // Same guards and corner construction as the Create variant; only the final call
            // differs.
            if (zCtrlPlane == null)
            {
                return null;
            }
            // Needs at least three side planes.
            if (sidePlanes == null || sidePlanes.Length < 3)
            {
                return null;
            }
            // One candidate corner per adjacent pair of side planes.
            var ctrlPointsW = new List<Vec3>();
            for (int i = 0; i < sidePlanes.Length; ++i)
            {
                // Wraps pairs with modulo, as in the Create variant.
                Vec3 ctrlPointW = zCtrlPlane.Intersect(sidePlanes[i], sidePlanes[(i + 1) % sidePlanes.Length]);
                // Vec3.MAX results are dropped.
                if (ctrlPointW != Vec3.MAX)
                    ctrlPointsW.Add(ctrlPointW);
            }
            // Needs at least three corners that survived the skip.
            if (ctrlPointsW.Count < 3)
                return null;
            // 【工具挖掘】创建的钢板没有长度
            var nml = GeoUtils.EvalNormalByPoints(ctrlPointsW.ToArray(), 0.001);//使用共线容差
            // Degenerate normal returns null.
            if (nml == Vec3.MAX)
                return null;
            // Aligns the winding with zCtrlPlane.Normal.
            if (nml.Dot(zCtrlPlane.Normal) < 0)
                ctrlPointsW.Reverse();

            // Sign picks the side; the magnitude becomes the thickness.
            var side = thickness > 0 ? Define.ObjectSide.POSITIVE_SIDE : Define.ObjectSide.NEGATIVE_SIDE;
            // The usage key and computed corners go to the point-based GetOrCreateSteelPlate,
            // which also resets chamfers.
            return GetOrCreateSteelPlate(usage, ctrlPointsW.ToArray(), Math.Abs(thickness), side);
        }
        /// <summary>
        /// 创建CutPlane，此对象是
        /// </summary>
        /// <param name="cuttee">被切零件</param>
        /// <param name="pl">坐标系，原点对应CutPlane的原点，z轴在y轴上的投影对应旋转方向</param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <returns></returns>
        public CutPlane CreateCutPlane(PartBase cuttee, Plane pl, double width, double height, bool bRuntime) 
        {
            // The cut plane is made with the caller's width and height and no Refine step.
            var cps = m_scene.CreateCutPlane(cuttee, pl, width, height);
            // Attached with world placement kept.
            this.AddChild(cps, true, bRuntime);
            return cps;
        }
        /// <summary>
        /// 创建CutPlane，此对象是
        /// </summary>
        /// <param name="cuttee">被切零件</param>
        /// <param name="pl">坐标系，原点对应CutPlane的原点，z轴在y轴上的投影对应旋转方向</param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <returns></returns>
        public CutPlane GetOrCreateCutPlane(string usage, PartBase cuttee, Plane pl, double width, double height)
        {
            // Seed "GetOrCreateCutPlane" is used when no key is given.
            if (string.IsNullOrEmpty(usage))
            {
                usage = Native.genCompDefTempChildUsage(this.m_id, "GetOrCreateCutPlane");
            }
            // Previous id for this key.
            var id = Native.getCompTempChildByUsage(this.m_id, usage);
            // Reuses or creates with the caller's size; there is no Refine step in this overload.
            var cps = m_scene.GetOrCreateCutPlane(id, cuttee, pl, width, height);
            // Runtime attach, then the usage is recorded.
            this.AddChild(cps, true, true);
            Native.useCompTempChild(this.m_id, cps.Id, usage);
            return cps;
        }
        /// <summary>
        /// 创建CutPlane，宽高按切割范围设为默认值100x100
        /// </summary>
        /// <param name="cuttee">被切零件</param>
        /// <param name="pl">坐标系，原点对应CutPlane的原点，z轴在y轴上的投影对应旋转方向</param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <returns></returns>
        public CutPlane CreateCutPlane(PartBase cuttee, Plane pl, bool bRuntime)
        {
            // 100 by 100 is only the starting size handed to the scene.
            var cps = m_scene.CreateCutPlane(cuttee, pl, 100, 100);
            // Refine runs on the new plane before it is attached.
            cps.Refine();
            // Attached after refining, so the Flush inside AddChild follows the refine step.
            this.AddChild(cps, true, bRuntime);
            return cps;
        }
        /// <summary>
        /// 创建CutPlane，宽高按切割范围设为默认值100x100
        /// </summary>
        /// <param name="cuttee">被切零件</param>
        /// <param name="pl">坐标系，原点对应CutPlane的原点，z轴在y轴上的投影对应旋转方向</param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <returns></returns>
        public CutPlane GetOrCreateCutPlane(string usage, PartBase cuttee, Plane pl)
        {
            // Shares the "GetOrCreateCutPlane" seed with the sized overload.
            if (string.IsNullOrEmpty(usage))
            {
                usage = Native.genCompDefTempChildUsage(this.m_id, "GetOrCreateCutPlane");
            }
            // Previous id for this key.
            var id = Native.getCompTempChildByUsage(this.m_id, usage);
            // Starting size 100 by 100, as in the Create variant.
            var cps = m_scene.GetOrCreateCutPlane(id, cuttee, pl, 100, 100);
            // Refine runs on every call here, including when the plane was found by usage.
            cps.Refine();
            // Runtime attach after the refine.
            this.AddChild(cps, true, true);
            Native.useCompTempChild(this.m_id, cps.Id, usage);
            return cps;
        }
        /// <summary>
        /// 创建AlignPlane，此对象是负责零件对齐的对象
        /// </summary>
        /// <param name="cuttee">被切零件</param>
        /// <param name="pl">坐标系，原点对应AlignPlane的原点，z轴在y轴上的投影对应旋转方向</param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <param name="bRuntime">是否为本构件内的构件</param>
        /// <returns></returns>
        public CutPlane CreateAlignPlane(PartBase cuttee, Plane pl, double width, double height, bool bRuntime)
        {
            // Same shape as CreateCutPlane, but the scene builds an align plane; the return type
            // is still CutPlane.
            var cps = m_scene.CreateAlignPlane(cuttee, pl, width, height);
            // Attached with world placement kept.
            this.AddChild(cps, true, bRuntime);
            return cps;
        }
        /// <summary>
        ///  创建AlignPlane，此对象是负责零件对齐的对象
        /// </summary>
        /// <param name="cuttee">被切零件</param>
        /// <param name="pl">坐标系，原点对应AlignPlane的原点，z轴在y轴上的投影对应旋转方向</param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <param name="bRuntime">是否为本构件内的构件</param>
        /// <returns></returns>
        public CutPlane GetOrCreateAlignPlane(string usage, PartBase cuttee, Plane pl, double width, double height)
        {
            // Seed "GetOrCreateAlignPlane" is used for missing keys.
            if (string.IsNullOrEmpty(usage))
            {
                usage = Native.genCompDefTempChildUsage(this.m_id, "GetOrCreateAlignPlane");
            }
            // Previous id for this key.
            var id = Native.getCompTempChildByUsage(this.m_id, usage);
            // Sized align plane, no Refine step.
            var cps = m_scene.GetOrCreateAlignPlane(id, cuttee, pl, width, height);
            // Runtime attach, then the usage is recorded.
            this.AddChild(cps, true, true);
            Native.useCompTempChild(this.m_id, cps.Id, usage);
            return cps;
        }
        /// <summary>
        /// 创建AlignPlane，此对象是负责零件对齐的对象
        /// </summary>
        /// <param name="cuttee">被切零件</param>
        /// <param name="pl">坐标系，原点对应AlignPlane的原点，z轴在y轴上的投影对应旋转方向</param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <returns></returns>
        public CutPlane CreateAlignPlane(PartBase cuttee, Plane pl, bool bRuntime)
        {
            // Starting size 100 by 100 before refining.
            var cps = m_scene.CreateAlignPlane(cuttee, pl, 100, 100);
            // Refined before being attached.
            cps.Refine();
            this.AddChild(cps, true, bRuntime);
            return cps;
        }
        /// <summary>
        ///  创建AlignPlane，此对象是负责零件对齐的对象，宽高按切割范围设为默认值100x100
        /// </summary>
        /// <param name="cuttee">被切零件</param>
        /// <param name="pl">坐标系，原点对应AlignPlane的原点，z轴在y轴上的投影对应旋转方向</param>
        /// <returns></returns>
        public CutPlane GetOrCreateAlignPlane(string usage, PartBase cuttee, Plane pl)
        {
            // Shares the "GetOrCreateAlignPlane" seed with the sized overload.
            if (string.IsNullOrEmpty(usage))
            {
                usage = Native.genCompDefTempChildUsage(this.m_id, "GetOrCreateAlignPlane");
            }
            // Previous id for this key.
            var id = Native.getCompTempChildByUsage(this.m_id, usage);
            // Starting size 100 by 100, as in the Create variant.
            var cps = m_scene.GetOrCreateAlignPlane(id, cuttee, pl, 100, 100);
            // Refine runs on each call, reused or new.
            cps.Refine();
            // Runtime attach after the refine.
            this.AddChild(cps, true, true);
            Native.useCompTempChild(this.m_id, cps.Id, usage);
            return cps;
        }
        /// <summary>
        /// 创建切割体
        /// </summary>
        /// <param name="cuttee">被切零件</param>
        /// <param name="plBottom">切割体底面平面（或在退化情况切割体的切割平面）</param>
        /// <param name="plTop">切割体顶面平面（整体切割体需要提供此参数，退化切割体不需要提供）</param>
        /// <param name="plsSide">切割体的侧面平面（整体切割体需要提供此参数）</param>
        /// <param name="bRuntime">是否为本构件内的构件</param>
        /// <returns></returns>
        public PartBase CreatePlateCutter(PartBase cuttee, Plane plBottom, Plane plTop, Plane[] plsSide, bool bRuntime)
        {
            // The plane arguments go to the scene unchanged; this method does not check whether
            // top or side planes are present.
            var pl = m_scene.CreatePlateCutter(cuttee, plBottom, plTop, plsSide);
            // Attached with world placement kept.
            this.AddChild(pl, true, bRuntime);
            return pl;
        }
		/// <summary>
		/// 创建构件做切割体的对象
		/// </summary>
		/// <param name="cuttee">被切零件</param>
		/// <param name="plBottom">切割体底面平面（或在退化情况切割体的切割平面） </param>
		/// <param name="plTop">切割体顶面平面（整体切割体需要提供此参数，退化切割体不需要提供）</param>
		/// <param name="plsSide">切割体的侧面平面（整体切割体需要提供此参数）</param>
		/// <returns></returns>
		[Obsolete("此方法已弃用，请使用CreatePlateCutter方法代替", false)]
        public PartBase GetOrCreateCutGeo(string usage, PartBase cuttee, Plane plBottom, Plane plTop, Plane[] plsSide)
        {
            if (string.IsNullOrEmpty(usage))
            {
                usage = Native.genCompDefTempChildUsage(this.m_id, "GetOrCreateCutGeo");
            }
            // Previous id for this key.
            var id = Native.getCompTempChildByUsage(this.m_id, usage);
            // Same scene call as GetOrCreatePlateCutter.
            var pl = m_scene.GetOrCreatePlateCutter(id, cuttee, plBottom, plTop, plsSide);
            // Runtime attach, then the usage is recorded.
            this.AddChild(pl, true, true);
            Native.useCompTempChild(this.m_id, pl.Id, usage);
            return pl;
        }
        /// <summary>
        /// 创建构件做切割体的对象
        /// </summary>
        /// <param name="cuttee">被切零件</param>
        /// <param name="plBottom">切割体底面平面（或在退化情况切割体的切割平面） </param>
        /// <param name="plTop">切割体顶面平面（整体切割体需要提供此参数，退化切割体不需要提供）</param>
        /// <param name="plsSide">切割体的侧面平面（整体切割体需要提供此参数）</param>
        /// <returns></returns>
        public PartBase GetOrCreatePlateCutter(string usage, PartBase cuttee, Plane plBottom, Plane plTop, Plane[] plsSide)
        {
            // Seed "GetOrCreatePlateCutter" is used for missing keys.
            if (string.IsNullOrEmpty(usage))
            {
                usage = Native.genCompDefTempChildUsage(this.m_id, "GetOrCreatePlateCutter");
            }
            // Previous id for this key.
            var id = Native.getCompTempChildByUsage(this.m_id, usage);
            // Reuses or creates the plane-bounded cutter.
            var pl = m_scene.GetOrCreatePlateCutter(id, cuttee, plBottom, plTop, plsSide);
            // Runtime attach, then the usage is recorded.
            this.AddChild(pl, true, true);
            Native.useCompTempChild(this.m_id, pl.Id, usage);
            return pl;
        }
		/// <summary>
		///  创建多边形钢板切割器
		/// </summary>
		/// <param name="cuttee">多边形钢板</param>
		/// <param name="ctrlPoints">构成钢板的轮廓线控制点</param>
		/// <param name="bRuntime"></param>
		/// <param name="thickness">钢板厚度，为保证厚度准确性，此参数建议赋值绝对值，在方法内部会根据side自动赋正负值</param>
		/// <param name="side">生成钢板对于轮廓线所处的侧别</param>
		/// <returns>创建成功时返回生成的钢板切割器PartBase，失败时返回null</returns>
		public PartBase CreatePlateCutter(PartBase cuttee, Vec3[] ctrlPoints, double thickness, Define.ObjectSide side, bool bRuntime)
        {
			// 【Reference】SteelPlate 创建出错，当板厚度为0时返回null【请注意】使用板件此方法后与发起人确认返回值情况
			if (thickness == 0)
				return null;
            // Reached only for non-zero thickness; thickness and side pass through as given.
            var pl = m_scene.CreatePlateCutter(cuttee, ctrlPoints, thickness, side);
            // Attached with world placement kept.
            this.AddChild(pl, true, bRuntime);
            return pl;
        }
		/// <summary>
		///  创建多边形钢板切割器
		/// </summary>
		/// <param name="cuttee">多边形钢板</param>
		/// <param name="ctrlPoints">构成钢板的轮廓线控制点</param>
		/// <param name="thickness">钢板厚度，为保证厚度准确性，此参数建议赋值绝对值，在方法内部会根据side自动赋正负值</param>
		/// <param name="side">生成钢板对于轮廓线所处的侧别</param>
		/// <returns>创建成功时返回生成的钢板切割器PartBase，失败时返回null</returns>
		public PartBase GetOrCreatePlateCutter(string usage, PartBase cuttee, Vec3[] ctrlPoints, double thickness, Define.ObjectSide side)
        {
            // 【Reference】SteelPlate 创建出错，当板厚度为0时返回null【请注意】使用板件此方法后与发起人确认返回值情况
            if (thickness == 0)
                return null;
            // Key generation comes after the zero-thickness exit, as in GetOrCreateSteelPlate.
            if (string.IsNullOrEmpty(usage))
            {
                usage = Native.genCompDefTempChildUsage(this.m_id, "GetOrCreatePlateCutter");
            }
            // Previous id for this key.
            var id = Native.getCompTempChildByUsage(this.m_id, usage);
            // Point-outline cutter for the given part.
            var pl = m_scene.GetOrCreatePlateCutter(id, cuttee, ctrlPoints, thickness, side);
            // Runtime attach, then the usage is recorded.
            this.AddChild(pl, true, true);
            Native.useCompTempChild(this.m_id, pl.Id, usage);
            return pl;
        }
        /// <summary>
        /// 创建型钢切割体
        /// </summary>
        /// <param name="cutteePart">被切型钢</param>
        /// <param name="profile">型钢截面Guid</param>
        /// <param name="pos0">型钢在世界坐标系中起始位置</param>
        /// <param name="pos1">型钢在世界坐标系中中止位置</param>
        /// <param name="bRuntime">（用于特殊构件）是否设为运行时构件，如果是，则将存储子构件在构件中存储时标记为运行时构件</param>
        /// <returns></returns>
        public PartBase CreateBeamCutter(PartBase cutteePart, string profile, Vec3 pos0, Vec3 pos1, bool bRuntime)
        {
            // Profile and world end points go straight to the scene.
            var bc = m_scene.CreateBeamCutter(cutteePart, profile, pos0, pos1);
            // Attached with world placement kept.
            this.AddChild(bc, true, bRuntime);
            return bc;
        }
        /// <summary>
        /// 创建型钢切割体
        /// </summary>
        /// <param name="cutteePart">被切型钢</param>
        /// <param name="profile">型钢截面Guid</param>
        /// <param name="pos0">型钢在世界坐标系中起始位置</param>
        /// <param name="pos1">型钢在世界坐标系中中止位置</param>
        /// <param name="bRuntime">（用于特殊构件）是否设为运行时构件，如果是，则将存储子构件在构件中存储时标记为运行时构件</param>
        /// <returns></returns>
        public PartBase GetOrCreateBeamCutter(string usage, PartBase cutteePart, string profile, Vec3 pos0, Vec3 pos1)
        {
            // Seed "GetOrCreateBeamCutter" is used for missing keys.
            if (string.IsNullOrEmpty(usage))
            {
                usage = Native.genCompDefTempChildUsage(this.m_id, "GetOrCreateBeamCutter");
            }
            // Previous id for this key.
            var id = Native.getCompTempChildByUsage(this.m_id, usage);
            // A reused cutter is handed the current profile and end points.
            var bc = m_scene.GetOrCreateBeamCutter(id, cutteePart, profile, pos0, pos1);
            // Runtime attach, then the usage is recorded.
            this.AddChild(bc, true, true);
            Native.useCompTempChild(this.m_id, bc.Id, usage);
            return bc;
        }
        /// <summary>
        /// 创建辅助点
        /// </summary>
        /// <param name="pos"></param>
        /// <param name="bRuntime">是否为运行时构件</param>
        /// <returns></returns>
        public AuxiliaryPoint CreatePoint(Vec3 pos, bool bRuntime)
        {
            // The auxiliary point is created at a world position.
            var comp = m_scene.CreatePoint(pos);
            // Attaching keeps that world position.
            this.AddChild(comp, true, bRuntime);
            return comp;
        }
        /// <summary>
        /// 创建辅助点
        /// </summary>
        /// <param name="pos"></param>
        public AuxiliaryPoint GetOrCreatePoint(string usage, Vec3 pos)
        {
            // Seed "GetOrCreatePoint" is used for missing keys.
            if (string.IsNullOrEmpty(usage))
            {
                usage = Native.genCompDefTempChildUsage(this.m_id, "GetOrCreatePoint");
            }
            // Previous id for this key.
            var id = Native.getCompTempChildByUsage(this.m_id, usage);
            // Reuses or creates the point at pos.
            var comp = m_scene.GetOrCreatePoint(id, pos);
            // Runtime attach, then the usage is recorded.
            this.AddChild(comp, true, true);
            Native.useCompTempChild(this.m_id, comp.Id, usage);
            return comp;
        }
        /// <summary>
        /// 创建辅助线
        /// </summary>
        /// <param name="pos0"></param>
        /// <param name="pos1"></param>
        /// <param name="extend"></param>
        /// <param name="bRuntime">是否为运行时构件</param>
        /// <param name="color"></param>
        /// <returns></returns>
        public AuxiliaryLine CreateLine(Vec3 pos0, Vec3 pos1, double extend, System.Drawing.Color color, bool bRuntime)
        {
            // Extend and color go to the scene unchanged.
            var comp = m_scene.CreateLine(pos0, pos1, extend, color);
            // Attached with world placement kept.
            this.AddChild(comp, true, bRuntime);
            return comp;
        }
        /// <summary>
        /// 创建辅助线
        /// </summary>
        /// <param name="pos0"></param>
        /// <param name="pos1"></param>
        /// <param name="extend"></param>
        public AuxiliaryLine GetOrCreateLine(string usage, Vec3 pos0, Vec3 pos1, double extend, System.Drawing.Color color)
        {
            // Seed "GetOrCreateLine" is used for missing keys.
            if (string.IsNullOrEmpty(usage))
            {
                usage = Native.genCompDefTempChildUsage(this.m_id, "GetOrCreateLine");
            }
            // Previous id for this key.
            var id = Native.getCompTempChildByUsage(this.m_id, usage);
            // Reuses or creates the line with the current end points, extend and color.
            var comp = m_scene.GetOrCreateLine(id, pos0, pos1, extend, color);
            // Runtime attach, then the usage is recorded.
            this.AddChild(comp, true, true);
            Native.useCompTempChild(this.m_id, comp.Id, usage);
            return comp;
        }
        /// <summary>
        /// 创建辅助构件
        /// </summary>
        /// <param name="pl"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <param name="bRuntime">是否为运行时构件</param>
        /// <returns></returns>
        public AuxiliaryQuad CreateQuad(Plane pl, double width, double height, bool bRuntime)
        {
            // The quad is placed by the plane, with the given width and height.
            var comp = m_scene.CreateQuad(pl, width, height);
            // Attached with world placement kept.
            this.AddChild(comp, true, bRuntime);
            return comp;
        }

        /// <summary>
        /// 创建辅助构件
        /// </summary>
        /// <param name="pl"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        public AuxiliaryQuad GetOrCreateQuad(string usage, Plane pl, double width, double height)
        {
            // Seed "GetOrCreateQuad" is used for missing keys.
            if (string.IsNullOrEmpty(usage))
            {
                usage = Native.genCompDefTempChildUsage(this.m_id, "GetOrCreateQuad");
            }
            // Previous id for this key.
            var id = Native.getCompTempChildByUsage(this.m_id, usage);
            // Reuses or creates the quad.
            var comp = m_scene.GetOrCreateQuad(id, pl, width, height);
            // Runtime attach, then the usage is recorded.
            this.AddChild(comp, true, true);
            Native.useCompTempChild(this.m_id, comp.Id, usage);
            return comp;
        }
        /// <summary>
        /// 创建螺栓在哪组包构件到自身中。此处仅创建符合 prim 参数的构件
        /// 主件和次件从XML定义即可获取，无需解析。
        /// 螺栓个数依据primPos在xml定义即可计算
        /// </summary>
        /// <param name="prim"></param>
        /// <param name="mainPart"></param>
        /// <param name="subParts"></param>
        /// <param name="pos0"></param>
        /// <param name="pos1"></param>
        /// <param name="bRuntime"></param>
        [Obsolete("此方法已弃用，请使用不包含螺栓标准参数的CreateBoltGroup方法")]
        public BoltGroup CreateBoltGroup(PartBase main, PartBase sub,
            Vec3 pos0, Vec3 pos1, string standard, double size, uint sectFlags, bool bRuntime)
        {
            // Passes the explicit bolt standard, size and section flags through to the scene.
            var bg = m_scene.CreateBoltGroup(main, sub, pos0, pos1, standard, size, sectFlags);
            // Attached with world placement kept.
            this.AddChild(bg, true, bRuntime);
            return bg;
        }
        /// <summary>
        /// 创建螺栓在哪组包构件到自身中。此处仅创建符合 prim 参数的构件
        /// 主件和次件从XML定义即可获取，无需解析。
        /// 螺栓个数依据primPos在xml定义即可计算
        /// </summary>
        /// <param name="prim"></param>
        /// <param name="mainPart"></param>
        /// <param name="subParts"></param>
        /// <param name="pos0"></param>
        /// <param name="pos1"></param>
        /// <param name="bRuntime"></param>
        [Obsolete("此方法已弃用，请使用不包含螺栓标准参数的CreateBoltGroup方法")]
        public BoltGroup CreateBoltGroup(PartBase main, PartBase[] subs,
            Vec3 pos0, Vec3 pos1, string standard, double size, uint sectFlags, bool bRuntime)
        {
            // Same as the single-sub version, but with an array of sub parts.
            var bg = m_scene.CreateBoltGroup(main, subs, pos0, pos1, standard, size, sectFlags);
            // Attached with world placement kept.
            this.AddChild(bg, true, bRuntime);
            return bg;
        }
        /// <summary>
        ///
        /// </summary>
        /// <param name="main"></param>
        /// <param name="sub"></param>
        /// <param name="posStart"></param>
        /// <param name="posEnd"></param>
        /// <param name="bRuntime">（用于特殊构件）是否设为运行时构件，如果是，则将存储子构件在构件中存储时标记为运行时构件</param>
        [Obsolete("此方法已弃用，请使用GetOrCreateBoltGroup代替", false)]
        public BoltGroup CreateBoltGroup(PartBase main, PartBase sub, Vec3 posStart, Vec3 posEnd, bool bRuntime)
        {
            // Without standard arguments, so bolt parameters come from the scene's own defaults.
            var bg = m_scene.CreateBoltGroup(main, sub, posStart, posEnd);
            // Attached with world placement kept.
            this.AddChild(bg, true, bRuntime);
            return bg;
        }
        /// <summary>
        ///
        /// </summary>
        /// <param name="usage"></param>
        /// <param name="main"></param>
        /// <param name="sub"></param>
        /// <param name="posStart"></param>
        /// <param name="posEnd"></param>
        public BoltGroup GetOrCreateBoltGroup(string usage, PartBase main, PartBase sub, Vec3 posStart, Vec3 posEnd)
        {
            // Seed "GetOrCreateBoltGroup" is used for missing keys, and it is shared with the
            // multi-sub overload.
            if (string.IsNullOrEmpty(usage))
            {
                usage = Native.genCompDefTempChildUsage(this.m_id, "GetOrCreateBoltGroup");
            }
            // Previous id for this key.
            var id = Native.getCompTempChildByUsage(this.m_id, usage);
            // Reuses or creates a bolt group between one main part and one sub part.
            var bg = m_scene.GetOrCreateBoltGroup(id, main, sub, posStart, posEnd);
            // Runtime attach, then the usage is recorded.
            this.AddChild(bg, true, true);
            Native.useCompTempChild(this.m_id, bg.Id, usage);
            return bg;
        }
        /// <summary>
        /// Multi-sub form of the obsolete creator; the caller chooses bRuntime.
        /// </summary>
        [Obsolete("此方法已弃用，请使用GetOrCreateBoltGroup代替", false)]
        public BoltGroup CreateBoltGroup(PartBase main, PartBase[] subs, Vec3 posStart, Vec3 posEnd, bool bRuntime)
        {
            // The sub-part array goes to the scene unchanged.
            var bg = m_scene.CreateBoltGroup(main, subs, posStart, posEnd);
            this.AddChild(bg, true, bRuntime);
            return bg;
        }
        public BoltGroup GetOrCreateBoltGroup(string usage, PartBase main, PartBase[] subs, Vec3 posStart, Vec3 posEnd)
        {
            // A missing key is generated from the shared "GetOrCreateBoltGroup" seed.
            if (string.IsNullOrEmpty(usage))
            {
                usage = Native.genCompDefTempChildUsage(this.m_id, "GetOrCreateBoltGroup");
            }
            // Previous id for this key.
            var id = Native.getCompTempChildByUsage(this.m_id, usage);
            // Reuses or creates a bolt group spanning all given sub parts.
            var bg = m_scene.GetOrCreateBoltGroup(id, main, subs, posStart, posEnd);
            // Runtime attach, then the usage is recorded.
            this.AddChild(bg, true, true);
            Native.useCompTempChild(this.m_id, bg.Id, usage);
            return bg;
        }
        /// <summary>
        /// 此方法创建不带螺栓标准参数的螺栓孔，标准参数从XML文件中取
        /// 螺栓孔的存在依赖于螺栓规格读取，如果此方法创建不出实际几何效果的螺栓孔，请检查xml中的设置
        /// 创建的螺栓孔数目依赖于xml文件中的设置
        /// </summary>
        /// <param name="prim"></param>
        /// <param name="main"></param>
        /// <param name="sub"></param>
        /// <param name="pos0"></param>
        /// <param name="pos1"></param>
        /// <param name="bRuntime">（用于特殊构件）是否设为运行时构件，如果是，则将存储子构件在构件中存储时标记为运行时构件</param>
        [Obsolete("此方法已弃用，请使用GetOrCreateBoltHoles代替", false)]
        public BoltGroup CreateBoltHoles(PartBase main, PartBase sub, Vec3 posStart, Vec3 posEnd, bool bRuntime)
        {
            // Holes only; bolt parameters are left to the scene.
            var bg = m_scene.CreateBoltHoles(main, sub, posStart, posEnd);
            // Attached with world placement kept.
            this.AddChild(bg, true, bRuntime);
            return bg;
        }
        /// <summary>
        /// 此方法创建不带螺栓标准参数的螺栓孔，标准参数从XML文件中取
        /// 螺栓孔的存在依赖于螺栓规格读取，如果此方法创建不出实际几何效果的螺栓孔，请检查xml中的设置
        /// 创建的螺栓孔数目依赖于xml文件中的设置
        /// </summary>
        /// <param name="usage"></param>
        /// <param name="main"></param>
        /// <param name="sub"></param>
        /// <param name="posStart"></param>
        /// <param name="posEnd"></param>
        public BoltGroup GetOrCreateBoltHoles(string usage, PartBase main, PartBase sub, Vec3 posStart, Vec3 posEnd)
        {
            // Seed "GetOrCreateBoltHoles" is used for missing keys, and it is shared by both hole
            // overloads.
            if (string.IsNullOrEmpty(usage))
            {
                usage = Native.genCompDefTempChildUsage(this.m_id, "GetOrCreateBoltHoles");
            }
            // Previous id for this key.
            var id = Native.getCompTempChildByUsage(this.m_id, usage);
            // Reuses or creates holes between the main part and the sub part.
            var bg = m_scene.GetOrCreateBoltHoles(id, main, sub, posStart, posEnd);
            // Runtime attach, then the usage is recorded.
            this.AddChild(bg, true, true);
            Native.useCompTempChild(this.m_id, bg.Id, usage);
            return bg;
        }
        /// <summary>
        /// 此方法创建不带螺栓标准参数的螺栓孔，标准参数从XML文件中取
        /// 螺栓孔的存在依赖于螺栓规格读取，如果此方法创建不出实际几何效果的螺栓孔，请检查xml中的设置
        /// 创建的螺栓孔数目依赖于xml文件中的设置
        /// </summary>
        /// <param name="prim"></param>
        /// <param name="main"></param>
        /// <param name="sub"></param>
        /// <param name="pos0"></param>
        /// <param name="pos1"></param>
        /// <param name="bRuntime">（用于特殊构件）是否设为运行时构件，如果是，则将存储子构件在构件中存储时标记为运行时构件</param>
        [Obsolete("此方法已弃用，请使用GetOrCreateBoltHoles代替", false)]
        public BoltGroup CreateBoltHoles(PartBase main, PartBase[] subs, Vec3 posStart, Vec3 posEnd, bool bRuntime)
        {
            // Multi-sub hole creation; the caller chooses bRuntime.
            var bg = m_scene.CreateBoltHoles(main, subs, posStart, posEnd);
            // Attached with world placement kept.
            this.AddChild(bg, true, bRuntime);
            return bg;
        }
        /// <summary>
        /// 此方法创建不带螺栓标准参数的螺栓孔，标准参数从XML文件中取
        /// 螺栓孔的存在依赖于螺栓规格读取，如果此方法创建不出实际几何效果的螺栓孔，请检查xml中的设置
        /// 创建的螺栓孔数目依赖于xml文件中的设置
        /// </summary>
        /// <param name="usage"></param>
        /// <param name="main"></param>
        /// <param name="subs"></param>
        /// <param name="pos0"></param>
        /// <param name="pos1"></param>
        public BoltGroup GetOrCreateBoltHoles(string usage, PartBase main, PartBase[] subs, Vec3 posStart, Vec3 posEnd)
        {
            // Shares the "GetOrCreateBoltHoles" seed with the single-sub overload.
            if (string.IsNullOrEmpty(usage))
            {
                usage = Native.genCompDefTempChildUsage(this.m_id, "GetOrCreateBoltHoles");
            }
            // Previous id for this key.
            var id = Native.getCompTempChildByUsage(this.m_id, usage);
            // Reuses or creates holes across all the sub parts.
            var bg = m_scene.GetOrCreateBoltHoles(id, main, subs, posStart, posEnd);
            // Runtime attach, then the usage is recorded.
            this.AddChild(bg, true, true);
            Native.useCompTempChild(this.m_id, bg.Id, usage);
            return bg;
        }

        /// <summary>
        ///
        /// </summary>
        /// <param name="main"></param>
        /// <param name="sub"></param>
        /// <param name="autoWeldPos"></param>
        /// <param name="bRuntime">（用于特殊构件）是否设为运行时构件，如果是，则将存储子构件在构件中存储时标记为运行时构件</param>
        [Obsolete("此方法已弃用，请使用GetOrCreateAutoWeld代替", false)]
        public Weld CreateAutoWeld(PartBase main, PartBase sub, Define.SpaceAxis autoWeldPos, bool bRuntime)
        {
            // The weld position is given as an axis enum.
            var w = m_scene.CreateAutoWeld(main, sub, autoWeldPos);
            // Attached with world placement kept.
            this.AddChild(w, true, bRuntime);
            return w;
        }
        /// <summary>
        ///
        /// </summary>
        /// <param name="usage"></param>
        /// <param name="main"></param>
        /// <param name="sub"></param>
        /// <param name="autoWeldPos"></param>
        public Weld GetOrCreateAutoWeld(string usage, PartBase main, PartBase sub, Define.SpaceAxis autoWeldPos)
        {
            // Seed "GetOrCreateAutoWeld" is used for missing keys, and it is shared with the
            // direction-vector overload.
            if (string.IsNullOrEmpty(usage))
            {
                usage = Native.genCompDefTempChildUsage(this.m_id, "GetOrCreateAutoWeld");
            }
            // Previous id for this key.
            var id = Native.getCompTempChildByUsage(this.m_id, usage);
            // Axis-based auto weld.
            var w = m_scene.GetOrCreateAutoWeld(id, main, sub, autoWeldPos);
            // Runtime attach, then the usage is recorded.
            this.AddChild(w, true, true);
            Native.useCompTempChild(this.m_id, w.Id, usage);
            return w;
        }
        /// <summary>
        ///
        /// </summary>
        /// <param name="usage"></param>
        /// <param name="main"></param>
        /// <param name="sub"></param>
        /// <param name="autoWeldDir">autoWeldDir：标识自动焊接的方向的右手坐标系</param>
        /// <returns></returns>
        public Weld GetOrCreateAutoWeld(string usage, PartBase main, PartBase sub, Vec3 autoWeldDir)
        {
            // Same seed as the axis overload.
            if (string.IsNullOrEmpty(usage))
            {
                usage = Native.genCompDefTempChildUsage(this.m_id, "GetOrCreateAutoWeld");
            }
            // Previous id for this key.
            var id = Native.getCompTempChildByUsage(this.m_id, usage);
            // The weld direction is given as a vector instead of an axis enum.
            var w = m_scene.GetOrCreateAutoWeld(id, main, sub, autoWeldDir);
            // Runtime attach, then the usage is recorded.
            this.AddChild(w, true, true);
            Native.useCompTempChild(this.m_id, w.Id, usage);
            return w;
        }
        /// <summary>
        ///
        /// </summary>
        /// <param name="main"></param>
        /// <param name="sub"></param>
        /// <param name="ctrlPoints"></param>
        /// <param name="bRuntime">（用于特殊构件）是否设为运行时构件，如果是，则将存储子构件在构件中存储时标记为运行时构件</param>
        [Obsolete("此方法已弃用，请使用GetOrCreatePolyWeld代替", false)]
        public Weld CreatePolyWeld(PartBase main, PartBase sub, Vec3[] ctrlPoints, bool bRuntime)
        {
            // The weld path follows the given control points.
            var w = m_scene.CreatePolyWeld(main, sub, ctrlPoints);
            // Attached with world placement kept.
            this.AddChild(w, true, bRuntime);
            return w;
        }
        /// <summary>
        /// Usage-keyed polyline weld; the control points are handed to the scene again on every
        /// call.
        /// </summary>
        public Weld GetOrCreatePolyWeld(string usage, PartBase main, PartBase sub, Vec3[] ctrlPoints)
        {
            // Seed "GetOrCreatePolyWeld" is used for missing keys.
            if (string.IsNullOrEmpty(usage))
            {
                usage = Native.genCompDefTempChildUsage(this.m_id, "GetOrCreatePolyWeld");
            }
            // Previous id for this key.
            var id = Native.getCompTempChildByUsage(this.m_id, usage);
            // Reuses or creates the weld along ctrlPoints.
            var w = m_scene.GetOrCreatePolyWeld(id, main, sub, ctrlPoints);
            // Runtime attach, then the usage is recorded.
            this.AddChild(w, true, true);
            Native.useCompTempChild(this.m_id, w.Id, usage);
            return w;
        }

        /// <summary>
        /// 创建连接件构件，如果创建失败返回NULL
        /// 创建失败时不应该生成占位建筑物。
        /// </summary>
        /// <param name="prim"></param>
        /// <param name="main"></param>
        /// <param name="sub"></param>
        public ConnectionComponent GetOrCreateConnectionComponent(string usage, Guid compGuid, long mainPartId, long[] subPartIds, DObject fieldProps)
        {
            // Seed "GetOrCreateConnectionComponent" is used for missing keys.
            if (string.IsNullOrEmpty(usage))
            {
                usage = Native.genCompDefTempChildUsage(this.m_id, "GetOrCreateConnectionComponent");
            }
            // Previous id for this key.
            var id = Native.getCompTempChildByUsage(this.m_id, usage);
            // The component type comes from compGuid, its targets from the part ids, and its
            // parameters from fieldProps.
            var obj = m_scene.GetOrCreateConnectionComponent(id, compGuid, mainPartId, subPartIds, fieldProps);
            // A null result returns early, with nothing attached and no usage recorded.
            if (obj == null)
                return null;
            // Nested components are attached like parts, as runtime children with their world
            // placement kept.
            this.AddChild(obj, true, true);
            // Recorded only for a component that was actually produced.
            Native.useCompTempChild(this.m_id, obj.Id, usage);
            return obj;
        }
        /// <summary>
        /// 创建零部件构件，如果创建失败返回NULL
        /// 创建失败时不应该生成占位建筑物。
        /// </summary>
        /// <param name="prim"></param>
        /// <param name="main"></param>
        /// <param name="sub"></param>
        public DetailComponent GetOrCreateDetailComponent(string usage, Guid compGuid, long mainPartId, DObject fieldProps)
        {
            // Seed "GetOrCreateDetailComponent" is used for missing keys, and it is shared with
            // the tagPos overload.
            if (string.IsNullOrEmpty(usage))
            {
                usage = Native.genCompDefTempChildUsage(this.m_id, "GetOrCreateDetailComponent");
            }
            // Previous id for this key.
            var id = Native.getCompTempChildByUsage(this.m_id, usage);
            // Detail component on a single main part.
            var obj = m_scene.GetOrCreateDetailComponent(id, compGuid, mainPartId, fieldProps);
            // Null exits before attach and before usage recording.
            if (obj == null)
                return null;
            // Runtime attach, then the usage is recorded.
            this.AddChild(obj, true, true);
            Native.useCompTempChild(this.m_id, obj.Id, usage);
            return obj;
        }
		/// <summary>
		/// 根据构件/部件的GUID获取零部件构件
		/// </summary>
		/// <param name="usage"></param>
		/// <param name="compGuid"></param>
		/// <param name="tagPos"></param>
		/// <param name="mainPartId"></param>
		/// <param name="fieldProps"></param>
		/// <returns></returns>
		public DetailComponent GetOrCreateDetailComponent(string usage, Guid compGuid, Vec3 tagPos, long mainPartId, DObject fieldProps)
        {
            // Same seed as the overload without tagPos.
            if (string.IsNullOrEmpty(usage))
            {
                usage = Native.genCompDefTempChildUsage(this.m_id, "GetOrCreateDetailComponent");
            }
            // Previous id for this key.
            var id = Native.getCompTempChildByUsage(this.m_id, usage);
            // Also passes tagPos to the scene, where the other overload has none.
            var obj = m_scene.GetOrCreateDetailComponent(id, compGuid, tagPos, mainPartId, fieldProps);
            // Null exits before attach and before usage recording.
            if (obj == null)
                return null;
            // Runtime attach, then the usage is recorded.
            this.AddChild(obj, true, true);
            Native.useCompTempChild(this.m_id, obj.Id, usage);
            return obj;
        }
        /// <summary>
        /// 创建自定义构件，如果创建失败返回NULL
        /// 创建失败时不应该生成占位建筑物。
        /// </summary>
        /// <param name="prim"></param>
        /// <param name="main"></param>
        /// <param name="sub"></param>
        public CustomComponent GetOrCreateCustomComponent(string usage, Guid compGuid, long[] targetObjectIds, DObject fieldProps)
        {
            // Seed "GetOrCreateCustomComponent" is used for missing keys.
            if (string.IsNullOrEmpty(usage))
            {
                usage = Native.genCompDefTempChildUsage(this.m_id, "GetOrCreateCustomComponent");
            }
            // Previous id for this key.
            var id = Native.getCompTempChildByUsage(this.m_id, usage);
            // Targets are arbitrary object ids rather than a main part and sub parts.
            var obj = m_scene.GetOrCreateCustomComponent(id, compGuid, targetObjectIds, fieldProps);
            // Null exits before attach and before usage recording.
            if (obj == null)
                return null;
            // Runtime attach, then the usage is recorded.
            this.AddChild(obj, true, true);
            Native.useCompTempChild(this.m_id, obj.Id, usage);
            return obj;
        }
        /// <summary>
        /// Extends the base sync so that each successful sync invalidates the Children cache.
        /// </summary>
        protected override bool _sync()
        {
            // On base failure, it returns false and leaves m_childDirty untouched, so Children
            // keeps its current cache.
            if (base._sync() == false)
                return false;
            // Marked dirty on every successful sync, whether or not the children changed, so the
            // next Children read asks the native tree again.
            m_childDirty = true;
            // Reports success, as the base did.
            return true;
        }
    }
}
