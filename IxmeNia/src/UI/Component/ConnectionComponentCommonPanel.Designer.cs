using IxmeNia.UI.Component;
using System.Drawing;

namespace IxmeNia.UI.Component
{
	partial class ConnectionComponentCommonPanel
	{
		/// <summary> 
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		protected IxmeNia.UI.IntInput tb_compClass;
		protected IxmeNia.UI.DoubleInput tb_compRotAnglY;
		protected IxmeNia.UI.DoubleInput tb_compRotAnglX;
		protected IxmeNia.UI.LineShape sep;
		protected IxmeNia.UI.TextInput tb_compCode;
		protected IxmeNia.UI.CheckBox act_compRotAnglY;
		protected IxmeNia.UI.CheckBox chb_lock;
		protected IxmeNia.UI.CheckBox act_compRotAnglX;
		protected IxmeNia.UI.CheckBox act_compUpDir;
		protected IxmeNia.UI.CheckBox act_compCode;
		protected IxmeNia.UI.CheckBox act_compClass;
		protected IxmeNia.UI.CheckBox act_lock;
		protected IxmeNia.UI.KeyValueComboBox cbo_compUpDir;
		protected LineShape lineShape1;
		protected CheckBox chb_compReplace;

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

		#region 组件设计器生成的代码

		/// <summary> 
		/// 设计器支持所需的方法 - 不要修改
		/// 使用代码编辑器修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.tb_compClass = new IxmeNia.UI.IntInput();
			this.tb_compRotAnglY = new IxmeNia.UI.DoubleInput();
			this.tb_compRotAnglX = new IxmeNia.UI.DoubleInput();
			this.sep = new IxmeNia.UI.LineShape();
			this.tb_compCode = new IxmeNia.UI.TextInput();
			this.act_compRotAnglY = new IxmeNia.UI.CheckBox();
			this.chb_lock = new IxmeNia.UI.CheckBox();
			this.act_compRotAnglX = new IxmeNia.UI.CheckBox();
			this.act_compUpDir = new IxmeNia.UI.CheckBox();
			this.act_compCode = new IxmeNia.UI.CheckBox();
			this.act_compClass = new IxmeNia.UI.CheckBox();
			this.act_lock = new IxmeNia.UI.CheckBox();
			this.cbo_compUpDir = new IxmeNia.UI.KeyValueComboBox();
			this.lineShape1 = new IxmeNia.UI.LineShape();
			this.chb_compReplace = new IxmeNia.UI.CheckBox();
			this.SuspendLayout();
			// 
			// tb_compClass
			// 
			this.tb_compClass.ControlCheckName = "act_compClass";
			this.tb_compClass.DefaultValue = 0;
			this.tb_compClass.Location = new System.Drawing.Point(84, 176);
			this.tb_compClass.Min = 1;
			this.tb_compClass.Name = "tb_compClass";
			this.tb_compClass.ParamName = "comp_class";
			this.tb_compClass.Placeholder = "";
			this.tb_compClass.Size = new System.Drawing.Size(113, 21);
			this.tb_compClass.TabIndex = 141;
			this.tb_compClass.Text = "1";
			this.tb_compClass.Value = 1;
			// 
			// tb_compRotAnglY
			// 
			this.tb_compRotAnglY.ControlCheckName = "act_compRotAnglY";
			this.tb_compRotAnglY.DefaultValue = 0D;
			this.tb_compRotAnglY.EmptyValue = 0D;
			this.tb_compRotAnglY.Enob = 5;
			this.tb_compRotAnglY.Font = new System.Drawing.Font("宋体", 9F);
			this.tb_compRotAnglY.Location = new System.Drawing.Point(84, 111);
			this.tb_compRotAnglY.Name = "tb_compRotAnglY";
			this.tb_compRotAnglY.ParamName = "comp_rot_angly";
			this.tb_compRotAnglY.Placeholder = "";
			this.tb_compRotAnglY.Size = new System.Drawing.Size(113, 21);
			this.tb_compRotAnglY.TabIndex = 139;
			this.tb_compRotAnglY.Value = 0D;
			// 
			// tb_compRotAnglX
			// 
			this.tb_compRotAnglX.ControlCheckName = "act_compRotAnglX";
			this.tb_compRotAnglX.DefaultValue = 0D;
			this.tb_compRotAnglX.EmptyValue = 0D;
			this.tb_compRotAnglX.Enob = 5;
			this.tb_compRotAnglX.Font = new System.Drawing.Font("宋体", 9F);
			this.tb_compRotAnglX.Location = new System.Drawing.Point(84, 83);
			this.tb_compRotAnglX.Name = "tb_compRotAnglX";
			this.tb_compRotAnglX.ParamName = "comp_rot_anglx";
			this.tb_compRotAnglX.Placeholder = "";
			this.tb_compRotAnglX.Size = new System.Drawing.Size(113, 21);
			this.tb_compRotAnglX.TabIndex = 140;
			this.tb_compRotAnglX.Value = 0D;
			// 
			// sep
			// 
			this.sep.BackColor = System.Drawing.Color.Transparent;
			this.sep.ForeColor = System.Drawing.SystemColors.ActiveBorder;
			this.sep.Location = new System.Drawing.Point(6, 135);
			this.sep.Margin = new System.Windows.Forms.Padding(4);
			this.sep.Name = "sep";
			this.sep.Size = new System.Drawing.Size(208, 15);
			this.sep.TabIndex = 136;
			// 
			// tb_compCode
			// 
			this.tb_compCode.ControlCheckName = "act_compCode";
			this.tb_compCode.Location = new System.Drawing.Point(84, 203);
			this.tb_compCode.Name = "tb_compCode";
			this.tb_compCode.ParamName = "comp_code";
			this.tb_compCode.Placeholder = "";
			this.tb_compCode.Size = new System.Drawing.Size(113, 21);
			this.tb_compCode.TabIndex = 137;
			this.tb_compCode.Trim = false;
			// 
			// act_compRotAnglY
			// 
			this.act_compRotAnglY.AutoSize = false;
			this.act_compRotAnglY.Checked = true;
			this.act_compRotAnglY.CheckState = System.Windows.Forms.CheckState.Checked;
			this.act_compRotAnglY.ControlCheckName = null;
			this.act_compRotAnglY.Location = new System.Drawing.Point(6, 113);
			this.act_compRotAnglY.Name = "act_compRotAnglY";
			this.act_compRotAnglY.ParamName = null;
			this.act_compRotAnglY.Placeholder = true;
			this.act_compRotAnglY.Size = new System.Drawing.Size(54, 16);
			this.act_compRotAnglY.TabIndex = 130;
			this.act_compRotAnglY.TabStop = false;
			this.act_compRotAnglY.Text = "Y角度";
			this.act_compRotAnglY.UseVisualStyleBackColor = true;
			// 
			// chb_lock
			// 
			this.chb_lock.AutoSize = false;
			this.chb_lock.ControlCheckName = "act_lock";
			this.chb_lock.Location = new System.Drawing.Point(84, 157);
			this.chb_lock.Name = "chb_lock";
			this.chb_lock.ParamName = "comp_lock";
			this.chb_lock.Placeholder = false;
			this.chb_lock.Size = new System.Drawing.Size(15, 14);
			this.chb_lock.TabIndex = 128;
			this.chb_lock.TabStop = false;
			this.chb_lock.UseVisualStyleBackColor = true;
			// 
			// act_compRotAnglX
			// 
			this.act_compRotAnglX.AutoSize = false;
			this.act_compRotAnglX.Checked = true;
			this.act_compRotAnglX.CheckState = System.Windows.Forms.CheckState.Checked;
			this.act_compRotAnglX.ControlCheckName = null;
			this.act_compRotAnglX.Location = new System.Drawing.Point(6, 86);
			this.act_compRotAnglX.Name = "act_compRotAnglX";
			this.act_compRotAnglX.ParamName = null;
			this.act_compRotAnglX.Placeholder = true;
			this.act_compRotAnglX.Size = new System.Drawing.Size(54, 16);
			this.act_compRotAnglX.TabIndex = 131;
			this.act_compRotAnglX.TabStop = false;
			this.act_compRotAnglX.Text = "X角度";
			this.act_compRotAnglX.UseVisualStyleBackColor = true;
			// 
			// act_compUpDir
			// 
			this.act_compUpDir.AutoSize = false;
			this.act_compUpDir.Checked = true;
			this.act_compUpDir.CheckState = System.Windows.Forms.CheckState.Checked;
			this.act_compUpDir.ControlCheckName = null;
			this.act_compUpDir.Location = new System.Drawing.Point(6, 58);
			this.act_compUpDir.Name = "act_compUpDir";
			this.act_compUpDir.ParamName = null;
			this.act_compUpDir.Placeholder = true;
			this.act_compUpDir.Size = new System.Drawing.Size(60, 16);
			this.act_compUpDir.TabIndex = 132;
			this.act_compUpDir.TabStop = false;
			this.act_compUpDir.Text = "上方向";
			this.act_compUpDir.UseVisualStyleBackColor = true;
			// 
			// act_compCode
			// 
			this.act_compCode.AutoSize = false;
			this.act_compCode.Checked = true;
			this.act_compCode.CheckState = System.Windows.Forms.CheckState.Checked;
			this.act_compCode.ControlCheckName = null;
			this.act_compCode.Location = new System.Drawing.Point(6, 205);
			this.act_compCode.Name = "act_compCode";
			this.act_compCode.ParamName = null;
			this.act_compCode.Placeholder = true;
			this.act_compCode.Size = new System.Drawing.Size(60, 16);
			this.act_compCode.TabIndex = 133;
			this.act_compCode.TabStop = false;
			this.act_compCode.Text = "节点号";
			this.act_compCode.UseVisualStyleBackColor = true;
			// 
			// act_compClass
			// 
			this.act_compClass.AutoSize = false;
			this.act_compClass.Checked = true;
			this.act_compClass.CheckState = System.Windows.Forms.CheckState.Checked;
			this.act_compClass.ControlCheckName = null;
			this.act_compClass.Location = new System.Drawing.Point(6, 178);
			this.act_compClass.Name = "act_compClass";
			this.act_compClass.ParamName = null;
			this.act_compClass.Placeholder = true;
			this.act_compClass.Size = new System.Drawing.Size(72, 16);
			this.act_compClass.TabIndex = 134;
			this.act_compClass.TabStop = false;
			this.act_compClass.Text = "零件颜色";
			this.act_compClass.UseVisualStyleBackColor = true;
			// 
			// act_lock
			// 
			this.act_lock.AutoSize = false;
			this.act_lock.Checked = true;
			this.act_lock.CheckState = System.Windows.Forms.CheckState.Checked;
			this.act_lock.ControlCheckName = null;
			this.act_lock.Location = new System.Drawing.Point(6, 156);
			this.act_lock.Name = "act_lock";
			this.act_lock.ParamName = null;
			this.act_lock.Placeholder = true;
			this.act_lock.Size = new System.Drawing.Size(48, 16);
			this.act_lock.TabIndex = 135;
			this.act_lock.TabStop = false;
			this.act_lock.Text = "锁定";
			this.act_lock.UseVisualStyleBackColor = true;
			// 
			// cbo_compUpDir
			// 
			this.cbo_compUpDir.ControlCheckName = "act_compUpDir";
			this.cbo_compUpDir.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.cbo_compUpDir.FormattingEnabled = true;
			this.cbo_compUpDir.Location = new System.Drawing.Point(84, 55);
			this.cbo_compUpDir.Name = "cbo_compUpDir";
			this.cbo_compUpDir.ParamName = "comp_up_dir";
			this.cbo_compUpDir.Placeholder = null;
			this.cbo_compUpDir.Size = new System.Drawing.Size(113, 21);
			this.cbo_compUpDir.TabIndex = 138;
			// 
			// lineShape1
			// 
			this.lineShape1.BackColor = System.Drawing.Color.Transparent;
			this.lineShape1.ForeColor = System.Drawing.SystemColors.ActiveBorder;
			this.lineShape1.Location = new System.Drawing.Point(9, 34);
			this.lineShape1.Margin = new System.Windows.Forms.Padding(4);
			this.lineShape1.Name = "lineShape1";
			this.lineShape1.Size = new System.Drawing.Size(208, 15);
			this.lineShape1.TabIndex = 142;
			// 
			// chb_compReplace
			// 
			this.chb_compReplace.Checked = true;
			this.chb_compReplace.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chb_compReplace.ControlCheckName = "act_compReplace";
			this.chb_compReplace.Location = new System.Drawing.Point(9, 11);
			this.chb_compReplace.Name = "chb_compReplace";
			this.chb_compReplace.Placeholder = true;
			this.chb_compReplace.Size = new System.Drawing.Size(96, 16);
			this.chb_compReplace.TabIndex = 143;
			this.chb_compReplace.TabStop = false;
			this.chb_compReplace.Text = "允许替换组件";
			this.chb_compReplace.UseVisualStyleBackColor = true;
			// 
			// ConnectionComponentCommonPanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.chb_compReplace);
			this.Controls.Add(this.lineShape1);
			this.Controls.Add(this.tb_compClass);
			this.Controls.Add(this.tb_compRotAnglY);
			this.Controls.Add(this.tb_compRotAnglX);
			this.Controls.Add(this.cbo_compUpDir);
			this.Controls.Add(this.sep);
			this.Controls.Add(this.tb_compCode);
			this.Controls.Add(this.act_compRotAnglY);
			this.Controls.Add(this.chb_lock);
			this.Controls.Add(this.act_compRotAnglX);
			this.Controls.Add(this.act_compUpDir);
			this.Controls.Add(this.act_compCode);
			this.Controls.Add(this.act_compClass);
			this.Controls.Add(this.act_lock);
			this.Margin = new System.Windows.Forms.Padding(4);
			this.Name = "ConnectionComponentCommonPanel";
			this.Size = new System.Drawing.Size(221, 232);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
