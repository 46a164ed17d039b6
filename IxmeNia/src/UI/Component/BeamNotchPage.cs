/*
 * Builds a WinForms page of controls for beam notch parameters, plus two value maps that go with
 * it. Each combo box or numeric input carries a ParamName key from ParamNames and names a paired
 * act_ checkbox through ControlCheckName. EmptyValues holds placeholder values that mark a
 * parameter as unset: 0 for choice keys and double.MaxValue for lengths. BuiltinDefaults holds
 * concrete values, and TryFillBuiltinDefaults copies them into a target wherever a key is missing
 * or still holds a placeholder. The constructor must build the controls in InitializeComponent
 * before InitializeControls loads combo items into them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using IxmeNia.Util;
using IxmeNia.Properties;
using IxmeNia.UI;
using System.Collections.Generic;
using System.Windows.Forms;

namespace IxmeNia.UI.Component;

/// <summary>
/// Shown in the designer toolbox because of ToolboxItem(true). The obsolete PARAM_ constants are
/// compile-time aliases of ParamNames, so the old and new names index the same DObject entry.
/// </summary>
[ToolboxItem(true)]
public class BeamNotchPage : UserControl
{
    /// <summary>
    /// 已废弃。
    /// </summary>
    [Obsolete("此变量已弃用，请使用BeamNotchPage.ParamNames枚举中的值代替")]
    public const string PARAM_NOTCH_SHAPE = ParamNames.NotchShape;

    /// <summary>
    /// 已废弃。
    /// </summary>
    [Obsolete("此变量已弃用，请使用BeamNotchPage.ParamNames枚举中的值代替")]
    public const string PARAM_NOTCH_FLANGE_CUT_SHAPE = ParamNames.NotchFlangeCutShape;

    /// <summary>
    /// 已废弃。
    /// </summary>
    [Obsolete("此变量已弃用，请使用BeamNotchPage.ParamNames枚举中的值代替")]
    public const string PARAM_NOTCH_POSITION = ParamNames.NotchPosition;

    /// <summary>
    /// 已废弃。
    /// </summary>
    [Obsolete("此变量已弃用，请使用BeamNotchPage.ParamNames枚举中的值代替")]
    public const string PARAM_NOTCH_SIZE_MODE = ParamNames.NotchSizeMode;

    /// <summary>
    /// 已废弃。
    /// </summary>
    [Obsolete("此变量已弃用，请使用BeamNotchPage.ParamNames枚举中的值代替")]
    public const string PARAM_NOTCH_SIZE_X = ParamNames.NotchSizeX;

    /// <summary>
    /// 已废弃。
    /// </summary>
    [Obsolete("此变量已弃用，请使用BeamNotchPage.ParamNames枚举中的值代替")]
    public const string PARAM_NOTCH_SIZE_Y = ParamNames.NotchSizeY;

    /// <summary>
    /// 已废弃。
    /// </summary>
    [Obsolete("此变量已弃用，请使用BeamNotchPage.ParamNames枚举中的值代替")]
    public const string PARAM_NOTCH_SIZE_ROUNDING = ParamNames.NotchSizeRounding;

    /// <summary>
    /// 已废弃。
    /// </summary>
    [Obsolete("此变量已弃用，请使用BeamNotchPage.ParamNames枚举中的值代替")]
    public const string PARAM_NOTCH_ROUNDING_BASE_X = ParamNames.NotchRoundingBaseX;

    /// <summary>
    /// 已废弃。
    /// </summary>
    [Obsolete("此变量已弃用，请使用BeamNotchPage.ParamNames枚举中的值代替")]
    public const string PARAM_NOTCH_ROUNDING_BASE_Y = ParamNames.NotchRoundingBaseY;

    /// <summary>
    /// 已废弃。
    /// </summary>
    [Obsolete("此变量已弃用，请使用BeamNotchPage.ParamNames枚举中的值代替")]
    public const string PARAM_NOTCH_CHAMFER_TYPE = ParamNames.NotchChamferType;

    /// <summary>
    /// 已废弃。
    /// </summary>
    [Obsolete("此变量已弃用，请使用BeamNotchPage.ParamNames枚举中的值代替")]
    public const string PARAM_NOTCH_CHAMFER_RADIUS = ParamNames.NotchChamferRadius;

    /// <summary>
    /// 已废弃。
    /// </summary>
    [Obsolete("此变量已弃用，请使用BeamNotchPage.ParamNames枚举中的值代替")]
    public const string PARAM_NOTCH_MANUAL_TOP_SIDE = ParamNames.NotchManualTopSide;

    /// <summary>
    /// 已废弃。
    /// </summary>
    [Obsolete("此变量已弃用，请使用BeamNotchPage.ParamNames枚举中的值代替")]
    public const string PARAM_NOTCH_MANUAL_TOP_SHAPE = ParamNames.NotchManualTopShape;

    /// <summary>
    /// 已废弃。
    /// </summary>
    [Obsolete("此变量已弃用，请使用BeamNotchPage.ParamNames枚举中的值代替")]
    public const string PARAM_NOTCH_MANUAL_TOP_DEPTH_MODE = ParamNames.NotchManualTopDepthMode;

    /// <summary>
    /// 已废弃。
    /// </summary>
    [Obsolete("此变量已弃用，请使用BeamNotchPage.ParamNames枚举中的值代替")]
    public const string PARAM_NOTCH_MANUAL_TOP_DEPTH = ParamNames.NotchManualTopDepth;

    /// <summary>
    /// 已废弃。
    /// </summary>
    [Obsolete("此变量已弃用，请使用BeamNotchPage.ParamNames枚举中的值代替")]
    public const string PARAM_NOTCH_MANUAL_TOP_SIZE_X = ParamNames.NotchManualTopSizeX;

    /// <summary>
    /// 已废弃。
    /// </summary>
    [Obsolete("此变量已弃用，请使用BeamNotchPage.ParamNames枚举中的值代替")]
    public const string PARAM_NOTCH_MANUAL_TOP_SIZE_Y = ParamNames.NotchManualTopSizeY;

    /// <summary>
    /// 已废弃。
    /// </summary>
    [Obsolete("此变量已弃用，请使用BeamNotchPage.ParamNames枚举中的值代替")]
    public const string PARAM_NOTCH_MANUAL_BOTTOM_SIDE = ParamNames.NotchManualBottomSide;

    /// <summary>
    /// 已废弃。
    /// </summary>
    [Obsolete("此变量已弃用，请使用BeamNotchPage.ParamNames枚举中的值代替")]
    public const string PARAM_NOTCH_MANUAL_BOTTOM_SHAPE = ParamNames.NotchManualBottomShape;

    /// <summary>
    /// 已废弃。
    /// </summary>
    [Obsolete("此变量已弃用，请使用BeamNotchPage.ParamNames枚举中的值代替")]
    public const string PARAM_NOTCH_MANUAL_BOTTOM_DEPTH_MODE = ParamNames.NotchManualBottomDepthMode;

    /// <summary>
    /// 已废弃。
    /// </summary>
    [Obsolete("此变量已弃用，请使用BeamNotchPage.ParamNames枚举中的值代替")]
    public const string PARAM_NOTCH_MANUAL_BOTTOM_DEPTH = ParamNames.NotchManualBottomDepth;

    /// <summary>
    /// 已废弃。
    /// </summary>
    [Obsolete("此变量已弃用，请使用BeamNotchPage.ParamNames枚举中的值代替")]
    public const string PARAM_NOTCH_MANUAL_BOTTOM_SIZE_X = ParamNames.NotchManualBottomSizeX;

    /// <summary>
    /// 已废弃。
    /// </summary>
    [Obsolete("此变量已弃用，请使用BeamNotchPage.ParamNames枚举中的值代替")]
    public const string PARAM_NOTCH_MANUAL_BOTTOM_SIZE_Y = ParamNames.NotchManualBottomSizeY;

    /// <summary>
    /// Cache behind EmptyValues, built on first read. Callers only ever get clones of it, never
    /// this instance.
    /// </summary>
    private static DObject m_emptyValues;
    /// <summary>
    /// 获取填充控件后的初始值
    /// </summary>
    public static DObject EmptyValues
    {
        // Builds the map once, then returns a fresh clone on each read. A caller can change its
        // copy without affecting later readers.
        get
        {
            if (m_emptyValues == null)
            {
                // Choice keys get 0, which matches the SelectedKey 0 that InitializeControls sets
                // on every combo box. Length keys get double.MaxValue, the same value
                // TryFillBuiltinDefaults treats as unset. Only the keys written here exist, so
                // manual top and bottom size Y have no entry.
                m_emptyValues = new DObject
                {
                    {
                        PARAM_NOTCH_SHAPE, 0
                    },

                    {
                        PARAM_NOTCH_POSITION,0
                    },

                    {
                        PARAM_NOTCH_FLANGE_CUT_SHAPE, 0
                    },

                    {
                        PARAM_NOTCH_SIZE_MODE, 0
                    },

                    {
                        PARAM_NOTCH_SIZE_X, double.MaxValue
                    },

                    {
                        PARAM_NOTCH_SIZE_Y,  double.MaxValue
                    },

                    {
                        PARAM_NOTCH_SIZE_ROUNDING, 0
                    },

                    {
                        PARAM_NOTCH_ROUNDING_BASE_X, double.MaxValue
                    },

                    {
                        PARAM_NOTCH_ROUNDING_BASE_Y, double.MaxValue
                    },

                    {
                        PARAM_NOTCH_CHAMFER_TYPE, 0
                    },

                    {
                        PARAM_NOTCH_CHAMFER_RADIUS, double.MaxValue
                    },

                    {
                        PARAM_NOTCH_MANUAL_TOP_SIDE, 0
                    },

                    {
                        PARAM_NOTCH_MANUAL_TOP_SHAPE, 0
                    },

                    {
                        PARAM_NOTCH_MANUAL_TOP_DEPTH_MODE, 0
                    },
                    {
                        PARAM_NOTCH_MANUAL_TOP_DEPTH, double.MaxValue
                    },

                    {
                        PARAM_NOTCH_MANUAL_TOP_SIZE_X, double.MaxValue
                    },

                    {
                        PARAM_NOTCH_MANUAL_BOTTOM_SIDE, 0
                    },

                    {
                        PARAM_NOTCH_MANUAL_BOTTOM_SHAPE, 0
                    },

                    {
                        PARAM_NOTCH_MANUAL_BOTTOM_DEPTH_MODE, 0
                    },

                    {
                        PARAM_NOTCH_MANUAL_BOTTOM_DEPTH, double.MaxValue
                    },

                    {
                        PARAM_NOTCH_MANUAL_BOTTOM_SIZE_X, double.MaxValue
                    }
                };
            }
            // Cloning leaves the cache untouched. For example, setting notch_shape to 2 on the
            // returned object still leaves a later EmptyValues read at 0.
            return m_emptyValues.Clone();
        }
    }

    /// <summary>
    /// Cache behind BuiltinDefaults. Unlike the empty-values cache, its getter hands out this
    /// instance directly.
    /// </summary>
    private static DObject m_builtinDefaults;
    /// <summary>
    /// 用内置默认值填充未设置的参数
    /// </summary>
    [Obsolete("此方法已弃用，请参考186示例组件改为优化后的内置默认值初始化方法")]
    public static void TryFillBuiltinDefaults(DObject targetDeaults)
    {
        // Fills targetDeaults in place, in two passes. Integer-valued keys count as unset when
        // missing or 0, and double-valued keys when missing or double.MaxValue. A key that the
        // built-in map lacks is skipped, even if the target lacks it too.
        DObject builtinDefaults = BuiltinDefaults;

        // Choice keys. Any 0 is overwritten, so 0 cannot remain an explicit choice after this
        // call; for example, notch_manual_top_side 0 becomes 2.
        foreach (string keyEnumValue in new List<string>()
                 {
                     PARAM_NOTCH_SHAPE,
                     PARAM_NOTCH_POSITION,
                     PARAM_NOTCH_FLANGE_CUT_SHAPE,
                     PARAM_NOTCH_SIZE_MODE,
                     PARAM_NOTCH_SIZE_ROUNDING,
                     PARAM_NOTCH_CHAMFER_TYPE,
                     PARAM_NOTCH_MANUAL_TOP_SIDE,
                     PARAM_NOTCH_MANUAL_TOP_SHAPE,
                     PARAM_NOTCH_MANUAL_TOP_DEPTH_MODE,
                     PARAM_NOTCH_MANUAL_BOTTOM_SIDE,
                     PARAM_NOTCH_MANUAL_BOTTOM_SHAPE,
                     PARAM_NOTCH_MANUAL_BOTTOM_DEPTH_MODE
                 })
        {
            // Skips keys the built-in map doesn't list. As written, each of the twelve keys in
            // this list is present there.
            if (builtinDefaults.ContainsKey(keyEnumValue))
            {
                // The short-circuit keeps GetInt from reading a key that isn't there. A non-zero
                // value such as 3 is kept as it is.
                if (!targetDeaults.ContainsKey(keyEnumValue) || targetDeaults.GetInt(keyEnumValue) == 0)
                {
                    // Replaces the target's entry outright; for notch_shape this writes 1.
                    targetDeaults[keyEnumValue] = builtinDefaults[keyEnumValue];
                }
            }
        }

        // Length keys. Only these five are filled; the manual depth and manual size lengths are
        // left alone even when they hold double.MaxValue.
        foreach (string keyEnumValue in new List<string>()
                 {
                     PARAM_NOTCH_SIZE_X,
                     PARAM_NOTCH_SIZE_Y,
                     PARAM_NOTCH_ROUNDING_BASE_X,
                     PARAM_NOTCH_ROUNDING_BASE_Y,
                     PARAM_NOTCH_CHAMFER_RADIUS
                 })
        {
            if (builtinDefaults.ContainsKey(keyEnumValue))
            {
                // Exact equality works because the placeholder is stored as-is rather than
                // computed. A stored 0.0 counts as a real value and is kept. For example,
                // notch_size_x at double.MaxValue becomes 10.0, while notch_rounding_base_x at 5.0
                // stays 5.0.
                if (!targetDeaults.ContainsKey(keyEnumValue) ||
                    targetDeaults.GetDouble(keyEnumValue) == double.MaxValue)
                {
                    targetDeaults[keyEnumValue] = builtinDefaults[keyEnumValue];
                }
            }
        }
    }

    /// <summary>
    /// Concrete fallback values. Most choice keys are 1, manual side is 2 and manual shape is 3.
    /// Sizes and chamfer radius are 10.0, and rounding bases and manual size X are 0.0. Each choice
    /// value lies inside the key range that InitializeControls loads into the matching combo box.
    /// </summary>
    public static DObject BuiltinDefaults
    {
        get
        {
            if (m_builtinDefaults == null)
            {
                m_builtinDefaults = new DObject
                {
                    {
                        PARAM_NOTCH_SHAPE, 1
                    },

                    {
                        PARAM_NOTCH_POSITION, 1
                    },

                    {
                        PARAM_NOTCH_FLANGE_CUT_SHAPE, 1
                    },

                    {
                        PARAM_NOTCH_SIZE_MODE, 1
                    },

                    {
                        PARAM_NOTCH_SIZE_X, 10.0
                    },

                    {
                        PARAM_NOTCH_SIZE_Y, 10.0
                    },

                    {
                        PARAM_NOTCH_SIZE_ROUNDING, 1
                    },

                    {
                        PARAM_NOTCH_ROUNDING_BASE_X, 0.0
                    },

                    {
                        PARAM_NOTCH_ROUNDING_BASE_Y, 0.0
                    },

                    {
                        PARAM_NOTCH_CHAMFER_TYPE, 1
                    },

                    {
                        PARAM_NOTCH_CHAMFER_RADIUS, 10.0
                    },

                    {
                        PARAM_NOTCH_MANUAL_TOP_SIDE, 2
                    },

                    {
                        PARAM_NOTCH_MANUAL_TOP_SHAPE, 3
                    },

                    {
                        PARAM_NOTCH_MANUAL_TOP_DEPTH_MODE, 1
                    },

                    {
                        PARAM_NOTCH_MANUAL_TOP_SIZE_X, 0.0
                    },

                    {
                        PARAM_NOTCH_MANUAL_BOTTOM_SIDE, 2
                    },

                    {
                        PARAM_NOTCH_MANUAL_BOTTOM_SHAPE, 3
                    },

                    {
                        PARAM_NOTCH_MANUAL_BOTTOM_DEPTH_MODE, 1
                    },

                    {
                        PARAM_NOTCH_MANUAL_BOTTOM_SIZE_X, 0.0
                    }
                };
            }
            // Returns the shared cached instance, not a copy. Anything a caller writes into it is
            // seen by every later reader, including TryFillBuiltinDefaults.
            return m_builtinDefaults;
        }
    }

    public BeamNotchPage()
    {
        // InitializeComponent creates the combo boxes, so it must run first. If the two calls were
        // swapped, InitializeControls would dereference null fields.
        InitializeComponent();
        InitializeControls();
    }

    /// <summary>
    /// 初始化控件
    /// </summary>
    private void InitializeControls()
    {
        #region 加载控件下拉数据

        // Every combo box goes through the same steps: clear it, add keys 0..n-1, commit with
        // UpdateItems, then select key 0 so a fresh page matches EmptyValues. Notch shape gets
        // five keys, 0 to 4.
        cbo_notch_shape.ClearItems();
        cbo_notch_shape.AddItem(0, 0);
        cbo_notch_shape.AddItem(1, 1);
        cbo_notch_shape.AddItem(2, 2);
        cbo_notch_shape.AddItem(3, 3);
        cbo_notch_shape.AddItem(4, 4);
        cbo_notch_shape.UpdateItems();
        cbo_notch_shape.SelectedKey = 0;

        // Flange cut shape, position, size mode and size rounding each get three keys, 0 to 2.
        cbo_notch_flange_cut_shape.ClearItems();
        cbo_notch_flange_cut_shape.AddItem(0, 0);
        cbo_notch_flange_cut_shape.AddItem(1, 1);
        cbo_notch_flange_cut_shape.AddItem(2, 2);
        cbo_notch_flange_cut_shape.UpdateItems();
        cbo_notch_flange_cut_shape.SelectedKey = 0;

        cbo_notch_position.ClearItems();
        cbo_notch_position.AddItem(0, 0);
        cbo_notch_position.AddItem(1, 1);
        cbo_notch_position.AddItem(2, 2);
        cbo_notch_position.UpdateItems();
        cbo_notch_position.SelectedKey = 0;

        cbo_notch_size_mode.ClearItems();
        cbo_notch_size_mode.AddItem(0, 0);
        cbo_notch_size_mode.AddItem(1, 1);
        cbo_notch_size_mode.AddItem(2, 2);
        cbo_notch_size_mode.UpdateItems();
        cbo_notch_size_mode.SelectedKey = 0;

        cbo_notch_size_rounding.ClearItems();
        cbo_notch_size_rounding.AddItem(0, 0);
        cbo_notch_size_rounding.AddItem(1, 1);
        cbo_notch_size_rounding.AddItem(2, 2);
        cbo_notch_size_rounding.UpdateItems();
        cbo_notch_size_rounding.SelectedKey = 0;

        // Chamfer type gets four keys, 0 to 3.
        cbo_notch_chamfer_type.ClearItems();
        cbo_notch_chamfer_type.AddItem(0, 0);
        cbo_notch_chamfer_type.AddItem(1, 1);
        cbo_notch_chamfer_type.AddItem(2, 2);
        cbo_notch_chamfer_type.AddItem(3, 3);
        cbo_notch_chamfer_type.UpdateItems();
        cbo_notch_chamfer_type.SelectedKey = 0;

        // Manual side gets five keys (0 to 4), manual shape seven (0 to 6) and depth mode three (0
        // to 2). The top and bottom groups below are filled identically.
        cbo_notch_manual_top_side.ClearItems();
        cbo_notch_manual_top_side.AddItem(0, 0);
        cbo_notch_manual_top_side.AddItem(1, 1);
        cbo_notch_manual_top_side.AddItem(2, 2);
        cbo_notch_manual_top_side.AddItem(3, 3);
        cbo_notch_manual_top_side.AddItem(4, 4);
        cbo_notch_manual_top_side.UpdateItems();
        cbo_notch_manual_top_side.SelectedKey = 0;

        cbo_notch_manual_top_shape.ClearItems();
        cbo_notch_manual_top_shape.AddItem(0, 0);
        cbo_notch_manual_top_shape.AddItem(1, 1);
        cbo_notch_manual_top_shape.AddItem(2, 2);
        cbo_notch_manual_top_shape.AddItem(3, 3);
        cbo_notch_manual_top_shape.AddItem(4, 4);
        cbo_notch_manual_top_shape.AddItem(5, 5);
        cbo_notch_manual_top_shape.AddItem(6, 6);
        cbo_notch_manual_top_shape.UpdateItems();
        cbo_notch_manual_top_shape.SelectedKey = 0;

        cbo_notch_manual_top_depth_mode.ClearItems();
        cbo_notch_manual_top_depth_mode.AddItem(0, 0);
        cbo_notch_manual_top_depth_mode.AddItem(1, 1);
        cbo_notch_manual_top_depth_mode.AddItem(2, 2);
        cbo_notch_manual_top_depth_mode.UpdateItems();
        cbo_notch_manual_top_depth_mode.SelectedKey = 0;

        cbo_notch_manual_bottom_side.ClearItems();
        cbo_notch_manual_bottom_side.AddItem(0, 0);
        cbo_notch_manual_bottom_side.AddItem(1, 1);
        cbo_notch_manual_bottom_side.AddItem(2, 2);
        cbo_notch_manual_bottom_side.AddItem(3, 3);
        cbo_notch_manual_bottom_side.AddItem(4, 4);
        cbo_notch_manual_bottom_side.UpdateItems();
        cbo_notch_manual_bottom_side.SelectedKey = 0;

        cbo_notch_manual_bottom_shape.ClearItems();
        cbo_notch_manual_bottom_shape.AddItem(0, 0);
        cbo_notch_manual_bottom_shape.AddItem(1, 1);
        cbo_notch_manual_bottom_shape.AddItem(2, 2);
        cbo_notch_manual_bottom_shape.AddItem(3, 3);
        cbo_notch_manual_bottom_shape.AddItem(4, 4);
        cbo_notch_manual_bottom_shape.AddItem(5, 5);
        cbo_notch_manual_bottom_shape.AddItem(6, 6);
        cbo_notch_manual_bottom_shape.UpdateItems();
        cbo_notch_manual_bottom_shape.SelectedKey = 0;

        cbo_notch_manual_bottom_depth_mode.ClearItems();
        cbo_notch_manual_bottom_depth_mode.AddItem(0, 0);
        cbo_notch_manual_bottom_depth_mode.AddItem(1, 1);
        cbo_notch_manual_bottom_depth_mode.AddItem(2, 2);
        cbo_notch_manual_bottom_depth_mode.UpdateItems();
        cbo_notch_manual_bottom_depth_mode.SelectedKey = 0;

        #endregion
    }

    #region 设计器生成的代码

    /// <summary>
    /// Container for designer-created components. It stays null unless set, and Dispose only
    /// disposes it when it is non-null.
    /// </summary>
    private IContainer components = null;
    /// <summary>
    /// Each ImageComboBox and DoubleInput has an act_ CheckBox partner. It refers to that partner
    /// by the checkbox's Name string through ControlCheckName, and uses its ParamName as its
    /// DObject key.
    /// </summary>
    private ImageComboBox cbo_notch_shape;
    private CheckBox act_notch_shape;
    private CheckBox act_notch_flange_cut_shape;
    private ImageComboBox cbo_notch_flange_cut_shape;
    private CheckBox act_notch_position;
    private ImageComboBox cbo_notch_position;
    private CheckBox act_notch_chamfer_type;
    private ImageComboBox cbo_notch_chamfer_type;
    private CheckBox act_notch_size_rounding;
    private ImageComboBox cbo_notch_size_rounding;
    private CheckBox act_notch_size_mode;
    private ImageComboBox cbo_notch_size_mode;
    private DoubleInput tb_notch_size_x;
    private CheckBox act_notch_size_x;
    private CheckBox act_notch_size_y;
    private DoubleInput tb_notch_size_y;
    private CheckBox act_notch_rounding_base_y;
    private DoubleInput tb_notch_rounding_base_y;
    private CheckBox act_notch_rounding_base_x;
    private DoubleInput tb_notch_rounding_base_x;
    private CheckBox act_notch_chamfer_radius;
    private DoubleInput tb_notch_chamfer_radius;
    /// <summary>
    /// These picture boxes show tip images beside the size and rounding inputs and beside the
    /// manual size inputs.
    /// </summary>
    private PictureBox pictureBox4;
    private PictureBox pictureBox3;
    private PictureBox pictureBox2;
    private PictureBox pictureBox1;
    private ImageComboBox cbo_notch_manual_top_side;
    private CheckBox act_notch_manual_top_side;
    private ImageComboBox cbo_notch_manual_top_shape;
    private CheckBox act_notch_manual_top_shape;
    private ImageComboBox cbo_notch_manual_top_depth_mode;
    private CheckBox act_notch_manual_top_depth_mode;
    private CheckBox act_notch_manual_top_depth;
    private DoubleInput tb_notch_manual_top_depth;
    private PictureBox pictureBox5;
    private CheckBox act_notch_manual_top_size_x;
    private DoubleInput tb_notch_manual_top_size_x;
    private CheckBox act_notch_manual_top_size_y;
    private DoubleInput tb_notch_manual_top_size_y;
    private CheckBox act_notch_manual_bottom_size_y;
    private DoubleInput tb_notch_manual_bottom_size_y;
    private CheckBox act_notch_manual_bottom_size_x;
    private DoubleInput tb_notch_manual_bottom_size_x;
    private CheckBox act_notch_manual_bottom_depth;
    private DoubleInput tb_notch_manual_bottom_depth;
    private ImageComboBox cbo_notch_manual_bottom_depth_mode;
    private CheckBox act_notch_manual_bottom_depth_mode;
    private ImageComboBox cbo_notch_manual_bottom_shape;
    private CheckBox act_notch_manual_bottom_shape;
    private ImageComboBox cbo_notch_manual_bottom_side;
    private CheckBox act_notch_manual_bottom_side;
    private Label label1;
    private Label label2;

    /// <summary>
    /// Disposes components before the base class disposes the child controls. When disposing is
    /// false, only the base call runs.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Creates every control, then sets layout, images and the ControlCheckName/ParamName wiring
    /// between SuspendLayout and ResumeLayout, so layout is worked out once at the end. The picture
    /// boxes are bracketed by BeginInit and EndInit. Each ControlCheckName string has to stay equal
    /// to its checkbox's Name, and each ParamName should stay one of the ParamNames keys.
    /// </summary>
    private void InitializeComponent()
    {
        this.label1 = new Label();
        this.label2 = new Label();
        this.pictureBox4 = new PictureBox();
        this.pictureBox3 = new PictureBox();
        this.pictureBox2 = new PictureBox();
        this.pictureBox1 = new PictureBox();
        this.pictureBox5 = new PictureBox();
        this.act_notch_manual_bottom_depth = new CheckBox();
        this.tb_notch_manual_bottom_depth = new DoubleInput();
        this.cbo_notch_manual_bottom_depth_mode = new ImageComboBox();
        this.act_notch_chamfer_radius = new CheckBox();
        this.cbo_notch_manual_top_depth_mode = new ImageComboBox();
        this.tb_notch_chamfer_radius = new DoubleInput();
        this.act_notch_manual_bottom_depth_mode = new CheckBox();
        this.act_notch_rounding_base_y = new CheckBox();
        this.act_notch_manual_top_side = new CheckBox();
        this.tb_notch_rounding_base_y = new DoubleInput();
        this.cbo_notch_manual_bottom_shape = new ImageComboBox();
        this.act_notch_rounding_base_x = new CheckBox();
        this.cbo_notch_manual_top_side = new ImageComboBox();
        this.tb_notch_rounding_base_x = new DoubleInput();
        this.act_notch_manual_bottom_shape = new CheckBox();
        this.act_notch_size_y = new CheckBox();
        this.act_notch_manual_top_shape = new CheckBox();
        this.tb_notch_size_y = new DoubleInput();
        this.cbo_notch_manual_bottom_side = new ImageComboBox();
        this.act_notch_size_x = new CheckBox();
        this.cbo_notch_manual_top_shape = new ImageComboBox();
        this.tb_notch_size_x = new DoubleInput();
        this.act_notch_manual_bottom_side = new CheckBox();
        this.cbo_notch_shape = new ImageComboBox();
        this.act_notch_manual_top_depth_mode = new CheckBox();
        this.act_notch_chamfer_type = new CheckBox();
        this.act_notch_manual_bottom_size_x = new CheckBox();
        this.act_notch_shape = new CheckBox();
        this.tb_notch_manual_top_depth = new DoubleInput();
        this.cbo_notch_chamfer_type = new ImageComboBox();
        this.cbo_notch_flange_cut_shape = new ImageComboBox();
        this.tb_notch_manual_bottom_size_x = new DoubleInput();
        this.act_notch_size_rounding = new CheckBox();
        this.act_notch_manual_top_depth = new CheckBox();
        this.act_notch_flange_cut_shape = new CheckBox();
        this.act_notch_manual_bottom_size_y = new CheckBox();
        this.cbo_notch_size_rounding = new ImageComboBox();
        this.cbo_notch_position = new ImageComboBox();
        this.tb_notch_manual_bottom_size_y = new DoubleInput();
        this.act_notch_size_mode = new CheckBox();
        this.tb_notch_manual_top_size_x = new DoubleInput();
        this.act_notch_position = new CheckBox();
        this.act_notch_manual_top_size_y = new CheckBox();
        this.cbo_notch_size_mode = new ImageComboBox();
        this.act_notch_manual_top_size_x = new CheckBox();
        this.tb_notch_manual_top_size_y = new DoubleInput();
        ((ISupportInitialize)(this.pictureBox4)).BeginInit();
        ((ISupportInitialize)(this.pictureBox3)).BeginInit();
        ((ISupportInitialize)(this.pictureBox2)).BeginInit();
        ((ISupportInitialize)(this.pictureBox1)).BeginInit();
        ((ISupportInitialize)(this.pictureBox5)).BeginInit();
        this.SuspendLayout();
        // 
        // label1
        // 
        this.label1.BorderStyle = BorderStyle.Fixed3D;
        this.label1.Location = new Point(70, 190);
        this.label1.Name = "label1";
        this.label1.Size = new Size(440, 2);
        this.label1.TabIndex = 42;
        // 
        // label2
        // 
        this.label2.AutoSize = true;
        this.label2.Location = new Point(11, 185);
        this.label2.Name = "label2";
        this.label2.Size = new Size(53, 12);
        this.label2.TabIndex = 43;
        this.label2.Text = "手动槽口";
        // 
        // pictureBox4
        // 
        this.pictureBox4.Image = Resources.notch_rounding_vert_tips;
        this.pictureBox4.Location = new Point(344, 89);
        this.pictureBox4.Name = "pictureBox4";
        this.pictureBox4.Size = new Size(21, 26);
        this.pictureBox4.SizeMode = PictureBoxSizeMode.StretchImage;
        this.pictureBox4.TabIndex = 26;
        this.pictureBox4.TabStop = false;
        // 
        // pictureBox3
        // 
        this.pictureBox3.Image = Resources.notch_rounding_horz_tips;
        this.pictureBox3.Location = new Point(336, 68);
        this.pictureBox3.Name = "pictureBox3";
        this.pictureBox3.Size = new Size(36, 14);
        this.pictureBox3.SizeMode = PictureBoxSizeMode.StretchImage;
        this.pictureBox3.TabIndex = 25;
        this.pictureBox3.TabStop = false;
        // 
        // pictureBox2
        // 
        this.pictureBox2.Image = Resources.notch_size_vert_tips;
        this.pictureBox2.Location = new Point(346, 27);
        this.pictureBox2.Margin = new Padding(1);
        this.pictureBox2.Name = "pictureBox2";
        this.pictureBox2.Size = new Size(17, 26);
        this.pictureBox2.SizeMode = PictureBoxSizeMode.StretchImage;
        this.pictureBox2.TabIndex = 24;
        this.pictureBox2.TabStop = false;
        // 
        // pictureBox1
        // 
        this.pictureBox1.Image = Resources.notch_size_horz_tips;
        this.pictureBox1.Location = new Point(336, 4);
        this.pictureBox1.Margin = new Padding(1);
        this.pictureBox1.Name = "pictureBox1";
        this.pictureBox1.Size = new Size(36, 18);
        this.pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
        this.pictureBox1.TabIndex = 23;
        this.pictureBox1.TabStop = false;
        // 
        // pictureBox5
        // 
        this.pictureBox5.Image = Resources.notch_manual_size_tips_t1_b1_l1_r1_124x117;
        this.pictureBox5.Location = new Point(96, 290);
        this.pictureBox5.Name = "pictureBox5";
        this.pictureBox5.Size = new Size(124, 117);
        this.pictureBox5.SizeMode = PictureBoxSizeMode.StretchImage;
        this.pictureBox5.TabIndex = 25;
        this.pictureBox5.TabStop = false;
        // 
        // act_notch_manual_bottom_depth
        // 
        this.act_notch_manual_bottom_depth.AutoSize = false;
        this.act_notch_manual_bottom_depth.Location = new Point(344, 425);
        this.act_notch_manual_bottom_depth.Name = "act_notch_manual_bottom_depth";
        this.act_notch_manual_bottom_depth.Placeholder = false;
        this.act_notch_manual_bottom_depth.Size = new Size(15, 14);
        this.act_notch_manual_bottom_depth.TabIndex = 41;
        this.act_notch_manual_bottom_depth.UseVisualStyleBackColor = true;
        // 
        // tb_notch_manual_bottom_depth
        // 
        this.tb_notch_manual_bottom_depth.ControlCheckName = "act_notch_manual_bottom_depth";
        this.tb_notch_manual_bottom_depth.DefaultValue = 0D;
        this.tb_notch_manual_bottom_depth.Location = new Point(365, 422);
        this.tb_notch_manual_bottom_depth.Name = "tb_notch_manual_bottom_depth";
        this.tb_notch_manual_bottom_depth.ParamName = ParamNames.NotchManualBottomDepth;
        this.tb_notch_manual_bottom_depth.Placeholder = "";
        this.tb_notch_manual_bottom_depth.Size = new Size(53, 21);
        this.tb_notch_manual_bottom_depth.TabIndex = 40;
        this.tb_notch_manual_bottom_depth.UnitEnobType = "model_dist";
        // 
        // cbo_notch_manual_bottom_depth_mode
        // 
        this.cbo_notch_manual_bottom_depth_mode.ControlCheckName = "act_notch_manual_bottom_depth_mode";
        this.cbo_notch_manual_bottom_depth_mode.Font = new Font("宋体", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
        this.cbo_notch_manual_bottom_depth_mode.FormattingEnabled = true;
        this.cbo_notch_manual_bottom_depth_mode.Image = Resources.cbo_notch_manual_depth_mode_t1_b1_l1_r1_81x149;
        this.cbo_notch_manual_bottom_depth_mode.ImageBorder = new Padding(1);
        this.cbo_notch_manual_bottom_depth_mode.ImageItemSize = new Size(79, 49);
        this.cbo_notch_manual_bottom_depth_mode.ItemHeight = 49;
        this.cbo_notch_manual_bottom_depth_mode.Location = new Point(365, 449);
        this.cbo_notch_manual_bottom_depth_mode.Name = "cbo_notch_manual_bottom_depth_mode";
        this.cbo_notch_manual_bottom_depth_mode.ParamName = ParamNames.NotchManualBottomDepthMode;
        this.cbo_notch_manual_bottom_depth_mode.Size = new Size(121, 55);
        this.cbo_notch_manual_bottom_depth_mode.TabIndex = 38;
        // 
        // act_notch_chamfer_radius
        // 
        this.act_notch_chamfer_radius.AutoSize = false;
        this.act_notch_chamfer_radius.Location = new Point(378, 142);
        this.act_notch_chamfer_radius.Name = "act_notch_chamfer_radius";
        this.act_notch_chamfer_radius.Placeholder = false;
        this.act_notch_chamfer_radius.Size = new Size(15, 14);
        this.act_notch_chamfer_radius.TabIndex = 22;
        this.act_notch_chamfer_radius.UseVisualStyleBackColor = true;
        // 
        // cbo_notch_manual_top_depth_mode
        // 
        this.cbo_notch_manual_top_depth_mode.ControlCheckName = "act_notch_manual_top_depth_mode";
        this.cbo_notch_manual_top_depth_mode.Font = new Font("宋体", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
        this.cbo_notch_manual_top_depth_mode.FormattingEnabled = true;
        this.cbo_notch_manual_top_depth_mode.Image = Resources.cbo_notch_manual_depth_mode_t1_b1_l1_r1_81x149;
        this.cbo_notch_manual_top_depth_mode.ImageBorder = new Padding(1);
        this.cbo_notch_manual_top_depth_mode.ImageItemSize = new Size(79, 49);
        this.cbo_notch_manual_top_depth_mode.ItemHeight = 49;
        this.cbo_notch_manual_top_depth_mode.Location = new Point(365, 208);
        this.cbo_notch_manual_top_depth_mode.Name = "cbo_notch_manual_top_depth_mode";
        this.cbo_notch_manual_top_depth_mode.ParamName = ParamNames.NotchManualTopDepthMode;
        this.cbo_notch_manual_top_depth_mode.Size = new Size(121, 55);
        this.cbo_notch_manual_top_depth_mode.TabIndex = 6;
        // 
        // tb_notch_chamfer_radius
        // 
        this.tb_notch_chamfer_radius.ControlCheckName = "act_notch_chamfer_radius";
        this.tb_notch_chamfer_radius.DefaultValue = 0D;
        this.tb_notch_chamfer_radius.Location = new Point(399, 139);
        this.tb_notch_chamfer_radius.Name = "tb_notch_chamfer_radius";
        this.tb_notch_chamfer_radius.ParamName = ParamNames.NotchChamferRadius;
        this.tb_notch_chamfer_radius.Placeholder = "";
        this.tb_notch_chamfer_radius.Size = new Size(68, 21);
        this.tb_notch_chamfer_radius.TabIndex = 21;
        this.tb_notch_chamfer_radius.UnitEnobType = "model_dist";
        // 
        // act_notch_manual_bottom_depth_mode
        // 
        this.act_notch_manual_bottom_depth_mode.AutoSize = false;
        this.act_notch_manual_bottom_depth_mode.Location = new Point(344, 449);
        this.act_notch_manual_bottom_depth_mode.Name = "act_notch_manual_bottom_depth_mode";
        this.act_notch_manual_bottom_depth_mode.Placeholder = false;
        this.act_notch_manual_bottom_depth_mode.Size = new Size(15, 14);
        this.act_notch_manual_bottom_depth_mode.TabIndex = 39;
        this.act_notch_manual_bottom_depth_mode.UseVisualStyleBackColor = true;
        // 
        // act_notch_rounding_base_y
        // 
        this.act_notch_rounding_base_y.AutoSize = false;
        this.act_notch_rounding_base_y.Location = new Point(378, 95);
        this.act_notch_rounding_base_y.Name = "act_notch_rounding_base_y";
        this.act_notch_rounding_base_y.Placeholder = false;
        this.act_notch_rounding_base_y.Size = new Size(15, 14);
        this.act_notch_rounding_base_y.TabIndex = 20;
        this.act_notch_rounding_base_y.UseVisualStyleBackColor = true;
        // 
        // act_notch_manual_top_side
        // 
        this.act_notch_manual_top_side.AutoSize = false;
        this.act_notch_manual_top_side.Location = new Point(11, 208);
        this.act_notch_manual_top_side.Name = "act_notch_manual_top_side";
        this.act_notch_manual_top_side.Placeholder = false;
        this.act_notch_manual_top_side.Size = new Size(15, 14);
        this.act_notch_manual_top_side.TabIndex = 3;
        this.act_notch_manual_top_side.UseVisualStyleBackColor = true;
        // 
        // tb_notch_rounding_base_y
        // 
        this.tb_notch_rounding_base_y.ControlCheckName = "act_notch_rounding_base_y";
        this.tb_notch_rounding_base_y.DefaultValue = 0D;
        this.tb_notch_rounding_base_y.Location = new Point(399, 92);
        this.tb_notch_rounding_base_y.Name = "tb_notch_rounding_base_y";
        this.tb_notch_rounding_base_y.ParamName = ParamNames.NotchRoundingBaseY;
        this.tb_notch_rounding_base_y.Placeholder = "";
        this.tb_notch_rounding_base_y.Size = new Size(68, 21);
        this.tb_notch_rounding_base_y.TabIndex = 19;
        this.tb_notch_rounding_base_y.UnitEnobType = "model_dist";
        // 
        // cbo_notch_manual_bottom_shape
        // 
        this.cbo_notch_manual_bottom_shape.ControlCheckName = "act_notch_manual_bottom_shape";
        this.cbo_notch_manual_bottom_shape.Font = new Font("宋体", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
        this.cbo_notch_manual_bottom_shape.FormattingEnabled = true;
        this.cbo_notch_manual_bottom_shape.Image = Resources.cbo_notch_manual_shape_t1_b1_l1_r1_81x256;
        this.cbo_notch_manual_bottom_shape.ImageBorder = new Padding(1);
        this.cbo_notch_manual_bottom_shape.ImageItemSize = new Size(79, 36);
        this.cbo_notch_manual_bottom_shape.ItemHeight = 36;
        this.cbo_notch_manual_bottom_shape.Location = new Point(199, 449);
        this.cbo_notch_manual_bottom_shape.Name = "cbo_notch_manual_bottom_shape";
        this.cbo_notch_manual_bottom_shape.ParamName = ParamNames.NotchManualBottomShape;
        this.cbo_notch_manual_bottom_shape.Size = new Size(121, 42);
        this.cbo_notch_manual_bottom_shape.TabIndex = 36;
        // 
        // act_notch_rounding_base_x
        // 
        this.act_notch_rounding_base_x.AutoSize = false;
        this.act_notch_rounding_base_x.Location = new Point(378, 65);
        this.act_notch_rounding_base_x.Name = "act_notch_rounding_base_x";
        this.act_notch_rounding_base_x.Placeholder = false;
        this.act_notch_rounding_base_x.Size = new Size(15, 14);
        this.act_notch_rounding_base_x.TabIndex = 18;
        this.act_notch_rounding_base_x.UseVisualStyleBackColor = true;
        // 
        // cbo_notch_manual_top_side
        // 
        this.cbo_notch_manual_top_side.ControlCheckName = "act_notch_manual_top_side";
        this.cbo_notch_manual_top_side.Font = new Font("宋体", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
        this.cbo_notch_manual_top_side.FormattingEnabled = true;
        this.cbo_notch_manual_top_side.Image = Resources.cbo_notch_manual_side_t1_b1_l1_r1_77x182;
        this.cbo_notch_manual_top_side.ImageBorder = new Padding(1);
        this.cbo_notch_manual_top_side.ImageItemSize = new Size(75, 36);
        this.cbo_notch_manual_top_side.ItemHeight = 36;
        this.cbo_notch_manual_top_side.Location = new Point(32, 208);
        this.cbo_notch_manual_top_side.Name = "cbo_notch_manual_top_side";
        this.cbo_notch_manual_top_side.ParamName = ParamNames.NotchManualTopSide;
        this.cbo_notch_manual_top_side.Size = new Size(121, 42);
        this.cbo_notch_manual_top_side.TabIndex = 2;
        // 
        // tb_notch_rounding_base_x
        // 
        this.tb_notch_rounding_base_x.ControlCheckName = "act_notch_rounding_base_x";
        this.tb_notch_rounding_base_x.DefaultValue = 0D;
        this.tb_notch_rounding_base_x.Location = new Point(399, 65);
        this.tb_notch_rounding_base_x.Name = "tb_notch_rounding_base_x";
        this.tb_notch_rounding_base_x.ParamName = ParamNames.NotchRoundingBaseX;
        this.tb_notch_rounding_base_x.Placeholder = "";
        this.tb_notch_rounding_base_x.Size = new Size(68, 21);
        this.tb_notch_rounding_base_x.TabIndex = 17;
        this.tb_notch_rounding_base_x.UnitEnobType = "model_dist";
        // 
        // act_notch_manual_bottom_shape
        // 
        this.act_notch_manual_bottom_shape.AutoSize = false;
        this.act_notch_manual_bottom_shape.Location = new Point(178, 449);
        this.act_notch_manual_bottom_shape.Name = "act_notch_manual_bottom_shape";
        this.act_notch_manual_bottom_shape.Placeholder = false;
        this.act_notch_manual_bottom_shape.Size = new Size(15, 14);
        this.act_notch_manual_bottom_shape.TabIndex = 37;
        this.act_notch_manual_bottom_shape.UseVisualStyleBackColor = true;
        // 
        // act_notch_size_y
        // 
        this.act_notch_size_y.AutoSize = false;
        this.act_notch_size_y.Location = new Point(378, 33);
        this.act_notch_size_y.Name = "act_notch_size_y";
        this.act_notch_size_y.Placeholder = false;
        this.act_notch_size_y.Size = new Size(15, 14);
        this.act_notch_size_y.TabIndex = 16;
        this.act_notch_size_y.UseVisualStyleBackColor = true;
        // 
        // act_notch_manual_top_shape
        // 
        this.act_notch_manual_top_shape.AutoSize = false;
        this.act_notch_manual_top_shape.Location = new Point(178, 208);
        this.act_notch_manual_top_shape.Name = "act_notch_manual_top_shape";
        this.act_notch_manual_top_shape.Placeholder = false;
        this.act_notch_manual_top_shape.Size = new Size(15, 14);
        this.act_notch_manual_top_shape.TabIndex = 5;
        this.act_notch_manual_top_shape.UseVisualStyleBackColor = true;
        // 
        // tb_notch_size_y
        // 
        this.tb_notch_size_y.ControlCheckName = "act_notch_size_y";
        this.tb_notch_size_y.DefaultValue = 0D;
        this.tb_notch_size_y.Location = new Point(399, 30);
        this.tb_notch_size_y.Name = "tb_notch_size_y";
        this.tb_notch_size_y.ParamName = ParamNames.NotchSizeY;
        this.tb_notch_size_y.Placeholder = "";
        this.tb_notch_size_y.Size = new Size(68, 21);
        this.tb_notch_size_y.TabIndex = 15;
        this.tb_notch_size_y.UnitEnobType = "model_dist";
        // 
        // cbo_notch_manual_bottom_side
        // 
        this.cbo_notch_manual_bottom_side.ControlCheckName = "act_notch_manual_bottom_side";
        this.cbo_notch_manual_bottom_side.Font = new Font("宋体", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
        this.cbo_notch_manual_bottom_side.FormattingEnabled = true;
        this.cbo_notch_manual_bottom_side.Image = Resources.cbo_notch_manual_side_t1_b1_l1_r1_77x182;
        this.cbo_notch_manual_bottom_side.ImageBorder = new Padding(1);
        this.cbo_notch_manual_bottom_side.ImageItemSize = new Size(75, 36);
        this.cbo_notch_manual_bottom_side.ItemHeight = 36;
        this.cbo_notch_manual_bottom_side.Location = new Point(32, 449);
        this.cbo_notch_manual_bottom_side.Name = "cbo_notch_manual_bottom_side";
        this.cbo_notch_manual_bottom_side.ParamName = ParamNames.NotchManualBottomSide;
        this.cbo_notch_manual_bottom_side.Size = new Size(121, 42);
        this.cbo_notch_manual_bottom_side.TabIndex = 34;
        // 
        // act_notch_size_x
        // 
        this.act_notch_size_x.AutoSize = false;
        this.act_notch_size_x.Location = new Point(378, 6);
        this.act_notch_size_x.Name = "act_notch_size_x";
        this.act_notch_size_x.Placeholder = false;
        this.act_notch_size_x.Size = new Size(15, 14);
        this.act_notch_size_x.TabIndex = 14;
        this.act_notch_size_x.UseVisualStyleBackColor = true;
        // 
        // cbo_notch_manual_top_shape
        // 
        this.cbo_notch_manual_top_shape.ControlCheckName = "act_notch_manual_top_shape";
        this.cbo_notch_manual_top_shape.Font = new Font("宋体", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
        this.cbo_notch_manual_top_shape.FormattingEnabled = true;
        this.cbo_notch_manual_top_shape.Image = Resources.cbo_notch_manual_shape_t1_b1_l1_r1_81x256;
        this.cbo_notch_manual_top_shape.ImageBorder = new Padding(1);
        this.cbo_notch_manual_top_shape.ImageItemSize = new Size(79, 36);
        this.cbo_notch_manual_top_shape.ItemHeight = 36;
        this.cbo_notch_manual_top_shape.Location = new Point(199, 208);
        this.cbo_notch_manual_top_shape.Name = "cbo_notch_manual_top_shape";
        this.cbo_notch_manual_top_shape.ParamName = ParamNames.NotchManualTopShape;
        this.cbo_notch_manual_top_shape.Size = new Size(121, 42);
        this.cbo_notch_manual_top_shape.TabIndex = 4;
        // 
        // tb_notch_size_x
        // 
        this.tb_notch_size_x.ControlCheckName = "act_notch_size_x";
        this.tb_notch_size_x.DefaultValue = 0D;
        this.tb_notch_size_x.Location = new Point(399, 3);
        this.tb_notch_size_x.Name = "tb_notch_size_x";
        this.tb_notch_size_x.ParamName = ParamNames.NotchSizeX;
        this.tb_notch_size_x.Placeholder = "";
        this.tb_notch_size_x.Size = new Size(68, 21);
        this.tb_notch_size_x.TabIndex = 13;
        this.tb_notch_size_x.UnitEnobType = "model_dist";
        // 
        // act_notch_manual_bottom_side
        // 
        this.act_notch_manual_bottom_side.AutoSize = false;
        this.act_notch_manual_bottom_side.Location = new Point(11, 449);
        this.act_notch_manual_bottom_side.Name = "act_notch_manual_bottom_side";
        this.act_notch_manual_bottom_side.Placeholder = false;
        this.act_notch_manual_bottom_side.Size = new Size(15, 14);
        this.act_notch_manual_bottom_side.TabIndex = 35;
        this.act_notch_manual_bottom_side.UseVisualStyleBackColor = true;
        // 
        // cbo_notch_shape
        // 
        this.cbo_notch_shape.ControlCheckName = "act_notch_shape";
        this.cbo_notch_shape.Font = new Font("宋体", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
        this.cbo_notch_shape.FormattingEnabled = true;
        this.cbo_notch_shape.Image = Resources.cbo_notch_shape_t1_b1_l1_r1_82x182;
        this.cbo_notch_shape.ImageBorder = new Padding(1);
        this.cbo_notch_shape.ImageItemSize = new Size(80, 36);
        this.cbo_notch_shape.ItemHeight = 36;
        this.cbo_notch_shape.Location = new Point(32, 3);
        this.cbo_notch_shape.Name = "cbo_notch_shape";
        this.cbo_notch_shape.ParamName = ParamNames.NotchShape;
        this.cbo_notch_shape.Size = new Size(121, 42);
        this.cbo_notch_shape.TabIndex = 0;
        // 
        // act_notch_manual_top_depth_mode
        // 
        this.act_notch_manual_top_depth_mode.AutoSize = false;
        this.act_notch_manual_top_depth_mode.Location = new Point(344, 208);
        this.act_notch_manual_top_depth_mode.Name = "act_notch_manual_top_depth_mode";
        this.act_notch_manual_top_depth_mode.Placeholder = false;
        this.act_notch_manual_top_depth_mode.Size = new Size(15, 14);
        this.act_notch_manual_top_depth_mode.TabIndex = 7;
        this.act_notch_manual_top_depth_mode.UseVisualStyleBackColor = true;
        // 
        // act_notch_chamfer_type
        // 
        this.act_notch_chamfer_type.AutoSize = false;
        this.act_notch_chamfer_type.Location = new Point(178, 128);
        this.act_notch_chamfer_type.Name = "act_notch_chamfer_type";
        this.act_notch_chamfer_type.Placeholder = false;
        this.act_notch_chamfer_type.Size = new Size(15, 14);
        this.act_notch_chamfer_type.TabIndex = 11;
        this.act_notch_chamfer_type.UseVisualStyleBackColor = true;
        // 
        // act_notch_manual_bottom_size_x
        // 
        this.act_notch_manual_bottom_size_x.AutoSize = false;
        this.act_notch_manual_bottom_size_x.Location = new Point(119, 416);
        this.act_notch_manual_bottom_size_x.Name = "act_notch_manual_bottom_size_x";
        this.act_notch_manual_bottom_size_x.Placeholder = false;
        this.act_notch_manual_bottom_size_x.Size = new Size(15, 14);
        this.act_notch_manual_bottom_size_x.TabIndex = 33;
        this.act_notch_manual_bottom_size_x.UseVisualStyleBackColor = true;
        // 
        // act_notch_shape
        // 
        this.act_notch_shape.AutoSize = false;
        this.act_notch_shape.Location = new Point(11, 3);
        this.act_notch_shape.Name = "act_notch_shape";
        this.act_notch_shape.Placeholder = false;
        this.act_notch_shape.Size = new Size(15, 14);
        this.act_notch_shape.TabIndex = 1;
        this.act_notch_shape.UseVisualStyleBackColor = true;
        // 
        // tb_notch_manual_top_depth
        // 
        this.tb_notch_manual_top_depth.ControlCheckName = "act_notch_manual_top_depth";
        this.tb_notch_manual_top_depth.DefaultValue = 0D;
        this.tb_notch_manual_top_depth.Location = new Point(365, 269);
        this.tb_notch_manual_top_depth.Name = "tb_notch_manual_top_depth";
        this.tb_notch_manual_top_depth.ParamName = ParamNames.NotchManualTopDepth;
        this.tb_notch_manual_top_depth.Placeholder = "";
        this.tb_notch_manual_top_depth.Size = new Size(53, 21);
        this.tb_notch_manual_top_depth.TabIndex = 23;
        this.tb_notch_manual_top_depth.UnitEnobType = "model_dist";
        // 
        // cbo_notch_chamfer_type
        // 
        this.cbo_notch_chamfer_type.ControlCheckName = "act_notch_chamfer_type";
        this.cbo_notch_chamfer_type.Font = new Font("宋体", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
        this.cbo_notch_chamfer_type.FormattingEnabled = true;
        this.cbo_notch_chamfer_type.Image = Resources.cbo_notch_chamfer_t1_b1_l1_r1_91x144;
        this.cbo_notch_chamfer_type.ImageBorder = new Padding(1, 0, 1, 0);
        this.cbo_notch_chamfer_type.ImageItemSize = new Size(89, 36);
        this.cbo_notch_chamfer_type.ItemHeight = 36;
        this.cbo_notch_chamfer_type.Location = new Point(199, 128);
        this.cbo_notch_chamfer_type.Name = "cbo_notch_chamfer_type";
        this.cbo_notch_chamfer_type.ParamName = ParamNames.NotchChamferType;
        this.cbo_notch_chamfer_type.Size = new Size(121, 42);
        this.cbo_notch_chamfer_type.TabIndex = 10;
        // 
        // cbo_notch_flange_cut_shape
        // 
        this.cbo_notch_flange_cut_shape.ControlCheckName = "act_notch_flange_cut_shape";
        this.cbo_notch_flange_cut_shape.Font = new Font("宋体", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
        this.cbo_notch_flange_cut_shape.FormattingEnabled = true;
        this.cbo_notch_flange_cut_shape.Image = Resources.cbo_notch_flange_cut_shape_t1_b1_l1_r1_95x113;
        this.cbo_notch_flange_cut_shape.ImageBorder = new Padding(1);
        this.cbo_notch_flange_cut_shape.ImageItemSize = new Size(93, 37);
        this.cbo_notch_flange_cut_shape.ItemHeight = 37;
        this.cbo_notch_flange_cut_shape.Location = new Point(32, 65);
        this.cbo_notch_flange_cut_shape.Name = "cbo_notch_flange_cut_shape";
        this.cbo_notch_flange_cut_shape.ParamName = ParamNames.NotchFlangeCutShape;
        this.cbo_notch_flange_cut_shape.Size = new Size(121, 43);
        this.cbo_notch_flange_cut_shape.TabIndex = 2;
        // 
        // tb_notch_manual_bottom_size_x
        // 
        this.tb_notch_manual_bottom_size_x.ControlCheckName = "act_notch_manual_bottom_size_x";
        this.tb_notch_manual_bottom_size_x.DefaultValue = 0D;
        this.tb_notch_manual_bottom_size_x.Location = new Point(140, 413);
        this.tb_notch_manual_bottom_size_x.Name = "tb_notch_manual_bottom_size_x";
        this.tb_notch_manual_bottom_size_x.ParamName = ParamNames.NotchManualBottomSizeX;
        this.tb_notch_manual_bottom_size_x.Placeholder = "";
        this.tb_notch_manual_bottom_size_x.Size = new Size(53, 21);
        this.tb_notch_manual_bottom_size_x.TabIndex = 32;
        this.tb_notch_manual_bottom_size_x.UnitEnobType = "model_dist";
        // 
        // act_notch_size_rounding
        // 
        this.act_notch_size_rounding.AutoSize = false;
        this.act_notch_size_rounding.Location = new Point(178, 65);
        this.act_notch_size_rounding.Name = "act_notch_size_rounding";
        this.act_notch_size_rounding.Placeholder = false;
        this.act_notch_size_rounding.Size = new Size(15, 14);
        this.act_notch_size_rounding.TabIndex = 9;
        this.act_notch_size_rounding.UseVisualStyleBackColor = true;
        // 
        // act_notch_manual_top_depth
        // 
        this.act_notch_manual_top_depth.AutoSize = false;
        this.act_notch_manual_top_depth.Location = new Point(344, 272);
        this.act_notch_manual_top_depth.Name = "act_notch_manual_top_depth";
        this.act_notch_manual_top_depth.Placeholder = false;
        this.act_notch_manual_top_depth.Size = new Size(15, 14);
        this.act_notch_manual_top_depth.TabIndex = 24;
        this.act_notch_manual_top_depth.UseVisualStyleBackColor = true;
        // 
        // act_notch_flange_cut_shape
        // 
        this.act_notch_flange_cut_shape.AutoSize = false;
        this.act_notch_flange_cut_shape.Location = new Point(11, 65);
        this.act_notch_flange_cut_shape.Name = "act_notch_flange_cut_shape";
        this.act_notch_flange_cut_shape.Placeholder = false;
        this.act_notch_flange_cut_shape.Size = new Size(15, 14);
        this.act_notch_flange_cut_shape.TabIndex = 3;
        this.act_notch_flange_cut_shape.UseVisualStyleBackColor = true;
        // 
        // act_notch_manual_bottom_size_y
        // 
        this.act_notch_manual_bottom_size_y.AutoSize = false;
        this.act_notch_manual_bottom_size_y.Location = new Point(235, 389);
        this.act_notch_manual_bottom_size_y.Name = "act_notch_manual_bottom_size_y";
        this.act_notch_manual_bottom_size_y.Placeholder = false;
        this.act_notch_manual_bottom_size_y.Size = new Size(15, 14);
        this.act_notch_manual_bottom_size_y.TabIndex = 31;
        this.act_notch_manual_bottom_size_y.UseVisualStyleBackColor = true;
        // 
        // cbo_notch_size_rounding
        // 
        this.cbo_notch_size_rounding.ControlCheckName = "act_notch_size_rounding";
        this.cbo_notch_size_rounding.Font = new Font("宋体", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
        this.cbo_notch_size_rounding.FormattingEnabled = true;
        this.cbo_notch_size_rounding.Image = Resources.cbo_notch_size_rounding_t1_b1_l1_r1_91x108;
        this.cbo_notch_size_rounding.ImageBorder = new Padding(1, 0, 1, 0);
        this.cbo_notch_size_rounding.ImageItemSize = new Size(89, 36);
        this.cbo_notch_size_rounding.ItemHeight = 36;
        this.cbo_notch_size_rounding.Location = new Point(199, 65);
        this.cbo_notch_size_rounding.Name = "cbo_notch_size_rounding";
        this.cbo_notch_size_rounding.ParamName = ParamNames.NotchSizeRounding;
        this.cbo_notch_size_rounding.Size = new Size(121, 42);
        this.cbo_notch_size_rounding.TabIndex = 8;
        // 
        // cbo_notch_position
        // 
        this.cbo_notch_position.ControlCheckName = "act_notch_position";
        this.cbo_notch_position.Font = new Font("宋体", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
        this.cbo_notch_position.FormattingEnabled = true;
        this.cbo_notch_position.Image = Resources.cbo_notch_position_t1_b1_l1_r1_81x105;
        this.cbo_notch_position.ImageBorder = new Padding(1);
        this.cbo_notch_position.ImageItemSize = new Size(79, 35);
        this.cbo_notch_position.ItemHeight = 35;
        this.cbo_notch_position.Location = new Point(32, 128);
        this.cbo_notch_position.Name = "cbo_notch_position";
        this.cbo_notch_position.ParamName = ParamNames.NotchPosition;
        this.cbo_notch_position.Size = new Size(121, 41);
        this.cbo_notch_position.TabIndex = 4;
        // 
        // tb_notch_manual_bottom_size_y
        // 
        this.tb_notch_manual_bottom_size_y.ControlCheckName = "act_notch_manual_bottom_size_y";
        this.tb_notch_manual_bottom_size_y.DefaultValue = 0D;
        this.tb_notch_manual_bottom_size_y.Location = new Point(256, 386);
        this.tb_notch_manual_bottom_size_y.Name = "tb_notch_manual_bottom_size_y";
        this.tb_notch_manual_bottom_size_y.ParamName = ParamNames.NotchManualBottomSizeY;
        this.tb_notch_manual_bottom_size_y.Placeholder = "";
        this.tb_notch_manual_bottom_size_y.Size = new Size(53, 21);
        this.tb_notch_manual_bottom_size_y.TabIndex = 30;
        this.tb_notch_manual_bottom_size_y.UnitEnobType = "model_dist";
        // 
        // act_notch_size_mode
        // 
        this.act_notch_size_mode.AutoSize = false;
        this.act_notch_size_mode.Location = new Point(178, 3);
        this.act_notch_size_mode.Name = "act_notch_size_mode";
        this.act_notch_size_mode.Placeholder = false;
        this.act_notch_size_mode.Size = new Size(15, 14);
        this.act_notch_size_mode.TabIndex = 7;
        this.act_notch_size_mode.UseVisualStyleBackColor = true;
        // 
        // tb_notch_manual_top_size_x
        // 
        this.tb_notch_manual_top_size_x.ControlCheckName = "act_notch_manual_top_size_x";
        this.tb_notch_manual_top_size_x.DefaultValue = 0D;
        this.tb_notch_manual_top_size_x.Location = new Point(140, 263);
        this.tb_notch_manual_top_size_x.Name = "tb_notch_manual_top_size_x";
        this.tb_notch_manual_top_size_x.ParamName = ParamNames.NotchManualTopSizeX;
        this.tb_notch_manual_top_size_x.Placeholder = "";
        this.tb_notch_manual_top_size_x.Size = new Size(53, 21);
        this.tb_notch_manual_top_size_x.TabIndex = 26;
        this.tb_notch_manual_top_size_x.UnitEnobType = "model_dist";
        // 
        // act_notch_position
        // 
        this.act_notch_position.AutoSize = false;
        this.act_notch_position.Location = new Point(11, 128);
        this.act_notch_position.Name = "act_notch_position";
        this.act_notch_position.Placeholder = false;
        this.act_notch_position.Size = new Size(15, 14);
        this.act_notch_position.TabIndex = 5;
        this.act_notch_position.UseVisualStyleBackColor = true;
        // 
        // act_notch_manual_top_size_y
        // 
        this.act_notch_manual_top_size_y.AutoSize = false;
        this.act_notch_manual_top_size_y.Location = new Point(235, 293);
        this.act_notch_manual_top_size_y.Name = "act_notch_manual_top_size_y";
        this.act_notch_manual_top_size_y.Placeholder = false;
        this.act_notch_manual_top_size_y.Size = new Size(15, 14);
        this.act_notch_manual_top_size_y.TabIndex = 29;
        this.act_notch_manual_top_size_y.UseVisualStyleBackColor = true;
        // 
        // cbo_notch_size_mode
        // 
        this.cbo_notch_size_mode.ControlCheckName = "act_notch_size_mode";
        this.cbo_notch_size_mode.Font = new Font("宋体", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
        this.cbo_notch_size_mode.FormattingEnabled = true;
        this.cbo_notch_size_mode.Image = Resources.cbo_notch_size_mode_t1_b1_l1_r1_91x108;
        this.cbo_notch_size_mode.ImageBorder = new Padding(1, 0, 1, 0);
        this.cbo_notch_size_mode.ImageItemSize = new Size(89, 36);
        this.cbo_notch_size_mode.ItemHeight = 36;
        this.cbo_notch_size_mode.Location = new Point(199, 3);
        this.cbo_notch_size_mode.Name = "cbo_notch_size_mode";
        this.cbo_notch_size_mode.ParamName = ParamNames.NotchSizeMode;
        this.cbo_notch_size_mode.Size = new Size(121, 42);
        this.cbo_notch_size_mode.TabIndex = 6;
        // 
        // act_notch_manual_top_size_x
        // 
        this.act_notch_manual_top_size_x.AutoSize = false;
        this.act_notch_manual_top_size_x.Location = new Point(119, 266);
        this.act_notch_manual_top_size_x.Name = "act_notch_manual_top_size_x";
        this.act_notch_manual_top_size_x.Placeholder = false;
        this.act_notch_manual_top_size_x.Size = new Size(15, 14);
        this.act_notch_manual_top_size_x.TabIndex = 27;
        this.act_notch_manual_top_size_x.UseVisualStyleBackColor = true;
        // 
        // tb_notch_manual_top_size_y
        // 
        this.tb_notch_manual_top_size_y.ControlCheckName = "act_notch_manual_top_size_y";
        this.tb_notch_manual_top_size_y.DefaultValue = 0D;
        this.tb_notch_manual_top_size_y.Location = new Point(256, 290);
        this.tb_notch_manual_top_size_y.Name = "tb_notch_manual_top_size_y";
        this.tb_notch_manual_top_size_y.ParamName = ParamNames.NotchManualTopSizeY;
        this.tb_notch_manual_top_size_y.Placeholder = "";
        this.tb_notch_manual_top_size_y.Size = new Size(53, 21);
        this.tb_notch_manual_top_size_y.TabIndex = 28;
        this.tb_notch_manual_top_size_y.UnitEnobType = "model_dist";
        // 
        // BeamNotchPage
        // 
        this.AutoScaleDimensions = new SizeF(96F, 96F);
        this.AutoScaleMode = AutoScaleMode.Dpi;
        this.AutoSize = true;
        this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        this.Controls.Add(this.label2);
        this.Controls.Add(this.label1);
        this.Controls.Add(this.pictureBox4);
        this.Controls.Add(this.act_notch_manual_bottom_depth);
        this.Controls.Add(this.pictureBox3);
        this.Controls.Add(this.tb_notch_manual_bottom_depth);
        this.Controls.Add(this.pictureBox2);
        this.Controls.Add(this.pictureBox1);
        this.Controls.Add(this.cbo_notch_manual_bottom_depth_mode);
        this.Controls.Add(this.act_notch_chamfer_radius);
        this.Controls.Add(this.cbo_notch_manual_top_depth_mode);
        this.Controls.Add(this.tb_notch_chamfer_radius);
        this.Controls.Add(this.act_notch_manual_bottom_depth_mode);
        this.Controls.Add(this.act_notch_rounding_base_y);
        this.Controls.Add(this.act_notch_manual_top_side);
        this.Controls.Add(this.tb_notch_rounding_base_y);
        this.Controls.Add(this.cbo_notch_manual_bottom_shape);
        this.Controls.Add(this.act_notch_rounding_base_x);
        this.Controls.Add(this.cbo_notch_manual_top_side);
        this.Controls.Add(this.tb_notch_rounding_base_x);
        this.Controls.Add(this.act_notch_manual_bottom_shape);
        this.Controls.Add(this.act_notch_size_y);
        this.Controls.Add(this.act_notch_manual_top_shape);
        this.Controls.Add(this.tb_notch_size_y);
        this.Controls.Add(this.cbo_notch_manual_bottom_side);
        this.Controls.Add(this.act_notch_size_x);
        this.Controls.Add(this.cbo_notch_manual_top_shape);
        this.Controls.Add(this.tb_notch_size_x);
        this.Controls.Add(this.act_notch_manual_bottom_side);
        this.Controls.Add(this.cbo_notch_shape);
        this.Controls.Add(this.act_notch_manual_top_depth_mode);
        this.Controls.Add(this.act_notch_chamfer_type);
        this.Controls.Add(this.act_notch_manual_bottom_size_x);
        this.Controls.Add(this.act_notch_shape);
        this.Controls.Add(this.tb_notch_manual_top_depth);
        this.Controls.Add(this.cbo_notch_chamfer_type);
        this.Controls.Add(this.cbo_notch_flange_cut_shape);
        this.Controls.Add(this.tb_notch_manual_bottom_size_x);
        this.Controls.Add(this.act_notch_size_rounding);
        this.Controls.Add(this.act_notch_manual_top_depth);
        this.Controls.Add(this.act_notch_flange_cut_shape);
        this.Controls.Add(this.act_notch_manual_bottom_size_y);
        this.Controls.Add(this.cbo_notch_size_rounding);
        this.Controls.Add(this.pictureBox5);
        this.Controls.Add(this.cbo_notch_position);
        this.Controls.Add(this.tb_notch_manual_bottom_size_y);
        this.Controls.Add(this.act_notch_size_mode);
        this.Controls.Add(this.tb_notch_manual_top_size_x);
        this.Controls.Add(this.act_notch_position);
        this.Controls.Add(this.act_notch_manual_top_size_y);
        this.Controls.Add(this.cbo_notch_size_mode);
        this.Controls.Add(this.act_notch_manual_top_size_x);
        this.Controls.Add(this.tb_notch_manual_top_size_y);
        this.Name = "BeamNotchPage";
        this.Size = new Size(513, 507);
        ((ISupportInitialize)(this.pictureBox4)).EndInit();
        ((ISupportInitialize)(this.pictureBox3)).EndInit();
        ((ISupportInitialize)(this.pictureBox2)).EndInit();
        ((ISupportInitialize)(this.pictureBox1)).EndInit();
        ((ISupportInitialize)(this.pictureBox5)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    #endregion

    /// <summary>
    /// 参数名
    /// </summary>
    public static class ParamNames
    {
        /// <summary>
        /// Key strings shared by the DObject maps and the controls' ParamName properties. Because
        /// the obsolete PARAM_ constants are defined from these, changing a value here changes both
        /// names.
        /// </summary>
        public const string NotchShape = "notch_shape";
        public const string NotchFlangeCutShape = "notch_flange_cut_shape";
        public const string NotchPosition = "notch_position";
        public const string NotchSizeMode = "notch_size_mode";
        public const string NotchSizeX = "notch_size_x";
        public const string NotchSizeY = "notch_size_y";
        public const string NotchSizeRounding = "notch_size_rounding";
        public const string NotchRoundingBaseX = "notch_rounding_base_x";
        public const string NotchRoundingBaseY = "notch_rounding_base_y";
        public const string NotchChamferType = "notch_chamfer_type";
        public const string NotchChamferRadius = "notch_chamfer_radius";
        public const string NotchManualTopSide = "notch_manual_top_side";
        public const string NotchManualTopShape = "notch_manual_top_shape";
        public const string NotchManualTopDepthMode = "notch_manual_top_depth_mode";
        /// <summary>
        /// EmptyValues holds this key at double.MaxValue, but BuiltinDefaults has no entry for it,
        /// so it keeps that value after TryFillBuiltinDefaults.
        /// </summary>
        public const string NotchManualTopDepth = "notch_manual_top_depth";
        public const string NotchManualTopSizeX = "notch_manual_top_size_x";
        /// <summary>
        /// Used here only as a control's ParamName. Neither EmptyValues nor BuiltinDefaults has
        /// this key, so TryFillBuiltinDefaults never fills it.
        /// </summary>
        public const string NotchManualTopSizeY = "notch_manual_top_size_y";
        public const string NotchManualBottomSide = "notch_manual_bottom_side";
        public const string NotchManualBottomShape = "notch_manual_bottom_shape";
        public const string NotchManualBottomDepthMode = "notch_manual_bottom_depth_mode";
        public const string NotchManualBottomDepth = "notch_manual_bottom_depth";
        public const string NotchManualBottomSizeX = "notch_manual_bottom_size_x";
        /// <summary>
        /// Like the top size Y key, this has no entry in either value map.
        /// </summary>
        public const string NotchManualBottomSizeY = "notch_manual_bottom_size_y";
    }
}
