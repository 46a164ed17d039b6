/*
 * Offers chamfer shape choices as pictures in a designer-visible combo box, where the picture
 * strip depends on a corner cut type and a corner position. The constructor starts from NONE at
 * the top-left corner, loads that strip with five entries and selects 0. Assigning
 * DefaultChamferType or ChamferPosition stores the value and calls UpdateChamferResource. That
 * method picks one of eight Select methods; each swaps the strip and item size through
 * SetComboDatas and refills entries 0 to 4. The type chooses the family (CltLine or any other
 * type) and the position chooses the corner.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using static IxmeNia.STC.Define;

using IxmeNia.Properties;

using IxmeNia.UI;

namespace IxmeNia.UI.Component
{
    [ToolboxItem(true), ToolboxBitmap(typeof(ComboBox))]
    public class ChamferCombo : ImageComboBoxBase
    {
        #region 构造&析构函数
        public ChamferCombo()
        {
            InitializeCombo();
        }
        #endregion
        private void InitializeCombo()
        {
            // The fields are set directly rather than through the properties, so
            // UpdateChamferResource does not run. Instead, SelectTopLeftNone is called by hand to
            // load the strip that matches these two values.
            m_defaultChamferType = CornerCutType.NONE;
            m_chamferPosition    = CornerPosition.CrnPtTopLeft;
            SelectTopLeftNone();
            SelectedKey = 0;
        }

        #region 控件属性
        /// <summary>
        /// DefaultValue matches the constructor's starting value, so the designer does not write
        /// NONE into form code.
        /// </summary>
        [DefaultValue(CornerCutType.NONE)]
        public CornerCutType DefaultChamferType
        {
            get { return m_defaultChamferType; }
            set    
            { 
                m_defaultChamferType = value;
                UpdateChamferResource();
            }
        }
        [DefaultValue(CornerPosition.CrnPtTopLeft)]
        public CornerPosition ChamferPosition
        {
            get { return m_chamferPosition; }
            set
            {
                // This uses the same reload path as the type setter. Setting both properties
                // therefore rebuilds the list twice, and the first rebuild pairs the new value
                // with the old value of the other field.
                m_chamferPosition = value;
                UpdateChamferResource();
            }
        }

        private void UpdateChamferResource()
        {
            // Only CltLine selects the line strips. NONE and every other cut type fall to the else
            // branch and get the none strips; for example, any non-CltLine type at
            // CrnPtBottomRight loads the bottom right none strip.
            if (m_defaultChamferType == CornerCutType.CltLine)
            {
                // A position outside the four named cases matches no branch. The previous strip
                // and items stay in place, but SelectedKey is still reset below.
                switch (m_chamferPosition)
                {
                    case CornerPosition.CrnPtTopLeft:
                        SelectTopLeftLine();
                        break;
                    case CornerPosition.CrnPtTopRight:
                        SelectTopRightLine();
                        break;
                    case CornerPosition.CrnPtBottomLeft:
                        SelectBottomLeftLine();
                        break;
                    case CornerPosition.CrnPtBottomRight:
                        SelectBottomRightLine();
                        break;
                }
            }
            else
            {
                switch (m_chamferPosition)
                {
                    case CornerPosition.CrnPtTopLeft:
                        SelectTopLeftNone();
                        break;
                    case CornerPosition.CrnPtTopRight:
                        SelectTopRightNone();
                        break;
                    case CornerPosition.CrnPtBottomLeft:
                        SelectBottomLeftNone();
                        break;
                    case CornerPosition.CrnPtBottomRight:
                        SelectBottomRightNone();
                        break;
                }
            }
            
            // This runs after every rebuild, so the selection points at entry 0 of the new list.
            SelectedKey = 0;
        }
        #endregion

        #region 重写方法

        #endregion
        #region 成员函数
        /// <summary>
        /// The four none-strip methods share 37x59 items, 1-pixel padding and five entries, and
        /// differ only in the resource. The control is therefore 61x67 at any corner.
        /// </summary>
        private void SelectTopLeftNone()
        {
            SetComboDatas(Resources.cbo_chamfer_types_top_left_none,
                    new Padding(1, 1, 1, 1), new Size(37, 59));
            ClearItems();
            AddItem(0, 0);
            AddItem(1, 1);
            AddItem(2, 2);
            AddItem(3, 3);
            AddItem(4, 4);
            UpdateItems();
        }
        private void SelectTopRightNone()
        {
            SetComboDatas(Resources.cbo_chamfer_types_top_right_none,
                    new Padding(1, 1, 1, 1), new Size(37, 59));
            ClearItems();
            AddItem(0, 0);
            AddItem(1, 1);
            AddItem(2, 2);
            AddItem(3, 3);
            AddItem(4, 4);
            UpdateItems();
        }
        private void SelectBottomLeftNone()
        {
            SetComboDatas(Resources.cbo_chamfer_types_bottom_left_none,
                    new Padding(1, 1, 1, 1), new Size(37, 59));
            ClearItems();
            AddItem(0, 0);
            AddItem(1, 1);
            AddItem(2, 2);
            AddItem(3, 3);
            AddItem(4, 4);
            UpdateItems();
        }
        private void SelectBottomRightNone()
        {
            SetComboDatas(Resources.cbo_chamfer_types_bottom_right_none,
                    new Padding(1, 1, 1, 1), new Size(37, 59));
            ClearItems();
            AddItem(0, 0);
            AddItem(1, 1);
            AddItem(2, 2);
            AddItem(3, 3);
            AddItem(4, 4);
            UpdateItems();
        }

        /// <summary>
        /// The line strips use taller 38x87 items, so switching the type to CltLine resizes the
        /// control to 62x95 and sets ItemHeight to 87.
        /// </summary>
        private void SelectTopLeftLine()
        {
            SetComboDatas(Resources.cbo_chamfer_types_top_left_line_t1_b1_l1_r1_40x439,
                    new Padding(1, 1, 1, 1), new Size(38, 87));
            ClearItems();
            AddItem(0, 0);
            AddItem(1, 1);
            AddItem(2, 2);
            AddItem(3, 3);
            AddItem(4, 4);
            UpdateItems();
        }

        private void SelectTopRightLine()
        {
            SetComboDatas(Resources.cbo_chamfer_types_top_right_line_t1_b1_l1_r1_40x438,
                    new Padding(1, 1, 1, 1), new Size(38, 87));
            ClearItems();
            AddItem(0, 0);
            AddItem(1, 1);
            AddItem(2, 2);
            AddItem(3, 3);
            AddItem(4, 4);
            UpdateItems();
        }
        private void SelectBottomLeftLine()
        {
            SetComboDatas(Resources.cbo_chamfer_types_bottom_left_line_t1_b1_l1_r1_40x439,
                    new Padding(1, 1, 1, 1), new Size(38, 87));
            ClearItems();
            AddItem(0, 0);
            AddItem(1, 1);
            AddItem(2, 2);
            AddItem(3, 3);
            AddItem(4, 4);
            UpdateItems();
        }
        private void SelectBottomRightLine()
        {
            SetComboDatas(Resources.cbo_chamfer_types_bottom_right_line_t1_b1_l1_r1_40x439,
                    new Padding(1, 1, 1, 1), new Size(38, 87));
            ClearItems();
            AddItem(0, 0);
            AddItem(1, 1);
            AddItem(2, 2);
            AddItem(3, 3);
            AddItem(4, 4);
            UpdateItems();
        }
        /// <summary>
        /// Size is assigned on every strip switch, so a size set in the designer is replaced
        /// whenever the type or position changes.
        /// </summary>
        private void SetComboDatas(Image newImg, Padding newBorder, Size newItemSize)
        {
            m_img = newImg;
            m_imgBorder = newBorder;
            m_imgItemSize = newItemSize;
            ItemHeight  = m_imgItemSize.Height;
            Size        = new Size(m_imgItemSize.Width + 24, m_imgItemSize.Height + 8);
        }
        #endregion
        #region 变量
        private CornerCutType m_defaultChamferType;
        private CornerPosition m_chamferPosition;
        #endregion
    }

    /// <summary>
    /// Obsolete with error set to true makes any reference to this type fail to compile. The class
    /// only forwards to the ChamferCombo constructor.
    /// </summary>
    [Obsolete("此类已弃用，请使用ChamferCombo类代替", true)]
    public class ChamferComboBox : ChamferCombo
    {
        public ChamferComboBox() : base()
        {
            ;
        }
    }
}
