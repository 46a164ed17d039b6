/*
 * Exposes six profile parameters, each read by key through the base class on every access. The key
 * set is the same as CircularHollowProfile's, so both classes read identically named parameters.
 */
namespace IxmeNia.STC
{
    public class SPDProfile : Profile
    {
        public SPDProfile(string name) : base(name) { }

        // 主要参数
        public double Diameter { get { return _getPropDouble("diameter"); } }
        public double Diameter1 { get { return _getPropDouble("diameter_1"); } }
        public double Diameter2 { get { return _getPropDouble("diameter_2"); } }
        public double MinorDiameter1 { get { return _getPropDouble("minor_diameter_1"); } }
        public double MinorDiameter2 { get { return _getPropDouble("minor_diameter_2"); } }
        public double PlateThickness { get { return _getPropDouble("plate_thickness"); } }
    }
}
