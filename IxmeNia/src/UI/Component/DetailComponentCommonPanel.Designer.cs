using IxmeNia.UI.Component;
namespace IxmeNia.UI.Component
{
    partial class DetailComponentCommonPanel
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
            this.act_offset_x = new IxmeNia.UI.CheckBox();
            this.tb_offset_x = new IxmeNia.UI.DoubleInput();
            this.act_offset_y = new IxmeNia.UI.CheckBox();
            this.tb_offset_y = new IxmeNia.UI.DoubleInput();
            this.act_pos_side = new IxmeNia.UI.CheckBox();
            this.lineShape1 = new IxmeNia.UI.LineShape();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.chb_pos_side_top_left = new IxmeNia.UI.CheckBox();
            this.chb_pos_side_top_right = new IxmeNia.UI.CheckBox();
            this.chb_pos_side_top_center = new IxmeNia.UI.CheckBox();
            this.chb_pos_side_prf_right = new IxmeNia.UI.CheckBox();
            this.chb_pos_side_prf_tr = new IxmeNia.UI.CheckBox();
            this.chb_pos_side_prf_br = new IxmeNia.UI.CheckBox();
            this.chb_pos_side_prf_bl = new IxmeNia.UI.CheckBox();
            this.chb_pos_side_prf_tl = new IxmeNia.UI.CheckBox();
            this.chb_pos_side_prf_left = new IxmeNia.UI.CheckBox();
            this.chb_pos_side_prf_bottom = new IxmeNia.UI.CheckBox();
            this.chb_pos_side_prf_top = new IxmeNia.UI.CheckBox();
            this.chb_pos_side_prf_center = new IxmeNia.UI.CheckBox();
            this.cbo_detail_type = new IxmeNia.UI.KeyValueComboBox();
            this.act_detail_type = new IxmeNia.UI.CheckBox();
            this.lineShape2 = new IxmeNia.UI.LineShape();
            this.chb_compReplace = new IxmeNia.UI.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // tb_compClass
            // 
            this.tb_compClass.ControlCheckName = "act_compClass";
            this.tb_compClass.DefaultValue = 0;
            this.tb_compClass.Location = new System.Drawing.Point(84, 412);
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
            this.tb_compRotAnglY.Location = new System.Drawing.Point(84, 109);
            this.tb_compRotAnglY.Max = 360D;
            this.tb_compRotAnglY.Min = -360D;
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
            this.tb_compRotAnglX.Location = new System.Drawing.Point(84, 82);
            this.tb_compRotAnglX.Max = 360D;
            this.tb_compRotAnglX.Min = -360D;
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
            this.sep.Location = new System.Drawing.Point(6, 341);
            this.sep.Margin = new System.Windows.Forms.Padding(4);
            this.sep.Name = "sep";
            this.sep.Size = new System.Drawing.Size(262, 16);
            this.sep.TabIndex = 136;
            // 
            // tb_compCode
            // 
            this.tb_compCode.ControlCheckName = "act_compCode";
            this.tb_compCode.Location = new System.Drawing.Point(84, 439);
            this.tb_compCode.Name = "tb_compCode";
            this.tb_compCode.ParamName = "connection_code";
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
            this.act_compRotAnglY.Location = new System.Drawing.Point(6, 111);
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
            this.chb_lock.Location = new System.Drawing.Point(84, 365);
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
            this.act_compRotAnglX.Location = new System.Drawing.Point(6, 85);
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
            this.act_compUpDir.Location = new System.Drawing.Point(6, 57);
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
            this.act_compCode.Location = new System.Drawing.Point(6, 441);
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
            this.act_compClass.Location = new System.Drawing.Point(6, 415);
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
            this.act_lock.Location = new System.Drawing.Point(6, 364);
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
            this.cbo_compUpDir.Location = new System.Drawing.Point(84, 54);
            this.cbo_compUpDir.Name = "cbo_compUpDir";
            this.cbo_compUpDir.ParamName = "comp_up_dir";
            this.cbo_compUpDir.Placeholder = null;
            this.cbo_compUpDir.Size = new System.Drawing.Size(113, 21);
            this.cbo_compUpDir.TabIndex = 138;
            // 
            // act_offset_x
            // 
            this.act_offset_x.AutoSize = false;
            this.act_offset_x.Checked = true;
            this.act_offset_x.CheckState = System.Windows.Forms.CheckState.Checked;
            this.act_offset_x.ControlCheckName = null;
            this.act_offset_x.Location = new System.Drawing.Point(6, 138);
            this.act_offset_x.Name = "act_offset_x";
            this.act_offset_x.ParamName = null;
            this.act_offset_x.Placeholder = true;
            this.act_offset_x.Size = new System.Drawing.Size(72, 16);
            this.act_offset_x.TabIndex = 130;
            this.act_offset_x.TabStop = false;
            this.act_offset_x.Text = "横向偏移";
            this.act_offset_x.UseVisualStyleBackColor = true;
            // 
            // tb_offset_x
            // 
            this.tb_offset_x.ControlCheckName = "act_offset_x";
            this.tb_offset_x.DefaultValue = 0D;
            this.tb_offset_x.EmptyValue = 0D;
            this.tb_offset_x.Enob = 5;
            this.tb_offset_x.Font = new System.Drawing.Font("宋体", 9F);
            this.tb_offset_x.Location = new System.Drawing.Point(84, 137);
            this.tb_offset_x.Name = "tb_offset_x";
            this.tb_offset_x.ParamName = "comp_offset_x";
            this.tb_offset_x.Placeholder = "";
            this.tb_offset_x.Size = new System.Drawing.Size(113, 21);
            this.tb_offset_x.TabIndex = 139;
            this.tb_offset_x.Value = 0D;
            // 
            // act_offset_y
            // 
            this.act_offset_y.AutoSize = false;
            this.act_offset_y.Checked = true;
            this.act_offset_y.CheckState = System.Windows.Forms.CheckState.Checked;
            this.act_offset_y.ControlCheckName = null;
            this.act_offset_y.Location = new System.Drawing.Point(6, 165);
            this.act_offset_y.Name = "act_offset_y";
            this.act_offset_y.ParamName = null;
            this.act_offset_y.Placeholder = true;
            this.act_offset_y.Size = new System.Drawing.Size(72, 16);
            this.act_offset_y.TabIndex = 130;
            this.act_offset_y.TabStop = false;
            this.act_offset_y.Text = "纵向偏移";
            this.act_offset_y.UseVisualStyleBackColor = true;
            // 
            // tb_offset_y
            // 
            this.tb_offset_y.ControlCheckName = "act_offset_y";
            this.tb_offset_y.DefaultValue = 0D;
            this.tb_offset_y.EmptyValue = 0D;
            this.tb_offset_y.Enob = 5;
            this.tb_offset_y.Font = new System.Drawing.Font("宋体", 9F);
            this.tb_offset_y.Location = new System.Drawing.Point(84, 163);
            this.tb_offset_y.Name = "tb_offset_y";
            this.tb_offset_y.ParamName = "comp_offset_y";
            this.tb_offset_y.Placeholder = "";
            this.tb_offset_y.Size = new System.Drawing.Size(113, 21);
            this.tb_offset_y.TabIndex = 139;
            this.tb_offset_y.Value = 0D;
            // 
            // act_pos_side
            // 
            this.act_pos_side.AutoSize = false;
            this.act_pos_side.Checked = true;
            this.act_pos_side.CheckState = System.Windows.Forms.CheckState.Checked;
            this.act_pos_side.ControlCheckName = null;
            this.act_pos_side.Location = new System.Drawing.Point(6, 213);
            this.act_pos_side.Name = "act_pos_side";
            this.act_pos_side.ParamName = null;
            this.act_pos_side.Placeholder = true;
            this.act_pos_side.Size = new System.Drawing.Size(96, 16);
            this.act_pos_side.TabIndex = 130;
            this.act_pos_side.TabStop = false;
            this.act_pos_side.Text = "相对零件位置";
            this.act_pos_side.UseVisualStyleBackColor = true;
            // 
            // lineShape1
            // 
            this.lineShape1.BackColor = System.Drawing.Color.Transparent;
            this.lineShape1.ForeColor = System.Drawing.SystemColors.ActiveBorder;
            this.lineShape1.Location = new System.Drawing.Point(6, 191);
            this.lineShape1.Margin = new System.Windows.Forms.Padding(4);
            this.lineShape1.Name = "lineShape1";
            this.lineShape1.Size = new System.Drawing.Size(262, 15);
            this.lineShape1.TabIndex = 136;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::IxmeNia.Properties.Resources.comp_detail_pos_side_top_view;
            this.pictureBox1.Location = new System.Drawing.Point(29, 265);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(106, 39);
            this.pictureBox1.TabIndex = 142;
            this.pictureBox1.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::IxmeNia.Properties.Resources.comp_detail_pos_side_profile_view;
            this.pictureBox2.Location = new System.Drawing.Point(185, 249);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(79, 73);
            this.pictureBox2.TabIndex = 142;
            this.pictureBox2.TabStop = false;
            // 
            // chb_pos_side_top_left
            // 
            this.chb_pos_side_top_left.AutoSize = false;
            this.chb_pos_side_top_left.BackColor = System.Drawing.Color.Transparent;
            this.chb_pos_side_top_left.Checked = true;
            this.chb_pos_side_top_left.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chb_pos_side_top_left.ControlCheckName = "act_pos_side";
            this.chb_pos_side_top_left.Location = new System.Drawing.Point(74, 245);
            this.chb_pos_side_top_left.Name = "chb_pos_side_top_left";
            this.chb_pos_side_top_left.ParamName = "11";
            this.chb_pos_side_top_left.Placeholder = true;
            this.chb_pos_side_top_left.Size = new System.Drawing.Size(15, 14);
            this.chb_pos_side_top_left.TabIndex = 143;
            this.chb_pos_side_top_left.TabStop = false;
            this.chb_pos_side_top_left.UseVisualStyleBackColor = false;
            this.chb_pos_side_top_left.Click += new System.EventHandler(this.chb_pos_side_Click);
            // 
            // chb_pos_side_top_right
            // 
            this.chb_pos_side_top_right.AutoSize = false;
            this.chb_pos_side_top_right.BackColor = System.Drawing.Color.Transparent;
            this.chb_pos_side_top_right.Checked = true;
            this.chb_pos_side_top_right.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chb_pos_side_top_right.Location = new System.Drawing.Point(74, 308);
            this.chb_pos_side_top_right.Name = "chb_pos_side_top_right";
            this.chb_pos_side_top_right.ParamName = "12";
            this.chb_pos_side_top_right.Placeholder = true;
            this.chb_pos_side_top_right.Size = new System.Drawing.Size(15, 14);
            this.chb_pos_side_top_right.TabIndex = 144;
            this.chb_pos_side_top_right.TabStop = false;
            this.chb_pos_side_top_right.UseVisualStyleBackColor = false;
            this.chb_pos_side_top_right.Click += new System.EventHandler(this.chb_pos_side_Click);
            // 
            // chb_pos_side_top_center
            // 
            this.chb_pos_side_top_center.AutoSize = false;
            this.chb_pos_side_top_center.BackColor = System.Drawing.Color.Transparent;
            this.chb_pos_side_top_center.Checked = true;
            this.chb_pos_side_top_center.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chb_pos_side_top_center.ControlCheckName = "act_pos_side";
            this.chb_pos_side_top_center.Location = new System.Drawing.Point(74, 277);
            this.chb_pos_side_top_center.Name = "chb_pos_side_top_center";
            this.chb_pos_side_top_center.ParamName = "10";
            this.chb_pos_side_top_center.Placeholder = true;
            this.chb_pos_side_top_center.Size = new System.Drawing.Size(15, 14);
            this.chb_pos_side_top_center.TabIndex = 145;
            this.chb_pos_side_top_center.TabStop = false;
            this.chb_pos_side_top_center.UseVisualStyleBackColor = false;
            this.chb_pos_side_top_center.Click += new System.EventHandler(this.chb_pos_side_Click);
            // 
            // chb_pos_side_prf_right
            // 
            this.chb_pos_side_prf_right.AutoSize = false;
            this.chb_pos_side_prf_right.BackColor = System.Drawing.Color.Transparent;
            this.chb_pos_side_prf_right.Checked = true;
            this.chb_pos_side_prf_right.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chb_pos_side_prf_right.Location = new System.Drawing.Point(253, 257);
            this.chb_pos_side_prf_right.Name = "chb_pos_side_prf_right";
            this.chb_pos_side_prf_right.ParamName = "3";
            this.chb_pos_side_prf_right.Placeholder = true;
            this.chb_pos_side_prf_right.Size = new System.Drawing.Size(15, 14);
            this.chb_pos_side_prf_right.TabIndex = 146;
            this.chb_pos_side_prf_right.TabStop = false;
            this.chb_pos_side_prf_right.UseVisualStyleBackColor = false;
            this.chb_pos_side_prf_right.Click += new System.EventHandler(this.chb_pos_side_Click);
            // 
            // chb_pos_side_prf_tr
            // 
            this.chb_pos_side_prf_tr.AutoSize = false;
            this.chb_pos_side_prf_tr.BackColor = System.Drawing.Color.Transparent;
            this.chb_pos_side_prf_tr.Checked = true;
            this.chb_pos_side_prf_tr.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chb_pos_side_prf_tr.Location = new System.Drawing.Point(253, 217);
            this.chb_pos_side_prf_tr.Name = "chb_pos_side_prf_tr";
            this.chb_pos_side_prf_tr.ParamName = "9";
            this.chb_pos_side_prf_tr.Placeholder = true;
            this.chb_pos_side_prf_tr.Size = new System.Drawing.Size(15, 14);
            this.chb_pos_side_prf_tr.TabIndex = 147;
            this.chb_pos_side_prf_tr.TabStop = false;
            this.chb_pos_side_prf_tr.UseVisualStyleBackColor = false;
            this.chb_pos_side_prf_tr.Click += new System.EventHandler(this.chb_pos_side_Click);
            // 
            // chb_pos_side_prf_br
            // 
            this.chb_pos_side_prf_br.AutoSize = false;
            this.chb_pos_side_prf_br.BackColor = System.Drawing.Color.Transparent;
            this.chb_pos_side_prf_br.Checked = true;
            this.chb_pos_side_prf_br.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chb_pos_side_prf_br.Location = new System.Drawing.Point(253, 299);
            this.chb_pos_side_prf_br.Name = "chb_pos_side_prf_br";
            this.chb_pos_side_prf_br.ParamName = "7";
            this.chb_pos_side_prf_br.Placeholder = true;
            this.chb_pos_side_prf_br.Size = new System.Drawing.Size(15, 14);
            this.chb_pos_side_prf_br.TabIndex = 148;
            this.chb_pos_side_prf_br.TabStop = false;
            this.chb_pos_side_prf_br.UseVisualStyleBackColor = false;
            this.chb_pos_side_prf_br.Click += new System.EventHandler(this.chb_pos_side_Click);
            // 
            // chb_pos_side_prf_bl
            // 
            this.chb_pos_side_prf_bl.AutoSize = false;
            this.chb_pos_side_prf_bl.BackColor = System.Drawing.Color.Transparent;
            this.chb_pos_side_prf_bl.Checked = true;
            this.chb_pos_side_prf_bl.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chb_pos_side_prf_bl.Location = new System.Drawing.Point(186, 321);
            this.chb_pos_side_prf_bl.Name = "chb_pos_side_prf_bl";
            this.chb_pos_side_prf_bl.ParamName = "6";
            this.chb_pos_side_prf_bl.Placeholder = true;
            this.chb_pos_side_prf_bl.Size = new System.Drawing.Size(15, 14);
            this.chb_pos_side_prf_bl.TabIndex = 149;
            this.chb_pos_side_prf_bl.TabStop = false;
            this.chb_pos_side_prf_bl.UseVisualStyleBackColor = false;
            this.chb_pos_side_prf_bl.Click += new System.EventHandler(this.chb_pos_side_Click);
            // 
            // chb_pos_side_prf_tl
            // 
            this.chb_pos_side_prf_tl.AutoSize = false;
            this.chb_pos_side_prf_tl.BackColor = System.Drawing.Color.Transparent;
            this.chb_pos_side_prf_tl.Checked = true;
            this.chb_pos_side_prf_tl.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chb_pos_side_prf_tl.Location = new System.Drawing.Point(186, 239);
            this.chb_pos_side_prf_tl.Name = "chb_pos_side_prf_tl";
            this.chb_pos_side_prf_tl.ParamName = "8";
            this.chb_pos_side_prf_tl.Placeholder = true;
            this.chb_pos_side_prf_tl.Size = new System.Drawing.Size(15, 14);
            this.chb_pos_side_prf_tl.TabIndex = 150;
            this.chb_pos_side_prf_tl.TabStop = false;
            this.chb_pos_side_prf_tl.UseVisualStyleBackColor = false;
            this.chb_pos_side_prf_tl.Click += new System.EventHandler(this.chb_pos_side_Click);
            // 
            // chb_pos_side_prf_left
            // 
            this.chb_pos_side_prf_left.AutoSize = false;
            this.chb_pos_side_prf_left.BackColor = System.Drawing.Color.Transparent;
            this.chb_pos_side_prf_left.Checked = true;
            this.chb_pos_side_prf_left.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chb_pos_side_prf_left.Location = new System.Drawing.Point(186, 279);
            this.chb_pos_side_prf_left.Name = "chb_pos_side_prf_left";
            this.chb_pos_side_prf_left.ParamName = "2";
            this.chb_pos_side_prf_left.Placeholder = true;
            this.chb_pos_side_prf_left.Size = new System.Drawing.Size(15, 14);
            this.chb_pos_side_prf_left.TabIndex = 151;
            this.chb_pos_side_prf_left.TabStop = false;
            this.chb_pos_side_prf_left.UseVisualStyleBackColor = false;
            this.chb_pos_side_prf_left.Click += new System.EventHandler(this.chb_pos_side_Click);
            // 
            // chb_pos_side_prf_bottom
            // 
            this.chb_pos_side_prf_bottom.AutoSize = false;
            this.chb_pos_side_prf_bottom.BackColor = System.Drawing.Color.Transparent;
            this.chb_pos_side_prf_bottom.Checked = true;
            this.chb_pos_side_prf_bottom.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chb_pos_side_prf_bottom.Location = new System.Drawing.Point(218, 321);
            this.chb_pos_side_prf_bottom.Name = "chb_pos_side_prf_bottom";
            this.chb_pos_side_prf_bottom.ParamName = "4";
            this.chb_pos_side_prf_bottom.Placeholder = true;
            this.chb_pos_side_prf_bottom.Size = new System.Drawing.Size(15, 14);
            this.chb_pos_side_prf_bottom.TabIndex = 152;
            this.chb_pos_side_prf_bottom.TabStop = false;
            this.chb_pos_side_prf_bottom.UseVisualStyleBackColor = false;
            this.chb_pos_side_prf_bottom.Click += new System.EventHandler(this.chb_pos_side_Click);
            // 
            // chb_pos_side_prf_top
            // 
            this.chb_pos_side_prf_top.AutoSize = false;
            this.chb_pos_side_prf_top.BackColor = System.Drawing.Color.Transparent;
            this.chb_pos_side_prf_top.Checked = true;
            this.chb_pos_side_prf_top.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chb_pos_side_prf_top.Location = new System.Drawing.Point(218, 239);
            this.chb_pos_side_prf_top.Name = "chb_pos_side_prf_top";
            this.chb_pos_side_prf_top.ParamName = "5";
            this.chb_pos_side_prf_top.Placeholder = true;
            this.chb_pos_side_prf_top.Size = new System.Drawing.Size(15, 14);
            this.chb_pos_side_prf_top.TabIndex = 153;
            this.chb_pos_side_prf_top.TabStop = false;
            this.chb_pos_side_prf_top.UseVisualStyleBackColor = false;
            this.chb_pos_side_prf_top.Click += new System.EventHandler(this.chb_pos_side_Click);
            // 
            // chb_pos_side_prf_center
            // 
            this.chb_pos_side_prf_center.AutoSize = false;
            this.chb_pos_side_prf_center.BackColor = System.Drawing.Color.Transparent;
            this.chb_pos_side_prf_center.Checked = true;
            this.chb_pos_side_prf_center.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chb_pos_side_prf_center.Location = new System.Drawing.Point(218, 279);
            this.chb_pos_side_prf_center.Name = "chb_pos_side_prf_center";
            this.chb_pos_side_prf_center.ParamName = "1";
            this.chb_pos_side_prf_center.Placeholder = true;
            this.chb_pos_side_prf_center.Size = new System.Drawing.Size(15, 14);
            this.chb_pos_side_prf_center.TabIndex = 154;
            this.chb_pos_side_prf_center.TabStop = false;
            this.chb_pos_side_prf_center.UseVisualStyleBackColor = false;
            this.chb_pos_side_prf_center.Click += new System.EventHandler(this.chb_pos_side_Click);
            // 
            // cbo_detail_type
            // 
            this.cbo_detail_type.ControlCheckName = "act_detail_type";
            this.cbo_detail_type.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cbo_detail_type.FormattingEnabled = true;
            this.cbo_detail_type.Location = new System.Drawing.Point(84, 385);
            this.cbo_detail_type.Name = "cbo_detail_type";
            this.cbo_detail_type.ParamName = "comp_detail_type";
            this.cbo_detail_type.Placeholder = null;
            this.cbo_detail_type.Size = new System.Drawing.Size(113, 21);
            this.cbo_detail_type.TabIndex = 156;
            // 
            // act_detail_type
            // 
            this.act_detail_type.AutoSize = false;
            this.act_detail_type.Checked = true;
            this.act_detail_type.CheckState = System.Windows.Forms.CheckState.Checked;
            this.act_detail_type.Location = new System.Drawing.Point(6, 387);
            this.act_detail_type.Name = "act_detail_type";
            this.act_detail_type.Placeholder = true;
            this.act_detail_type.Size = new System.Drawing.Size(72, 16);
            this.act_detail_type.TabIndex = 155;
            this.act_detail_type.TabStop = false;
            this.act_detail_type.Text = "细部类型";
            this.act_detail_type.UseVisualStyleBackColor = true;
            // 
            // lineShape2
            // 
            this.lineShape2.BackColor = System.Drawing.Color.Transparent;
            this.lineShape2.ForeColor = System.Drawing.SystemColors.ActiveBorder;
            this.lineShape2.Location = new System.Drawing.Point(6, 31);
            this.lineShape2.Margin = new System.Windows.Forms.Padding(4);
            this.lineShape2.Name = "lineShape2";
            this.lineShape2.Size = new System.Drawing.Size(262, 16);
            this.lineShape2.TabIndex = 157;
            // 
            // chb_compReplace
            // 
            this.chb_compReplace.Checked = true;
            this.chb_compReplace.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chb_compReplace.ControlCheckName = "act_compReplace";
            this.chb_compReplace.Location = new System.Drawing.Point(6, 11);
            this.chb_compReplace.Name = "chb_compReplace";
            this.chb_compReplace.ParamName = "comp_replace";
            this.chb_compReplace.Placeholder = true;
            this.chb_compReplace.Size = new System.Drawing.Size(96, 16);
            this.chb_compReplace.TabIndex = 158;
            this.chb_compReplace.TabStop = false;
            this.chb_compReplace.Text = "允许替换组件";
            this.chb_compReplace.UseVisualStyleBackColor = true;
            // 
            // DetailComponentCommonPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.chb_compReplace);
            this.Controls.Add(this.lineShape2);
            this.Controls.Add(this.cbo_detail_type);
            this.Controls.Add(this.act_detail_type);
            this.Controls.Add(this.chb_pos_side_prf_right);
            this.Controls.Add(this.chb_pos_side_prf_tr);
            this.Controls.Add(this.chb_pos_side_prf_br);
            this.Controls.Add(this.chb_pos_side_prf_bl);
            this.Controls.Add(this.chb_pos_side_prf_tl);
            this.Controls.Add(this.chb_pos_side_prf_left);
            this.Controls.Add(this.chb_pos_side_prf_bottom);
            this.Controls.Add(this.chb_pos_side_prf_top);
            this.Controls.Add(this.chb_pos_side_prf_center);
            this.Controls.Add(this.chb_pos_side_top_left);
            this.Controls.Add(this.chb_pos_side_top_right);
            this.Controls.Add(this.chb_pos_side_top_center);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.tb_compClass);
            this.Controls.Add(this.tb_offset_y);
            this.Controls.Add(this.tb_offset_x);
            this.Controls.Add(this.tb_compRotAnglY);
            this.Controls.Add(this.tb_compRotAnglX);
            this.Controls.Add(this.cbo_compUpDir);
            this.Controls.Add(this.lineShape1);
            this.Controls.Add(this.sep);
            this.Controls.Add(this.tb_compCode);
            this.Controls.Add(this.act_pos_side);
            this.Controls.Add(this.act_offset_y);
            this.Controls.Add(this.act_offset_x);
            this.Controls.Add(this.act_compRotAnglY);
            this.Controls.Add(this.chb_lock);
            this.Controls.Add(this.act_compRotAnglX);
            this.Controls.Add(this.act_compUpDir);
            this.Controls.Add(this.act_compCode);
            this.Controls.Add(this.act_compClass);
            this.Controls.Add(this.act_lock);
            this.Name = "DetailComponentCommonPanel";
            this.Size = new System.Drawing.Size(284, 471);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        protected LineShape sep;
        protected TextInput tb_compCode;
        protected CheckBox act_compRotAnglY;
        protected CheckBox chb_lock;
        protected CheckBox act_compRotAnglX;
        protected CheckBox act_compUpDir;
        protected CheckBox act_compCode;
        protected CheckBox act_compClass;
        protected CheckBox act_lock;
        protected KeyValueComboBox cbo_compUpDir;
        protected DoubleInput tb_compRotAnglY;
        protected DoubleInput tb_compRotAnglX;
        protected IntInput tb_compClass;
        protected CheckBox act_offset_x;
        protected DoubleInput tb_offset_x;
        protected CheckBox act_offset_y;
        protected DoubleInput tb_offset_y;
        protected CheckBox act_pos_side;
        protected LineShape lineShape1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private CheckBox chb_pos_side_top_left;
        private CheckBox chb_pos_side_top_right;
        private CheckBox chb_pos_side_top_center;
        private CheckBox chb_pos_side_prf_right;
        private CheckBox chb_pos_side_prf_tr;
        private CheckBox chb_pos_side_prf_br;
        private CheckBox chb_pos_side_prf_bl;
        private CheckBox chb_pos_side_prf_tl;
        private CheckBox chb_pos_side_prf_left;
        private CheckBox chb_pos_side_prf_bottom;
        private CheckBox chb_pos_side_prf_top;
        private CheckBox chb_pos_side_prf_center;
        private KeyValueComboBox cbo_detail_type;
        private CheckBox act_detail_type;
        protected LineShape lineShape2;
        protected CheckBox chb_compReplace;
    }
}
