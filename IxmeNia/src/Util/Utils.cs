using System;
using System.Collections;
using System.Globalization;
using System.Linq;

namespace IxmeNia.Util
{
    /// <summary>
    /// Converters for the loosely typed values that props and options hold: each gives def when
    /// the value is null or cannot be converted.
    /// </summary>
    public static class Utils
    {
        private static T _to<T>(object v, T def, Func<object, T> conv)
        {
            try { return v == null ? def : conv(v); }
            catch (SystemException) { return def; }
        }

        /// <summary>Also usable as obj.ToLong().</summary>
        public static long ToLong(this object v, long def = 0) { return _to(v, def, o => Convert.ToInt64(o, CultureInfo.InvariantCulture)); }
        public static int ToInt(object v, int def = 0) { return _to(v, def, o => Convert.ToInt32(o, CultureInfo.InvariantCulture)); }
        public static uint ToUint(object v, uint def = 0) { return _to(v, def, o => Convert.ToUInt32(o, CultureInfo.InvariantCulture)); }
        public static short ToShort(object v, short def = 0) { return _to(v, def, o => Convert.ToInt16(o, CultureInfo.InvariantCulture)); }
        public static sbyte ToSByte(object v, sbyte def = 0) { return _to(v, def, o => Convert.ToSByte(o, CultureInfo.InvariantCulture)); }
        public static bool ToBool(object v, bool def = false) { return _to(v, def, o => Convert.ToBoolean(o, CultureInfo.InvariantCulture)); }
        public static double ToDouble(object v, double def = 0) { return _to(v, def, o => Convert.ToDouble(o, CultureInfo.InvariantCulture)); }
        public static string ToStr(object v, string def = null) { return _to(v, def, o => Convert.ToString(o, CultureInfo.InvariantCulture)); }

        /// <summary>Ids from a long[] or any other sequence of numbers; null for anything else.</summary>
        public static long[] ToLongArr(object v)
        {
            return v as long[] ?? (v is IEnumerable && !(v is string) ? ((IEnumerable)v).Cast<object>().Select(o => o.ToLong()).ToArray() : null);
        }

        public static double Angl2Rad(double angl) { return angl * Math.PI / 180.0; }
        public static double Rad2Angl(double rad) { return rad * 180.0 / Math.PI; }
    }
}
