using IxmeNia.Geometry;
using IxmeNia.STC;
using IxmeNia.STC.Object3D;
using IxmeNia.STC.Plugins;
using Xunit;
using static IxmeNia.Tests.Notches.Joint;
using CT = IxmeNia.STC.Define.CornerCutType;

namespace IxmeNia.Tests.Notches
{
    public class NotchTests
    {
        // The cutter spans the secondary beam's width 10 past its flange tips (x 1440..1560, outline
        // at 1560), from 10 behind the main web face (y -6.75) to the main flange tip (y 75).
        // Below the top flange: from the flange's inside face (z 141) to 10 above the secondary's top
        // (160); below the bottom flange: from 10 under the secondary's bottom (-310) to -141. Above
        // the flange: from mid-web (0, between the inside corners) to the flange face (150). The
        // corner on the notch's two inner faces gets the chamfer.
        [Theory]
        [InlineData(AutomaticNotch.Position.BELOW_FLANGE, 50, CT.ARC, AutomaticNotch.FlangeCutShape.PARALLEL_TO_MAIN, true,
            "t120 1560,-6.75,141 1560,-6.75,160 1560,75,141 1560,75,160", "1 1560,75,141 ARC 20 20")]
        [InlineData(AutomaticNotch.Position.BELOW_FLANGE, -200, CT.NONE, AutomaticNotch.FlangeCutShape.PARALLEL_TO_MAIN, true,
            "t120 1560,-6.75,-141 1560,-6.75,-310 1560,75,-141 1560,75,-310", "")]
        [InlineData(AutomaticNotch.Position.BELOW_FLANGE, 50, CT.NONE, AutomaticNotch.FlangeCutShape.SQUARE_TO_SECONDARY, true,
            "t120 1560,-6.75,141 1560,-6.75,160 1560,75,141 1560,75,160", "")]
        [InlineData(AutomaticNotch.Position.ABOVE_FLANGE, 50, CT.CltLine, AutomaticNotch.FlangeCutShape.PARALLEL_TO_MAIN, true,
            "t120 1560,-6.75,0 1560,-6.75,150 1560,75,0 1560,75,150", "2 1560,75,150 CltLine 20 20")]
        [InlineData(AutomaticNotch.Position.BELOW_FLANGE, 50, CT.ARC, AutomaticNotch.FlangeCutShape.PARALLEL_TO_MAIN, false, "", "")]
        public void AutomaticNotch_CutsTheSecondaryAtTheMainFlanges(AutomaticNotch.Position pos, double z, CT chamfer, AutomaticNotch.FlangeCutShape flangeCut, bool inComp, string outline, string cut)
        {
            var st = new AutomaticNotchSettings { NotchPosition = pos, NotchChamfer = chamfer, NotchChamferRadius = 20, FlangeCutShape = flangeCut };
            var sub = Run((c, m, s) => new AutomaticNotchCreator(st, inComp ? c : null).CreateNotches(m, s, Web(m)), z);
            Assert.Equal(outline, Outlines(sub));
            Assert.Equal(cut, inComp ? CornerCuts(Cutters(sub)[0]) : "");
        }

        // Notch 40 along the secondary from its end (y 3.25..43.25), 20 down from its top (z 130..150;
        // the box reaches 10 above, 160 and 100 past the end, -96.75); depth 30 from the flange tips
        // (x 1480 / 1520) or from the web faces (1467.25 / 1532.75).
        [Theory]
        [InlineData(ManualNotch.Shape.FULL, ManualNotch.DepthMode.FROM_FLANGE,
            "t120 1560,-96.75,130 1560,-96.75,160 1560,43.25,130 1560,43.25,160", "1 1560,43.25,130 FILLET 15 15")]
        [InlineData(ManualNotch.Shape.HALF, ManualNotch.DepthMode.FROM_FLANGE,
            "t30 1440,-96.75,130 1440,43.25,130 1497.25,-96.75,130 1497.25,43.25,130 | t30 1502.75,-96.75,130 1502.75,43.25,130 1560,-96.75,130 1560,43.25,130", "")]
        [InlineData(ManualNotch.Shape.SPECIFIED, ManualNotch.DepthMode.FROM_FLANGE,
            "t30 1440,-96.75,130 1440,43.25,130 1480,-96.75,130 1480,43.25,130 | t30 1520,-96.75,130 1520,43.25,130 1560,-96.75,130 1560,43.25,130", "")]
        [InlineData(ManualNotch.Shape.SPECIFIED, ManualNotch.DepthMode.FROM_WEB,
            "t30 1440,-96.75,130 1440,43.25,130 1467.25,-96.75,130 1467.25,43.25,130 | t30 1532.75,-96.75,130 1532.75,43.25,130 1560,-96.75,130 1560,43.25,130", "")]
        // The bevel runs from the depth point at the end (1480, 3.25) to the flange tip 40 along (1450, 43.25).
        [InlineData(ManualNotch.Shape.CHAMFER, ManualNotch.DepthMode.FROM_FLANGE,
            "t30 1440,-96.75,130 1440,56.58,130 1555,-96.75,130 | t30 1445,-96.75,130 1560,-96.75,130 1560,56.58,130", "")]
        public void ManualNotch_CutsTheTopFlangeEnd(ManualNotch.Shape shape, ManualNotch.DepthMode mode, string outline, string cut)
        {
            var st = new ManualNotchSettings { TopNotchShape = shape, TopDepthMode = mode, TopNotchSize = new Vec2(40, 20), TopNotchDepth = 30, NotchChamfer = CT.FILLET, NotchChamferRadius = 15 };
            var sub = Run((c, m, s) => new ManualNotchCreator(st, c).CreateNotches(m, s, Web(m)));
            Assert.Equal(outline, Outlines(sub));
            Assert.Equal(cut, CornerCuts(Cutters(sub)[0]));
        }

        // Without a component there is no frame to tell near from far: nothing is cut, and nothing throws.
        [Fact]
        public void ManualNotch_WithoutAComponentCutsNothing()
        {
            var sub = Run((c, m, s) => { });
            var main = (Beam)Comp.Main;
            new ManualNotchCreator(new ManualNotchSettings { TopNotchShape = ManualNotch.Shape.FULL, TopNotchSize = new Vec2(40, 20) }, null).CreateNotches(main, sub, Web(main));
            Assert.Empty(Cutters(sub));
        }
    }
}
