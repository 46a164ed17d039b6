using System.Drawing;
using System.Windows.Forms;
using IFWrapper;
using IxmeNia.Util;

namespace IxmeNia.UI
{
    /// <summary>
    /// Material browser: the engine's materials by type with a wildcard name filter, where new,
    /// copy, delete (context menus) and rename (edit a name in place) are offered, beside the
    /// selected material's property page. Double-clicking a material or OK picks it.
    /// </summary>
    public class MaterialExplorerDialog : Form
    {
        private readonly MtrlTree m_tree = new MtrlTree(true);
        private readonly MtrlPropsPage m_page = new MtrlPropsPage();

        public MaterialExplorerDialog()
        {
            Text = "材质";
            ClientSize = new Size(660, 380);
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;

            m_tree.propsPage = m_page;
            m_tree.onSelectChange = (oldNode, newNode) => m_page.node = WithEngineValues(newNode as MtrlTree_Mtrl);
            m_tree.nodeMouseDoubleClick = e => { if (e.Node is MtrlTree_Mtrl) DialogResult = DialogResult.OK; };
            m_tree.LabelEdit = true;
            m_tree.BeforeLabelEdit += (s, e) => e.CancelEdit = !(e.Node is MtrlTree_Mtrl);
            m_tree.AfterLabelEdit += (s, e) =>
            {
                // The tree renames the node itself, or keeps the old name if the new one is taken.
                e.CancelEdit = true;
                if (e.Label != null) m_tree.renameMtrl((MtrlTree_Mtrl)e.Node, e.Label.Trim());
            };

            var filter = new TextBox { Dock = DockStyle.Top };
            filter.TextChanged += (s, e) => m_tree.filter = filter.Text;
            var split = new SplitContainer { Dock = DockStyle.Fill, FixedPanel = FixedPanel.Panel1 };
            split.Panel1.Controls.Add(m_tree);
            split.Panel1.Controls.Add(filter);
            split.Panel2.Controls.Add(m_page);

            var ok = new Button { Text = "确定", DialogResult = DialogResult.OK };
            var cancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 32 };
            buttons.Controls.AddRange(new Control[] { cancel, ok });
            AcceptButton = ok;
            CancelButton = cancel;

            Controls.Add(split);
            Controls.Add(buttons);
            split.SplitterDistance = 220;
        }

        // The tree lists the engine's materials by name and type only: a material's values are
        // read from the engine when it is first shown, and leave it unmodified.
        private static MtrlTree_Mtrl WithEngineValues(MtrlTree_Mtrl node)
        {
            if (node == null || node.modified || node.props.ContainsKey("profile_density")) return node;
            var values = new DObject();
            foreach (var key in new[] { "alias_name1", "alias_name2", "alias_name3", "profile_density", "plate_density",
                "modulus_of_elasticity", "poissons_ratio", "thermal_dilatation" })
            {
                values[key] = Native.materialProp(node.name, key);
            }
            node.modify(values);
            node.modified = false;
            return node;
        }

        /// <summary>
        /// The material picked, or "" when none is.
        /// </summary>
        public string SelectedMaterial
        {
            get { return m_tree.selectedMtrl; }
        }

        /// <summary>
        /// Loads the materials, selects current and shows the dialog modally.
        /// </summary>
        public DialogResult ShowModal(string current)
        {
            m_tree.reset();
            m_page.updateDispUnitEnob();
            m_tree.selectedMtrl = current;
            return ShowDialog();
        }
    }
}
