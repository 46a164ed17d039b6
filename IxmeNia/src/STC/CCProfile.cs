/*
 * Exposes a profile's dimensions as read-only doubles, each read by parameter key through the base
 * class's _getPropDouble on every access.
 */
namespace IxmeNia.STC
{
    public class CCProfile : Profile
    {
        public CCProfile(string name) : base(name) { }

        // 主要参数
        public double Height { get { return _getPropDouble("height"); } }
        public double Width { get { return _getPropDouble("width"); } }
        public double FlangeWidth1 { get { return _getPropDouble("flange_width_1"); } }
        public double FlangeWidth2 { get { return _getPropDouble("flange_width_2"); } }
        public double PlateThickness { get { return _getPropDouble("plate_thickness"); } }

        // 附加参数
        public double EdgeFold { get { return _getPropDouble("edge_fold"); } }
        public double EdgeFold1 { get { return _getPropDouble("edge_fold_1"); } }
        public double EdgeFold2 { get { return _getPropDouble("edge_fold_2"); } }
    }
}
