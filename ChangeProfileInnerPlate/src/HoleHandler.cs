/*
 * Cuts a slotted grout hole and places bolt-hole groups in the inner plate that
 * PartHandler.Execute stores in the shared ComponentInstanceContext. It reads that plate's center
 * point, corner points, thickness and main line from the same context. Execute places the air-hole
 * group at the unshifted center, then shifts the center by the web and flange offsets, builds the
 * grout cut and grout bolt hole there, and writes the shifted center back to the context. Both
 * hole kinds fill a BoltParam and go through CreateHole, which maps it onto a bolt group fetched
 * by usage string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IxmeNia.Geometry;
using IxmeNia.STC.Object3D;
using static IxmeNia.STC.Define;
using IxmeNia.STC.Plugins;

namespace ChangeProfileInnerPlate
{
    /// <summary>
    /// Settings handed from the hole handlers to CreateHole; gapX and gapY become single-entry
    /// array strides, and holeX and holeY are copied to the bolt group's HoleX and HoleY.
    /// </summary>
    public class BoltParam
    {
        public string usage = string.Empty;
        public IxmeNia.STC.Define.BoltGroupShape shape;
        public int count;
        public double circularDiameter;
        public double gapX;
        public double gapY;
        public string standard;
        public double diameter;
        public double length;
        public Mat43 workAxis;
        public double cutLength;
        public double holeX;
        public double holeY;
    }
    public class HoleHandler
    {
        private ComponentInstanceContext m_context;
        private ParamsHandler m_paramsHandler;
        private SteelBeam m_innerPlate;
        /// <summary>
        /// Replaced by the context center in ParseProps and then shifted in Execute, so the grout
        /// hole sees the shifted point.
        /// </summary>
        private Vec3 m_centerPos = Vec3.ZERO;
        private BeamPlanes mainPlanes;
        /// <summary>
        /// Plane through the component's first control point with the main line as normal; the
        /// grout cutter's two bounding faces are derived from it.
        /// </summary>
        private IxmeNia.Geometry.Plane m_ctrlPlane;
        
        public HoleHandler(ComponentInstanceContext context, ParamsHandler paramsHandler)
        {
            m_context = context;
            m_paramsHandler = paramsHandler;
        }
        public void Execute()
        {
            if (!ParseProps())
                return;
            double wOffset = m_paramsHandler.GetDoubleValue(ParamNames.GROUT_HOLE_WEB_OFFSET);
            double fOffset = m_paramsHandler.GetDoubleValue(ParamNames.GROUT_HOLE_FLANGE_OFFSET);
            // Both directions point opposite to the back and top bound normals and are unit
            // length, so the offsets below are in model units.
            Vec3 dirWeb = -mainPlanes.BackBound.Normal.Normalize();
            Vec3 dirFlange = -mainPlanes.TopBound.Normal.Normalize();
            // The air holes use the center before the offsets are applied; moving this call below
            // the two MoveThis lines would shift them as well.
            HandlerAirHole(dirWeb, m_centerPos);
            m_centerPos.MoveThis(dirWeb, wOffset);
            m_centerPos.MoveThis(dirFlange, fOffset);
            HandlerGroutHole(dirFlange, dirWeb);
            // Later readers of CenterPoints get the offset grout center, not the section center.
            m_context.CenterPoints = m_centerPos;
        }
        /// <summary>
        /// Returns false, and Execute does nothing, when no inner plate is in the context;
        /// CtrlPoints.First() throws if the component has no control points.
        /// </summary>
        private bool ParseProps()
        {
            m_innerPlate = m_context.InnerPlate;
            if (m_innerPlate == null)
                return false;
            m_centerPos = m_context.CenterPoints;
            mainPlanes = m_context.MainPlanes;
            Vec3 ctrlPos = m_context.TargetComp.CtrlPoints.First().WorldPos;
            m_ctrlPlane = new IxmeNia.Geometry.Plane(ctrlPos, m_context.MainLine);
            return true;
        }
        /// <summary>
        /// majorDir is the flange direction and minorDir the web direction, as passed from Execute.
        /// </summary>
        private void HandlerGroutHole(Vec3 majorDir, Vec3 minorDir)
        {
            double majorDim = m_paramsHandler.GetDoubleValue(ParamNames.PARAM_HOLE_MAJOR_AXIS);
            double minorDim = m_paramsHandler.GetDoubleValue(ParamNames.PARAM_HOLE_MINOR_AXIS);
            int useCutHole = m_paramsHandler.GetIntValue(ParamNames.PARAM_GROUT_USE_CUT_HOLE);
            // Any value other than 1 builds the slot cut; 1 skips it.
            if (useCutHole != 1)
            {
                IxmeNia.Geometry.Plane plane0 = new IxmeNia.Geometry.Plane(m_centerPos, majorDir);
                IxmeNia.Geometry.Plane plane1 = new IxmeNia.Geometry.Plane(m_centerPos, minorDir);
                // The four planes bound a majorDim by minorDim rectangle centred on the grout
                // point, e.g. 60 by 30 gives faces at ±30 along majorDir and ±15 along minorDir.
                var clipPlanes = new List<IxmeNia.Geometry.Plane>();
                clipPlanes.Add(plane0.Move(majorDim / 2.0));
                clipPlanes.Add(plane1.Move(minorDim / 2.0));
                clipPlanes.Add(plane0.Move(-majorDim / 2.0));
                clipPlanes.Add(plane1.Move(-minorDim / 2.0));
                double gap = 1.0;
                // One face sits 1 behind the control plane and the other thickness plus 1 beyond
                // it, so the cut passes fully through a plate lying between the control plane and
                // one thickness along the main line.
                var cutter = m_context.TargetComp.CreatePlateCutter(
                    m_innerPlate, m_ctrlPlane.Invert().Move(gap), m_ctrlPlane.Move(m_context.Thickness + gap), clipPlanes.ToArray(), true);
                if (cutter != null)
                    SetChamfer(CornerCutType.ROUND, minorDim / 2, minorDim / 2, cutter);
            }
            // The grout bolt hole is added only when this value is 0.
            int numberGroutBoltHoles = m_paramsHandler.GetIntValue(ParamNames.PARAM_GROUT_USE_BOLT_HOLE);
            if (numberGroutBoltHoles == 0)
            {
                BoltParam boltParam = new BoltParam();
                var boltSize = m_paramsHandler.GetDoubleValue(ParamNames.PARAM_GROUT_HOLE_SIZE);
                // double.MaxValue is treated as unset and falls back to the smaller slot
                // dimension, e.g. min(30, 60) = 30.
                if (boltSize == double.MaxValue)
                    boltSize = Math.Min(minorDim, majorDim);
                if (boltSize < 0.001)
                    return;
                boltParam.diameter = boltSize;
                boltParam.workAxis = new Mat43(majorDir, majorDir.Cross(m_context.MainLine), m_context.MainLine, Vec3.ZERO);
                boltParam.standard = "A";
                // With majorDim 60 and a size of 30, holeX is 30.
                boltParam.holeX = majorDim - boltSize;
                boltParam.holeY = 0;
                // Cut length is twice the plate thickness plus 1, the same rule the air hole uses.
                boltParam.cutLength = 2 * m_context.Thickness + 1.0;
                boltParam.gapX = 0;
                boltParam.gapY = 0;
                boltParam.usage = UsageDefine.GROUT_HOLE;
                CreateHole(boltParam, m_centerPos, null, m_innerPlate, m_context.TargetComp);
            }


        }
        /// <summary>
        /// Places a hole group whose strides are the inner clear spans minus edge gaps; returns
        /// with no hole if the size or either stride is under 0.001.
        /// </summary>
        private void HandlerAirHole(Vec3 webDir, Vec3 point)
        {
            double ventSize = m_paramsHandler.GetDoubleValue(ParamNames.PARAM_AIR_HOLE_SIZE);
            if (ventSize < 0.001)
                return;
            Vec3[] secondBackPoints = m_context.BackPoints;
            Vec3[] secondFrontPoints =m_context.FrontPoints;

            // Distance between the top and bottom inner corners on the back web, the clear depth;
            // e.g. 400 with a flange gap of 50 gives gapY 300.
            double backDist = secondBackPoints[0].Dist(secondBackPoints[1]);
            var backgap = m_paramsHandler.GetDoubleValue(ParamNames.PARAM_AIR_HOLE_FLANGE_GAP);
            var gapY = backDist - 2 * backgap;
            if (gapY < 0.001)
                return;

            // Distance from the back to the front top corner, the clear width between the webs.
            double frontDist = secondBackPoints[0].Dist(secondFrontPoints[0]);
            var frontgap = m_paramsHandler.GetDoubleValue(ParamNames.PARAM_AIR_HOLE_WEB_GAP);
            var gapX = frontDist - 2 * frontgap;
            if (gapX < 0.001)
                return;

            BoltParam param = new BoltParam();
            param.diameter = ventSize;
            param.workAxis = new Mat43(webDir, webDir.Cross(m_context.MainLine), m_context.MainLine, Vec3.ZERO);
            param.standard = "C";
            param.holeX = 0;
            param.holeY = 0;
            param.cutLength = 2 * m_context.Thickness + 1.0;
            param.gapX = gapX;
            param.gapY = gapY;
            param.usage = UsageDefine.AIR_HOLE;
            CreateHole(param, point, null, m_innerPlate, m_context.TargetComp);
        }
        /// <summary>
        /// 创建螺栓孔
        /// </summary>
        private void CreateHole(BoltParam param, Vec3 location, PartBase main, PartBase sub, ComponentBase comp)
        {
            // main is null in both calls here; sub must be set and the diameter at least 0.0001.
            if (param == null || sub == null)
                return;
            if (param.diameter < 0.0001)
                return;
            double offset = 200;
            Vec3 orig = new Vec3(location);
            // dest lies 200 from the location along the work axis X.
            Vec3 dest = orig + param.workAxis.X * offset;
            // Returns without changes if no group comes back for this usage.
            var bolts = comp.GetOrCreateBoltHoles(param.usage, main, sub, orig, dest);
            if (bolts == null)
                return;
            bolts.WorkAxis = param.workAxis;
            bolts.Rotation = 0;
            bolts.RotationSide = ObjectSide.BETA;
            bolts.BoltStandard = param.standard;
            bolts.BoltSize = param.diameter;
            bolts.HoleX = param.holeX;
            bolts.HoleY = param.holeY;
            bolts.HoleType = BoltHoleType.NORMAL;
            bolts.ArrayStrideX = new double[] { param.gapX };
            bolts.ArrayStrideY = new double[] { param.gapY };
            // Negated half of the X stride; it is 0 for the grout hole, whose gapX is 0.
            bolts.HeadOffsetX = -param.gapX / 2;
            bolts.CutLength = param.cutLength;
            bolts.Refresh();
        }
        /// <summary>
        /// Applies the same corner cut to every chamfer control point of the part, flushing the
        /// point and then the part after each change.
        /// </summary>
        private void SetChamfer(CornerCutType type, double lenX, double lenY, PartBase retPlate)
        {
            if (retPlate == null)
                return;
            foreach (var cp in retPlate.CtrlPoints)
            {
                if (cp is ChamferCtrlPoint ccp)
                {
                    ccp.CutX = lenX;
                    ccp.CutY = lenY;
                    ccp.CutType = type;
                    ccp.Flush();
                    retPlate.Flush();
                }
            }
        }
    }
}
