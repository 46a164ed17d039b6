/*
 * Builds a snapshot of a part's reference planes. PartPlanes reads the front, back, top and bottom
 * bound planes from PartBase.GetBoundPlane. BeamPlanes adds the head and tail bounds and the web
 * and flange face planes, which it picks from PartBase.PickPlanes by flag masks. Both factories
 * return null for a null part; otherwise they build a new object and run the parse steps in a
 * fixed order. When no inside web plane or flange side plane is found, an outer web plane is used
 * instead. The values are read once and are never recomputed, so any later change to the part is
 * not reflected until a new object is built.
 */
using System.Windows.Forms;
using IFWrapper;
using IxmeNia.Util;
using IxmeNia.Geometry;
using IxmeNia.STC.Object3D;

namespace IxmeNia.STC.Plugins
{
    /// <summary>
    /// Adds beam-specific planes to the four side bounds held by PartPlanes; each property is null
    /// when neither the pick nor its fallback found a plane.
    /// </summary>
    public class BeamPlanes : PartPlanes
    {
        public BeamPlanes() : base()
        {
        }

        public IxmeNia.Geometry.Plane HeadBound
        {
            get { return m_headBound; }
            set { m_headBound = value; }
        }
        public IxmeNia.Geometry.Plane TailBound
        {
            get { return m_tailBound; }
            set { m_tailBound = value; }
        }

        public IxmeNia.Geometry.Plane FrontWeb
        {
            get { return m_frontWeb; }
            set { m_frontWeb = value; }
        }
        public IxmeNia.Geometry.Plane FrontWebInside
        {
            get { return m_frontWebInside; }
            set { m_frontWebInside = value; }
        }
        public IxmeNia.Geometry.Plane BackWeb
        {
            get { return m_backWeb; }
            set { m_backWeb = value; }
        }
        public IxmeNia.Geometry.Plane BackWebInside
        {
            get { return m_backWebInside; }
            set { m_backWebInside = value; }
        }

        public IxmeNia.Geometry.Plane TopFlange
        {
            get { return m_topFlange; }
            set { m_topFlange = value; }
        }
        public IxmeNia.Geometry.Plane TopFlangeInside
        {
            get { return m_topFlangeInside; }
            set { m_topFlangeInside = value; }
        }
        public IxmeNia.Geometry.Plane TopFlangeFront
        {
            get { return m_topFlangeFront; }
            set { m_topFlangeFront = value; }
        }
        public IxmeNia.Geometry.Plane TopFlangeBack
        {
            get { return m_topFlangeBack; }
            set { m_topFlangeBack = value; }
        }
        public IxmeNia.Geometry.Plane BottomFlange
        {
            get { return m_bottomFlange; }
            set { m_bottomFlange = value; }
        }
        public IxmeNia.Geometry.Plane BottomFlangeInside
        {
            get { return m_bottomFlangeInside; }
            set { m_bottomFlangeInside = value; }
        }
        public IxmeNia.Geometry.Plane BottomFlangeFront
        {
            get { return m_bottomFlangeFront; }
            set { m_bottomFlangeFront = value; }
        }
        public IxmeNia.Geometry.Plane BottomFlangeBack
        {
            get { return m_bottomFlangeBack; }
            set { m_bottomFlangeBack = value; }
        }

        /// <summary>
        /// Bounds must be parsed before the geometry planes. Because ParseBoundPlanes is
        /// overridden, this one call fills the four inherited side bounds as well as the head and
        /// tail bounds.
        /// </summary>
        public static BeamPlanes CreateFromBeam(IxmeNia.STC.Object3D.PartBase srcBeam)
        {
            if (srcBeam == null)
            {
                return null;
            }

            BeamPlanes beamPlanes = new BeamPlanes();
            beamPlanes.ParseBoundPlanes(srcBeam);
            beamPlanes.ParseGeometryPlanes(srcBeam);
            return beamPlanes;
        }

        /// <summary>
        /// Calls the base first so that the front, back, top and bottom bounds are set, then adds
        /// head and tail. Unlike the base, this method does not check srcPart for null itself;
        /// CreateFromBeam checks it before calling.
        /// </summary>
        protected override void ParseBoundPlanes(IxmeNia.STC.Object3D.PartBase srcPart)
        {
            base.ParseBoundPlanes(srcPart);

            this.HeadBound = srcPart.GetBoundPlane(Define.ObjectSide.SIDE_HEAD);
            this.TailBound = srcPart.GetBoundPlane(Define.ObjectSide.SIDE_TAIL);
        }

        /// <summary>
        /// The outer web planes must be picked first, because every fallback below reads m_frontWeb
        /// or m_backWeb. Moving the inside-web or flange picks above them would make those
        /// fallbacks assign null.
        /// </summary>
        protected void ParseGeometryPlanes(IxmeNia.STC.Object3D.PartBase srcPart)
        {
            if (srcPart == null)
            {
                return;
            }

            // The three flags are OR-ed together into the planeFlags argument; orFlags and
            // notFlags are 0, so the web picks exclude nothing.
            m_frontWeb = PickFirstPlane(srcPart, Define.GeoTriFlags.GEO_PART_WEB | Define.GeoTriFlags.GEO_FACE_FRONT | Define.GeoTriFlags.GEO_PLANE_OUTSIDE, 0, 0);
            m_backWeb = PickFirstPlane(srcPart, Define.GeoTriFlags.GEO_PART_WEB | Define.GeoTriFlags.GEO_FACE_BACK | Define.GeoTriFlags.GEO_PLANE_OUTSIDE, 0, 0);
            m_frontWebInside = PickFirstPlane(srcPart, Define.GeoTriFlags.GEO_PART_WEB | Define.GeoTriFlags.GEO_FACE_FRONT | Define.GeoTriFlags.GEO_PLANE_INSIDE, 0, 0);
            // With no inside front web plane, the outer back web plane is used instead. That value
            // may also be null if the back web pick found nothing.
            if (m_frontWebInside == null)
            {
                m_frontWebInside = m_backWeb;
            }
            m_backWebInside = PickFirstPlane(srcPart, Define.GeoTriFlags.GEO_PART_WEB | Define.GeoTriFlags.GEO_FACE_BACK | Define.GeoTriFlags.GEO_PLANE_INSIDE, 0, 0);
            // The same swap in the other direction: with no inside back web plane, the outer front
            // web plane is used.
            if (m_backWebInside == null)
            {
                m_backWebInside = m_frontWeb;
            }

            // For the flange picks, the curved and edge flags go in the notFlags argument, so
            // PickPlanes is asked to leave out planes that carry them.
            m_topFlange = PickFirstPlane(srcPart, Define.GeoTriFlags.GEO_PART_FLANGE | Define.GeoTriFlags.GEO_FACE_TOP | Define.GeoTriFlags.GEO_PLANE_OUTSIDE, 0, Define.GeoTriFlags.GEO_PLANE_CURVED | Define.GeoTriFlags.GEO_PLANE_EDGE);
            m_topFlangeInside = PickFirstPlane(srcPart, Define.GeoTriFlags.GEO_PART_FLANGE | Define.GeoTriFlags.GEO_FACE_TOP | Define.GeoTriFlags.GEO_PLANE_INSIDE, 0, Define.GeoTriFlags.GEO_PLANE_CURVED | Define.GeoTriFlags.GEO_PLANE_EDGE);
            // The front and back flange picks exclude curved and inside planes instead of curved
            // and edge planes, so a plane flagged as an edge can still match here.
            m_topFlangeFront = PickFirstPlane(srcPart, Define.GeoTriFlags.GEO_PART_FLANGE | Define.GeoTriFlags.GEO_FACE_TOP | Define.GeoTriFlags.GEO_FACE_FRONT, 0, Define.GeoTriFlags.GEO_PLANE_CURVED | Define.GeoTriFlags.GEO_PLANE_INSIDE);
            m_topFlangeBack = PickFirstPlane(srcPart, Define.GeoTriFlags.GEO_PART_FLANGE | Define.GeoTriFlags.GEO_FACE_TOP | Define.GeoTriFlags.GEO_FACE_BACK, 0, Define.GeoTriFlags.GEO_PLANE_CURVED | Define.GeoTriFlags.GEO_PLANE_INSIDE);
            // A missing flange front or back plane takes the outer web plane on the same side.
            if (m_topFlangeFront == null)
            {
                m_topFlangeFront = m_frontWeb;
            }
            if (m_topFlangeBack == null)
            {
                m_topFlangeBack = m_backWeb;
            }

            // The bottom flange follows the same pattern as the top flange, including the
            // fallbacks to the outer web planes.
            m_bottomFlange = PickFirstPlane(srcPart, Define.GeoTriFlags.GEO_PART_FLANGE | Define.GeoTriFlags.GEO_FACE_BOTTOM | Define.GeoTriFlags.GEO_PLANE_OUTSIDE, 0, Define.GeoTriFlags.GEO_PLANE_CURVED | Define.GeoTriFlags.GEO_PLANE_EDGE);            
            m_bottomFlangeInside = PickFirstPlane(srcPart, Define.GeoTriFlags.GEO_PART_FLANGE | Define.GeoTriFlags.GEO_FACE_BOTTOM | Define.GeoTriFlags.GEO_PLANE_INSIDE, 0, Define.GeoTriFlags.GEO_PLANE_CURVED | Define.GeoTriFlags.GEO_PLANE_EDGE);
            m_bottomFlangeFront = PickFirstPlane(srcPart, Define.GeoTriFlags.GEO_PART_FLANGE | Define.GeoTriFlags.GEO_FACE_BOTTOM | Define.GeoTriFlags.GEO_FACE_FRONT, 0, Define.GeoTriFlags.GEO_PLANE_CURVED | Define.GeoTriFlags.GEO_PLANE_INSIDE);
            m_bottomFlangeBack = PickFirstPlane(srcPart, Define.GeoTriFlags.GEO_PART_FLANGE | Define.GeoTriFlags.GEO_FACE_BOTTOM | Define.GeoTriFlags.GEO_FACE_BACK, 0, Define.GeoTriFlags.GEO_PLANE_CURVED | Define.GeoTriFlags.GEO_PLANE_INSIDE);
            if (m_bottomFlangeFront == null)
            {
                m_bottomFlangeFront = m_frontWeb;
            }
            if (m_bottomFlangeBack == null)
            {
                m_bottomFlangeBack = m_backWeb;
            }
        }

        /// <summary>
        /// Returns only the first match in the order PickPlanes returns them, so when several
        /// planes fit the flags, the others are ignored. An empty result becomes null, which is
        /// what the fallbacks above test for.
        /// </summary>
        private Geometry.Plane PickFirstPlane(IxmeNia.STC.Object3D.PartBase srcPart, Define.GeoTriFlags planeFlags, Define.GeoTriFlags orFlags = 0, Define.GeoTriFlags notFlags = 0)
        {
            Geometry.Plane[] planes = srcPart.PickPlanes(planeFlags, orFlags, notFlags);
            if (planes.Length == 0)
            {
                return null;
            }
            return planes[0];
        }

        private IxmeNia.Geometry.Plane m_headBound;
        private IxmeNia.Geometry.Plane m_tailBound;

        private IxmeNia.Geometry.Plane m_frontWeb;
        private IxmeNia.Geometry.Plane m_frontWebInside;
        private IxmeNia.Geometry.Plane m_backWeb;
        private IxmeNia.Geometry.Plane m_backWebInside;

        private IxmeNia.Geometry.Plane m_topFlange;
        private IxmeNia.Geometry.Plane m_topFlangeInside;
        private IxmeNia.Geometry.Plane m_topFlangeFront;
        private IxmeNia.Geometry.Plane m_topFlangeBack;

        private IxmeNia.Geometry.Plane m_bottomFlange;
        private IxmeNia.Geometry.Plane m_bottomFlangeInside;
        private IxmeNia.Geometry.Plane m_bottomFlangeFront;
        private IxmeNia.Geometry.Plane m_bottomFlangeBack;
    }

    /// <summary>
    /// Holds only the four side bound planes of a part. It is also the base class for BeamPlanes,
    /// which inherits these properties.
    /// </summary>
    public class PartPlanes
    {
        public PartPlanes()
        {

        }
        public IxmeNia.Geometry.Plane FrontBound
        {
            get
            {
                return m_frontBound;
            }
            set
            {
                m_frontBound = value;
            }
        }
        public IxmeNia.Geometry.Plane BackBound
        {
            get
            {
                return m_backBound;
            }
            set
            {
                m_backBound = value;
            }
        }
        public IxmeNia.Geometry.Plane TopBound
        {
            get
            {
                return m_topBound;
            }
            set
            {
                m_topBound = value;
            }
        }
        public IxmeNia.Geometry.Plane BottomBound
        {
            get
            {
                return m_bottomBound;
            }
            set
            {
                m_bottomBound = value;
            }
        }

        /// <summary>
        /// Returns null for a null part; otherwise it fills only the four side bounds, so no head,
        /// tail or face planes are read.
        /// </summary>
        public static PartPlanes CreateFromPart(IxmeNia.STC.Object3D.PartBase srcPart)
        {
            if (srcPart == null)
            {
                return null;
            }

            PartPlanes partPlanes = new PartPlanes();
            partPlanes.ParseBoundPlanes(srcPart);
            return partPlanes;
        }

        /// <summary>
        /// Virtual so that subclasses can add more bounds on top of these four; an override should
        /// call this method first.
        /// </summary>
        protected virtual void ParseBoundPlanes(IxmeNia.STC.Object3D.PartBase srcPart)
        {
            if (srcPart == null)
            {
                return;
            }

            this.FrontBound = srcPart.GetBoundPlane(Define.ObjectSide.FRONT);
            this.BackBound = srcPart.GetBoundPlane(Define.ObjectSide.BACK);
            this.TopBound = srcPart.GetBoundPlane(Define.ObjectSide.TOP);
            this.BottomBound = srcPart.GetBoundPlane(Define.ObjectSide.BOTTOM);
        }

        private IxmeNia.Geometry.Plane m_frontBound;
        private IxmeNia.Geometry.Plane m_backBound;
        private IxmeNia.Geometry.Plane m_topBound;
        private IxmeNia.Geometry.Plane m_bottomBound;
    }
}
