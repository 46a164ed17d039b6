/*
 * A WinForms panel for editing a bolt's standard, size, hole tolerance, thread-in-material option
 * and up to two made-type choices, with each row a panel holding a checkbox and an input. The
 * constructor builds the designer controls, fills the key/value combos with localized options,
 * hooks the standard and size selection events, and then rebuilds the top-down flow container so
 * that only the enabled rows appear. Changing the standard refreshes the size list for that
 * standard before the caller's delegate is invoked. The standard and size lists, and their
 * defaults from IFWrapper.Native.options, load only when Define.IS_RUNTIME is set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using IxmeNia.Localization;
using IxmeNia.STC;

namespace IxmeNia.UI.Component
{
    /// <summary>
    /// 螺栓-基本属性面板（标准、尺寸、容差、螺纹、制造方式等）
    /// </summary>
    public class BoltBasicPropertyPanel : ParamPanelBase
    {
        /// <summary>
        /// The numeric order matters because UpdateVisibility compares with &gt;. NONE hides both
        /// made-type rows, ENABLE_ONE shows only panel_made_type0, and ENABLE_BOTH shows both.
        /// </summary>
        public enum MadeTypeVisibility
        {
            NONE = 0,
            ENABLE_ONE = 1,
            ENABLE_BOTH = 2
        }

        //param names
        #region public const strings...
        public const string PARAM_BOLT_SIZE = "bolt_size";
        /// <summary>
        /// These names are set as the controls' ParamName in InitializeComponent and re-exported
        /// through ParamNames. The hole tolerance name has no PARAM_ constant and is written as the
        /// literal "hole_tol" in both places.
        /// </summary>
        public const string PARAM_BOLT_STANDARD = "bolt_standard";
        public const string PARAM_THREAD_IN_MTRL = "thread_in_mtrl";
        public const string PARAM_MADE_TYPE0 = "made_type0";
        public const string PARAM_MADE_TYPE1 = "made_type1";
        #endregion

        /// <summary>
        /// 布局间距
        /// </summary>
        #region Layout margins
        private int m_bottomPadding;
        /// <summary>
        /// Gaps are measured once by InitializeLayout from the designer positions of the controls.
        /// </summary>
        private int m_holeMargin;
        private int m_threadMargin;
        private int m_madeTypeMargin;
        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public BoltBasicPropertyPanel()
        {
            InitializeComponent();
            InitializeControls();
        }

        #region 布局显隐属性：是否显示容差/螺纹/制造方式
        /// <summary>
        /// The attribute matches the field initializer, so the designer serializes only values that
        /// differ from ENABLE_ONE.
        /// </summary>
        [DefaultValue(MadeTypeVisibility.ENABLE_ONE)]
        public MadeTypeVisibility EnableMadeTypeControl
        {
            get { return m_enableMadeTypeControls; }
            set
            {
                // The field is stored first because UpdateLayout reads it while rebuilding the
                // whole flow container, so setting these properties in any order gives the same
                // final layout.
                m_enableMadeTypeControls = value;
                UpdateLayout();
            }
        }

        [DefaultValue(true)]
        public bool EnableHoleTolControls
        {
            get { return m_enableHoleTolControls; }
            set
            {
                m_enableHoleTolControls = value;
                UpdateLayout();
            }
        }

        [DefaultValue(true)]
        public bool EnableThreadControls
        {
            get { return m_enableThreadControls; }
            set
            {
                m_enableThreadControls = value;
                UpdateLayout();
            }
        }

        /// <summary>
        /// Forwards to the checkbox caption of the first made-type row.
        /// </summary>
        public string MadeType0Text
        {
            get { return act_made_type0.Text; }
            set { act_made_type0.Text = value; }
        }

        public string MadeType1Text
        {
            get { return act_made_type1.Text; }
            set { act_made_type1.Text = value; }
        }

        // 布局相关字段
        private bool m_enableSizeControls = true;
        private MadeTypeVisibility m_enableMadeTypeControls = MadeTypeVisibility.ENABLE_ONE;
        private bool m_enableHoleTolControls = true;
        private bool m_enableThreadControls = true;

        #endregion

        #region 值对象 EmptyValue
        /// <summary>
        /// Built on first access and then shared by every instance, so callers all get the same
        /// object. It is converted from an array of alternating names and values: zero or empty for
        /// most entries and double.MaxValue for the hole tolerance.
        /// </summary>
        public static IxmeNia.Util.DObject EmptyValue
        {
            get
            {
                if (m_emptyValue == null)
                {
                    // "bolt_length" has no constant in ParamNames and is listed here as a literal.
                    m_emptyValue = (IxmeNia.Util.DObject)new object[]
                    {
                        ParamNames.BoltSize, 0.0,
                        ParamNames.BoltStandard, "",
                        "bolt_length", 0.0,
                        ParamNames.HoleTol, double.MaxValue,
                        ParamNames.ThreadInMtrl, 0,
                        ParamNames.MadeType0, 0,
                        ParamNames.MadeType1, 0
                    };
                }
                return m_emptyValue;
            }
        }
        private static IxmeNia.Util.DObject m_emptyValue;
        #endregion

        #region 属性：BoltStandard、BoltSize
        public string BoltStandard
        {
            get { return cbo_bolt_standard.SelectedBoltStandard; }
        }

        public double BoltSize
        {
            get { return cbo_bolt_size.SelectedBoltSize; }
        }
        #endregion

        #region 事件委托：标准/尺寸变更通知
        /// <summary>
        /// This is exposed as a delegate property rather than an event, so assigning it replaces
        /// any earlier handler instead of adding to it.
        /// </summary>
        public delegate void BoltStandardChangedDelegate(string boltStandard);
        private BoltStandardChangedDelegate m_boltStandardChanged;
        public BoltStandardChangedDelegate BoltStandardChanged
        {
            get { return m_boltStandardChanged; }
            set { m_boltStandardChanged = value; }
        }

        public delegate void BoltSizeChangedDelegate(double boltSize);
        private BoltSizeChangedDelegate m_boltSizeChanged;
        public BoltSizeChangedDelegate BoltSizeChanged
        {
            get { return m_boltSizeChanged; }
            set { m_boltSizeChanged = value; }
        }
        #endregion

        #region 刷新下拉数据（标准、尺寸）
        /// <summary>
        /// 刷新螺栓标准和尺寸数据
        /// </summary>
        public void RefreshControls()
        {
            // Nothing is loaded unless Define.IS_RUNTIME is set.
            if (!Define.IS_RUNTIME)
                return;

            // The standards must be refreshed before the sizes, because RefreshBoltSizes reads the
            // currently selected standard.
            cbo_bolt_standard.RefreshBoltStandards();
            var options = IFWrapper.Native.options("bolt_def_standard");
            if (options != null)
            {
                // The "bolt_def_standard" option becomes the combo's default only when the native
                // call returns non-null.
                cbo_bolt_standard.DefaultBoltStandard = options.ToString();
            }
            RefreshBoltSizes();
        }

        /// <summary>
        /// 占位参数（影响刷新尺寸下拉、可选默认值）
        /// </summary>
        public override object Placeholder
        {
            // Setting null triggers a full refresh of standards and sizes. Any other value
            // refreshes only the size list and keeps the current standard list.
            get { return base.Placeholder; }
            set
            {
                base.Placeholder = value;
                if (Define.IS_RUNTIME)
                {
                    if (value == null)
                    {
                        RefreshControls();
                    }
                    else
                    {
                        RefreshBoltSizes();
                    }
                }
            }
        }

        /// <summary>
        /// 刷新尺寸下拉
        /// </summary>
        private void RefreshBoltSizes()
        {
            if (!Define.IS_RUNTIME)
                return;

            // The size combo is given the current standard before it reloads, so the sizes it
            // lists follow that standard.
            cbo_bolt_size.BoltStandard = cbo_bolt_standard.SelectedBoltStandard;
            cbo_bolt_size.RefreshBoltSizes();
            var options = IFWrapper.Native.options("bolt_def_size");
            if (options != null)
            {
                // The option text goes through double.Parse, so it has to be a number in the
                // current culture's format.
                double val = double.Parse(options.ToString());
                cbo_bolt_size.DefaultBoltSize = val;
            }
        }
        #endregion

        /// <summary>
        /// 初始化下拉列表项
        /// </summary>
        private void InitializeControls()
        {
            // 螺栓螺纹
            cbo_thread_in_mtrl.ClearItems();
            // Keys 0, 1 and 2 are the stored values. Key 0, "default", matches the zero that
            // EmptyValue uses for thread_in_mtrl.
            cbo_thread_in_mtrl.AddItem(0, Lang.Local("default"));
            cbo_thread_in_mtrl.AddItem(1, Lang.Local("no"));
            cbo_thread_in_mtrl.AddItem(2, Lang.Local("yes"));
            cbo_thread_in_mtrl.UpdateItems();
            cbo_thread_in_mtrl.SelectedKey = 0;
            // 制造类型0：默认/工地/工厂
            cbo_made_type0.ClearItems();
            // Both made-type combos share the same keys: 0 is default, 1 is site and 2 is
            // workshop, each with a localized caption.
            cbo_made_type0.AddItem(0, Lang.Local("default"));
            cbo_made_type0.AddItem(1, Lang.Local("PART_MADE_SITE", "enum"));
            cbo_made_type0.AddItem(2, Lang.Local("PART_MADE_WORKSHOP", "enum"));
            cbo_made_type0.UpdateItems();
            cbo_made_type0.SelectedKey = 0;
            // 制造类型1
            cbo_made_type1.ClearItems();
            cbo_made_type1.AddItem(0, Lang.Local("default"));
            cbo_made_type1.AddItem(1, Lang.Local("PART_MADE_SITE", "enum"));
            cbo_made_type1.AddItem(2, Lang.Local("PART_MADE_WORKSHOP", "enum"));
            cbo_made_type1.UpdateItems();
            cbo_made_type1.SelectedKey = 0;

            // 事件绑定
            cbo_bolt_standard.SelectionChangeCommitted += OnBoltStandardChanged;
            // SelectionChangeCommitted is raised by user selection in a ComboBox, not by setting
            // SelectedIndex in code, so ClearParameter and the refreshes do not invoke the
            // delegates.
            cbo_bolt_size.SelectionChangeCommitted += OnBoltSizeChanged;

            // Margins are measured while every row is still at its designer position, before
            // UpdateLayout removes any rows from the container.
            InitializeLayout();
            // 布局更新（显示/隐藏面板）
            UpdateLayout();
        }

        /// <summary>
        /// 计算基准间距
        /// </summary>
        private void InitializeLayout()
        {

            // Each Top and Bottom is relative to that control's own parent panel, not to this
            // panel.
            m_holeMargin = tb_hole_tol.Top - cbo_bolt_size.Bottom;
            m_threadMargin = cbo_thread_in_mtrl.Top - tb_hole_tol.Bottom;
            m_madeTypeMargin = cbo_made_type0.Top - cbo_thread_in_mtrl.Bottom;
            m_bottomPadding = Height - cbo_made_type1.Bottom;
            
        }

        /// <summary>
        /// 更新布局
        /// </summary>
        public void UpdateLayout()
        {
            // This is the public entry point that every visibility property setter calls.
            UpdateVisibility();
        }

        #region ParamPanelBase abstract methods
        /// <summary>
        /// 清空参数
        /// </summary>
        public override void ClearParameter()
        {
            // After the base clear, each combo that has items goes back to index 0, which is
            // "default" for the key/value combos. Combos with no items are left unchanged.
            base.ClearParameter();
            var comboboxes = new List<KeyValueComboBox>
            {
                cbo_bolt_standard,
                cbo_bolt_size,
                cbo_thread_in_mtrl,
                cbo_made_type0,
                cbo_made_type1,
            };
            for(int i=0; i<comboboxes.Count; ++i)
            {
                var combobox = comboboxes[i];
                if (combobox.Items.Count > 0)
                {
                    combobox.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// 清空占位  参数
        /// </summary>
        public override void ClearPlaceholder()
        {
            // After the base clears the placeholder, the standard and size lists are reloaded from
            // the native options.
            base.ClearPlaceholder();
            RefreshControls();
        }
        #endregion

        #region 事件处理：选择变动
        /// <summary>
        /// ComboBox 选择标准变更
        /// </summary>
        public void OnBoltStandardChanged(object sender, EventArgs e)
        {
            // The size list is refreshed before notifying, so a listener that reads BoltSize
            // already sees a size list for the new standard.
            RefreshBoltSizes();
            if (m_boltStandardChanged != null)
            {
                m_boltStandardChanged(cbo_bolt_standard.SelectedBoltStandard);
            }
        }

        /// <summary>
        /// ComboBox 选择尺寸变更
        /// </summary>
        public void OnBoltSizeChanged(object sender, EventArgs e)
        {
            // When no delegate is assigned, the selection change is simply not reported.
            if (m_boltSizeChanged != null)
            {
                m_boltSizeChanged(cbo_bolt_size.SelectedBoltSize);
            }
        }
        #endregion

        /// <summary>
        /// 根据属性设置，更新面板显示和布局
        /// </summary>
        private void UpdateVisibility()
        {
            // 根据选项重排面板
            flow_root_container.Controls.Clear();
            // The container is emptied and then refilled in a fixed order: standard first, always
            // shown, followed by size, thread, hole tolerance, made type 0 and made type 1. Rows
            // that are switched off are left out of the container entirely.
            flow_root_container.Controls.Add(panel_bolt_standard);
            SetPanelAbility(panel_bolt_size, m_enableSizeControls);
            SetPanelAbility(panel_bolt_thread, m_enableThreadControls);
            SetPanelAbility(panel_hol_tol, m_enableHoleTolControls);
            SetPanelAbility(panel_made_type0, m_enableMadeTypeControls > MadeTypeVisibility.NONE);
            SetPanelAbility(panel_made_type1, m_enableMadeTypeControls > MadeTypeVisibility.ENABLE_ONE);
        }

        /// <summary>
        /// 设置面板上的控件可用性
        /// </summary>
        private void SetPanelAbility(Panel parentPanel, bool bEnable)
        {
            // Each child and the panel itself get the same Enabled and Visible state. Only enabled
            // panels are re-added, so hidden rows take no space and the auto-sizing container
            // shrinks to fit.
            foreach(Control childControl in parentPanel.Controls)
            {
                childControl.Enabled = bEnable;
                childControl.Visible = bEnable;
            }
            parentPanel.Enabled = bEnable;
            parentPanel.Visible = bEnable;
            if (bEnable)
            {
                flow_root_container.Controls.Add(parentPanel);
            }
        }
        #region 常量：参数名
        /// <summary>
        /// Aliases of the parameter names, used as the keys of EmptyValue.
        /// </summary>
        public static class ParamNames
        {
            public const string BoltSize = PARAM_BOLT_SIZE;
            public const string BoltStandard = PARAM_BOLT_STANDARD;
            public const string HoleTol = "hole_tol";
            public const string ThreadInMtrl = PARAM_THREAD_IN_MTRL;
            public const string MadeType0 = PARAM_MADE_TYPE0;
            public const string MadeType1 = PARAM_MADE_TYPE1;
        }
        #endregion

        #region Component Designer generated code
        private IContainer components = null;
        private FlowLayoutPanel flow_root_container;
        private Panel panel_bolt_standard;
        private Panel panel_bolt_size;
        private Panel panel_bolt_thread;
        private Panel panel_made_type0;
        private Panel panel_hol_tol;
        private Panel panel_made_type1;
        private BoltStandardComboBox cbo_bolt_standard;
        private CheckBox act_bolt_standard;
        private BoltSizeComboBox cbo_bolt_size;
        private CheckBox act_bolt_size;
        private KeyValueComboBox cbo_thread_in_mtrl;
        private CheckBox act_thread_in_mtrl;
        private CheckBox act_made_type0;
        private KeyValueComboBox cbo_made_type0;
        private DoubleInput tb_hole_tol;
        private CheckBox act_hole_tol;
        private CheckBox act_made_type1;
        private KeyValueComboBox cbo_made_type1;

        /// <summary>
        /// Disposes the designer component container when disposing, then defers to the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The second made-type row starts disabled and hidden here, but the UpdateLayout call made
        /// after construction sets the final state of every row from the current properties.
        /// </summary>
        private void InitializeComponent()
        {
            this.flow_root_container = new FlowLayoutPanel();
            this.panel_bolt_standard = new Panel();
            this.cbo_bolt_standard = new BoltStandardComboBox();
            this.act_bolt_standard = new CheckBox();
            this.panel_bolt_size = new Panel();
            this.cbo_bolt_size = new BoltSizeComboBox();
            this.act_bolt_size = new CheckBox();
            this.panel_bolt_thread = new Panel();
            this.cbo_thread_in_mtrl = new KeyValueComboBox();
            this.act_thread_in_mtrl = new CheckBox();
            this.panel_hol_tol = new Panel();
            this.tb_hole_tol = new DoubleInput();
            this.act_hole_tol = new CheckBox();
            this.panel_made_type0 = new Panel();
            this.act_made_type0 = new CheckBox();
            this.cbo_made_type0 = new KeyValueComboBox();
            this.panel_made_type1 = new Panel();
            this.act_made_type1 = new CheckBox();
            this.cbo_made_type1 = new KeyValueComboBox();
            this.flow_root_container.SuspendLayout();
            this.panel_bolt_standard.SuspendLayout();
            this.panel_bolt_size.SuspendLayout();
            this.panel_bolt_thread.SuspendLayout();
            this.panel_hol_tol.SuspendLayout();
            this.panel_made_type0.SuspendLayout();
            this.panel_made_type1.SuspendLayout();
            this.SuspendLayout();
            // 
            // flow_root_container
            // 
            this.flow_root_container.AutoSize = true;
            this.flow_root_container.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.flow_root_container.Controls.Add(this.panel_bolt_standard);
            this.flow_root_container.Controls.Add(this.panel_bolt_size);
            this.flow_root_container.Controls.Add(this.panel_bolt_thread);
            this.flow_root_container.Controls.Add(this.panel_hol_tol);
            this.flow_root_container.Controls.Add(this.panel_made_type0);
            this.flow_root_container.Controls.Add(this.panel_made_type1);
            this.flow_root_container.FlowDirection = FlowDirection.TopDown;
            this.flow_root_container.Location = new Point(2, 2);
            this.flow_root_container.Margin = new Padding(2);
            this.flow_root_container.Name = "flow_root_container";
            this.flow_root_container.Size = new Size(205, 139);
            this.flow_root_container.TabIndex = 93;
            // 
            // panel_bolt_standard
            // 
            this.panel_bolt_standard.AutoSize = true;
            this.panel_bolt_standard.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.panel_bolt_standard.Controls.Add(this.cbo_bolt_standard);
            this.panel_bolt_standard.Controls.Add(this.act_bolt_standard);
            this.panel_bolt_standard.Location = new Point(0, 0);
            this.panel_bolt_standard.Margin = new Padding(0);
            this.panel_bolt_standard.Name = "panel_bolt_standard";
            this.panel_bolt_standard.Size = new Size(205, 24);
            this.panel_bolt_standard.TabIndex = 94;
            // 
            // cbo_bolt_standard
            // 
            this.cbo_bolt_standard.ControlCheckName = "act_bolt_standard";
            this.cbo_bolt_standard.Font = new Font("宋体", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.cbo_bolt_standard.FormattingEnabled = true;
            this.cbo_bolt_standard.Location = new Point(83, 1);
            this.cbo_bolt_standard.Margin = new Padding(1);
            this.cbo_bolt_standard.Name = "cbo_bolt_standard";
            this.cbo_bolt_standard.ParamName = PARAM_BOLT_STANDARD;
            this.cbo_bolt_standard.Placeholder = "";
            this.cbo_bolt_standard.Size = new Size(121, 21);
            this.cbo_bolt_standard.TabIndex = 94;
            // 
            // act_bolt_standard
            // 
            this.act_bolt_standard.AutoSize = false;
            this.act_bolt_standard.Checked = true;
            this.act_bolt_standard.CheckState = CheckState.Checked;
            this.act_bolt_standard.Location = new Point(2, 5);
            this.act_bolt_standard.Name = "act_bolt_standard";
            this.act_bolt_standard.Placeholder = true;
            this.act_bolt_standard.Size = new Size(72, 16);
            this.act_bolt_standard.TabIndex = 93;
            this.act_bolt_standard.TabStop = false;
            this.act_bolt_standard.Text = "螺栓标准";
            this.act_bolt_standard.UseVisualStyleBackColor = true;
            // 
            // panel_bolt_size
            // 
            this.panel_bolt_size.AutoSize = true;
            this.panel_bolt_size.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.panel_bolt_size.Controls.Add(this.cbo_bolt_size);
            this.panel_bolt_size.Controls.Add(this.act_bolt_size);
            this.panel_bolt_size.Location = new Point(0, 24);
            this.panel_bolt_size.Margin = new Padding(0);
            this.panel_bolt_size.Name = "panel_bolt_size";
            this.panel_bolt_size.Size = new Size(205, 23);
            this.panel_bolt_size.TabIndex = 95;
            // 
            // cbo_bolt_size
            // 
            this.cbo_bolt_size.ControlCheckName = "act_bolt_size";
            this.cbo_bolt_size.Font = new Font("宋体", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.cbo_bolt_size.FormattingEnabled = true;
            this.cbo_bolt_size.Location = new Point(83, 1);
            this.cbo_bolt_size.Margin = new Padding(1);
            this.cbo_bolt_size.Name = "cbo_bolt_size";
            this.cbo_bolt_size.ParamName = PARAM_BOLT_SIZE;
            this.cbo_bolt_size.Placeholder = 0D;
            this.cbo_bolt_size.Size = new Size(121, 21);
            this.cbo_bolt_size.TabIndex = 93;
            this.cbo_bolt_size.UserSpecifiedUnit = true;
            // 
            // act_bolt_size
            // 
            this.act_bolt_size.AutoSize = false;
            this.act_bolt_size.Checked = true;
            this.act_bolt_size.CheckState = CheckState.Checked;
            this.act_bolt_size.Location = new Point(2, 4);
            this.act_bolt_size.Name = "act_bolt_size";
            this.act_bolt_size.Placeholder = true;
            this.act_bolt_size.Size = new Size(72, 16);
            this.act_bolt_size.TabIndex = 92;
            this.act_bolt_size.TabStop = false;
            this.act_bolt_size.Text = "螺栓尺寸";
            this.act_bolt_size.UseVisualStyleBackColor = true;
            // 
            // panel_bolt_thread
            // 
            this.panel_bolt_thread.AutoSize = true;
            this.panel_bolt_thread.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.panel_bolt_thread.Controls.Add(this.cbo_thread_in_mtrl);
            this.panel_bolt_thread.Controls.Add(this.act_thread_in_mtrl);
            this.panel_bolt_thread.Location = new Point(0, 47);
            this.panel_bolt_thread.Margin = new Padding(0);
            this.panel_bolt_thread.Name = "panel_bolt_thread";
            this.panel_bolt_thread.Size = new Size(204, 23);
            this.panel_bolt_thread.TabIndex = 97;
            // 
            // cbo_thread_in_mtrl
            // 
            this.cbo_thread_in_mtrl.ControlCheckName = "act_thread_in_mtrl";
            this.cbo_thread_in_mtrl.Font = new Font("宋体", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.cbo_thread_in_mtrl.FormattingEnabled = true;
            this.cbo_thread_in_mtrl.Location = new Point(82, 1);
            this.cbo_thread_in_mtrl.Margin = new Padding(1);
            this.cbo_thread_in_mtrl.Name = "cbo_thread_in_mtrl";
            this.cbo_thread_in_mtrl.ParamName = PARAM_THREAD_IN_MTRL;
            this.cbo_thread_in_mtrl.Placeholder = null;
            this.cbo_thread_in_mtrl.Size = new Size(121, 21);
            this.cbo_thread_in_mtrl.TabIndex = 81;
            // 
            // act_thread_in_mtrl
            // 
            this.act_thread_in_mtrl.AutoSize = false;
            this.act_thread_in_mtrl.Checked = true;
            this.act_thread_in_mtrl.CheckState = CheckState.Checked;
            this.act_thread_in_mtrl.Location = new Point(2, 3);
            this.act_thread_in_mtrl.Name = "act_thread_in_mtrl";
            this.act_thread_in_mtrl.Placeholder = true;
            this.act_thread_in_mtrl.Size = new Size(48, 16);
            this.act_thread_in_mtrl.TabIndex = 80;
            this.act_thread_in_mtrl.TabStop = false;
            this.act_thread_in_mtrl.Text = "螺纹";
            this.act_thread_in_mtrl.UseVisualStyleBackColor = true;
            // 
            // panel_hol_tol
            // 
            this.panel_hol_tol.AutoSize = true;
            this.panel_hol_tol.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.panel_hol_tol.Controls.Add(this.tb_hole_tol);
            this.panel_hol_tol.Controls.Add(this.act_hole_tol);
            this.panel_hol_tol.Location = new Point(0, 70);
            this.panel_hol_tol.Margin = new Padding(0);
            this.panel_hol_tol.Name = "panel_hol_tol";
            this.panel_hol_tol.Size = new Size(204, 23);
            this.panel_hol_tol.TabIndex = 99;
            // 
            // tb_hole_tol
            // 
            this.tb_hole_tol.ControlCheckName = "act_hole_tol";
            this.tb_hole_tol.DefaultValue = 0D;
            this.tb_hole_tol.Enob = 5;
            this.tb_hole_tol.Font = new Font("宋体", 9F);
            this.tb_hole_tol.Location = new Point(82, 1);
            this.tb_hole_tol.Margin = new Padding(1);
            this.tb_hole_tol.Min = 0D;
            this.tb_hole_tol.Name = "tb_hole_tol";
            this.tb_hole_tol.ParamName = "hole_tol";
            this.tb_hole_tol.Placeholder = "";
            this.tb_hole_tol.Size = new Size(121, 21);
            this.tb_hole_tol.TabIndex = 79;
            // 
            // act_hole_tol
            // 
            this.act_hole_tol.AutoSize = false;
            this.act_hole_tol.Checked = true;
            this.act_hole_tol.CheckState = CheckState.Checked;
            this.act_hole_tol.Location = new Point(2, 3);
            this.act_hole_tol.Name = "act_hole_tol";
            this.act_hole_tol.Placeholder = true;
            this.act_hole_tol.Size = new Size(72, 16);
            this.act_hole_tol.TabIndex = 78;
            this.act_hole_tol.TabStop = false;
            this.act_hole_tol.Text = "容差范围";
            // 
            // panel_made_type0
            // 
            this.panel_made_type0.AutoSize = true;
            this.panel_made_type0.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.panel_made_type0.Controls.Add(this.act_made_type0);
            this.panel_made_type0.Controls.Add(this.cbo_made_type0);
            this.panel_made_type0.Location = new Point(0, 93);
            this.panel_made_type0.Margin = new Padding(0);
            this.panel_made_type0.Name = "panel_made_type0";
            this.panel_made_type0.Size = new Size(204, 23);
            this.panel_made_type0.TabIndex = 98;
            // 
            // act_made_type0
            // 
            this.act_made_type0.AutoSize = false;
            this.act_made_type0.Checked = true;
            this.act_made_type0.CheckState = CheckState.Checked;
            this.act_made_type0.Location = new Point(2, 3);
            this.act_made_type0.Name = "act_made_type0";
            this.act_made_type0.Placeholder = true;
            this.act_made_type0.Size = new Size(78, 16);
            this.act_made_type0.TabIndex = 89;
            this.act_made_type0.TabStop = false;
            this.act_made_type0.Text = "工厂/工地";
            this.act_made_type0.UseVisualStyleBackColor = true;
            // 
            // cbo_made_type0
            // 
            this.cbo_made_type0.ControlCheckName = "act_made_type0";
            this.cbo_made_type0.Font = new Font("宋体", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.cbo_made_type0.FormattingEnabled = true;
            this.cbo_made_type0.Location = new Point(82, 1);
            this.cbo_made_type0.Margin = new Padding(1);
            this.cbo_made_type0.Name = "cbo_made_type0";
            this.cbo_made_type0.ParamName = PARAM_MADE_TYPE0;
            this.cbo_made_type0.Placeholder = null;
            this.cbo_made_type0.Size = new Size(121, 21);
            this.cbo_made_type0.TabIndex = 90;
            // 
            // panel_made_type1
            // 
            this.panel_made_type1.AutoSize = true;
            this.panel_made_type1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.panel_made_type1.Controls.Add(this.act_made_type1);
            this.panel_made_type1.Controls.Add(this.cbo_made_type1);
            this.panel_made_type1.Location = new Point(0, 116);
            this.panel_made_type1.Margin = new Padding(0);
            this.panel_made_type1.Name = "panel_made_type1";
            this.panel_made_type1.Size = new Size(204, 23);
            this.panel_made_type1.TabIndex = 100;
            // 
            // act_made_type1
            // 
            this.act_made_type1.AutoSize = false;
            this.act_made_type1.Checked = true;
            this.act_made_type1.CheckState = CheckState.Checked;
            this.act_made_type1.Enabled = false;
            this.act_made_type1.Location = new Point(2, 3);
            this.act_made_type1.Name = "act_made_type1";
            this.act_made_type1.Placeholder = true;
            this.act_made_type1.Size = new Size(78, 16);
            this.act_made_type1.TabIndex = 91;
            this.act_made_type1.TabStop = false;
            this.act_made_type1.Text = "工厂/工地";
            this.act_made_type1.UseVisualStyleBackColor = true;
            this.act_made_type1.Visible = false;
            // 
            // cbo_made_type1
            // 
            this.cbo_made_type1.ControlCheckName = "act_made_type1";
            this.cbo_made_type1.Enabled = false;
            this.cbo_made_type1.Font = new Font("宋体", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.cbo_made_type1.FormattingEnabled = true;
            this.cbo_made_type1.Location = new Point(82, 1);
            this.cbo_made_type1.Margin = new Padding(1);
            this.cbo_made_type1.Name = "cbo_made_type1";
            this.cbo_made_type1.ParamName = PARAM_MADE_TYPE1;
            this.cbo_made_type1.Placeholder = null;
            this.cbo_made_type1.Size = new Size(121, 21);
            this.cbo_made_type1.TabIndex = 92;
            this.cbo_made_type1.Visible = false;
            // 
            // BoltBasicPropertyPanel
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.BorderStyle = BorderStyle.FixedSingle;
            this.Controls.Add(this.flow_root_container);
            this.Margin = new Padding(4);
            this.Name = "BoltBasicPropertyPanel";
            this.Size = new Size(209, 143);
            this.flow_root_container.ResumeLayout(false);
            this.flow_root_container.PerformLayout();
            this.panel_bolt_standard.ResumeLayout(false);
            this.panel_bolt_size.ResumeLayout(false);
            this.panel_bolt_thread.ResumeLayout(false);
            this.panel_hol_tol.ResumeLayout(false);
            this.panel_hol_tol.PerformLayout();
            this.panel_made_type0.ResumeLayout(false);
            this.panel_made_type1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
