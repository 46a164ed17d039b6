/*
 * Drives the plug-in's properties form the way the CAD does, through PluginMain. Each test opens a
 * scene and shows the form with OnShowPluginPropsForm or OnShowInstancePropsForm. It then finds
 * controls by name, sets values and clicks the interactive bar's buttons. Finally it checks
 * runtime data, document data and the parts of components the registered Engine builds. Shown must
 * follow every show call, because it pumps messages and picks up the open form that the other
 * helpers and Dispose use.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ChangeProfileInnerPlate;
using IFWrapper;
using IxmeNia.STC.Object3D;
using IxmeNia.UI;
using IxmeNia.UI.Component;
using IxmeNia.Util;
using Xunit;
using static IxmeNia.Tests.SDK.Model;
using static IxmeNia.Tests.UI.Ui;
using CheckBox = IxmeNia.UI.CheckBox;

namespace IxmeNia.Tests.InnerPlateForms
{
    // The detail-component plug-in's properties form as the CAD opens it, through PluginMain.
    // Components sit on a 6 m box beam B400*300*12*16 (hollow 276 wide, 368 deep); the inner plate
    // is PL<t>*<368 - 2 * molten pool width>.
    public class FormTests : IDisposable
    {
        const string Box = "B400*300*12*16";
        // The engine runs the first registered detail-component plug-in; each test opens the form of a fresh one.
        static readonly PluginMain Engine = Register();
        /// <summary>
        /// xUnit makes a new class instance per test, so each test gets its own plugin. Values
        /// saved through it reach components built by Engine, as the first test shows.
        /// </summary>
        readonly PluginMain plugin = new PluginMain();
        /// <summary>
        /// Stays null until Shown runs, and Dispose skips it in that case.
        /// </summary>
        Form_PluginMain form;

        static PluginMain Register() { var p = new PluginMain(); WrapperInterface.RegisterPlugin(p); return p; }

        public void Dispose() { if (form != null) form.Dispose(); }

        /// <summary>
        /// Single throws unless exactly one Form_PluginMain is open after the pump, so a form left
        /// open by an earlier step fails the test here.
        /// </summary>
        void Shown(bool ok) { Assert.True(ok); Pump(); form = Application.OpenForms.OfType<Form_PluginMain>().Single(); }

        T C<T>(string name) where T : Control { return Find<T>(form, name); }

        ParamInteractiveBar Bar { get { return C<ParamInteractiveBar>("bar_interactive"); } }

        DetailComponent Place(double x)
        {
            // Each call adds a new 6 m beam at the same place. The component takes the runtime
            // data saved at that moment, which the instance test relies on to give two components
            // different values.
            var scene = Doc.FocusedScene;
            return scene.GetOrCreateDetailComponent(-1, Engine.Guid, P(x, 0, 0), scene.CreateSteelBeam(Box, P(0, 0, 0), P(6000, 0, 0)).Id, null);
        }

        static string Plate(DetailComponent c)
        {
            var plate = c.Children.OfType<SteelBeam>().Single(b => b.UsageInComp == "inner_plate");
            // Rounding Y to 2 places lets the plate's end points be compared as text.
            return plate.ProfileName + " y " + string.Join(" ", plate.CtrlPoints.Select(p => Math.Round(p.WorldPos.Y, 2)));
        }

        static string[] Texts(ComboBox box) { return box.Items.Cast<object>().Select(i => i.ToString()).ToArray(); }

        [Fact]
        public void PluginForm_ShowsRuntimeDataAndDefaults_OkApplyStore_CancelDoesNot()
        {
            Open();
            // Seeds the pool width, the upper stud settings, and the component code nested under
            // common_props.
            plugin.SaveRuntimeData(new DObject { { "param_molten_pool_width", 25.0 }, { "up_shear_stud_enabled", 1 }, { "up_shear_stud_standard", "A" },
                { "up_shear_stud_diameter", 20.0 }, { "up_shear_stud_length", 80.0 }, { "common_props", new DObject { { "comp_code", "N1" } } } });
            Shown(plugin.OnShowPluginPropsForm(null));
            DoubleInput pool = C<DoubleInput>("tb_molten_pool_width"), gap = C<DoubleInput>("tb_web_gap");
            Assert.Equal(25.0, pool.Value);
            Assert.Equal("N1", C<TextInput>("tb_compCode").Value);
            // Empty values: a blank box, the yes/no lists on key 0 (their default), the stud lists on "default".
            Assert.Equal("", gap.Text);
            Assert.Equal(new object[] { 1, 0, 0, "A", 20.0, 80.0, "", 0.0, 0.0 }, new[] { "cbo_up_shear_stud_enabled", "cbo_down_shear_stud_enabled",
                "cbo_grout_use_bolt_hole", "cbo_up_shear_stud_standard", "cbo_up_shear_stud_diameter", "cbo_up_shear_stud_length",
                "cbo_down_shear_stud_standard", "cbo_down_shear_stud_diameter", "cbo_down_shear_stud_length" }.Select(n => C<KeyValueComboBox>(n).SelectedKey));

            // Cancel hides the form and writes nothing, so the web gap never reaches the runtime
            // data.
            gap.Value = 5;
            Click(Bar.CancelButton);
            Assert.False(form.Visible);
            Assert.False(plugin.GetRuntimeData().ContainsKey("param_web_gap"));

            Shown(plugin.OnShowPluginPropsForm(null));
            Assert.Equal("", gap.Text);
            gap.Value = 5;
            // Apply stores the values and keeps the form open; OK below stores them and closes it.
            Click(Bar.ApplyButton);
            Assert.True(form.Visible);
            Assert.Equal(5.0, plugin.GetRuntimeData().GetDouble("param_web_gap"));
            pool.Value = 30;
            Click(Bar.OkButton);
            Assert.False(form.Visible);

            // A new component takes the stored values; the empty thickness takes the built-in 18.
            var c = Place(3000);
            Assert.Equal(30.0, c.UIProps.GetDouble("param_molten_pool_width"));
            Assert.Equal("N1", c.CompCode);
            // The plate is 368 - 2 * 30 = 308 wide, and its ends sit at ±(138 - 5), taking the web
            // gap 5 stored by Apply.
            Assert.Equal("PL18*308 y -133 133", Plate(c));
        }

        [Fact]
        public void PresetBar_SavesListsLoadsAndDeletesNamedValues()
        {
            Open();
            Shown(plugin.OnShowPluginPropsForm(null));
            var bar = C<ParamStoreBar>("bar_cfg");
            var names = bar.Controls[0].Controls.OfType<ComboBox>().Single();
            // Buttons are found by caption: save, load and delete.
            Func<string, Button> button = text => bar.Controls[0].Controls.OfType<Button>().Single(b => b.Text == text);
            var pool = C<DoubleInput>("tb_molten_pool_width");
            foreach (var v in new[] { 30, 40 })
            {
                pool.Value = v;
                bar.SelectedCfg = "P" + v;
                // Saves the current form values as document data under the name set in
                // SelectedCfg.
                Click(button("保存"));
            }
            Shown(plugin.OnShowPluginPropsForm(null));
            Assert.Equal(new[] { "P30", "P40" }, Texts(names));
            // Reopening lists both names but leaves the pool blank, so saving a preset does not
            // change the runtime data.
            Assert.Equal("", pool.Text);

            bar.SelectedCfg = "P30";
            Click(button("加载"));
            Assert.Equal(30.0, pool.Value);
            Click(button("删除"));
            Assert.Equal(new[] { "P40" }, Texts(names));
            // Delete removes the document data stored under ConfigPrefix plus the name.
            Assert.Null(plugin.GetDocumentData(plugin.ConfigPrefix + "P30"));
        }

        [Fact]
        public void InstanceForm_ShowsGetsAndModifiesTheSelection_RefusesLocked()
        {
            Open();
            plugin.SaveRuntimeData(new DObject { { "param_molten_pool_width", 25.0 } });
            var a = Place(2000);
            plugin.SaveRuntimeData(new DObject { { "param_molten_pool_width", 30.0 }, { "param_web_gap", 4.0 } });
            var b = Place(4000);

            Shown(plugin.OnShowInstancePropsForm(a, -1, null));
            DoubleInput pool = C<DoubleInput>("tb_molten_pool_width"), gap = C<DoubleInput>("tb_web_gap");
            Assert.Equal(25.0, pool.Value);
            Assert.Equal("", gap.Text);
            // A blank box shows the built-in default of 1 as its placeholder.
            Assert.Equal(1.0, gap.Placeholder);
            Assert.Equal(Box, C<TextInput>("tb_profile_name").Value);

            // With only b selected, Get loads b's stored values into the form.
            Native.setSceneCurs(new[] { b.Id }, 1);
            Click(Bar.GetButton);
            Assert.Equal(new[] { 30.0, 4 }, new[] { pool.Value, gap.Value });

            // Modify writes the checked values only, into every selected component, and rebuilds them.
            Native.setSceneCurs(new[] { a.Id, b.Id }, 2);
            pool.Value = 20;
            gap.Value = 9;
            // With the web gap unchecked, Modify leaves each gap as it was. Both plates become 368
            // - 2 * 20 = 328 wide, with ends at 138 - 1 = 137 for a and 138 - 4 = 134 for b.
            C<CheckBox>("chb_web_gap").Checked = false;
            Click(Bar.ModifyButton);
            Assert.Equal(new[] { 20.0, 20 }, new[] { a, b }.Select(c => c.UIProps.GetDouble("param_molten_pool_width")));
            Assert.Equal(new[] { "PL18*328 y -137 137", "PL18*328 y -134 134" }, new[] { a, b }.Select(Plate));

            // With the lock box set, one locked component in the selection refuses the whole change.
            a.Locked = true;
            // Flush passes the lock to the engine before Modify reads it.
            a.Flush();
            C<CheckBox>("chb_lock").Checked = true;
            pool.Value = 10;
            string message = null;
            // Modify shows a modal message box and does not return until it closes. The timer
            // ticks inside that modal loop, records the title of the first visible window that is
            // neither this form nor a ParamFormBase, and closes it.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != form && f.Visible && !(f is ParamFormBase));
                if (box != null) { message = box.Text; box.Close(); }
            };
            timer.Start();
            Click(Bar.ModifyButton);
            timer.Dispose();
            Assert.Equal("提示", message);
            Assert.Equal(new[] { 20.0, 20 }, new[] { a, b }.Select(c => c.UIProps.GetDouble("param_molten_pool_width")));
            // The refusal is all-or-nothing: a keeps its old value, and the unlocked b is neither
            // changed nor locked.
            Assert.False(b.Locked);
        }

        [Fact]
        public void Form_YesNoLists_CircularToggles_CheckSwitch_StudCascade()
        {
            Open();
            Shown(plugin.OnShowPluginPropsForm(null));
            Assert.Equal(new[] { "是", "否" }, Texts(C<KeyValueComboBox>("cbo_grout_use_cut_hole")));
            // The yes/no lists do not share an order: grout cut hole lists yes first, while slot
            // stud enabled lists no first.
            Assert.Equal(new[] { "否", "是" }, Texts(C<KeyValueComboBox>("cbo_slot_hole_shear_stud_enabled")));

            foreach (var face in new[] { "up", "down" })
            {
                var circular = C<KeyValueComboBox>("cbo_" + face + "_shear_stud_circular_array");
                foreach (var on in new[] { true, false })
                {
                    circular.SelectedKey = on ? 1 : 0;
                    // Pumping lets the change handlers run before the Enabled states are read.
                    // Circular arrays enable count and diameter and disable the X and Y gaps; grid
                    // arrays do the opposite.
                    Pump();
                    Assert.Equal(new[] { on, on, !on, !on }, new[] { "tb_{0}_shear_stud_count", "chb_{0}_shear_stud_circular_diameter",
                        "tb_{0}_shear_stud_gap_x", "chb_{0}_shear_stud_gap_y" }.Select(n => C<Control>(string.Format(n, face)).Enabled));
                }
            }

            // Find searches the whole control tree. The check-box button toggles every check: the
            // first click clears them all, the second sets them all.
            var checks = form.Controls.Find("chb_df_min", true).Concat(form.Controls.Find("act_lock", true)).Cast<CheckBox>().ToArray();
            Click(Bar.CheckBoxButton);
            Assert.DoesNotContain(checks, x => x.Checked);
            Click(Bar.CheckBoxButton);
            Assert.All(checks, x => Assert.True(x.Checked));

            // Standard -> size -> length, from the engine's bolt catalogue; 60 and 19 stand for "default".
            var standard = C<BoltStandardComboBox>("cbo_up_shear_stud_standard");
            var size = C<BoltSizeComboBox>("cbo_up_shear_stud_diameter");
            var length = C<BoltLengthComboBox>("cbo_up_shear_stud_length");
            // Skip(1) drops each list's leading "default" item.
            Assert.Equal(new[] { "HS", "A", "C", "STUD" }, Texts(standard).Skip(1));
            Assert.Equal(new[] { "13", "16", "19", "22", "25" }, Texts(size).Skip(1));
            standard.SelectedKey = "A";
            Pump();
            // Choosing standard A reloads the size list from that standard's catalogue entries.
            Assert.Equal(new[] { "12", "16", "20", "24", "30" }, Texts(size).Skip(1));
            size.SelectedKey = 16.0;
            Pump();
            Assert.Equal("A", length.BoltStandard);
            // Choosing size 16 hands standard A to the length list, which then holds 40 to 160 in
            // steps of 10 (Range(4, 13) gives 4..16).
            Assert.Equal(Enumerable.Range(4, 13).Select(i => (i * 10).ToString()), Texts(length).Skip(1));
        }
    }
}
