/*
 * Offers the bolt lengths the engine lists for one bolt standard and size, headed by a default
 * entry keyed 0.0. Setting BoltStandard or BoltSize to a new value rebuilds the list through
 * RefreshBoltLengths. Setting DefaultBoltLength only relabels the default entry.
 */
using System.ComponentModel;
using IxmeNia.STC;
using IxmeNia.Util;

namespace IxmeNia.UI
{
    /// <summary>
    /// Bolt lengths the engine lists for BoltStandard and BoltSize. Key 0.0 is the "default"
    /// entry, which stands for DefaultBoltLength; keys stay in millimetres.
    /// </summary>
    [ToolboxItem(true)]
    public class BoltLengthComboBox : KeyValueComboBox
    {
        private double m_defLength;
        private double m_boltSize;
        private string m_boltStandard = "";

        public bool UserSpecifiedUnit { get; set; } = true;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public double DefaultBoltLength
        {
            get { return m_defLength; }
            set
            {
                m_defLength = value;
                SetItemText(0.0, DefaultItemText(m_defLength));
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string BoltStandard
        {
            get { return m_boltStandard; }
            set
            {
                if (m_boltStandard == value) return;
                m_boltStandard = value;
                RefreshBoltLengths();
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public double BoltSize
        {
            get { return m_boltSize; }
            set
            {
                // An equal value returns early, so the list is not rebuilt and the selection is
                // kept.
                if (m_boltSize == value) return;
                m_boltSize = value;
                RefreshBoltLengths();
            }
        }

        public override object Placeholder
        {
            get { return DefaultBoltLength; }
            set { DefaultBoltLength = Utils.ToDouble(value, 0); }
        }

        private void RefreshBoltLengths()
        {
            // In the forms designer the list is left as it is, because the engine cannot be
            // queried there.
            if (!Define.IS_RUNTIME) return;
            // The key is read before ClearItems so it can be restored. A length that is no longer
            // listed for the new standard or size falls back to the default entry 0.0.
            object selkey = SelectedKey;
            ClearItems();
            AddItem(0.0, DefaultItemText(m_defLength));
            if (!string.IsNullOrEmpty(m_boltStandard))
            {
                // Keys stay in millimetres. With UserSpecifiedUnit, only the shown text is
                // converted from mm to the distance unit the engine reports for the model;
                // otherwise the millimetre value is shown.
                var unit = IFWrapper.Native.options("unit_model_dist") as string;
                foreach (double length in IFWrapper.Native.queryBoltLengthsByAssembly(m_boltStandard, m_boltSize))
                {
                    AddItem(length, UserSpecifiedUnit ? Unit.Cvt(length, "mm", unit) : length.ToString());
                }
            }
            UpdateItems();
            SelectedKey = ContainsKey(selkey) ? selkey : 0.0;
        }
    }
}
