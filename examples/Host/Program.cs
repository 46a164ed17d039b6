using System;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using IFWrapper;
using IxmeNia.Geometry;
using IxmeNia.STC.Object3D;
using IxmeNia.STC.Plugins;
using Doc = IxmeNia.STC.STC;
using OT = IxmeNia.STC.Define.ObjectType;

namespace Host
{
    /// <summary>
    /// Stands where the CAD program stands: it starts the engine (its stand-in), opens a document, loads one
    /// plug-in and calls the entry points the CAD calls, then prints what the model holds.
    /// Usage: Host.exe [document] plugin.dll [--plugin-form] [--instance-form]
    /// </summary>
    static class Program
    {
        // The box beam a detail component is placed on: a welded box tapering from 400 to 600 high (h1~h2*b*tw*tf),
        // 6 m long, tagged at mid-span.
        const string BoxProfile = "B400~600*300*12*16";
        static readonly Vec3 BeamStart = new Vec3(0, 0, 0), BeamEnd = new Vec3(6000, 0, 0), TagPos = new Vec3(3000, 0, 0);

        [STAThread]
        static int Main(string[] args)
        {
            var files = args.Where(a => !a.StartsWith("--")).ToArray();
            if (files.Length == 0 || files.Length > 2)
            {
                Console.Error.WriteLine("usage: Host.exe [document] plugin.dll [--plugin-form] [--instance-form]");
                return 2;
            }
            WrapperInterface.Start();
            string dll = System.IO.Path.GetFullPath(files[files.Length - 1]);
            Type type = System.Reflection.Assembly.LoadFrom(dll).GetExportedTypes().FirstOrDefault(t => !t.IsAbstract &&
                (typeof(UtilityPlugin).IsAssignableFrom(t) || typeof(DetailCompPlugin).IsAssignableFrom(t)));
            if (type == null)
            {
                Console.Error.WriteLine("no utility or detail-component plug-in class in " + dll);
                return 1;
            }
            var plugin = (Plugin)Activator.CreateInstance(type);
            plugin.FilePath = dll;
            plugin.OnPluginInit();
            if (files.Length == 2)
            {
                WrapperInterface.OpenDocument(files[0]);
                plugin.OnDocumentOpen(files[0]);
            }
            Console.WriteLine("plug-in " + type.FullName + " (" + plugin.Guid + ")");

            if (plugin is UtilityPlugin)
            {
                RunUtility((UtilityPlugin)plugin);
            }
            else
            {
                RunDetailComponent((DetailCompPlugin)plugin, args.Contains("--plugin-form"), args.Contains("--instance-form"));
            }
            return 0;
        }

        // The toolbar button: greyed while the plug-in says it is not valid, otherwise a click.
        static void RunUtility(UtilityPlugin plugin)
        {
            bool valid = plugin.IsUtilityValid();
            Console.WriteLine("IsUtilityValid: " + valid);
            if (!valid)
            {
                Console.WriteLine("the button is greyed; OnClick is not called");
            }
            else
            {
                plugin.OnClick(null, EventArgs.Empty, Keys.None, null);
                RunMessageLoop();
            }
            var scene = Doc.Document.FocusedScene;
            var beams = scene == null ? new long[0] : scene.GetObjectIds(OT.SteelBeam);
            Console.WriteLine(beams.Length + " steel beam(s)");
            foreach (var beam in beams.Select(id => (SteelBeam)scene.GetObject(id)))
            {
                Console.WriteLine("  " + beam.ProfileName + " " + Points(beam));
            }
        }

        // A detail component on a box beam: creating it runs the plug-in (OnInstanceCreate, OnInstanceRun).
        static void RunDetailComponent(DetailCompPlugin plugin, bool pluginForm, bool instanceForm)
        {
            WrapperInterface.RegisterPlugin(plugin);
            if (pluginForm)
            {
                Console.WriteLine("OnShowPluginPropsForm: " + plugin.OnShowPluginPropsForm(null));
                RunMessageLoop();
            }
            var scene = Doc.Document.FocusedScene;
            if (scene == null)
            {
                Console.WriteLine("no document is open; no component is created");
                return;
            }
            var beam = scene.CreateSteelBeam(BoxProfile, BeamStart, BeamEnd);
            Console.WriteLine("main beam " + beam.Id + ": " + beam.ProfileName + " " + Points(beam));
            var comp = scene.GetOrCreateDetailComponent(-1, plugin.Guid, TagPos, beam.Id, null);
            if (instanceForm)
            {
                Native.setSceneCurs(new[] { comp.Id }, 1);
                Console.WriteLine("OnShowInstancePropsForm: " + plugin.OnShowInstancePropsForm(comp, -1, null));
                RunMessageLoop();
            }
            var children = comp.Children.Where(c => c != null).ToArray();
            Console.WriteLine("component " + comp.Id + ": " + children.Length + " child(ren)");
            foreach (var c in children)
            {
                var part = c as PartBase;
                Console.WriteLine("  " + c.Type + " usage=" + c.UsageInComp + " profile=" + (part == null ? "" : part.ProfileName) + " " + Points(c));
            }
        }

        // Runs the WinForms loop while a window of the plug-in is shown.
        static void RunMessageLoop()
        {
            var context = new ApplicationContext();
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) => { if (!Application.OpenForms.Cast<Form>().Any(f => f.Visible)) context.ExitThread(); };
            timer.Start();
            Application.Run(context);
            timer.Dispose();
        }

        // The world positions of an object's control points, or its origin when it has none.
        static string Points(TFObject o)
        {
            var pts = o.CtrlPoints.Where(p => p != null).Select(p => p.WorldPos).ToArray();
            return string.Join(" ", (pts.Length > 0 ? pts : new[] { o.WorldMatrix.Pos }).Select(Text));
        }

        static string Text(Vec3 v)
        {
            return string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##})", v.X, v.Y, v.Z);
        }
    }
}
