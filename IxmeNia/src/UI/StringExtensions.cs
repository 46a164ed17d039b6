using System.Text.RegularExpressions;

namespace IxmeNia.UI
{
    /// <summary>
    /// Wildcard name filters: "*" matches any run of characters, "?" any one character.
    /// </summary>
    public static class StringExtensions
    {
        public static string ToRegExpr(this string wildcard)
        {
            return "^" + Regex.Escape(wildcard).Replace(@"\*", ".*").Replace(@"\?", ".") + "$";
        }

        public static bool RegExprMatch(this string text, string regExpr)
        {
            return Regex.IsMatch(text, regExpr, RegexOptions.IgnoreCase);
        }
    }
}
