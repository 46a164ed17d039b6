namespace IxmeNia.UI.Component
{
    partial class WeldPropertyPanel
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.tb_root_gap_down = new DoubleInput();
            this.tb_eff_throat_down = new DoubleInput();
            this.tb_root_face_down = new DoubleInput();
            this.lbl_header = new System.Windows.Forms.Label();
            this.tb_root_gap_up = new DoubleInput();
            this.tb_eff_throat_up = new DoubleInput();
            this.tb_ref_text = new TextInput();
            this.cbo_stitch_weld = new KeyValueComboBox();
            this.tb_root_face_up = new DoubleInput();
            this.cbo_made_type = new KeyValueComboBox();
            this.cbo_edge_around = new ImageComboBox();
            this.tb_pitch_down = new DoubleInput();
            this.tb_length_down = new DoubleInput();
            this.cbo_weld_finish_down = new ImageComboBox();
            this.cbo_weld_contour_down = new ImageComboBox();
            this.tb_groove_angle_down = new DoubleInput();
            this.cbo_weld_type_down = new ImageComboBox();
            this.tb_size_down = new DoubleInput();
            this.tb_pitch_up = new DoubleInput();
            this.tb_length_up = new DoubleInput();
            this.cbo_weld_finish_up = new ImageComboBox();
            this.cbo_weld_contour_up = new ImageComboBox();
            this.tb_groove_angle_up = new DoubleInput();
            this.cbo_weld_type_up = new ImageComboBox();
            this.act_weld_props = new CheckBox();
            this.tb_size_up = new DoubleInput();
            this.lbl_title_ref_text = new System.Windows.Forms.Label();
            this.lbl_title_stitch_weld = new System.Windows.Forms.Label();
            this.lbl_title_made_type = new System.Windows.Forms.Label();
            this.lbl_title_edge_around = new System.Windows.Forms.Label();
            this.lbl_title_root_gap = new System.Windows.Forms.Label();
            this.lbl_title_eff_throat = new System.Windows.Forms.Label();
            this.lbl_title_root_face = new System.Windows.Forms.Label();
            this.lbl_title_pitch = new System.Windows.Forms.Label();
            this.lbl_title_length = new System.Windows.Forms.Label();
            this.lbl_title_finish = new System.Windows.Forms.Label();
            this.lbl_title_contour = new System.Windows.Forms.Label();
            this.lbl_title_angle = new System.Windows.Forms.Label();
            this.lbl_title_type = new System.Windows.Forms.Label();
            this.lbl_title_size = new System.Windows.Forms.Label();
            this.lbl_title_number = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // tb_root_gap_down
            // 
            this.tb_root_gap_down.ControlCheckName = "act_weld_props";
            this.tb_root_gap_down.DefaultValue = 0D;
            this.tb_root_gap_down.Location = new System.Drawing.Point(539, 53);
            this.tb_root_gap_down.Name = "tb_root_gap_down";
            this.tb_root_gap_down.ParamName = "root_gap_down";
            this.tb_root_gap_down.Placeholder = null;
            this.tb_root_gap_down.Size = new System.Drawing.Size(50, 21);
            this.tb_root_gap_down.TabIndex = 26;
            // 
            // tb_eff_throat_down
            // 
            this.tb_eff_throat_down.ControlCheckName = "act_weld_props";
            this.tb_eff_throat_down.DefaultValue = 0D;
            this.tb_eff_throat_down.Location = new System.Drawing.Point(483, 53);
            this.tb_eff_throat_down.Name = "tb_eff_throat_down";
            this.tb_eff_throat_down.ParamName = "eff_throat_down";
            this.tb_eff_throat_down.Placeholder = null;
            this.tb_eff_throat_down.Size = new System.Drawing.Size(50, 21);
            this.tb_eff_throat_down.TabIndex = 25;
            // 
            // tb_root_face_down
            // 
            this.tb_root_face_down.ControlCheckName = "act_weld_props";
            this.tb_root_face_down.DefaultValue = 0D;
            this.tb_root_face_down.Location = new System.Drawing.Point(427, 53);
            this.tb_root_face_down.Name = "tb_root_face_down";
            this.tb_root_face_down.ParamName = "root_face_down";
            this.tb_root_face_down.Placeholder = null;
            this.tb_root_face_down.Size = new System.Drawing.Size(50, 21);
            this.tb_root_face_down.TabIndex = 24;
            // 
            // lbl_header
            // 
            this.lbl_header.Location = new System.Drawing.Point(0, 28);
            this.lbl_header.Name = "lbl_header";
            this.lbl_header.Size = new System.Drawing.Size(29, 12);
            this.lbl_header.TabIndex = 23;
            this.lbl_header.Text = "序号";
            this.lbl_header.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tb_root_gap_up
            // 
            this.tb_root_gap_up.ControlCheckName = "act_weld_props";
            this.tb_root_gap_up.DefaultValue = 0D;
            this.tb_root_gap_up.Location = new System.Drawing.Point(539, 24);
            this.tb_root_gap_up.Name = "tb_root_gap_up";
            this.tb_root_gap_up.ParamName = "root_gap_up";
            this.tb_root_gap_up.Placeholder = null;
            this.tb_root_gap_up.Size = new System.Drawing.Size(50, 21);
            this.tb_root_gap_up.TabIndex = 22;
            // 
            // tb_eff_throat_up
            // 
            this.tb_eff_throat_up.ControlCheckName = "act_weld_props";
            this.tb_eff_throat_up.DefaultValue = 0D;
            this.tb_eff_throat_up.Location = new System.Drawing.Point(483, 24);
            this.tb_eff_throat_up.Name = "tb_eff_throat_up";
            this.tb_eff_throat_up.ParamName = "eff_throat_up";
            this.tb_eff_throat_up.Placeholder = null;
            this.tb_eff_throat_up.Size = new System.Drawing.Size(50, 21);
            this.tb_eff_throat_up.TabIndex = 21;
            // 
            // tb_ref_text
            // 
            this.tb_ref_text.ControlCheckName = "act_weld_props";
            this.tb_ref_text.Location = new System.Drawing.Point(809, 36);
            this.tb_ref_text.Name = "tb_ref_text";
            this.tb_ref_text.ParamName = "ref_text";
            this.tb_ref_text.Placeholder = "";
            this.tb_ref_text.Size = new System.Drawing.Size(75, 21);
            this.tb_ref_text.TabIndex = 20;
            this.tb_ref_text.Trim = false;
            // 
            // cbo_stitch_weld
            // 
            this.cbo_stitch_weld.ControlCheckName = "act_weld_props";
            this.cbo_stitch_weld.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cbo_stitch_weld.FormattingEnabled = true;
            this.cbo_stitch_weld.Location = new System.Drawing.Point(732, 35);
            this.cbo_stitch_weld.Name = "cbo_stitch_weld";
            this.cbo_stitch_weld.ParamName = "stitch_weld";
            this.cbo_stitch_weld.Placeholder = null;
            this.cbo_stitch_weld.Size = new System.Drawing.Size(71, 21);
            this.cbo_stitch_weld.TabIndex = 19;
            // 
            // tb_root_face_up
            // 
            this.tb_root_face_up.ControlCheckName = "act_weld_props";
            this.tb_root_face_up.DefaultValue = 0D;
            this.tb_root_face_up.Location = new System.Drawing.Point(427, 24);
            this.tb_root_face_up.Name = "tb_root_face_up";
            this.tb_root_face_up.ParamName = "root_face_up";
            this.tb_root_face_up.Placeholder = null;
            this.tb_root_face_up.Size = new System.Drawing.Size(50, 21);
            this.tb_root_face_up.TabIndex = 18;
            // 
            // cbo_made_type
            // 
            this.cbo_made_type.ControlCheckName = "act_weld_props";
            this.cbo_made_type.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cbo_made_type.FormattingEnabled = true;
            this.cbo_made_type.Location = new System.Drawing.Point(655, 36);
            this.cbo_made_type.Name = "cbo_made_type";
            this.cbo_made_type.ParamName = "made_type";
            this.cbo_made_type.Placeholder = null;
            this.cbo_made_type.Size = new System.Drawing.Size(71, 21);
            this.cbo_made_type.TabIndex = 17;
            // 
            // cbo_edge_around
            // 
            this.cbo_edge_around.ControlCheckName = "act_weld_props";
            this.cbo_edge_around.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cbo_edge_around.FormattingEnabled = true;
            this.cbo_edge_around.Image = global::IxmeNia.Properties.Resources.cbo_weld_edge_around;
            this.cbo_edge_around.ImageBorder = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.cbo_edge_around.ImageItemSize = new System.Drawing.Size(25, 15);
            this.cbo_edge_around.ItemHeight = 22;
            this.cbo_edge_around.Location = new System.Drawing.Point(595, 36);
            this.cbo_edge_around.Name = "cbo_edge_around";
            this.cbo_edge_around.ParamName = "edge_around";
            this.cbo_edge_around.Size = new System.Drawing.Size(54, 28);
            this.cbo_edge_around.TabIndex = 16;
            // 
            // tb_pitch_down
            // 
            this.tb_pitch_down.ControlCheckName = "act_weld_props";
            this.tb_pitch_down.DefaultValue = 0D;
            this.tb_pitch_down.Location = new System.Drawing.Point(379, 53);
            this.tb_pitch_down.Name = "tb_pitch_down";
            this.tb_pitch_down.ParamName = "pitch_down";
            this.tb_pitch_down.Placeholder = null;
            this.tb_pitch_down.Size = new System.Drawing.Size(42, 21);
            this.tb_pitch_down.TabIndex = 15;
            // 
            // tb_length_down
            // 
            this.tb_length_down.ControlCheckName = "act_weld_props";
            this.tb_length_down.DefaultValue = 0D;
            this.tb_length_down.Location = new System.Drawing.Point(331, 53);
            this.tb_length_down.Name = "tb_length_down";
            this.tb_length_down.ParamName = "length_down";
            this.tb_length_down.Placeholder = null;
            this.tb_length_down.Size = new System.Drawing.Size(42, 21);
            this.tb_length_down.TabIndex = 14;
            // 
            // cbo_weld_finish_down
            // 
            this.cbo_weld_finish_down.ControlCheckName = "act_weld_props";
            this.cbo_weld_finish_down.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cbo_weld_finish_down.FormattingEnabled = true;
            this.cbo_weld_finish_down.Image = global::IxmeNia.Properties.Resources.cbo_weld_finish;
            this.cbo_weld_finish_down.ImageBorder = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.cbo_weld_finish_down.ImageItemSize = new System.Drawing.Size(22, 15);
            this.cbo_weld_finish_down.ItemHeight = 22;
            this.cbo_weld_finish_down.Location = new System.Drawing.Point(271, 49);
            this.cbo_weld_finish_down.Name = "cbo_weld_finish_down";
            this.cbo_weld_finish_down.ParamName = "weld_finish_down";
            this.cbo_weld_finish_down.Size = new System.Drawing.Size(54, 28);
            this.cbo_weld_finish_down.TabIndex = 13;
            // 
            // cbo_weld_contour_down
            // 
            this.cbo_weld_contour_down.ControlCheckName = "act_weld_props";
            this.cbo_weld_contour_down.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cbo_weld_contour_down.FormattingEnabled = true;
            this.cbo_weld_contour_down.Image = global::IxmeNia.Properties.Resources.cbo_weld_contour;
            this.cbo_weld_contour_down.ImageBorder = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.cbo_weld_contour_down.ImageItemSize = new System.Drawing.Size(26, 15);
            this.cbo_weld_contour_down.ItemHeight = 22;
            this.cbo_weld_contour_down.Location = new System.Drawing.Point(211, 49);
            this.cbo_weld_contour_down.Name = "cbo_weld_contour_down";
            this.cbo_weld_contour_down.ParamName = "weld_contour_down";
            this.cbo_weld_contour_down.Size = new System.Drawing.Size(54, 28);
            this.cbo_weld_contour_down.TabIndex = 12;
            // 
            // tb_groove_angle_down
            // 
            this.tb_groove_angle_down.ControlCheckName = "act_weld_props";
            this.tb_groove_angle_down.DefaultValue = 0D;
            this.tb_groove_angle_down.Location = new System.Drawing.Point(163, 53);
            this.tb_groove_angle_down.Name = "tb_groove_angle_down";
            this.tb_groove_angle_down.ParamName = "groove_angle_down";
            this.tb_groove_angle_down.Placeholder = null;
            this.tb_groove_angle_down.Size = new System.Drawing.Size(42, 21);
            this.tb_groove_angle_down.TabIndex = 11;
            // 
            // cbo_weld_type_down
            // 
            this.cbo_weld_type_down.ControlCheckName = "act_weld_props";
            this.cbo_weld_type_down.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cbo_weld_type_down.FormattingEnabled = true;
            this.cbo_weld_type_down.Image = global::IxmeNia.Properties.Resources.cbo_weld_type;
            this.cbo_weld_type_down.ImageBorder = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.cbo_weld_type_down.ImageItemSize = new System.Drawing.Size(33, 15);
            this.cbo_weld_type_down.ItemHeight = 22;
            this.cbo_weld_type_down.Location = new System.Drawing.Point(103, 49);
            this.cbo_weld_type_down.Name = "cbo_weld_type_down";
            this.cbo_weld_type_down.ParamName = "weld_type_down";
            this.cbo_weld_type_down.Size = new System.Drawing.Size(54, 28);
            this.cbo_weld_type_down.TabIndex = 10;
            // 
            // tb_size_down
            // 
            this.tb_size_down.ControlCheckName = "act_weld_props";
            this.tb_size_down.DefaultValue = 0D;
            this.tb_size_down.Location = new System.Drawing.Point(55, 53);
            this.tb_size_down.Name = "tb_size_down";
            this.tb_size_down.ParamName = "size_down";
            this.tb_size_down.Placeholder = null;
            this.tb_size_down.Size = new System.Drawing.Size(42, 21);
            this.tb_size_down.TabIndex = 9;
            // 
            // tb_pitch_up
            // 
            this.tb_pitch_up.ControlCheckName = "act_weld_props";
            this.tb_pitch_up.DefaultValue = 0D;
            this.tb_pitch_up.Location = new System.Drawing.Point(379, 24);
            this.tb_pitch_up.Name = "tb_pitch_up";
            this.tb_pitch_up.ParamName = "pitch_up";
            this.tb_pitch_up.Placeholder = null;
            this.tb_pitch_up.Size = new System.Drawing.Size(42, 21);
            this.tb_pitch_up.TabIndex = 8;
            // 
            // tb_length_up
            // 
            this.tb_length_up.ControlCheckName = "act_weld_props";
            this.tb_length_up.DefaultValue = 0D;
            this.tb_length_up.Location = new System.Drawing.Point(331, 24);
            this.tb_length_up.Name = "tb_length_up";
            this.tb_length_up.ParamName = "length_up";
            this.tb_length_up.Placeholder = null;
            this.tb_length_up.Size = new System.Drawing.Size(42, 21);
            this.tb_length_up.TabIndex = 7;
            // 
            // cbo_weld_finish_up
            // 
            this.cbo_weld_finish_up.ControlCheckName = "act_weld_props";
            this.cbo_weld_finish_up.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cbo_weld_finish_up.FormattingEnabled = true;
            this.cbo_weld_finish_up.Image = global::IxmeNia.Properties.Resources.cbo_weld_finish;
            this.cbo_weld_finish_up.ImageBorder = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.cbo_weld_finish_up.ImageItemSize = new System.Drawing.Size(22, 15);
            this.cbo_weld_finish_up.ItemHeight = 22;
            this.cbo_weld_finish_up.Location = new System.Drawing.Point(271, 20);
            this.cbo_weld_finish_up.Name = "cbo_weld_finish_up";
            this.cbo_weld_finish_up.ParamName = "weld_finish_up";
            this.cbo_weld_finish_up.Size = new System.Drawing.Size(54, 28);
            this.cbo_weld_finish_up.TabIndex = 6;
            // 
            // cbo_weld_contour_up
            // 
            this.cbo_weld_contour_up.ControlCheckName = "act_weld_props";
            this.cbo_weld_contour_up.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cbo_weld_contour_up.FormattingEnabled = true;
            this.cbo_weld_contour_up.Image = global::IxmeNia.Properties.Resources.cbo_weld_contour;
            this.cbo_weld_contour_up.ImageBorder = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.cbo_weld_contour_up.ImageItemSize = new System.Drawing.Size(26, 15);
            this.cbo_weld_contour_up.ItemHeight = 22;
            this.cbo_weld_contour_up.Location = new System.Drawing.Point(211, 20);
            this.cbo_weld_contour_up.Name = "cbo_weld_contour_up";
            this.cbo_weld_contour_up.ParamName = "weld_contour_up";
            this.cbo_weld_contour_up.Size = new System.Drawing.Size(54, 28);
            this.cbo_weld_contour_up.TabIndex = 5;
            // 
            // tb_groove_angle_up
            // 
            this.tb_groove_angle_up.ControlCheckName = "act_weld_props";
            this.tb_groove_angle_up.DefaultValue = 0D;
            this.tb_groove_angle_up.Location = new System.Drawing.Point(163, 24);
            this.tb_groove_angle_up.Name = "tb_groove_angle_up";
            this.tb_groove_angle_up.ParamName = "groove_angle_up";
            this.tb_groove_angle_up.Placeholder = null;
            this.tb_groove_angle_up.Size = new System.Drawing.Size(42, 21);
            this.tb_groove_angle_up.TabIndex = 4;
            // 
            // cbo_weld_type_up
            // 
            this.cbo_weld_type_up.ControlCheckName = "act_weld_props";
            this.cbo_weld_type_up.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cbo_weld_type_up.FormattingEnabled = true;
            this.cbo_weld_type_up.Image = global::IxmeNia.Properties.Resources.cbo_weld_type;
            this.cbo_weld_type_up.ImageBorder = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.cbo_weld_type_up.ImageItemSize = new System.Drawing.Size(33, 15);
            this.cbo_weld_type_up.ItemHeight = 22;
            this.cbo_weld_type_up.Location = new System.Drawing.Point(103, 20);
            this.cbo_weld_type_up.Name = "cbo_weld_type_up";
            this.cbo_weld_type_up.ParamName = "weld_type_up";
            this.cbo_weld_type_up.Size = new System.Drawing.Size(54, 28);
            this.cbo_weld_type_up.TabIndex = 3;
            // 
            // act_weld_props
            // 
            this.act_weld_props.AutoSize = false;
            this.act_weld_props.Checked = true;
            this.act_weld_props.CheckState = System.Windows.Forms.CheckState.Checked;
            this.act_weld_props.Location = new System.Drawing.Point(34, 27);
            this.act_weld_props.Name = "act_weld_props";
            this.act_weld_props.Placeholder = true;
            this.act_weld_props.Size = new System.Drawing.Size(15, 14);
            this.act_weld_props.TabIndex = 2;
            this.act_weld_props.UseVisualStyleBackColor = true;
            // 
            // tb_size_up
            // 
            this.tb_size_up.ControlCheckName = "act_weld_props";
            this.tb_size_up.DefaultValue = 0D;
            this.tb_size_up.Location = new System.Drawing.Point(55, 24);
            this.tb_size_up.Name = "tb_size_up";
            this.tb_size_up.ParamName = "size_up";
            this.tb_size_up.Placeholder = null;
            this.tb_size_up.Size = new System.Drawing.Size(42, 21);
            this.tb_size_up.TabIndex = 0;
            // 
            // lbl_title_ref_text
            // 
            this.lbl_title_ref_text.AutoSize = true;
            this.lbl_title_ref_text.Location = new System.Drawing.Point(820, 1);
            this.lbl_title_ref_text.Name = "lbl_title_ref_text";
            this.lbl_title_ref_text.Size = new System.Drawing.Size(53, 12);
            this.lbl_title_ref_text.TabIndex = 581;
            this.lbl_title_ref_text.Text = "参考文本";
            // 
            // lbl_title_stitch_weld
            // 
            this.lbl_title_stitch_weld.AutoSize = true;
            this.lbl_title_stitch_weld.Location = new System.Drawing.Point(753, 1);
            this.lbl_title_stitch_weld.Name = "lbl_title_stitch_weld";
            this.lbl_title_stitch_weld.Size = new System.Drawing.Size(29, 12);
            this.lbl_title_stitch_weld.TabIndex = 580;
            this.lbl_title_stitch_weld.Text = "跳焊";
            // 
            // lbl_title_made_type
            // 
            this.lbl_title_made_type.AutoSize = true;
            this.lbl_title_made_type.Location = new System.Drawing.Point(661, 1);
            this.lbl_title_made_type.Name = "lbl_title_made_type";
            this.lbl_title_made_type.Size = new System.Drawing.Size(59, 12);
            this.lbl_title_made_type.TabIndex = 579;
            this.lbl_title_made_type.Text = "工厂/工地";
            // 
            // lbl_title_edge_around
            // 
            this.lbl_title_edge_around.AutoSize = true;
            this.lbl_title_edge_around.Location = new System.Drawing.Point(596, 1);
            this.lbl_title_edge_around.Name = "lbl_title_edge_around";
            this.lbl_title_edge_around.Size = new System.Drawing.Size(53, 12);
            this.lbl_title_edge_around.TabIndex = 578;
            this.lbl_title_edge_around.Text = "焊缝边缘";
            // 
            // lbl_title_root_gap
            // 
            this.lbl_title_root_gap.AutoSize = true;
            this.lbl_title_root_gap.Location = new System.Drawing.Point(538, 1);
            this.lbl_title_root_gap.Name = "lbl_title_root_gap";
            this.lbl_title_root_gap.Size = new System.Drawing.Size(53, 12);
            this.lbl_title_root_gap.TabIndex = 577;
            this.lbl_title_root_gap.Text = "对接间隙";
            // 
            // lbl_title_eff_throat
            // 
            this.lbl_title_eff_throat.AutoSize = true;
            this.lbl_title_eff_throat.Location = new System.Drawing.Point(482, 1);
            this.lbl_title_eff_throat.Name = "lbl_title_eff_throat";
            this.lbl_title_eff_throat.Size = new System.Drawing.Size(53, 12);
            this.lbl_title_eff_throat.TabIndex = 576;
            this.lbl_title_eff_throat.Text = "有效吼深";
            // 
            // lbl_title_root_face
            // 
            this.lbl_title_root_face.AutoSize = true;
            this.lbl_title_root_face.Location = new System.Drawing.Point(426, 1);
            this.lbl_title_root_face.Name = "lbl_title_root_face";
            this.lbl_title_root_face.Size = new System.Drawing.Size(53, 12);
            this.lbl_title_root_face.TabIndex = 575;
            this.lbl_title_root_face.Text = "钝边高度";
            // 
            // lbl_title_pitch
            // 
            this.lbl_title_pitch.AutoSize = true;
            this.lbl_title_pitch.Location = new System.Drawing.Point(386, 1);
            this.lbl_title_pitch.Name = "lbl_title_pitch";
            this.lbl_title_pitch.Size = new System.Drawing.Size(29, 12);
            this.lbl_title_pitch.TabIndex = 574;
            this.lbl_title_pitch.Text = "斜度";
            // 
            // lbl_title_length
            // 
            this.lbl_title_length.AutoSize = true;
            this.lbl_title_length.Location = new System.Drawing.Point(337, 1);
            this.lbl_title_length.Name = "lbl_title_length";
            this.lbl_title_length.Size = new System.Drawing.Size(29, 12);
            this.lbl_title_length.TabIndex = 573;
            this.lbl_title_length.Text = "长度";
            // 
            // lbl_title_finish
            // 
            this.lbl_title_finish.AutoSize = true;
            this.lbl_title_finish.Location = new System.Drawing.Point(284, 1);
            this.lbl_title_finish.Name = "lbl_title_finish";
            this.lbl_title_finish.Size = new System.Drawing.Size(29, 12);
            this.lbl_title_finish.TabIndex = 572;
            this.lbl_title_finish.Text = "抛光";
            // 
            // lbl_title_contour
            // 
            this.lbl_title_contour.AutoSize = true;
            this.lbl_title_contour.Location = new System.Drawing.Point(223, 1);
            this.lbl_title_contour.Name = "lbl_title_contour";
            this.lbl_title_contour.Size = new System.Drawing.Size(29, 12);
            this.lbl_title_contour.TabIndex = 571;
            this.lbl_title_contour.Text = "轮廓";
            // 
            // lbl_title_angle
            // 
            this.lbl_title_angle.AutoSize = true;
            this.lbl_title_angle.Location = new System.Drawing.Point(169, 1);
            this.lbl_title_angle.Name = "lbl_title_angle";
            this.lbl_title_angle.Size = new System.Drawing.Size(29, 12);
            this.lbl_title_angle.TabIndex = 570;
            this.lbl_title_angle.Text = "角度";
            // 
            // lbl_title_type
            // 
            this.lbl_title_type.AutoSize = true;
            this.lbl_title_type.Location = new System.Drawing.Point(104, 1);
            this.lbl_title_type.Name = "lbl_title_type";
            this.lbl_title_type.Size = new System.Drawing.Size(53, 12);
            this.lbl_title_type.TabIndex = 569;
            this.lbl_title_type.Text = "焊缝类型";
            // 
            // lbl_title_size
            // 
            this.lbl_title_size.AutoSize = true;
            this.lbl_title_size.Location = new System.Drawing.Point(61, 1);
            this.lbl_title_size.Name = "lbl_title_size";
            this.lbl_title_size.Size = new System.Drawing.Size(29, 12);
            this.lbl_title_size.TabIndex = 568;
            this.lbl_title_size.Text = "尺寸";
            // 
            // lbl_title_number
            // 
            this.lbl_title_number.AutoSize = true;
            this.lbl_title_number.Location = new System.Drawing.Point(5, 1);
            this.lbl_title_number.Name = "lbl_title_number";
            this.lbl_title_number.Size = new System.Drawing.Size(29, 12);
            this.lbl_title_number.TabIndex = 567;
            this.lbl_title_number.Text = "序号";
            // 
            // WeldPropertyPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.lbl_title_ref_text);
            this.Controls.Add(this.lbl_title_stitch_weld);
            this.Controls.Add(this.lbl_title_made_type);
            this.Controls.Add(this.lbl_title_edge_around);
            this.Controls.Add(this.lbl_title_root_gap);
            this.Controls.Add(this.lbl_title_eff_throat);
            this.Controls.Add(this.lbl_title_root_face);
            this.Controls.Add(this.lbl_title_pitch);
            this.Controls.Add(this.lbl_title_length);
            this.Controls.Add(this.lbl_title_finish);
            this.Controls.Add(this.lbl_title_contour);
            this.Controls.Add(this.lbl_title_angle);
            this.Controls.Add(this.lbl_title_type);
            this.Controls.Add(this.lbl_title_size);
            this.Controls.Add(this.lbl_title_number);
            this.Controls.Add(this.tb_root_gap_down);
            this.Controls.Add(this.tb_eff_throat_down);
            this.Controls.Add(this.tb_root_face_down);
            this.Controls.Add(this.lbl_header);
            this.Controls.Add(this.tb_root_gap_up);
            this.Controls.Add(this.tb_eff_throat_up);
            this.Controls.Add(this.tb_ref_text);
            this.Controls.Add(this.cbo_stitch_weld);
            this.Controls.Add(this.tb_root_face_up);
            this.Controls.Add(this.cbo_made_type);
            this.Controls.Add(this.cbo_edge_around);
            this.Controls.Add(this.tb_pitch_down);
            this.Controls.Add(this.tb_length_down);
            this.Controls.Add(this.cbo_weld_finish_down);
            this.Controls.Add(this.cbo_weld_contour_down);
            this.Controls.Add(this.tb_groove_angle_down);
            this.Controls.Add(this.cbo_weld_type_down);
            this.Controls.Add(this.tb_size_down);
            this.Controls.Add(this.tb_pitch_up);
            this.Controls.Add(this.tb_length_up);
            this.Controls.Add(this.cbo_weld_finish_up);
            this.Controls.Add(this.cbo_weld_contour_up);
            this.Controls.Add(this.tb_groove_angle_up);
            this.Controls.Add(this.cbo_weld_type_up);
            this.Controls.Add(this.act_weld_props);
            this.Controls.Add(this.tb_size_up);
            this.Name = "WeldPropertyPanel";
            this.Size = new System.Drawing.Size(888, 78);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DoubleInput tb_size_up;
        private CheckBox act_weld_props;
        private ImageComboBox cbo_weld_type_up;
        private DoubleInput tb_groove_angle_up;
        private ImageComboBox cbo_weld_contour_up;
        private ImageComboBox cbo_weld_finish_up;
        private DoubleInput tb_length_up;
        private DoubleInput tb_pitch_up;
        private DoubleInput tb_pitch_down;
        private DoubleInput tb_length_down;
        private ImageComboBox cbo_weld_finish_down;
        private ImageComboBox cbo_weld_contour_down;
        private DoubleInput tb_groove_angle_down;
        private ImageComboBox cbo_weld_type_down;
        private DoubleInput tb_size_down;
        private KeyValueComboBox cbo_made_type;
        private ImageComboBox cbo_edge_around;
        private DoubleInput tb_root_face_up;
        private KeyValueComboBox cbo_stitch_weld;
        private TextInput tb_ref_text;
        private DoubleInput tb_eff_throat_up;
        private DoubleInput tb_root_gap_up;
        private System.Windows.Forms.Label lbl_header;
        private DoubleInput tb_root_gap_down;
        private DoubleInput tb_eff_throat_down;
        private DoubleInput tb_root_face_down;
        private System.Windows.Forms.Label lbl_title_ref_text;
        private System.Windows.Forms.Label lbl_title_stitch_weld;
        private System.Windows.Forms.Label lbl_title_made_type;
        private System.Windows.Forms.Label lbl_title_edge_around;
        private System.Windows.Forms.Label lbl_title_root_gap;
        private System.Windows.Forms.Label lbl_title_eff_throat;
        private System.Windows.Forms.Label lbl_title_root_face;
        private System.Windows.Forms.Label lbl_title_pitch;
        private System.Windows.Forms.Label lbl_title_length;
        private System.Windows.Forms.Label lbl_title_finish;
        private System.Windows.Forms.Label lbl_title_contour;
        private System.Windows.Forms.Label lbl_title_angle;
        private System.Windows.Forms.Label lbl_title_type;
        private System.Windows.Forms.Label lbl_title_size;
        private System.Windows.Forms.Label lbl_title_number;
    }
}
