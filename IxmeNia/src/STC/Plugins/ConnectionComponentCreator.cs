/*
 * Programmatic creator for connection components: callers set MainId and the sub ids, then call an
 * inherited CreateComponent overload. IsValid demands a main id of 0 or more and at least one sub,
 * and CreateNativeInstance packs main, subs, the invoke flag, the given props and any field props
 * into one DObject for Native.createCompConnection.
 */
using System;
using System.Collections.Generic;
using IFWrapper;
using IxmeNia.STC.Object3D;
using IxmeNia.Util;

namespace IxmeNia.STC.Plugins
{
    public class ConnectionComponentCreator : ComponentCreator
    {
        public ConnectionComponentCreator() { }

        public virtual long MainId
        {
            set { m_mainId = value; }
            get { return m_mainId; }
        }
        public virtual List<long> SubIds
        {
            get { return m_subIds; }
        }

        /// <summary>
        /// AddRange keeps duplicates, unlike AddSubId, which refuses an id already present and
        /// returns false.
        /// </summary>
        public void AddSubIds(List<long> vals)
        {
            m_subIds.AddRange(vals);
        }
        public bool AddSubId(long val)
        {
            if (m_subIds.Contains(val))
            {
                return false;
            }
            m_subIds.Add(val);
            return true;
        }
        public void RemoveSubId(long val)
        {
            m_subIds.Remove(val);
        }
        public void ClearSubIds()
        {
            m_subIds.Clear();
        }

        public override bool IsEmpty()
        {
            // Empty only when no field props, no main id and no subs are set.
            return base.IsEmpty() && m_mainId < 0 && m_subIds.Count == 0;
        }
        public override bool IsValid()
        {
            return m_mainId >= 0 && m_subIds.Count > 0;
        }

        public override void Clear()
        {
            base.Clear();
            m_mainId = -1;
            m_subIds.Clear();
        }

        protected override long CreateNativeInstance(bool bInvokeCreate, long sceneId, Guid compGuid, DObject compProps)
        {
            DObject productProps = new DObject();
            productProps.Add("main", MainId);
            productProps.Add("subs", SubIds.ToArray());
            productProps.Add("invoke_instance_create", bInvokeCreate);
            // compProps is copied in after the fixed keys; field props go under inst_var_vals as a
            // clone, only when there is at least one entry.
            productProps.CopyFrom(compProps);
            if (FieldProps != null && FieldProps.Count > 0)
            {
                productProps["inst_var_vals"] = FieldProps.Clone();
            }
            return Native.createCompConnection(compGuid, productProps);
        }

        private long m_mainId = -1;
        private List<long> m_subIds = new List<long>();
    }
}
