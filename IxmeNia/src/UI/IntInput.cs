using System;
using IxmeNia.Util;

namespace IxmeNia.UI
{
    /// <summary>
    /// Integer input. An empty box reads as int.MaxValue (the "not set" marker), text that does
    /// not parse reads as DefaultValue, and parsed values are raised to Min.
    /// </summary>
    public class IntInput : ParamInputBase
    {
        public int DefaultValue { get; set; }

        public int Min { get; set; } = int.MinValue;

        public int Value
        {
            get
            {
                if (TextLength == 0) return int.MaxValue;
                int i;
                return int.TryParse(Text.Trim(), out i) ? Math.Max(Min, i) : DefaultValue;
            }
            set { Text = value == int.MaxValue ? "" : value.ToString(); }
        }

        protected override string PlaceholderText
        {
            get
            {
                if (Placeholder == null || Placeholder is string) return base.PlaceholderText;
                var i = Utils.ToInt(Placeholder, int.MaxValue);
                return i == int.MaxValue ? null : i.ToString();
            }
        }

        public override void SetParameter(object value)
        {
            Value = Utils.ToInt(value, int.MaxValue);
        }

        public override object GetParameter()
        {
            return Value;
        }

        public override void ClearParameter()
        {
            Value = int.MaxValue;
        }
    }
}
