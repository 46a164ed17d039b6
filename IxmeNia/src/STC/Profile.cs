/*
Profile 封装
*/


using System;
using System.Collections.Generic;

namespace IxmeNia.STC
{
    /// <summary>
    /// Wraps steel section profiles that live in the native layer as typed C# proxies, each looked
    /// up by its name. Each shape subclass exposes dimension properties that read a property key
    /// through the inherited _getPropDouble, with 0 as the default. Profile adds the name, type,
    /// sub type and a dimension layout, plus Shape values that come straight from native calls on
    /// every read. Profile's _sync reloads m_props only when the native profile key changes, and
    /// then marks the layout stale so Layout rebuilds lazily. ProfileManager creates one proxy per
    /// name, choosing the subclass from the native type string, and caches it.
    /// </summary>
    public class PlateProfile : Profile
    {
        public PlateProfile(string name):base(name) {}

        /****************** 板 ******************/

        // 宽度
        public double Width { get { return _getPropDouble("width", 0); } }

        // 厚度
        public double Thickness { get { return _getPropDouble("thickness", 0); } }
    }

    public class WQProfile : Profile
    {
        public WQProfile(string name) : base(name) { }

        // 高
        public double Height { get { return _getPropDouble("height", 0); } }

        // 翼宽1
        public double FlangeWidth1 { get { return _getPropDouble("flange_width_1", 0); } }

        // 翼宽2
        public double FlangeWidth2 { get { return _getPropDouble("flange_width_2", 0); } }

        // 腹板厚
        public double WebThickness { get { return _getPropDouble("web_thickness", 0); } }

        // 翼厚1
        public double FlangeThickness1 { get { return _getPropDouble("flange_thickness_1", 0); } }

        // 翼厚2
        public double FlangeThickness2 { get { return _getPropDouble("flange_thickness_2", 0); } }

        // 悬臂容许值
        public double Cantilever { get { return _getPropDouble("cantilever", 0); } }

        // 圆角半径
        public double RoundingRadius { get { return _getPropDouble("rounding_radius", 0); } }
    }

    /// <summary>
    /// FlangeThickness, FlangeThickness1 and FlangeThickness2 read three separate keys, and none
    /// falls back to another. Each passes 0 as its default, so an absent key does not borrow a
    /// value from its sibling.
    /// </summary>
    public class WeldedBoxProfile : Profile
    {
        public WeldedBoxProfile(string name) : base(name) { }

        /**************** 焊接箱型钢截面属性 ****************/

        // 高
        public double Height { get { return _getPropDouble("height", 0); } }

        // 宽
        public double Width { get { return _getPropDouble("width", 0); } }

        // 翼宽1
        public double FlangeWidth1 { get { return _getPropDouble("flange_width_1", 0); } }

        // 翼宽2
        public double FlangeWidth2 { get { return _getPropDouble("flange_width_2", 0); } }

        // 腹板厚
        public double WebThickness { get { return _getPropDouble("web_thickness", 0); } }

        // 翼厚
        public double FlangeThickness{ get { return _getPropDouble("flange_thickness", 0); } }

        // 翼厚1 用 「翼板厚1」字段
        public double FlangeThickness1 { get { return _getPropDouble("flange_thickness_1", 0); } }

        // 翼厚2 用 「翼板厚2」字段
        public double FlangeThickness2 { get { return _getPropDouble("flange_thickness_2", 0); } }

        // 悬臂容许值
        public double Cantilever { get { return _getPropDouble("cantilever", 0); } }

        // 圆角半径1
        public double RoundingRadius1 { get { return _getPropDouble("rounding_radius_1", 0); } }

        // 圆角半径2
        public double RoundingRadius2 { get { return _getPropDouble("rounding_radius_2", 0); } }

    }

    public class ZZProfile : Profile
    {
        public ZZProfile(string name) : base(name) { }

        // 高
        public double Height { get { return _getPropDouble("height", 0); } }

        // 宽
        public double Width { get { return _getPropDouble("width", 0); } }

        // 板厚 usr2 字段
        public double PlateThickness { get { return _getPropDouble("plate_thickness", 0); } }

        // 翼宽1
        public double FlangeWidth1 { get { return _getPropDouble("flange_width_1", 0); } }

        // 翼宽2
        public double FlangeWidth2 { get { return _getPropDouble("flange_width_2", 0); } }

        // 卷边 usr0 字段
        public double EdgeFold { get { return _getPropDouble("edge_fold", 0); } }

        // 卷边1 usr1 字段
        public double EdgeFold1 { get { return _getPropDouble("edge_fold_1", 0); } }

        // 卷边2 usr3 字段
        public double EdgeFold2 { get { return _getPropDouble("edge_fold_2", 0); } }
    }

    public class ZProfile : Profile
    {
        public ZProfile(string name) : base(name) { }

        // 高
        public double Height { get { return _getPropDouble("height", 0); } }

        // 宽
        public double Width { get { return _getPropDouble("width", 0); } }

        // 板厚
        public double PlateThickness { get { return _getPropDouble("plate_thickness", 0); } }

        // 翼宽1
        public double FlangeWidth1 { get { return _getPropDouble("flange_width_1", 0); } }

        // 翼宽2
        public double FlangeWidth2 { get { return _getPropDouble("flange_width_2", 0); } }

        // 圆角半径
        public double RoundingRadius { get { return _getPropDouble("rounding_radius", 0); } }
    }

    /// <summary>
    /// SlopeRatio reads the key flange_slope_ratio rather than a key named after the property, so
    /// renaming the property does not change what is read.
    /// </summary>
    public class UProfile : Profile
    {
        public UProfile(string name) : base(name) { }

        // 高
        public double Height { get { return _getPropDouble("height", 0); } }

        // 宽
        public double Width { get { return _getPropDouble("width", 0); } }

        // 板厚
        public double PlateThickness { get { return _getPropDouble("plate_thickness", 0); } }

        // 腹板厚
        public double WebThickness { get { return _getPropDouble("web_thickness", 0); } }

        // 翼厚
        public double FlangeThickness { get { return _getPropDouble("flange_thickness", 0); } }

        // 翼缘斜率
        public double SlopeRatio { get { return _getPropDouble("flange_slope_ratio", 0); } }

        // 圆角半径1
        public double RoundingRadius1 { get { return _getPropDouble("rounding_radius_1", 0); } }

        // 圆角半径2
        public double RoundingRadius2 { get { return _getPropDouble("rounding_radius_2", 0); } }
    }

    /// <summary>
    /// Reads the same eight keys as UProfile, so a T section and a U section expose identical
    /// dimension names.
    /// </summary>
    public class TProfile : Profile
    {
        public TProfile(string name) : base(name) { }

        // 高
        public double Height { get { return _getPropDouble("height", 0); } }

        // 宽
        public double Width { get { return _getPropDouble("width", 0); } }

        // 板厚
        public double PlateThickness { get { return _getPropDouble("plate_thickness", 0); } }

        // 腹板厚
        public double WebThickness { get { return _getPropDouble("web_thickness", 0); } }

        // 翼厚
        public double FlangeThickness { get { return _getPropDouble("flange_thickness", 0); } }

        // 翼缘斜率
        public double SlopeRatio { get { return _getPropDouble("flange_slope_ratio", 0); } }

        // 圆角半径1
        public double RoundingRadius1 { get { return _getPropDouble("rounding_radius_1", 0); } }

        // 圆角半径2
        public double RoundingRadius2 { get { return _getPropDouble("rounding_radius_2", 0); } }
    }

    public class LProfile : Profile
    {
        public LProfile(string name) : base(name) { }

        // 高
        public double Height { get { return _getPropDouble("height", 0); } }

        // 宽
        public double Width { get { return _getPropDouble("width", 0); } }

        // 板厚
        public double PlateThickness { get { return _getPropDouble("plate_thickness", 0); } }

        // 翼厚1
        public double FlangeThickness1 { get { return _getPropDouble("flange_thickness_1", 0); } }

        // 翼厚2
        public double FlangeThickness2 { get { return _getPropDouble("flange_thickness_2", 0); } }

        // 圆角半径1
        public double RoundingRadius1 { get { return _getPropDouble("rounding_radius_1", 0); } }

        // 圆角半径2
        public double RoundingRadius2 { get { return _getPropDouble("rounding_radius_2", 0); } }
    }

    /// <summary>
    /// Height, Height1 and Height2 are separate keys, as are FlangeThickness and its 1 and 2
    /// variants. No property derives its value from another one.
    /// </summary>
    public class IProfile : Profile
    {
        public IProfile(string name) : base(name) { }

        // 高 height
        public double Height { get { return _getPropDouble("height", 0); } }

        // 高1
        public double Height1 { get { return _getPropDouble("height_1", 0); } }
        // 高2
        public double Height2 { get { return _getPropDouble("height_2", 0); } }

        // 宽 width
        public double Width { get { return _getPropDouble("width", 0); } }

        // 翼宽1
        public double FlangeWidth1 { get { return _getPropDouble("flange_width_1", 0); } }

        // 翼宽2
        public double FlangeWidth2 { get { return _getPropDouble("flange_width_2", 0); } }

        // 腹板厚
        public double WebThickness { get { return _getPropDouble("web_thickness", 0); } }

        // 翼厚
        public double FlangeThickness { get { return _getPropDouble("flange_thickness", 0); } }

        // 翼厚1
        public double FlangeThickness1 { get { return _getPropDouble("flange_thickness_1", 0); } }

        // 翼厚2
        public double FlangeThickness2 { get { return _getPropDouble("flange_thickness_2", 0); } }

        // 翼缘斜率
        public double SlopeRatio { get { return _getPropDouble("flange_slope_ratio", 0); } }

        // 圆角半径1
        public double RoundingRadius1 { get { return _getPropDouble("rounding_radius_1", 0); } }

        // 圆角半径2
        public double RoundingRadius2 { get { return _getPropDouble("rounding_radius_2", 0); } }
    }

    /// <summary>
    /// Base proxy for one named profile. ProfileManager also returns it for any type string it does
    /// not map, so every member here must work without a specific shape.
    /// </summary>
    public class Profile : Util.SyncProxy
    {
        // 构造
        public Profile(string name)
        {
            // m_name is never reassigned, so a proxy always refers to the profile it was created
            // for. Its key and props are filled in later by _sync.
            m_name = name;
        }

        // 名称
        public string Name{ get { return m_name; }}

        // 类型
        public string Type { get { return _getPropString("type"); } }

        // 子类型
        public string SubType { get { return _getPropString("sub_type"); } }

        // 字段布局 尺寸的布局
        public string[] Layout
        {
            get
            {
                // The layout is rebuilt only when _sync has marked it dirty, and on the first read
                // because the flag starts true. Otherwise the cached array is returned unchanged.
                if (m_layoutDirty)
                {
                    // The native query is keyed by Type and SubType rather than by name, so
                    // profiles that share both get the same field names.
                    string[] arr = IFWrapper.Native.queryProfilePropsLayout(Type, SubType);

                    // A null or empty result becomes an empty layout. The property therefore never
                    // returns null once it has been read.
                    if (arr == null || arr.Length == 0)
                    {
                        arr = new string[] { };
                        m_layout = new string[] { };
                    }

                    // The array is reallocated only when the entry count changes. With the same
                    // count the existing instance is overwritten in place, so a caller still
                    // holding an earlier result sees the new names.
                    if (m_layout == null || m_layout.Length != arr.Length / 2)
                    {
                        m_layout = new string[arr.Length / 2];
                    }

                    // Only even indexes are kept, one entry per pair. For a native result of a, b,
                    // c, d the layout becomes {a, c}.
                    for (int i = 0; i < arr.Length; i += 2)
                    {
                        m_layout[i / 2] = arr[i];
                    }

                    // Clearing the flag makes later reads skip the native query until the next
                    // reload in _sync sets it again.
                    m_layoutDirty = false;

                }

                return m_layout;
            }
        }

        #region 二维曲线提供的属性

        // 形状线起始点坐标X
        public double ShapeX { get { return IFWrapper.Native.getProfileShapeX(m_name); } }

        // 形状线起始点坐标Y
        public double ShapeY { get { return IFWrapper.Native.getProfileShapeY(m_name); } }

        // 截面 截面上沿
        public double ShapeTop { get { return IFWrapper.Native.getProfileShapeTop(m_name); } }

        // 截面 有侧
        public double ShapeRight { get { return IFWrapper.Native.getProfileShapeRight(m_name); } }

        // 形状曲线几何尺寸 宽
        public double ShapeWidth { get { return IFWrapper.Native.getProfileShapeWidth(m_name); } }

        // 形状曲线几何尺寸 高
        public double ShapeHeight { get { return IFWrapper.Native.getProfileShapeHeight(m_name); } }

        // 形状曲线几何尺寸 翼宽1
        public double ShapeFlangeWidth1 { get { return IFWrapper.Native.getProfileFlangeWidth1(m_name); } }

        // 形状曲线几何尺寸 翼宽2
        public double ShapeFlangeWidth2 { get { return IFWrapper.Native.getProfileFlangeWidth2(m_name); } }

        // 形状曲线几何尺寸 翼板厚1
        public double ShapeFlangeThickness1 { get { return IFWrapper.Native.getProfileFlangeThickness1(m_name); } }

        // 形状曲线几何尺寸 翼板厚2
        public double ShapeFlangeThickness2 { get { return IFWrapper.Native.getProfileFlangeThickness2(m_name); } }

        // 形状腹板厚
        public double ShapeWebThickness { get { return IFWrapper.Native.getProfileWebThickness(m_name); } }

        // 形状高度 头
        public double ShapeHeightHead { get { return IFWrapper.Native.getProfileHeightHead(m_name); } }

        // 形状高度 尾
        public double ShapeHeightTail { get { return IFWrapper.Native.getProfileHeightTail(m_name); } }

        // 形状圆角半径1
        public double ShapeRoundingRadius1 { get { return IFWrapper.Native.getProfileRoundingRadius1(m_name); } }

        // 形状圆角半径2
        public double ShapeRoundingRadius2 { get { return IFWrapper.Native.getProfileRoundingRadius2(m_name); } }

        // 形状翼缘斜率1
        public double ShapeFlangeSlopeRatio1 { get { return IFWrapper.Native.getProfileFlangeSlopeRatio1(m_name); } }

        // 形状翼缘斜率2
        public double ShapeFlangeSlopeRatio2 { get { return IFWrapper.Native.getProfileFlangeSlopeRatio2(m_name); } }
        #endregion

        /// <summary>
        /// 获取截面型钢尺寸信息。可能会如下情况：
        ///  * 型钢名称错误：返回 0 
        ///  * 不存在参数：返回 0
        ///  * 业务范围内满足情况：返回对应值
        ///  * 大约数值满足情况：返回对应值
        /// </summary>
        /// <param name="paramName">参数名称</param>
        /// <param name="def">默认值</param>
        /// <returns></returns>
        public double GetDouble(string paramName, double def = 0) { return _getPropDouble(paramName, def); }

        /// <summary>
        /// 获取截面型钢尺寸信息。可能会如下情况：
        ///  * 型钢名称错误：返回 0 
        ///  * 不存在参数：返回 0
        ///  * 业务范围内满足情况：返回对应值
        ///  * 大约数值满足情况：返回对应值
        /// </summary>
        /// <param name="paramName">参数名称</param>
        /// <param name="def">默认值</param>
        /// <returns></returns>
        public int GetInt(string paramName, int def = 0) { return _getPropInt(paramName, def); }

        /// <summary>
        /// Reloads the cached properties only when needed. It compares the native profileKey for
        /// this name with the stored m_key, and when they match and m_props is already loaded it
        /// fetches nothing and returns false.
        /// </summary>
        protected override bool _sync()
        {
            string key = IFWrapper.Native.profileKey(m_name);

            // A null m_props forces a load even when the key matches, which covers the first call
            // before anything has been loaded.
            if (m_key == key && m_props != null)
            {
                return false;
            }

            // The props are replaced before the key is stored and the layout is flagged. Layout
            // then rebuilds from the fresh Type and SubType on its next read, and returning true
            // reports that a reload happened.
            m_props = IFWrapper.Native.queryProfileProps(m_name);
            m_key = key;
            m_layoutDirty = true;

            return true;
        }

        /// <summary>
        /// Name given at construction and passed to every native call for this profile.
        /// </summary>
        protected string m_name;
        /// <summary>
        /// Field names cached by Layout. It is null until Layout is first read.
        /// </summary>
        protected string[] m_layout;
        /// <summary>
        /// Native profile key from the last reload, which _sync compares to detect a change.
        /// </summary>
        protected string m_key = "";
        /// <summary>
        /// True when m_layout must be rebuilt. It starts true and is set again by each reload in
        /// _sync.
        /// </summary>
        protected bool m_layoutDirty = true;

    } // class Profile

    /// <summary>
    /// Keeps one proxy per profile name for the life of the manager. Entries are never removed, so
    /// a cached proxy keeps the subclass chosen when it was first created, even if the native type
    /// later differs.
    /// </summary>
    public class ProfileManager
    {
        /// <summary>
        /// Returns the cached proxy for the name, or creates and caches a new one. A null name
        /// makes Dictionary.TryGetValue throw ArgumentNullException.
        /// </summary>
        public Profile GetProfile(string name)
        {
            Profile ret;
            if (m_profiles.TryGetValue(name, out ret))
            {
                return ret;
            }

            // _createProfileProxy returns a new object on every path, so each requested name ends
            // up cached after its first lookup.
            Profile profile = _createProfileProxy(name);

            if (profile != null)
            {
                m_profiles[name] = profile;
            }

            return profile;
        }

        /// <summary>
        /// Chooses the proxy class from the native type string by exact, case-sensitive match. For
        /// example "CC" gives a CCProfile, while "cc" falls through to the default.
        /// </summary>
        protected Profile _createProfileProxy(string name)
        {
            string type = IFWrapper.Native.profileType(name);

            switch (type)
            {
                case "I": return new IProfile(name);
                case "L": return new LProfile(name);
                case "C": return new CProfile(name);
                case "CC": return new CCProfile(name);
                case "Z": return new ZProfile(name);
                case "ZZ": return new ZZProfile(name);
                case "T": return new TProfile(name);
                case "U": return new UProfile(name);
                case "Plate": return new PlateProfile(name);
                case "RectHollow": return new RectHollowProfile(name);
                case "Circular": return new CircularProfile(name);
                case "CircularHollow": return new CircularHollowProfile(name);
                case "SPD": return new SPDProfile(name);
                case "Sphere": return new SphereProfile(name);
                case "SphereHollow": return new SphereHollowProfile(name);
                case "HemiSphere": return new HemiSphereProfile(name);
                case "HemiSphereHollow": return new HemiSphereHollowProfile(name);
                case "WeldedBox": return new WeldedBoxProfile(name);
                case "WQ": return new WQProfile(name);
                default: break;
            }

            // Any unmapped type, including a null string, yields a plain Profile. It still offers
            // Name, Type, Layout, the Shape values, GetDouble and GetInt.
            return new Profile(name);
        }

        /// <summary>
        /// Keyed by profile name with the default ordinal string comparer, so names differing only
        /// in case get separate proxies.
        /// </summary>
        private Dictionary<string, Profile> m_profiles = new Dictionary<string, Profile>();
    }
}
