/*
 * Drives the plug-in property forms, the detail common panel, the form pool and the resize grip on
 * the test thread, using Find, Click, Show and Pump from Ui. The connection and custom tests
 * follow one path. ShowPluginProps fills the form from runtime data, and Apply or OK writes it
 * back. An instance is then made and selected with Native.setSceneCurs. Get loads the selection's
 * values into the form, and Modify writes the form back to the selection. Control checks decide
 * which values Modify carries.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using Form = System.Windows.Forms.Form;
using IFWrapper;
using IxmeNia.STC;
using IxmeNia.STC.Object3D;
using IxmeNia.STC.Plugins;
using IxmeNia.UI;
using IxmeNia.UI.Component;
using IxmeNia.Util;
using Xunit;
using static IxmeNia.Tests.SDK.Model;
using static IxmeNia.Tests.UI.Ui;

namespace IxmeNia.Tests.UI
{
    public class FormTests
    {
        // The node code goes under comp_code, the key the connection model reads and writes.
        [Fact]
        public void ConnectionForm_ShowsStoresGetsAndModifiesTheSelection()
        {
            var scene = Open();
            var plugin = ConnectionPlugin.It;
            // The rotation sits in the nested common_props object; the form shows it in
            // tb_compRotAnglX.
            plugin.SaveRuntimeData(new DObject { { "plate_t", 12.0 }, { "common_props", new DObject { { "comp_rot_anglx", 30.0 } } } });
            var form = new ConnectionForm();
            form.ShowPluginProps();
            DoubleInput t = Find<DoubleInput>(form, "tb_plate_t"), rot = Find<DoubleInput>(form, "tb_compRotAnglX");
            var code = Find<TextInput>(form, "tb_compCode");
            Assert.Equal(new[] { 12.0, 30 }, new[] { t.Value, rot.Value });

            t.Value = 16;
            code.Value = "J1";
            // Apply stores values and leaves the form shown, while OK stores them and hides it.
            Click(form.Bar.ApplyButton);
            Assert.True(form.Visible);
            Assert.Equal(16.0, plugin.GetRuntimeData().GetDouble("plate_t"));
            Assert.Equal("J1", plugin.GetRuntimeData().GetDObject("common_props").GetString("comp_code"));
            Click(form.Bar.OkButton);
            Assert.False(form.Visible);

            // The main beam runs along X, and the sub beam crosses it at x=2000.
            var creator = new ConnectionComponentCreator { MainId = scene.CreateSteelBeam(H, P(0, 0, 0), P(4000, 0, 0)).Id };
            creator.AddSubId(scene.CreateSteelBeam(H, P(2000, 0, 0), P(2000, 3000, 0)).Id);
            var inst = (ConnectionComponent)creator.CreateComponent(plugin.Guid);
            inst.CommonProps = new DObject { { "comp_code", "J7" }, { "comp_rot_anglx", 45.0 } };
            inst.ModifyUIProps(new DObject { { "plate_t", 20.0 } });
            inst.Refresh();
            // Makes the instance the scene's only selection (count 1), which Get and Modify act
            // on.
            Native.setSceneCurs(new[] { inst.Id }, 1);
            form.ShowPluginProps();
            Click(form.Bar.GetButton);
            // Get replaces the runtime values (16 and 30) with the instance's values (20 and 45).
            Assert.Equal(new[] { 20.0, 45 }, new[] { t.Value, rot.Value });
            Assert.Equal("J7", code.Value);

            t.Value = 25;
            rot.Value = 10;
            code.Value = "J9";
            // With this check off, Modify leaves the rotation out. RotationX keeps 45 while
            // plate_t and the code take their new values.
            Find<CheckBox>(form, "act_compRotAnglX").Checked = false;
            Click(form.Bar.ModifyButton);
            Assert.Equal(25.0, inst.UIProps.GetDouble("plate_t"));
            Assert.Equal(45.0, inst.RotationX);
            Assert.Equal("J9", inst.CompCode);
            form.Dispose();
        }

        [Fact]
        public void CustomForm_ShowsStoresGetsAndModifiesTheSelection()
        {
            var scene = Open();
            var plugin = CustomPlugin.It;
            plugin.SaveRuntimeData(new DObject { { "plate_t", 12.0 } });
            var form = new CustomForm();
            form.ShowPluginProps();
            var t = Find<DoubleInput>(form, "tb_plate_t");
            Assert.Equal(12.0, t.Value);
            t.Value = 16;
            Click(form.Bar.OkButton);
            Assert.False(form.Visible);
            Assert.Equal(16.0, plugin.GetRuntimeData().GetDouble("plate_t"));

            var creator = new CustomComponentCreator();
            creator.AddTargetIds(new List<long> { scene.CreateSteelBeam(H, P(0, 0, 0), P(4000, 0, 0)).Id });
            // Two instances, but only the first gets plate_t 20.
            var insts = new[] { creator.CreateComponent(plugin.Guid), creator.CreateComponent(plugin.Guid) };
            insts[0].ModifyUIProps(new DObject { { "plate_t", 20.0 } });
            insts[0].Refresh();
            // Both are selected, so Modify writes 25 to both.
            Native.setSceneCurs(insts.Select(i => i.Id).ToArray(), 2);
            form.ShowPluginProps();
            Click(form.Bar.GetButton);
            // Get shows 20, the first instance's value.
            Assert.Equal(20.0, t.Value);
            t.Value = 25;
            Click(form.Bar.ModifyButton);
            Assert.Equal(new[] { 25.0, 25 }, insts.Select(i => i.UIProps.GetDouble("plate_t")));
            form.Dispose();
        }

        // The detail panel shows an instance's offsets, gives back the chosen position side on OK
        // (check off), and a cleared panel stands on the RESERVED side.
        [Fact]
        public void DetailCommonPanel_CarriesOffsetsAndPositionSide()
        {
            var scene = Open();
            // Only the creator's main beam is set before CreateComponent.
            var inst = (DetailComponent)new DetailComponentCreator { MainId = scene.CreateSteelBeam(H, P(0, 0, 0), P(4000, 0, 0)).Id }.CreateComponent(Guid.NewGuid());
            inst.OffsetX = 25;
            inst.PositionSide = Define.CompDetailPos.RESERVED;
            var panel = new DetailComponentCommonPanel();
            var form = Show(panel);
            panel.SetParameter(inst.CommonProps);
            Assert.Equal(25.0, Find<DoubleInput>(panel, "tb_offset_x").Value);
            // This check box stands for the RESERVED side set above.
            Assert.True(Find<CheckBox>(panel, "chb_pos_side_prf_center").Checked);
            Find<DoubleInput>(panel, "tb_offset_y").Value = 40;
            // Passing only comp_pos_side changes the side and leaves the offsets: x stays 25 and y
            // keeps the 40 typed above.
            panel.SetParameter(new DObject { { "comp_pos_side", 5 } });

            var ok = (DObject)panel.GetParameter(null, false);
            // The side comes back as the enum value, not the plain int 5.
            Assert.Equal((Define.CompDetailPos)5, ok["comp_pos_side"]);
            inst.CommonProps = ok;
            Assert.Equal(new[] { 25.0, 40 }, new[] { inst.OffsetX, inst.OffsetY });
            // After clearing, the side returns to RESERVED and offset x to 0.
            panel.ClearParameter();
            var cleared = (DObject)panel.GetParameter();
            Assert.Equal(Define.CompDetailPos.RESERVED, cleared["comp_pos_side"]);
            Assert.Equal(0.0, cleared["comp_offset_x"]);
            form.Dispose();
        }

        // Six forms stay cached; past that, a push disposes the first hidden form idle for three
        // seconds, never a shown one or one just handed back.
        [Fact]
        public void FormPool_HandsBackTheCachedFormAndDisposesIdleHiddenOnes()
        {
            var guid = Guid.NewGuid();
            var shown = new Form();
            shown.Show();
            // Index 0 is shown and the other five are hidden. They are pushed under usage0 to
            // usage5, which fills the six cached places.
            var forms = new[] { shown }.Concat(Enumerable.Range(0, 5).Select(i => new Form())).ToArray();
            Assert.All(forms, f => Assert.True(FormPool.PushPluginForm(guid, "usage" + Array.IndexOf(forms, f), f)));
            // No form has been idle for three seconds yet, so this push is refused.
            Assert.False(FormPool.PushPluginForm(guid, "usage1", new Form()));
            Assert.Null(FormPool.GetPluginForm(Guid.NewGuid(), "usage1"));
            // Waiting three seconds lets the hidden forms become idle.
            Thread.Sleep(3000);
            // Handing back usage3 makes it the one just handed back, which keeps it from eviction.
            Assert.Same(forms[3], FormPool.GetPluginForm(guid, "usage3"));
            Assert.True(FormPool.PushPluginForm(guid, "usage6", new Form()));
            // Only forms[1] goes: forms[0] is shown and is skipped, and forms[1] is the first
            // hidden idle form.
            Assert.Equal(new[] { false, true, false, false, false, false }, forms.Select(f => f.IsDisposed));
            Assert.Null(FormPool.GetPluginForm(guid, "usage1"));
            shown.Dispose();
        }

        // The grip keeps its sizing corner in the form's bottom-right corner as the form is sized.
        [Fact]
        public void ParamFormGrip_KeepsItsSizingCornerInTheFormsCorner()
        {
            // The grip is given a fixed height, so its position depends only on the form's size.
            var form = new ParamFormBase { ClientSize = new Size(300, 200) };
            var grip = new ParamFormGrip { AutoSize = false, Height = 22 };
            form.Controls.Add(grip);
            form.Show();
            foreach (var size in new[] { new Size(300, 200), new Size(420, 260) })
            {
                form.ClientSize = size;
                // Pump lets the layout run before the bounds are read.
                Pump();
                var corner = grip.RectangleToScreen(grip.SizeGripBounds);
                // new Point(size) is the client area's bottom-right corner. Both sides are
                // compared in screen coordinates.
                Assert.Equal(form.PointToScreen(new Point(size)), new Point(corner.Right, corner.Bottom));
            }
            form.Dispose();
        }
    }
}
