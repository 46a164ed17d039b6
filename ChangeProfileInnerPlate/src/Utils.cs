/*
 * Static helpers that create or update model objects through a component: a steel beam with user
 * attributes and plate properties, a beam cutter on a part, point welds or an automatic weld
 * between two parts, and a null-guarded swap. Each creator returns quietly when its inputs are
 * null or the component yields nothing. Callers therefore cannot tell skipped work from done work,
 * except through the beam out parameter.
 */
using IxmeNia.Geometry;
using static IxmeNia.STC.Define;
using IxmeNia.STC.Object3D;
using IxmeNia.STC.Plugins;

namespace ChangeProfileInnerPlate
{
    class Utils
    {
        /// <summary>
        /// beam is null on every early return, so callers can test it to learn whether a beam
        /// exists; comp itself is not checked.
        /// </summary>
        public static void CreateBeam(BeamParam param, PlateProperties props, ComponentBase comp, out SteelBeam beam)
        {
            beam = null;
            if (param == null || props == null)
            {
                return;
            }
            beam = comp.GetOrCreateSteelBeam(param.usage, param.profile, param.pos0, param.pos1);
            if (beam == null)
            {
                return;
            }
            beam.WorkAxis = param.workAxis;
            beam.Rotation = 0;
            beam.RotationSide = ObjectSide.TOP;
            beam.VertOffsetSide = ObjectSide.TOP;
            // Attributes are flushed before the plate properties are applied to the part.
            beam.Class = param.level;
            beam.UserAttributes.UserProp1 = param.userProp1;
            beam.UserAttributes.MakerName = param.makerName;
            beam.UserAttributes.Flush();
            props.ApplyToPart(beam);
        }

        public static void CreateBeamCutter(PartBase part, BeamParam param, ComponentBase comp)
        {
            if (part == null || param == null)
            {
                return;
            }
            // A cutter that is not a SteelBeam yields null through the as cast and is skipped.
            var cutter = comp.CreateBeamCutter(part, param.profile, param.pos0, param.pos1, true) as SteelBeam;
            if (cutter == null)
            {
                return;
            }
            cutter.WorkAxis = param.workAxis;
            cutter.Rotation = 0;
            cutter.RotationSide = ObjectSide.TOP;
            cutter.VertOffsetSide = ObjectSide.TOP;
            cutter.Refresh();
        }

        /// <summary>
        /// Makes one weld per control point of sub, named usage plus the index, each placed at that
        /// point's world position. For example, usage W with four points gives W_0 to W_3. Fewer
        /// than two points means no welds, and a null weld stops the loop while leaving welds
        /// already made in place.
        /// </summary>
        public static void CreatePolyWeld(PartBase main, PartBase sub, DetailComponent comp, string usage)
        {
            if (main == null || sub == null)
            {
                return;
            }
            var ctrlPoints = sub.CtrlPoints;
            if (ctrlPoints == null || ctrlPoints.Length < 2)
            {
                return;
            }
            int count = ctrlPoints.Length;
            for (int i = 0; i < count; ++i)
            {
                var weld = comp.GetOrCreatePolyWeld(usage + "_" + i.ToString(), main, sub,
               new Vec3[1] { ctrlPoints[i].WorldPos });
                if (weld == null)
                {
                    return;
                }
                weld.GrooveAngleDown = 0;
                weld.GrooveAngleUp = 0;
                weld.SizeUp = 0.8;
                weld.SizeDown = 0.8;
                weld.WeldTypeUp = WeldType.COMMON_WELD;
                weld.WeldTypeDown = WeldType.COMMON_WELD;
                weld.EdgeOrAround = WeldEdgeAround.AROUND;
                weld.MadeType = PartMadeType.NORMAL;
                weld.Flush();
            }
        }

        /// <summary>
        /// Makes a single weld whose axes are sub's world axes, with its origin at the first
        /// control point. Two points are required, though only the first is read.
        /// </summary>
        public static void CreateAutoWeld(PartBase main, PartBase sub, DetailComponent comp, string usage)
        {
            if (main == null || sub == null)
            {
                return;
            }
            var ctrlPoints = sub.CtrlPoints;
            if (ctrlPoints == null || ctrlPoints.Length < 2)
            {
                return;
            }
            var p0 = ctrlPoints[0].WorldPos;
            var x = sub.WorldMatrix.X;
            var y = sub.WorldMatrix.Y;
            var z = sub.WorldMatrix.Z;

            var weld = comp.GetOrCreateAutoWeld(usage, main, sub, SpaceAxis.POSITIVE_X);
            if (weld == null)
            {
                return;
            }

            weld.WorkAxis = new Mat43(x, y, z, p0);
            weld.AutoWeldPosition = SpaceAxis.POSITIVE_X;
            weld.GrooveAngleDown = 0;
            weld.GrooveAngleUp = 0;
            weld.SizeUp = 0.8;
            weld.SizeDown = 0.8;
            weld.WeldTypeUp = WeldType.COMMON_WELD;
            weld.WeldTypeDown = WeldType.COMMON_WELD;
            weld.MadeType = PartMadeType.NORMAL;
            weld.EdgeOrAround = WeldEdgeAround.AROUND;
            weld.Refresh();
        }

        /// <summary>
        /// Swaps only when both values are non-null. For a non-nullable value type such as int the
        /// null tests are always false, so the swap always happens.
        /// </summary>
        public static void SwapVar<T>(ref T t1, ref T t2)
        {
            if (t1 == null || t2 == null)
            {
                return;
            }
            var temp = t1;
            t1 = t2;
            t2 = temp;
        }
    }
}
