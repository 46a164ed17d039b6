/*
 * Base class for component plugins. Each Comp* property asks the native layer for configuration by
 * Guid on every read, and nothing is cached. Most hooks are virtual and return simple defaults
 * (null, false or true) for subclasses to override. OnInstanceCreate is the one hook with real
 * work: it splits the runtime UI data into common properties and UI properties and applies both to
 * the new instance. GetDefaultsData reads the saved default settings for a numeric id through a
 * key built from DefaultsConfigPrefix.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using IFWrapper;
using IxmeNia.Util;
using IxmeNia.Geometry;
using IxmeNia.STC.Object3D;

namespace IxmeNia.STC.Plugins
{
    /// <summary>
	/// 构件插件基类,SDK构件插件应继承该类
	/// </summary>
	public class ComponentPlugin : Plugin
    {
        /// <summary>
        /// Key of the sub-object in the runtime data that holds the common properties, reached
        /// through CommonPropsName.
        /// </summary>
        private const string COMMON_PROPS_NAME = "common_props";
        /// <summary>
        /// Prefix for document-data keys of saved defaults; GetDefaultsData appends the numeric id
        /// to it.
        /// </summary>
        private const string DEFAULTS_CFG_PREFIX = "$DEFAULT$";

        protected DObject m_exportableFields;

        protected ComponentPlugin() : base()
        {
        }

        public virtual bool StandAlone
        {
            get { return false; }
        }

        public virtual String DefaultsConfigPrefix
        {
            get { return DEFAULTS_CFG_PREFIX; }
        }

        public virtual String CommonPropsName
        {
            get { return COMMON_PROPS_NAME; }
        }

        /// <summary>
        /// Each read calls into IFWrapper.Native with the plugin Guid; the value is not stored, so
        /// repeated reads repeat the call.
        /// </summary>
        public virtual String CompType
        {
            get { return IFWrapper.Native.compCfgType(Guid); }
        }

        public virtual String CompGroup
        {
            get { return IFWrapper.Native.compCfgGroup(Guid); }
        }

        public virtual String CompName
        {
            get { return IFWrapper.Native.compCfgName(Guid); }
        }

        public virtual int CompNumber
        {
            get { return IFWrapper.Native.compCfgNumber(Guid); }
        }

        public virtual String CompKeyword
        {
            get { return IFWrapper.Native.compCfgKeyword(Guid); }
        }

        public virtual String CompDescription
        {
            get { return IFWrapper.Native.compCfgDesc(Guid); }
        }

        public virtual String CompShortDescription
        {
            get { return IFWrapper.Native.compCfgShortDesc(Guid); }
        }

        /// <summary>可导出字段属性</summary>
        public virtual List<String> ExportableFieldNames
        {
            // Null by default, meaning the plugin declares no exportable field names; subclasses
            // override this to list them.
            get { return null; }
        }

        public virtual Image Thumbnail
        {
            get { return null; }
        }

        public virtual Image ButtonImage
        {
            get { return null; }
        }

        public virtual Image SelectedButtonImage
        {
            get { return null; }
        }

        public virtual Controller CreateController
        {
            get { return null; }
        }

        public String CompPath
        {
            get { return IFWrapper.Native.compCfgPath(Guid); }
        }

        /// <summary>
        /// Copies CustomProps before anything else and assigns that copy back after ModifyUIProps,
        /// so the instance ends with the custom properties it had on entry. The common_props
        /// sub-object is copied out of the runtime data and then removed, so it is not passed to
        /// ModifyUIProps as a UI property. comp_lock is always set to false, whatever the runtime
        /// data held. With no runtime data, the common properties hold only comp_lock and the UI
        /// properties are empty. Returns false only for a null instance; Flush runs last, after all
        /// three property sets are assigned.
        /// </summary>
        public virtual bool OnInstanceCreate(IxmeNia.STC.Object3D.ComponentBase instObj, CompCreateInfo cinfo)
        {
            if (instObj == null)
            {
                return false;
            }

            DObject commonProps = new DObject();
            DObject customProps = new DObject();
            customProps.CopyFrom(instObj.CustomProps);

            DObject uiProps = GetRuntimeData();
            if (uiProps != null)
            {
                commonProps.CopyFrom(uiProps.GetDObject(CommonPropsName, null));
                uiProps.Remove(CommonPropsName);
            }
            else
            {
                uiProps = new DObject();
            }
            commonProps["comp_lock"] = false;
            instObj.CommonProps = commonProps;
            instObj.ModifyUIProps(uiProps);
            instObj.CustomProps = customProps;
            instObj.Flush();
            return true;
        }
        public virtual bool OnInstanceWillRun(IxmeNia.STC.Object3D.ComponentBase instObj)
        {
            return true;
        }
        public virtual bool OnInstanceRun(IxmeNia.STC.Object3D.ComponentBase instObj, long defId)
        {
            return false;
        }
        /// <summary>
        /// Marked Obsolete with error set to true, so any code that calls it fails to compile;
        /// OnShowInstancePropsForm replaces it.
        /// </summary>
        [Obsolete("此方法已弃用，请使用OnShowInstancePropsForm代替",true)]
        public virtual bool OnInstanceShowForm(IxmeNia.STC.Object3D.ComponentBase instObj, long defId, Form ownerForm)
        {
            return false;
        }
        [Obsolete("此方法已弃用，请使用OnShowDefaultPropsForm代替",true)]
        public virtual bool OnDefaultSetupShowForm(long defId, Form ownerForm)
        {
            return false;
        }
        /// <summary>
        /// Obsolete with error set to false, so callers still compile but get a warning.
        /// </summary>
        [Obsolete("此方法已弃用，请各个组件继承并实现OnShowPluginPropsForm方法",false)]
        public virtual bool OnShowPropsForm(DObject compCommonProps, DObject compUIProps, System.Windows.Forms.Form ownerForm)
        {
            return false;
        }


        public virtual bool OnShowPluginPropsForm(System.Windows.Forms.Form ownerForm)
        {
            return false;
        }

        //!构件属性界面
        public virtual bool OnShowInstancePropsForm(ComponentBase compInst, long defaultId, Form ownerForm)
        {
            return false;
        }

        //! 构件默认属性界面
        public virtual bool OnShowDefaultPropsForm(long defaultId, Form ownerForm)
        {
            // Returns true by default, while the instance form hook returns false.
            return true;
        }

        /// <summary>
        /// The key joins the prefix and the id; for example, id 12 with the default prefix reads
        /// the document data stored under "$DEFAULT$12".
        /// </summary>
        public virtual DObject GetDefaultsData(long defaultId)
        {
            return GetDocumentData(this.DefaultsConfigPrefix + defaultId.ToString());
        }

        /// <summary>
        /// Null by default, meaning no field type is known; subclasses that export fields override
        /// this and GetFieldDescription.
        /// </summary>
        public virtual Type GetFieldType(String filedName)
        {
            return null;
        }

        public virtual String GetFieldDescription(String filedName)
        {
            return null;
        }

        public virtual void OnInstanceSetField(IxmeNia.STC.Object3D.ComponentBase compInst, String filedName, Object fieldData)
        {
        }

        public virtual void OnInstanceRemoveField(IxmeNia.STC.Object3D.ComponentBase compInst, String filedName)
        {
        }
    }
}
