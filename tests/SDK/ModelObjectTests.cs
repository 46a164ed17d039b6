/*
 * Checks that each kind of model object can be made through the scene, read back, reused and
 * deleted. The Kinds table gives, for each kind name, the expected object type, the control points
 * to pass and two delegates: a Create* call and a GetOrCreate* call. The theory runs each row
 * under a scene frame that is turned and moved, then compares the type and the rounded world
 * points that come back. The fact tests then check profiles, the cutter flag, main/sub and
 * parent/child links, matrix products, that setters reach the engine only after Flush, and that
 * deletion disposes the objects it removes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IxmeNia.Geometry;
using IxmeNia.STC;
using IxmeNia.STC.Object3D;
using Xunit;
using static IxmeNia.Tests.SDK.Model;
using OT = IxmeNia.STC.Define.ObjectType;

namespace IxmeNia.Tests.SDK
{
    public class ModelObjectTests
    {
        /// <summary>
        /// One row of the kind table. Pts are both the input to the delegates and the world points
        /// expected back from WorldPts.
        /// </summary>
        class Kind
        {
            public OT Type;
            public Vec3[] Pts;                       // world control points it is made from
            /// <summary>
            /// This is null only for the "prebuilt link" row. The theory then makes the object with
            /// GetOrCreate and id -1 instead.
            /// </summary>
            public Func<Vec3[], TFObject> Create;
            /// <summary>
            /// The first argument is an existing id to reuse, or -1 to ask for a new object.
            /// </summary>
            public Func<long, Vec3[], TFObject> GetOrCreate;
        }

        static Plane At(Vec3 o) { return new Plane(Mat43.T(o)); }
        /// <summary>
        /// Four planes around the 200 by 100 rectangle from Rect: -X at x=0, -Y at y=0, +X at x=200
        /// and +Y at y=100, each paired with the axis direction facing away from the rectangle.
        /// </summary>
        static Plane[] Sides(Vec3 o) { return new[] { new Plane(o, -P(1, 0, 0)), new Plane(o, -Vec3.AXIS_Y), new Plane(o + P(200, 0, 0), P(1, 0, 0)), new Plane(o + P(0, 100, 0), Vec3.AXIS_Y) }; }
        /// <summary>
        /// For o=(0,0,0) this gives (0,0,0), (200,0,0), (200,100,0), (0,100,0): counter-clockwise
        /// seen from +Z.
        /// </summary>
        static Vec3[] Rect(Vec3 o) { return new[] { o, o + P(200, 0, 0), o + P(200, 100, 0), o + P(0, 100, 0) }; }
        /// <summary>
        /// The 100 along X and 50 along Y match the width 100 and height 50 passed to the quad and
        /// plane rows. Those points are therefore what the object is expected to report as its
        /// control points.
        /// </summary>
        static Vec3[] Quad(Vec3 o) { return new[] { o, o + P(100, 0, 0), o + P(0, 50, 0) }; }
        static Kind K(OT type, Vec3[] pts, Func<Vec3[], TFObject> create, Func<long, Vec3[], TFObject> getOrCreate)
        {
            return new Kind { Type = type, Pts = pts, Create = create, GetOrCreate = getOrCreate };
        }

        // Scene's Create* and GetOrCreate* for each kind; the cutters, welds, bolts and links join the beam b and the plate pl.
        static Dictionary<string, Kind> Kinds(Scene s, SteelBeam b, SteelPlate pl)
        {
            // Every row is built around the scene origin, so the only frame change comes from the
            // scene's GlobalTransform.
            var o = P(0, 0, 0);
            // Rows with no points (the auto welds and the prebuilt link) expect an empty WorldPts.
            var none = new Vec3[0];
            // Expected types are not always the kind's own: align planes read back as CutPlane,
            // bolt holes as BoltGroup, and cutters as SteelPlate or SteelBeam. The lambdas capture
            // this scene's s, b and pl, so the table must be rebuilt for each scene.
            return new Dictionary<string, Kind> {
                { "steel beam", K(OT.SteelBeam, new[] { o, P(0, 0, 3000) }, v => s.CreateSteelBeam(H, v[0], v[1]), (id, v) => s.GetOrCreateSteelBeam(id, H, v[0], v[1])) },
                { "poly beam", K(OT.SteelPolyBeam, new[] { o, P(1000, 0, 0), P(1000, 1000, 0) }, v => s.CreateSteelPolyBeam(H, v), (id, v) => s.GetOrCreateSteelPolyBeam(id, H, v)) },
                { "plate", K(OT.SteelPlate, Rect(o), v => s.CreateSteelPlate(v, 12, Define.ObjectSide.NONE), (id, v) => s.GetOrCreateSteelPlate(id, v, 12, Define.ObjectSide.NONE)) },
                { "cut plane", K(OT.CutPlane, Quad(o), v => s.CreateCutPlane(b, At(v[0]), 100, 50), (id, v) => s.GetOrCreateCutPlane(id, b, At(v[0]), 100, 50)) },
                { "align plane", K(OT.CutPlane, Quad(o), v => s.CreateAlignPlane(b, At(v[0]), 100, 50), (id, v) => s.GetOrCreateAlignPlane(id, b, At(v[0]), 100, 50)) },
                { "point", K(OT.AuxiliaryPoint, new[] { P(1, 2, 3) }, v => s.CreatePoint(v[0]), (id, v) => s.GetOrCreatePoint(id, v[0])) },
                { "line", K(OT.AuxiliaryLine, new[] { o, P(0, 500, 0) }, v => s.CreateLine(v[0], v[1], 0, System.Drawing.Color.Red), (id, v) => s.GetOrCreateLine(id, v[0], v[1], 0, System.Drawing.Color.Red)) },
                { "quad", K(OT.AuxiliaryQuad, Quad(o), v => s.CreateQuad(At(v[0]), 100, 50), (id, v) => s.GetOrCreateQuad(id, At(v[0]), 100, 50)) },
                { "bolt group", K(OT.BoltGroup, new[] { o, P(0, 100, 0) }, v => s.CreateBoltGroup(b, pl, v[0], v[1]), (id, v) => s.GetOrCreateBoltGroup(id, b, pl, v[0], v[1])) },
                { "bolt holes", K(OT.BoltGroup, new[] { o, P(0, 100, 0) }, v => s.CreateBoltHoles(b, pl, v[0], v[1]), (id, v) => s.GetOrCreateBoltHoles(id, b, pl, v[0], v[1])) },
                { "auto weld", K(OT.Weld, none, v => s.CreateAutoWeld(b, pl, Define.SpaceAxis.POSITIVE_Z), (id, v) => s.GetOrCreateAutoWeld(id, b, pl, Define.SpaceAxis.POSITIVE_Z)) },
                { "auto weld along", K(OT.Weld, none, v => s.CreateAutoWeld(b, pl, P(1, 0, 0)), (id, v) => s.GetOrCreateAutoWeld(id, b, pl, P(1, 0, 0))) },
                { "poly weld", K(OT.Weld, new[] { o, P(100, 0, 0) }, v => s.CreatePolyWeld(b, pl, v), (id, v) => s.GetOrCreatePolyWeld(id, b, pl, v)) },
                { "plate cutter", K(OT.SteelPlate, Rect(o), v => s.CreatePlateCutter(b, new Plane(v[0], Vec3.AXIS_Z), new Plane(v[0] + P(0, 0, 10), Vec3.AXIS_Z), Sides(v[0])),
                    (id, v) => s.GetOrCreatePlateCutter(id, b, new Plane(v[0], Vec3.AXIS_Z), new Plane(v[0] + P(0, 0, 10), Vec3.AXIS_Z), Sides(v[0]))) },
                { "plate cutter by points", K(OT.SteelPlate, Rect(o), v => s.CreatePlateCutter(b, v, 10, Define.ObjectSide.NONE), (id, v) => s.GetOrCreatePlateCutter(id, b, v, 10, Define.ObjectSide.NONE)) },
                { "beam cutter", K(OT.SteelBeam, new[] { o, P(100, 0, 0) }, v => s.CreateBeamCutter(b, H, v[0], v[1]), (id, v) => s.GetOrCreateBeamCutter(id, b, H, v[0], v[1])) },
                { "prebuilt link", K(OT.PreBuiltLink, none, null, (id, v) => s.GetOrCreatePreBuiltLink(id, b, pl, Define.DetailConnectType.CUT)) },
            };
        }

        /// <summary>
        /// An AuxiliaryPoint is read through its own WorldPos; every other kind is read from its
        /// control points.
        /// </summary>
        static Vec3[] WorldPts(TFObject o)
        {
            var pts = o is AuxiliaryPoint ? new[] { ((AuxiliaryPoint)o).WorldPos } : o.CtrlPoints.Select(c => c.WorldPos);
            // Rounding to 6 decimals hides round-off from the frame conversion, so for example
            // 2.9999999997 compares equal to the 3 that was passed in.
            return pts.Select(v => new Vec3(Math.Round(v.X, 6), Math.Round(v.Y, 6), Math.Round(v.Z, 6))).ToArray();
        }

        /// <summary>
        /// A 200 by 100 plate at z=500 with thickness 10. It is the second part that bolts, welds
        /// and links join.
        /// </summary>
        static SteelPlate Plate(Scene s) { return s.CreateSteelPlate(Rect(P(0, 0, 500)), 10, Define.ObjectSide.NONE); }

        /// <summary>
        /// Each InlineData string must match a Kinds key exactly, or the dictionary lookup throws.
        /// </summary>
        [Theory]
        [InlineData("steel beam"), InlineData("poly beam"), InlineData("plate"), InlineData("cut plane"), InlineData("align plane")]
        [InlineData("point"), InlineData("line"), InlineData("quad"), InlineData("bolt group"), InlineData("bolt holes")]
        [InlineData("auto weld"), InlineData("auto weld along"), InlineData("poly weld"), InlineData("plate cutter")]
        [InlineData("plate cutter by points"), InlineData("beam cutter"), InlineData("prebuilt link")]
        public void Scene_CreatesReadsBackAndReusesEachKind(string kind)
        {
            var s = Open();
            // Points are given in the scene's frame, turned and moved against the engine's.
            s.GlobalTransform = new Mat43(P(0, 1, 0), P(-1, 0, 0), P(0, 0, 1), P(10, 20, 30));
            // The beam and plate are made before the kind, so cutters, bolts, welds and links have
            // parts to join.
            var k = Kinds(s, s.CreateSteelBeam(H, P(0, 0, 0), P(3000, 0, 0)), Plate(s))[kind];
            var made = k.Create != null ? k.Create(k.Pts) : k.GetOrCreate(-1, k.Pts);
            Assert.Equal(k.Type, made.Type);
            Assert.Equal(k.Pts, WorldPts(made));
            // An id of the same kind is reused and moved; -1 makes another.
            var moved = k.Pts.Select(v => v + P(0, 0, 100)).ToArray();
            // Same wrapper instance, not just the same id. Every point is moved 100 along Z.
            Assert.Same(made, k.GetOrCreate(made.Id, moved));
            Assert.Equal(moved, WorldPts(made));
            // An id of -1 makes a second object, with a different id but the same type.
            var other = k.GetOrCreate(-1, k.Pts);
            Assert.NotEqual(made.Id, other.Id);
            Assert.Equal(k.Type, other.Type);
        }

        [Fact]
        public void Objects_ReadBackProfileLinksParentsAndMatrices()
        {
            var s = Open();
            // The scene frame is only shifted 500 in Z. The bolt is still expected at (50,0,0) in
            // scene coordinates.
            s.GlobalTransform = Mat43.T(P(0, 0, 500));
            var beam = s.CreateSteelBeam(H, P(0, 0, 0), P(3000, 0, 0));
            var plate = Plate(s);
            Assert.Equal(H, beam.ProfileName);
            Assert.True(s.CreateBeamCutter(beam, H, P(0, 0, 0), P(100, 0, 0)).IsCutter);
            // The id of a plain plate is not turned into a cutter; a new one is made.
            Assert.NotSame(plate, s.GetOrCreatePlateCutter(plate.Id, beam, new Plane(P(0, 0, 0), Vec3.AXIS_Z), new Plane(P(0, 0, 10), Vec3.AXIS_Z), Sides(P(0, 0, 0))));
            // The failed conversion leaves the original plate's flag unchanged.
            Assert.False(plate.IsCutter);

            // A group from (50,0,0) to (50,100,0) holds a single bolt, and that bolt sits at the
            // first point.
            var grp = s.CreateBoltGroup(beam, plate, P(50, 0, 0), P(50, 100, 0));
            Assert.Same(beam, grp.Main);
            Assert.Equal(new TFObject[] { plate }, grp.Subs);
            var bolt = Assert.Single(grp.Bolts);
            Assert.Equal(grp.Children, grp.Bolts);
            Assert.Same(grp, bolt.Parent);
            Assert.Equal(P(50, 0, 0), bolt.WorldMatrix.Pos);
            // The chain checked here: bolt world matrix = group world matrix × bolt local matrix.
            Assert.Equal(grp.WorldMatrix, bolt.ParentMatrix);
            Assert.Equal(bolt.WorldMatrix, bolt.ParentMatrix * bolt.LocalMatrix);
            Assert.Equal(beam.ObjectWorldMatrix, beam.ParentMatrix * beam.ObjectMatrix);

            var weld = s.CreatePolyWeld(beam, plate, new[] { P(0, 0, 0), P(100, 0, 0) });
            Assert.Same(plate, weld.Sub);
            // A slanted auto weld still gets a frame of unit axes.
            Assert.Equal(1, s.CreateAutoWeld(beam, plate, P(1, 0, 1)).WorldMatrix.Y.Length, 6);
            var link = s.GetOrCreatePreBuiltLink(-1, beam, plate, Define.DetailConnectType.CUT);
            Assert.Same(beam, link.Main);
            // The test calls RefreshPrebuilts before reading PreBuilt. Afterwards the beam and
            // plate share one prebuilt.
            s.RefreshPrebuilts();
            Assert.Same(beam.PreBuilt, plate.PreBuilt);
            // Sorting by Id gives beam then plate, because the beam was made first.
            Assert.Equal(new TFObject[] { beam, plate }, beam.PreBuilt.Children.OrderBy(c => c.Id));
        }

        [Fact]
        public void Setter_ValueReadBackAfterFlush()
        {
            var s = Open();
            var beam = s.CreateSteelBeam(H, P(0, 0, 0), P(3000, 0, 0));
            beam.ProfileName = "H400*200*8*13";
            beam.CtrlPoints[1].WorldPos = P(0, 0, 3000);
            beam.Flush();
            beam.CtrlPoints[1].Flush();
            // A second scene wrapper reads the engine's copy, not the cached one.
            var again = (SteelBeam)new Scene(0).GetObject(beam.Id);
            // A profile name and end point that read back from the new wrapper show that both
            // flushes reached the engine.
            Assert.Equal("H400*200*8*13", again.ProfileName);
            Assert.Equal(P(0, 0, 3000), again.CtrlPoints[1].WorldPos);
        }

        [Fact]
        public void DeleteObjects_LeavesObjectsDisposed()
        {
            var s = Open();
            var beam = s.CreateSteelBeam(H, P(0, 0, 0), P(3000, 0, 0));
            // The control points are taken before deletion, so their disposal can be checked
            // afterwards.
            var pts = beam.CtrlPoints;
            var line = s.CreateLine(P(0, 0, 0), P(0, 500, 0), 0, System.Drawing.Color.Red);
            var point = s.CreatePoint(P(1, 2, 3));
            Assert.True(s.DeleteObject(beam.Id));
            Assert.True(beam.Disposed && pts.All(c => c.Disposed));
            // Deleting the beam leaves unrelated objects untouched.
            Assert.False(line.Disposed);
            Assert.True(s.DeleteObjects(new[] { line.Id, point.Id }));
            Assert.True(line.Disposed && point.Disposed);
            Assert.Empty(s.GetAllObjectIds());
        }
    }
}
