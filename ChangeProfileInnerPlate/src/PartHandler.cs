/*
 * Builds the inner plate and its attached flat bars, pads and cutters inside a profile section at
 * the component's control point. It then publishes the corner points, center, plate thickness and
 * plate to the shared context for the hole step. Execute runs ParseProps to find the four inner
 * corners and then creates the inner plate; only if that succeeds are the 9x25 bars, the pads and
 * the 25x50 bars added. The bars and pads read the thickness and inner plate that CreateInnerPlate
 * stores in the context, so that call must come first. Every part is described by a BeamParam
 * carrying its end points, work axis, profile string and usage.
 */
using IxmeNia.Geometry;
using IxmeNia.STC.Object3D;
using IxmeNia.STC.Plugins;
using IxmeNia.Util;
using System;
using System.Linq;

namespace ChangeProfileInnerPlate
{
    /// <summary>
    /// End points, work axis and labels for one part, passed to Utils.CreateBeam or
    /// Utils.CreateBeamCutter.
    /// </summary>
    public class BeamParam
    {
        public string profile;
        public Vec3 pos0;
        public Vec3 pos1;
        public Mat43 workAxis;
        public string usage; 
        public int level;
        public string userProp1;
        public string makerName;
    }
    /// <summary>
    /// Placement of a flat bar relative to two corner points, consumed by CreateFB: offsetX trims
    /// both ends, while offsetY and offsetZ shift the whole bar.
    /// </summary>
    public class FbParam
    {
        public double offsetX;
        public double offsetY;
        public double offsetZ;
        public string profile;
        public int level;
        public string userProp1;
        public string makerName;
    }
    public class PartHandler
    {
        private ComponentInstanceContext m_context;
        private ParamsHandler m_paramsHandler;
        /// <summary>
        /// Filled from PARAM_USER_PROP1 and copied into each created part's userProp1.
        /// </summary>
        private string m_userProp = string.Empty;
        private DetailComponent m_comp;
        private BeamPlanes mainPlanes;
        private IxmeNia.Geometry.Plane m_ctrlPlane;
        /// <summary>
        /// Index 0 is the top corner and index 1 the bottom corner on the back web, at the control
        /// plane; frontPoints has the same layout for the front web.
        /// </summary>
        private Vec3[] backPoints;
        private Vec3[] frontPoints;
        public PartHandler(ComponentInstanceContext context, ParamsHandler paramsHandler)
        {
            m_context = context;
            m_paramsHandler = paramsHandler;
        }
        /// <summary>
        /// 构建组件
        /// </summary>
        public bool Execute()
        {
            m_comp = m_context.TargetComp;
            if (!ParseProps())
                return false;
            Vec3 dirWeb = -mainPlanes.BackBound.Normal.Normalize();
            Vec3 dirFlange = -mainPlanes.TopBound.Normal.Normalize();
            //创建内板
            if (!CreateInnerPlate(dirWeb))
                return false;
            //创建9X25扁钢板件
            CreateFB9X25(dirWeb);
            //创建垫板
            var padWidth = m_paramsHandler.GetDoubleValue(ParamNames.PARAM_DF_MIN) - m_context.Thickness;
            // padWidth is PARAM_DF_MIN minus the plate thickness and picks the pad grade with a
            // 1e-6 tolerance. Above 0 up to 4.5 gives 4.5, above 4.5 up to 6 gives 6, and above 6
            // gives 9. A value of 0 or less leaves 0, so CreatePad makes nothing. For example, 16
            // minus 12 is 4, which gives grade 4.5.
            double padGrade = 0;
            if (padWidth > 0.000001 && padWidth - 4.5 <= 0.000001)
                padGrade = 4.5;
            else if (padWidth - 6 <= 0.000001 && padWidth - 4.5 > 0.000001)
                padGrade = 6.0;
            else if (padWidth - 6 > 0.000001)
                padGrade = 9;

            // The grade is also passed to CreateFB25X50, which adds it to those bars' offset along
            // the main line.
            CreatePad(dirFlange, padGrade, padWidth);
            //创建25X50扁钢
            CreateFB25X50(dirFlange, padGrade);
            // The hole step reads these corners, so it works from the same points used here.
            m_context.BackPoints = backPoints;
            m_context.FrontPoints = frontPoints;
            return true;
        }
        private bool ParseProps()
        {
            mainPlanes = m_context.MainPlanes;
            // Returns false when the component has no control points, because every position
            // derives from the first one.
            var ctrlPoints = m_comp.CtrlPoints;
            if (ctrlPoints == null || ctrlPoints.Length < 1)
                return false;
            Vec3 ctrlPos = m_comp.CtrlPoints.First().WorldPos;
            // The plane is built before the optional flip below, so its normal follows the
            // unflipped main line while every later work axis and offset uses the flipped one.
            m_ctrlPlane = new IxmeNia.Geometry.Plane(ctrlPos, m_context.MainLine);
            m_userProp = m_paramsHandler.GetStringValue(ParamNames.PARAM_USER_PROP1);
            int changeDir = m_paramsHandler.GetIntValue(ParamNames.PARAM_CHANGE_DIR);
            if (changeDir == 1)
                m_context.MainLine = -m_context.MainLine;
            backPoints = new Vec3[2];
            // Each corner is where the control plane meets a flange inner face and a web inner
            // face.
            backPoints[0] = m_ctrlPlane.Intersect(mainPlanes.TopFlangeInside, mainPlanes.BackWebInside);
            backPoints[1] = m_ctrlPlane.Intersect(mainPlanes.BottomFlangeInside, mainPlanes.BackWebInside);
            frontPoints = new Vec3[2];
            frontPoints[0] = m_ctrlPlane.Intersect(mainPlanes.TopFlangeInside, mainPlanes.FrontWebInside);
            frontPoints[1] = m_ctrlPlane.Intersect(mainPlanes.BottomFlangeInside, mainPlanes.FrontWebInside);
            var backCenter = backPoints[0] / 2 + backPoints[1] / 2;
            var frontCenter = frontPoints[0] / 2 + frontPoints[1] / 2;
            // The center is the average of the four corners.
            m_context.CenterPoints = backCenter / 2 + frontCenter / 2;
            return true;
        }
        #region 内板
        /// <summary>
        /// Returns false, which stops Execute, when the props object is missing, when the clear
        /// depth minus twice the molten pool width is under 0.0001, or when the plate is not
        /// created.
        /// </summary>
        private bool CreateInnerPlate(Vec3 dir)
        {
            PlateProperties m_props = new PlateProperties();
            if (!ParseParam(m_props, ParamNames.PARAM_INNER_PROPS))
                return false;
            double gap = m_paramsHandler.GetDoubleValue(ParamNames.PARAM_WEB_GAP);

            BeamParam param = new BeamParam();
            // The ends sit at mid-depth on each web; pos0 moves gap along dir and pos1 moves gap
            // against it.
            param.pos0 = backPoints[0] / 2 + backPoints[1] / 2;
            param.pos0.MoveThis(dir, gap);
            param.pos1 = frontPoints[0] / 2 + frontPoints[1] / 2;
            param.pos1.MoveThis(-dir, gap);
            var width = m_paramsHandler.GetDoubleValue(ParamNames.PARAM_MOLTEN_POOL_WIDTH);
            var dist = backPoints[0].Dist(backPoints[1]);
            var useDist = dist - 2 * width;
            if (useDist < 0.0001)
                return false;
            // For example, a clear depth of 400, pool width 10 and thickness 12 give useDist 380
            // and profile "PL12*380".
            param.profile = "PL" + m_props.Thickness.ToString() + "*" + useDist.ToString();
            param.workAxis = new Mat43(-dir, -dir.Cross(m_context.MainLine), m_context.MainLine, Vec3.ZERO);
            param.usage = UsageDefine.INNER_PLATE;
            param.level = 200;
            param.makerName = "1";
            param.userProp1 = m_userProp;
            Utils.CreateBeam(param, m_props, m_comp, out SteelBeam innerPlate);
            if (innerPlate == null)
                return false;
            // Corner cutters are added only when this value is 0; the web cutters are always
            // added.
            int useCornerCut = m_paramsHandler.GetIntValue(ParamNames.PARAM_CORNER_CUTTER_ENABLED);
            //创建角撑切割板
            if (useCornerCut == 0)
                CreateCornerCutter(innerPlate, dir, m_props.Thickness);
            CreateWebCutter(innerPlate, dir, m_props.Thickness,dist);
            Utils.CreatePolyWeld(m_context.MainPart, innerPlate, m_comp,UsageDefine.INNER_PLATE_WELD);
            // The thickness and plate are stored after the cutters and weld; each part created
            // later in Execute reads them from the context.
            m_context.Thickness = m_props.Thickness;
            m_context.InnerPlate = innerPlate;
            return true;
        }
        private bool CreateFB9X25(Vec3 dir)
        {
            double girth = 9;
            double width = 25;
            // Each bar runs along a web inner face, trimmed 50 from each corner, shifted 12.5
            // (half the 25 width) along dir for the back web and against it for the front, and
            // shifted one plate thickness along the main line.
            string profile = "FB" + girth.ToString() + "*" + width.ToString();
            PlateProperties m_props = new PlateProperties();
            if (!ParseParam(m_props, ParamNames.PARAM_FB9X25_PROPS))
                return false;
            Vec3 y = m_context.MainLine;
            FbParam param = new FbParam();
            param.offsetX = 50;
            param.offsetY = width / 2;
            param.offsetZ = m_context.Thickness;
            param.profile = profile;
            param.level = 30;
            param.makerName = "1";
            param.userProp1 = m_userProp;

            CreateFB(backPoints, dir, y, param, UsageDefine.FB9X25 + "_1", UsageDefine.FB9X25_WELD + "_1", m_props);
            CreateFB(frontPoints, -dir, y, param, UsageDefine.FB9X25 + "_2", UsageDefine.FB9X25_WELD + "_2", m_props);
            return true;
        }
        private bool CreatePad(Vec3 dir, double thickness, double d)
        {
            if (thickness < 0.001)
                return false;
            double padWidth = 25;
            string profile = "FB" + thickness.ToString() + "*" + padWidth.ToString();
            PlateProperties m_props = new PlateProperties();
            if (!ParseParam(m_props, ParamNames.PARAM_PAD_PROPS))
                return false;
            // An empty prefix is replaced by one picked from d, using the same 4.5 and 6 bounds as
            // the pad grade in Execute.
            if (m_props.NoPrefix == string.Empty)
            {
                if (d - 4.5 <= 0.000001)
                    m_props.NoPrefix = "FAD";
                else if (d - 6 <= 0.000001 && d - 4.5 > 0.000001)
                    m_props.NoPrefix = "FAE";
                else m_props.NoPrefix = "FAF";

            }
            Vec3 y = m_context.MainLine;
            var offsetY = m_paramsHandler.GetDoubleValue(ParamNames.PARAM_MOLTEN_POOL_WIDTH);
            FbParam param = new FbParam();
            param.offsetX = 0;
            // Pads lie along the top and bottom inner flange faces without end trimming, shifted
            // 12.5 plus the molten pool width along dir or against it, and one plate thickness
            // along the main line.
            param.offsetY = padWidth / 2 + offsetY;
            param.offsetZ = m_context.Thickness;
            param.profile = profile;
            param.level = 150;
            param.makerName = "1";
            param.userProp1 = m_userProp;
            Vec3[] backList = new Vec3[2] { backPoints[0], frontPoints[0] };
            Vec3[] frontList = new Vec3[2] { backPoints[1], frontPoints[1] };
            CreateFB(backList, dir, y, param, UsageDefine.PAD + "_1", UsageDefine.PAD_WELD + "_1", m_props);
            CreateFB(frontList, -dir, y, param, UsageDefine.PAD + "_2", UsageDefine.PAD_WELD + "_2", m_props);
            return true;
        }
        private bool CreateFB25X50(Vec3 dir, double thickness)
        {
            double girth = 25;
            double width = 50;
            string profile = "FB" + girth.ToString() + "*" + width.ToString();
            
            PlateProperties m_props = new PlateProperties();
            if (!ParseParam(m_props, ParamNames.PARAM_FB25X50_PROPS))
                return false;
            Vec3 y = m_context.MainLine;
            FbParam param = new FbParam();
            param.offsetX = 0;
            param.offsetY = width / 2;
            // Bars _1 and _2 sit one plate thickness plus the pad grade along the main line.
            param.offsetZ = m_context.Thickness + thickness;
            param.profile = profile;
            param.level = 8;
            param.makerName = "1";
            param.userProp1 = m_userProp;
            var backList = new Vec3[2] { backPoints[0], frontPoints[0] };
            var frontList = new Vec3[2] { backPoints[1], frontPoints[1] };
            CreateFB(backList, dir, y, param, UsageDefine.FB25X50 + "_1", UsageDefine.FB25X50_WELD + "_1", m_props);
            CreateFB(frontList, -dir, y, param, UsageDefine.FB25X50 + "_2", UsageDefine.FB25X50_WELD + "_2", m_props);

            // Bars _3 and _4 use the same corners with z reversed and no offset, so they lie on
            // the other side of the control plane.
            param.offsetZ = 0;
            var frontTopBeam = CreateFB(backList, dir, -y, param, UsageDefine.FB25X50 + "_3", UsageDefine.FB25X50_WELD + "_3", m_props);
            var backTopBeam = CreateFB(frontList, -dir, -y, param, UsageDefine.FB25X50 + "_4", UsageDefine.FB25X50_WELD + "_4", m_props);
            // If either bar is missing, the prefixes are skipped but the method still reports
            // success.
            if (frontTopBeam == null || backTopBeam == null)
                return true;
            var leftNumberPrefix = m_paramsHandler.GetStringValue(ParamNames.LEFT_UP_FB_NUMBER);
            var rightNumberPrefix = m_paramsHandler.GetStringValue(ParamNames.RIGHT_UP_FB_NUMBER);
            // When dir points against the component's world Z, the left and right prefixes trade
            // places; an empty prefix leaves its bar unchanged.
            if (dir.Dot(m_context.TargetComp.WorldMatrix.Z) < -0.000001)
                Utils.SwapVar(ref leftNumberPrefix, ref rightNumberPrefix);
            if (leftNumberPrefix != string.Empty)
            {
                frontTopBeam.NumberPrefix = leftNumberPrefix;
                frontTopBeam.Refresh();
            }
            if (rightNumberPrefix != string.Empty)
            {
                backTopBeam.NumberPrefix = rightNumberPrefix;
                backTopBeam.Refresh();
            }
            return true;
        }
        /// <summary>
        /// Trims both ends by offsetX along the line from points[0] to points[1], then shifts the
        /// bar by offsetY along y and offsetZ along z. It welds the result to the context inner
        /// plate; corners 400 apart with offsetX 50 give a bar 300 long. Returns null for fewer
        /// than two points.
        /// </summary>
        private SteelBeam CreateFB(Vec3[] points, Vec3 y, Vec3 z, FbParam fb, string usgae, string weldUsage, PlateProperties props)
        {
            if (points == null || points.Length < 2 || fb == null)
                return null;
            Vec3 x = (points[1] - points[0]).Normalize();
            BeamParam param = new BeamParam();
            param.pos0 = points[0].Move(x, fb.offsetX);
            param.pos0.MoveThis(y, fb.offsetY);
            param.pos0.MoveThis(z, fb.offsetZ);
            param.pos1 = points[1].Move(x, -fb.offsetX);
            param.pos1.MoveThis(y, fb.offsetY);
            param.pos1.MoveThis(z, fb.offsetZ);
            param.profile = fb.profile;
            // X runs along the bar and Z along the passed z, with Y their cross product.
            param.workAxis = new Mat43(x, x.Cross(z), z, Vec3.ZERO);
            param.usage = usgae;
            param.level = fb.level;
            param.userProp1 = fb.userProp1;
            param.makerName = fb.makerName;
            Utils.CreateBeam(param, props, m_comp, out SteelBeam pad);
            Utils.CreateAutoWeld(m_context.InnerPlate, pad, m_comp, weldUsage);
            return pad;
        }
        #endregion
        //创建角撑切割板
        private void CreateCornerCutter(SteelBeam part, Vec3 dir, double thickness)
        {
            if (part == null)
                return;
            double girth = 13.0;
            double width = 26.0;
            double offsetY = 0.1;
            string profile = "PL" + girth.ToString() + "*" + width.ToString();
            Vec3 yVal = m_context.MainLine;
            for (int ix = 0; ix < 2; ++ix)
            {
                // (ix + 1) % 2 picks the opposite corner: 0 points at 1, and 1 points at 0.
                Vec3 xVal = (backPoints[(ix + 1) % 2] - backPoints[ix]).Normalize();
                BeamParam param = new BeamParam();
                param.pos0 = backPoints[ix].Move(xVal, width / 2);
                param.pos0.MoveThis(yVal, -offsetY);
                param.pos1 = param.pos0.Move(yVal, 2 * offsetY + thickness);
                param.profile = profile;
                param.workAxis = new Mat43(yVal, yVal.Cross(dir), dir, Vec3.ZERO);
                Utils.CreateBeamCutter(part, param, m_comp);
            }
            for (int ix = 0; ix < 2; ++ix)
            {
                Vec3 xVal = (frontPoints[(ix + 1) % 2] - frontPoints[ix]).Normalize();
                BeamParam param = new BeamParam();
                param.pos0 = frontPoints[ix].Move(xVal, width / 2);
                param.pos0.MoveThis(yVal, -offsetY);
                param.pos1 = param.pos0.Move(yVal, 2 * offsetY + thickness);
                param.profile = profile;
                param.workAxis = new Mat43(yVal, yVal.Cross(-dir), -dir, Vec3.ZERO);
                Utils.CreateBeamCutter(part, param, m_comp);
            }
        }
        /// <summary>
        /// Cuts one 40 wide band at mid-depth near each web, with a length of flangeDist minus 100;
        /// e.g. a depth of 400 gives profile "PL40*300".
        /// </summary>
        private void CreateWebCutter(SteelBeam part, Vec3 dir, double thickness, double flangeDist)
        {
            if (part == null)
                return;
            double girth = 40.0;
            double width = flangeDist - 100;
            double offsetY = 0.1;
            string profile = "PL" + girth.ToString() + "*" + width.ToString();
            Vec3 yVal = m_context.MainLine;
            double gap = 5;
            BeamParam param01 = new BeamParam();
            param01.pos0 = backPoints[0] / 2 + backPoints[1] / 2;
            // The back cutter moves 5 minus 40, i.e. 35 against dir, and the front one moves 35
            // along dir.
            param01.pos0.MoveThis(dir, gap - girth);
            param01.pos0.MoveThis(yVal, -offsetY);
            param01.pos1 = param01.pos0.Move(yVal, 2 * offsetY + thickness);
            param01.profile = profile;
            param01.workAxis = new Mat43(yVal, yVal.Cross(dir), dir, Vec3.ZERO);
            Utils.CreateBeamCutter(part, param01, m_comp);

            BeamParam param02 = new BeamParam();
            param02.pos0 = frontPoints[0] / 2 + frontPoints[1] / 2;
            param02.pos0.MoveThis(dir, girth - gap);
            param02.pos0.MoveThis(yVal, -offsetY);
            param02.pos1 = param02.pos0.Move(yVal, 2 * offsetY + thickness);
            param02.profile = profile;
            param02.workAxis = new Mat43(yVal, yVal.Cross(-dir), -dir, Vec3.ZERO);
            Utils.CreateBeamCutter(part, param02, m_comp);
        }
        #region toolkit
        /// <summary>
        /// Copies the DObject stored under paramName into the given properties and returns false
        /// when none is stored.
        /// </summary>
        private bool ParseParam(PartProperties m_props, string paramName)
        {
            DObject dObj = m_paramsHandler.GetDObjectValue(paramName);
            if (dObj == null)
                return false;
            m_props.SetProps(dObj);
            return true;
        }
        #endregion
    }
}
