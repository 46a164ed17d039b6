/*
 * Helpers shared by the UI tests, for finding controls, driving modal dialogs, pumping messages
 * and hosting controls in a shown form. Failures thrown in message handlers are stored by the
 * ThreadException hook and rethrown by Pump, so Click and Show report them to the test. The file
 * also holds the test plug-ins, each a single instance registered when It is first used, and the
 * forms built on the component property forms with their interactive bar made public.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using IFWrapper;
using IxmeNia.STC.Plugins;
using IxmeNia.UI;
using IxmeNia.UI.Component;

namespace IxmeNia.Tests.UI
{
    // Screens are made on the test thread; a failure in a message handler is rethrown by Pump.
    static class Ui
    {
        /// <summary>
        /// Holds the first handler failure until the next Pump clears and rethrows it.
        /// </summary>
        static Exception s_failure;

        /// <summary>
        /// The ?? keeps the earliest failure when several arrive before a Pump.
        /// </summary>
        static Ui() { Application.ThreadException += (s, e) => s_failure = s_failure ?? e.Exception; }

        /// <summary>
        /// Searches the whole subtree; Single throws if the name matches no control or more than
        /// one.
        /// </summary>
        public static T Find<T>(Control root, string name) where T : Control { return (T)root.Controls.Find(name, true).Single(); }

        /// <summary>
        /// Lists every descendant, depth first, each control before its own children.
        /// </summary>
        public static IEnumerable<Control> All(Control root) { return root.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c))); }

        /// <summary>Runs drive on the first shown T once open() opens it modally; drive's end closes it.</summary>
        public static void WhileModal<T>(Action open, Action<T> drive) where T : Form
        {
            // Ticks are handled by the message loop of the modal dialog, so they run while open()
            // is blocked inside it.
            var timer = new Timer { Interval = 20 };
            timer.Tick += (s, e) =>
            {
                var dlg = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (dlg == null) return;
                // Stopped first, so pumping inside drive cannot start a second drive on the same
                // dialog.
                timer.Stop();
                // If drive neither sets a result nor throws, Cancel closes the dialog, so open()
                // returns instead of hanging.
                try { drive(dlg); } finally { if (dlg.DialogResult == DialogResult.None) dlg.DialogResult = DialogResult.Cancel; }
            };
            timer.Start();
            open();
            timer.Dispose();
            // Pumps once more, so failures from closing the dialog surface here.
            Pump();
        }

        public static void Pump()
        {
            // Several passes let messages posted by earlier handlers run too.
            for (int i = 0; i < 5; i++) Application.DoEvents();
            var e = s_failure;
            s_failure = null;
            if (e != null) throw new Exception("in a message handler", e);
        }

        /// <summary>A shown parameter form holding the given controls.</summary>
        public static ParamFormBase Show(params Control[] controls)
        {
            var form = new ParamFormBase { AutoSize = true };
            // Top-down flow with AutoSize stacks the controls and sizes the form to fit them.
            var flow = new FlowLayoutPanel { AutoSize = true, FlowDirection = FlowDirection.TopDown };
            flow.Controls.AddRange(controls);
            form.Controls.Add(flow);
            form.Show();
            Pump();
            return form;
        }

        /// <summary>
        /// Pumps after the click, so failures in the click handler are thrown here.
        /// </summary>
        public static void Click(Button b) { b.PerformClick(); Pump(); }
    }

    class ConnectionPlugin : ConnectionCompPlugin
    {
        public static readonly ConnectionPlugin It = new ConnectionPlugin();
        /// <summary>
        /// The constructor is private, so It is the only instance, and RegisterPlugin runs once.
        /// </summary>
        ConnectionPlugin() { WrapperInterface.RegisterPlugin(this); }
        public override Guid Guid { get { return new Guid("5b0e7a3c-21d4-4f6a-8c9e-0a1b2c3d4e01"); } }
    }

    class CustomPlugin : CustomCompPlugin
    {
        public static readonly CustomPlugin It = new CustomPlugin();
        CustomPlugin() { WrapperInterface.RegisterPlugin(this); }
        public override Guid Guid { get { return new Guid("5b0e7a3c-21d4-4f6a-8c9e-0a1b2c3d4e02"); } }
    }

    // The plug-ins' forms as an author writes them: one value of the plug-in's own beside the common tab.
    class ConnectionForm : Form_ConnectionComponentProps
    {
        /// <summary>
        /// The extra box is stored under plate_t and placed at Top 300 on the first tab.
        /// </summary>
        public ConnectionForm() { tab_main.TabPages[0].Controls.Add(new DoubleInput { Name = "tb_plate_t", ParamName = "plate_t", Top = 300 }); }
        /// <summary>
        /// The form resolves its runtime data through this plug-in.
        /// </summary>
        public override ComponentPlugin ReferencePlugin { get { return ConnectionPlugin.It; } }
        public ParamInteractiveBar Bar { get { return bar_interactive; } }
    }

    class CustomForm : Form_CustomComponentProps
    {
        public CustomForm() { tab_main.TabPages[0].Controls.Add(new DoubleInput { Name = "tb_plate_t", ParamName = "plate_t" }); }
        public override ComponentPlugin ReferencePlugin { get { return CustomPlugin.It; } }
        public ParamInteractiveBar Bar { get { return bar_interactive; } }
    }
}
