using System.Globalization;
using System.Linq;
using ChangeProfileInnerPlate;
using IFWrapper;
using IxmeNia.Geometry;
using IxmeNia.STC.Object3D;
using IxmeNia.STC.Plugins;
using IxmeNia.Util;
using Xunit;
using static IxmeNia.Tests.SDK.Model;
using OS = IxmeNia.STC.Define.ObjectSide;

namespace IxmeNia.Tests.InnerPlate
{
    // The detail-component plug-in as the CAD runs it: it is registered with the engine, a detail
    // component is placed with its tag at mid-span of a beam from (0,0,0) to (6000,0,0), and the
    // engine runs the plug-in.
    // The box B400*300*12*16 is hollow 276 wide (webs inside at y = ±138) and 368 deep (flanges
    // inside at z = ±184); the diaphragm plane is x = 3000.
    public class InnerPlateTests
    {
        const string Box = "B400*300*12*16";
        static readonly PluginMain Plugin = Register();

        static PluginMain Register() { var p = new PluginMain(); WrapperInterface.RegisterPlugin(p); return p; }

        /// <summary>Places the component on a beam of the given profile with the values the user set.</summary>
        static DetailComponent Place(string profile, DObject ui = null)
        {
            var scene = Open();
            Plugin.SaveRuntimeData(ui ?? new DObject());
            var beam = scene.CreateSteelBeam(profile, P(0, 0, 0), P(6000, 0, 0));
            return scene.GetOrCreateDetailComponent(-1, Plugin.Guid, P(3000, 0, 0), beam.Id, null);
        }

        static string S(Vec3 v) { return string.Format(CultureInfo.InvariantCulture, "({0:0.##} {1:0.##} {2:0.##})", v.X, v.Y, v.Z); }
        static string Pts(TFObject o) { return string.Join(" ", o.CtrlPoints.Select(p => S(p.WorldPos))); }
        static T Child<T>(DetailComponent c, string usage) where T : TFObject { return c.Children.OfType<T>().SingleOrDefault(x => x.UsageInComp == usage); }
        static string[] Usages<T>(DetailComponent c) where T : TFObject { return c.Children.OfType<T>().Select(x => x.UsageInComp).ToArray(); }
        static double Face(DetailComponent c, string usage, OS side) { return Child<SteelBeam>(c, usage).GetBoundPlane(side).Origin.X; }

        [Fact]
        public void Defaults_BuildPlateBarsPadsWeldsSlotAndHoles()
        {
            var c = Place(Box);
            // Plate 18 thick from 1 off the back web to 1 off the front web, 368 - 2 * 20 (weld pool) wide.
            // FB9*25 50 in from the flanges and 12.5 off each web on the plate's far face x = 3018;
            // pads 22 - 18 = 4 -> FB4.5*25, 12.5 + 20 off the flanges; FB25*50 25 off the flanges,
            // _1/_2 on the pads (x = 3022.5), _3/_4 on the near face x = 3000.
            Assert.Equal(new[] {
                "inner_plate PL18*328 (3000 -137 0) (3000 137 0)",
                "fb9X25_1 FB9*25 (3018 -125.5 134) (3018 -125.5 -134)", "fb9X25_2 FB9*25 (3018 125.5 134) (3018 125.5 -134)",
                "pad_1 FB4.5*25 (3018 -138 151.5) (3018 138 151.5)", "pad_2 FB4.5*25 (3018 -138 -151.5) (3018 138 -151.5)",
                "fb25X50_1 FB25*50 (3022.5 -138 159) (3022.5 138 159)", "fb25X50_2 FB25*50 (3022.5 -138 -159) (3022.5 138 -159)",
                "fb25X50_3 FB25*50 (3000 -138 159) (3000 138 159)", "fb25X50_4 FB25*50 (3000 -138 -159) (3000 138 -159)" },
                c.Children.OfType<SteelBeam>().Where(b => !b.IsCutter).Select(b => b.UsageInComp + " " + b.ProfileName + " " + Pts(b)));
            // Four corner cutters and two web notches (40 deep, 368 - 100 long) on the plate.
            var plate = Child<SteelBeam>(c, "inner_plate");
            var cutters = c.Children.OfType<PartBase>().Where(b => b.IsCutter).ToArray();
            Assert.Equal(new[] { "PL13*26", "PL13*26", "PL13*26", "PL13*26", "PL40*268", "PL40*268", "" }, cutters.Select(b => b.ProfileName));
            Assert.Equal(plate.GetCutters().OrderBy(i => i), cutters.Select(b => b.Id));
            Assert.Equal(new[] { "inner_plate_weld_0", "inner_plate_weld_1", "fb9X25_weld_1", "fb9X25_weld_2", "pad_weld_1", "pad_weld_2",
                "fb25X50_weld_1", "fb25X50_weld_2", "fb25X50_weld_3", "fb25X50_weld_4" }, Usages<Weld>(c));
            // Grout slot 200 x 100 around the centre moved 50 to the front web and 20 down, through
            // the plate and 1 beyond each face; its bolt hole 100 (the smaller side) lengthened by 100.
            Assert.Equal("20 (2999 0 -120) (2999 0 80) (2999 100 80) (2999 100 -120)", ((Plate)cutters.Last()).Thickness + " " + Pts(cutters.Last()));
            var grout = Child<BoltGroup>(c, "grout_hole");
            Assert.Equal(new object[] { "(3000 50 -20)", "A", 100.0, 100.0 },
                new object[] { S(grout.CtrlPoints[0].WorldPos), grout.BoltStandard, grout.BoltSize, grout.HoleX });
            // Air holes 25 at the centre, 100 in from the webs (276 - 200) and flanges (368 - 200).
            var air = Child<BoltGroup>(c, "air_hole");
            Assert.Equal(new object[] { "(3000 0 0)", "C", 25.0, 76.0, 168.0, -38.0 }, new object[] { S(air.CtrlPoints[0].WorldPos), air.BoltStandard,
                air.BoltSize, air.ArrayStrideX[0], air.ArrayStrideY[0], air.HeadOffsetX });
            Assert.Equal(new[] { "air_hole", "grout_hole" }, Usages<BoltGroup>(c));
        }

        [Fact]
        public void ThickerPlateAndCircularStuds_ChangeWhatIsBuilt()
        {
            // The form's Modify: the values go into the instance, which is refreshed (twice, as the form does).
            var c = Place(Box);
            c.ModifyUIProps(new DObject { { ParamNames.PARAM_INNER_PROPS, new DObject { { "thickness", 25.0 } } },
                { ParamNames.UP_SHEAR_STUD_ENABLED, 1 }, { ParamNames.UP_SHEAR_STUD_CIRCULAR_ARRAY, 1 }, { ParamNames.UP_SHEAR_STUD_COUNT, 6 } });
            c.Refresh();
            Native.refreshCompNow(c.Id);
            Assert.Equal("PL25*328", Child<SteelBeam>(c, "inner_plate").ProfileName);
            // 22 - 25 leaves no room for a pad, so the bars sit on the plate's far face x = 3025.
            Assert.Null(Child<SteelBeam>(c, "pad_1"));
            Assert.Equal("(3025 -125.5 134) (3025 -125.5 -134)", Pts(Child<SteelBeam>(c, "fb9X25_1")));
            Assert.Equal("(3025 -138 159) (3025 138 159)", Pts(Child<SteelBeam>(c, "fb25X50_1")));
            // Six studs 19 x 60 on a circle 2 * 50 + 100 across, at the grout centre.
            var up = Child<BoltGroup>(c, "up_shear_stud");
            Assert.Equal(new object[] { "(3000 50 -20)", "STUD", 19.0, 60.0, 6, 200.0, 51.0 },
                new object[] { S(up.CtrlPoints[0].WorldPos), up.BoltStandard, up.BoltSize, up.StudLength, up.CircleCount, up.CircleDiameter, up.CutLength });
            // 28 less two pads and their welds, plus the stud group: nothing left over from earlier runs.
            Assert.Equal(25, c.Children.Length);
        }

        [Fact]
        public void NamedPreset_BuildsWithItsValues()
        {
            // The creator places the component at the beam's start, with the preset's values (the form's save layout).
            var scene = Open();
            Plugin.SaveDocumentData("heavy", new DObject { { "common_props", new DObject { { "comp_class", 7 } } },
                { ParamNames.PARAM_INNER_PROPS, new DObject { { "thickness", 25.0 } } } });
            var beam = scene.CreateSteelBeam(Box, P(0, 0, 0), P(6000, 0, 0));
            var c = (DetailComponent)new DetailComponentCreator { MainId = beam.Id }.CreateComponent(Plugin.Guid, "heavy");
            Assert.Equal(7, c.CommonProps.GetInt("comp_class"));
            Assert.Equal("PL25*328 (0 -137 0) (0 137 0)", Child<SteelBeam>(c, "inner_plate").ProfileName + " " + Pts(Child<SteelBeam>(c, "inner_plate")));
        }

        [Fact]
        public void MainPartNotABeam_BuildsNothing()
        {
            var scene = Open();
            var plate = scene.CreateSteelPlate(new[] { P(0, 0, 0), P(6000, 0, 0), P(6000, 300, 0) }, 20, OS.TOP);
            var c = scene.GetOrCreateDetailComponent(-1, Plugin.Guid, P(3000, 100, 0), plate.Id, null);
            Assert.False(Native.refreshCompNow(c.Id));
            Assert.Empty(c.Children);
        }

        [Fact]
        public void NotAHollowBoxOrTooShallowForThePlate_BuildsNothing()
        {
            // A flat bar has no inside faces; a box 28 deep inside leaves no plate between two 20 pools.
            foreach (var profile in new[] { "PL400*300", "B60*300*12*16" })
            {
                var c = Place(profile);
                Assert.False(Native.refreshCompNow(c.Id));
                Assert.Empty(c.Children);
            }
        }

        [Fact]
        public void ParamsHandler_EmptyMarkersTakeHostThenBuiltinDefaults()
        {
            var h = new ParamsHandler();
            h.ParamValues = new DObject { { ParamNames.PARAM_MOLTEN_POOL_WIDTH, double.MaxValue }, { ParamNames.PARAM_WEB_GAP, 3.0 },
                { ParamNames.PARAM_USER_PROP1, "" }, { ParamNames.UP_SHEAR_STUD_COUNT, int.MaxValue },
                { ParamNames.PARAM_INNER_PROPS, new DObject { { "thickness", 25.0 }, { "material", "" } } } };
            h.InitializeDefaultValues(new DObject { { ParamNames.PARAM_DF_MIN, 30.0 }, { ParamNames.UP_SHEAR_STUD_COUNT, int.MaxValue } });
            Assert.Equal(new object[] { 20.0, 3.0, "1", 8, 30.0, double.MaxValue }, new object[] {
                h.GetDoubleValue(ParamNames.PARAM_MOLTEN_POOL_WIDTH), h.GetDoubleValue(ParamNames.PARAM_WEB_GAP), h.GetStringValue(ParamNames.PARAM_USER_PROP1),
                h.GetIntValue(ParamNames.UP_SHEAR_STUD_COUNT), h.GetDoubleValue(ParamNames.PARAM_DF_MIN), h.GetDoubleValue(ParamNames.PARAM_GROUT_HOLE_SIZE) });
            var inner = h.GetDObjectValue(ParamNames.PARAM_INNER_PROPS);
            Assert.Equal(new object[] { 25.0, "SN490YB", "DD" }, new object[] { inner["thickness"], inner["material"], inner["no_prefix"] });
        }

        [Fact]
        public void PadGrade_FollowsTheRoomBetweenPlateAndMinimumGap()
        {
            // Room = param_df_min - 18: up to 4.5 -> 4.5 thick "FAD", up to 6 -> 6 "FAE", beyond -> 9 "FAF", none -> no pad.
            var pads = new[] { 18.0, 22.5, 24, 24.1 }.Select(df => Child<SteelBeam>(Place(Box, new DObject { { ParamNames.PARAM_DF_MIN, df } }), "pad_1"));
            Assert.Equal(new[] { null, "FB4.5*25 FAD", "FB6*25 FAE", "FB9*25 FAF" }, pads.Select(p => p == null ? null : p.ProfileName + " " + p.NumberPrefix));
        }

        [Fact]
        public void PartsSitOnThePlateFaces()
        {
            // Utils' OS_POINT0, now TOP, puts each part's top face on its axis: the plate fills
            // x = 3000..3018, the bars meet its faces, the notches reach 5 into the hollow.
            var c = Place(Box);
            Assert.Equal(new[] { 3000.0, 3018, 3018, 3000 }, new[] { Face(c, "inner_plate", OS.TOP), Face(c, "inner_plate", OS.BOTTOM),
                Face(c, "fb9X25_1", OS.TOP), Face(c, "fb25X50_3", OS.TOP) });
            var notch = c.Children.OfType<SteelBeam>().First(b => b.ProfileName == "PL40*268");
            Assert.Equal(-133, notch.GetBoundPlane(OS.BOTTOM).Origin.Y, 6);
        }

        [Fact]
        public void NarrowBox_LeavesNoRoomForAirHoles()
        {
            // HoleHandler: the X stride spans web to web. 176 between the webs is less than 2 * 100,
            // though the flanges are 368 apart.
            Assert.Null(Child<BoltGroup>(Place("B400*200*12*16"), "air_hole"));
        }

        [Fact]
        public void ChangeDirection_TurnsTheStudsWithThePlate()
        {
            // PartHandler turns MainLine for PARAM_CHANGE_DIR; ShearHandler must not turn it again.
            foreach (var dir in new[] { 0, 1 })
            {
                var c = Place(Box, new DObject { { ParamNames.PARAM_CHANGE_DIR, dir }, { ParamNames.UP_SHEAR_STUD_ENABLED, 1 } });
                Assert.Equal(S(-Child<BoltGroup>(c, "air_hole").WorkAxis.Z), S(Child<BoltGroup>(c, "up_shear_stud").WorkAxis.Z));
            }
        }

        [Fact]
        public void SlotStudAngleOf90_PlacesNoStuds()
        {
            // tan 90° has no finite value to stride by when the X gap is left unset.
            Assert.Null(Child<BoltGroup>(Place(Box, new DObject { { ParamNames.UP_SHEAR_STUD_ENABLED, 1 }, { ParamNames.SLOT_HOLE_SHEAR_STUD_ANGLE, 90.0 } }), "up_shear_stud"));
        }

        [Fact]
        public void TagPointRemoved_BuildsNothing()
        {
            // ComponentInstanceContext expects null, not a throw, for a component without points.
            var c = Place(Box);
            c.SetWorldCtrlPoints(new Vec3[0]);
            c.Flush();
            Assert.False(Native.refreshCompNow(c.Id));
            Assert.Empty(c.Children);
        }
    }
}
