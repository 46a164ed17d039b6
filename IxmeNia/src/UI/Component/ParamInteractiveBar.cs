using System.Windows.Forms;

namespace IxmeNia.UI.Component
{
    /// <summary>
    /// Row of the parameter dialog's buttons; the owner handles their Click events.
    /// </summary>
    public class ParamInteractiveBar : UserControl
    {
        public ParamInteractiveBar()
        {
            var flow = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoSize = true, WrapContents = false };
            flow.Controls.AddRange(new Control[] { OkButton, ApplyButton, GetButton, ModifyButton, CheckBoxButton, CancelButton });
            Controls.Add(flow);
        }

        public Button OkButton { get; } = ParamStoreBar.NewButton("确定", null);

        public Button ApplyButton { get; } = ParamStoreBar.NewButton("应用", null);

        /// <summary>
        /// Fills the form from a selected instance.
        /// </summary>
        public Button GetButton { get; } = ParamStoreBar.NewButton("获取", null);

        /// <summary>
        /// Writes the checked values into the selected instances.
        /// </summary>
        public Button ModifyButton { get; } = ParamStoreBar.NewButton("修改", null);

        /// <summary>
        /// Switches all value check boxes on or off.
        /// </summary>
        public Button CheckBoxButton { get; } = ParamStoreBar.NewButton("勾选", null);

        public Button CancelButton { get; } = ParamStoreBar.NewButton("取消", null);
    }
}
