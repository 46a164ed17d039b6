/*
 * A base dialog that moves component parameters between a component plugin's stored document data
 * and the form's controls, using the ParamFormBase methods SetParameters, GetParameters, ClearUI
 * and the placeholder calls. The constructor builds the controls and then wires the button bar and
 * the named-preset bar to handlers. The Show methods fill the controls either from the plugin's
 * runtime data or from a placed component instance. Ok and Apply read the controls back and save
 * them under the plugin's RuntimeConfigName, while the preset bar stores named copies under
 * ConfigPrefix plus the name. The base ReferencePlugin is null, so every handler that checks it
 * returns early until a subclass overrides it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using IxmeNia.STC;

namespace IxmeNia.UI.Component
{
    public class Form_ComponentProps : ParamFormBase
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Holds the Ok, Apply, Get, Modify, CheckBox and Cancel buttons that OnPostIntialize wires
        /// to the OnClick handlers.
        /// </summary>
        protected ParamInteractiveBar bar_interactive;
        /// <summary>
        /// Named-preset bar; its four callbacks are assigned in OnPostIntialize, after
        /// InitializeComponent has set them to null.
        /// </summary>
        protected ParamStoreBar bar_cfg;

        public Form_ComponentProps()
        {
            InitializeComponent();

            // Must run after InitializeComponent, because the bars are created there and their
            // callbacks are reset to null there; subscribing earlier would fail or be overwritten.
            OnPostIntialize();
        }

        //
        // 可选的参考插件。
        //
        public virtual IxmeNia.STC.Plugins.ComponentPlugin ReferencePlugin
        {
            // Subclasses override this to supply their plugin; with the base null value,
            // ShowPluginProps, the preset callbacks, Ok, Apply and Get do nothing.
            get
            {
                return null;
            }
        }

        void OnPostIntialize()
        {
            // Ok and Cancel only Hide the form, so the same instance is shown again by the Show
            // methods.
            DisposeOnClose = false;

            this.bar_interactive.OkButton.Click += new EventHandler(OnClickOk);
            this.bar_interactive.ApplyButton.Click += new EventHandler(OnClickApply);
            this.bar_interactive.GetButton.Click += new EventHandler(OnClickGet);
            this.bar_interactive.ModifyButton.Click += new EventHandler(OnClickModify);
            this.bar_interactive.CheckBoxButton.Click += new EventHandler(OnClickCheckBox);
            this.bar_interactive.CancelButton.Click += new EventHandler(OnClickCancel);

            // The bar passes the preset name; each handler returns false when the name is empty or
            // no plugin is set.
            this.bar_cfg.OnLoadDataFromItem += new Func<string, bool>(OnLoadConfigBar);
            this.bar_cfg.OnSaveDataToItem += new Func<string, bool>(OnSaveConfigBar);
            this.bar_cfg.OnResetItems += new Func<string[]>(OnResetConfigBar);
            this.bar_cfg.OnDeleteItem += new Func<string, bool>(OnDeleteConfigBar);
        }

        public virtual void ShowDefaultsEditor(IxmeNia.Util.DObject defaultValues)
        {
            throw new NotImplementedException($"继承类需要重写此方法");
        }

        public virtual void ShowPluginProps()
        {
            var plugin = this.ReferencePlugin;

            if (plugin == null) { return; }

            // 重设组件配置栏
            this.bar_cfg.Reset();

            // 从插件中取得最新的用户输入参数
            IxmeNia.Util.DObject propDO = plugin.GetRuntimeData();
            // Stays null when the plugin has no runtime data, so the second SetParameters call
            // receives null.
            IxmeNia.Util.DObject commonDO = null;

            if (propDO != null)
            {
                commonDO = propDO.GetDObject("common_props", null);
            }

            // 显示数据
            this.UpdateDispUnitEnob(IxmeNia.STC.STC.Document.Options);
            // 先只清除UI
            this.ClearUI();
            // 根据用户输入参数更新界面
            this.ClearPlaceholders();
            // The full object is applied first and its nested "common_props" section second, so
            // values in the section are set last.
            this.SetParameters(propDO);
            this.SetParameters(commonDO);
            // 开启复选框
            this.EnableControlChecks(true);

            // Focus follows Show so that an already open form also receives input.
            this.Show();
            this.Focus();
        }

        public virtual void ShowInstanceProps(IxmeNia.STC.Object3D.ComponentBase compInst, IxmeNia.Util.DObject defaultValues)
        {
            if (compInst == null) { return; }

            // 重设组件配置栏
            this.bar_cfg.Reset();

            IxmeNia.Util.DObject propDO = compInst.UIProps;
            // Common properties go into the same object under CommonPropsName, so a single
            // SetParameters call fills both kinds of controls.
            propDO[ReferencePlugin.CommonPropsName] = compInst.CommonProps;

            // 显示数据
            this.UpdateDispUnitEnob(IxmeNia.STC.STC.Document.Options);
            // 先只清除UI
            this.ClearUI();
            // Here the values are applied before the placeholders are rebuilt from the defaults,
            // and the base UpdatePlaceholders only clears them.
            this.SetParameters(propDO);

            // 根据用户输入参数更新界面
            this.UpdatePlaceholders(propDO, defaultValues);

            // 开启复选框
            this.EnableControlChecks(true);

            this.Show();
        }

        //
        // 重设构件配置栏
        //
        protected virtual string[] OnResetConfigBar()
        {
            // Supplies the names that the preset bar lists after Reset; a name starting with "$"
            // is left out, while a name such as "small" is kept.
            var plugin = this.ReferencePlugin;

            if (plugin == null) { return null; }

            // 过滤系统内置变量
            return plugin.QueryDocumentDataNames(dataName => { return !dataName.StartsWith("$"); });
        }

        //
        // 删除配置。
        //
        protected virtual bool OnDeleteConfigBar(string cfgName)
        {
            if (string.IsNullOrEmpty(cfgName)) { return false; }

            var plugin = this.ReferencePlugin;

            if (plugin == null) { return false; }

            // Uses the same ConfigPrefix-plus-name key as the load and save callbacks, so all
            // three address the same stored preset.
            plugin.DeleteDocumentData(plugin.ConfigPrefix + cfgName);

            return true;
        }

        //
        // 加载选择预先配置好的模版（参数化元件）时触发此回调。
        //
        protected virtual bool OnLoadConfigBar(string cfgName)
        {
            if (string.IsNullOrEmpty(cfgName)) { return false; }

            var plugin = this.ReferencePlugin;

            if (plugin == null) { return false; }

            IxmeNia.Util.DObject cfg = plugin.GetDocumentData(plugin.ConfigPrefix + cfgName);

            // When no preset is stored under that key, the handler returns false and the controls
            // stay unchanged.
            if (cfg == null) { return false; }

            this.SetParameters(cfg);

            return true;
        }

        //
        // 被要求保存数据到配置。
        //
        protected virtual bool OnSaveConfigBar(string cfgName)
        {
            if (string.IsNullOrEmpty(cfgName)) { return false; }

            var plugin = this.ReferencePlugin;

            if (plugin == null) { return false; }

            // Passes true as the third argument, as OnClickModify does, whereas Ok and Apply pass
            // false.
            IxmeNia.Util.DObject paramDO = this.GetParameters(null, null, true);

            plugin.SaveDocumentData(plugin.ConfigPrefix + cfgName, paramDO);

            return true;
        }

        protected virtual void OnClickOk(object sender, EventArgs e)
        {
            // Saves the control values as the plugin's runtime data and then hides the form.
            if (this.ReferencePlugin == null) { return; }

            // 获取用户输入的属性
            IxmeNia.Util.DObject paramDO = this.GetParameters(null, null, false);

            // 保存运行时数据
            this.ReferencePlugin.SaveDocumentData(this.ReferencePlugin.RuntimeConfigName, paramDO);

            this.Hide();
        }

        /// <summary>
        /// Saves the same runtime data as Ok but keeps the form open, then tells the native side to
        /// use this plugin's Guid as the current component configuration.
        /// </summary>
        protected virtual void OnClickApply(object sender, EventArgs e)
        {
            if (this.ReferencePlugin == null) { return; }

            // 获取用户输入的属性
            IxmeNia.Util.DObject paramDO = this.GetParameters(null, null, false);

            // 保存运行时数据
            this.ReferencePlugin.SaveDocumentData(this.ReferencePlugin.RuntimeConfigName, paramDO);

            // 默认构件配置信息
            IFWrapper.Native.setCurCompCfg(this.ReferencePlugin.Guid);
        }

        protected virtual void OnClickModify(object sender, EventArgs e)
        {
            // 获取用户输入的修改属性
            IxmeNia.Util.DObject propDO = GetParameters(null, null, true);
            // The base ModifyFocusedProps throws, so the Modify button works only in subclasses
            // that override it.
            this.ModifyFocusedProps(propDO);
        }

        protected virtual void OnClickGet(object sender, EventArgs e)
        {
            var plugin = this.ReferencePlugin;

            if (plugin == null) { return; }

            var scene = IxmeNia.STC.STC.Document.FocusedScene;

            if (scene == null) { return; }

            var guid = plugin.Guid;

            // Keeps only selected components built by this plugin; only the first match is read.
            var objs = scene.GetSelectedObjects(obj => { return obj is IxmeNia.STC.Object3D.ComponentBase comp && comp.CompGuid == guid; });

            if (objs == null || objs.Length == 0) { return; }

            var comp2 = objs[0] as IxmeNia.STC.Object3D.ComponentBase;

            if (comp2 == null) { return; }

            // Copying into a new object means the common key added next is written to the copy and
            // not to the instance's own UIProps.
            var props = new IxmeNia.Util.DObject();
            props.CopyFrom(comp2.UIProps);
            props[plugin.CommonPropsName] = comp2.CommonProps;

            this.SetParameters(props);

            this.EnableControlChecks(true);
        }

        protected virtual void OnClickCheckBox(object sender, EventArgs e)
        {
            this.SwitchControlChecks();
        }

        protected virtual void OnClickCancel(object sender, EventArgs e)
        {
            this.Hide();
        }

        protected virtual void SaveRuntimeProps(IxmeNia.Util.DObject rootProps)
        {
            var plugin = this.ReferencePlugin;

            if (plugin == null) { return; }

            plugin.SaveDocumentData(plugin.RuntimeConfigName, rootProps);
        }

        /// <summary>
        /// Subclasses override this to build placeholders from the instance values and the
        /// defaults.
        /// </summary>
        protected virtual void UpdatePlaceholders(IxmeNia.Util.DObject compProps, IxmeNia.Util.DObject defaultValues)
        {
            ClearPlaceholders();
        }

        public virtual void ModifyFocusedProps(IxmeNia.Util.DObject compProps)
        {
            throw new NotImplementedException($"此方法需要被子类重写");
        }

        private void bar_interactive_Load(object sender, EventArgs e)
        {

        }

        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.bar_interactive = new IxmeNia.UI.Component.ParamInteractiveBar();
            this.bar_cfg = new IxmeNia.UI.Component.ParamStoreBar();
            this.SuspendLayout();
            // 
            // bar_interactive
            // 
            this.bar_interactive.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bar_interactive.AutoSize = true;
            this.bar_interactive.Location = new System.Drawing.Point(12, 431);
            this.bar_interactive.Name = "bar_interactive";
            this.bar_interactive.Size = new System.Drawing.Size(383, 32);
            this.bar_interactive.TabIndex = 1;
            this.bar_interactive.Load += new System.EventHandler(this.bar_interactive_Load);
            // 
            // bar_cfg
            // 
            this.bar_cfg.AutoSize = true;
            this.bar_cfg.Location = new System.Drawing.Point(12, 12);
            this.bar_cfg.MinimumSize = new System.Drawing.Size(150, 0);
            this.bar_cfg.Name = "bar_cfg";
            this.bar_cfg.OnDeleteItem = null;
            this.bar_cfg.OnLoadDataFromItem = null;
            this.bar_cfg.OnResetItems = null;
            this.bar_cfg.OnSaveDataToItem = null;
            this.bar_cfg.SelectedCfg = null;
            this.bar_cfg.Size = new System.Drawing.Size(483, 35);
            this.bar_cfg.TabIndex = 2;
            // 
            // Form_ComponentProps
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(606, 475);
            this.Controls.Add(this.bar_cfg);
            this.Controls.Add(this.bar_interactive);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_ComponentProps";
            this.Text = "Form_CompnonentProps";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
