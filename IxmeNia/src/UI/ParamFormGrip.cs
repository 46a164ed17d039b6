/*
 * Provides a status strip that is hidden from the designer toolbox and has a transparent
 * background. It draws through a shared renderer that skips the border. In design mode it answers
 * one window message with -1 before the base handler runs.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace IxmeNia.UI
{
    [ToolboxItem(false)]
    public class ParamFormGrip: StatusStrip
    {
        /// <summary>
        /// A single static renderer holds no state and is shared by every instance.
        /// </summary>
        private static readonly ParaFormGripRenderer m_renderer = new ParaFormGripRenderer();

        public ParamFormGrip()
        {
            this.Renderer = m_renderer;
            BackColor = Color.Transparent;
        }
        protected override void WndProc(ref Message m)
        {
            if (DesignMode && m.Msg == 0x84)
            {
                // Setting the result and returning skips base.WndProc for this message, but only
                // in the designer.
                m.Result = (IntPtr)(-1);
                return;
            }
            base.WndProc(ref m);
        }

    }

    internal class ParaFormGripRenderer : ToolStripSystemRenderer
    {
        public ParaFormGripRenderer() { }
        /// <summary>
        /// Leaving this override empty suppresses the border only. All other drawing still comes
        /// from the system renderer.
        /// </summary>
        protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
        {
            // Remove Border
        }
    }
}
