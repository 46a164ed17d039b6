using System;

namespace IxmeNia.Geometry {
    /// <summary>
    /// 3d vector or point. MAX marks "unset" or "no intersection".
    /// </summary>
    [Serializable]
    public struct Vec3 {
        public double X;
        public double Y;
        public double Z;

        public static readonly Vec3 ZERO = new Vec3(0, 0, 0);
        public static readonly Vec3 MAX = new Vec3(double.MaxValue, double.MaxValue, double.MaxValue);
        public static readonly Vec3 AXIS_Y = new Vec3(0, 1, 0);
        public static readonly Vec3 AXIS_Z = new Vec3(0, 0, 1);

        public Vec3(double x, double y, double z) {
            X = x;
            Y = y;
            Z = z;
        }

        public Vec3(Vec2 xy, double z) : this(xy.X, xy.Y, z) {
        }

        public Vec3(Vec3 v) : this(v.X, v.Y, v.Z) {
        }

        public Vec2 XY { get { return new Vec2(X, Y); } }

        public double Length { get { return Math.Sqrt(LengthSqr); } }

        public double LengthSqr { get { return Dot(this); } }

        public double Dot(Vec3 v) {
            return X * v.X + Y * v.Y + Z * v.Z;
        }

        /// <summary>
        /// Right-handed: X x Y = Z.
        /// </summary>
        public Vec3 Cross(Vec3 v) {
            return new Vec3(Y * v.Z - Z * v.Y, Z * v.X - X * v.Z, X * v.Y - Y * v.X);
        }

        public Vec3 Normalize() {
            return this / Length;
        }

        public double Dist(Vec3 p) {
            return (this - p).Length;
        }

        /// <summary>
        /// This point moved by d along the direction dir (dir need not be a unit vector).
        /// </summary>
        public Vec3 Move(Vec3 dir, double d) {
            return this + dir.Normalize() * d;
        }

        public void MoveThis(Vec3 dir, double d) {
            this = Move(dir, d);
        }

        /// <summary>
        /// This vector, flipped if needed so that it does not point against dir.
        /// </summary>
        public Vec3 Along(Vec3 dir) {
            return Dot(dir) < 0 ? -this : this;
        }

        /// <summary>
        /// Parallel or anti-parallel: 1 - |cos| below eps.
        /// </summary>
        public bool IsParallelTo(Vec3 v, double eps) {
            return 1 - Math.Abs(Normalize().Dot(v.Normalize())) < eps;
        }

        /// <summary>
        /// Perpendicular: |cos| below eps.
        /// </summary>
        public bool IsVerticalTo(Vec3 v, double eps) {
            return Math.Abs(Normalize().Dot(v.Normalize())) < eps;
        }

        /// <summary>
        /// Orthogonal projection onto the plane.
        /// </summary>
        public Vec3 ProjectTo(Plane pl) {
            return this - pl.Normal * pl.SignedDist(this);
        }

        public void ProjectToThis(Plane pl) {
            this = ProjectTo(pl);
        }

        /// <summary>
        /// False for the MAX sentinel.
        /// </summary>
        public bool IsValid() {
            return this != MAX;
        }

        public static Vec3 operator +(Vec3 a, Vec3 b) { return new Vec3(a.X + b.X, a.Y + b.Y, a.Z + b.Z); }
        public static Vec3 operator -(Vec3 a, Vec3 b) { return new Vec3(a.X - b.X, a.Y - b.Y, a.Z - b.Z); }
        public static Vec3 operator -(Vec3 a) { return new Vec3(-a.X, -a.Y, -a.Z); }
        public static Vec3 operator *(Vec3 a, double d) { return new Vec3(a.X * d, a.Y * d, a.Z * d); }
        public static Vec3 operator /(Vec3 a, double d) { return new Vec3(a.X / d, a.Y / d, a.Z / d); }
        // Component by component: (2,4,6) / (1,2,3) = (2,2,2).
        public static Vec3 operator /(Vec3 a, Vec3 b) { return new Vec3(a.X / b.X, a.Y / b.Y, a.Z / b.Z); }
        public static bool operator ==(Vec3 a, Vec3 b) { return a.X == b.X && a.Y == b.Y && a.Z == b.Z; }
        public static bool operator !=(Vec3 a, Vec3 b) { return !(a == b); }

        public override bool Equals(object obj) {
            return obj is Vec3 && this == (Vec3)obj;
        }

        public override int GetHashCode() {
            return (X.GetHashCode() * 31 + Y.GetHashCode()) * 31 + Z.GetHashCode();
        }
    }
}
