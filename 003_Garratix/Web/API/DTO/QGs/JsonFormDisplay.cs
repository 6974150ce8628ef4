/*
 * Carries form, question, answer and question-rule data in and out of the web API as classes made
 * only of properties, with no behaviour, no shared state and no required call order. The
 * form-level types (form, filled form, answer, answer detail, question) carry insert and edit date
 * and user ID fields beside their keys. The question-editing types nest: a batch save holds
 * question items, each item holds option and rule items, each rule holds conditions, and each
 * condition holds tour scopes. The visit-match and tour display types tie questions to a tour, an
 * optional sub-tour and an optional package number.
 */
using System.Data.SqlTypes;
using System.Xml.Serialization;

namespace Garratix.Web.API.DTO.QGs
{
    public class JsonFormDisplay : BaseJsonObject
    {
        /// <summary>
        /// With XmlSerializer, a string marked XmlElement(IsNullable = true) is written as an
        /// element with xsi:nil="true" when null instead of being left out. Strings without the
        /// attribute, such as those in JsonAnswerType, are simply omitted when null.
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string FormName { set; get; }
        [XmlElement(IsNullable = true)]
        public string Question { set; get; }
        [XmlElement(IsNullable = true)]
        public string QuestionType { set; get; }
        [XmlElement(IsNullable = true)]
        public string AnswerText { set; get; }
        /// <summary>
        /// RowID is the only 64-bit ID here; the other keys are int.
        /// </summary>
        public long? RowID { set; get; }
        public int FormQuestionAnswerID { set; get; }
        public int? ParentFormQuestionID { get; set; }
        [XmlElement(IsNullable = true)]
        public string ParentQuestion_Name { set; get; }
    }

    /// <summary>
    /// Carries the same AnsweringCode and FormID fields as JsonFormAnswer, and an EntityObjectID
    /// that is required here but nullable there.
    /// </summary>
    public class JsonFilledForm : BaseJsonObject
    {
        public int FormID { set; get; }
        [XmlElement(IsNullable = true)]
        public string FormName { set; get; }
        public int EntityObjectID { get; set; }
        [XmlElement(IsNullable = true)]
        public string AnsweringCode { set; get; }
        public int? InsertDateID { get; set; }
        public int? InsertUserID { get; set; }

    }

    /// <summary>
    /// Has exactly the same members, types and attributes as JsonForm below, so a change to one of
    /// them has to be repeated by hand in the other.
    /// </summary>
    public class JsonFormDoctorVisitSearch : BaseJsonObject
    {
        public int FormID { set; get; }
        [XmlElement(IsNullable = true)]
        public string Title { set; get; }
        public int FormTypeID { set; get; }
        public int Priority { set; get; }
        public bool? IsDefault { set; get; }
        public int? StartDateID { set; get; }
        public int? EndDateID { set; get; }
        /// <summary>
        /// RtoL is a plain bool, so it reads as false when the input leaves it out, while IsDefault
        /// and IsActive stay null in that case.
        /// </summary>
        public bool RtoL { set; get; }
        public bool? IsActive { set; get; }
        public int? InsertDateID { set; get; }
        public int? InsertUserID { set; get; }
        public int? EditDateID { set; get; }
        public int? EditUserID { get; set; }
    }

    /// <summary>
    /// EName and PName have no XmlElement attribute, so a null name is dropped from XML output
    /// rather than written as nil.
    /// </summary>
    public class JsonAnswerType : BaseJsonObject
    {
        public int AnswerTypeID { set; get; }
        public string EName { set; get; }
        public string PName { set; get; }
        public int? InsertEditDateID { get; set; }
        public int? InsertEditUserID { get; set; }
     }

    public class JsonForm : BaseJsonObject
    {
        public int FormID { set; get; }
        [XmlElement(IsNullable = true)]
        public string Title { set; get; }
        public int FormTypeID { set; get; }
        public int Priority { set; get; }
        public bool? IsDefault { set; get; }
        public int? StartDateID { set; get; }
        public int? EndDateID { set; get; }
        public bool RtoL { set; get; }
        public bool? IsActive { set; get; }
        public int? InsertDateID { set; get; }
        public int? InsertUserID { set; get; }
        public int? EditDateID { set; get; }
        public int? EditUserID { get; set; }
    }


    /// <summary>
    /// The value slots Txt, DateID, Num, TimeValue and YesNo are all nullable, so any of them can
    /// be left empty in one record. YesNo is an int? rather than a bool.
    /// </summary>
    public class JsonFormAnswer : BaseJsonObject
    {
        public int FormAnswerID { set; get; }
        public string AnsweringCode { get; set; }
        public int FormID { set; get; }
        public int FormQuestionID { set; get; }
        public int? FormQuestionAnswerID { set; get; }
        /// <summary>
        /// EntityID is a byte?, the same width as the byte JsonFormEntity.EntityID, so values stay
        /// within 0 to 255.
        /// </summary>
        public byte? EntityID { get; set; }
        public int? EntityObjectID { get; set; }
        public string Txt { set; get; }
        public int? DateID { set; get; }
        public double? Num { set; get; }
        public string TimeValue { set; get; }
        public int? YesNo { set; get; }
        public int? InsertDateID { set; get; }
        public int? InsertUserID { set; get; }
        public int? EditDateID { set; get; }
        public int? EditUserID { set; get; }
    }
    
    /// <summary>
    /// Points to its JsonFormAnswer through FormAnswerID. LookupObjectID and LookupEntityType each
    /// come with a text companion that carries the display string beside the ID.
    /// </summary>
    public class JsonFormAnswerDetail : BaseJsonObject
    {
        public int FormAnswerDetailID { set; get; }
        public int FormAnswerID { get; set; }
        public int LookupObjectID { set; get; }
        public int? FormQuestionAnswerDetailID { set; get; }
        public string LookupObjectText { set; get; }
        public int? LookupEntityType { set; get; }
        public string LookupEntityTypeText { set; get; }
        public int? InsertEditDateID { get; set; }
        public int? InsertEditUserID { get; set; }
     }

    /// <summary>
    /// Unlike the form types around it, this class does not derive from BaseJsonObject. ID1 to ID4
    /// are four independent nullable int slots.
    /// </summary>
    public class JsonFormEntity
    {
        public int FormEntityID { set; get; }
        public int FormID { set; get; }
        public byte EntityID { set; get; }
        public byte? SepDimensionType { set; get; }
        public int? ID1 { set; get; }
        public int? ID2 { set; get; }
        public int? ID3 { set; get; }
        public int? ID4 { set; get; }
        public int? InsertDateID { set; get; }
        public int? InsertUserID { set; get; }
        public int? EditDateID { set; get; }
        public int? EditUserID { set; get; }
     }

     /// <summary>
     /// Priority is a byte, so question ordering is limited to 0 to 255. ParentFormQuestionID has
     /// the same int? type as JsonFormDisplay.ParentFormQuestionID.
     /// </summary>
     public class JsonFormQuestion : BaseJsonObject
     {
         public int FormQuestionID { set; get; }
         public int FormID { set; get; }
         public string Title { set; get; }
         public byte Priority { set; get; }
         public bool IsGroup { set; get; }
         public int? ParentFormQuestionID { set; get; }
         public string Description { set; get; }
         public bool IsForce { set; get; }
         public bool IsActive { set; get; }
         public int? InsertEditDateID { get; set; }
         public int? InsertEditUserID { get; set; }
     }

    /// <summary>
    /// The byte QuestionConditionTypeID matches the field of the same name and type in
    /// JsonQuestionConditionSave.
    /// </summary>
    public class JsonQuestionConditionType
    {
        public byte QuestionConditionTypeID { set; get; }
        public string Code { set; get; }
        public string Title { set; get; }
        public bool IsSpecial { set; get; }
    }

    /// <summary>
    /// QuestionMatchTypeID matches the byte of the same name in JsonQuestionConditionSave.
    /// </summary>
    public class JsonQuestionMatchType
    {
        public byte QuestionMatchTypeID { set; get; }
        public string Code { set; get; }
        public string Title { set; get; }
    }

    /// <summary>
    /// Returns both lookup lists, condition types and match types, in one object.
    /// </summary>
    public class JsonQuestionRuleLookups
    {
        public JsonQuestionConditionType[] ConditionTypes { set; get; }
        public JsonQuestionMatchType[] MatchTypes { set; get; }
    }

    /// <summary>
    /// IsActive is bool?, so a null option flag can be told apart from an explicit false.
    /// </summary>
    public class JsonQuestionOptionSave
    {
        public int QuestionOptionID { set; get; }
        public string Text { set; get; }
        public bool? IsActive { set; get; }
    }

    /// <summary>
    /// Carries two activity fields of different types, bool? IsActive and int? QuestionIsActive.
    /// QuestionTypeId is an int here, while the search, edit and display types carry QuestionTypeID
    /// as a byte, so copying between them needs a cast and stays within 0 to 255.
    /// </summary>
    public class JsonQuestionSaveItem
    {
        public int QuestionID { set; get; }
        public int[] ParentDfnIDs { set; get; }
        public string QuestionText { set; get; }
        public int QuestionTypeId { set; get; }
        public JsonQuestionOptionSave[] Items { set; get; }
        public JsonQuestionRuleSaveItem[] Rules { set; get; }
        public bool ReplaceRules { set; get; }
        public bool? IsActive { set; get; }
        public int? QuestionIsActive { set; get; }
    }

    /// <summary>
    /// The TourID plus nullable SubTourID and PackageNo triple recurs in the visit-match request
    /// and in the tour display save and key requests.
    /// </summary>
    public class JsonQuestionTourScopeSave
    {
        public int TourID { set; get; }
        public int? SubTourID { set; get; }
        public int? PackageNo { set; get; }
    }

    /// <summary>
    /// One condition pairs a single condition type and a single match type with any number of
    /// ValueIds and TourScopes.
    /// </summary>
    public class JsonQuestionConditionSave
    {
        public byte QuestionConditionTypeID { set; get; }
        public byte QuestionMatchTypeID { set; get; }
        public int[] ValueIds { set; get; }
        public JsonQuestionTourScopeSave[] TourScopes { set; get; }
    }

    public class JsonQuestionRuleSaveItem
    {
        public int QuestionRuleID { set; get; }
        public bool IsActive { set; get; }
        public string RuleName { set; get; }
        public string RuleDescription { set; get; }
        public JsonQuestionConditionSave[] Conditions { set; get; }
    }

    /// <summary>
    /// ParentDfnIDs and Rules appear here at batch level and also on each JsonQuestionSaveItem.
    /// </summary>
    public class JsonQuestionBatchSave
    {
        public int[] ParentDfnIDs { set; get; }
        public JsonQuestionSaveItem[] Questions { set; get; }
        public JsonQuestionRuleSaveItem[] Rules { set; get; }
    }

    /// <summary>
    /// Carries three separate counts: questions, rules per question and total rules.
    /// </summary>
    public class JsonQuestionBatchSaveResult
    {
        public int QuestionCount { set; get; }
        public int RulesPerQuestion { set; get; }
        public int RuleCount { set; get; }
    }

    /// <summary>
    /// QuestionTypeId is a non-nullable int, so it is 0 when the input omits it, while IsActive is
    /// an int? that can stay null.
    /// </summary>
    public class JsonQuestionSearchCriteria
    {
        public string QuestionText { set; get; }
        public int QuestionTypeId { set; get; }
        public int? IsActive { set; get; }
    }

    public class JsonQuestionSearchItem
    {
        public int QuestionID { set; get; }
        public string QuestionText { set; get; }
        public byte QuestionTypeID { set; get; }
        public string QuestionTypeTitle { set; get; }
        public bool IsActive { set; get; }
        public int RuleCount { set; get; }
    }

    /// <summary>
    /// Has the same three members and types as JsonProductCriteriaCatalogOption.
    /// </summary>
    public class JsonQuestionEditOption
    {
        public int QuestionOptionID { set; get; }
        public string OptionText { set; get; }
        public int SortOrder { set; get; }
    }

    /// <summary>
    /// Reuses JsonQuestionRuleSaveItem for Rules, so rules have the same shape when loaded for
    /// editing and when saved. Options use a different type from JsonQuestionSaveItem.Items, with
    /// OptionText and SortOrder in place of Text and IsActive.
    /// </summary>
    public class JsonQuestionEditItem
    {
        public int QuestionID { set; get; }
        public int[] ParentDfnIDs { set; get; }
        public string QuestionText { set; get; }
        public byte QuestionTypeID { set; get; }
        public bool IsActive { set; get; }
        public JsonQuestionEditOption[] Options { set; get; }
        public JsonQuestionRuleSaveItem[] Rules { set; get; }
    }

    /// <summary>
    /// Wraps an int array in an object under the QuestionIds name.
    /// </summary>
    public class JsonQuestionIds
    {
        public int[] QuestionIds { set; get; }
    }

    /// <summary>
    /// Holds only Questions, without the batch-level ParentDfnIDs and Rules of
    /// JsonQuestionBatchSave.
    /// </summary>
    public class JsonQuestionBatchUpdate
    {
        public JsonQuestionSaveItem[] Questions { set; get; }
    }

    /// <summary>
    /// Takes a single int ParentDfnID plus optional brand, product, skill and visit-type values
    /// beside the tour key.
    /// </summary>
    public class JsonQuestionVisitMatchRequest
    {
        public int ParentDfnID { set; get; }
        public int TourID { set; get; }
        public int? SubTourID { set; get; }
        public int? PackageNo { set; get; }
        public int? BrandID { set; get; }
        public int? ProductID { set; get; }
        public int? SkillID { set; get; }
        public int? VisitType { set; get; }
    }

    /// <summary>
    /// The ID arrays are long[], while the request and the sort items use int IDs. SortOrders pairs
    /// each QuestionID with a SortOrder.
    /// </summary>
    public class JsonQuestionVisitMatchResult
    {
        public long[] MappedDfnIDs { set; get; }
        public long[] VisibleDfnIDs { set; get; }
        public long[] RequiredQuestionIDs { set; get; }
        public long[] PreviousVisitQuestionIDs { set; get; }
        public JsonQuestionTourDisplaySortItem[] SortOrders { set; get; }
    }

    public class JsonQuestionTourDisplaySortItem
    {
        public int QuestionID { set; get; }
        public int SortOrder { set; get; }
    }

    /// <summary>
    /// Gives a RowCount for one sub-tour and package pair and carries no TourID.
    /// </summary>
    public class JsonQuestionTourDisplayScopeItem
    {
        public int? SubTourID { set; get; }
        public int? PackageNo { set; get; }
        public int RowCount { set; get; }
    }

    /// <summary>
    /// Adds the question text, type and HasRow to the three settings that
    /// JsonQuestionTourDisplaySaveItem sends back: IsRequired, ReadFromPreviousVisit and SortOrder.
    /// </summary>
    public class JsonQuestionTourDisplayEditorItem
    {
        public int QuestionID { set; get; }
        public string QuestionText { set; get; }
        public byte QuestionTypeID { set; get; }
        public string QuestionTypeTitle { set; get; }
        public bool HasRow { set; get; }
        public bool IsRequired { set; get; }
        public bool ReadFromPreviousVisit { set; get; }
        public int SortOrder { set; get; }
    }

    public class JsonQuestionTourDisplaySaveItem
    {
        public int QuestionID { set; get; }
        public bool IsRequired { set; get; }
        public bool ReadFromPreviousVisit { set; get; }
        public int SortOrder { set; get; }
    }

    /// <summary>
    /// One tour, sub-tour and package key applies to every item in Items.
    /// </summary>
    public class JsonQuestionTourDisplaySaveRequest
    {
        public int TourID { set; get; }
        public int? SubTourID { set; get; }
        public int? PackageNo { set; get; }
        public JsonQuestionTourDisplaySaveItem[] Items { set; get; }
    }

    /// <summary>
    /// Extends the same tour key with a QuestionID so that a single question within the scope is
    /// addressed.
    /// </summary>
    public class JsonQuestionTourDisplayKeyRequest
    {
        public int TourID { set; get; }
        public int? SubTourID { set; get; }
        public int? PackageNo { set; get; }
        public int QuestionID { set; get; }
    }

    public class JsonProductCriteriaCatalogOption
    {
        public int QuestionOptionID { set; get; }
        public string OptionText { set; get; }
        public int SortOrder { set; get; }
    }

    /// <summary>
    /// Each catalog item nests its own Options array, and IsRequired and SortOrder sit at question
    /// level.
    /// </summary>
    public class JsonProductCriteriaCatalogItem
    {
        public int QuestionID { set; get; }
        public string QuestionText { set; get; }
        public byte QuestionTypeID { set; get; }
        public bool IsRequired { set; get; }
        public int SortOrder { set; get; }
        public JsonProductCriteriaCatalogOption[] Options { set; get; }
    }
}
