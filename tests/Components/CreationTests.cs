/*
 * Tests three ways of making components: creator objects used directly, plug-in controllers driven
 * by a simulated click, and the scene's get-or-create methods. Each test opens a model with Open,
 * places steel beams to serve as parts, and checks the part ids, field props and UI props each
 * component ends up with. Parts reads the part list back from any of the three component kinds, so
 * one assertion covers all of them. The controller tests also check what was handed to the engine,
 * and each ends by clearing the active controller.
 */
using System.Linq;
using System.Windows.Forms;
using IFWrapper;
using IxmeNia.STC;
using IxmeNia.STC.Object3D;
using IxmeNia.STC.Plugins;
using IxmeNia.Util;
using Xunit;
using static IxmeNia.Tests.SDK.Model;

namespace IxmeNia.Tests.Components
{
    public class CreationTests
    {
        /// <summary>
        /// Places a beam of profile H, 3000 long in y, at the given x, so beams at x 0 and 2000 are
        /// parallel and 2000 apart.
        /// </summary>
        static long Beam(Scene scene, double x) { return scene.CreateSteelBeam(H, P(x, 0, 0), P(x, 3000, 0)).Id; }
        /// <summary>
        /// A single int under n lets a test tell which call's field values a component kept.
        /// </summary>
        static DObject Fields(int n) { return new DObject { { "n", n } }; }
        /// <summary>
        /// plate_t sits inside a ui_props object here, while the runtime data saved in the first
        /// test puts it at the top level next to common_props.
        /// </summary>
        static DObject UI(double t) { return new DObject { { "ui_props", new DObject { { "plate_t", t } } } }; }

        // The parts a component was made on: main first, then subs or targets.
        static long[] Parts(ComponentBase c)
        {
            var d = c as DetailComponent;
            var n = c as ConnectionComponent;
            // A detail gives only its main, and a connection gives its main followed by its subs
            // in order. Any other ComponentBase is cast to CustomComponent, so a component of a
            // fourth kind throws InvalidCastException.
            return d != null ? new[] { d.Main.Id } : n != null ? new[] { n.Main.Id }.Concat(n.Subs.Select(s => s.Id)).ToArray() : ((CustomComponent)c).TargetIds;
        }

        [Fact]
        public void Creators_BuildFromRuntimeDataNamedConfigAndGivenProps()
        {
            var scene = Open();
            long a = Beam(scene, 0), b = Beam(scene, 2000);
            // The detail creator below gets only a guid, so its plate_t of 10 must come from this
            // saved runtime data.
            DetailPlugin.It.SaveRuntimeData(new DObject { { "common_props", new DObject() }, { "plate_t", 10.0 } });
            // Saved under the name thick, which the connection creator asks for below, giving 20.
            ConnectionPlugin.It.SaveDocumentData("thick", UI(20));
            var detail = new DetailComponentCreator { MainId = a, FieldProps = Fields(1) };
            var connection = new ConnectionComponentCreator { MainId = a, FieldProps = Fields(2) };
            connection.AddSubId(b);
            var custom = new CustomComponentCreator { FieldProps = Fields(3) };
            custom.AddTargetIds(new[] { a, b }.ToList());

            // Each creator takes its UI props from a different source: runtime data for the
            // detail, the named config for the connection, and the passed props for the custom
            // one, giving plate_t 10, 20 and 30.
            var made = new[] { detail.CreateComponent(DetailPlugin.It.Guid), connection.CreateComponent(ConnectionPlugin.It.Guid, "thick"),
                custom.CreateComponent(CustomPlugin.It.Guid, UI(30)) };
            // The custom creator was given a and b as targets, so it lists the same ids as the
            // connection's main plus sub.
            Assert.Equal(new[] { new[] { a }, new[] { a, b }, new[] { a, b } }, made.Select(Parts));
            Assert.Equal(new[] { 1, 2, 3 }, made.Select(c => c.FieldProps.GetInt("n")));
            Assert.Equal(new[] { 10.0, 20, 30 }, made.Select(c => c.UIProps.GetDouble("plate_t")));
        }

        [Fact]
        public void CreateControllers_PickThroughTheEngineAndCreateInOneQueue()
        {
            var scene = Open();
            long a = Beam(scene, 0), b = Beam(scene, 2000);
            // The same select-and-click flow runs for each plug-in; only the detail controller
            // keeps just the first picked id.
            foreach (var plugin in new ComponentPlugin[] { DetailPlugin.It, ConnectionPlugin.It, CustomPlugin.It })
            {
                plugin.SaveRuntimeData(new DObject { { "plate_t", 12.0 } });
                var ctrl = plugin.CreateController;
                Controller.ActivateController(ctrl);
                // Cleared so that the NotNull check below shows that this round's OnInstanceCreate
                // ran.
                Plugins.Info = null;
                // Selects a then b (count 2); the controllers' click handlers take their ids from
                // GetPickedObjects.
                Native.setSceneCurs(new[] { a, b }, 2);
                ctrl.OnMouseClick(MouseButtons.Left, 10, 10, false, false, false);

                // The last scene message should be the creation notice, with exactly one new
                // object id in its third item.
                var msg = WrapperInterface.SceneMessages.Last();
                Assert.Equal(Define.Message.COMP_CREATED, msg.Item2);
                var comp = (ComponentBase)Doc.GetObject(msg.Item3.GetLongArr("obj_ids").Single());
                Assert.Equal(plugin.Guid, comp.CompGuid);
                Assert.Equal(plugin is DetailPlugin ? new[] { a } : new[] { a, b }, Parts(comp));
                Assert.NotNull(Plugins.Info);
                // Depth 1 inside OnInstanceCreate and 0 afterwards means the creation ran in a
                // single rvt queue that was closed before the click returned.
                Assert.Equal(1, Plugins.Depth);
                Assert.Equal(0, WrapperInterface.RvtQueueDepth);
                // The UI props come from the runtime data saved at the top of this round.
                Assert.Equal(12.0, comp.UIProps.GetDouble("plate_t"));
            }
            // Leaves no controller active once all three plug-ins have run.
            Controller.ActivateController(null);
        }

        [Fact]
        public void Controller_HandsActivationSnapTipCursorPickModeAndQuitToTheEngine()
        {
            Open();
            // The name the engine should report as its active controller while the detail
            // controller is active.
            const string name = "Plugin_Proxy_Main";
            var ctrl = DetailPlugin.It.CreateController;
            Controller.ActivateController(ctrl);
            Assert.Equal(name, Native.controller(0));
            // Each of these four calls is read back below from the state the engine keeps under
            // the controller's name.
            ctrl.BeginSnapPoint();
            ctrl.SetTip("pick the main part");
            ctrl.SetCursor((Define.MouseCursor)3);
            ctrl.SetPickMode((Define.PickMode)2);
            // The expected pick_and value 0xFFFFFFFB is ~0x4 as a 32-bit value, matching the 0x4
            // that the detail controller passes to BeginPick in OnActive.
            var state = WrapperInterface.ControllerState(name);
            // The detail controller began a pick on activation, without type 0x4.
            Assert.Equal(0xFFFFFFFBu, state.GetUint("pick_and"));
            Assert.Equal(Define.SelectorMode.Single, state["sel_mode"]);
            Assert.Equal(Define.SnapTarget.Point, state["snap"]);
            Assert.Equal("pick the main part", state.GetString("tip"));
            Assert.Equal((Define.MouseCursor)3, state["cursor"]);
            Assert.Equal((Define.PickMode)2, state["pick_mode"]);
            // Quit should clear the engine's controller name to an empty string.
            ctrl.Quit();
            Assert.Equal("", Native.controller(0));

            // Activating and then passing null should also clear the controller both in Controller
            // and in the engine.
            Controller.ActivateController(ctrl);
            Controller.ActivateController(null);
            Assert.Null(Controller.ActiveController);
            Assert.Equal("", Native.controller(0));
        }

        [Fact]
        public void SceneGetOrCreateComponent_CreatesOnceAndHandsFieldValuesOn()
        {
            var scene = Open();
            long a = Beam(scene, 0), b = Beam(scene, 2000);
            // An id of -1 matches no object, so each of these three calls should create a
            // component.
            var d = scene.GetOrCreateDetailComponent(-1, DetailPlugin.It.Guid, a, Fields(1));
            var c = scene.GetOrCreateConnectionComponent(-1, ConnectionPlugin.It.Guid, a, new[] { b }, Fields(1));
            var u = scene.GetOrCreateCustomComponent(-1, CustomPlugin.It.Guid, new[] { b }, Fields(1));
            // Passing an existing id should return the same instance, even though the field props
            // passed now differ.
            Assert.Same(d, scene.GetOrCreateDetailComponent(d.Id, DetailPlugin.It.Guid, a, Fields(2)));
            Assert.Same(c, scene.GetOrCreateConnectionComponent(c.Id, ConnectionPlugin.It.Guid, a, new[] { b }, Fields(2)));
            Assert.Same(u, scene.GetOrCreateCustomComponent(u.Id, CustomPlugin.It.Guid, new[] { b }, Fields(2)));
            // An existing detail is set up again with the new values; the others are kept as they are.
            Assert.Equal(new[] { 2, 1, 1 }, new ComponentBase[] { d, c, u }.Select(x => x.FieldProps.GetInt("n")));
            // The parts are unchanged after the second round; the custom component's only target
            // is b.
            Assert.Equal(new[] { new[] { a }, new[] { a, b }, new[] { b } }, new ComponentBase[] { d, c, u }.Select(Parts));
            // Exactly three components across the three types shows that the second round created
            // nothing new.
            Assert.Equal(3, new[] { Define.ObjectType.DetailComponent, Define.ObjectType.ConnectionComponent, Define.ObjectType.CustomComponent }
                .Sum(t => scene.GetObjectIds(t).Length));
        }
    }
}
