/*
 * Registers a utility with the host under a fixed identity and names. It is enabled only while a
 * document is loaded, and a click opens or refocuses the single MainForm window.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using IxmeNia.Geometry;
using IxmeNia.STC;
using IxmeNia.STC.Plugins;
using IxmeNia.Util;

namespace UtilityPluginSample
{
    public class PluginMain : IxmeNia.STC.Plugins.UtilityPlugin
    {
        /// <summary>
        /// Parsed from 32 hex digits without dashes, so every access yields the same Guid value.
        /// </summary>
        public override Guid Guid => new Guid("0029441C2CA349FE9F1F6F19114A9619");

        public override string UtilityName => "UtilityPluginSample";

        public override string UtilityDescription => "Sample Project for UtilityPlugin";

        public override string UtilityShortDescription => "UtilityPluginSample";

        public override bool SupportShortCut => true;

        /// <summary>
        /// 根据情况刷新当前工具栏状态，如果标记Invalid则置灰，灰色时OnClick不会被响应
        /// </summary>
        public override bool IsUtilityValid()
        {
            return IxmeNia.STC.STC.Document.IsLoaded(); ;
        }

        public override void OnClick(object sender, EventArgs e, Keys ctrlKeys, DObject paras)
        {
            // Passes this plugin to the form; repeated clicks refocus the open window instead of
            // creating another.
            MainForm.Show(this);
        }

        public override void OnDoubleClick(object sender, EventArgs e, Keys ctrlKeys, DObject paras)
        {
        }
    }
}
