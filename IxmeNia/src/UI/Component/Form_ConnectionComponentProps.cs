/*
 * A connection-component version of the parameter dialog that adds a tab control holding a
 * common-properties panel. The panel's ParamName, "common_props", is the key under which the
 * common properties sit in the combined parameter object. The form can show given defaults, the
 * plugin's runtime data or a selected ConnectionComponent. ModifyFocusedProps writes the edited
 * values to the selected connection components between a native beginRvtQueue and endRvtQueue
 * pair, then refreshes each of them and reassembles the scene.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using IxmeNia.Util;
using IxmeNia.STC.Object3D;

namespace IxmeNia.UI.Component
{
    public class Form_ConnectionComponentProps : Form_ComponentProps
    {
        private System.ComponentModel.IContainer components;
        protected System.Windows.Forms.TabControl tab_main;
        protected System.Windows.Forms.TabPage tp_connection_common;
        /// <summary>
        /// Its ParamName is the key that ShowInstanceProps uses to nest the instance's common
        /// properties.
        /// </summary>
        private ConnectionComponentCommonPanel panel_common_props;

        public Form_ConnectionComponentProps()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills the controls from the given defaults only; the preset bar and the plugin data are
        /// not touched.
        /// </summary>
        public override void ShowDefaultsEditor(IxmeNia.Util.DObject defaultValues)
        {
            // 显示数据
            this.UpdateDispUnitEnob(IxmeNia.STC.STC.Document.Options);
            // 先只清除UI
            this.ClearUI();
            // 根据用户输入参数更新界面
            this.ClearPlaceholders();
            this.SetParameters(defaultValues);
            // 开启复选框
            this.EnableControlChecks(true);

            this.Show();
        }

        public override void ShowPluginProps()
        {
            var plugin = this.ReferencePlugin;

            if (plugin == null) { return; }

            // 重设组件配置栏
            this.bar_cfg.Reset();

            // 从插件中取得最新的用户输入参数
            IxmeNia.Util.DObject propDO = plugin.GetRuntimeData();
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
            this.SetParameters(propDO);
            this.SetParameters(commonDO);

            // 开启复选框
            this.EnableControlChecks(true);

            // When at least three tab pages exist, index 1, the page after the first, is selected
            // on opening.
            if (this.tab_main.TabPages.Count > 2)
            {
                this.tab_main.SelectedIndex = 1;
            }

            this.Show();
            this.Focus();
        }

        public override void ShowInstanceProps(IxmeNia.STC.Object3D.ComponentBase compInst, IxmeNia.Util.DObject defaultValues)
        {
            // 只允许调整连接件实例
            if (compInst == null || !(compInst is ConnectionComponent)) { return; }

            // 重设组件配置栏
            this.bar_cfg.Reset();

            var propDO = new IxmeNia.Util.DObject();
            // Copying keeps the common key added below out of the instance's own UIProps.
            propDO.CopyFrom(compInst.UIProps);

            var commonDO = compInst.CommonProps;

            if (commonDO != null)
            {
                propDO[this.panel_common_props.ParamName] = commonDO;
            }

            // 显示数据
            this.UpdateDispUnitEnob(IxmeNia.STC.STC.Document.Options);
            // 先只清除UI
            this.ClearUI();
            // Placeholders are cleared before the values are applied and then rebuilt from the
            // defaults.
            this.ClearPlaceholders();
            this.SetParameters(propDO);

            // 根据用户输入参数更新界面
            this.UpdatePlaceholders(propDO, defaultValues);

            // 开启复选框
            this.EnableControlChecks(true);

            if (this.tab_main.TabPages.Count > 2)
            {
                this.tab_main.SelectedIndex = 1;
            }

            this.Show();
            this.Focus();
        }

        public override void ModifyFocusedProps(IxmeNia.Util.DObject compProps)
        {
            // 不可以为空
            if (compProps == null) { return; }

            var plugin = this.ReferencePlugin;

            if (plugin == null) { return; }

            var scene = IxmeNia.STC.STC.Document.FocusedScene;

            if (scene == null) { return; }

            // The input is split: the common section goes to CommonProps, and a clone without that
            // key goes to ModifyUIProps.
            IxmeNia.Util.DObject commonDO = compProps.GetDObject(plugin.CommonPropsName, null);

            var uiPropsDO = compProps.Clone();
            uiPropsDO.Remove(plugin.CommonPropsName);

            // 必须启用了构件锁定
            bool comp_lock = false;

            if (commonDO != null)
            {
                // The lock flag comes only from the common section; when it is missing, the lock
                // check below is skipped.
                comp_lock = commonDO.GetBool("comp_lock", false);
            }

            // All selected connection components are taken, whichever plugin built them; the Guid
            // filter is applied per object below.
            var objs = scene.GetSelectedObjects(obj => { return obj is IxmeNia.STC.Object3D.ConnectionComponent; });

            // 如果用户输入修改构件锁定属性，而选择集中已有某个构件锁定，则放弃修改。
            if (comp_lock == true)
            {
                // When the user sets comp_lock and any selected connection is already Locked, the
                // method shows a message and returns before any object is changed.
                foreach (var obj in objs)
                {
                    var conn = obj as IxmeNia.STC.Object3D.ConnectionComponent;

                    if (conn.Locked)
                    {
                        MessageBox.Show("有锁定物体，修改失败", "提示", MessageBoxButtons.OK);
                        return;
                    }
                }
            }

            var scene_id = IFWrapper.Native.focusedScene();
            var rvt_id = IFWrapper.Native.sceneRvtId(scene_id);

            // Every change below happens between beginRvtQueue and endRvtQueue on the same rvt_id,
            // and no return sits between them.
            IFWrapper.Native.beginRvtQueue(rvt_id);

            // 逐一修改
            foreach (var obj in objs)
            {
                var conn = obj as IxmeNia.STC.Object3D.ConnectionComponent;

                // A connection built by another plugin is skipped unless the common panel allows
                // replacing the component.
                if (conn.CompGuid != this.ReferencePlugin.Guid && this.panel_common_props.AllowReplaceComponent == false)
                {
                    // 跳过构件类型不同的连接件
                    // 除非允许替换构件
                    continue;
                }

                // Common properties are replaced only when the input carries a common section.
                if (commonDO != null)
                {
                    conn.CommonProps = commonDO;
                }

                conn.ModifyUIProps(uiPropsDO);
                conn.Refresh();
            }

            // Every selected connection is refreshed, including those skipped above, and then the
            // whole scene is reassembled.
            foreach (var obj in objs)
            {
                IFWrapper.Native.refreshCompNow(obj.Id);
            }

            IFWrapper.Native.reassembleScene(scene_id);

            IFWrapper.Native.endRvtQueue(rvt_id);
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
            this.tab_main = new System.Windows.Forms.TabControl();
            this.tp_connection_common = new System.Windows.Forms.TabPage();
            this.panel_common_props = new IxmeNia.UI.Component.ConnectionComponentCommonPanel();
            this.tab_main.SuspendLayout();
            this.tp_connection_common.SuspendLayout();
            this.SuspendLayout();
            // 
            // bar_interactive
            // 
            this.bar_interactive.Location = new System.Drawing.Point(19, 592);
            // 
            // tab_main
            // 
            this.tab_main.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tab_main.Controls.Add(this.tp_connection_common);
            this.tab_main.Location = new System.Drawing.Point(15, 51);
            this.tab_main.Name = "tab_main";
            this.tab_main.SelectedIndex = 0;
            this.tab_main.Size = new System.Drawing.Size(629, 535);
            this.tab_main.TabIndex = 547;
            // 
            // tp_connection_common
            // 
            this.tp_connection_common.Controls.Add(this.panel_common_props);
            this.tp_connection_common.Location = new System.Drawing.Point(4, 22);
            this.tp_connection_common.Name = "tp_connection_common";
            this.tp_connection_common.Padding = new System.Windows.Forms.Padding(3);
            this.tp_connection_common.Size = new System.Drawing.Size(621, 509);
            this.tp_connection_common.TabIndex = 0;
            this.tp_connection_common.Text = "通用";
            this.tp_connection_common.UseVisualStyleBackColor = true;
            // 
            // panel_common_props
            // 
            this.panel_common_props.ControlCheckName = "";
            this.panel_common_props.Location = new System.Drawing.Point(16, 17);
            this.panel_common_props.Name = "panel_common_props";
            this.panel_common_props.ParamName = "common_props";
            this.panel_common_props.Placeholder = null;
            this.panel_common_props.Size = new System.Drawing.Size(200, 233);
            this.panel_common_props.TabIndex = 0;
            // 
            // Form_ConnectionComponentProps
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(656, 630);
            this.Controls.Add(this.tab_main);
            this.Name = "Form_ConnectionComponentProps";
            this.Text = "Form_ConnectionComponentProps";
            this.Controls.SetChildIndex(this.bar_interactive, 0);
            this.Controls.SetChildIndex(this.bar_cfg, 0);
            this.Controls.SetChildIndex(this.tab_main, 0);
            this.tab_main.ResumeLayout(false);
            this.tp_connection_common.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
