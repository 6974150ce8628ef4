/*
 * Declares form and question operations: forms and form types, questions and answer details,
 * filled answers per entity, question rules and matching, tour display settings, and sync reads
 * that take no parameters. Several form methods identify one filled form by four values together:
 * form ID, entity ID, entity object ID and answering code. Form ID lists are passed as strings,
 * while GetQuestionsByIds takes an IList of ints. Saving and updating questions take batch request
 * objects plus a user ID, and return a QuestionBatchSaveResult.
 */
using System.Collections.Generic;

namespace Garratix.BusinessLogic.QGs
{
    public interface IQGService
    {
        /// <summary>
        /// گرفتن تمام فرم های فعال
        /// </summary>
        List<Form> GetAllActiveForm();
        /// <summary>
        /// گرفتن تمام موجودیت های فرم
        /// </summary>
        List<FormEntity> GetAllFormEntity();
        /// <summary>
        /// گرفتن  فرم با شماره اش
        /// </summary>
        Form GetFormById(int formId);
        /// <summary>
        /// Overload of the one-argument GetFormById above that adds the entity object ID, entity ID
        /// and answering code.
        /// </summary>
        Form GetFormById(int formId, int entityObjectId, int entityId, string answeringCode);
        FormAnswer DisplayFormAnswer(int formId, int entityObjectId, int entityId, string answeringCode);
        void DeleteForm(int formId, int entityObjectId, int entityId, string answeringCode);
        List<FormDoctorVisitSearch> GetFormListForVisit(int entityObjectId, int entityId);
        List<FormDoctorVisitSearch> GetFormListForDarokhaneVisit(int entityObjectId, int entityId);
        List<Form> GetFormListByEntityID(int entityId);
        List<FormDisplay> GetFormDisplay(int formID, int entityId, int entityObjectId, string answeringCode);
        /// <summary>
        /// entityId is a byte here, as in UpdateForm and CreateForm, while other methods take an
        /// int, so callers must narrow it to the range 0 to 255.
        /// </summary>
        List<GetFormForUpdate> GetFormForUpdate(int formID, byte entityId, int entityObjectId, string answeringCode, int parentFormQuestionID);
        List<FormQuestion> GetFormGroupQuestion(int formID);
        List<FilledForm> GetFilledFormList(int entityObjectId, int entityId);
        List<Garratix.BusinessLogic.Doctors.AutoComplete> GetAllFormsByName(string name);
        void DeleteFormAnswerByAnsweringCode(string answeringCode);

        List<FormType> GetAllFormType();
        List<Form> GetAllForm();
        FormType GetFormTypeById(int formTypeId);
        List<AnswerType> GetAllAnswerType();
        List<FormQuestion> GetAllFormQuestionByFormIds(string formIds);
        List<FormQuestionAnswer> GetAllFormQuestionAnswerByFormIds(string formIds);
        FormQuestionAnswer GetFormQuestionAnswerById(int formQuestionAnswerId);
        List<FormQuestionAnswerDetail> GetAllFormQuestionAnswerDetailByFormIds(string formIds);
        FormQuestionAnswerDetail GetFormQuestionAnswerDetailById(int formQuestionAnswerDetailId);
        List<FormQuestionAnswerDetail> GetAllFormQuestionAnswerDetailByID(int formQuestionAnswerId);
        
        FormAnswer GetFormAnswerById(int formAnswerId);
        void InsertFormAnswer(FormAnswer formAnswer);
        void UpdateFormAnswer(FormAnswer formAnswer);
        /// <summary>
        /// Unlike UpdateForm, CreateForm below takes no answering code.
        /// </summary>
        void UpdateForm(string res, byte entityId, int entityObjectId, string answeringCode);
        void CreateForm(string res, byte entityId, int entityObjectId);
        /// <summary>
        /// Returns an int, and takes the answer details as one string alongside the FormAnswer.
        /// </summary>
        int CreateFormAnswer(FormAnswer formanswer, string formanswerDetails, int userId);

        /// <summary>
        /// Takes the form IDs in one string plus a user ID.
        /// </summary>
        List<GetAllFormAnswer> GetAllFormAnswerByFormIds(string formIds, int userID);
        FormAnswerDetail GetFormAnswerDetailById(int formAnswerDetailId);
        void InsertFormAnswerDetail(FormAnswerDetail formAnswerDetail);
        List<QuestionConditionType> GetQuestionConditionTypes();
        List<QuestionMatchType> GetQuestionMatchTypes();
        QuestionBatchSaveResult SaveQuestions(QuestionBatchSaveRequest request, int userId);
        List<QuestionSearchItem> SearchQuestions(string questionText, int questionTypeId, int isActive);
        /// <summary>
        /// Takes the IDs as an IList of ints, unlike the string ID lists elsewhere in this
        /// interface.
        /// </summary>
        List<QuestionEditItem> GetQuestionsByIds(IList<int> questionIds);
        QuestionBatchSaveResult UpdateQuestions(QuestionBatchUpdateRequest request, int userId);

        QuestionVisitMatchResult GetVisibleProductCriteriaDfnIds(QuestionVisitMatchRequest request);
        List<ProductCriteriaCatalogItem> GetProductCriteriaCatalog();

        List<QuestionTourDisplayScopeItem> GetQuestionTourDisplayScopes(int tourId);
        /// <summary>
        /// subTourId and packageNo are nullable ints, as in ClearQuestionTourDisplays below.
        /// </summary>
        List<QuestionTourDisplayEditorItem> GetQuestionTourDisplayEditor(int tourId, int? subTourId, int? packageNo);
        /// <summary>
        /// Save, delete and clear each return an int.
        /// </summary>
        int SaveQuestionTourDisplays(QuestionTourDisplaySaveRequest request);
        int DeleteQuestionTourDisplay(QuestionTourDisplayKeyRequest request);
        int ClearQuestionTourDisplays(int tourId, int? subTourId, int? packageNo);

        /// <summary>
        /// These sync reads take no arguments, and each returns one list type.
        /// </summary>
        List<QuestionSyncItem> GetSyncQuestions();
        List<QuestionOptionSyncItem> GetSyncQuestionOptions();
        List<QuestionTourDisplaySyncItem> GetSyncQuestionTourDisplays();
        List<QuestionRuleSyncItem> GetSyncQuestionRules();
        List<QuestionQuestionRuleSyncItem> GetSyncQuestionQuestionRules();
        List<QuestionRuleConditionSyncItem> GetSyncQuestionRuleConditions();
        List<QuestionRuleConditionValueSyncItem> GetSyncQuestionRuleConditionValues();
        List<QuestionRuleConditionTourScopeSyncItem> GetSyncQuestionRuleConditionTourScopes();
    }
}
