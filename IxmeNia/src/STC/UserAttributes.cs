/*
 * Gives read and write access to the user attributes of bolt groups, parts and welds through three
 * SyncProxy subclasses that follow one pattern. Getters read through the base class's typed
 * helpers with a fallback value, while setters only stage the new value in m_tmpProps. Flush sends
 * all staged values to the object in one modifyObjectByPlugin call and clears them. _sync flushes
 * first, then reloads the property set only when the object's modify counter in the scene has
 * moved or nothing is loaded yet. Parts expose more keys than the others and load through
 * partUserProps instead of objUserProps.
 */
using IxmeNia.Util;

namespace IxmeNia.STC
{
    /// <summary>
    /// Bolt-group attributes keyed by object id; the scene is kept only to supply its Id to the
    /// modify-counter query.
    /// </summary>
    public class BoltGroupUserAttributes : SyncProxy
    {
        public BoltGroupUserAttributes(Scene _scene, long _objId)
        {
            m_scene = _scene;
            m_objId = _objId;
        }

        public bool Locked
        {
            get { return _getPropBool("lock", false, true); }
            // Setting only stages the value; the object does not change until Flush runs, which
            // _sync also does.
            set { m_tmpProps["lock"] = value; }
        }

        public string Comment
        {
            get { return _getPropString("usrdata_comment", "", true); }
            set { m_tmpProps["usrdata_comment"] = value; }
        }

        public string UserProp1
        {
            get { return _getPropString("usrdata_user_prop1", "", true); }
            set { m_tmpProps["usrdata_user_prop1"] = value; }
        }

        public string UserProp2
        {
            get { return _getPropString("usrdata_user_prop2", "", true); }
            set { m_tmpProps["usrdata_user_prop2"] = value; }
        }

        public string UserProp3
        {
            get { return _getPropString("usrdata_user_prop3", "", true); }
            set { m_tmpProps["usrdata_user_prop3"] = value; }
        }

        public string UserProp4
        {
            get { return _getPropString("usrdata_user_prop4", "", true); }
            set { m_tmpProps["usrdata_user_prop4"] = value; }
        }

        /// <summary>
        /// Does nothing when no values are staged, which avoids a native call; after sending, the
        /// staged values are cleared so they are not sent twice.
        /// </summary>
        public override void Flush()
        {
            if (m_tmpProps.Count == 0) return;

            IFWrapper.Native.modifyObjectByPlugin(m_objId, m_tmpProps);
            m_tmpProps.Clear();
        }

        /// <summary>
        /// Returns true when properties were reloaded. Flushing first writes pending edits before
        /// the counter is read and the properties fetched, so a reload never comes before them.
        /// Example: with a cached counter of 7, a native counter of 7 and properties loaded, it
        /// returns false; a native counter of 8 reloads and stores 8.
        /// </summary>
        protected override bool _sync()
        {
            Flush();

            long modifyCounter = IFWrapper.Native.objModifyCounter(m_scene.Id, m_objId);
            if (m_modifyCounter == modifyCounter && m_props != null)
            {
                return false;
            }
            else
            {
                m_props = IFWrapper.Native.objUserProps(m_objId);
                m_modifyCounter = modifyCounter;
                return true;
            }
        }

        private Scene m_scene;
        /// <summary>
        /// Both start at -1; the first sync still loads because m_props is null until then.
        /// </summary>
        private long m_objId = -1, m_modifyCounter = -1;
    }

    /// <summary>
    /// Part attributes, keyed by part id, using the same stage, flush and sync pattern as the
    /// bolt-group class.
    /// </summary>
    public class PartUserAttributes : SyncProxy
    {
        public PartUserAttributes(Scene _scene, long _partId)
        {
            m_scene = _scene;
            m_partId = _partId;
        }

        public bool Locked
        {
            get { return _getPropBool("lock", false, true); }
            set { m_tmpProps["lock"] = value; }
        }

        public string Comment
        {
            get { return _getPropString("usrdata_comment", "", true); }
            set { m_tmpProps["usrdata_comment"] = value; }
        }

        public string ShortComment
        {
            get { return _getPropString("usrdata_short_commnet", "", true); }
            set { m_tmpProps["usrdata_short_commnet"] = value; }
        }

        public string PrepareMark
        {
            get { return _getPropString("usrdata_prepare_mark", "", true); }
            set { m_tmpProps["usrdata_prepare_mark"] = value; }
        }

        public string PrepareMarkAssembly
        {
            get { return _getPropString("usrdata_prepare_mark_assembly", "", true); }
            set { m_tmpProps["usrdata_prepare_mark_assembly"] = value; }
        }

        public string MakerName
        {
            get { return _getPropString("usrdata_maker_name", "", true); }
            set { m_tmpProps["usrdata_maker_name"] = value; }
        }

        public string UserProp1
        {
            get { return _getPropString("usrdata_user_prop1", "", true); }
            set { m_tmpProps["usrdata_user_prop1"] = value; }
        }

        public string UserProp2
        {
            get { return _getPropString("usrdata_user_prop2", "", true); }
            set { m_tmpProps["usrdata_user_prop2"] = value; }
        }

        public string UserProp3
        {
            get { return _getPropString("usrdata_user_prop3", "", true); }
            set { m_tmpProps["usrdata_user_prop3"] = value; }
        }

        public string UserProp4
        {
            get { return _getPropString("usrdata_user_prop4", "", true); }
            set { m_tmpProps["usrdata_user_prop4"] = value; }
        }

        public string UserState
        {
            get { return _getPropString("usrdata_user_state", "", true); }
            set { m_tmpProps["usrdata_user_state"] = value; }
        }

        /// <summary>
        /// Stored as an sbyte; the getter falls back to ObjectSide.NONE and casts the stored sbyte
        /// back to the enum.
        /// </summary>
        public Define.ObjectSide DrawingMainViewSide
        {
            get { return (Define.ObjectSide)_getPropSByte("usrdata_dr_main_view_side", (int)Define.ObjectSide.NONE, true); }
            set { m_tmpProps["usrdata_dr_main_view_side"] = (sbyte)value; }
        }

        /// <summary>
        /// Uses the same sbyte storage and NONE fallback as DrawingMainViewSide.
        /// </summary>
        public Define.ObjectSide TopSide
        {
            get { return (Define.ObjectSide)_getPropSByte("usrdata_side_top", (int)Define.ObjectSide.NONE, true); }
            set { m_tmpProps["usrdata_side_top"] = (sbyte)value; }
        }

        public string ProductNumber
        {
            get { return _getPropString("usrdata_product_no", "", true); }
            set { m_tmpProps["usrdata_product_no"] = value; }
        }

        public string ProductDescription
        {
            get { return _getPropString("usrdata_product_desc", "", true); }
            set { m_tmpProps["usrdata_product_desc"] = value; }
        }

        /// <summary>
        /// The only numeric user field here; it falls back to 0.
        /// </summary>
        public double ProductWeight
        {
            get { return _getPropDouble("usrdata_product_weight", 0, true); }
            set { m_tmpProps["usrdata_product_weight"] = value; }
        }

        public string ProductCompany
        {
            get { return _getPropString("usrdata_product_company", "", true); }
            set { m_tmpProps["usrdata_product_company"] = value; }
        }

        /// <summary>
        /// Uses the same guard and clear as the bolt-group Flush, sending values for the part id.
        /// </summary>
        public override void Flush()
        {
            if (m_tmpProps.Count == 0) return;

            IFWrapper.Native.modifyObjectByPlugin(m_partId, m_tmpProps);
            m_tmpProps.Clear();
        }

        /// <summary>
        /// Uses the same counter check as the bolt-group _sync, but reloads through partUserProps
        /// for the part id.
        /// </summary>
        protected override bool _sync()
        {
            Flush();

            long modifyCounter = IFWrapper.Native.objModifyCounter(m_scene.Id, m_partId);
            if (m_modifyCounter == modifyCounter && m_props != null)
            {
                return false;
            }
            else
            {
                m_props = IFWrapper.Native.partUserProps(m_partId);
                m_modifyCounter = modifyCounter;
                return true;
            }
        }

        private Scene m_scene;
        /// <summary>
        /// Both start at -1 so the first sync loads; because m_props is null at first, the load
        /// happens regardless.
        /// </summary>
        private long m_partId = -1, m_modifyCounter = -1;
    }

    /// <summary>
    /// Weld attributes, with the same keys, staging and sync as the bolt-group class and loaded
    /// through objUserProps.
    /// </summary>
    public class WeldUserAttributes : SyncProxy
    {
        public WeldUserAttributes(Scene _scene, long _objId)
        {
            m_scene = _scene;
            m_objId = _objId;
        }

        public bool Locked
        {
            get { return _getPropBool("lock", false, true); }
            set { m_tmpProps["lock"] = value; }
        }

        public string Comment
        {
            get { return _getPropString("usrdata_comment", "", true); }
            set { m_tmpProps["usrdata_comment"] = value; }
        }

        public string UserProp1
        {
            get { return _getPropString("usrdata_user_prop1", "", true); }
            set { m_tmpProps["usrdata_user_prop1"] = value; }
        }

        public string UserProp2
        {
            get { return _getPropString("usrdata_user_prop2", "", true); }
            set { m_tmpProps["usrdata_user_prop2"] = value; }
        }

        public string UserProp3
        {
            get { return _getPropString("usrdata_user_prop3", "", true); }
            set { m_tmpProps["usrdata_user_prop3"] = value; }
        }

        public string UserProp4
        {
            get { return _getPropString("usrdata_user_prop4", "", true); }
            set { m_tmpProps["usrdata_user_prop4"] = value; }
        }

        /// <summary>
        /// Sends the staged values for the weld id and then clears them; nothing happens when none
        /// are staged.
        /// </summary>
        public override void Flush()
        {
            if (m_tmpProps.Count == 0) return;

            IFWrapper.Native.modifyObjectByPlugin(m_objId, m_tmpProps);
            m_tmpProps.Clear();
        }

        /// <summary>
        /// Reloads weld properties only when the modify counter has changed or none are loaded, and
        /// returns whether it reloaded.
        /// </summary>
        protected override bool _sync()
        {
            Flush();

            long modifyCounter = IFWrapper.Native.objModifyCounter(m_scene.Id, m_objId);
            if (m_modifyCounter == modifyCounter && m_props != null)
            {
                return false;
            }
            else
            {
                m_props = IFWrapper.Native.objUserProps(m_objId);
                m_modifyCounter = modifyCounter;
                return true;
            }
        }

        private Scene m_scene;
        /// <summary>
        /// Both start at -1; as in the other classes, the null m_props check forces the first load.
        /// </summary>
        private long m_objId = -1, m_modifyCounter = -1;
    }
}
