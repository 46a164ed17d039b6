/*
 * Sets up the property form for a component plugin. The constructor runs the designer layout,
 * keeps the plugin reference, then fills the yes/no combo boxes and the stud standard, size and
 * length lists. The size list depends on the chosen standard, and the length list depends on both,
 * so InitBoltStandard, InitBoltSize and InitBoltLength run in that order. The selection-change
 * handlers repeat the same chain when the user picks a new value. The circular-array handlers
 * switch the count and circle-diameter inputs on and the X/Y gap inputs off, or the reverse.
 */
using IxmeNia.STC.Plugins;
using IxmeNia.UI;
using IxmeNia.UI.Component;
using IxmeNia.Util;
using System;
using System.Windows.Forms;

namespace ChangeProfileInnerPlate
{
	public partial class Form_PluginMain : Form_DetailComponentProps
	{
		public Form_PluginMain(ComponentPlugin refPlugin)
		{
			InitializeComponent();
			// Stored after InitializeComponent; ReferencePlugin returns this field to the base
			// form.
			m_refPlugin = refPlugin;
			// Runs after InitializeComponent, because every combo box it fills is created there.
			OnPostIntialize();
		}

		public override ComponentPlugin ReferencePlugin => m_refPlugin;

		private void OnPostIntialize()
		{
			Text = "变截面内隔板(1007)";
			// Turns on scrolling for every tab page, so controls below the visible area stay
			// reachable.
			foreach (var val in tab_main.TabPages)
			{
				(val as TabPage).AutoScroll = true;
			}

			// Key meanings differ between boxes: here and in the next two boxes key 0 is "是",
			// while from cbo_change_dir onward key 0 is "否". Every box starts on key 0.
			cbo_grout_use_bolt_hole.ClearItems();
			cbo_grout_use_bolt_hole.AddItem(0, "是");
			cbo_grout_use_bolt_hole.AddItem(1, "否");
			cbo_grout_use_bolt_hole.UpdateItems();
			cbo_grout_use_bolt_hole.SelectedKey = 0;

			cbo_grout_use_cut_hole.ClearItems();
			cbo_grout_use_cut_hole.AddItem(0, "是");
			cbo_grout_use_cut_hole.AddItem(1, "否");
			cbo_grout_use_cut_hole.UpdateItems();
			cbo_grout_use_cut_hole.SelectedKey = 0;

			cbo_corner_cutter_enabled.ClearItems();
			cbo_corner_cutter_enabled.AddItem(0, "是");
			cbo_corner_cutter_enabled.AddItem(1, "否");
			cbo_corner_cutter_enabled.UpdateItems();
			cbo_corner_cutter_enabled.SelectedKey = 0;

			cbo_change_dir.ClearItems();
			cbo_change_dir.AddItem(0, "否");
			cbo_change_dir.AddItem(1, "是");
			cbo_change_dir.UpdateItems();
			cbo_change_dir.SelectedKey = 0;

			cbo_up_shear_stud_enabled.ClearItems();
			cbo_up_shear_stud_enabled.AddItem(0, "否");
			cbo_up_shear_stud_enabled.AddItem(1, "是");
			cbo_up_shear_stud_enabled.UpdateItems();
			cbo_up_shear_stud_enabled.SelectedKey = 0;

			cbo_up_shear_stud_circular_array.ClearItems();
			cbo_up_shear_stud_circular_array.AddItem(0, "否");
			cbo_up_shear_stud_circular_array.AddItem(1, "是");
			cbo_up_shear_stud_circular_array.UpdateItems();
			cbo_up_shear_stud_circular_array.SelectedKey = 0;

			cbo_down_shear_stud_enabled.ClearItems();
			cbo_down_shear_stud_enabled.AddItem(0, "否");
			cbo_down_shear_stud_enabled.AddItem(1, "是");
			cbo_down_shear_stud_enabled.UpdateItems();
			cbo_down_shear_stud_enabled.SelectedKey = 0;

			cbo_down_shear_stud_circular_array.ClearItems();
			cbo_down_shear_stud_circular_array.AddItem(0, "否");
			cbo_down_shear_stud_circular_array.AddItem(1, "是");
			cbo_down_shear_stud_circular_array.UpdateItems();
			cbo_down_shear_stud_circular_array.SelectedKey = 0;

			cbo_slot_hole_shear_stud_enabled.ClearItems();
			cbo_slot_hole_shear_stud_enabled.AddItem(0, "否");
			cbo_slot_hole_shear_stud_enabled.AddItem(1, "是");
			cbo_slot_hole_shear_stud_enabled.UpdateItems();
			cbo_slot_hole_shear_stud_enabled.SelectedKey = 0;

			// Order matters: InitBoltSize reads the selected standard, and InitBoltLength reads
			// both the selected standard and the selected size.
			this.InitBoltStandard();
			this.InitBoltSize();
			this.InitBoltLength();
		}

		public void UpdateControlProps(string value)
		{
			// Writes the given text into tb_profile_name, which the designer makes read-only, so
			// this is how it gets its value.
			tb_profile_name.Value = value;
		}
		
		public void InitBoltStandard()
		{
			cbo_up_shear_stud_standard.RefreshBoltStandards();
			cbo_up_shear_stud_standard.DefaultBoltStandard = "STUD";

			cbo_down_shear_stud_standard.RefreshBoltStandards();
			cbo_down_shear_stud_standard.DefaultBoltStandard = "STUD";
		}

		public void InitBoltSize()
		{
			cbo_up_shear_stud_diameter.BoltStandard = cbo_up_shear_stud_standard.SelectedBoltStandard;
			cbo_up_shear_stud_diameter.DefaultBoltSize = 19;
			cbo_up_shear_stud_diameter.RefreshBoltSizes();

			cbo_down_shear_stud_diameter.BoltStandard = cbo_down_shear_stud_standard.SelectedBoltStandard;
			cbo_down_shear_stud_diameter.DefaultBoltSize = 19;
			cbo_down_shear_stud_diameter.RefreshBoltSizes();
		}

		public void InitBoltLength()
		{
			// 上剪力钉
			cbo_up_shear_stud_length.DefaultBoltLength = 60;
			cbo_up_shear_stud_length.BoltStandard = cbo_up_shear_stud_standard.SelectedBoltStandard;
			cbo_up_shear_stud_length.BoltSize = cbo_up_shear_stud_diameter.SelectedBoltSize;

			// 下剪力钉
			cbo_down_shear_stud_length.DefaultBoltLength = 60;
			cbo_down_shear_stud_length.BoltStandard = cbo_down_shear_stud_standard.SelectedBoltStandard;
			cbo_down_shear_stud_length.BoltSize = cbo_down_shear_stud_diameter.SelectedBoltSize;
		}

		/// <summary>
		/// Only a call without a root control refreshes the cached copy in m_rootUIProps; calls for
		/// a sub-control leave it untouched.
		/// </summary>
		public override void SetParameters(DObject paras, Control root = null)
		{
			base.SetParameters(paras, root);
			if (root == null)
			{
				// The cache is cleared before copying, so keys from an earlier load do not survive
				// into the new one.
				m_rootUIProps.Clear();
				m_rootUIProps.CopyFrom(paras);
			}
		}

		public override void ClearUI(Control root = null)
		{
			base.ClearUI(root);
		}

		protected override void UpdatePlaceholders(DObject compProps, DObject defaultValues)
		{
			// Narrows defaultValues using compProps and ParamsHandler.EmptyValues through
			// SelectDefaultsByEmpty before they are shown as placeholders.
			defaultValues = ParamsHandlerBase.SelectDefaultsByEmpty(compProps, defaultValues, ParamsHandler.EmptyValues);
			SetPlaceholders(defaultValues);
		}


		#region UI事件处理

		private void cbo_up_shear_stud_circular_array_SelectedIndexChanged(object sender, EventArgs e)
		{
			bool bDisableArrayGap = true;
			bool bEnableCircularArray = false;

			// Index 1 is the second item added, "是". Any other index, including -1 when nothing is
			// selected, keeps the X/Y gap inputs enabled and the circular inputs disabled.
			if (cbo_up_shear_stud_circular_array.SelectedIndex == 1)
			{
				bDisableArrayGap = false;
				bEnableCircularArray = true;
			}

			tb_up_shear_stud_count.Enabled = bEnableCircularArray;
			chb_up_shear_stud_count.Enabled = bEnableCircularArray;

			tb_up_shear_stud_circular_diameter.Enabled = bEnableCircularArray;
			chb_up_shear_stud_circular_diameter.Enabled = bEnableCircularArray;

			tb_up_shear_stud_gap_x.Enabled = bDisableArrayGap;
			chb_up_shear_stud_gap_x.Enabled = bDisableArrayGap;
			tb_up_shear_stud_gap_y.Enabled = bDisableArrayGap;
			chb_up_shear_stud_gap_y.Enabled = bDisableArrayGap;
		}

		private void cbo_up_shear_stud_standard_SelectedIndexChanged(object sender, EventArgs e)
		{
			// 上剪力钉直径
			cbo_up_shear_stud_diameter.DefaultBoltSize = 19;
			// A new standard updates both dependent combos; the length combo then takes its size
			// from the diameter combo's current selection.
			cbo_up_shear_stud_diameter.BoltStandard = cbo_up_shear_stud_standard.SelectedBoltStandard;

			// 上剪力钉长度
			cbo_up_shear_stud_length.DefaultBoltLength = 60;
			cbo_up_shear_stud_length.BoltStandard = cbo_up_shear_stud_standard.SelectedBoltStandard;
			cbo_up_shear_stud_length.BoltSize = cbo_up_shear_stud_diameter.SelectedBoltSize;
		}

		private void cbo_up_shear_stud_diameter_SelectedIndexChanged(object sender, EventArgs e)
		{
			// 上剪力钉长度
			cbo_up_shear_stud_length.DefaultBoltLength = 60;
			// Only the size changes here, so the length combo keeps the standard it already has.
			cbo_up_shear_stud_length.BoltSize = cbo_up_shear_stud_diameter.SelectedBoltSize;
		}

		private void cbo_down_shear_stud_circular_array_SelectedIndexChanged(object sender, EventArgs e)
		{
			bool bDisableArrayGap = true;
			bool bEnableCircularArray = false;

			// Same rule as the upper-surface handler, applied to the lower-surface controls.
			if (cbo_down_shear_stud_circular_array.SelectedIndex == 1)
			{
				bDisableArrayGap = false;
				bEnableCircularArray = true;
			}

			tb_down_shear_stud_count.Enabled = bEnableCircularArray;
			chb_down_shear_stud_count.Enabled = bEnableCircularArray;

			tb_down_shear_stud_circular_diameter.Enabled = bEnableCircularArray;
			chb_down_shear_stud_circular_diameter.Enabled = bEnableCircularArray;

			tb_down_shear_stud_gap_x.Enabled = bDisableArrayGap;
			chb_down_shear_stud_gap_x.Enabled = bDisableArrayGap;
			tb_down_shear_stud_gap_y.Enabled = bDisableArrayGap;
			chb_down_shear_stud_gap_y.Enabled = bDisableArrayGap;
		}

		private void cbo_down_shear_stud_standard_SelectedIndexChanged(object sender, EventArgs e)
		{
			// 下剪力钉直径
			cbo_down_shear_stud_diameter.DefaultBoltSize = 19;
			// Mirrors the upper-surface standard handler: the diameter gets the new standard
			// first, then length takes the standard and selected size.
			cbo_down_shear_stud_diameter.BoltStandard = cbo_down_shear_stud_standard.SelectedBoltStandard;

			// 下剪力钉长度
			cbo_down_shear_stud_length.DefaultBoltLength = 60;
			cbo_down_shear_stud_length.BoltStandard = cbo_down_shear_stud_standard.SelectedBoltStandard;
			cbo_down_shear_stud_length.BoltSize = cbo_down_shear_stud_diameter.SelectedBoltSize;
		}

		private void cbo_down_shear_stud_diameter_SelectedIndexChanged(object sender, EventArgs e)
		{
			// 下剪力钉长度
			cbo_down_shear_stud_length.DefaultBoltLength = 60;
			// Mirrors the upper-surface diameter handler; the length combo keeps its standard and
			// only its size follows the diameter selection.
			cbo_down_shear_stud_length.BoltSize = cbo_down_shear_stud_diameter.SelectedBoltSize;
		}
		#endregion
	}
}
