/*
 * Image-based combo box for choosing among six bolt-shape items: the constructor gives the base
 * class an image resource with its border and item size, adds items 0 to 5, and selects key 0.
 */
using IxmeNia.Properties;
using System.ComponentModel;
using System.Drawing;

namespace IxmeNia.UI.Component
{
    [ToolboxItem(true)]
    [ToolboxBitmap(typeof(System.Windows.Forms.ComboBox))]
    public class BoltShapeCombo : ImageComboBoxBase
    {
        public BoltShapeCombo() : base()
        {
            InitializeCombo();
        }

        private void InitializeCombo()
        {
            SetComboDatas(Resources.cbo_bolt_shape_t1_b1_l1_r1_81x220, new System.Windows.Forms.Padding(1, 1, 1, 1), new System.Drawing.Size(79, 36));
            ClearItems();
            AddItem(0, 0);
            AddItem(1, 1);
            AddItem(2, 2);
            AddItem(3, 3);
            AddItem(4, 4);
            AddItem(5, 5);
            UpdateItems();

            //默认选项
            SelectedKey = 0;
        }

        private void SetComboDatas(System.Drawing.Image newImg, System.Windows.Forms.Padding newBorder, System.Drawing.Size newItemSize)
        {
            this.m_img = newImg;
            this.m_imgBorder = new System.Windows.Forms.Padding(newBorder.Left, newBorder.Top, newBorder.Right, newBorder.Bottom);
            this.m_imgItemSize = newItemSize;
            // Each list row is made as tall as one item in the image.
            ItemHeight = m_imgItemSize.Height;
            // The control is sized around one item: 79 + 24 = 103 wide and 36 + 8 = 44 high.
            this.Size = new System.Drawing.Size(m_imgItemSize.Width + 24, m_imgItemSize.Height + 8);
        }
    }
}
