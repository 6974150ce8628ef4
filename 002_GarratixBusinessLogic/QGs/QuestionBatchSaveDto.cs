/*
 * Data-transfer shapes for questions and the rules attached to them. The create, edit and update
 * requests share one rule shape: a rule holds conditions, each condition holds value IDs and tour
 * scopes, and a tour scope is a TourID with an optional SubTourID and PackageNo. Other classes
 * carry search and edit views, per-tour display settings, visit-matching input and output, a
 * product-criteria catalog, and flat sync rows keyed by IDs. None of the classes has a
 * constructor, so every list property starts as null.
 */
using System.Collections.Generic;
using Encrypt_DecryptFile.Encryption;
using System.Security.Cryptography;
using Garratix.Common.Xml;

namespace Garratix.BusinessLogic.QGs
{
    /// <summary>
    /// Questions and Rules are separate lists, so in this shape a rule is not tied to one
    /// particular question. ParentDfnIDs likewise sits once on the request rather than on each
    /// question.
    /// </summary>
    public class QuestionBatchSaveRequest
    {
        public IList<int> ParentDfnIDs { get; set; }
        public IList<QuestionSaveItem> Questions { get; set; }
        public IList<QuestionRuleSaveItem> Rules { get; set; }
    }

    public class QuestionSaveItem
    {
        public string QuestionText { get; set; }
        /// <summary>
        /// This is spelled QuestionTypeId here and in QuestionUpdateItem, but QuestionTypeID in the
        /// read-side classes. Any name-based mapping between them must allow for the different
        /// casing.
        /// </summary>
        public byte QuestionTypeId { get; set; }
        /// <summary>
        /// Options here are plain texts with no IDs. The edit and update shapes identify options by
        /// QuestionOptionID instead.
        /// </summary>
        public IList<string> OptionTexts { get; set; }
    }

    /// <summary>
    /// The same rule shape appears in create requests, QuestionEditItem and QuestionUpdateItem,
    /// with its conditions nested inside.
    /// </summary>
    public class QuestionRuleSaveItem
    {
        public int QuestionRuleID { get; set; }
        public bool IsActive { get; set; }
        public string RuleName { get; set; }
        public string RuleDescription { get; set; }
        public IList<QuestionConditionSaveItem> Conditions { get; set; }
    }

    public class QuestionConditionSaveItem
    {
        /// <summary>
        /// Both IDs are bytes, the same type as the keys of QuestionConditionType and
        /// QuestionMatchType.
        /// </summary>
        public byte QuestionConditionTypeID { get; set; }
        public byte QuestionMatchTypeID { get; set; }
        /// <summary>
        /// Value IDs and tour scopes are separate lists on one condition. Their flat counterparts
        /// are QuestionRuleConditionValueSyncItem and QuestionRuleConditionTourScopeSyncItem, both
        /// keyed by QuestionRuleConditionID.
        /// </summary>
        public IList<int> ValueIds { get; set; }
        public IList<QuestionTourScopeSaveItem> TourScopes { get; set; }
    }

    public class QuestionTourScopeSaveItem
    {
        /// <summary>
        /// TourID is required, while SubTourID and PackageNo are optional. The same triple also
        /// appears in the display requests, the visit-match request and the sync scope rows.
        /// </summary>
        public int TourID { get; set; }
        public int? SubTourID { get; set; }
        public int? PackageNo { get; set; }
    }

    /// <summary>
    /// Counts returned from a batch save: questions, rules per question and total rules.
    /// </summary>
    public class QuestionBatchSaveResult
    {
        public int QuestionCount { get; set; }
        public int RulesPerQuestion { get; set; }
        public int RuleCount { get; set; }
    }

    public class QuestionSearchItem
    {
        public int QuestionID { get; set; }
        public string QuestionText { get; set; }
        public byte QuestionTypeID { get; set; }
        public string QuestionTypeTitle { get; set; }
        public bool IsActive { get; set; }
        /// <summary>
        /// RuleCount is only a number; the rules themselves travel in QuestionEditItem.
        /// </summary>
        public int RuleCount { get; set; }
    }

    public class QuestionEditOption
    {
        public int QuestionOptionID { get; set; }
        public string OptionText { get; set; }
        public int SortOrder { get; set; }
    }

    public class QuestionEditItem
    {
        public int QuestionID { get; set; }
        public IList<int> ParentDfnIDs { get; set; }
        public string QuestionText { get; set; }
        public byte QuestionTypeID { get; set; }
        public bool IsActive { get; set; }
        public IList<QuestionEditOption> Options { get; set; }
        public IList<QuestionRuleSaveItem> Rules { get; set; }
    }

    public class QuestionOptionUpdateItem
    {
        public int QuestionOptionID { get; set; }
        public string OptionText { get; set; }
        public bool IsActive { get; set; }
    }

    /// <summary>
    /// Compared with QuestionEditItem, this adds ReplaceRules, and each option carries IsActive
    /// along with its QuestionOptionID, which identifies it.
    /// </summary>
    public class QuestionUpdateItem
    {
        public int QuestionID { get; set; }
        public IList<int> ParentDfnIDs { get; set; }
        public string QuestionText { get; set; }
        public byte QuestionTypeId { get; set; }
        public IList<QuestionOptionUpdateItem> Options { get; set; }
        public IList<QuestionRuleSaveItem> Rules { get; set; }
        public bool ReplaceRules { get; set; }
        public bool IsActive { get; set; }
    }

    public class QuestionBatchUpdateRequest
    {
        public IList<QuestionUpdateItem> Questions { get; set; }
    }

    /// <summary>
    /// Carries one parent definition and one tour triple, plus optional brand, product, skill and
    /// visit-type values.
    /// </summary>
    public class QuestionVisitMatchRequest
    {
        public int ParentDfnID { get; set; }
        public int TourID { get; set; }
        public int? SubTourID { get; set; }
        public int? PackageNo { get; set; }
        public int? BrandID { get; set; }
        public int? ProductID { get; set; }
        public int? SkillID { get; set; }
        public int? VisitType { get; set; }
    }

    public class QuestionVisitMatchResult
    {
        /// <summary>
        /// The IDs here are long, while the request and the other shapes use int. Values are
        /// widened or narrowed when they move between these shapes.
        /// </summary>
        public List<long> MappedDfnIDs { get; set; }
        public List<long> VisibleDfnIDs { get; set; }
        public List<long> RequiredQuestionIDs { get; set; }
        public List<long> PreviousVisitQuestionIDs { get; set; }
        public List<QuestionTourDisplaySortItem> SortOrders { get; set; }
    }

    public class QuestionTourDisplaySortItem
    {
        public int QuestionID { get; set; }
        public int SortOrder { get; set; }
    }

    public class QuestionTourDisplayScopeItem
    {
        public int? SubTourID { get; set; }
        public int? PackageNo { get; set; }
        public int RowCount { get; set; }
    }

    public class QuestionTourDisplayEditorItem
    {
        public int QuestionID { get; set; }
        public string QuestionText { get; set; }
        public byte QuestionTypeID { get; set; }
        public string QuestionTypeTitle { get; set; }
        public bool HasRow { get; set; }
        public bool IsRequired { get; set; }
        public bool ReadFromPreviousVisit { get; set; }
        public int SortOrder { get; set; }
    }

    public class QuestionTourDisplaySaveItem
    {
        public int QuestionID { get; set; }
        public bool IsRequired { get; set; }
        public bool ReadFromPreviousVisit { get; set; }
        public int SortOrder { get; set; }
    }

    /// <summary>
    /// The scope fields sit once on the request and each item holds only per-question settings, so
    /// one request covers a single tour scope.
    /// </summary>
    public class QuestionTourDisplaySaveRequest
    {
        public int TourID { get; set; }
        public int? SubTourID { get; set; }
        public int? PackageNo { get; set; }
        public IList<QuestionTourDisplaySaveItem> Items { get; set; }
    }

    /// <summary>
    /// Identifies one display entry by the tour triple plus a QuestionID.
    /// </summary>
    public class QuestionTourDisplayKeyRequest
    {
        public int TourID { get; set; }
        public int? SubTourID { get; set; }
        public int? PackageNo { get; set; }
        public int QuestionID { get; set; }
    }

    public class ProductCriteriaCatalogOption
    {
        public int QuestionOptionID { get; set; }
        public string OptionText { get; set; }
        public int SortOrder { get; set; }
    }

    /// <summary>
    /// A question with its options, plus IsRequired and SortOrder values.
    /// </summary>
    public class ProductCriteriaCatalogItem
    {
        public int QuestionID { get; set; }
        public string QuestionText { get; set; }
        public byte QuestionTypeID { get; set; }
        public bool IsRequired { get; set; }
        public int SortOrder { get; set; }
        public List<ProductCriteriaCatalogOption> Options { get; set; }
    }

    public class QuestionSyncItem
    {
        public int QuestionID { get; set; }
        public byte QuestionTypeID { get; set; }
        public string QuestionText { get; set; }
        public bool IsActive { get; set; }
    }

    public class QuestionOptionSyncItem
    {
        public int QuestionOptionID { get; set; }
        public int QuestionID { get; set; }
        public string OptionText { get; set; }
        public int SortOrder { get; set; }
        public bool IsActive { get; set; }
    }

    /// <summary>
    /// Sync rows are flat: each carries its own key and its parents' IDs instead of nested objects.
    /// </summary>
    public class QuestionTourDisplaySyncItem
    {
        public int QuestionTourDisplayID { get; set; }
        public int QuestionID { get; set; }
        public int TourID { get; set; }
        public int? SubTourID { get; set; }
        public int? PackageNo { get; set; }
        public bool IsRequired { get; set; }
        public bool ReadFromPreviousVisit { get; set; }
        public int SortOrder { get; set; }
    }

    public class QuestionRuleSyncItem
    {
        public int QuestionRuleID { get; set; }
        public string RuleName { get; set; }
        public bool IsActive { get; set; }
    }

    /// <summary>
    /// Links a question to a rule, so one rule can be shared by many questions, and each link has
    /// its own IsActive flag.
    /// </summary>
    public class QuestionQuestionRuleSyncItem
    {
        public int QuestionQuestionRuleID { get; set; }
        public int QuestionID { get; set; }
        public int QuestionRuleID { get; set; }
        public bool IsActive { get; set; }
    }

    public class QuestionRuleConditionSyncItem
    {
        public int QuestionRuleConditionID { get; set; }
        public int QuestionRuleID { get; set; }
        public byte QuestionConditionTypeID { get; set; }
        public byte QuestionMatchTypeID { get; set; }
    }

    /// <summary>
    /// This row has no key of its own; the pair of condition ID and ValueID is the only identity it
    /// carries.
    /// </summary>
    public class QuestionRuleConditionValueSyncItem
    {
        public int QuestionRuleConditionID { get; set; }
        public int ValueID { get; set; }
    }

    public class QuestionRuleConditionTourScopeSyncItem
    {
        public int QuestionRuleConditionTourScopeID { get; set; }
        public int QuestionRuleConditionID { get; set; }
        public int TourID { get; set; }
        public int? SubTourID { get; set; }
        public int? PackageNo { get; set; }
    }
}
