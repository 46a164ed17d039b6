/*
 * Wraps one scene, identified by a numeric id, and sends every query, creation, copy, deletion and
 * export to IFWrapper.Native, passing that id where the call takes one. Ids that come back are
 * turned into typed proxy objects by GetObject, which caches each proxy by id and builds new ones
 * through _createObjectProxy. Most creation methods build a DObject of named arguments whose
 * "mat_obj" is the current GlobalTransform. Their GetOrCreate twins first try to reuse an existing
 * object of the expected kind through Modify then Flush, and otherwise create a new one. The
 * plate-cutter builders compute control points by intersecting a closed ring of side planes with
 * the bottom plane and, for the tapered case, the top plane.
 */
using IxmeNia.Geometry;
using IxmeNia.STC.Object3D;
using IxmeNia.Util;
using System;
using System.Collections.Generic;
using System.Linq;
using Num = System.Double;
using static IxmeNia.Util.GeoUtils;
using System.Drawing;

namespace IxmeNia.STC
{
    /// <summary>
    /// Each proxy made here receives this Scene as its first constructor argument. Any object
    /// handed out is therefore bound to this scene's id and its proxy cache.
    /// </summary>
    public class Scene
    {
        /// <summary>
        /// Starts at -1 but is always overwritten by the constructor. It is the scene handle passed
        /// to the IFWrapper.Native calls that take a scene id.
        /// </summary>
        private long m_id = -1L;
        /// <summary>
        /// Cache from object id to proxy, filled only by GetObject. Repeated lookups of the same id
        /// return the same proxy instance. No method here removes entries, including the delete
        /// methods.
        /// </summary>
        private Dictionary<long, ObjectBase> m_objects = new Dictionary<long, ObjectBase>();
        /// <summary>
        /// These two fields always hold a matrix and its inverse. The GlobalTransform setter is the
        /// only code that writes them, so it keeps them in step. Both start as identity.
        /// </summary>
        private Mat43 m_globalTF = Geometry.Mat43.IDENTITY;
        private Mat43 m_globalTFInv = Geometry.Mat43.IDENTITY;

        /// <summary>
        /// The id is stored as is, with no check against the native side. Every later call uses it
        /// unchanged.
        /// </summary>
        public Scene(long _id) { m_id = _id; }

        public long Id { get { return m_id; } }

        /// <summary>
        /// Returns whatever curObjIds gives, including a null array. GetSelectedIds and
        /// GetSelectedObjects read the same source but map null to an empty array.
        /// </summary>
        public long[] PickedObjIds { get { return IFWrapper.Native.curObjIds(m_id); } }

        /// <summary>
        /// Resets through the property rather than the field, so the cached inverse also goes back
        /// to identity.
        /// </summary>
        public void Reset()
        {
            GlobalTransform = Geometry.Mat43.IDENTITY;
        }
        public void RefreshPrebuilts()
        {
            IFWrapper.Native.reassembleScene(m_id);
        }

        /// <summary>
        /// Setting the transform also recomputes and stores its inverse. GlobalTransformInverse and
        /// the WorkAxis getter then read the stored value without inverting again. The matrix
        /// captured here is what later creation calls put into "mat_obj".
        /// </summary>
        public Geometry.Mat43 GlobalTransform {
            get { return m_globalTF; }
            set
            {
                m_globalTF = value;
                m_globalTFInv = m_globalTF.Inverse();
            }
        }

        /// <summary>
        /// Cached by the GlobalTransform setter, so reading it never inverts a matrix.
        /// </summary>
        public Geometry.Mat43 GlobalTransformInverse { get { return m_globalTFInv; } }

        /// <summary>
        /// The getter maps the native work axis into this scene's local frame with the cached
        /// inverse. The setter maps a local axis back out with GlobalTransform. Setting W and
        /// reading it back gives inverse(G) * (G * W). With the identity global transform, both
        /// directions pass the matrix through unchanged.
        /// </summary>
        public Geometry.Mat43 WorkAxis {
            get { return m_globalTFInv * IFWrapper.Native.workAxis(m_id); }
            set { IFWrapper.Native.setWorkAxis(m_id, m_globalTF * value); }
        }

        public long[] GetAllObjectIds()
        {
            return IFWrapper.Native.sceneObjIds(m_id);
        }

        public long[] GetObjectIds(Define.ObjectType type)
        {
            return IFWrapper.Native.sceneObjIds(m_id, type);
        }

        /// <summary>
        /// Resolves each selected id through GetObject, so proxies come from the cache when
        /// present. For an id whose type has no proxy, GetObject yields null and the array holds a
        /// null. When a filter is given, it is called on those nulls as well. A null selection from
        /// curObjIds gives an empty array.
        /// </summary>
        public ObjectBase[] GetSelectedObjects(Func<ObjectBase, bool> filter=null)
        {
            var ids = IFWrapper.Native.curObjIds(m_id);
            if (ids == null) { return new ObjectBase[0]; }
            if(filter != null)
            {
                return ids.Select(id => GetObject(id)).Where(obj => filter(obj)).ToArray();
            }
            return ids.Select(id => GetObject(id)).ToArray();
        }

        /// <summary>
        /// The filter sees raw ids, so it works even for ids that have no proxy type.
        /// </summary>
        public long[] GetSelectedIds(Func<long, bool> filter = null)
        {
            var ids = IFWrapper.Native.curObjIds(m_id);
            if (ids == null) { return new long[0]; }
            if (filter != null)
            {
                return ids.Where(id => filter(id)).ToArray();
            }
            // Without a filter, the array from curObjIds is returned directly rather than copied.
            return ids;
        }

        /// <summary>
        /// A cached proxy is returned at once. Otherwise the type is looked up and a proxy is
        /// built. For example, a first call for id 42 of type Weld builds and caches a Weld proxy,
        /// and a second call returns that same instance.
        /// </summary>
        public ObjectBase GetObject(long id)
        {
            ObjectBase obj;
            if (m_objects.TryGetValue(id, out obj)) { return obj; }
            obj = _createObjectProxy(id);
            // A null proxy, from an unmapped type, is not cached, so the next call for that id
            // queries the type again.
            if (obj != null) { m_objects[id] = obj; }
            return obj;
        }

        /// <summary>
        /// Passes null arguments, so no "mat_obj" is sent. This overload therefore does not apply
        /// GlobalTransform.
        /// </summary>
        public ObjectBase CreateObject(Define.ObjectType type)
        {
            var id = IFWrapper.Native.createObject(m_id, type, null);
            return GetObject(id);
        }

        /// <summary>
        /// Returns null without a native call when objId is negative. Otherwise it wraps the single
        /// id in an array and returns the dictionary from copyObjs. All flags and excludeIds pass
        /// through unchanged.
        /// </summary>
        public Dictionary<long, long> CloneObject(long objId, Geometry.Mat43 targetTransform,
            long[] excludeIds, bool bCloneRefs, bool bRepairRef, bool bOccTest, bool bBoltDistTest, bool bViewClipBoxTest)
        {
            if (objId < 0L) { return null; }
            return IFWrapper.Native.copyObjs(new long[] { objId }, targetTransform, excludeIds,
                bCloneRefs, bRepairRef, bOccTest, bBoltDistTest, bViewClipBoxTest);
        }

        /// <summary>
        /// A null or empty id array gives null before any native call. Otherwise it behaves like
        /// CloneObject for the whole array.
        /// </summary>
        public Dictionary<long, long> CloneObjects(long[] objIds, Geometry.Mat43 targetTransform, long[] excludeIds,
            bool bCloneRefs, bool bRepairRef, bool bOccTest, bool bBoltDistTest, bool bViewClipBoxTest)
        {
            if (objIds == null || objIds.Length == 0) { return null; }
            return IFWrapper.Native.copyObjs(objIds, targetTransform, excludeIds,
                bCloneRefs, bRepairRef, bOccTest, bBoltDistTest, bViewClipBoxTest);
        }

        /// <summary>
        /// Copies the current objects through copyCurObjs. No ids are passed and there is no
        /// early-return guard.
        /// </summary>
        public Dictionary<long, long> CloneFocusedObjects(Geometry.Mat43 targetTransform, long[] excludeIds,
            bool bCloneRefs, bool bRepairRef, bool bOccTest, bool bBoltDistTest, bool bViewClipBoxTest)
        {
            return IFWrapper.Native.copyCurObjs(targetTransform, excludeIds,
                bCloneRefs, bRepairRef, bOccTest, bBoltDistTest, bViewClipBoxTest);
        }

        /// <summary>
        /// Reuses the object only when its Type equals the requested type. Otherwise it creates a
        /// fresh object with null arguments and leaves the existing object as it was. For example,
        /// asking for id 5 as SteelPlate when id 5 is a SteelBeam returns a new plate with a
        /// different id.
        /// </summary>
        public ObjectBase GetOrCreateObject(long id, Define.ObjectType type)
        {
            var obj = GetObject(id);
            if (obj != null && obj.Type == type) { return obj; }
            var newId = IFWrapper.Native.createObject(m_id, type, null);
            return GetObject(newId);
        }

        /// <summary>
        /// When ctrlPointsW is null, no arguments are sent, as in the one-argument overload.
        /// Otherwise the points go under "ctrl_points_w" together with the scene transform.
        /// </summary>
        public ObjectBase CreateObject(Define.ObjectType type, Vec3[] ctrlPointsW)
        {
            DObject args = ctrlPointsW == null ? null : new DObject {
                { "ctrl_points_w", ctrlPointsW },
                { "mat_obj", this.GlobalTransform }
            };
            var id = IFWrapper.Native.createObject(m_id, type, args);
            return GetObject(id);
        }

        /// <summary>
        /// The argument bag is built even for a negative id or null points. The same bag serves
        /// both reuse and creation.
        /// </summary>
        public ObjectBase GetOrCreateObject(long id, Define.ObjectType type, Vec3[] ctrlPointsW)
        {
            var args = new DObject
            {
                { "ctrl_points_w", ctrlPointsW },
                { "mat_obj", this.GlobalTransform }
            };
            if (id >= 0L) {
                // The cast to TFObject means reuse needs an object that can take Modify and has a
                // Parent. Other proxies fall through to creation.
                var obj = GetObject(id) as TFObject;
                if(obj != null && obj.Type == type) {
                    // For an object that has a parent, "mat_obj" becomes the inverse of the
                    // parent's world matrix instead of GlobalTransform. The other arguments stay
                    // the same. The same substitution is made by every GetOrCreate method below
                    // that sets "mat_obj". Modify receives the arguments, and Flush is then called
                    // before the proxy is returned.
                    if (obj.Parent != null) { args["mat_obj"] = obj.Parent.WorldMatrix.Inverse(); }
                    obj.Modify(args);
                    obj.Flush();
                    return obj;
                }
            }

            var newId = IFWrapper.Native.createObject(m_id, type, args);
            return GetObject(newId);
        }

        /// <summary>
        /// Returns the result of deleteObjs for a one-element array. The proxy for this id stays in
        /// m_objects.
        /// </summary>
        public bool DeleteObject(long objId)
        {
            return IFWrapper.Native.deleteObjs(new long[] { objId });
        }

        public bool DeleteObjects(long[] objIds)
        {
            return IFWrapper.Native.deleteObjs(objIds);
        }

        /// <summary>
        /// The two end points go under "ctrl_points", not "ctrl_points_w". The result is cast to
        /// SteelBeam, so a different returned type yields null.
        /// </summary>
        public SteelBeam CreateSteelBeam(string profile, Geometry.Vec3 pos0, Geometry.Vec3 pos1)
        {
            var args = new DObject{
                { "ctrl_points", new Geometry.Vec3[] { pos0, pos1 } },
                { "profile", profile},
                { "mat_obj", this.GlobalTransform }
            };
            var id = IFWrapper.Native.createObject(m_id, Define.ObjectType.SteelBeam, args);
            return GetObject(id) as SteelBeam;
        }

        /// <summary>
        /// Reuse needs a SteelBeam that is not a cutter. A cutter beam with this id makes the
        /// method create a new beam instead. GetOrCreateBeamCutter applies the opposite test, so
        /// the two kinds of beam are never reused for each other.
        /// </summary>
        public SteelBeam GetOrCreateSteelBeam(long id, string profile, Geometry.Vec3 pos0, Geometry.Vec3 pos1)
        {
            var args = new DObject
            {
                { "ctrl_points", new Geometry.Vec3[] { pos0, pos1 } },
                { "profile", profile},
                { "mat_obj", this.GlobalTransform }
            };
            if (id >= 0L)
            {
                var obj = GetObject(id) as SteelBeam;
                if (obj != null && !obj.IsCutter && obj.Type == Define.ObjectType.SteelBeam)
                {
                    if (obj.Parent != null) { args["mat_obj"] = obj.Parent.WorldMatrix.Inverse(); }
                    obj.Modify(args);
                    obj.Flush();
                    return obj;
                }
            }
            var newId = IFWrapper.Native.createObject(m_id, Define.ObjectType.SteelBeam, args);
            return GetObject(newId) as SteelBeam;
        }

        /// <summary>
        /// Same argument layout as CreateSteelBeam, but the whole ctrlPoints array is sent as
        /// given, with no count check.
        /// </summary>
        public SteelPolyBeam CreateSteelPolyBeam(string profile, Geometry.Vec3[] ctrlPoints)
        {
            var args = new DObject
            {
                { "ctrl_points", ctrlPoints},
                { "profile", profile },
                { "mat_obj", this.GlobalTransform }
            };
            var id = IFWrapper.Native.createObject(m_id, Define.ObjectType.SteelPolyBeam, args);
            return GetObject(id) as SteelPolyBeam;
        }

        /// <summary>
        /// Reuse follows the same rule as GetOrCreateSteelBeam: a SteelPolyBeam that is not a
        /// cutter. Otherwise a new poly beam is created with the same arguments.
        /// </summary>
        public SteelPolyBeam GetOrCreateSteelPolyBeam(long id, string profile, Geometry.Vec3[] ctrlPoints)
        {
            var args = new DObject
            {
                { "ctrl_points", ctrlPoints},
                { "profile", profile },
                { "mat_obj", this.GlobalTransform }
            };

            if (id >= 0L)
            {
                var obj = GetObject(id) as SteelPolyBeam;
                if (obj != null && !obj.IsCutter && obj.Type == Define.ObjectType.SteelPolyBeam)
                {
                    if (obj.Parent != null) { args["mat_obj"] = obj.Parent.WorldMatrix.Inverse(); }
                    obj.Modify(args);
                    obj.Flush();
                    return obj;
                }
            }

            var newId = IFWrapper.Native.createObject(m_id, Define.ObjectType.SteelPolyBeam, args);
            return GetObject(newId) as SteelPolyBeam;
        }

        /// <summary>
        /// The plate's position sets "offset_h_base" to the given side with a zero "offset_h",
        /// nested under "work_transform". The thickness is rounded before it is stored.
        /// </summary>
        public SteelPlate CreateSteelPlate(Geometry.Vec3[] ctrlPoints, Num thickness, Define.ObjectSide side)
        {
            // Rounds to two decimals before sending. For example, 12.3456 becomes 12.35, so reused
            // and new plates get the same stored thickness.
            thickness = Math.Round(thickness, 2);
            var args = new DObject{
                { "ctrl_points", ctrlPoints },
                { "thickness", thickness },
                { "work_transform", new DObject { { "offset_h_base", side }, { "offset_h", 0.0 } } },
                { "mat_obj", this.GlobalTransform }
            };
            var id = IFWrapper.Native.createObject(m_id, Define.ObjectType.SteelPlate, args);
            return GetObject(id) as SteelPlate;
        }

        /// <summary>
        /// Builds the same arguments as CreateSteelPlate. It reuses only a SteelPlate with this id
        /// that is not a cutter.
        /// </summary>
        public SteelPlate GetOrCreateSteelPlate(long id, Geometry.Vec3[] ctrlPoints, Num thickness, Define.ObjectSide side)
        {
            thickness = Math.Round(thickness, 2);
            var args = new DObject{
                { "ctrl_points", ctrlPoints },
                { "thickness", thickness },
                { "work_transform", new DObject { { "offset_h_base", side }, { "offset_h", 0.0 } } },
                { "mat_obj", this.GlobalTransform }
            };
            if (id >= 0L)
            {
                var obj = GetObject(id) as SteelPlate;
                if (obj != null && !obj.IsCutter && obj.Type == Define.ObjectType.SteelPlate)
                {
                    if (obj.Parent != null) { args["mat_obj"] = obj.Parent.WorldMatrix.Inverse(); }
                    obj.Modify(args);
                    obj.Flush();
                    return obj;
                }
            }
            var newId = IFWrapper.Native.createObject(m_id, Define.ObjectType.SteelPlate, args);
            return GetObject(newId) as SteelPlate;
        }

        /// <summary>
        /// Returns null for a null cuttee. The cuttee is flushed first so that it is current before
        /// the cut plane refers to it by id under "cuttee".
        /// </summary>
        public CutPlane CreateCutPlane(PartBase cuttee, Geometry.Plane pl, Num width, Num height)
        {
            if (cuttee == null) { return null; }
            cuttee.Flush();

            // The plane's frame is normalised. Its X axis and its origin give the first two
            // control points.
            var axis = pl.Matrix.Normalize();
            var X = axis.X;
            // Y is recomputed as Z x X rather than read from the frame, so the three points span a
            // right-handed rectangle even if the frame's Y was off. Example: with X=(1,0,0),
            // Z=(0,0,1), origin (0,0,0), width 200 and height 100, Y=(0,1,0) and the points are
            // (0,0,0), (200,0,0), (0,100,0).
            var Y = axis.Z.Cross(axis.X);

            var args = new DObject {
                { "ctrl_points", new Geometry.Vec3[] { axis.Pos, axis.Pos + X * width, axis.Pos + Y * height } },
                { "cuttee", cuttee.Id },
                { "cut_mode", Define.CutPlaneMode.PivotPart },
                { "mat_obj", this.GlobalTransform }
            };
            var id = IFWrapper.Native.createObject(m_id, Define.ObjectType.CutPlane, args);
            return GetObject(id) as CutPlane;
        }

        /// <summary>
        /// Same points and cut mode as CreateCutPlane. It reuses any CutPlane with this id and does
        /// not check whether that plane is an align or a pivot plane. Modify then overwrites
        /// "cut_mode" with PivotPart.
        /// </summary>
        public CutPlane GetOrCreateCutPlane(long id, PartBase cuttee, Geometry.Plane pl, Num width, Num height)
        {
            if (cuttee == null) { return null; }
            cuttee.Flush();

            var axis = pl.Matrix.Normalize();
            var X = axis.X;
            var Y = axis.Z.Cross(axis.X);

            var args = new DObject {
                { "ctrl_points", new Geometry.Vec3[] { axis.Pos, axis.Pos + X * width, axis.Pos + Y * height } },
                { "cuttee", cuttee.Id },
                { "cut_mode", Define.CutPlaneMode.PivotPart },
                { "mat_obj", this.GlobalTransform }
            };
            if (id >= 0L)
            {
                var obj = GetObject(id) as CutPlane;
                if (obj != null && obj.Type == Define.ObjectType.CutPlane)
                {
                    if (obj.Parent != null) { args["mat_obj"] = obj.Parent.WorldMatrix.Inverse(); }
                    obj.Modify(args);
                    obj.Flush();
                    return obj;
                }
            }
            var newId = IFWrapper.Native.createObject(m_id, Define.ObjectType.CutPlane, args);
            return GetObject(newId) as CutPlane;
        }

        /// <summary>
        /// Identical to CreateCutPlane except that "cut_mode" is AlignPart. The result is still a
        /// CutPlane object.
        /// </summary>
        public CutPlane CreateAlignPlane(PartBase cuttee, Geometry.Plane pl, Num width, Num height)
        {
            if (cuttee == null) { return null; }
            cuttee.Flush();

            var axis = pl.Matrix.Normalize();
            var X = axis.X;
            var Y = axis.Z.Cross(axis.X);

            var args = new DObject {
                { "ctrl_points", new Geometry.Vec3[] { axis.Pos, axis.Pos + X * width, axis.Pos + Y * height } },
                { "cuttee", cuttee.Id },
                { "cut_mode", Define.CutPlaneMode.AlignPart },
                { "mat_obj", this.GlobalTransform }
            };
            var id = IFWrapper.Native.createObject(m_id, Define.ObjectType.CutPlane, args);
            return GetObject(id) as CutPlane;
        }

        /// <summary>
        /// Reuse accepts any CutPlane with this id. Modify then switches it to AlignPart, so a
        /// pivot plane passed here turns into an align plane.
        /// </summary>
        public CutPlane GetOrCreateAlignPlane(long id, PartBase cuttee, Geometry.Plane pl, Num width, Num height)
        {
            if (cuttee == null) { return null; }
            cuttee.Flush();

            var axis = pl.Matrix.Normalize();
            var X = axis.X;
            var Y = axis.Z.Cross(axis.X);

            var args = new DObject {
                { "ctrl_points", new Geometry.Vec3[] { axis.Pos, axis.Pos + X * width, axis.Pos + Y * height } },
                { "cuttee", cuttee.Id },
                { "cut_mode", Define.CutPlaneMode.AlignPart },
                { "mat_obj", this.GlobalTransform }
            };
            if (id >= 0L)
            {
                var obj = GetObject(id) as CutPlane;
                if (obj != null && obj.Type == Define.ObjectType.CutPlane)
                {
                    if (obj.Parent != null) { args["mat_obj"] = obj.Parent.WorldMatrix.Inverse(); }
                    obj.Modify(args);
                    obj.Flush();
                    return obj;
                }
            }
            var newId = IFWrapper.Native.createObject(m_id, Define.ObjectType.CutPlane, args);
            return GetObject(newId) as CutPlane;
        }

        /// <summary>
        /// Builds a cutter solid from a bottom plane, a top plane and a closed ring of at least
        /// three side planes. Adjacent side planes are intersected into edge lines, and each edge
        /// line is cut by the caps to get corner points. A tapered plate is created when the solid
        /// is not a straight prism over the bottom plane. Otherwise a flat plate with a thickness
        /// is created. Any degenerate step returns null without creating anything.
        /// </summary>
        public PartBase CreatePlateCutter(PartBase cutteePart, Geometry.Plane plBottom, Geometry.Plane plTop, Geometry.Plane[] plsSide)
        {
            if (cutteePart == null) { return null; }
            Geometry.Plane plB = plBottom;
            Geometry.Plane plT = plTop;
            if (plsSide.Length < 3) { return null; }
            // Thickness is the signed distance of the bottom plane's origin from the top plane.
            // Its magnitude becomes the plate thickness, and its sign selects the offset side in
            // the flat branch. Thicknesses within Epsilon of zero give null.
            var thickness = plT.SignedDist(plB.Origin);
            if (Math.Abs(thickness) < GeoMgr.getInstance().Epsilon) { return null; }

            Geometry.Plane[] plBoundary = plsSide;

            bool bNonZPrism = false;
            // The solid counts as tapered when the caps are not parallel, or when any side plane's
            // normal is not perpendicular to the bottom normal. Example: cap normals (0,0,1) and
            // (0,0.1,0.995) have a dot product of 0.995. The difference 1 - 0.995 = 0.005 marks it
            // tapered whenever Epsilon is below 0.005.
            if (1.0 - Math.Abs(plB.Normal.Dot(plT.Normal)) > GeoMgr.getInstance().Epsilon) { bNonZPrism = true; }
            if (!bNonZPrism)
            {
                for (int i = 0; i < plsSide.Length; ++i)
                {
                    if (Math.Abs(plsSide[i].Normal.Dot(plB.Normal)) > GeoMgr.getInstance().Epsilon) { bNonZPrism = true; break; }
                }
            }

            if (bNonZPrism)
            {
                var ctrlGrp = new List<Geometry.Vec3>[] { new List<Geometry.Vec3>(), new List<Geometry.Vec3>() };
                for (var i = 0; i < plBoundary.Length; ++i)
                {
                    // The modulo closes the ring. With four side planes, i=3 pairs plane 3 with
                    // plane 0, so there are exactly as many edges as planes.
                    var j = (i + 1) % plBoundary.Length;
                    var kof = plBoundary[i].Intersect(plBoundary[j]);
                    const int uB = 0;
                    const int uT = 1;
                    // A zero-length intersection (parallel neighbours) or an edge line that misses
                    // either cap gives null. The short-circuit means uTV is read only after both
                    // intersections succeed.
                    if (kof.LengthSqr == 0.0 || !plB.IntersectRay(kof.V0, kof.Dir, out Num uBV) || !plT.IntersectRay(kof.V0, kof.Dir, out Num uTV))
                    {
                        return null;
                    }
                    ctrlGrp[uB].Add(kof.Sample(uBV));
                    ctrlGrp[uT].Add(kof.Sample(uTV));
                }
                // Each successful pass adds one point to each list, so both counts equal the
                // number of side planes whenever this line is reached.
                if (ctrlGrp[0].Count != plBoundary.Length || ctrlGrp[1].Count != plBoundary.Length) { return null; }

                DObject props = new DObject();
                List<DObject> ctrlPointProps = new List<DObject>();
                // All bottom corners come first with elevation 0, then all top corners with
                // elevation 1. With four sides the array holds eight entries: bottom 0 to 3, then
                // top 0 to 3 in the same ring order.
                for (int elevation = 0; elevation < 2; ++elevation)
                {
                    for (var i = 0; i < ctrlGrp[elevation].Count; ++i)
                    {
                        ctrlPointProps.Add(new DObject { { "pos", ctrlGrp[elevation][i] }, { "elevation", elevation } });
                    }
                }
                props["ctrl_point_props"] = ctrlPointProps.ToArray();
                props["phase"] = -1;
                props["cuttee"] = cutteePart.Id;
                props["mat_obj"] = this.GlobalTransform;
                var resId2 = IFWrapper.Native.createObject(m_id, Define.ObjectType.SteelTaperPlate, props);
                return GetObject(resId2) as PartBase;
            }
            // Straight prism: only the bottom cap is intersected. The top plane contributes only
            // through the thickness.
            List<Geometry.Vec3> ctrlPoints = new List<Geometry.Vec3>();
            for (int i = 0; i < plBoundary.Length; ++i)
            {
                int j = (i + 1) % plBoundary.Length;
                var kof = plBoundary[i].Intersect(plBoundary[j]);
                if (kof.LengthSqr == 0.0 || !plB.IntersectRay(kof.V0, kof.Dir, out Num u))
                {
                    return null;
                }
                ctrlPoints.Add(kof.Sample(u));
            }
            if (ctrlPoints.Count != plBoundary.Length) { return null; }
            // The polygon's normal is measured from its points. If it points against the bottom
            // normal, the point order is reversed so that the winding agrees with plB.Normal. For
            // example, a ring traced clockwise when viewed from along the bottom normal is flipped
            // to counter-clockwise.
            var normal = Util.GeoUtils.EvalNormalByPoints(ctrlPoints.ToArray(), GeoMgr.getInstance().Epsilon);
            if (normal.Dot(plB.Normal) < 0.0) { ctrlPoints.Reverse(); }

#pragma warning disable CS0162
#pragma warning disable CS0612
            DObject argsCommon = new DObject
            {
                { "ctrl_points", ctrlPoints.ToArray() },
                { "phase", -1 },
                { "thickness", Math.Abs(thickness) },
                { "cuttee", cutteePart.Id },
                { "mat_obj", this.GlobalTransform }
            };
            // A positive signed thickness puts the plate's base on BOTTOM and a negative one on
            // TOP. Either way "thickness" holds the absolute value, so -8 stores 8 and picks TOP.
            var argsWorkTF = new DObject
            {
                { "offset_h_base", thickness > 0.0 ? Define.ObjectSide.BOTTOM : Define.ObjectSide.TOP },
                { "offset_h", 0.0 },
            };
            argsCommon["work_transform"] = argsWorkTF;
            var resId = IFWrapper.Native.createObject(m_id, Define.ObjectType.SteelPlate, argsCommon);
            return GetObject(resId) as PartBase;
#pragma warning restore CS0162
#pragma warning restore CS0612
        }

        /// <summary>
        /// Same geometry and early returns as CreatePlateCutter. Before creating, it tries to reuse
        /// the object with this id: a SteelTaperPlate in the tapered branch or a SteelPlate in the
        /// flat branch. In both branches that object must already be a cutter.
        /// </summary>
        public PartBase GetOrCreatePlateCutter(long id, PartBase cutteePart, Geometry.Plane plBottom, Geometry.Plane plTop, Geometry.Plane[] plsSide)
        {
            if (cutteePart == null) { return null; }
            Geometry.Plane plB = plBottom;
            Geometry.Plane plT = plTop;
            if (plsSide.Length < 3) { return null; }
            var thickness = plT.SignedDist(plB.Origin);
            if (Math.Abs(thickness) < GeoMgr.getInstance().Epsilon) { return null; }

            Geometry.Plane[] plBoundary = plsSide;

            bool bNonZPrism = false;
            if (1.0 - Math.Abs(plB.Normal.Dot(plT.Normal)) > GeoMgr.getInstance().Epsilon) { bNonZPrism = true; }
            if (!bNonZPrism)
            {
                for (int i = 0; i < plsSide.Length; ++i)
                {
                    if (Math.Abs(plsSide[i].Normal.Dot(plB.Normal)) > GeoMgr.getInstance().Epsilon) { bNonZPrism = true; break; }
                }
            }

            if (bNonZPrism)
            {
                var ctrlGrp = new List<Geometry.Vec3>[] { new List<Geometry.Vec3>(), new List<Geometry.Vec3>() };
                for (var i = 0; i < plBoundary.Length; ++i)
                {
                    var j = (i + 1) % plBoundary.Length;
                    var kof = plBoundary[i].Intersect(plBoundary[j]);
                    const int uB = 0;
                    const int uT = 1;
                    if (kof.LengthSqr == 0.0 || !plB.IntersectRay(kof.V0, kof.Dir, out Num uBV) || !plT.IntersectRay(kof.V0, kof.Dir, out Num uTV))
                    {
                        return null;
                    }
                    ctrlGrp[uB].Add(kof.Sample(uBV));
                    ctrlGrp[uT].Add(kof.Sample(uTV));
                }
                if (ctrlGrp[0].Count != plBoundary.Length || ctrlGrp[1].Count != plBoundary.Length) { return null; }

                DObject props = new DObject();
                List<DObject> ctrlPointProps = new List<DObject>();
                for (int elevation = 0; elevation < 2; ++elevation)
                {
                    for (var i = 0; i < ctrlGrp[elevation].Count; ++i)
                    {
                        ctrlPointProps.Add(new DObject { { "pos", ctrlGrp[elevation][i] }, { "elevation", elevation } });
                    }
                }
                props["ctrl_point_props"] = ctrlPointProps.ToArray();
                props["phase"] = -1;
                props["cuttee"] = cutteePart.Id;
                props["mat_obj"] = this.GlobalTransform;

                if (id >= 0L)
                {
                    var stp = GetObject(id) as SteelTaperPlate;
                    // Only an existing tapered cutter is reused. A flat plate with this id falls
                    // through to creating a new tapered plate, and the other object is left in
                    // place.
                    if (stp != null && stp.IsCutter && stp.Type == Define.ObjectType.SteelTaperPlate)
                    {
                        if (stp.Parent != null) { props["mat_obj"] = stp.Parent.WorldMatrix.Inverse(); }
                        stp.Modify(props);
                        stp.Flush();
                        return stp;
                    }
                }
                var newId2 = IFWrapper.Native.createObject(m_id, Define.ObjectType.SteelTaperPlate, props);
                return GetObject(newId2) as PartBase;
            }

            List<Geometry.Vec3> ctrlPoints = new List<Geometry.Vec3>();
            for (int i = 0; i < plBoundary.Length; ++i)
            {
                int j = (i + 1) % plBoundary.Length;
                var kof = plBoundary[i].Intersect(plBoundary[j]);
                if (kof.LengthSqr == 0.0 || !plB.IntersectRay(kof.V0, kof.Dir, out Num u))
                {
                    return null;
                }
                ctrlPoints.Add(kof.Sample(u));
            }
            if (ctrlPoints.Count != plBoundary.Length) { return null; }
            var normal = Util.GeoUtils.EvalNormalByPoints(ctrlPoints.ToArray(), GeoMgr.getInstance().Epsilon);
            if (normal.Dot(plB.Normal) < 0.0) { ctrlPoints.Reverse(); }

#pragma warning disable CS0162
#pragma warning disable CS0612
            DObject argsCommon = new DObject
            {
                { "ctrl_points", ctrlPoints.ToArray() },
                { "phase", -1 },
                { "thickness", Math.Abs(thickness) },
                { "cuttee", cutteePart.Id },
                { "mat_obj", this.GlobalTransform }
            };
            var argsWorkTF = new DObject
            {
                { "offset_h_base", thickness > 0.0 ? Define.ObjectSide.BOTTOM : Define.ObjectSide.TOP },
                { "offset_h", 0.0 },
            };
            argsCommon["work_transform"] = argsWorkTF;

            if (id >= 0L)
            {
                var sp = GetObject(id) as SteelPlate;
                // The flat-plate reuse test accepts only a SteelPlate with this id that is already
                // a cutter.
                if (sp != null && sp.IsCutter && sp.Type == Define.ObjectType.SteelPlate)
                {
                    if (sp.Parent != null) { argsCommon["mat_obj"] = sp.Parent.WorldMatrix.Inverse(); }
                    sp.Modify(argsCommon);
                    sp.Flush();
                    return sp;
                }
            }

            var newId = IFWrapper.Native.createObject(m_id, Define.ObjectType.SteelPlate, argsCommon);
            return GetObject(newId) as PartBase;
#pragma warning restore CS0162
#pragma warning restore CS0612
        }

        /// <summary>
        /// Takes explicit corner points instead of planes. The first three points define the plate
        /// plane, so they must not be collinear. Returns null for a null cuttee, null points or
        /// fewer than three points.
        /// </summary>
        public PartBase CreatePlateCutter(PartBase cutteePart, Geometry.Vec3[] ctrlPoints, Num thickness, Define.ObjectSide side)
        {
            if (cutteePart == null || ctrlPoints == null) { return null; }
            if (ctrlPoints.Length < 3) { return null; }
            var p0 = ctrlPoints[0];
            var p1 = ctrlPoints[1];
            var p2 = ctrlPoints[2];
            var v0 = p1 - p0;
            var v1 = p2 - p0;
            // Parallel first two edge vectors, meaning the first three points are collinear, give
            // no usable normal, so no cutter is made.
            if (v0.IsParallelTo(v1, GeoMgr.getInstance().Epsilon)) { return null; }
            var normal = v0.Cross(v1).Normalize();
            var pl = new Geometry.Plane(p0, normal);

            // Every point is projected onto the plane through p0, which overwrites the caller's
            // array. For example, with points in z=0 except a fourth at z=0.3, the fourth point is
            // moved to z=0.
            for (int i = 0; i < ctrlPoints.Length; ++i)
            {
                var pt = ctrlPoints[i];
                ctrlPoints[i] = pt.ProjectTo(pl);
            }

#pragma warning disable CS0162
#pragma warning disable CS0612
            // The array is cloned, so the stored control points are not affected by later changes
            // to the caller's array.
            DObject argsCommon = new DObject
            {
                { "ctrl_points", ctrlPoints.Clone() },
                { "phase", -1 },
                { "thickness", Math.Abs(thickness) },
                { "cuttee", cutteePart.Id },
                { "mat_obj", this.GlobalTransform }
            };
            var argsWorkTF = new DObject
            {
                { "offset_h_base", side },
                { "offset_h", 0.0 },
            };
            argsCommon["work_transform"] = argsWorkTF;
            var resId = IFWrapper.Native.createObject(m_id, Define.ObjectType.SteelPlate, argsCommon);
            return GetObject(resId) as PartBase;
#pragma warning restore CS0162
#pragma warning restore CS0612
        }

        /// <summary>
        /// Same projection and arguments as the point-based CreatePlateCutter. It reuses only a
        /// SteelPlate with this id that is already a cutter, and otherwise creates a new plate.
        /// </summary>
        public PartBase GetOrCreatePlateCutter(long id, PartBase cutteePart, Geometry.Vec3[] ctrlPoints, Num thickness, Define.ObjectSide side)
        {
            if (cutteePart == null || ctrlPoints == null) { return null; }
            if (ctrlPoints.Length < 3) { return null; }
            var p0 = ctrlPoints[0];
            var p1 = ctrlPoints[1];
            var p2 = ctrlPoints[2];
            var v0 = p1 - p0;
            var v1 = p2 - p0;
            if (v0.IsParallelTo(v1, GeoMgr.getInstance().Epsilon)) { return null; }
            var normal = v0.Cross(v1).Normalize();
            var pl = new Geometry.Plane(p0, normal);

            for (int i = 0; i < ctrlPoints.Length; ++i)
            {
                var pt = ctrlPoints[i];
                ctrlPoints[i] = pt.ProjectTo(pl);
            }

#pragma warning disable CS0162
#pragma warning disable CS0612
            DObject argsCommon = new DObject
            {
                { "ctrl_points", ctrlPoints.Clone() },
                { "phase", -1 },
                { "thickness", Math.Abs(thickness) },
                { "cuttee", cutteePart.Id },
                { "mat_obj", this.GlobalTransform }
            };
            var argsWorkTF = new DObject
            {
                { "offset_h_base", side },
                { "offset_h", 0.0 },
            };
            argsCommon["work_transform"] = argsWorkTF;

            if (id >= 0L)
            {
                var sp = GetObject(id) as SteelPlate;
                if (sp != null && sp.IsCutter && sp.Type == Define.ObjectType.SteelPlate)
                {
                    if (sp.Parent != null) { argsCommon["mat_obj"] = sp.Parent.WorldMatrix.Inverse(); }
                    sp.Modify(argsCommon);
                    sp.Flush();
                    return sp;
                }
            }

            var newId = IFWrapper.Native.createObject(m_id, Define.ObjectType.SteelPlate, argsCommon);
            return GetObject(newId) as PartBase;
#pragma warning restore CS0162
#pragma warning restore CS0612
        }

        /// <summary>
        /// A beam cutter is an ordinary SteelBeam whose arguments also carry "cuttee". A null
        /// cuttee gives null, and the result is returned as PartBase.
        /// </summary>
        public PartBase CreateBeamCutter(PartBase cutteePart, string profile, Geometry.Vec3 pos0, Geometry.Vec3 pos1)
        {
            if (cutteePart == null) { return null; }

            var args = new DObject{
                { "ctrl_points", new Geometry.Vec3[] { pos0, pos1 } },
                { "profile", profile},
                { "cuttee", cutteePart.Id},
                { "mat_obj", this.GlobalTransform }
            };
            var id = IFWrapper.Native.createObject(m_id, Define.ObjectType.SteelBeam, args);
            var result = GetObject(id);
            return (result as PartBase);
        }

        /// <summary>
        /// Reuse needs a SteelBeam that is already a cutter, the opposite of GetOrCreateSteelBeam.
        /// </summary>
        public PartBase GetOrCreateBeamCutter(long id, PartBase cutteePart, string profile, Geometry.Vec3 pos0, Geometry.Vec3 pos1)
        {
            if (cutteePart == null) { return null; }

            var args = new DObject
            {
                { "ctrl_points", new Geometry.Vec3[] { pos0, pos1 } },
                { "profile", profile},
                { "cuttee", cutteePart.Id },
                { "mat_obj", this.GlobalTransform }
            };
            if (id >= 0L)
            {
                var obj = GetObject(id) as SteelBeam;
                if (obj != null && obj.IsCutter && obj.Type == Define.ObjectType.SteelBeam)
                {
                    if (obj.Parent != null) { args["mat_obj"] = obj.Parent.WorldMatrix.Inverse(); }
                    obj.Modify(args);
                    obj.Flush();
                    return obj;
                }
            }
            var newId = IFWrapper.Native.createObject(m_id, Define.ObjectType.SteelBeam, args);
            return (GetObject(newId) as PartBase);
        }

        /// <summary>
        /// A point has no control points. Its position is baked into a translation matrix, built
        /// from the position after mapping it by GlobalTransform.
        /// </summary>
        public AuxiliaryPoint CreatePoint(Geometry.Vec3 pos)
        {
            var args = new DObject { { "mat_obj", Geometry.Mat43.T(this.GlobalTransform * pos) } };
            var id = IFWrapper.Native.createObject(m_id, Define.ObjectType.AuxiliaryPoint, args);
            return GetObject(id) as AuxiliaryPoint;
        }

        public AuxiliaryPoint GetOrCreatePoint(long id, Geometry.Vec3 pos)
        {
            var args = new DObject { { "mat_obj", Geometry.Mat43.T(this.GlobalTransform * pos) } };

            if (id >= 0L)
            {
                var obj = GetObject(id) as AuxiliaryPoint;
                if (obj != null)
                {
                    // With a parent, the translation uses the position mapped by the inverse
                    // parent world matrix in place of GlobalTransform * pos.
                    if (obj.Parent != null) { args["mat_obj"] = Geometry.Mat43.T(obj.Parent.WorldMatrix.Inverse() * pos); }
                    obj.Modify(args);
                    obj.Flush();
                    return obj;
                }
            }
            var newId = IFWrapper.Native.createObject(m_id, Define.ObjectType.AuxiliaryPoint, args);
            return GetObject(newId) as AuxiliaryPoint;
        }

        /// <summary>
        /// The colour is sent as its packed ARGB integer from Color.ToArgb. The extend value is
        /// passed through unchanged.
        /// </summary>
        public AuxiliaryLine CreateLine(Geometry.Vec3 pos0, Geometry.Vec3 pos1, Num extend, Color color)
        {
            var args = new DObject{
                { "ctrl_points", new Geometry.Vec3[] { pos0, pos1 } },
                { "extend", extend },
                { "color", color.ToArgb() },
                { "mat_obj", this.GlobalTransform }
            };
            var id = IFWrapper.Native.createObject(m_id, Define.ObjectType.AuxiliaryLine, args);
            return GetObject(id) as AuxiliaryLine;
        }

        /// <summary>
        /// Any AuxiliaryLine with this id is reused, with no further type or flag check.
        /// </summary>
        public AuxiliaryLine GetOrCreateLine(long id, Geometry.Vec3 pos0, Geometry.Vec3 pos1, Num extend, Color color)
        {
            var args = new DObject
            {
                { "ctrl_points", new Geometry.Vec3[] { pos0, pos1 } },
                { "extend", extend },
                { "color", color.ToArgb() },
                { "mat_obj", this.GlobalTransform }
            };
            if (id >= 0L)
            {
                var obj = GetObject(id) as AuxiliaryLine;
                if (obj != null)
                {
                    if (obj.Parent != null) { args["mat_obj"] = obj.Parent.WorldMatrix.Inverse(); }
                    obj.Modify(args);
                    obj.Flush();
                    return obj;
                }
            }
            var newId = IFWrapper.Native.createObject(m_id, Define.ObjectType.AuxiliaryLine, args);
            return GetObject(newId) as AuxiliaryLine;
        }

        /// <summary>
        /// Unlike the cut planes, the quad takes its third point from the frame's own Y axis
        /// instead of recomputing Z x X.
        /// </summary>
        public AuxiliaryQuad CreateQuad(Geometry.Plane pl, Num width, Num height)
        {
            var axis = pl.Matrix.Normalize();
            var args = new DObject {
                { "ctrl_points", new Geometry.Vec3[] { axis.Pos, axis.Pos + axis.X * width, axis.Pos + axis.Y * height } },
                { "mat_obj", this.GlobalTransform }
            };
            var id = IFWrapper.Native.createObject(m_id, Define.ObjectType.AuxiliaryQuad, args);
            return GetObject(id) as AuxiliaryQuad;
        }

        /// <summary>
        /// Same three points as CreateQuad. Any AuxiliaryQuad with this id is reused.
        /// </summary>
        public AuxiliaryQuad GetOrCreateQuad(long id, Geometry.Plane pl, Num width, Num height)
        {
            var axis = pl.Matrix.Normalize();
            var args = new DObject {
                { "ctrl_points", new Geometry.Vec3[] { axis.Pos, axis.Pos + axis.X * width, axis.Pos + axis.Y * height } },
                { "mat_obj", this.GlobalTransform }
            };
            if (id >= 0L)
            {
                var obj = GetObject(id) as AuxiliaryQuad;
                if (obj != null)
                {
                    if (obj.Parent != null) { args["mat_obj"] = obj.Parent.WorldMatrix.Inverse(); }
                    obj.Modify(args);
                    obj.Flush();
                    return obj;
                }
            }
            var newId = IFWrapper.Native.createObject(m_id, Define.ObjectType.AuxiliaryQuad, args);
            return GetObject(newId) as AuxiliaryQuad;
        }

        /// <summary>
        /// Returns null for a null sub. A null main is sent as -1. The bolt standard, size and
        /// flags are sent as given, along with "reset_bolts".
        /// </summary>
        [Obsolete("此方法已弃用，请使用Refresh方法")]
        public BoltGroup CreateBoltGroup(PartBase main, PartBase sub,
            Geometry.Vec3 pos0, Geometry.Vec3 pos1,
            string standard, Num size, UInt32 sectFlags)
        {
            if (sub == null) { return null; }
            var args = new DObject{
                { "ctrl_points", new Geometry.Vec3[]{ pos0, pos1} },
                { "main", main != null ? main.Id : -1L},
                { "subs", sub != null ? new long[] { sub.Id} : new long[0] },
                { "bolt_standard", standard },
                { "bolt_size", size },
                { "part_enable_flags", sectFlags },
                { "reset_bolts", true },
                { "mat_obj", this.GlobalTransform }
            };
            var id = IFWrapper.Native.createObject(m_id, Define.ObjectType.BoltGroup, args);
            return GetObject(id) as BoltGroup;
        }

        [Obsolete("此方法已弃用，请使用Refresh方法")]
        public BoltGroup CreateBoltGroup(PartBase main, PartBase[] subs,
            Geometry.Vec3 pos0, Geometry.Vec3 pos1,
            string standard, Num size, UInt32 sectFlags)
        {
            // An empty subs array gives null. A non-empty array is sent even if every entry is
            // null.
            if (subs.Length == 0) { return null; }
            var subIds = new long[subs.Length];
            // Null entries keep their slot as -1. For example, [A (id 7), null, B (id 9)] becomes
            // [7, -1, 9].
            for (int i = 0; i < subs.Length; ++i) { subIds[i] = (subs[i] != null ? subs[i].Id : -1L); }

            var args = new DObject{
                { "ctrl_points", new Geometry.Vec3[]{ pos0, pos1} },
                { "main", main != null ? main.Id : -1L},
                { "subs", subIds },
                { "bolt_standard", standard },
                { "bolt_size", size },
                { "part_enable_flags", sectFlags },
                { "reset_bolts", true },
                { "mat_obj", this.GlobalTransform }
            };
            var id = IFWrapper.Native.createObject(m_id, Define.ObjectType.BoltGroup, args);
            return GetObject(id) as BoltGroup;
        }

        /// <summary>
        /// Sends no standard, size or flags. Instead it sets "use_chinese_standard" along with
        /// "reset_bolts".
        /// </summary>
        public BoltGroup CreateBoltGroup(PartBase main, PartBase sub,
            Geometry.Vec3 posStart, Geometry.Vec3 posEnd)
        {
            if (sub == null) { return null; }
            var args = new DObject{
                { "ctrl_points", new Geometry.Vec3[]{ posStart, posEnd} },
                { "main", main != null ? main.Id : -1L},
                { "subs", sub != null ? new long[] { sub.Id} : new long[0] },
                { "reset_bolts", true },
                { "mat_obj", this.GlobalTransform },
                { "use_chinese_standard", true }
            };
            var id = IFWrapper.Native.createObject(m_id, Define.ObjectType.BoltGroup, args);
            return GetObject(id) as BoltGroup;
        }

        /// <summary>
        /// The reuse path sends the arguments without "use_chinese_standard". That key is added
        /// only just before a new group is created. Any BoltGroup with this id is reused.
        /// </summary>
        public BoltGroup GetOrCreateBoltGroup(long id, PartBase main, PartBase sub,
            Geometry.Vec3 posStart, Geometry.Vec3 posEnd)
        {
            if (sub == null) { return null; }
            var args = new DObject{
                { "ctrl_points", new Geometry.Vec3[]{ posStart, posEnd} },
                { "main", main != null ? main.Id : -1L},
                { "subs", sub != null ? new long[] { sub.Id} : new long[0] },
                { "reset_bolts", true },
                { "mat_obj", this.GlobalTransform }
            };

            if (id >= 0L)
            {
                var grp = GetObject(id) as BoltGroup;
                if (grp != null)
                {
                    if (grp.Parent != null) { args["mat_obj"] = grp.Parent.WorldMatrix.Inverse(); }
                    grp.Modify(args);
                    grp.Flush();
                    return grp;
                }
            }

            args["use_chinese_standard"] = true;
            var newId = IFWrapper.Native.createObject(m_id, Define.ObjectType.BoltGroup, args);
            return GetObject(newId) as BoltGroup;
        }


        /// <summary>
        /// Array form of the overload above. Null entries map to -1 as in the obsolete array
        /// overload.
        /// </summary>
        public BoltGroup CreateBoltGroup(PartBase main, PartBase[] subs,
            Geometry.Vec3 posStart, Geometry.Vec3 posEnd)
        {
            if (subs.Length == 0) { return null; }
            var subIds = new long[subs.Length];
            for (int i = 0; i < subs.Length; ++i) { subIds[i] = (subs[i] != null ? subs[i].Id : -1L); }

            var args = new DObject{
                { "ctrl_points", new Geometry.Vec3[]{ posStart, posEnd} },
                { "main", main != null ? main.Id : -1L},
                { "subs", subIds },
                { "reset_bolts", true },
                { "mat_obj", this.GlobalTransform },
                { "use_chinese_standard", true }
            };
            var id = IFWrapper.Native.createObject(m_id, Define.ObjectType.BoltGroup, args);
            return GetObject(id) as BoltGroup;
        }

        /// <summary>
        /// Uses LINQ for the same null-to-minus-one mapping. As in the single-sub version,
        /// "use_chinese_standard" is sent only when a new group is created.
        /// </summary>
        public BoltGroup GetOrCreateBoltGroup(long id, PartBase main, PartBase[] subs,
            Geometry.Vec3 posStart, Geometry.Vec3 posEnd)
        {
            if (subs.Length == 0) { return null; }

            var args = new DObject{
                { "ctrl_points", new Geometry.Vec3[]{ posStart, posEnd} },
                { "main", main != null ? main.Id : -1L},
                { "subs", subs.Select(t => t != null ? t.Id : -1L).ToArray() },
                { "reset_bolts", true },
                { "mat_obj", this.GlobalTransform }
            };

            if (id >= 0L)
            {
                var grp = GetObject(id) as BoltGroup;
                if (grp != null)
                {
                    if (grp.Parent != null) { args["mat_obj"] = grp.Parent.WorldMatrix.Inverse(); }
                    grp.Modify(args);
                    grp.Flush();
                    return grp;
                }
            }

            args["use_chinese_standard"] = true;
            var newId = IFWrapper.Native.createObject(m_id, Define.ObjectType.BoltGroup, args);
            return GetObject(newId) as BoltGroup;
        }

        /// <summary>
        /// A hole group is a BoltGroup built from a fixed flags value. Its standard is read from
        /// options("bolt_def_standard") at call time. Returns null for a null sub.
        /// </summary>
        public BoltGroup CreateBoltHoles(PartBase main, PartBase sub,
            Geometry.Vec3 posStart, Geometry.Vec3 posEnd)
        {
            if (sub == null) { return null; }
            // The same constant is used by all four hole builders. Its value is passed under
            // "part_enable_flags" unchanged.
            UInt32 flags = 2031616u;
            var args = new DObject{
                { "ctrl_points", new Geometry.Vec3[]{ posStart, posEnd} },
                { "main", main != null ? main.Id : -1L},
                { "subs", sub != null ? new long[] { sub.Id} : new long[0] },
                { "bolt_standard", IFWrapper.Native.options("bolt_def_standard") },
                { "part_enable_flags", flags},
                { "reset_bolts", true },
                { "mat_obj", this.GlobalTransform }
            };
            var id = IFWrapper.Native.createObject(m_id, Define.ObjectType.BoltGroup, args);
            return GetObject(id) as BoltGroup;
        }

        /// <summary>
        /// Builds the same arguments as CreateBoltHoles and reuses any BoltGroup with this id.
        /// </summary>
        public BoltGroup GetOrCreateBoltHoles(long id, PartBase main, PartBase sub,
            Geometry.Vec3 posStart, Geometry.Vec3 posEnd)
        {
            if (sub == null) { return null; }
            UInt32 flags = 2031616u;
            var args = new DObject{
                { "ctrl_points", new Geometry.Vec3[]{ posStart, posEnd} },
                { "main", main != null ? main.Id : -1L},
                { "subs", sub != null ? new long[] { sub.Id} : new long[0] },
                { "bolt_standard", IFWrapper.Native.options("bolt_def_standard") },
                { "part_enable_flags", flags},
                { "reset_bolts", true },
                { "mat_obj", this.GlobalTransform }
            };

            if (id >= 0L)
            {
                var grp = GetObject(id) as BoltGroup;
                if (grp != null)
                {
                    if (grp.Parent != null) { args["mat_obj"] = grp.Parent.WorldMatrix.Inverse(); }
                    grp.Modify(args);
                    grp.Flush();
                    return grp;
                }
            }

            var newId = IFWrapper.Native.createObject(m_id, Define.ObjectType.BoltGroup, args);
            return GetObject(newId) as BoltGroup;
        }

        /// <summary>
        /// An empty subs array gives null before the arguments are built. Null entries become -1
        /// when the "subs" key is added.
        /// </summary>
        public BoltGroup CreateBoltHoles(PartBase main, PartBase[] subs,
            Geometry.Vec3 posStart, Geometry.Vec3 posEnd)
        {
            if (subs.Length == 0) { return null; }
            UInt32 flags = 2031616u;
            var args = new DObject{
                { "ctrl_points", new Geometry.Vec3[]{ posStart, posEnd} },
                { "main", main != null ? main.Id : -1L},
                { "bolt_standard", IFWrapper.Native.options("bolt_def_standard") },
                { "part_enable_flags", flags},
                { "reset_bolts", true },
                { "mat_obj", this.GlobalTransform }
            };
            if (subs != null && subs.Length != 0)
            {
                long[] subIds = new long[subs.Length];
                for (int i = 0; i < subs.Length; ++i) { subIds[i] = (subs[i] != null ? subs[i].Id : -1L); }
                args["subs"] = subIds;
            }

            var id = IFWrapper.Native.createObject(m_id, Define.ObjectType.BoltGroup, args);
            return GetObject(id) as BoltGroup;
        }

        /// <summary>
        /// Here reuse depends only on whether GetObject(id) is a BoltGroup. There is no id &gt;= 0
        /// branch as in the other GetOrCreate methods.
        /// </summary>
        public BoltGroup GetOrCreateBoltHoles(long id, PartBase main, PartBase[] subs,
            Geometry.Vec3 posStart, Geometry.Vec3 posEnd)
        {
            if (subs.Length == 0) { return null; }
            UInt32 flags = 2031616u;
            var args = new DObject{
                { "ctrl_points", new Geometry.Vec3[]{ posStart, posEnd} },
                { "main", main != null ? main.Id : -1L},
                { "bolt_standard", IFWrapper.Native.options("bolt_def_standard") },
                { "part_enable_flags", flags},
                { "reset_bolts", true },
                { "mat_obj", this.GlobalTransform }
            };
            if (subs != null && subs.Length != 0)
            {
                args["subs"] = subs.Select(t => t != null ? t.Id : -1L).ToArray();
            }

            var grp = GetObject(id) as BoltGroup;
            if (grp != null)
            {
                if (grp.Parent != null) { args["mat_obj"] = grp.Parent.WorldMatrix.Inverse(); }
                grp.Modify(args);
                grp.Flush();
                return grp;
            }

            var newId = IFWrapper.Native.createObject(m_id, Define.ObjectType.BoltGroup, args);
            return GetObject(newId) as BoltGroup;
        }

        /// <summary>
        /// The weld position is the enum cast to sbyte in an unchecked context, which keeps the low
        /// eight bits. An underlying value of 200 would be sent as -56. A null sub is sent as -1,
        /// and a null main gives null.
        /// </summary>
        public Weld CreateAutoWeld(PartBase main, PartBase sub,
            Define.SpaceAxis autoWeldPos)
        {
            if (main == null) { return null; }
            var args = new DObject{
                { "weld_mode", Define.WeldMode.Auto },
                { "main", main.Id},
                { "sub", sub != null ? sub.Id : -1L},
                { "weld_position", unchecked((sbyte)autoWeldPos) },
                { "mat_obj", this.GlobalTransform }
            };
            var id = IFWrapper.Native.createObject(m_id, Define.ObjectType.Weld, args);
            return GetObject(id) as Weld;
        }

        /// <summary>
        /// Direction-based auto weld: the direction becomes the X axis of a work frame, and
        /// "weld_position" is 0.
        /// </summary>
        public Weld CreateAutoWeld(PartBase main, PartBase sub,
            Geometry.Vec3 autoWeldDir)
        {
            if (main == null) { return null; }
            var workAxis = new Geometry.Mat43();
            workAxis.X = autoWeldDir.Normalize();
            // Builds a right-handed frame whose X axis is the weld direction. Z x X is used for Y
            // unless the direction is almost parallel to Z (result length at most 0.001), in which
            // case Y x X is used. Y is normalised here.
            var axis = Geometry.Vec3.AXIS_Z.Cross(workAxis.X);
            if (axis.Length <= 0.001) { axis = Geometry.Vec3.AXIS_Y.Cross(workAxis.X); }
            else { axis = Geometry.Vec3.AXIS_Z.Cross(workAxis.X); }
            workAxis.Y = axis.Normalize();
            workAxis.Z = workAxis.X.Cross(workAxis.Y);

            // The work axis is mapped into the global frame before sending, while "mat_obj"
            // carries GlobalTransform itself.
            var args = new DObject{
                { "weld_mode", Define.WeldMode.Auto },
                { "main", main.Id},
                { "sub", sub != null ? sub.Id : -1L},
                { "weld_position", (sbyte)0 },
                { "mat_obj", this.GlobalTransform },
                { "work_transform", new DObject{
                        { "work_axis", this.GlobalTransform * workAxis}
                    }
                }
            };
            var id = IFWrapper.Native.createObject(m_id, Define.ObjectType.Weld, args);
            var topWeld = GetObject(id) as Weld;
            // The new weld is flushed before it is returned, unlike most other Create methods
            // here.
            topWeld.Flush();
            return topWeld;
        }

        /// <summary>
        /// Same arguments as the enum-position CreateAutoWeld. Any Weld with this id is reused.
        /// </summary>
        public Weld GetOrCreateAutoWeld(long id, PartBase main, PartBase sub,
            Define.SpaceAxis autoWeldPos)
        {
            if (main == null) { return null; }
            var args = new DObject{
                { "weld_mode", Define.WeldMode.Auto },
                { "main", main.Id},
                { "sub", sub != null ? sub.Id : -1L},
                { "weld_position", unchecked((sbyte)autoWeldPos) },
                { "mat_obj", this.GlobalTransform }
            };

            if (id >= 0L)
            {
                var weld = GetObject(id) as Weld;
                if (weld != null)
                {
                    if (weld.Parent != null) { args["mat_obj"] = weld.Parent.WorldMatrix.Inverse(); }
                    weld.Modify(args);
                    weld.Flush();
                    return weld;
                }
            }

            var newId = IFWrapper.Native.createObject(m_id, Define.ObjectType.Weld, args);
            return GetObject(newId) as Weld;
        }

        public Weld GetOrCreateAutoWeld(long id, PartBase main, PartBase sub,
            Geometry.Vec3 autoWeldDir)
        {
            if (main == null) { return null; }
            var workAxis = new Geometry.Mat43();
            workAxis.X = autoWeldDir.Normalize();
            // Example: for direction (0,0,5), X=(0,0,1) and Z x X has length 0, so Y x X=(1,0,0)
            // is used. This gives Y=(1,0,0) and Z=X x Y=(0,1,0). For direction (1,0,0), the frame
            // is X=(1,0,0), Y=(0,1,0), Z=(0,0,1).
            var axis = Geometry.Vec3.AXIS_Z.Cross(workAxis.X);
            if (axis.Length <= 0.001) { axis = Geometry.Vec3.AXIS_Y.Cross(workAxis.X); }
            else { axis = Geometry.Vec3.AXIS_Z.Cross(workAxis.X); }
            workAxis.Y = axis.Normalize();
            workAxis.Z = workAxis.X.Cross(workAxis.Y);

            var args = new DObject{
                { "weld_mode", Define.WeldMode.Auto },
                { "main", main.Id},
                { "sub", sub != null ? sub.Id : -1L},
                { "weld_position", (sbyte)0 },
                { "mat_obj", this.GlobalTransform },
                { "work_transform", new DObject{
                        { "work_axis", this.GlobalTransform * workAxis}
                    }
                }
            };

            if (id >= 0L)
            {
                var weld = GetObject(id) as Weld;
                if (weld != null)
                {
                    if (weld.Parent != null) { args["mat_obj"] = weld.Parent.WorldMatrix.Inverse(); }
                    // On reuse, the local frame is assigned through WorkAxis before Modify. Modify
                    // then also receives "work_transform" holding the frame mapped by
                    // GlobalTransform.
                    weld.WorkAxis = workAxis;
                    weld.Modify(args);
                    weld.Flush();
                    return weld;
                }
            }

            var newId = IFWrapper.Native.createObject(m_id, Define.ObjectType.Weld, args);
            return GetObject(newId) as Weld;
        }

        /// <summary>
        /// Poly welds send their control points under "ctrl_points" with no count check. A null sub
        /// is sent as -1.
        /// </summary>
        public Weld CreatePolyWeld(PartBase main, PartBase sub,
            Geometry.Vec3[] ctrlPoints)
        {
            if (main == null) { return null; }
            var args = new DObject{
                { "weld_mode", Define.WeldMode.Poly },
                { "ctrl_points", ctrlPoints },
                { "main", main.Id},
                { "sub", sub != null ? sub.Id : -1L},
                { "mat_obj", this.GlobalTransform }
            };
            var id = IFWrapper.Native.createObject(m_id, Define.ObjectType.Weld, args);
            return GetObject(id) as Weld;
        }

        /// <summary>
        /// Any Weld with this id is reused with poly-mode arguments, whatever mode it had before.
        /// </summary>
        public Weld GetOrCreatePolyWeld(long id, PartBase main, PartBase sub,
            Geometry.Vec3[] ctrlPoints)
        {
            if (main == null) { return null; }
            var args = new DObject{
                { "weld_mode", Define.WeldMode.Poly },
                { "ctrl_points", ctrlPoints },
                { "main", main.Id},
                { "sub", sub != null ? sub.Id : -1L},
                { "mat_obj", this.GlobalTransform }
            };

            if (id >= 0L)
            {
                var weld = GetObject(id) as Weld;
                if (weld != null)
                {
                    if (weld.Parent != null) { args["mat_obj"] = weld.Parent.WorldMatrix.Inverse(); }
                    weld.Modify(args);
                    weld.Flush();
                    return weld;
                }
            }

            var newId = IFWrapper.Native.createObject(m_id, Define.ObjectType.Weld, args);
            return GetObject(newId) as Weld;
        }

        /// <summary>
        /// The properties carry no "mat_obj", so neither GlobalTransform nor a parent matrix
        /// affects this link.
        /// </summary>
        public PreBuiltLink GetOrCreatePreBuiltLink(long id,
            PartBase main, PartBase sub, Define.DetailConnectType cntType)
        {
            if (main == null) { return null; }

            var props = new DObject{
                { "main", main.Id},
                { "sub", sub != null ? sub.Id : -1L},
                { "add_type", cntType }
            };

            if (id >= 0L)
            {
                var cnt = GetObject(id) as PreBuiltLink;
                if (cnt != null)
                {
                    cnt.Modify(props);
                    cnt.Flush();
                    return cnt;
                }
            }

            var newId = IFWrapper.Native.createObject(m_id, Define.ObjectType.PreBuiltLink, props);
            return GetObject(newId) as PreBuiltLink;
        }

        /// <summary>
        /// Returns null when the guid is empty, the main id is negative, or there are no sub ids.
        /// An existing ConnectionComponent is returned untouched: fieldProps are not applied on
        /// reuse.
        /// </summary>
        public ConnectionComponent GetOrCreateConnectionComponent(long compId, Guid compGuid, long mainPartId, long[] subPartIds, DObject fieldProps)
        {
            if (compGuid == Guid.Empty || mainPartId < 0L || subPartIds == null || subPartIds.Length == 0) { return null; }

            var args = new DObject
            {
                { "main", mainPartId },
                { "subs", subPartIds },
                { "invoke_instance_create", false }
            };

            if (compId >= 0L)
            {
                var cmp = GetObject(compId) as ConnectionComponent;
                if (cmp != null) { return cmp; }
            }

            // Creation passes "invoke_instance_create" as false. invokeComponentCreated is then
            // called separately with fieldProps, once the new id is known.
            compId = IFWrapper.Native.createCompConnection(compGuid, args);
            IFWrapper.Native.invokeComponentCreated(compId, fieldProps);
            return GetObject(compId) as ConnectionComponent;
        }

        /// <summary>
        /// Unlike the connection builder, a reused DetailComponent is initialised again with the
        /// new main id. The created callback is then run with fieldProps.
        /// </summary>
        public DetailComponent GetOrCreateDetailComponent(long compId, Guid compGuid, long mainPartId, DObject fieldProps)
        {
            if (compGuid == Guid.Empty || mainPartId < 0L) { return null; }

            var args = new DObject
            {
                { "main", mainPartId },
                { "invoke_instance_create", false }
            };

            if (compId >= 0L)
            {
                var cmp = GetObject(compId) as DetailComponent;
                if (cmp != null)
                {
                    IFWrapper.Native.initCompDetail(compId, args);
                    IFWrapper.Native.invokeComponentCreated(compId, fieldProps);
                    return cmp;
                }
            }

            compId = IFWrapper.Native.createCompDetail(compGuid, args);
            IFWrapper.Native.invokeComponentCreated(compId, fieldProps);
            return GetObject(compId) as DetailComponent;
        }

        /// <summary>
        /// Same flow as the overload above, with "ref_point" added to the arguments for both
        /// re-initialisation and creation.
        /// </summary>
        public DetailComponent GetOrCreateDetailComponent(long compId, Guid compGuid, Geometry.Vec3 tagPos, long mainPartId, DObject fieldProps)
        {
            if (compGuid == Guid.Empty || mainPartId < 0L) { return null; }

            var args = new DObject
            {
                { "main", mainPartId },
                { "ref_point", tagPos },
                { "invoke_instance_create", false }
            };

            if (compId >= 0L)
            {
                var cmp = GetObject(compId) as DetailComponent;
                if (cmp != null)
                {
                    IFWrapper.Native.initCompDetail(compId, args);
                    IFWrapper.Native.invokeComponentCreated(compId, fieldProps);
                    return cmp;
                }
            }

            compId = IFWrapper.Native.createCompDetail(compGuid, args);
            IFWrapper.Native.invokeComponentCreated(compId, fieldProps);
            return GetObject(compId) as DetailComponent;
        }

        /// <summary>
        /// No guid or id validation here. "targets" is sent only when there is at least one target
        /// id, and an existing CustomComponent is returned without changes.
        /// </summary>
        public CustomComponent GetOrCreateCustomComponent(long compId, Guid compGuid, long[] targetObjectIds, DObject fieldProps)
        {
            var args = new DObject
            {
                { "invoke_instance_create", false }
            };

            if (targetObjectIds != null && targetObjectIds.Length != 0)
            {
                args["targets"] = targetObjectIds;
            }

            if (compId >= 0L)
            {
                var cmp = GetObject(compId) as CustomComponent;
                if (cmp != null) { return cmp; }
            }

            compId = IFWrapper.Native.createCompCustom(compGuid, args);
            IFWrapper.Native.invokeComponentCreated(compId, fieldProps);
            return GetObject(compId) as CustomComponent;
        }

        /// <summary>
        /// Holds the four IFC export switches and turns them into the DObject read by the export
        /// calls.
        /// </summary>
        public class IFCExportSettings
        {
            /// <summary>
            /// Grid export is on by default. The other three switches default to false.
            /// </summary>
            private bool m_withGrid = true;
            private bool m_withBolt;
            private bool m_withRebar;
            private bool m_withAssembly;

            public IFCExportSettings() { }

            public Boolean WithGrid { get { return m_withGrid; } set { m_withGrid = value; } }
            public Boolean WithBolt { get { return m_withBolt; } set { m_withBolt = value; } }
            public Boolean WithRebar { get { return m_withRebar; } set { m_withRebar = value; } }
            public Boolean WithAssembly { get { return m_withAssembly; } set { m_withAssembly = value; } }

            /// <summary>
            /// A new DObject is built on every call, so changing the settings afterwards does not
            /// affect bags already handed out.
            /// </summary>
            public DObject ToDObject()
            {
                var props = new DObject();
                props["with_grid"] = m_withGrid;
                props["with_bolt"] = m_withBolt;
                props["with_rebar"] = m_withRebar;
                props["with_assembly"] = m_withAssembly;
                return props;
            }
        }

        /// <summary>
        /// Null settings give false without exporting. The object ids are passed to
        /// exportIFCObjects as given.
        /// </summary>
        public bool ExportIFC(long[] objIds, string filePath, IFCExportSettings exportSettings)
        {
            if (exportSettings == null) { return false; }
            var args = exportSettings.ToDObject();
            return IFWrapper.Native.exportIFCObjects(objIds, filePath, args, "");
        }

        /// <summary>
        /// With bOnlySelect, the current selection is exported through GetSelectedIds, which gives
        /// an empty array rather than null when nothing is selected. Otherwise the whole scene is
        /// exported by its id.
        /// </summary>
        public bool ExportIFC(bool bOnlySelect, string filePath, IFCExportSettings exportSettings)
        {
            if (exportSettings == null) { return false; }
            var args = exportSettings.ToDObject();
            if (bOnlySelect)
            {
                return IFWrapper.Native.exportIFCObjects(GetSelectedIds(), filePath, args, "");
            }
            return IFWrapper.Native.exportIFCScene(m_id, filePath, args, "");
        }

        /// <summary>
        /// Chooses the proxy class from the native object type and gives it this scene and the id.
        /// It is only called from GetObject, which caches the result.
        /// </summary>
        protected ObjectBase _createObjectProxy(long id)
        {
            switch (IFWrapper.Native.objType(m_id, id))
            {
                // Both of these control-point types share the plain CtrlPoint proxy.
                case Define.ObjectType.CtrlPointCorner:
                case Define.ObjectType.CtrlPointSilde:
                    return new CtrlPoint(this, id);
                case Define.ObjectType.CtrlPointChamfer:
                    return new ChamferCtrlPoint(this, id);
                case Define.ObjectType.CtrlPointElevation:
                    return new ElevationCtrlPoint(this, id);
                case Define.ObjectType.BoltGroup:
                    return new BoltGroup(this, id);
                case Define.ObjectType.Bolt:
                    return new Bolt(this, id);
                case Define.ObjectType.Weld:
                    return new Weld(this, id);
                case Define.ObjectType.SteelBeam:
                    return new SteelBeam(this, id);
                case Define.ObjectType.SteelPlate:
                    return new SteelPlate(this, id);
                case Define.ObjectType.SteelPolyBeam:
                    return new SteelPolyBeam(this, id);
                case Define.ObjectType.SteelTaperPlate:
                    return new SteelTaperPlate(this, id);
                case Define.ObjectType.ConcreteBeam:
                    return new ConcreteBeam(this, id);
                case Define.ObjectType.ConcreteSlab:
                    return new ConcreteSlab(this, id);
                case Define.ObjectType.ConcretePadFoot:
                    return new ConcretePadFoot(this, id);
                case Define.ObjectType.ConcreteStripBeam:
                    return new ConcreteStripBeam(this, id);
                case Define.ObjectType.ConcretePanel:
                    return new ConcretePanel(this, id);
                case Define.ObjectType.AuxiliaryPoint:
                    return new AuxiliaryPoint(this, id);
                case Define.ObjectType.AuxiliaryLine:
                    return new AuxiliaryLine(this, id);
                case Define.ObjectType.AuxiliaryQuad:
                    return new AuxiliaryQuad(this, id);
                case Define.ObjectType.Assembly:
                    return new Assembly(this, id);
                case Define.ObjectType.CastUnit:
                    return new CastUnit(this, id);
                case Define.ObjectType.PreBuiltLink:
                    return new PreBuiltLink(this, id);
                case Define.ObjectType.CutPlane:
                    return new CutPlane(this, id);
                case Define.ObjectType.ConnectionComponent:
                    return new ConnectionComponent(this, id);
                case Define.ObjectType.DetailComponent:
                    return new DetailComponent(this, id);
                case Define.ObjectType.CustomComponent:
                    return new CustomComponent(this, id);
                // Types without a case give null, which GetObject returns without caching, and
                // which the typed callers' as-casts also turn into null.
                default:
                    return null;
            }
        }
    }
}
