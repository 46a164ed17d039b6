/*
 * Lays out a panel of plate parameters (thickness, width and height, part and assembly number
 * prefix and start, material, name), where each group sits behind a check box and can be switched
 * off through an Enable…Controls property. Setting any of these properties re-runs UpdateLayout
 * (EnableHeaderControls only on a change). UpdateLayout first runs UpdateVisibility, which sets
 * Visible and Enabled on each control. It then packs the enabled groups left to right, moves the
 * input row under or above the caption row, and resizes the panel. The gaps it keeps are measured
 * once from the designer positions by InitializeLayout. EmptyValue supplies a parameter object
 * with a placeholder for each name.
 */
using IxmeNia.Properties;
using IxmeNia.Util;
using System;
using System.ComponentModel;
using IxmeNia.UI.Component;
using System.Windows.Forms;

namespace IxmeNia.UI.Component
{
    public partial class PlatePropertyPanel : ParamPanelBase
    {
        /// <summary>
        /// Each string matches a ParamName given to an input in the designer, so renaming a key
        /// means changing it in both places.
        /// </summary>
        public static class ParamNames
        {
            public const string Thickness = "thickness";
            public const string Width = "width";
            public const string Heigth = "height";
            public const string NoPrefix = "no_prefix";
            public const string NoStartPostfix = "no_start_postfix";
            public const string AssNoPrefix = "ass_no_prefix";
            public const string AssNoStartPostfix = "ass_no_start_postfix";
            public const string Material = "material";
            public const string Name = "name";
        }

        /// <summary>
        /// The header label auto-sizes, so new text can change its width and every later group has
        /// to move.
        /// </summary>
        [DefaultValue("板属性")]
        public string HeaderName
        {
            get
            {
                return lbl_header.Text;
            }
            set
            {
                lbl_header.Text = value;
                UpdateLayout();
            }
        }

        /// <summary>
        /// Unlike the other switches, this setter skips the relayout when the value is unchanged.
        /// </summary>
        private bool m_enableHeader = true;
        [DefaultValue(true)]
        public bool EnableHeaderControls
        {
            get
            {
                return m_enableHeader;
            }
            set
            {
                if(m_enableHeader != value)
                {
                    m_enableHeader = value;
                    UpdateLayout();
                }
            }
        }

        /// <summary>
        /// Off by default, which hides the caption labels and moves the input row up to the panel's
        /// top border.
        /// </summary>
        private bool m_enableTitle = false;
        [DefaultValue(false)]
        public bool EnableTitleControls
        {
            get
            {
                return m_enableTitle;
            }
            set
            {
                m_enableTitle = value;
                UpdateLayout();
            }
        }

        /// <summary>
        /// Group switch for thickness, width and height; the three switches below only take effect
        /// while this one is on.
        /// </summary>
        private bool m_enableSize = true;
        [DefaultValue(true)]
        public bool EnableSizeControls
        {
            get
            {
                return m_enableSize;
            }
            set
            {
                m_enableSize = value;
                UpdateLayout();
            }
        }

        private bool m_enableThickness = true;
        [DefaultValue(true)]
        public bool EnableThicknessControls
        {
            get
            {
                return m_enableThickness;
            }
            set
            {
                m_enableThickness = value;
                UpdateLayout();
            }
        }

        private bool m_enableWidth = true;
        [DefaultValue(true)]
        public bool EnableWidthControls
        {
            get
            {
                return m_enableWidth;
            }
            set
            {
                m_enableWidth = value;
                UpdateLayout();
            }
        }

        private bool m_enableHeight = true;
        [DefaultValue(true)]
        public bool EnableHeightControls
        {
            get
            {
                return m_enableHeight;
            }
            set
            {
                m_enableHeight = value;
                UpdateLayout();
            }
        }
        

        /// <summary>
        /// Also gates the assembly-number row, which shows only when both this and
        /// EnableAssemblyNumberControls are on.
        /// </summary>
        private bool m_enableNumber = true;
        [DefaultValue(true)]
        public bool EnableNumberControls
        {
            get
            {
                return m_enableNumber;
            }
            set
            {
                m_enableNumber = value;
                UpdateLayout();
            }
        }
        
        /// <summary>
        /// Off by default, so the panel normally has one input row; turning it on adds a row under
        /// the part-number inputs and makes the panel taller.
        /// </summary>
        private bool m_enableAssemblyNumber = false;
        [DefaultValue(false)]
        public bool EnableAssemblyNumberControls
        {
            get
            {
                return m_enableAssemblyNumber;
            }
            set
            {
                m_enableAssemblyNumber = value;
                UpdateLayout();
            }
        }

        private bool m_enableMaterial = true;
        [DefaultValue(true)]
        public bool EnableMaterialControls
        {
            get
            {
                return m_enableMaterial;
            }
            set
            {
                m_enableMaterial = value;
                UpdateLayout();
            }
        }

        private bool m_enableName = true;
        [DefaultValue(true)]
        public bool EnableNameControls
        {
            get
            {
                return m_enableName;
            }
            set
            {
                m_enableName = value;
                UpdateLayout();
            }
        }
        /// <summary>
        /// Distances measured from the designer layout: the panel border on each side, the vertical
        /// gaps between rows, and the horizontal gap before each group or box. UpdateLayout
        /// reapplies them whichever groups are hidden.
        /// </summary>
        Padding m_panelBorder;
        private int m_secondLineMargin;
        private int m_thirdLineMargin;
        private int m_sizeMargin;
        private int m_numberMargin;
        private int m_materialMargin;
        private int m_nameMargin;
        private int m_thicknessMargin;
        private int m_widthMargin;
        private int m_heightMargin;

        /// <summary>
        /// InitializeLayout must run after InitializeComponent and before any relayout, because it
        /// reads the gaps from the designer positions, which no longer hold once controls have been
        /// moved.
        /// </summary>
        public PlatePropertyPanel()
        {
            InitializeComponent();
            InitializeLayout();
        }

        private void InitializeLayout()
        {
            // The top border comes from the caption row and the bottom border from the assembly
            // row, the lowest row in the designer.
            m_panelBorder.Top = lbl_no_prefix.Location.Y;
            m_panelBorder.Bottom = this.Height - tb_ass_no_prefix.Bottom;

            m_panelBorder.Left = lbl_header.Location.X;
            m_panelBorder.Right = this.Width - tb_name.Right;

            // With the designer sizes: caption bottom 14 to input top 17 gives 3, and input bottom
            // 38 to assembly-row top 39 gives 1.
            m_secondLineMargin = tb_no_prefix.Top - lbl_no_prefix.Bottom;
            m_thirdLineMargin = tb_ass_no_prefix.Top - tb_no_prefix.Bottom;
            
            // Each margin is the gap from one group's last control to the next group's first, e.g.
            // m_numberMargin = 245 − (178 + 46) = 21 between the height box and the part-number
            // check box.
            m_sizeMargin = act_size.Left - lbl_header.Right;
            m_numberMargin = act_part_number.Left - tb_height.Right;
            m_materialMargin = act_material.Left - tb_no_start.Right;
            m_nameMargin = act_name.Left - btn_material.Right;

            // Gaps between the three size boxes, e.g. 126 − (74 + 46) = 6 before the width box.
            m_thicknessMargin = tb_thickness.Left - act_size.Right;
            m_widthMargin = tb_width.Left - tb_thickness.Right;
            m_heightMargin = tb_height.Left - tb_width.Right;

            UpdateLayout();
        }

        /// <summary>
        /// Built on first read with double.MaxValue for the three size keys and empty strings for
        /// the rest, kept in the static field, and each read returns its Clone() rather than the
        /// cached object.
        /// </summary>
        private static DObject m_emptyValue = null;
        public static DObject EmptyValue
        {
            get
            {
                if(m_emptyValue == null)
                {
                    DObject emptyValue = new DObject();
                    emptyValue.Add(ParamNames.Thickness, double.MaxValue);
                    emptyValue.Add(ParamNames.Width, double.MaxValue);
                    emptyValue.Add(ParamNames.Heigth, double.MaxValue);
                    emptyValue.Add(ParamNames.NoPrefix, "");
                    emptyValue.Add(ParamNames.NoStartPostfix, "");
                    emptyValue.Add(ParamNames.AssNoPrefix, "");
                    emptyValue.Add(ParamNames.AssNoStartPostfix, "");
                    emptyValue.Add(ParamNames.Material, "");
                    emptyValue.Add(ParamNames.Name, "");
                    m_emptyValue = emptyValue;
                }
                return m_emptyValue.Clone();
            }
        }

        /// <summary>
        /// Works in two passes. Horizontally, verticleZeroPoint tracks the right edge of the last
        /// placed control, each enabled group starts its margin after it, and lineMaxRight records
        /// the right edge used for the panel width. Vertically, the input row is placed under the
        /// captions or at the top border, and the assembly row below it. Moves are computed from
        /// the controls' current positions, so repeated calls give the same layout.
        /// </summary>
        public void UpdateLayout()
        {
            // Must come first: the placement below tests each control's Enabled, which
            // UpdateVisibility sets from the m_enable flags.
            UpdateVisibility();

            int lineMaxRight = 0; //最右边的控件
            int originLeft, originRight;
            int verticleZeroPoint = 0;
            if (lbl_header.Enabled)
            {
                lbl_header.Left = verticleZeroPoint + m_panelBorder.Left;
                verticleZeroPoint = originRight = lbl_header.Right;
                lineMaxRight = originRight;
            }

            if (act_size.Enabled)
            {
                // Zero means nothing has been placed yet, so the group starts at the left border.
                if(verticleZeroPoint > 0)
                {
                    act_size.Left = verticleZeroPoint + m_sizeMargin;
                }
                else
                {
                    act_size.Left = m_panelBorder.Left;
                }
                verticleZeroPoint = act_size.Right;
                lineMaxRight = act_size.Right;

                if (tb_thickness.Enabled)
                {
                    // The old left is kept so the caption moves by the same distance as its box
                    // and stays aligned above it.
                    originLeft = tb_thickness.Left;
                    tb_thickness.Left = verticleZeroPoint + m_thicknessMargin;
                    lbl_thickness.Left += tb_thickness.Left - originLeft;
                    verticleZeroPoint = tb_thickness.Right;
                    lineMaxRight = tb_thickness.Right;
                }
                if (tb_width.Enabled)
                {
                    originLeft = tb_width.Left;
                    tb_width.Left = verticleZeroPoint + m_widthMargin;
                    lbl_width.Left += tb_width.Left - originLeft;
                    verticleZeroPoint = tb_width.Right;
                    lineMaxRight = tb_width.Right;
                }
                if (tb_height.Enabled)
                {
                    originLeft = tb_height.Left;
                    tb_height.Left = verticleZeroPoint + m_heightMargin;
                    lbl_height.Left += tb_height.Left - originLeft;
                    verticleZeroPoint = tb_height.Right;
                    lineMaxRight = tb_height.Right;
                }
            }

            // Later groups move as a block by delta = target left − current left. With all size
            // boxes at their designer positions: verticleZeroPoint 224, target 224 + 21 = 245,
            // current 245, so delta is 0. The assembly-row controls take the same delta so they
            // stay under the part-number inputs, even while hidden.
            int delta;
            if (act_part_number.Enabled)
            {
                delta = 0;
                if (verticleZeroPoint > 0)
                {
                    delta = verticleZeroPoint + m_numberMargin - act_part_number.Left;
                }
                else
                {
                    delta = m_panelBorder.Left - act_part_number.Left;
                }

                lbl_no_prefix.Left += delta;
                lbl_no_start.Left += delta;
                act_part_number.Left += delta;
                tb_no_prefix.Left += delta;
                tb_no_start.Left += delta;

                act_ass_number.Left += delta;
                tb_ass_no_prefix.Left += delta;
                tb_ass_no_start.Left += delta;

                verticleZeroPoint = tb_no_start.Right;
                lineMaxRight = tb_no_start.Right;
            }

            if (act_material.Enabled)
            {
                delta = 0;
                if (verticleZeroPoint > 0)
                {
                    delta = verticleZeroPoint + m_materialMargin - act_material.Left;
                }
                else
                {
                    delta = m_panelBorder.Left - act_material.Left;
                }
                lbl_material.Left += delta;
                act_material.Left += delta;
                tb_material.Left += delta;
                btn_material.Left += delta;

                verticleZeroPoint = btn_material.Right;
                lineMaxRight = btn_material.Right;
            }

            // Last group on the line, so verticleZeroPoint is not advanced.
            if (act_name.Enabled)
            {
                delta = 0;
                if (verticleZeroPoint > 0)
                {
                    delta = verticleZeroPoint + m_nameMargin - act_name.Left;
                }
                else
                {
                    delta = m_panelBorder.Left - act_name.Left;
                }
                lbl_name.Left += delta;
                act_name.Left += delta;
                tb_name.Left += delta;

                lineMaxRight = tb_name.Right;
            }

            originRight = 0;

            // originBottom is the caption row's bottom only when captions are shown; otherwise it
            // stays 0 and the input row rises to the top border.
            int originBottom = 0;
            if (m_enableTitle)
            {
                originBottom = lbl_no_prefix.Bottom;
                originRight = lbl_no_prefix.Bottom;
            }

            // With designer values and captions on: 14 + 3 − 17 = 0, no move. With captions off: 2
            // − 17 = −15, so the row rises by 15; turning captions back on gives 14 + 3 − 2 = 15,
            // which restores it.
            int deltaY = 0;
            if (originBottom > 0)
            {
                deltaY = originBottom + m_secondLineMargin - tb_no_prefix.Top;
            }
            else
            {
                deltaY = m_panelBorder.Top - tb_no_prefix.Top;
            }

            // Only the header and the first-row inputs move; the caption labels keep their Top,
            // and the assembly row is handled below.
            foreach (Control subControl in new Control[] { lbl_header, act_size, tb_thickness, tb_width, tb_height, act_part_number,
                                                          tb_no_prefix,tb_no_start,
                                                          act_material,tb_material,btn_material,
                                                          act_name,tb_name})
            {
                subControl.Top += deltaY;
            }

            // From here originRight holds the bottom edge of the lowest shown row, which sets the
            // panel height.
            originBottom = tb_no_prefix.Bottom;
            originRight = tb_no_prefix.Bottom;
            
            // When the assembly row is off, its controls are left where they are and the height
            // ends at the first input row.
            if (m_enableAssemblyNumber)
            {
                deltaY = originBottom + m_thirdLineMargin - tb_ass_no_prefix.Top;
                act_ass_number.Top += deltaY;
                tb_ass_no_prefix.Top += deltaY;
                tb_ass_no_start.Top += deltaY;

                originRight = tb_ass_no_prefix.Bottom;
            }
            // The panel fits its content: the right edge from the horizontal pass and the lowest
            // row's bottom, each plus the designer border; with nothing enabled the width is just
            // the right border.
            this.Width = lineMaxRight + m_panelBorder.Right;
            this.Height = originRight + m_panelBorder.Bottom;
        }

        /// <summary>
        /// Each input needs its own switch and its group switch, and captions also need
        /// EnableTitleControls. act_size shows only if the size group is on and at least one of
        /// thickness, width and height is.
        /// </summary>
        private void UpdateVisibility()
        {
            SetControlActivation(lbl_header, m_enableHeader);
            SetControlActivation(act_size, m_enableSize && (m_enableThickness||m_enableWidth||m_enableHeight));
            bool enableThickness, enableWidth, enableHeight;
            enableThickness = m_enableSize && m_enableThickness;
            enableWidth = m_enableSize && m_enableWidth;
            enableHeight = m_enableSize && m_enableHeight;
            SetControlActivation(tb_thickness, enableThickness);
            SetControlActivation(tb_width, enableWidth);
            SetControlActivation(tb_height, enableHeight);
            SetControlActivation(lbl_thickness, m_enableTitle && enableThickness);
            SetControlActivation(lbl_width, m_enableTitle && enableWidth);
            SetControlActivation(lbl_height, m_enableTitle && enableHeight);

            SetControlActivation(act_part_number, m_enableNumber);
            SetControlActivation(tb_no_prefix, m_enableNumber);
            SetControlActivation(tb_no_start, m_enableNumber);

            SetControlActivation(act_ass_number, m_enableNumber && m_enableAssemblyNumber);
            SetControlActivation(tb_ass_no_prefix, m_enableNumber && m_enableAssemblyNumber);
            SetControlActivation(tb_ass_no_start, m_enableNumber && m_enableAssemblyNumber);

            SetControlActivation(lbl_no_prefix, m_enableTitle && m_enableNumber);
            SetControlActivation(lbl_no_start, m_enableTitle && m_enableNumber);

            SetControlActivation(act_material, m_enableMaterial);
            SetControlActivation(tb_material, m_enableMaterial);
            SetControlActivation(btn_material, m_enableMaterial);
            SetControlActivation(lbl_material, m_enableTitle && m_enableMaterial);

            SetControlActivation(act_name, m_enableName);
            SetControlActivation(tb_name, m_enableName);
            SetControlActivation(lbl_name, m_enableTitle && m_enableName);
        }

        /// <summary>
        /// UpdateLayout reads Enabled to decide whether a control takes space, so both flags are
        /// set together.
        /// </summary>
        private void SetControlActivation(Control subControl, bool bActiavted)
        {
            subControl.Visible = bActiavted;
            subControl.Enabled = bActiavted;
        }


        /// <summary>
        /// Opens the material dialog with the current material and writes its selection back only
        /// on OK; any other result leaves the text as it was.
        /// </summary>
        private void btn_material_Click(object sender, EventArgs e)
        {
            MaterialExplorerDialog explorerDlg = new MaterialExplorerDialog();
            if(explorerDlg.ShowModal(tb_material.Value) == System.Windows.Forms.DialogResult.OK)
            {
                tb_material.Value = explorerDlg.SelectedMaterial;
            }
        }

    }
}
