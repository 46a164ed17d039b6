/*
 * Scene container that creates object and control point proxies by type, keeps them by id in one
 * dictionary, and serialises them. Ids come from a static counter, so every scene instance shares
 * it and it only grows. Creating an object with an explicit id pushes the counter past that id, so
 * later generated ids do not collide with it. Saving runs in two passes: PrepareForSave on every
 * object to find the invalid ones, then Save on the rest into fresh property records gathered
 * under "objects".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IxmeNia.Geometry;
using IxmeNia.STC.Proxy.Object3D;
using IxmeNia.Util;

namespace IxmeNia.STC.Proxy {
    public class SceneProxyImpl : SceneProxy {
        // 对象id计数器
        private static long m_idCounter = 0;

        // 所有对象容器
        private Dictionary<long, ObjectProxyBase> m_objects = new Dictionary<long, ObjectProxyBase>();

        public SceneProxyImpl() { }

        /// <summary>
        /// Always returns true. Objects whose check throws are left out, and the rest of the scene
        /// is still saved.
        /// </summary>
        public bool Save(DObject sceneProps) {
            // 保存正确之前，先检查对象配置正确性，移除不正确对象
            HashSet<long> invalidObjs = new HashSet<long>();
            foreach(var pair in m_objects) {
                // An object counts as invalid only when its check throws, as the line and quad
                // proxies do for a wrong control point count. The bool that PrepareForSave returns
                // is not used here.
                try {
                    ((ObjectProxyBaseImpl)pair.Value).PrepareForSave();
                }catch {
                    invalidObjs.Add(pair.Key);
                }
            }

            // 排除不正确对象
            List<DObject> saveObjs = new List<DObject>();
            foreach(var pair in m_objects) {
                if(!invalidObjs.Contains(pair.Key)) {
                    // Each object writes into its own new record, and the array follows the
                    // dictionary's enumeration order.
                    DObject objProps = new DObject();
                    ((ObjectProxyBaseImpl)pair.Value).Save(objProps);
                    saveObjs.Add(objProps);
                }
            }
            // An empty scene, or one in which every object failed its check, is stored as an empty
            // array.
            sceneProps["objects"] = saveObjs.ToArray();
            return true;
        }
        
        /// <summary>
        /// Reserves an id without registering anything: with the counter at 5, this returns 5 and
        /// leaves the counter at 6.
        /// </summary>
        public long NewObjectId() {
            return m_idCounter++;
        }
        public ObjectProxyBase CreateObject(Define.ObjectType type) {
            // The id is consumed even when the type is unknown and null is returned, so generated
            // ids can have gaps.
            long id = m_idCounter++;
            var obj = _createObjectProxy(type, id);
            if(obj == null) {
                return null;
            }
            m_objects[obj.Id] = obj;

            return obj;
        }
        public ObjectProxyBase CreateObject(Define.ObjectType type, long id) {
            // An id that is already taken returns null and leaves the existing object untouched,
            // which keeps ids unique in the dictionary.
            if(m_objects.ContainsKey(id)) {
                return null;
            }
            var obj = _createObjectProxy(type, id);
            if(obj == null) {
                return null;
            }
            m_objects[obj.Id] = obj;

            // Math.Max stops the counter from moving backwards. Loading id 41 with the counter at
            // 10 sets it to 42, and loading id 7 afterwards leaves it at 42.
            m_idCounter = Math.Max(m_idCounter, id+1);
            return obj;
        }

        /// <summary>
        /// Control points share the dictionary and the id counter with ordinary objects, so the
        /// same save pass and delete methods handle them.
        /// </summary>
        internal CtrlPointProxyImpl CreateCtrlPoint(Define.ObjectType type) {
            long id = m_idCounter++;
            var obj = _createCtrlPointProxy(type, id);
            if(obj == null) {
                return null;
            }
            m_objects[obj.Id] = obj;

            return obj;
        }

        /// <summary>
        /// Follows the same duplicate check and counter rule as the explicit-id CreateObject.
        /// </summary>
        internal CtrlPointProxyImpl CreateCtrlPoint(Define.ObjectType type, long id) {
            if(m_objects.ContainsKey(id)) {
                return null;
            }
            var obj = _createCtrlPointProxy(type, id);
            if(obj == null) {
                return null;
            }
            m_objects[obj.Id] = obj;

            m_idCounter = Math.Max(m_idCounter, id+1);
            return obj;
        }

        public ObjectProxyBase GetObject(long id) {
            ObjectProxyBase obj;
            // An unknown id gives null instead of throwing.
            if(m_objects.TryGetValue(id, out obj)) {
                return obj;
            }
            return null;
        }

        public void DeleteObject(long objId) {
            // Removing an id that is not present does nothing.
            m_objects.Remove(objId);
        }
        public void DeleteObjects(long[] objIds) {
            // Duplicate ids are harmless here, but a null array throws when the loop starts.
            foreach(var id in objIds) m_objects.Remove(id);
        }

        /// <summary>
        /// Only the three control point types are built here, a line's point as a plain one and a
        /// profile's or vertex's as a chamfer point. Any other type gives null.
        /// </summary>
        private CtrlPointProxyImpl _createCtrlPointProxy(Define.ObjectType objType, long id) {
            switch(objType) {
                case Define.ObjectType.Line:
                case Define.ObjectType.CtrlPoint:
                return new CtrlPointProxyImpl(this, id);
                case Define.ObjectType.Prof: case Define.ObjectType.Vertex:
                case Define.ObjectType.CtrlPointChamfer:
                return new ChamferCtrlPointProxyImpl(this, id);
                case Define.ObjectType.CtrlPointElevation:
                return new ElevationCtrlPointProxyImpl(this, id);
                default:
                break;
            }
            return null;
        }
        /// <summary>
        /// Maps each object type to its concrete proxy class. Control point types and any unlisted
        /// type return null, which both CreateObject overloads pass back to the caller.
        /// </summary>
        private ObjectProxyBaseImpl _createObjectProxy(Define.ObjectType objType, long id) {
            switch(objType) {
                case Define.ObjectType.BoltGroup:
                return new BoltGroupProxyImpl(this, id);
                case Define.ObjectType.Bolt:
                return new BoltProxyImpl(this, id);
                case Define.ObjectType.Weld:
                return new WeldProxyImpl(this, id);
                
                case Define.ObjectType.SteelBeam:
                return new SteelBeamProxyImpl(this, id);
                case Define.ObjectType.SteelPlate:
                return new SteelPlateProxyImpl(this, id);
                case Define.ObjectType.SteelPolyBeam:
                return new SteelPolyBeamProxyImpl(this, id);

                case Define.ObjectType.ConcreteBeam:
                return new ConcreteBeamProxyImpl(this, id);
                case Define.ObjectType.ConcreteSlab:
                return new ConcreteSlabProxyImpl(this, id);
                case Define.ObjectType.ConcretePadFoot:
                return new ConcretePadFootProxyImpl(this, id);
                case Define.ObjectType.ConcreteStripBeam:
                return new ConcreteStripBeamProxyImpl(this, id);
                case Define.ObjectType.ConcretePanel:
                return new ConcretePanelProxyImpl(this, id);

                // The three auxiliary kinds are created like any other object and go through the
                // same PrepareForSave and Save pass.
                case Define.ObjectType.AuxiliaryPoint: // 特殊附属元素
                return new AuxiliaryPointProxyImpl(this, id);
                case Define.ObjectType.AuxiliaryLine: // 特殊附属元素
                return new AuxiliaryLineProxyImpl(this, id);
                case Define.ObjectType.AuxiliaryQuad: // 特殊附属元素
                return new AuxiliaryQuadProxyImpl(this, id);

                case Define.ObjectType.Assembly:
                return new AssemblyProxyImpl(this, id);
                case Define.ObjectType.CastUnit:
                return new CastUnitProxyImpl(this, id);

                case Define.ObjectType.CutPlane:
                return new CutPlaneProxyImpl(this, id);
                
                case Define.ObjectType.System_Grid:
                return new GridProxyImpl(this, id);

                default:
                break;
            }
            return null;
        }
    }
}
