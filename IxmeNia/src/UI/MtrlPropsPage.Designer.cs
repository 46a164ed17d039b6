namespace IxmeNia.UI
{
    partial class MtrlPropsPage
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private TextInput tb_alias_name1;
        private System.Windows.Forms.Label lb_alias_name1;
        private System.Windows.Forms.Label lb_profile_density;
        private System.Windows.Forms.ImageList imgs_part_type;
        private DoubleInput tb_profile_density;
        private System.Windows.Forms.TabControl tc_props;
        private System.Windows.Forms.TabPage tp_1;
        private System.Windows.Forms.TabPage tp_2;
        private TextInput tb_alias_name3;
        private System.Windows.Forms.Label lb_alias_name3;
        private TextInput tb_alias_name2;
        private System.Windows.Forms.Label lb_alias_name2;
        private DoubleInput tb_plate_density;
        private System.Windows.Forms.Label lb_plate_density;
        private System.Windows.Forms.Label lb_plate_density_unit;
        private System.Windows.Forms.Label lb_profile_density_unit;
        private System.Windows.Forms.Label lb_modulus_of_elasticity_unit;
        private DoubleInput tb_modulus_of_elasticity;
        private System.Windows.Forms.Label lb_modulus_of_elasticity;
        private System.Windows.Forms.Label lb_thermal_dilatation_unit;
        private DoubleInput tb_thermal_dilatation;
        private System.Windows.Forms.Label lb_thermal_dilatation;
        private DoubleInput tb_poissons_ratio;
        private System.Windows.Forms.Label lb_poissons_ratio;
        private System.Windows.Forms.Label lb_poissons_ratio_unit;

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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MtrlPropsPage));
            this.imgs_part_type = new System.Windows.Forms.ImageList(this.components);
            this.tc_props = new System.Windows.Forms.TabControl();
            this.tp_1 = new System.Windows.Forms.TabPage();
            this.lb_plate_density_unit = new System.Windows.Forms.Label();
            this.lb_profile_density_unit = new System.Windows.Forms.Label();
            this.tb_plate_density = new IxmeNia.UI.DoubleInput();
            this.lb_plate_density = new System.Windows.Forms.Label();
            this.tb_alias_name3 = new IxmeNia.UI.TextInput();
            this.lb_alias_name3 = new System.Windows.Forms.Label();
            this.tb_alias_name2 = new IxmeNia.UI.TextInput();
            this.lb_alias_name2 = new System.Windows.Forms.Label();
            this.tb_profile_density = new IxmeNia.UI.DoubleInput();
            this.tb_alias_name1 = new IxmeNia.UI.TextInput();
            this.lb_alias_name1 = new System.Windows.Forms.Label();
            this.lb_profile_density = new System.Windows.Forms.Label();
            this.tp_2 = new System.Windows.Forms.TabPage();
            this.lb_thermal_dilatation_unit = new System.Windows.Forms.Label();
            this.tb_thermal_dilatation = new IxmeNia.UI.DoubleInput();
            this.lb_thermal_dilatation = new System.Windows.Forms.Label();
            this.tb_poissons_ratio = new IxmeNia.UI.DoubleInput();
            this.lb_poissons_ratio = new System.Windows.Forms.Label();
            this.lb_poissons_ratio_unit = new System.Windows.Forms.Label();
            this.lb_modulus_of_elasticity_unit = new System.Windows.Forms.Label();
            this.tb_modulus_of_elasticity = new IxmeNia.UI.DoubleInput();
            this.lb_modulus_of_elasticity = new System.Windows.Forms.Label();
            this.tc_props.SuspendLayout();
            this.tp_1.SuspendLayout();
            this.tp_2.SuspendLayout();
            this.SuspendLayout();
            // 
            // imgs_part_type
            // 
            this.imgs_part_type.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgs_part_type.ImageStream")));
            this.imgs_part_type.TransparentColor = System.Drawing.Color.Transparent;
            this.imgs_part_type.Images.SetKeyName(0, "bolt_type0.png");
            this.imgs_part_type.Images.SetKeyName(1, "bolt_type1.png");
            this.imgs_part_type.Images.SetKeyName(2, "bolt_type2.png");
            this.imgs_part_type.Images.SetKeyName(3, "bolt_type3.png");
            this.imgs_part_type.Images.SetKeyName(4, "bolt_type4.png");
            this.imgs_part_type.Images.SetKeyName(5, "bolt_type5.png");
            // 
            // tc_props
            // 
            this.tc_props.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tc_props.Controls.Add(this.tp_1);
            this.tc_props.Controls.Add(this.tp_2);
            this.tc_props.Location = new System.Drawing.Point(3, 3);
            this.tc_props.Name = "tc_props";
            this.tc_props.SelectedIndex = 0;
            this.tc_props.Size = new System.Drawing.Size(425, 269);
            this.tc_props.TabIndex = 0;
            this.tc_props.TabStop = false;
            // 
            // tp_1
            // 
            this.tp_1.Controls.Add(this.lb_plate_density_unit);
            this.tp_1.Controls.Add(this.lb_profile_density_unit);
            this.tp_1.Controls.Add(this.tb_plate_density);
            this.tp_1.Controls.Add(this.lb_plate_density);
            this.tp_1.Controls.Add(this.tb_alias_name3);
            this.tp_1.Controls.Add(this.lb_alias_name3);
            this.tp_1.Controls.Add(this.tb_alias_name2);
            this.tp_1.Controls.Add(this.lb_alias_name2);
            this.tp_1.Controls.Add(this.tb_profile_density);
            this.tp_1.Controls.Add(this.tb_alias_name1);
            this.tp_1.Controls.Add(this.lb_alias_name1);
            this.tp_1.Controls.Add(this.lb_profile_density);
            this.tp_1.Location = new System.Drawing.Point(4, 22);
            this.tp_1.Name = "tp_1";
            this.tp_1.Padding = new System.Windows.Forms.Padding(3);
            this.tp_1.Size = new System.Drawing.Size(417, 243);
            this.tp_1.TabIndex = 0;
            this.tp_1.Text = "通用";
            this.tp_1.UseVisualStyleBackColor = true;
            // 
            // lb_plate_density_unit
            // 
            this.lb_plate_density_unit.AutoSize = true;
            this.lb_plate_density_unit.Location = new System.Drawing.Point(340, 131);
            this.lb_plate_density_unit.Name = "lb_plate_density_unit";
            this.lb_plate_density_unit.Size = new System.Drawing.Size(35, 12);
            this.lb_plate_density_unit.TabIndex = 75;
            this.lb_plate_density_unit.Text = "kg/m3";
            // 
            // lb_profile_density_unit
            // 
            this.lb_profile_density_unit.AutoSize = true;
            this.lb_profile_density_unit.Location = new System.Drawing.Point(342, 104);
            this.lb_profile_density_unit.Name = "lb_profile_density_unit";
            this.lb_profile_density_unit.Size = new System.Drawing.Size(35, 12);
            this.lb_profile_density_unit.TabIndex = 74;
            this.lb_profile_density_unit.Text = "kg/m3";
            // 
            // tb_plate_density
            // 
            this.tb_plate_density.ControlCheckName = null;
            this.tb_plate_density.DefaultValue = 0D;
            this.tb_plate_density.Location = new System.Drawing.Point(72, 128);
            this.tb_plate_density.Min = 0D;
            this.tb_plate_density.Name = "tb_plate_density";
            this.tb_plate_density.Placeholder = "";
            this.tb_plate_density.Size = new System.Drawing.Size(264, 21);
            this.tb_plate_density.TabIndex = 50;
            this.tb_plate_density.Text = "0";
            this.tb_plate_density.UnitData = "kg/m3";
            this.tb_plate_density.UnitDisplay = "kg/m3";
            this.tb_plate_density.UnitEnobType = "mtrl_density";
            this.tb_plate_density.Value = 0D;
            // 
            // lb_plate_density
            // 
            this.lb_plate_density.AutoSize = true;
            this.lb_plate_density.Location = new System.Drawing.Point(13, 131);
            this.lb_plate_density.Name = "lb_plate_density";
            this.lb_plate_density.Size = new System.Drawing.Size(41, 12);
            this.lb_plate_density.TabIndex = 72;
            this.lb_plate_density.Text = "板密度";
            // 
            // tb_alias_name3
            // 
            this.tb_alias_name3.Location = new System.Drawing.Point(72, 74);
            this.tb_alias_name3.Name = "tb_alias_name3";
            this.tb_alias_name3.Placeholder = "";
            this.tb_alias_name3.Size = new System.Drawing.Size(264, 21);
            this.tb_alias_name3.TabIndex = 30;
            this.tb_alias_name3.Trim = false;
            // 
            // lb_alias_name3
            // 
            this.lb_alias_name3.AutoSize = true;
            this.lb_alias_name3.Location = new System.Drawing.Point(13, 77);
            this.lb_alias_name3.Name = "lb_alias_name3";
            this.lb_alias_name3.Size = new System.Drawing.Size(35, 12);
            this.lb_alias_name3.TabIndex = 70;
            this.lb_alias_name3.Text = "别名3";
            // 
            // tb_alias_name2
            // 
            this.tb_alias_name2.Location = new System.Drawing.Point(72, 47);
            this.tb_alias_name2.Name = "tb_alias_name2";
            this.tb_alias_name2.Placeholder = "";
            this.tb_alias_name2.Size = new System.Drawing.Size(264, 21);
            this.tb_alias_name2.TabIndex = 20;
            this.tb_alias_name2.Trim = false;
            // 
            // lb_alias_name2
            // 
            this.lb_alias_name2.AutoSize = true;
            this.lb_alias_name2.Location = new System.Drawing.Point(13, 50);
            this.lb_alias_name2.Name = "lb_alias_name2";
            this.lb_alias_name2.Size = new System.Drawing.Size(35, 12);
            this.lb_alias_name2.TabIndex = 68;
            this.lb_alias_name2.Text = "别名2";
            // 
            // tb_profile_density
            // 
            this.tb_profile_density.ControlCheckName = null;
            this.tb_profile_density.DefaultValue = 0D;
            this.tb_profile_density.Location = new System.Drawing.Point(72, 101);
            this.tb_profile_density.Min = 0D;
            this.tb_profile_density.Name = "tb_profile_density";
            this.tb_profile_density.Placeholder = "";
            this.tb_profile_density.Size = new System.Drawing.Size(264, 21);
            this.tb_profile_density.TabIndex = 40;
            this.tb_profile_density.Text = "0";
            this.tb_profile_density.UnitData = "kg/m3";
            this.tb_profile_density.UnitDisplay = "kg/m3";
            this.tb_profile_density.UnitEnobType = "mtrl_density";
            this.tb_profile_density.Value = 0D;
            // 
            // tb_alias_name1
            // 
            this.tb_alias_name1.Location = new System.Drawing.Point(72, 20);
            this.tb_alias_name1.Name = "tb_alias_name1";
            this.tb_alias_name1.Placeholder = "";
            this.tb_alias_name1.Size = new System.Drawing.Size(264, 21);
            this.tb_alias_name1.TabIndex = 10;
            this.tb_alias_name1.Trim = false;
            // 
            // lb_alias_name1
            // 
            this.lb_alias_name1.AutoSize = true;
            this.lb_alias_name1.Location = new System.Drawing.Point(13, 23);
            this.lb_alias_name1.Name = "lb_alias_name1";
            this.lb_alias_name1.Size = new System.Drawing.Size(35, 12);
            this.lb_alias_name1.TabIndex = 64;
            this.lb_alias_name1.Text = "别名1";
            // 
            // lb_profile_density
            // 
            this.lb_profile_density.AutoSize = true;
            this.lb_profile_density.Location = new System.Drawing.Point(13, 104);
            this.lb_profile_density.Name = "lb_profile_density";
            this.lb_profile_density.Size = new System.Drawing.Size(53, 12);
            this.lb_profile_density.TabIndex = 65;
            this.lb_profile_density.Text = "型材密度";
            // 
            // tp_2
            // 
            this.tp_2.Controls.Add(this.lb_thermal_dilatation_unit);
            this.tp_2.Controls.Add(this.tb_thermal_dilatation);
            this.tp_2.Controls.Add(this.lb_thermal_dilatation);
            this.tp_2.Controls.Add(this.tb_poissons_ratio);
            this.tp_2.Controls.Add(this.lb_poissons_ratio);
            this.tp_2.Controls.Add(this.lb_poissons_ratio_unit);
            this.tp_2.Controls.Add(this.lb_modulus_of_elasticity_unit);
            this.tp_2.Controls.Add(this.tb_modulus_of_elasticity);
            this.tp_2.Controls.Add(this.lb_modulus_of_elasticity);
            this.tp_2.Location = new System.Drawing.Point(4, 22);
            this.tp_2.Name = "tp_2";
            this.tp_2.Padding = new System.Windows.Forms.Padding(3);
            this.tp_2.Size = new System.Drawing.Size(417, 243);
            this.tp_2.TabIndex = 1;
            this.tp_2.Text = "分析";
            this.tp_2.UseVisualStyleBackColor = true;
            // 
            // lb_thermal_dilatation_unit
            // 
            this.lb_thermal_dilatation_unit.AutoSize = true;
            this.lb_thermal_dilatation_unit.Location = new System.Drawing.Point(340, 77);
            this.lb_thermal_dilatation_unit.Name = "lb_thermal_dilatation_unit";
            this.lb_thermal_dilatation_unit.Size = new System.Drawing.Size(23, 12);
            this.lb_thermal_dilatation_unit.TabIndex = 85;
            this.lb_thermal_dilatation_unit.Text = "1/K";
            // 
            // tb_thermal_dilatation
            // 
            this.tb_thermal_dilatation.ControlCheckName = null;
            this.tb_thermal_dilatation.DefaultValue = 0D;
            this.tb_thermal_dilatation.Enob = 6;
            this.tb_thermal_dilatation.Location = new System.Drawing.Point(72, 74);
            this.tb_thermal_dilatation.Min = 0D;
            this.tb_thermal_dilatation.Name = "tb_thermal_dilatation";
            this.tb_thermal_dilatation.Placeholder = "";
            this.tb_thermal_dilatation.Size = new System.Drawing.Size(264, 21);
            this.tb_thermal_dilatation.TabIndex = 30;
            this.tb_thermal_dilatation.Text = "0";
            this.tb_thermal_dilatation.UnitData = "1/k";
            this.tb_thermal_dilatation.UnitDisplay = "1/k";
            this.tb_thermal_dilatation.UnitEnobType = "mtrl_thermal_coeff";
            this.tb_thermal_dilatation.Value = 0D;
            // 
            // lb_thermal_dilatation
            // 
            this.lb_thermal_dilatation.AutoSize = true;
            this.lb_thermal_dilatation.Location = new System.Drawing.Point(8, 77);
            this.lb_thermal_dilatation.Name = "lb_thermal_dilatation";
            this.lb_thermal_dilatation.Size = new System.Drawing.Size(65, 12);
            this.lb_thermal_dilatation.TabIndex = 83;
            this.lb_thermal_dilatation.Text = "热扩张系数";
            // 
            // tb_poissons_ratio
            // 
            this.tb_poissons_ratio.ControlCheckName = null;
            this.tb_poissons_ratio.DefaultValue = 0D;
            this.tb_poissons_ratio.Location = new System.Drawing.Point(72, 47);
            this.tb_poissons_ratio.Min = 0D;
            this.tb_poissons_ratio.Name = "tb_poissons_ratio";
            this.tb_poissons_ratio.Placeholder = "";
            this.tb_poissons_ratio.Size = new System.Drawing.Size(264, 21);
            this.tb_poissons_ratio.TabIndex = 20;
            this.tb_poissons_ratio.Text = "0";
            this.tb_poissons_ratio.UnitData = "ratio_decimal";
            this.tb_poissons_ratio.UnitDisplay = "ratio_decimal";
            this.tb_poissons_ratio.UnitEnobType = "mtrl_ratio";
            this.tb_poissons_ratio.Value = 0D;
            // 
            // lb_poissons_ratio
            // 
            this.lb_poissons_ratio.AutoSize = true;
            this.lb_poissons_ratio.Location = new System.Drawing.Point(8, 50);
            this.lb_poissons_ratio.Name = "lb_poissons_ratio";
            this.lb_poissons_ratio.Size = new System.Drawing.Size(41, 12);
            this.lb_poissons_ratio.TabIndex = 81;
            this.lb_poissons_ratio.Text = "泊松比";
            // 
            // lb_poissons_ratio_unit
            // 
            this.lb_poissons_ratio_unit.AutoSize = true;
            this.lb_poissons_ratio_unit.Location = new System.Drawing.Point(340, 50);
            this.lb_poissons_ratio_unit.Name = "lb_poissons_ratio_unit";
            this.lb_poissons_ratio_unit.Size = new System.Drawing.Size(11, 12);
            this.lb_poissons_ratio_unit.TabIndex = 80;
            this.lb_poissons_ratio_unit.Text = "%";
            // 
            // lb_modulus_of_elasticity_unit
            // 
            this.lb_modulus_of_elasticity_unit.AutoSize = true;
            this.lb_modulus_of_elasticity_unit.Location = new System.Drawing.Point(340, 23);
            this.lb_modulus_of_elasticity_unit.Name = "lb_modulus_of_elasticity_unit";
            this.lb_modulus_of_elasticity_unit.Size = new System.Drawing.Size(29, 12);
            this.lb_modulus_of_elasticity_unit.TabIndex = 80;
            this.lb_modulus_of_elasticity_unit.Text = "N/m2";
            // 
            // tb_modulus_of_elasticity
            // 
            this.tb_modulus_of_elasticity.ControlCheckName = null;
            this.tb_modulus_of_elasticity.DefaultValue = 0D;
            this.tb_modulus_of_elasticity.Location = new System.Drawing.Point(72, 20);
            this.tb_modulus_of_elasticity.Min = 0D;
            this.tb_modulus_of_elasticity.Name = "tb_modulus_of_elasticity";
            this.tb_modulus_of_elasticity.Placeholder = "";
            this.tb_modulus_of_elasticity.Size = new System.Drawing.Size(264, 21);
            this.tb_modulus_of_elasticity.TabIndex = 10;
            this.tb_modulus_of_elasticity.Text = "0";
            this.tb_modulus_of_elasticity.UnitData = "n/m2";
            this.tb_modulus_of_elasticity.UnitDisplay = "n/m2";
            this.tb_modulus_of_elasticity.UnitEnobType = "mtrl_modulus";
            this.tb_modulus_of_elasticity.Value = 0D;
            // 
            // lb_modulus_of_elasticity
            // 
            this.lb_modulus_of_elasticity.AutoSize = true;
            this.lb_modulus_of_elasticity.Location = new System.Drawing.Point(8, 23);
            this.lb_modulus_of_elasticity.Name = "lb_modulus_of_elasticity";
            this.lb_modulus_of_elasticity.Size = new System.Drawing.Size(53, 12);
            this.lb_modulus_of_elasticity.TabIndex = 78;
            this.lb_modulus_of_elasticity.Text = "弹性模量";
            // 
            // MtrlPropsPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tc_props);
            this.Name = "MtrlPropsPage";
            this.Size = new System.Drawing.Size(428, 275);
            this.tc_props.ResumeLayout(false);
            this.tp_1.ResumeLayout(false);
            this.tp_1.PerformLayout();
            this.tp_2.ResumeLayout(false);
            this.tp_2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
