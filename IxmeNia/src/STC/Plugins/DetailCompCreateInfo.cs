/*
 * Create info for a detail component: one main id, -1 when unset and restored to -1 by Clear along
 * with the base user data.
 */
using IxmeNia.Util;

namespace IxmeNia.STC.Plugins
{
    public class DetailCompCreateInfo : CompCreateInfo
    {
        public DetailCompCreateInfo() { }
		public override void Clear()
        {
            base.Clear();

            m_mainId = -1;
        }
		
		public virtual long MainId
        {
            get { return m_mainId; }
            set { m_mainId = value; }
        }
        private long m_mainId = -1;
    }
}
