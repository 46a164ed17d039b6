/*
 * Shows an upper and a lower row of weld inputs (size, type, angle, contour, finish, length,
 * pitch, root face, throat, gap), plus shared edge-around, made-type, stitch and reference-text
 * inputs. The constructor fills the combo boxes with integer keys and measures spacing from the
 * designer positions. It then calls UpdateLayout, which hides or shows the title row and moves
 * every other control up or down as a block. EmptyValue hands out a copy of a cached set of blank
 * values. ParseNativeProps turns a dictionary of control values, keyed by ParamNames, into native
 * enum and bool values.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using IxmeNia.Localization;
using IxmeNia.Properties;
using IxmeNia.STC;
using IxmeNia.UI;
using IxmeNia.UI.Component;
using IxmeNia.Util;

namespace IxmeNia.UI.Component
{
    public partial class WeldPropertyPanel : ParamPanelBase
    {
        /// <summary>
        /// Built once, on the first read of EmptyValue, and shared by every panel; callers get
        /// m_emptyValue.Clone(), not the cached object itself.
        /// </summary>
        private static DObject m_emptyValue = null;

        /// <summary>
        /// Each constant equals the ParamName set on one designer control; Up and Down keys pair
        /// the same field across the two rows.
        /// </summary>
        public static class ParamNames
        {
            public const string SizeUp = "size_up";
            public const string WeldTypeUp = "weld_type_up";
            public const string GrooveAngleUp = "groove_angle_up";
            public const string WeldContourUp = "weld_contour_up";
            public const string WeldFinishUp = "weld_finish_up";
            public const string LengthUp = "length_up";
            public const string PitchUp = "pitch_up";
            public const string RootFaceUp = "root_face_up";
            public const string EffectiveThroatUp = "eff_throat_up";
            public const string RootGapUp = "root_gap_up";

            public const string SizeDown = "size_down";
            public const string WeldTypeDown = "weld_type_down";
            public const string GrooveAngleDown = "groove_angle_down";
            public const string WeldContourDown = "weld_contour_down";
            public const string WeldFinishDown = "weld_finish_down";
            public const string LengthDown = "length_down";
            public const string PitchDown = "pitch_down";
            public const string RootFaceDown = "root_face_down";
            public const string EffectiveThroatDown = "eff_throat_down";
            public const string RootGapDown = "root_gap_down";

            public const string EdgeAround = "edge_around";
            public const string MadeType = "made_type";
            public const string StitchWeld = "stitch_weld";
            public const string RefText = "ref_text";
        }

        #region 控件

        /// <summary>
        /// Starts false, so the constructor's UpdateLayout call hides the title labels even though
        /// the designer leaves them visible.
        /// </summary>
        private bool m_enableTitleControls;
        #endregion

        #region 布局变量

        /// <summary>
        /// Taken from lbl_title_number.Top (1 in the designer); becomes the upper row's top edge
        /// when titles are hidden.
        /// </summary>
        private int m_topPadding;

        /// <summary>
        /// Gap below the lower row; with designer values it is 78 - (49 + 28) = 1.
        /// </summary>
        private int m_bottomPadding;

        /// <summary>
        /// Gap between the title labels and the upper row; with designer values it is 20 - (1 + 12)
        /// = 7.
        /// </summary>
        private int m_secondRowMargin;

        #endregion

        public WeldPropertyPanel()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because it reads the designer positions of controls
            // created there.
            InitializeControls();
        }

        private void InitializeControls()
        {
            lbl_header.TextAlign = ContentAlignment.MiddleRight;
            cbo_weld_type_up.ClearItems();
            cbo_weld_type_up.AddIntegerItems(0, 0, 28);
            cbo_weld_type_up.UpdateItems();
            cbo_weld_type_down.ClearItems();
            cbo_weld_type_down.AddIntegerItems(0, 0, 28);
            cbo_weld_type_down.UpdateItems();

            // Contour, finish and edge-around start on key 0, which ParseNativeProps turns into
            // the default native value.
            cbo_weld_contour_up.ClearItems();
            cbo_weld_contour_up.AddIntegerItems(0, 0, 6);
            cbo_weld_contour_up.UpdateItems();
            cbo_weld_contour_up.SelectedKey = 0;
            cbo_weld_contour_down.ClearItems();
            cbo_weld_contour_down.AddIntegerItems(0, 0, 6);
            cbo_weld_contour_down.UpdateItems();
            cbo_weld_contour_down.SelectedKey = 0;

            cbo_weld_finish_up.ClearItems();
            cbo_weld_finish_up.AddIntegerItems(0, 0, 8);
            cbo_weld_finish_up.UpdateItems();
            cbo_weld_finish_up.SelectedKey = 0;
            cbo_weld_finish_down.ClearItems();
            cbo_weld_finish_down.AddIntegerItems(0, 0, 8);
            cbo_weld_finish_down.UpdateItems();
            cbo_weld_finish_down.SelectedKey = 0;

            // Keys 0 (default), 1 (site) and 2 (workshop); ParseNativeProps maps 2 to WORKSHOP and
            // every other key, 0 included, to SITE.
            cbo_made_type.ClearItems();
            cbo_made_type.AddItem(0, Lang.Local("default"));
            cbo_made_type.AddItem(1, Lang.Local("PART_MADE_SITE", "enum"));
            cbo_made_type.AddItem(2, Lang.Local("PART_MADE_WORKSHOP", "enum"));
            cbo_made_type.UpdateItems();
            cbo_made_type.SelectedKey = 0;

            cbo_edge_around.ClearItems();
            cbo_edge_around.AddIntegerItems(0, 0, 3);
            cbo_edge_around.UpdateItems();
            cbo_edge_around.SelectedKey = 0;

            // Keys 0 (default), 1 (no) and 2 (yes); only key 2 becomes true in ParseNativeProps.
            cbo_stitch_weld.ClearItems();
            cbo_stitch_weld.AddItem(0, Lang.Local("default"));
            cbo_stitch_weld.AddItem(1, Lang.Local("no"));
            cbo_stitch_weld.AddItem(2, Lang.Local("yes"));
            cbo_stitch_weld.UpdateItems();
            cbo_stitch_weld.SelectedKey = 0;

            // These gaps are measured before UpdateLayout moves anything; measured afterwards,
            // they would include the shift.
            m_topPadding = lbl_title_number.Top;
            m_bottomPadding = Bottom - cbo_weld_type_down.Bottom;
            m_secondRowMargin = cbo_weld_type_up.Top - lbl_title_type.Bottom;

            UpdateLayout();
        }

        public string HeaderName
        {
            // Text of the left-hand label beside the check box in the input rows.
            get => lbl_header.Text;
            set => lbl_header.Text = value;
        }

        [System.ComponentModel.DefaultValue(false)]
        public bool EnableTitleControls
        {
            get => m_enableTitleControls;
            // Each set reruns UpdateLayout; setting the same value twice gives a zero offset, so
            // controls never drift.
            set
            {
                m_enableTitleControls = value;
                UpdateLayout();
            }
        }

        /// <summary>
        /// Double fields hold double.MaxValue, combo fields hold key 0 and the reference text is
        /// empty; every ParamNames key appears once.
        /// </summary>
        public static DObject EmptyValue
        {
            get
            {
                if (m_emptyValue == null)
                {
                    DObject props = new DObject();
                    props.Add(ParamNames.SizeUp, double.MaxValue);
                    props.Add(ParamNames.SizeDown, double.MaxValue);
                    props.Add(ParamNames.WeldTypeUp, 0);
                    props.Add(ParamNames.WeldTypeDown, 0);
                    props.Add(ParamNames.GrooveAngleUp, double.MaxValue);
                    props.Add(ParamNames.GrooveAngleDown, double.MaxValue);
                    props.Add(ParamNames.WeldContourUp, 0);
                    props.Add(ParamNames.WeldContourDown, 0);
                    props.Add(ParamNames.WeldFinishUp, 0);
                    props.Add(ParamNames.WeldFinishDown, 0);
                    props.Add(ParamNames.LengthUp, double.MaxValue);
                    props.Add(ParamNames.LengthDown, double.MaxValue);
                    props.Add(ParamNames.PitchUp, double.MaxValue);
                    props.Add(ParamNames.PitchDown, double.MaxValue);
                    props.Add(ParamNames.RootFaceUp, double.MaxValue);
                    props.Add(ParamNames.RootFaceDown, double.MaxValue);
                    props.Add(ParamNames.EffectiveThroatUp, double.MaxValue);
                    props.Add(ParamNames.EffectiveThroatDown, double.MaxValue);
                    props.Add(ParamNames.RootGapUp, double.MaxValue);
                    props.Add(ParamNames.RootGapDown, double.MaxValue);
                    props.Add(ParamNames.EdgeAround, 0);
                    props.Add(ParamNames.MadeType, 0);
                    props.Add(ParamNames.StitchWeld, 0);
                    props.Add(ParamNames.RefText, "");

                    m_emptyValue = props;
                }
                return m_emptyValue.Clone();
            }
        }

        /// <summary>
        /// 将界面导出参数转换为内核参数
        /// </summary>
        public static DObject ParseNativeProps(DObject ctrlParams)
        {
            DObject props = new DObject();
            // Null or empty input yields an empty DObject, never null.
            if (ctrlParams == null || ctrlParams.Count == 0) { return props; }

            // These keys are converted below; all other keys, including RefText and the double
            // fields, are copied unchanged.
            string[] removeNames = {
                    ParamNames.WeldTypeUp,
                    ParamNames.WeldTypeDown,
                    ParamNames.WeldContourUp,
                    ParamNames.WeldContourDown,
                    ParamNames.WeldFinishUp,
                    ParamNames.WeldFinishDown,
                    ParamNames.EdgeAround,
                    ParamNames.MadeType,
                    ParamNames.StitchWeld
                };

            // 复制数据部分
            foreach (var kv in ctrlParams)
            {
                // Linq Contains on the array; a key not in ParamNames is still copied.
                if (!removeNames.Contains(kv.Key))
                {
                    props[kv.Key] = kv.Value;
                }
            }

            // 焊接类型
            string[] weldTypeNames = { ParamNames.WeldTypeUp, ParamNames.WeldTypeDown };
            foreach (string name in weldTypeNames)
            {
                // A key missing from ctrlParams is also missing from the result; it is not filled
                // with a default.
                if (ctrlParams.ContainsKey(name))
                {
                    int value = ctrlParams.GetInt(name, 0);
                    Define.WeldType NativeValue = default(Define.WeldType);
                    // Keys 1..27 map to enum value key - 1, so key 5 becomes 4; key 0 or any value
                    // out of range keeps default(WeldType).
                    if (value > 0 && value <= 27)
                    {
                        NativeValue = (Define.WeldType)((sbyte)(value - 1));
                    }
                    props[name] = NativeValue;
                }
            }

            // 焊接方式-外形
            string[] weldContourNames = { ParamNames.WeldContourUp, ParamNames.WeldContourDown };
            foreach (string name in weldContourNames)
            {
                if (ctrlParams.ContainsKey(name))
                {
                    int value = ctrlParams.GetInt(name, 0);
                    Define.WeldContour nativeValue = default(Define.WeldContour);
                    // Keys 1..5 map to 0..4; key 0 or any value out of range keeps
                    // default(WeldContour).
                    if (value >= 1 && value <= 5)
                    {
                        nativeValue = (Define.WeldContour)((sbyte)(value - 1));
                    }
                    props[name] = nativeValue;
                }
            }

            // 焊接方式-修整
            string[] weldFinishNames = { ParamNames.WeldFinishUp, ParamNames.WeldFinishDown };
            foreach (string name in weldFinishNames)
            {
                if (ctrlParams.ContainsKey(name))
                {
                    int value = ctrlParams.GetInt(name, 0);
                    Define.WeldFinish nativeValue = default(Define.WeldFinish);
                    // Keys 1..7 map to 0..6; key 0 or any value out of range keeps
                    // default(WeldFinish).
                    if (value >= 1 && value <= 7)
                    {
                        nativeValue = (Define.WeldFinish)((sbyte)(value - 1));
                    }
                    props[name] = nativeValue;
                }
            }

            // 焊缝边缘
            string edgeAroundName = ParamNames.EdgeAround;
            if (ctrlParams.ContainsKey(edgeAroundName))
            {
                int value = ctrlParams.GetInt(edgeAroundName, 0);
                Define.WeldEdgeAround nativeValue = Define.WeldEdgeAround.EDGE_AROUND_NOT_AROUND;
                // Only key 2 gives AROUND; keys 0, 1 and any other value give
                // EDGE_AROUND_NOT_AROUND.
                switch (value)
                {
                    case 1: // 不环绕
                        nativeValue = Define.WeldEdgeAround.EDGE_AROUND_NOT_AROUND;
                        break;

                    case 2: // 环绕
                        nativeValue = Define.WeldEdgeAround.AROUND;
                        break;

                    default:
                        nativeValue = Define.WeldEdgeAround.EDGE_AROUND_NOT_AROUND;
                        break;
                }
                props[edgeAroundName] = nativeValue;
            }

            // 跳焊
            string stitchWeldName = ParamNames.StitchWeld;
            if (ctrlParams.ContainsKey(stitchWeldName))
            {
                int value = ctrlParams.GetInt(stitchWeldName, 0);
                bool nativeValue = false;
                // Only key 2 gives true; the "default" key 0 gives false, the same as "no".
                switch (value)
                {
                    case 1: // 否
                        nativeValue = false;
                        break;

                    case 2: // 是
                        nativeValue = true;
                        break;

                    default:
                        nativeValue = false;
                        break;
                }
                props[stitchWeldName] = nativeValue;
            }

            // 工厂/工地
            string madeTypeName = ParamNames.MadeType;
            if (ctrlParams.ContainsKey(madeTypeName))
            {
                int value = ctrlParams.GetInt(madeTypeName, 0);
                Define.PartMadeType nativeValue = Define.PartMadeType.SITE;
                // The "default" key 0 falls to SITE, the same as key 1.
                switch (value)
                {
                    case 1: // 工地
                        nativeValue = Define.PartMadeType.SITE;
                        break;

                    case 2: // 工厂
                        nativeValue = Define.PartMadeType.WORKSHOP;
                        break;

                    default:
                        nativeValue = Define.PartMadeType.SITE;
                        break;
                }
                props[madeTypeName] = nativeValue;
            }

            return props;
        }

        /// <summary>
        /// Anchors the layout on cbo_weld_type_up: it computes the shift that puts that combo at
        /// its target top, applies the same shift to every non-title control, then sizes the panel
        /// from the lower row.
        /// </summary>
        private void UpdateLayout()
        {
            List<Control> titleControls = new List<Control>()
            {
                lbl_title_number,
                lbl_title_size,
                lbl_title_type,
                lbl_title_angle,
                lbl_title_contour,
                lbl_title_finish,
                lbl_title_length,
                lbl_title_pitch,
                lbl_title_root_face,
                lbl_title_eff_throat,
                lbl_title_root_gap,
                lbl_title_edge_around,
                lbl_title_made_type,
                lbl_title_stitch_weld,
                lbl_title_ref_text,
            };

            foreach (Control ctrl in titleControls)
            {
                // Disabled as well as hidden, so hidden labels take no input.
                ctrl.Enabled = m_enableTitleControls;
                ctrl.Visible = m_enableTitleControls;
            }

            int topOffset = 0;
            if (!m_enableTitleControls)
            {
                // Hidden titles: on the first run, 1 - 20 = -19, which moves the upper combos from
                // 20 to 1 and the lower ones from 49 to 30.
                topOffset = m_topPadding - cbo_weld_type_up.Top;
            }
            else
            {
                // Shown titles: with designer values, 13 + 7 - 20 = 0, so nothing moves; after a
                // hide, the same formula gives +19 and restores the rows.
                topOffset = lbl_title_type.Bottom + m_secondRowMargin - cbo_weld_type_up.Top;
            }

            foreach (Control ctrl in Controls)
            {
                // Title labels keep their place; every other child moves, so the spacing between
                // the two rows stays the same.
                if (titleControls.IndexOf(ctrl) < 0)
                {
                    ctrl.Top += topOffset;
                }
            }

            // After the -19 shift, Height = (30 + 28) + 1 = 59; with titles shown it is 77 + 1 =
            // 78.
            Height = cbo_weld_type_down.Bottom + m_bottomPadding;
        }
    }
}
