/*
 * Defines the three component plug-ins the creation tests use, one each for detail, connection and
 * custom components. Each is registered with WrapperInterface when its static It field is
 * initialized. Each plug-in hands out a new creation controller whose click handler fills the
 * create info from GetPickedObjects and calls CompleteCreation. Each OnInstanceCreate records,
 * through Plugins.Seen, the rvt queue depth and create info it saw, and then defers to the base
 * class, so the tests can check when and with what data creation ran.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using IFWrapper;
using IxmeNia.STC;
using IxmeNia.STC.Object3D;
using IxmeNia.STC.Plugins;
using IxmeNia.Util;

namespace IxmeNia.Tests.Components
{
    // Component plug-ins as an author writes them. Each controller picks what the user selected
    // when the user clicks, and completes the creation.
    static class Plugins
    {
        /// <summary>The rvt queue depth and create info the last OnInstanceCreate saw.</summary>
        public static int Depth;
        /// <summary>
        /// Tests set this to null before a click, so a non-null value afterwards shows that a
        /// callback ran.
        /// </summary>
        public static CompCreateInfo Info;

        /// <summary>
        /// Returning the plugin lets a static field initializer register it and store it in one
        /// expression.
        /// </summary>
        public static T Register<T>(T plugin) where T : ComponentPlugin { WrapperInterface.RegisterPlugin(plugin); return plugin; }

        /// <summary>
        /// The depth is read at the moment the callback runs, not after creation finishes.
        /// </summary>
        public static void Seen(CompCreateInfo info) { Depth = WrapperInterface.RvtQueueDepth; Info = info; }
    }

    class DetailPlugin : DetailCompPlugin
    {
        /// <summary>
        /// Initializing It registers the plugin, so registration happens no later than the first
        /// use of It.
        /// </summary>
        public static readonly DetailPlugin It = Plugins.Register(new DetailPlugin());
        public override Guid Guid { get { return new Guid("3e1f6a2b-0c4d-4e8f-9a7b-1d2c3e4f5a01"); } }
        public override Controller CreateController { get { return new Create(this); } }
        public override bool OnInstanceCreate(ComponentBase c, CompCreateInfo i) { Plugins.Seen(i); return base.OnInstanceCreate(c, i); }

        class Create : DetailCompCreateController
        {
            public Create(ComponentPlugin p) : base(p) { }
            /// <summary>
            /// Begins a pick right after activation, passing 0x4 as the third argument; the
            /// controller test expects the engine's pick mask to exclude 0x4 as a result.
            /// </summary>
            public override void OnActive(DObject paras) { base.OnActive(paras); BeginPick(0, 0, 0x4); }
            public override void OnMouseClick(MouseButtons b, int x, int y, bool ctrl, bool alt, bool shift)
            {
                // Only the first picked id becomes the main part; with nothing picked, the index
                // throws before CompleteCreation is reached.
                CreateInfo.MainId = GetPickedObjects(ctrl, alt, shift)[0];
                CompleteCreation();
            }
        }
    }

    class ConnectionPlugin : ConnectionCompPlugin
    {
        public static readonly ConnectionPlugin It = Plugins.Register(new ConnectionPlugin());
        public override Guid Guid { get { return new Guid("3e1f6a2b-0c4d-4e8f-9a7b-1d2c3e4f5a02"); } }
        public override Controller CreateController { get { return new Create(this); } }
        public override bool OnInstanceCreate(ComponentBase c, CompCreateInfo i) { Plugins.Seen(i); return base.OnInstanceCreate(c, i); }

        class Create : ConnectionCompCreateController
        {
            public Create(ComponentPlugin p) : base(p) { }
            public override void OnMouseClick(MouseButtons b, int x, int y, bool ctrl, bool alt, bool shift)
            {
                var ids = GetPickedObjects(ctrl, alt, shift);
                // The first picked id becomes the main part and the rest become subs, in pick
                // order.
                CreateInfo.MainId = ids[0];
                CreateInfo.SubIds.AddRange(ids.Skip(1));
                CompleteCreation();
            }
        }
    }

    class CustomPlugin : CustomCompPlugin
    {
        public static readonly CustomPlugin It = Plugins.Register(new CustomPlugin());
        public override Guid Guid { get { return new Guid("3e1f6a2b-0c4d-4e8f-9a7b-1d2c3e4f5a03"); } }
        public override Controller CreateController { get { return new Create(this); } }
        public override bool OnInstanceCreate(ComponentBase c, CompCreateInfo i) { Plugins.Seen(i); return base.OnInstanceCreate(c, i); }

        class Create : CustomCompCreateController
        {
            public Create(ComponentPlugin p) : base(p) { }
            public override void OnMouseClick(MouseButtons b, int x, int y, bool ctrl, bool alt, bool shift)
            {
                // Every picked id becomes a target; none is singled out as the main part.
                CreateInfo.TargetIds.AddRange(GetPickedObjects(ctrl, alt, shift));
                CompleteCreation();
            }
        }
    }
}
