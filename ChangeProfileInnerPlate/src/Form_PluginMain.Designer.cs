using IxmeNia.STC.Plugins;
using IxmeNia.UI;
using IxmeNia.UI.Component;
using IxmeNia.Util;

namespace ChangeProfileInnerPlate
{
	partial class Form_PluginMain
	{
		private ComponentPlugin m_refPlugin;
		
		private DObject m_rootUIProps = new DObject();


		#region Windows Form Designer generated code

		#region 控件定义

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.TabPage tabPage3;
		private System.Windows.Forms.TabPage tabPage4;
		private System.Windows.Forms.TabPage tabPage5;
		private IxmeNia.UI.KeyValueComboBox cbo_change_dir;
		private IxmeNia.UI.CheckBox chb_change_dir;
		private System.Windows.Forms.Label label42;
		private IxmeNia.UI.TextInput tb_user_prop1;
		private IxmeNia.UI.DoubleInput tb_molten_pool_width;
		private IxmeNia.UI.CheckBox chb_molten_pool_width;
		private System.Windows.Forms.Label label37;
		private IxmeNia.UI.CheckBox chb_user_prop1;
		private System.Windows.Forms.Label label39;
		private IxmeNia.UI.KeyValueComboBox cbo_corner_cutter_enabled;
		private IxmeNia.UI.CheckBox chb_corner_cutter_enabled;
		private System.Windows.Forms.Label label38;
		private IxmeNia.UI.DoubleInput tb_df_min;
		private IxmeNia.UI.CheckBox chb_df_min;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label7;
		private IxmeNia.UI.CheckBox chb_web_gap;
		private IxmeNia.UI.DoubleInput tb_web_gap;
		private IxmeNia.UI.CheckBox chb_profile_name;
		private IxmeNia.UI.TextInput tb_profile_name;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.PictureBox pictureBox1;
		private IxmeNia.UI.KeyValueComboBox cbo_grout_use_cut_hole;
		private IxmeNia.UI.CheckBox chb_grout_use_cut_hole;
		private System.Windows.Forms.Label label11;
		private IxmeNia.UI.KeyValueComboBox cbo_grout_use_bolt_hole;
		private IxmeNia.UI.DoubleInput tb_grout_hole_size;
		private IxmeNia.UI.CheckBox chb_grout_hole_size;
		private System.Windows.Forms.Label label10;
		private IxmeNia.UI.CheckBox chb_grout_use_bolt_hole;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label8;
		private IxmeNia.UI.CheckBox chb_air_hole_size;
		private IxmeNia.UI.DoubleInput tb_air_hole_size;
		private IxmeNia.UI.DoubleInput tb_slot_shear_stud_gap_y;
		private IxmeNia.UI.CheckBox chb_slot_shear_stud_gap_y;
		private System.Windows.Forms.Label label48;
		private IxmeNia.UI.DoubleInput tb_slot_shear_stud_gap_x;
		private IxmeNia.UI.CheckBox chb_slot_shear_stud_gap_x;
		private System.Windows.Forms.Label label47;
		private IxmeNia.UI.BoltLengthComboBox cbo_up_shear_stud_length;
		private IxmeNia.UI.BoltSizeComboBox cbo_up_shear_stud_diameter;
		private IxmeNia.UI.BoltStandardComboBox cbo_up_shear_stud_standard;
		private IxmeNia.UI.CheckBox chb_up_shear_stud_standard;
		private IxmeNia.UI.DoubleInput tb_up_shear_stud_circular_diameter;
		private IxmeNia.UI.CheckBox chb_up_shear_stud_circular_diameter;
		private System.Windows.Forms.Label label44;
		private IxmeNia.UI.IntInput tb_up_shear_stud_count;
		private IxmeNia.UI.CheckBox chb_up_shear_stud_count;
		private System.Windows.Forms.Label label43;
		private IxmeNia.UI.DoubleInput tb_slot_hole_dir_gap;
		private IxmeNia.UI.CheckBox chb_slot_hole_dir_gap;
		private System.Windows.Forms.Label label32;
		private IxmeNia.UI.KeyValueComboBox cbo_slot_hole_shear_stud_enabled;
		private IxmeNia.UI.CheckBox chb_slot_hole_shear_stud_enabled;
		private System.Windows.Forms.Label label31;
		private IxmeNia.UI.CheckBox chb_up_shear_stud_length;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.Label label25;
		private IxmeNia.UI.CheckBox chb_up_shear_stud_diameter;
		private System.Windows.Forms.Label label24;
		private IxmeNia.UI.DoubleInput tb_up_shear_stud_gap_y;
		private IxmeNia.UI.CheckBox chb_up_shear_stud_gap_y;
		private System.Windows.Forms.Label label20;
		private IxmeNia.UI.DoubleInput tb_up_shear_stud_gap_x;
		private IxmeNia.UI.CheckBox chb_up_shear_stud_gap_x;
		private System.Windows.Forms.Label label19;
		private IxmeNia.UI.KeyValueComboBox cbo_up_shear_stud_circular_array;
		private IxmeNia.UI.CheckBox chb_up_shear_stud_circular_array;
		private System.Windows.Forms.Label label18;
		private IxmeNia.UI.KeyValueComboBox cbo_up_shear_stud_enabled;
		private IxmeNia.UI.CheckBox chb_up_shear_stud_enabled;
		private System.Windows.Forms.Label label16;
		private IxmeNia.UI.DoubleInput tb_slot_hole_shear_stud_angle;
		private IxmeNia.UI.CheckBox chb_slot_hole_shear_stud_angle;
		private System.Windows.Forms.Label label33;
		private IxmeNia.UI.BoltLengthComboBox cbo_down_shear_stud_length;
		private IxmeNia.UI.BoltSizeComboBox cbo_down_shear_stud_diameter;
		private IxmeNia.UI.BoltStandardComboBox cbo_down_shear_stud_standard;
		private IxmeNia.UI.CheckBox chb_down_shear_stud_standard;
		private IxmeNia.UI.CheckBox chb_down_shear_stud_length;
		private System.Windows.Forms.Label label27;
		private System.Windows.Forms.Label label28;
		private IxmeNia.UI.CheckBox chb_down_shear_stud_diameter;
		private System.Windows.Forms.Label label29;
		private IxmeNia.UI.DoubleInput tb_down_shear_stud_circular_diameter;
		private IxmeNia.UI.CheckBox chb_down_shear_stud_circular_diameter;
		private System.Windows.Forms.Label label21;
		private IxmeNia.UI.IntInput tb_down_shear_stud_count;
		private IxmeNia.UI.CheckBox chb_down_shear_stud_count;
		private System.Windows.Forms.Label label22;
		private IxmeNia.UI.DoubleInput tb_down_shear_stud_gap_y;
		private IxmeNia.UI.CheckBox chb_down_shear_stud_gap_y;
		private System.Windows.Forms.Label label45;
		private IxmeNia.UI.DoubleInput tb_down_shear_stud_gap_x;
		private IxmeNia.UI.CheckBox chb_down_shear_stud_gap_x;
		private System.Windows.Forms.Label label46;
		private IxmeNia.UI.DoubleInput tb_shear_stud_hole_dist;
		private IxmeNia.UI.CheckBox chb_shear_stud_hole_dist;
		private System.Windows.Forms.Label label30;
		private IxmeNia.UI.KeyValueComboBox cbo_down_shear_stud_circular_array;
		private IxmeNia.UI.CheckBox chb_down_shear_stud_circular_array;
		private System.Windows.Forms.Label label23;
		private IxmeNia.UI.KeyValueComboBox cbo_down_shear_stud_enabled;
		private IxmeNia.UI.CheckBox chb_down_shear_stud_enabled;
		private System.Windows.Forms.Label label17;
		private IxmeNia.UI.LineShape lineShape1;
		private IxmeNia.UI.Component.PlatePropertyPanel panel_pad_props;
		private IxmeNia.UI.Component.PlatePropertyPanel panel_fb9X25_props;
		private IxmeNia.UI.Component.PlatePropertyPanel panel_fb25X50_props;
		private IxmeNia.UI.Component.PlatePropertyPanel panel_inner_props;
		private IxmeNia.UI.TextInput tb_right_up_fb_number;
		private IxmeNia.UI.CheckBox chb_right_up_fb_number;
		private System.Windows.Forms.Label label3;
		private IxmeNia.UI.TextInput tb_left_up_fb_number;
		private IxmeNia.UI.CheckBox chb_left_up_fb_number;
		private System.Windows.Forms.Label label1;
		private IxmeNia.UI.DoubleInput tb_grout_hole_flange_offset;
		private IxmeNia.UI.CheckBox chb_grout_hole_flange_offset;
		private System.Windows.Forms.Label label5;
		private IxmeNia.UI.DoubleInput tb_grout_hole_web_offset;
		private IxmeNia.UI.CheckBox chb_grout_hole_web_offset;
		private System.Windows.Forms.Label label4;

		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.lineShape1 = new IxmeNia.UI.LineShape();
            this.panel_pad_props = new IxmeNia.UI.Component.PlatePropertyPanel();
            this.panel_fb9X25_props = new IxmeNia.UI.Component.PlatePropertyPanel();
            this.panel_fb25X50_props = new IxmeNia.UI.Component.PlatePropertyPanel();
            this.panel_inner_props = new IxmeNia.UI.Component.PlatePropertyPanel();
            this.cbo_change_dir = new IxmeNia.UI.KeyValueComboBox();
            this.chb_change_dir = new IxmeNia.UI.CheckBox();
            this.label42 = new System.Windows.Forms.Label();
            this.tb_user_prop1 = new IxmeNia.UI.TextInput();
            this.tb_molten_pool_width = new IxmeNia.UI.DoubleInput();
            this.chb_molten_pool_width = new IxmeNia.UI.CheckBox();
            this.label37 = new System.Windows.Forms.Label();
            this.chb_user_prop1 = new IxmeNia.UI.CheckBox();
            this.label39 = new System.Windows.Forms.Label();
            this.cbo_corner_cutter_enabled = new IxmeNia.UI.KeyValueComboBox();
            this.chb_corner_cutter_enabled = new IxmeNia.UI.CheckBox();
            this.label38 = new System.Windows.Forms.Label();
            this.tb_df_min = new IxmeNia.UI.DoubleInput();
            this.chb_df_min = new IxmeNia.UI.CheckBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.chb_web_gap = new IxmeNia.UI.CheckBox();
            this.tb_web_gap = new IxmeNia.UI.DoubleInput();
            this.chb_profile_name = new IxmeNia.UI.CheckBox();
            this.tb_profile_name = new IxmeNia.UI.TextInput();
            this.label2 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.cbo_grout_use_cut_hole = new IxmeNia.UI.KeyValueComboBox();
            this.chb_grout_use_cut_hole = new IxmeNia.UI.CheckBox();
            this.label11 = new System.Windows.Forms.Label();
            this.cbo_grout_use_bolt_hole = new IxmeNia.UI.KeyValueComboBox();
            this.tb_grout_hole_size = new IxmeNia.UI.DoubleInput();
            this.chb_grout_hole_size = new IxmeNia.UI.CheckBox();
            this.label10 = new System.Windows.Forms.Label();
            this.chb_grout_use_bolt_hole = new IxmeNia.UI.CheckBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.chb_air_hole_size = new IxmeNia.UI.CheckBox();
            this.tb_air_hole_size = new IxmeNia.UI.DoubleInput();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tb_slot_shear_stud_gap_y = new IxmeNia.UI.DoubleInput();
            this.chb_slot_shear_stud_gap_y = new IxmeNia.UI.CheckBox();
            this.label48 = new System.Windows.Forms.Label();
            this.tb_slot_shear_stud_gap_x = new IxmeNia.UI.DoubleInput();
            this.chb_slot_shear_stud_gap_x = new IxmeNia.UI.CheckBox();
            this.label47 = new System.Windows.Forms.Label();
            this.cbo_up_shear_stud_length = new IxmeNia.UI.BoltLengthComboBox();
            this.cbo_up_shear_stud_diameter = new IxmeNia.UI.BoltSizeComboBox();
            this.cbo_up_shear_stud_standard = new IxmeNia.UI.BoltStandardComboBox();
            this.chb_up_shear_stud_standard = new IxmeNia.UI.CheckBox();
            this.tb_up_shear_stud_circular_diameter = new IxmeNia.UI.DoubleInput();
            this.chb_up_shear_stud_circular_diameter = new IxmeNia.UI.CheckBox();
            this.label44 = new System.Windows.Forms.Label();
            this.tb_up_shear_stud_count = new IxmeNia.UI.IntInput();
            this.chb_up_shear_stud_count = new IxmeNia.UI.CheckBox();
            this.label43 = new System.Windows.Forms.Label();
            this.tb_slot_hole_dir_gap = new IxmeNia.UI.DoubleInput();
            this.chb_slot_hole_dir_gap = new IxmeNia.UI.CheckBox();
            this.label32 = new System.Windows.Forms.Label();
            this.cbo_slot_hole_shear_stud_enabled = new IxmeNia.UI.KeyValueComboBox();
            this.chb_slot_hole_shear_stud_enabled = new IxmeNia.UI.CheckBox();
            this.label31 = new System.Windows.Forms.Label();
            this.chb_up_shear_stud_length = new IxmeNia.UI.CheckBox();
            this.label26 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.chb_up_shear_stud_diameter = new IxmeNia.UI.CheckBox();
            this.label24 = new System.Windows.Forms.Label();
            this.tb_up_shear_stud_gap_y = new IxmeNia.UI.DoubleInput();
            this.chb_up_shear_stud_gap_y = new IxmeNia.UI.CheckBox();
            this.label20 = new System.Windows.Forms.Label();
            this.tb_up_shear_stud_gap_x = new IxmeNia.UI.DoubleInput();
            this.chb_up_shear_stud_gap_x = new IxmeNia.UI.CheckBox();
            this.label19 = new System.Windows.Forms.Label();
            this.cbo_up_shear_stud_circular_array = new IxmeNia.UI.KeyValueComboBox();
            this.chb_up_shear_stud_circular_array = new IxmeNia.UI.CheckBox();
            this.label18 = new System.Windows.Forms.Label();
            this.cbo_up_shear_stud_enabled = new IxmeNia.UI.KeyValueComboBox();
            this.chb_up_shear_stud_enabled = new IxmeNia.UI.CheckBox();
            this.label16 = new System.Windows.Forms.Label();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.tb_slot_hole_shear_stud_angle = new IxmeNia.UI.DoubleInput();
            this.chb_slot_hole_shear_stud_angle = new IxmeNia.UI.CheckBox();
            this.label33 = new System.Windows.Forms.Label();
            this.cbo_down_shear_stud_length = new IxmeNia.UI.BoltLengthComboBox();
            this.cbo_down_shear_stud_diameter = new IxmeNia.UI.BoltSizeComboBox();
            this.cbo_down_shear_stud_standard = new IxmeNia.UI.BoltStandardComboBox();
            this.chb_down_shear_stud_standard = new IxmeNia.UI.CheckBox();
            this.chb_down_shear_stud_length = new IxmeNia.UI.CheckBox();
            this.label27 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.chb_down_shear_stud_diameter = new IxmeNia.UI.CheckBox();
            this.label29 = new System.Windows.Forms.Label();
            this.tb_down_shear_stud_circular_diameter = new IxmeNia.UI.DoubleInput();
            this.chb_down_shear_stud_circular_diameter = new IxmeNia.UI.CheckBox();
            this.label21 = new System.Windows.Forms.Label();
            this.tb_down_shear_stud_count = new IxmeNia.UI.IntInput();
            this.chb_down_shear_stud_count = new IxmeNia.UI.CheckBox();
            this.label22 = new System.Windows.Forms.Label();
            this.tb_down_shear_stud_gap_y = new IxmeNia.UI.DoubleInput();
            this.chb_down_shear_stud_gap_y = new IxmeNia.UI.CheckBox();
            this.label45 = new System.Windows.Forms.Label();
            this.tb_down_shear_stud_gap_x = new IxmeNia.UI.DoubleInput();
            this.chb_down_shear_stud_gap_x = new IxmeNia.UI.CheckBox();
            this.label46 = new System.Windows.Forms.Label();
            this.tb_shear_stud_hole_dist = new IxmeNia.UI.DoubleInput();
            this.chb_shear_stud_hole_dist = new IxmeNia.UI.CheckBox();
            this.label30 = new System.Windows.Forms.Label();
            this.cbo_down_shear_stud_circular_array = new IxmeNia.UI.KeyValueComboBox();
            this.chb_down_shear_stud_circular_array = new IxmeNia.UI.CheckBox();
            this.label23 = new System.Windows.Forms.Label();
            this.cbo_down_shear_stud_enabled = new IxmeNia.UI.KeyValueComboBox();
            this.chb_down_shear_stud_enabled = new IxmeNia.UI.CheckBox();
            this.label17 = new System.Windows.Forms.Label();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.tb_right_up_fb_number = new IxmeNia.UI.TextInput();
            this.chb_right_up_fb_number = new IxmeNia.UI.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tb_left_up_fb_number = new IxmeNia.UI.TextInput();
            this.chb_left_up_fb_number = new IxmeNia.UI.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tb_grout_hole_web_offset = new IxmeNia.UI.DoubleInput();
            this.chb_grout_hole_web_offset = new IxmeNia.UI.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tb_grout_hole_flange_offset = new IxmeNia.UI.DoubleInput();
            this.chb_grout_hole_flange_offset = new IxmeNia.UI.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tab_main.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.SuspendLayout();
            // 
            // tab_main
            // 
            this.tab_main.Controls.Add(this.tabPage1);
            this.tab_main.Controls.Add(this.tabPage2);
            this.tab_main.Controls.Add(this.tabPage3);
            this.tab_main.Controls.Add(this.tabPage4);
            this.tab_main.Controls.Add(this.tabPage5);
            this.tab_main.Size = new System.Drawing.Size(572, 526);
            this.tab_main.Controls.SetChildIndex(this.tabPage5, 0);
            this.tab_main.Controls.SetChildIndex(this.tabPage4, 0);
            this.tab_main.Controls.SetChildIndex(this.tabPage3, 0);
            this.tab_main.Controls.SetChildIndex(this.tabPage2, 0);
            this.tab_main.Controls.SetChildIndex(this.tabPage1, 0);
            this.tab_main.Controls.SetChildIndex(this.tp_connection_common, 0);
            this.tp_connection_common.Size = new System.Drawing.Size(564, 500);
            // 
            // bar_interactive
            // 
            this.bar_interactive.Location = new System.Drawing.Point(193, 586);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.lineShape1);
            this.tabPage1.Controls.Add(this.panel_pad_props);
            this.tabPage1.Controls.Add(this.panel_fb9X25_props);
            this.tabPage1.Controls.Add(this.panel_fb25X50_props);
            this.tabPage1.Controls.Add(this.panel_inner_props);
            this.tabPage1.Controls.Add(this.cbo_change_dir);
            this.tabPage1.Controls.Add(this.chb_change_dir);
            this.tabPage1.Controls.Add(this.label42);
            this.tabPage1.Controls.Add(this.tb_user_prop1);
            this.tabPage1.Controls.Add(this.tb_molten_pool_width);
            this.tabPage1.Controls.Add(this.chb_molten_pool_width);
            this.tabPage1.Controls.Add(this.label37);
            this.tabPage1.Controls.Add(this.chb_user_prop1);
            this.tabPage1.Controls.Add(this.label39);
            this.tabPage1.Controls.Add(this.cbo_corner_cutter_enabled);
            this.tabPage1.Controls.Add(this.chb_corner_cutter_enabled);
            this.tabPage1.Controls.Add(this.label38);
            this.tabPage1.Controls.Add(this.tb_df_min);
            this.tabPage1.Controls.Add(this.chb_df_min);
            this.tabPage1.Controls.Add(this.label12);
            this.tabPage1.Controls.Add(this.label7);
            this.tabPage1.Controls.Add(this.chb_web_gap);
            this.tabPage1.Controls.Add(this.tb_web_gap);
            this.tabPage1.Controls.Add(this.chb_profile_name);
            this.tabPage1.Controls.Add(this.tb_profile_name);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(564, 500);
            this.tabPage1.TabIndex = 1;
            this.tabPage1.Text = "参数";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // lineShape1
            // 
            this.lineShape1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lineShape1.BackColor = System.Drawing.Color.Transparent;
            this.lineShape1.ForeColor = System.Drawing.SystemColors.ActiveBorder;
            this.lineShape1.Location = new System.Drawing.Point(0, 242);
            this.lineShape1.Name = "lineShape1";
            this.lineShape1.Size = new System.Drawing.Size(873, 18);
            this.lineShape1.TabIndex = 323;
            // 
            // panel_pad_props
            // 
            this.panel_pad_props.ControlCheckName = "";
            this.panel_pad_props.EnableAssemblyNumberControls = true;
            this.panel_pad_props.EnableHeightControls = false;
            this.panel_pad_props.EnableThicknessControls = false;
            this.panel_pad_props.EnableWidthControls = false;
            this.panel_pad_props.HeaderName = "垫厚FB";
            this.panel_pad_props.Location = new System.Drawing.Point(96, 188);
            this.panel_pad_props.Name = "panel_pad_props";
            this.panel_pad_props.ParamName = "param_pad_props";
            this.panel_pad_props.Placeholder = null;
            this.panel_pad_props.Size = new System.Drawing.Size(401, 48);
            this.panel_pad_props.TabIndex = 322;
            // 
            // panel_fb9X25_props
            // 
            this.panel_fb9X25_props.ControlCheckName = "";
            this.panel_fb9X25_props.EnableAssemblyNumberControls = true;
            this.panel_fb9X25_props.EnableHeightControls = false;
            this.panel_fb9X25_props.EnableThicknessControls = false;
            this.panel_fb9X25_props.EnableWidthControls = false;
            this.panel_fb9X25_props.HeaderName = "FB9X25";
            this.panel_fb9X25_props.Location = new System.Drawing.Point(96, 134);
            this.panel_fb9X25_props.Name = "panel_fb9X25_props";
            this.panel_fb9X25_props.ParamName = "param_fb9X25_props";
            this.panel_fb9X25_props.Placeholder = null;
            this.panel_fb9X25_props.Size = new System.Drawing.Size(401, 48);
            this.panel_fb9X25_props.TabIndex = 321;
            // 
            // panel_fb25X50_props
            // 
            this.panel_fb25X50_props.ControlCheckName = "";
            this.panel_fb25X50_props.EnableAssemblyNumberControls = true;
            this.panel_fb25X50_props.EnableHeightControls = false;
            this.panel_fb25X50_props.EnableThicknessControls = false;
            this.panel_fb25X50_props.EnableWidthControls = false;
            this.panel_fb25X50_props.HeaderName = "FB25X50";
            this.panel_fb25X50_props.Location = new System.Drawing.Point(90, 80);
            this.panel_fb25X50_props.Name = "panel_fb25X50_props";
            this.panel_fb25X50_props.ParamName = "param_fb25X50_props";
            this.panel_fb25X50_props.Placeholder = null;
            this.panel_fb25X50_props.Size = new System.Drawing.Size(407, 48);
            this.panel_fb25X50_props.TabIndex = 320;
            // 
            // panel_inner_props
            // 
            this.panel_inner_props.ControlCheckName = "";
            this.panel_inner_props.EnableAssemblyNumberControls = true;
            this.panel_inner_props.EnableHeightControls = false;
            this.panel_inner_props.EnableTitleControls = true;
            this.panel_inner_props.EnableWidthControls = false;
            this.panel_inner_props.HeaderName = "内隔板";
            this.panel_inner_props.Location = new System.Drawing.Point(20, 11);
            this.panel_inner_props.Name = "panel_inner_props";
            this.panel_inner_props.ParamName = "param_inner_props";
            this.panel_inner_props.Placeholder = null;
            this.panel_inner_props.Size = new System.Drawing.Size(477, 63);
            this.panel_inner_props.TabIndex = 319;
            // 
            // cbo_change_dir
            // 
            this.cbo_change_dir.ControlCheckName = "chb_change_dir";
            this.cbo_change_dir.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cbo_change_dir.FormattingEnabled = true;
            this.cbo_change_dir.Location = new System.Drawing.Point(316, 436);
            this.cbo_change_dir.Name = "cbo_change_dir";
            this.cbo_change_dir.ParamName = "param_change_dir";
            this.cbo_change_dir.Placeholder = null;
            this.cbo_change_dir.Size = new System.Drawing.Size(149, 21);
            this.cbo_change_dir.TabIndex = 318;
            // 
            // chb_change_dir
            // 
            this.chb_change_dir.AutoSize = false;
            this.chb_change_dir.Checked = true;
            this.chb_change_dir.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chb_change_dir.Location = new System.Drawing.Point(295, 439);
            this.chb_change_dir.Name = "chb_change_dir";
            this.chb_change_dir.Placeholder = true;
            this.chb_change_dir.Size = new System.Drawing.Size(15, 14);
            this.chb_change_dir.TabIndex = 317;
            this.chb_change_dir.UseVisualStyleBackColor = true;
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(26, 440);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(77, 12);
            this.label42.TabIndex = 316;
            this.label42.Text = "是否整体映像";
            // 
            // tb_user_prop1
            // 
            this.tb_user_prop1.ControlCheckName = "chb_user_prop1";
            this.tb_user_prop1.Location = new System.Drawing.Point(316, 409);
            this.tb_user_prop1.Name = "tb_user_prop1";
            this.tb_user_prop1.ParamName = "param_user_prop1";
            this.tb_user_prop1.Placeholder = "";
            this.tb_user_prop1.Size = new System.Drawing.Size(149, 21);
            this.tb_user_prop1.TabIndex = 315;
            this.tb_user_prop1.Trim = false;
            // 
            // tb_molten_pool_width
            // 
            this.tb_molten_pool_width.ControlCheckName = "chb_molten_pool_width";
            this.tb_molten_pool_width.DefaultValue = 0D;
            this.tb_molten_pool_width.Location = new System.Drawing.Point(316, 324);
            this.tb_molten_pool_width.Name = "tb_molten_pool_width";
            this.tb_molten_pool_width.ParamName = "param_molten_pool_width";
            this.tb_molten_pool_width.Placeholder = "";
            this.tb_molten_pool_width.Size = new System.Drawing.Size(149, 21);
            this.tb_molten_pool_width.TabIndex = 310;
            this.tb_molten_pool_width.UnitEnobType = "model_dist";
            // 
            // chb_molten_pool_width
            // 
            this.chb_molten_pool_width.AutoSize = false;
            this.chb_molten_pool_width.Checked = true;
            this.chb_molten_pool_width.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chb_molten_pool_width.Location = new System.Drawing.Point(295, 327);
            this.chb_molten_pool_width.Name = "chb_molten_pool_width";
            this.chb_molten_pool_width.Placeholder = true;
            this.chb_molten_pool_width.Size = new System.Drawing.Size(15, 14);
            this.chb_molten_pool_width.TabIndex = 309;
            this.chb_molten_pool_width.UseVisualStyleBackColor = true;
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(26, 327);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(71, 12);
            this.label37.TabIndex = 308;
            this.label37.Text = "SES熔池宽度";
            // 
            // chb_user_prop1
            // 
            this.chb_user_prop1.AutoSize = false;
            this.chb_user_prop1.Checked = true;
            this.chb_user_prop1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chb_user_prop1.Location = new System.Drawing.Point(295, 412);
            this.chb_user_prop1.Name = "chb_user_prop1";
            this.chb_user_prop1.Placeholder = true;
            this.chb_user_prop1.Size = new System.Drawing.Size(15, 14);
            this.chb_user_prop1.TabIndex = 303;
            this.chb_user_prop1.UseVisualStyleBackColor = true;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(26, 412);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(89, 12);
            this.label39.TabIndex = 302;
            this.label39.Text = "内隔板所属段数";
            // 
            // cbo_corner_cutter_enabled
            // 
            this.cbo_corner_cutter_enabled.ControlCheckName = "chb_corner_cutter_enabled";
            this.cbo_corner_cutter_enabled.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cbo_corner_cutter_enabled.FormattingEnabled = true;
            this.cbo_corner_cutter_enabled.Location = new System.Drawing.Point(316, 382);
            this.cbo_corner_cutter_enabled.Name = "cbo_corner_cutter_enabled";
            this.cbo_corner_cutter_enabled.ParamName = "param_corner_cutter_enabled";
            this.cbo_corner_cutter_enabled.Placeholder = null;
            this.cbo_corner_cutter_enabled.Size = new System.Drawing.Size(149, 21);
            this.cbo_corner_cutter_enabled.TabIndex = 301;
            // 
            // chb_corner_cutter_enabled
            // 
            this.chb_corner_cutter_enabled.AutoSize = false;
            this.chb_corner_cutter_enabled.Checked = true;
            this.chb_corner_cutter_enabled.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chb_corner_cutter_enabled.Location = new System.Drawing.Point(295, 385);
            this.chb_corner_cutter_enabled.Name = "chb_corner_cutter_enabled";
            this.chb_corner_cutter_enabled.Placeholder = true;
            this.chb_corner_cutter_enabled.Size = new System.Drawing.Size(15, 14);
            this.chb_corner_cutter_enabled.TabIndex = 300;
            this.chb_corner_cutter_enabled.UseVisualStyleBackColor = true;
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(26, 385);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(125, 12);
            this.label38.TabIndex = 299;
            this.label38.Text = "角部是否避让FB做切割";
            // 
            // tb_df_min
            // 
            this.tb_df_min.ControlCheckName = "chb_df_min";
            this.tb_df_min.DefaultValue = 0D;
            this.tb_df_min.Location = new System.Drawing.Point(316, 353);
            this.tb_df_min.Name = "tb_df_min";
            this.tb_df_min.ParamName = "param_df_min";
            this.tb_df_min.Placeholder = "";
            this.tb_df_min.Size = new System.Drawing.Size(149, 21);
            this.tb_df_min.TabIndex = 286;
            this.tb_df_min.UnitEnobType = "model_dist";
            // 
            // chb_df_min
            // 
            this.chb_df_min.AutoSize = false;
            this.chb_df_min.Checked = true;
            this.chb_df_min.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chb_df_min.Location = new System.Drawing.Point(295, 356);
            this.chb_df_min.Name = "chb_df_min";
            this.chb_df_min.Placeholder = true;
            this.chb_df_min.Size = new System.Drawing.Size(15, 14);
            this.chb_df_min.TabIndex = 285;
            this.chb_df_min.UseVisualStyleBackColor = true;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(26, 353);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(41, 12);
            this.label12.TabIndex = 284;
            this.label12.Text = "DF_Min";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(26, 301);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(89, 12);
            this.label7.TabIndex = 283;
            this.label7.Text = "与腹板预留空隙";
            // 
            // chb_web_gap
            // 
            this.chb_web_gap.AutoSize = false;
            this.chb_web_gap.Checked = true;
            this.chb_web_gap.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chb_web_gap.Location = new System.Drawing.Point(295, 301);
            this.chb_web_gap.Name = "chb_web_gap";
            this.chb_web_gap.Placeholder = true;
            this.chb_web_gap.Size = new System.Drawing.Size(15, 14);
            this.chb_web_gap.TabIndex = 282;
            this.chb_web_gap.UseVisualStyleBackColor = true;
            // 
            // tb_web_gap
            // 
            this.tb_web_gap.ControlCheckName = "chb_web_gap";
            this.tb_web_gap.DefaultValue = 0D;
            this.tb_web_gap.Location = new System.Drawing.Point(316, 297);
            this.tb_web_gap.Name = "tb_web_gap";
            this.tb_web_gap.ParamName = "param_web_gap";
            this.tb_web_gap.Placeholder = "";
            this.tb_web_gap.Size = new System.Drawing.Size(149, 21);
            this.tb_web_gap.TabIndex = 281;
            this.tb_web_gap.UnitEnobType = "model_dist";
            // 
            // chb_profile_name
            // 
            this.chb_profile_name.AutoSize = false;
            this.chb_profile_name.Checked = true;
            this.chb_profile_name.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chb_profile_name.Location = new System.Drawing.Point(295, 273);
            this.chb_profile_name.Name = "chb_profile_name";
            this.chb_profile_name.Placeholder = true;
            this.chb_profile_name.Size = new System.Drawing.Size(15, 14);
            this.chb_profile_name.TabIndex = 280;
            this.chb_profile_name.UseVisualStyleBackColor = true;
            // 
            // tb_profile_name
            // 
            this.tb_profile_name.ControlCheckName = "chb_profile_name";
            this.tb_profile_name.Location = new System.Drawing.Point(316, 270);
            this.tb_profile_name.Name = "tb_profile_name";
            this.tb_profile_name.ParamName = "profile_name";
            this.tb_profile_name.Placeholder = "";
            this.tb_profile_name.ReadOnly = true;
            this.tb_profile_name.Size = new System.Drawing.Size(149, 21);
            this.tb_profile_name.TabIndex = 279;
            this.tb_profile_name.Trim = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(26, 273);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(89, 12);
            this.label2.TabIndex = 278;
            this.label2.Text = "变截面截面类型";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.cbo_grout_use_cut_hole);
            this.tabPage2.Controls.Add(this.chb_grout_use_cut_hole);
            this.tabPage2.Controls.Add(this.label11);
            this.tabPage2.Controls.Add(this.cbo_grout_use_bolt_hole);
            this.tabPage2.Controls.Add(this.tb_grout_hole_size);
            this.tabPage2.Controls.Add(this.chb_grout_hole_size);
            this.tabPage2.Controls.Add(this.label10);
            this.tabPage2.Controls.Add(this.chb_grout_use_bolt_hole);
            this.tabPage2.Controls.Add(this.label9);
            this.tabPage2.Controls.Add(this.label8);
            this.tabPage2.Controls.Add(this.chb_air_hole_size);
            this.tabPage2.Controls.Add(this.tb_air_hole_size);
            this.tabPage2.Controls.Add(this.pictureBox1);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(564, 500);
            this.tabPage2.TabIndex = 2;
            this.tabPage2.Text = "孔";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // cbo_grout_use_cut_hole
            // 
            this.cbo_grout_use_cut_hole.ControlCheckName = "chb_grout_use_cut_hole";
            this.cbo_grout_use_cut_hole.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cbo_grout_use_cut_hole.FormattingEnabled = true;
            this.cbo_grout_use_cut_hole.Location = new System.Drawing.Point(314, 463);
            this.cbo_grout_use_cut_hole.Name = "cbo_grout_use_cut_hole";
            this.cbo_grout_use_cut_hole.ParamName = "param_grout_use_cut_hole";
            this.cbo_grout_use_cut_hole.Placeholder = null;
            this.cbo_grout_use_cut_hole.Size = new System.Drawing.Size(149, 21);
            this.cbo_grout_use_cut_hole.TabIndex = 251;
            // 
            // chb_grout_use_cut_hole
            // 
            this.chb_grout_use_cut_hole.AutoSize = false;
            this.chb_grout_use_cut_hole.Checked = true;
            this.chb_grout_use_cut_hole.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chb_grout_use_cut_hole.Location = new System.Drawing.Point(293, 466);
            this.chb_grout_use_cut_hole.Name = "chb_grout_use_cut_hole";
            this.chb_grout_use_cut_hole.Placeholder = true;
            this.chb_grout_use_cut_hole.Size = new System.Drawing.Size(15, 14);
            this.chb_grout_use_cut_hole.TabIndex = 250;
            this.chb_grout_use_cut_hole.UseVisualStyleBackColor = true;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(24, 466);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(101, 12);
            this.label11.TabIndex = 249;
            this.label11.Text = "灌浆孔采用切割孔";
            // 
            // cbo_grout_use_bolt_hole
            // 
            this.cbo_grout_use_bolt_hole.ControlCheckName = "chb_grout_use_bolt_hole";
            this.cbo_grout_use_bolt_hole.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cbo_grout_use_bolt_hole.FormattingEnabled = true;
            this.cbo_grout_use_bolt_hole.Location = new System.Drawing.Point(314, 409);
            this.cbo_grout_use_bolt_hole.Name = "cbo_grout_use_bolt_hole";
            this.cbo_grout_use_bolt_hole.ParamName = "param_grout_use_bolt_hole";
            this.cbo_grout_use_bolt_hole.Placeholder = null;
            this.cbo_grout_use_bolt_hole.Size = new System.Drawing.Size(149, 21);
            this.cbo_grout_use_bolt_hole.TabIndex = 248;
            // 
            // tb_grout_hole_size
            // 
            this.tb_grout_hole_size.ControlCheckName = "chb_grout_hole_size";
            this.tb_grout_hole_size.DefaultValue = 0D;
            this.tb_grout_hole_size.Location = new System.Drawing.Point(314, 436);
            this.tb_grout_hole_size.Name = "tb_grout_hole_size";
            this.tb_grout_hole_size.ParamName = "param_grout_hole_size";
            this.tb_grout_hole_size.Placeholder = "";
            this.tb_grout_hole_size.Size = new System.Drawing.Size(149, 21);
            this.tb_grout_hole_size.TabIndex = 247;
            this.tb_grout_hole_size.UnitEnobType = "model_dist";
            // 
            // chb_grout_hole_size
            // 
            this.chb_grout_hole_size.AutoSize = false;
            this.chb_grout_hole_size.Checked = true;
            this.chb_grout_hole_size.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chb_grout_hole_size.Location = new System.Drawing.Point(293, 439);
            this.chb_grout_hole_size.Name = "chb_grout_hole_size";
            this.chb_grout_hole_size.Placeholder = true;
            this.chb_grout_hole_size.Size = new System.Drawing.Size(15, 14);
            this.chb_grout_hole_size.TabIndex = 246;
            this.chb_grout_hole_size.UseVisualStyleBackColor = true;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(24, 439);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(125, 12);
            this.label10.TabIndex = 245;
            this.label10.Text = "灌浆孔采用螺栓孔大小";
            // 
            // chb_grout_use_bolt_hole
            // 
            this.chb_grout_use_bolt_hole.AutoSize = false;
            this.chb_grout_use_bolt_hole.Checked = true;
            this.chb_grout_use_bolt_hole.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chb_grout_use_bolt_hole.Location = new System.Drawing.Point(293, 412);
            this.chb_grout_use_bolt_hole.Name = "chb_grout_use_bolt_hole";
            this.chb_grout_use_bolt_hole.Placeholder = true;
            this.chb_grout_use_bolt_hole.Size = new System.Drawing.Size(15, 14);
            this.chb_grout_use_bolt_hole.TabIndex = 244;
            this.chb_grout_use_bolt_hole.UseVisualStyleBackColor = true;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(24, 412);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(101, 12);
            this.label9.TabIndex = 243;
            this.label9.Text = "灌浆孔采用螺栓孔";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(24, 385);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(65, 12);
            this.label8.TabIndex = 242;
            this.label8.Text = "透气孔大小";
            // 
            // chb_air_hole_size
            // 
            this.chb_air_hole_size.AutoSize = false;
            this.chb_air_hole_size.Checked = true;
            this.chb_air_hole_size.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chb_air_hole_size.Location = new System.Drawing.Point(293, 385);
            this.chb_air_hole_size.Name = "chb_air_hole_size";
            this.chb_air_hole_size.Placeholder = true;
            this.chb_air_hole_size.Size = new System.Drawing.Size(15, 14);
            this.chb_air_hole_size.TabIndex = 241;
            this.chb_air_hole_size.UseVisualStyleBackColor = true;
            // 
            // tb_air_hole_size
            // 
            this.tb_air_hole_size.ControlCheckName = "chb_air_hole_size";
            this.tb_air_hole_size.DefaultValue = 0D;
            this.tb_air_hole_size.Location = new System.Drawing.Point(314, 382);
            this.tb_air_hole_size.Name = "tb_air_hole_size";
            this.tb_air_hole_size.ParamName = "param_air_hole_size";
            this.tb_air_hole_size.Placeholder = "";
            this.tb_air_hole_size.Size = new System.Drawing.Size(149, 21);
            this.tb_air_hole_size.TabIndex = 240;
            this.tb_air_hole_size.UnitEnobType = "model_dist";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::ChangeProfileInnerPlate.Properties.Resources.hole_tips;
            this.pictureBox1.Location = new System.Drawing.Point(16, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(542, 355);
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.tb_slot_shear_stud_gap_y);
            this.tabPage3.Controls.Add(this.chb_slot_shear_stud_gap_y);
            this.tabPage3.Controls.Add(this.label48);
            this.tabPage3.Controls.Add(this.tb_slot_shear_stud_gap_x);
            this.tabPage3.Controls.Add(this.chb_slot_shear_stud_gap_x);
            this.tabPage3.Controls.Add(this.label47);
            this.tabPage3.Controls.Add(this.cbo_up_shear_stud_length);
            this.tabPage3.Controls.Add(this.cbo_up_shear_stud_diameter);
            this.tabPage3.Controls.Add(this.cbo_up_shear_stud_standard);
            this.tabPage3.Controls.Add(this.chb_up_shear_stud_standard);
            this.tabPage3.Controls.Add(this.tb_up_shear_stud_circular_diameter);
            this.tabPage3.Controls.Add(this.chb_up_shear_stud_circular_diameter);
            this.tabPage3.Controls.Add(this.label44);
            this.tabPage3.Controls.Add(this.tb_up_shear_stud_count);
            this.tabPage3.Controls.Add(this.chb_up_shear_stud_count);
            this.tabPage3.Controls.Add(this.label43);
            this.tabPage3.Controls.Add(this.tb_slot_hole_dir_gap);
            this.tabPage3.Controls.Add(this.chb_slot_hole_dir_gap);
            this.tabPage3.Controls.Add(this.label32);
            this.tabPage3.Controls.Add(this.cbo_slot_hole_shear_stud_enabled);
            this.tabPage3.Controls.Add(this.chb_slot_hole_shear_stud_enabled);
            this.tabPage3.Controls.Add(this.label31);
            this.tabPage3.Controls.Add(this.chb_up_shear_stud_length);
            this.tabPage3.Controls.Add(this.label26);
            this.tabPage3.Controls.Add(this.label25);
            this.tabPage3.Controls.Add(this.chb_up_shear_stud_diameter);
            this.tabPage3.Controls.Add(this.label24);
            this.tabPage3.Controls.Add(this.tb_up_shear_stud_gap_y);
            this.tabPage3.Controls.Add(this.chb_up_shear_stud_gap_y);
            this.tabPage3.Controls.Add(this.label20);
            this.tabPage3.Controls.Add(this.tb_up_shear_stud_gap_x);
            this.tabPage3.Controls.Add(this.chb_up_shear_stud_gap_x);
            this.tabPage3.Controls.Add(this.label19);
            this.tabPage3.Controls.Add(this.cbo_up_shear_stud_circular_array);
            this.tabPage3.Controls.Add(this.chb_up_shear_stud_circular_array);
            this.tabPage3.Controls.Add(this.label18);
            this.tabPage3.Controls.Add(this.cbo_up_shear_stud_enabled);
            this.tabPage3.Controls.Add(this.chb_up_shear_stud_enabled);
            this.tabPage3.Controls.Add(this.label16);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(564, 500);
            this.tabPage3.TabIndex = 3;
            this.tabPage3.Text = "上表面剪力钉";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // tb_slot_shear_stud_gap_y
            // 
            this.tb_slot_shear_stud_gap_y.ControlCheckName = "chb_slot_shear_stud_gap_y";
            this.tb_slot_shear_stud_gap_y.DefaultValue = 0D;
            this.tb_slot_shear_stud_gap_y.Location = new System.Drawing.Point(317, 337);
            this.tb_slot_shear_stud_gap_y.Name = "tb_slot_shear_stud_gap_y";
            this.tb_slot_shear_stud_gap_y.ParamName = "slot_shear_stud_gap_y";
            this.tb_slot_shear_stud_gap_y.Placeholder = "";
            this.tb_slot_shear_stud_gap_y.Size = new System.Drawing.Size(149, 21);
            this.tb_slot_shear_stud_gap_y.TabIndex = 338;
            this.tb_slot_shear_stud_gap_y.UnitEnobType = "model_dist";
            // 
            // chb_slot_shear_stud_gap_y
            // 
            this.chb_slot_shear_stud_gap_y.AutoSize = false;
            this.chb_slot_shear_stud_gap_y.Checked = true;
            this.chb_slot_shear_stud_gap_y.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chb_slot_shear_stud_gap_y.Location = new System.Drawing.Point(296, 340);
            this.chb_slot_shear_stud_gap_y.Name = "chb_slot_shear_stud_gap_y";
            this.chb_slot_shear_stud_gap_y.Placeholder = true;
            this.chb_slot_shear_stud_gap_y.Size = new System.Drawing.Size(15, 14);
            this.chb_slot_shear_stud_gap_y.TabIndex = 337;
            this.chb_slot_shear_stud_gap_y.UseVisualStyleBackColor = true;
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(27, 340);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(107, 12);
            this.label48.TabIndex = 336;
            this.label48.Text = "长槽孔剪力钉Y间距";
            // 
            // tb_slot_shear_stud_gap_x
            // 
            this.tb_slot_shear_stud_gap_x.ControlCheckName = "chb_slot_shear_stud_gap_x";
            this.tb_slot_shear_stud_gap_x.DefaultValue = 0D;
            this.tb_slot_shear_stud_gap_x.Location = new System.Drawing.Point(317, 310);
            this.tb_slot_shear_stud_gap_x.Name = "tb_slot_shear_stud_gap_x";
            this.tb_slot_shear_stud_gap_x.ParamName = "slot_shear_stud_gap_x";
            this.tb_slot_shear_stud_gap_x.Placeholder = "";
            this.tb_slot_shear_stud_gap_x.Size = new System.Drawing.Size(149, 21);
            this.tb_slot_shear_stud_gap_x.TabIndex = 335;
            this.tb_slot_shear_stud_gap_x.UnitEnobType = "model_dist";
            // 
            // chb_slot_shear_stud_gap_x
            // 
            this.chb_slot_shear_stud_gap_x.AutoSize = false;
            this.chb_slot_shear_stud_gap_x.Checked = true;
            this.chb_slot_shear_stud_gap_x.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chb_slot_shear_stud_gap_x.Location = new System.Drawing.Point(296, 313);
            this.chb_slot_shear_stud_gap_x.Name = "chb_slot_shear_stud_gap_x";
            this.chb_slot_shear_stud_gap_x.Placeholder = true;
            this.chb_slot_shear_stud_gap_x.Size = new System.Drawing.Size(15, 14);
            this.chb_slot_shear_stud_gap_x.TabIndex = 334;
            this.chb_slot_shear_stud_gap_x.UseVisualStyleBackColor = true;
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(27, 313);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(107, 12);
            this.label47.TabIndex = 333;
            this.label47.Text = "长槽孔剪力钉X间距";
            // 
            // cbo_up_shear_stud_length
            // 
            this.cbo_up_shear_stud_length.ControlCheckName = "chb_up_shear_stud_length";
            this.cbo_up_shear_stud_length.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cbo_up_shear_stud_length.FormattingEnabled = true;
            this.cbo_up_shear_stud_length.Location = new System.Drawing.Point(317, 229);
            this.cbo_up_shear_stud_length.Name = "cbo_up_shear_stud_length";
            this.cbo_up_shear_stud_length.ParamName = "up_shear_stud_length";
            this.cbo_up_shear_stud_length.Placeholder = 0D;
            this.cbo_up_shear_stud_length.Size = new System.Drawing.Size(149, 21);
            this.cbo_up_shear_stud_length.TabIndex = 332;
            this.cbo_up_shear_stud_length.UserSpecifiedUnit = true;
            // 
            // cbo_up_shear_stud_diameter
            // 
            this.cbo_up_shear_stud_diameter.ControlCheckName = "chb_up_shear_stud_diameter";
            this.cbo_up_shear_stud_diameter.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cbo_up_shear_stud_diameter.FormattingEnabled = true;
            this.cbo_up_shear_stud_diameter.Location = new System.Drawing.Point(317, 203);
            this.cbo_up_shear_stud_diameter.Name = "cbo_up_shear_stud_diameter";
            this.cbo_up_shear_stud_diameter.ParamName = "up_shear_stud_diameter";
            this.cbo_up_shear_stud_diameter.Placeholder = 0D;
            this.cbo_up_shear_stud_diameter.Size = new System.Drawing.Size(149, 21);
            this.cbo_up_shear_stud_diameter.TabIndex = 331;
            this.cbo_up_shear_stud_diameter.UserSpecifiedUnit = true;
            this.cbo_up_shear_stud_diameter.SelectedIndexChanged += new System.EventHandler(this.cbo_up_shear_stud_diameter_SelectedIndexChanged);
            // 
            // cbo_up_shear_stud_standard
            // 
            this.cbo_up_shear_stud_standard.ControlCheckName = "chb_up_shear_stud_standard";
            this.cbo_up_shear_stud_standard.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cbo_up_shear_stud_standard.FormattingEnabled = true;
            this.cbo_up_shear_stud_standard.Location = new System.Drawing.Point(317, 176);
            this.cbo_up_shear_stud_standard.Name = "cbo_up_shear_stud_standard";
            this.cbo_up_shear_stud_standard.ParamName = "up_shear_stud_standard";
            this.cbo_up_shear_stud_standard.Placeholder = "";
            this.cbo_up_shear_stud_standard.Size = new System.Drawing.Size(149, 21);
            this.cbo_up_shear_stud_standard.TabIndex = 330;
            this.cbo_up_shear_stud_standard.SelectedIndexChanged += new System.EventHandler(this.cbo_up_shear_stud_standard_SelectedIndexChanged);
            // 
            // chb_up_shear_stud_standard
            // 
            this.chb_up_shear_stud_standard.AutoSize = false;
            this.chb_up_shear_stud_standard.Checked = true;
            this.chb_up_shear_stud_standard.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chb_up_shear_stud_standard.Location = new System.Drawing.Point(296, 180);
            this.chb_up_shear_stud_standard.Name = "chb_up_shear_stud_standard";
            this.chb_up_shear_stud_standard.Placeholder = true;
            this.chb_up_shear_stud_standard.Size = new System.Drawing.Size(15, 14);
            this.chb_up_shear_stud_standard.TabIndex = 329;
            this.chb_up_shear_stud_standard.UseVisualStyleBackColor = true;
            // 
            // tb_up_shear_stud_circular_diameter
            // 
            this.tb_up_shear_stud_circular_diameter.ControlCheckName = "chb_up_shear_stud_circular_diameter";
            this.tb_up_shear_stud_circular_diameter.DefaultValue = 0D;
            this.tb_up_shear_stud_circular_diameter.Location = new System.Drawing.Point(317, 95);
            this.tb_up_shear_stud_circular_diameter.Name = "tb_up_shear_stud_circular_diameter";
            this.tb_up_shear_stud_circular_diameter.ParamName = "up_shear_stud_circular_diameter";
            this.tb_up_shear_stud_circular_diameter.Placeholder = "";
            this.tb_up_shear_stud_circular_diameter.Size = new System.Drawing.Size(149, 21);
            this.tb_up_shear_stud_circular_diameter.TabIndex = 328;
            this.tb_up_shear_stud_circular_diameter.UnitEnobType = "model_dist";
            // 
            // chb_up_shear_stud_circular_diameter
            // 
            this.chb_up_shear_stud_circular_diameter.AutoSize = false;
            this.chb_up_shear_stud_circular_diameter.Checked = true;
            this.chb_up_shear_stud_circular_diameter.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chb_up_shear_stud_circular_diameter.Location = new System.Drawing.Point(296, 98);
            this.chb_up_shear_stud_circular_diameter.Name = "chb_up_shear_stud_circular_diameter";
            this.chb_up_shear_stud_circular_diameter.Placeholder = true;
            this.chb_up_shear_stud_circular_diameter.Size = new System.Drawing.Size(15, 14);
            this.chb_up_shear_stud_circular_diameter.TabIndex = 327;
            this.chb_up_shear_stud_circular_diameter.UseVisualStyleBackColor = true;
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(27, 98);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(101, 12);
            this.label44.TabIndex = 326;
            this.label44.Text = "上剪力钉圆形直径";
            // 
            // tb_up_shear_stud_count
            // 
            this.tb_up_shear_stud_count.ControlCheckName = "chb_up_shear_stud_count";
            this.tb_up_shear_stud_count.DefaultValue = 0;
            this.tb_up_shear_stud_count.Location = new System.Drawing.Point(317, 68);
            this.tb_up_shear_stud_count.Name = "tb_up_shear_stud_count";
            this.tb_up_shear_stud_count.ParamName = "up_shear_stud_count";
            this.tb_up_shear_stud_count.Placeholder = "";
            this.tb_up_shear_stud_count.Size = new System.Drawing.Size(149, 21);
            this.tb_up_shear_stud_count.TabIndex = 325;
            this.tb_up_shear_stud_count.Value = 2147483647;
            // 
            // chb_up_shear_stud_count
            // 
            this.chb_up_shear_stud_count.AutoSize = false;
            this.chb_up_shear_stud_count.Checked = true;
            this.chb_up_shear_stud_count.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chb_up_shear_stud_count.Location = new System.Drawing.Point(296, 71);
            this.chb_up_shear_stud_count.Name = "chb_up_shear_stud_count";
            this.chb_up_shear_stud_count.Placeholder = true;
            this.chb_up_shear_stud_count.Size = new System.Drawing.Size(15, 14);
            this.chb_up_shear_stud_count.TabIndex = 324;
            this.chb_up_shear_stud_count.UseVisualStyleBackColor = true;
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(27, 71);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(125, 12);
            this.label43.TabIndex = 323;
            this.label43.Text = "上剪力钉圆形排列数量";
            // 
            // tb_slot_hole_dir_gap
            // 
            this.tb_slot_hole_dir_gap.ControlCheckName = "chb_slot_hole_dir_gap";
            this.tb_slot_hole_dir_gap.DefaultValue = 0D;
            this.tb_slot_hole_dir_gap.Location = new System.Drawing.Point(317, 283);
            this.tb_slot_hole_dir_gap.Name = "tb_slot_hole_dir_gap";
            this.tb_slot_hole_dir_gap.ParamName = "slot_hole_dir_gap";
            this.tb_slot_hole_dir_gap.Placeholder = "";
            this.tb_slot_hole_dir_gap.Size = new System.Drawing.Size(149, 21);
            this.tb_slot_hole_dir_gap.TabIndex = 322;
            this.tb_slot_hole_dir_gap.UnitEnobType = "model_dist";
            // 
            // chb_slot_hole_dir_gap
            // 
            this.chb_slot_hole_dir_gap.AutoSize = false;
            this.chb_slot_hole_dir_gap.Checked = true;
            this.chb_slot_hole_dir_gap.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chb_slot_hole_dir_gap.Location = new System.Drawing.Point(296, 286);
            this.chb_slot_hole_dir_gap.Name = "chb_slot_hole_dir_gap";
            this.chb_slot_hole_dir_gap.Placeholder = true;
            this.chb_slot_hole_dir_gap.Size = new System.Drawing.Size(15, 14);
            this.chb_slot_hole_dir_gap.TabIndex = 321;
            this.chb_slot_hole_dir_gap.UseVisualStyleBackColor = true;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(27, 286);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(89, 12);
            this.label32.TabIndex = 320;
            this.label32.Text = "长槽孔直边间距";
            // 
            // cbo_slot_hole_shear_stud_enabled
            // 
            this.cbo_slot_hole_shear_stud_enabled.ControlCheckName = "chb_slot_hole_shear_stud_enabled";
            this.cbo_slot_hole_shear_stud_enabled.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cbo_slot_hole_shear_stud_enabled.FormattingEnabled = true;
            this.cbo_slot_hole_shear_stud_enabled.Location = new System.Drawing.Point(317, 256);
            this.cbo_slot_hole_shear_stud_enabled.Name = "cbo_slot_hole_shear_stud_enabled";
            this.cbo_slot_hole_shear_stud_enabled.ParamName = "slot_hole_shear_stud_enabled";
            this.cbo_slot_hole_shear_stud_enabled.Placeholder = null;
            this.cbo_slot_hole_shear_stud_enabled.Size = new System.Drawing.Size(149, 21);
            this.cbo_slot_hole_shear_stud_enabled.TabIndex = 319;
            // 
            // chb_slot_hole_shear_stud_enabled
            // 
            this.chb_slot_hole_shear_stud_enabled.AutoSize = false;
            this.chb_slot_hole_shear_stud_enabled.Checked = true;
            this.chb_slot_hole_shear_stud_enabled.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chb_slot_hole_shear_stud_enabled.Location = new System.Drawing.Point(296, 259);
            this.chb_slot_hole_shear_stud_enabled.Name = "chb_slot_hole_shear_stud_enabled";
            this.chb_slot_hole_shear_stud_enabled.Placeholder = true;
            this.chb_slot_hole_shear_stud_enabled.Size = new System.Drawing.Size(15, 14);
            this.chb_slot_hole_shear_stud_enabled.TabIndex = 318;
            this.chb_slot_hole_shear_stud_enabled.UseVisualStyleBackColor = true;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(27, 259);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(101, 12);
            this.label31.TabIndex = 317;
            this.label31.Text = "长槽孔分布剪力钉";
            // 
            // chb_up_shear_stud_length
            // 
            this.chb_up_shear_stud_length.AutoSize = false;
            this.chb_up_shear_stud_length.Checked = true;
            this.chb_up_shear_stud_length.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chb_up_shear_stud_length.Location = new System.Drawing.Point(296, 233);
            this.chb_up_shear_stud_length.Name = "chb_up_shear_stud_length";
            this.chb_up_shear_stud_length.Placeholder = true;
            this.chb_up_shear_stud_length.Size = new System.Drawing.Size(15, 14);
            this.chb_up_shear_stud_length.TabIndex = 316;
            this.chb_up_shear_stud_length.UseVisualStyleBackColor = true;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(27, 233);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(77, 12);
            this.label26.TabIndex = 315;
            this.label26.Text = "上剪力钉长度";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(27, 177);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(113, 12);
            this.label25.TabIndex = 314;
            this.label25.Text = "上剪力钉标准(材质)";
            // 
            // chb_up_shear_stud_diameter
            // 
            this.chb_up_shear_stud_diameter.AutoSize = false;
            this.chb_up_shear_stud_diameter.Checked = true;
            this.chb_up_shear_stud_diameter.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chb_up_shear_stud_diameter.Location = new System.Drawing.Point(296, 207);
            this.chb_up_shear_stud_diameter.Name = "chb_up_shear_stud_diameter";
            this.chb_up_shear_stud_diameter.Placeholder = true;
            this.chb_up_shear_stud_diameter.Size = new System.Drawing.Size(15, 14);
            this.chb_up_shear_stud_diameter.TabIndex = 313;
            this.chb_up_shear_stud_diameter.UseVisualStyleBackColor = true;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(27, 207);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(77, 12);
            this.label24.TabIndex = 312;
            this.label24.Text = "上剪力钉直径";
            // 
            // tb_up_shear_stud_gap_y
            // 
            this.tb_up_shear_stud_gap_y.ControlCheckName = "chb_up_shear_stud_gap_y";
            this.tb_up_shear_stud_gap_y.DefaultValue = 0D;
            this.tb_up_shear_stud_gap_y.Location = new System.Drawing.Point(317, 149);
            this.tb_up_shear_stud_gap_y.Name = "tb_up_shear_stud_gap_y";
            this.tb_up_shear_stud_gap_y.ParamName = "up_shear_stud_gap_y";
            this.tb_up_shear_stud_gap_y.Placeholder = "";
            this.tb_up_shear_stud_gap_y.Size = new System.Drawing.Size(149, 21);
            this.tb_up_shear_stud_gap_y.TabIndex = 311;
            this.tb_up_shear_stud_gap_y.UnitEnobType = "model_dist";
            // 
            // chb_up_shear_stud_gap_y
            // 
            this.chb_up_shear_stud_gap_y.AutoSize = false;
            this.chb_up_shear_stud_gap_y.Checked = true;
            this.chb_up_shear_stud_gap_y.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chb_up_shear_stud_gap_y.Location = new System.Drawing.Point(296, 152);
            this.chb_up_shear_stud_gap_y.Name = "chb_up_shear_stud_gap_y";
            this.chb_up_shear_stud_gap_y.Placeholder = true;
            this.chb_up_shear_stud_gap_y.Size = new System.Drawing.Size(15, 14);
            this.chb_up_shear_stud_gap_y.TabIndex = 310;
            this.chb_up_shear_stud_gap_y.UseVisualStyleBackColor = true;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(27, 152);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(83, 12);
            this.label20.TabIndex = 309;
            this.label20.Text = "上剪力钉Y间距";
            // 
            // tb_up_shear_stud_gap_x
            // 
            this.tb_up_shear_stud_gap_x.ControlCheckName = "chb_up_shear_stud_gap_x";
            this.tb_up_shear_stud_gap_x.DefaultValue = 0D;
            this.tb_up_shear_stud_gap_x.Location = new System.Drawing.Point(317, 122);
            this.tb_up_shear_stud_gap_x.Name = "tb_up_shear_stud_gap_x";
            this.tb_up_shear_stud_gap_x.ParamName = "up_shear_stud_gap_x";
            this.tb_up_shear_stud_gap_x.Placeholder = "";
            this.tb_up_shear_stud_gap_x.Size = new System.Drawing.Size(149, 21);
            this.tb_up_shear_stud_gap_x.TabIndex = 308;
            this.tb_up_shear_stud_gap_x.UnitEnobType = "model_dist";
            // 
            // chb_up_shear_stud_gap_x
            // 
            this.chb_up_shear_stud_gap_x.AutoSize = false;
            this.chb_up_shear_stud_gap_x.Checked = true;
            this.chb_up_shear_stud_gap_x.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chb_up_shear_stud_gap_x.Location = new System.Drawing.Point(296, 125);
            this.chb_up_shear_stud_gap_x.Name = "chb_up_shear_stud_gap_x";
            this.chb_up_shear_stud_gap_x.Placeholder = true;
            this.chb_up_shear_stud_gap_x.Size = new System.Drawing.Size(15, 14);
            this.chb_up_shear_stud_gap_x.TabIndex = 307;
            this.chb_up_shear_stud_gap_x.UseVisualStyleBackColor = true;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(27, 125);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(83, 12);
            this.label19.TabIndex = 306;
            this.label19.Text = "上剪力钉X间距";
            // 
            // cbo_up_shear_stud_circular_array
            // 
            this.cbo_up_shear_stud_circular_array.ControlCheckName = "chb_up_shear_stud_circular_array";
            this.cbo_up_shear_stud_circular_array.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cbo_up_shear_stud_circular_array.FormattingEnabled = true;
            this.cbo_up_shear_stud_circular_array.Location = new System.Drawing.Point(317, 41);
            this.cbo_up_shear_stud_circular_array.Name = "cbo_up_shear_stud_circular_array";
            this.cbo_up_shear_stud_circular_array.ParamName = "up_shear_stud_circular_array";
            this.cbo_up_shear_stud_circular_array.Placeholder = null;
            this.cbo_up_shear_stud_circular_array.Size = new System.Drawing.Size(149, 21);
            this.cbo_up_shear_stud_circular_array.TabIndex = 305;
            this.cbo_up_shear_stud_circular_array.SelectedIndexChanged += new System.EventHandler(this.cbo_up_shear_stud_circular_array_SelectedIndexChanged);
            // 
            // chb_up_shear_stud_circular_array
            // 
            this.chb_up_shear_stud_circular_array.AutoSize = false;
            this.chb_up_shear_stud_circular_array.Checked = true;
            this.chb_up_shear_stud_circular_array.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chb_up_shear_stud_circular_array.Location = new System.Drawing.Point(296, 44);
            this.chb_up_shear_stud_circular_array.Name = "chb_up_shear_stud_circular_array";
            this.chb_up_shear_stud_circular_array.Placeholder = true;
            this.chb_up_shear_stud_circular_array.Size = new System.Drawing.Size(15, 14);
            this.chb_up_shear_stud_circular_array.TabIndex = 304;
            this.chb_up_shear_stud_circular_array.UseVisualStyleBackColor = true;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(27, 44);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(173, 12);
            this.label18.TabIndex = 303;
            this.label18.Text = "上表面剪力钉群是否为圆形排列";
            // 
            // cbo_up_shear_stud_enabled
            // 
            this.cbo_up_shear_stud_enabled.ControlCheckName = "chb_up_shear_stud_enabled";
            this.cbo_up_shear_stud_enabled.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cbo_up_shear_stud_enabled.FormattingEnabled = true;
            this.cbo_up_shear_stud_enabled.Location = new System.Drawing.Point(317, 14);
            this.cbo_up_shear_stud_enabled.Name = "cbo_up_shear_stud_enabled";
            this.cbo_up_shear_stud_enabled.ParamName = "up_shear_stud_enabled";
            this.cbo_up_shear_stud_enabled.Placeholder = null;
            this.cbo_up_shear_stud_enabled.Size = new System.Drawing.Size(149, 21);
            this.cbo_up_shear_stud_enabled.TabIndex = 302;
            // 
            // chb_up_shear_stud_enabled
            // 
            this.chb_up_shear_stud_enabled.AutoSize = false;
            this.chb_up_shear_stud_enabled.Checked = true;
            this.chb_up_shear_stud_enabled.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chb_up_shear_stud_enabled.Location = new System.Drawing.Point(296, 17);
            this.chb_up_shear_stud_enabled.Name = "chb_up_shear_stud_enabled";
            this.chb_up_shear_stud_enabled.Placeholder = true;
            this.chb_up_shear_stud_enabled.Size = new System.Drawing.Size(15, 14);
            this.chb_up_shear_stud_enabled.TabIndex = 301;
            this.chb_up_shear_stud_enabled.UseVisualStyleBackColor = true;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(27, 17);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(113, 12);
            this.label16.TabIndex = 300;
            this.label16.Text = "内隔板上表面剪力钉";
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.tb_slot_hole_shear_stud_angle);
            this.tabPage4.Controls.Add(this.chb_slot_hole_shear_stud_angle);
            this.tabPage4.Controls.Add(this.label33);
            this.tabPage4.Controls.Add(this.cbo_down_shear_stud_length);
            this.tabPage4.Controls.Add(this.cbo_down_shear_stud_diameter);
            this.tabPage4.Controls.Add(this.cbo_down_shear_stud_standard);
            this.tabPage4.Controls.Add(this.chb_down_shear_stud_standard);
            this.tabPage4.Controls.Add(this.chb_down_shear_stud_length);
            this.tabPage4.Controls.Add(this.label27);
            this.tabPage4.Controls.Add(this.label28);
            this.tabPage4.Controls.Add(this.chb_down_shear_stud_diameter);
            this.tabPage4.Controls.Add(this.label29);
            this.tabPage4.Controls.Add(this.tb_down_shear_stud_circular_diameter);
            this.tabPage4.Controls.Add(this.chb_down_shear_stud_circular_diameter);
            this.tabPage4.Controls.Add(this.label21);
            this.tabPage4.Controls.Add(this.tb_down_shear_stud_count);
            this.tabPage4.Controls.Add(this.chb_down_shear_stud_count);
            this.tabPage4.Controls.Add(this.label22);
            this.tabPage4.Controls.Add(this.tb_down_shear_stud_gap_y);
            this.tabPage4.Controls.Add(this.chb_down_shear_stud_gap_y);
            this.tabPage4.Controls.Add(this.label45);
            this.tabPage4.Controls.Add(this.tb_down_shear_stud_gap_x);
            this.tabPage4.Controls.Add(this.chb_down_shear_stud_gap_x);
            this.tabPage4.Controls.Add(this.label46);
            this.tabPage4.Controls.Add(this.tb_shear_stud_hole_dist);
            this.tabPage4.Controls.Add(this.chb_shear_stud_hole_dist);
            this.tabPage4.Controls.Add(this.label30);
            this.tabPage4.Controls.Add(this.cbo_down_shear_stud_circular_array);
            this.tabPage4.Controls.Add(this.chb_down_shear_stud_circular_array);
            this.tabPage4.Controls.Add(this.label23);
            this.tabPage4.Controls.Add(this.cbo_down_shear_stud_enabled);
            this.tabPage4.Controls.Add(this.chb_down_shear_stud_enabled);
            this.tabPage4.Controls.Add(this.label17);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(564, 500);
            this.tabPage4.TabIndex = 4;
            this.tabPage4.Text = "下表面剪力钉";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // tb_slot_hole_shear_stud_angle
            // 
            this.tb_slot_hole_shear_stud_angle.ControlCheckName = "chb_slot_hole_shear_stud_angle";
            this.tb_slot_hole_shear_stud_angle.DefaultValue = 0D;
            this.tb_slot_hole_shear_stud_angle.Location = new System.Drawing.Point(319, 270);
            this.tb_slot_hole_shear_stud_angle.Name = "tb_slot_hole_shear_stud_angle";
            this.tb_slot_hole_shear_stud_angle.ParamName = "slot_hole_shear_stud_angle";
            this.tb_slot_hole_shear_stud_angle.Placeholder = "";
            this.tb_slot_hole_shear_stud_angle.Size = new System.Drawing.Size(149, 21);
            this.tb_slot_hole_shear_stud_angle.TabIndex = 345;
            this.tb_slot_hole_shear_stud_angle.UnitData = "deg";
            this.tb_slot_hole_shear_stud_angle.UnitDisplay = "deg";
            this.tb_slot_hole_shear_stud_angle.UnitEnobType = "model_angl";
            // 
            // chb_slot_hole_shear_stud_angle
            // 
            this.chb_slot_hole_shear_stud_angle.AutoSize = false;
            this.chb_slot_hole_shear_stud_angle.Checked = true;
            this.chb_slot_hole_shear_stud_angle.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chb_slot_hole_shear_stud_angle.Location = new System.Drawing.Point(298, 273);
            this.chb_slot_hole_shear_stud_angle.Name = "chb_slot_hole_shear_stud_angle";
            this.chb_slot_hole_shear_stud_angle.Placeholder = true;
            this.chb_slot_hole_shear_stud_angle.Size = new System.Drawing.Size(15, 14);
            this.chb_slot_hole_shear_stud_angle.TabIndex = 344;
            this.chb_slot_hole_shear_stud_angle.UseVisualStyleBackColor = true;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(29, 273);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(137, 12);
            this.label33.TabIndex = 343;
            this.label33.Text = "上下表面剪力钉分布角度";
            // 
            // cbo_down_shear_stud_length
            // 
            this.cbo_down_shear_stud_length.ControlCheckName = "chb_down_shear_stud_length";
            this.cbo_down_shear_stud_length.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cbo_down_shear_stud_length.FormattingEnabled = true;
            this.cbo_down_shear_stud_length.Location = new System.Drawing.Point(319, 240);
            this.cbo_down_shear_stud_length.Name = "cbo_down_shear_stud_length";
            this.cbo_down_shear_stud_length.ParamName = "down_shear_stud_length";
            this.cbo_down_shear_stud_length.Placeholder = 0D;
            this.cbo_down_shear_stud_length.Size = new System.Drawing.Size(149, 21);
            this.cbo_down_shear_stud_length.TabIndex = 342;
            this.cbo_down_shear_stud_length.UserSpecifiedUnit = true;
            // 
            // cbo_down_shear_stud_diameter
            // 
            this.cbo_down_shear_stud_diameter.ControlCheckName = "chb_down_shear_stud_diameter";
            this.cbo_down_shear_stud_diameter.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cbo_down_shear_stud_diameter.FormattingEnabled = true;
            this.cbo_down_shear_stud_diameter.Location = new System.Drawing.Point(319, 213);
            this.cbo_down_shear_stud_diameter.Name = "cbo_down_shear_stud_diameter";
            this.cbo_down_shear_stud_diameter.ParamName = "down_shear_stud_diameter";
            this.cbo_down_shear_stud_diameter.Placeholder = 0D;
            this.cbo_down_shear_stud_diameter.Size = new System.Drawing.Size(149, 21);
            this.cbo_down_shear_stud_diameter.TabIndex = 341;
            this.cbo_down_shear_stud_diameter.UserSpecifiedUnit = true;
            this.cbo_down_shear_stud_diameter.SelectedIndexChanged += new System.EventHandler(this.cbo_down_shear_stud_diameter_SelectedIndexChanged);
            // 
            // cbo_down_shear_stud_standard
            // 
            this.cbo_down_shear_stud_standard.ControlCheckName = "chb_down_shear_stud_standard";
            this.cbo_down_shear_stud_standard.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cbo_down_shear_stud_standard.FormattingEnabled = true;
            this.cbo_down_shear_stud_standard.Location = new System.Drawing.Point(319, 186);
            this.cbo_down_shear_stud_standard.Name = "cbo_down_shear_stud_standard";
            this.cbo_down_shear_stud_standard.ParamName = "down_shear_stud_standard";
            this.cbo_down_shear_stud_standard.Placeholder = "";
            this.cbo_down_shear_stud_standard.Size = new System.Drawing.Size(149, 21);
            this.cbo_down_shear_stud_standard.TabIndex = 340;
            this.cbo_down_shear_stud_standard.SelectedIndexChanged += new System.EventHandler(this.cbo_down_shear_stud_standard_SelectedIndexChanged);
            // 
            // chb_down_shear_stud_standard
            // 
            this.chb_down_shear_stud_standard.AutoSize = false;
            this.chb_down_shear_stud_standard.Checked = true;
            this.chb_down_shear_stud_standard.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chb_down_shear_stud_standard.Location = new System.Drawing.Point(298, 190);
            this.chb_down_shear_stud_standard.Name = "chb_down_shear_stud_standard";
            this.chb_down_shear_stud_standard.Placeholder = true;
            this.chb_down_shear_stud_standard.Size = new System.Drawing.Size(15, 14);
            this.chb_down_shear_stud_standard.TabIndex = 339;
            this.chb_down_shear_stud_standard.UseVisualStyleBackColor = true;
            // 
            // chb_down_shear_stud_length
            // 
            this.chb_down_shear_stud_length.AutoSize = false;
            this.chb_down_shear_stud_length.Checked = true;
            this.chb_down_shear_stud_length.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chb_down_shear_stud_length.Location = new System.Drawing.Point(298, 244);
            this.chb_down_shear_stud_length.Name = "chb_down_shear_stud_length";
            this.chb_down_shear_stud_length.Placeholder = true;
            this.chb_down_shear_stud_length.Size = new System.Drawing.Size(15, 14);
            this.chb_down_shear_stud_length.TabIndex = 338;
            this.chb_down_shear_stud_length.UseVisualStyleBackColor = true;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(29, 244);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(77, 12);
            this.label27.TabIndex = 337;
            this.label27.Text = "下剪力钉长度";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(29, 187);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(113, 12);
            this.label28.TabIndex = 336;
            this.label28.Text = "下剪力钉标准(材质)";
            // 
            // chb_down_shear_stud_diameter
            // 
            this.chb_down_shear_stud_diameter.AutoSize = false;
            this.chb_down_shear_stud_diameter.Checked = true;
            this.chb_down_shear_stud_diameter.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chb_down_shear_stud_diameter.Location = new System.Drawing.Point(298, 217);
            this.chb_down_shear_stud_diameter.Name = "chb_down_shear_stud_diameter";
            this.chb_down_shear_stud_diameter.Placeholder = true;
            this.chb_down_shear_stud_diameter.Size = new System.Drawing.Size(15, 14);
            this.chb_down_shear_stud_diameter.TabIndex = 335;
            this.chb_down_shear_stud_diameter.UseVisualStyleBackColor = true;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(29, 217);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(77, 12);
            this.label29.TabIndex = 334;
            this.label29.Text = "下剪力钉直径";
            // 
            // tb_down_shear_stud_circular_diameter
            // 
            this.tb_down_shear_stud_circular_diameter.ControlCheckName = "chb_down_shear_stud_circular_diameter";
            this.tb_down_shear_stud_circular_diameter.DefaultValue = 0D;
            this.tb_down_shear_stud_circular_diameter.Location = new System.Drawing.Point(319, 101);
            this.tb_down_shear_stud_circular_diameter.Name = "tb_down_shear_stud_circular_diameter";
            this.tb_down_shear_stud_circular_diameter.ParamName = "down_shear_stud_circular_diameter";
            this.tb_down_shear_stud_circular_diameter.Placeholder = "";
            this.tb_down_shear_stud_circular_diameter.Size = new System.Drawing.Size(149, 21);
            this.tb_down_shear_stud_circular_diameter.TabIndex = 333;
            this.tb_down_shear_stud_circular_diameter.UnitEnobType = "model_dist";
            // 
            // chb_down_shear_stud_circular_diameter
            // 
            this.chb_down_shear_stud_circular_diameter.AutoSize = false;
            this.chb_down_shear_stud_circular_diameter.Checked = true;
            this.chb_down_shear_stud_circular_diameter.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chb_down_shear_stud_circular_diameter.Location = new System.Drawing.Point(298, 104);
            this.chb_down_shear_stud_circular_diameter.Name = "chb_down_shear_stud_circular_diameter";
            this.chb_down_shear_stud_circular_diameter.Placeholder = true;
            this.chb_down_shear_stud_circular_diameter.Size = new System.Drawing.Size(15, 14);
            this.chb_down_shear_stud_circular_diameter.TabIndex = 332;
            this.chb_down_shear_stud_circular_diameter.UseVisualStyleBackColor = true;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(29, 104);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(101, 12);
            this.label21.TabIndex = 331;
            this.label21.Text = "下剪力钉圆形直径";
            // 
            // tb_down_shear_stud_count
            // 
            this.tb_down_shear_stud_count.ControlCheckName = "chb_down_shear_stud_count";
            this.tb_down_shear_stud_count.DefaultValue = 0;
            this.tb_down_shear_stud_count.Location = new System.Drawing.Point(319, 74);
            this.tb_down_shear_stud_count.Name = "tb_down_shear_stud_count";
            this.tb_down_shear_stud_count.ParamName = "down_shear_stud_count";
            this.tb_down_shear_stud_count.Placeholder = "";
            this.tb_down_shear_stud_count.Size = new System.Drawing.Size(149, 21);
            this.tb_down_shear_stud_count.TabIndex = 330;
            this.tb_down_shear_stud_count.Value = 2147483647;
            // 
            // chb_down_shear_stud_count
            // 
            this.chb_down_shear_stud_count.AutoSize = false;
            this.chb_down_shear_stud_count.Checked = true;
            this.chb_down_shear_stud_count.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chb_down_shear_stud_count.Location = new System.Drawing.Point(298, 77);
            this.chb_down_shear_stud_count.Name = "chb_down_shear_stud_count";
            this.chb_down_shear_stud_count.Placeholder = true;
            this.chb_down_shear_stud_count.Size = new System.Drawing.Size(15, 14);
            this.chb_down_shear_stud_count.TabIndex = 329;
            this.chb_down_shear_stud_count.UseVisualStyleBackColor = true;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(29, 77);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(125, 12);
            this.label22.TabIndex = 328;
            this.label22.Text = "下剪力钉圆形排列数量";
            // 
            // tb_down_shear_stud_gap_y
            // 
            this.tb_down_shear_stud_gap_y.ControlCheckName = "chb_down_shear_stud_gap_y";
            this.tb_down_shear_stud_gap_y.DefaultValue = 0D;
            this.tb_down_shear_stud_gap_y.Location = new System.Drawing.Point(319, 157);
            this.tb_down_shear_stud_gap_y.Name = "tb_down_shear_stud_gap_y";
            this.tb_down_shear_stud_gap_y.ParamName = "down_shear_stud_gap_y";
            this.tb_down_shear_stud_gap_y.Placeholder = "";
            this.tb_down_shear_stud_gap_y.Size = new System.Drawing.Size(149, 21);
            this.tb_down_shear_stud_gap_y.TabIndex = 327;
            this.tb_down_shear_stud_gap_y.UnitEnobType = "model_dist";
            // 
            // chb_down_shear_stud_gap_y
            // 
            this.chb_down_shear_stud_gap_y.AutoSize = false;
            this.chb_down_shear_stud_gap_y.Checked = true;
            this.chb_down_shear_stud_gap_y.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chb_down_shear_stud_gap_y.Location = new System.Drawing.Point(298, 160);
            this.chb_down_shear_stud_gap_y.Name = "chb_down_shear_stud_gap_y";
            this.chb_down_shear_stud_gap_y.Placeholder = true;
            this.chb_down_shear_stud_gap_y.Size = new System.Drawing.Size(15, 14);
            this.chb_down_shear_stud_gap_y.TabIndex = 326;
            this.chb_down_shear_stud_gap_y.UseVisualStyleBackColor = true;
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(29, 160);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(83, 12);
            this.label45.TabIndex = 325;
            this.label45.Text = "下剪力钉Y间距";
            // 
            // tb_down_shear_stud_gap_x
            // 
            this.tb_down_shear_stud_gap_x.ControlCheckName = "chb_down_shear_stud_gap_x";
            this.tb_down_shear_stud_gap_x.DefaultValue = 0D;
            this.tb_down_shear_stud_gap_x.Location = new System.Drawing.Point(319, 128);
            this.tb_down_shear_stud_gap_x.Name = "tb_down_shear_stud_gap_x";
            this.tb_down_shear_stud_gap_x.ParamName = "down_shear_stud_gap_x";
            this.tb_down_shear_stud_gap_x.Placeholder = "";
            this.tb_down_shear_stud_gap_x.Size = new System.Drawing.Size(149, 21);
            this.tb_down_shear_stud_gap_x.TabIndex = 324;
            this.tb_down_shear_stud_gap_x.UnitEnobType = "model_dist";
            // 
            // chb_down_shear_stud_gap_x
            // 
            this.chb_down_shear_stud_gap_x.AutoSize = false;
            this.chb_down_shear_stud_gap_x.Checked = true;
            this.chb_down_shear_stud_gap_x.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chb_down_shear_stud_gap_x.Location = new System.Drawing.Point(298, 131);
            this.chb_down_shear_stud_gap_x.Name = "chb_down_shear_stud_gap_x";
            this.chb_down_shear_stud_gap_x.Placeholder = true;
            this.chb_down_shear_stud_gap_x.Size = new System.Drawing.Size(15, 14);
            this.chb_down_shear_stud_gap_x.TabIndex = 323;
            this.chb_down_shear_stud_gap_x.UseVisualStyleBackColor = true;
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(29, 131);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(83, 12);
            this.label46.TabIndex = 322;
            this.label46.Text = "下剪力钉X间距";
            // 
            // tb_shear_stud_hole_dist
            // 
            this.tb_shear_stud_hole_dist.ControlCheckName = "chb_shear_stud_hole_dist";
            this.tb_shear_stud_hole_dist.DefaultValue = 0D;
            this.tb_shear_stud_hole_dist.Location = new System.Drawing.Point(319, 297);
            this.tb_shear_stud_hole_dist.Name = "tb_shear_stud_hole_dist";
            this.tb_shear_stud_hole_dist.ParamName = "shear_stud_hole_dist";
            this.tb_shear_stud_hole_dist.Placeholder = "";
            this.tb_shear_stud_hole_dist.Size = new System.Drawing.Size(149, 21);
            this.tb_shear_stud_hole_dist.TabIndex = 321;
            this.tb_shear_stud_hole_dist.UnitEnobType = "model_dist";
            // 
            // chb_shear_stud_hole_dist
            // 
            this.chb_shear_stud_hole_dist.AutoSize = false;
            this.chb_shear_stud_hole_dist.Checked = true;
            this.chb_shear_stud_hole_dist.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chb_shear_stud_hole_dist.Location = new System.Drawing.Point(298, 300);
            this.chb_shear_stud_hole_dist.Name = "chb_shear_stud_hole_dist";
            this.chb_shear_stud_hole_dist.Placeholder = true;
            this.chb_shear_stud_hole_dist.Size = new System.Drawing.Size(15, 14);
            this.chb_shear_stud_hole_dist.TabIndex = 320;
            this.chb_shear_stud_hole_dist.UseVisualStyleBackColor = true;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(29, 300);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(149, 12);
            this.label30.TabIndex = 319;
            this.label30.Text = "上下表面剪力钉距孔边距离";
            // 
            // cbo_down_shear_stud_circular_array
            // 
            this.cbo_down_shear_stud_circular_array.ControlCheckName = "chb_down_shear_stud_circular_array";
            this.cbo_down_shear_stud_circular_array.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cbo_down_shear_stud_circular_array.FormattingEnabled = true;
            this.cbo_down_shear_stud_circular_array.Location = new System.Drawing.Point(319, 47);
            this.cbo_down_shear_stud_circular_array.Name = "cbo_down_shear_stud_circular_array";
            this.cbo_down_shear_stud_circular_array.ParamName = "down_shear_stud_circular_array";
            this.cbo_down_shear_stud_circular_array.Placeholder = null;
            this.cbo_down_shear_stud_circular_array.Size = new System.Drawing.Size(149, 21);
            this.cbo_down_shear_stud_circular_array.TabIndex = 318;
            this.cbo_down_shear_stud_circular_array.SelectedIndexChanged += new System.EventHandler(this.cbo_down_shear_stud_circular_array_SelectedIndexChanged);
            // 
            // chb_down_shear_stud_circular_array
            // 
            this.chb_down_shear_stud_circular_array.AutoSize = false;
            this.chb_down_shear_stud_circular_array.Checked = true;
            this.chb_down_shear_stud_circular_array.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chb_down_shear_stud_circular_array.Location = new System.Drawing.Point(298, 50);
            this.chb_down_shear_stud_circular_array.Name = "chb_down_shear_stud_circular_array";
            this.chb_down_shear_stud_circular_array.Placeholder = true;
            this.chb_down_shear_stud_circular_array.Size = new System.Drawing.Size(15, 14);
            this.chb_down_shear_stud_circular_array.TabIndex = 317;
            this.chb_down_shear_stud_circular_array.UseVisualStyleBackColor = true;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(29, 50);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(173, 12);
            this.label23.TabIndex = 316;
            this.label23.Text = "下表面剪力钉群是否为圆形排列";
            // 
            // cbo_down_shear_stud_enabled
            // 
            this.cbo_down_shear_stud_enabled.ControlCheckName = "chb_down_shear_stud_enabled";
            this.cbo_down_shear_stud_enabled.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cbo_down_shear_stud_enabled.FormattingEnabled = true;
            this.cbo_down_shear_stud_enabled.Location = new System.Drawing.Point(319, 17);
            this.cbo_down_shear_stud_enabled.Name = "cbo_down_shear_stud_enabled";
            this.cbo_down_shear_stud_enabled.ParamName = "down_shear_stud_enabled";
            this.cbo_down_shear_stud_enabled.Placeholder = null;
            this.cbo_down_shear_stud_enabled.Size = new System.Drawing.Size(149, 21);
            this.cbo_down_shear_stud_enabled.TabIndex = 315;
            // 
            // chb_down_shear_stud_enabled
            // 
            this.chb_down_shear_stud_enabled.AutoSize = false;
            this.chb_down_shear_stud_enabled.Checked = true;
            this.chb_down_shear_stud_enabled.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chb_down_shear_stud_enabled.Location = new System.Drawing.Point(298, 20);
            this.chb_down_shear_stud_enabled.Name = "chb_down_shear_stud_enabled";
            this.chb_down_shear_stud_enabled.Placeholder = true;
            this.chb_down_shear_stud_enabled.Size = new System.Drawing.Size(15, 14);
            this.chb_down_shear_stud_enabled.TabIndex = 314;
            this.chb_down_shear_stud_enabled.UseVisualStyleBackColor = true;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(29, 20);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(113, 12);
            this.label17.TabIndex = 313;
            this.label17.Text = "内隔板下表面剪力钉";
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.tb_grout_hole_flange_offset);
            this.tabPage5.Controls.Add(this.chb_grout_hole_flange_offset);
            this.tabPage5.Controls.Add(this.label5);
            this.tabPage5.Controls.Add(this.tb_grout_hole_web_offset);
            this.tabPage5.Controls.Add(this.chb_grout_hole_web_offset);
            this.tabPage5.Controls.Add(this.label4);
            this.tabPage5.Controls.Add(this.tb_right_up_fb_number);
            this.tabPage5.Controls.Add(this.chb_right_up_fb_number);
            this.tabPage5.Controls.Add(this.label3);
            this.tabPage5.Controls.Add(this.tb_left_up_fb_number);
            this.tabPage5.Controls.Add(this.chb_left_up_fb_number);
            this.tabPage5.Controls.Add(this.label1);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(564, 500);
            this.tabPage5.TabIndex = 5;
            this.tabPage5.Text = "变截面参数";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // tb_right_up_fb_number
            // 
            this.tb_right_up_fb_number.ControlCheckName = "chb_right_up_fb_number";
            this.tb_right_up_fb_number.Location = new System.Drawing.Point(318, 42);
            this.tb_right_up_fb_number.Name = "tb_right_up_fb_number";
            this.tb_right_up_fb_number.ParamName = "right_up_fb_number";
            this.tb_right_up_fb_number.Placeholder = "";
            this.tb_right_up_fb_number.Size = new System.Drawing.Size(149, 21);
            this.tb_right_up_fb_number.TabIndex = 321;
            this.tb_right_up_fb_number.Trim = false;
            // 
            // chb_right_up_fb_number
            // 
            this.chb_right_up_fb_number.AutoSize = false;
            this.chb_right_up_fb_number.Checked = true;
            this.chb_right_up_fb_number.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chb_right_up_fb_number.Location = new System.Drawing.Point(297, 45);
            this.chb_right_up_fb_number.Name = "chb_right_up_fb_number";
            this.chb_right_up_fb_number.Placeholder = true;
            this.chb_right_up_fb_number.Size = new System.Drawing.Size(15, 14);
            this.chb_right_up_fb_number.TabIndex = 320;
            this.chb_right_up_fb_number.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(28, 45);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(131, 12);
            this.label3.TabIndex = 319;
            this.label3.Text = "右上电渣焊FB25X50编号";
            // 
            // tb_left_up_fb_number
            // 
            this.tb_left_up_fb_number.ControlCheckName = "chb_left_up_fb_number";
            this.tb_left_up_fb_number.Location = new System.Drawing.Point(318, 15);
            this.tb_left_up_fb_number.Name = "tb_left_up_fb_number";
            this.tb_left_up_fb_number.ParamName = "left_up_fb_number";
            this.tb_left_up_fb_number.Placeholder = "";
            this.tb_left_up_fb_number.Size = new System.Drawing.Size(149, 21);
            this.tb_left_up_fb_number.TabIndex = 318;
            this.tb_left_up_fb_number.Trim = false;
            // 
            // chb_left_up_fb_number
            // 
            this.chb_left_up_fb_number.AutoSize = false;
            this.chb_left_up_fb_number.Checked = true;
            this.chb_left_up_fb_number.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chb_left_up_fb_number.Location = new System.Drawing.Point(297, 18);
            this.chb_left_up_fb_number.Name = "chb_left_up_fb_number";
            this.chb_left_up_fb_number.Placeholder = true;
            this.chb_left_up_fb_number.Size = new System.Drawing.Size(15, 14);
            this.chb_left_up_fb_number.TabIndex = 317;
            this.chb_left_up_fb_number.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(28, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(131, 12);
            this.label1.TabIndex = 316;
            this.label1.Text = "左上电渣焊FB25X50编号";
            // 
            // tb_grout_hole_web_offset
            // 
            this.tb_grout_hole_web_offset.ControlCheckName = "chb_grout_hole_web_offset";
            this.tb_grout_hole_web_offset.DefaultValue = 0D;
            this.tb_grout_hole_web_offset.Location = new System.Drawing.Point(318, 69);
            this.tb_grout_hole_web_offset.Name = "tb_grout_hole_web_offset";
            this.tb_grout_hole_web_offset.ParamName = "grout_hole_web_offset";
            this.tb_grout_hole_web_offset.Placeholder = "";
            this.tb_grout_hole_web_offset.Size = new System.Drawing.Size(149, 21);
            this.tb_grout_hole_web_offset.TabIndex = 324;
            this.tb_grout_hole_web_offset.UnitEnobType = "model_dist";
            // 
            // chb_grout_hole_web_offset
            // 
            this.chb_grout_hole_web_offset.AutoSize = false;
            this.chb_grout_hole_web_offset.Checked = true;
            this.chb_grout_hole_web_offset.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chb_grout_hole_web_offset.Location = new System.Drawing.Point(297, 72);
            this.chb_grout_hole_web_offset.Name = "chb_grout_hole_web_offset";
            this.chb_grout_hole_web_offset.Placeholder = true;
            this.chb_grout_hole_web_offset.Size = new System.Drawing.Size(15, 14);
            this.chb_grout_hole_web_offset.TabIndex = 323;
            this.chb_grout_hole_web_offset.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(28, 72);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(125, 12);
            this.label4.TabIndex = 322;
            this.label4.Text = "灌浆孔往腹板方向偏移";
            // 
            // tb_grout_hole_flange_offset
            // 
            this.tb_grout_hole_flange_offset.ControlCheckName = "chb_grout_hole_flange_offset";
            this.tb_grout_hole_flange_offset.DefaultValue = 0D;
            this.tb_grout_hole_flange_offset.Location = new System.Drawing.Point(318, 96);
            this.tb_grout_hole_flange_offset.Name = "tb_grout_hole_flange_offset";
            this.tb_grout_hole_flange_offset.ParamName = "grout_hole_flange_offset";
            this.tb_grout_hole_flange_offset.Placeholder = "";
            this.tb_grout_hole_flange_offset.Size = new System.Drawing.Size(149, 21);
            this.tb_grout_hole_flange_offset.TabIndex = 327;
            this.tb_grout_hole_flange_offset.UnitEnobType = "model_dist";
            // 
            // chb_grout_hole_flange_offset
            // 
            this.chb_grout_hole_flange_offset.AutoSize = false;
            this.chb_grout_hole_flange_offset.Checked = true;
            this.chb_grout_hole_flange_offset.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chb_grout_hole_flange_offset.Location = new System.Drawing.Point(297, 99);
            this.chb_grout_hole_flange_offset.Name = "chb_grout_hole_flange_offset";
            this.chb_grout_hole_flange_offset.Placeholder = true;
            this.chb_grout_hole_flange_offset.Size = new System.Drawing.Size(15, 14);
            this.chb_grout_hole_flange_offset.TabIndex = 326;
            this.chb_grout_hole_flange_offset.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(28, 99);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(125, 12);
            this.label5.TabIndex = 325;
            this.label5.Text = "灌浆孔往翼缘方向偏移";
            // 
            // Form_PluginMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(588, 630);
            this.Name = "Form_PluginMain";
            this.Text = "组件属性";
            this.tab_main.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

        #endregion

        #endregion
    }
}
