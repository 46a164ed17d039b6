/*
 * Checks a part's length, volume, net and gross weight, surface area and centroid against values
 * worked out by hand from its section and density. It also checks that a part lists the bolt
 * groups, welds and cutters attached to it. Triangle builds the plate used here and in
 * CloneAndUserAttributeTests.
 */
using IxmeNia.Geometry;
using IxmeNia.STC;
using IxmeNia.STC.Object3D;
using Xunit;
using static IxmeNia.Tests.SDK.Model;
using OS = IxmeNia.STC.Define.ObjectSide;

namespace IxmeNia.Tests.Parts
{
    public class PartQuantityTests
    {
        /// <summary>
        /// 7850 kg/m3 divided by 1e9 mm3 per m3.
        /// </summary>
        const double Rho = 7850e-9;   // steel, kg/mm3

        /// <summary>
        /// A right triangle with legs 400 along X and 300 along Y, 20 thick, at height z.
        /// </summary>
        internal static SteelPlate Triangle(Scene s, double z) { return s.CreateSteelPlate(new[] { P(0, 0, z), P(400, 0, z), P(0, 300, z) }, 20, OS.NONE); }

        /// <summary>
        /// Passes within a distance of 1e-6 and prints the actual point on failure.
        /// </summary>
        static void Near(Vec3 expected, Vec3 actual) { Assert.True(expected.Dist(actual) < 1e-6, actual.X + " " + actual.Y + " " + actual.Z); }

        [Fact]
        public void BeamPlateAndPrebuilt_QuantitiesFromDimensionsAndDensity()
        {
            var s = Open();
            var b = s.CreateSteelBeam("H300*150*6*9", P(0, 0, 0), P(3000, 0, 0));
            var pl = Triangle(s, 500);
            // The material is set and both parts are flushed before any weight is read.
            b.Material = pl.Material = "Q235B";
            b.Flush();
            pl.Flush();

            // H: two flanges 150 x 9 and a web (300 - 2*9) x 6; outline 2*300 + 4*150 - 2*6.
            double area = 2 * 150 * 9 + (300 - 2 * 9) * 6, vb = area * 3000;
            Assert.Equal(3000, b.GetLength(), 6);
            Assert.Equal(vb, b.GetVolume(), 3);
            Assert.Equal(vb * Rho, b.GetNetWeight(), 6);
            Assert.Equal(vb * Rho, b.GetGrossWeight(), 6);
            // 1188 * 3000 = 3,564,000 for the sides, plus 8784 for the two end sections.
            Assert.Equal((2 * 300 + 4 * 150 - 2 * 6) * 3000 + 2 * area, b.GetSurfaceArea(), 3);
            Near(P(1500, 0, 0), b.GetCentroid());

            // Triangle 400 x 300 (hypotenuse 500), 20 thick: net from its area, gross from its box.
            double vp = 400 * 300 / 2 * 20;
            Assert.Equal(400, pl.GetLength(), 6);
            Assert.Equal(vp, pl.GetVolume(), 3);
            Assert.Equal(vp * Rho, pl.GetNetWeight(), 6);
            Assert.Equal(400 * 300 * 20 * Rho, pl.GetGrossWeight(), 6);
            // Both triangle faces give 2 * 60,000 = 120,000. The three edges give 1200 * 20 =
            // 24,000.
            Assert.Equal(400 * 300 + (400 + 300 + 500) * 20, pl.GetSurfaceArea(), 3);
            // With side NONE the centroid stays at the outline's height, 500.
            Near(P(400.0 / 3, 100, 500), pl.GetCentroid());

            // The prebuilt holds both: sums, and the volume-weighted centroid.
            b.Refresh();
            // Refresh is called on the beam before the plate is added to its prebuilt.
            Assert.True(b.PreBuilt.AddSubObject(pl.Id));
            var pb = b.PreBuilt;
            Assert.Equal(vb + vp, pb.GetVolume(), 3);
            Assert.Equal((vb + vp) * Rho, pb.GetNetWeight(), 6);
            Assert.Equal(b.GetSurfaceArea() + pl.GetSurfaceArea(), pb.GetSurfaceArea(), 3);
            // The weights are 13,176,000 for the beam and 1,200,000 for the plate, so the beam's
            // centre dominates.
            Near((P(1500, 0, 0) * vb + P(400.0 / 3, 100, 500) * vp) / (vb + vp), pb.GetCentroid());
        }

        [Fact]
        public void Part_ListsItsBoltGroupsWeldsAndCutters()
        {
            var s = Open();
            var b = s.CreateSteelBeam("H300*150*6*9", P(0, 0, 0), P(3000, 0, 0));
            var pl = Triangle(s, 150);
            var other = s.CreateSteelBeam("H300*150*6*9", P(0, 1000, 0), P(3000, 1000, 0));
            var g = s.CreateBoltGroup(b, pl, P(50, 0, 150), P(50, 100, 150));
            var w = s.CreatePolyWeld(b, pl, new[] { P(0, 0, 150), P(100, 0, 150) });
            // The cutter spans x 2900 to 3100, across the beam's tail end.
            var c = s.CreatePlateCutter(b, new[] { P(2900, -100, -200), P(3100, -100, -200), P(3100, 100, -200) }, 10, OS.NONE);
            Assert.Equal(new[] { g.Id }, b.GetBoltGroups());
            Assert.Equal(new[] { g.Id }, pl.GetBoltGroups());
            Assert.Equal(new[] { w.Id }, b.GetWelds());
            Assert.Equal(new[] { w.Id }, pl.GetWelds());
            Assert.Equal(new[] { c.Id }, b.GetCutters());
            // A cutter is listed only on the part it was made for.
            Assert.Empty(pl.GetCutters());
            // The other beam shares no bolts or welds with the first two parts.
            Assert.Empty(other.GetBoltGroups());
            Assert.Empty(other.GetWelds());
        }
    }
}
