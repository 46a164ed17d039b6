/*
 * Exposes one parameter, diameter, read through the base class on each access.
 */
namespace IxmeNia.STC
{
    public class SphereProfile : Profile
    {
        public SphereProfile(string name) : base(name) { }

        // 主要参数
        public double Diameter { get { return _getPropDouble("diameter"); } }
    }
}
