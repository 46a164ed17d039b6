/*
 * Drives interactive creation of a custom component for one plugin. The create info is reset on
 * activation and deactivation; the caller fills its target ids before CompleteCreation. That
 * method sends the focused scene id and targets to Native.createCompCustom with
 * invoke_instance_create false, then calls the plugin's OnInstanceCreate, refreshes, reassembles,
 * notifies scene listeners and shows the object, inside the scene's rvt queue.
 */
using System;
using IFWrapper;
using IxmeNia.Util;
using IxmeNia.STC.Object3D;

namespace IxmeNia.STC.Plugins
{
    public class CustomCompCreateController : ModelController
    {
        protected CustomCompCreateController(ComponentPlugin plugin)
        {
            m_plugin = plugin;
        }

        public CustomCompCreateInfo CreateInfo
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
            if(m_plugin == null)
            {
                return;
            }

            long sceneId = Native.focusedScene();
            // Unlike the connection and detail controllers, a missing focused scene aborts here
            // instead of falling back to scene 0, before any queue is opened.
            if(sceneId < 0)
            {
                return;
            }

            long rvt = Native.sceneRvtId(sceneId);
            Native.beginRvtQueue(rvt);

            Guid compGuid = m_plugin.Guid;
            DObject creationProps = new DObject();
            creationProps.Add("scene_id", sceneId);
            // Targets are sent as collected, duplicates included; an empty list is not rejected
            // here.
            creationProps.Add("targets", m_createInfo.TargetIds.ToArray());
            creationProps.Add("invoke_instance_create", false);

            long objID = Native.createCompCustom(compGuid, creationProps);
            // Early exits close the rvt queue they opened.
            if(objID < 0)
            {
                Native.endRvtQueue(rvt);
                return;
            }

            CustomComponent comp = STC.Document.GetObject(objID) as CustomComponent;
            if(comp == null)
            {
                Native.endRvtQueue(rvt);
                return;
            }

            comp.Scene.Reset();
            try
            {
                m_plugin.OnInstanceCreate(comp, m_createInfo);

                Native.refreshCompNow(comp.Id);
                Native.reassembleScene(comp.Scene.Id);
                
                DObject tParams = new DObject();
                tParams.Add("obj_ids",new long[] { objID });
                Native.invokeSceneListeners(comp.Scene.Id, Define.Message.COMP_CREATED, tParams);

                Native.tempShowInDepthVisViews(objID, true, Native.focusedViewId());
            }
            catch(Exception e)
            {
                // Failures are only written to the console; endRvtQueue still runs afterwards.
                Console.WriteLine(e.Message);
            }
            Native.endRvtQueue(rvt);
        }

        private ComponentPlugin m_plugin;
        private CustomCompCreateInfo m_createInfo = new CustomCompCreateInfo();
    }
}
