using System;
using System.Drawing;
using IxmeNia.Geometry;

namespace IxmeNia.Util
{
    /// <summary>
    /// Base of the wrappers whose values live in the engine. Reads come from m_props, which _sync
    /// reloads when the engine's copy has changed; writes are staged in m_tmpProps until Flush.
    /// Each getter syncs first unless told not to.
    /// </summary>
    public class SyncProxy
    {
        protected DObject m_props;
        protected DObject m_tmpProps = new DObject();

        /// <summary>Sends the staged writes to the engine.</summary>
        public virtual void Flush() { }

        /// <summary>Reloads m_props if it is out of date; true when it was reloaded.</summary>
        protected virtual bool _sync() { return false; }

        private DObject _propsFor(bool bSync)
        {
            if (bSync) _sync();
            return m_props ?? DObject.EMPTY;
        }

        private T _getPropAs<T>(string key, T def, bool bSync)
        {
            object v = _propsFor(bSync).Get(key);
            return v is T ? (T)v : def;
        }

        protected double _getPropDouble(string key, double def = 0, bool bSync = true) { return _propsFor(bSync).GetDouble(key, def); }
        protected int _getPropInt(string key, int def = 0, bool bSync = true) { return _propsFor(bSync).GetInt(key, def); }
        protected uint _getPropUint(string key, uint def = 0, bool bSync = true) { return _propsFor(bSync).GetUint(key, def); }
        protected long _getPropLong(string key, long def = 0, bool bSync = true) { return _propsFor(bSync).GetLong(key, def); }
        protected short _getPropShort(string key, short def = 0, bool bSync = true) { return _propsFor(bSync).GetShort(key, def); }
        protected sbyte _getPropSByte(string key, sbyte def = 0, bool bSync = true) { return _propsFor(bSync).GetSByte(key, def); }
        protected bool _getPropBool(string key, bool def = false, bool bSync = true) { return _propsFor(bSync).GetBool(key, def); }
        protected string _getPropString(string key, string def = null, bool bSync = true) { return _propsFor(bSync).GetString(key, def); }
        /// <summary>With the name alone, a missing value reads as an empty DObject, never null.</summary>
        protected DObject _getPropDObject(string key) { return _getPropDObject(key, DObject.EMPTY); }
        protected DObject _getPropDObject(string key, DObject def, bool bSync = true) { return _propsFor(bSync).GetDObject(key, def); }
        protected int[] _getPropIntArr(string key, int[] def, bool bSync = true) { return _propsFor(bSync).GetIntArr(key) ?? def; }
        protected long[] _getPropLongArr(string key, long[] def, bool bSync = true) { return _propsFor(bSync).GetLongArr(key) ?? def; }
        protected double[] _getPropDoubleArr(string key, double[] def, bool bSync = true) { return _propsFor(bSync).GetDoubleArr(key) ?? def; }
        protected Guid _getPropGuid(string key, Guid def, bool bSync = true) { return _getPropAs(key, def, bSync); }
        protected Vec2 _getPropVec2(string key, Vec2 def, bool bSync = true) { return _getPropAs(key, def, bSync); }
        protected Vec3 _getPropVec3(string key, Vec3 def, bool bSync = true) { return _getPropAs(key, def, bSync); }
        protected Mat43 _getPropMat43(string key, Mat43 def, bool bSync = true) { return _getPropAs(key, def, bSync); }
        /// <summary>Colours are stored as packed ARGB integers.</summary>
        protected Color _getPropColor(string key, Color def, bool bSync = true)
        {
            object v = _propsFor(bSync).Get(key);
            return v == null ? def : Color.FromArgb(Utils.ToInt(v));
        }
    }
}
