/*
 * Presents five picture entries (0 to 4) for shear orientation in a designer-visible combo box.
 * The constructor sets it up once and selects entry 0.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

using IxmeNia.Properties;


namespace IxmeNia.UI.Component
{
    [ToolboxItem(true), ToolboxBitmap(typeof(ComboBox))]
    public class ShearOrientationCombo : ImageComboBoxBase
    {
        #region 构造&析构函数
        public ShearOrientationCombo()
        {
            InitializeCombo();
        }
        #endregion

        private void InitializeCombo()
        {

            // This uses the same 74x37 item size and five entries as the bolt orientation combo,
            // but with 1-pixel padding on all sides and its own strip.
            SetComboDatas(Resources.cbo_shear_orientation_t1_b1_l1_r1_76x187,
                    new Padding(1, 1, 1, 1), new Size(74, 37));
                 
            ClearItems();
            AddItem(0, 0);
            AddItem(1, 1);
            AddItem(2, 2);
            AddItem(3, 3);
            AddItem(4, 4);
            UpdateItems();
            // This is set after the rebuild, so entry 0 exists.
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
            // Padding is a value type, so this copy equals storing newBorder directly.
            m_imgBorder = new Padding(newBorder.Left, newBorder.Top,
                                                newBorder.Right, newBorder.Bottom);
            m_imgItemSize = newItemSize;
            ItemHeight = m_imgItemSize.Height;
            // The 74x37 items give a 98x45 control with ItemHeight 37.
            Size = new Size(m_imgItemSize.Width + 24, m_imgItemSize.Height + 8);
        }
        #endregion
        #region 变量

        #endregion
    }
}
