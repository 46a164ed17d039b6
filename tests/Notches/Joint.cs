using System;
using System.Linq;
using IFWrapper;
using IxmeNia.Geometry;
using IxmeNia.STC;
using IxmeNia.STC.Object3D;
using IxmeNia.STC.Plugins;

namespace IxmeNia.Tests.Notches
{
    // The component plug-in a notch or end cut runs in: its run hands the main and secondary beam to Job.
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

    // A main beam H300*150*6.5*9 along X (axis at z 0, front +Y, top +Z) and a secondary beam along
    // +Y from the main web's front face (y 3.25) at x 1500, its axis at height z.
    static class Joint
    {
        public const string Main = "H300*150*6.5*9", Sub = "H200*100*5.5*8";

        public static Vec3 P(double x, double y, double z) { return new Vec3(x, y, z); }

        public static SteelBeam Run(Action<ComponentBase, Beam, Beam> job, double z = 50, string sub = Sub)
        {
            var s = SDK.Model.Open();
            var m = s.CreateSteelBeam(Main, P(0, 0, 0), P(3000, 0, 0));
            var b = s.CreateSteelBeam(sub, P(1500, 3.25, z), P(1500, 2000, z));
            JointPlugin.Job = job;
            s.GetOrCreateConnectionComponent(-1, JointPlugin.It.Guid, m.Id, new[] { b.Id }, null);
            return b;
        }

        /// <summary>The plate cutters on a part, as their control points' world positions.</summary>
        public static Plate[] Cutters(PartBase part) { return part.GetCutters().Select(id => part.Scene.GetObject(id)).OfType<Plate>().ToArray(); }
        public static Vec3[] Corners(PartBase cutter) { return cutter.CtrlPoints.Select(c => Round(c.WorldPos)).ToArray(); }
        public static Vec3 Round(Vec3 v) { return new Vec3(Math.Round(v.X, 2), Math.Round(v.Y, 2), Math.Round(v.Z, 2)); }
    }
}
