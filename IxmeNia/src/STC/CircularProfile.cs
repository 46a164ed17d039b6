/*
 * Exposes five diameter parameters, each read by key through the base class on every access.
 */
namespace IxmeNia.STC
{
    public class CircularProfile : Profile
    {
        public CircularProfile(string name) : base(name) { }

        // 主要参数
        public double Diameter { get { return _getPropDouble("diameter"); } }
        /// <summary>
        /// Diameter, Diameter1 and Diameter2 are independent keys; none is computed from another.
        /// </summary>
        public double Diameter1 { get { return _getPropDouble("diameter_1"); } }
        public double Diameter2 { get { return _getPropDouble("diameter_2"); } }
        public double MinorDiameter1 { get { return _getPropDouble("minor_diameter_1"); } }
        public double MinorDiameter2 { get { return _getPropDouble("minor_diameter_2"); } }
    }
}
