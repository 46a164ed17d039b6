using System;
using System.Linq;
using IxmeNia.STC;
using IxmeNia.STC.Object3D;
using IxmeNia.STC.Plugins.BeamCut;
using IxmeNia.UI.Component.BeamCutPage;
using Xunit;
using static IxmeNia.Tests.Notches.Joint;

namespace IxmeNia.Tests.Notches
{
    public class BeamCutTests
    {
        // The secondary's end (y 3.25) is cut into its web (gap web) and flanges; no bars unless asked.
        static SteelBeam Cut(ParamData p, string subProfile = Secondary)
        {
            p.m_weldBackingBar.Thickness = 6;
            p.m_weldBackingBar.Width = 30;
            p.m_weldBackingBar.Material = "Q355B";
            if (p.m_selectTopWeldBackingBarPos == 0) p.m_selectTopWeldBackingBarPos = p.m_selectBtmWeldBackingBarPos = 1;
            return Run((c, m, s) => Assert.True(new BeamCutCreator(m, s, c, p).Execute()), 50, subProfile);
        }

        // Flange gaps 5 (y 3.25..8.25) in the top flange (z 142..150) and the bottom (-50..-42), the
        // web 10 (y ..13.25) between the flanges' inside faces; each cutter reaches half the
        // secondary's largest size plus 2 to either side of its web (x 1500 ± 102).
        [Fact]
        public void BeamCut_CutsTheFlangesAndTheWebAtTheEnd()
        {
            var sub = Cut(new ParamData { m_gapWeb = 10, m_gapTopFlange = 5, m_gapBtmFlange = 5 });
            Assert.Equal("t204 1602,3.25,142 1602,3.25,150 1602,8.25,142 1602,8.25,150 | t204 1602,3.25,-42 1602,3.25,-50 1602,8.25,-42 1602,8.25,-50"
                + " | t204 1602,13.25,-42 1602,13.25,142 1602,3.25,-42 1602,3.25,142", Outlines(sub));
            Action<Plate> reach = c => Assert.Equal("1398..1602", Num(c.GetBoundPlane(Define.ObjectSide.BOTTOM).Origin.X) + ".." + Num(c.GetBoundPlane(Define.ObjectSide.TOP).Origin.X));
            Assert.All(Cutters(sub), reach);
            // A box is no I-profile; its largest size 200 sets the reach all the same.
            Assert.All(Cutters(Cut(new ParamData { m_gapWeb = 10, m_gapTopFlange = 5, m_gapBtmFlange = 5 }, "B200*100*6*8")), reach);
        }

        // Top access hole 40 high under the flange's inside face (z 102..142), 35 long past the web
        // gap 10 (y 3.25..48.25; shape 5: past the flange gap 5), outlined on the web's middle plane x 1500, 102 thick. Shape 1 is shape
        // 0's code. Shape 5: 22.5° edges and two large-radius chords; shape 6: a large arc (radius 35,
        // point 5) running into a small one (radius 10, point 7).
        [Theory]
        [InlineData(0, 4, "0 1500,48.25,102 ROUND 35 0")]
        [InlineData(2, 4, "")]
        [InlineData(3, 4, "0 1500,48.25,102 XY2D 40 35")]
        [InlineData(4, 4, "0 1500,48.25,102 ROUND 10 0")]
        [InlineData(5, 7, "5 1500,39.42,118.26 ARC_D -10 0")]
        [InlineData(6, 9, "5 1500,45.89,109.89 ARC_R 35 0, 7 1500,56,138.32 ARC_R 10 0")]
        public void BeamCut_AccessHoleShapes(int shape, int points, string cuts)
        {
            var sub = Cut(new ParamData { m_gapWeb = 10, m_gapTopFlange = 5, m_distTopVer = 40, m_distTopHor = 35, m_selectHoleShape = shape, m_holeSmallRadius = 10 });
            var hole = Cutters(sub)[0];
            Assert.Equal(points, hole.CtrlPoints.Length);
            Assert.All(hole.CtrlPoints, p => Assert.Equal(1500, p.WorldPos.X, 6));
            Assert.Equal(102, hole.Thickness);
            Assert.Equal(cuts, CornerCuts(hole));
        }

        // Bars PL6*30 along the main beam, centred on the secondary's web, 15 past the flange gap
        // (y 23.25); 2 puts one on the flange's inside face, 3 on its outer face; length the flange
        // width 100 or it plus 20 each side. The all-round weld point sits on the bar's face at its far edge.
        [Theory]
        [InlineData(1, 1, 1, 2, "", "")]
        [InlineData(2, 3, 1, 2, "PL6*30 Q355B 1550,23.25,142 1450,23.25,142 | PL6*30 Q355B 1550,23.25,-50 1450,23.25,-50", "1500,38.25,142 | 1500,38.25,-44")]
        [InlineData(3, 2, 2, 1, "PL6*30 Q355B 1570,23.25,150 1430,23.25,150 | PL6*30 Q355B 1570,23.25,-42 1430,23.25,-42", "")]
        public void BeamCut_WeldBackingBars(int top, int btm, int length, int made, string bars, string welds)
        {
            double custom = length == 2 ? 20 : double.MaxValue;
            var sub = Cut(new ParamData { m_gapTopFlange = 5, m_gapBtmFlange = 5, m_topWeldBackingBarLength = custom, m_btmWeldBackingBarLength = custom, m_selectTopWeldBackingBarPos = top, m_selectBtmWeldBackingBarPos = btm,
                m_selectTopWeldBackingBarLength = length, m_selectBtmWeldBackingBarLength = length, m_selectWeldBackingMadeType = made });
            var kids = Comp.Children;
            Assert.Equal(bars, string.Join(" | ", kids.OfType<SteelBeam>().Select(b => b.ProfileName + " " + b.Material + " " + string.Join(" ", b.CtrlPoints.Select(p => Text(p.WorldPos))))));
            Assert.Equal(welds, string.Join(" | ", kids.OfType<Weld>().Select(w => Text(w.CtrlPoints[0].WorldPos) + (w.Main.Id == sub.Id ? "" : " not on the secondary"))));
        }
    }
}
