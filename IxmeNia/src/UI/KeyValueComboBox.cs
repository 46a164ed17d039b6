/*
 * Keeps two lists: m_items is edited by AddItem, InsertItem and ClearItems, and UpdateItems copies
 * it into the visible Items in one batch. Selecting by key searches only the visible Items, while
 * SetItemText, ContainsKey and the placeholder search the pending list, so UpdateItems must run
 * before a new key can be selected. Every key comparison goes through KeyEquals, and each entry is
 * painted by the overridable DrawItem.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using IxmeNia.Localization;

namespace IxmeNia.UI
{
    /// <summary>
    /// Drop-down list of keyed entries. AddItem/InsertItem/ClearItems edit a pending list that
    /// UpdateItems puts on show. Keys match by value, so a stored number selects the enum entry of
    /// the same value. While nothing is selected the entry keyed by Placeholder is drawn in grey.
    /// </summary>
    public class KeyValueComboBox : ComboBox, IParamCtrl, IPlaceholderCtrl
    {
        protected class Item
        {
            public object Key;
            public string Text;
            /// <summary>
            /// -1 means no picture; only picture lists set it.
            /// </summary>
            public int Image = -1;

            public override string ToString() { return Text; }
        }

        protected readonly List<Item> m_items = new List<Item>();
        private object m_placeholder;

        public KeyValueComboBox()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            // Owner drawing routes both the list entries and the closed box through OnDrawItem,
            // which the placeholder needs.
            DrawMode = DrawMode.OwnerDrawFixed;
        }

        public string ParamName { get; set; } = "";

        public string ControlCheckName { get; set; } = "";

        public virtual object Placeholder
        {
            get { return m_placeholder; }
            set { m_placeholder = value; Invalidate(); }
        }

        public virtual void ClearPlaceholder()
        {
            Placeholder = null;
        }

        public void ClearItems()
        {
            m_items.Clear();
        }

        public void AddItem(object key, string text)
        {
            InsertItem(m_items.Count, key, text);
        }

        public void InsertItem(int index, object key, string text)
        {
            m_items.Insert(index, new Item { Key = key, Text = text });
        }

        public void SetItemText(object key, string text)
        {
            // Only the first entry with a matching key is renamed; an unknown key changes nothing.
            var item = m_items.Find(i => KeyEquals(i.Key, key));
            if (item == null) return;
            item.Text = text;
            Invalidate();
        }

        public bool ContainsKey(object key)
        {
            return m_items.Exists(i => KeyEquals(i.Key, key));
        }

        public void UpdateItems()
        {
            BeginUpdate();
            Items.Clear();
            Items.AddRange(m_items.ToArray());
            EndUpdate();
        }

        public object SelectedKey
        {
            get { var item = SelectedItem as Item; return item == null ? null : item.Key; }
            // An unknown or null key gives -1, which clears the selection.
            set { SelectedIndex = IndexOfKey(value); }
        }

        private int IndexOfKey(object key)
        {
            for (int i = 0; i < Items.Count; ++i)
            {
                if (KeyEquals(((Item)Items[i]).Key, key)) return i;
            }
            return -1;
        }

        private static bool KeyEquals(object a, object b)
        {
            if (Equals(a, b)) return true;
            // Example: the int 3 and an enum value of 3 both become 3.0 and match, but the string
            // "3" never matches 3.
            return a is IConvertible && b is IConvertible && !(a is string) && !(b is string)
                && Convert.ToDouble(a) == Convert.ToDouble(b);
        }

        /// <summary>
        /// Text of the "default" entry, with the default value in brackets unless it is 0 or "".
        /// </summary>
        protected static string DefaultItemText(object def)
        {
            var s = Convert.ToString(def, CultureInfo.InvariantCulture);
            // A null default also converts to "" here. Example: a default of 5 gives the local
            // word followed by [5].
            return s == "" || s == "0" ? Lang.Local("default") : Lang.Local("default") + "[" + s + "]";
        }

        public void SetParameter(object value)
        {
            SelectedKey = value;
        }

        public object GetParameter()
        {
            return SelectedKey;
        }

        public object GetParameter(List<Control> exclude, bool check)
        {
            return SelectedKey;
        }

        public void ClearParameter()
        {
            // A cleared list shows its first entry, the one its owner puts first as the default.
            SelectedIndex = Items.Count > 0 ? 0 : -1;
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            // An index of -1 is the closed box with nothing selected.
            var item = e.Index >= 0 && e.Index < Items.Count ? (Item)Items[e.Index] : null;
            var placeholder = item == null && m_placeholder != null;
            if (placeholder)
            {
                // The placeholder is looked up in the pending list, so it can name an entry that
                // is not yet shown.
                item = m_items.Find(i => KeyEquals(i.Key, m_placeholder));
            }
            if (item != null)
            {
                DrawItem(e, item, placeholder);
            }
            e.DrawFocusRectangle();
        }

        protected virtual void DrawItem(DrawItemEventArgs e, Item item, bool placeholder)
        {
            TextRenderer.DrawText(e.Graphics, item.Text, e.Font, e.Bounds, placeholder ? SystemColors.GrayText : e.ForeColor,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
        }
    }
}
