/*
 * Checks every 2D shape type against one table of cases for bounding box, box containment and
 * overlap, distance to a point, translation, a quarter turn and cloning, then tests Box2D and
 * Arc2D on their own. Shapes yields each row as a Case, and each theory reads its shape, expected
 * box, on-outline point and probe from it. AssertBox compares corners within Near's tolerance.
 */
using System;
using System.Collections.Generic;
using IxmeNia.Geometry;
using Xunit;

namespace IxmeNia.Tests.Geometry {
    public class ShapeTests {
        /// <summary>
        /// √2 recurs in expected values: from (2,0) to the line y = x is 2 / √2, and from (2,2) to
        /// the triangle's edge x + y = 2 is |4 − 2| / √2.
        /// </summary>
        static readonly double R2 = Math.Sqrt(2);

        // Each row: a shape, its bounding box (min x, min y, max x, max y), a point on its outline,
        // and a point off it with that point's distance.
        public static IEnumerable<object[]> Shapes() {
            var strip = new LineStrip2D();
            strip.AddPoint(new Vec2(0, 0));
            strip.AddPoint(new Vec2(2, 0));
            strip.AddPoint(new Vec2(2, 2));
            strip.FillType = Shape2D.ShapeFillType.EFILL_TILE_SOLID;
            var lines = new Lines2D();
            lines.AddLine(new Vec2(0, 0), new Vec2(2, 0));
            lines.AddLine(new Vec2(0, 2), new Vec2(2, 2));
            var tris = new Triangles2D();
            tris.AddTriangle(new Vec2(0, 0), new Vec2(2, 0), new Vec2(0, 2));
            // Arc row traced: centre (1,0), radius √2, from π/4 to 3π/4 gives ends (2,1) and (0,1)
            // and top (1, √2), so its box is 0,1,2,√2 and (1,3) lies 3 − √2 above the top. Circle:
            // (1,4) is 3 from the centre, 2 from the outline.
            return new[] {
                Row(new Line2D { V0 = new Vec2(0, 0), V1 = new Vec2(2, 2) }, new[] { 0, 0, 2, 2.0 }, new Vec2(1, 1), new Vec2(2, 0), R2),
                Row(new Arc2D { Origin = new Vec2(1, 0), Radius = R2, BeginRadian = Math.PI / 4, EndRadian = 3 * Math.PI / 4 },
                    new[] { 0, 1, 2, R2 }, new Vec2(1, R2), new Vec2(1, 3), 3 - R2),
                Row(new Circle2D { Origin = new Vec2(1, 1), Radius = 1 }, new[] { 0, 0, 2, 2.0 }, new Vec2(2, 1), new Vec2(1, 4), 2),
                // Open strip: (0,2) is 2 from both segments, not √2 from a closing edge.
                Row(strip, new[] { 0, 0, 2, 2.0 }, new Vec2(2, 1), new Vec2(0, 2), 2),
                // Pairs only: (1,1) would be on a segment joining (2,0) and (0,2).
                Row(lines, new[] { 0, 0, 2, 2.0 }, new Vec2(1, 2), new Vec2(1, 1), 1),
                Row(tris, new[] { 0, 0, 2, 2.0 }, new Vec2(1, 0), new Vec2(2, 2), R2),
            };
        }

        /// <summary>
        /// MemberData takes each row as an object array of arguments, so the Case is its only
        /// element.
        /// </summary>
        static object[] Row(Shape2D s, double[] box, Vec2 on, Vec2 probe, double dist) {
            return new object[] { new Case { S = s, Box = box, On = on, Probe = probe, Dist = dist } };
        }

        public class Case {
            public Shape2D S;
            public double[] Box;
            public Vec2 On, Probe;
            public double Dist;
            /// <summary>
            /// Names each theory case by its shape's type.
            /// </summary>
            public override string ToString() { return S.GetType().Name; }
        }

        static void AssertBox(double[] e, Box2D b) {
            Assert.True(b.IsValid());
            Assert.Equal(e, new[] { b.Min.X, b.Min.Y, b.Max.X, b.Max.Y }, new Near());
        }

        static Box2D Around(Vec2 p, double r) {
            return new Box2D(p - new Vec2(r, r), p + new Vec2(r, r));
        }

        [Theory, MemberData(nameof(Shapes))]
        public void BoundBoxAndContainment(Case t) {
            var s = t.S;
            AssertBox(t.Box, s.BoundBox);
            var b = s.BoundBox;
            b.Inflate(0.1, 0.1);
            Assert.True(s.ContainedByBox(b));
            // Net of both calls the box is smaller than the shape's own bounds, so the outline
            // sticks out and containment must fail.
            b.Inflate(-0.2, -0.2);
            Assert.False(s.ContainedByBox(b));
            Assert.False(s.ContainedByBox(Box2D.EmptyBox()));
        }

        [Theory, MemberData(nameof(Shapes))]
        public void IntersectWithBox(Case t) {
            var s = t.S;
            // The box 4..6 around (5,5) is clear of every row, since all rows' boxes end at 2 or
            // below.
            Assert.True(s.IntersectWithBox(Around(t.On, 0.05)));
            Assert.False(s.IntersectWithBox(Around(new Vec2(5, 5), 1)));
        }

        [Theory, MemberData(nameof(Shapes))]
        public void DistanceTo(Case t) {
            var s = t.S;
            Assert.Equal(0, s.DistanceTo(t.On), 9);
            Assert.Equal(t.Dist, s.DistanceTo(t.Probe), 9);
        }

        [Theory, MemberData(nameof(Shapes))]
        public void TranslateAndTransform(Case t) {
            var s = t.S;
            s.Translate(1, 2);
            AssertBox(new[] { t.Box[0] + 1, t.Box[1] + 2, t.Box[2] + 1, t.Box[3] + 2 }, s.BoundBox);
            // The shape goes back to its row position before the rotation.
            s.Translate(new Vec2(-1, -2));
            // A quarter turn about the origin: (x, y) -> (-y, x).
            s.Transform(new Mat43(Vec3.AXIS_Y, new Vec3(-1, 0, 0), Vec3.AXIS_Z, Vec3.ZERO));
            // After (x, y) → (−y, x) the new min x is the old −max y; the arc's box 0,1,2,√2
            // becomes −√2,0,−1,2.
            AssertBox(new[] { -t.Box[3], t.Box[0], -t.Box[1], t.Box[2] }, s.BoundBox);
            Assert.Equal(t.Dist, s.DistanceTo(new Vec2(-t.Probe.Y, t.Probe.X)), 9);
        }

        [Theory, MemberData(nameof(Shapes))]
        public void Clone(Case t) {
            var s = t.S;
            // Non-default values, so a clone that only took defaults would fail.
            s.Color = 0xFF00FF00;
            s.LineType = 2;
            var c = s.Clone();
            Assert.IsType(s.GetType(), c);
            Assert.Equal(s.Color, c.Color);
            Assert.Equal(2, c.LineType);
            // Only shapes with a FillType property, here the strip, get it compared.
            var fill = s.GetType().GetProperty("FillType");
            if (fill != null) Assert.Equal(fill.GetValue(s), fill.GetValue(c));
            Assert.Equal(t.Dist, c.DistanceTo(t.Probe), 9);
            // Moving the clone must leave the original's box as it was.
            c.Translate(10, 10);
            AssertBox(t.Box, s.BoundBox);
        }

        [Fact]
        public void Box2D_GrowsAndOverlaps() {
            var b = Box2D.EmptyBox();
            Assert.False(b.IsValid());
            // Adding an empty box must not make the box valid; the two points then give min (1,0)
            // and max (3,1).
            b.AddBox(Box2D.EmptyBox());
            b.Add(new Vec2(1, 1));
            b.Add(3, 0);
            Assert.Equal(new Box2D(new Vec2(1, 0), new Vec2(3, 1)), b);
            // A segment through the box with both ends outside, and a cross-shaped overlap where
            // neither box has a corner inside the other.
            Assert.True(b.IntersectWithLine(new Vec2(0, -1), new Vec2(4, 2)));
            Assert.False(b.IntersectWithLine(new Vec2(0, 2), new Vec2(4, 2)));
            Assert.True(b.IntersectWithBox(new Box2D(new Vec2(2, -1), new Vec2(2.5, 5))));
            Assert.False(b.IntersectWithBox(new Box2D(new Vec2(4, 0), new Vec2(5, 1))));
        }

        [Fact]
        public void Box2D_TransformTakesAllCorners() {
            var b = new Box2D(new Vec2(0, 0), new Vec2(2, 2));
            double c = Math.Cos(Math.PI / 4);
            // A 45° turn plus 1 in x sends corners (0,0), (2,0), (0,2), (2,2) to (1,0), (1+√2,
            // √2), (1−√2, √2), (1, 2√2); the min and max corners alone would give zero width at x
            // = 1.
            b.Transform(new Mat43(new Vec3(c, c, 0), new Vec3(-c, c, 0), Vec3.AXIS_Z, new Vec3(1, 0, 0)));
            AssertBox(new[] { 1 - R2, 0, 1 + R2, 2 * R2 }, b);
        }

        [Fact]
        public void Line2D_CtorSetsBoundBox() {
            AssertBox(new[] { 1, 2, 3, 4.0 }, new Line2D(new Vec2(1, 2), new Vec2(3, 4)).BoundBox);
        }

        [Fact]
        public void Arc2D_DistanceToClockwiseArc() {
            var arc = new Arc2D();
            arc.SetWithPoint(Vec2.ClockRad(1) * 10, Vec2.ClockRad(0.5) * 10, Vec2.ClockRad(0) * 10);
            // The points run from angle 1 down to 0, so the arc is clockwise.
            Assert.True(arc.EndRadian < arc.BeginRadian);
            // Radius 12 on the arc's middle direction is 12 − 10 from it.
            Assert.Equal(2, arc.DistanceTo(Vec2.ClockRad(0.5) * 12), 9);
            // Off the arc the nearer end counts: angle 2 is nearest the begin point at angle 1.
            Assert.Equal((Vec2.ClockRad(2) - Vec2.ClockRad(1)).Length * 10, arc.DistanceTo(Vec2.ClockRad(2) * 10), 9);
            // Wider than half a turn across the seam (0° -> 250° counter-clockwise): 270° lies past
            // the end, 200° inside the sweep.
            Func<double, Vec2> p = deg => Vec2.ClockRad(deg * Math.PI / 180) * 10;
            arc.SetWithPoint(p(0), p(135), p(250));
            Assert.Equal((p(250) - new Vec2(0, -5)).Length, arc.DistanceTo(new Vec2(0, -5)), 9);
            // Half of p(200) lies at radius 5 inside the sweep, so 10 − 5.
            Assert.Equal(5, arc.DistanceTo(p(200) * 0.5), 9);
        }

        class Near : IEqualityComparer<double> {
            public bool Equals(double a, double b) { return Math.Abs(a - b) < 1e-9; }
            /// <summary>
            /// A constant hash keeps values equal within the tolerance from hashing apart.
            /// </summary>
            public int GetHashCode(double a) { return 0; }
        }
    }
}
