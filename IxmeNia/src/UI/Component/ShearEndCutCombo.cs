/*
 * Presents three picture entries (0 to 2) for shear end cut in a designer-visible combo box. The
 * constructor sets it up once and selects entry 0.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

using IxmeNia.Properties;


namespace IxmeNia.UI.Component
{
    [ToolboxItem(true), ToolboxBitmap(typeof(ComboBox))]
    public class ShearEndCutCombo : ImageComboBoxBase
    {
        #region 构造&析构函数
        public ShearEndCutCombo()
        {
            InitializeCombo();
        }
        #endregion

        private void InitializeCombo()
        {
            // Padding is 1 on every side and the items are 75x41.
            SetComboDatas(Resources.cbo_shear_end_cut_t1_b1_l1_r1_77x125,
                    new Padding(1, 1, 1, 1), new Size(75, 41));
            ClearItems();
            AddItem(0, 0);
            AddItem(1, 1);
            AddItem(2, 2);
            UpdateItems();
            // This is set after UpdateItems, so entry 0 is already present.
            SelectedKey = 0;
        }

        #region 控件属性

        #endregion
        #region 重写方法

        #endregion
        #region 成员函数
        private void SetComboDatas(Image newImg, Padding newBorder, Size newItemSize)
        {
            m_img = newImg;
            m_imgBorder = newBorder;
            m_imgItemSize = newItemSize;
            ItemHeight = m_imgItemSize.Height;
            // The control comes out at 99x49 with ItemHeight 41.
            Size = new Size(m_imgItemSize.Width + 24, m_imgItemSize.Height + 8);
        }
        #endregion
        #region 变量

        #endregion
    }
}
