using System;
using System.Linq;
using System.Windows.Forms;
using IFWrapper;
using IxmeNia.STC.Object3D;
using UtilityPluginSample;
using Xunit;
using static IxmeNia.Tests.SDK.Model;
using OT = IxmeNia.STC.Define.ObjectType;

namespace IxmeNia.Tests.Plugin001
{
    public class UtilityPluginTests
    {
        [Fact]
        public void Explore()
        {
            Open();
            var plugin = new PluginMain();
            plugin.OnClick(null, EventArgs.Empty, Keys.None, null);
            Application.DoEvents();
            var form = Application.OpenForms.OfType<MainForm>().Single();
            Console.WriteLine("active after open: " + (Form.ActiveForm == form) + " focused " + form.Focused + " cf " + form.ContainsFocus);
            var other = new Form(); other.Show(); other.Activate(); Application.DoEvents();
            Console.WriteLine("active after other: " + (Form.ActiveForm == form) + " " + (Form.ActiveForm == other));
            plugin.OnClick(null, EventArgs.Empty, Keys.None, null);
            Application.DoEvents();
            Console.WriteLine("active after click2: " + (Form.ActiveForm == form) + " " + (Form.ActiveForm == other) + " cf " + form.ContainsFocus);
            var tbx = (IxmeNia.UI.DoubleInput)form.Controls["tb_x"]; var tby = form.Controls["tb_y"]; var btn = (Button)form.Controls["btn_create"];
            tbx.Focus(); Application.DoEvents();
            Console.WriteLine("tbx focused " + tbx.Focused + " active " + form.ActiveControl?.Name);
            tbx.Text = "abc"; btn.Focus(); Application.DoEvents();
            Console.WriteLine("after leave: '" + tbx.Text + "' active " + form.ActiveControl?.Name);
            form.ActiveControl = tbx; tbx.Text = "xyz"; form.ActiveControl = btn;
            Console.WriteLine("after ActiveControl: '" + tbx.Text + "'");
            other.Close(); form.Close();
        }
    }
}
