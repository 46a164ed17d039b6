/*
 * A user control whose layout comes entirely from its InitializeComponent call.
 */
using System.Windows.Forms;

namespace IxmeNia.UI.Component.Composite
{
    public partial class PanelTest : UserControl
    {
        public PanelTest()
        {
            InitializeComponent();
        }
    }
}
