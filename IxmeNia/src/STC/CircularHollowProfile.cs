/*
 * Exposes six profile parameters as doubles, each read by key through the base class's
 * _getPropDouble on every access.
 */
namespace IxmeNia.STC
{
    public class CircularHollowProfile : Profile
    {
        public CircularHollowProfile(string name) : base(name) { }

        // 主要 参数
        public double Diameter { get { return _getPropDouble("diameter"); } }
        public double Diameter1 { get { return _getPropDouble("diameter_1"); } }
        public double Diameter2 { get { return _getPropDouble("diameter_2"); } }
        public double MinorDiameter1 { get { return _getPropDouble("minor_diameter_1"); } }
        public double MinorDiameter2 { get { return _getPropDouble("minor_diameter_2"); } }
        /// <summary>
        /// PlateThickness is the only key here that CircularProfile lacks; the diameter keys are
        /// the same.
        /// </summary>
        public double PlateThickness { get { return _getPropDouble("plate_thickness"); } }
    }
}
