using System.Collections.Generic;
using System.Windows.Forms;
using IxmeNia.Util;

namespace IxmeNia.UI
{
    /// <summary>
    /// Check box bound to a boolean parameter, or (named by other controls' ControlCheckName) the
    /// box that decides whether their values are written. Placeholder is the state a cleared box
    /// takes.
    /// </summary>
    public class CheckBox : System.Windows.Forms.CheckBox, IParamCtrl
    {
        public string ParamName { get; set; } = "";

        public string ControlCheckName { get; set; } = "";

        public object Placeholder { get; set; }

        public void SetParameter(object value)
        {
            Checked = Utils.ToBool(value);
        }

        public object GetParameter()
        {
            return Checked;
        }

        public object GetParameter(List<Control> exclude, bool check)
        {
            return Checked;
        }

        public void ClearParameter()
        {
            Checked = Placeholder is bool && (bool)Placeholder;
        }
    }
}
