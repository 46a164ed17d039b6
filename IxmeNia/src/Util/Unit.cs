using System;
using System.Collections.Generic;
using System.Globalization;

namespace IxmeNia.Util
{
    /// <summary>
    /// Unit conversion. Each unit is a factor to the base unit of its kind (mm, deg, kg/m3, n/m2,
    /// ratio_decimal, 1/k); an empty or unknown unit counts as the base unit.
    /// </summary>
    public static class Unit
    {
        private static readonly Dictionary<string, double> s_factors = new Dictionary<string, double>(StringComparer.OrdinalIgnoreCase)
        {
            { "mm", 1 }, { "cm", 10 }, { "m", 1000 }, { "in", 25.4 }, { "ft", 304.8 },
            { "deg", 1 }, { "rad", 180 / Math.PI },
            { "kg/m3", 1 }, { "t/m3", 1000 },
            { "n/m2", 1 }, { "kn/m2", 1e3 }, { "n/mm2", 1e6 },
            { "ratio_decimal", 1 }, { "ratio_percent", 0.01 },
            { "1/k", 1 },
        };

        public static double Scale(double value, string from, string to)
        {
            return value * Factor(from) / Factor(to);
        }

        /// <summary>
        /// The value converted to unit "to", as text.
        /// </summary>
        public static string Cvt(double value, string from, string to)
        {
            return Scale(value, from, to).ToString("0.###", CultureInfo.InvariantCulture);
        }

        private static double Factor(string unit)
        {
            double factor;
            return unit != null && s_factors.TryGetValue(unit, out factor) ? factor : 1;
        }
    }
}
