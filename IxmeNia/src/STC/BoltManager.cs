/*
 * Copies the bolt sizes the native layer reports for a bolt standard into a new list on each call;
 * the list is empty when the native call returns null or no values.
 */
using System.Collections.Generic;

namespace IxmeNia.STC
{
    public class BoltManager
    {
        public List<double> GetBoltSizes(string boltStandard)
        {
            List<double> retVals = new List<double>();
            double[] vals = IFWrapper.Native.queryBoltSizesByAssembly(boltStandard);
            if (vals != null && vals.Length > 0)
            {
                retVals.AddRange(vals);
            }
            return retVals;
        }

        internal BoltManager() { }
    }
}
