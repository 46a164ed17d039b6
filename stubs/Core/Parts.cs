// Stand-in for the CAD's engine (Core.dll): parts and what hangs on them, the catalogues, drawings
// and exports. Faces and quantities come from PartGeometry, the catalogues from Catalogue.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using IxmeNia.Geometry;
using IxmeNia.STC;
using IxmeNia.Util;
using OT = IxmeNia.STC.Define.ObjectType;
using OS = IxmeNia.STC.Define.ObjectSide;

namespace IFWrapper
{
    public static partial class WrapperInterface
    {
        // ---- what refers to a part ----

        static long[] Referring(long id, OT type, params string[] keys)
        {
            return LiveObjs.Where(o => o.Type == type && keys.Any(k => (o.Props.GetLongArr(k) ?? new[] { o.Ref(k) }).Contains(id)))
                .Select(o => o.Id).ToArray();
        }

        public static long[] getPartBoltGroups(long id) { return Referring(id, OT.BoltGroup, "main", "subs"); }
        public static long[] getPartWelds(long id) { return Referring(id, OT.Weld, "main", "sub"); }
        public static long[] getPartCutters(long id) { return LiveObjs.Where(o => o.Ref("cuttee") == id).Select(o => o.Id).ToArray(); }

        public static bool splitBoltsByDepthProbe(long id, out long[] newIds) { newIds = null; return false; }

        // ---- faces and quantities: a part with a known profile and two points is a beam, one with
        // a thickness and three or more points a plate; anything else has none ----

        static PartShape Shape(Obj o)
        {
            var pts = WorldPoints(o);
            var wt = WT(o);
            Func<string, OS, OS> side = (k, def) => (OS)wt.GetSByte(k, (sbyte)def);
            Func<string, Vec3> end = i => new Vec3(wt.GetDouble("dx" + i), wt.GetDouble("dy" + i), wt.GetDouble("dz" + i));
            var prf = Catalogue.Profile(o.Props.GetString("profile", null));
            if (prf != null && pts.Length == 2)
                return PartGeometry.Beam(pts[0], pts[1], prf, WorkW(o), wt.GetDouble("rot_angl"), side("rot_base", OS.TOP),
                    side("offset_h_base", OS.NONE), wt.GetDouble("offset_h"), side("offset_v_base", OS.NONE), wt.GetDouble("offset_v"), end("0"), end("1"));
            double t = o.Props.GetDouble("thickness");
            return t > 0 && pts.Length >= 3 ? PartGeometry.Plate(pts, t, side("offset_h_base", OS.NONE), wt.GetDouble("offset_h")) : null;
        }

        // A beam's matrix is its own frame: Z along its axis from its first point, Y to its top, X to its front.
        static Mat43 World(Obj o)
        {
            var pts = WorldPoints(o);
            var s = pts.Length == 2 ? Shape(o) : null;
            return s == null ? WorkW(o) : new Mat43(s.Bound(OS.FRONT).Normal, s.Bound(OS.TOP).Normal, s.Bound(OS.SIDE_TAIL).Normal, pts[0]);
        }

        static PartShape Shape(long id) { var o = Live(id); return o == null ? null : Shape(o); }

        // A prebuilt's quantities are those of its parts together.
        static List<Tuple<Obj, PartShape>> Shapes(long id)
        {
            var o = Live(id);
            var parts = o == null ? new Obj[0] : o.Type == OT.Assembly || o.Type == OT.CastUnit ? LiveObjs.Where(m => m.Ref("prebuilt_id") == id).ToArray() : new[] { o };
            return parts.Select(p => Tuple.Create(p, Shape(p))).Where(x => x.Item2 != null).ToList();
        }

        static double Sum(long id, Func<Obj, PartShape, double> f) { return Shapes(id).Sum(x => f(x.Item1, x.Item2)); }
        static double Weight(long id, bool gross) { return Sum(id, (o, s) => s.Weight(Catalogue.Density(o.Props.GetString("mtrl", null)), gross)); }

        public static Plane getBoundPlane(long id, Define.ObjectSide side) { var s = Shape(id); return s == null ? null : s.Bound(side); }
        public static Plane pickPartPlane(long id, Vec3 refOrigin, Vec3 refNormal) { var s = Shape(id); return s == null ? null : s.Pick(refOrigin, refNormal); }
        public static Plane pickPartNearPlane(long id, Vec3 refOrigin, Vec3 refNormal) { var s = Shape(id); return s == null ? null : s.Pick(refOrigin, refNormal, false); }
        public static Plane pickPartFarPlane(long id, Vec3 refOrigin, Vec3 refNormal) { var s = Shape(id); return s == null ? null : s.Pick(refOrigin, refNormal, true); }

        public static Plane[] pickPartPlaneBySideFlags(long id, uint and, uint or, uint not)
        {
            var s = Shape(id);
            return s == null ? new Plane[0] : s.Pick((Define.GeoTriFlags)and, (Define.GeoTriFlags)or, (Define.GeoTriFlags)not);
        }

        public static double getPartLength(long id)
        {
            var s = Shape(id);
            if (s != null) return s.Length;
            var p = WorldPoints(O(id));
            return p.Skip(1).Select((q, i) => q.Dist(p[i])).Sum();
        }

        public static Vec3 getPartCentroid(long id)
        {
            var ss = Shapes(id);
            double v = ss.Sum(x => x.Item2.Volume);
            return v == 0 ? Vec3.ZERO : ss.Aggregate(Vec3.ZERO, (a, x) => a + x.Item2.Centroid * x.Item2.Volume) / v;
        }

        public static double getPartNetWeight(long id) { return Weight(id, false); }
        public static double getPartGrossWeight(long id) { return Weight(id, true); }
        public static double getPartVolume(long id) { return Sum(id, (o, s) => s.Volume); }
        public static double getPartSurfaceArea(long id) { return Sum(id, (o, s) => s.SurfaceArea); }

        // ---- catalogues ----

        static double Prf(string name, Func<ProfileDims, double> f) { var p = Catalogue.Profile(name); return p == null ? 0 : f(p); }

        public static string profileType(string name) { var p = Catalogue.Profile(name); return p == null ? null : p.Type; }
        public static string profileKey(string name) { return Catalogue.Profile(name) == null ? "" : name; }
        public static DObject queryProfileProps(string name) { var p = Catalogue.Profile(name); return p == null ? null : p.Props(); }
        public static string[] queryProfilePropsLayout(string type, string subType) { return Catalogue.ProfileLayout(type); }
        public static double getProfileShapeX(string name) { return Prf(name, p => -p.B / 2); }
        public static double getProfileShapeY(string name) { return Prf(name, p => -p.Height / 2); }
        public static double getProfileShapeTop(string name) { return Prf(name, p => p.Height / 2); }
        public static double getProfileShapeRight(string name) { return Prf(name, p => p.B / 2); }
        public static double getProfileShapeWidth(string name) { return Prf(name, p => p.B); }
        public static double getProfileShapeHeight(string name) { return Prf(name, p => p.Height); }
        public static double getProfileFlangeWidth1(string name) { return Prf(name, p => p.IsPlate ? 0 : p.B); }
        public static double getProfileFlangeWidth2(string name) { return Prf(name, p => p.IsPlate ? 0 : p.B); }
        public static double getProfileFlangeThickness1(string name) { return Prf(name, p => p.Tf); }
        public static double getProfileFlangeThickness2(string name) { return Prf(name, p => p.Tf); }
        public static double getProfileWebThickness(string name) { return Prf(name, p => p.Tw); }
        public static double getProfileHeightHead(string name) { return Prf(name, p => p.H1); }
        public static double getProfileHeightTail(string name) { return Prf(name, p => p.H2); }
        public static double getProfileRoundingRadius1(string name) { return 0; }
        public static double getProfileRoundingRadius2(string name) { return 0; }
        public static double getProfileFlangeSlopeRatio1(string name) { return 0; }
        public static double getProfileFlangeSlopeRatio2(string name) { return 0; }
        public static object materialProp(string mtrl, string key) { return Catalogue.MaterialProp(mtrl, key); }
        public static string[] queryMaterialBaseInfos() { return Catalogue.MaterialBaseInfos(); }
        public static double[] queryBoltSizesByAssembly(string standard) { return Catalogue.BoltSizes(standard); }
        public static string[] queryBoltAssemblies() { return Catalogue.BoltStandards(); }
        public static double[] queryBoltLengthsByAssembly(string standard, double size) { return Catalogue.BoltLengths(standard, size); }
        public static uint getClassColor(int level) { return Catalogue.ClassColor(level); }
        public static int findSimilarClass(uint color) { return Catalogue.SimilarClass(color); }

        // ---- drawings the host adds ----

        static readonly List<DObject> s_drawings = new List<DObject>();

        /// <summary>Adds a drawing (keys type, mark, number, name, title1..title3, size) and gives its id.</summary>
        public static long AddDrawing(DObject props) { s_drawings.Add((DObject)Deep(props)); return s_drawings.Count - 1; }

        static DObject Drawing(long id) { return id >= 0 && id < s_drawings.Count ? s_drawings[(int)id] : DObject.EMPTY; }
        public static Define.DrawingType getDrawingType(long drId) { return (Define.DrawingType)Drawing(drId).GetInt("type"); }
        public static string getDrawingMark(long drId) { return Drawing(drId).GetString("mark", ""); }
        public static string getDrawingNumber(long drId) { return Drawing(drId).GetString("number", ""); }
        public static string getDrawingName(long drId) { return Drawing(drId).GetString("name", ""); }
        public static string getDrawingTitle1(long drId) { return Drawing(drId).GetString("title1", ""); }
        public static string getDrawingTitle2(long drId) { return Drawing(drId).GetString("title2", ""); }
        public static string getDrawingTitle3(long drId) { return Drawing(drId).GetString("title3", ""); }
        public static Vec2 getDrawingSize(long drId) { var v = Drawing(drId).Get("size", null); return v is Vec2 ? (Vec2)v : Vec2.ZERO; }

        // ---- exports: a plain text file of what was handed in ----

        static bool WriteText(string path, string head, DObject props)
        {
            var sb = new StringBuilder(head).AppendLine();
            Dump(sb, "", props);
            File.WriteAllText(path, sb.ToString());
            return true;
        }

        static void Dump(StringBuilder sb, string key, object v)
        {
            var d = v as DObject;
            var a = v as DObject[];
            if (d != null) foreach (var kv in d) Dump(sb, key + "/" + kv.Key, kv.Value);
            else if (a != null) for (int i = 0; i < a.Length; i++) Dump(sb, key + "/" + i, a[i]);
            else sb.Append(key).Append(" = ").AppendLine(Text(v));
        }

        static string Text(object v)
        {
            if (v is Vec3) { var p = (Vec3)v; return "(" + Text(p.X) + " " + Text(p.Y) + " " + Text(p.Z) + ")"; }
            if (v is Plane) return Text(((Plane)v).Matrix);
            if (v is Mat43) { var m = (Mat43)v; return string.Join(" ", new object[] { m.X, m.Y, m.Z, m.Pos }.Select(Text)); }
            if (v is System.Collections.IEnumerable && !(v is string)) return string.Join(" ", ((System.Collections.IEnumerable)v).Cast<object>().Select(Text));
            return Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture);
        }

        static DObject ObjectsOf(long[] ids)
        {
            var objs = new DObject();
            foreach (var o in ids.Select(Live).Where(o => o != null)) objs[o.Id.ToString()] = objWorkPropsWithCtrlPoints(o.Id, Mat43.IDENTITY);
            return objs;
        }

        public static bool exportIFCObjects(long[] ids, string path, DObject settings, string s) { return WriteText(path, "IFC", new DObject { { "settings", settings }, { "objects", ObjectsOf(ids) } }); }
        public static bool exportIFCScene(long sceneId, string path, DObject settings, string s) { return exportIFCObjects(sceneObjIds(sceneId), path, settings, s); }
        public static bool exportPDFDrawing(long drId, string path, DObject settings) { return WriteText(path, "PDF", new DObject { { "drawing", Drawing(drId) }, { "settings", settings } }); }
        public static bool exportCADDrawing(long drId, string path, DObject settings) { return WriteText(path, "CAD", new DObject { { "drawing", Drawing(drId) }, { "settings", settings } }); }
        public static bool saveDocumentProxy(string path, DObject documentProps) { return WriteText(path, "DOCUMENT", documentProps); }

        // ---- moves: Native.cs names them but nothing calls them; the stand-in has no views and moves nothing ----

        public static Define.MoveResult moveFocusedViewsPlaneByRotateInWorkSpace(double x0, double y0, double z0, double x1, double y1, double z1, Define.SpaceAxis axis, double angl)
        {
            return default(Define.MoveResult);
        }

        public static Define.MoveResult moveCurObjsByRotateInWorkSpace(double x0, double y0, double z0, double x1, double y1, double z1, Define.SpaceAxis axis, double angl, byte bUsrModify)
        {
            return default(Define.MoveResult);
        }
    }
}
