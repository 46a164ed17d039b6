using System;

namespace IxmeNia.Geometry {
    /// <summary>
    /// 2d vector or point. X and Y are fields, so a Vec2 held in a field or local can be changed
    /// component by component.
    /// </summary>
    [Serializable]
    public struct Vec2 {
        public double X;
        public double Y;

        public static readonly Vec2 ZERO = new Vec2(0, 0);
        // Empty-box sentinels: MAX lies above and MIN below every point.
        public static readonly Vec2 MAX = new Vec2(double.MaxValue, double.MaxValue);
        public static readonly Vec2 MIN = new Vec2(double.MinValue, double.MinValue);
        public static readonly Vec2 AXIS_X = new Vec2(1, 0);
        public static readonly Vec2 AXIS_Y = new Vec2(0, 1);

        public Vec2(double x, double y) {
            X = x;
            Y = y;
        }

        /// <summary>
        /// Unit vector at angle rad, counter-clockwise from +X.
        /// </summary>
        public static Vec2 ClockRad(double rad) {
            return new Vec2(Math.Cos(rad), Math.Sin(rad));
        }

        /// <summary>
        /// Angle of this vector from +X, in (-π, π].
        /// </summary>
        public double ClockRad() {
            return Math.Atan2(Y, X);
        }

        public double Length { get { return Math.Sqrt(LengthSqr()); } }

        public double LengthSqr() {
            return X * X + Y * Y;
        }

        public double Dot(Vec2 v) {
            return X * v.X + Y * v.Y;
        }

        public Vec2 Normalize() {
            return this / Length;
        }

        public Vec2 Min(Vec2 v) {
            return new Vec2(Math.Min(X, v.X), Math.Min(Y, v.Y));
        }

        public Vec2 Max(Vec2 v) {
            return new Vec2(Math.Max(X, v.X), Math.Max(Y, v.Y));
        }

        public static Vec2 operator +(Vec2 a, Vec2 b) { return new Vec2(a.X + b.X, a.Y + b.Y); }
        public static Vec2 operator -(Vec2 a, Vec2 b) { return new Vec2(a.X - b.X, a.Y - b.Y); }
        public static Vec2 operator *(Vec2 a, double d) { return new Vec2(a.X * d, a.Y * d); }
        public static Vec2 operator *(double d, Vec2 a) { return a * d; }
        public static Vec2 operator /(Vec2 a, double d) { return new Vec2(a.X / d, a.Y / d); }
        public static bool operator ==(Vec2 a, Vec2 b) { return a.X == b.X && a.Y == b.Y; }
        public static bool operator !=(Vec2 a, Vec2 b) { return !(a == b); }

        public override bool Equals(object obj) {
            return obj is Vec2 && this == (Vec2)obj;
        }

        public override int GetHashCode() {
            return X.GetHashCode() * 31 + Y.GetHashCode();
        }

        public override string ToString() {
            return "(" + X + ", " + Y + ")";
        }
    }
}
