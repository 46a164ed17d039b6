/*
 * Exposes one profile parameter, diameter, read through the base class on each access.
 */
namespace IxmeNia.STC
{
    public class HemiSphereProfile : Profile
    {
        public HemiSphereProfile(string name) : base(name) { }

        // 主要参数
        public double Diameter { get { return _getPropDouble("diameter"); } }
    }
}
