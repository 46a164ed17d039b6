/*
 * Drives the sample utility plug-in in the host's order. IsUtilityValid depends on an open
 * document, and OnClick opens one MainForm or brings the existing one forward. Each press of
 * btn_create adds a column beam at the typed X and Y. Each test gets its own PluginMain, and
 * Dispose closes every open form afterwards.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using IFWrapper;
using IxmeNia.STC.Object3D;
using IxmeNia.UI;
using UtilityPluginSample;
using Xunit;
using static IxmeNia.Tests.SDK.Model;
using OT = IxmeNia.STC.Define.ObjectType;

namespace IxmeNia.Tests.UtilityPlugin
{
    /// <summary>The utility plug-in's jobs as the host joins them: IsUtilityValid, then OnClick, then the window's button.</summary>
    public class UtilityPluginTests : IDisposable
    {
        readonly PluginMain plugin = new PluginMain();

        public void Dispose()
        {
            // Copied to an array first, because closing a form removes it from OpenForms during
            // the loop.
            foreach (var f in Application.OpenForms.OfType<Form>().ToArray()) f.Close();
        }

        MainForm Click()
        {
            plugin.OnClick(null, EventArgs.Empty, Keys.None, null);
            Application.DoEvents();
            // Single fails if a click opened a second window.
            return Application.OpenForms.OfType<MainForm>().Single();
        }

        // Types into a box as a user does: focus it, enter the text, move on to the button.
        static void Type(MainForm form, string name, string text)
        {
            var box = (DoubleInput)form.Controls[name];
            box.Focus();
            box.Text = text;
            // Moving focus away makes the box commit its text, as leaving it does for a user.
            form.Controls["btn_create"].Focus();
            Application.DoEvents();
        }

        [Fact]
        public void ValidOnlyWithADocumentOpen()
        {
            WrapperInterface.Start();
            // The engine is started and its document closed, so IsUtilityValid sees no open
            // document.
            WrapperInterface.CloseDocument();
            Assert.False(plugin.IsUtilityValid());
            Open();
            Assert.True(plugin.IsUtilityValid());
        }

        [Fact]
        public void ClickOpensOneWindowAndBringsItForward()
        {
            Open();
            var form = Click();
            var other = new Form();
            other.Show();
            Application.DoEvents();
            // The other form took focus, so the next click has to bring the window forward.
            Assert.False(form.ContainsFocus);
            Assert.Same(form, Click());
            Assert.True(form.ContainsFocus);
            form.Close();
            Application.DoEvents();
            // Closing disposes the window, so the following click has to make a new one.
            Assert.True(form.IsDisposed);
            Assert.NotSame(form, Click());
        }

        [Fact]
        public void CreateMakesAColumnPerPress()
        {
            var scene = Open();
            var form = Click();
            var create = (Button)form.Controls["btn_create"];
            Type(form, "tb_x", "1000");
            Type(form, "tb_y", "2000");
            create.PerformClick();
            // Text that does not parse reads as the box's DefaultValue (0), which leaving the box writes back.
            Type(form, "tb_y", "2k");
            Assert.Equal("0", form.Controls["tb_y"].Text);
            create.PerformClick();
            var beams = scene.GetObjectIds(OT.SteelBeam).Select(id => (SteelBeam)scene.GetObject(id));
            // Both beams are PL200*200 columns from z=0 to 3000. The second has y=0 from the
            // unparsable entry.
            Assert.Equal(new[] {
                "PL200*200 (1000, 2000, 0) (1000, 2000, 3000)",
                "PL200*200 (1000, 0, 0) (1000, 0, 3000)" },
                beams.Select(b => b.ProfileName + " " + string.Join(" ", b.CtrlPoints.Select(p => string.Format(CultureInfo.InvariantCulture,
                    "({0}, {1}, {2})", p.WorldPos.X, p.WorldPos.Y, p.WorldPos.Z)))));
        }
    }
}
