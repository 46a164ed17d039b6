/*
 * Drives interactive creation of a connection component for one plugin. Activation and
 * deactivation both reset the create info, which the caller fills with a main id and sub ids
 * before calling CompleteCreation. That method asks Native to create the connection with
 * invoke_instance_create false, then runs the plugin's OnInstanceCreate itself, refreshes and
 * reassembles, notifies scene listeners and shows the new object, all inside the scene's rvt
 * queue.
 */
using System;
using System.Collections.Generic;
using IFWrapper;
using IxmeNia.Util;
using IxmeNia.STC.Object3D;

namespace IxmeNia.STC.Plugins
{
    public class ConnectionCompCreateController : ModelController
    {
        protected ConnectionCompCreateController(ComponentPlugin plugin)
        {
            m_plugin = plugin;
        }

        public ConnectionCompCreateInfo CreateInfo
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
            // Nothing is created without a plugin, a main id of 0 or more and at least one sub id.
            if (m_plugin == null || m_createInfo.MainId < 0 || m_createInfo.SubIds.Count == 0)
            {
                return;
            }

            long sceneId = Native.focusedScene();
            if (sceneId < 0)
            {
                sceneId = 0;
            }

            // Duplicates are dropped keeping first-seen order, e.g. subs 5, 7, 5 become 5, 7.
            List<long> subIds = new List<long>();
            foreach (long id in m_createInfo.SubIds)
            {
                if (subIds.IndexOf(id) < 0)
                {
                    subIds.Add(id);
                }
            }

            long rvt = Native.sceneRvtId(sceneId);
            Native.beginRvtQueue(rvt);

            Guid compGuid = m_plugin.Guid;
            DObject creationProps = new DObject();
            creationProps.Add("main", m_createInfo.MainId);
            creationProps.Add("subs", subIds.ToArray());
            creationProps.Add("invoke_instance_create", false);

            long objID = Native.createCompConnection(compGuid, creationProps);
            // Each early exit after beginRvtQueue closes the queue first.
            if (objID < 0)
            {
                Native.endRvtQueue(rvt);
                return;
            }

            ConnectionComponent comp = STC.Document.GetObject(objID) as ConnectionComponent;
            if (comp == null)
            {
                Native.endRvtQueue(rvt);
                return;
            }

            // Scene.Reset runs before the plugin hook sees the new component.
            comp.Scene.Reset();
            try
            {
                // Exceptions from the hook or the later native calls are swallowed, so endRvtQueue
                // below still runs; steps after the throwing call are skipped.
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
        private ConnectionCompCreateInfo m_createInfo = new ConnectionCompCreateInfo();
    }
}
