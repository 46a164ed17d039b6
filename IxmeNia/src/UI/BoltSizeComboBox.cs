/*
 * Lists bolt sizes keyed by size, with key 0.0 reserved for a "default" entry whose label shows
 * the default size when it is non-zero. Setting BoltStandard rebuilds the list from sizes queried
 * natively for that standard, sorted ascending. Each size is labelled either by converting it from
 * mm or by its raw value. SelectedBoltSize maps key 0 back to the default size and adds a "not
 * found" entry for sizes missing from the list. Placeholder reads and writes DefaultBoltSize.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using IxmeNia.Localization;
using IxmeNia.Util;
using IxmeNia.STC;

namespace IxmeNia.UI
{
    [ToolboxItem(true)]
    public class BoltSizeComboBox : KeyValueComboBox
    {
        protected double m_defSize=0;
        protected string m_boltStandard="";

        public BoltSizeComboBox():base()
        {
            
        }
   
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string BoltStandard
        {
            get { return m_boltStandard; }
            set 
            {
                // An unchanged standard returns early, so the list is not rebuilt and the native
                // query is skipped.
                if (m_boltStandard == value) return;
                m_boltStandard = value;
                RefreshBoltSizes();
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public double DefaultBoltSize
        {
            get { return m_defSize; }
            set 
            {
                if (m_defSize == value) return;
                m_defSize = value;

                // Only the label of the existing 0.0 entry changes, so with a default of 16 it
                // reads the localized "default" text followed by "[16]".
                if (m_defSize != 0)
                {
                    SetItemText(0.0, Lang.Local("default") + "[" + m_defSize.ToString()+"]");
                }
                else
                {
                    SetItemText(0.0, Lang.Local("default"));
                }
            }
        }

        /// <summary>
        /// This is read only inside RefreshBoltSizes, so changing it leaves current labels as they
        /// are until the next rebuild.
        /// </summary>
        protected bool m_userSpecifiedUnit = true;

        public bool UserSpecifiedUnit
        {
            set { m_userSpecifiedUnit = value; }
            get { return m_userSpecifiedUnit; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public double SelectedBoltSize
        {
            get 
            {
                object key = this.SelectedKey;
                // -1 means nothing is selected, which keeps it apart from key 0, the default
                // entry.
                if (key == null) return -1;
                double v = Utils.ToDouble(key, 0);
                // A key of 0 selects the default entry, so the default size is returned; this is
                // itself 0 when no default is set.
                if (v == 0) return m_defSize;
                return v;
             }
            set 
            {
                // A negative value is ignored and leaves the selection as it was.
                if (value < 0) return;
                if (this.ContainsKey(value))
                {
                    this.SelectedKey = value;
                }
                else
                {
                    // An unlisted size, such as 22, goes in at index 0 ahead of the default entry,
                    // labelled "22" plus the bracketed localized not_found text.
                    InsertItem(0, value, value.ToString() + "[" + Lang.Local("not_found") + "]");
                    this.UpdateItems();
                    this.SelectedKey = value;                    
                }           
            }
        }

        public override object Placeholder
        {
            get
            {
                return this.DefaultBoltSize;
            }
            set
            {
                // Boxed int and long values are widened to double, and any other value, including
                // null, resets the default to 0.
                if (value is double)
                {
                    this.DefaultBoltSize = (double)value;
                }
                else if (value is int)
                {
                    this.DefaultBoltSize = (int)value;
                }
                else if (value is long)
                {
                    this.DefaultBoltSize = (long)value;
                }
                else
                {
                    this.DefaultBoltSize = 0.0;
                }
            }
        }

        public override void ClearPlaceholder()
        {
            this.Placeholder = 0.0;
        }

        public void RefreshBoltSizes()
        {
            // Outside runtime the method returns at once and leaves the items untouched.
            if (!Define.IS_RUNTIME) return;
            // The key is saved before clearing so the same size can be selected again after the
            // rebuild.
            object selkey = this.SelectedKey;
            this.ClearItems();
            if (m_defSize != 0)
            {
                AddItem(0.0, Lang.Local("default")+"[" + m_defSize.ToString()+"]");
            }
            else
            {
                AddItem(0.0, Lang.Local("default"));
            }

            if (String.IsNullOrEmpty(m_boltStandard))
            {
                UpdateItems();
                return;
            }
            double [] boltSizes = IFWrapper.Native.queryBoltSizesByAssembly(m_boltStandard);
            Array.Sort(boltSizes);

            if (m_userSpecifiedUnit)
            {
                foreach (double b in boltSizes)
                {
                    // Keys stay the raw mm values, and only the label is converted to the model
                    // distance unit option.
                    AddItem(b, Unit.Cvt(b, "mm", IFWrapper.Native.options("unit_model_dist") as string));
                }
            }
            else
            {
                foreach (double b in boltSizes)
                {
                    AddItem(b, b.ToString());
                }
            }
            UpdateItems();
            // A previous size that is no longer listed comes back as a not-found entry through the
            // setter; with no prior selection, the default entry is selected.
            if (selkey != null)
            {
                SelectedBoltSize = Utils.ToDouble(selkey, 0);
            }
            else
            {
                SelectedBoltSize = 0;
            }
        }
    }
}
