using System;
using System.Globalization;
using IxmeNia.Util;

namespace IxmeNia.UI
{
    /// <summary>
    /// Real-number input. Values are kept in UnitData and shown in UnitDisplay with Enob decimals;
    /// an empty box reads as EmptyValue, text that does not parse reads as DefaultValue, and parsed
    /// values are clamped to Min..Max. A value set from code reads back unrounded until the text is
    /// edited.
    /// </summary>
    public class DoubleInput : ParamInputBase
    {
        private int m_enob = 2;
        private string m_unitDisplay = "";
        private string m_shownText = "";
        private double m_shownValue;

        public double DefaultValue { get; set; }

        public double EmptyValue { get; set; } = double.MaxValue;

        public double Min { get; set; } = double.MinValue;

        public double Max { get; set; } = double.MaxValue;

        /// <summary>
        /// Option kind whose display unit and decimals this box follows (option keys "unit_" and
        /// "enob_" followed by this name); see ParamFormBase.UpdateDispUnitEnob.
        /// </summary>
        public string UnitEnobType { get; set; } = "";

        public string UnitData { get; set; } = "";

        public int Enob
        {
            get { return m_enob; }
            set { var v = Value; m_enob = value; Value = v; }
        }

        public string UnitDisplay
        {
            get { return m_unitDisplay; }
            set { var v = Value; m_unitDisplay = value ?? ""; Value = v; }
        }

        public double Value
        {
            get
            {
                if (TextLength == 0) return EmptyValue;
                if (Text == m_shownText) return m_shownValue;
                double d;
                if (!double.TryParse(Text.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out d)) return DefaultValue;
                return Math.Min(Max, Math.Max(Min, Unit.Scale(d, m_unitDisplay, UnitData)));
            }
            set
            {
                m_shownValue = value;
                Text = m_shownText = value == EmptyValue ? "" : Format(value);
            }
        }

        private string Format(double value)
        {
            return Math.Round(Unit.Scale(value, UnitData, m_unitDisplay), m_enob)
                .ToString(m_enob > 0 ? "0." + new string('#', m_enob) : "0", CultureInfo.InvariantCulture);
        }

        protected override string PlaceholderText
        {
            get
            {
                if (Placeholder == null || Placeholder is string) return base.PlaceholderText;
                var d = Utils.ToDouble(Placeholder, EmptyValue);
                return d == EmptyValue ? null : Format(d);
            }
        }

        public override void SetParameter(object value)
        {
            Value = Utils.ToDouble(value, EmptyValue);
        }

        public override object GetParameter()
        {
            return Value;
        }

        public override void ClearParameter()
        {
            Value = EmptyValue;
        }
    }
}
