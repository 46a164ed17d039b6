/*
 * Drives the material browser opened modally from the plate panel's button. WhileModal runs the
 * checks inside the dialog while the panel's click is still blocked in it. On OK, the panel's
 * material box takes the name of the material selected last.
 */
using System.Linq;
using System.Windows.Forms;
using IxmeNia.UI;
using IxmeNia.UI.Component;
using Xunit;
using static IxmeNia.Tests.SDK.Model;
using static IxmeNia.Tests.UI.Ui;

namespace IxmeNia.Tests.UI
{
    public class MaterialTests
    {
        /// <summary>
        /// Gives only the direct children's texts; deeper nodes are not included.
        /// </summary>
        static string[] Texts(TreeNodeCollection nodes) { return nodes.Cast<TreeNode>().Select(n => n.Text).ToArray(); }

        // The plate panel's "..." opens the browser on its material; the browser lists the engine's
        // materials by type, filters by name, makes, copies, deletes and renames materials, keeps
        // edits on the property page, and hands back the one picked.
        [Fact]
        public void PlatePanelMaterialButton_BrowsesEditsAndTakesThePickedMaterial()
        {
            Open();
            var plate = new PlatePropertyPanel();
            var form = Show(plate);
            var material = Find<TextInput>(plate, "tb_material");
            // Preset, so the browser opens with Q355B selected.
            material.Value = "Q355B";
            WhileModal<MaterialExplorerDialog>(() => Click(Find<Button>(plate, "btn_material")), dlg =>
            {
                var tree = All(dlg).OfType<TreeView>().Single();
                Assert.Equal(new[] { "钢", "混凝土", "钢筋", "钢筋网", "木材", "其它" }, Texts(tree.Nodes));
                var steel = tree.Nodes[0];
                Assert.Equal(new[] { "Q235B", "Q355B", "SN490B", "SN490YB" }, Texts(steel.Nodes));
                Assert.Equal("Q355B", tree.SelectedNode.Text);
                // The page shows the engine's values, in the document's units.
                Assert.Equal(new[] { 7850, 7850, 206000, 0.3, 1.2e-5 }, new[] { "profile_density", "plate_density", "modulus_of_elasticity",
                    "poissons_ratio", "thermal_dilatation" }.Select(k => double.Parse(Find<DoubleInput>(dlg, "tb_" + k).Text, System.Globalization.CultureInfo.InvariantCulture)));

                var filter = All(dlg).OfType<TextBox>().Single(t => t.Dock == DockStyle.Top);
                // "*" matches any run and "?" one character, without regard to case. "sn*y?"
                // matches SN490YB but not SN490B, and type nodes with no match drop out.
                filter.Text = "sn*y?";
                Assert.Equal(new[] { "钢" }, Texts(tree.Nodes));
                Assert.Equal(new[] { "SN490YB" }, Texts(steel.Nodes));
                // Clearing the filter brings back the full tree before the menu actions.
                filter.Text = "";

                var menu = tree.SelectedNode.ContextMenuStrip.Items;
                // Item 0 makes a new grade and item 1 copies the selected one, leaving the copy
                // selected. Item 2 then deletes that copy.
                menu[0].PerformClick();
                menu[1].PerformClick();
                Assert.Equal("新材质等级副本", tree.SelectedNode.Text);
                menu[2].PerformClick();
                var made = steel.Nodes.Cast<TreeNode>().Single(n => n.Text == "新材质等级");
                made.BeginEdit();
                // The label editor is the tree's only TextBox. The surrounding spaces are trimmed,
                // so the node becomes "Q390".
                All(tree).OfType<TextBox>().Single().Text = " Q390 ";
                made.EndEdit(false);
                // Sorted, because the new node's place in the list is not what is checked here.
                Assert.Equal(new[] { "Q235B", "Q355B", "Q390", "SN490B", "SN490YB" }, Texts(steel.Nodes).OrderBy(t => t));

                var density = Find<DoubleInput>(dlg, "tb_profile_density");
                density.Value = 7800;
                tree.SelectedNode = steel.Nodes[0];
                // Each material keeps its own unsaved edit: going away and back shows 7850 for
                // Q235B and 7800 again for the new grade.
                Assert.Equal(7850.0, density.Value);
                tree.SelectedNode = made;
                Assert.Equal(7800.0, density.Value);
                // The new grade is still selected, so OK hands back Q390.
                dlg.DialogResult = DialogResult.OK;
            });
            Assert.Equal("Q390", material.Value);
            form.Dispose();
        }
    }
}
