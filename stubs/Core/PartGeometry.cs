// Stand-in for the CAD's engine (Core.dll): the faces and quantities of a straight beam or of a
// plate, computed from its points, profile, rotation, offsets and thickness.
using System;
using System.Collections.Generic;
using System.Linq;
using IxmeNia.Geometry;
using IxmeNia.Util;
using GF = IxmeNia.STC.Define.GeoTriFlags;
using OS = IxmeNia.STC.Define.ObjectSide;

namespace IFWrapper
{
    /// <summary>
    /// A part's face planes with their flags and its bound planes, all in the frame its points were
    /// given in. Normals point out of the material, so an inside face of a box or flange faces the
    /// hollow. Lengths in mm, volumes in mm3, areas in mm2.
    /// </summary>
    internal class PartShape
    {
        public readonly List<KeyValuePair<Plane, GF>> Faces = new List<KeyValuePair<Plane, GF>>();
        public readonly Dictionary<OS, Plane> Bounds = new Dictionary<OS, Plane>();
        public double Length, Volume, GrossVolume, SurfaceArea;
        public Vec3 Centroid;

        public void Add(Plane pl, GF flags) { Faces.Add(new KeyValuePair<Plane, GF>(pl, flags)); }

        /// <summary>TOP, BOTTOM, FRONT, BACK, SIDE_HEAD or SIDE_TAIL; null for any other side.</summary>
        public Plane Bound(OS side) { Plane pl; return Bounds.TryGetValue(side, out pl) ? pl : null; }

        /// <summary>Faces having every flag of and, one of or (if any), none of not.</summary>
        public Plane[] Pick(GF and, GF or, GF not)
        {
            return Faces.Where(f => (f.Value & and) == and && (or == 0 || (f.Value & or) != 0) && (f.Value & not) == 0).Select(f => f.Key).ToArray();
        }

        /// <summary>The face whose normal is closest to refNormal; of equals, the one nearest refOrigin.</summary>
        public Plane Pick(Vec3 refOrigin, Vec3 refNormal)
        {
            return Faces.Select(f => f.Key).OrderByDescending(p => Math.Round(p.Normal.Dot(refNormal.Normalize()), 9)).ThenBy(p => p.Dist(refOrigin)).FirstOrDefault();
        }

        /// <summary>Of the faces parallel to refNormal, the one nearest to (far: farthest from) refOrigin.</summary>
        public Plane Pick(Vec3 refOrigin, Vec3 refNormal, bool far)
        {
            var pls = Faces.Select(f => f.Key).Where(p => p.Normal.IsParallelTo(refNormal, 1e-6)).OrderBy(p => p.Dist(refOrigin));
            return far ? pls.LastOrDefault() : pls.FirstOrDefault();
        }

        /// <summary>Weight in kg from a density in kg/m3.</summary>
        public double Weight(double density, bool gross) { return (gross ? GrossVolume : Volume) * density * 1e-9; }
    }

    internal static class PartGeometry
    {
        static readonly OS[] s_sides = { OS.TOP, OS.BOTTOM, OS.FRONT, OS.BACK };

        static GF FaceFlag(OS side)
        {
            return side == OS.TOP ? GF.GEO_FACE_TOP : side == OS.BOTTOM ? GF.GEO_FACE_BOTTOM : side == OS.FRONT ? GF.GEO_FACE_FRONT : GF.GEO_FACE_BACK;
        }

        // +1 for the sides the SDK folds together with TOP (LEFT, FRONT), -1 for those folded with
        // BOTTOM (RIGHT, BACK), 0 for the middle.
        static int Sign(OS side)
        {
            return side == OS.TOP || side == OS.LEFT || side == OS.FRONT ? 1 : side == OS.BOTTOM || side == OS.RIGHT || side == OS.BACK ? -1 : 0;
        }

        // A section face: its side, depth in from the outline, whether it faces the hollow, flags.
        // An H's front and back give both flange tips and the web face.
        static IEnumerable<Tuple<OS, double, bool, GF>> SectionFaces(ProfileDims p)
        {
            foreach (var side in s_sides)
            {
                bool vert = side == OS.TOP || side == OS.BOTTOM;
                GF face = FaceFlag(side), outer = face | GF.GEO_PLANE_OUTSIDE;
                if (p.IsPlate)
                {
                    yield return Tuple.Create(side, 0.0, false, outer);
                }
                else if (vert || p.IsBox)
                {
                    GF part = vert ? GF.GEO_PART_FLANGE : GF.GEO_PART_WEB;
                    yield return Tuple.Create(side, 0.0, false, part | outer);
                    yield return Tuple.Create(side, vert ? p.Tf : p.Tw, true, part | face | GF.GEO_PLANE_INSIDE);
                }
                else
                {
                    yield return Tuple.Create(side, 0.0, false, GF.GEO_PART_FLANGE | GF.GEO_FACE_TOP | GF.GEO_PLANE_EDGE | outer);
                    yield return Tuple.Create(side, 0.0, false, GF.GEO_PART_FLANGE | GF.GEO_FACE_BOTTOM | GF.GEO_PLANE_EDGE | outer);
                    yield return Tuple.Create(side, (p.B - p.Tw) / 2, false, GF.GEO_PART_WEB | outer);
                }
            }
        }

        /// <summary>
        /// A straight beam from p0 to p1. Its TOP faces workAxis.Z made square to the axis (workAxis.X
        /// when the beam runs along Z), FRONT faces TOP x axis. The section turns about the axis by
        /// rotDeg degrees plus the quarter turns that bring the rotBase face up. hBase places the
        /// section across: LEFT (or TOP, FRONT) puts it behind the axis, RIGHT in front, else
        /// centred; vBase places it up: FRONT (or TOP, LEFT) below the axis, its top face on it,
        /// BACK above, else centred. The offsets then shift it, and the end offsets (x along the
        /// axis, y to the front, z up) move head and tail.
        /// </summary>
        public static PartShape Beam(Vec3 p0, Vec3 p1, ProfileDims prf, Mat43 workAxis, double rotDeg, OS rotBase,
            OS hBase, double hOffset, OS vBase, double vOffset, Vec3 headOffset, Vec3 tailOffset)
        {
            Vec3 x = (p1 - p0).Normalize(), up = workAxis.Z - x * workAxis.Z.Dot(x);
            if (up.Length < 1e-6) up = workAxis.X - x * workAxis.X.Dot(x);
            up = up.Normalize();
            double a = Utils.Angl2Rad(rotDeg + (rotBase == OS.BOTTOM ? 180 : rotBase == OS.FRONT ? 90 : rotBase == OS.BACK ? -90 : 0));
            Vec3 front = up.Cross(x), y = front * Math.Cos(a) + up * Math.Sin(a), z = up * Math.Cos(a) - front * Math.Sin(a);
            Vec3 head = p0 + x * headOffset.X + y * headOffset.Y + z * headOffset.Z, tail = p1 + x * tailOffset.X + y * tailOffset.Y + z * tailOffset.Z;
            Vec3 across = y * (hOffset - Sign(hBase) * prf.B / 2);
            Vec3 c0 = head + across + z * (vOffset - Sign(vBase) * prf.H1 / 2), c1 = tail + across + z * (vOffset - Sign(vBase) * prf.H2 / 2);

            var s = new PartShape();
            foreach (var f in SectionFaces(prf))
            {
                bool vert = f.Item1 == OS.TOP || f.Item1 == OS.BOTTOM;
                Vec3 e = (vert ? z : y) * (f.Item1 == OS.TOP || f.Item1 == OS.FRONT ? 1 : -1);
                Vec3 a0 = c0 + e * ((vert ? prf.H1 : prf.B) / 2 - f.Item2), a1 = c1 + e * ((vert ? prf.H2 : prf.B) / 2 - f.Item2);
                Vec3 n = (a1 - a0).Cross(vert ? y : z).Along(e).Normalize();
                var pl = new Plane((a0 + a1) / 2, f.Item3 ? -n : n);
                s.Add(pl, f.Item4);
                if (f.Item2 == 0) s.Bounds[f.Item1] = pl;
            }
            s.Bounds[OS.SIDE_HEAD] = new Plane(head, -x);
            s.Bounds[OS.SIDE_TAIL] = new Plane(tail, x);
            s.Add(s.Bounds[OS.SIDE_HEAD], 0);
            s.Add(s.Bounds[OS.SIDE_TAIL], 0);

            double a1h = prf.Area(prf.H1), a2h = prf.Area(prf.H2);
            s.Length = head.Dist(tail);
            s.Volume = s.Length * (a1h + a2h) / 2;
            s.GrossVolume = s.Length * prf.Area(prf.Height);
            s.SurfaceArea = s.Length * (prf.Perimeter(prf.H1) + prf.Perimeter(prf.H2)) / 2 + a1h + a2h;
            s.Centroid = c0 + (c1 - c0) * ((a1h + 2 * a2h) / (3 * (a1h + a2h)));
            return s;
        }

        /// <summary>
        /// A plate whose outline pts lies on one face. TOP (or LEFT, FRONT) puts the outline on the
        /// face its normal (right-handed from the point order) points out of, BOTTOM (or RIGHT, BACK)
        /// on the other face, any other side midway; offset then shifts the plate along the normal.
        /// HEAD/TAIL and BACK/FRONT bound the outline along its first edge and across it.
        /// </summary>
        public static PartShape Plate(Vec3[] pts, double thickness, OS side, double offset)
        {
            var tris = Enumerable.Range(1, pts.Length - 2).Select(i => Tuple.Create((pts[0] + pts[i] + pts[i + 1]) / 3, (pts[i] - pts[0]).Cross(pts[i + 1] - pts[0]))).ToList();
            Vec3 n2 = tris.Aggregate(Vec3.ZERO, (acc, t) => acc + t.Item2), z = n2.Normalize(), x = (pts[1] - pts[0]).Normalize(), y = z.Cross(x);
            double area = n2.Length / 2, lo = offset - (Sign(side) + 1) * thickness / 2, mid = lo + thickness / 2;
            Vec3 c = tris.Aggregate(Vec3.ZERO, (acc, t) => acc + t.Item1 * t.Item2.Dot(z)) / (2 * area);

            var s = new PartShape();
            s.Bounds[OS.TOP] = new Plane(c + z * (lo + thickness), z);
            s.Bounds[OS.BOTTOM] = new Plane(c + z * lo, -z);
            s.Add(s.Bounds[OS.TOP], GF.GEO_FACE_TOP | GF.GEO_PLANE_OUTSIDE);
            s.Add(s.Bounds[OS.BOTTOM], GF.GEO_FACE_BOTTOM | GF.GEO_PLANE_OUTSIDE);
            double perimeter = 0;
            for (int i = 0; i < pts.Length; i++)
            {
                Vec3 q0 = pts[i], q1 = pts[(i + 1) % pts.Length];
                perimeter += q0.Dist(q1);
                s.Add(new Plane((q0 + q1) / 2 + z * mid, (q1 - q0).Cross(z)), GF.GEO_PLANE_EDGE | GF.GEO_PLANE_OUTSIDE);
            }
            double[] u = pts.Select(p => (p - pts[0]).Dot(x)).ToArray(), v = pts.Select(p => (p - pts[0]).Dot(y)).ToArray();
            Vec3 o = pts[0] + z * mid;
            s.Bounds[OS.SIDE_HEAD] = new Plane(o + x * u.Min(), -x);
            s.Bounds[OS.SIDE_TAIL] = new Plane(o + x * u.Max(), x);
            s.Bounds[OS.BACK] = new Plane(o + y * v.Min(), -y);
            s.Bounds[OS.FRONT] = new Plane(o + y * v.Max(), y);

            s.Length = Math.Max(u.Max() - u.Min(), v.Max() - v.Min());
            s.Volume = area * thickness;
            s.GrossVolume = (u.Max() - u.Min()) * (v.Max() - v.Min()) * thickness;
            s.SurfaceArea = 2 * area + perimeter * thickness;
            s.Centroid = c + z * mid;
            return s;
        }
    }
}
