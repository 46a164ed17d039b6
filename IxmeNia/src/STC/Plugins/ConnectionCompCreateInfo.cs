/*
 * Create info for a connection: a main object id (-1 when unset) and a list of sub ids. Clear
 * restores -1 and empties the list along with the base user data.
 */
using System.Collections.Generic;
using IxmeNia.Util;

namespace IxmeNia.STC.Plugins
{
    public class ConnectionCompCreateInfo : CompCreateInfo
    {
        public ConnectionCompCreateInfo() { }

        public override void Clear()
        {
            base.Clear();

            m_mainId = -1;
            m_subIds.Clear();
        }

        public virtual long MainId
        {
            get { return m_mainId; }
            set { m_mainId = value; }
        }

        public virtual List<long> SubIds
        {
            // Returns the live list; callers add ids directly and duplicates are allowed here.
            get { return m_subIds; }
        }

        private long m_mainId = -1;
        private List<long> m_subIds = new List<long>();
    }
}
