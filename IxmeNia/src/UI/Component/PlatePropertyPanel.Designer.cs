namespace IxmeNia.UI.Component
{
    partial class PlatePropertyPanel
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lbl_header = new System.Windows.Forms.Label();
            this.act_size = new CheckBox();
            this.lbl_thickness = new System.Windows.Forms.Label();
            this.tb_thickness = new DoubleInput();
            this.tb_width = new DoubleInput();
            this.lbl_width = new System.Windows.Forms.Label();
            this.tb_height = new DoubleInput();
            this.lbl_height = new System.Windows.Forms.Label();
            this.act_part_number = new CheckBox();
            this.tb_no_prefix = new TextInput();
            this.tb_no_start = new TextInput();
            this.tb_material = new TextInput();
            this.act_material = new CheckBox();
            this.btn_material = new System.Windows.Forms.Button();
            this.tb_name = new TextInput();
            this.act_name = new CheckBox();
            this.lbl_no_prefix = new System.Windows.Forms.Label();
            this.lbl_no_start = new System.Windows.Forms.Label();
            this.lbl_material = new System.Windows.Forms.Label();
            this.lbl_name = new System.Windows.Forms.Label();
            this.tb_ass_no_start = new TextInput();
            this.tb_ass_no_prefix = new TextInput();
            this.act_ass_number = new CheckBox();
            this.SuspendLayout();
            // 
            // lbl_header
            // 
            this.lbl_header.AutoSize = true;
            this.lbl_header.Location = new System.Drawing.Point(3, 20);
            this.lbl_header.Name = "lbl_header";
            this.lbl_header.Size = new System.Drawing.Size(41, 12);
            this.lbl_header.TabIndex = 0;
            this.lbl_header.Text = "板属性";
            // 
            // act_size
            // 
            this.act_size.AutoSize = false;
            this.act_size.Checked = true;
            this.act_size.CheckState = System.Windows.Forms.CheckState.Checked;
            this.act_size.Location = new System.Drawing.Point(53, 20);
            this.act_size.Name = "act_size";
            this.act_size.Placeholder = true;
            this.act_size.Size = new System.Drawing.Size(15, 14);
            this.act_size.TabIndex = 1;
            this.act_size.UseVisualStyleBackColor = true;
            // 
            // lbl_thickness
            // 
            this.lbl_thickness.AutoSize = true;
            this.lbl_thickness.Location = new System.Drawing.Point(92, 2);
            this.lbl_thickness.Name = "lbl_thickness";
            this.lbl_thickness.Size = new System.Drawing.Size(11, 12);
            this.lbl_thickness.TabIndex = 2;
            this.lbl_thickness.Text = "t";
            // 
            // tb_thickness
            // 
            this.tb_thickness.ControlCheckName = "act_size";
            this.tb_thickness.DefaultValue = 0D;
            this.tb_thickness.Location = new System.Drawing.Point(74, 17);
            this.tb_thickness.Name = "tb_thickness";
            this.tb_thickness.ParamName = "thickness";
            this.tb_thickness.Placeholder = null;
            this.tb_thickness.Size = new System.Drawing.Size(46, 21);
            this.tb_thickness.TabIndex = 24;
            // 
            // tb_width
            // 
            this.tb_width.ControlCheckName = "act_size";
            this.tb_width.DefaultValue = 0D;
            this.tb_width.Location = new System.Drawing.Point(126, 17);
            this.tb_width.Name = "tb_width";
            this.tb_width.ParamName = "width";
            this.tb_width.Placeholder = null;
            this.tb_width.Size = new System.Drawing.Size(46, 21);
            this.tb_width.TabIndex = 26;
            // 
            // lbl_width
            // 
            this.lbl_width.AutoSize = true;
            this.lbl_width.Location = new System.Drawing.Point(144, 2);
            this.lbl_width.Name = "lbl_width";
            this.lbl_width.Size = new System.Drawing.Size(11, 12);
            this.lbl_width.TabIndex = 25;
            this.lbl_width.Text = "b";
            // 
            // tb_height
            // 
            this.tb_height.ControlCheckName = "act_size";
            this.tb_height.DefaultValue = 0D;
            this.tb_height.Location = new System.Drawing.Point(178, 17);
            this.tb_height.Name = "tb_height";
            this.tb_height.ParamName = "height";
            this.tb_height.Placeholder = null;
            this.tb_height.Size = new System.Drawing.Size(46, 21);
            this.tb_height.TabIndex = 28;
            // 
            // lbl_height
            // 
            this.lbl_height.AutoSize = true;
            this.lbl_height.Location = new System.Drawing.Point(196, 2);
            this.lbl_height.Name = "lbl_height";
            this.lbl_height.Size = new System.Drawing.Size(11, 12);
            this.lbl_height.TabIndex = 27;
            this.lbl_height.Text = "h";
            // 
            // act_part_number
            // 
            this.act_part_number.AutoSize = false;
            this.act_part_number.Checked = true;
            this.act_part_number.CheckState = System.Windows.Forms.CheckState.Checked;
            this.act_part_number.Location = new System.Drawing.Point(245, 20);
            this.act_part_number.Name = "act_part_number";
            this.act_part_number.Placeholder = true;
            this.act_part_number.Size = new System.Drawing.Size(15, 14);
            this.act_part_number.TabIndex = 29;
            this.act_part_number.UseVisualStyleBackColor = true;
            // 
            // tb_no_prefix
            // 
            this.tb_no_prefix.ControlCheckName = "act_part_number";
            this.tb_no_prefix.Location = new System.Drawing.Point(266, 17);
            this.tb_no_prefix.Name = "tb_no_prefix";
            this.tb_no_prefix.ParamName = "no_prefix";
            this.tb_no_prefix.Placeholder = "";
            this.tb_no_prefix.Size = new System.Drawing.Size(36, 21);
            this.tb_no_prefix.TabIndex = 30;
            this.tb_no_prefix.Trim = false;
            // 
            // tb_no_start
            // 
            this.tb_no_start.ControlCheckName = "act_part_number";
            this.tb_no_start.Location = new System.Drawing.Point(308, 17);
            this.tb_no_start.Name = "tb_no_start";
            this.tb_no_start.ParamName = "no_start_postfix";
            this.tb_no_start.Placeholder = "";
            this.tb_no_start.Size = new System.Drawing.Size(50, 21);
            this.tb_no_start.TabIndex = 31;
            this.tb_no_start.Trim = false;
            // 
            // tb_material
            // 
            this.tb_material.ControlCheckName = "act_material";
            this.tb_material.Location = new System.Drawing.Point(390, 17);
            this.tb_material.Name = "tb_material";
            this.tb_material.ParamName = "material";
            this.tb_material.Placeholder = "";
            this.tb_material.Size = new System.Drawing.Size(62, 21);
            this.tb_material.TabIndex = 33;
            this.tb_material.Trim = false;
            // 
            // act_material
            // 
            this.act_material.AutoSize = false;
            this.act_material.Checked = true;
            this.act_material.CheckState = System.Windows.Forms.CheckState.Checked;
            this.act_material.Location = new System.Drawing.Point(369, 20);
            this.act_material.Name = "act_material";
            this.act_material.Placeholder = true;
            this.act_material.Size = new System.Drawing.Size(15, 14);
            this.act_material.TabIndex = 32;
            this.act_material.UseVisualStyleBackColor = true;
            // 
            // btn_material
            // 
            this.btn_material.Location = new System.Drawing.Point(458, 16);
            this.btn_material.Name = "btn_material";
            this.btn_material.Size = new System.Drawing.Size(31, 23);
            this.btn_material.TabIndex = 34;
            this.btn_material.Text = "...";
            this.btn_material.UseVisualStyleBackColor = true;
            this.btn_material.Click += new System.EventHandler(this.btn_material_Click);
            // 
            // tb_name
            // 
            this.tb_name.ControlCheckName = "act_name";
            this.tb_name.Location = new System.Drawing.Point(516, 17);
            this.tb_name.Name = "tb_name";
            this.tb_name.ParamName = "name";
            this.tb_name.Placeholder = "";
            this.tb_name.Size = new System.Drawing.Size(62, 21);
            this.tb_name.TabIndex = 36;
            this.tb_name.Trim = false;
            // 
            // act_name
            // 
            this.act_name.AutoSize = false;
            this.act_name.Checked = true;
            this.act_name.CheckState = System.Windows.Forms.CheckState.Checked;
            this.act_name.Location = new System.Drawing.Point(495, 20);
            this.act_name.Name = "act_name";
            this.act_name.Placeholder = true;
            this.act_name.Size = new System.Drawing.Size(15, 14);
            this.act_name.TabIndex = 35;
            this.act_name.UseVisualStyleBackColor = true;
            // 
            // lbl_no_prefix
            // 
            this.lbl_no_prefix.AutoSize = true;
            this.lbl_no_prefix.Location = new System.Drawing.Point(270, 2);
            this.lbl_no_prefix.Name = "lbl_no_prefix";
            this.lbl_no_prefix.Size = new System.Drawing.Size(29, 12);
            this.lbl_no_prefix.TabIndex = 37;
            this.lbl_no_prefix.Text = "前缀";
            // 
            // lbl_no_start
            // 
            this.lbl_no_start.AutoSize = true;
            this.lbl_no_start.Location = new System.Drawing.Point(307, 2);
            this.lbl_no_start.Name = "lbl_no_start";
            this.lbl_no_start.Size = new System.Drawing.Size(53, 12);
            this.lbl_no_start.TabIndex = 38;
            this.lbl_no_start.Text = "起始编号";
            // 
            // lbl_material
            // 
            this.lbl_material.AutoSize = true;
            this.lbl_material.Location = new System.Drawing.Point(407, 2);
            this.lbl_material.Name = "lbl_material";
            this.lbl_material.Size = new System.Drawing.Size(29, 12);
            this.lbl_material.TabIndex = 39;
            this.lbl_material.Text = "材料";
            // 
            // lbl_name
            // 
            this.lbl_name.AutoSize = true;
            this.lbl_name.Location = new System.Drawing.Point(533, 2);
            this.lbl_name.Name = "lbl_name";
            this.lbl_name.Size = new System.Drawing.Size(29, 12);
            this.lbl_name.TabIndex = 40;
            this.lbl_name.Text = "名称";
            // 
            // tb_ass_no_start
            // 
            this.tb_ass_no_start.ControlCheckName = "act_ass_number";
            this.tb_ass_no_start.Location = new System.Drawing.Point(308, 39);
            this.tb_ass_no_start.Name = "tb_ass_no_start";
            this.tb_ass_no_start.ParamName = "ass_no_start_postfix";
            this.tb_ass_no_start.Placeholder = "";
            this.tb_ass_no_start.Size = new System.Drawing.Size(50, 21);
            this.tb_ass_no_start.TabIndex = 42;
            this.tb_ass_no_start.Trim = false;
            // 
            // tb_ass_no_prefix
            // 
            this.tb_ass_no_prefix.ControlCheckName = "act_ass_number";
            this.tb_ass_no_prefix.Location = new System.Drawing.Point(266, 39);
            this.tb_ass_no_prefix.Name = "tb_ass_no_prefix";
            this.tb_ass_no_prefix.ParamName = "ass_no_prefix";
            this.tb_ass_no_prefix.Placeholder = "";
            this.tb_ass_no_prefix.Size = new System.Drawing.Size(36, 21);
            this.tb_ass_no_prefix.TabIndex = 41;
            this.tb_ass_no_prefix.Trim = false;
            // 
            // act_ass_number
            // 
            this.act_ass_number.AutoSize = false;
            this.act_ass_number.Checked = true;
            this.act_ass_number.CheckState = System.Windows.Forms.CheckState.Checked;
            this.act_ass_number.Location = new System.Drawing.Point(245, 42);
            this.act_ass_number.Name = "act_ass_number";
            this.act_ass_number.Placeholder = true;
            this.act_ass_number.Size = new System.Drawing.Size(15, 14);
            this.act_ass_number.TabIndex = 43;
            this.act_ass_number.UseVisualStyleBackColor = true;
            // 
            // PlatePropertyPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.act_ass_number);
            this.Controls.Add(this.tb_ass_no_start);
            this.Controls.Add(this.tb_ass_no_prefix);
            this.Controls.Add(this.lbl_name);
            this.Controls.Add(this.lbl_material);
            this.Controls.Add(this.lbl_no_start);
            this.Controls.Add(this.lbl_no_prefix);
            this.Controls.Add(this.tb_name);
            this.Controls.Add(this.act_name);
            this.Controls.Add(this.btn_material);
            this.Controls.Add(this.tb_material);
            this.Controls.Add(this.act_material);
            this.Controls.Add(this.tb_no_start);
            this.Controls.Add(this.tb_no_prefix);
            this.Controls.Add(this.act_part_number);
            this.Controls.Add(this.tb_height);
            this.Controls.Add(this.lbl_height);
            this.Controls.Add(this.tb_width);
            this.Controls.Add(this.lbl_width);
            this.Controls.Add(this.tb_thickness);
            this.Controls.Add(this.lbl_thickness);
            this.Controls.Add(this.act_size);
            this.Controls.Add(this.lbl_header);
            this.Name = "PlatePropertyPanel";
            this.Size = new System.Drawing.Size(581, 63);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lbl_header;
        private CheckBox act_size;
        private System.Windows.Forms.Label lbl_thickness;
        private DoubleInput tb_thickness;
        private DoubleInput tb_width;
        private System.Windows.Forms.Label lbl_width;
        private DoubleInput tb_height;
        private System.Windows.Forms.Label lbl_height;
        private CheckBox act_part_number;
        private TextInput tb_no_prefix;
        private TextInput tb_no_start;
        private TextInput tb_material;
        private CheckBox act_material;
        private System.Windows.Forms.Button btn_material;
        private TextInput tb_name;
        private CheckBox act_name;
        private System.Windows.Forms.Label lbl_no_prefix;
        private System.Windows.Forms.Label lbl_no_start;
        private System.Windows.Forms.Label lbl_material;
        private System.Windows.Forms.Label lbl_name;
        private TextInput tb_ass_no_start;
        private TextInput tb_ass_no_prefix;
        private CheckBox act_ass_number;
    }
}
