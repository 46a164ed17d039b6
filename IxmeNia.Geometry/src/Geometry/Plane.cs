using System;

namespace IxmeNia.Geometry {
    /// <summary>
    /// Plane held as a frame: Pos is the origin, Z the normal, X and Y lie in the plane.
    /// </summary>
    public class Plane {
        Mat43 m_mat;

        public Plane(Mat43 frame) {
            m_mat = frame;
        }

        public Plane(Plane pl) : this(pl.m_mat) {
        }

        /// <summary>
        /// Builds a right-handed unit frame around the normal.
        /// </summary>
        public Plane(Vec3 origin, Vec3 normal) {
            Vec3 z = normal.Normalize();
            Vec3 x = (Math.Abs(z.Z) < 0.9 ? Vec3.AXIS_Z : Vec3.AXIS_Y).Cross(z).Normalize();
            m_mat = new Mat43(x, z.Cross(x), z, origin);
        }

        public Vec3 Origin { get { return m_mat.Pos; } }
        public Vec3 Normal { get { return m_mat.Z; } }
        public Mat43 Matrix { get { return m_mat; } }

        public Plane Clone() {
            return new Plane(this);
        }

        /// <summary>
        /// Moves the plane by d along its normal.
        /// </summary>
        public void MoveThis(double d) {
            m_mat.Pos = m_mat.Pos.Move(Normal, d);
        }

        public Plane Move(double d) {
            Plane pl = Clone();
            pl.MoveThis(d);
            return pl;
        }

        /// <summary>
        /// New plane at the same origin facing the other way.
        /// </summary>
        public Plane Invert() {
            return new Plane(Origin, -Normal);
        }

        /// <summary>
        /// Positive on the side the normal points to.
        /// </summary>
        public double SignedDist(Vec3 p) {
            return (p - Origin).Dot(Normal);
        }

        public double Dist(Vec3 p) {
            return Math.Abs(SignedDist(p));
        }

        /// <summary>
        /// Plane-local 2d coordinates of p.
        /// </summary>
        public Vec2 ToPoint2d(Vec3 p) {
            return (m_mat.Inverse() * p).XY;
        }

        /// <summary>
        /// Point common to this plane and a and b, or Vec3.MAX when there is no single point.
        /// </summary>
        public Vec3 Intersect(Plane a, Plane b) {
            Vec3 n0 = Normal, n1 = a.Normal, n2 = b.Normal;
            double det = n0.Dot(n1.Cross(n2));
            if (Math.Abs(det) < GeoMgr.getInstance().Epsilon) {
                return Vec3.MAX;
            }
            return (n1.Cross(n2) * Origin.Dot(n0) + n2.Cross(n0) * a.Origin.Dot(n1) + n0.Cross(n1) * b.Origin.Dot(n2)) / det;
        }

        /// <summary>
        /// Line common to both planes, with a unit Dir; zero length when they are parallel.
        /// </summary>
        public Line Intersect(Plane pl) {
            Vec3 dir = Normal.Cross(pl.Normal);
            if (dir.Length < GeoMgr.getInstance().Epsilon) {
                return new Line(Origin, Origin);
            }
            Vec3 p = (pl.Normal.Cross(dir) * Origin.Dot(Normal) + dir.Cross(Normal) * pl.Origin.Dot(pl.Normal)) / dir.LengthSqr;
            return new Line(p, p + dir.Normalize());
        }

        /// <summary>
        /// Parameter t where o + dir * t meets the plane; false when the line runs parallel to it.
        /// </summary>
        public bool IntersectRay(Vec3 o, Vec3 dir, out double t) {
            double denom = dir.Dot(Normal);
            t = 0;
            if (Math.Abs(denom) < GeoMgr.getInstance().Epsilon) {
                return false;
            }
            t = (Origin - o).Dot(Normal) / denom;
            return true;
        }
    }
}
