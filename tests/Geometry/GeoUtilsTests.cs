/*
 * Tests the GeoUtils geometry helpers against small hand-worked cases. It covers the polygon
 * normal taken from point order, 2D segment and 3D line intersection with their parameters, the
 * circumcentre of three points, and point-in-triangle tests for points on an edge. Each test
 * stands alone and shares no state.
 */
using System;
using IxmeNia.Geometry;
using IxmeNia.Util;
using Xunit;

namespace IxmeNia.Tests.Geometry {
    public class GeoUtilsTests {
        [Fact]
        public void EvalNormalByPoints_FollowsWinding() {
            // The pentagon lies in the plane z = 5 and runs counter-clockwise seen from +Z, so its
            // normal is +Z; reversing the order gives -Z.
            var ring = new[] { new Vec3(0, 0, 5), new Vec3(2, 0, 5), new Vec3(2, 2, 5), new Vec3(1, 3, 5), new Vec3(0, 2, 5) };
            Assert.Equal(Vec3.AXIS_Z, GeoUtils.EvalNormalByPoints(ring));
            Array.Reverse(ring);
            Assert.Equal(-Vec3.AXIS_Z, GeoUtils.EvalNormalByPoints(ring));
        }

        [Fact]
        public void LineIntersected2D_ChecksSegments() {
            // The segments meet at (1, 0): a quarter of the way along (0,0)-(4,0), and 1 of the 4
            // units from y = -1 up to y = 3, so t0 = t1 = 0.25.
            Assert.True(GeoUtils.LineIntersected(new Vec2(0, 0), new Vec2(4, 0), new Vec2(1, -1), new Vec2(1, 3), out double t0, out double t1));
            Assert.Equal(0.25, t0, 12);
            Assert.Equal(0.25, t1, 12);
            // The lines cross at x = 5, past the end of the first segment.
            Assert.False(GeoUtils.LineIntersected(new Vec2(0, 0), new Vec2(4, 0), new Vec2(5, -1), new Vec2(5, 1), out t0, out t1));
            // t0 is still filled in on a false result: 5 / 4 = 1.25 lies outside 0..1 of the first
            // segment.
            Assert.Equal(1.25, t0, 12);
            Assert.False(GeoUtils.LineIntersected(new Vec2(0, 0), new Vec2(4, 0), new Vec2(0, 1), new Vec2(4, 1), out t0, out t1));
            // Parallel lines never meet, and t0 comes back as double.MaxValue.
            Assert.Equal(double.MaxValue, t0);
        }

        [Fact]
        public void LineIntersected3D_TrueOnlyWhenTheLinesMeet() {
            var line = new Line(new Vec3(0, 0, 0), new Vec3(2, 0, 0));
            // Both lines pass through (1, 0, 0), halfway along each, so t0 = t1 = 0.5.
            Assert.True(GeoUtils.LineIntersected(line, new Line(new Vec3(1, -1, 0), new Vec3(1, 1, 0)), out double t0, out double t1));
            Assert.Equal(0.5, t0, 12);
            Assert.Equal(0.5, t1, 12);
            // Skew lines one unit apart: same closest-approach parameters, no intersection.
            Assert.False(GeoUtils.LineIntersected(line.V0, line.V1, new Vec3(1, -1, 1), new Vec3(1, 1, 1), out t0, out t1));
            Assert.Equal(0.5, t0, 12);
        }

        [Fact]
        public void GetCircleOrigin_IsCircumcentre() {
            // The right angle is at the origin, so the circumcentre is the midpoint of the
            // hypotenuse from (4, 0) to (0, 2), which is (2, 1).
            var c = GeoUtils.GetCircleOrigin(new Vec2(0, 0), new Vec2(4, 0), new Vec2(0, 2));
            Assert.Equal(2, c.X, 12);
            Assert.Equal(1, c.Y, 12);
        }

        [Fact]
        public void IsPointInTriangle_CountsEdges() {
            Vec2 a = new Vec2(0, 0), b = new Vec2(2, 0), c = new Vec2(0, 2);
            Assert.True(GeoUtils.IsPointInTriangle(new Vec2(0.5, 0.5), a, b, c));
            // (1, 1) lies on the edge x + y = 2 and counts as inside; (1.1, 1) gives 2.1 and is
            // outside.
            Assert.True(GeoUtils.IsPointInTriangle(new Vec2(1, 1), a, b, c));
            Assert.False(GeoUtils.IsPointInTriangle(new Vec2(1.1, 1), a, b, c));
        }
    }
}
