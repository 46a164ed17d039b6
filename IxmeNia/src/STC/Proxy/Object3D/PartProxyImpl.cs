/*
 * Holds the in-memory properties of part-like and prebuilt scene objects and writes them, level by
 * level, into DObject property maps keyed by short snake_case names. Each Save override first
 * calls its base Save and returns false if that fails, so a derived object's map carries the keys
 * of every ancestor plus its own. User attributes live in a separate PartUserAttributesProxyImpl
 * that a part creates only on first access and saves as one nested DObject. PrepareForSave
 * overrides check structural rules, such as the control point count or a set Main object, and
 * throw when a rule fails. PreBuiltProxyImpl.Save relies on that check having run first.
 */
using System;
using System.Linq;
using IxmeNia.Geometry;
using IxmeNia.Util;

namespace IxmeNia.STC.Proxy.Object3D
{
    /// <summary>
    /// Plain holder for optional per-part user attributes. It has no link back to a part or scene,
    /// and a part stores it under a single key as a nested map.
    /// </summary>
    public class PartUserAttributesProxyImpl : PartUserAttributesProxy
    {
        /// <summary>
        /// String attributes start empty rather than null. Save treats empty and null alike as
        /// unset and leaves them out of the map.
        /// </summary>
        protected string m_comment = "", m_shortComment = "", m_prepareMark = "", m_prepareMarkAssembly = "", m_camber = "", m_makerName = "";
        protected string m_userProp1 = "", m_userProp2 = "", m_userProp3 = "", m_userProp4 = "", m_userState = "";
        /// <summary>
        /// Shorten and product weight default to 0. Save writes them only when strictly positive,
        /// so a zero or negative value looks the same as unset in the saved map.
        /// </summary>
        protected double m_shorten;
        /// <summary>
        /// NONE marks an unset side, and Save skips any side still at NONE.
        /// </summary>
        protected Define.ObjectSide m_drMainViewSide = Define.ObjectSide.NONE, m_topSide = Define.ObjectSide.NONE;
        protected string m_productNumber = "", m_productDesc = "";
        protected double m_productWeight;
        protected string m_productCompany = "", m_checkedBy = "", m_designComment = "", m_designAssignedTo = "", m_designCode = "";
        /// <summary>
        /// Unlike the other attributes, design status has no unset value: 0 is a real value and is
        /// always written.
        /// </summary>
        protected int m_designStatus = 0;

        #region pub:properties

        public string Comment
        {
            get => m_comment;
            set => m_comment = value;
        }

        public string ShortComment
        {
            get => m_shortComment;
            set => m_shortComment = value;
        }

        public string PrepareMark
        {
            get => m_prepareMark;
            set => m_prepareMark = value;
        }

        public string PrepareMarkAssembly
        {
            get => m_prepareMarkAssembly;
            set => m_prepareMarkAssembly = value;
        }

        public double Shorten
        {
            get => m_shorten;
            set => m_shorten = value;
        }

        public string Camber
        {
            get => m_camber;
            set => m_camber = value;
        }

        public string MakerName
        {
            get => m_makerName;
            set => m_makerName = value;
        }

        public string UserProp1
        {
            get => m_userProp1;
            set => m_userProp1 = value;
        }

        public string UserProp2
        {
            get => m_userProp2;
            set => m_userProp2 = value;
        }

        public string UserProp3
        {
            get => m_userProp3;
            set => m_userProp3 = value;
        }

        public string UserProp4
        {
            get => m_userProp4;
            set => m_userProp4 = value;
        }

        public string UserState
        {
            get => m_userState;
            set => m_userState = value;
        }

        public Define.ObjectSide DrawingMainViewSide
        {
            get => m_drMainViewSide;
            set => m_drMainViewSide = value;
        }

        public Define.ObjectSide TopSide
        {
            get => m_topSide;
            set => m_topSide = value;
        }

        public string ProductNumber
        {
            get => m_productNumber;
            set => m_productNumber = value;
        }

        public string ProductDescription
        {
            get => m_productDesc;
            set => m_productDesc = value;
        }

        public double ProductWeight
        {
            get => m_productWeight;
            set => m_productWeight = value;
        }

        public string ProductCompany
        {
            get => m_productCompany;
            set => m_productCompany = value;
        }

        public string CheckedBy
        {
            get => m_checkedBy;
            set => m_checkedBy = value;
        }

        public string DesignComment
        {
            get => m_designComment;
            set => m_designComment = value;
        }

        public string DesignAssignedTo
        {
            get => m_designAssignedTo;
            set => m_designAssignedTo = value;
        }

        public string DesignCode
        {
            get => m_designCode;
            set => m_designCode = value;
        }

        public int DesignStatus
        {
            get => m_designStatus;
            set => m_designStatus = value;
        }
        #endregion

        public PartUserAttributesProxyImpl()
        {

        }

        /// <summary>
        /// Copies each set attribute into objProps under its own key and leaves unset ones absent,
        /// so an existing key in objProps is overwritten only by a set value. For example, with
        /// Comment "A" and Shorten 0 the map gets "comment" = "A" and no "shorten" key. Always
        /// returns true.
        /// </summary>
        public virtual bool Save(DObject objProps)
        {
            if (!string.IsNullOrEmpty(m_comment)) objProps["comment"] = m_comment;
            if (!string.IsNullOrEmpty(m_shortComment)) objProps["short_cmt"] = m_shortComment;
            if (!string.IsNullOrEmpty(m_prepareMark)) objProps["prepare_mark"] = m_prepareMark;
            if (!string.IsNullOrEmpty(m_prepareMarkAssembly)) objProps["prepare_mark_ass"] = m_prepareMarkAssembly;
            // Doubles use > 0 as the set test, so a shorten of -5 is dropped just like 0.
            if (m_shorten > 0d) objProps["shorten"] = m_shorten;
            if (!string.IsNullOrEmpty(m_camber)) objProps["camber"] = m_camber;
            if (!string.IsNullOrEmpty(m_makerName)) objProps["maker_name"] = m_makerName;
            if (!string.IsNullOrEmpty(m_userProp1)) objProps["user_prop1"] = m_userProp1;
            if (!string.IsNullOrEmpty(m_userProp2)) objProps["user_prop2"] = m_userProp2;
            if (!string.IsNullOrEmpty(m_userProp3)) objProps["user_prop3"] = m_userProp3;
            if (!string.IsNullOrEmpty(m_userProp4)) objProps["user_prop4"] = m_userProp4;
            if (!string.IsNullOrEmpty(m_userState)) objProps["user_state"] = m_userState;
            // Sides are stored as their sbyte enum value, so the enum's numeric values must fit in
            // an sbyte and stay stable for saved data.
            if (m_drMainViewSide != Define.ObjectSide.NONE) objProps["dr_main_view_side"] = (sbyte)m_drMainViewSide;
            if (m_topSide != Define.ObjectSide.NONE) objProps["top_side"] = (sbyte)m_topSide;
            if (!string.IsNullOrEmpty(m_productNumber)) objProps["product_number"] = m_productNumber;
            if (!string.IsNullOrEmpty(m_productDesc)) objProps["product_desc"] = m_productDesc;
            if (m_productWeight > 0d) objProps["product_weight"] = m_productWeight;
            if (!string.IsNullOrEmpty(m_productCompany)) objProps["product_company"] = m_productCompany;
            if (!string.IsNullOrEmpty(m_checkedBy)) objProps["checked_by"] = m_checkedBy;
            if (!string.IsNullOrEmpty(m_designComment)) objProps["design_comment"] = m_designComment;
            if (!string.IsNullOrEmpty(m_designAssignedTo)) objProps["design_assigned_to"] = m_designAssignedTo;
            if (!string.IsNullOrEmpty(m_designCode)) objProps["design_code"] = m_designCode;
            // Written unconditionally, so every nested attribute map carries design_status even
            // when it is 0.
            objProps["design_status"] = m_designStatus;
            return true;
        }
    }

    /// <summary>
    /// Base for physical parts. It adds name, profile, material, finish, class and two numbering
    /// schemes (part and prebuilt) on top of the cutter proxy, and saves them after the base keys.
    /// </summary>
    internal class PartProxyBaseImpl : CutterProxyImpl, PartProxyBase
    {
        /// <summary>
        /// Created lazily by UserAttributes. It stays null until that getter runs, and while it is
        /// null Save writes no user attributes.
        /// </summary>
        protected PartUserAttributesProxyImpl m_userAttrs;
        protected string m_name = "", m_profile = "", m_mtrl = "", m_finish = "";
        protected int m_classLevel = 0;
        protected string m_noPrefix = "", m_number = "";
        /// <summary>
        /// Both numbering schemes start at 1 unless set otherwise.
        /// </summary>
        protected int m_noStart = 1;
        protected string m_noPostfix = "";
        protected bool m_noManual = false;
        /// <summary>
        /// The pb* fields form the prebuilt numbering scheme. They are saved under ass_no_* keys,
        /// separate from the part's own no_* keys.
        /// </summary>
        protected string m_pbNoPrefix = "";
        protected int m_pbNoStart = 1;
        protected string m_pbNoPostfix = "";
        protected bool m_pbNoManual;

        #region pub:properties

        public PartUserAttributesProxy UserAttributes
        {
            get
            {
                // Reading this property allocates the attribute object. From then on Save emits a
                // "user_attribs" entry even if every attribute is still unset; that entry then
                // holds at least design_status.
                if (m_userAttrs == null) m_userAttrs = new PartUserAttributesProxyImpl();
                return m_userAttrs;
            }
        }

        public string Name
        {
            get => m_name;
            set => m_name = value;
        }

        public string ProfileName
        {
            get => m_profile;
            set => m_profile = value;
        }

        public string Material
        {
            get => m_mtrl;
            set => m_mtrl = value;
        }

        public string Finish
        {
            get => m_finish;
            set => m_finish = value;
        }

        public int Class
        {
            get => m_classLevel;
            set => m_classLevel = value;
        }

        public string Number
        {
            get => m_number;
            set => m_number = value;
        }

        public string NumberPrefix
        {
            get => m_noPrefix;
            set => m_noPrefix = value;
        }

        public int NumberStart
        {
            get => m_noStart;
            set => m_noStart = value;
        }

        public string NumberPostfix
        {
            get => m_noPostfix;
            set => m_noPostfix = value;
        }

        public bool IsManualNumber
        {
            get => m_noManual;
            set => m_noManual = value;
        }

        public string PrebuiltNumberPrefix
        {
            get => m_pbNoPrefix;
            set => m_pbNoPrefix = value;
        }

        public int PrebuiltNumberStart
        {
            get => m_pbNoStart;
            set => m_pbNoStart = value;
        }

        public string PrebuiltNumberPostfix
        {
            get => m_pbNoPostfix;
            set => m_pbNoPostfix = value;
        }

        public bool IsPrebuiltManualNumber
        {
            get => m_pbNoManual;
            set => m_pbNoManual = value;
        }

        #endregion

        protected PartProxyBaseImpl(SceneProxy _scene, long _id) : base(_scene, _id)
        {
        }

        #region pub:methods
        /// <summary>
        /// Writes the base keys first, then the optional nested user attributes, then every naming
        /// and numbering field, including empty strings. If the base Save fails, it returns false
        /// without writing any keys of its own.
        /// </summary>
        public override bool Save(DObject objProps)
        {
            if (!base.Save(objProps)) return false;
            if (m_userAttrs != null)
            {
                // A fresh DObject keeps the attribute keys apart from the part's own keys, so
                // "comment" here cannot clash with a top-level key.
                DObject p = new DObject();
                m_userAttrs.Save(p);
                objProps["user_attribs"] = p;
            }
            objProps["name"] = m_name;
            objProps["profile"] = m_profile;
            objProps["mtrl"] = m_mtrl;
            objProps["finish"] = m_finish;
            objProps["class_level"] = m_classLevel;
            objProps["no_prefix"] = m_noPrefix;
            objProps["no"] = m_number;
            objProps["no_start"] = m_noStart;
            objProps["no_postfix"] = m_noPostfix;
            objProps["no_manual"] = m_noManual;
            objProps["ass_no_prefix"] = m_pbNoPrefix;
            objProps["ass_no_start"] = m_pbNoStart;
            objProps["ass_no_postfix"] = m_pbNoPostfix;
            objProps["ass_no_manual"] = m_pbNoManual;
            return true;
        }

        #endregion
    }

    /// <summary>
    /// Steel beam: it inherits all beam geometry, checks and saving, and only reports its own
    /// object type, which the root Save writes as obj_type.
    /// </summary>
    internal class SteelBeamProxyImpl : BeamProxyImpl, SteelBeamProxy
    {
        public override Define.ObjectType Type => Define.ObjectType.SteelBeam;

        public SteelBeamProxyImpl(SceneProxy _scene, long _id) : base(_scene, _id) { }
    }

    /// <summary>
    /// Steel plate: behaves like a plate and differs only in the object type it reports.
    /// </summary>
    internal class SteelPlateProxyImpl : PlateProxyImpl, SteelPlateProxy
    {
        public override Define.ObjectType Type => Define.ObjectType.SteelPlate;
        public SteelPlateProxyImpl(SceneProxy _scene, long _id) : base(_scene, _id) { }
    }

    /// <summary>
    /// Steel poly beam: adds only the SteelPolyBeam object type to the poly beam behaviour.
    /// </summary>
    internal class SteelPolyBeamProxyImpl : PolyBeamProxyImpl, SteelPolyBeamProxy
    {
        public override Define.ObjectType Type => Define.ObjectType.SteelPolyBeam;

        public SteelPolyBeamProxyImpl(SceneProxy _scene, long _id) : base(_scene, _id) { }
    }

    /// <summary>
    /// Plate part outlined by control points, with an offset and the side that offset is measured
    /// from.
    /// </summary>
    internal class PlateProxyImpl : PartProxyBaseImpl, PlateProxy
    {
        protected double m_offset = 0.0;
        /// <summary>
        /// Defaults to a zero offset on the MIDDLE side.
        /// </summary>
        protected Define.ObjectSide m_offsetSide = Define.ObjectSide.MIDDLE;

        #region pub:properties

        public Define.ObjectSide OffsetSide
        {
            get => m_offsetSide;
            set => m_offsetSide = value;
        }

        public double Offset
        {
            get => m_offset;
            set => m_offset = value;
        }
        #endregion

        protected PlateProxyImpl(SceneProxy _scene, long _id) : base(_scene, _id) { }

        #region pub:methods
        /// <summary>
        /// Plates create control points of type Prof, where TFObjectProxyImpl uses Line. The id
        /// overload below uses the same type, so points are typed alike however they are created.
        /// </summary>
        public override CtrlPointProxy CreateCtrlPoint()
        {
            return m_scene.CreateCtrlPoint(Define.ObjectType.Prof);
        }

        public override CtrlPointProxy CreateCtrlPoint(long id)
        {
            return m_scene.CreateCtrlPoint(Define.ObjectType.Prof, id);
        }

        public override bool PrepareForSave()
        {
            if (!base.PrepareForSave()) return false;
            // The base checks run first. An outline with fewer than 3 control points, for example
            // 2, then throws rather than returning false, so the caller gets an exception instead
            // of a skipped save.
            if (m_ctrlPoints.Count < 3) throw new Exception($"PlateProxy[{m_id}].CtrlPoints.Count must >= 3");
            return true;
        }

        public override bool Save(DObject objProps)
        {
            if (!base.Save(objProps)) return false;
            objProps["offset"] = m_offset;
            // The offset side is written as its sbyte enum value, after all part keys.
            objProps["offset_side"] = (sbyte)m_offsetSide;
            return true;
        }
        #endregion
    }

    /// <summary>
    /// Assembly prebuilt: differs from PreBuiltProxyImpl only in the object type it reports.
    /// </summary>
    internal class AssemblyProxyImpl : PreBuiltProxyImpl, AssemblyProxy
    {
        public override Define.ObjectType Type => Define.ObjectType.Assembly;

        public AssemblyProxyImpl(SceneProxy _scene, long _id) : base(_scene, _id) { }
    }

    /// <summary>
    /// Cast unit prebuilt: differs from PreBuiltProxyImpl only in the object type it reports.
    /// </summary>
    internal class CastUnitProxyImpl : PreBuiltProxyImpl, CastUnitProxy
    {
        public override Define.ObjectType Type => Define.ObjectType.CastUnit;

        public CastUnitProxyImpl(SceneProxy _scene, long _id) : base(_scene, _id) { }
    }

    /// <summary>
    /// Groups objects around a main object and carries the prebuilt's own name and numbering. Save
    /// refers to the main object by its id.
    /// </summary>
    internal class PreBuiltProxyImpl : TFObjectProxyImpl, PreBuiltProxy
    {
        protected TFObjectProxy m_main;
        #region pub:properties
        public TFObjectProxy Main
        {
            get => m_main;
            set => m_main = value;
        }

        /// <summary>
        /// Name and the number prefix and postfix default to "$", the start number to 1, and NoFix
        /// to off. Save writes all of them as they stand.
        /// </summary>
        protected string m_name = "$", m_noPrefix = "$", m_noPostfix = "$";
        protected int m_noStart = 1;
        protected bool m_noFix = false;
        public string Name
        {
            get => m_name;
            set => m_name = value;
        }

        public string NoPrefix
        {
            get => m_noPrefix;
            set => m_noPrefix = value;
        }

        public string NoPostfix
        {
            get => m_noPostfix;
            set => m_noPostfix = value;
        }

        public int NoStart
        {
            get => m_noStart;
            set => m_noStart = value;
        }

        public bool NoFix
        {
            get => m_noFix;
            set => m_noFix = value;
        }
        #endregion

        protected PreBuiltProxyImpl(SceneProxy _scene, long _id) : base(_scene, _id)
        {
        }

        #region pub:methods

        public override bool PrepareForSave()
        {
            if (!base.PrepareForSave()) return false;
            // A null Main throws here. Save depends on this check because it reads m_main.Id
            // without testing for null, so PrepareForSave must be called before Save.
            if (m_main == null) throw new Exception($"PreBuiltProxy[{m_id}].Main must not be null.");
            return true;
        }

        /// <summary>
        /// After all base keys, writes the main object's Id as main_id, then the name and numbering
        /// fields.
        /// </summary>
        public override bool Save(DObject objProps)
        {
            if (!base.Save(objProps)) return false;
            objProps["main_id"] = m_main.Id;
            objProps["name"] = m_name;
            objProps["no_prefix"] = m_noPrefix;
            objProps["no_postfix"] = m_noPostfix;
            objProps["no_start"] = m_noStart;
            objProps["no_fix"] = m_noFix;
            return true;
        }

        #endregion
    }
}
