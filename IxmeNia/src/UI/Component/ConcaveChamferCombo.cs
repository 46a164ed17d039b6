/*
 * Offers concave chamfer choices as pictures in a designer-visible combo box, with eight picture
 * strips chosen by corner cut type and corner position. The constructor starts from CltLine at the
 * top-left corner, loads that strip with entries 0 to 4 and selects 0. Each property setter stores
 * its value and calls UpdateChamferResource. Its Select methods swap the strip and item size
 * through SetComboDatas and refill the five entries.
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
    public class ConcaveChamferCombo : ImageComboBoxBase
    {
        #region 构造&析构函数
        public ConcaveChamferCombo()
        {
            InitializeCombo();
        }
        #endregion
        private void InitializeCombo()
        {
            // The fields are assigned directly, so UpdateChamferResource is bypassed and
            // SelectTopLeftLine is called by hand to match them.
            m_defaultChamferType                = CornerCutType.CltLine;
            m_chamferPosition                   = CornerPosition.CrnPtTopLeft;
            SelectTopLeftLine();
            SelectedKey                         = 0;
        }

        #region 控件属性
        /// <summary>
        /// Unlike ChamferCombo, a cut type other than CltLine or ROUND keeps the current strip
        /// and items unchanged.
        /// </summary>
        public CornerCutType DefaultChamferType
        {
            get { return m_defaultChamferType; }
            set
            {
                // Every assignment reruns the strip choice, even when the value is unchanged.
                m_defaultChamferType = value;
                UpdateChamferResource();
            }
        }
        public CornerPosition ChamferPosition
        {
            get { return m_chamferPosition; }
            set
            {
                // Setting the position and then the type runs UpdateChamferResource twice. The
                // first run pairs the new position with the old type.
                m_chamferPosition = value;
                UpdateChamferResource();
            }
        }

        /// <summary>
        /// Unlike the ChamferCombo version, this method never assigns SelectedKey after rebuilding
        /// the list. Whatever selection state ClearItems and UpdateItems leave is kept.
        /// </summary>
        private void UpdateChamferResource()
        {
            // For example, CltLine at CrnPtBottomLeft calls SelectBottomLeftLine, which loads
            // 41x67 items and makes the control 65x75.
            if (m_defaultChamferType == CornerCutType.CltLine)
            {
                // A position outside the four cases leaves the current strip untouched.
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
            else if (m_defaultChamferType == CornerCutType.ROUND)
            {
                switch (m_chamferPosition)
                {
                    case CornerPosition.CrnPtTopLeft:
                        SelectTopLeftRound();
                        break;
                    case CornerPosition.CrnPtTopRight:
                        SelectTopRightRound();
                        break;
                    case CornerPosition.CrnPtBottomLeft:
                        SelectBottomLeftRound();
                        break;
                    case CornerPosition.CrnPtBottomRight:
                        SelectBottomRightRound();
                        break;
                }
            }
        }
        #endregion

        #region 成员函数
        /// <summary>
        /// The four line-strip methods differ only in the resource they load. All share 1-pixel
        /// padding, 41x67 items and entries 0 to 4.
        /// </summary>
        private void SelectTopLeftLine()
        {
            SetComboDatas(Resources.cbo_concave_chamfer_types_top_left_line,
                    new Padding(1, 1, 1, 1), new Size(41, 67));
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
            SetComboDatas(Resources.cbo_concave_chamfer_types_top_right_line,
                    new Padding(1, 1, 1, 1), new Size(41, 67));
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
            SetComboDatas(Resources.cbo_concave_chamfer_types_bottom_left_line,
                    new Padding(1, 1, 1, 1), new Size(41, 67));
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
            SetComboDatas(Resources.cbo_concave_chamfer_types_bottom_right_line,
                    new Padding(1, 1, 1, 1), new Size(41, 67));
            ClearItems();
            AddItem(0, 0);
            AddItem(1, 1);
            AddItem(2, 2);
            AddItem(3, 3);
            AddItem(4, 4);
            UpdateItems();
        }
        /// <summary>
        /// The round-strip methods share 33x43 items, the same padding and the same five entries.
        /// </summary>
        private void SelectTopLeftRound()
        {
            SetComboDatas(Resources.cbo_concave_chamfer_types_top_left_round,
                    new Padding(1, 1, 1, 1), new Size(33, 43));
            ClearItems();
            AddItem(0, 0);
            AddItem(1, 1);
            AddItem(2, 2);
            AddItem(3, 3);
            AddItem(4, 4);
            UpdateItems();
        }
        private void SelectTopRightRound()
        {
            SetComboDatas(Resources.cbo_concave_chamfer_types_top_right_round,
                    new Padding(1, 1, 1, 1), new Size(33, 43));
            ClearItems();
            AddItem(0, 0);
            AddItem(1, 1);
            AddItem(2, 2);
            AddItem(3, 3);
            AddItem(4, 4);
            UpdateItems();
        }
        private void SelectBottomLeftRound()
        {
            SetComboDatas(Resources.cbo_concave_chamfer_types_bottom_left_round,
                    new Padding(1, 1, 1, 1), new Size(33, 43));
            ClearItems();
            AddItem(0, 0);
            AddItem(1, 1);
            AddItem(2, 2);
            AddItem(3, 3);
            AddItem(4, 4);
            UpdateItems();
        }
        private void SelectBottomRightRound()
        {
            SetComboDatas(Resources.cbo_concave_chamfer_types_bottom_right_round,
                    new Padding(1, 1, 1, 1), new Size(33, 43));
            ClearItems();
            AddItem(0, 0);
            AddItem(1, 1);
            AddItem(2, 2);
            AddItem(3, 3);
            AddItem(4, 4);
            UpdateItems();
        }
        /// <summary>
        /// Size follows the current strip: item width plus 24 by item height plus 8, recomputed on
        /// each strip switch.
        /// </summary>
        private void SetComboDatas(Image newImg, Padding newBorder, Size newItemSize)
        {
            m_img = newImg;
            m_imgBorder = newBorder;
            m_imgItemSize = newItemSize;
            ItemHeight = m_imgItemSize.Height;
            Size = new Size(m_imgItemSize.Width + 24, m_imgItemSize.Height + 8);
        }
        #endregion
        #region 变量
        /// <summary>
        /// This holds the cut type that picks the strip family; only CltLine and ROUND change
        /// anything.
        /// </summary>
        private          CornerCutType      m_defaultChamferType;
        private          CornerPosition     m_chamferPosition;
        #endregion
    }

    /// <summary>
    /// Obsolete at error level makes any use of this type a compile error. The class only calls the
    /// ConcaveChamferCombo constructor.
    /// </summary>
    [Obsolete("此类已弃用，请使用ConcaveChamferCombo类代替", true)]
    public class ConcaveChamferComboBox : ConcaveChamferCombo
    {
        public ConcaveChamferComboBox() : base()
        {
            ;
        }
    }
}
