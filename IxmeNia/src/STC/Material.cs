using IxmeNia.Util;

namespace IxmeNia.STC
{
    public class Material
    {
        public Material(string name)
        {
            m_name = name;
        }

        public string Alias1 { get { return Utils.ToStr(IFWrapper.Native.materialProp(m_name, "alias_name1")); } }
        public string Alias2 { get { return Utils.ToStr(IFWrapper.Native.materialProp(m_name, "alias_name2")); } }
        public string Alias3 { get { return Utils.ToStr(IFWrapper.Native.materialProp(m_name, "alias_name3")); } }

        public double ProfileDensity { get { return Utils.ToDouble(IFWrapper.Native.materialProp(m_name, "profile_density")); } }   // 型材密度
        public double PlateDensity { get { return Utils.ToDouble(IFWrapper.Native.materialProp(m_name, "plate_density")); } }   // 钢板密度
        public double ElasticityModulus { get { return Utils.ToDouble(IFWrapper.Native.materialProp(m_name, "modulus_of_elasticity")); } }  // 弹性模量
        public double PoissonsRatio { get { return Utils.ToDouble(IFWrapper.Native.materialProp(m_name, "poissons_ratio")); } }   // 泊松比
        public double ThermalDilatation { get { return Utils.ToDouble(IFWrapper.Native.materialProp(m_name, "thermal_dilatation")); } }    // 线性膨胀系数

        /// <summary>
        /// Protected, so subclasses can read it; set once in the constructor and used as the lookup
        /// key in every native call.
        /// </summary>
        protected string m_name;
    }
}
