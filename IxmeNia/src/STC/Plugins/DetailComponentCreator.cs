/*
 * Programmatic creator for detail components built on one main object. IsValid needs MainId of 0
 * or more, and CreateNativeInstance sends main, invoke flag, given props and any non-empty field
 * props to Native.createCompDetail.
 */
using System;
using IFWrapper;
using IxmeNia.STC.Object3D;
using IxmeNia.Util;

namespace IxmeNia.STC.Plugins
{
    public class DetailComponentCreator : ComponentCreator
    {
        public DetailComponentCreator() { }

        public virtual long MainId
        {
            set { m_mainId = value; }
            get { return m_mainId; }
        }

        public override bool IsEmpty()
        {
            // Empty only with no field props and no main id.
            return base.IsEmpty() && m_mainId < 0;
        }
        public override bool IsValid()
        {
            return m_mainId >= 0;
        }

        public override void Clear()
        {
            base.Clear();
            m_mainId = -1;
        }

        protected override long CreateNativeInstance(bool bInvokeCreate, long sceneId, Guid compGuid, DObject compProps)
        {
            DObject productProps = new DObject();
            productProps.Add("main", MainId);
            productProps.Add("invoke_instance_create", bInvokeCreate);
            // compProps is copied in after main and the flag; field props go under inst_var_vals
            // as a clone.
            productProps.CopyFrom(compProps);
            if (FieldProps != null && FieldProps.Count > 0)
            {
                productProps["inst_var_vals"] = FieldProps.Clone();
            }
            return Native.createCompDetail(compGuid, productProps);
        }

        private long m_mainId = -1;
    }
}
