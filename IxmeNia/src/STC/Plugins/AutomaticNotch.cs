/*
 * Enumerations holding the option values for automatic notching: notch shape, flange cut shape,
 * position relative to the flange and how the size is measured, one of each stored in
 * AutomaticNotchSettings.
 */
using IxmeNia.Geometry;
using IxmeNia.STC;
using IxmeNia.STC.Object3D;

namespace IxmeNia.STC.Plugins
{
    public class AutomaticNotch
    {
        public enum Shape
        {
            NONE = 0,
            SQUARE_TO_MAIN,
            SQUARE_TO_SECONDARY,
            HIBIRD,
            BOTH_SQUARE_TO_SECONDARY,
            DIRECTION_TO_MAIN
        }

        public enum FlangeCutShape
        {
            PARALLEL_TO_MAIN = 1,
            SQUARE_TO_SECONDARY
        }

        public enum Position
        {
            BELOW_FLANGE = 1,
            ABOVE_FLANGE
        }

        public enum SizeMode
        {
            FROM_WEB_AND_FLANGE = 1,
            FROM_INSIDE_AND_EDGE
        }
    };
}
