/*
 * Holds the parameter tables for this plugin and merges a stored default set with them. Two static
 * tables, an empty-marker table and a built-in default table, are built together the first time
 * either getter finds one still null. The constructor reads both getters, so creating a
 * ParamsHandler always fills them before the base class receives them. InitializeDefaultValues
 * then copies the given defaults and passes that copy, with both tables, to the base class to be
 * completed.
 */
namespace ChangeProfileInnerPlate
{
    using IxmeNia.STC.Plugins;
    using IxmeNia.UI.Component;
    using IxmeNia.Util;

    using System;

    using IxmeNia.Geometry;

    public class ParamsHandler : ParamsHandlerBase
    {
        /// <summary>
        /// Shared by all instances and filled lazily. Each one stays null until
        /// IntializeEmptyDefaults runs.
        /// </summary>
        protected static DObject g_emptyValues = null;
        protected static DObject g_builtinDefaults = null;

        /// <summary>
        /// Reading EmptyValues first builds both tables, so BuiltinDefautls already has its value
        /// when the second argument is read.
        /// </summary>
        public ParamsHandler() : base(EmptyValues, BuiltinDefautls)
        {

        }

        public static DObject EmptyValues
        {
            get
            {
                if(g_emptyValues == null)
                {
                    // One call fills both tables, so the other getter will not rebuild them
                    // afterwards.
                    IntializeEmptyDefaults();
                }
                return g_emptyValues;
            }
        }

        public static DObject BuiltinDefautls
        {
            get
            {
                if (g_builtinDefaults == null)
                {
                    IntializeEmptyDefaults();
                }
                return g_builtinDefaults;
            }
        }

        /// <summary>
        /// Builds a fresh m_defaultValues on each call and copies defaultConfig into it, so the
        /// object passed in is not the one that gets completed and returned.
        /// </summary>
        public override DObject InitializeDefaultValues(DObject defaultConfig)
        {
            m_defaultValues = new DObject();
            m_defaultValues.CopyFrom(defaultConfig);
            DObject emptyDefaults = EmptyValues;
            DObject builtinDefaults = BuiltinDefautls;
            // If either table is missing, a warning is printed and the copy is returned without
            // completion.
            if (emptyDefaults == null || builtinDefaults == null)
            {
                System.Console.WriteLine("ParamsHandler.InitializeDefaultValues: [Warning] EmptyValue/BuiltinDefaults is null!");
                return m_defaultValues;
            }
            TryCompleteDObjectValues(m_defaultValues, builtinDefaults, emptyDefaults);
            return m_defaultValues;
        }

        /// <summary>
        /// Each call replaces both tables with new objects. Every AddEmptyDefaultValue call pairs a
        /// key with its empty marker (double.MaxValue for lengths, int.MaxValue for counts,
        /// string.Empty for text, 0 for flags, PlatePropertyPanel.EmptyValue for plate sub-objects)
        /// and its built-in default, and writes them into the two tables.
        /// </summary>
        public static void IntializeEmptyDefaults()
		{
            g_emptyValues = new DObject();
            g_builtinDefaults = new DObject();

            // 内隔板号
            object[] innerPropSubValues = {"thickness", 18.0, "material", "SN490YB", "no_prefix", "DD", "no_start_postfix", "1", "ass_no_start_postfix", "1", "name", "FB" };
            // The object[] holds alternating key and value pairs, turned into a sub-object by
            // DObject's explicit conversion from object[]. The inner plate is the only plate set
            // given a thickness, 18.0.
            AddEmptyDefaultValue(g_emptyValues, g_builtinDefaults, ParamNames.PARAM_INNER_PROPS, PlatePropertyPanel.EmptyValue, (DObject)innerPropSubValues);

            object[] f25X50PropSubValues = {"material", "SN490B", "no_prefix", "FAC", "no_start_postfix", "1", "ass_no_start_postfix", "1", "name", "FB" };
            AddEmptyDefaultValue(g_emptyValues, g_builtinDefaults, ParamNames.PARAM_FB25X50_PROPS, PlatePropertyPanel.EmptyValue, (DObject)f25X50PropSubValues);

            object[] f9X25PropSubValues = { "material", "SN490B", "no_prefix", "FAB", "no_start_postfix", "1", "ass_no_start_postfix", "1", "name", "FB" };
            AddEmptyDefaultValue(g_emptyValues, g_builtinDefaults, ParamNames.PARAM_FB9X25_PROPS, PlatePropertyPanel.EmptyValue, (DObject)f9X25PropSubValues);

            // The pad set differs from the two FB sets only in its numbering prefix.
            object[] padPropSubValues = { "material", "SN490B", "no_prefix", "", "no_start_postfix", "1", "ass_no_start_postfix", "1", "name", "FB" };
            AddEmptyDefaultValue(g_emptyValues, g_builtinDefaults, ParamNames.PARAM_PAD_PROPS, PlatePropertyPanel.EmptyValue, (DObject)padPropSubValues);

            AddEmptyDefaultValue(g_emptyValues, g_builtinDefaults, ParamNames.PARAM_MOLTEN_POOL_WIDTH, double.MaxValue, 20.0);

            AddEmptyDefaultValue(g_emptyValues, g_builtinDefaults, ParamNames.PARAM_WEB_GAP, double.MaxValue, 1.0);
            AddEmptyDefaultValue(g_emptyValues, g_builtinDefaults, ParamNames.PARAM_USER_PROP1, string.Empty, "1");
            // For on/off flags, the empty marker and the built-in default are both 0.
            AddEmptyDefaultValue(g_emptyValues, g_builtinDefaults, ParamNames.PARAM_CORNER_CUTTER_ENABLED, 0, 0);
            AddEmptyDefaultValue(g_emptyValues, g_builtinDefaults, ParamNames.PARAM_DF_MIN, double.MaxValue, 22.0);
            AddEmptyDefaultValue(g_emptyValues, g_builtinDefaults, ParamNames.PARAM_CHANGE_DIR, 0, 0);

            // 孔
            AddEmptyDefaultValue(g_emptyValues, g_builtinDefaults, ParamNames.PARAM_HOLE_MAJOR_AXIS, double.MaxValue, 200.0);
            AddEmptyDefaultValue(g_emptyValues, g_builtinDefaults, ParamNames.PARAM_HOLE_MINOR_AXIS, double.MaxValue, 100.0);
            // Here the built-in default equals the empty marker, double.MaxValue. So grout hole
            // size, circular diameters and stud gaps start with no built-in number.
            AddEmptyDefaultValue(g_emptyValues, g_builtinDefaults, ParamNames.PARAM_GROUT_HOLE_SIZE, double.MaxValue, double.MaxValue);
            AddEmptyDefaultValue(g_emptyValues, g_builtinDefaults, ParamNames.PARAM_GROUT_USE_BOLT_HOLE, 0, 0);
            AddEmptyDefaultValue(g_emptyValues, g_builtinDefaults, ParamNames.PARAM_GROUT_USE_CUT_HOLE, 0, 0);
            AddEmptyDefaultValue(g_emptyValues, g_builtinDefaults, ParamNames.PARAM_AIR_HOLE_SIZE, double.MaxValue, 25.0);
            AddEmptyDefaultValue(g_emptyValues, g_builtinDefaults, ParamNames.PARAM_AIR_HOLE_WEB_GAP, double.MaxValue, 100.0);
            AddEmptyDefaultValue(g_emptyValues, g_builtinDefaults, ParamNames.PARAM_AIR_HOLE_FLANGE_GAP, double.MaxValue, 100.0);
            // 栓钉孔
            AddEmptyDefaultValue(g_emptyValues, g_builtinDefaults, ParamNames.SHEAR_STUD_HOLE_DIST, double.MaxValue, 50.0);
            AddEmptyDefaultValue(g_emptyValues, g_builtinDefaults, ParamNames.SLOT_HOLE_SHEAR_STUD_ENABLED, 0, 0);
            AddEmptyDefaultValue(g_emptyValues, g_builtinDefaults, ParamNames.SLOT_HOLE_DIR_GAP, double.MaxValue, 0.0);
            AddEmptyDefaultValue(g_emptyValues, g_builtinDefaults, ParamNames.SLOT_SHEAR_STUD_GAP_X, double.MaxValue, 200.0);
            AddEmptyDefaultValue(g_emptyValues, g_builtinDefaults, ParamNames.SLOT_SHEAR_STUD_GAP_Y, double.MaxValue, 300.0);
            AddEmptyDefaultValue(g_emptyValues, g_builtinDefaults, ParamNames.SLOT_HOLE_SHEAR_STUD_ANGLE, double.MaxValue, 45.0);
            AddEmptyDefaultValue(g_emptyValues, g_builtinDefaults, ParamNames.UP_SHEAR_STUD_ENABLED, 0, 0);
            AddEmptyDefaultValue(g_emptyValues, g_builtinDefaults, ParamNames.UP_SHEAR_STUD_CIRCULAR_ARRAY, 0, 0);
            // Counts use int.MaxValue as the empty marker and 8 as the default, unlike the double
            // fields.
            AddEmptyDefaultValue(g_emptyValues, g_builtinDefaults, ParamNames.UP_SHEAR_STUD_COUNT, int.MaxValue, 8);
            AddEmptyDefaultValue(g_emptyValues, g_builtinDefaults, ParamNames.UP_SHEAR_STUD_CIRCULAR_DIAMETER, double.MaxValue, double.MaxValue);
            AddEmptyDefaultValue(g_emptyValues, g_builtinDefaults, ParamNames.UP_SHEAR_STUD_GAP_X, double.MaxValue, double.MaxValue);
            AddEmptyDefaultValue(g_emptyValues, g_builtinDefaults, ParamNames.UP_SHEAR_STUD_GAP_Y, double.MaxValue, double.MaxValue);
            AddEmptyDefaultValue(g_emptyValues, g_builtinDefaults, ParamNames.UP_SHEAR_STUD_STANDARD, string.Empty, "STUD");
            AddEmptyDefaultValue(g_emptyValues, g_builtinDefaults, ParamNames.UP_SHEAR_STUD_DIAMETER, double.MaxValue, 19.0);
            AddEmptyDefaultValue(g_emptyValues, g_builtinDefaults, ParamNames.UP_SHEAR_STUD_LENGTH, double.MaxValue, 60.0);
            AddEmptyDefaultValue(g_emptyValues, g_builtinDefaults, ParamNames.DOWN_SHEAR_STUD_ENABLED, 0, 0);
            AddEmptyDefaultValue(g_emptyValues, g_builtinDefaults, ParamNames.DOWN_SHEAR_STUD_CIRCULAR_ARRAY, 0, 0);
            AddEmptyDefaultValue(g_emptyValues, g_builtinDefaults, ParamNames.DOWN_SHEAR_STUD_COUNT, int.MaxValue, 8);
            AddEmptyDefaultValue(g_emptyValues, g_builtinDefaults, ParamNames.DOWN_SHEAR_STUD_CIRCULAR_DIAMETER, double.MaxValue, double.MaxValue);
            AddEmptyDefaultValue(g_emptyValues, g_builtinDefaults, ParamNames.DOWN_SHEAR_STUD_GAP_X, double.MaxValue, double.MaxValue);
            AddEmptyDefaultValue(g_emptyValues, g_builtinDefaults, ParamNames.DOWN_SHEAR_STUD_GAP_Y, double.MaxValue, double.MaxValue);
            AddEmptyDefaultValue(g_emptyValues, g_builtinDefaults, ParamNames.DOWN_SHEAR_STUD_STANDARD, string.Empty, "STUD");
            AddEmptyDefaultValue(g_emptyValues, g_builtinDefaults, ParamNames.DOWN_SHEAR_STUD_DIAMETER, double.MaxValue, 19.0);
            AddEmptyDefaultValue(g_emptyValues, g_builtinDefaults, ParamNames.DOWN_SHEAR_STUD_LENGTH, double.MaxValue, 60.0);
            // Both corner number keys use string.Empty as marker and default.
            AddEmptyDefaultValue(g_emptyValues, g_builtinDefaults, ParamNames.LEFT_UP_FB_NUMBER, string.Empty, string.Empty);
            AddEmptyDefaultValue(g_emptyValues, g_builtinDefaults, ParamNames.RIGHT_UP_FB_NUMBER, string.Empty, string.Empty);
            AddEmptyDefaultValue(g_emptyValues, g_builtinDefaults, ParamNames.GROUT_HOLE_FLANGE_OFFSET, double.MaxValue, 20.0);
            AddEmptyDefaultValue(g_emptyValues, g_builtinDefaults, ParamNames.GROUT_HOLE_WEB_OFFSET, double.MaxValue, 50.0);
        }
    }
}
