using System.Collections.Generic;
using System.Windows.Forms;
using IxmeNia.Util;

namespace IxmeNia.UI.Component
{
    /// <summary>
    /// Panel bound to one parameter whose value is a DObject: each child control is bound by its
    /// own ParamName inside it, as ParamFormBase binds a form. A DObject placeholder gives the
    /// children their placeholders.
    /// </summary>
    public class ParamPanelBase : UserControl, IParamCtrl, IPlaceholderCtrl
    {
        private object m_placeholder;

        public string ParamName { get; set; } = "";

        public string ControlCheckName { get; set; } = "";

        public virtual object Placeholder
        {
            get { return m_placeholder; }
            set
            {
                m_placeholder = value;
                ParamFormBase.SetPlaceholders(this, value as DObject);
            }
        }

        public virtual void ClearPlaceholder()
        {
            m_placeholder = null;
            ParamFormBase.ClearPlaceholders(this);
        }

        public void SetParameter(object value)
        {
            ParamFormBase.SetParams(this, value as DObject);
        }

        public object GetParameter()
        {
            return GetParameter(null, false);
        }

        public object GetParameter(List<Control> exclude, bool check)
        {
            return ParamFormBase.GetParams(this, exclude, check);
        }

        public virtual void ClearParameter()
        {
            ParamFormBase.ClearParams(this);
        }
    }
}
