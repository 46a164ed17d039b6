/*
 * Base class for plugins, providing lifecycle hooks and key-value storage of DObject records at
 * document scope or global scope through Native calls. Every storage call uses the same type key,
 * PluginDataPrefix followed by Guid in "N" format (32 hex digits without hyphens). A subclass sets
 * its identity by overriding Guid; without that override it uses Guid.Empty and shares that key
 * with any other plugin that does the same. Runtime data is simply a document record named
 * RuntimeConfigName. The constructor is protected, so only subclasses can be created.
 */
using System;
using System.Linq;
using IxmeNia.Util;
using IFWrapper;

namespace IxmeNia.STC.Plugins {
    
    /// <summary>
    /// 定制插件。
    /// </summary>
    public class Plugin {
        
        /// <summary>
        /// 每条数据记录的标识。
        /// </summary>
        const string PLUGIN_DATA_PREFIX = "CFG_PLUGIN_PROPS_";
        
        /// <summary>
        /// 每条数据记录的标识。
        /// </summary>
        const string CONFIG_PREFIX = "";
        
        /// <summary>
        /// 运行时配置记录的名字。
        /// </summary>
        const string RUNTIME_CFG_NAME = "$RUNTIME";

        /// <summary>
        /// Backing field for FilePath. It starts empty and is only changed through the setter.
        /// </summary>
        string m_filePath = "";

        /// <summary>
        /// 仅供子类继承后实例化。
        /// </summary>
        protected Plugin() {
        }
        
        /// <summary>
        /// 插件guid时插件的唯一身份。
        /// </summary>
        public virtual Guid Guid { get { return Guid.Empty; } }
        
        public virtual bool DebugMode { get { return false; } }
        
        /// <summary>
        /// 文件目录。
        /// </summary>
        public virtual string FilePath { 
            get { return m_filePath; } 
            set { m_filePath = value; }
        }

        /// <summary>
        /// 插件数据的前缀。
        /// 每个插件有自己的数据空间，通过这个前缀来区分。
        /// </summary>
        public virtual string PluginDataPrefix { get { return PLUGIN_DATA_PREFIX; } }
        
        /// <summary>
        /// 插件配置的前缀。（暂不使用）
        /// </summary>
        public virtual string ConfigPrefix { get { return CONFIG_PREFIX; } }
        
        /// <summary>
        /// 运行时数据的名字。
        /// 基类内部默认将会使用这个名字来保存运行时数据。
        /// 为避免冲突，插件子类不推荐直接使用这个名字。
        /// </summary>
        public virtual string RuntimeConfigName { get { return RUNTIME_CFG_NAME; } }

        /// <summary>
        /// 插件初始化时会调用此方法。
        /// </summary>
        public virtual void OnPluginInit() {
        }

        /// <summary>
        /// 插件销毁时（一般是应用程序退出时）会调用此方法。
        /// </summary>
        public virtual void OnPluginDispose() {
        }

        /// <summary>
        /// 文档打开时会调用此方法。
        /// </summary>
        public virtual void OnDocumentOpen(string docPath) { 
        }

        /// <summary>
        /// 文档关闭时会调用此方法。
        /// </summary>
        public virtual void OnDocumentClose(string docPath) { 
        }

        /// <summary>
        /// 保存文档相关的数据。
        /// 数据是以key+v的形式关联保存。
        /// </summary>
        public bool SaveDocumentData(string name, DObject data) {
            // The method returns true whenever the native call returns without throwing. The
            // native result is not consulted.
            Native.setCommonCfg(PluginDataPrefix + Guid.ToString("N"), name, data, true, false);
            return true;
        }
        
        /// <summary>
        /// 返回指定名字的文档数据。
        /// </summary>
        public DObject GetDocumentData(string name) {
            // This uses the same type key as SaveDocumentData, so a name saved there can be read
            // back here.
            return Native.getCommonCfg(PluginDataPrefix + Guid.ToString("N"), name);
        }
        
        /// <summary>
        /// 删除指定名字的文档数据。
        /// </summary>
        public bool DeleteDocumentData(string name) {
            return Native.deleteCommonCfg(PluginDataPrefix + Guid.ToString("N"), name, true);
        }
        
        /// <summary>
        /// 返回符合条件的数据名。
        /// 不设置条件的话会返回全部。
        /// </summary>
        public string[] QueryDocumentDataNames(Func<string, bool> filter = null) { 
            // Without a filter, the native array is returned as is. With a filter, a new array
            // containing only the matching names is built.
            var names = Native.getCommonCfgsByType(PluginDataPrefix + Guid.ToString("N"), true);
            if (filter != null) {
                return names.Where(name => filter(name)).ToArray();
            }
            return names;
        }
        
        /// <summary>
        /// 保存全局的数据（不与当前文档关联）。
        /// 数据是以key+v的形式关联保存。
        /// </summary>
        public bool SaveGlobalData(string name, DObject data) { 
            // Global records use the same type key as document records, but they go through the
            // global native functions, so they stay apart from the current document.
            Native.setGlobalCommonCfg(PluginDataPrefix + Guid.ToString("N"), name, data, true, false);
            return true;
        }
        
        /// <summary>
        /// 返回指定名字的全局数据。
        /// </summary>
        public DObject GetGlobalData(string name) {
            return Native.getGlobalCommonCfg(PluginDataPrefix + Guid.ToString("N"), name);
        }

        /// <summary>
        /// 返回符合条件的全局数据名。
        /// 不设置条件的话会返回全部。
        /// </summary>
        public string[] QueryGlobalDataNames(Func<string, bool> filter = null) { 
            // This passes false where the document query passes true; filtering works the same way
            // as in QueryDocumentDataNames.
            var names = Native.getGlobalCommonCfgsByType(PluginDataPrefix + Guid.ToString("N"), false);
            if (filter != null) {
                return names.Where(name => filter(name)).ToArray();
            }
            return names;
        }

        /// <summary>
        /// 删除指定名字的全局数据。
        /// </summary>
        public bool DeleteGlobalData(string name) {
            return Native.deleteGlobalCommonCfg(PluginDataPrefix + Guid.ToString("N"), name, true);
        }

        /// <summary>
        /// 保存运行时数据（与当前文档关联）。
        /// </summary>
        public virtual bool SaveRuntimeData(DObject data) {
            // Runtime data lives among the document records, so QueryDocumentDataNames also
            // returns RuntimeConfigName unless a filter excludes it. A subclass that overrides
            // RuntimeConfigName moves where this method saves and where GetRuntimeData reads.
            return SaveDocumentData(RuntimeConfigName, data);
        }

        /// <summary>
        /// 获取运行时数据。
        /// </summary>
        public virtual DObject GetRuntimeData() {
            return GetDocumentData(RuntimeConfigName);
        }
    }
}
