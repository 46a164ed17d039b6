/*
 * Offers the bolt standards the engine reports, headed by a default entry keyed "" whose text
 * names DefaultBoltStandard. The list is filled only when RefreshBoltStandards is called. Setting
 * the default only relabels that entry.
 */
using System.ComponentModel;
using IxmeNia.STC;

namespace IxmeNia.UI
{
    /// <summary>
    /// Bolt standards known to the engine. Key "" is the "default" entry, which stands for
    /// DefaultBoltStandard.
    /// </summary>
    [ToolboxItem(true)]
    public class BoltStandardComboBox : KeyValueComboBox
    {
        private string m_defStandard = "";

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string DefaultBoltStandard
        {
            get { return m_defStandard; }
            set
            {
                // Null is stored as "", so the default entry and SelectedBoltStandard never carry
                // null.
                m_defStandard = value ?? "";
                SetItemText("", DefaultItemText(m_defStandard));
            }
        }

        /// <summary>
        /// The selected standard; the default entry and an empty selection give DefaultBoltStandard.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string SelectedBoltStandard
        {
            get
            {
                var key = SelectedKey as string;
                // A null key (no selection or a non-string key) and the default entry "" both
                // resolve to the default standard.
                return string.IsNullOrEmpty(key) ? m_defStandard : key;
            }
        }

        public override object Placeholder
        {
            get { return DefaultBoltStandard; }
            set { DefaultBoltStandard = value as string; }
        }

        public void RefreshBoltStandards()
        {
            if (!Define.IS_RUNTIME) return;
            // The selection is read before clearing. It is restored only if the engine still lists
            // it; otherwise the default entry is selected.
            object selkey = SelectedKey;
            ClearItems();
            AddItem("", DefaultItemText(m_defStandard));
            foreach (var standard in IFWrapper.Native.queryBoltAssemblies())
            {
                AddItem(standard, standard);
            }
            UpdateItems();
            SelectedKey = ContainsKey(selkey) ? selkey : "";
        }
    }
}
