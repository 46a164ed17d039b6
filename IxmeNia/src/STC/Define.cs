using System.ComponentModel;

namespace IxmeNia.STC
{
    /// <summary>
    /// The enums shared with the native engine, and the string helpers of the binding. Enums that
    /// the model stores as sbyte or short have that underlying type; the others are ints, the size
    /// Core.dll uses for them.
    /// </summary>
    public static class Define
    {
        // Objects and their sides
        public enum ObjectType : short
        {
            None, CtrlPoint, CtrlPointCorner, CtrlPointSilde, CtrlPointChamfer, CtrlPointElevation, Line, Prof, Vertex,
            BoltGroup, Bolt, Weld, SteelBeam, SteelPlate, SteelPolyBeam, SteelTaperPlate,
            ConcreteBeam, ConcreteSlab, ConcretePadFoot, ConcreteStripBeam, ConcretePanel,
            AuxiliaryPoint, AuxiliaryLine, AuxiliaryQuad, Assembly, CastUnit, PreBuiltLink, CutPlane,
            ConnectionComponent, DetailComponent, CustomComponent, System_Grid
        }
        // TOP..BACK must stay contiguous: the rotation-side setters test that range.
        public enum ObjectSide : sbyte
        {
            TOP, BOTTOM, FRONT, BACK, LEFT, RIGHT, MIDDLE, NONE, SIDE_HEAD, SIDE_TAIL, POSITIVE_SIDE, NEGATIVE_SIDE, OSIDE_MAIN, BETA
        }
        // AUTO is 6, the component up-direction default.
        public enum SpaceAxis : sbyte { POSITIVE_X, POSITIVE_Y, POSITIVE_Z, NEGATIVE_X, NEGATIVE_Y, NEGATIVE_Z, AUTO }
        public enum SpacePlane : sbyte { XY, XZ }
        [System.Flags]
        public enum GeoTriFlags : uint
        {
            GEO_FACE_TOP = 0x1, GEO_FACE_BOTTOM = 0x2, GEO_FACE_FRONT = 0x4, GEO_FACE_BACK = 0x8, GEO_PART_WEB = 0x10, GEO_PART_FLANGE = 0x20,
            GEO_PLANE_INSIDE = 0x40, GEO_PLANE_OUTSIDE = 0x80, GEO_PLANE_CURVED = 0x100, GEO_PLANE_EDGE = 0x200
        }
        [System.Flags]
        public enum AwaySide { FLANGE_INSIDE = 1, FLANGE_OUTSIDE = 2, FLANGE_BOTH = FLANGE_INSIDE | FLANGE_OUTSIDE }
        public enum CornerCutType : sbyte { NONE, CltLine, ARC, ROUND, ARC_D, ARC_R, XY2D, STRAIGHT, FILLET, CHAMFER }
        public enum CornerPosition { CrnPtTopLeft, CrnPtTopRight, CrnPtBottomLeft, CrnPtBottomRight }
        public enum CutPlaneMode : sbyte { NORMAL, PivotPart, AlignPart, CUT_NONE, CUT_CUSTOMPLANE }

        // Components
        public enum CompDetailType : sbyte { SQUARE, END, INTERMEDIATE, INTERMEDIATE_REV }
        public enum CompDetailPos : sbyte { BOTH, RESERVED }
        public enum DetailConnectType : sbyte { CUT }
        public enum Message { COMP_CREATED }

        // Bolts and welds
        public enum PartMadeType : sbyte { NORMAL, SITE, WORKSHOP, PART_MADETYPE_MACHINING, PART_TYPE_UNDETERMIN }
        // FORMULA is 1, the shape a bolt group has when none is stored.
        public enum BoltGroupShape : sbyte { BOLT_GROUPSHAPE_NONE, BOLT_GROUPSHAPE_FORMULA, BGS_PARALLELOGRAM, BGS_CIRCLE }
        public enum BoltHoleType : sbyte { NORMAL }
        public enum BoltRotateSlot : sbyte { }
        public enum BoltType { }
        // Poly is 2, the mode a weld has when none is stored.
        public enum WeldMode : sbyte { WELD_MODE_NONE, Auto, Poly }
        public enum WeldType : sbyte { NONE_TYPE, COMMON_WELD }
        public enum WeldContour : sbyte { }
        public enum WeldFinish : sbyte { }
        public enum WeldEdgeAround : sbyte { EDGE_AROUND_NOT_AROUND, AROUND }
        public enum WeldAutoGroove : sbyte { }
        public enum WeldElecClass : sbyte { }
        public enum WeldProcessType : sbyte { }
        public enum NDTInspecLevel : sbyte { }

        // Controllers, views, drawings and the application
        public enum ControllerTemporality { ControllerTimeLimit }
        public enum ControllerUILayer { UIForPluginOpr }
        public enum SnapTarget { Point }
        public enum SelectorMode { Single }
        public enum PickMode { }
        public enum MouseCursor { }
        public enum SnapMode { }
        public enum SnapRefPlane { }
        public enum ViewType { Normal3D }
        public enum ViewProjMode { Ortho }
        public enum ViewManagerMode { }
        public enum ViewRenderMode { }
        public enum ViewFocusMode { }
        public enum LayoutCellType { }
        public enum DrawingType { }
        public enum DocumentSaveResult { }
        public enum MoveResult { }
        public enum CopyResult { }

        /// <summary>False inside the forms designer, where the engine is not there to ask.</summary>
        public static readonly bool IS_RUNTIME = LicenseManager.UsageMode == LicenseUsageMode.Runtime;

        /// <summary>The name of an axis, as the localisation table keys it.</summary>
        public static string ToStr(SpaceAxis axis) { return axis.ToString(); }

        /// <summary>A wide string from the engine as a managed string; no string reads as "".</summary>
        public static string PWS(string ws) { return ws ?? ""; }

        /// <summary>A narrow engine string in wide form; both are managed strings here.</summary>
        public static string wsFromStr(string s) { return s; }
    }
}
