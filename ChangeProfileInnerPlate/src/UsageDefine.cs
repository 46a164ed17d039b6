/*
 * Fixed tag strings in groups: plate kinds, grout and air holes, a weld tag per plate kind, and
 * the upper and lower stud sets with separate X and Y tags for slot studs.
 */
namespace ChangeProfileInnerPlate
{
    public class UsageDefine
    {
        public static readonly string INNER_PLATE = "inner_plate";
        public static readonly string FB25X50 = "fb25X50";
        public static readonly string FB9X25 = "fb9X25";
        public static readonly string PAD = "pad";

        public static readonly string GROUT_HOLE = "grout_hole";
        public static readonly string AIR_HOLE = "air_hole";

        public static readonly string INNER_PLATE_WELD = "inner_plate_weld";
        public static readonly string FB9X25_WELD = "fb9X25_weld";
        public static readonly string FB25X50_WELD = "fb25X50_weld";
        public static readonly string PAD_WELD = "pad_weld";

        public static readonly string UP_SHEAR_STUD = "up_shear_stud";
        public static readonly string UP_SLOT_SHEAR_STUD_X = "up_slot_shear_stud_x";
        public static readonly string UP_SLOT_SHEAR_STUD_Y = "up_slot_shear_stud_y";

        public static readonly string DOWN_SHEAR_STUD = "down_shear_stud";
        public static readonly string DOWN_SLOT_SHEAR_STUD_X = "down_slot_shear_stud_x";
        public static readonly string DOWN_SLOT_SHEAR_STUD_Y = "down_slot_shear_stud_y";
    }
}
