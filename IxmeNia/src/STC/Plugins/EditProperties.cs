/*
 * Holds optional part-property overrides read from a key-value DObject and copies the ones that
 * were set onto a PartBase. SetProps reads only the keys that are present, so absent keys keep
 * their previous or default values. ApplyToPart writes a field only when it differs from its
 * "unset" value (null strings, negative start numbers) and finishes with targetPart.Flush().
 * BeamProperties adds a profile name that is written before the base values, and PlateProperties
 * adds plate dimensions where double.MaxValue means not given. Call SetProps before ApplyToPart,
 * since the fields start unset.
 */
using System.Linq;
using IxmeNia.Util;
using IxmeNia.STC.Object3D;

namespace IxmeNia.STC.Plugins {
    /// <summary>
    /// 梁类构件属性。
    /// </summary>
    public class BeamProperties: PartProperties {

        /// <summary>
        /// 截面。
        /// </summary>
        public string Profile;

        public BeamProperties() {
        }
        
        /// <summary>
        /// 取值。
        /// </summary>
        public override void SetProps(DObject rawProps) {
            // The base SetProps reads rawProps without a null check, so this guard is what turns a
            // null input into a no-op for beams.
            if (rawProps == null)
                return;

            base.SetProps(rawProps);

            //梁类构件。
            if (rawProps.ContainsKey("profile"))
                Profile = rawProps.GetString("profile", "");
        }
        
        /// <summary>
        /// 属性用在目标构件上。
        /// </summary>
        public override void ApplyToPart(PartBase targetPart) {
            if (targetPart == null)
                return;

            //梁类构件。
            if (this.Profile != null)
                targetPart.ProfileName = Profile;

            // The profile is assigned before this call because the base method ends with Flush, so
            // the profile is included in that flush.
            base.ApplyToPart(targetPart);
        }
    }
    
    /// <summary>
    /// 构件属性。
    /// </summary>
    public class PartProperties {
        
        /// <summary>
        /// 构件编号是否固定。
        /// </summary>
        public bool NoFixed = false;
        
        /// <summary>
        /// 编号前缀。
        /// </summary>
        public string NoPrefix = null;
        
        /// <summary>
        /// 编号起始值。
        /// </summary>
        public int NoStart = -1;
        
        /// <summary>
        /// 编号后缀。
        /// </summary>
        public string NoPostfix = null;
        
        /// <summary>
        /// 散件编号是否固定。
        /// </summary>
        public bool AssNoFixed = false;
        
        /// <summary>
        /// 散件编号前缀。
        /// </summary>
        public string AssNoPrefix = null;
        
        /// <summary>
        /// 散件编号起始值。
        /// </summary>
        public int AssNoStart = -1;
        
        /// <summary>
        /// 散件编号后缀。
        /// </summary>
        public string AssNoPostfix = null;
        
        /// <summary>
        /// 材质。
        /// </summary>
        public string Material = null;

        /// <summary>
        /// 名称。
        /// </summary>
        public string Name = null;

        public PartProperties() {
        }
        
        /// <summary>
        /// 取值。
        /// </summary>
        public virtual void SetProps(DObject rawProps) {
            // There is no null check here, so a caller using this class directly must pass a
            // non-null rawProps.
            if (rawProps.ContainsKey("no_prefix"))
                NoPrefix = rawProps.GetString("no_prefix", "");
            // The combined key is parsed first and the separate start and postfix keys below
            // override its pieces when present. For example, "-12A" gives NoFixed true, NoStart 12
            // and NoPostfix "A"; an added "no_start" of 5 then leaves NoStart at 5.
            if (rawProps.ContainsKey("no_start_postfix"))
                ParseNoStartPostFix(rawProps.GetString("no_start_postfix", ""), out NoFixed, out NoStart, out NoPostfix);
            if (rawProps.ContainsKey("no_start"))
                NoStart = rawProps.GetInt("no_start", 0);
            if (rawProps.ContainsKey("no_postfix"))
                NoPostfix = rawProps.GetString("no_postfix", "");

            if (rawProps.ContainsKey("ass_no_prefix"))
                AssNoPrefix = rawProps.GetString("ass_no_prefix", "");
            if (rawProps.ContainsKey("ass_no_start_postfix"))
                ParseNoStartPostFix(rawProps.GetString("ass_no_start_postfix", ""), out AssNoFixed, out AssNoStart, out AssNoPostfix);
            if (rawProps.ContainsKey("ass_no_start"))
                AssNoStart = rawProps.GetInt("ass_no_start", 0);
            if (rawProps.ContainsKey("ass_no_postfix"))
                AssNoPostfix = rawProps.GetString("ass_no_postfix", "");

            if (rawProps.ContainsKey("material"))
                Material = rawProps.GetString("material", "");

            if (rawProps.ContainsKey("name"))
                Name = rawProps.GetString("name", "");
        }
        
        /// <summary>
        /// 属性用在目标构件上。
        /// </summary>
        public virtual void ApplyToPart(PartBase targetPart) {
            if (targetPart == null)
                return;
            
            if (Material != null)
                targetPart.Material = Material;

            if (Name != null)
                targetPart.Name = Name;

            if (NoPrefix != null)
                targetPart.NumberPrefix = NoPrefix;

            // The default of -1 means the start was never set, and the fixed flag is only written
            // together with a start. Once the combined string has been parsed, the start is at
            // least 1, so it is always applied.
            if (NoStart >= 0) {
                targetPart.NumberStart = NoStart;
                targetPart.NumberFixed = NoFixed;
            }

            if (NoPostfix != null)
                targetPart.NumberPostfix = NoPostfix;

            if (AssNoPrefix != null)
                targetPart.PrebuiltNumberPrefix = AssNoPrefix;

            // The same unset rule applies to the prebuilt numbering: a negative start skips both
            // the fixed flag and the start.
            if (AssNoStart >= 0) {
                targetPart.PrebuiltNumberFixed = AssNoFixed;
                targetPart.PrebuiltNumberStart = AssNoStart;
            }

            if (AssNoPostfix != null)
                targetPart.PrebuiltNumberPostfix = AssNoPostfix;

            // Flush runs even when none of the fields were set.
            targetPart.Flush();
        }
        
        /// <summary>
        /// Splits an optional leading '-' (the fixed flag), a leading run of ASCII digits (the
        /// start) and the remaining text (the postfix). An empty string yields false, 1 and null; a
        /// null string throws at Length.
        /// </summary>
        public static void ParseNoStartPostFix(string noStartPostfix, out bool noFixed, out int noStart, out string noPostfix) {
            noFixed = false;
            noStart = 1;
            noPostfix = null;

            if (noStartPostfix.Length == 0)
                return;

            if (noStartPostfix.First() == '-') {
                noStartPostfix = noStartPostfix.Substring(1);
                noFixed = true;
            }
            
            var chars = noStartPostfix.ToCharArray();
            var digit = 0;
            // Counts only the leading digits. For "007B", digit ends at 3, the start is 7 and the
            // postfix is "B".
            for (int i = 0; i < chars.Length; i++) {
                if (chars[i] < '0' || chars[i] > '9')
                    break;
                digit += 1;
            }
            // With no leading digits, the start stays 1. When the digits overflow int, TryParse
            // fails and sets noStart to 0.
            if (digit > 0)
                int.TryParse(noStartPostfix.Substring(0, digit), out noStart);
            // When the text is all digits, the postfix is "" rather than null, so ApplyToPart will
            // still overwrite the part's postfix with an empty string.
            noPostfix = noStartPostfix.Substring(digit);
        }
    }

    /// <summary>
    /// 板类构件属性。
    /// </summary>
    public class PlateProperties:PartProperties {
        
        /// <summary>
        /// 板厚。
        /// </summary>
        public double Thickness = double.MaxValue;
        
        /// <summary>
        /// 板长。
        /// </summary>
        public double Width = double.MaxValue;

        /// <summary>
        /// 板高。
        /// </summary>
        public double Height = double.MaxValue;

        public PlateProperties() {
        }
        
        /// <summary>
        /// 取值。
        /// </summary>
        public override void SetProps(DObject rawProps) {
            if (rawProps == null)
                return;

            // The null guard above is needed because the base method dereferences rawProps.
            base.SetProps(rawProps);

            //板类构件。
            if (rawProps.ContainsKey("thickness"))
                Thickness = rawProps.GetDouble("thickness", 0);
            if (rawProps.ContainsKey("width"))
                Width = rawProps.GetDouble("width", 0);
            if (rawProps.ContainsKey("height"))
                Height = rawProps.GetDouble("height", 0);
        }
    }
}
