using IxmeNia.Geometry;
using Xunit;

namespace IxmeNia.Tests.Geometry {
    // Conventions the SDK's callers rely on.
    public class MathTests {
        [Fact]
        public void Mat43_AppliesRightOperandFirst() {
            var x = Vec3.AXIS_Y;
            // Z x X gives Y in a right-handed frame, as Scene builds its frames.
            var rot = new Mat43(x, Vec3.AXIS_Z.Cross(x), Vec3.AXIS_Z, Vec3.ZERO);
            var move = Mat43.T(new Vec3(1, 0, 0));
            var p = new Vec3(1, 0, 0);
            Assert.Equal(new Vec3(1, 1, 0), move * rot * p);
            Assert.Equal(new Vec3(0, 2, 0), rot * move * p);
            Assert.Equal(p, (move * rot).Inverse() * new Vec3(1, 1, 0));
        }

        [Fact]
        public void Plane_IntersectsAndMeasures() {
            Plane px = new Plane(new Vec3(1, 0, 0), new Vec3(1, 0, 0)), py = new Plane(new Vec3(0, 2, 0), Vec3.AXIS_Y);
            Plane pz = new Plane(Vec3.ZERO, Vec3.AXIS_Z).Move(3);
            Assert.Equal(new Vec3(1, 2, 3), pz.Intersect(px, py));
            Assert.Equal(Vec3.MAX, pz.Intersect(px, pz.Invert()));
            Line l = pz.Intersect(px);
            Assert.True(py.IntersectRay(l.V0, l.Dir, out double t));
            Assert.Equal(new Vec3(1, 2, 3), l.Sample(t));
            Assert.Equal(0, pz.Intersect(pz.Move(1)).Length);
            // A point 12 below a plane facing up.
            Assert.Equal(-12, pz.SignedDist(new Vec3(5, 5, -9)));
        }
    }
}
