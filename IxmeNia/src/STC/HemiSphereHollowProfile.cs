/*
 * Exposes two profile parameters, diameter and plate thickness, each read by key through the base
 * class's _getPropDouble on every access.
 */
namespace IxmeNia.STC
{
    public class HemiSphereHollowProfile : Profile
    {
        public HemiSphereHollowProfile(string name) : base(name) { }

        // 主要参数
        public double Diameter { get { return _getPropDouble("diameter"); } }
        public double PlateThickness { get { return _getPropDouble("plate_thickness"); } }
    }
}
