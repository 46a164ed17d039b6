/*
 * Creates a component through Native and then initializes it from a property DObject. The
 * Guid-only and config-name overloads look the props up in the common config, trying the plugin
 * key first and the older UI key second, and both end in the DObject overload. That overload picks
 * the focused scene (0 when none), opens the scene's rvt queue, asks the subclass's
 * CreateNativeInstance for a native object id, resolves it to a ComponentBase, splits the props
 * into common and UI parts, refreshes the component and closes the queue. Subclasses supply the
 * native call and the checks in IsValid and IsEmpty.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using IFWrapper;
using IxmeNia.STC.Object3D;
using IxmeNia.Util;

namespace IxmeNia.STC.Plugins
{
    public class ComponentCreator
    {
        protected ComponentCreator() { }

        public virtual DObject FieldProps
        {
            // A null value is ignored and keeps the previous props; otherwise the stored DObject
            // is emptied and refilled from value through CopyFrom, so the stored object is never
            // the caller's instance.
            set
            {
                if (value == null)
                {
                    return;
                }
                if (m_fieldProps == null)
                {
                    m_fieldProps = new DObject();
                }
                m_fieldProps.Clear();
                m_fieldProps.CopyFrom(value);
            }
            get { return m_fieldProps; }
        }

        /// <summary>
        /// True until FieldProps is first given a non-null value, and again after Clear.
        /// </summary>
        public virtual bool IsEmpty()
        {
            return m_fieldProps == null;
        }
        public virtual bool IsValid()
        {
            return true;
        }
		
		public virtual void Clear()
        {
            m_fieldProps = null;
        }

        public virtual ComponentBase CreateComponent(Guid compGuid)
        {
            if (compGuid == Guid.Empty)
            {
                return null;
            }

            DObject compProps = null;
            // The key suffix is the Guid in "N" form, 32 hex digits without hyphens; the fallback
            // key upper-cases those digits.
            compProps = Native.getCommonCfg("CFG_PLUGIN_PROPS_" + compGuid.ToString("N"), "$RUNTIME");
            if(compProps == null)
            {
                //兼容旧版构件库
                compProps = Native.getCommonCfg("CFG_COMP_UI_PROPS_" + compGuid.ToString("N").ToUpper(), "$runtime");
            }

            return CreateComponent(compGuid, compProps);
        }
        public virtual ComponentBase CreateComponent(Guid compGuid, string configName)
        {
            if (compGuid == Guid.Empty)
            {
                return null;
            }

            DObject compProps = null;
            compProps = Native.getCommonCfg("CFG_PLUGIN_PROPS_" + compGuid.ToString("N"), configName);
            if(compProps == null)
            {
                compProps = Native.getCommonCfg("CFG_COMP_UI_PROPS_" + compGuid.ToString("N").ToUpper(), configName);
            }

            return CreateComponent(compGuid, compProps);
        }
        public virtual ComponentBase CreateComponent(Guid compGuid, DObject compProps)
        {
            // Base IsValid is always true; subclasses require their ids here, and a failed check
            // returns null before any queue is opened.
            if (compGuid == Guid.Empty || IsValid() == false)
            {
                return null;
            }

            // No focused scene (negative id) falls back to scene 0.
            long sceneId = Native.focusedScene();
            if (sceneId < 0)
            {
                sceneId = 0;
            }

            long rvt = Native.sceneRvtId(sceneId);
            // Native creation and initialization run between this beginRvtQueue and the
            // endRvtQueue below.
            Native.beginRvtQueue(rvt);

            long objID = CreateNativeInstance(true, sceneId, compGuid, compProps);
            ComponentBase inst = STC.Document.GetObject(objID) as ComponentBase;
            // The given props then set up the new component, which is rebuilt with them.
            if (InitializeComponent(inst, compProps)) Native.refreshCompNow(objID);
            Native.endRvtQueue(rvt);
            return inst;
        }

        /// <summary>
        /// Base versions return -1; subclasses override the four-argument overload to make the
        /// native call.
        /// </summary>
        protected virtual long CreateNativeInstance(bool bInvokeCreate, long sceneId, Guid compGuid)
        {
            return -1;
        }
        protected virtual long CreateNativeInstance(bool bInvokeCreate, long sceneId, Guid compGuid, DObject compProps)
        {
            return -1;
        }

        /// <summary>
        /// Splits compProps: with a common_props key that sub-object is the common set and the rest
        /// is UI; with a ui_props key that sub-object is UI and the rest is common; otherwise both
        /// are empty. comp_lock is forced false, the CustomProps copied at the start is assigned
        /// back after common and UI props are applied, then Flush runs. Only a null instance
        /// returns false, which skips the refresh in CreateComponent.
        /// </summary>
        protected virtual bool InitializeComponent(ComponentBase instObj, DObject compProps)
        {
            if (instObj == null)
            {
                return false;
            }

            //被构件父层级修改的默认属性
            DObject tCompDefProps = null;
            //通用属性
            DObject tCompCommProps = null;
            //用户自定义属性
            DObject tCompUIProps = null;

            tCompDefProps = new DObject();
            tCompDefProps.CopyFrom(instObj.CustomProps);
            tCompCommProps = new DObject();
            tCompUIProps = new DObject();

            if (compProps != null)
            {
                if (compProps.ContainsKey("common_props"))
                {
                    tCompCommProps.CopyFrom(compProps.GetDObject("common_props"));
                    tCompUIProps.CopyFrom(compProps);
                    tCompUIProps.Remove("common_props");
                }
                else if (compProps.ContainsKey("ui_props"))
                {
                    tCompCommProps.CopyFrom(compProps);
                    tCompCommProps.Remove("ui_props");
                    tCompUIProps.CopyFrom(compProps.GetDObject("ui_props"));
                }
            }
            tCompCommProps["comp_lock"] = false;

            instObj.CommonProps = tCompCommProps;

            instObj.ModifyUIProps(tCompUIProps);

            instObj.CustomProps = tCompDefProps;

            instObj.Flush();

            return true;
        }

        protected const string FIELD_PROPS_NAME = "$field_props";
        private DObject m_fieldProps;
    }
}
