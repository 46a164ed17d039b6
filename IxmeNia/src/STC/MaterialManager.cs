/*
 * Caches Material objects by name, so repeated lookups of one name return the same instance; the
 * first lookup creates it through _createMaterialProxy and stores it.
 */
using System.Collections.Generic;

namespace IxmeNia.STC
{
    public class MaterialManager
    {
        Dictionary<string, Material> m_mtrls = new Dictionary<string, Material>();

        public Material GetMaterial(string name)
        {
            Material ret;
            // Keys use the default case-sensitive string comparison, so Steel and steel get
            // separate entries, and a null name throws from TryGetValue.
            if (m_mtrls.TryGetValue(name, out ret))
            {
                return ret;
            }
            else
            {
                Material mtrl = _createMaterialProxy(name);
                if (mtrl != null)
                {
                    m_mtrls[name] = mtrl;
                }
                return mtrl;
            }
        }

        protected Material _createMaterialProxy(string name)
        {
            return new Material(name);
        }

        public MaterialManager() { }
    }
}
