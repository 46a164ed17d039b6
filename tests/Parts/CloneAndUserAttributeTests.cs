/*
 * Checks scene cloning and user-attribute storage. The clone tests apply one transform and compare
 * world control-point positions read through Pts. The returned map is keyed by original id and
 * gives the copy's id, so its keys show which objects were copied when an exclusion list is
 * passed. The attribute test writes through each object's own wrapper, calls Flush, and reads the
 * values back through newly built wrappers.
 */
using System.Linq;
using IFWrapper;
using IxmeNia.Geometry;
using IxmeNia.STC;
using IxmeNia.STC.Object3D;
using Xunit;
using static IxmeNia.Tests.SDK.Model;
using OS = IxmeNia.STC.Define.ObjectSide;

namespace IxmeNia.Tests.Parts
{
    public class CloneAndUserAttributeTests
    {
        /// <summary>
        /// Returns the world positions of an object's control points, in control-point order. The
        /// object must be a TFObject or the cast throws.
        /// </summary>
        static Vec3[] Pts(Scene s, long id) { return ((TFObject)s.GetObject(id)).CtrlPoints.Select(c => c.WorldPos).ToArray(); }

        [Fact]
        public void Clone_PlacesCopiesAndMapsOldToNewIds()
        {
            var s = Open();
            var b = s.CreateSteelBeam("H300*150*6*9", P(0, 0, 0), P(3000, 0, 0));
            var pl = PartQuantityTests.Triangle(s, 0);
            // A quarter turn about Z, then 1000 up.
            var tf = new Mat43(P(0, 1, 0), P(-1, 0, 0), P(0, 0, 1), P(0, 0, 1000));
            var map = s.CloneObject(b.Id, tf, null, false, false, false, false, false);
            // Single ensures exactly one map entry is keyed by the beam's id.
            var copy = (SteelBeam)s.GetObject(Assert.Single(map.Where(kv => kv.Key == b.Id)).Value);
            Assert.NotEqual(b.Id, copy.Id);
            Assert.Equal("H300*150*6*9", copy.ProfileName);
            Assert.Equal(new[] { P(0, 0, 1000), P(0, 3000, 1000) }, Pts(s, copy.Id));
            // The original's points are unchanged by cloning.
            Assert.Equal(new[] { P(0, 0, 0), P(3000, 0, 0) }, Pts(s, b.Id));

            // The third argument lists ids to leave out: the plate is excluded, so only the beam
            // is copied.
            map = s.CloneObjects(new[] { b.Id, pl.Id }, tf, new[] { pl.Id }, false, false, false, false, false);
            Assert.Equal(new[] { b.Id }, map.Keys);

            // Both objects are selected, the count 2 matching the array. The focused clone then
            // copies the selection minus the excluded beam.
            Native.setSceneCurs(new[] { b.Id, pl.Id }, 2);
            map = s.CloneFocusedObjects(Mat43.T(P(0, 0, 500)), new[] { b.Id }, false, false, false, false, false);
            Assert.Equal(new[] { pl.Id }, map.Keys);
            // Triangle(s, 0) lies at z 0, so the 500 translation lifts each corner to z 500.
            Assert.Equal(new[] { P(0, 0, 500), P(400, 0, 500), P(0, 300, 500) }, Pts(s, map[pl.Id]));

            // A bolt group's copy has the same 2 x 3 bolts, moved with it.
            var g = s.CreateBoltGroup(b, pl, P(50, 0, 0), P(50, 100, 0));
            // Two X strides (0, 80) and three Y strides (0, 60, 60) give 2 x 3 = 6 bolts.
            // RefreshBolts is called after the strides are set and before Bolts is read.
            g.ArrayStrideX = new[] { 0.0, 80 };
            g.ArrayStrideY = new[] { 0.0, 60, 60 };
            g.RefreshBolts();
            var gc = (BoltGroup)s.GetObject(s.CloneObject(g.Id, tf, null, false, false, false, false, false)[g.Id]);
            Assert.Equal(6, g.Bolts.Length);
            // Each copied bolt sits at tf applied to the original's position, in the same order.
            Assert.Equal(g.Bolts.Select(x => tf * x.WorldMatrix.Pos), gc.Bolts.Select(x => x.WorldMatrix.Pos));
        }

        [Fact]
        public void UserAttributes_WrittenValueReadsBackAfterFlush()
        {
            var s = Open();
            var b = s.CreateSteelBeam("H300*150*6*9", P(0, 0, 0), P(3000, 0, 0));
            var pl = PartQuantityTests.Triangle(s, 150);
            var g = s.CreateBoltGroup(b, pl, P(50, 0, 150), P(50, 100, 150));
            var w = s.CreatePolyWeld(b, pl, new[] { P(0, 0, 150), P(100, 0, 150) });
            b.UserAttributes.Comment = "beam";
            b.UserAttributes.ProductWeight = 12.5;
            b.UserAttributes.TopSide = OS.FRONT;
            b.UserAttributes.Locked = true;
            g.UserAttributes.UserProp1 = "group";
            w.UserAttributes.UserProp4 = "weld";
            // Each wrapper is flushed after its writes. The checks below read only what was
            // flushed.
            b.UserAttributes.Flush();
            g.UserAttributes.Flush();
            w.UserAttributes.Flush();
            // Fresh wrappers read the engine's copy.
            var pa = new PartUserAttributes(s, b.Id);
            Assert.Equal("beam", pa.Comment);
            Assert.Equal(12.5, pa.ProductWeight);
            Assert.Equal(OS.FRONT, pa.TopSide);
            Assert.True(pa.Locked);
            // UserProp1 was set on the bolt group, not on the beam, so the beam's reads as empty.
            Assert.Equal("", pa.UserProp1);
            Assert.Equal("group", new BoltGroupUserAttributes(s, g.Id).UserProp1);
            Assert.Equal("weld", new WeldUserAttributes(s, w.Id).UserProp4);
            // Locked was never set on the weld and reads false.
            Assert.False(new WeldUserAttributes(s, w.Id).Locked);
        }
    }
}
