/*
 * Static geometry helpers: a plane normal for a point loop, line-intersection tests in 3D and 2D
 * that also return the parameter on each line, the centre of the circle through three 2D points,
 * and a point-in-triangle test. The 2D methods are self-contained. The 3D intersection takes its
 * tolerance from the shared GeoMgr instance. The Line overload only unpacks endpoints into the
 * Vec3 overload.
 */
using System;
using System.Linq;
using IxmeNia.Geometry;

namespace IxmeNia.Util {
    /// <summary>
    /// This utility class tries to keep a collection of functions
    /// </summary>
    public class GeoUtils {
        /// <summary>
        /// Finds the vertex that is greatest by X, then Y, then Z, comparing each coordinate within
        /// tol. It crosses that vertex's two edges to get the normal. For the CCW square
        /// (0,0,0),(1,0,0),(1,1,0),(0,1,0), the winner is index 2, giving
        /// (-1,0,0)x(0,-1,0)=(0,0,1).
        /// </summary>
        public static Vec3 EvalNormalByPoints(Vec3[] points,double tol = 0.001) {
            int maxIndex = 0;

            // Point 0 is the starting candidate without its own collinearity check. Later points
            // must pass the check below to replace it.
            for (int i = 1; i < points.Length; i++) {
                Vec3 max = points[maxIndex];
                Vec3 current = points[i];
                Vec3 next = points[(i + 1) % points.Length];
                Vec3 prev = i > 0 ? points[i - 1] : points.Last();
                Vec3 sxp = next - current;
                sxp = sxp.Cross(prev - current);

                // Vertices whose neighbouring edges are nearly parallel give no usable direction,
                // so they cannot become the chosen vertex.
                if (sxp.Length < 0.0001) {
                    continue;
                }

                if (Math.Abs(current.X - max.X) < tol) {
                    if (Math.Abs(current.Y - max.Y) < tol) {
                        if (current.Z > max.Z) {
                            maxIndex = i;
                        }
                    } else {
                        if (current.Y > max.Y) {
                            maxIndex = i;
                        }
                    }

                } else {
                    if (current.X > max.X) {
                        maxIndex = i;
                    }
                }
            }

            Vec3 origin = points[maxIndex];
            Vec3 nextP = points[(maxIndex + 1) % points.Length];
            Vec3 prevP = maxIndex > 0 ? points[maxIndex - 1] : points.Last();

            Vec3 sxp0 = nextP - origin;
            sxp0 = sxp0.Normalize();
            Vec3 normal = sxp0.Cross((prevP - origin).Normalize());
            // Falls back to +Z when the chosen vertex's edges are parallel after normalizing.
            if (normal.Length < 0.001) {
                normal = Vec3.AXIS_Z;
            }
            return normal.Normalize();
        }

        /// <summary>
        /// Determine if two lines intersect
        /// </summary>
        public static bool LineIntersected(Line line0,Line line1,out double t0, out double t1) {
            t0 = 0;
            t1 = 0;
            // The outputs are set first because C# requires out parameters to be assigned; the
            // call below overwrites them.
            return GeoUtils.LineIntersected(line0.V0,line0.V1,line1.V0, line1.V1, out t0, out t1);
        }

        /// <summary>
        /// determines if two 3d lines intersect in 3d space with SOA (shortest-off-approach)
        /// </summary>
        /// <see href="http://geomalgorithms.com/a07-_distance.html">the third function</see>
        public static bool LineIntersected(Vec3 v1, Vec3 v2, Vec3 v3, Vec3 v4, out double t0, out double t1) {
            t0 = double.MaxValue;
            t1 = double.MaxValue;
            // Vec3.MAX works as a marker for an unset point, and any such endpoint means no
            // intersection.
            if (v1 == Vec3.MAX || v2 == Vec3.MAX || v3 == Vec3.MAX || v4 == Vec3.MAX) {
                return false;
            }

            Vec3 e1 = v2 - v1;
            Vec3 e2 = v4 - v3;
            Vec3 plane_vec = e1.Cross(e2);
            double denom = plane_vec.LengthSqr;
            // A zero cross product means the direction vectors are parallel or zero-length. The
            // parameters then stay at double.MaxValue.
            if (denom == 0) {
                return false;
            }

            Vec3 v13 = v3 - v1;
            // t0 and t1 locate the closest points on the infinite lines and are not clamped to
            // 0..1. The result is true when those points lie closer than Epsilon.
            t0 = v13.Cross(e2).Dot(plane_vec) / denom;
            t1 = v13.Cross(e1).Dot(plane_vec) / denom;

            return (v1 + e1 * t0).Dist(v3 + e2 * t1) < GeoMgr.getInstance().Epsilon;
        }

        /// <summary>
        /// determine if two 2D segments intersect
        /// </summary>
        public static bool LineIntersected(Vec2 v1, Vec2 v2, Vec2 v3, Vec2 v4, out double t0, out double t1) {
            t0 = double.MaxValue;
            t1 = double.MaxValue;
            double denominator = (v4.Y - v3.Y) * (v2.X - v1.X) - (v4.X - v3.X) * (v2.Y - v1.Y);
            double numerator1 = (v4.X - v3.X) * (v1.Y - v3.Y) - (v4.Y - v3.Y) * (v1.X - v3.X);
            double numerator2 = (v2.X - v1.X) * (v1.Y - v3.Y) - (v2.Y - v1.Y) * (v1.X - v3.X);
            if (Math.Abs(denominator) < 1e-6) {
                return false;
            }

            t0 = numerator1 / denominator;
            t1 = numerator2 / denominator;
            // n*(n-d)<=0 holds exactly when n/d lies in [0,1] for either sign of d, so both
            // segments include their endpoints. For (0,0)-(2,0) against (1,-1)-(1,1), d=4 and
            // n1=n2=2, giving t0=t1=0.5 and true.
            return numerator1 * (numerator1 - denominator) <= 0
                    && numerator2 * (numerator2 - denominator) <= 0;
        }

        public static Vec2 GetCircleOrigin(Vec2 pt0, Vec2 pt1, Vec2 pt2) {
            double x1 = pt0.X, y1 = pt0.Y, z1 = 0;
            double x2 = pt1.X, y2 = pt1.Y, z2 = 0;
            double x3 = pt2.X, y3 = pt2.Y, z3 = 0;

            // a1 is twice the signed triangle area. It scales both numerator and denominator, so
            // it cancels, but collinear points make both zero and yield NaN.
            double a1 = x1 * y2 - x2 * y1 - x1 * y3 + x3 * y1 + x2 * y3 - x3 * y2;
            double b1 = 2 * (x2 - x1);
            double c1 = 2 * (y2 - y1);
            double d1 = (x1 * x1 + y1 * y1) - (x2 * x2 + y2 * y2);
            double a2 = 2 * (x3 - x1);
            double b2 = 2 * (y3 - y1);
            double c2 = (x1 * x1 + y1 * y1) - (x3 * x3 + y3 * y3);
            Vec2 center;
            // This is Cramer's rule on the two perpendicular bisectors b1*x+c1*y+d1=0 and
            // a2*x+b2*y+c2=0.
            center.X = (c1 * a1 * c2 - b2 * a1 * d1) / (b1 * b2 * a1 - a2 * c1 * a1);
            center.Y = (a2 * a1 * d1 - b1 * a1 * c2) / (b1 * b2 * a1 - a2 * c1 * a1);

            return center;
        }

        public static bool IsPointInTriangle(Vec2 pt, Vec2 A, Vec2 B, Vec2 C) {
            Vec2 v0 = C - A;
            Vec2 v1 = B - A;
            Vec2 v2 = pt - A;
            double dot00 = v0.Dot(v0);
            double dot01 = v0.Dot(v1);
            double dot02 = v0.Dot(v2);
            double dot11 = v1.Dot(v1);
            double dot12 = v1.Dot(v2);
            double inverDeno = 1 / (dot00 * dot11 - dot01 * dot01);
            // u and v are the barycentric weights along AC and AB. A point on an edge or vertex
            // counts as inside.
            double u = (dot11 * dot02 - dot01 * dot12) * inverDeno;
            if (u < 0 || u > 1) {
                return false;
            }
            double v = (dot00 * dot12 - dot01 * dot02) * inverDeno;
            if (v < 0 || v > 1) {
                return false;
            }
            return u + v <= 1;
        }
    }
}
