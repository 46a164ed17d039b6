/*
 * Shows beam end web cut choices as pictures in a designer-visible combo box. The constructor
 * loads it once with three entries (0 to 2) and selects entry 0.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

using IxmeNia.Properties;


namespace IxmeNia.UI.Component
{
    [ToolboxItem(true), ToolboxBitmap(typeof(ComboBox))]
    public class BeamEndWebCombo : ImageComboBoxBase
    {
        #region 构造&析构函数
        public BeamEndWebCombo()
        {
            InitializeCombo();
        }
        #endregion

        private void InitializeCombo()
        {
            // Top and bottom padding are 0 here, unlike the flange cut combo, which uses 1 pixel
            // on every side.
            SetComboDatas(Resources.cbo_beam_end_web_cut_t1_b1_l1_r1_83x111,
                        new Padding(1, 0, 1, 0), new Size(81, 37));
                
            ClearItems();
            AddItem(0, 0);
            AddItem(1, 1);
            AddItem(2, 2);
            UpdateItems();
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
            // The 81x37 items give a 105x45 control with ItemHeight 37.
            Size = new Size(m_imgItemSize.Width + 24, m_imgItemSize.Height + 8);
        }
        #endregion
        #region 变量

        #endregion
    }
}
