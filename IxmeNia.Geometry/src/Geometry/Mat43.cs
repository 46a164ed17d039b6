using System;

namespace IxmeNia.Geometry {
    /// <summary>
    /// 3x4 affine frame: axes X, Y, Z and origin Pos. A point p maps to
    /// X*p.X + Y*p.Y + Z*p.Z + Pos, and A * B applies B first.
    /// </summary>
    [Serializable]
    public struct Mat43 {
        public Vec3 X;
        public Vec3 Y;
        public Vec3 Z;
        public Vec3 Pos;

        public static readonly Mat43 IDENTITY = new Mat43(new Vec3(1, 0, 0), Vec3.AXIS_Y, Vec3.AXIS_Z, Vec3.ZERO);

        public Mat43(Vec3 x, Vec3 y, Vec3 z, Vec3 pos) {
            X = x;
            Y = y;
            Z = z;
            Pos = pos;
        }

        /// <summary>
        /// Every element set to v; double.MaxValue marks a matrix as not set.
        /// </summary>
        public Mat43(double v) : this(new Vec3(v, v, v), new Vec3(v, v, v), new Vec3(v, v, v), new Vec3(v, v, v)) {
        }

        /// <summary>
        /// Pure translation by t.
        /// </summary>
        public static Mat43 T(Vec3 t) {
            return new Mat43(IDENTITY.X, IDENTITY.Y, IDENTITY.Z, t);
        }

        Vec3 Linear(Vec3 v) {
            return X * v.X + Y * v.Y + Z * v.Z;
        }

        public Vec3 TransformPos(Vec3 p) {
            return Linear(p) + Pos;
        }

        /// <summary>
        /// Affine inverse: the rows of the inverse axes are the cross products of the columns over
        /// the determinant.
        /// </summary>
        public Mat43 Inverse() {
            Vec3 a = Y.Cross(Z), b = Z.Cross(X), c = X.Cross(Y);
            double det = X.Dot(a);
            var inv = new Mat43(new Vec3(a.X, b.X, c.X) / det, new Vec3(a.Y, b.Y, c.Y) / det,
                new Vec3(a.Z, b.Z, c.Z) / det, Vec3.ZERO);
            inv.Pos = -inv.Linear(Pos);
            return inv;
        }

        /// <summary>
        /// Copy with unit axes; Pos is kept.
        /// </summary>
        public Mat43 Normalize() {
            Mat43 m = this;
            m.NormalizeThis();
            return m;
        }

        public void NormalizeThis() {
            X = X.Normalize();
            Y = Y.Normalize();
            Z = Z.Normalize();
        }

        public static Mat43 operator *(Mat43 a, Mat43 b) {
            return new Mat43(a.Linear(b.X), a.Linear(b.Y), a.Linear(b.Z), a.TransformPos(b.Pos));
        }

        public static Vec3 operator *(Mat43 m, Vec3 p) { return m.TransformPos(p); }
        public static Vec2 operator *(Mat43 m, Vec2 p) { return m.TransformPos(new Vec3(p, 0)).XY; }
        public static Plane operator *(Mat43 m, Plane pl) { return pl == null ? null : new Plane(m * pl.Matrix); }
    }
}
