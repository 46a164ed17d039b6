/*
 * Drives interactive creation of a detail component built on one main object. The create info is
 * reset on activation and deactivation, and the caller sets MainId before CompleteCreation. That
 * method calls Native.createCompDetail with invoke_instance_create false, runs the plugin's
 * OnInstanceCreate, refreshes, reassembles, notifies scene listeners and shows the object, all
 * inside the scene's rvt queue.
 */
using System;
using System.Runtime.InteropServices;
using IFWrapper;
using IxmeNia.Util;
using IxmeNia.STC.Object3D;

namespace IxmeNia.STC.Plugins
{
    public class DetailCompCreateController : ModelController
    {
        protected DetailCompCreateController(ComponentPlugin plugin)
        {
            m_plugin = plugin;
        }

        public DetailCompCreateInfo CreateInfo
        {
            get { return m_createInfo; }
        }

        public override void OnActive(DObject paras)
        {
            base.OnActive(paras);

            m_createInfo.Clear();
        }

        public override void OnDeactive()
        {
            m_createInfo.Clear();

            base.OnDeactive();
        }

        public void CompleteCreation()
        {
            // Requires a plugin and a main id of 0 or more; a detail takes no sub ids.
            if (m_plugin == null || m_createInfo.MainId < 0)
            {
                return;
            }

            long sceneId = Native.focusedScene();
            // No focused scene falls back to scene 0.
            if (sceneId < 0)
            {
                sceneId = 0;
            }

            long rvt = Native.sceneRvtId(sceneId);
            Native.beginRvtQueue(rvt);

            Guid compGuid = m_plugin.Guid;
            DObject creationProps = new DObject();
            creationProps.Add("main", m_createInfo.MainId);
            creationProps.Add("invoke_instance_create", false);

            long objID = Native.createCompDetail(compGuid, creationProps);
            // Early exits close the opened rvt queue.
            if (objID < 0)
            {
                Native.endRvtQueue(rvt);
                return;
            }

            DetailComponent comp = STC.Document.GetObject(objID) as DetailComponent;
            if (comp == null)
            {
                Native.endRvtQueue(rvt);
                return;
            }

            // Reset runs before the plugin hook; failures inside the try are ignored and the queue
            // is still closed.
            comp.Scene.Reset();

            try
            {
                m_plugin.OnInstanceCreate(comp, m_createInfo);

                Native.refreshCompNow(comp.Id);
                Native.reassembleScene(comp.Scene.Id);
                DObject tParams = new DObject();
                tParams.Add("obj_ids", new long[] { objID });
                Native.invokeSceneListeners(comp.Scene.Id, Define.Message.COMP_CREATED, tParams);

                Native.tempShowInDepthVisViews(objID, true, Native.focusedViewId());
            }
            catch (Exception)
            {

            }
            Native.endRvtQueue(rvt);
        }

        private ComponentPlugin m_plugin;
        private DetailCompCreateInfo m_createInfo = new DetailCompCreateInfo();
    }
}
