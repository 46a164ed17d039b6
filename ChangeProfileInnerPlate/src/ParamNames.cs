/*
 * Parameter keys used to read and store this plugin's settings.
 * ParamsHandler.IntializeEmptyDefaults registers each key with an empty marker and a built-in
 * default. Those values show what each key holds: plate property sub-objects, dimensions as
 * doubles, 0/0 on/off flags, stud counts as ints, and strings for standards and numbers.
 */
namespace ChangeProfileInnerPlate
{
    public class ParamNames
    {
        /// <summary>
        /// These four keys each hold a plate property sub-object, made of alternating key and value
        /// pairs for material, numbering prefix, start postfixes and name. Only the inner-plate one
        /// is also given a default thickness.
        /// </summary>
        public static readonly string PARAM_INNER_PROPS = "param_inner_props";
        public static readonly string PARAM_FB25X50_PROPS = "param_fb25X50_props";
        public static readonly string PARAM_FB9X25_PROPS = "param_fb9X25_props";
        public static readonly string PARAM_PAD_PROPS = "param_pad_props";
        /// <summary>
        /// Single doubles and flags for the plate itself. Corner cutter and change direction are
        /// registered with 0 as both the empty marker and the default.
        /// </summary>
        public static readonly string PARAM_MOLTEN_POOL_WIDTH = "param_molten_pool_width";
        public static readonly string PARAM_WEB_GAP = "param_web_gap";
        public static readonly string PARAM_USER_PROP1 = "param_user_prop1";
        public static readonly string PARAM_CORNER_CUTTER_ENABLED = "param_corner_cutter_enabled";
        public static readonly string PARAM_DF_MIN = "param_df_min";
        public static readonly string PARAM_CHANGE_DIR = "param_change_dir";

        /// <summary>
        /// Hole settings: the two ellipse axes, grout hole size and the grout mode flags, and air
        /// hole size with its web and flange gaps.
        /// </summary>
        public static readonly string PARAM_HOLE_MAJOR_AXIS = "param_hole_major_axis";
        public static readonly string PARAM_HOLE_MINOR_AXIS = "param_hole_minor_axis";
        public static readonly string PARAM_GROUT_HOLE_SIZE = "param_grout_hole_size";
        public static readonly string PARAM_GROUT_USE_BOLT_HOLE = "param_grout_use_bolt_hole";
        public static readonly string PARAM_GROUT_USE_CUT_HOLE = "param_grout_use_cut_hole";
        public static readonly string PARAM_AIR_HOLE_SIZE = "param_air_hole_size";
        public static readonly string PARAM_AIR_HOLE_WEB_GAP = "param_air_hole_web_gap";
        public static readonly string PARAM_AIR_HOLE_FLANGE_GAP = "param_air_hole_flange_gap";

        /// <summary>
        /// Slot-hole stud settings: an on/off flag, a direction gap, X and Y spacing and an angle
        /// whose built-in default is 45.0.
        /// </summary>
        public static readonly string SHEAR_STUD_HOLE_DIST = "shear_stud_hole_dist";
        public static readonly string SLOT_HOLE_SHEAR_STUD_ENABLED = "slot_hole_shear_stud_enabled";
        public static readonly string SLOT_HOLE_DIR_GAP = "slot_hole_dir_gap";
        public static readonly string SLOT_SHEAR_STUD_GAP_X = "slot_shear_stud_gap_x";
        public static readonly string SLOT_SHEAR_STUD_GAP_Y = "slot_shear_stud_gap_y";
        public static readonly string SLOT_HOLE_SHEAR_STUD_ANGLE = "slot_hole_shear_stud_angle";
        public static readonly string UP_SHEAR_STUD_ENABLED = "up_shear_stud_enabled";
        public static readonly string UP_SHEAR_STUD_CIRCULAR_ARRAY = "up_shear_stud_circular_array";

        /// <summary>
        /// The upper stud set: count as an int, circular diameter, X/Y gaps, stud diameter, a
        /// standard string and length. The DOWN_ keys below repeat this layout for the lower set,
        /// with the same defaults.
        /// </summary>
        public static readonly string UP_SHEAR_STUD_COUNT = "up_shear_stud_count";
        public static readonly string UP_SHEAR_STUD_CIRCULAR_DIAMETER = "up_shear_stud_circular_diameter";
        public static readonly string UP_SHEAR_STUD_GAP_X = "up_shear_stud_gap_x";
        public static readonly string UP_SHEAR_STUD_GAP_Y = "up_shear_stud_gap_y";
        public static readonly string UP_SHEAR_STUD_DIAMETER = "up_shear_stud_diameter";
        public static readonly string UP_SHEAR_STUD_STANDARD = "up_shear_stud_standard";
        public static readonly string UP_SHEAR_STUD_LENGTH = "up_shear_stud_length";
        public static readonly string DOWN_SHEAR_STUD_ENABLED = "down_shear_stud_enabled";
        public static readonly string DOWN_SHEAR_STUD_CIRCULAR_ARRAY = "down_shear_stud_circular_array";

        public static readonly string DOWN_SHEAR_STUD_COUNT = "down_shear_stud_count";
        public static readonly string DOWN_SHEAR_STUD_CIRCULAR_DIAMETER = "down_shear_stud_circular_diameter";
        public static readonly string DOWN_SHEAR_STUD_GAP_X = "down_shear_stud_gap_x";
        public static readonly string DOWN_SHEAR_STUD_GAP_Y = "down_shear_stud_gap_y";
        public static readonly string DOWN_SHEAR_STUD_DIAMETER = "down_shear_stud_diameter";
        public static readonly string DOWN_SHEAR_STUD_STANDARD = "down_shear_stud_standard";
        public static readonly string DOWN_SHEAR_STUD_LENGTH = "down_shear_stud_length";
        /// <summary>
        /// Grout hole offsets from the web and the flange. Their defaults are 50.0 and 20.0.
        /// </summary>
        public static readonly string GROUT_HOLE_WEB_OFFSET = "grout_hole_web_offset";
        public static readonly string GROUT_HOLE_FLANGE_OFFSET = "grout_hole_flange_offset";
        public static readonly string LEFT_UP_FB_NUMBER = "left_up_fb_number"; // 上左角码编号
        public static readonly string RIGHT_UP_FB_NUMBER = "right_up_fb_number"; // 上右角码编号
    }
}
