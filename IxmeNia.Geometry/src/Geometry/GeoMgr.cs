namespace IxmeNia.Geometry {
    /// <summary>
    /// Holds the shared geometric tolerance.
    /// </summary>
    public class GeoMgr {
        static readonly GeoMgr s_instance = new GeoMgr();

        public static GeoMgr getInstance() {
            return s_instance;
        }

        public double Epsilon { get; } = 1e-6;
    }
}
