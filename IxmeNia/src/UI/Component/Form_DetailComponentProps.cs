/*
 * Shows the parameters of selected detail components in a properties form with a common-props
 * panel on its first tab, and writes edits back. The Show methods reset the display units, clear
 * the UI and placeholders, load DObject sets through SetParameters, enable control checks and show
 * the form. ModifyFocusedProps splits the edited set into common props and UI props. It aborts on
 * a requested lock when a selected component is locked, and otherwise updates the matching
 * components inside a native queue.
 */
using IxmeNia.Util;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using native = IFWrapper.Native;

namespace IxmeNia.UI.Component
{
    /// <summary>
    /// 天工详解构件属性界面
    /// </summary>
    public class Form_DetailComponentProps : Form_ComponentProps
    {
        #region 构建
        /// <summary>
        /// InitializeComponent places panel_common_props, whose ParamName is "common_props", on the
        /// 通用 tab; bar_interactive and bar_cfg already exist because the base constructor runs
        /// first.
        /// </summary>
        public Form_DetailComponentProps()
        {
            InitializeComponent();
        }
        #endregion 构建

        #region 重载
        /// <summary>
        /// 显示构件参数默认值编辑界面
        /// </summary>
        /// <param name="defaultValues">要编辑的参数</param>
        public override void ShowDefaultsEditor(DObject defaultValues)
        {
            // 显示构件参数默认值
            UpdateDispUnitEnob(STC.STC.Document.Options);
            ClearUI();
            ClearPlaceholders();
            SetParameters(defaultValues);
            EnableControlChecks(true);
            Show();
        }
        /// <summary>
        /// 显示插件中的构件参数
        /// </summary>
        public override void ShowPluginProps()
        {
            var plugin = ReferencePlugin;
            if (plugin == null) return;
            // 重设属性栏
            bar_cfg.Reset();
            // 获取构件运行时数据
            var uiProps = plugin.GetRuntimeData();
            DObject commonProps = null;
            if (uiProps != null)
            {
                // This is the same fixed key "common_props" that the designer gives
                // panel_common_props as its ParamName; a null uiProps leaves both null.
                commonProps = uiProps.GetDObject("common_props");
            }
            // 显示构件算法参数
            UpdateDispUnitEnob(STC.STC.Document.Options);
            ClearUI();
            ClearPlaceholders();
            SetParameters(uiProps);
            SetParameters(commonProps);
            EnableControlChecks(true);
            // With more than two tab pages, the second one is selected, so the form opens past the
            // 通用 page.
            if (tab_main.TabPages.Count > 2) tab_main.SelectedIndex = 1;
            Show();
            Focus();
        }
        /// <summary>
        /// 显示被选构件实例的参数
        /// </summary>
        public override void ShowInstanceProps(STC.Object3D.ComponentBase compInst, DObject defaultValues)
        {
            // 仅处理天工构件
            if (compInst == null ||
                !(compInst is STC.Object3D.DetailComponent))
                return;
            // 重设属性栏
            bar_cfg.Reset();
            // 显示被选天工接头件的属性值
            // 复制一份以避免修改原始的UI属性
            DObject uiPropsCopy = new DObject();
            uiPropsCopy.CopyFrom(compInst.UIProps);
            if (compInst.CommonProps != null)
            {
                // Keyed by the panel's ParamName, set to "common_props" in InitializeComponent, so
                // the key matches the one that ShowPluginProps reads.
                uiPropsCopy[panel_common_props.ParamName] = compInst.CommonProps;
            }
            // 更新界面
            UpdateDispUnitEnob(STC.STC.Document.Options);
            ClearUI();
            ClearPlaceholders();
            SetParameters(uiPropsCopy);
            UpdatePlaceholders(uiPropsCopy, defaultValues);
            EnableControlChecks(true);
            if (tab_main.TabPages.Count > 2) tab_main.SelectedIndex = 1;
            Show();
            Focus();
        }

        /// <summary>
        /// Applies an edited set to every matching selected DetailComponent of the focused scene; a
        /// null compProps, plugin or scene makes it return without change.
        /// </summary>
        public override void ModifyFocusedProps(DObject compProps)
        {
            if (compProps == null) return;
            var plugin = ReferencePlugin;
            if (plugin == null) return;
            // 获取自研件选中场景
            var scene = STC.STC.Document.FocusedScene;
            if (scene == null) return;

            // Example: with CommonPropsName "common_props", compProps {h:3,
            // common_props:{comp_lock:false}} gives uiProps {h:3} and commonProps
            // {comp_lock:false}, so locked components are not checked.
            var commonProps = compProps.GetDObject(plugin.CommonPropsName);
            var uiProps = compProps.Clone();
            uiProps.Remove(plugin.CommonPropsName);

            bool commonPropsLocked = false;
            if (commonProps != null) 
                commonPropsLocked = commonProps.GetBool("comp_lock");

            // 取出自研接头件
            var comps = scene.GetSelectedObjects(
                obj => obj is STC.Object3D.DetailComponent);

            // 如果接头件被锁定，则不修改它们
            if (commonPropsLocked)
            {
                // Checked before any change, so a single locked selected component cancels the
                // whole edit after the message.
                foreach (var obj in comps)
                {
                    if ((obj as STC.Object3D.DetailComponent).Locked)
                    {
                        MessageBox.Show("有锁定物体，修改失败", "提示", MessageBoxButtons.OK);
                        return;
                    }
                }
            }

            // 修改被选准构件
            var sceneId = native.focusedScene();
            var eventId = native.sceneRvtId(sceneId);
            // Edits, per-component refreshes and the reassembly all run between beginRvtQueue and
            // endRvtQueue for the focused scene's id.
            native.beginRvtQueue(eventId);
            foreach (var obj in comps)
            {
                var inst = obj as STC.Object3D.DetailComponent;
                // When the panel's AllowReplaceComponent is true, every selected detail component
                // takes the new values; otherwise only those whose CompGuid equals the plugin's
                // Guid do.
                if (inst.CompGuid == ReferencePlugin.Guid ||
                    panel_common_props.AllowReplaceComponent)
                {
                    // 新的公共属性，直接替换
                    if (commonProps != null) inst.CommonProps = commonProps;
                    inst.ModifyUIProps(uiProps);
                    inst.Refresh();

                }
            }
            foreach (var obj in comps)
            {

                // Runs over all selected components, including skipped ones, after every property
                // change is applied; the scene is then reassembled once.
                native.refreshCompNow(obj.Id);
            }
            native.reassembleScene(sceneId);
            native.endRvtQueue(eventId);
        }
        #endregion 重载

        #region 释放资源
        /// <summary>
        /// 释放在使用的所有资源。
        /// </summary>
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
            this.panel_common_props = new IxmeNia.UI.Component.DetailComponentCommonPanel();
            this.tab_main.SuspendLayout();
            this.tp_connection_common.SuspendLayout();
            this.SuspendLayout();
            // 
            // bar_interactive
            // 
            this.bar_interactive.Location = new System.Drawing.Point(313, 607);
            // 
            // tab_main
            // 
            this.tab_main.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tab_main.Controls.Add(this.tp_connection_common);
            this.tab_main.Location = new System.Drawing.Point(14, 54);
            this.tab_main.Name = "tab_main";
            this.tab_main.SelectedIndex = 0;
            this.tab_main.Size = new System.Drawing.Size(675, 547);
            this.tab_main.TabIndex = 547;
            // 
            // tp_connection_common
            // 
            this.tp_connection_common.Controls.Add(this.panel_common_props);
            this.tp_connection_common.Location = new System.Drawing.Point(4, 22);
            this.tp_connection_common.Name = "tp_connection_common";
            this.tp_connection_common.Padding = new System.Windows.Forms.Padding(3);
            this.tp_connection_common.Size = new System.Drawing.Size(667, 521);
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
            this.panel_common_props.Size = new System.Drawing.Size(284, 482);
            this.panel_common_props.TabIndex = 0;
            // 
            // Form_DetailComponentProps
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(701, 645);
            this.Controls.Add(this.tab_main);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "Form_DetailComponentProps";
            this.Text = "Form_DetailComponentProps";
            this.Controls.SetChildIndex(this.bar_interactive, 0);
            this.Controls.SetChildIndex(this.bar_cfg, 0);
            this.Controls.SetChildIndex(this.tab_main, 0);
            this.tab_main.ResumeLayout(false);
            this.tp_connection_common.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        private System.ComponentModel.IContainer components;
        protected TabControl tab_main;
        protected TabPage tp_connection_common;
        private DetailComponentCommonPanel panel_common_props;
        #endregion 释放资源
    }
}
