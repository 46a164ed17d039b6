namespace IxmeNia.UI.Component.Composite
{
    partial class PanelTest
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        private System.Windows.Forms.Panel panel1;
        private DoubleInput tb_height;
        private System.Windows.Forms.Label lbl_height;
        private DoubleInput tb_width;
        private System.Windows.Forms.Label lbl_width;
        private DoubleInput tb_thickness;
        private System.Windows.Forms.Label lbl_thickness;
        private CheckBox act_size;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Panel panel2;
        private CheckBox act_ass_number;
        private TextInput tb_ass_no_start;
        private TextInput tb_ass_no_prefix;
        private System.Windows.Forms.Label lbl_no_start;
        private System.Windows.Forms.Label lbl_no_prefix;
        private TextInput tb_no_start;
        private TextInput tb_no_prefix;
        private CheckBox act_part_number;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label lbl_material;
        private System.Windows.Forms.Button btn_material;
        private TextInput tb_material;
        private CheckBox act_material;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label lbl_header;

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.tb_height = new IxmeNia.UI.DoubleInput();
            this.lbl_height = new System.Windows.Forms.Label();
            this.tb_width = new IxmeNia.UI.DoubleInput();
            this.lbl_width = new System.Windows.Forms.Label();
            this.tb_thickness = new IxmeNia.UI.DoubleInput();
            this.lbl_thickness = new System.Windows.Forms.Label();
            this.act_size = new IxmeNia.UI.CheckBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.act_ass_number = new IxmeNia.UI.CheckBox();
            this.tb_ass_no_start = new IxmeNia.UI.TextInput();
            this.tb_ass_no_prefix = new IxmeNia.UI.TextInput();
            this.lbl_no_start = new System.Windows.Forms.Label();
            this.lbl_no_prefix = new System.Windows.Forms.Label();
            this.tb_no_start = new IxmeNia.UI.TextInput();
            this.tb_no_prefix = new IxmeNia.UI.TextInput();
            this.act_part_number = new IxmeNia.UI.CheckBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lbl_material = new System.Windows.Forms.Label();
            this.btn_material = new System.Windows.Forms.Button();
            this.tb_material = new IxmeNia.UI.TextInput();
            this.act_material = new IxmeNia.UI.CheckBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lbl_header = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.AutoSize = true;
            this.panel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel1.Controls.Add(this.tb_height);
            this.panel1.Controls.Add(this.lbl_height);
            this.panel1.Controls.Add(this.tb_width);
            this.panel1.Controls.Add(this.lbl_width);
            this.panel1.Controls.Add(this.tb_thickness);
            this.panel1.Controls.Add(this.lbl_thickness);
            this.panel1.Controls.Add(this.act_size);
            this.panel1.Location = new System.Drawing.Point(75, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(262, 59);
            this.panel1.TabIndex = 0;
            // 
            // tb_height
            // 
            this.tb_height.ControlCheckName = "act_size";
            this.tb_height.DefaultValue = 0D;
            this.tb_height.Location = new System.Drawing.Point(191, 27);
            this.tb_height.Margin = new System.Windows.Forms.Padding(4);
            this.tb_height.Name = "tb_height";
            this.tb_height.ParamName = "height";
            this.tb_height.Placeholder = "";
            this.tb_height.Size = new System.Drawing.Size(67, 28);
            this.tb_height.TabIndex = 35;
            // 
            // lbl_height
            // 
            this.lbl_height.AutoSize = true;
            this.lbl_height.Location = new System.Drawing.Point(218, 4);
            this.lbl_height.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_height.Name = "lbl_height";
            this.lbl_height.Size = new System.Drawing.Size(17, 18);
            this.lbl_height.TabIndex = 34;
            this.lbl_height.Text = "h";
            // 
            // tb_width
            // 
            this.tb_width.ControlCheckName = "act_size";
            this.tb_width.DefaultValue = 0D;
            this.tb_width.Location = new System.Drawing.Point(113, 27);
            this.tb_width.Margin = new System.Windows.Forms.Padding(4);
            this.tb_width.Name = "tb_width";
            this.tb_width.ParamName = "width";
            this.tb_width.Placeholder = "";
            this.tb_width.Size = new System.Drawing.Size(67, 28);
            this.tb_width.TabIndex = 33;
            // 
            // lbl_width
            // 
            this.lbl_width.AutoSize = true;
            this.lbl_width.Location = new System.Drawing.Point(140, 4);
            this.lbl_width.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_width.Name = "lbl_width";
            this.lbl_width.Size = new System.Drawing.Size(17, 18);
            this.lbl_width.TabIndex = 32;
            this.lbl_width.Text = "b";
            // 
            // tb_thickness
            // 
            this.tb_thickness.ControlCheckName = "act_size";
            this.tb_thickness.DefaultValue = 0D;
            this.tb_thickness.Location = new System.Drawing.Point(35, 27);
            this.tb_thickness.Margin = new System.Windows.Forms.Padding(4);
            this.tb_thickness.Name = "tb_thickness";
            this.tb_thickness.ParamName = "thickness";
            this.tb_thickness.Placeholder = "";
            this.tb_thickness.Size = new System.Drawing.Size(67, 28);
            this.tb_thickness.TabIndex = 31;
            // 
            // lbl_thickness
            // 
            this.lbl_thickness.AutoSize = true;
            this.lbl_thickness.Location = new System.Drawing.Point(62, 4);
            this.lbl_thickness.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_thickness.Name = "lbl_thickness";
            this.lbl_thickness.Size = new System.Drawing.Size(17, 18);
            this.lbl_thickness.TabIndex = 30;
            this.lbl_thickness.Text = "t";
            // 
            // act_size
            // 
            this.act_size.AutoSize = false;
            this.act_size.Checked = true;
            this.act_size.CheckState = System.Windows.Forms.CheckState.Checked;
            this.act_size.Location = new System.Drawing.Point(4, 31);
            this.act_size.Margin = new System.Windows.Forms.Padding(4);
            this.act_size.Name = "act_size";
            this.act_size.Placeholder = true;
            this.act_size.Size = new System.Drawing.Size(22, 21);
            this.act_size.TabIndex = 29;
            this.act_size.UseVisualStyleBackColor = true;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.panel4);
            this.flowLayoutPanel1.Controls.Add(this.panel1);
            this.flowLayoutPanel1.Controls.Add(this.panel2);
            this.flowLayoutPanel1.Controls.Add(this.panel3);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(4, 3);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(982, 98);
            this.flowLayoutPanel1.TabIndex = 1;
            // 
            // panel2
            // 
            this.panel2.AutoSize = true;
            this.panel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel2.Controls.Add(this.act_ass_number);
            this.panel2.Controls.Add(this.tb_ass_no_start);
            this.panel2.Controls.Add(this.tb_ass_no_prefix);
            this.panel2.Controls.Add(this.lbl_no_start);
            this.panel2.Controls.Add(this.lbl_no_prefix);
            this.panel2.Controls.Add(this.tb_no_start);
            this.panel2.Controls.Add(this.tb_no_prefix);
            this.panel2.Controls.Add(this.act_part_number);
            this.panel2.Location = new System.Drawing.Point(340, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(179, 90);
            this.panel2.TabIndex = 2;
            // 
            // act_ass_number
            // 
            this.act_ass_number.AutoSize = false;
            this.act_ass_number.Checked = true;
            this.act_ass_number.CheckState = System.Windows.Forms.CheckState.Checked;
            this.act_ass_number.Location = new System.Drawing.Point(3, 63);
            this.act_ass_number.Margin = new System.Windows.Forms.Padding(4);
            this.act_ass_number.Name = "act_ass_number";
            this.act_ass_number.Placeholder = true;
            this.act_ass_number.Size = new System.Drawing.Size(22, 21);
            this.act_ass_number.TabIndex = 51;
            this.act_ass_number.UseVisualStyleBackColor = true;
            // 
            // tb_ass_no_start
            // 
            this.tb_ass_no_start.ControlCheckName = "act_ass_number";
            this.tb_ass_no_start.Location = new System.Drawing.Point(97, 58);
            this.tb_ass_no_start.Margin = new System.Windows.Forms.Padding(4);
            this.tb_ass_no_start.Name = "tb_ass_no_start";
            this.tb_ass_no_start.ParamName = "ass_no_start_postfix";
            this.tb_ass_no_start.Placeholder = "";
            this.tb_ass_no_start.Size = new System.Drawing.Size(73, 28);
            this.tb_ass_no_start.TabIndex = 50;
            this.tb_ass_no_start.Trim = false;
            // 
            // tb_ass_no_prefix
            // 
            this.tb_ass_no_prefix.ControlCheckName = "act_ass_number";
            this.tb_ass_no_prefix.Location = new System.Drawing.Point(34, 58);
            this.tb_ass_no_prefix.Margin = new System.Windows.Forms.Padding(4);
            this.tb_ass_no_prefix.Name = "tb_ass_no_prefix";
            this.tb_ass_no_prefix.ParamName = "ass_no_prefix";
            this.tb_ass_no_prefix.Placeholder = "";
            this.tb_ass_no_prefix.Size = new System.Drawing.Size(52, 28);
            this.tb_ass_no_prefix.TabIndex = 49;
            this.tb_ass_no_prefix.Trim = false;
            // 
            // lbl_no_start
            // 
            this.lbl_no_start.AutoSize = true;
            this.lbl_no_start.Location = new System.Drawing.Point(95, 3);
            this.lbl_no_start.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_no_start.Name = "lbl_no_start";
            this.lbl_no_start.Size = new System.Drawing.Size(80, 18);
            this.lbl_no_start.TabIndex = 48;
            this.lbl_no_start.Text = "起始编号";
            // 
            // lbl_no_prefix
            // 
            this.lbl_no_prefix.AutoSize = true;
            this.lbl_no_prefix.Location = new System.Drawing.Point(40, 3);
            this.lbl_no_prefix.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_no_prefix.Name = "lbl_no_prefix";
            this.lbl_no_prefix.Size = new System.Drawing.Size(44, 18);
            this.lbl_no_prefix.TabIndex = 47;
            this.lbl_no_prefix.Text = "前缀";
            // 
            // tb_no_start
            // 
            this.tb_no_start.ControlCheckName = "act_part_number";
            this.tb_no_start.Location = new System.Drawing.Point(97, 26);
            this.tb_no_start.Margin = new System.Windows.Forms.Padding(4);
            this.tb_no_start.Name = "tb_no_start";
            this.tb_no_start.ParamName = "no_start_postfix";
            this.tb_no_start.Placeholder = "";
            this.tb_no_start.Size = new System.Drawing.Size(73, 28);
            this.tb_no_start.TabIndex = 46;
            this.tb_no_start.Trim = false;
            // 
            // tb_no_prefix
            // 
            this.tb_no_prefix.ControlCheckName = "act_part_number";
            this.tb_no_prefix.Location = new System.Drawing.Point(34, 26);
            this.tb_no_prefix.Margin = new System.Windows.Forms.Padding(4);
            this.tb_no_prefix.Name = "tb_no_prefix";
            this.tb_no_prefix.ParamName = "no_prefix";
            this.tb_no_prefix.Placeholder = "";
            this.tb_no_prefix.Size = new System.Drawing.Size(52, 28);
            this.tb_no_prefix.TabIndex = 45;
            this.tb_no_prefix.Trim = false;
            // 
            // act_part_number
            // 
            this.act_part_number.AutoSize = false;
            this.act_part_number.Checked = true;
            this.act_part_number.CheckState = System.Windows.Forms.CheckState.Checked;
            this.act_part_number.Location = new System.Drawing.Point(3, 30);
            this.act_part_number.Margin = new System.Windows.Forms.Padding(4);
            this.act_part_number.Name = "act_part_number";
            this.act_part_number.Placeholder = true;
            this.act_part_number.Size = new System.Drawing.Size(22, 21);
            this.act_part_number.TabIndex = 44;
            this.act_part_number.UseVisualStyleBackColor = true;
            // 
            // panel3
            // 
            this.panel3.AutoSize = true;
            this.panel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel3.Controls.Add(this.lbl_material);
            this.panel3.Controls.Add(this.btn_material);
            this.panel3.Controls.Add(this.tb_material);
            this.panel3.Controls.Add(this.act_material);
            this.panel3.Location = new System.Drawing.Point(522, 0);
            this.panel3.Margin = new System.Windows.Forms.Padding(0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(187, 63);
            this.panel3.TabIndex = 2;
            // 
            // lbl_material
            // 
            this.lbl_material.AutoSize = true;
            this.lbl_material.Location = new System.Drawing.Point(60, 4);
            this.lbl_material.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_material.Name = "lbl_material";
            this.lbl_material.Size = new System.Drawing.Size(44, 18);
            this.lbl_material.TabIndex = 43;
            this.lbl_material.Text = "材料";
            // 
            // btn_material
            // 
            this.btn_material.Location = new System.Drawing.Point(137, 25);
            this.btn_material.Margin = new System.Windows.Forms.Padding(4);
            this.btn_material.Name = "btn_material";
            this.btn_material.Size = new System.Drawing.Size(46, 34);
            this.btn_material.TabIndex = 42;
            this.btn_material.Text = "...";
            this.btn_material.UseVisualStyleBackColor = true;
            // 
            // tb_material
            // 
            this.tb_material.ControlCheckName = "act_material";
            this.tb_material.Location = new System.Drawing.Point(35, 27);
            this.tb_material.Margin = new System.Windows.Forms.Padding(4);
            this.tb_material.Name = "tb_material";
            this.tb_material.ParamName = "material";
            this.tb_material.Placeholder = "";
            this.tb_material.Size = new System.Drawing.Size(91, 28);
            this.tb_material.TabIndex = 41;
            this.tb_material.Trim = false;
            // 
            // act_material
            // 
            this.act_material.AutoSize = false;
            this.act_material.Checked = true;
            this.act_material.CheckState = System.Windows.Forms.CheckState.Checked;
            this.act_material.Location = new System.Drawing.Point(4, 31);
            this.act_material.Margin = new System.Windows.Forms.Padding(4);
            this.act_material.Name = "act_material";
            this.act_material.Placeholder = true;
            this.act_material.Size = new System.Drawing.Size(22, 21);
            this.act_material.TabIndex = 40;
            this.act_material.UseVisualStyleBackColor = true;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.lbl_header);
            this.panel4.Location = new System.Drawing.Point(3, 3);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(69, 51);
            this.panel4.TabIndex = 2;
            // 
            // lbl_header
            // 
            this.lbl_header.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbl_header.AutoSize = true;
            this.lbl_header.Location = new System.Drawing.Point(4, 29);
            this.lbl_header.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_header.Name = "lbl_header";
            this.lbl_header.Size = new System.Drawing.Size(62, 18);
            this.lbl_header.TabIndex = 1;
            this.lbl_header.Text = "板属性";
            // 
            // PanelTest
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.flowLayoutPanel1);
            this.Name = "PanelTest";
            this.Size = new System.Drawing.Size(1173, 510);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
