using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using IxmeNia.Util;

namespace IxmeNia.UI
{
    /// <summary>
    /// Form whose IParamCtrl controls are bound by ParamName to the keys of a DObject. A bound
    /// control takes its whole value (a nested DObject for a panel) and is not searched further;
    /// unbound containers are searched through. A control's ControlCheckName names the check box
    /// that decides whether GetParameters(..., check: true) writes its value.
    /// </summary>
    public class ParamFormBase : Form
    {
        /// <summary>
        /// False hides the form when the user closes it, so it can be shown again.
        /// </summary>
        public bool DisposeOnClose { get; set; } = true;

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (!DisposeOnClose && !e.Cancel && e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }

        /// <summary>
        /// Shows every DoubleInput with a UnitEnobType in the unit and decimals that the options
        /// "unit_" and "enob_" followed by that type give.
        /// </summary>
        public void UpdateDispUnitEnob(DObject options)
        {
            if (options == null) return;
            foreach (var input in Descendants(this).OfType<DoubleInput>().Where(i => !string.IsNullOrEmpty(i.UnitEnobType)))
            {
                input.UnitDisplay = options.GetString("unit_" + input.UnitEnobType, input.UnitDisplay);
                input.Enob = options.GetInt("enob_" + input.UnitEnobType, input.Enob);
            }
        }

        public virtual void ClearUI(Control root = null)
        {
            ClearParams(root ?? this);
        }

        public virtual void SetParameters(DObject paras, Control root = null)
        {
            SetParams(root ?? this, paras);
        }

        public DObject GetParameters(Control root, List<Control> exclude, bool check)
        {
            return GetParams(root ?? this, exclude, check);
        }

        public void SetPlaceholders(DObject values)
        {
            SetPlaceholders(this, values);
        }

        public void ClearPlaceholders()
        {
            ClearPlaceholders(this);
        }

        /// <summary>
        /// Sets every check box named by a control's ControlCheckName.
        /// </summary>
        public void EnableControlChecks(bool enable)
        {
            foreach (var box in ControlChecks())
            {
                box.Checked = enable;
            }
        }

        /// <summary>
        /// Unchecks all control checks when all are checked, otherwise checks them all.
        /// </summary>
        public void SwitchControlChecks()
        {
            EnableControlChecks(!ControlChecks().All(box => box.Checked));
        }

        /// <summary>
        /// The check box named by ctrl.ControlCheckName, searched in the nearest container first.
        /// </summary>
        public static System.Windows.Forms.CheckBox GetControlCheck(IParamCtrl ctrl)
        {
            var name = ctrl.ControlCheckName;
            if (string.IsNullOrEmpty(name)) return null;
            for (var parent = (ctrl as Control)?.Parent; parent != null; parent = parent.Parent)
            {
                var box = parent.Controls.Find(name, true).OfType<System.Windows.Forms.CheckBox>().FirstOrDefault();
                if (box != null) return box;
            }
            return null;
        }

        private HashSet<System.Windows.Forms.CheckBox> ControlChecks()
        {
            return new HashSet<System.Windows.Forms.CheckBox>(Descendants(this).OfType<IParamCtrl>().Select(GetControlCheck).Where(box => box != null));
        }

        private static IEnumerable<Control> Descendants(Control root)
        {
            foreach (Control c in root.Controls)
            {
                yield return c;
                foreach (var d in Descendants(c)) yield return d;
            }
        }

        /// <summary>
        /// Calls visit on the children of root in tab order, so a list filled from an earlier one
        /// (bolt size from standard) is set after it; where visit returns false, searches that child too.
        /// </summary>
        private static void Visit(Control root, Func<Control, bool> visit)
        {
            foreach (Control c in root.Controls.Cast<Control>().OrderBy(c => c.TabIndex))
            {
                if (!visit(c)) Visit(c, visit);
            }
        }

        private static IParamCtrl Bound(Control c)
        {
            var ctrl = c as IParamCtrl;
            return ctrl != null && !string.IsNullOrEmpty(ctrl.ParamName) ? ctrl : null;
        }

        internal static void SetParams(Control root, DObject paras)
        {
            if (paras == null) return;
            Visit(root, c =>
            {
                var ctrl = Bound(c);
                object value;
                if (ctrl == null || !paras.TryGetValue(ctrl.ParamName, out value)) return false;
                ctrl.SetParameter(value);
                return true;
            });
        }

        internal static DObject GetParams(Control root, List<Control> exclude, bool check)
        {
            var paras = new DObject();
            Visit(root, c =>
            {
                if (exclude != null && exclude.Contains(c)) return true;
                var ctrl = Bound(c);
                if (ctrl == null) return false;
                var box = check ? GetControlCheck(ctrl) : null;
                if (box == null || box.Checked) paras[ctrl.ParamName] = ctrl.GetParameter(exclude, check);
                return true;
            });
            return paras;
        }

        internal static void ClearParams(Control root)
        {
            Visit(root, c =>
            {
                var ctrl = Bound(c);
                if (ctrl != null) ctrl.ClearParameter();
                return ctrl != null;
            });
        }

        internal static void SetPlaceholders(Control root, DObject values)
        {
            if (values == null) return;
            Visit(root, c =>
            {
                var ctrl = Bound(c);
                object value;
                if (!(c is IPlaceholderCtrl) || ctrl == null || !values.TryGetValue(ctrl.ParamName, out value)) return false;
                ((IPlaceholderCtrl)c).Placeholder = value;
                return true;
            });
        }

        internal static void ClearPlaceholders(Control root)
        {
            Visit(root, c =>
            {
                var ctrl = c as IPlaceholderCtrl;
                if (ctrl != null) ctrl.ClearPlaceholder();
                return ctrl != null;
            });
        }
    }
}
