/*
 * Cuts notches into a secondary beam at the end marked by an alignment plane, using plate cutters
 * bounded by planes taken from the beam's geometry. NotchCreator keeps the owning component and
 * supplies the beam's plane set with gaps filled in. ManualNotchCreator.CreateNotches turns the
 * top and bottom settings into two NotchData records and assigns near and far web and flange
 * planes from the component's axes. It then gives each record an end plane from the alignment
 * plane and calls CreateNotch for each. CreateNotch derives offset bounding planes and, by shape,
 * asks the component or the scene for one or more cutters.
 */
using IxmeNia.Geometry;
using IxmeNia.STC.Object3D;
using System;
using System.Collections.Generic;
using System.Linq;

namespace IxmeNia.STC.Plugins
{
    /// <summary>
    /// Base for notch makers: holds the component that owns the cutters and shares plane
    /// extraction, while subclasses decide how notches are shaped.
    /// </summary>
    public abstract class NotchCreator
    {
        /// <summary>
        /// Offset by which a cutter's flange-side bounding plane is moved off a flange-edge plane
        /// in ManualNotchCreator.
        /// </summary>
        protected const double NOTCH_BOX_MARGIN = 10;
        protected const double NOTCH_DIST_TORLERANCE = 5;

        /// <summary>
        /// Owner of created cutters; when null, cutters come from the beam's scene and
        /// ManualNotchCreator skips the near/far plane assignment.
        /// </summary>
        protected ComponentBase m_belongingComponent;


        public NotchCreator(ComponentBase belongingComp)
        {
            m_belongingComponent = belongingComp;
        }

        /// <summary>
        /// Cuts notches into subPart at the end marked by subAlignPlane; ManualNotchCreator only
        /// null-checks mainPart.
        /// </summary>
        public abstract void CreateNotches(Beam mainPart, Beam subPart, Plane subAlignPlane);
        public ComponentBase BelongingComponent { get { return m_belongingComponent; } }

        /// <summary>
        /// Builds the beam's plane set and fills any missing web or flange plane from the bounding
        /// planes, so later code can read every member; isVaild is false and null is returned when
        /// the set or any of the four bounding planes is missing.
        /// </summary>
        public BeamPlanes GetBeamPlanes(Beam beam, out bool isVaild)
        {
            BeamPlanes planes = BeamPlanes.CreateFromBeam(beam);
            isVaild = true;
            if (planes == null || planes.FrontBound == null || planes.BackBound == null || planes.TopBound == null
                                || planes.BottomBound == null)
            {
                isVaild = false;
                return null;
            }

            // Front-side web and flange faces fall back to a copy of the front bound, back-side
            // ones to a copy of the back bound.
            if (planes.FrontWeb == null)
                planes.FrontWeb = planes.FrontBound.Clone();

            if (planes.TopFlangeFront == null)
                planes.TopFlangeFront = planes.FrontBound.Clone();

            if (planes.BottomFlangeFront == null)
                planes.BottomFlangeFront = planes.FrontBound.Clone();

            if (planes.BackWeb == null)
                planes.BackWeb = planes.BackBound.Clone();

            if (planes.TopFlangeBack == null)
                planes.TopFlangeBack = planes.BackBound.Clone();

            if (planes.BottomFlangeBack == null)
                planes.BottomFlangeBack = planes.BackBound.Clone();

            // Missing inside flange faces become the outer top or bottom bound with its
            // orientation inverted, so they coincide with that bound but face the other way.
            if (planes.TopFlangeInside == null)
                planes.TopFlangeInside = planes.TopBound.Invert();

            if (planes.BottomFlangeInside == null)
                planes.BottomFlangeInside = planes.BottomBound.Invert();
            return planes;
        }
    }

    /// <summary>
    /// Option holder for automatic notching; defaults are SQUARE_TO_MAIN, PARALLEL_TO_MAIN,
    /// BELOW_FLANGE, FROM_INSIDE_AND_EDGE and no rounding.
    /// </summary>
    public class AutomaticNotchSettings
    {
        private AutomaticNotch.Shape m_notchShape = AutomaticNotch.Shape.SQUARE_TO_MAIN;
        private AutomaticNotch.FlangeCutShape m_flangeCutShape = AutomaticNotch.FlangeCutShape.PARALLEL_TO_MAIN;
        private AutomaticNotch.Position m_notchPosition = AutomaticNotch.Position.BELOW_FLANGE;
        private AutomaticNotch.SizeMode m_sizeMode = AutomaticNotch.SizeMode.FROM_INSIDE_AND_EDGE;
        private bool m_sizeRounding = false;

        private Define.CornerCutType m_notchChamfer;
        private Vec2 m_notchSize;
        private Vec2 m_roundingBase;
        private double m_notchChamferRadius;

        public AutomaticNotch.Shape NotchShape { get { return m_notchShape; } set { m_notchShape = value; } }
        public AutomaticNotch.FlangeCutShape FlangeCutShape { get { return m_flangeCutShape; } set { m_flangeCutShape = value; } }
        public AutomaticNotch.Position NotchPosition { get { return m_notchPosition; } set { m_notchPosition = value; } }
        public AutomaticNotch.SizeMode SizeMode { get { return m_sizeMode; } set { m_sizeMode = value; } }
        public bool SizeRounding { get { return m_sizeRounding; } set { m_sizeRounding = value; } }
        public Define.CornerCutType NotchChamfer { get { return m_notchChamfer; } set { m_notchChamfer = value; } }
        public Vec2 NotchSize { get { return m_notchSize; } set { m_notchSize = value; } }
        public Vec2 RoundingBase { get { return m_roundingBase; } set { m_roundingBase = value; } }
        public double NotchChamferRadius { get { return m_notchChamferRadius; } set { m_notchChamferRadius = value; } }
    }

    /// <summary>
    /// Option enumerations for manual notching, read by ManualNotchSettings and ManualNotchCreator.
    /// </summary>
    public class ManualNotch
    {
        /// <summary>
        /// NONE is zero, so an unset shape makes CreateNotch return without cutting; each other
        /// value selects its own branch in CreateNotch.
        /// </summary>
        public enum Shape
        {
            NONE = 0,
            FULL,
            HALF,
            SPECIFIED,
            CHAMFER
        }

        /// <summary>
        /// Chooses the reference for NotchDepth: FROM_FLANGE offsets the inverted flange-edge
        /// planes by +depth, FROM_WEB offsets the inverted web planes by -depth.
        /// </summary>
        public enum DepthMode
        {
            FROM_FLANGE = 0,
            FROM_WEB
        }
    }

    /// <summary>
    /// Settings for the top and bottom notch plus a corner cut shared by both. Each size is read
    /// with X as the offset from the end plane and Y as the offset from the flange plane.
    /// </summary>
    public class ManualNotchSettings
    {
        /// <summary>
        /// Only the top side has a non-enum-zero default; the bottom side starts at the enum's zero
        /// value.
        /// </summary>
        private Define.AwaySide m_topNotchSide = Define.AwaySide.FLANGE_BOTH;

        private ManualNotch.Shape m_topNotchShape;
        private ManualNotch.DepthMode m_topDepthMode;
        /// <summary>
        /// Double.MaxValue means the depth is derived: for SPECIFIED and CHAMFER it becomes 0 from
        /// the web, or the flange-edge-to-web distance from the flange.
        /// </summary>
        private double m_topNotchDepth;
        /// <summary>
        /// A zero size leaves EndGap and FlangeGap at 0, which CreateNotch treats as no notch.
        /// </summary>
        private Vec2 m_topNotchSize = Vec2.ZERO;

        private Define.AwaySide m_bottomNotchSide;
        private ManualNotch.Shape m_bottomNotchShape;
        private ManualNotch.DepthMode m_bottomDepthMode;
        private double m_bottomNotchDepth;
        private Vec2 m_bottomNotchSize;

        /// <summary>
        /// Corner treatment applied only by the FULL shape and only for FILLET or CHAMFER; the
        /// radius sets both legs.
        /// </summary>
        private Define.CornerCutType m_notchChamfer;
        private double m_notchChamferRadius;

        public Define.AwaySide TopNotchSide { get { return m_topNotchSide; } set { m_topNotchSide = value; } }
        public ManualNotch.Shape TopNotchShape { get { return m_topNotchShape; } set { m_topNotchShape = value; } }
        public ManualNotch.DepthMode TopDepthMode { get { return m_topDepthMode; } set { m_topDepthMode = value; } }
        public double TopNotchDepth { get { return m_topNotchDepth; } set { m_topNotchDepth = value; } }
        public Vec2 TopNotchSize { get { return m_topNotchSize; } set { m_topNotchSize = value; } }
        public Define.AwaySide BottomNotchSide { get { return m_bottomNotchSide; } set { m_bottomNotchSide = value; } }
        public ManualNotch.Shape BottomNotchShape { get { return m_bottomNotchShape; } set { m_bottomNotchShape = value; } }
        public ManualNotch.DepthMode BottomDepthMode { get { return m_bottomDepthMode; } set { m_bottomDepthMode = value; } }
        public double BottomNotchDepth { get { return m_bottomNotchDepth; } set { m_bottomNotchDepth = value; } }
        public Vec2 BottomNotchSize { get { return m_bottomNotchSize; } set { m_bottomNotchSize = value; } }

        public double NotchChamferRadius { get { return m_notchChamferRadius; } set { m_notchChamferRadius = value; } }
        public Define.CornerCutType NotchChamfer { get { return m_notchChamfer; } set { m_notchChamfer = value; } }

    }

    /// <summary>
    /// Cuts a top and a bottom notch of set size into a secondary beam end, following
    /// ManualNotchSettings.
    /// </summary>
    public class ManualNotchCreator : NotchCreator
    {
        /// <summary>
        /// Distance the cutter's top plane is moved off the flange plane.
        /// </summary>
        private const double NOTCH_FLANGE_MARGIN = 10;
        /// <summary>
        /// Distance the outer side plane is moved off the end plane, so the cutter reaches past the
        /// beam end.
        /// </summary>
        private const double NOTCH_END_MARGIN = 100;

        private ManualNotchSettings m_notchSettings;

        public ManualNotchCreator(ManualNotchSettings notchSettings, ComponentBase belongingComp)
                : base(belongingComp)
        {
            m_notchSettings = notchSettings;
        }

        public ManualNotchSettings NotchSettings { get { return m_notchSettings; } }

        /// <summary>
        /// If either notch record fails to parse, neither notch is cut.
        /// </summary>
        public override void CreateNotches(Beam mainPart, Beam subPart, Plane subAlignPlane)
        {
            if (m_notchSettings == null || mainPart == null || subPart == null)
                return;

            bool subValied;
            BeamPlanes subPlanes = GetBeamPlanes(subPart, out subValied);
            if (!subValied)
                return;

            NotchData topNotchData = ParseTopNotchData(subPlanes);
            if (topNotchData == null)
                return;

            NotchData bottomNotchData = ParseBottomNotchData(subPlanes);
            if (bottomNotchData == null)
                return;

            // Must run before CreateNotch: it fills NearWeb, FarWeb, FlangeNear and FlangeFar,
            // which CreateNotch requires; without a belonging component they stay null and no
            // notch is cut.
            ParseFarNearPlanes(subPlanes, subPart, subAlignPlane, topNotchData, bottomNotchData);

            // Each record gets its own inverted copy of the alignment plane as EndPlane.
            Plane endPlane = subAlignPlane.Clone();
            if (topNotchData != null)
            {
                topNotchData.EndPlane = endPlane.Invert();
                CreateNotch(subPart, topNotchData, subPlanes);
            }

            if (bottomNotchData != null)
            {
                bottomNotchData.EndPlane = endPlane.Invert();
                CreateNotch(subPart, bottomNotchData, subPlanes);
            }
        }

        /// <summary>
        /// Per-notch geometry and parameters: the flange plane the notch starts from, the near and
        /// far flange-edge and web planes, the end plane, the two gap sizes and the depth settings.
        /// </summary>
        protected class NotchData
        {
            private Plane m_flangePlane;
            private Plane m_flangeNear;
            private Plane m_flangeFar;
            private Plane m_nearWeb;
            private Plane m_farWeb;
            private Plane m_endPlane;
            /// <summary>
            /// EndGap is the notch length measured from the end plane and FlangeGap its height
            /// measured from the flange plane; CreateNotch needs both to be positive.
            /// </summary>
            private double m_endGap;
            private double m_flangeGap;
            private Define.AwaySide m_notchSide;
            private ManualNotch.Shape m_notchShape;
            private ManualNotch.DepthMode m_notchDepthMode;
            private double m_notchDepth;

            public Plane FlangePlane { get { return m_flangePlane; } set { m_flangePlane = value; } }
            public Plane FlangeNear { get { return m_flangeNear; } set { m_flangeNear = value; } }
            public Plane FlangeFar { get { return m_flangeFar; } set { m_flangeFar = value; } }
            public Plane NearWeb { get { return m_nearWeb; } set { m_nearWeb = value; } }
            public Plane FarWeb { get { return m_farWeb; } set { m_farWeb = value; } }
            public Plane EndPlane { get { return m_endPlane; } set { m_endPlane = value; } }
            public Define.AwaySide NotchSide { get { return m_notchSide; } set { m_notchSide = value; } }
            public ManualNotch.Shape NotchShape { get { return m_notchShape; } set { m_notchShape = value; } }
            public ManualNotch.DepthMode NotchDepthMode { get { return m_notchDepthMode; } set { m_notchDepthMode = value; } }
            public double NotchDepth { get { return m_notchDepth; } set { m_notchDepth = value; } }
            public double EndGap { get { return m_endGap; } set { m_endGap = value; } }
            public double FlangeGap { get { return m_flangeGap; } set { m_flangeGap = value; } }
        }

        /// <summary>
        /// Builds the top record. The flange plane is the top bound unless that bound faces against
        /// the component's world Z, in which case the bottom bound is used, so the top notch
        /// follows the component's Z direction; with no component or a zero dot product the top
        /// bound is kept.
        /// </summary>
        private NotchData ParseTopNotchData(BeamPlanes subPlanes)
        {
            if (subPlanes.TopFlangeFront == null || subPlanes.FrontWeb == null)
                return null;

            NotchData topNotchData = new NotchData();
            topNotchData.FlangePlane = subPlanes.TopBound.Clone();
            if (BelongingComponent != null && subPlanes.TopBound.Normal.Dot(BelongingComponent.WorldMatrix.Z) < 0)
                topNotchData.FlangePlane = subPlanes.BottomBound.Clone();

            // Size X maps to EndGap and Y to FlangeGap; for example a size of (120, 50) gives a
            // notch reaching 120 from the end plane and 50 from the flange plane.
            topNotchData.FlangeGap = NotchSettings.TopNotchSize.Y;
            topNotchData.EndGap = NotchSettings.TopNotchSize.X;
            topNotchData.NotchDepth = NotchSettings.TopNotchDepth;
            topNotchData.NotchDepthMode = NotchSettings.TopDepthMode;
            topNotchData.NotchSide = NotchSettings.TopNotchSide;
            topNotchData.NotchShape = NotchSettings.TopNotchShape;
            // A Double.MaxValue depth is resolved only for the shapes that use depth: FROM_WEB
            // gives 0, FROM_FLANGE the distance from the front flange-edge plane to the front web
            // origin.
            if (topNotchData.NotchShape == ManualNotch.Shape.CHAMFER || topNotchData.NotchShape == ManualNotch.Shape.SPECIFIED)
            {
                if (topNotchData.NotchDepth == Double.MaxValue)
                {
                    if (topNotchData.NotchDepthMode == ManualNotch.DepthMode.FROM_WEB)
                        topNotchData.NotchDepth = 0;
                    else
                        topNotchData.NotchDepth = subPlanes.TopFlangeFront.Dist(subPlanes.FrontWeb.Origin);
                }
            }

            return topNotchData;
        }

        /// <summary>
        /// Mirror of ParseTopNotchData: the bottom bound is kept unless it faces along the
        /// component's world Z, in which case the top bound is used.
        /// </summary>
        private NotchData ParseBottomNotchData(BeamPlanes subPlanes)
        {
            if (subPlanes.BottomFlangeFront == null || subPlanes.FrontWeb == null)
                return null;

            NotchData bottomNotchData = new NotchData();
            bottomNotchData.FlangePlane = subPlanes.BottomBound.Clone();
            if (BelongingComponent != null && subPlanes.BottomBound.Normal.Dot(BelongingComponent.WorldMatrix.Z) > 0)
                bottomNotchData.FlangePlane = subPlanes.TopBound.Clone();

            bottomNotchData.FlangeGap = NotchSettings.BottomNotchSize.Y;
            bottomNotchData.EndGap = NotchSettings.BottomNotchSize.X;
            bottomNotchData.NotchDepth = NotchSettings.BottomNotchDepth;
            bottomNotchData.NotchDepthMode = NotchSettings.BottomDepthMode;
            bottomNotchData.NotchSide = NotchSettings.BottomNotchSide;
            bottomNotchData.NotchShape = NotchSettings.BottomNotchShape;

            if (bottomNotchData.NotchShape == ManualNotch.Shape.CHAMFER || bottomNotchData.NotchShape == ManualNotch.Shape.SPECIFIED)
            {
                if (bottomNotchData.NotchDepth == Double.MaxValue)
                {
                    if (bottomNotchData.NotchDepthMode == ManualNotch.DepthMode.FROM_WEB)
                        bottomNotchData.NotchDepth = 0;
                    else
                        bottomNotchData.NotchDepth = subPlanes.BottomFlangeFront.Dist(subPlanes.FrontWeb.Origin);
                }
            }

            return bottomNotchData;
        }

        /// <summary>
        /// Decides which web and flange-edge planes count as near and far, from the beam's
        /// direction relative to the component's X and Z axes.
        /// </summary>
        private void ParseFarNearPlanes(BeamPlanes subPlanes, Beam subPart, Plane subAlignPlane, NotchData topNotchData, NotchData bottomNotchData)
        {
            if (m_belongingComponent == null)
                return;

            Vec3 frontNormal = subPlanes.FrontBound.Normal;
            Vec3 subPartAxis;
            // Orders the two control points so p0 has the smaller distance from the alignment
            // plane; the axis then runs from the aligned end toward the other end.
            Vec3 p0 = subPart.CtrlPoints[0].WorldPos;
            Vec3 p1 = subPart.CtrlPoints[1].WorldPos;
            if (subAlignPlane.Dist(p0) > subAlignPlane.Dist(p1))
            {
                Vec3 t = p1;
                p1 = p0;
                p0 = t;
            }
            subPartAxis = (p1 - p0).Normalize();
            // frontNormal is passed through Along against the component Z, the beam axis and their
            // cross product, then flipped when the beam axis points against the component's X, so
            // the result depends on the beam's direction in component space.
            frontNormal = frontNormal.Along(BelongingComponent.WorldMatrix.Z);
            frontNormal = frontNormal.Along(subPartAxis);
            frontNormal = frontNormal.Along(BelongingComponent.WorldMatrix.Z.Cross(subPartAxis));
            if (subPartAxis.Dot(BelongingComponent.WorldMatrix.X) < 0)
                frontNormal *= -1;
            // If this reference agrees with the front bound's normal, the front web and flange
            // edges are near and the back ones far; otherwise the roles swap, and both records
            // always get the same assignment.
            if (frontNormal.Dot(subPlanes.FrontBound.Normal) > 0)
            {
                topNotchData.NearWeb = subPlanes.FrontWeb;
                bottomNotchData.NearWeb = subPlanes.FrontWeb;
                topNotchData.FarWeb = subPlanes.BackWeb;
                bottomNotchData.FarWeb = subPlanes.BackWeb;
                topNotchData.FlangeNear = subPlanes.TopFlangeFront;
                bottomNotchData.FlangeNear = subPlanes.BottomFlangeFront;
                topNotchData.FlangeFar = subPlanes.TopFlangeBack;
                bottomNotchData.FlangeFar = subPlanes.BottomFlangeBack;
            }
            else
            {
                topNotchData.NearWeb = subPlanes.BackWeb;
                bottomNotchData.NearWeb = subPlanes.BackWeb;
                topNotchData.FarWeb = subPlanes.FrontWeb;
                bottomNotchData.FarWeb = subPlanes.FrontWeb;
                topNotchData.FlangeNear = subPlanes.TopFlangeBack;
                bottomNotchData.FlangeNear = subPlanes.BottomFlangeBack;
                topNotchData.FlangeFar = subPlanes.TopFlangeFront;
                bottomNotchData.FlangeFar = subPlanes.BottomFlangeFront;
            }
        }

        /// <summary>
        /// Builds the bounding planes and creates cutters by shape; returns without cutting on null
        /// input, a non-positive gap, NONE, or any missing plane.
        /// </summary>
        private void CreateNotch(Beam targetPart, NotchData notchData, BeamPlanes partPlanes)
        {
            if (targetPart == null || notchData == null)
                return;

            if (notchData.EndGap <= 0 || notchData.FlangeGap <= 0)
                return;

            if (notchData.NotchShape == ManualNotch.Shape.NONE)
                return;

            if (notchData.FlangePlane == null || notchData.EndPlane == null || notchData.FlangeNear == null ||
                notchData.FlangeFar == null || notchData.NearWeb == null || notchData.FarWeb == null)
                return;

            // Top bound is the flange plane offset by NOTCH_FLANGE_MARGIN, bottom bound the
            // inverted flange plane offset by FlangeGap, out bound the end plane offset by
            // NOTCH_END_MARGIN, in bound the inverted end plane offset by EndGap; e.g. FlangeGap
            // 50 and EndGap 120 give a 50 by 120 window with offsets of 10 and 100.
            Plane topPlane = notchData.FlangePlane.Move(NOTCH_FLANGE_MARGIN);
            Plane bottomPlane = notchData.FlangePlane.Invert();
            bottomPlane.MoveThis(notchData.FlangeGap);
            Plane outPlane = notchData.EndPlane.Move(NOTCH_END_MARGIN);
            Plane inPlane = notchData.EndPlane.Invert();
            inPlane.MoveThis(notchData.EndGap);

            // Depth planes for the near and far sides; only SPECIFIED and CHAMFER read them.
            Plane frontPlane, backPlane;
            if (notchData.NotchDepthMode == ManualNotch.DepthMode.FROM_FLANGE)
            {
                frontPlane = notchData.FlangeNear.Invert();
                frontPlane.MoveThis(notchData.NotchDepth);
                backPlane = notchData.FlangeFar.Invert();
                backPlane.MoveThis(notchData.NotchDepth);
            }
            else
            {
                frontPlane = notchData.NearWeb.Invert();
                frontPlane.MoveThis(-notchData.NotchDepth);
                backPlane = notchData.FarWeb.Invert();
                backPlane.MoveThis(-notchData.NotchDepth);
            }

            switch (notchData.NotchShape)
            {
                case ManualNotch.Shape.NONE:
                    break;

                // FULL: one cutter bounded by the near and far flange-edge planes, each offset by
                // NOTCH_BOX_MARGIN, with the out, bottom, in and top planes as its sides.
                case ManualNotch.Shape.FULL:
                    {
                        Plane inPlaneCutter = notchData.FlangeNear.Move(NOTCH_BOX_MARGIN);
                        Plane outPlaneCutter = notchData.FlangeFar.Move(NOTCH_BOX_MARGIN);
                        List<Plane> sidePlanes = new List<Plane>() { outPlane, bottomPlane, inPlane, topPlane };
                        PartBase cutter = CreateCutter(targetPart, inPlaneCutter, outPlaneCutter, sidePlanes.ToArray());
                        ChamferCtrlPoint cutterChamfer = null;
                        // Looks for the cutter's chamfer control point lying within 0.001 of both
                        // the bottom and in planes, the notch's inner corner, and applies the
                        // configured fillet or chamfer there; other corner cut types leave it
                        // unchanged.
                        CtrlPoint[] cutterCtrlP = cutter.CtrlPoints;
                        if (cutterCtrlP != null)
                        {
                            double NOTCH_TORLERANCE = 0.001;
                            for (int i = 0; i < cutterCtrlP.Length; i++)
                            {
                                if (cutterCtrlP[i] is ChamferCtrlPoint &&
                                        bottomPlane.Dist(cutterCtrlP[i].WorldPos) <= NOTCH_TORLERANCE &&
                                        inPlane.Dist(cutterCtrlP[i].WorldPos) <= NOTCH_TORLERANCE)
                                {
                                    cutterChamfer = cutterCtrlP[i] as ChamferCtrlPoint;
                                    break;
                                }
                            }

                            if (cutterChamfer != null)
                            {
                                switch (NotchSettings.NotchChamfer)
                                {
                                    case Define.CornerCutType.FILLET:
                                    case Define.CornerCutType.CHAMFER:
                                        cutterChamfer.CutType = NotchSettings.NotchChamfer;
                                        cutterChamfer.CutX = NotchSettings.NotchChamferRadius;
                                        cutterChamfer.CutY = NotchSettings.NotchChamferRadius;
                                        cutterChamfer.Flush();
                                        break;
                                }
                            }
                        }
                    }
                    break;

                // HALF: each side flag that is set gives one cutter running from its flange-edge
                // plane (offset by the margin) to the inverted web plane on that side, between the
                // top and bottom bounds; a NotchSide with both flags gives two cutters.
                case ManualNotch.Shape.HALF:
                    {
                        if ((notchData.NotchSide & Define.AwaySide.FLANGE_INSIDE) != 0)
                        {
                            Plane inPlaneCutter = notchData.FlangeNear.Move(NOTCH_BOX_MARGIN);
                            Plane outPlaneCutter = notchData.NearWeb.Invert();
                            Plane[] sidePlanes = new Plane[] { outPlane, outPlaneCutter, inPlane, inPlaneCutter };
                            CreateCutter(targetPart, topPlane, bottomPlane, sidePlanes);
                        }

                        if ((notchData.NotchSide & Define.AwaySide.FLANGE_OUTSIDE) != 0)
                        {
                            Plane inPlaneCutter = notchData.FlangeFar.Move(NOTCH_BOX_MARGIN);
                            Plane outPlaneCutter = notchData.FarWeb.Invert();
                            Plane[] sidePlanes = new Plane[] { outPlane, outPlaneCutter, inPlane, inPlaneCutter };
                            CreateCutter(targetPart, topPlane, bottomPlane, sidePlanes);
                        }
                    }
                    break;

                case ManualNotch.Shape.SPECIFIED:
                    {
                        // SPECIFIED: like HALF but each cut stops at the depth plane instead of
                        // the web, and a side is cut only when its flange-edge origin lies on the
                        // negative side of that depth plane.
                        if ((notchData.NotchSide & Define.AwaySide.FLANGE_INSIDE) != 0)
                        {
                            if (frontPlane.SignedDist(notchData.FlangeNear.Origin) < 0)
                            {
                                Plane inPlaneCutter = notchData.FlangeNear.Move(NOTCH_BOX_MARGIN);
                                Plane outPlaneCutter = frontPlane;
                                Plane[] sidePlanes = new Plane[] { outPlane, outPlaneCutter, inPlane, inPlaneCutter };
                                CreateCutter(targetPart, topPlane, bottomPlane, sidePlanes);
                            }
                        }

                        if ((notchData.NotchSide & Define.AwaySide.FLANGE_OUTSIDE) != 0)
                        {
                            if (backPlane.SignedDist(notchData.FlangeFar.Origin) < 0)
                            {
                                Plane inPlaneCutter = notchData.FlangeFar.Move(NOTCH_BOX_MARGIN);
                                Plane outPlaneCutter = backPlane;
                                Plane[] sidePlanes = new Plane[] { outPlane, outPlaneCutter, inPlane, inPlaneCutter };
                                CreateCutter(targetPart, topPlane, bottomPlane, sidePlanes);
                            }
                        }
                    }
                    break;

                // CHAMFER: a three-sided cutter whose sloped face joins the point where the
                // flange, depth and end planes meet to the point where the flange, flange-edge and
                // end plane moved by -EndGap meet; Intersect yields Vec3.MAX when no point is
                // found, and that side is then skipped.
                case ManualNotch.Shape.CHAMFER:
                    {
                        if ((notchData.NotchSide & Define.AwaySide.FLANGE_INSIDE) != 0)     // inside
                        {
                            Plane inPlaneCutter = notchData.FlangeNear.Move(NOTCH_BOX_MARGIN);
                            Vec3 outPoint = notchData.FlangePlane.Intersect(frontPlane, notchData.EndPlane);
                            Vec3 inPoint = notchData.FlangePlane.Intersect(notchData.FlangeNear, notchData.EndPlane.Move(-notchData.EndGap));
                            if (outPoint != Vec3.MAX && inPoint != Vec3.MAX)
                            {
                                // The sloped face's normal is the out-to-in direction crossed with
                                // the flange normal, and its plane passes through the midpoint of
                                // the two points.
                                Vec3 chamferNormal = (inPoint - outPoint).Cross(notchData.FlangePlane.Normal);
                                Plane outPlaneCutter = new Plane((outPoint + inPoint) * 0.5, chamferNormal);
                                Plane[] sidePlanes = new Plane[] { outPlane, outPlaneCutter, inPlaneCutter };
                                CreateCutter(targetPart, topPlane, bottomPlane, sidePlanes);
                            }
                        }
                        if ((notchData.NotchSide & Define.AwaySide.FLANGE_OUTSIDE) != 0)     // outside
                        {
                            Plane inPlaneCutter = notchData.FlangeFar.Move(NOTCH_BOX_MARGIN);
                            Vec3 outPoint = notchData.FlangePlane.Intersect(backPlane, notchData.EndPlane);
                            Vec3 inPoint = notchData.FlangePlane.Intersect(notchData.FlangeFar, notchData.EndPlane.Move(-notchData.EndGap));
                            if (outPoint != Vec3.MAX && inPoint != Vec3.MAX)
                            {
                                // Operands are swapped relative to the inside branch, which
                                // reverses the normal for the far side.
                                Vec3 chamferNormal = (outPoint - inPoint).Cross(notchData.FlangePlane.Normal);
                                Plane outPlaneCutter = new Plane((outPoint + inPoint) * 0.5, chamferNormal);
                                Plane[] sidePlanes = new Plane[] { outPlane, outPlaneCutter, inPlaneCutter };
                                CreateCutter(targetPart, topPlane, bottomPlane, sidePlanes);
                            }
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Creates the cutter through the owning component when there is one, passing true as its
        /// extra argument, otherwise through the beam's scene; both receive the bottom plane before
        /// the top plane.
        /// </summary>
        private PartBase CreateCutter(Beam cutteePart, Plane zTopPlane, Plane zBottomPlane, Plane[] sidePlanes)
        {
            if (m_belongingComponent != null)
                return m_belongingComponent.CreatePlateCutter(cutteePart, zBottomPlane, zTopPlane, sidePlanes, true);
            else
                return cutteePart.Scene.CreatePlateCutter(cutteePart, zBottomPlane, zTopPlane, sidePlanes);
        }
    }
}
