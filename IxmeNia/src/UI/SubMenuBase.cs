using System;
using System.Drawing;
using System.Windows.Forms;

namespace IxmeNia.UI
{
    /// <summary>
    /// Context menu that subclasses fill with their own commands.
    /// </summary>
    public class SubMenuBase : ContextMenuStrip
    {
        protected void AddItems(params ToolStripItem[] items)
        {
            Items.AddRange(items);
        }

        protected ToolStripItem NewItem(string text, EventHandler onClick, Image image = null)
        {
            return new ToolStripMenuItem(text, image, onClick);
        }
    }
}
