using System.Drawing;
using System.Windows.Forms;

namespace IxmeNia.UI
{
    /// <summary>
    /// Drop-down list whose entries are pictures: cell n of the vertical strip m_img, which has a
    /// border of m_imgBorder around cells of m_imgItemSize stacked top to bottom.
    /// </summary>
    public class ImageComboBoxBase : KeyValueComboBox
    {
        protected Image m_img;
        protected Padding m_imgBorder;
        protected Size m_imgItemSize;

        public void AddItem(int key, int imageIndex)
        {
            m_items.Add(new Item { Key = key, Text = key.ToString(), Image = imageIndex });
        }

        protected override void DrawItem(DrawItemEventArgs e, Item item, bool placeholder)
        {
            if (m_img == null || item.Image < 0) return;
            var cell = m_imgItemSize;
            var src = new Rectangle(m_imgBorder.Left, m_imgBorder.Top + item.Image * cell.Height, cell.Width, cell.Height);
            var dest = new Rectangle(e.Bounds.X + 1, e.Bounds.Y + (e.Bounds.Height - cell.Height) / 2, cell.Width, cell.Height);
            e.Graphics.DrawImage(m_img, dest, src, GraphicsUnit.Pixel);
        }
    }

    /// <summary>
    /// Picture drop-down whose strip and cell geometry are set from outside.
    /// </summary>
    public class ImageComboBox : ImageComboBoxBase
    {
        public Image Image
        {
            get { return m_img; }
            set { m_img = value; Invalidate(); }
        }

        public Padding ImageBorder
        {
            get { return m_imgBorder; }
            set { m_imgBorder = value; Invalidate(); }
        }

        public Size ImageItemSize
        {
            get { return m_imgItemSize; }
            set { m_imgItemSize = value; Invalidate(); }
        }

        /// <summary>
        /// Adds count entries: keys from startKey, pictures from cell startImage on.
        /// </summary>
        public void AddIntegerItems(int startKey, int startImage, int count)
        {
            for (int i = 0; i < count; ++i)
            {
                AddItem(startKey + i, startImage + i);
            }
        }
    }
}
