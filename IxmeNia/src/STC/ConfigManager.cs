/*
 * Creates one profile, material, color and bolt manager per instance and hands out the same
 * objects through read-only properties, so callers sharing a ConfigManager also share the material
 * cache.
 */
namespace IxmeNia.STC
{
    public class ConfigManager
    {
        private ProfileManager m_prfMgr = new ProfileManager();
        private MaterialManager m_mtrlMgr = new MaterialManager();
        private ColorManager m_colorMgr = new ColorManager();
        private BoltManager m_boltMgr = new BoltManager();

        public ProfileManager ProfileMgr { get { return m_prfMgr; } }
        public MaterialManager MaterialMgr { get { return m_mtrlMgr; } }
        public ColorManager ColorMgr { get { return m_colorMgr; } }
        public BoltManager BoltMgr { get { return m_boltMgr; } }


        public ConfigManager() { }
    }
}
