/*
 * Text input that stores the box text as it is, or with surrounding spaces removed when Trim is
 * set.
 */
using IxmeNia.Util;

namespace IxmeNia.UI
{
    /// <summary>
    /// Text input; with Trim set, Value drops surrounding spaces.
    /// </summary>
    public class TextInput : ParamInputBase
    {
        public bool Trim { get; set; }

        public string Value
        {
            // Only reads are trimmed; leaving a non-empty box writes the trimmed value back into
            // it.
            get { return Trim ? Text.Trim() : Text; }
            set { Text = value ?? ""; }
        }

        public override void SetParameter(object value)
        {
            Value = Utils.ToStr(value);
        }

        public override object GetParameter()
        {
            return Value;
        }

        public override void ClearParameter()
        {
            Value = "";
        }
    }
}
