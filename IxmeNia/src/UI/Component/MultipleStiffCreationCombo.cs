/*
 * Presents four picture entries (0 to 3) from the multi stiff creation strip in a designer-visible
 * combo box. The constructor loads the strip once and selects entry 0.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

using IxmeNia.Properties;



namespace IxmeNia.UI.Component
{
    [ToolboxItem(true), ToolboxBitmap(typeof(ComboBox))]
    public class MultipleStiffCreationCombo : ImageComboBoxBase
    {
        #region 构造&析构函数
        public MultipleStiffCreationCombo()
        {
            InitializeCombo();
        }
        #endregion

        private void InitializeCombo()
        {
            // Padding is 1 on the left, top and right, but 0 at the bottom.
            SetComboDatas(Resources.cbo_multi_stiff_creation_t1_b1_l1_r1_95x321,
                            new Padding(1, 1, 1, 0), new Size(93, 80));
            ClearItems();
            AddItem(0, 0);
            AddItem(1, 1);
            AddItem(2, 2);
            AddItem(3, 3);
            UpdateItems();
            // This is set after UpdateItems, so entry 0 exists in the rebuilt list.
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
            // The 93x80 items give a 117x88 control with ItemHeight 80.
            Size = new Size(m_imgItemSize.Width + 24, m_imgItemSize.Height + 8);
        }
        #endregion
        #region 变量

        #endregion
    }
}
