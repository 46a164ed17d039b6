/*
 * Sets up the shared parameter panel for connection components: the constructor fills the
 * up-direction list and limits both rotation angles to -360..360, and ClearParameter, after the
 * base reset, puts the panel's own fields back to their defaults. AllowReplaceComponent reads the
 * replace checkbox directly.
 */
using System.Windows.Forms;
using IxmeNia.Localization;
using IxmeNia.STC;

namespace IxmeNia.UI.Component
{
    /// <summary>
    /// 组件通用参数
    /// </summary>
	public partial class ConnectionComponentCommonPanel : ParamPanelBase
	{
		public ConnectionComponentCommonPanel()
		{
			InitializeComponent();
			// The list is cleared before the seven entries are added, and UpdateItems is called
			// once after them; only the automatic entry has a fixed, unlocalized label.
			cbo_compUpDir.ClearItems();
			cbo_compUpDir.AddItem(Define.SpaceAxis.AUTO, "自动");
			cbo_compUpDir.AddItem(Define.SpaceAxis.POSITIVE_X, Lang.Local(Define.ToStr(Define.SpaceAxis.POSITIVE_X), "enum"));
			cbo_compUpDir.AddItem(Define.SpaceAxis.POSITIVE_Y, Lang.Local(Define.ToStr(Define.SpaceAxis.POSITIVE_Y), "enum"));
			cbo_compUpDir.AddItem(Define.SpaceAxis.POSITIVE_Z, Lang.Local(Define.ToStr(Define.SpaceAxis.POSITIVE_Z), "enum"));
			cbo_compUpDir.AddItem(Define.SpaceAxis.NEGATIVE_X, Lang.Local(Define.ToStr(Define.SpaceAxis.NEGATIVE_X), "enum"));
			cbo_compUpDir.AddItem(Define.SpaceAxis.NEGATIVE_Y, Lang.Local(Define.ToStr(Define.SpaceAxis.NEGATIVE_Y), "enum"));
			cbo_compUpDir.AddItem(Define.SpaceAxis.NEGATIVE_Z, Lang.Local(Define.ToStr(Define.SpaceAxis.NEGATIVE_Z), "enum"));
			cbo_compUpDir.UpdateItems();

			tb_compRotAnglX.EmptyValue = 0.0;
			tb_compRotAnglX.Min = -360;
			tb_compRotAnglX.Max = 360;
			tb_compRotAnglY.EmptyValue = 0.0;
			tb_compRotAnglY.Min = -360;
			tb_compRotAnglY.Max = 360;
		}

		public bool AllowReplaceComponent
		{
			get
			{
				return chb_compReplace.Checked;
			}
		}

		public override void ClearParameter()
		{
			base.ClearParameter();
			// Defaults after a reset: replacing allowed, automatic up direction, both angles at
			// their empty value 0, unlocked, class 1 and an empty code.
			chb_compReplace.Checked = true;
			cbo_compUpDir.SelectedKey = Define.SpaceAxis.AUTO;
			tb_compRotAnglX.Value = tb_compRotAnglX.EmptyValue;
			tb_compRotAnglY.Value = tb_compRotAnglY.EmptyValue;
			chb_lock.Checked = false;
			tb_compClass.Value = 1;
			tb_compCode.Value = "";
		}
	}
}
