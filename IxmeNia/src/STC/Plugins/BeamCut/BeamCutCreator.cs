/*
 * Cuts a secondary beam where it meets a main member and adds weld backing bars to it. Execute
 * works out the secondary beam's flange, inside, front, back and end planes into a SubPart. It
 * fills unset ParamData values, marked by double.MaxValue, with defaults and then asks the
 * component for plate cutters: shaped flange cuts, flange gap strips and a web gap cut, chosen by
 * the connection type. Backing bars and an optional poly weld follow. The helpers read the
 * object's properties rather than arguments, so the plane setup must run before any cut or bar
 * step.
 */
using IxmeNia.Geometry;
using IxmeNia.STC.Object3D;
using IxmeNia.UI.Component.BeamCutPage;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace IxmeNia.STC.Plugins.BeamCut
{
    /// <summary>
    /// Each instance works on one main/sub pair; Execute writes defaults back into the shared
    /// ParamData and adds parts and cutters through Comp.
    /// </summary>
    public class BeamCutCreator
    {
        /// <summary>
        /// Usage prefixes; the sub beam's Id is appended to each, so the top and bottom bar of
        /// every secondary beam get different keys for GetOrCreateSteelBeam.
        /// </summary>
        private static readonly string USAGE_TOP_BACKING = "top_backing";
        private static readonly string USAGE_BOTTOM_BACKING = "bottom_backing";

        /// <summary>
        /// Stores the inputs without checking them; Execute returns false if Main, Sub or Comp is
        /// null. IsBarAlignColumn starts false and must be set before Execute to have any effect.
        /// </summary>
        public BeamCutCreator(Beam main, Beam sub, ComponentBase comp, ParamData paramData)
        {
            Main = main;
            Sub = sub;
            Comp = comp;
            Param = paramData;

            m_subPart = new SubPart();
            IsBarAlignColumn = false;
        }
        /// <summary>
        /// Same as the Beam overload but accepts any PartBase as the main member.
        /// </summary>
        public BeamCutCreator(PartBase main, Beam sub, ComponentBase comp, ParamData paramData)
        {
            Main = main;
            Sub = sub;
            Comp = comp;
            Param = paramData;

            m_subPart = new SubPart();
            IsBarAlignColumn = false;
        }


        private PartBase Main { get; set; }
        private Beam Sub { get; set; }
        private ComponentBase Comp { get; set; }
        private ParamData Param { get; set; }
        /// <summary>
        /// Extra length by which the cut bodies reach past the cut reference plane. It is set from
        /// the distance of the near point to CutRefPl, or fixed at 10 in the overload that takes a
        /// main reference plane.
        /// </summary>
        private double PrecisionDelta { get; set; }
        /// <summary>
        /// Larger of the sub profile's shape height and width; half of it sets the half-thickness
        /// of the gap cutters.
        /// </summary>
        private double SubMaxWH { get; set; }

        private BeamPlanes MainPlanes { get; set; }
        /// <summary>
        /// Holds the derived planes of the secondary beam; InitMainSubPlane and InitSubRefPlane (or
        /// the second Execute) fill it, and the cut and bar methods read it.
        /// </summary>
        private readonly SubPart m_subPart;

        /// <summary>
        /// When true and the main reference plane is parallel to CutRefPl, unset backing offsets
        /// become the distance to the main face, so the bars line up with it; otherwise they
        /// default to 0.
        /// </summary>
        public bool IsBarAlignColumn { get; set; }
        /// <summary>
        /// Unit direction of the secondary beam, pointing away from the main member's axis in the
        /// first Execute, or agreeing with mainRefPl's normal in the second.
        /// </summary>
        private Vec3 SubLine { get; set; }
        /// <summary>
        /// Face of the main member that the secondary beam meets; backing bar directions are
        /// derived from its normal.
        /// </summary>
        private Plane MainRefPlane { get; set; }
        private Plane MainFrontWeb { get; set; }
        private Plane MainBackWeb { get; set; }
        /// <summary>
        /// Midplane between the main member's front and back web planes, or between its top and
        /// bottom bounds when the sub runs along the web midplane; it only decides which sub
        /// control point is the near one.
        /// </summary>
        private Plane MainFrontBackWebCentre { get; set; }

        private BeamPlanes SubPlanes { get; set; }

        /// <summary>
        /// Runs the full sequence with the main member's planes derived from Main. Order matters:
        /// InitMainSubPlane sets the near/far points and end planes, InitSubRefPlane sets the
        /// flange planes, AdaptiveWidth reads those planes, and AdaptivePrecisionDelta needs
        /// CutRefPl. ParseSubDir sets SubLine and MainRefPlane before any cut uses them. Returns
        /// false on any missing input or plane. It also returns false when the backing bar section
        /// is under 0.0001 in width or thickness, after the cuts have been made.
        /// </summary>
        public bool Execute(Plane cutRefPl = null)
        {
            if (null == Main || null == Sub || null == Comp)
                return false;

            MainPlanes = BeamPlanes.CreateFromBeam(Main);
            if (null == MainPlanes)
                return false;
            SubPlanes = BeamPlanes.CreateFromBeam(Sub);
            if (null == SubPlanes)
                return false;
            if (!InitMainSubPlane())
                return false;
            if (!InitSubRefPlane())
                return false;

            // Without an explicit plane the cut reference is built from the near end plane.
            m_subPart.CutRefPl = null == cutRefPl ? new Plane(m_subPart.NearPl) : new Plane(cutRefPl);//初始化切割面的参考面依据近端面
            AdaptiveWidth();
            AdaptiveRadius();
            AdaptiveTopBtmInput();
            AdaptivePrecisionDelta();
            ParseSubDir();


            // Connection type: 2 skips every cut, 5 skips only the top flange cut, 4 skips only
            // the bottom flange cut, and any other value makes all three cuts.
            int selectTopBtmFlangePrepared = Param.m_selectTopBtmFlangePrepared;
            switch (selectTopBtmFlangePrepared)
            {
                case 2://封板(支座板)
                    break;
                case 5://F索具连接
                    break;
                default:
                    CreateTopCut();
                    break;
            }

            switch (selectTopBtmFlangePrepared)
            {
                case 2://封板(支座板)
                    break;
                case 4://销钉连接
                    break;
                default:
                    CreateBtmCut();
                    break;
            }

            if (selectTopBtmFlangePrepared != 2)
                CreateWebCut();

            // Cuts already created stay in place when this check fails; only the bars are skipped
            // and false is returned.
            double thickness = Param.m_weldBackingBar.Thickness;
            double width = Param.m_weldBackingBar.Width;
            if (width < 0.0001 || thickness < 0.0001)
                return false;
            // Orders the section so thickness is the smaller side; e.g. width 6 and thickness 25
            // become thickness 6 and width 25, and both go into the profile name.
            if (thickness > width)
                SwapVar(ref thickness, ref width);

            CreateTopWeldBackingBar(width, thickness);
            CreateBtmWeldBackingBar(width, thickness);
            return true;
        }
        /// <summary>
        /// For a caller that already knows the main face and the top direction. mainRefPl replaces
        /// InitMainSubPlane and ParseSubDir, so MainPlanes stays unset and only Main's WorldMatrix
        /// is read later. Near and far follow control point order unless SubLine opposes the plane
        /// normal; in that case the end planes, the end points and SubLine are all reversed
        /// together.
        /// </summary>
        public bool Execute(Plane mainRefPl, Vec3 topRefDir, Plane cutRefPl = null)
        {
            if (null == Main || null == Sub || null == Comp)
                return false;
            SubPlanes = BeamPlanes.CreateFromBeam(Sub);
            if (null == SubPlanes)
                return false;
            SubLine = (Sub.CtrlPoints[1].WorldPos - Sub.CtrlPoints[0].WorldPos).Normalize();
            m_subPart.NearPl = SubPlanes.HeadBound.Clone();
            m_subPart.FarPl = SubPlanes.TailBound.Clone();
            m_subPart.NearPt = Sub.CtrlPoints[0].WorldPos;
            m_subPart.FarPt = Sub.CtrlPoints[1].WorldPos;
            if (mainRefPl.Normal.Dot(SubLine) < 0)
            {
                SwapVar(ref m_subPart.NearPl, ref m_subPart.FarPl);
                SwapVar(ref m_subPart.NearPt, ref m_subPart.FarPt);
                SubLine = SubLine * -1;
            }
            MainRefPlane = mainRefPl.Clone();
            if (!InitSubRefPlane())
                return false;
            // InitSubRefPlane orients top by the component axes; this step overrides that so TopPl
            // faces topRefDir, with the inside planes swapped along with it.
            if (m_subPart.TopPl.Normal.Dot(topRefDir) < 0)
            {
                SwapVar(ref m_subPart.TopPl, ref m_subPart.BtmPl);
                SwapVar(ref m_subPart.TopInsidePl, ref m_subPart.BtmInsidePl);
            }

            m_subPart.CutRefPl = null == cutRefPl ? new Plane(m_subPart.NearPl) : new Plane(cutRefPl);//初始化切割面的参考面依据近端面
            AdaptiveWidth();
            AdaptiveRadius();
            AdaptiveTopBtmInput();
            // A fixed overshoot replaces the near-point distance used in the other overload.
            PrecisionDelta = 10;

            int selectTopBtmFlangePrepared = Param.m_selectTopBtmFlangePrepared;
            switch (selectTopBtmFlangePrepared)
            {
                case 2://封板(支座板)
                    break;
                case 5://F索具连接
                    break;
                default:
                    CreateTopCut();
                    break;
            }

            switch (selectTopBtmFlangePrepared)
            {
                case 2://封板(支座板)
                    break;
                case 4://销钉连接
                    break;
                default:
                    CreateBtmCut();
                    break;
            }

            if (selectTopBtmFlangePrepared != 2)
                CreateWebCut();

            double thickness = Param.m_weldBackingBar.Thickness;
            double width = Param.m_weldBackingBar.Width;
            if (width < 0.0001 || thickness < 0.0001)
                return false;
            if (thickness > width)
                SwapVar(ref thickness, ref width);

            CreateTopWeldBackingBar(width, thickness);
            CreateBtmWeldBackingBar(width, thickness);
            return true;
        }

        /// <summary>
        /// With the default CutRefPl, which is built from the near end plane, this is the distance
        /// from that end plane to the near control point; e.g. it is 0 when the point lies on the
        /// end plane.
        /// </summary>
        private void AdaptivePrecisionDelta()
        {
            PrecisionDelta = m_subPart.CutRefPl.Dist(m_subPart.NearPt);
        }
        private void AdaptiveWidth()
        {
            // I-type profiles report the flange width directly; other profiles measure it as the
            // distance between the front and back planes, for each flange separately.
            var isl = Sub.Profile as IProfile;
            if (isl != null)
            {
                m_subPart.TopWidthB = isl.Width;
                m_subPart.BtmWidthB = isl.Width;
            }
            else
            {
                m_subPart.TopWidthB = m_subPart.TopFrontPl.Dist(m_subPart.TopBackPl.Origin);
                m_subPart.BtmWidthB = m_subPart.BtmFrontPl.Dist(m_subPart.BtmBackPl.Origin);
            }
            SubMaxWH = Math.Max(Sub.Profile.ShapeHeight, Sub.Profile.ShapeWidth);
        }
        /// <summary>
        /// double.MaxValue marks an unset input. Within each top/bottom pair a missing value copies
        /// its partner, and two missing values both become 0; e.g. top unset and bottom 20 give 20
        /// for both. The results are written back into Param.
        /// </summary>
        private void AdaptiveTopBtmInput()
        {
            var a = Param.m_holeTopPrepDist;
            var b = Param.m_holeBtmPrepDist;
            var c = Param.m_holtTopVerOffset;
            var d = Param.m_holtBtmVerOffset;

            bool aMissing = a.Equals(double.MaxValue);
            bool bMissing = b.Equals(double.MaxValue);
            bool cMissing = c.Equals(double.MaxValue);
            bool dMissing = d.Equals(double.MaxValue);

            if (aMissing)
            {
                if (bMissing)
                {
                    Param.m_holeTopPrepDist = 0;
                    Param.m_holeBtmPrepDist = 0;
                }
                else
                    Param.m_holeTopPrepDist = Param.m_holeBtmPrepDist;
            }
            else
            {
                if (bMissing)
                    Param.m_holeBtmPrepDist = Param.m_holeTopPrepDist;
            }
            if (cMissing)
            {
                if (dMissing)
                {
                    Param.m_holtTopVerOffset = 0;
                    Param.m_holtBtmVerOffset = 0;
                }
                else
                    Param.m_holtTopVerOffset = Param.m_holtBtmVerOffset;
            }
            else
            {
                if (dMissing)
                    Param.m_holtBtmVerOffset = Param.m_holtTopVerOffset;
            }
        }
        /// <summary>
        /// Gives an unset large radius a default by hole shape: 10 for shapes 4 and 5, 35 for shape
        /// 6; for other shapes it stays double.MaxValue.
        /// </summary>
        private void AdaptiveRadius()
        {
            if (Param.m_holeLargeRadius.Equals(double.MaxValue))
            {
                if (Param.m_selectHoleShape == 4)
                    Param.m_holeLargeRadius = 10;
                else if (Param.m_selectHoleShape == 5)
                    Param.m_holeLargeRadius = 10;
                else if (Param.m_selectHoleShape == 6)
                    Param.m_holeLargeRadius = 35;
            }
        }

        /// <summary>
        /// Removes a web strip of length m_gapWeb beyond the cut reference. The outline is bounded
        /// by buildRef (CutRefPl pushed out by PrecisionDelta), by the two reversed inside flange
        /// faces, and by cutFar, a reversed buildRef offset by gap + PrecisionDelta. The cutter
        /// extends to both sides of twCoordSys.
        /// </summary>
        private void CreateWebCut()
        {
            double gap = Param.m_gapWeb;
            // A zero gap means no web cut.
            if (gap == 0)
                return;
            //腹板从连接连接板(支座板)的外部切割下
            double width = Math.Max(m_subPart.TopWidthB, m_subPart.BtmWidthB);
            // Front flange face offset by half the wider flange width, giving the plane through
            // the middle of the flange width.
            Plane TopWeb = m_subPart.TopFrontPl.Move(-width / 2);
            Plane buildRef = m_subPart.CutRefPl.Move(PrecisionDelta);
            Plane cutFar = buildRef.Invert().Move(gap + PrecisionDelta);
            Plane top = m_subPart.TopInsidePl.Invert();
            Plane btm = m_subPart.BtmInsidePl.Invert();
            List<Plane> planes = new List<Plane> { buildRef, top, cutFar, btm };

            Vec3 landTop = m_subPart.CutRefPl.Intersect(TopWeb, top);
            Vec3 verDir = TopWeb.Normal;
            Vec3 horDir = m_subPart.CutRefPl.Normal;
            Vec3 rollX = horDir.Cross(verDir).Normalize();
            // rollY = horDir×(horDir×verDir) is the part of verDir perpendicular to horDir,
            // reversed. When the cut reference normal is already perpendicular to the front
            // normal, it is just the reversed front normal, so twCoordSys is a plane across the
            // flange width through landTop.
            Vec3 rollY = horDir.Cross(rollX).Normalize();
            var twCoordSys = new Plane(landTop, rollY);
            double deLineWebAngle = Math.Acos(Math.Abs(SubLine.Normalize().Dot(twCoordSys.Normal.Normalize())));
            // Half-thickness of the cutter, enlarged for a skewed sub; the angle is between
            // SubLine and the twCoordSys normal. Example: SubMaxWH 400 and SubLine perpendicular
            // to that normal give an angle of 90°, sin 1 and a very large tan, so 200 + ~0 + 2 =
            // 202 on each side.
            double uniteMoveLength = SubMaxWH / 2 / Math.Sin(deLineWebAngle) + ((gap + PrecisionDelta) / 2) / Math.Tan(deLineWebAngle) + 2;
            Plane moveTop = twCoordSys.Move(uniteMoveLength);
            Plane moveBtm = twCoordSys.Invert().Move(uniteMoveLength);

            Comp.CreatePlateCutter(Sub, moveTop, moveBtm, planes.ToArray(), true);
        }
        /// <summary>
        /// lenHead and lenTail are perpendicular distances to the main axis, because mainLine is a
        /// unit vector. SubLine therefore points from the control point nearer that axis toward the
        /// farther one. The face is then chosen by whichever of the top normal and the back normal
        /// is more closely aligned with SubLine, and the sign picks top or bottom, front or back
        /// web.
        /// </summary>
        private void ParseSubDir()//获取被切件相对主构件的方向及主构件的参考面
        {
            var mainPts = Main.CtrlPoints;
            if (mainPts == null || mainPts.Length < 2)
                return;

            var subHeadPt = Sub.CtrlPoints.First().WorldPos;
            var subTailPt = Sub.CtrlPoints.Last().WorldPos;
            var mainPtFirst = mainPts[0].WorldPos;
            var mainLine = (mainPts[1].WorldPos - mainPtFirst).Normalize();
            var lenHead = (subHeadPt - mainPtFirst).Cross(mainLine).Length;
            var lenTail = (subTailPt - mainPtFirst).Cross(mainLine).Length;
            if (lenHead > lenTail)
                SubLine = (subHeadPt - subTailPt).Normalize();
            else
                SubLine = (subTailPt - subHeadPt).Normalize();

            var topDotDir = SubLine.Dot(MainPlanes.TopBound.Normal.Normalize());
            var webDotFront = SubLine.Dot(MainPlanes.BackBound.Normal.Normalize());
            // Example: |topDotDir| 0.9 against |webDotFront| 0.1 means the secondary beam leaves
            // through a flange face rather than a web.
            if (Math.Abs(topDotDir) > Math.Abs(webDotFront))
            {
                if (topDotDir < 0)//背面
                    MainRefPlane = MainPlanes.BottomBound;
                else//正面
                    MainRefPlane = MainPlanes.TopBound;
            }
            else
            {
                if (webDotFront < 0)//前腹板
                    MainRefPlane = MainFrontWeb;
                else//后腹板
                    MainRefPlane = MainBackWeb;
            }
        }
        /// <summary>
        /// Only replaces the double.MaxValue sentinel; an explicit offset, including 0, is left as
        /// given. The parallel test uses a 1.5e-06 tolerance, and the distance is measured from
        /// cutPls to the main face origin.
        /// </summary>
        private void InitBackingOffset(Plane cutPls, ref double offset)
        {
            if (!offset.Equals(double.MaxValue))
                return;
            if (!IsBarAlignColumn || null == cutPls)
                offset = 0;
            else
            {
                if (MainRefPlane.Normal.IsParallelTo(cutPls.Normal, 1.5e-06))
                    offset = cutPls.Dist(MainRefPlane.Origin);
                else
                    offset = 0;
            }
        }
        /// <summary>
        /// Swaps only when both are non-null; it is used on SubPart fields and on local doubles.
        /// </summary>
        private void SwapVar<T>(ref T t1, ref T t2)
        {
            if (null == t1 || null == t2)
                return;
            T tmp = t1;
            t1 = t2;
            t2 = tmp;
        }

        /// <summary>
        /// Places the top bar against the inside top flange face, or against the outer top face for
        /// position 3. It sits at the cut reference shifted by offset minus the top flange gap;
        /// e.g. offset 0 and gap 6 shift it by -6.
        /// </summary>
        private void CreateTopWeldBackingBar(double width, double thickness)//创建垫板
        {
            int select = Param.m_selectTopWeldBackingBarPos;//1不创建 2靠上 3靠下
            double subWidth = m_subPart.TopWidthB;//被切件宽度
            double length = Param.m_topWeldBackingBarLength;
            int lengthSelect = Param.m_selectTopWeldBackingBarLength;//1与被切件宽度相同 2另设
            double offset = Param.m_topWeldBackingOffset;
            InitBackingOffset(m_subPart.CutRefPl, ref offset);
            double deltaOff = offset - Param.m_gapTopFlange;
            Plane cutNear = m_subPart.CutRefPl.Move(deltaOff);
            Plane insidePl = new Plane(m_subPart.TopInsidePl);
            Plane front = m_subPart.TopFrontPl.Move(-subWidth / 2);
            if (select == 3)
                insidePl = m_subPart.TopPl;

            CreateWeldBackingBar(USAGE_TOP_BACKING + Sub.Id.ToString(), length, subWidth, lengthSelect, select, width, thickness, insidePl, front, cutNear);
        }
        /// <summary>
        /// Bottom counterpart of CreateTopWeldBackingBar, using the bottom flange planes, width,
        /// gap and settings.
        /// </summary>
        private void CreateBtmWeldBackingBar(double width, double thickness)//创建垫板
        {
            int select = Param.m_selectBtmWeldBackingBarPos;//1不创建 2靠上 3靠下
            double subWidth = m_subPart.BtmWidthB;//被切件宽度
            double length = Param.m_btmWeldBackingBarLength;
            int lengthSelect = Param.m_selectBtmWeldBackingBarLength;//1与被切件宽度相同 2另设
            double offset = Param.m_btmWeldBackingOffset;
            InitBackingOffset(m_subPart.CutRefPl, ref offset);
            double deltaOff = offset - Param.m_gapBtmFlange;
            Plane cutNear = m_subPart.CutRefPl.Move(deltaOff);
            Plane insidePl = new Plane(m_subPart.BtmInsidePl);
            Plane front = m_subPart.BtmFrontPl.Move(-subWidth / 2);
            if (select == 3)
                insidePl = m_subPart.BtmPl;

            CreateWeldBackingBar(USAGE_BOTTOM_BACKING + Sub.Id.ToString(), length, subWidth, lengthSelect, select, width, thickness, insidePl, front, cutNear);
        }
        /// <summary>
        /// Length: unset means the sub flange width, and selector 2 adds the given length on both
        /// sides, e.g. width 200 and 20 give 240; any other selector uses the given length.
        /// Position 1 or a near-zero length creates nothing. The bar starts at the point where the
        /// mid-width plane, buildTop and buildNear meet.
        /// </summary>
        private void CreateWeldBackingBar(string partUsage, double length, double subWidth, int lengthSelect, int posSelect, double width, double thickness, Plane buildTop, Plane buildPl, Plane buildNear)//创建垫板
        {
            if (length.Equals(double.MaxValue))
                length = subWidth;
            else if (lengthSelect == 2)
                length = subWidth + length * 2;
            if (posSelect == 1 || length < 0.0001)
                return;

            Vec3 topNormal = buildTop.Normal.Normalize();
            var topTmp = buildTop.Clone();
            // If buildNear faces the same way as buildTop, the bar's reference face is shifted by
            // its thickness and its normal reversed, so the bar sits on the other side of
            // buildTop.
            if (buildNear.Normal.Normalize().Dot(topNormal) > 1e-06)
            {
                topTmp = buildTop.Move(thickness);
                topNormal = -topNormal;
            }

            Vec3 landTmp = buildPl.Intersect(topTmp, buildNear);
            // Vec3.MAX signals that the three planes have no single intersection point.
            if (landTmp == Vec3.MAX)
                return;

            // Picks vecDir (bar length) and horDir (bar width). It first compares how closely the
            // sub top and front normals align with the main axis, then tests whether SubLine is
            // perpendicular to dir or to the main axis, with a tolerance of 0.001.
            var mainLine = Main.WorldMatrix.Z;
            var dir = mainLine.Cross(MainRefPlane.Normal.Normalize());
            double mainTopNormDot = Math.Abs(m_subPart.TopFrontPl.Normal.Normalize().Dot(mainLine));
            double topNormDot = Math.Abs(m_subPart.TopPl.Normal.Normalize().Dot(mainLine));
            Vec3 vecDir;
            Vec3 horDir;
            if (topNormDot > mainTopNormDot)
            {
                if (dir.IsVerticalTo(SubLine, 0.001))
                {
                    vecDir = m_subPart.TopFrontPl.Normal.Normalize();
                    horDir = SubLine;
                }
                else
                {
                    if (mainLine.IsVerticalTo(SubLine, 0.001))
                    {
                        vecDir = dir;
                        horDir = MainRefPlane.Normal.Normalize();
                    }
                    else
                    {
                        // Neither special case applies: planes 10 either side of landTmp along dir
                        // each cut MainRefPlane and buildTop in a point. The line through those
                        // two points, where the main face meets the flange face, gives the length
                        // direction.
                        Plane posPln = new Plane(landTmp, dir).Move(10);
                        Plane negPln = new Plane(landTmp, -dir).Move(10);
                        Vec3 posLand = posPln.Intersect(MainRefPlane, buildTop);
                        Vec3 negLand = negPln.Intersect(MainRefPlane, buildTop);
                        Vec3 lineTmp = posLand - negLand;
                        vecDir = lineTmp.Normalize();
                        horDir = SubLine;
                    }
                }
            }
            else
            {
                if (dir.IsVerticalTo(SubLine, 0.001))
                {
                    vecDir = mainLine;
                    horDir = MainRefPlane.Normal.Normalize();
                }
                else
                {
                    if (mainLine.IsVerticalTo(SubLine, 0.001))
                    {
                        vecDir = m_subPart.TopFrontPl.Normal.Normalize();
                        horDir = SubLine;
                    }
                    else
                    {
                        // Same construction as above, but stepping along the main axis instead of
                        // dir.
                        Plane posPln = new Plane(landTmp, mainLine).Move(10);
                        Plane negPln = new Plane(landTmp, -mainLine).Move(10);
                        Vec3 posLand = posPln.Intersect(MainRefPlane, buildTop);
                        Vec3 negLand = negPln.Intersect(MainRefPlane, buildTop);
                        Vec3 lineTmp = posLand - negLand;
                        vecDir = lineTmp.Normalize();
                        horDir = SubLine;
                    }
                }
            }

            // landTmp is moved half the bar width along horDir, so the bar's centreline runs
            // through it; the end points lie length/2 either side along vecDir.
            landTmp.MoveThis(horDir, width / 2);
            Vec3 topPt = landTmp.Move(vecDir, length / 2);
            Vec3 botPt = landTmp.Move(-vecDir, length / 2);
            // e.g. thickness 6 and width 25 give "PL6*25"; Execute has already made thickness the
            // smaller value.
            string profName = @"PL" + thickness + @"*" + width;
            var plate = Comp.GetOrCreateSteelBeam(partUsage, profName, topPt, botPt);
            if (plate == null) return;

            // Work axes: x along the bar, z the possibly reversed top normal, y their cross
            // product; the zero offsets keep the bar on these axes.
            Vec3 wux = vecDir;
            Vec3 wuy = topNormal.Cross(wux);
            plate.WorkAxis = new Mat43(wux, wuy, topNormal, Vec3.ZERO);
            plate.Rotation = 0;
            plate.RotationSide = Define.ObjectSide.TOP;
            plate.VertOffsetSide = Define.ObjectSide.TOP;
            plate.HorizonOffsetSide = Define.ObjectSide.FRONT;
            plate.HorizonOffset = 0;
            plate.VerticalOffset = 0;
            Param.m_weldBackingBar.ApplyToPart(plate);
            // The weld point is landTmp projected onto the flange face, or onto that face moved
            // back by the thickness for position 3, and then onto buildNear moved back by the bar
            // width.
            if (Param.m_selectWeldBackingMadeType == 2)  // 2为围焊垫板
            {
                Vec3 polyPoint = landTmp;
                if (posSelect != 3)
                    polyPoint.ProjectToThis(buildTop);
                else
                    polyPoint.ProjectToThis(buildTop.Move(-thickness));

                polyPoint.ProjectToThis(buildNear.Move(-width));
                Comp.GetOrCreatePolyWeld(partUsage + "_weld", Sub, plate, new Vec3[] { polyPoint });
            }
        }

        /// <summary>
        /// Builds the planes for the shaped top flange cut. If m_gapTopFlange is non-zero it then
        /// removes a strip of that length through the flange thickness beyond the cut reference.
        /// m_selectTopFlangeCut 2 measures the cut from the outer top face, any other value from
        /// the reversed inside face.
        /// </summary>
        private void CreateTopCut()
        {
            double distVer = Param.m_distTopVer;//板件裁切预留部分
            double distHor = Param.m_distTopHor;//板件裁切预留部分
            double prepDist = Param.m_holeTopPrepDist;
            double bigR = Param.m_holeLargeRadius;
            double smallR = Param.m_holeSmallRadius;

            double width = m_subPart.TopWidthB;
            Plane front = m_subPart.TopFrontPl.Move(-width / 2);

            bool isTop = Param.m_selectTopFlangeCut == 2;
            Plane cutBuildPl = new Plane(m_subPart.TopPl);
            if (!isTop)
                cutBuildPl = new Plane(m_subPart.TopInsidePl).Invert();

            // cutTop limits the shaped cut at distVer from the build plane; cutFat lies
            // PrecisionDelta past the cut reference, and cutNear lies distHor away on the other
            // side.
            Plane cutTop = cutBuildPl.Invert().Move(distVer);
            Plane cutFat = m_subPart.CutRefPl.Move(PrecisionDelta);
            Plane cutNear = m_subPart.CutRefPl.Invert().Move(distHor);

            double deLineFlangeAngle = Math.Acos(Math.Abs(SubLine.Normalize().Dot(front.Normal.Normalize())));
            // Cutter depth across the flange width, lengthened for a skewed sub: width 200 at 90°
            // gives 202, and at 60° it gives 200/0.866 + 2 ≈ 232.9.
            double uniteMoveLength = width / Math.Sin(deLineFlangeAngle) + 2;

            double verOffset = Param.m_holtTopVerOffset;
            double horOffset = Param.m_gapTopFlange;

            // CreateCut takes these by position as near, flange-limit, far, build and mid-width
            // planes, with uniteMoveLength as the cutter thickness.
            CreateCut(cutNear, cutTop, cutFat, cutBuildPl, front, uniteMoveLength, distVer, distHor, bigR, smallR, prepDist, verOffset, horOffset);

            double delta = Param.m_gapTopFlange;
            if (delta == 0)
                return;

            // Gap strip outline: from cutFat to a reversed copy moved delta + PrecisionDelta, and
            // from the top face (moved by PrecisionDelta) to the inside face, which spans the full
            // flange thickness.
            Plane cutNear2 = new Plane(cutFat);
            Plane cut1 = cutNear2.Invert().Move(delta + PrecisionDelta);
            Plane cut2 = m_subPart.TopPl.Move(PrecisionDelta);
            Plane cut3 = new Plane(m_subPart.TopInsidePl);
            List<Plane> planes = new List<Plane> { cutNear2, cut2, cut1, cut3 };

            Vec3 landTop = m_subPart.CutRefPl.Intersect(front, cut2);
            Vec3 verDir = front.Normal;
            Vec3 horDir = m_subPart.CutRefPl.Normal;
            Vec3 rollX = horDir.Cross(verDir).Normalize();
            Vec3 rollY = horDir.Cross(rollX).Normalize();
            var twCoordSys = new Plane(landTop, rollY);
            double deLineWebAngle = Math.Acos(Math.Abs(SubLine.Normalize().Dot(twCoordSys.Normal.Normalize())));
            // Same half-thickness formula as the web cut, using the top flange gap.
            double tmp = SubMaxWH / 2 / Math.Sin(deLineWebAngle);
            double tmp2 = ((delta + PrecisionDelta) / 2) / Math.Tan(deLineWebAngle);
            double webMoveLength = tmp + tmp2 + 2;
            Plane moveTop = twCoordSys.Move(webMoveLength);
            Plane moveBtm = twCoordSys.Invert().Move(webMoveLength);

            Comp.CreatePlateCutter(Sub, moveTop, moveBtm, planes.ToArray(), true);
        }
        /// <summary>
        /// Bottom flange mirror of CreateTopCut, using the bottom planes, m_selectBtmFlangeCut and
        /// m_gapBtmFlange.
        /// </summary>
        private void CreateBtmCut()
        {
            double distVer = Param.m_distBtmVer;//板件裁切预留部分
            double distHor = Param.m_distBtmHor;//板件裁切预留部分
            double prepDist = Param.m_holeBtmPrepDist;
            double bigR = Param.m_holeLargeRadius;
            double smallR = Param.m_holeSmallRadius;

            double width = m_subPart.BtmWidthB;
            Plane front = m_subPart.BtmFrontPl.Move(-width / 2);

            bool isTop = Param.m_selectBtmFlangeCut == 2;//选择法兰是否切割进去
            Plane cutBuildPl = new Plane(m_subPart.BtmPl);
            if (!isTop)
                cutBuildPl = new Plane(m_subPart.BtmInsidePl).Invert();

            Plane cutBtm = cutBuildPl.Invert().Move(distVer);
            Plane cutFat = m_subPart.CutRefPl.Move(PrecisionDelta);
            Plane cutNear = m_subPart.CutRefPl.Invert().Move(distHor);

            double deLineFlangeAngle = Math.Acos(Math.Abs(SubLine.Normalize().Dot(front.Normal.Normalize())));
            double uniteMoveLength = width / Math.Sin(deLineFlangeAngle) + 2;

            double verOffset = Param.m_holtBtmVerOffset;
            double horOffset = Param.m_gapBtmFlange;

            CreateCut(cutNear, cutBtm, cutFat, cutBuildPl, front, uniteMoveLength, distVer, distHor, bigR, smallR, prepDist, verOffset, horOffset);

            double delta = Param.m_gapBtmFlange;
            if (delta == 0)
                return;

            Plane cutNear2 = new Plane(cutFat);
            Plane cut1 = cutNear2.Invert().Move(delta + PrecisionDelta);
            Plane cut2 = m_subPart.BtmPl.Move(PrecisionDelta);
            Plane cut3 = new Plane(m_subPart.BtmInsidePl);
            List<Plane> planes = new List<Plane> { cutNear2, cut2, cut1, cut3 };

            Vec3 landTop = m_subPart.CutRefPl.Intersect(front, cut2);
            Vec3 verDir = front.Normal;
            Vec3 horDir = m_subPart.CutRefPl.Normal;
            Vec3 rollX = horDir.Cross(verDir).Normalize();
            Vec3 rollY = horDir.Cross(rollX).Normalize();
            var twCoordSys = new Plane(landTop, rollY);
            double deLineWebAngle = Math.Acos(Math.Abs(SubLine.Normalize().Dot(twCoordSys.Normal.Normalize())));
            double tmp = SubMaxWH / 2 / Math.Sin(deLineWebAngle);
            double tmp2 = ((delta + PrecisionDelta) / 2) / Math.Tan(deLineWebAngle);
            double webMoveLength = tmp + tmp2 + 2;
            Plane moveTop = twCoordSys.Move(webMoveLength);
            Plane moveBtm = twCoordSys.Invert().Move(webMoveLength);

            Comp.CreatePlateCutter(Sub, moveTop, moveBtm, planes.ToArray(), true);
        }
        /// <summary>
        /// Returns without a cutter if either reserve distance is zero. As called from CreateTopCut
        /// and CreateBtmCut, cutBtm receives the flange-limit plane, cutTop the flange build plane,
        /// and cutBuildPl the mid-width plane in which the outline lies; thickness is the cutter
        /// depth.
        /// </summary>
        private void CreateCut(Plane cutNear, Plane cutBtm, Plane cutFar, Plane cutTop, Plane cutBuildPl, double thickness, double distVer, double distHor, double largeRadius, double smallRadius, double prepDist, double verOffset, double horOffset)
        {
            if (distVer == 0 || distHor == 0)
                return;

            List<Vec3> pts = new List<Vec3>();
            int selectHoleShape = Param.m_selectHoleShape;
            // Shapes 0 to 4 use the four-corner outline from GetLandingPoint, with the corner
            // shaped afterwards by a chamfer on point 0. Shapes 5 and 6 build polygons whose arc
            // points start at index 5.
            if (selectHoleShape == 0 || selectHoleShape == 1 || selectHoleShape == 2 || selectHoleShape == 3)
            {
                // The near side is offset by a further m_gapWeb.
                List<Plane> planes = new List<Plane> { cutNear.Move(Param.m_gapWeb), cutBtm, cutFar, cutTop };
                pts = GetLandingPoint(cutBuildPl, planes);
                // Every outline point is shifted by verOffset along the flange plane normal.
                HandlerCutterVerOffset(verOffset, pts, cutTop.Normal);
                HandlerCutterChamfer(Comp.CreatePlateCutter(Sub, pts.ToArray(), thickness, Define.ObjectSide.FRONT, true), 0,
                    selectHoleShape, distVer, distHor, largeRadius, smallRadius);
            }
            else
            {
                int startIndex = 0;
                if (selectHoleShape == 4)
                {
                    List<Plane> planes = new List<Plane> { cutNear.Move(Param.m_gapWeb), cutBtm, cutFar, cutTop };
                    pts = GetLandingPoint(cutBuildPl, planes);
                    startIndex = 0;
                }
                else if (selectHoleShape == 5)
                {
                    pts = HandlerShape5(cutBuildPl, cutTop, cutFar, cutBtm, cutNear, distVer, distHor, prepDist, largeRadius, horOffset);
                    startIndex = 5;
                }
                else if (selectHoleShape == 6)
                {
                    pts = HandlerShape6(cutTop, cutBtm, cutFar, cutNear, cutBuildPl, largeRadius, smallRadius, distVer, distHor, Param.m_gapWeb);
                    startIndex = 5;
                }
                HandlerCutterVerOffset(verOffset, pts, cutTop.Normal);
                HandlerCutterChamfer(Comp.CreatePlateCutter(Sub, pts.ToArray(), thickness, Define.ObjectSide.FRONT, true), startIndex,
                    selectHoleShape, distVer, distHor, largeRadius, smallRadius);
            }

        }
        /// <summary>
        /// Moves each point in place in the list; a zero offset leaves them unchanged.
        /// </summary>
        private static void HandlerCutterVerOffset(double verOffset, List<Vec3> pts, Vec3 dir)
        {
            for (int i = 0; i < pts.Count; i++)
                pts[i] = pts[i].Move(dir, verOffset);
        }
        /// <summary>
        /// Builds a seven-point outline from the corner where the mid-width, flange and far planes
        /// meet. It has points distVer away, a straight run of prepDist + PrecisionDelta +
        /// horOffset, a 22.5° taper over distHor, then two chords of largeRadius turned 22.5° each
        /// way. Example: distHor 30 rises ≈12.43; largeRadius 10 steps 9.24 along dir and 3.83
        /// across. Index 5 receives the ARC_D chamfer.
        /// </summary>
        private List<Vec3> HandlerShape5(Plane cutBuildPl, Plane cutTop, Plane cutFar, Plane cutBtm, Plane cutNear, double distVer, double distHor, double prepDist, double largeRadius, double horOffset)
        {
            List<Vec3> pts = new List<Vec3>();
            Vec3 dir = cutBtm.Normal;
            Vec3 cross = cutNear.Normal;
            Vec3 landTmp = cutBuildPl.Intersect(cutTop, cutFar);
            // An empty list comes back if the three planes do not meet in a point.
            if (landTmp == Vec3.MAX)
                return pts;

            Vec3 landNear = landTmp.Move(dir, distVer);
            pts.Add(landNear.Move(cross, PrecisionDelta + horOffset));
            pts.Add(landNear);

            pts.Add(landTmp);//点1
            landTmp.MoveThis(cross, prepDist + PrecisionDelta + horOffset);
            pts.Add(landTmp);//点2


            landTmp.MoveThis(cross, distHor);
            landTmp.MoveThis(dir, Math.Tan(Math.PI / 8) * distHor);//点2边长结尾
            pts.Add(landTmp);//点3

            landTmp.MoveThis(dir, Math.Cos(Math.PI / 8) * largeRadius);
            landTmp.MoveThis(-cross, Math.Sin(Math.PI / 8) * largeRadius);//点3边长结尾
            pts.Add(landTmp);//点4

            landTmp.MoveThis(dir, Math.Cos(Math.PI / 8) * largeRadius);
            landTmp.MoveThis(cross, Math.Sin(Math.PI / 8) * largeRadius);//点4边长结尾
            pts.Add(landTmp);

            return pts;
        }
        /// <summary>
        /// Nine-point outline with a large arc touching a small one. It is built only when 2·rSmall
        /// &lt; distVer &lt; 2·rBig, e.g. rBig 35 and rSmall 10 allow 20 &lt; distVer &lt; 70;
        /// otherwise the list is empty. The big arc's centre lies rBig above the base corner and
        /// rBig − rSmall from the small arc's centre, which makes the two circles touch.
        /// </summary>
        private List<Vec3> HandlerShape6(Plane cutTop, Plane cutBtm, Plane cutFar, Plane cutNear, Plane cutBuildPl, double rBig, double rSmall, double distVer, double distHor, double gapWeb)
        {
            List<Vec3> pts = new List<Vec3>();
            double dVStep = rBig - rSmall;
            if (distVer >= rBig * 2 || distVer <= rSmall * 2)
                return pts;

            Vec3 dir = SubLine;
            Vec3 verDir = cutTop.Normal;
            Vec3 landTmp = cutBuildPl.Intersect(cutBtm, cutFar);
            if (landTmp == Vec3.MAX)
                return pts;

            var vTmp = landTmp.Move(verDir, distVer);
            var lastPt0 = vTmp.Move(dir, PrecisionDelta + gapWeb);
            var lastPt = landTmp.Move(dir, PrecisionDelta + gapWeb);//点1

            var curPt = lastPt0.Move(dir, distHor);//点2
            // Small arc centre: rSmall below curPt, which lies distHor along SubLine from the
            // upper shifted corner.
            var circleCenter = curPt.Move(-verDir, rSmall);
            var converter = new CoordinateSystem2D(circleCenter, dir, -verDir);
            var hROff = landTmp.Move(verDir, rBig);
            // The circle of radius rBig − rSmall about the small centre is cut with the line
            // through hROff along dir. Of up to two hits, the one with the smallest X, i.e.
            // furthest back along dir, is kept.
            var lpList = converter.Intersection(circleCenter, dVStep, hROff, dir);
            if (lpList.Count == 0)
                return pts;
            var headPt = lpList.OrderBy(pt => converter.ProjectTo2D(pt).X).First();
            var tmpLine = circleCenter - headPt;
            // endPt lies along the direction from headPt to the small centre; bigArcStart is rBig
            // below headPt, back at the base level.
            var endPt = headPt.Move(tmpLine, rBig);
            var bigArcStart = headPt.Move(-verDir, rBig);
            // crossPt and lastPt1 are offset along the bisector of each arc's end points, giving
            // the points at indices 5 and 7 that carry the ARC_R chamfers.
            var lastHROffCenter = (bigArcStart + endPt) / 2 - headPt;
            var crossPt = headPt.Move(lastHROffCenter, rBig);
            var hCenter = (endPt + curPt) / 2 - circleCenter;
            var lastPt1 = circleCenter.Move(hCenter, rSmall);

            // Order: upper shifted corner, upper corner, base corner, base corner shifted by
            // PrecisionDelta + gapWeb, big arc start, its middle point, endPt, small arc middle
            // point, curPt.
            pts.Add(lastPt0);
            pts.Add(vTmp);
            pts.Add(landTmp);
            pts.Add(lastPt);
            pts.Add(bigArcStart);
            pts.Add(crossPt);
            pts.Add(endPt);
            pts.Add(lastPt1);
            pts.Add(curPt);

            return pts;
        }
        /// <summary>
        /// Shapes control point index of the cutter when it is a ChamferCtrlPoint. Shapes 0/1 get a
        /// round corner with R = min(distHor, distVer), e.g. 35 and 50 give 35; 3 an XY2D corner; 4
        /// round with largeR; 5 ARC_D with largeR negated. Shape 6 gets ARC_R with largeR there and
        /// smallR two points later. Shape 2 leaves the corner as is.
        /// </summary>
        private static void HandlerCutterChamfer(PartBase cutter, int index, int selectHoleShape,//板件切割三维体的倒角
            double distVer, double distHor, double largeR, double smallR)
        {
            if (null == cutter)
                return;

            var ctrlPts = cutter.CtrlPoints;
            if (ctrlPts == null || ctrlPts.Length <= index + 1)
                return;

            if (ctrlPts[index] is ChamferCtrlPoint chamPt)
            {
                if (selectHoleShape == 0 || selectHoleShape == 1)
                {
                    chamPt.CutType = Define.CornerCutType.ROUND;
                    chamPt.CutR = Math.Min(distHor, distVer);
                    chamPt.Refresh();
                }
                else if (selectHoleShape == 3)
                {
                    chamPt.CutType = Define.CornerCutType.XY2D;
                    chamPt.CutY = distHor;
                    chamPt.CutX = distVer;
                    chamPt.Refresh();
                }
                else if (selectHoleShape == 4)
                {
                    chamPt.CutType = Define.CornerCutType.ROUND;
                    chamPt.CutR = largeR;
                    chamPt.Refresh();
                }
                else if (selectHoleShape == 5)
                {
                    chamPt.CutType = Define.CornerCutType.ARC_D;
                    chamPt.CutR = -largeR;
                    chamPt.Refresh();
                }
                else if (selectHoleShape == 6)
                {
                    chamPt.CutType = Define.CornerCutType.ARC_R;
                    chamPt.CutR = largeR;
                    chamPt.Refresh();

                    if (ctrlPts[index + 2] is ChamferCtrlPoint chamPt2)
                    {
                        chamPt2.CutType = Define.CornerCutType.ARC_R;
                        chamPt2.CutR = smallR;
                        chamPt2.Refresh();
                    }
                }
            }
        }

        /// <summary>
        /// Prefers flange-specific planes and falls back to the overall bounds for top, bottom,
        /// front and back; the inside flange faces have no fallback, so their absence makes Execute
        /// fail. Top and bottom, with their inside faces, are then swapped so TopPl faces the
        /// component's Z axis, or its X axis when Z lies in the top plane; front and back are not
        /// swapped.
        /// </summary>
        private bool InitSubRefPlane()
        {
            m_subPart.TopPl = SubPlanes.TopFlange ?? SubPlanes.TopBound;
            if (null == m_subPart.TopPl)
                return false;
            m_subPart.TopInsidePl = SubPlanes.TopFlangeInside;
            if (null == m_subPart.TopInsidePl)
                return false;
            m_subPart.TopFrontPl = SubPlanes.TopFlangeFront ?? SubPlanes.FrontBound;
            if (null == m_subPart.TopFrontPl)
                return false;
            m_subPart.TopBackPl = SubPlanes.TopFlangeBack ?? SubPlanes.BackBound;
            if (null == m_subPart.TopBackPl)
                return false;
            m_subPart.BtmPl = SubPlanes.BottomFlange ?? SubPlanes.BottomBound;
            if (null == m_subPart.BtmPl)
                return false;
            m_subPart.BtmInsidePl = SubPlanes.BottomFlangeInside;
            if (null == m_subPart.BtmInsidePl)
                return false;
            m_subPart.BtmFrontPl = SubPlanes.BottomFlangeFront ?? SubPlanes.FrontBound;
            if (null == m_subPart.BtmFrontPl)
                return false;
            m_subPart.BtmBackPl = SubPlanes.BottomFlangeBack ?? SubPlanes.BackBound;
            if (null == m_subPart.BtmBackPl)
                return false;

            var compVec = Comp.WorldMatrix.Z;
            if (compVec.IsVerticalTo(m_subPart.TopPl.Normal, 0.001))
                compVec = Comp.WorldMatrix.X;
            if (compVec.Dot(m_subPart.TopPl.Normal) < 0)
            {
                SwapVar(ref m_subPart.TopPl, ref m_subPart.BtmPl);
                SwapVar(ref m_subPart.TopInsidePl, ref m_subPart.BtmInsidePl);
            }
            return true;
        }
        /// <summary>
        /// Finds which end of the sub beam meets the main member. The near point is the control
        /// point closer to the web midplane, with a tie going to control point 0. NearPl is
        /// whichever of the head and tail bounds lies closer to that point. Returns false for fewer
        /// than two control points, a null control point or a missing end plane.
        /// </summary>
        private bool InitMainSubPlane()
        {
            MainFrontWeb = MainPlanes.FrontWeb ?? MainPlanes.FrontBound;
            MainBackWeb = MainPlanes.BackWeb ?? MainPlanes.BackBound;
            var webMiddleDist = MainFrontWeb.SignedDist(MainBackWeb.Origin);
            // Moving the front web by half the signed distance to the back web's origin puts the
            // plane midway between them.
            MainFrontBackWebCentre = MainFrontWeb.Move(webMiddleDist / 2);

            var ctrlPts = Sub.CtrlPoints;
            if (ctrlPts == null || ctrlPts.Length < 2)
                return false;
            var ctrlPtNear = ctrlPts[0];
            if (ctrlPtNear == null)
                return false;
            var ctrlPtFar = ctrlPts[1];
            if (ctrlPtFar == null)
                return false;

            // A sub direction whose dot product with the midplane normal is under 0.001 runs along
            // that plane, so the distance test could not tell the ends apart; the top/bottom
            // midplane is used instead.
            if (Math.Abs((ctrlPtFar.WorldPos - ctrlPtNear.WorldPos).Dot(MainFrontBackWebCentre.Normal)) < 0.001)
            {//子构件近远端点的连线与腹板中间面平行时,改用上下翼缘的中间面
                MainFrontBackWebCentre = MainPlanes.TopBound.Move(MainPlanes.TopBound.SignedDist(MainPlanes.BottomBound.Origin) / 2);
            }
            var signDisNearCenter = Math.Abs(MainFrontBackWebCentre.Dist(ctrlPtNear.WorldPos));
            var signDisFarCenter = Math.Abs(MainFrontBackWebCentre.Dist(ctrlPtFar.WorldPos));
            bool useNearSubPt = signDisNearCenter <= signDisFarCenter;
            m_subPart.NearPt = useNearSubPt ? ctrlPtNear.WorldPos : ctrlPtFar.WorldPos;
            m_subPart.FarPt = useNearSubPt ? ctrlPtFar.WorldPos : ctrlPtNear.WorldPos;
            m_subPart.NearToFarLine = m_subPart.FarPt - m_subPart.NearPt;

            var borderPlNear = SubPlanes.HeadBound;
            if (null == borderPlNear)
                return false;
            var borderPlFar = SubPlanes.TailBound;
            if (null == borderPlFar)
                return false;
            var borderDisNear = borderPlNear.Dist(m_subPart.NearPt);
            signDisFarCenter = borderPlFar.Dist(m_subPart.NearPt);
            var useNearLandPl = borderDisNear <= signDisFarCenter;
            m_subPart.NearPl = useNearLandPl ? borderPlNear : borderPlFar;
            m_subPart.FarPl = useNearLandPl ? borderPlFar : borderPlNear;
            return true;
        }

        /// <summary>
        /// Intersects landingPlane with each consecutive pair of planes and finally with the last
        /// and first, so four planes give up to four outline corners in order. Null entries are
        /// first removed from the caller's own list. Pairs without a single intersection point are
        /// skipped, which leaves fewer points.
        /// </summary>
        private static List<Vec3> GetLandingPoint(Plane landingPlane, List<Plane> planes)
        {
            List<Vec3> pts = new List<Vec3>();
            if (null == landingPlane || null == planes)
                return pts;

            planes.RemoveAll(item => null == item);
            for (int i = 0; i < planes.Count - 1; i++)
            {
                var fTmp = landingPlane.Intersect(planes[i], planes[i + 1]);
                if (fTmp == Vec3.MAX)
                    continue;
                pts.Add(fTmp);
            }
            if (planes.Count < 1)
                return pts;

            var lastPl = planes.Last();
            var firstPl = planes.First();
            var last1Tmp = landingPlane.Intersect(lastPl, firstPl);
            if (last1Tmp == Vec3.MAX)
                return pts;
            pts.Add(last1Tmp);
            return pts;
        }

        #region LandPt2Ds
        /// <summary>
        /// Helper for the 2D circle/line test in HandlerShape6; ProjectTo2D and ConvertTo3D undo
        /// each other when the two unit axes are perpendicular.
        /// </summary>
        private class CoordinateSystem2D
        {
            public CoordinateSystem2D(Vec3 origin, Vec3 axisX, Vec3 axisY)
            {
                Origin = origin;
                AxisX = axisX.Normalize();
                AxisY = axisY.Normalize();
            }
            public Vec3 Origin { get; private set; }
            public Vec3 AxisX { get; private set; }
            public Vec3 AxisY { get; private set; }
            public Vec2 ProjectTo2D(Vec3 point)
            {
                var tmp = point - Origin;
                double xCoord = tmp.Dot(AxisX);
                double yCoord = tmp.Dot(AxisY);

                return new Vec2(xCoord, yCoord);
            }

            public Vec3 ConvertTo3D(Vec2 point)
            {
                var xCoord = AxisX * point.X;
                var yCoord = AxisY * point.Y;

                return Origin + xCoord + yCoord;
            }
            public List<Vec3> Intersection(Vec3 circleCenter3D, double radius, Vec3 pointOnLine3D, Vec3 directionOfLine3D)
            {
                var circleCenter = ProjectTo2D(circleCenter3D);
                var pointOnLine = ProjectTo2D(pointOnLine3D);
                // The direction is projected as the difference of two projected points, so the
                // origin offset cancels out.
                var directionOfLine = ProjectTo2D(directionOfLine3D + Origin) - ProjectTo2D(Origin);
                return Intersection(circleCenter, radius, pointOnLine, directionOfLine);
            }

            /// <summary>
            /// Substitutes the line y = kx + b into the circle: (1+k²)x² + (−2·ox + 2k(b−oy))x +
            /// ox² + (b−oy)² − r² = 0. Example: centre (0,0), radius 5 and line y = 3 give det 64
            /// and the points (4,3) and (−4,3). A negative discriminant gives an empty list, and
            /// zero gives a single point.
            /// </summary>
            public List<Vec3> Intersection(Vec2 circleCenter2D, double radius, Vec2 pointOnLine2D, Vec2 directionOfLine2D)
            {
                double k = directionOfLine2D.Y / directionOfLine2D.X;
                double b = pointOnLine2D.Y - k * pointOnLine2D.X;

                double ojX = circleCenter2D.X;
                double ojY = circleCenter2D.Y;

                double a = 1 + k * k;
                double c = ojX * ojX + (b - ojY) * (b - ojY) - radius * radius;
                double e = -2 * ojX + 2 * k * (b - ojY);

                double det = e * e - 4 * a * c;
                var lpList = new List<Vec3>();
                if (det >= 0)
                {
                    double x1 = (-e + Math.Sqrt(det)) / (2 * a);
                    double x2 = (-e - Math.Sqrt(det)) / (2 * a);

                    double y1 = k * x1 + b;
                    double y2 = k * x2 + b;

                    if (det > 0)
                    {
                        lpList.Add(ConvertTo3D(new Vec2(x1, y1)));
                        lpList.Add(ConvertTo3D(new Vec2(x2, y2)));
                    }
                    else if (det == 0)
                    {
                        lpList.Add(ConvertTo3D(new Vec2(x1, y1)));
                    }
                }
                return lpList;
            }
        }
        #endregion
        /// <summary>
        /// Holder for the sub beam's planes and end points; its members are fields so they can be
        /// passed by ref to SwapVar.
        /// </summary>
        private class SubPart
        {
            /// <summary>
            /// 切割面的参考面
            /// </summary>
            public Plane CutRefPl;

            /// <summary>
            /// 上翼缘
            /// </summary>
            public double TopWidthB;//上翼缘板宽
            public Plane TopPl;//上翼缘板
            public Plane TopInsidePl;//上翼缘板内侧
            public Plane TopFrontPl;//上翼缘板前面
            public Plane TopBackPl;//上翼缘板后面

            /// <summary>
            /// 下翼缘
            /// </summary>
            public double BtmWidthB;//下翼缘板宽
            public Plane BtmPl;//下翼缘板
            public Plane BtmInsidePl;//下翼缘板内侧
            public Plane BtmFrontPl;//下翼缘板前面
            public Plane BtmBackPl;//下翼缘板后面

            /// <summary>
            /// 子构件的近端面和远端面
            /// </summary>
            public Plane NearPl;//近端面
            public Plane FarPl;//远端面

            /// <summary>
            /// 子构件的近端点和远端点
            /// </summary>
            public Vec3 NearPt;
            public Vec3 FarPt;

            /// <summary>
            /// 子构件的近端点指向远端点(连线方向)
            /// </summary>
            public Vec3 NearToFarLine;
        }

    }
}
