/*
 * Shows beam end cut choices as pictures in a designer-visible combo box built on
 * ImageComboBoxBase. The constructor passes the picture resource, its padding and the item size to
 * SetComboDatas, then adds entries 0 to 3 and selects 0. EnableAdvanceMode rebuilds that list,
 * adding two more entries when it is true.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

using IxmeNia.Properties;


namespace IxmeNia.UI.Component
{
    /// <summary>
    /// ToolboxItem(true) lets the Windows Forms designer offer the control in its toolbox, and
    /// ToolboxBitmap borrows the standard ComboBox icon.
    /// </summary>
    [ToolboxItem(true), ToolboxBitmap(typeof(ComboBox))]
    public class BeamEndCutCombo : ImageComboBoxBase
    {
        #region 构造&析构函数
        public BeamEndCutCombo()
        {
            InitializeCombo();
        }
        #endregion

        private void InitializeCombo()
        {   
            //设置前端B连接属性时包含arch和both值
            //优化后连接和前端I连接中不包含arch值
            SetComboDatas(Resources.cbo_beam_end_cut_t1_b1_l1_r1_81x224,
                new Padding(1, 1, 1, 1), new Size(79, 37));
            ClearItems();
            AddItem(0, 0);
            AddItem(1, 1);
            AddItem(2, 2);
            AddItem(3, 3);
            UpdateItems();
            SelectedKey = 0;
        }

        #region 控件属性
        [DefaultValue(false)]
        public Boolean EnableAdvanceMode
        {
            set
            {
                // Every assignment clears and refills the list and resets SelectedKey to 0, even
                // when the value is unchanged, so the current choice is lost. True gives six
                // entries (0 to 5) and false gives four.
                m_enableAdvanceMode = value;
                ClearItems();
                AddItem(0, 0);
                AddItem(1, 1);
                AddItem(2, 2);
                AddItem(3, 3);
                if(m_enableAdvanceMode)
                {
                    AddItem(4, 4);
                    AddItem(5, 5);
                }
                UpdateItems();
                SelectedKey = 0;
            }
            get
            {
                return m_enableAdvanceMode;
            }
        }

        #endregion
        #region 重写方法

        #endregion
        #region 成员函数
        private void SetComboDatas(Image newImg, Padding newBorder, Size newItemSize)
        {
            m_img               = newImg;
            m_imgBorder         = newBorder;
            m_imgItemSize       = newItemSize;
            ItemHeight          = m_imgItemSize.Height;
            // The control is sized from one item: item width plus 24 and item height plus 8. The
            // 79x37 items here give a 103x45 control with ItemHeight 37.
            Size                = new Size(m_imgItemSize.Width + 24, m_imgItemSize.Height + 8);
        }
        #endregion
        #region 变量
        private Boolean m_enableAdvanceMode;
        #endregion
    }
}
