// Stand-in for the CAD's engine (Core.dll): components and the plug-ins that build them, prebuilts,
// the config stores, controllers and the document's text getters.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using IxmeNia.Geometry;
using IxmeNia.STC;
using IxmeNia.STC.Object3D;
using IxmeNia.STC.Plugins;
using IxmeNia.Util;
using OT = IxmeNia.STC.Define.ObjectType;

namespace IFWrapper
{
    public static partial class WrapperInterface
    {
        static readonly List<ComponentPlugin> s_plugins = new List<ComponentPlugin>();
        static readonly Dictionary<string, DObject> s_globalCfgs = new Dictionary<string, DObject>();
        static readonly Dictionary<string, DObject> s_ctrls = new Dictionary<string, DObject>();
        static readonly List<string> s_activeCtrls = new List<string>();

        /// <summary>A loaded component plug-in: creating or refreshing its components runs it.</summary>
        public static void RegisterPlugin(ComponentPlugin plugin) { s_plugins.Add(plugin); }

        static ComponentPlugin PluginOf(Guid g) { return s_plugins.FirstOrDefault(p => p.Guid == g); }

        // ---- components ----

        static long NewComp(OT type, Guid guid, DObject props)
        {
            var c = New(focusedScene(), type);
            c.Props["cfg_guid"] = guid;
            // Without a reference point a detail sits at the start of its main part.
            var main = Live(props.GetLong("main", -1));
            if (type == OT.DetailComponent && !props.ContainsKey("ref_point") && main != null)
                SetCtrlPoints(c, WorldPoints(main).Take(1).ToArray(), null);
            Apply(c, props);
            if (props.GetBool("invoke_instance_create")) invokeComponentCreated(c.Id, null);
            return c.Id;
        }

        public static long createCompConnection(Guid compGuid, DObject props) { return NewComp(OT.ConnectionComponent, compGuid, props); }
        public static long createCompDetail(Guid compGuid, DObject props) { return NewComp(OT.DetailComponent, compGuid, props); }
        public static long createCompCustom(Guid compGuid, DObject props) { return NewComp(OT.CustomComponent, compGuid, props); }
        public static void initCompDetail(long compId, DObject args) { modifyObjectByPlugin(compId, args); }

        public static void invokeComponentCreated(long compId, DObject fieldProps)
        {
            var c = Live(compId);
            if (fieldProps != null) c.Props["inst_var_vals"] = Deep(fieldProps);
            var plugin = PluginOf((Guid)c.Props["cfg_guid"]);
            if (plugin != null) plugin.OnInstanceCreate(STC.Document.GetObject(compId) as ComponentBase, null);
            refreshCompNow(compId);
        }

        // A reset drops the generated children, so the next run builds them afresh.
        static void ResetComp(Obj c)
        {
            foreach (var ch in LiveObjs.Where(x => x.Ref("parent") == c.Id && x.Props.GetBool("comp_temp")).ToList()) Dispose(ch);
            c.Usage.Clear();
        }

        /// <summary>Removes the component's generated children, then runs its plug-in.</summary>
        public static bool refreshCompNow(long compId)
        {
            var c = Live(compId);
            var plugin = c == null ? null : PluginOf((Guid)c.Props["cfg_guid"]);
            var comp = STC.Document.GetObject(compId) as ComponentBase;
            if (plugin == null || comp == null) return false;
            ResetComp(c);
            c.UsageCalls.Clear();
            bool ok = plugin.OnInstanceWillRun(comp) && plugin.OnInstanceRun(comp, -1);
            Touch(c);
            return ok;
        }

        public static string genCompDefTempChildUsage(long compId, string fnName)
        {
            var c = O(compId);
            int n;
            c.UsageCalls.TryGetValue(fnName, out n);
            c.UsageCalls[fnName] = n + 1;
            return fnName + "#" + n;
        }

        public static long getCompTempChildByUsage(long compId, string usage)
        {
            long id;
            return O(compId).Usage.TryGetValue(usage, out id) && Live(id) != null ? id : -1;
        }

        public static bool useCompTempChild(long compId, long childId, string usage)
        {
            var c = O(compId);
            c.Usage[usage] = childId;
            O(childId).Props["usage_in_comp"] = usage;
            return true;
        }

        public static object compVar(long compId, string varName) { return Deep(O(compId).Props.GetDObject("inst_var_vals", DObject.EMPTY).Get(varName, null)); }

        // The config of a component is its registered plug-in.
        public static string compCfgType(Guid g) { var p = PluginOf(g); return p is DetailCompPlugin ? "detail" : p is ConnectionCompPlugin ? "connection" : p is CustomCompPlugin ? "custom" : ""; }
        public static string compCfgName(Guid g) { var p = PluginOf(g); return p == null ? "" : Path.GetFileNameWithoutExtension(p.FilePath); }
        public static string compCfgPath(Guid g) { var p = PluginOf(g); return p == null ? "" : p.FilePath; }
        public static int compCfgNumber(Guid g) { return s_plugins.FindIndex(p => p.Guid == g) + 1; }
        public static string compCfgGroup(Guid g) { return ""; }
        public static string compCfgKeyword(Guid g) { return ""; }
        public static string compCfgDesc(Guid g) { return ""; }
        public static string compCfgShortDesc(Guid g) { return ""; }
        public static void setCurCompCfg(Guid g) { s_doc.CurCompCfg = g; }
        public static string compEditCfgName() { return compCfgName(s_doc.CurCompCfg); }
        public static string compEditCfgPath() { return compCfgPath(s_doc.CurCompCfg); }
        public static string compEditCfgOrgPath() { return compCfgPath(s_doc.CurCompCfg); }
        public static void clearCompEditVars() { s_doc.CurCompCfg = Guid.Empty; }

        /// <summary>What the scene listeners were sent (scene, message, arguments), oldest first.</summary>
        public static readonly List<Tuple<long, Define.Message, DObject>> SceneMessages = new List<Tuple<long, Define.Message, DObject>>();

        public static void invokeSceneListeners(long sceneId, Define.Message msg, DObject args) { SceneMessages.Add(Tuple.Create(sceneId, msg, (DObject)Deep(args))); }

        // ---- prebuilts: an assembly holds its main part and the parts joined to it ----

        static Obj PreBuiltOf(Obj o)
        {
            var pb = Live(o.Ref("prebuilt_id"));
            if (pb != null) return pb;
            pb = New(o.Scene, OT.Assembly);
            pb.Props["main_id"] = o.Id;
            o.Props["prebuilt_id"] = pb.Id;
            Touch(o);
            return pb;
        }

        static void Join(Obj pb, Obj sub)
        {
            Touch(sub);
            sub.Props["prebuilt_id"] = pb.Id;
            Touch(sub);
        }

        public static bool initPartPrebuilt(long partId) { var o = Live(partId); if (o != null) PreBuiltOf(o); return o != null; }

        public static void setObjToPreBuiltMain(long id)
        {
            var pb = Live(O(id).Ref("prebuilt_id"));
            if (pb != null) { pb.Props["main_id"] = id; Touch(pb); }
        }

        public static bool addSubsToPreBuilt(long dstId, IntPtr subIds, int n)
        {
            var ids = Ids(subIds, n);
            var dst = Live(dstId);
            if (dst == null) return false;
            var pb = dst.Type == OT.Assembly || dst.Type == OT.CastUnit ? dst : PreBuiltOf(dst);
            foreach (var s in ids.Select(Live).Where(s => s != null)) Join(pb, s);
            return true;
        }

        // Reassembling joins each prebuilt link's sub to its main's prebuilt.
        public static void reassembleScene(long sceneId)
        {
            foreach (var l in LiveObjs.Where(l => l.Scene == sceneId && l.Type == OT.PreBuiltLink).ToList())
            {
                Obj main = Live(l.Ref("main")), sub = Live(l.Ref("sub"));
                if (main != null && sub != null) Join(PreBuiltOf(main), sub);
            }
        }

        public static int phaseId2No(int id) { return id; }
        public static int phaseNo2Id(int no) { return no; }
        public static long sceneRvtId(long sceneId) { return sceneId; }
        /// <summary>How many rvt (undo) queues are open; what happens inside one is one undo step.</summary>
        public static int RvtQueueDepth { get; private set; }
        public static void beginRvtQueue(long rvtId) { RvtQueueDepth++; }
        public static void endRvtQueue(long rvtId) { RvtQueueDepth--; }
        public static void tempShowInDepthVisViews(long objId, bool refSrcs, long ignoreViewId) { }

        // ---- document options and config stores ----

        public static DObject options() { return (DObject)Deep(s_doc.Options); }
        public static object options(string key) { return Deep(s_doc.Options.Get(key, null)); }
        // Nothing in the SDK sets component preferences, so a document has none.
        public static DObject compPrefs() { return new DObject(); }

        static Dictionary<string, DObject> Cfgs(bool global) { return global ? s_globalCfgs : s_doc.Cfgs; }
        static DObject GetCfg(bool global, string type, string name) { DObject d; return Cfgs(global).TryGetValue(type + "\n" + name, out d) ? (DObject)Deep(d) : null; }
        static void SetCfg(bool global, string type, string name, DObject data) { Cfgs(global)[type + "\n" + name] = (DObject)Deep(data); }
        static bool DeleteCfg(bool global, string type, string name) { return Cfgs(global).Remove(type + "\n" + name); }
        static string[] CfgNames(bool global, string type) { return Cfgs(global).Keys.Where(k => k.StartsWith(type + "\n")).Select(k => k.Substring(type.Length + 1)).ToArray(); }

        public static DObject getCommonCfg(string type, string name) { return GetCfg(false, type, name); }
        public static DObject getGlobalCommonCfg(string type, string name) { return GetCfg(true, type, name); }
        public static void setCommonCfg(string type, string name, DObject data, bool save, bool notify) { SetCfg(false, type, name, data); }
        public static void setGlobalCommonCfg(string type, string name, DObject data, bool save, bool notify) { SetCfg(true, type, name, data); }
        public static bool deleteCommonCfg(string type, string name, bool save) { return DeleteCfg(false, type, name); }
        public static bool deleteGlobalCommonCfg(string type, string name, bool save) { return DeleteCfg(true, type, name); }
        public static string[] getCommonCfgsByType(string type, bool b) { return CfgNames(false, type); }
        public static string[] getGlobalCommonCfgsByType(string type, bool b) { return CfgNames(true, type); }

        // ---- controllers: their settings, and the active ones, latest first ----

        static DObject Ctrl(string name)
        {
            DObject c;
            if (!s_ctrls.TryGetValue(name, out c)) s_ctrls[name] = c = new DObject();
            return c;
        }

        public static void activateControllerPluginProxy(string name, int temporality, int uiLayer)
        {
            Ctrl(name)["temporality"] = temporality;
            Ctrl(name)["ui_layer"] = uiLayer;
            s_activeCtrls.Remove(name);
            s_activeCtrls.Insert(0, name);
            // The plug-in proxy controller hands its events to the SDK's active controller.
            Controller.ActiveController.OnActive(new DObject());
        }

        /// <summary>A controller's settings as the SDK sent them (snap, sel_mode, pick_and, pick_or, pick_mode, tip, cursor).</summary>
        public static DObject ControllerState(string name) { return (DObject)Deep(Ctrl(name)); }

        public static void deactivateController(string name) { s_activeCtrls.Remove(name); }
        public static void quitController(string name) { s_activeCtrls.Remove(name); }
        public static string controller(int slot) { return slot >= 0 && slot < s_activeCtrls.Count ? s_activeCtrls[slot] : ""; }
        public static void ctrlBeginSnap(string name, Define.SnapTarget target) { Ctrl(name)["snap"] = target; }
        public static void ctrlSetSelMode(string name, Define.SelectorMode mode) { Ctrl(name)["sel_mode"] = mode; }
        public static void ctrlSetTmpPickAndFlag(string name, uint flags) { Ctrl(name)["pick_and"] = flags; }
        public static void ctrlSetTmpPickOrFlag(string name, uint flags) { Ctrl(name)["pick_or"] = flags; }
        public static void ctrlSetTmpPickMode(string name, Define.PickMode mode) { Ctrl(name)["pick_mode"] = mode; }
        public static void ctrlSetTip(string name, string tip) { Ctrl(name)["tip"] = tip; }
        public static void ctrlSetCursor(string name, Define.MouseCursor cursor) { Ctrl(name)["cursor"] = cursor; }

        /// <summary>What the user picked is the focused scene's selection, less the excluded ids.</summary>
        public static long[] ctrlPickObjs(string name, bool ctrl, bool alt, bool shift, bool b0, bool b1, long[] exclude, bool b2)
        {
            return curObjIds(focusedScene()).Except(exclude ?? new long[0]).ToArray();
        }

        // ---- text getters of the app and the document ----

        public static string exePath() { return AppDomain.CurrentDomain.BaseDirectory; }
        public static string appDataPath() { return Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData); }
        public static string documentPath() { return s_doc.Path; }
        public static string documentEnv() { return ""; }
        public static string multiUserToken() { return ""; }
        public static string getPickObjFilterCfg() { return ""; }
        public static string getDrPickFilter() { return ""; }
        public static string projBaseDir() { return s_doc.Path == "" ? "" : Path.GetDirectoryName(s_doc.Path); }
    }
}
