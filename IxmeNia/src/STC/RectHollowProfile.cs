/*
 * Exposes eight profile parameters as doubles, each read by key through the base class's
 * _getPropDouble on every access.
 */
namespace IxmeNia.STC
{
    public class RectHollowProfile : Profile
    {
        public RectHollowProfile(string name) : base(name) { }

        // 主要参数
        public double Height { get { return _getPropDouble("height"); } }
        /// <summary>
        /// Height1 and Height2, like Width1 and Width2, are keys separate from Height and Width;
        /// none is computed here.
        /// </summary>
        public double Height1 { get { return _getPropDouble("height_1"); } }
        public double Height2 { get { return _getPropDouble("height_2"); } }
        public double Width { get { return _getPropDouble("width"); } }
        public double Width1 { get { return _getPropDouble("width_1"); } }
        public double Width2 { get { return _getPropDouble("width_2"); } }
        public double PlateThickness { get { return _getPropDouble("plate_thickness"); } }
        public double RoundingRadius { get { return _getPropDouble("rounding_radius"); } }
    }
}
