/*
 * Keeps a bounded cache of WinForms windows by string key so they can be reused instead of
 * rebuilt. Adding and fetching both record a whole-second UTC access time, and both end by running
 * the cleanup pass. Once more than six windows are held, that pass disposes hidden windows idle
 * for at least three seconds. The two dictionaries must always hold the same keys. The plugin
 * methods only build a key from the usage text and the GUID.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System;

namespace IxmeNia.UI
{
    /// <summary>
    /// 窗体缓存处理类。
    /// </summary>
    public static class FormPool
    {
        // 窗口缓存池，默认值
        const int FORM_POOL_LIMIT = 6;
        // 保持秒数
        const int FORM_KEEP_SECONDS = 3;
        // 缓存对象，key 为窗体的 FormUsage 和 PluginUsageGuid 两个联合组成
        static Dictionary<string, Form> m_formCache = new Dictionary<string, Form>();
        // 缓存 form key 和上次访问时间的对应关系
        static Dictionary<string, long> m_formAccessTime = new Dictionary<string, long>();

        /// <summary>
        /// 将指定标记键值的窗口对象加入到缓存中。
        /// formKey 标记键值不能为空，targetForm 不能为空。
        /// </summary>
        /// <param name="formKey">标记键值</param>
        /// <param name="targetForm">窗口对象</param>
        public static bool PushForm(string formKey, Form targetForm)
        {
            if (string.IsNullOrEmpty(formKey) || targetForm == null)
            {
                return false;
            }

            // An existing key is not replaced: the first window stays cached and the caller gets
            // false.
            if (m_formCache.ContainsKey(formKey))
            {
                return false;
            }

            m_formCache[formKey] = targetForm;
            m_formAccessTime[formKey] = GetCurrentSeconds();
            // The new entry was just stamped with the current second, so this pass cannot dispose
            // it.
            FormsGC();
            return true;
        }

        /// <summary>
        /// 从缓存中，按标记获取对应的窗体对象。
        /// </summary>
        public static Form GetForm(string formKey)
        {
            // A null key reaches Dictionary.ContainsKey, which throws ArgumentNullException,
            // whereas PushForm returns false for it.
            if (!m_formCache.ContainsKey(formKey))
            {
                return null;
            }

            Form targetForm = m_formCache[formKey];
            // A window disposed elsewhere is dropped from both maps and reported as a miss, so
            // callers only ever get a live form or null.
            if (targetForm == null || targetForm.IsDisposed)
            {
                // 已经销毁了，一样去掉
                m_formCache.Remove(formKey);
                m_formAccessTime.Remove(formKey);
                targetForm = null;
            }
            else
            {
                // 记录一次访问时间
                m_formAccessTime[formKey] = GetCurrentSeconds();
            }

            // 垃圾回收，释放缓存
            FormsGC();
            return targetForm;
        }

        /// <summary>
        /// 将插件GUID和指定导到的窗口对象加入到缓存中。
        /// </summary>
        public static bool PushPluginForm(Guid pluginGuid, string formUsage, Form targetForm)
        {
            if (string.IsNullOrEmpty(formUsage) || targetForm == null)
            {
                return false;
            }
            // The key is the usage text followed directly by the GUID in its default hyphenated
            // form, so GetPluginForm must build it the same way to match.
            return PushForm(formUsage + pluginGuid.ToString(), targetForm);
        }

        /// <summary>
        /// 从缓存中，按标记获取对应插件窗口对象。
        /// </summary>
        public static Form GetPluginForm(Guid pluginGuid, string formUsage)
        {
            if (string.IsNullOrEmpty(formUsage))
            {
                return null;
            }
            return GetForm(formUsage + pluginGuid.ToString());
        }

        /// <summary>
        /// 获取当前的秒数（UTC 时间）
        /// </summary>
        private static long GetCurrentSeconds()
        {
            // A tick is 100 ns, so 10,000,000 ticks make one second; integer division drops the
            // fraction.
            return DateTime.UtcNow.Ticks / 10000000;
        }


        /// <summary>
        /// 清理多余缓存的窗口。
        /// </summary>
        private static void FormsGC()
        {
            // With a limit of six, cleanup starts only when a seventh window is present.
            if(m_formCache.Count <= FORM_POOL_LIMIT)
            {
                // 无需回收
                return;
            }

            // 获取当前时间
            long curSeconds = GetCurrentSeconds();
            // 以下，按照不显示且距离上次访问超过 3 秒的条件，找出需要释放的窗口对象
            List<string> recycles = new List<string>();
            // Keys are collected first because removing entries while enumerating the dictionary
            // throws InvalidOperationException.
            foreach (KeyValuePair<string, Form> cache in m_formCache)
            {
                // Visible windows are never disposed, so the cache can stay above the limit.
                if (!cache.Value.Visible)
                {
                    // A missing time counts as 0, which makes the window look long idle.
                    long prevSeconds = m_formAccessTime.ContainsKey(cache.Key) ? m_formAccessTime[cache.Key] : 0;
                    // Example: last access at second 100 and now 103 gives 3, so it is recycled;
                    // at 102 it is kept.
                    if ((curSeconds - prevSeconds) >= FORM_KEEP_SECONDS)
                    {
                        // 回收
                        recycles.Add(cache.Key);
                    }
                }
            }

            //进行回收
            foreach (string recallKey in recycles)
            {
                Form recallForm = m_formCache[recallKey];
                // 先remove，避免销毁时事件触发导致影响
                m_formCache.Remove(recallKey);
                m_formAccessTime.Remove(recallKey);
                // 销毁窗口
                recallForm.Dispose();
                // 如果数量已经足够，就退出
                if (m_formCache.Count <= FORM_POOL_LIMIT) 
                {
                    // Candidates are handled in dictionary order, and the loop stops once six
                    // remain.
                    return;
                }
            }
        }

    }
}
