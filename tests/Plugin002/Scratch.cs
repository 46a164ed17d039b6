using System;
using System.Linq;
using IFWrapper;
using IxmeNia.STC.Object3D;
using IxmeNia.Util;
using ChangeProfileInnerPlate;
using Xunit;
using Xunit.Abstractions;
using static IxmeNia.Tests.SDK.Model;

namespace IxmeNia.Tests.Plugin002
{
    public class Scratch
    {
        readonly ITestOutputHelper o;
        public Scratch(ITestOutputHelper o) { this.o = o; }
        static readonly PluginMain Plugin = Reg();
        static PluginMain Reg() { var p = new PluginMain(); WrapperInterface.RegisterPlugin(p); return p; }
        static string V(IxmeNia.Geometry.Vec3 v) { return "(" + v.X + "," + v.Y + "," + v.Z + ")"; }
        void Dump(DetailComponent c)
        {
            foreach (var ch in c.Children)
            {
                var part = ch as PartBase;
                Console.WriteLine(ch.Id + " " + ch.Type + " u=" + ch.UsageInComp + " " + (part?.ProfileName) + " " + string.Join(" ", ch.CtrlPoints.Select(p => V(p.WorldPos))));
            }
        }
        [Fact]
        public void NoPoints()
        {
            var scene = Open();
            var beam = scene.CreateSteelBeam("B400*300*12*16", P(0, 0, 0), P(6000, 0, 0));
            var c = scene.GetOrCreateDetailComponent(-1, Plugin.Guid, P(3000, 0, 0), beam.Id, null);
            Console.WriteLine("children " + c.Children.Length);
            c.SetWorldCtrlPoints(new IxmeNia.Geometry.Vec3[0]);
            c.Flush();
            Console.WriteLine("points " + c.CtrlPoints.Length);
            try { Console.WriteLine("run " + Plugin.OnInstanceRun(c, -1)); } catch (Exception e) { Console.WriteLine("threw " + e.GetType()); }
            try { c.Refresh(); Console.WriteLine("refreshed"); } catch (Exception e) { Console.WriteLine("threw " + e.GetType()); }
            Console.WriteLine("children " + c.Children.Length);
        }
        [Fact]
        public void Explore()
        {
            var scene = Open();
            Plugin.SaveRuntimeData(new DObject { { "up_shear_stud_enabled", 1 }, { "down_shear_stud_enabled", 1 }, { "slot_hole_shear_stud_enabled", 1 }, { "param_change_dir", Environment.GetEnvironmentVariable("CD") == "1" ? 1 : 0 } });
            var beam = scene.CreateSteelBeam("B400*300*12*16", P(0, 0, 0), P(6000, 0, 0));
            var c = scene.GetOrCreateDetailComponent(-1, Plugin.Guid, P(3000, 0, 0), beam.Id, null);
            Dump(c);
            foreach (var b in c.Children.OfType<SteelBeam>()) { var t = b.GetBoundPlane(IxmeNia.STC.Define.ObjectSide.TOP); var bt = b.GetBoundPlane(IxmeNia.STC.Define.ObjectSide.BOTTOM); Console.WriteLine(b.UsageInComp + " " + b.ProfileName + " top=" + V(t.Origin) + V(t.Normal) + " bottom=" + V(bt.Origin) + V(bt.Normal) + " wa.Z=" + V(b.WorkAxis.Z)); }
            Console.WriteLine("--- refreshCompNow");
            IFWrapper.Native.refreshCompNow(c.Id);
            Dump(c);
            Console.WriteLine("--- Refresh");
            c.Refresh();
            Dump(c);
            foreach (var g in c.Children.OfType<BoltGroup>())
                Console.WriteLine(g.UsageInComp + " X=" + V(g.WorkAxis.X) + " Z=" + V(g.WorkAxis.Z) + " sx=" + string.Join(",", g.ArrayStrideX) + " sy=" + string.Join(",", g.ArrayStrideY) + " hx=" + g.HeadOffsetX + " size=" + g.BoltSize + " std=" + g.BoltStandard + " shape=" + g.Shape + " n=" + g.CircleCount + " bolts=" + g.Children.Length);
        }
    }
}
