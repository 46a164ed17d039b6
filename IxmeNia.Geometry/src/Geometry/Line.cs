namespace IxmeNia.Geometry {
    /// <summary>
    /// 3d line from V0 to V1; a zero length means "no line".
    /// </summary>
    public class Line {
        public Line(Vec3 v0, Vec3 v1) {
            V0 = v0;
            V1 = v1;
        }

        public Vec3 V0 { get; }
        public Vec3 V1 { get; }
        public Vec3 Dir { get { return V1 - V0; } }
        public double Length { get { return Dir.Length; } }
        public double LengthSqr { get { return Dir.LengthSqr; } }

        /// <summary>
        /// V0 + Dir * t, so t = 0 gives V0 and t = 1 gives V1.
        /// </summary>
        public Vec3 Sample(double t) {
            return V0 + Dir * t;
        }
    }
}
