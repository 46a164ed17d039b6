/*
 * Base holder for data gathered while creating a component; it keeps an optional user DObject that
 * Clear resets to null, and subclasses extend Clear.
 */
using IxmeNia.Util;

namespace IxmeNia.STC.Plugins
{
    public class CompCreateInfo
    {
        protected CompCreateInfo() { }
		
		public virtual void Clear()
        {
            m_userData = null;
        }
		
		public virtual DObject UserData
        {
            get { return m_userData; }
            set { m_userData = value; }
        }
        private DObject m_userData = null;
    }
}
