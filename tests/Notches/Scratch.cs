using System;
using System.Linq;
using IxmeNia.Geometry;
using IxmeNia.STC;
using IxmeNia.STC.Object3D;
using IxmeNia.STC.Plugins;
using Xunit;
using Xunit.Abstractions;
using static IxmeNia.Tests.Notches.Joint;

namespace IxmeNia.Tests.Notches
{
    public class Scratch
    {
        readonly ITestOutputHelper o;
        public Scratch(ITestOutputHelper o) { this.o = o; }
        static string F(Vec3 v) { v = Round(v); return "(" + v.X + "," + v.Y + "," + v.Z + ")"; }
        static string Pl(Plane p) { return p == null ? "-" : F(p.Origin) + "n" + F(p.Normal); }
        void Dump(PartBase sub)
        {
            Console.WriteLine("cutters " + Cutters(sub).Length); foreach (var c in Cutters(sub)) Console.WriteLine(c.Type + " t=" + c.Thickness + " side=" + c.OffsetSide + " " + string.Join(" ", Corners(c).Select(F)) + " bounds T " + Pl(c.GetBoundPlane(Define.ObjectSide.TOP)) + " B " + Pl(c.GetBoundPlane(Define.ObjectSide.BOTTOM)));
        }
        [Theory]
        [InlineData(1, 0, 3, 0)]
        [InlineData(2, 1, 3, 0)]
        [InlineData(2, 2, 3, 0)]
        [InlineData(3, 3, 3, 0)]
        [InlineData(3, 3, 3, 1)]
        [InlineData(4, 3, 3, 0)]
        public void Manual(int shape, int side, int mode, int fromWeb)
        {
            var st = new ManualNotchSettings { TopNotchShape = (ManualNotch.Shape)shape, TopNotchSide = (Define.AwaySide)side, TopNotchSize = new Vec2(40, 20), TopNotchDepth = 30, TopDepthMode = (ManualNotch.DepthMode)fromWeb,
                BottomNotchSize = new Vec2(0, 0), NotchChamfer = Define.CornerCutType.FILLET, NotchChamferRadius = 15 };
            var sub = Run((c, m, s) => new ManualNotchCreator(st, c).CreateNotches(m, s, m.PickPlanes(Define.GeoTriFlags.GEO_PART_WEB | Define.GeoTriFlags.GEO_FACE_FRONT, 0, 0)[0]));
            Console.WriteLine("manual " + shape + " " + side + " web " + fromWeb);
            Dump(sub);
            foreach (var c in Cutters(sub)) Console.WriteLine(string.Join(" ", c.CtrlPoints.Select(cp => F(cp.WorldPos) + (cp is ChamferCtrlPoint cc ? "[" + cc.CutType + " " + cc.CutX + "," + cc.CutY + "]" : ""))));
        }
        [Theory]
        [InlineData(0, 2, 3, 1)]
        [InlineData(6, 3, 2, 2)]
        public void Cut(int hole, int topPos, int btmPos, int len)
        {
            var pd = new IxmeNia.UI.Component.BeamCutPage.ParamData { m_gapWeb = 10, m_gapTopFlange = 5, m_gapBtmFlange = 5, m_distTopVer = 35, m_distTopHor = 35, m_distBtmVer = 35, m_distBtmHor = 35,
                m_selectHoleShape = hole, m_holeSmallRadius = 10, m_selectTopWeldBackingBarPos = topPos, m_selectBtmWeldBackingBarPos = btmPos, m_selectTopWeldBackingBarLength = len, m_selectBtmWeldBackingBarLength = len,
                m_topWeldBackingBarLength = len == 2 ? 20 : double.MaxValue, m_btmWeldBackingBarLength = len == 2 ? 20 : double.MaxValue, m_selectWeldBackingMadeType = 2 };
            pd.m_weldBackingBar.Thickness = 6; pd.m_weldBackingBar.Width = 30; pd.m_weldBackingBar.Material = "Q355B";
            bool ok = false;
            ComponentBase comp = null;
            var sub = Run((c, m, s) => { comp = c; ok = new IxmeNia.STC.Plugins.BeamCut.BeamCutCreator(m, s, c, pd).Execute(); });
            Console.WriteLine("ok " + ok);
            Dump(sub);
            foreach (var ch in comp.Children) { var pb = ch as PartBase; Console.WriteLine(ch.Type + " " + (pb == null ? "" : pb.ProfileName + " " + pb.Material + " wm=" + F(pb.WorldMatrix.Z)) + " " + string.Join(" ", ch.CtrlPoints.Select(cp => F(cp.WorldPos) + (cp is ChamferCtrlPoint cc ? "[" + cc.CutType + " " + cc.CutX + "]" : "")))); }
        }
        [Theory]
        [InlineData(1, 50, 0)]
        [InlineData(2, 50, 0)]
        [InlineData(1, -200, 0)]
        [InlineData(1, 50, 3)]
        [InlineData(1, 50, 5)]
        [InlineData(1, 50, 2)]
        [InlineData(2, 50, 5)]
        public void Auto(int pos, double z, int shape)
        {
            var st = new AutomaticNotchSettings { NotchPosition = (AutomaticNotch.Position)pos, NotchShape = shape == 0 ? AutomaticNotch.Shape.SQUARE_TO_MAIN : (AutomaticNotch.Shape)shape, NotchChamfer = Define.CornerCutType.ARC, NotchChamferRadius = 20 };
            var sub = Run((c, m, s) => new AutomaticNotchCreator(st, c).CreateNotches(m, s, m.PickPlanes(Define.GeoTriFlags.GEO_PART_WEB | Define.GeoTriFlags.GEO_FACE_FRONT, 0, 0)[0]), z);
            Console.WriteLine("auto " + pos + " " + z + " " + shape);
            Dump(sub);
            foreach (var c in Cutters(sub)) Console.WriteLine(string.Join(" ", c.CtrlPoints.Select(cp => F(cp.WorldPos) + (cp is ChamferCtrlPoint cc ? "[" + cc.CutType + " " + cc.CutX + "," + cc.CutY + "]" : ""))));
        }
    }
}
