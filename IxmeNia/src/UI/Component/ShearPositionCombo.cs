/*
 * Presents five picture entries (0 to 4) from the shear away side strip in a designer-visible
 * combo box. The constructor sets it up once and selects entry 0.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

using IxmeNia.Properties;


namespace IxmeNia.UI.Component
{
    [ToolboxItem(true), ToolboxBitmap(typeof(ComboBox))]
    public class ShearPositionCombo : ImageComboBoxBase
    {
        #region 构造&析构函数
        public ShearPositionCombo()
        {
            InitializeCombo();
        }
        #endregion

        private void InitializeCombo()
        {
            // These are the largest items among the shear combos, 133x79, with 1-pixel padding all
            // round.
            SetComboDatas(Resources.cbo_shear_away_side_t1_b1_l1_r1_135x399,
                    new Padding(1, 1, 1, 1), new Size(133, 79));
            ClearItems();
            AddItem(0, 0);
            AddItem(1, 1);
            AddItem(2, 2);
            AddItem(3, 3);
            AddItem(4, 4);
            UpdateItems();
            // This is set last, once the rebuilt list holds entry 0.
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
            m_imgBorder = new Padding(newBorder.Left, newBorder.Top,
                                                newBorder.Right, newBorder.Bottom);
            m_imgItemSize = newItemSize;
            ItemHeight = m_imgItemSize.Height;
            // The 133x79 items give a 157x87 control with ItemHeight 79.
            Size = new Size(m_imgItemSize.Width + 24, m_imgItemSize.Height + 8);
        }
        #endregion
        #region 变量

        #endregion
    }
}
