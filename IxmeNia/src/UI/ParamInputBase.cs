using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace IxmeNia.UI
{
    /// <summary>
    /// Text box bound to one named parameter. While the box is empty its placeholder is drawn in
    /// grey; leaving the box writes the parsed value back, so the text shows what GetParameter reads.
    /// </summary>
    public abstract class ParamInputBase : TextBox, IParamCtrl, IPlaceholderCtrl
    {
        private object m_placeholder;

        public string ParamName { get; set; } = "";

        public string ControlCheckName { get; set; } = "";

        public object Placeholder
        {
            get { return m_placeholder; }
            set { m_placeholder = value; Invalidate(); }
        }

        public void ClearPlaceholder()
        {
            Placeholder = null;
        }

        public abstract void SetParameter(object value);

        public abstract object GetParameter();

        public object GetParameter(List<Control> exclude, bool check)
        {
            return GetParameter();
        }

        public abstract void ClearParameter();

        /// <summary>
        /// Text drawn while the box is empty; null or "" draws nothing.
        /// </summary>
        protected virtual string PlaceholderText
        {
            get { return m_placeholder == null ? null : m_placeholder.ToString(); }
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            // WM_PAINT: the placeholder goes on top of the painted, empty box.
            if (m.Msg == 0x000F && TextLength == 0 && !string.IsNullOrEmpty(PlaceholderText))
            {
                using (var g = CreateGraphics())
                {
                    TextRenderer.DrawText(g, PlaceholderText, Font, ClientRectangle, SystemColors.GrayText,
                        TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPadding);
                }
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            if (TextLength > 0)
            {
                SetParameter(GetParameter());
            }
        }
    }
}
