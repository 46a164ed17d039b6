using System.Collections.Generic;

namespace IxmeNia.Localization
{
    /// <summary>
    /// Display texts by key, optionally within a category ("enum", "unit"); a key with no text
    /// is shown as itself.
    /// </summary>
    public static class Lang
    {
        private static readonly Dictionary<string, string> s_texts = new Dictionary<string, string>
        {
            { "default", "默认" },
            { "yes", "是" },
            { "no", "否" },
            { "enum/PART_MADE_SITE", "工地" },
            { "enum/PART_MADE_WORKSHOP", "工厂" },
        };

        public static string Local(string key, string category = null)
        {
            string text;
            return s_texts.TryGetValue(string.IsNullOrEmpty(category) ? key : category + "/" + key, out text) ? text : key;
        }
    }
}
