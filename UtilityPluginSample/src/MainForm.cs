/*
 * Opens a small tool window for creating a column, and shares one open instance through the static
 * field. Show focuses the live form if there is one, or builds and shows a new one. The
 * constructor records itself in that field, and closing the form clears it, so the next Show
 * starts fresh. Clicking the button reads X and Y from two numeric inputs and places a steel
 * member in the focused scene at that plan point.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using IxmeNia.STC;
using IxmeNia.Geometry;
using IxmeNia.UI;

namespace UtilityPluginSample
{
    public class MainForm : ParamFormBase
    {
        #region Locals

        protected static MainForm m_instance;
        PluginMain m_plugin = null;
        #endregion

        private Button btn_create;
        private DoubleInput tb_x;
        private Label lb_x;
        private DoubleInput tb_y;
        private Label lb_y;
        private System.ComponentModel.IContainer components = null;

        public MainForm(PluginMain plugin)
        {
            m_plugin = plugin;

            // Recorded here so that later Show calls find this form and do not open a second
            // window.
            m_instance = this;

            InitializeComponent();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Cleared before base handling so that Show builds a new form rather than focusing a
            // closed one.
            m_instance = null;
            base.OnFormClosed(e);
        }

        public static MainForm Show(PluginMain plugin)
        {
            if (m_instance != null)
            {
                m_instance.Focus();
                return m_instance;
            }

            MainForm form = new MainForm(plugin);
            form.Show();
            form.Focus();
            return form;
        }

        private void btn_create_Click(object sender, EventArgs e)
        {
            // Both ends use the same X and Y, so the member is vertical, from Z 0 to 3000. For
            // example, X=100 and Y=50 give (100,50,0) to (100,50,3000).
            STC.Document.FocusedScene.CreateSteelBeam("PL200*200", new Vec3(tb_x.Value, tb_y.Value, 0), new Vec3(tb_x.Value, tb_y.Value, 3000));
        }
        #region 组件设计器生成的代码
        /// <summary>
        /// 清理所有正在使用的资源。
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

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.btn_create = new System.Windows.Forms.Button();
            this.tb_x = new IxmeNia.UI.DoubleInput();
            this.lb_x = new System.Windows.Forms.Label();
            this.tb_y = new IxmeNia.UI.DoubleInput();
            this.lb_y = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btn_create
            // 
            this.btn_create.Location = new System.Drawing.Point(143, 85);
            this.btn_create.Name = "btn_create";
            this.btn_create.Size = new System.Drawing.Size(75, 23);
            this.btn_create.TabIndex = 0;
            this.btn_create.Text = "创建柱";
            this.btn_create.UseVisualStyleBackColor = true;
            this.btn_create.Click += new System.EventHandler(this.btn_create_Click);
            // 
            // tb_x
            // 
            this.tb_x.DefaultValue = 0D;
            this.tb_x.Location = new System.Drawing.Point(72, 21);
            this.tb_x.Name = "tb_x";
            this.tb_x.Placeholder = "";
            this.tb_x.Size = new System.Drawing.Size(146, 21);
            this.tb_x.TabIndex = 1;
            this.tb_x.Text = "0";
            this.tb_x.Value = 0D;
            // 
            // lb_x
            // 
            this.lb_x.AutoSize = true;
            this.lb_x.Location = new System.Drawing.Point(50, 24);
            this.lb_x.Name = "lb_x";
            this.lb_x.Size = new System.Drawing.Size(11, 12);
            this.lb_x.TabIndex = 2;
            this.lb_x.Text = "X";
            // 
            // tb_y
            // 
            this.tb_y.DefaultValue = 0D;
            this.tb_y.Location = new System.Drawing.Point(72, 48);
            this.tb_y.Name = "tb_y";
            this.tb_y.Placeholder = "";
            this.tb_y.Size = new System.Drawing.Size(146, 21);
            this.tb_y.TabIndex = 1;
            this.tb_y.Text = "0";
            this.tb_y.Value = 0D;
            // 
            // lb_y
            // 
            this.lb_y.AutoSize = true;
            this.lb_y.Location = new System.Drawing.Point(50, 51);
            this.lb_y.Name = "lb_y";
            this.lb_y.Size = new System.Drawing.Size(11, 12);
            this.lb_y.TabIndex = 2;
            this.lb_y.Text = "Y";
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(281, 123);
            this.Controls.Add(this.lb_y);
            this.Controls.Add(this.lb_x);
            this.Controls.Add(this.tb_y);
            this.Controls.Add(this.tb_x);
            this.Controls.Add(this.btn_create);
            this.Name = "MainForm";
            this.Text = "UtilityPlugin Sample";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
