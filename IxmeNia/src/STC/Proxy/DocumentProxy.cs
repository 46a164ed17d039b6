/*
 * Collects a project document in memory and writes it out in one step. DocumentProxy holds project
 * information, one scene proxy, and the phases and views created through it. Save turns all of
 * them into a nested DObject tree passed to the native saveDocumentProxy call. The phase and
 * bolt-group attribute proxies each write their fields into a DObject supplied by the caller and
 * report success through Save's return value.
 */
using System;
using System.Collections.Generic;
using IxmeNia.Geometry;
using IxmeNia.Util;

namespace IxmeNia.STC.Proxy
{
    public class DocumentProxy
    {
          private string m_env;
        private string m_projNo;
        private string m_projName;
        private string m_builder;
        private string m_target;
        private string m_address;
        private string m_designer;
        /// <summary>
        /// Date fields are kept as plain long values and saved without conversion.
        /// </summary>
        private long m_dateBegin;
        private long m_dateComplete;
        private string m_remarks1;
        private string m_remarks2;
        private string m_fullDesc;
        private string m_shortDesc;
        private string m_comment;
        private string m_usrFields1;
        private string m_usrFields2;
        private string m_usrFields3;
        private string m_usrFields4;
        private string m_usrFields5;
        private string m_usrFields6;
        private string m_usrFields7;
        private string m_usrFields8;
        private string m_manufacturer;
        
        private System.Guid m_guid = System.Guid.Empty;
        
        /// <summary>
        /// The scene is created with the document and cannot be replaced; Scene exposes it only
        /// through the SceneProxy type.
        /// </summary>
        private SceneProxyImpl m_scene = new SceneProxyImpl();
        /// <summary>
        /// Phases and views keep their creation order, which is the order Save writes them in.
        /// </summary>
        private List<PhaseProxyImpl> m_phases = new List<PhaseProxyImpl>();
        private List<ViewProxyImpl> m_views = new List<ViewProxyImpl>();
        
        public DocumentProxy()
        {
        }
        public SceneProxy Scene
        {
            get { return m_scene; }
        }
        public Guid Guid
        {
            get { return m_guid; }
            set { m_guid = value; }
        }
        public string Env
        {
            get { return m_env; }
            set { m_env = value; }
        }
        public string ProjNo
        {
            get { return m_projNo; }
            set { m_projNo = value; }
        }
        public string ProjName
        {
            get { return m_projName; }
            set { m_projName = value; }
        }
        /// <summary>
        /// Author and Builder read and write the same field, which Save writes under the builder
        /// key.
        /// </summary>
        [Obsolete("此接口已弃用，请使用Builder代替",false)]
        public string Author
        {
            get { return m_builder; }
            set { m_builder = value; }
        }
        public string Builder
        {
            get { return m_builder; }
            set { m_builder = value; }
        }
        public string Target
        {
            get { return m_target; }
            set { m_target = value; }
        }
        public string Address
        {
            get { return m_address; }
            set { m_address = value; }
        }
        public string Designer
        {
            get { return m_designer; }
            set { m_designer = value; }
        }
        public long DateBegin
        {
            get { return m_dateBegin; }
            set { m_dateBegin = value; }
        }
        public long DateComplete
        {
            get { return m_dateComplete; }
            set { m_dateComplete = value; }
        }
        public string Remarks1
        {
            get { return m_remarks1; }
            set { m_remarks1 = value; }
        }
        public string Remarks2
        {
            get { return m_remarks2; }
            set { m_remarks2 = value; }
        }
        public string FullDesc
        {
            get { return m_fullDesc; }
            set { m_fullDesc = value; }
        }
        public string ShortDesc
        {
            get { return m_shortDesc; }
            set { m_shortDesc = value; }
        }
		public string Comment
		{
			get { return m_comment; }
			set { m_comment = value; }
		}
        public string UsrFields1
        {
            get { return m_usrFields1; }
            set { m_usrFields1 = value; }
        }
        public string UsrFields2
        {
            get { return m_usrFields2; }
            set { m_usrFields2 = value; }
        }
        public string UsrFields3
        {
            get { return m_usrFields3; }
            set { m_usrFields3 = value; }
        }
        public string UsrFields4
        {
            get { return m_usrFields4; }
            set { m_usrFields4 = value; }
        }
        public string UsrFields5
        {
            get { return m_usrFields5; }
            set { m_usrFields5 = value; }
        }
        public string UsrFields6
        {
            get { return m_usrFields6; }
            set { m_usrFields6 = value; }
        }
        public string UsrFields7
        {
            get { return m_usrFields7; }
            set { m_usrFields7 = value; }
        }
        public string UsrFields8
        {
            get { return m_usrFields8; }
            set { m_usrFields8 = value; }
        }
        public string Manufacturer
		{
			get { return m_manufacturer; }
			set { m_manufacturer = value; }
        }

        public PhaseProxy CreatePhase(int no, string name, string comment)
        {
            // Each call appends a new phase; repeated numbers or names are not checked.
            PhaseProxyImpl phase = new PhaseProxyImpl(no, name, comment);
            m_phases.Add(phase);
            return phase;
        }
        public ViewProxy CreateView()
        {
            ViewProxyImpl view = new ViewProxyImpl();
            m_views.Add(view);
            return view;
        }
        public bool Save(string path)
        {
            // A null or empty path throws instead of returning false; the other failures checked
            // below are reported as false.
            if (string.IsNullOrEmpty(path))
            {
                throw new Exception("DocumentProxy.Save: path can not be empty");
            }
            DObject sceneProps = new DObject();
            // A failed scene save stops at once, before any phase or view is touched.
            if (!m_scene.Save(sceneProps))
            {
                return false;
            }
            List<DObject> phaseArray = new List<DObject>();
            foreach (PhaseProxyImpl phase in m_phases)
            {
                DObject phaseProps = new DObject();
                // A phase whose Save fails is left out of the array, and saving continues.
                if (phase.Save(phaseProps))
                {
                    phaseArray.Add(phaseProps);
                }
            }
            // Every view is prepared before any view is saved, so one failed preparation aborts
            // the whole save before the native call is reached.
            foreach (ViewProxyImpl view in m_views)
            {
                if (!view.PrepareForSave())
                {
                    return false;
                }
            }
            List<DObject> viewArray = new List<DObject>();
            foreach (ViewProxyImpl view in m_views)
            {
                DObject viewProps = new DObject();
                // As with phases, a view whose Save fails is dropped rather than failing the
                // document.
                if (view.Save(viewProps))
                {
                    viewArray.Add(viewProps);
                }
            }

            DObject projInfo = new DObject();
            projInfo["env"] = this.m_env;
            projInfo["proj_no"] = this.m_projNo;
            projInfo["proj_name"] = this.m_projName;
            projInfo["builder"] = this.m_builder;
            projInfo["target"] = this.m_target;
            projInfo["address"] = this.m_address;
            projInfo["designer"] = this.m_designer;
            projInfo["date_begin"] = this.m_dateBegin;
            projInfo["date_complete"] = this.m_dateComplete;
            // Numbered fields shift down by one in their keys: Remarks1 and Remarks2 go to remark0
            // and remark1, and UsrFields1 through UsrFields8 go to usr_field0 through usr_field7.
            projInfo["remark0"] = this.m_remarks1;
            projInfo["remark1"] = this.m_remarks2;
            projInfo["full_desc"] = this.m_fullDesc;
            projInfo["comment"] = this.m_comment;
            projInfo["usr_field0"] = this.m_usrFields1;
            projInfo["usr_field1"] = this.m_usrFields2;
            projInfo["usr_field2"] = this.m_usrFields3;
            projInfo["usr_field3"] = this.m_usrFields4;
            projInfo["usr_field4"] = this.m_usrFields5;
            projInfo["usr_field5"] = this.m_usrFields6;
			projInfo["usr_field6"] = this.m_usrFields7;
			projInfo["usr_field7"] = this.m_usrFields8;
			projInfo["short_desc"] = this.m_shortDesc;
			projInfo["manufacturer"] = this.m_manufacturer;

            // The phase list is stored under the key phase and the views under views, both as
            // arrays; the native call's result becomes Save's return value.
            DObject documentProps = new DObject() {
                {"guid", m_guid}, {"scene", sceneProps}, {"phase", phaseArray.ToArray()}, 
                {"views", viewArray.ToArray()}, {"proj_info", projInfo}
            };
            return IFWrapper.Native.saveDocumentProxy(path, documentProps);
        }
    }

    public class PhaseProxyImpl : PhaseProxy
    {
        protected int m_number;
        protected string m_name;
        protected string m_comment;
        public PhaseProxyImpl(int no, string name, string comment)
            : base()
        {
            // The constructor stores name and comment as given, so a null passed here is kept,
            // although the setters replace null with an empty string.
            m_number = no;
            m_name = name;
            m_comment = comment;
        }
        public int number
        {
            get { return m_number; }
            set { m_number = value; }
        }
        public string name
        {
            get { return m_name; }
            set { m_name = (value == null ? "" : value); }
        }
        public string comment
        {
            get { return m_comment; }
            set { m_comment = (value == null ? "" : value); }
        }
        public virtual bool Save(DObject objProps)
        {
            // This implementation always returns true, so DocumentProxy.Save drops a phase only if
            // a subclass overrides this to return false.
            objProps["number"] = m_number;
            objProps["name"] = m_name;
            objProps["comment"] = m_comment;
            return true;
        }
    }

    public class BoltGroupUserAttributesProxyImpl : BoltGroupUserAttributesProxy
    {
        /// <summary>
        /// Fields start as empty strings, but the setters store whatever they are given, null
        /// included.
        /// </summary>
        protected string m_comment = "";
        protected string m_userProp1 = "";
        protected string m_userProp2 = "";
        protected string m_userProp3 = "";
        protected string m_userProp4 = "";
        public BoltGroupUserAttributesProxyImpl()
        {
        }
        public string Comment
        {
            get { return m_comment; }
            set { m_comment = value; }
        }
        public string UserProp1
        {
            get { return m_userProp1; }
            set { m_userProp1 = value; }
        }
        public string UserProp2
        {
            get { return m_userProp2; }
            set { m_userProp2 = value; }
        }
        public string UserProp3
        {
            get { return m_userProp3; }
            set { m_userProp3 = value; }
        }
        public string UserProp4
        {
            get { return m_userProp4; }
            set { m_userProp4 = value; }
        }
        public virtual bool Save(DObject objProps)
        {
            // Writes the five fields under snake_case keys and always returns true.
            objProps["comment"] = m_comment;
            objProps["user_prop1"] = m_userProp1;
            objProps["user_prop2"] = m_userProp2;
            objProps["user_prop3"] = m_userProp3;
            objProps["user_prop4"] = m_userProp4;
            return true;
        }
    }
}
