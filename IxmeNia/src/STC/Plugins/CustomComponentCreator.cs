/*
 * Programmatic creator for custom components from a list of target ids. It keeps the base IsValid,
 * so creation does not require any target. CreateNativeInstance sends the scene id, targets,
 * invoke flag, given props and any field props to Native.createCompCustom.
 */
using System;
using System.Collections.Generic;
using IFWrapper;
using IxmeNia.STC.Object3D;
using IxmeNia.Util;

namespace IxmeNia.STC.Plugins
{
    public class CustomComponentCreator : ComponentCreator
    {
        public CustomComponentCreator() { }

        public virtual List<long> TargetIds
        {
            get { return m_targetIds; }
        }

        /// <summary>
        /// Refuses an id already in the list and returns false; AddTargetIds adds every value,
        /// duplicates included.
        /// </summary>
        public bool AddTargetId(long val)
        {
            if (m_targetIds.Contains(val))
            {
                return false;
            }
            m_targetIds.Add(val);
            return true;
        }
        public void AddTargetIds(List<long> vals)
        {
            m_targetIds.AddRange(vals);
        }
        public void RemoveTargetId(long val)
        {
            m_targetIds.Remove(val);
        }
        public void ClearTargetIds()
        {
            m_targetIds.Clear();
        }

        public override bool IsEmpty()
        {
            // Empty only when there are no field props and no targets.
            return base.IsEmpty() && m_targetIds.Count == 0;
        }
        public override void Clear()
        {
            m_targetIds.Clear();
            base.Clear();
        }

        protected override long CreateNativeInstance(bool bInvokeCreate, long sceneId, Guid compGuid, DObject compProps)
        {
            DObject productProps = new DObject();
            productProps.Add("scene_id", sceneId);
            productProps.Add("targets", TargetIds.ToArray());
            productProps.Add("invoke_instance_create", bInvokeCreate);
            // compProps is copied in after the fixed keys; inst_var_vals holds a clone of field
            // props only when they are non-empty.
            productProps.CopyFrom(compProps);
            if(FieldProps != null && FieldProps.Count > 0)
            {
                productProps["inst_var_vals"] = FieldProps.Clone();
            }
            return Native.createCompCustom(compGuid, productProps);
        }

        private List<long> m_targetIds = new List<long>();
    }
}
