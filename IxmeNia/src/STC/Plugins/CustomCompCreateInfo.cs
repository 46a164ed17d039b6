/*
 * Create info for a custom component: a list of target ids, emptied by Clear together with the
 * base user data.
 */
using System.Collections.Generic;
using IxmeNia.Util;

namespace IxmeNia.STC.Plugins
{
    public class CustomCompCreateInfo : CompCreateInfo
    {
        public CustomCompCreateInfo() { }

        public override void Clear()
        {
            base.Clear();

            m_targetIds.Clear();
        }

        /// <summary>
        /// Live list; callers add ids to it directly.
        /// </summary>
        public virtual List<long> TargetIds
        {
            get { return m_targetIds; }
        }
        private List<long> m_targetIds = new List<long>();
    }
}
