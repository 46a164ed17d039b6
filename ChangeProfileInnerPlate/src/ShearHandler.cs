/*
 * Builds shear-stud bolt groups on the context's inner plate. Execute first copies the main planes
 * and center point from the context, then reads the stud parameters and creates an up group and a
 * down group, each only when its enable flag is nonzero. The two groups share the same center,
 * angle check, default grid spacing and back-direction X axis, but their Z axes point in opposite
 * directions along the main line. When the slot flag is exactly 1, each group also gets two extra
 * parallelogram groups that reuse its standard, diameter, length and Z axis. Every group goes
 * through CreateShearStud, which fills a BoltGroup from a BoltParam and refreshes it.
 */
using IxmeNia.Geometry;
using static IxmeNia.STC.Define;
using IxmeNia.STC.Object3D;
using IxmeNia.STC.Plugins;
using System;

namespace ChangeProfileInnerPlate
{
    class ShearHandler
    {
        private ComponentInstanceContext m_context;
        private ParamsHandler m_paramsHandler;

        /// <summary>
        /// Starts at zero and is replaced by the context's center in ParsePartCenter; every group,
        /// slot groups included, is placed at this point.
        /// </summary>
        private Vec3 m_centerPos = Vec3.ZERO;
        private IxmeNia.STC.Plugins.BeamPlanes mainPlanes;
        public ShearHandler(ComponentInstanceContext context, ParamsHandler paramsHandler)
        {
            m_context=context;
            m_paramsHandler=paramsHandler;
        }

        /// <summary>
        /// Order matters: HandlerShearStud reads mainPlanes and m_centerPos, which ParsePartCenter
        /// sets, so calling it first would leave mainPlanes unset.
        /// </summary>
        public void Execute()
        {
            ParsePartCenter();
            HandlerShearStud();
        }

        void ParsePartCenter()
        {
            mainPlanes = m_context.MainPlanes;
            m_centerPos = m_context.CenterPoints;
        }

        void HandlerShearStud()
        {
            double angle = m_paramsHandler.GetDoubleValue(ParamNames.SLOT_HOLE_SHEAR_STUD_ANGLE);
            // An angle outside 0 to under 90 degrees, with a 1E-6 tolerance, skips every stud
            // group, up and down alike: tan(90°) gives no X gap.
            if (angle < -1E-6 || angle - 90 > -1E-6)
            {
                return;
            }
            // Degrees become radians for Math.Tan below; for example, 30 becomes about 0.5236.
            angle = angle * Math.PI / 180;
            // The smaller hole axis sets the stud spacing, and the default grid is that size plus
            // the hole distance on both sides. For example, distance 20 with axes 22 and 40 gives
            // 22 + 2·20 = 62.
            double dia = Math.Min(m_paramsHandler.GetDoubleValue(ParamNames.PARAM_HOLE_MINOR_AXIS), m_paramsHandler.GetDoubleValue(ParamNames.PARAM_HOLE_MAJOR_AXIS));
            double simpleGridY = m_paramsHandler.GetDoubleValue(ParamNames.SHEAR_STUD_HOLE_DIST) * 2 + dia;
            Vec3 mainDir;
            // PartHandler has already turned MainLine for PARAM_CHANGE_DIR. The down group always
            // uses the opposite of this.
            mainDir = -m_context.MainLine;
            // Both groups take backDir as their X axis; topDir is used only as the X axis of the Y
            // slot groups.
            Vec3 backDir = mainPlanes.BackBound.Normal.Normalize();
            Vec3 topDir = mainPlanes.TopBound.Normal.Normalize();

            // Slot groups are added only for the value 1, while the up and down flags accept any
            // nonzero value.
            int slotEnable = m_paramsHandler.GetIntValue(ParamNames.SLOT_HOLE_SHEAR_STUD_ENABLED);
            double dirGap = m_paramsHandler.GetDoubleValue(ParamNames.SLOT_HOLE_DIR_GAP);
            double slotGapX = m_paramsHandler.GetDoubleValue(ParamNames.SLOT_SHEAR_STUD_GAP_X);
            double slotGapY = m_paramsHandler.GetDoubleValue(ParamNames.SLOT_SHEAR_STUD_GAP_Y);
            if (m_paramsHandler.GetIntValue(ParamNames.UP_SHEAR_STUD_ENABLED) != 0)
            {
                // Each field below has a fallback: a zero diameter or length reading gives 19 or
                // 60, and a double.MaxValue reading of circle diameter or either gap counts as
                // unset.
                BoltParam boltParam = new BoltParam();
                if (m_paramsHandler.GetIntValue(ParamNames.UP_SHEAR_STUD_CIRCULAR_ARRAY) == 0)
                {
                    boltParam.shape = BoltGroupShape.BGS_PARALLELOGRAM;
                }
                else
                {
                    boltParam.shape = BoltGroupShape.BGS_CIRCLE;
                }
                boltParam.standard = m_paramsHandler.GetStringValue(ParamNames.UP_SHEAR_STUD_STANDARD);
                if (m_paramsHandler.GetIntValue(ParamNames.UP_SHEAR_STUD_DIAMETER) == 0)
                {
                    boltParam.diameter = 19;
                }
                else
                {
                    boltParam.diameter = m_paramsHandler.GetDoubleValue(ParamNames.UP_SHEAR_STUD_DIAMETER);
                }
                if (m_paramsHandler.GetIntValue(ParamNames.UP_SHEAR_STUD_LENGTH) == 0)
                {
                    boltParam.length = 60;
                }
                else
                {
                    boltParam.length = m_paramsHandler.GetDoubleValue(ParamNames.UP_SHEAR_STUD_LENGTH);
                }
                boltParam.count = m_paramsHandler.GetIntValue(ParamNames.UP_SHEAR_STUD_COUNT);
                boltParam.circularDiameter = m_paramsHandler.GetDoubleValue(ParamNames.UP_SHEAR_STUD_CIRCULAR_DIAMETER);
                if (boltParam.circularDiameter == double.MaxValue)
                {
                    boltParam.circularDiameter = simpleGridY;
                }
                boltParam.usage = UsageDefine.UP_SHEAR_STUD;
                // X is backDir, Z is mainDir and Y is their cross product. The origin is zero
                // because CreateShearStud places the group at m_centerPos separately.
                boltParam.workAxis = new Mat43(backDir, backDir.Cross(mainDir), mainDir, Vec3.ZERO);
                boltParam.gapY = m_paramsHandler.GetDoubleValue(ParamNames.UP_SHEAR_STUD_GAP_Y);
                if (boltParam.gapY == double.MaxValue)
                {
                    boltParam.gapY = simpleGridY;
                }
                boltParam.gapX = m_paramsHandler.GetDoubleValue(ParamNames.UP_SHEAR_STUD_GAP_X);
                if (boltParam.gapX == double.MaxValue)
                {
                    // An unset X stride follows the angle: gapY 62 at 30 degrees gives 62 × tan
                    // 30° ≈ 35.8, and at 0 degrees it is 0.
                    boltParam.gapX = boltParam.gapY * Math.Tan(angle);
                }
                // Cut length is twice the plate thickness plus 1; for example, thickness 10 gives
                // 21.
                boltParam.cutLength = 2 * m_context.Thickness + 1;

                // The main part is passed as null, so the studs are attached to the inner plate
                // only.
                CreateShearStud(boltParam, m_centerPos, null, m_context.InnerPlate, m_context.TargetComp);
                if (slotEnable == 1)
                {
                    // The argument order puts slotGapY in the X stride with a Y stride of 0 along
                    // topDir, then slotGapX in the X stride with dirGap as the Y stride along
                    // backDir.
                    SlotShearStud(slotGapY, 0, boltParam, topDir, UsageDefine.UP_SLOT_SHEAR_STUD_Y);
                    SlotShearStud(slotGapX, dirGap, boltParam, backDir, UsageDefine.UP_SLOT_SHEAR_STUD_X);
                }
            }
            if (m_paramsHandler.GetIntValue(ParamNames.DOWN_SHEAR_STUD_ENABLED) != 0)
            {
                // Built the same way as the up group except for the usage names and the flipped Z
                // axis.
                BoltParam boltParam = new BoltParam();
                if (m_paramsHandler.GetIntValue(ParamNames.DOWN_SHEAR_STUD_CIRCULAR_ARRAY) == 0)
                {
                    boltParam.shape = BoltGroupShape.BGS_PARALLELOGRAM;
                }
                else
                {
                    boltParam.shape = BoltGroupShape.BGS_CIRCLE;
                }
                boltParam.standard = m_paramsHandler.GetStringValue(ParamNames.DOWN_SHEAR_STUD_STANDARD);
                if (m_paramsHandler.GetIntValue(ParamNames.DOWN_SHEAR_STUD_DIAMETER) == 0)
                {
                    boltParam.diameter = 19;
                }
                else
                {
                    boltParam.diameter = m_paramsHandler.GetDoubleValue(ParamNames.DOWN_SHEAR_STUD_DIAMETER);
                }
                if (m_paramsHandler.GetIntValue(ParamNames.DOWN_SHEAR_STUD_LENGTH) == 0)
                {
                    boltParam.length = 60;
                }
                else
                {
                    boltParam.length = m_paramsHandler.GetDoubleValue(ParamNames.DOWN_SHEAR_STUD_LENGTH);
                }
                boltParam.count = m_paramsHandler.GetIntValue(ParamNames.DOWN_SHEAR_STUD_COUNT);
                boltParam.circularDiameter = m_paramsHandler.GetDoubleValue(ParamNames.DOWN_SHEAR_STUD_CIRCULAR_DIAMETER);
                if (boltParam.circularDiameter == double.MaxValue)
                {
                    boltParam.circularDiameter = simpleGridY;
                }
                boltParam.usage = UsageDefine.DOWN_SHEAR_STUD;
                // Z is -mainDir, so Y = backDir × -mainDir is the up group's Y reversed.
                boltParam.workAxis = new Mat43(backDir, backDir.Cross(-mainDir), -mainDir, Vec3.ZERO);
                boltParam.gapY = m_paramsHandler.GetDoubleValue(ParamNames.DOWN_SHEAR_STUD_GAP_Y);
                if (boltParam.gapY == double.MaxValue)
                {
                    boltParam.gapY = simpleGridY;
                }
                boltParam.gapX = m_paramsHandler.GetDoubleValue(ParamNames.DOWN_SHEAR_STUD_GAP_X);
                if (boltParam.gapX == double.MaxValue)
                {
                    boltParam.gapX = boltParam.gapY * Math.Tan(angle);
                }
                boltParam.cutLength = 2 * m_context.Thickness + 1;

                CreateShearStud(boltParam, m_centerPos, null, m_context.InnerPlate, m_context.TargetComp);
                if (slotEnable == 1)
                {
                    SlotShearStud(slotGapY, 0, boltParam, topDir, UsageDefine.DOWN_SLOT_SHEAR_STUD_Y);
                    SlotShearStud(slotGapX, dirGap, boltParam, backDir, UsageDefine.DOWN_SLOT_SHEAR_STUD_X);
                }
            }
        }

        /// <summary>
        /// Builds one parallelogram group from a parent group. It copies standard, diameter and
        /// length, keeps the parent's Z axis so the slot studs face the same way, and uses axisX as
        /// X. Count and circle diameter are not copied, because the parallelogram branch of
        /// CreateShearStud does not read them.
        /// </summary>
        void SlotShearStud(double gapX, double gapY, BoltParam bolt, Vec3 axisX, string usage)
        {
            if (bolt == null)
            {
                return;
            }
            BoltParam param = new BoltParam();
            param.standard = bolt.standard;
            param.diameter = bolt.diameter;
            param.length = bolt.length;
            param.shape = BoltGroupShape.BGS_PARALLELOGRAM;
            param.usage = usage;
            var axisZ = bolt.workAxis.Z;
            param.workAxis = new Mat43(axisX, axisX.Cross(axisZ), axisZ, Vec3.ZERO);
            param.gapX = gapX;
            param.gapY = gapY;
            param.cutLength = 2 * m_context.Thickness + 1;
            CreateShearStud(param, m_centerPos, null, m_context.InnerPlate, m_context.TargetComp);
        }

        /// <summary>
        /// Returns without change when param or sub is null, or when the component yields no group.
        /// The group is located by two points: p0 at location and p1 200 along the work X axis, so
        /// tempLength only fixes that second point.
        /// </summary>
        private void CreateShearStud(BoltParam param, Vec3 location, PartBase main, PartBase sub, ComponentBase comp)
        {
            if (param == null || sub == null)
            {
                return;
            }
            double tempLength = 200;
            var p0 = new Vec3(location);
            var p1 = p0 + param.workAxis.X * tempLength;
            BoltGroup boltGroup = comp.GetOrCreateBoltGroup(param.usage, main, sub, p0, p1);
            if (boltGroup == null)
            {
                return;
            }
            boltGroup.WorkAxis = param.workAxis;
            boltGroup.Rotation = 0;
            boltGroup.RotationSide = ObjectSide.MIDDLE;
            boltGroup.BoltStandard = param.standard;
            boltGroup.StudLength = param.length;
            boltGroup.BoltSize = param.diameter;
            // Only the branch matching the shape is filled: a circle reads count and diameter, and
            // a parallelogram reads the two strides.
            if (param.shape == BoltGroupShape.BGS_CIRCLE)
            {
                boltGroup.CircleCount = param.count;
                boltGroup.CircleDiameter = param.circularDiameter;
                boltGroup.HeadOffsetX = 0;
            }
            else if (param.shape == BoltGroupShape.BGS_PARALLELOGRAM)
            {
                boltGroup.ArrayStrideX = new double[1] { param.gapX };
                boltGroup.ArrayStrideY = new double[1] { param.gapY };
                // The head offset is half the X stride backward; for example, gapX 35.8 gives
                // -17.9.
                boltGroup.HeadOffsetX = -param.gapX * 0.5;

            }
            boltGroup.Shape = param.shape;
            boltGroup.CutLength = param.cutLength;
            boltGroup.Refresh();
        }
    }
}
