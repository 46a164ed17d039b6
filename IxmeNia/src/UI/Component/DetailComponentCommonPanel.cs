/*
 * Edits the shared settings of a detail component: up direction, two rotation angles, two offsets,
 * the replace and lock flags, class, code, detail type and a position picked from twelve check
 * boxes laid over two pictures. SetParameter copies DObject entries into the controls by key, and
 * GetParameter builds a DObject from the controls under those keys. The GetParameter overload
 * leaves out excluded controls and, when asked to check, any control whose activation box is
 * unchecked. The position boxes behave as a single choice: a click that leaves one checked
 * unchecks the rest, and readers take the first checked box in m_posSideChecks.
 */
using System;
using System.Windows.Forms;
using IxmeNia.STC;
using IxmeNia.UI.Component;
using System.Collections.Generic;
using IxmeNia.Localization;
using IxmeNia.Util;

namespace IxmeNia.UI.Component
{
    public partial class DetailComponentCommonPanel : UserControl, IParamCtrl
    {
        /// <summary>
        /// Backs ParamName for the IParamCtrl contract; nothing in this class reads it.
        /// </summary>
        protected string m_paramName = "";

        public string ParamName
        {
            get { return m_paramName; }
            set { m_paramName = value; }
        }

        /// <summary>
        /// Backs ControlCheckName for the IParamCtrl contract; like m_paramName it is only stored
        /// here.
        /// </summary>
        protected string m_ctrlCheckName = "";

        public string ControlCheckName
        {
            get { return m_ctrlCheckName; }
            set { m_ctrlCheckName = value; }
        }

        /// <summary>
        /// Reads the replace box directly, so its activation box and any exclude list play no part.
        /// </summary>
        public bool AllowReplaceComponent
        {
            get
            {
                return this.chb_compReplace.Checked;
            }
        }

        /// <summary>
        /// The twelve position boxes in the order every reader scans them. Because readers stop at
        /// the first checked box, top_center wins when several are checked. The designer starts all
        /// twelve checked, so before a click, SetParameter or ClearParameter the position read back
        /// is 10.
        /// </summary>
        private List<CheckBox> m_posSideChecks;

        public DetailComponentCommonPanel()
        {
            InitializeComponent();

            // AUTO gets a fixed label; the six signed axes get labels from Lang.Local in the
            // "enum" table.
            this.cbo_compUpDir.ClearItems();
            this.cbo_compUpDir.AddItem(Define.SpaceAxis.AUTO, "自动");
            this.cbo_compUpDir.AddItem(Define.SpaceAxis.POSITIVE_X, IxmeNia.Localization.Lang.Local(Define.ToStr(Define.SpaceAxis.POSITIVE_X), "enum"));
            this.cbo_compUpDir.AddItem(Define.SpaceAxis.POSITIVE_Y, IxmeNia.Localization.Lang.Local(Define.ToStr(Define.SpaceAxis.POSITIVE_Y), "enum"));
            this.cbo_compUpDir.AddItem(Define.SpaceAxis.POSITIVE_Z, IxmeNia.Localization.Lang.Local(Define.ToStr(Define.SpaceAxis.POSITIVE_Z), "enum"));
            this.cbo_compUpDir.AddItem(Define.SpaceAxis.NEGATIVE_X, IxmeNia.Localization.Lang.Local(Define.ToStr(Define.SpaceAxis.NEGATIVE_X), "enum"));
            this.cbo_compUpDir.AddItem(Define.SpaceAxis.NEGATIVE_Y, IxmeNia.Localization.Lang.Local(Define.ToStr(Define.SpaceAxis.NEGATIVE_Y), "enum"));
            this.cbo_compUpDir.AddItem(Define.SpaceAxis.NEGATIVE_Z, IxmeNia.Localization.Lang.Local(Define.ToStr(Define.SpaceAxis.NEGATIVE_Z), "enum"));
            this.cbo_compUpDir.UpdateItems();

            // The three detail types are keyed by the enum, so SelectedKey reads and writes
            // CompDetailType values.
            this.cbo_detail_type.ClearItems();
            this.cbo_detail_type.AddItem(Define.CompDetailType.END, IxmeNia.Localization.Lang.Local("COMP_DETAIL_END", "enum"));
            this.cbo_detail_type.AddItem(Define.CompDetailType.INTERMEDIATE, IxmeNia.Localization.Lang.Local("COMP_DETAIL_INTERMEDIATE", "enum"));
            this.cbo_detail_type.AddItem(Define.CompDetailType.INTERMEDIATE_REV, IxmeNia.Localization.Lang.Local("COMP_DETAIL_INTERMEDIATE_REV", "enum"));
            this.cbo_detail_type.UpdateItems();

            // Built after InitializeComponent so that every position box already exists.
            this.m_posSideChecks = new List<CheckBox>()
            {
                this.chb_pos_side_top_center,
                this.chb_pos_side_top_left,
                this.chb_pos_side_top_right,
                this.chb_pos_side_prf_center,
                this.chb_pos_side_prf_left,
                this.chb_pos_side_prf_right,
                this.chb_pos_side_prf_top,
                this.chb_pos_side_prf_bottom,
                this.chb_pos_side_prf_tl,
                this.chb_pos_side_prf_tr,
                this.chb_pos_side_prf_bl,
                this.chb_pos_side_prf_br,
            };
            // Sets the same empty values and ±360 angle limits the designer gives these inputs.
            this.tb_compRotAnglX.EmptyValue = 0;
            this.tb_compRotAnglX.Min = -360;
            this.tb_compRotAnglX.Max = 360;
            this.tb_compRotAnglY.EmptyValue = 0;
            this.tb_compRotAnglY.Min = -360;
            this.tb_compRotAnglY.Max = 360;
            this.tb_offset_x.EmptyValue = 0;
            this.tb_offset_y.EmptyValue = 0;
        }

        /// <summary>
        /// Shared Click handler for all twelve position boxes. It only acts when the clicked box is
        /// checked once the click is handled. Unchecking a box leaves all twelve clear, and then no
        /// position is written.
        /// </summary>
        private void chb_pos_side_Click(object sender, EventArgs e)
        {
            var checkBox = sender as CheckBox;
            if (checkBox == null) return;
            if (!checkBox.Checked) return;
            foreach (var c in m_posSideChecks)
            {
                // Compared by reference, so the clicked box keeps its own state while the other
                // eleven are cleared.
                if (c != checkBox)
                {
                    c.Checked = false;
                }
            }
        }

        /// <summary>
        /// Anything that is not a DObject, null included, is ignored. Keys not listed below are
        /// skipped. Controls whose key is missing keep their current value, so this updates the
        /// panel rather than resetting it.
        /// </summary>
        public void SetParameter(object value)
        {
            IxmeNia.Util.DObject dobject = value as IxmeNia.Util.DObject;
            if (dobject == null) return;
            foreach (var kv in dobject)
            {
                switch (kv.Key)
                {
                    case "comp_up_dir":
                        // The stored integer is cast straight to the enum, so a value with no
                        // matching item is handed to SelectedKey as it is.
                        this.cbo_compUpDir.SelectedKey = (Define.SpaceAxis)Utils.ToInt(kv.Value);
                        break;
                    case "comp_rot_anglx":
                        this.tb_compRotAnglX.Value = Utils.ToDouble(kv.Value);
                        break;
                    case "comp_rot_angly":
                        this.tb_compRotAnglY.Value = Utils.ToDouble(kv.Value);
                        break;
                    case "comp_offset_x":
                        this.tb_offset_x.Value = Utils.ToDouble(kv.Value);
                        break;
                    case "comp_offset_y":
                        this.tb_offset_y.Value = Utils.ToDouble(kv.Value);
                        break;
                    case "comp_replace":
                        this.chb_compReplace.Checked = Utils.ToBool(kv.Value);
                        break;
                    case "comp_lock":
                        this.chb_lock.Checked = Utils.ToBool(kv.Value);
                        break;
                    case "comp_class":
                        this.tb_compClass.Value = Utils.ToInt(kv.Value);
                        break;
                    // Read as "comp_code", the same key GetParameter writes.
                    case "comp_code":
                        this.tb_compCode.Value = Utils.ToStr(kv.Value);
                        break;
                    case "comp_detail_type":
                        this.cbo_detail_type.SelectedKey = (Define.CompDetailType)Utils.ToInt(kv.Value);
                        break;
                    case "comp_pos_side":
                        foreach (var c in m_posSideChecks)
                        {
                            // The value's number, written out, must match the box's ParamName
                            // (for example 5 checks prf_top). Any other value leaves every box
                            // unchecked.
                            c.Checked = (c.ParamName == Utils.ToStr(Utils.ToInt(kv.Value)));
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Writes every key without looking at activation boxes; only "comp_pos_side" can be
        /// missing, when no position box is checked.
        /// </summary>
        public object GetParameter()
        {
            IxmeNia.Util.DObject dobject = new IxmeNia.Util.DObject();
            dobject["comp_up_dir"] = this.cbo_compUpDir.SelectedKey;
            dobject["comp_rot_anglx"] = this.tb_compRotAnglX.Value;
            dobject["comp_rot_angly"] = this.tb_compRotAnglY.Value;
            dobject["comp_offset_x"] = this.tb_offset_x.Value;
            dobject["comp_offset_y"] = this.tb_offset_y.Value;
            dobject["comp_replace"] = this.chb_compReplace.Checked;
            dobject["comp_lock"] = this.chb_lock.Checked;
            dobject["comp_class"] = this.tb_compClass.Value;
            dobject["comp_code"] = this.tb_compCode.Value;
            dobject["comp_detail_type"] = this.cbo_detail_type.SelectedKey;
            foreach (var c in m_posSideChecks)
            {
                if (c.Checked)
                {
                    // ParamName of each position box holds a decimal number from 1 to 12, which
                    // int.Parse turns into the CompDetailPos value.
                    dobject["comp_pos_side"] = (Define.CompDetailPos)int.Parse(c.ParamName);
                    break;
                }
            }
            return dobject;
        }

        /// <summary>
        /// When exclude is null only activation is checked; otherwise a control in the list is
        /// skipped before activation is looked at. With check false every control that is not
        /// excluded is written.
        /// </summary>
        public object GetParameter(List<Control> exclude, bool check)
        {
            DObject dobject = new DObject();
            if (exclude == null)
            {
                // Each key is written only if its control passes VerifyControlActivated, so with
                // check true an unchecked activation box drops that key from the result.
                if (VerifyControlActivated(this.cbo_compUpDir, check))
                {
                    dobject["comp_up_dir"] = this.cbo_compUpDir.SelectedKey;
                }
                if (VerifyControlActivated(this.tb_compRotAnglX, check))
                {
                    dobject["comp_rot_anglx"] = this.tb_compRotAnglX.Value;
                }
                if (VerifyControlActivated(this.tb_compRotAnglY, check))
                {
                    dobject["comp_rot_angly"] = this.tb_compRotAnglY.Value;
                }
                if (VerifyControlActivated(this.chb_compReplace, check))
                {
                    dobject["comp_replace"] = this.chb_compReplace.Checked;
                }
                if (VerifyControlActivated(this.chb_lock, check))
                {
                    dobject["comp_lock"] = this.chb_lock.Checked;
                }
                if (VerifyControlActivated(this.tb_compClass, check))
                {
                    dobject["comp_class"] = this.tb_compClass.Value;
                }
                if (VerifyControlActivated(this.tb_compCode, check))
                {
                    dobject["comp_code"] = this.tb_compCode.Value;
                }
                if (VerifyControlActivated(this.cbo_detail_type, check))
                {
                    dobject["comp_detail_type"] = this.cbo_detail_type.SelectedKey;
                }
            }
            else
            {
                // Same eight keys as the null branch, each guarded first by the exclude list;
                // Contains compares the control references.
                if (!exclude.Contains(this.cbo_compUpDir)
                    && VerifyControlActivated(this.cbo_compUpDir, check))
                {
                    dobject["comp_up_dir"] = this.cbo_compUpDir.SelectedKey;
                }
                if (!exclude.Contains(this.tb_compRotAnglX)
                    && VerifyControlActivated(this.tb_compRotAnglX, check))
                {
                    dobject["comp_rot_anglx"] = this.tb_compRotAnglX.Value;
                }
                if (!exclude.Contains(this.tb_compRotAnglY)
                    && VerifyControlActivated(this.tb_compRotAnglY, check))
                {
                    dobject["comp_rot_angly"] = this.tb_compRotAnglY.Value;
                }
                if (!exclude.Contains(this.chb_compReplace)
                    && VerifyControlActivated(this.chb_compReplace, check))
                {
                    dobject["comp_replace"] = this.chb_compReplace.Checked;
                }
                if (!exclude.Contains(this.chb_lock)
                    && VerifyControlActivated(this.chb_lock, check))
                {
                    dobject["comp_lock"] = this.chb_lock.Checked;
                }
                if (!exclude.Contains(this.tb_compClass)
                    && VerifyControlActivated(this.tb_compClass, check))
                {
                    dobject["comp_class"] = this.tb_compClass.Value;
                }
                if (!exclude.Contains(this.tb_compCode)
                    && VerifyControlActivated(this.tb_compCode, check))
                {
                    dobject["comp_code"] = this.tb_compCode.Value;
                }
                if (!exclude.Contains(this.cbo_detail_type)
                    && VerifyControlActivated(this.cbo_detail_type, check))
                {
                    dobject["comp_detail_type"] = this.cbo_detail_type.SelectedKey;
                }
            }
            // The offsets share one loop for both cases, and their keys come from each input's
            // ParamName, "comp_offset_x" and "comp_offset_y".
            foreach (var tb in new[] { this.tb_offset_x, this.tb_offset_y })
            {
                if ((exclude == null || !exclude.Contains(tb)) && VerifyControlActivated(tb, check))
                {
                    dobject[tb.ParamName] = tb.Value;
                }
            }
            // The position is written whatever the exclude list holds: the first checked box is
            // taken, and the key is left out when none is checked.
            foreach (var c in m_posSideChecks)
            {
                if (c.Checked)
                {
                    dobject["comp_pos_side"] = (Define.CompDetailPos)int.Parse(c.ParamName);
                    break;
                }
            }
            return dobject;
        }

        /// <summary>
        /// Puts the panel back to its defaults: automatic up direction, zero angles and offsets,
        /// replacing allowed, unlocked, class 1, an empty code, the END detail type and the
        /// RESERVED position.
        /// </summary>
        public void ClearParameter()
        {
            // The defaults here match the values the designer gives these controls, apart from the
            // position boxes.
            this.cbo_compUpDir.SelectedKey = Define.SpaceAxis.AUTO;
            this.tb_compRotAnglX.Value = 0;
            this.tb_compRotAnglY.Value = 0;
            this.tb_offset_x.Value = 0;
            this.tb_offset_y.Value = 0;
            this.chb_compReplace.Checked = true;
            this.chb_lock.Checked = false;
            this.tb_compClass.Value = 1;
            this.tb_compCode.Value = "";
            this.cbo_detail_type.SelectedKey = Define.CompDetailType.END;
            // Only the box whose ParamName equals the number of CompDetailPos.RESERVED stays
            // checked; if no box carries that number, all twelve are cleared and no position is
            // written.
            foreach (var c in m_posSideChecks)
            {
                c.Checked = (c.ParamName == ((int)Define.CompDetailPos.RESERVED).ToString());
            }
        }

        /// <summary>
        /// With check false every control counts as active. Otherwise the control's activation box
        /// is looked up through ParamFormBase.GetControlCheck. Only a box that is found and
        /// unchecked makes this return false, so a control without an activation box is always
        /// written.
        /// </summary>
        private bool VerifyControlActivated(IxmeNia.UI.IParamCtrl srcControl, bool check)
        {
            if (check == false) return true;
            var checkButton = ParamFormBase.GetControlCheck(srcControl);
            if (checkButton != null && checkButton.Checked == false) return false;
            return true;
        }
    }
}
