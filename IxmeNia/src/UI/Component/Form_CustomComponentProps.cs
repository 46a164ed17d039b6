/*
 * Shows the parameters of selected custom components in a properties form and writes edits back.
 * Each Show method resets the display units, clears the UI and placeholders, loads DObject
 * parameter sets through SetParameters, enables control checks and shows the form.
 * ModifyFocusedProps splits the edited set into common props and UI props. It aborts if a lock is
 * requested while a selected component is locked, and otherwise updates the matching components
 * inside a native queue.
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
    /// 天工接头件属性界面
    /// </summary>
    public class Form_CustomComponentProps : Form_ComponentProps
    {
        #region 构建
        /// <summary>
        /// The base constructor runs first, so bar_interactive and bar_cfg already exist when
        /// InitializeComponent moves and reorders them.
        /// </summary>
        public Form_CustomComponentProps()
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
            // Placeholders are cleared but not refilled here, unlike ShowInstanceProps, which
            // refills them from defaultValues.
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
                // The common props sit as a nested DObject under the fixed key "common_props"; if
                // uiProps is null, both stay null.
                commonProps = uiProps.GetDObject("common_props");
            }
            // 显示构件算法参数
            UpdateDispUnitEnob(STC.STC.Document.Options);
            ClearUI();
            ClearPlaceholders();
            SetParameters(uiProps);
            SetParameters(commonProps);
            EnableControlChecks(true);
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
                !(compInst is STC.Object3D.CustomComponent) ||
                (compInst.CommonProps != null && ReferencePlugin == null))
                return;
            // 重设属性栏
            bar_cfg.Reset();
            // 显示被选天工接头件的属性值
            // 复制一份以避免修改原始的UI属性
            DObject uiPropsCopy = new DObject();
            uiPropsCopy.CopyFrom(compInst.UIProps);
            // The entry goes under CommonPropsName, the same key that ModifyFocusedProps later
            // removes from the edited set and assigns back as CommonProps, so an edit made from
            // this view round-trips.
            if (compInst.CommonProps != null)
            {
                // The entry key comes from ReferencePlugin, which is checked for null above.
                uiPropsCopy[ReferencePlugin.CommonPropsName] = compInst.CommonProps;
            }
            // 更新界面
            UpdateDispUnitEnob(STC.STC.Document.Options);
            ClearUI();
            ClearPlaceholders();
            SetParameters(uiPropsCopy);
            // Only this view fills placeholders, passing both the instance values and
            // defaultValues.
            UpdatePlaceholders(uiPropsCopy, defaultValues);
            EnableControlChecks(true);
            Show();
            Focus();
        }

        /// <summary>
        /// Applies an edited parameter set to every matching selected CustomComponent of the
        /// focused scene; returns without change when compProps, the reference plugin or the
        /// focused scene is null.
        /// </summary>
        public override void ModifyFocusedProps(DObject compProps)
        {
            if (compProps == null) return;
            var plugin = ReferencePlugin;
            if (plugin == null) return;
            // 获取自研件选中场景
            var scene = STC.STC.Document.FocusedScene;
            if (scene == null) return;

            // Example: with CommonPropsName "common_props", compProps {w:5,
            // common_props:{comp_lock:true}} gives uiProps {w:5} and commonProps {comp_lock:true},
            // so the lock check below runs.
            var commonProps = compProps.GetDObject(plugin.CommonPropsName);
            var uiProps = compProps.Clone();
            uiProps.Remove(plugin.CommonPropsName);

            bool commonPropsLocked = false;
            if (commonProps != null)
                commonPropsLocked = commonProps.GetBool("comp_lock");

            // 取出自研接头件
            var comps = scene.GetSelectedObjects(
                obj => obj is STC.Object3D.CustomComponent);

            // 如果接头件被锁定，则不修改它们
            if (commonPropsLocked)
            {
                // Runs before any component is touched, so a single locked selected component
                // aborts the whole edit with a message and nothing is changed.
                foreach (var obj in comps)
                {
                    if ((obj as STC.Object3D.CustomComponent).Locked)
                    {
                        MessageBox.Show("有锁定物体，修改失败", "提示", MessageBoxButtons.OK);
                        return;
                    }
                }
            }

            // 修改被选准构件
            var sceneId = native.focusedScene();
            var eventId = native.sceneRvtId(sceneId);
            // All edits, refreshes and the scene reassembly happen between beginRvtQueue and
            // endRvtQueue on the focused scene's id.
            native.beginRvtQueue(eventId);
            foreach (var obj in comps)
            {
                var inst = obj as STC.Object3D.CustomComponent;
                // Only components built from the reference plugin, or flagged CompReplace, take
                // the new values; the rest are skipped here but are still refreshed in the next
                // loop.
                if (inst.CompGuid == ReferencePlugin.Guid ||
                    inst.CompReplace)
                {
                    // 新的公共属性，直接替换
                    if (commonProps != null) inst.CommonProps = commonProps;
                    inst.ModifyUIProps(uiProps);
                    inst.Refresh();

                }
            }
            foreach (var obj in comps)
            {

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
            // Managed components are released only when disposing is true, not on the finalizer
            // path.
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
            this.tab_main.SuspendLayout();
            this.SuspendLayout();
            // 
            // bar_interactive
            // 
            this.bar_interactive.Location = new System.Drawing.Point(313, 619);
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
            this.tab_main.Size = new System.Drawing.Size(675, 559);
            this.tab_main.TabIndex = 547;
            // 
            // tp_connection_common
            // 
            this.tp_connection_common.Location = new System.Drawing.Point(4, 22);
            this.tp_connection_common.Name = "tp_connection_common";
            this.tp_connection_common.Padding = new System.Windows.Forms.Padding(3);
            this.tp_connection_common.Size = new System.Drawing.Size(667, 533);
            this.tp_connection_common.TabIndex = 0;
            this.tp_connection_common.Text = "通用";
            this.tp_connection_common.UseVisualStyleBackColor = true;
            // 
            // Form_CustomComponentProps
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(701, 657);
            this.Controls.Add(this.tab_main);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "Form_CustomComponentProps";
            this.Text = "Form_DetailComponentProps";
            this.Controls.SetChildIndex(this.bar_interactive, 0);
            this.Controls.SetChildIndex(this.bar_cfg, 0);
            this.Controls.SetChildIndex(this.tab_main, 0);
            this.tab_main.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        private System.ComponentModel.IContainer components;
        protected TabControl tab_main;
        protected TabPage tp_connection_common;
        #endregion 释放资源
    }
}
