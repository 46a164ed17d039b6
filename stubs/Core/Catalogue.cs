// Stand-in for the CAD's engine (Core.dll): its catalogues. Profiles are parsed from their names,
// plus a few materials, bolt standards and the class colours.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using IxmeNia.Util;

namespace IFWrapper
{
    /// <summary>
    /// A section parsed from a profile name, centred on its axis: height H1 at the head and H2 at
    /// the tail (equal unless tapered), width B, web and flange thickness. A plate "PL t*w" is t
    /// high and w wide.
    /// </summary>
    internal class ProfileDims
    {
        public string Type, SubType;
        public double H1, H2, B, Tw, Tf;
        public bool IsPlate { get { return Type == "Plate"; } }
        public bool IsBox { get { return Type == "WeldedBox"; } }
        public double Height { get { return Math.Max(H1, H2); } }

        public double Area(double h)
        {
            return IsPlate ? h * B : IsBox ? B * h - (B - 2 * Tw) * (h - 2 * Tf) : 2 * B * Tf + (h - 2 * Tf) * Tw;
        }

        /// <summary>Outline length of the section, inner outline of a box included.</summary>
        public double Perimeter(double h)
        {
            return IsPlate ? 2 * (h + B) : IsBox ? 4 * (B + h - Tw - Tf) : 2 * h + 4 * B - 2 * Tw;
        }

        public DObject Props()
        {
            var d = new DObject { { "type", Type }, { "sub_type", SubType } };
            var keys = Catalogue.ProfileLayouts[Type];
            double[] v = { H1, B, Tw, Tf };
            for (int i = 0; i < keys.Length; i++) d[keys[i]] = v[i];
            if (IsPlate) return d;
            d["height_1"] = H1;
            d["height_2"] = H2;
            d["flange_width_1"] = d["flange_width_2"] = B;
            d["flange_thickness_1"] = d["flange_thickness_2"] = Tf;
            return d;
        }
    }

    internal static class Catalogue
    {
        // PL/FB t*w; H, HN, HW, HM h*b*tw*tf; welded box B h*b*tw*tf. H and B may taper: h1~h2 or h1-h2.
        static readonly Regex s_profile = new Regex(@"^(PL|FB|HN|HW|HM|H|B)(\d+(?:\.\d+)?)(?:[~-](\d+(?:\.\d+)?))?((?:\*\d+(?:\.\d+)?)*)$");

        /// <summary>The dimension keys of each profile type, in the order the name gives them.</summary>
        public static readonly Dictionary<string, string[]> ProfileLayouts = new Dictionary<string, string[]>
        {
            { "Plate", new[] { "thickness", "width" } },
            { "I", new[] { "height", "width", "web_thickness", "flange_thickness" } },
            { "WeldedBox", new[] { "height", "width", "web_thickness", "flange_thickness" } },
        };

        static double Num(string s) { return double.Parse(s, CultureInfo.InvariantCulture); }

        /// <summary>The section a profile name describes; null for a name the catalogue does not know.</summary>
        public static ProfileDims Profile(string name)
        {
            var m = s_profile.Match(name ?? "");
            if (!m.Success) return null;
            string pre = m.Groups[1].Value, type = pre == "PL" || pre == "FB" ? "Plate" : pre == "B" ? "WeldedBox" : "I";
            var n = new[] { m.Groups[2].Value }.Concat(m.Groups[4].Value.Split(new[] { '*' }, StringSplitOptions.RemoveEmptyEntries)).Select(Num).ToArray();
            if (n.Length != ProfileLayouts[type].Length || type == "Plate" && m.Groups[3].Success) return null;
            var p = new ProfileDims { Type = type, SubType = pre, H1 = n[0], H2 = m.Groups[3].Success ? Num(m.Groups[3].Value) : n[0], B = n[1] };
            if (!p.IsPlate) { p.Tw = n[2]; p.Tf = n[3]; }
            return p;
        }

        public static string[] ProfileLayout(string type)
        {
            string[] keys;
            return ProfileLayouts.TryGetValue(type ?? "", out keys) ? keys.SelectMany(k => new[] { k, "mm" }).ToArray() : new string[0];
        }

        // ---- materials: name, type, density (kg/m3), modulus of elasticity (N/m2), Poisson's ratio, thermal expansion (1/K) ----

        class Material { public string Name, Type; public double Density, E, Nu, Alpha; }

        static readonly Material[] s_materials =
        {
            new Material { Name = "Q235B", Type = "Steel", Density = 7850, E = 2.06e11, Nu = 0.3, Alpha = 1.2e-5 },
            new Material { Name = "Q355B", Type = "Steel", Density = 7850, E = 2.06e11, Nu = 0.3, Alpha = 1.2e-5 },
            new Material { Name = "SN490B", Type = "Steel", Density = 7850, E = 2.05e11, Nu = 0.3, Alpha = 1.2e-5 },
            new Material { Name = "SN490YB", Type = "Steel", Density = 7850, E = 2.05e11, Nu = 0.3, Alpha = 1.2e-5 },
            new Material { Name = "C30", Type = "Concrete", Density = 2500, E = 3.0e10, Nu = 0.2, Alpha = 1.0e-5 },
        };

        public static string[] MaterialBaseInfos() { return s_materials.SelectMany(m => new[] { m.Name, m.Type }).ToArray(); }

        public static object MaterialProp(string name, string key)
        {
            var m = s_materials.FirstOrDefault(x => x.Name == name);
            if (m == null) return null;
            switch (key)
            {
                case "type": return m.Type;
                case "alias_name1": case "alias_name2": case "alias_name3": return "";
                case "profile_density": case "plate_density": return m.Density;
                case "modulus_of_elasticity": return m.E;
                case "poissons_ratio": return m.Nu;
                case "thermal_dilatation": return m.Alpha;
            }
            return null;
        }

        /// <summary>Density in kg/m3; 0 for a material the catalogue does not know.</summary>
        public static double Density(string name) { return Utils.ToDouble(MaterialProp(name, "profile_density")); }

        // ---- bolt standards: "HS" is the default standard (document option bolt_def_standard) ----

        public const string DefaultBoltStandard = "HS";
        public const double DefaultBoltSize = 20;

        static readonly Dictionary<string, double[]> s_boltSizes = new Dictionary<string, double[]>
        {
            { DefaultBoltStandard, new double[] { 16, 20, 22, 24, 27, 30 } },
            { "A", new double[] { 12, 16, 20, 24, 30 } },
            { "C", new double[] { 12, 16, 20, 24, 25, 30 } },
            { "STUD", new double[] { 13, 16, 19, 22, 25 } },
        };

        public static string[] BoltStandards() { return s_boltSizes.Keys.ToArray(); }

        /// <summary>The sizes of a standard; empty for an unknown one.</summary>
        public static double[] BoltSizes(string standard)
        {
            double[] sizes;
            return s_boltSizes.TryGetValue(standard ?? "", out sizes) ? (double[])sizes.Clone() : new double[0];
        }

        /// <summary>Lengths in steps of 10 from twice the size (rounded up) to ten times it.</summary>
        public static double[] BoltLengths(string standard, double size)
        {
            if (!BoltSizes(standard).Contains(size)) return new double[0];
            double first = Math.Ceiling(2 * size / 10) * 10;
            return Enumerable.Range(0, (int)((10 * size - first) / 10) + 1).Select(i => first + 10 * i).ToArray();
        }

        // ---- class colours: class n has hue 47n degrees at full saturation and value, packed 0xAARRGGBB ----

        const int ClassCount = 256;

        public static uint ClassColor(int level)
        {
            double h = ((level * 47) % 360 + 360) % 360 / 60.0, x = 1 - Math.Abs(h % 2 - 1);
            double[] rgb = h < 1 ? new[] { 1, x, 0 } : h < 2 ? new[] { x, 1, 0 } : h < 3 ? new[] { 0, 1, x }
                : h < 4 ? new[] { 0, x, 1 } : h < 5 ? new[] { x, 0, 1 } : new[] { 1, 0, x };
            return rgb.Aggregate(0xFFu, (c, v) => c << 8 | (uint)Math.Round(v * 255));
        }

        /// <summary>The class whose colour lies nearest (RGB distance) to the given one.</summary>
        public static int SimilarClass(uint color)
        {
            Func<uint, int, int> ch = (c, s) => (int)(c >> s & 0xFF);
            return Enumerable.Range(0, ClassCount).OrderBy(l => new[] { 16, 8, 0 }.Sum(s => Math.Pow(ch(ClassColor(l), s) - ch(color, s), 2))).First();
        }
    }
}
