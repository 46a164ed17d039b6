using System;
using System.Globalization;
using System.Linq;
using IxmeNia.Geometry;
using IxmeNia.STC;
using IxmeNia.STC.Object3D;
using IxmeNia.STC.Plugins;
using Xunit;
using static IxmeNia.Tests.SDK.Model;
using GF = IxmeNia.STC.Define.GeoTriFlags;
using OS = IxmeNia.STC.Define.ObjectSide;

namespace IxmeNia.Tests.Parts
{
    public class PartFacesTests
    {
        /// <summary>A plane as "nx ny nz @d", d = normal . origin, rounded to 0.001.</summary>
        internal static string F(Plane p)
        {
            if (p == null) return "null";
            Func<double, string> r = v => (Math.Round(v, 3) + 0.0).ToString(CultureInfo.InvariantCulture);
            var n = p.Normal.Normalize();
            return r(n.X) + " " + r(n.Y) + " " + r(n.Z) + " @" + r(n.Dot(p.Origin));
        }

        static string[] F(params Plane[] pls) { return pls.Select(F).ToArray(); }

        /// <summary>TOP, BOTTOM, FRONT, BACK, SIDE_HEAD, SIDE_TAIL.</summary>
        static string[] Bounds(PartBase p)
        {
            return new[] { OS.TOP, OS.BOTTOM, OS.FRONT, OS.BACK, OS.SIDE_HEAD, OS.SIDE_TAIL }.Select(s => F(p.GetBoundPlane(s))).ToArray();
        }

        [Fact]
        public void HBeam_GivesBoundsPicksAndFacesByFlags()
        {
            // H300*150*6*9 along X, centred on its axis: TOP is +Z, FRONT (TOP x axis) is +Y.
            var b = Open().CreateSteelBeam("H300*150*6*9", P(0, 0, 0), P(3000, 0, 0));
            Assert.Equal(new[] { "0 0 1 @150", "0 0 -1 @150", "0 1 0 @75", "0 -1 0 @75", "-1 0 0 @0", "1 0 0 @3000" }, Bounds(b));
            // Facing down, the nearer of the two is the top flange's inside face, 150 - 9 up.
            Assert.Equal("0 0 -1 @-141", F(b.PickGeoPlane(P(1000, 0, 100), P(0, 0, -1))));
            // Faces across Y: flange tips at +-75, web faces at +-6/2; from y = 10 the nearest is
            // the front web face, the farthest the back tips.
            Assert.Equal("0 1 0 @3", F(b.PickGeoNearPlane(P(1000, 10, 0), P(0, 1, 0))));
            Assert.Equal("0 -1 0 @75", F(b.PickGeoFarPlane(P(1000, 10, 0), P(0, 1, 0))));
            Assert.Equivalent(new[] { "0 1 0 @3", "0 -1 0 @3" }, F(b.PickPlanes(GF.GEO_PART_WEB, 0, 0)), true);
            Assert.Equivalent(new[] { "0 0 1 @150", "0 0 -1 @150" }, F(b.PickPlanes(GF.GEO_PART_FLANGE | GF.GEO_PLANE_OUTSIDE, 0, GF.GEO_PLANE_EDGE)), true);
            Assert.Equivalent(new[] { "0 1 0 @75", "0 1 0 @75" }, F(b.PickPlanes(GF.GEO_PART_FLANGE | GF.GEO_FACE_FRONT, 0, 0)), true);
            // One web: each inside web face falls back to the other side's outside face.
            var bp = BeamPlanes.CreateFromBeam(b);
            Assert.Equal(new[] { "0 -1 0 @3", "0 1 0 @3", "0 1 0 @75", "0 0 1 @-141" }, F(bp.FrontWebInside, bp.BackWebInside, bp.TopFlangeFront, bp.BottomFlangeInside));
        }

        [Fact]
        public void BoxBeam_BeamPlanesGiveInsideAndOutsideFaces()
        {
            // Welded box 400 high, 300 wide, webs 12, flanges 16, along Y: FRONT is -X.
            var b = Open().CreateSteelBeam("B400*300*12*16", P(0, 0, 0), P(0, 6000, 0));
            var bp = BeamPlanes.CreateFromBeam(b);
            Assert.Equal(new[] { "0 0 1 @200", "0 0 -1 @200", "-1 0 0 @150", "1 0 0 @150", "0 -1 0 @0", "0 1 0 @6000" },
                F(bp.TopBound, bp.BottomBound, bp.FrontBound, bp.BackBound, bp.HeadBound, bp.TailBound));
            // Inside faces 12 (webs) and 16 (flanges) in from the outline, facing the hollow.
            Assert.Equal(new[] { "-1 0 0 @150", "1 0 0 @-138", "1 0 0 @150", "-1 0 0 @-138" }, F(bp.FrontWeb, bp.FrontWebInside, bp.BackWeb, bp.BackWebInside));
            Assert.Equal(new[] { "0 0 1 @200", "0 0 -1 @-184", "0 0 -1 @200", "0 0 1 @-184" }, F(bp.TopFlange, bp.TopFlangeInside, bp.BottomFlange, bp.BottomFlangeInside));
            // A box flange has no front face of its own: the outside web stands in.
            Assert.Equal(F(bp.FrontWeb), F(bp.TopFlangeFront));
            // The inner plate's diaphragm corner: a cross-section meets the top flange and back web inside.
            Assert.Equal(P(138, 3000, 184), new Plane(P(0, 3000, 0), P(0, 1, 0)).Intersect(bp.TopFlangeInside, bp.BackWebInside));
        }

        [Fact]
        public void Column_RotationAndOffsetsMoveItsBounds()
        {
            var s = Open();
            s.GlobalTransform = Mat43.T(P(0, 0, 1000));
            // Along Z, TOP faces X and FRONT (TOP x axis) -Y; turned a quarter, TOP faces +Y and FRONT +X.
            var b = s.CreateSteelBeam("H300*150*6*9", P(0, 0, 0), P(0, 0, 3000));
            b.Rotation = 90;
            b.HorzOffset = 20;                // centre 20 to the front
            b.VertOffsetSide = OS.TOP;        // top face on the axis: centre -150 + 50 up
            b.VertOffset = 50;
            b.HeadOffsetX = -100;
            b.TailOffsetX = 200;
            Assert.Equal(new[] { "0 1 0 @50", "0 -1 0 @250", "1 0 0 @95", "-1 0 0 @55", "0 0 -1 @100", "0 0 1 @3200" }, Bounds(b));
            Assert.Equal(3300, b.GetLength(), 6);
        }

        [Fact]
        public void Plate_FacesFromItsPolygonAndThickness()
        {
            // A 400 x 300 right triangle, 20 thick, its outline on the top face.
            var pl = Open().CreateSteelPlate(new[] { P(0, 0, 0), P(400, 0, 0), P(0, 300, 0) }, 20, OS.TOP);
            Assert.Equal(new[] { "0 0 1 @0", "0 0 -1 @20", "0 1 0 @300", "0 -1 0 @0", "-1 0 0 @0", "1 0 0 @400" }, Bounds(pl));
            // The hypotenuse (-400, 300) faces (3, 4)/5 and passes 240 from the origin.
            Assert.Equivalent(new[] { "0 -1 0 @0", "0.6 0.8 0 @240", "-1 0 0 @0" }, F(pl.PickPlanes(GF.GEO_PLANE_EDGE, 0, 0)), true);
            Assert.Equal("0.6 0.8 0 @240", F(pl.PickGeoPlane(P(100, 100, -10), P(1, 1, 0))));
            Assert.Equal("0 0 -1 @20", F(pl.PickGeoFarPlane(P(100, 100, 0), P(0, 0, 1))));
        }

        [Fact]
        public void UnknownProfile_GivesNullAndEmpty()
        {
            var s = Open();
            var prf = STC.STC.ConfigMgr.ProfileMgr.GetProfile("XYZ300");
            Assert.False(prf is IProfile);
            Assert.Null(prf.Type);
            Assert.Empty(prf.Layout);
            Assert.Equal(0, prf.ShapeHeight);
            var b = s.CreateSteelBeam("XYZ300", P(0, 0, 0), P(1000, 0, 0));
            Assert.Null(b.GetBoundPlane(OS.TOP));
            Assert.Null(b.PickGeoNearPlane(P(0, 0, 0), P(0, 0, 1)));
            Assert.Empty(b.PickPlanes(GF.GEO_PART_WEB, 0, 0));
            var bp = BeamPlanes.CreateFromBeam(b);
            Assert.True(new[] { bp.TopBound, bp.HeadBound, bp.FrontWeb, bp.TopFlangeInside }.All(p => p == null));
        }
    }
}
