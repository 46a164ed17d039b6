/*
 * Exposes ten profile parameters as read-only doubles, each read by its parameter key through the
 * base class's _getPropDouble on every access, with nothing stored in this class.
 */
namespace IxmeNia.STC
{
    public class CProfile : Profile
    {
        public CProfile(string name) : base(name) { }

        // 主要参数
        public double Height { get { return _getPropDouble("height"); } }
        public double Width { get { return _getPropDouble("width"); } }
        public double FlangeWidth1 { get { return _getPropDouble("flange_width_1"); } }
        public double FlangeWidth2 { get { return _getPropDouble("flange_width_2"); } }
        public double PlateThickness { get { return _getPropDouble("plate_thickness"); } }
        public double WebThickness { get { return _getPropDouble("web_thickness"); } }
        public double FlangeThickness { get { return _getPropDouble("flange_thickness"); } }
        /// <summary>
        /// SlopeRatio reads the key flange_slope_ratio, so renaming the property must leave that
        /// key unchanged.
        /// </summary>
        public double SlopeRatio { get { return _getPropDouble("flange_slope_ratio"); } }
        public double RoundingRadius1 { get { return _getPropDouble("rounding_radius_1"); } }
        public double RoundingRadius2 { get { return _getPropDouble("rounding_radius_2"); } }
    }
}
