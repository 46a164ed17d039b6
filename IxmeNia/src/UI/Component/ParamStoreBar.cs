using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace IxmeNia.UI.Component
{
    /// <summary>
    /// Bar of named presets: a name box listing the stored presets, and load, save and delete
    /// buttons. The storing is done by the owner through the On* delegates.
    /// </summary>
    public class ParamStoreBar : UserControl
    {
        private readonly ComboBox cbo_cfg = new ComboBox { Size = new Size(240, 21) };

        public ParamStoreBar()
        {
            var flow = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoSize = true, WrapContents = false };
            flow.Controls.Add(cbo_cfg);
            flow.Controls.AddRange(new[] { NewButton("加载", Load_Click), NewButton("保存", Save_Click), NewButton("删除", Delete_Click) });
            Controls.Add(flow);
        }

        public Func<string, bool> OnLoadDataFromItem { get; set; }

        public Func<string, bool> OnSaveDataToItem { get; set; }

        public Func<string, bool> OnDeleteItem { get; set; }

        /// <summary>
        /// Gives the names the list shows.
        /// </summary>
        public Func<string[]> OnResetItems { get; set; }

        public string SelectedCfg
        {
            get { return cbo_cfg.Text.Trim(); }
            set { cbo_cfg.Text = value ?? ""; }
        }

        /// <summary>
        /// Lists the names OnResetItems gives; the entered name stays only if it is among them.
        /// </summary>
        public void Reset()
        {
            var name = SelectedCfg;
            var names = OnResetItems == null ? null : OnResetItems();
            cbo_cfg.Items.Clear();
            if (names != null) cbo_cfg.Items.AddRange(names);
            SelectedCfg = names != null && names.Contains(name) ? name : "";
        }

        internal static Button NewButton(string text, EventHandler onClick)
        {
            var button = new Button { Text = text, Size = new Size(58, 23), UseVisualStyleBackColor = true };
            if (onClick != null) button.Click += onClick;
            return button;
        }

        private void Load_Click(object sender, EventArgs e)
        {
            if (OnLoadDataFromItem != null) OnLoadDataFromItem(SelectedCfg);
        }

        private void Save_Click(object sender, EventArgs e)
        {
            if (OnSaveDataToItem != null && OnSaveDataToItem(SelectedCfg)) Reset();
        }

        private void Delete_Click(object sender, EventArgs e)
        {
            if (OnDeleteItem != null && OnDeleteItem(SelectedCfg)) Reset();
        }
    }
}
