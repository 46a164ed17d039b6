/*
 * Holds the settings of a weld as public fields, one group for the upper side, one for the lower
 * side, plus shared flags. SetProps fills them from a DObject and ApplyToWeld pushes them onto a
 * Weld and refreshes it, so the usual order is construct, SetProps, then ApplyToWeld. Numeric
 * fields start at double.MaxValue, enum fields at their default value, StitchWeld false and
 * RefText empty.
 */
using IFWrapper;
using IxmeNia.STC.Object3D;
using IxmeNia.Util;

namespace IxmeNia.STC.Plugins
{
    public class WeldProperties
    {
        public WeldProperties() { }
        /// <summary>
        /// 焊接是否有效
        /// </summary>
        public bool IsValid
        {
            get
            {
                // A weld counts as valid when at least one side has a type other than NONE_TYPE.
                if (TypeUp == Define.WeldType.NONE_TYPE && TypeDown == Define.WeldType.NONE_TYPE)
                {
                    return false;
                }
                return true;
            }
        }
        /// <summary>
        /// A null DObject changes nothing.
        /// </summary>
        public void SetProps(DObject weldProps)
        {
            if (weldProps == null)
            {
                return;
            }
            // Each read passes the current value as fallback, so a missing key leaves that field
            // as it was; with only size_up = 6 in weldProps, SizeUp becomes 6 and every other
            // field keeps its value.
            SizeUp = weldProps.GetDouble("size_up", SizeUp);
            // Enum values are stored as ints in the DObject and cast back here.
            TypeUp = (Define.WeldType)weldProps.GetInt("weld_type_up", (int)TypeUp);
            GrooveAngleUp = weldProps.GetDouble("groove_angle_up", GrooveAngleUp);
            ContourUp = (Define.WeldContour)weldProps.GetInt("weld_contour_up", (int)ContourUp);
            FinishUp = (Define.WeldFinish)weldProps.GetInt("weld_finish_up", (int)FinishUp);
            LengthUp = weldProps.GetDouble("length_up", LengthUp);
            PitchUp = weldProps.GetDouble("pitch_up", PitchUp);
            RootFaceUp = weldProps.GetDouble("root_face_up", RootFaceUp);
            // The throat value is read from the eff_throat keys.
            ThroatUp = weldProps.GetDouble("eff_throat_up", ThroatUp);
            RootGapUp = weldProps.GetDouble("root_gap_up", RootGapUp);

            SizeDown = weldProps.GetDouble("size_down", SizeDown);
            TypeDown = (Define.WeldType)weldProps.GetInt("weld_type_down", (int)TypeDown);
            GrooveAngleDown = weldProps.GetDouble("groove_angle_down", GrooveAngleDown);
            ContourDown = (Define.WeldContour)weldProps.GetInt("weld_contour_down", (int)ContourDown);
            FinishDown = (Define.WeldFinish)weldProps.GetInt("weld_finish_down", (int)FinishDown);
            LengthDown = weldProps.GetDouble("length_down", LengthDown);
            PitchDown = weldProps.GetDouble("pitch_down", PitchDown);
            RootFaceDown = weldProps.GetDouble("root_face_down", RootFaceDown);
            ThroatDown = weldProps.GetDouble("eff_throat_down", ThroatDown);
            RootGapDown = weldProps.GetDouble("root_gap_down", RootGapDown);
            // edge_around, made_type, stitch_weld and ref_text apply to both sides.
            EdgeAround = (Define.WeldEdgeAround)weldProps.GetInt("edge_around", (int)EdgeAround);
            MadeType = (Define.PartMadeType)weldProps.GetInt("made_type", (int)MadeType);
            StitchWeld = weldProps.GetBool("stitch_weld", StitchWeld);
            RefText = weldProps.GetString("ref_text", RefText);
        }
        /// <summary>
        /// A null target is ignored. Every field is written, including values still at
        /// double.MaxValue, and Refresh is called only after the last assignment.
        /// </summary>
        public void ApplyToWeld(Weld targetWeld)
        {
            if (targetWeld == null)
            {
                return;
            }

            targetWeld.SizeUp = SizeUp;
            targetWeld.WeldTypeUp = TypeUp;
            targetWeld.GrooveAngleUp = GrooveAngleUp;
            targetWeld.WeldContourUp = ContourUp;
            targetWeld.WeldFinishUp = FinishUp;
            targetWeld.PitchUp = PitchUp;
            // ThroatUp maps to EffectiveThroatUp on the Weld.
            targetWeld.EffectiveThroatUp = ThroatUp;
            targetWeld.RootGapUp = RootGapUp;
            targetWeld.RootFaceUp = RootFaceUp;
            targetWeld.LengthUp = LengthUp;

            targetWeld.SizeDown = SizeDown;
            targetWeld.WeldTypeDown = TypeDown;
            targetWeld.GrooveAngleDown = GrooveAngleDown;
            targetWeld.WeldContourDown = ContourDown;
            targetWeld.WeldFinishDown = FinishDown;
            targetWeld.PitchDown = PitchDown;
            // ThroatDown maps to EffectiveThroatDown on the Weld.
            targetWeld.EffectiveThroatDown = ThroatDown;
            targetWeld.RootGapDown = RootGapDown;
            targetWeld.RootFaceDown = RootFaceDown;
            targetWeld.LengthDown = LengthDown;

            // EdgeAround maps to the weld's EdgeOrAround property.
            targetWeld.EdgeOrAround = EdgeAround;
            targetWeld.MadeType = MadeType;
            targetWeld.StitchWeld = StitchWeld;
            targetWeld.RefText = RefText;
            targetWeld.Refresh();
        }

        //上面属性
        public double SizeUp = double.MaxValue;
        /// <summary>
        /// Enum fields have no initializer, so they start at the enum value 0.
        /// </summary>
        public Define.WeldType TypeUp;
        /// <summary>
        /// Every numeric field starts at double.MaxValue until SetProps supplies a value.
        /// </summary>
        public double GrooveAngleUp = double.MaxValue;
        public Define.WeldContour ContourUp;
        public Define.WeldFinish FinishUp;
        public double LengthUp = double.MaxValue;
        public double PitchUp = double.MaxValue;
        public double RootFaceUp = double.MaxValue;
        public double ThroatUp = double.MaxValue;
        public double RootGapUp = double.MaxValue;

        //下面属性
        public double SizeDown = double.MaxValue;
        public Define.WeldType TypeDown;
        public double GrooveAngleDown = double.MaxValue;
        public Define.WeldContour ContourDown;
        public Define.WeldFinish FinishDown;
        public double LengthDown = double.MaxValue;
        public double PitchDown = double.MaxValue;
        public double RootFaceDown = double.MaxValue;
        public double ThroatDown = double.MaxValue;
        public double RootGapDown = double.MaxValue;

        /// <summary>
        /// These four fields are shared by both sides.
        /// </summary>
        public Define.WeldEdgeAround EdgeAround;
        public Define.PartMadeType MadeType;
        public bool StitchWeld = false;
        /// <summary>
        /// RefText starts empty rather than null, and SetProps keeps it when ref_text is absent.
        /// </summary>
        public string RefText = "";
    }
}
