/*
 * Keeps per-document caches of Scene and Drawing wrappers keyed by id, building each on first
 * request and returning the same instance afterwards. Document state itself (path, focused scene,
 * an object's scene, options) is read from Native on every access. Focused and selected drawing
 * ids come only from two delegates the host assigns through GettingFocusedDrawing and
 * GettingSelectedDrawings. FocusedDrawing and SelectedDrawings turn those ids into cached Drawing
 * objects. GetObject finds an object's scene through Native.objScene and hands the lookup to that
 * Scene.
 */
using System.Collections.Generic;
using IFWrapper;
using IxmeNia.STC.Object3D;
using IxmeNia.Util;

namespace IxmeNia.STC
{
    public class Document
    {
        public delegate long FocusedDrawingGetter();
        public delegate long[] SelectedDrawingsGetter();

        /// <summary>
        /// Scene 0 is seeded here, but OnDocumentOpen and OnDocumentClose empty the cache, after
        /// which GetScene rebuilds scenes on demand.
        /// </summary>
        public Document()
        {
            m_scenes[0] = new Scene(0);
        }

        public FocusedDrawingGetter GettingFocusedDrawing
        {
            set { m_focusedDrawingGetter = value; }
            get { return m_focusedDrawingGetter; }
        }
        public SelectedDrawingsGetter GettingSelectedDrawings
        {
            set { m_selectedDrawingsGetter = value; }
            get { return m_selectedDrawingsGetter; }
        }
        public string Path
        {
            get
            {
                return Native.documentPath();
            }
        }

        /// <summary>
        /// True when Native reports a non-null, non-empty document path.
        /// </summary>
        public bool IsLoaded()
        {
            return !string.IsNullOrEmpty(Native.documentPath());
        }
        public void OnDocumentOpen(string docPath)
        {
            // Only the scene cache is emptied; cached Drawing objects in m_drawings stay.
            m_scenes.Clear();
        }
        public void OnDocumentClose()
        {
            m_scenes.Clear();
        }
        public void OnAppClose()
        {
        }

        /// <summary>
        /// Only ids 0 and 1 are accepted, so -1 or 2 give null. A valid id returns the cached
        /// Scene, or creates, stores and returns a new one, so repeated calls share one instance.
        /// </summary>
        public Scene GetScene(long sceneId)
        {
            if (sceneId < 0 || sceneId > 1)
            {
                return null;
            }

            Scene scene;
            if(m_scenes.TryGetValue(sceneId, out scene))
            {
                return scene;
            }
            scene = new Scene(sceneId);
            m_scenes[sceneId] = scene;
            return scene;
        }
        public Scene FocusedScene
        {
            get
            {
                // Goes through GetScene, so a focused-scene id outside 0..1 yields null.
                return GetScene(Native.focusedScene());
            }
        }

        public long FocusedDrawingID
        {
            get
            {
                // With no getter assigned the id is -1, which GetDrawing maps to null.
                if(m_focusedDrawingGetter != null)
                {
                    return m_focusedDrawingGetter();
                }
                return -1;
            }
        }
        public long[] SelectedDrawingIDs
        {
            get
            {
                // Without a getter an empty array is returned, so SelectedDrawings yields an empty
                // list.
                if(m_selectedDrawingsGetter != null)
                {
                    return m_selectedDrawingsGetter();
                }
                return new long[] { };
            }
        }

        /// <summary>
        /// Negative ids give null; any other id returns the cached Drawing or a newly created and
        /// stored one.
        /// </summary>
        public Drawing GetDrawing(long drawingID)
        {
            if(drawingID < 0)
            {
                return null;
            }

            Drawing drawing = null;
            if(m_drawings.TryGetValue(drawingID, out drawing))
            {
                return drawing;
            }

            drawing = new Drawing(drawingID);
            m_drawings[drawingID] = drawing;
            return drawing;
        }
        public Drawing FocusedDrawing
        {
            get
            {
                return GetDrawing(FocusedDrawingID);
            }
        }
        public List<Drawing> SelectedDrawings 
        {
            get
            {
                // Ids come in getter order; a null array gives an empty list, negative ids are
                // dropped, and a repeated id adds the same Drawing instance twice.
                List<Drawing> drawings = new List<Drawing>();
                long[] ids = SelectedDrawingIDs;
                if(ids != null)
                {
                    foreach (long id in ids)
                    {
                        Drawing draw = GetDrawing(id);
                        if(draw != null)
                        {
                            drawings.Add(draw);
                        }
                    }
                }
                return drawings;
            }
        }

        public ObjectBase GetObject(long objId)
        {
            // If Native gives a scene id outside 0..1, GetScene returns null and so does this
            // method.
            Scene scene = GetScene(Native.objScene(objId));
            if(scene == null)
            {
                return null;
            }
            return scene.GetObject(objId);
        }

        /// <summary>
        /// Both option objects are fetched from Native on each read and are not cached here.
        /// </summary>
        public DObject Options
        {
            get
            {
                return Native.options();
            }
        }
        public DObject ComponentOptions
        {
            get
            {
                return Native.compPrefs();
            }
        }

        private Dictionary<long, Scene> m_scenes = new Dictionary<long, Scene>();
        private Dictionary<long, Drawing> m_drawings = new Dictionary<long, Drawing>();
        private FocusedDrawingGetter m_focusedDrawingGetter;
        private SelectedDrawingsGetter m_selectedDrawingsGetter;
    }
}
