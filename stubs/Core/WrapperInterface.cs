// Stand-in for the CAD's engine (Core.dll): one in-memory model of the open document, its scenes
// and objects, answering the SDK from what the SDK handed in. Not the engine itself.
using System;
using System.Collections.Generic;
using System.Linq;
using IxmeNia.Geometry;
using IxmeNia.STC;
using IxmeNia.Util;
using OT = IxmeNia.STC.Define.ObjectType;

namespace IFWrapper
{
    public static partial class WrapperInterface
    {
        class Obj
        {
            public long Id, Scene, Counter;
            public OT Type;
            public bool Disposed;
            public DObject Props = new DObject();
            public Dictionary<string, long> Usage = new Dictionary<string, long>();
            public Dictionary<string, int> UsageCalls = new Dictionary<string, int>();
            public long Ref(string key) { return Props.GetLong(key, -1); }
        }

        class Doc
        {
            public string Path = "";
            public DObject Options = new DObject();
            public Dictionary<string, DObject> Cfgs = new Dictionary<string, DObject>();
            public List<Obj> Objs = new List<Obj>();
            public List<long>[] Selection = { new List<long>(), new List<long>() };
            public Mat43[] WorkAxes = { Mat43.IDENTITY, Mat43.IDENTITY };
            public Guid CurCompCfg = Guid.Empty;
        }

        static Doc s_doc = new Doc();
        static long s_counter;

        /// <summary>Opens a document: a fresh model with the default options.</summary>
        public static void OpenDocument(string path)
        {
            Start();
            s_doc = new Doc { Path = path, Options = DefaultOptions() };
            STC.OnDocumentOpen(path);
        }

        // Plain default options: lengths in mm, angles in degrees, material values shown in kg/m3
        // and N/mm2, and the catalogue's default bolt.
        static DObject DefaultOptions()
        {
            return new DObject { { "unit_model_dist", "mm" }, { "unit_model_angl", "deg" }, { "unit_mtrl_density", "kg/m3" }, { "unit_mtrl_modulus", "n/mm2" },
                { "unit_mtrl_ratio", "ratio_decimal" }, { "unit_mtrl_thermal_coeff", "1/k" },
                { "bolt_def_standard", Catalogue.DefaultBoltStandard }, { "bolt_def_size", Catalogue.DefaultBoltSize } };
        }

        public static void CloseDocument()
        {
            s_doc = new Doc();
            STC.OnDocumentClose();
        }

        static Obj O(long id) { return id >= 0 && id < s_doc.Objs.Count ? s_doc.Objs[(int)id] : null; }
        static Obj Live(long id) { var o = O(id); return o != null && !o.Disposed ? o : null; }
        static IEnumerable<Obj> LiveObjs { get { return s_doc.Objs.Where(o => !o.Disposed); } }

        static Obj New(long scene, OT type)
        {
            var o = new Obj { Id = s_doc.Objs.Count, Scene = scene, Type = type };
            o.Props["guid"] = Guid.NewGuid();
            s_doc.Objs.Add(o);
            Touch(o);
            return o;
        }

        // A change shows on the object's counter and on the counters of the objects that list it.
        static void Touch(Obj o)
        {
            o.Counter = ++s_counter;
            foreach (var k in new[] { "owner", "parent", "prebuilt_id" })
            {
                var r = O(o.Ref(k));
                if (r != null) r.Counter = ++s_counter;
            }
        }

        static object Deep(object v)
        {
            var d = v as DObject;
            if (d != null)
            {
                var c = new DObject();
                foreach (var kv in d) c[kv.Key] = Deep(kv.Value);
                return c;
            }
            var a = v as DObject[];
            if (a != null) return a.Select(x => (DObject)Deep(x)).ToArray();
            return v is Array ? ((Array)v).Clone() : v;
        }

        static DObject WT(Obj o) { return o.Props.GetDObject("work_transform", null) ?? new DObject(); }
        static Mat43 MatOf(DObject p, string key) { object v; return p.TryGetValue(key, out v) && v is Mat43 ? (Mat43)v : Mat43.IDENTITY; }
        static Mat43 ParentW(Obj o) { var p = Live(o.Ref("parent")); return p == null ? Mat43.IDENTITY : World(p); }
        static Mat43 ObjW(Obj o) { return ParentW(o) * MatOf(o.Props, "mat_obj"); }
        static Mat43 Local(Obj o) { return ParentW(o).Inverse() * World(o); }
        // The frame an object's local points and its top are given in; World (Parts.cs) is this but for a beam.
        static Mat43 WorkW(Obj o) { return ObjW(o) * MatOf(WT(o), "work_axis"); }

        static long[] CtrlIds(Obj o) { return LiveObjs.Where(c => c.Ref("owner") == o.Id).Select(c => c.Id).ToArray(); }
        static Vec3 Pos(long ctrlId) { return (Vec3)O(ctrlId).Props["pos"]; }
        static Vec3[] WorldPoints(Obj o) { var m = ObjW(o); return CtrlIds(o).Select(c => m * Pos(c)).ToArray(); }

        static void Apply(Obj o, DObject p)
        {
            Touch(o);
            if (p == null) return;
            foreach (var kv in p)
            {
                switch (kv.Key)
                {
                    case "ctrl_points": case "ctrl_points_w": case "ctrl_point_props": case "ref_point":
                    case "reset": case "reset_bolts": case "refresh_weld": case "clear_ui_props": case "invoke_instance_create":
                        break;
                    case "work_transform":
                        var wt = o.Props.GetOrCreate("work_transform");
                        foreach (var w in (DObject)kv.Value) wt[w.Key] = Deep(w.Value);
                        break;
                    case "ui_props":
                        if (p.GetBool("clear_ui_props") || o.Props.GetDObject("ui_props", null) == null) o.Props["ui_props"] = Deep(kv.Value);
                        else foreach (var u in (DObject)kv.Value) o.Props.GetDObject("ui_props")[u.Key] = Deep(u.Value);
                        break;
                    default:
                        o.Props[kv.Key] = Deep(kv.Value);
                        break;
                }
            }
            // Local points are given in the work axis, world points in the world; both are kept in
            // the object's own frame.
            var wa = MatOf(WT(o), "work_axis");
            var pts = p.Get("ctrl_points", null) as Vec3[];
            if (pts != null) SetCtrlPoints(o, pts.Select(v => wa * v).ToArray(), null);
            pts = p.Get("ctrl_points_w", null) as Vec3[] ?? (p.ContainsKey("ref_point") ? new[] { (Vec3)p["ref_point"] } : null);
            if (pts != null) { var inv = ObjW(o).Inverse(); SetCtrlPoints(o, pts.Select(v => inv * v).ToArray(), null); }
            var cpp = p.Get("ctrl_point_props", null) as DObject[];
            if (cpp != null) SetCtrlPoints(o, cpp.Select(c => wa * (Vec3)c["pos"]).ToArray(), cpp.Select(c => c.GetInt("elevation")).ToArray());
            if (p.GetBool("reset")) ResetComp(o);
            if (p.GetBool("reset_bolts")) ResetBolts(o);
            Touch(o);
        }

        static void SetCtrlPoints(Obj o, Vec3[] pos, int[] elevation)
        {
            var ids = CtrlIds(o);
            for (int i = 0; i < Math.Max(ids.Length, pos.Length); i++)
            {
                if (i >= pos.Length) { Dispose(O(ids[i])); continue; }
                var c = i < ids.Length ? O(ids[i]) : New(o.Scene, elevation != null ? OT.CtrlPointElevation
                    : o.Type == OT.SteelPlate || o.Type == OT.ConcreteSlab || o.Type == OT.SteelPolyBeam
                    || o.Type == OT.ConcreteStripBeam || o.Type == OT.ConcretePanel ? OT.CtrlPointChamfer : OT.CtrlPointCorner);
                c.Props["owner"] = o.Id;
                c.Props["pos"] = pos[i];
                if (elevation != null) c.Props["elevation"] = elevation[i];
                Touch(c);
            }
        }

        // A bolt group lays out one bolt per grid node of its X and Y strides, from its first
        // control point along the line to the second.
        static void ResetBolts(Obj g)
        {
            foreach (var b in LiveObjs.Where(b => b.Ref("parent") == g.Id && b.Type == OT.Bolt).ToList()) Dispose(b);
            var ids = CtrlIds(g);
            if (ids.Length < 2) return;
            Vec3 p0 = Pos(ids[0]), x = (Pos(ids[1]) - p0).Normalize(), y = Vec3.AXIS_Z.Cross(x);
            y = (y.Length > 0.001 ? y : Vec3.AXIS_Y.Cross(x)).Normalize();
            var inv = MatOf(WT(g), "work_axis").Inverse();
            double[] sx = g.Props.GetDoubleArr("array_strideX") ?? new double[1], sy = g.Props.GetDoubleArr("array_strideY") ?? new double[1];
            double dx = 0;
            for (int i = 0; i < sx.Length; i++)
            {
                dx += sx[i];
                double dy = 0;
                for (int j = 0; j < sy.Length; j++)
                {
                    dy += sy[j];
                    var b = New(g.Scene, OT.Bolt);
                    b.Props["parent"] = g.Id;
                    b.Props["shape_idx"] = i * sy.Length + j;
                    b.Props["mat_obj"] = Mat43.T(inv * (p0 + x * dx + y * dy));
                    Touch(b);
                }
            }
        }

        static void Dispose(Obj o)
        {
            if (o == null || o.Disposed) return;
            o.Disposed = true;
            Touch(o);
            foreach (var s in s_doc.Selection) s.Remove(o.Id);
            foreach (var c in LiveObjs.Where(c => c.Ref("owner") == o.Id || c.Ref("parent") == o.Id).ToList()) Dispose(c);
        }

        // ---- scenes, selection, objects ----

        public static long focusedScene() { return s_doc.Path == "" ? -1 : 0; }
        public static long focusedViewId() { return -1; }
        public static long objScene(long id) { var o = O(id); return o == null ? -1 : o.Scene; }
        public static OT objType(long sceneId, long id) { var o = O(id); return o == null || o.Scene != sceneId ? OT.None : o.Type; }
        public static bool objDisposed(long sceneId, long id) { var o = O(id); return o == null || o.Disposed; }
        public static long objModifyCounter(long sceneId, long id) { var o = O(id); return o == null ? -1 : o.Counter; }
        public static long[] sceneObjIds(long sceneId) { return LiveObjs.Where(o => o.Scene == sceneId).Select(o => o.Id).ToArray(); }
        public static long[] sceneObjIds(long sceneId, OT type) { return LiveObjs.Where(o => o.Scene == sceneId && o.Type == type).Select(o => o.Id).ToArray(); }
        public static long[] curObjIds(long sceneId) { return s_doc.Selection[sceneId].ToArray(); }

        public static void setSceneCurs(IntPtr ids, int n)
        {
            var a = Ids(ids, n);
            var scene = n > 0 ? objScene(a[0]) : focusedScene();
            s_doc.Selection[scene] = a.Where(id => Live(id) != null).ToList();
        }

        public static Mat43 workAxis(long sceneId) { return s_doc.WorkAxes[sceneId]; }
        public static void setWorkAxis(long sceneId, Mat43 m) { s_doc.WorkAxes[sceneId] = m; }

        public static long createObject(long sceneId, OT type, DObject args)
        {
            var o = New(sceneId, type);
            Apply(o, args);
            return o.Id;
        }

        public static void modifyObjectByPlugin(long id, DObject props) { var o = Live(id); if (o != null) Apply(o, props); }

        public static bool deleteObjs(long[] ids)
        {
            var live = ids.Select(Live).Where(o => o != null).ToList();
            live.ForEach(Dispose);
            return live.Count > 0;
        }

        public static long[] objChildIds(long sceneId, long id)
        {
            return LiveObjs.Where(c => c.Ref("parent") == id || c.Ref("prebuilt_id") == id).Select(c => c.Id).ToArray();
        }

        public static Mat43 objMatrixLocal(long sceneId, long id) { return Local(O(id)); }
        public static Mat43 objMatrixObjW(long sceneId, long id) { return ObjW(O(id)); }
        public static Mat43 objMatrixParent(long sceneId, long id) { return ParentW(O(id)); }
        public static Mat43 objMatrixWorld(long sceneId, long id) { return World(O(id)); }

        public static DObject objWorkPropsWithCtrlPoints(long id, Mat43 workAxis)
        {
            var o = O(id);
            if (o == null) return null;
            var p = (DObject)Deep(o.Props);
            p["obj_type"] = (short)o.Type;
            p["obj_flags"] = 1u | (o.Props.GetBool("lock") ? 0x80u : 0) | (o.Props.GetBool("comp_temp") ? 0x100u : 0);
            var ids = CtrlIds(o);
            var inv = workAxis.Inverse();
            p["ctrl_point_ids"] = ids;
            p["ctrl_points"] = ids.Select(c => inv * Pos(c)).ToArray();
            return p;
        }

        // User attributes are the object's "usrdata_" keys and its lock.
        public static DObject objUserProps(long id)
        {
            var o = O(id);
            if (o == null) return null;
            var p = new DObject { { "lock", o.Props.GetBool("lock") } };
            foreach (var kv in o.Props.Where(kv => kv.Key.StartsWith("usrdata_"))) p[kv.Key] = Deep(kv.Value);
            return p;
        }

        public static DObject partUserProps(long id) { return objUserProps(id); }

        public static Dictionary<long, long> copyObjs(long[] ids, Mat43 tf, long[] excludeIds, bool cloneRefs, bool repairRef, bool occTest, bool boltDistTest, bool viewClipBoxTest)
        {
            var map = new Dictionary<long, long>();
            foreach (var o in ids.Except(excludeIds ?? new long[0]).Select(Live).Where(o => o != null))
                map[o.Id] = Copy(o, ParentW(o).Inverse() * tf * ObjW(o)).Id;
            return map;
        }

        // A copy with its control points and what belongs to it (a group's bolts, a component's
        // parts), which keep their places in its frame.
        static Obj Copy(Obj o, Mat43 matObj)
        {
            var c = New(o.Scene, o.Type);
            var guid = c.Props["guid"];
            c.Props = (DObject)Deep(o.Props);
            c.Props["guid"] = guid;
            c.Props["mat_obj"] = matObj;
            SetCtrlPoints(c, CtrlIds(o).Select(Pos).ToArray(), null);
            foreach (var ch in LiveObjs.Where(x => x.Ref("parent") == o.Id).ToList())
                Copy(ch, MatOf(ch.Props, "mat_obj")).Props["parent"] = c.Id;
            return c;
        }

        public static Dictionary<long, long> copyCurObjs(Mat43 tf, long[] excludeIds, bool cloneRefs, bool repairRef, bool occTest, bool boltDistTest, bool viewClipBoxTest)
        {
            return copyObjs(curObjIds(focusedScene()), tf, excludeIds, cloneRefs, repairRef, occTest, boltDistTest, viewClipBoxTest);
        }

        // ---- cut planes and quads: the plane through the first three control points ----

        public static Plane getCutPlane(long id)
        {
            var ids = CtrlIds(O(id));
            if (ids.Length < 3) return null;
            Vec3 p0 = Pos(ids[0]), x = (Pos(ids[1]) - p0).Normalize(), z = x.Cross(Pos(ids[2]) - p0).Normalize();
            return new Plane(new Mat43(x, z.Cross(x), z, p0));
        }

        public static Plane getCutPlaneW(long id) { return ObjW(O(id)) * getCutPlane(id); }

        public static void setCutPlane(long id, Plane pl)
        {
            var old = getCutPlane(id);
            if (old == null) return;
            var m = pl.Matrix * old.Matrix.Inverse();
            SetCtrlPoints(O(id), CtrlIds(O(id)).Select(c => m * Pos(c)).ToArray(), null);
            Touch(O(id));
        }

        public static void setCutPlaneW(long id, Plane pl) { setCutPlane(id, ObjW(O(id)).Inverse() * pl); }
        public static bool refineCutPlane(long id) { return getCutPlane(id) != null; }
    }
}
