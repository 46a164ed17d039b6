/*
 * Checks the parameter panels in one ParamFormBase built by Show. SetParameters and GetParameters
 * round-trip a DObject in which each panel's values sit in a nested DObject under its ParamName.
 * When control checks are enabled and honoured, unchecked controls drop their keys. Placeholders
 * stand in for cleared boxes. The bolt combos list standards and sizes from the engine. Every
 * image picker found by reflection is stepped through its keys.
 */
using System;
using System.Linq;
using IxmeNia.STC;
using IxmeNia.UI;
using IxmeNia.UI.Component;
using IxmeNia.Util;
using Xunit;
using static IxmeNia.Tests.SDK.Model;
using static IxmeNia.Tests.UI.Ui;

namespace IxmeNia.Tests.UI
{
    public class PanelTests
    {
        // A form binds each panel by its ParamName and the notch page's controls by theirs; every
        // weld key the native conversion knows can be picked.
        [Fact]
        public void PlateWeldAndNotch_GiveBackWhatTheyAreSet_PlaceholdersAndChecks()
        {
            Open();
            // ParamName is the key under which this panel's values are nested.
            var plate = new PlatePropertyPanel { ParamName = "plate" };
            var weld = new WeldPropertyPanel { ParamName = "weld" };
            var notch = new BeamNotchPage();
            var form = Show(plate, weld, notch);
            var p = PlatePropertyPanel.EmptyValue;
            p["thickness"] = 12.0;
            p["material"] = "Q355B";
            var w = WeldPropertyPanel.EmptyValue;
            w["size_up"] = 6.0;
            w["weld_type_up"] = 27;
            w["weld_contour_up"] = 5;
            w["weld_finish_up"] = 7;
            // Working on a clone keeps BuiltinDefaults itself unchanged.
            var values = BeamNotchPage.BuiltinDefaults.Clone();
            values["plate"] = p;
            values["weld"] = w;

            form.SetParameters(values);
            var got = form.GetParameters(null, null, false);
            Assert.All(values, kv => Assert.Equal(kv.Value, got[kv.Key]));
            var native = WeldPropertyPanel.ParseNativeProps(got.GetDObject("weld"));
            // The conversion maps the UI keys 5 and 7 to the native values 4 and 6, one lower
            // each.
            Assert.Equal(new object[] { (Define.WeldContour)4, (Define.WeldFinish)6 }, new[] { native["weld_contour_up"], native["weld_finish_up"] });

            form.EnableControlChecks(true);
            foreach (var name in new[] { "act_size", "act_weld_props", "act_notch_shape" }) Find<CheckBox>(form, name).Checked = false;
            // With checks honoured, act_size drops thickness but keeps material, act_weld_props
            // empties the weld object, and act_notch_shape drops notch_shape. notch_position has
            // no check turned off, so it stays 1.
            got = form.GetParameters(null, null, true);
            Assert.Equal(new[] { false, true }, new[] { "thickness", "material" }.Select(got.GetDObject("plate").ContainsKey));
            Assert.Empty(got.GetDObject("weld"));
            Assert.False(got.ContainsKey("notch_shape"));
            Assert.Equal(1, got["notch_position"]);

            form.ClearUI();
            form.SetPlaceholders(new DObject { { "plate", new DObject { { "thickness", 10.0 } } }, { "notch_size_x", 8.0 } });
            Assert.Equal(new object[] { 10.0, 8.0 }, new[] { Find<DoubleInput>(plate, "tb_thickness").Placeholder, Find<DoubleInput>(notch, "tb_notch_size_x").Placeholder });
            // A box showing only a placeholder reads back as double.MaxValue, not as the
            // placeholder value.
            Assert.Equal(double.MaxValue, form.GetParameters(null, null, false).GetDObject("plate")["thickness"]);
            form.Dispose();
        }

        static string[] Texts(KeyValueComboBox c) { return c.Items.Cast<object>().Select(i => i.ToString()).ToArray(); }

        // Standards and sizes come from the engine; the default entry names the document's
        // default, and a size the standard lacks is kept, marked as not found.
        [Fact]
        public void BoltPanelAndPickers_ListFromTheEngineAndGiveBackTheChoice()
        {
            Open();
            var bolt = new BoltBasicPropertyPanel { ParamName = "bolt" };
            var size = new BoltSizeComboBox { ParamName = "size", BoltStandard = "STUD" };
            var form = Show(bolt, size);
            form.ClearPlaceholders();
            var standard = Find<BoltStandardComboBox>(bolt, "cbo_bolt_standard");
            // The first entry names the document default, HS, in brackets; BoltStandard reports HS
            // as well.
            Assert.Equal(new[] { "默认[HS]", "HS", "A", "C", "STUD" }, Texts(standard));
            Assert.Equal("HS", bolt.BoltStandard);
            standard.SelectedKey = "A";
            // The change handler is called directly, so the panel takes up "A" as its standard.
            bolt.OnBoltStandardChanged(standard, EventArgs.Empty);

            form.SetParameters(new DObject { { "bolt", new DObject { { "bolt_size", 12.0 }, { "hole_tol", 2.0 }, { "made_type0", 1 } } } });
            Find<CheckBox>(bolt, "act_hole_tol").Checked = false;
            var got = form.GetParameters(null, null, true).GetDObject("bolt");
            // The unchecked hole tolerance is missing from the result and reads as null through
            // Get.
            Assert.Equal(new object[] { "A", 12.0, null, 1 }, new[] { "bolt_standard", "bolt_size", "hole_tol", "made_type0" }.Select(k => got.Get(k, null)));

            size.SelectedBoltSize = 14;
            // 14 is not among STUD's sizes. It is put first, marked not found, ahead of the
            // default entry and the standard's sizes.
            Assert.Equal(new[] { "14[not_found]", "默认", "13", "16", "19", "22", "25" }, Texts(size));
            form.Dispose();
        }

        // Each picture picker lists keys 0..n-1, one strip cell each, and draws the chosen cell;
        // advance mode and the line chamfer strips bring their own lists.
        [Fact]
        public void ImageCombos_ListTheirCellsAndGiveBackTheChosenKey()
        {
            // Counts only types that derive directly from ImageComboBoxBase in BeamEndCutCombo's
            // namespace. Adding such a type changes the expected 14.
            var combos = typeof(BeamEndCutCombo).Assembly.GetTypes().Where(t => t.BaseType == typeof(ImageComboBoxBase) && t.Namespace == typeof(BeamEndCutCombo).Namespace)
                .Select(t => (ImageComboBoxBase)Activator.CreateInstance(t)).ToList();
            Assert.Equal(14, combos.Count);
            combos.Add(new BeamEndCutCombo { EnableAdvanceMode = true });
            // These two variants list 6 and 5 cells.
            combos.Add(new ChamferCombo { DefaultChamferType = Define.CornerCutType.CltLine, ChamferPosition = Define.CornerPosition.CrnPtBottomRight });
            var form = Show(combos.ToArray());
            foreach (var c in combos)
                for (int i = 0; i < c.Items.Count; i++)
                {
                    c.SetParameter(i);
                    c.Refresh();
                    // Pumping draws the chosen cell, and Pump rethrows any failure from painting.
                    Pump();
                    Assert.Equal(i, c.GetParameter());
                }
            Assert.Equal(new[] { 6, 5 }, combos.Skip(14).Select(c => c.Items.Count));
            form.Dispose();
        }
    }
}
