using System;
using System.Globalization;
using System.Linq;
using IFWrapper;
using IxmeNia.Geometry;
using IxmeNia.STC;
using IxmeNia.STC.Object3D;
using IxmeNia.STC.Plugins;

namespace IxmeNia.Tests.Notches
{
    // The connection plug-in a notch or end cut runs in: its run hands the main and secondary beam to Job.
    class JointPlugin : ConnectionCompPlugin
    {
        public static readonly JointPlugin It = Register();
        public static Action<ComponentBase, Beam, Beam> Job;
        public override Guid Guid { get { return new Guid("6c2d8e4f-1a3b-4c5d-8e9f-0a1b2c3d4e09"); } }
        public override bool OnInstanceRun(ComponentBase c, long defId)
        {
            var cc = (ConnectionComponent)c;
            Job(c, (Beam)cc.Main, (Beam)cc.Subs[0]);
            return true;
        }
        static JointPlugin Register() { var p = new JointPlugin(); WrapperInterface.RegisterPlugin(p); return p; }
    }

    // A main beam H300*150*6.5*9 along X (axis z 0; web faces y ±3.25, flange tips y ±75, flange
    // faces z ±150 and ±141) and a secondary H200*100*5.5*8 along +Y from the main web's front face
    // at x 1500 (flange tips x 1450/1550, web faces x 1497.25/1502.75), its axis at height z.
    static class Joint
    {
        public static ConnectionComponent Comp;
        public const string Secondary = "H200*100*5.5*8";

        public static Vec3 P(double x, double y, double z) { return new Vec3(x, y, z); }

        public static SteelBeam Run(Action<ComponentBase, Beam, Beam> job, double z = 50, string subProfile = Secondary)
        {
            var s = SDK.Model.Open();
            var m = s.CreateSteelBeam("H300*150*6.5*9", P(0, 0, 0), P(3000, 0, 0));
            var b = s.CreateSteelBeam(subProfile, P(1500, 3.25, z), P(1500, 2000, z));
            JointPlugin.Job = job;
            Comp = s.GetOrCreateConnectionComponent(-1, JointPlugin.It.Guid, m.Id, new[] { b.Id }, null);
            return b;
        }

        /// <summary>The main beam's web front face, the plane the secondary beam's end is aligned to.</summary>
        public static Plane Web(Beam main) { return main.PickPlanes(Define.GeoTriFlags.GEO_PART_WEB | Define.GeoTriFlags.GEO_FACE_FRONT, 0, 0)[0]; }

        public static Plate[] Cutters(PartBase part) { return part.GetCutters().Select(id => part.Scene.GetObject(id)).OfType<Plate>().ToArray(); }

        public static string Num(double d) { return (Math.Round(d, 2) + 0.0).ToString(CultureInfo.InvariantCulture); }
        public static string Text(Vec3 v) { return Num(v.X) + "," + Num(v.Y) + "," + Num(v.Z); }

        /// <summary>Thickness and the world corners of each cutter (sorted), cutters in the order made.</summary>
        public static string Outlines(PartBase part)
        {
            return string.Join(" | ", Cutters(part).Select(c => "t" + Num(c.Thickness) + " " + string.Join(" ", c.CtrlPoints.Select(p => Text(p.WorldPos)).OrderBy(t => t, StringComparer.Ordinal))));
        }

        /// <summary>The corners of a cutter that were given a corner cut: index, position, type, cut x and y.</summary>
        public static string CornerCuts(PartBase cutter)
        {
            return string.Join(", ", cutter.CtrlPoints.Select((p, i) => new { p = p as ChamferCtrlPoint, i }).Where(x => x.p.CutType != Define.CornerCutType.STRAIGHT)
                .Select(x => x.i + " " + Text(x.p.WorldPos) + " " + x.p.CutType + " " + Num(x.p.CutX) + " " + Num(x.p.CutY)));
        }
    }
}
