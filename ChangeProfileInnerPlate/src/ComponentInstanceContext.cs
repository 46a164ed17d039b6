/*
 * Builds and checks the geometry context for one detail component before any plate, hole or stud
 * work runs. CreateInstance calls Initialize, which needs three things in turn: the component's
 * main part must be a Beam, a unit direction must come from the control points, and BeamPlanes
 * must supply all eight web and flange planes. If any check fails, the caller gets null instead of
 * a partly filled object. The plain auto-properties (InnerPlate, Thickness, CenterPoints,
 * BackPoints, FrontPoints) are not set here and start at their defaults until a later step assigns
 * them.
 */
namespace ChangeProfileInnerPlate
{
    using IxmeNia.Geometry;
    using IxmeNia.STC.Object3D;
    using IxmeNia.STC.Plugins;
    using System;
    using System.Linq;

    public class ComponentInstanceContext
    {
        public DetailComponent TargetComp { get => m_comp; set => m_comp = value; }
        public Beam MainPart { get => m_mainPart; set => m_mainPart = value; }
        public BeamPlanes MainPlanes { get => m_mainPlanes; set => m_mainPlanes = value; }
        public Vec3 MainLine { get => m_mainLine; set => m_mainLine = value; }

        public static ComponentInstanceContext CreateInstance(DetailComponent comp)
        {
            ComponentInstanceContext context = new ComponentInstanceContext();
            if(context.Initialize(comp))
            {
                return context;
            }
            else
            {
                // Initialize can fail after m_comp, m_mainPart or m_mainPlanes have been set, so
                // they are reset before the object is dropped.
                context.Clear();
                return null;
            }
        }

        private bool Initialize(DetailComponent comp)
        {
            if(comp == null)
            {
                return false;
            }
            Beam mainPart = comp.Main as Beam;
            if(mainPart == null)
            {
                return false;
            }
            // The direction is worked out before any field is stored, so a failure here leaves
            // every field untouched.
            if (!PrepareMainLine(comp, mainPart))
            {
                return false;
            }
            m_comp = comp;
            m_mainPart = mainPart;
            m_mainPlanes = BeamPlanes.CreateFromBeam(mainPart);
            if(m_mainPlanes == null)
            {
                return false;
            }
            // A beam whose plane set lacks any of the eight web or flange planes, outer or inside,
            // is rejected; later steps can then use every plane without a null check.
            if (m_mainPlanes.BackWeb == null || m_mainPlanes.BackWebInside == null ||
                m_mainPlanes.FrontWeb == null || m_mainPlanes.FrontWebInside == null ||
                m_mainPlanes.TopFlange == null || m_mainPlanes.TopFlangeInside == null ||
                m_mainPlanes.BottomFlange == null || m_mainPlanes.BottomFlangeInside == null)
            {
                return false;
            }

            return true;
        }

        private bool PrepareMainLine(DetailComponent comp, Beam mainPart)
        {
            if(mainPart == null || comp == null)
            {
                return false;
            }
            Vec3? diagStart = null;
            Vec3? diagEnd = null;
            Vec3? compStart = null;
            // The component must have at least one control point with a world position; a null
            // list, no element or a null point all give null here and fail the check.
            compStart = comp.CtrlPoints?.FirstOrDefault()?.WorldPos;
            if(compStart == null)
            {
                return false;
            }
            // The direction runs from the beam's first control point to its last. For example,
            // first (0,0,0) and last (0,0,6000) give (0,0,6000), which normalizes to (0,0,1).
            diagStart = mainPart.CtrlPoints?.Last()?.WorldPos;
            diagEnd = mainPart.CtrlPoints?.First()?.WorldPos;
            // Subtraction on Vec3? is lifted, so a null on either side gives null, and the check
            // below rejects it.
            Vec3? mainLine = diagStart - diagEnd;
            if(mainLine == null)
            {
                return false;
            }
            m_mainLine = mainLine.Value.Normalize();
            return true;
        }

        private void Clear()
        {
            m_comp = null;
            m_mainPart = null;
            m_mainPlanes = null;
        }

        public SteelBeam InnerPlate { set; get; }
        public double Thickness { set; get; }
        public Vec3 CenterPoints { set; get; }
        public Vec3[] BackPoints { set; get; }
        public Vec3[] FrontPoints { set; get; }

        private DetailComponent m_comp;
        private Beam m_mainPart;
        private BeamPlanes m_mainPlanes;
        private Vec3 m_mainLine;
    }
}
