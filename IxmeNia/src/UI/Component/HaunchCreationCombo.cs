/*
 * Shows haunch creation choices as pictures in a designer-visible combo box. The constructor loads
 * it once with four entries (0 to 3) and selects entry 0.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

using IxmeNia.Properties;


namespace IxmeNia.UI.Component
{
    [ToolboxItem(true), ToolboxBitmap(typeof(ComboBox))]
    public class HaunchCreationCombo : ImageComboBoxBase
    {
        #region 构造&析构函数
        public HaunchCreationCombo()
        {
            InitializeCombo();
        }
        #endregion

        private void InitializeCombo()
        {
            SetComboDatas(Resources.cbo_haunch_creation_t1_b1_l1_r1_171x404,
                new Padding(1, 0, 1, 0), new Size(169, 101));
            ClearItems();
            AddItem(0, 0);
            AddItem(1, 1);
            AddItem(2, 2);
            AddItem(3, 3);
            UpdateItems();
            // This is set after UpdateItems, so entry 0 is already in the list.
            SelectedKey = 0;
        }

        #region 控件属性

        #endregion
        #region 重写方法

        #endregion
        #region 成员函数
        private void SetComboDatas(Image newImg, Padding newBorder, Size newItemSize)
        {
            m_img               = newImg;
            // Padding is a value type, so rebuilding it from its four sides stores the same value
            // that assigning newBorder would.
            m_imgBorder         = new Padding(newBorder.Left, newBorder.Top, 
                                                newBorder.Right, newBorder.Bottom);
            m_imgItemSize       = newItemSize;
            ItemHeight          = m_imgItemSize.Height;
            // The 169x101 items give a 193x109 control with ItemHeight 101.
            Size                = new Size(m_imgItemSize.Width + 24, m_imgItemSize.Height + 8);
        }
        #endregion
        #region 变量
        
        #endregion
    }
}
