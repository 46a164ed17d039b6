/*
 * Cuts notches into a secondary beam where it meets a main beam by working out bounding planes and
 * handing them to the owning component as plate cutters. CreateNotches fills a private
 * NotchContext through four parse steps. It then checks that the secondary actually reaches the
 * main beam's near face, and lets the configured position pick the above-flange or below-flange
 * builder. That builder tries one cutter for the top flange and one for the bottom flange. For
 * each flange it checks the cutter planes with VerifyNotchPlanes, widens the shared z slab with
 * InflateNotchPlanes, and may set a chamfer on the cutter's corner control point.
 */
using IxmeNia.Geometry;
using IxmeNia.STC.Object3D;
using System;
using System.Collections.Generic;

namespace IxmeNia.STC.Plugins
{
    /// <summary>
    /// Notch creator driven entirely by an AutomaticNotchSettings object: shape, position, flange
    /// cut, size mode, sizes, rounding and chamfer all come from it, and cutters are made through
    /// BelongingComponent.CreatePlateCutter.
    /// </summary>
    public class AutomaticNotchCreator : NotchCreator
    {
        /// <summary>
        /// Settings read through NotchSettings by every step of CreateNotches and the cutter
        /// builders.
        /// </summary>
        private AutomaticNotchSettings m_notchSettings;

        /// <summary>
        /// belongingComp may be left null, but CreateNotches then returns before doing any work,
        /// because cutters are created by that component.
        /// </summary>
        public AutomaticNotchCreator(AutomaticNotchSettings notchSettings, ComponentBase belongingComp = null) : base(belongingComp)
        {
            m_notchSettings = notchSettings;
        }

        public AutomaticNotchSettings NotchSettings { get { return m_notchSettings; } }

        /// <summary>
        /// Per-call working state: CreateNotches makes a new instance and the parse steps fill it.
        /// The cutter builders read it afterwards, except that InflateNotchPlanes moves ZMinPlane
        /// and ZMaxPlane in place, so the bottom-flange pass sees the slab as the top-flange pass
        /// left it.
        /// </summary>
        private class NotchContext
        {
            private Beam m_mainPart;
            private Beam m_subPart;
            private BeamPlanes mainPlanes;
            private BeamPlanes subPlanes;

            private Plane m_mainJointPlane;                        // 主构件和次构件连接的平面
            private Plane m_mainNearBound;                         // 主构件靠近次构件的面
            private Plane m_mainFarBound;                          // 主构件远离次构件的面
            private Plane m_mainNearWeb;                           // 主构件靠近次构件的腹面
            private Plane m_mainTopFlangeNear;                     // 主构件上翼缘平面
            private Plane m_mainBottomFlangeNear;                  // 主构件下翼缘平面
            private Plane m_subNearBound;                          // 次构件靠近主构件的面,x平面
            private Plane m_subAlignPlane;                         // 次构件对齐面的平面
            private Plane m_zCenterPlane;                          // 切割z的中心平面
            private Plane m_zMinPlane;                             // 切割掉深度的平面
            private Plane m_zMaxPlane;                             // 切割掉深度且另一侧的平面
            /// <summary>
            /// Margins produced by ParseNotchMargin for the top and bottom flange: X shifts a
            /// cutter's x bound plane along its normal and Y shifts or places its y plane; a size
            /// left unset in the settings leaves the component at 0.
            /// </summary>
            private Vec2 m_topMargin;
            private Vec2 m_bottomMargin;
            private List<Vec3> m_subIntersecedPoints;           // 与subpart相交的点集合
            /// <summary>
            /// Unit vector from the secondary's first to its second control point, flipped so its
            /// dot with the alignment plane's normal is not negative.
            /// </summary>
            private Vec3 m_subDir;                                 // subpart方向
            /// <summary>
            /// Lines where the secondary's front and back faces meet its top and bottom faces; only
            /// lines of non-zero length are kept, so there can be fewer than four.
            /// </summary>
            private List<Line> m_subBeamSideLines;                 // 次构件侧边的线


            public NotchContext()
            {
            }

            public Beam MainPart { get { return m_mainPart; } set { m_mainPart = value; } }
            public Beam SubPart { get { return m_subPart; } set { m_subPart = value; } }
            public BeamPlanes MainPlanes { get { return mainPlanes; } set { mainPlanes = value; } }
            public BeamPlanes SubPlanes { get { return subPlanes; } set { subPlanes = value; } }

            public Plane MainNearBound { get { return m_mainNearBound; } set { m_mainNearBound = value; } }
            public Plane MainFarBound { get { return m_mainFarBound; } set { m_mainFarBound = value; } }

            public Plane MainTopFlangeNear { get { return m_mainTopFlangeNear; } set { m_mainTopFlangeNear = value; } }
            public Plane MainBottomFlangeNear { get { return m_mainBottomFlangeNear; } set { m_mainBottomFlangeNear = value; } }
            public Plane MainNearWeb { get { return m_mainNearWeb; } set { m_mainNearWeb = value; } }
            public Plane MainJointPlane { get { return m_mainJointPlane; } set { m_mainJointPlane = value; } }

            public Plane SubNearBound { get { return m_subNearBound; } set { m_subNearBound = value; } }
            public Plane SubAlignPlane { get { return m_subAlignPlane; } set { m_subAlignPlane = value; } }

            public Plane ZCenterPlane { get => m_zCenterPlane; set => m_zCenterPlane = value; }
            public Plane ZMinPlane { get => m_zMinPlane; set => m_zMinPlane = value; }
            public Plane ZMaxPlane { get => m_zMaxPlane; set => m_zMaxPlane = value; }

            public Vec2 TopMargin { get { return m_topMargin; } set { m_topMargin = value; } }
            public Vec2 BottomMargin { get { return m_bottomMargin; } set { m_bottomMargin = value; } }

            public Vec3 SubDir { get { return m_subDir; } set { m_subDir = value; } }
            public List<Vec3> SubIntersecedPoints { get { return m_subIntersecedPoints; } set { m_subIntersecedPoints = value; } }
            public List<Line> SubBeamSideLines { get { return m_subBeamSideLines; } set { m_subBeamSideLines = value; } }
        }

        /// <summary>
        /// Entry point for one joint: returns without cutting on a null input, a NONE shape, any
        /// failed parse step, or a secondary that stops short of the main beam; otherwise
        /// NotchPosition selects the builder.
        /// </summary>
        public override void CreateNotches(
            Beam mainPart, Beam subPart,
            Plane subAlignPlane)
        {
            // Nothing is cut without an owning component, since it is the component that creates
            // the cutters. NONE stops here before any geometry work.
            if (null == BelongingComponent ||
                null == subAlignPlane ||
                AutomaticNotch.Shape.NONE == NotchSettings.NotchShape)
                return;
            // Checked after the settings so a missing component or NONE shape returns before the
            // beams are looked at.
            if (null == mainPart || null == subPart)
                return;

            // context
            NotchContext notchContext = new NotchContext();
            {
                // A new context per call; the steps below run in this order because each reads
                // what the one before stored: ParsePlanes sets the faces and SubDir,
                // ParseIntersectedPoints the corner points, ParseZPlanes the z slab measured from
                // those points, and ParseNotchMargin the margins from the z centre plane.
                notchContext.MainPart = mainPart;
                notchContext.SubPart = subPart;
            }

            // 解析planes
            if (!ParsePlanes(notchContext, subAlignPlane))
                return;

            // 交点
            if (!ParseIntersectedPoints(notchContext))
                return;

            // z平面
            if (!ParseZPlanes(notchContext))
                return;

            // margin
            if (!ParseNotchMargin(notchContext))
                return;

            // Without side lines there is nothing to test against the alignment plane below.
            List<Line> subSideLines = notchContext.SubBeamSideLines;
            if (subSideLines.Count == 0)
                return;

            // 对齐面与次构件有没有相交, 距离在 2mm 以上, 则该面不与次构件相交
            double faceToAlignPlane = double.MaxValue;
            // Finds the smallest signed distance from MainNearBound of the points where the
            // secondary's side lines cross subAlignPlane. Example: crossings at 0.5 and 3.0 give
            // 0.5, so cutting goes on; a single crossing at 5.0, or no crossing at all leaving
            // double.MaxValue, stops here because the value exceeds 2.
            double t = 0;
            for (int i = 0; i < subSideLines.Count; i++)
            {
                if (subAlignPlane.IntersectRay(subSideLines[i].V0, subSideLines[i].Dir, out t))
                {
                    Vec3 interPoint = subSideLines[i].Sample(t);
                    double distance = notchContext.MainNearBound.SignedDist(interPoint);
                    if (distance < faceToAlignPlane)
                    {
                        faceToAlignPlane = distance;
                    }
                }
            }
            if (faceToAlignPlane > 2)
            {
                return;
            }

            // 根据参数创建切割器
            switch (NotchSettings.NotchPosition)
            {
                // Only these two positions produce cutters; any other NotchPosition falls through
                // and the call ends with nothing cut.
                case AutomaticNotch.Position.BELOW_FLANGE:
                    CreateBelowCutters(notchContext);
                    break;
                case AutomaticNotch.Position.ABOVE_FLANGE:
                    CreateAboveCutters(notchContext);
                    break;
            }
        }

        /// <summary>
        /// Builds, for the top flange then the bottom flange, a cutter on the secondary from up to
        /// four planes: a face 10 mm in front of the main beam's joint plane, a y plane at the
        /// flange's inner side, an x plane through the flange edge shifted by the margin, and a
        /// base plane 10 mm past the secondary's face; a flange whose planes can't be built or fail
        /// a check is skipped with continue, without affecting the other flange.
        /// </summary>
        private void CreateBelowCutters(NotchContext notchContext)
        {

            // Normal of the main beam face the secondary approaches; it decides which flange edge
            // face, front or back, is on the secondary's side.
            Vec3 mainDir = notchContext.MainNearBound.Normal.Normalize();

            Vec3 subDir = notchContext.SubDir;

            // 找到次构件方向对应的待切割平面
            Vec3 subDir_sq = FindSimilarBoundNormal(notchContext.SubPlanes, notchContext.MainPart.WorldMatrix.Z);
            // The body runs once; the continue statements inside belong to the flange loop.
            // subDir_sq, the secondary face normal closest to the main beam's local Z, replaces
            // main Z as the y normal when the flange cut is square to the secondary.
            do
            {

                // In every array index 0 is the top flange and index 1 the bottom, so one loop
                // body serves both.
                Plane[] mainFlangeFrontPlanes = new Plane[2] { notchContext.MainPlanes.TopFlangeFront, notchContext.MainPlanes.BottomFlangeFront };
                Plane[] mainFlangeBackPlanes = new Plane[2] { notchContext.MainPlanes.TopFlangeBack, notchContext.MainPlanes.BottomFlangeBack };
                Plane[] mainFlangeInsidePlanes = new Plane[2] { notchContext.MainPlanes.TopFlangeInside, notchContext.MainPlanes.BottomFlangeInside };
                Plane[] mainBoundPlanes = new Plane[2] { notchContext.MainPlanes.TopBound, notchContext.MainPlanes.BottomBound };
                Plane[] subBoundPlanes = new Plane[2] { notchContext.SubPlanes.TopBound, notchContext.SubPlanes.BottomBound };
                Vec2[] margins = new Vec2[2] { notchContext.TopMargin, notchContext.BottomMargin };
                // Both passes read the same context; between them only the z planes change,
                // through InflateNotchPlanes.
                for (int i = 0; i < 2; i++)
                {

                    Plane mainFlangeFrontPlane = mainFlangeFrontPlanes[i];
                    Plane mainFlangeBackPlane = mainFlangeBackPlanes[i];
                    Plane mainFlangeInsidePlane = mainFlangeInsidePlanes[i];
                    Plane mainBoundPlane = mainBoundPlanes[i];
                    Plane subBoundPlane = subBoundPlanes[i];
                    Vec2 margin = margins[i];

                    // ridge is where the flange's inner face meets its edge face on the z centre
                    // plane; the edge face is the front or back one whose normal leans more toward
                    // mainDir. Vec3.MAX marks a failed intersection.
                    Vec3 ridge = Vec3.MAX;
                    if (mainFlangeFrontPlane.Normal.Dot(mainDir) > mainFlangeBackPlane.Normal.Dot(mainDir))  // 次构件靠近翼缘的前向
                    {
                        ridge = notchContext.ZCenterPlane.Intersect(mainFlangeInsidePlane, mainFlangeFrontPlane);
                    }
                    else
                    {
                        ridge = notchContext.ZCenterPlane.Intersect(mainFlangeInsidePlane, mainFlangeBackPlane);
                    }

                    // basepoint uses the same edge face but meets the main beam's outer top or
                    // bottom bound instead of the inner face.
                    Vec3 basepoint = Vec3.MAX;
                    if (mainFlangeFrontPlane.Normal.Dot(mainDir) > mainFlangeBackPlane.Normal.Dot(mainDir))  // 次构件靠近翼缘的前向
                    {
                        basepoint = notchContext.ZCenterPlane.Intersect(mainBoundPlane, mainFlangeFrontPlane);
                    }
                    else
                    {
                        basepoint = notchContext.ZCenterPlane.Intersect(mainBoundPlane, mainFlangeBackPlane);
                    }

                    // Each of these planes is rebuilt on every pass, so nothing built for the top
                    // flange carries over to the bottom one.
                    Plane mainFlangePlane = null;
                    Plane boundPlane_x, notchBasePlane;
                    Plane[] cutterPlanes;
                    PartBase cutter;

                    // 生成与主构件方向正交的切面
                    switch (NotchSettings.FlangeCutShape)
                    {
                        // The joint plane with its normal reversed, then shifted 10 mm along that
                        // reversed normal.
                        case AutomaticNotch.FlangeCutShape.PARALLEL_TO_MAIN:
                            mainFlangePlane = notchContext.MainJointPlane.Invert().Move(10);
                            break;
                        // Parallel to the secondary's end face instead: it is moved out to the
                        // farthest point where a side line meets the joint plane, plus 10 mm.
                        // Example: crossings at signed distances 12 and 20 put the face at 30;
                        // with no crossing the shift is just 10.
                        case AutomaticNotch.FlangeCutShape.SQUARE_TO_SECONDARY:
                            List<Line> lines = notchContext.SubBeamSideLines;
                            double maxSignedDistance = double.MinValue;
                            for (int j = 0; j < lines.Count; j++)
                            {
                                double tt = double.MaxValue;
                                if (notchContext.MainJointPlane.IntersectRay(lines[j].V0, lines[j].Dir, out tt))
                                {
                                    double signedDistance = notchContext.SubNearBound.SignedDist(lines[j].Sample(tt));
                                    maxSignedDistance = Math.Max(maxSignedDistance, signedDistance);
                                }
                            }
                            if (maxSignedDistance == double.MinValue)
                                maxSignedDistance = 0;

                            mainFlangePlane = notchContext.SubNearBound.Move(maxSignedDistance + 10);
                            break;
                    }

                    // Any other FlangeCutShape leaves the plane null and this flange gets no
                    // cutter.
                    if (null == mainFlangePlane)
                        continue;
                    //由于外切割与插切算法的不同，切次构件翼缘时的delta_Y若在外切割时翼缘穿过主构件，则在插切时就不会穿过，反之亦然
                    Vec3 boundNormal_x = mainBoundPlane.Normal.Normalize();
                    // For a notch square to the secondary, the x normal comes from the secondary
                    // face closest to the main bound instead of from the main bound itself.
                    if (AutomaticNotch.Shape.SQUARE_TO_SECONDARY == NotchSettings.NotchShape)
                        boundNormal_x = FindSimilarBoundNormal(notchContext.SubPlanes, boundNormal_x);
                    // notchNormalY is main Z, or subDir_sq when the flange cut is square to the
                    // secondary.
                    Vec3 notchNormalY = notchContext.MainPart.WorldMatrix.Z;
                    if (AutomaticNotch.FlangeCutShape.SQUARE_TO_SECONDARY == NotchSettings.FlangeCutShape)
                        notchNormalY = subDir_sq;
                    // The cross product is perpendicular to both the bound normal and
                    // notchNormalY; Along(subDir) then sets its sense from the secondary
                    // direction. The x plane passes through basepoint and is shifted margin.X
                    // along that normal.
                    Vec3 notchNormalX = boundNormal_x.Cross(notchNormalY);
                    notchNormalX = notchNormalX.Along(subDir);
                    boundPlane_x = new Plane(basepoint, notchNormalX);             //这个平面沿x轴移动delta_X也是一个正确的平面
                    boundPlane_x.MoveThis(margin.X);

                    // A shape outside the three cases leaves this null and the flange is skipped.
                    Plane boundPlane_y = null;
                    switch (NotchSettings.NotchShape)
                    {
                        // The flange's inner face shifted by margin.Y.
                        case AutomaticNotch.Shape.SQUARE_TO_MAIN:
                            // 主构件翼缘内侧面,y平面
                            boundPlane_y = mainFlangeInsidePlane.Move(margin.Y);
                            break;
                        // A plane through ridge with the secondary face normal closest to the main
                        // bound, shifted by -margin.Y, so a larger Y margin moves it against that
                        // normal.
                        case AutomaticNotch.Shape.DIRECTION_TO_MAIN:
                        case AutomaticNotch.Shape.SQUARE_TO_SECONDARY:
                            // 通过ridge的位置和次构件平面的方向向量构建的切割平面
                            Vec3 boundNormal_y = FindSimilarBoundNormal(notchContext.SubPlanes, mainBoundPlane.Normal);
                            boundPlane_y = new Plane(ridge, boundNormal_y);
                            boundPlane_y.MoveThis(-margin.Y);
                            break;
                    }

                    if (null == boundPlane_y)
                        continue;

                    // 用以切割的第 3 个面需要位于当前切割器所要作用的面之上
                    Plane subBoundPlane_x = FindSimilarBound(notchContext.SubPlanes, mainBoundPlane.Normal);
                    notchBasePlane = null;
                    if (null != subBoundPlane_x) notchBasePlane = subBoundPlane_x.Move(10); // 稍微超出 10mm，防止误差

                    // 如果切割器的第 3 个面比次构件的当前作用面还低，那么由于外切割是剪穿设计，会产生切割错误
                    // 判断条件是：如果当前作用的构件面存在于负侧，且比原始配对面还低，那么就认为有问题
                    Vec3 verifyPoint = subBoundPlane_x.Intersect(notchContext.ZMinPlane, notchContext.SubAlignPlane);
                    // Skips the flange when ridge is on the positive side of that secondary face
                    // while verifyPoint, where the face meets the z min plane and the alignment
                    // plane, is on the positive side of the flange's inner face.
                    if (subBoundPlane_x.SignedDist(ridge) > 0 && mainFlangeInsidePlane.SignedDist(verifyPoint) > 0)
                    {
                        continue;
                    }

                    // VerifyNotchPlanes intersects each plane with the next one, wrapping from the
                    // last to the first, so this order decides which corners are checked.
                    cutterPlanes = new Plane[] { mainFlangePlane, boundPlane_y, boundPlane_x, notchBasePlane };

                    // 由于使用整个 z 轴法，可能会导致剪切器中面之间发生“截录”问题
                    if (!VerifyNotchPlanes(notchContext.SubAlignPlane, notchContext.ZMinPlane, notchContext.ZMaxPlane, cutterPlanes))
                        continue;

                    // 如果次构件的底面和翼缘槽口的某个点靠下，那么重新创建剪切器
                    Vec3 throughPoint = notchContext.ZMinPlane.Intersect(boundPlane_x, mainFlangePlane);
                    // If the corner of the x plane and the flange face lies below the base plane
                    // on the z min plane, and the two faces' summed unit normals point along the
                    // base plane normal, the base plane is dropped and a three-plane cutter is
                    // used.
                    Vec3 throughDir = mainFlangePlane.Normal.Normalize() + boundPlane_x.Normal.Normalize();
                    if (throughPoint.IsValid() && notchBasePlane.SignedDist(throughPoint) < 0
                        && throughDir.Dot(notchBasePlane.Normal) > 0)
                    {
                        cutterPlanes = new Plane[] { mainFlangePlane, boundPlane_y, boundPlane_x };
                    }
                    // Likewise drops the x plane when the base and y planes' corner lies behind
                    // it; if both tests hold, this later set wins. InflateNotchPlanes then widens
                    // the shared z planes around the flange face and x plane before
                    // CreatePlateCutter receives them.
                    Vec3 throughPoint2 = notchContext.ZMinPlane.Intersect(notchBasePlane, boundPlane_y);
                    throughDir = boundPlane_y.Normal.Normalize() + notchBasePlane.Normal.Normalize();
                    if (throughPoint2.IsValid() && boundPlane_x.SignedDist(throughPoint2) < 0
                        && throughDir.Dot(boundPlane_x.Normal) > 0)
                    {
                        // The x plane still bounds the z slab through InflateNotchPlanes even when
                        // it is left out of the cutter here.
                        cutterPlanes = new Plane[] { mainFlangePlane, boundPlane_y, notchBasePlane };
                    }

                    // 逆向移动既得平面
                    InflateNotchPlanes(notchContext, notchContext.ZMinPlane, notchContext.ZMaxPlane, new Plane[] { mainFlangePlane, boundPlane_x });

                    // 生成剪切器
                    cutter = BelongingComponent.CreatePlateCutter(notchContext.SubPart, notchContext.ZMinPlane, notchContext.ZMaxPlane, cutterPlanes, true);

                    // 槽口设置倒角
                    if (null != cutter && cutter is Plate &&
                        Define.CornerCutType.NONE != NotchSettings.NotchChamfer &&
                        0 != NotchSettings.NotchChamferRadius &&
                        double.MaxValue != NotchSettings.NotchChamferRadius)
                    {
                        // Looks for the chamfer control point lying within 0.001 of both the y and
                        // x planes, their common corner. Only the first match is changed, only for
                        // CltLine or ARC, with the same radius on both legs, and Flush is called
                        // after the values are set.
                        ChamferCtrlPoint ccp = null;
                        CtrlPoint[] controlPoints = cutter.CtrlPoints;
                        if (null != controlPoints)
                        {
                            // Tolerance for a control point counting as lying on a plane.
                            double delta = 0.001;
                            for (int j = 0; j < controlPoints.Length; j++)
                            {
                                if (controlPoints[j] is ChamferCtrlPoint &&
                                    boundPlane_y.Dist(controlPoints[j].WorldPos) <= delta &&
                                    boundPlane_x.Dist(controlPoints[j].WorldPos) <= delta)
                                {
                                    ccp = controlPoints[j] as ChamferCtrlPoint;
                                    break;
                                }
                            }
                            if (null != ccp)
                            {
                                switch (NotchSettings.NotchChamfer)
                                {
                                    case Define.CornerCutType.NONE:
                                        break;
                                    case Define.CornerCutType.CltLine:
                                    case Define.CornerCutType.ARC:
                                        ccp.CutType = NotchSettings.NotchChamfer;
                                        ccp.CutX = NotchSettings.NotchChamferRadius;
                                        ccp.CutY = NotchSettings.NotchChamferRadius;
                                        ccp.Flush();
                                        break;
                                    default:
                                        break;
                                }
                            }
                        }
                    }
                }
            } while (false);

        }
        /// <summary>
        /// Counterpart of CreateBelowCutters for notches above the flanges. It differs in three
        /// ways: a single y plane, subPlate_Y, midway between the flanges' inner edge corners and
        /// shared by both passes; a front face 10 mm short of the joint plane; and a second y plane
        /// placed at the main beam's outer flange face or through basePoint_L2.
        /// </summary>
        private void CreateAboveCutters(NotchContext notchContext)
        {
            Vec3 mainDir = notchContext.MainNearBound.Normal.Normalize();

            Vec3 subDir = notchContext.SubDir;

            // Secondary face normal closest to main Z, used as the y normal when the flange cut is
            // square to the secondary.
            Vec3 subDir_sq = FindSimilarBoundNormal(notchContext.SubPlanes, notchContext.MainPart.WorldMatrix.Z);

            // Index 0 is the top flange and index 1 the bottom in every array.
            Plane[] mainTopBottomFlangePlanes = new Plane[2] { notchContext.MainPlanes.TopFlange, notchContext.MainPlanes.BottomFlange };
            Plane[] mainTopBottomFlangeNears = new Plane[2] { notchContext.MainTopFlangeNear, notchContext.MainBottomFlangeNear };
            Plane[] mainFrontFlangePlanes = new Plane[2] { notchContext.MainPlanes.TopFlangeFront, notchContext.MainPlanes.BottomFlangeFront };
            Plane[] mainBackFlangePlanes = new Plane[2] { notchContext.MainPlanes.TopFlangeBack, notchContext.MainPlanes.BottomFlangeBack };
            Plane[] mainInsideFlangePlanes = new Plane[2] { notchContext.MainPlanes.TopFlangeInside, notchContext.MainPlanes.BottomFlangeInside };
            Plane[] mainBoundPlanes = new Plane[2] { notchContext.MainPlanes.TopBound, notchContext.MainPlanes.BottomBound };
            Plane[] subBoundPlanes = new Plane[2] { notchContext.SubPlanes.TopBound, notchContext.SubPlanes.BottomBound };

            Vec2[] margins = new Vec2[2] { notchContext.TopMargin, notchContext.BottomMargin };

            // The front or back choice is made from the top flange's faces only and applied to
            // both corner points.
            Vec3 mainTFFrontPoint = Vec3.MAX, mainTFBackPoint = Vec3.MAX;
            if (mainFrontFlangePlanes[0].Normal.Dot(mainDir) > mainBackFlangePlanes[0].Normal.Dot(mainDir))  // 前向
            {
                mainTFFrontPoint = notchContext.ZCenterPlane.Intersect(mainInsideFlangePlanes[0], mainFrontFlangePlanes[0]);
                mainTFBackPoint = notchContext.ZCenterPlane.Intersect(mainInsideFlangePlanes[1], mainFrontFlangePlanes[1]);
            }
            else
            {
                mainTFFrontPoint = notchContext.ZCenterPlane.Intersect(mainInsideFlangePlanes[0], mainBackFlangePlanes[0]);
                mainTFBackPoint = notchContext.ZCenterPlane.Intersect(mainInsideFlangePlanes[1], mainBackFlangePlanes[1]);
            }
            // Midpoint of the top and bottom inner edge corners. Example: corners at heights 180
            // and -180 give a ridge at height 0.
            Vec3 ridge = mainTFFrontPoint + (mainTFBackPoint - mainTFFrontPoint) / 2;
            // Built once and used by both flange passes; its normal is the main top flange normal
            // for SQUARE_TO_MAIN, otherwise the normal of the secondary face closest to it.
            Plane subPlate_Y = null;
            switch (NotchSettings.NotchShape)
            {
                case AutomaticNotch.Shape.SQUARE_TO_MAIN:
                    // 主构件的上下平面,y平面
                    subPlate_Y = new Plane(ridge, notchContext.MainPlanes.TopFlange.Normal);
                    break;
                case AutomaticNotch.Shape.DIRECTION_TO_MAIN:
                case AutomaticNotch.Shape.SQUARE_TO_SECONDARY:
                    // 次构件的上下平面（根据主构件确定用上还是用下）,y平面
                    Plane subPlane = FindSimilarBound(notchContext.SubPlanes, notchContext.MainPlanes.TopFlange.Normal);
                    subPlate_Y = new Plane(ridge, subPlane.Normal);
                    break;
            }

            // The body runs once; continue inside moves on to the next flange.
            do
            {

                for (int i = 0; i < 2; i++)
                {
                    Plane mainFlangePlane = mainTopBottomFlangePlanes[i];
                    Plane mainFlangeNear = mainTopBottomFlangeNears[i];
                    Plane mainFlangeFrontPlane = mainFrontFlangePlanes[i];
                    Plane mainFlangeBackPlane = mainBackFlangePlanes[i];
                    Plane mainFlangeInsidePlane = mainInsideFlangePlanes[i];
                    Plane mainBoundPlane = mainBoundPlanes[i];
                    Plane mainAlignPlane = mainBoundPlanes[1 - i];
                    Plane subBoundPlane = subBoundPlanes[i];
                    Vec2 margin = margins[i];

                    // ridge_L1 and basePoint_L2 are found as ridge and basepoint are in
                    // CreateBelowCutters.
                    Vec3 ridge_L1 = Vec3.MAX;
                    if (mainFlangeFrontPlane.Normal.Dot(mainDir) > mainFlangeBackPlane.Normal.Dot(mainDir))  // 次构件靠近翼缘的前向
                    {
                        ridge_L1 = notchContext.ZCenterPlane.Intersect(mainFlangeInsidePlane, mainFlangeFrontPlane);
                    }
                    else
                    {
                        ridge_L1 = notchContext.ZCenterPlane.Intersect(mainFlangeInsidePlane, mainFlangeBackPlane);
                    }

                    Vec3 basePoint_L2 = Vec3.MAX;
                    if (mainFlangeFrontPlane.Normal.Dot(mainDir) > mainFlangeBackPlane.Normal.Dot(mainDir))  // 次构件靠近翼缘的前向
                    {
                        basePoint_L2 = notchContext.ZCenterPlane.Intersect(mainBoundPlane, mainFlangeFrontPlane);
                    }
                    else
                    {
                        basePoint_L2 = notchContext.ZCenterPlane.Intersect(mainBoundPlane, mainFlangeBackPlane);
                    }

                    Plane aboveMainFlangePlane = null;
                    Plane[] cutterPlanes;
                    PartBase cutter;

                    //垂直于主构件的切割面，水平切或者插切
                    switch (NotchSettings.FlangeCutShape)
                    {
                        // The joint plane itself, moved 10 mm against its own normal rather than
                        // reversed as in the below case.
                        case AutomaticNotch.FlangeCutShape.PARALLEL_TO_MAIN:
                            aboveMainFlangePlane = notchContext.MainJointPlane.Move(-10);
                            break;
                        // Uses the stored corner points instead of side-line crossings: the
                        // farthest of them from the secondary's end face, plus 10 mm; with no
                        // points the shift is just 10.
                        case AutomaticNotch.FlangeCutShape.SQUARE_TO_SECONDARY:
                            double maxSignedDistance = double.MinValue;
                            for (int j = 0; j < notchContext.SubIntersecedPoints.Count; j++)
                            {
                                maxSignedDistance = Math.Max(notchContext.SubNearBound.SignedDist(notchContext.SubIntersecedPoints[j]), maxSignedDistance);
                            }
                            if (maxSignedDistance == double.MinValue)
                                maxSignedDistance = 0;
                            aboveMainFlangePlane = notchContext.SubNearBound.Move(maxSignedDistance + 10);
                            break;
                    }


                    if (null == aboveMainFlangePlane)
                        continue;

                    //由于外切割与插切算法的不同，切次构件翼缘时的delta_Y若在外切割时翼缘穿过主构件，则在插切时就不会穿过，反之亦然
                    Vec3 boundNormal_x = mainBoundPlane.Normal.Normalize();
                    // As in the below case, a notch square to the secondary takes its x normal
                    // from the secondary's closest face.
                    if (AutomaticNotch.Shape.SQUARE_TO_SECONDARY == NotchSettings.NotchShape)
                        boundNormal_x = FindSimilarBoundNormal(notchContext.SubPlanes, boundNormal_x);
                    Vec3 notchNormalY = notchContext.MainPart.WorldMatrix.Z;
                    if (AutomaticNotch.FlangeCutShape.SQUARE_TO_SECONDARY == NotchSettings.FlangeCutShape)
                        notchNormalY = subDir_sq;
                    Vec3 notchNormalX = boundNormal_x.Cross(notchNormalY);
                    notchNormalX = notchNormalX.Along(subDir);
                    Plane belowMainFlangePlane_x = new Plane(basePoint_L2, notchNormalX);             //这个平面沿x轴移动delta_X也是一个正确的平面
                    belowMainFlangePlane_x.MoveThis(margin.X);

                    // For SQUARE_TO_MAIN this is the main flange's outer face shifted by margin.Y;
                    // for the other two shapes it is a plane through basePoint_L2 with the
                    // secondary face normal nearest the main bound, shifted by +margin.Y.
                    Plane belowMainFlangePlane_y = null;
                    switch (NotchSettings.NotchShape)
                    {
                        case AutomaticNotch.Shape.SQUARE_TO_MAIN:
                            // 主构件翼缘平面,y平面
                            belowMainFlangePlane_y = mainFlangePlane.Move(margin.Y);
                            break;
                        case AutomaticNotch.Shape.DIRECTION_TO_MAIN:
                        case AutomaticNotch.Shape.SQUARE_TO_SECONDARY:
                            // 通过基点的位置和次构件平面的方向向量构建的切割平面
                            Vec3 boundNormal_y = FindSimilarBoundNormal(notchContext.SubPlanes, mainBoundPlane.Normal);
                            belowMainFlangePlane_y = new Plane(basePoint_L2, boundNormal_y);
                            belowMainFlangePlane_y.MoveThis(margin.Y);
                            break;
                    }

                    // subPlate_Y is the same for both passes, so a null value skips both flanges.
                    if (null == subPlate_Y)
                        continue;

                    // Same rejection test as the below case, with ridge_L1 in place of ridge.
                    Plane subBoundPlane_x = FindSimilarBound(notchContext.SubPlanes, mainBoundPlane.Normal);
                    // 如果切割器的第 3 个面比次构件的当前作用面还低，那么由于外切割是剪穿设计，会产生切割错误
                    // 判断条件是：如果当前作用的构件面存在于负侧，且比原始配对面还低，那么就认为有问题
                    Vec3 verifyPoint = subBoundPlane_x.Intersect(notchContext.ZMinPlane, notchContext.SubAlignPlane);
                    if (subBoundPlane_x.SignedDist(ridge_L1) > 0 && mainFlangeInsidePlane.SignedDist(verifyPoint) > 0)
                    {
                        continue;
                    }

                    // Front face, shared middle plane, x plane, y plane; unlike the below case, no
                    // plane is dropped from this set afterwards.
                    cutterPlanes = new Plane[] { aboveMainFlangePlane, subPlate_Y, belowMainFlangePlane_x, belowMainFlangePlane_y };

                    // 由于使用整个 z 轴法，可能会导致剪切器中面之间发生“截录”问题
                    if (!VerifyNotchPlanes(notchContext.SubAlignPlane, notchContext.ZMinPlane, notchContext.ZMaxPlane, cutterPlanes))
                        continue;

                    // 逆向移动既得平面
                    InflateNotchPlanes(notchContext, notchContext.ZMinPlane, notchContext.ZMaxPlane, new Plane[] { aboveMainFlangePlane, belowMainFlangePlane_x });

                    // 生成剪切器
                    cutter = BelongingComponent.CreatePlateCutter(notchContext.SubPart, notchContext.ZMinPlane, notchContext.ZMaxPlane, cutterPlanes, true);

                    // 槽口设置倒角
                    if (null != cutter && cutter is Plate &&
                        Define.CornerCutType.NONE != NotchSettings.NotchChamfer &&
                        0 != NotchSettings.NotchChamferRadius &&
                        double.MaxValue != NotchSettings.NotchChamferRadius)
                    {
                        // Chamfers the corner where the x and y planes meet, found and set as in
                        // CreateBelowCutters.
                        ChamferCtrlPoint ccp = null;
                        CtrlPoint[] controlPoints = cutter.CtrlPoints;
                        if (null != controlPoints)
                        {

                            double delta = 0.001;
                            for (int j = 0; j < controlPoints.Length; j++)
                            {
                                if (controlPoints[j] is ChamferCtrlPoint &&
                                     belowMainFlangePlane_y.Dist(controlPoints[j].WorldPos) <= delta &&
                                     belowMainFlangePlane_x.Dist(controlPoints[j].WorldPos) <= delta)
                                {
                                    ccp = controlPoints[j] as ChamferCtrlPoint;
                                    break;
                                }
                            }
                            if (null != ccp)
                            {
                                switch (NotchSettings.NotchChamfer)
                                {
                                    case Define.CornerCutType.NONE:
                                        break;
                                    case Define.CornerCutType.CltLine:
                                    case Define.CornerCutType.ARC:
                                        ccp.CutType = NotchSettings.NotchChamfer;
                                        ccp.CutX = NotchSettings.NotchChamferRadius;
                                        ccp.CutY = NotchSettings.NotchChamferRadius;
                                        ccp.Flush();
                                        break;
                                    default:
                                        break;
                                }
                            }
                        }
                    }
                }
            } while (false);
        }

        #region Parse
        /// <summary>
        /// Sets the faces of both beams, SubDir, the secondary's near end face, the main beam's
        /// near side with its web and flange faces on that side, and the secondary's side lines.
        /// Returns false when either beam's faces can't be got, or when SubDir is closer to the
        /// main beam's top or bottom bound than to its front or back bound.
        /// </summary>
        private bool ParsePlanes(NotchContext notchContext, Plane subAlignPlane)
        {
            // 分解主次构件的面
            bool mainSuccess, subSuccess;
            // A false success flag from GetBeamPlanes for either beam ends the notch before
            // anything else is stored.
            notchContext.MainPlanes = GetBeamPlanes(notchContext.MainPart, out mainSuccess);
            notchContext.SubPlanes = GetBeamPlanes(notchContext.SubPart, out subSuccess);
            if (!mainSuccess || !subSuccess)
                return false;

            notchContext.SubAlignPlane = subAlignPlane;

            // 分别计算次构件与主构件的最近面
            // 首先计算次构件与主构件的方向
            Vec3 subStart = notchContext.SubPart.CtrlPoints[0].WorldPos;
            // The first two control points give the secondary's axis; SubDir is their normalized
            // difference.
            Vec3 subEnd = notchContext.SubPart.CtrlPoints[1].WorldPos;
            notchContext.SubDir = (subEnd - subStart).Normalize();

            // After this flip the dot of SubDir with the alignment normal is zero or positive. The
            // end face whose normal has the smaller dot with SubDir then becomes SubNearBound; a
            // tie picks the tail face.
            if (notchContext.SubDir.Dot(subAlignPlane.Normal) < 0)
                notchContext.SubDir *= -1;

            // 次构件的首尾面
            if (notchContext.SubPlanes.HeadBound.Normal.Dot(notchContext.SubDir) < notchContext.SubPlanes.TailBound.Normal.Dot(notchContext.SubDir))
                notchContext.SubNearBound = notchContext.SubPlanes.HeadBound;
            else
                notchContext.SubNearBound = notchContext.SubPlanes.TailBound;

            // 获取主构件的最近面，到底是立腹还是腹板问题
            bool isZShortDir = false, isFShortDir = false;
            // Top and bottom only set the bar: front must beat both of them to win, and back must
            // beat that result. Example: SubDir (1,0,0) with front normal (1,0,0) and back
            // (-1,0,0) picks front with dot 1; if top's dot stays highest the method returns
            // false.
            double maxDot = notchContext.SubDir.Dot(notchContext.MainPlanes.TopBound.Normal);
            maxDot = Math.Max(maxDot, notchContext.SubDir.Dot(notchContext.MainPlanes.BottomBound.Normal));
            double fDot = notchContext.SubDir.Dot(notchContext.MainPlanes.FrontBound.Normal);
            if (fDot > maxDot)
            {
                maxDot = fDot;
                isZShortDir = true;
                isFShortDir = false;
            }

            double bDot = notchContext.SubDir.Dot(notchContext.MainPlanes.BackBound.Normal);
            if (bDot > maxDot)
            {
                maxDot = bDot;
                isZShortDir = false;
                isFShortDir = true;
            }
            // The near side selects the matching web, flange faces and far bound, so every later
            // step works on the faces toward the secondary.
            if (isZShortDir)
            {
                notchContext.MainNearBound = notchContext.MainPlanes.FrontBound;
                notchContext.MainFarBound = notchContext.MainPlanes.BackBound;
                notchContext.MainJointPlane = notchContext.MainPlanes.FrontWeb;
                notchContext.MainTopFlangeNear = notchContext.MainPlanes.TopFlangeFront;
                notchContext.MainBottomFlangeNear = notchContext.MainPlanes.BottomFlangeFront;
            }
            else if (isFShortDir)
            {
                notchContext.MainNearBound = notchContext.MainPlanes.BackBound;
                notchContext.MainFarBound = notchContext.MainPlanes.FrontBound;
                notchContext.MainJointPlane = notchContext.MainPlanes.BackWeb;
                notchContext.MainTopFlangeNear = notchContext.MainPlanes.TopFlangeBack;
                notchContext.MainBottomFlangeNear = notchContext.MainPlanes.BottomFlangeBack;
            }
            else
            {
                return false;
            }

            // 再表示次构件的头部的侧边
            List<Line> subSideLines = new List<Line>();

            // Each side line is the intersection of a front or back face with a top or bottom
            // face; zero-length results are left out.
            Line line = notchContext.SubPlanes.FrontBound.Intersect(notchContext.SubPlanes.TopBound);
            if (line.Length > 0)
            {
                subSideLines.Add(line);
            }
            line = notchContext.SubPlanes.FrontBound.Intersect(notchContext.SubPlanes.BottomBound);
            if (line.Length > 0)
            {
                subSideLines.Add(line);
            }
            line = notchContext.SubPlanes.BackBound.Intersect(notchContext.SubPlanes.TopBound);
            if (line.Length > 0)
            {
                subSideLines.Add(line);
            }
            line = notchContext.SubPlanes.BackBound.Intersect(notchContext.SubPlanes.BottomBound);
            if (line.Length > 0)
            {
                subSideLines.Add(line);
            }

            // CreateNotches stops when this list is empty, and SQUARE_TO_SECONDARY flange cuts in
            // CreateBelowCutters measure against it.
            notchContext.SubBeamSideLines = subSideLines;

            return true;
        }

        /// <summary>
        /// Takes planeUp as the main side bound whose normal best matches SubDir and planeDown as
        /// its opposite. It then gathers the points where the secondary's four long edges meet both
        /// planes, up to eight in all. ParseZPlanes takes their spread as the z slab, and
        /// CreateAboveCutters places its front face from them.
        /// </summary>
        private bool ParseIntersectedPoints(NotchContext notchContext)
        {
            // 计算次构件侧面与主构件侧面的交点 main面=main面交线 交sub面=main面的线端点1 交sub面反平面=main面的线端点2
            Vec3 boundDir = notchContext.SubDir;
            Plane planeUp = notchContext.MainPlanes.TopBound;
            Plane planeDown = notchContext.MainPlanes.BottomBound;
            double boundDirDot = boundDir.Dot(notchContext.MainPlanes.TopBound.Normal);
            double boundDirDot2 = boundDir.Dot(notchContext.MainPlanes.BottomBound.Normal);
            // Strictly greater comparisons mean a tie keeps the earlier candidate, in the order
            // top, bottom, front, back.
            if (boundDirDot2 > boundDirDot)
            {
                boundDirDot = boundDirDot2;
                planeUp = notchContext.MainPlanes.BottomBound;
                planeDown = notchContext.MainPlanes.TopBound;
            }
            double boundDirDot3 = boundDir.Dot(notchContext.MainPlanes.FrontBound.Normal);
            if (boundDirDot3 > boundDirDot)
            {
                boundDirDot = boundDirDot3;
                planeUp = notchContext.MainPlanes.FrontBound;
                planeDown = notchContext.MainPlanes.BackBound;
            }
            double boundDirDot4 = boundDir.Dot(notchContext.MainPlanes.BackBound.Normal);
            if (boundDirDot4 > boundDirDot)
            {
                planeUp = notchContext.MainPlanes.BackBound;
                planeDown = notchContext.MainPlanes.FrontBound;
            }

            // Each point is one main plane meeting two secondary faces, that is, where one long
            // edge of the secondary crosses that plane.
            List<Vec3> intersecedPoints = new List<Vec3>();
            Vec3 crosspoint;
            crosspoint = planeUp.Intersect(notchContext.SubPlanes.TopBound, notchContext.SubPlanes.FrontBound);
            if (crosspoint != Vec3.MAX)
            {
                intersecedPoints.Add(crosspoint);
            }
            crosspoint = planeUp.Intersect(notchContext.SubPlanes.TopBound, notchContext.SubPlanes.BackBound);
            intersecedPoints.Add(crosspoint);
            crosspoint = planeUp.Intersect(notchContext.SubPlanes.BottomBound, notchContext.SubPlanes.FrontBound);
            if (crosspoint != Vec3.MAX)
            {
                intersecedPoints.Add(crosspoint);
            }
            crosspoint = planeUp.Intersect(notchContext.SubPlanes.BottomBound, notchContext.SubPlanes.BackBound);
            intersecedPoints.Add(crosspoint);
            crosspoint = planeDown.Intersect(notchContext.SubPlanes.TopBound, notchContext.SubPlanes.FrontBound);
            if (crosspoint != Vec3.MAX)
            {
                intersecedPoints.Add(crosspoint);
            }
            crosspoint = planeDown.Intersect(notchContext.SubPlanes.TopBound, notchContext.SubPlanes.BackBound);
            intersecedPoints.Add(crosspoint);
            crosspoint = planeDown.Intersect(notchContext.SubPlanes.BottomBound, notchContext.SubPlanes.FrontBound);
            if (crosspoint != Vec3.MAX)
            {
                intersecedPoints.Add(crosspoint);
            }
            crosspoint = planeDown.Intersect(notchContext.SubPlanes.BottomBound, notchContext.SubPlanes.BackBound);
            intersecedPoints.Add(crosspoint);

            // Stored for ParseZPlanes and CreateAboveCutters; this step has no failing path.
            notchContext.SubIntersecedPoints = intersecedPoints;
            return true;
        }

        // 解析z平面
        private bool ParseZPlanes(NotchContext notchContext)
        {
            // 选择60度原则中z方向比较接近的面
            Vec3 zDir = notchContext.SubPlanes.FrontBound.Normal;
            // zDir and yDir are the secondary's front and top normals; zCenter, the owning
            // component's origin, is the point the centre plane passes through.
            Vec3 yDir = notchContext.SubPlanes.TopBound.Normal;
            Vec3 zCenter = BelongingComponent.WorldMatrix.Pos; // 构件的原点
                                                               // 构建一个通过构件原点的，垂直于切割面的平面
            Vec3 normal;
            // For square-to-secondary cuts the centre plane is a copy of the secondary's front or
            // top face, whichever normal is more parallel to main Z by absolute dot, shifted by
            // its own signed distance to zCenter so it passes through it. Otherwise its normal is
            // the secondary's front or top normal, chosen by closeness to the main top normal,
            // crossed with the main front normal.
            if (AutomaticNotch.FlangeCutShape.SQUARE_TO_SECONDARY == NotchSettings.FlangeCutShape)
            {
                normal = notchContext.MainPart.WorldMatrix.Z;
                if (Math.Abs(zDir.Dot(normal)) > Math.Abs(yDir.Dot(normal)))
                    notchContext.ZCenterPlane = notchContext.SubPlanes.FrontBound.Clone();
                else
                    notchContext.ZCenterPlane = notchContext.SubPlanes.TopBound.Clone();

                notchContext.ZCenterPlane.MoveThis(notchContext.ZCenterPlane.SignedDist(zCenter));
            }
            else
            {
                Vec3 normalF = notchContext.MainPlanes.FrontBound.Normal;
                Vec3 normalT = notchContext.MainPlanes.TopBound.Normal;
                if (Math.Abs(normalT.Dot(zDir)) > Math.Abs(normalT.Dot(yDir)))
                    normal = zDir.Cross(normalF);
                else
                    normal = yDir.Cross(normalF);

                notchContext.ZCenterPlane = new Plane(zCenter, normal);
            }




            if (null == notchContext.ZCenterPlane)
                return false;

            // 计算次构件上交点在 z 方向上坐标的极值
            double zSignedDistMin = double.MaxValue, zSignedDistMax = double.MinValue;
            // Signed distances of the stored corner points from the centre plane give the slab's
            // extent. Example: -50, -50, 30, 30 give a minimum of -50 and a maximum of 30.
            for (int i = 0; i < notchContext.SubIntersecedPoints.Count; i++)
            {
                double dist = notchContext.ZCenterPlane.SignedDist(notchContext.SubIntersecedPoints[i]);
                if (dist < zSignedDistMin)
                    zSignedDistMin = dist;
                if (dist > zSignedDistMax)
                    zSignedDistMax = dist;
            }

            // 如果z方向过大或过小说明极端情况。次构件的方向与主构件的方向接近平行
            if(zSignedDistMin< zSignedDistMax)
            {
                // ZMinPlane is moved to the minimum and inverted and ZMaxPlane moved to the
                // maximum, so their normals point away from each other, out of the slab; with -50
                // and 30 the slab is 80 wide. If the minimum is not below the maximum, both stay
                // null and the method returns false.
                notchContext.ZMinPlane = notchContext.ZCenterPlane.Move(zSignedDistMin);
                notchContext.ZMinPlane = notchContext.ZMinPlane.Invert();
                notchContext.ZMaxPlane = notchContext.ZCenterPlane.Move(zSignedDistMax);
            }
            


            // A null plane here means the slab could not be formed, so no cutter could be bounded
            // in z.
            if (null == notchContext.ZMinPlane || null == notchContext.ZMaxPlane)
                return false;

            return true;
        }

        /// <summary>
        /// Turns NotchSize into margins for the top flange (m) and bottom flange (n). In
        /// FROM_WEB_AND_FLANGE mode the X size is reduced by the distance from the near web face to
        /// the flange edge corner plus half the web thickness, and the Y size by the distance from
        /// the outer flange face to the inner corner; other modes take the sizes as they are. A
        /// size component equal to double.MaxValue, or a flange whose corners are not found, leaves
        /// that margin at 0.
        /// </summary>
        private bool ParseNotchMargin(NotchContext notchContext)
        {
            // 根据主构件和次构件计算间隙数据
            Vec3 subDir = notchContext.SubDir;
            Vec2 m = Vec2.ZERO, n = Vec2.ZERO;

            // planeP is the web face whose normal best matches SubDir; FrontWeb is kept on a tie.
            Plane planeP = notchContext.MainPlanes.FrontWeb;
            double webThickness;

            if (planeP.Normal.Dot(subDir) < notchContext.MainPlanes.BackWeb.Normal.Dot(subDir))
                planeP = notchContext.MainPlanes.BackWeb;


            // Distance from the front web face to the back web face's origin, used as the web
            // thickness.
            webThickness = notchContext.MainPlanes.FrontWeb.Dist(notchContext.MainPlanes.BackWeb.Origin);

            // Top flange edge faces, falling back to the front and back bounds when missing; the
            // one whose normal has a positive dot with SubDir is used, otherwise the opposite one.
            Plane sameFlangePlane = notchContext.MainPlanes?.TopFlangeFront;
            Plane oppositeFlangePlane = notchContext.MainPlanes?.TopFlangeBack;
            if (null == sameFlangePlane)
                sameFlangePlane = notchContext.MainPlanes.FrontBound;
            if (null == oppositeFlangePlane)
                oppositeFlangePlane = notchContext.MainPlanes.BackBound;

            Plane planeP_TFlange = sameFlangePlane.Normal.Dot(subDir) > 0 ? sameFlangePlane : oppositeFlangePlane;
            Vec3 result1_T = notchContext.ZCenterPlane.Intersect(notchContext.MainPlanes.TopFlange, planeP_TFlange);
            Vec3 result2_T;
            if (result1_T != Vec3.MAX)
            {
                result2_T = notchContext.ZCenterPlane.Intersect(notchContext.MainPlanes.TopFlangeInside, planeP_TFlange);
                if (result2_T != Vec3.MAX)
                {
                    if (AutomaticNotch.SizeMode.FROM_WEB_AND_FLANGE == NotchSettings.SizeMode)
                    {
                        if (NotchSettings.NotchSize.X != double.MaxValue)
                        {
                            m.X = NotchSettings.NotchSize.X;
                            // Example: NotchSize.X 100, web face to edge corner 40 and web
                            // thickness 10 give 100 - (40 + 5) = 55.
                            m.X -= planeP.Dist(result1_T) + webThickness / 2;
                        }

                        if (NotchSettings.NotchSize.Y != double.MaxValue)
                        {
                            m.Y = NotchSettings.NotchSize.Y;
                            // For the top flange the Y reduction applies only below the flange;
                            // above it m.Y stays the full NotchSize.Y.
                            if (NotchSettings.NotchPosition == AutomaticNotch.Position.BELOW_FLANGE)
                            {
                                m.Y -= notchContext.MainPlanes.TopFlange.Dist(result2_T);
                            }
                        }
                    }
                    else
                    {
                        if (NotchSettings.NotchSize.X != double.MaxValue)
                            m.X = NotchSettings.NotchSize.X;
                        if (NotchSettings.NotchSize.Y != double.MaxValue)
                            m.Y = NotchSettings.NotchSize.Y;
                    }
                }
            }


            // Same steps for the bottom flange, written to n.
            Plane planeP_BFlange = notchContext.MainPlanes?.BottomFlangeFront;
            Plane oppositeFlangePlane2 = notchContext.MainPlanes?.BottomFlangeBack;
            if (null == planeP_BFlange)
                planeP_BFlange = notchContext.MainPlanes.FrontBound;
            if (null == oppositeFlangePlane2)
                oppositeFlangePlane2 = notchContext.MainPlanes.BackBound;

            planeP_BFlange = planeP_BFlange.Normal.Dot(subDir) > 0 ? planeP_BFlange : oppositeFlangePlane2;
            Vec3 result1_B = notchContext.ZCenterPlane.Intersect(notchContext.MainPlanes.BottomFlange, planeP_BFlange);
            if (result1_B != Vec3.MAX)
            {
                Vec3 result2_B = notchContext.ZCenterPlane.Intersect(notchContext.MainPlanes.BottomFlangeInside, planeP_BFlange);
                if (result2_B != Vec3.MAX)
                {
                    if (AutomaticNotch.SizeMode.FROM_WEB_AND_FLANGE == NotchSettings.SizeMode)
                    {
                        if (NotchSettings.NotchSize.X != double.MaxValue)
                        {
                            n.X = NotchSettings.NotchSize.X;
                            n.X -= planeP.Dist(result1_B) + webThickness / 2;
                        }
                        if (NotchSettings.NotchSize.Y != double.MaxValue)
                        {
                            n.Y = NotchSettings.NotchSize.Y;
                            n.Y -= notchContext.MainPlanes.BottomFlange.Dist(result2_B);
                        }
                    }
                    else
                    {
                        if (NotchSettings.NotchSize.X != double.MaxValue)
                            n.X = NotchSettings.NotchSize.X;
                        if (NotchSettings.NotchSize.Y != double.MaxValue)
                            n.Y = NotchSettings.NotchSize.Y;
                    }
                }
            }
            // Rounds each margin up to a multiple of its stride; a stride of 0 or less, or
            // double.MaxValue, leaves that axis as it is. Example: m.X 55 with stride 10 gives 60,
            // m.Y 18 with stride 5 gives 20, and a margin of -3 with stride 10 rounds up to 0.
            if (NotchSettings.SizeRounding)
            {
                double stridex = NotchSettings.RoundingBase.X, stridey = NotchSettings.RoundingBase.Y;

                if (stridex > 0 && stridex != double.MaxValue)
                {
                    m.X = Math.Ceiling(m.X / stridex) * stridex;
                    n.X = Math.Ceiling(n.X / stridex) * stridex;
                }

                if (stridey > 0 && stridey != double.MaxValue)
                {
                    m.Y = Math.Ceiling(m.Y / stridey) * stridey;
                    n.Y = Math.Ceiling(n.Y / stridey) * stridey;
                }
            }

            // These two values are this step's only output; the builders read them per flange
            // through their margins array.
            notchContext.TopMargin = m;
            notchContext.BottomMargin = n;

            return true;
        }
        #endregion

        #region Util

        // 根据次构件的侧边尺寸，调整主构件侧边尺寸存在舍入误差的情况，比如次构件侧边尺寸为50，但主构件对应切割的尺寸为48.9999
        private void NotchSizeRound(ref double mainDistance, double subDistance, double stride)
        {
            // mul is subDistance divided by stride, truncated to an integer. If the remainder
            // exceeds 0.01, mainDistance grows by the gap up to the next multiple; otherwise it is
            // left unchanged. Example: subDistance 43 with stride 5 gives mul 8 and remainder 3,
            // so mul becomes 9 and mainDistance gains 2; subDistance 50 with stride 10 changes
            // nothing.
            int mul = (int)(subDistance / stride);
            double error = 0.01;       // 允许误差
            if (subDistance - mul * stride > error)
                mul += 1;
            else
                return; // 没有误差

            double inflate = mul * stride - subDistance;
            mainDistance += inflate;
        }

        /// <summary>
        /// Returns whichever of the front, back, top and bottom faces has the largest positive dot
        /// between its unit normal and targetDir; head and tail faces are not considered. The
        /// result is null when targetDir is Vec3.MAX or no dot is above 0, and ties keep the
        /// earlier face in that order. Example: targetDir (0,0,1) with top normal (0,0.6,0.8) and
        /// every other dot at or below 0 picks top, with a dot of 0.8.
        /// </summary>
        private Plane FindSimilarBound(BeamPlanes partPlanes, Vec3 targetDir)
        {
            if (targetDir == Vec3.MAX)
                return null;

            Plane similarBound = null;
            double maxDot = 0;
            // 判断主构件规则的哪个面与目标方向接近，如果方向接近，那么可以为 targetNormal 在该面为法线的方向上找到配对交线，为处理 z 方向提供依据。
            // 首先是处理 -x 平面
            Vec3 dir = partPlanes.FrontBound.Normal.Normalize();
            double dot = dir.Dot(targetDir);
            if (dot > maxDot)
            {
                maxDot = dot; similarBound = partPlanes.FrontBound;
            }

            dir = partPlanes.BackBound.Normal.Normalize();
            dot = dir.Dot(targetDir);
            if (dot > maxDot)
            {
                maxDot = dot; similarBound = partPlanes.BackBound;
            }

            dir = partPlanes.TopBound.Normal.Normalize();
            dot = dir.Dot(targetDir);
            if (dot > maxDot)
            {
                maxDot = dot; similarBound = partPlanes.TopBound;
            }

            dir = partPlanes.BottomBound.Normal.Normalize();
            dot = dir.Dot(targetDir);
            if (dot > maxDot)
            {
                maxDot = dot; similarBound = partPlanes.BottomBound;
            }

            return similarBound;
        }

        // 找到最大相似度的面的信息
        private Vec3 FindSimilarBoundNormal(BeamPlanes partPlanes, Vec3 targetDir)
        {
            // Same choice as FindSimilarBound, but it returns the chosen face's unit normal, or
            // Vec3.MAX when no dot is above 0.
            if (targetDir == Vec3.MAX)
                return Vec3.MAX;

            Vec3 similarDir = Vec3.MAX;
            double maxDot = 0;
            Vec3 dir = partPlanes.FrontBound.Normal.Normalize();
            double dot = dir.Dot(targetDir);
            if (dot > maxDot)
            {
                maxDot = dot; similarDir = dir;
            }

            dir = partPlanes.BackBound.Normal.Normalize();
            dot = dir.Dot(targetDir);
            if (dot > maxDot)
            {
                maxDot = dot; similarDir = dir;
            }

            dir = partPlanes.TopBound.Normal.Normalize();
            dot = dir.Dot(targetDir);
            if (dot > maxDot)
            {
                maxDot = dot; similarDir = dir;
            }

            dir = partPlanes.BottomBound.Normal.Normalize();
            dot = dir.Dot(targetDir);
            if (dot > maxDot)
            {
                maxDot = dot; similarDir = dir;
            }

            return similarDir;
        }

        // 向外扩展切割器的占位器，因为会向单向扩展，给3n的切割单元每个单元带来尺寸上的误差，所以需要保证该剪切器能把次构件
        private void InflateNotchPlanes(NotchContext notchContext,
            Plane zMinPlane, Plane zMaxPlane,
            Plane[] xSidePlanes)
        {
            // Pairs of secondary faces whose intersections are its four long edges; each x side
            // plane meets them in up to four nodes.
            Plane[] notchSidePlanes = new Plane[] {
                notchContext.SubPlanes.TopBound, notchContext.SubPlanes.FrontBound, // 交线 l1
                notchContext.SubPlanes.TopBound, notchContext.SubPlanes.BackBound, // 交线 l2
                notchContext.SubPlanes.BottomBound, notchContext.SubPlanes.FrontBound, // 交线 l3
                notchContext.SubPlanes.BottomBound, notchContext.SubPlanes.BackBound, // 交线 l4
            };

            for (int i = 0; i < xSidePlanes.Length; i++)
            {
                Plane xSidePlane = xSidePlanes[i];

                List<Vec3> nodes = new List<Vec3>();
                // If any edge misses the plane, the nodes found so far are discarded and that
                // plane does not move the slab.
                for (int j = 0; j < notchSidePlanes.Length / 2; j++)
                {
                    Vec3 node = xSidePlane.Intersect(notchSidePlanes[j * 2], notchSidePlanes[j * 2 + 1]);
                    if (node == Vec3.MAX)
                    {
                        nodes.Clear();
                        break;
                    }
                    nodes.Add(node);
                }

                for (int j = 0; j < nodes.Count; j++)
                {
                    // A node on or beyond a z plane, at signed distance 0 or more given the
                    // outward normals from ParseZPlanes, pushes that plane out to 10 mm past it.
                    // Example: a node 4 mm beyond ZMaxPlane moves it 14 mm. The planes are moved
                    // in place, so the caller's context holds the change.
                    double dist = zMinPlane.SignedDist(nodes[j]);
                    if (dist >= 0)
                        zMinPlane.MoveThis(dist + 10); // 多移动 10mm
                    dist = zMaxPlane.SignedDist(nodes[j]);
                    if (dist >= 0)
                        zMaxPlane.MoveThis(dist + 10); // 多移动 10mm
                }
            }
        }

        /// <summary>
        /// Accepts a set of cutter side planes only when four things hold. The z slab must have
        /// thickness. Every pair of neighbouring planes, the last paired with the first, must meet
        /// both z planes. No corner on the min plane may lie on the line through two consecutive
        /// other corners. At least one corner must be on the alignment plane's positive side or
        /// less than 5 mm below it.
        /// </summary>
        public bool VerifyNotchPlanes(Plane subAlignPlane, Plane zMinPlane, Plane zMaxPlane, Plane[] sidePlanes)
        {
            // A distance below 0.001 from ZMinPlane to ZMaxPlane's origin means the slab has no
            // thickness.
            if (zMinPlane.Dist(zMaxPlane.Origin) < 0.001)
                return false;

            List<Vec3> minPoints = new List<Vec3>(), maxPoints = new List<Vec3>();
            for (int i = 0; i < sidePlanes.Length; i++)
            {
                // Corner i is where side plane i meets plane i+1, wrapping to plane 0, on each z
                // plane; Vec3.MAX from either intersection rejects the set.
                Vec3 minPoint = zMinPlane.Intersect(sidePlanes[i], sidePlanes[(i + 1) % sidePlanes.Length]);
                Vec3 maxPoint = zMaxPlane.Intersect(sidePlanes[i], sidePlanes[(i + 1) % sidePlanes.Length]);

                if (minPoint == Vec3.MAX || maxPoint == Vec3.MAX)
                    return false;

                minPoints.Add(minPoint);
                maxPoints.Add(maxPoint);
            }

            // 如果两个共线，那么放弃该 notch
            for (int i = 0; i < minPoints.Count; i++)
            {
                Vec3 point0 = minPoints[i], point1 = minPoints[(i + 1) % minPoints.Count];
                for (int j = 0; j < minPoints.Count; j++)
                {
                    if (j != i && j != (i + 1) % minPoints.Count)
                    {
                        Vec3 point2 = minPoints[(j)];
                        // When the three components of this quotient agree within 0.001, point2 is
                        // taken to be on the line through point0 and point1, and the set is
                        // rejected.
                        Vec3 vec = (point2 - point0) / (point2 - point1);
                        if (Math.Abs(vec.X - vec.Y) < 0.001 && Math.Abs(vec.Y - vec.Z) < 0.001)
                            return false;
                    }
                }
            }

            bool valid = false;
            // 合法的 notch planes，至少有 1 个面位于 subAlignPlane 的负侧或者很近
            for (int i = 0; i < minPoints.Count; i++)
            {
                // A corner counts when its signed distance from the alignment plane exceeds -5 on
                // either z plane; for example -3 passes and -6 does not.
                if (subAlignPlane.SignedDist(minPoints[i]) > -5 || subAlignPlane.SignedDist(maxPoints[i]) > -5)
                {
                    valid = true;
                    break;
                }
            }

            if (!valid)
                return false;

            return true;
        }
        #endregion
    }
}
