using System;
using System.Collections.Generic;

namespace IxmeNia.Util
{
    /// <summary>
    /// A property tree as the engine exchanges it: names mapped to values, which may be nested
    /// DObjects. The typed getters give def when the name is absent or its value does not convert.
    /// </summary>
    public class DObject : Dictionary<string, object>
    {
        /// <summary>Shared empty tree, read-only by convention (a default for lookups).</summary>
        public static readonly DObject EMPTY = new DObject();

        /// <summary>Builds a tree from alternating names and values: { "a", 1, "b", 2 }.</summary>
        public static explicit operator DObject(object[] keysAndValues)
        {
            var d = new DObject();
            for (int i = 0; i + 1 < keysAndValues.Length; i += 2) d[(string)keysAndValues[i]] = keysAndValues[i + 1];
            return d;
        }

        private T _get<T>(string key, T def, Func<object, T, T> conv)
        {
            object v;
            return TryGetValue(key, out v) && v != null ? conv(v, def) : def;
        }

        public object Get(string key, object def = null) { return _get(key, def, (v, d) => v); }
        public double GetDouble(string key, double def = 0) { return _get(key, def, Utils.ToDouble); }
        public int GetInt(string key, int def = 0) { return _get(key, def, Utils.ToInt); }
        public uint GetUint(string key, uint def = 0) { return _get(key, def, Utils.ToUint); }
        public long GetLong(string key, long def = 0) { return _get(key, def, Utils.ToLong); }
        public short GetShort(string key, short def = 0) { return _get(key, def, Utils.ToShort); }
        public sbyte GetSByte(string key, sbyte def = 0) { return _get(key, def, Utils.ToSByte); }
        public bool GetBool(string key, bool def = false) { return _get(key, def, Utils.ToBool); }
        public string GetString(string key, string def = null) { return _get(key, def, Utils.ToStr); }
        public DObject GetDObject(string key, DObject def = null) { return _get(key, def, (v, d) => v as DObject ?? d); }
        public int[] GetIntArr(string key) { return _get<int[]>(key, null, (v, d) => v as int[]); }
        public double[] GetDoubleArr(string key) { return _get<double[]>(key, null, (v, d) => v as double[]); }
        public long[] GetLongArr(string key) { return _get<long[]>(key, null, (v, d) => Utils.ToLongArr(v)); }

        /// <summary>The DObject under key, created and stored there first if there is none.</summary>
        public DObject GetOrCreate(string key)
        {
            var d = GetDObject(key);
            if (d == null) this[key] = d = new DObject();
            return d;
        }

        /// <summary>A copy in which nested DObjects are copied too; other values are shared.</summary>
        public DObject Clone()
        {
            var d = new DObject();
            foreach (var kv in this) d[kv.Key] = kv.Value is DObject ? ((DObject)kv.Value).Clone() : kv.Value;
            return d;
        }

        /// <summary>Sets every value of src here, replacing values of the same name; null adds nothing.</summary>
        public void CopyFrom(DObject src)
        {
            if (src == null) return;
            foreach (var kv in src) this[kv.Key] = kv.Value;
        }
    }
}
