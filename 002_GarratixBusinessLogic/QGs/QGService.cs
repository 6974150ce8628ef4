using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Data.SqlClient;
using SqlTransaction = System.Data.SqlClient.SqlTransaction;
using Garratix.BusinessLogic.Data;
using Garratix.BusinessLogic.Infrastructure;
using System.Data.EntityClient;
using Garratix.BusinessLogic.Caching;
using Garratix.BusinessLogic.Rs;
using Garratix.BusinessLogic.Configuration;
using Garratix.BusinessLogic.Doctors;
#region Using
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Garratix.BusinessLogic.Data;
using Garratix.BusinessLogic.QGs;
using Garratix.Common;
using Garratix.BusinessLogic.Infrastructure;
using System.Data.SqlClient;
using System.Data;
using Dapper;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Microsoft.CSharp.RuntimeBinder;
#endregion
#region Using
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Garratix.BusinessLogic.Data;
using System.Data.SqlClient;
using System.Data;
using Dapper;
using Garratix.BusinessLogic.Caching;
using Garratix.BusinessLogic.Configuration;
using Garratix.BusinessLogic.Infrastructure;
using Garratix.Common;
using Garratix.BusinessLogic.Doctors;
using Garratix.BusinessLogic.Rs;
#endregion
using System.Collections.Generic;
using System.ServiceModel;
using Garratix.BusinessLogic.Data;
using System.Linq;
using System.Linq.Expressions;

namespace Garratix.BusinessLogic.QGs
{
    /// <summary>
    /// Holds no open connection between calls: each public method creates and disposes its own
    /// ObjectContext or SqlConnection, so an instance can serve successive calls, and the only
    /// per-instance state is what the constructor sets.
    /// </summary>
    public class QGService : IQGService
    {
        #region Members
        private const string USERS_BY_USERNAME_KEY = "Garratix.user.userName-{0}";
        /// <summary>
        /// Compared with request.ParentDfnID in GetVisibleProductCriteriaDfnIds when the request
        /// carries no usable VisitType; a match on this value sets VisitType to 1.
        /// </summary>
        private const int ProductStatusDoctorParentDfnID = 157;
        /// <summary>
        /// Compared with request.ParentDfnID in GetVisibleProductCriteriaDfnIds when the request
        /// carries no usable VisitType; a match on this value sets VisitType to 2.
        /// </summary>
        private const int ProductStatusPharmacyParentDfnID = 153;
        private const string ProductCriteriaDummyTourName = "Dummy_ProductCriteriaQuestions";
        /// <summary>
        /// QuestionTypeID codes as stored in dbo.Tbl_Question; the values 3 and 4 are the ones
        /// HasOptions treats as types that own rows in dbo.Tbl_QuestionOption.
        /// </summary>
        private const byte QuestionTypeText = 1;
        private const byte QuestionTypeNumeric = 2;
        private const byte QuestionTypeSelective = 3;
        private const byte QuestionTypeMulti = 4;

        private readonly ICacheManager _cacheManager;
        private readonly ResourceManager _resourceManager;
        private readonly bool CacheEnabled = true;

        /// <summary>
        /// Receives the EntityClient form built in the constructor, with provider and model
        /// metadata wrapped around the plain SQL connection string; the SqlConnection paths below
        /// read GarratixConfig.ConnectionString directly instead, since a SqlConnection does not
        /// take this wrapped form.
        /// </summary>
        private string ConnectionString = "";

        /// <summary>
        /// Decides, for both the save and the update path, whether a question's options are
        /// validated, inserted, updated or deactivated; any type other than selective or multi has
        /// its options ignored on insert and soft-deactivated on update.
        /// </summary>
        private static bool HasOptions(byte questionTypeId)
        {
            return questionTypeId == QuestionTypeSelective ||
                questionTypeId == QuestionTypeMulti;
        }

        #endregion

        #region Constructor
        /// <summary>
        /// Builds the entity connection string once per instance, so every ObjectContext created by
        /// the form methods points at the same database and model.
        /// </summary>
        public QGService()
        {
            var entityBuilder = new EntityConnectionStringBuilder();
            entityBuilder.Provider = "System.Data.SqlClient";
            entityBuilder.ProviderConnectionString = GarratixConfig.ConnectionString;
            // Points at the conceptual, storage and mapping parts of GarratixModel embedded as
            // resources in a loaded assembly; an ObjectContext opened with a string lacking any of
            // the three cannot map entities to tables.
            entityBuilder.Metadata = @"res://*/Data.GarratixModel.csdl|res://*/Data.GarratixModel.ssdl|res://*/Data.GarratixModel.msl";
            ConnectionString = entityBuilder.ToString();
           
            _cacheManager = new AppStaticCache();
            _resourceManager = new ResourceManager();
           
        }
        #endregion

        #region Forms
        /// <summary>
        /// Resolves IDoctorService through IoC to get the current date ID from GetCurrShamsiDateID,
        /// then keeps active forms whose StartDateID is at or before it and whose EndDateID is at
        /// or after it or null, so an open-ended form stays listed. The IDs are compared as plain
        /// integers, so they must share one ordering scheme.
        /// </summary>
        public List<Form> GetAllActiveForm()
        {
            var doctorService = IoC.Resolve<IDoctorService>();
            int currentDateId = doctorService.GetCurrShamsiDateID();


            // The ToList inside the using block executes the query while the context is still
            // open; returning the query itself would defer execution until after Dispose and fail
            // on enumeration.
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                var query = from f in context.Forms
                            where (f.IsActive == true &&
                            f.StartDateID <= currentDateId &&
                            (f.EndDateID >= currentDateId || f.EndDateID == null))
                            select f;
                return query.ToList();
            }
        }

        /// <summary>
        /// Sends the serialized form content, the answering code and the owning entity and object
        /// IDs to SP_MW_Form_Up together with the user ID of GarratixContext.Current.User, so a
        /// current user must be set for the call to succeed.
        /// </summary>
        public void UpdateForm(string res, byte entityId, int entityObjectId, string answeringCode)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                context.SP_MW_Form_Up(res, answeringCode, entityObjectId, entityId,
                    GarratixContext.Current.User.UserID);
            }
        }

        /// <summary>
        /// Inserts through SP_MW_Form_Ins with the same current-user requirement as UpdateForm; no
        /// answering code is passed, so the procedure is the one that decides how the new answers
        /// are keyed.
        /// </summary>
        public void CreateForm(string res, byte entityId, int entityObjectId)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                context.SP_MW_Form_Ins(res, entityObjectId, entityId, 
                    GarratixContext.Current.User.UserID);
            }
        }

        public List<FormEntity> GetAllFormEntity()
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                var query = from f in context.FormEntities
                            select f;
                return query.ToList();
            }
        }

        /// <summary>
        /// Eager-loads the form's questions, their answer choices and each choice's answer type,
        /// details and lookup through Include paths, because the context is disposed on return and
        /// navigation properties could not be loaded later. Returns null when no form has the ID.
        /// </summary>
        public Form GetFormById(int formId)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                var query = from f in context.Forms.Include("NpFormQuestion")
                            .Include("NpFormQuestion.NpFormQuestionAnswerDetails")
                            .Include("NpFormQuestion.NpFormQuestionAnswers")
                            .Include("NpFormQuestion.NpFormQuestionAnswers.NpFormQuestion")
                            .Include("NpFormQuestion.NpFormQuestionAnswers.NpAnswerType")
                            .Include("NpFormQuestion.NpFormQuestionAnswers.NpFormQuestionAnswerDetails")
                            .Include("NpFormQuestion.NpFormQuestionAnswers.NpLookup")
                            where f.FormID == formId
                            select f;
                return query.FirstOrDefault();

            }
        }

        /// <summary>
        /// Returns the form only if at least one answer row exists for the given form, entity,
        /// object and answering code; otherwise null. Unlike the single-argument overload it loads
        /// no related questions.
        /// </summary>
        public Form GetFormById(int formId,int entityObjectId,int entityId,string answeringCode)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                var query = from f in context.Forms 
                            join fw in context.FormAnswers on f.FormID equals fw.FormID
                            where (f.FormID == formId &&
                            fw.EntityObjectID == entityObjectId &&
                            fw.EntityID == entityId && fw.AnsweringCode == answeringCode)
                            select f;
                return query.FirstOrDefault();

            }
        }

        /// <summary>
        /// Uses the same join as the overload above but projects the FormAnswer side, so the caller
        /// gets one stored answer row for that answering set, or null when none exists.
        /// </summary>
        public FormAnswer DisplayFormAnswer(int formId, int entityObjectId, int entityId, string answeringCode)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                var query = from f in context.Forms
                            join fw in context.FormAnswers on f.FormID equals fw.FormID
                            where (f.FormID == formId &&
                            fw.EntityObjectID == entityObjectId &&
                            fw.EntityID == entityId && fw.AnsweringCode == answeringCode)
                            select fw;
                return query.FirstOrDefault();

            }
        }

        /// <summary>
        /// Passes its arguments to SP_MW_Form_Del in the order entityObjectId, formId, entityId,
        /// answeringCode, which differs from the method's own parameter order; keep that mapping if
        /// either signature changes.
        /// </summary>
        public void DeleteForm(int formId, int entityObjectId, int entityId, string answeringCode)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                context.SP_MW_Form_Del(entityObjectId, formId, entityId, answeringCode);

            }
        }

        /// <summary>
        /// Materializes the rows of SP_MW_Form_DoctorVisit for the given object ID before the
        /// context is disposed.
        /// </summary>
        public List<FormDoctorVisitSearch> GetFormListForVisit(int entityId, int entityObjectId)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                var query = context.SP_MW_Form_DoctorVisit(entityObjectId);
                var list = query.ToList();
                return list;
            }
        }

        /// <summary>
        /// Same shape as GetFormListForVisit, reading SP_MW_Form_DarokhaneVisit instead.
        /// </summary>
        public List<FormDoctorVisitSearch> GetFormListForDarokhaneVisit(int entityId, int entityObjectId)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                var query = context.SP_MW_Form_DarokhaneVisit(entityObjectId);
                var list = query.ToList();
                return list;
            }
        }

        /// <summary>
        /// Inner-joins forms to their FormEntities links, so each active form appears once per link
        /// row with the given entity ID and forms without such a link are left out.
        /// </summary>
        public List<Form> GetFormListByEntityID(int entityId)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                var query = from f in context.Forms join fe in context.FormEntities
                            on f.FormID equals fe.FormID
                            where (f.IsActive == true &&
                            fe.EntityID == entityId)
                            select f;
                var list = query.ToList();
                return list;
            }
        }

        /// <summary>
        /// Returns the display rows that SP_MW_Form_Display produces for one filled form,
        /// identified by form, entity, object and answering code.
        /// </summary>
        public List<FormDisplay> GetFormDisplay(int formID, int entityId, int entityObjectId,
            string answringCode)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                var query = context.SP_MW_Form_Display(formID, entityId, entityObjectId,
                    answringCode);
                var list = query.ToList();
                return list;
            }
        }

        /// <summary>
        /// Passes parentFormQuestionID through to SP_MW_GetForm_ForUpdate, which returns the rows
        /// needed to edit a filled form below that parent question.
        /// </summary>
        public List<GetFormForUpdate> GetFormForUpdate(int formID, byte entityId, int entityObjectId,
            string answringCode, int parentFormQuestionID)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                var query = context.SP_MW_GetForm_ForUpdate(formID, entityId, entityObjectId,answringCode, parentFormQuestionID);
                var list = query.ToList();
                return list;
            }
        }

        /// <summary>
        /// Lists the forms already filled for one object of one entity, as
        /// SP_MW_Forms_Filled_ByEntityObjectID returns them.
        /// </summary>
        public List<FilledForm> GetFilledFormList(int entityObjectId, int entityId)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                var query = context.SP_MW_Forms_Filled_ByEntityObjectID(entityObjectId, entityId);
                var list = query.ToList();
                return list;
            }
        }

        /// <summary>
        /// Keeps only active questions flagged IsGroup on the form and sorts them by Priority in
        /// the database before materializing.
        /// </summary>
        public List<FormQuestion> GetFormGroupQuestion(int formID)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                var query = from f in context.FormQuestions
                            where (f.IsActive == true && f.IsGroup == true && f.FormID==formID)
                            select f;
                var list = query.OrderBy(a => a.Priority).ToList();
                return list;
            }
        }

        /// <summary>
        /// Builds one autocomplete list from two sources: active forms whose own title or form type
        /// name contains the text, labelled "type-title" with Type "f", and active form types whose
        /// name contains it, with Type "ft". For the text "Vis" with a form type "Visit" holding a
        /// form "A", the result has "Visit-A" as "f" and "Visit" as "ft". Union also drops rows
        /// that are identical in all three fields.
        /// </summary>
        public List<AutoComplete> GetAllFormsByName(string name)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                var query = (from f in context.Forms
                             join ft in context.FormTypes on f.FormTypeID equals ft.FormTypeID
                             where (f.IsActive == true &&
                             ft.IsActive == true && (ft.Name.Contains(name) || f.Title.Contains(name)))
                             select new AutoComplete()
                             {
                                 // The ID is a FormID for "f" rows and a FormTypeID for "ft" rows,
                                 // so the caller must read Type before using ID.
                                 ID = f.FormID,
                                 Value = ft.Name + "-" + f.Title,
                                 Type = "f"
                             }

                             ).Union(
                             from ft in context.FormTypes
                             where (ft.IsActive == true && ft.Name.Contains(name))
                             select new AutoComplete()
                             {
                                 ID = ft.FormTypeID,
                                 Value = ft.Name,
                                 Type = "ft"
                             });
                var result = new List<AutoComplete>(query.ToList());
                return result;
            }

        }

        /// <summary>
        /// Loads every answer row with the answering code, marks each for deletion and commits them
        /// in one SaveChanges; a code with no rows leaves SaveChanges nothing to do.
        /// </summary>
        public void DeleteFormAnswerByAnsweringCode(string answeringCode)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                var query = from fa in context.FormAnswers
                            where (fa.AnsweringCode == answeringCode)
                            select fa;
                foreach (var answer in query.ToList())
                {
                    context.FormAnswers.DeleteObject(answer);

                }
                context.SaveChanges();
            }
        }

        /// <summary>
        /// Returns active form types only; inactive ones are filtered in the query.
        /// </summary>
        public List<FormType> GetAllFormType()
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                var query = from ft in context.FormTypes
                            where ft.IsActive == true
                            select ft;
                return query.ToList();
            }
        }

        /// <summary>
        /// Returns every active form, with no date window, unlike GetAllActiveForm.
        /// </summary>
        public List<Form> GetAllForm()
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                var query = from ft in context.Forms
                            where ft.IsActive == true
                            select ft;
                return query.ToList();
            }
        }

        public FormType GetFormTypeById(int formTypeId)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                var query = from ft in context.FormTypes
                            where ft.FormTypeID == formTypeId
                            select ft;
                return query.FirstOrDefault();
            }
        }

        public List<AnswerType> GetAllAnswerType()
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                var query = from ft in context.AnswerTypes
                            select ft;
                return query.ToList();
            }
        }

        /// <summary>
        /// Parses a comma-separated ID list such as "3,7" into [3, 7], which Contains turns into an
        /// IN filter on FormID. int.Parse throws FormatException on any segment that is not a
        /// number, so an empty string, "3,,7" or a trailing comma fails before the database is
        /// reached.
        /// </summary>
        public List<FormQuestion> GetAllFormQuestionByFormIds(string formIds)
        {
            string[] array = formIds.Split(',');
            int[] arrInt = new int[array.Count()];
            for (int i = 0; i < array.Count(); i++)
            {
                arrInt[i] = int.Parse(array[i]);
            }
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                var query = from fq in context.FormQuestions
                            where (arrInt.Contains(fq.FormID)
                            && fq.IsActive == true)
                            select fq;
                return query.ToList();
            }
        }

        /// <summary>
        /// Parses the ID list as GetAllFormQuestionByFormIds does, then returns the answer choices
        /// whose question belongs to one of those forms; the question's IsActive flag is not
        /// checked here.
        /// </summary>
        public List<FormQuestionAnswer> GetAllFormQuestionAnswerByFormIds(string formIds)
        {
            string[] array = formIds.Split(',');
            int[] arrInt = new int[array.Count()];
            for (int i = 0; i < array.Count(); i++)
            {
                arrInt[i] = int.Parse(array[i]);
            }
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                var query = from fqa in context.FormQuestionAnswers
                            join fq in context.FormQuestions on fqa.FormQuestionID equals fq.FormQuestionID
                            where (arrInt.Contains(fq.FormID))
                            select fqa;
                return query.ToList();
            }
        }

        /// <summary>
        /// Eager-loads the choice's question, answer type and the stored answers with their
        /// details, so the graph is usable after the context is disposed; returns null for an
        /// unknown ID.
        /// </summary>
        public FormQuestionAnswer GetFormQuestionAnswerById(int formQuestionAnswerId)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                var query = from ft in context.FormQuestionAnswers
                    .Include("NpFormQuestion")
                    .Include("NpAnswerType")
                    .Include("NpFormAnswers")
                    .Include("NpFormAnswers.NpFormAnswerDetails")
                            where ft.FormQuestionAnswerID == formQuestionAnswerId
                            select ft;
                return query.FirstOrDefault();
            }
        }

        /// <summary>
        /// Same ID parsing as the other ByFormIds methods; returns answer-detail rows joined to
        /// questions of the listed forms.
        /// </summary>
        public List<FormQuestionAnswerDetail> GetAllFormQuestionAnswerDetailByFormIds(string formIds)
        {
            string[] array = formIds.Split(',');
            int[] arrInt = new int[array.Count()];
            for (int i = 0; i < array.Count(); i++)
            {
                arrInt[i] = int.Parse(array[i]);
            }
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                var query = from fqa in context.FormQuestionAnswerDetails
                            join fq in context.FormQuestions on fqa.FormQuestionID equals fq.FormQuestionID
                            where (arrInt.Contains(fq.FormID))
                            select fqa;
                return query.ToList();
            }
        }

        /// <summary>
        /// Returns a single answer-detail row by its key, or null.
        /// </summary>
        public FormQuestionAnswerDetail GetFormQuestionAnswerDetailById(int formQuestionAnswerDetailId)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                var query = from ft in context.FormQuestionAnswerDetails
                            where ft.FormQuestionAnswerDetailID == formQuestionAnswerDetailId
                            select ft;
                return query.FirstOrDefault();
            }
        }

        /// <summary>
        /// Returns every detail row under one answer choice, in database order.
        /// </summary>
        public List<FormQuestionAnswerDetail> GetAllFormQuestionAnswerDetailByID(int formQuestionAnswerId)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                var query = from ft in context.FormQuestionAnswerDetails
                            where ft.FormQuestionAnswerID == formQuestionAnswerId
                            select ft;
                return query.ToList();
            }
        }

        /// <summary>
        /// Returns a single stored answer by its key, or null.
        /// </summary>
        public FormAnswer GetFormAnswerById(int formAnswerId)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                var query = from ft in context.FormAnswers
                            where ft.FormAnswerID == formAnswerId
                            select ft;
                return query.FirstOrDefault();
            }
        }

        /// <summary>
        /// Adds the entity and saves at once; after SaveChanges the Entity Framework context writes
        /// any store-generated key back onto the passed object.
        /// </summary>
        public void InsertFormAnswer(FormAnswer formAnswer)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                context.FormAnswers.AddObject(formAnswer);
                context.SaveChanges();
            }
        }

        /// <summary>
        /// Maps each FormAnswer field to a parameter of SP_MW_FormAnswer_Ins, with the answer
        /// details passed as one string and EntityID widened to int? for the function import. The
        /// value returned is the int result of that import call.
        /// </summary>
        public int CreateFormAnswer(FormAnswer formAnswer,string formanswerDetails,int userId)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                var result = new System.Data.Objects.ObjectParameter("TotalCount", typeof(int));
                var query = context.SP_MW_FormAnswer_Ins(formAnswer.AnsweringCode, formAnswer.FormID,
                    formAnswer.FormQuestionID, formAnswer.FormQuestionAnswerID,
                    (int?)formAnswer.EntityID, formAnswer.EntityObjectID,
                    formAnswer.Txt, formAnswer.DateID, formAnswer.Num,
                    formAnswer.TimeValue, formAnswer.YesNo, userId, formanswerDetails, result);
                return query;
            }
        }

        /// <summary>
        /// Attaches a detached entity to the new context if needed and marks the whole object
        /// Modified, so every mapped column is written from the object's current values, not just
        /// fields that changed. A caller must therefore pass a fully populated answer.
        /// </summary>
        public void UpdateFormAnswer(FormAnswer formAnswer)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                if (!context.IsAttached(formAnswer))
                    context.FormAnswers.Attach(formAnswer);
                context.ObjectStateManager.ChangeObjectState(formAnswer, EntityState.Modified);
                context.SaveChanges();

            }
        }

        /// <summary>
        /// Passes the raw comma-separated formIds string and the user ID straight to
        /// SP_MW_GetAllFormAnswerByFormIds; no parsing or validation is done here, unlike the LINQ
        /// ByFormIds methods.
        /// </summary>
        public List<GetAllFormAnswer> GetAllFormAnswerByFormIds(string formIds,int userID)
        {
           
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                var query = context.SP_MW_GetAllFormAnswerByFormIds(userID, formIds);
                return (query.ToList());
            }
        }

        /// <summary>
        /// Returns a single stored answer detail by its key, or null.
        /// </summary>
        public FormAnswerDetail GetFormAnswerDetailById(int formAnswerDetailId)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                var query = from fa in context.FormAnswerDetails
                            where fa.FormAnswerDetailID == formAnswerDetailId
                            select fa;
                return query.FirstOrDefault();
            }
        }

        /// <summary>
        /// Adds one answer detail and commits it in its own SaveChanges call.
        /// </summary>
        public void InsertFormAnswerDetail(FormAnswerDetail formAnswerDetail)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                context.FormAnswerDetails.AddObject(formAnswerDetail);
                context.SaveChanges();
            }
        }

        /// <summary>
        /// Reads the lookup with a store query; the selected column names must match the properties
        /// of QuestionConditionType for ExecuteStoreQuery to fill them.
        /// </summary>
        public List<QuestionConditionType> GetQuestionConditionTypes()
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                return context.ExecuteStoreQuery<QuestionConditionType>(
                    "SELECT QuestionConditionTypeID, Code, Title, IsSpecial FROM dbo.Tbl_QuestionConditionType ORDER BY QuestionConditionTypeID").ToList();
            }
        }

        /// <summary>
        /// Same store-query pattern as GetQuestionConditionTypes, for the match-type lookup.
        /// </summary>
        public List<QuestionMatchType> GetQuestionMatchTypes()
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                return context.ExecuteStoreQuery<QuestionMatchType>(
                    "SELECT QuestionMatchTypeID, Code, Title FROM dbo.Tbl_QuestionMatchType ORDER BY QuestionMatchTypeID").ToList();
            }
        }


        /// <summary>
        /// Creates new questions and a set of rules shared by all of them in one batch. Validation
        /// runs completely before the transaction opens, so a bad type, missing option or unknown
        /// condition or match type throws without any write. Then the rules are inserted, each
        /// question and its options are inserted, and each question is linked to each inserted
        /// rule.
        /// </summary>
        public QuestionBatchSaveResult SaveQuestions(QuestionBatchSaveRequest request, int userId)
        {
            if (request == null)
                throw new InvalidOperationException("اطلاعات سئوال ارسال نشده است");

            // Questions that are null or have blank text are dropped silently rather than
            // rejected, so a request holding only blank rows ends in the empty-batch error below.
            var questions = (request.Questions ?? new List<QuestionSaveItem>())
                .Where(q => q != null && !string.IsNullOrWhiteSpace(q.QuestionText))
                .ToList();
            var rules = (request.Rules ?? new List<QuestionRuleSaveItem>())
                .Where(r => r != null)
                .ToList();

            // Checked after filtering, so the count reflects usable questions only.
            if (questions.Count == 0)
                throw new InvalidOperationException("حداقل یک سئوال با متن وارد کنید");

            // One connection serves the lookup reads, validation and the transaction; the three
            // readers are each closed by their using blocks before the next command, as a
            // connection without multiple active result sets allows one open reader at a time.
            using (var conn = new SqlConnection(GarratixConfig.ConnectionString))
            {
                conn.Open();
                var validTypes = new HashSet<byte>();
                using (var cmd = new SqlCommand("SELECT QuestionTypeID FROM dbo.Tbl_QuestionType", conn))
                using (var reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                        validTypes.Add(reader.GetByte(0));
                }

                // Maps condition type ID to its Code; beyond validation it is passed down so the
                // helpers can tell TOUR_SCOPE and tree conditions apart by code rather than by ID.
                var conditionCodes = new Dictionary<byte, string>();
                using (var cmd = new SqlCommand("SELECT QuestionConditionTypeID, Code FROM dbo.Tbl_QuestionConditionType", conn))
                using (var reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                        conditionCodes[reader.GetByte(0)] = reader.GetString(1);
                }

                var validMatches = new HashSet<byte>();
                using (var cmd = new SqlCommand("SELECT QuestionMatchTypeID FROM dbo.Tbl_QuestionMatchType", conn))
                using (var reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                        validMatches.Add(reader.GetByte(0));
                }

                // For option-bearing types the blank entries are removed and the cleaned list is
                // written back to q.OptionTexts, so the insert loop later sees only non-blank
                // texts; note this changes the caller's request object.
                foreach (var q in questions)
                {
                    if (!validTypes.Contains(q.QuestionTypeId))
                        throw new InvalidOperationException("نوع سئوال نامعتبر است");

                    if (HasOptions(q.QuestionTypeId))
                    {
                        var optionTexts = (q.OptionTexts ?? new List<string>())
                            .Where(t => !string.IsNullOrWhiteSpace(t))
                            .ToList();
                        if (optionTexts.Count == 0)
                            throw new InvalidOperationException("برای سئوال انتخابی حداقل یک گزینه وارد کنید");
                        q.OptionTexts = optionTexts;
                    }
                }

                // Conditions are checked against the lookups here so that InsertRuleConditions,
                // which indexes conditionCodes directly, never meets an unknown type ID.
                foreach (var rule in rules)
                {
                    foreach (var c in (rule.Conditions ?? new List<QuestionConditionSaveItem>()).Where(x => x != null))
                    {
                        if (!conditionCodes.ContainsKey(c.QuestionConditionTypeID))
                            throw new InvalidOperationException("نوع شرط نامعتبر است");
                        if (!validMatches.Contains(c.QuestionMatchTypeID))
                            throw new InvalidOperationException("نوع تطبیق نامعتبر است");
                    }
                }

                // Everything written from here to Commit shares this transaction; an exception on
                // any statement leaves the using block without Commit, and disposing the
                // transaction rolls back the rules, questions, options and links already written.
                using (var tx = conn.BeginTransaction())
                {
                    int ruleCount = 0;
                    var ruleIds = new List<int>();
                    // Rules are inserted once for the batch, not once per question; a new rule
                    // with no name, no description and no usable condition is skipped and does not
                    // count.
                    foreach (var rule in rules)
                    {
                        if (IsEmptyNewRule(rule, conditionCodes))
                            continue;
                        var ruleId = InsertQuestionRule(conn, tx, userId, rule, conditionCodes);
                        ruleIds.Add(ruleId);
                        ruleCount++;
                    }

                    // Each question is stored active with trimmed text, and InsertIdentity returns
                    // its new QuestionID for the option and link rows that follow.
                    foreach (var q in questions)
                    {
                        var questionId = InsertIdentity(conn, tx, @"INSERT INTO dbo.Tbl_Question (QuestionTypeID, QuestionText, IsActive, CreatedBy)
                                  VALUES (@QuestionTypeID, @QuestionText, 1, @CreatedBy)",
                            new SqlParameter("@QuestionTypeID", SqlDbType.TinyInt) { Value = q.QuestionTypeId },
                            new SqlParameter("@QuestionText", SqlDbType.NVarChar, 1000) { Value = q.QuestionText.Trim() },
                            new SqlParameter("@CreatedBy", SqlDbType.Int) { Value = userId });

                        if (HasOptions(q.QuestionTypeId))
                        {
                            // SortOrder numbers options from 1 in the order of the cleaned list;
                            // for ["Yes", "No"] the rows get 1 and 2.
                            var order = 0;
                            foreach (var text in q.OptionTexts)
                            {
                                order++;
                                ExecuteNonQuery(conn, tx, @"INSERT INTO dbo.Tbl_QuestionOption (QuestionID, OptionText, SortOrder, IsActive)
                                          VALUES (@QuestionID, @OptionText, @SortOrder, 1)",
                                    new SqlParameter("@QuestionID", SqlDbType.Int) { Value = questionId },
                                    new SqlParameter("@OptionText", SqlDbType.NVarChar, 200) { Value = text.Trim() },
                                    new SqlParameter("@SortOrder", SqlDbType.Int) { Value = order });
                            }
                        }

                        // Links each new question to each rule inserted above, so 3 questions and
                        // 2 rules produce 6 link rows.
                        foreach (var ruleId in ruleIds)
                            EnsureQuestionRuleLink(conn, tx, questionId, ruleId);
                    }

                    tx.Commit();
                    // RulesPerQuestion and RuleCount both equal the number of inserted rules here,
                    // since every question is linked to the same set; with 2 rules both fields are
                    // 2.
                    return new QuestionBatchSaveResult
                    {
                        QuestionCount = questions.Count,
                        RulesPerQuestion = ruleIds.Count,
                        RuleCount = ruleCount
                    };
                }
            }
        }

        /// <summary>
        /// Builds the query from a fixed base plus optional filters: blank text, a type ID of 0 or
        /// less, or an isActive other than 0 or 1 leaves that filter out. For example isActive -1
        /// returns active and inactive questions alike. RuleCount counts only active links to
        /// active rules.
        /// </summary>
        public List<QuestionSearchItem> SearchQuestions(string questionText, int questionTypeId, int isActive)
        {
            var result = new List<QuestionSearchItem>();
            using (var conn = new SqlConnection(GarratixConfig.ConnectionString))
            {
                conn.Open();
                var sql = @"
SELECT q.QuestionID, q.QuestionText, q.QuestionTypeID, t.Title AS QuestionTypeTitle, q.IsActive,
       (SELECT COUNT(*) FROM dbo.Tbl_Question_QuestionRule qr
        INNER JOIN dbo.Tbl_QuestionRule r ON r.QuestionRuleID = qr.QuestionRuleID AND r.IsActive = 1
        WHERE qr.QuestionID = q.QuestionID AND qr.IsActive = 1) AS RuleCount
FROM dbo.Tbl_Question q
LEFT JOIN dbo.Tbl_QuestionType t ON t.QuestionTypeID = q.QuestionTypeID
WHERE 1 = 1";
                // WHERE 1 = 1 lets each optional filter be appended with a leading AND without
                // tracking whether it is the first.
                using (var cmd = new SqlCommand())
                {
                    cmd.Connection = conn;
                    if (!string.IsNullOrWhiteSpace(questionText))
                    {
                        // The text is a parameter concatenated into the LIKE pattern on the
                        // server, so % or _ typed by the user still act as wildcards inside it.
                        sql += " AND q.QuestionText LIKE N'%' + @QuestionText + N'%'";
                        cmd.Parameters.Add(new SqlParameter("@QuestionText", SqlDbType.NVarChar, 1000) { Value = questionText.Trim() });
                    }

                    if (questionTypeId > 0)
                    {
                        sql += " AND q.QuestionTypeID = @QuestionTypeID";
                        cmd.Parameters.Add(new SqlParameter("@QuestionTypeID", SqlDbType.TinyInt) { Value = (byte)questionTypeId });
                    }

                    // @IsActive is sent as a bit, so isActive 1 becomes true and 0 becomes false.
                    if (isActive == 0 || isActive == 1)
                    {
                        sql += " AND q.IsActive = @IsActive";
                        cmd.Parameters.Add(new SqlParameter("@IsActive", SqlDbType.Bit) { Value = isActive == 1 });
                    }

                    // Newest questions come first because IDs are compared descending.
                    sql += " ORDER BY q.QuestionID DESC";

                    cmd.CommandText = sql;
                    using (var reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // The type title is read as empty when the LEFT JOIN finds no type
                            // row; the other columns are read with typed getters and expect
                            // non-null values.
                            result.Add(new QuestionSearchItem
                            {
                                QuestionID = reader.GetInt32(0),
                                QuestionText = reader.GetString(1),
                                QuestionTypeID = reader.GetByte(2),
                                QuestionTypeTitle = reader.IsDBNull(3) ? "" : reader.GetString(3),
                                IsActive = reader.GetBoolean(4),
                                RuleCount = reader.GetInt32(5)
                            });
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Rebuilds the editable form of the given questions in stages on one connection:
        /// questions, their active options, the rules linked through active links, the conditions
        /// of those rules, the condition values and the tour scopes. Each stage attaches rows to
        /// objects from the earlier stage through dictionaries and returns early when an earlier
        /// stage found nothing.
        /// </summary>
        public List<QuestionEditItem> GetQuestionsByIds(IList<int> questionIds)
        {
            // Non-positive and repeated IDs are removed; an empty result returns before any
            // connection is opened.
            var ids = (questionIds ?? new List<int>()).Where(id => id > 0).Distinct().ToList();
            var result = new List<QuestionEditItem>();
            if (ids.Count == 0) return result;

            using (var conn = new SqlConnection(GarratixConfig.ConnectionString))
            {
                conn.Open();
                // For ids [5, 9] this yields "@QuestionID0,@QuestionID1" with two int parameters,
                // so the list reaches SQL as parameters rather than as text.
                var inClause = BuildInClause("QuestionID", ids, out var parameters);

                using (var cmd = new SqlCommand(
                    "SELECT QuestionID, QuestionText, QuestionTypeID, IsActive FROM dbo.Tbl_Question WHERE QuestionID IN (" + inClause + ") ORDER BY IsActive DESC, QuestionID",
                    conn))
                {
                    // This first command takes the original parameters; the later queries over the
                    // same IN clause use CloneParameters, because a SqlParameter already held by
                    // one command's collection cannot be added to another.
                    cmd.Parameters.AddRange(parameters);
                    using (var reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            result.Add(new QuestionEditItem
                            {
                                QuestionID = reader.GetInt32(0),
                                ParentDfnIDs = new List<int>(),
                                QuestionText = reader.GetString(1),
                                QuestionTypeID = reader.GetByte(2),
                                IsActive = reader.GetBoolean(3),
                                Options = new List<QuestionEditOption>(),
                                Rules = new List<QuestionRuleSaveItem>()
                            });
                        }
                    }
                }

                // When none of the IDs exists, no child queries are run.
                if (result.Count == 0)
                    return result;

                // Lets the option and rule readers find their question by ID in constant time.
                var byId = result.ToDictionary(q => q.QuestionID);

                using (var cmd = new SqlCommand(
                    @"SELECT QuestionOptionID, QuestionID, OptionText, SortOrder
                      FROM dbo.Tbl_QuestionOption
                      WHERE IsActive = 1 AND QuestionID IN (" + inClause + @")
                      ORDER BY QuestionID, SortOrder, QuestionOptionID",
                    conn))
                {
                    cmd.Parameters.AddRange(CloneParameters(parameters));
                    using (var reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            var qid = reader.GetInt32(1);
                            // Rows for questions not in the dictionary are skipped.
                            if (!byId.TryGetValue(qid, out var q)) continue;
                            q.Options.Add(new QuestionEditOption
                            {
                                QuestionOptionID = reader.GetInt32(0),
                                OptionText = reader.GetString(2),
                                SortOrder = reader.GetInt32(3)
                            });
                        }
                    }
                }

                // Keyed by rule ID, so a rule linked to several of the loaded questions is built
                // once and the same QuestionRuleSaveItem instance is added to each of them;
                // changing it for one question changes it for all that share it.
                var rulesByRuleId = new Dictionary<int, QuestionRuleSaveItem>();
                // Only the link's IsActive is filtered; inactive rules still come back, carrying
                // their IsActive flag for the editor.
                using (var cmd = new SqlCommand(
                    @"SELECT qr.QuestionID, r.QuestionRuleID, r.RuleName, r.RuleDescription, r.IsActive
                      FROM dbo.Tbl_Question_QuestionRule qr
                      INNER JOIN dbo.Tbl_QuestionRule r ON r.QuestionRuleID = qr.QuestionRuleID
                      WHERE qr.IsActive = 1 AND qr.QuestionID IN (" + inClause + @")
                      ORDER BY qr.QuestionID, r.QuestionRuleID",
                    conn))
                {
                    cmd.Parameters.AddRange(CloneParameters(parameters));
                    using (var reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            var qid = reader.GetInt32(0);
                            var ruleId = reader.GetInt32(1);
                            if (!byId.TryGetValue(qid, out var q)) continue;
                            if (!rulesByRuleId.TryGetValue(ruleId, out var rule))
                            {
                                rule = new QuestionRuleSaveItem
                                {
                                    QuestionRuleID = ruleId,
                                    RuleName = reader.IsDBNull(2) ? null : reader.GetString(2),
                                    RuleDescription = reader.IsDBNull(3) ? null : reader.GetString(3),
                                    IsActive = reader.GetBoolean(4),
                                    Conditions = new List<QuestionConditionSaveItem>()
                                };
                                rulesByRuleId[ruleId] = rule;
                            }

                            q.Rules.Add(rule);
                        }
                    }
                }

                // No linked rules means there are no conditions, values or scopes to load.
                if (rulesByRuleId.Count == 0)
                    return result;

                var conditionById = new Dictionary<int, QuestionConditionSaveItem>();
                // A second parameter list is built over the rule IDs, prefixed QuestionRuleID so
                // its names cannot clash with the question parameters.
                var ruleInClause = BuildInClause("QuestionRuleID", rulesByRuleId.Keys.ToList(), out var ruleParameters);
                using (var cmd = new SqlCommand(
                    @"SELECT QuestionRuleConditionID, QuestionRuleID, QuestionConditionTypeID, QuestionMatchTypeID
                      FROM dbo.Tbl_QuestionRuleCondition
                      WHERE QuestionRuleID IN (" + ruleInClause + @")
                      ORDER BY QuestionRuleID, QuestionRuleConditionID",
                    conn))
                {
                    cmd.Parameters.AddRange(ruleParameters);
                    using (var reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            var ruleSaveId = reader.GetInt32(1);
                            if (!rulesByRuleId.TryGetValue(ruleSaveId, out var ruleItem))
                                continue;

                            var cond = new QuestionConditionSaveItem
                            {
                                QuestionConditionTypeID = reader.GetByte(2),
                                QuestionMatchTypeID = reader.GetByte(3),
                                ValueIds = new List<int>(),
                                TourScopes = new List<QuestionTourScopeSaveItem>()
                            };
                            ruleItem.Conditions.Add(cond);
                            // The condition row ID is kept only in this dictionary, because the
                            // save item has no field for it; the value and scope readers below use
                            // it to find their condition.
                            conditionById[reader.GetInt32(0)] = cond;
                        }
                    }
                }

                // Rules without conditions end the load here.
                if (conditionById.Count == 0)
                    return result;

                var condInClause = BuildInClause("QuestionRuleConditionID", conditionById.Keys.ToList(), out var condParameters);
                using (var cmd = new SqlCommand(
                    @"SELECT QuestionRuleConditionID, ValueID
                      FROM dbo.Tbl_QuestionRuleConditionValue
                      WHERE QuestionRuleConditionID IN (" + condInClause + @")
                      ORDER BY QuestionRuleConditionID, ValueID",
                    conn))
                {
                    cmd.Parameters.AddRange(condParameters);
                    using (var reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            var condId = reader.GetInt32(0);
                            if (!conditionById.TryGetValue(condId, out var c))
                                continue;
                            c.ValueIds.Add(reader.GetInt32(1));
                        }
                    }
                }

                // Reverse of ExpandTreeDescendants: display only stored root values, not the expanded descendants
                var conditionTypeCodes = LoadConditionTypeCodes(conn);
                // Collapsing is done per tree condition with one parent lookup each; other
                // condition types keep their stored values as read. For stored values {10, 11, 12}
                // where 11 and 12 are children of 10, the editor receives {10}.
                foreach (var cond in conditionById.Values)
                {
                    if (!conditionTypeCodes.TryGetValue(cond.QuestionConditionTypeID, out var condCode))
                        continue;
                    if (!IsTreeCondition(condCode))
                        continue;
                    cond.ValueIds = CollapseTreeToRoots(conn, condCode, cond.ValueIds);
                }

                // The condition ID parameters were consumed by the value query above, so clones
                // are added here.
                using (var cmd = new SqlCommand(
                    @"SELECT QuestionRuleConditionID, TourID, SubTourID, PackageNo
                      FROM dbo.Tbl_QuestionRuleConditionTourScope
                      WHERE QuestionRuleConditionID IN (" + condInClause + @")
                      ORDER BY QuestionRuleConditionID, TourID, SubTourID, PackageNo",
                    conn))
                {
                    cmd.Parameters.AddRange(CloneParameters(condParameters));
                    using (var reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            var condId = reader.GetInt32(0);
                            if (!conditionById.TryGetValue(condId, out var c))
                                continue;

                            c.TourScopes.Add(new QuestionTourScopeSaveItem
                            {
                                TourID = reader.GetInt32(1),
                                SubTourID = reader.IsDBNull(2) ? (int?)null : reader.GetInt32(2),
                                PackageNo = reader.IsDBNull(3) ? (int?)null : reader.GetInt32(3)
                            });
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Updates existing questions in a batch: each question's text, type, active flag, options
        /// and rules. Validation of texts, types, options and rule conditions runs for the whole
        /// batch before the transaction; inside it a missing question or rule throws and rolls back
        /// the writes already made.
        /// </summary>
        public QuestionBatchSaveResult UpdateQuestions(QuestionBatchUpdateRequest request, int userId)
        {
            if (request == null)
                throw new InvalidOperationException("اطلاعات سئوال ارسال نشده است");

            // Items without a positive QuestionID are dropped, so new questions cannot be created
            // through this path.
            var questions = (request.Questions ?? new List<QuestionUpdateItem>())
                .Where(q => q != null && q.QuestionID > 0)
                .ToList();

            if (questions.Count == 0)
                throw new InvalidOperationException("حداقل یک سئوال انتخاب کنید");

            using (var conn = new SqlConnection(GarratixConfig.ConnectionString))
            {
                conn.Open();
                var validTypes = new HashSet<byte>();
                using (var cmd = new SqlCommand("SELECT QuestionTypeID FROM dbo.Tbl_QuestionType", conn))
                using (var reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                        validTypes.Add(reader.GetByte(0));
                }

                var conditionCodes = new Dictionary<byte, string>();
                using (var cmd = new SqlCommand("SELECT QuestionConditionTypeID, Code FROM dbo.Tbl_QuestionConditionType", conn))
                using (var reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                        conditionCodes[reader.GetByte(0)] = reader.GetString(1);
                }

                var validMatches = new HashSet<byte>();
                using (var cmd = new SqlCommand("SELECT QuestionMatchTypeID FROM dbo.Tbl_QuestionMatchType", conn))
                using (var reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                        validMatches.Add(reader.GetByte(0));
                }

                // Unlike SaveQuestions, a blank text here throws rather than being filtered;
                // options are only counted, not cleaned, and blank or inactive entries are skipped
                // later during the write.
                foreach (var q in questions)
                {
                    if (string.IsNullOrWhiteSpace(q.QuestionText))
                        throw new InvalidOperationException("متن سئوال را وارد کنید");
                    if (!validTypes.Contains(q.QuestionTypeId))
                        throw new InvalidOperationException("نوع سئوال نامعتبر است");

                    if (HasOptions(q.QuestionTypeId))
                    {
                        // Only options marked active with non-blank text count, so a list whose
                        // options are all being deactivated fails this check.
                        var activeOptions = (q.Options ?? new List<QuestionOptionUpdateItem>())
                            .Where(o => o != null && o.IsActive && !string.IsNullOrWhiteSpace(o.OptionText))
                            .ToList();
                        if (activeOptions.Count == 0)
                            throw new InvalidOperationException("برای سئوال انتخابی حداقل یک گزینه وارد کنید");
                    }

                }

                // Every condition of every rule across all questions is checked so
                // PersistQuestionRules never indexes an unknown condition type.
                foreach (var q in questions)
                {
                    foreach (var rule in (q.Rules ?? new List<QuestionRuleSaveItem>()).Where(r => r != null))
                    {
                        foreach (var c in (rule.Conditions ?? new List<QuestionConditionSaveItem>()).Where(x => x != null))
                        {
                            if (!conditionCodes.ContainsKey(c.QuestionConditionTypeID))
                                throw new InvalidOperationException("نوع شرط نامعتبر است");
                            if (!validMatches.Contains(c.QuestionMatchTypeID))
                                throw new InvalidOperationException("نوع تطبیق نامعتبر است");
                        }
                    }
                }

                using (var tx = conn.BeginTransaction())
                {
                    var totalRuleCount = 0;
                    foreach (var q in questions)
                    {
                        // The existence check runs inside the transaction; a missing ID throws,
                        // and the rollback also undoes questions updated earlier in the same
                        // batch.
                        const string isAttached =
                            "SELECT COUNT(1) FROM dbo.Tbl_Question WHERE QuestionID = @QuestionID";
                        int itemCount;
                        using (var cmd = new SqlCommand(isAttached, conn, tx))
                        {
                            cmd.Parameters.Add(
                                new SqlParameter("@QuestionID", SqlDbType.Int) {Value = q.QuestionID});
                            itemCount = Convert.ToInt32(cmd.ExecuteScalar());
                        }

                        if (itemCount == 0)
                            throw new InvalidOperationException("سئوال پیدا نشد");

                        // ModifiedDate comes from the server's SYSDATETIME rather than the
                        // application clock.
                        ExecuteNonQuery(conn, tx, @"UPDATE dbo.Tbl_Question
                              SET QuestionText = @QuestionText, QuestionTypeID = @QuestionTypeID, IsActive = @IsActive,
                                  ModifiedDate = SYSDATETIME(), ModifiedBy = @ModifiedBy
                              WHERE QuestionID = @QuestionID",
                            new SqlParameter("@QuestionText", SqlDbType.NVarChar, 1000) {Value = q.QuestionText.Trim()},
                            new SqlParameter("@QuestionTypeID", SqlDbType.TinyInt) {Value = q.QuestionTypeId},
                            new SqlParameter("@IsActive", SqlDbType.Bit) {Value = q.IsActive},
                            new SqlParameter("@ModifiedBy", SqlDbType.Int) {Value = userId},
                            new SqlParameter("@QuestionID", SqlDbType.Int) {Value = q.QuestionID});

                        // Switching a question to a type without options deactivates all its
                        // active options instead of deleting them, so the option rows and their
                        // IDs remain in the table.
                        if (!HasOptions(q.QuestionTypeId))
                        {
                            ExecuteNonQuery(conn, tx, @"UPDATE dbo.Tbl_QuestionOption
                                  SET IsActive = 0
                                  WHERE QuestionID = @QuestionID AND IsActive = 1",
                                new SqlParameter("@QuestionID", SqlDbType.Int) {Value = q.QuestionID});
                        }
                        else
                        {
                            // order counts only options that stay active, so sort numbers have no
                            // gaps. For [A existing id 4 active, B existing id 5 inactive, C new
                            // active], A is updated to SortOrder 1, B is deactivated and C is
                            // inserted with SortOrder 2.
                            var order = 0;
                            foreach (var opt in q.Options ?? new List<QuestionOptionUpdateItem>())
                            {
                                if (opt == null) continue;

                                // The QuestionID condition keeps an option ID belonging to another
                                // question from being deactivated through this question.
                                if (opt.QuestionOptionID > 0 && !opt.IsActive)
                                {
                                    ExecuteNonQuery(conn, tx, @"UPDATE dbo.Tbl_QuestionOption
                                          SET IsActive = 0
                                          WHERE QuestionOptionID = @QuestionOptionID AND QuestionID = @QuestionID",
                                        new SqlParameter("@QuestionOptionID", SqlDbType.Int) { Value = opt.QuestionOptionID },
                                        new SqlParameter("@QuestionID", SqlDbType.Int) { Value = q.QuestionID });
                                    continue;
                                }

                                // New inactive options and active ones with blank text are
                                // skipped; an existing option with blank text is therefore left
                                // unchanged rather than cleared.
                                if (!opt.IsActive || string.IsNullOrWhiteSpace(opt.OptionText))
                                    continue;

                                order++;
                                // A positive QuestionOptionID updates that row and reactivates it;
                                // any other value inserts a new option.
                                if (opt.QuestionOptionID > 0)
                                {
                                    ExecuteNonQuery(conn, tx, @"UPDATE dbo.Tbl_QuestionOption
                                          SET OptionText = @OptionText, SortOrder = @SortOrder, IsActive = 1
                                          WHERE QuestionOptionID = @QuestionOptionID AND QuestionID = @QuestionID",
                                        new SqlParameter("@OptionText", SqlDbType.NVarChar, 200) { Value = opt.OptionText.Trim() },
                                        new SqlParameter("@SortOrder", SqlDbType.Int) { Value = order },
                                        new SqlParameter("@QuestionOptionID", SqlDbType.Int) { Value = opt.QuestionOptionID },
                                        new SqlParameter("@QuestionID", SqlDbType.Int) { Value = q.QuestionID });
                                }
                                else
                                {
                                    ExecuteNonQuery(conn, tx, @"INSERT INTO dbo.Tbl_QuestionOption (QuestionID, OptionText, SortOrder, IsActive)
                                          VALUES (@QuestionID, @OptionText, @SortOrder, 1)",
                                        new SqlParameter("@QuestionID", SqlDbType.Int) { Value = q.QuestionID },
                                        new SqlParameter("@OptionText", SqlDbType.NVarChar, 200) { Value = opt.OptionText.Trim() },
                                        new SqlParameter("@SortOrder", SqlDbType.Int) { Value = order });
                                }
                            }
                        }

                        // Rules are persisted per question, after its options, in the same
                        // transaction.
                        totalRuleCount += PersistQuestionRules(conn, tx, q, userId, conditionCodes);
                    }

                    tx.Commit();
                    // RulesPerQuestion is an integer average; 3 questions with 2, 1 and 2 rules
                    // give a total of 5 and 5 / 3 = 1.
                    return new QuestionBatchSaveResult
                    {
                        QuestionCount = questions.Count,
                        RulesPerQuestion = questions.Count == 0 ? 0 : totalRuleCount / questions.Count,
                        RuleCount = totalRuleCount
                    };
                }
            }
        }

        /// <summary>
        /// Works out which active questions apply to a visit: every active question ID goes into
        /// MappedDfnIDs, the IDs matched by the stored procedure go into VisibleDfnIDs, and
        /// ApplyTourDisplayToMatch then fills the required, previous-visit and sort-order lists for
        /// the visible set. A null request returns the empty result.
        /// </summary>
        public QuestionVisitMatchResult GetVisibleProductCriteriaDfnIds(QuestionVisitMatchRequest request)
        {
            var result = new QuestionVisitMatchResult
            {
                MappedDfnIDs = new List<long>(),
                VisibleDfnIDs = new List<long>(),
                RequiredQuestionIDs = new List<long>(),
                PreviousVisitQuestionIDs = new List<long>(),
                SortOrders = new List<QuestionTourDisplaySortItem>()
            };

            if (request == null)
                return result;

            // A missing or non-positive VisitType is derived from ParentDfnID; the value is
            // written back into the caller's request, and any other ParentDfnID leaves it unset.
            if (!request.VisitType.HasValue || request.VisitType.Value <= 0)
            {
                if (request.ParentDfnID == ProductStatusPharmacyParentDfnID)
                    request.VisitType = 2;
                else if (request.ParentDfnID == ProductStatusDoctorParentDfnID)
                    request.VisitType = 1;
            }

            using (var conn = new SqlConnection(GarratixConfig.ConnectionString))
            {
                conn.Open();

                // Mapped IDs are read as longs to fit the result's List<long> fields.
                using (var cmd = new SqlCommand(
                    "SELECT QuestionID FROM dbo.Tbl_Question WHERE IsActive = 1 ORDER BY QuestionID",
                    conn))
                using (var reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                        result.MappedDfnIDs.Add(Convert.ToInt64(reader.GetValue(0)));
                }

                // A null result means the matching procedure raised a SqlException; then all
                // active questions are shown. An empty list is different: it means no question
                // matched and none is visible.
                var matchedQuestionIds = FindMatchingQuestionIds(conn, request);
                if (matchedQuestionIds == null)
                {
                    result.VisibleDfnIDs.AddRange(result.MappedDfnIDs);
                }
                else
                {
                    foreach (var qid in matchedQuestionIds)
                        result.VisibleDfnIDs.Add(qid);
                }

                // The display step uses the same fallback, so when matching failed every active
                // question still receives a sort order.
                var matchedForDisplay = matchedQuestionIds;
                if (matchedForDisplay == null)
                {
                    matchedForDisplay = result.MappedDfnIDs
                        .Select(id => (int)id)
                        .ToList();
                }

                ApplyTourDisplayToMatch(conn, request, matchedForDisplay, result);
            }

            return result;
        }

        /// <summary>
        /// Lists every active question with its active options for the product-criteria catalog.
        /// SortOrder is seeded with the QuestionID and IsRequired with false, since no tour display
        /// row is consulted here.
        /// </summary>
        public List<ProductCriteriaCatalogItem> GetProductCriteriaCatalog()
        {
            var result = new List<ProductCriteriaCatalogItem>();
            var byId = new Dictionary<int, ProductCriteriaCatalogItem>();
            using (var conn = new SqlConnection(GarratixConfig.ConnectionString))
            {
                conn.Open();

                using (var cmd = new SqlCommand(
                    @"SELECT QuestionID, QuestionText, QuestionTypeID
                      FROM dbo.Tbl_Question
                      WHERE IsActive = 1
                      ORDER BY QuestionID",
                    conn))
                using (var reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        var item = new ProductCriteriaCatalogItem
                        {
                            QuestionID = reader.GetInt32(0),
                            QuestionText = reader.GetString(1),
                            QuestionTypeID = reader.GetByte(2),
                            IsRequired = false,
                            SortOrder = reader.GetInt32(0),
                            Options = new List<ProductCriteriaCatalogOption>()
                        };
                        result.Add(item);
                        byId[item.QuestionID] = item;
                    }
                }

                using (var cmd = new SqlCommand(
                    @"SELECT QuestionOptionID, QuestionID, OptionText, SortOrder
                      FROM dbo.Tbl_QuestionOption
                      WHERE IsActive = 1
                      ORDER BY QuestionID, SortOrder, QuestionOptionID",
                    conn))
                using (var reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        var qid = reader.GetInt32(1);
                        // Options whose question is inactive are skipped because that question was
                        // never added to byId.
                        if (!byId.TryGetValue(qid, out var q))
                            continue;

                        q.Options.Add(new ProductCriteriaCatalogOption
                        {
                            QuestionOptionID = reader.GetInt32(0),
                            OptionText = reader.GetString(2),
                            SortOrder = reader.GetInt32(3)
                        });
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Summarizes the display rows of one tour as one entry per distinct sub-tour and package
        /// pair with its row count; null sub-tours sort before numbered ones, and within each, null
        /// packages before numbered ones. A tourId of 0 or less returns an empty list without a
        /// query.
        /// </summary>
        public List<QuestionTourDisplayScopeItem> GetQuestionTourDisplayScopes(int tourId)
        {
            var result = new List<QuestionTourDisplayScopeItem>();
            if (tourId <= 0)
                return result;

            using (var conn = new SqlConnection(GarratixConfig.ConnectionString))
            {
                conn.Open();
                using (var cmd = new SqlCommand(
                    @"SELECT SubTourID, PackageNo, COUNT(*) AS [RowCount]
                      FROM dbo.Tbl_QuestionTourDisplay
                      WHERE TourID = @TourID
                      GROUP BY SubTourID, PackageNo
                      ORDER BY CASE WHEN SubTourID IS NULL THEN 0 ELSE 1 END, SubTourID,
                               CASE WHEN PackageNo IS NULL THEN 0 ELSE 1 END, PackageNo",
                    conn))
                {
                    cmd.Parameters.Add(new SqlParameter("@TourID", SqlDbType.Int) { Value = tourId });
                    using (var reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            result.Add(new QuestionTourDisplayScopeItem
                            {
                                SubTourID = reader.IsDBNull(0) ? (int?)null : reader.GetInt32(0),
                                PackageNo = reader.IsDBNull(1) ? (int?)null : reader.GetInt32(1),
                                RowCount = reader.GetInt32(2)
                            });
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Lists active questions for the tour display editor with their display settings for the
        /// exact scope given; a null subTourId or packageNo selects rows stored with null in that
        /// column. A question without a display row is returned with HasRow false and its
        /// QuestionID as SortOrder.
        /// </summary>
        public List<QuestionTourDisplayEditorItem> GetQuestionTourDisplayEditor(int tourId, int? subTourId, int? packageNo)
        {
            var result = new List<QuestionTourDisplayEditorItem>();
            if (tourId <= 0)
                return result;

            // Sub-tour 1 maps to visit type 1 and sub-tour 3 to visit type 2; any other value
            // leaves visitType null, which turns the VISIT_TYPE check in the query off.
            int? visitType = null;
            if (subTourId == 1)
                visitType = 1;
            else if (subTourId == 3)
                visitType = 2;

            // A question is listed if it has no active rule, or if at least one of its active
            // rules has no failing condition. Match type 1 means the condition holds when a
            // matching value or scope exists and 2 when none exists. For TOUR_SCOPE, a null
            // sub-tour or package on either side counts as a match; other condition types are not
            // evaluated here and never fail.
            using (var conn = new SqlConnection(GarratixConfig.ConnectionString))
            {
                conn.Open();
                // Questions with a display row come first in their SortOrder, then the rest by
                // QuestionID; the CASE and ISNULL columns turn missing display rows into 0 or
                // false so the typed getters below do not meet NULL.
                using (var cmd = new SqlCommand(
                    @"SELECT q.QuestionID, q.QuestionText, q.QuestionTypeID, ISNULL(t.Title, N''),
                             CASE WHEN d.QuestionTourDisplayID IS NULL THEN 0 ELSE 1 END,
                             ISNULL(d.IsRequired, 0),
                             ISNULL(d.ReadFromPreviousVisit, 0),
                             ISNULL(d.SortOrder, q.QuestionID)
                      FROM dbo.Tbl_Question q
                      LEFT JOIN dbo.Tbl_QuestionType t ON t.QuestionTypeID = q.QuestionTypeID
                      LEFT JOIN dbo.Tbl_QuestionTourDisplay d
                             ON d.QuestionID = q.QuestionID
                            AND d.TourID = @TourID
                            AND ISNULL(d.SubTourID, -1) = ISNULL(@SubTourID, -1)
                            AND ISNULL(d.PackageNo, -1) = ISNULL(@PackageNo, -1)
                      WHERE q.IsActive = 1
                        AND (
                            NOT EXISTS (
                                SELECT 1
                                FROM dbo.Tbl_Question_QuestionRule m
                                INNER JOIN dbo.Tbl_QuestionRule r
                                    ON r.QuestionRuleID = m.QuestionRuleID AND r.IsActive = 1
                                WHERE m.QuestionID = q.QuestionID AND m.IsActive = 1
                            )
                            OR EXISTS (
                                SELECT 1
                                FROM dbo.Tbl_Question_QuestionRule m
                                INNER JOIN dbo.Tbl_QuestionRule r
                                    ON r.QuestionRuleID = m.QuestionRuleID AND r.IsActive = 1
                                WHERE m.QuestionID = q.QuestionID AND m.IsActive = 1
                                  AND NOT EXISTS (
                                      SELECT 1
                                      FROM dbo.Tbl_QuestionRuleCondition c
                                      INNER JOIN dbo.Tbl_QuestionConditionType ct
                                          ON ct.QuestionConditionTypeID = c.QuestionConditionTypeID
                                      WHERE c.QuestionRuleID = r.QuestionRuleID
                                        AND (
                                            (
                                                ct.Code = N'TOUR_SCOPE'
                                                AND CASE
                                                    WHEN EXISTS (
                                                        SELECT 1
                                                        FROM dbo.Tbl_QuestionRuleConditionTourScope ts
                                                        WHERE ts.QuestionRuleConditionID = c.QuestionRuleConditionID
                                                          AND ts.TourID = @TourID
                                                          AND (@SubTourID IS NULL OR ts.SubTourID IS NULL OR ts.SubTourID = @SubTourID)
                                                          AND (@PackageNo IS NULL OR ts.PackageNo IS NULL OR ts.PackageNo = @PackageNo)
                                                    )
                                                    THEN CASE WHEN c.QuestionMatchTypeID = 1 THEN 1 ELSE 0 END
                                                    ELSE CASE WHEN c.QuestionMatchTypeID = 2 THEN 1 ELSE 0 END
                                                END = 0
                                            )
                                            OR (
                                                ct.Code = N'VISIT_TYPE'
                                                AND @VisitType IS NOT NULL
                                                AND CASE
                                                    WHEN EXISTS (
                                                        SELECT 1
                                                        FROM dbo.Tbl_QuestionRuleConditionValue rv
                                                        WHERE rv.QuestionRuleConditionID = c.QuestionRuleConditionID
                                                          AND rv.ValueID = @VisitType
                                                    )
                                                    THEN CASE WHEN c.QuestionMatchTypeID = 1 THEN 1 ELSE 0 END
                                                    ELSE CASE WHEN c.QuestionMatchTypeID = 2 THEN 1 ELSE 0 END
                                                END = 0
                                            )
                                        )
                                  )
                            )
                        )
                      ORDER BY CASE WHEN d.QuestionTourDisplayID IS NULL THEN 1 ELSE 0 END,
                               ISNULL(d.SortOrder, 0),
                               q.QuestionID",
                    conn))
                {
                    cmd.Parameters.Add(new SqlParameter("@TourID", SqlDbType.Int) { Value = tourId });
                    // NullableInt sends DBNull for a missing value, which ISNULL(@SubTourID, -1)
                    // turns into -1 so it equals a stored NULL; a request with no sub-tour thus
                    // matches rows with no sub-tour.
                    cmd.Parameters.Add(NullableInt("@SubTourID", subTourId));
                    cmd.Parameters.Add(NullableInt("@PackageNo", packageNo));
                    cmd.Parameters.Add(NullableInt("@VisitType", visitType));
                    using (var reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            result.Add(new QuestionTourDisplayEditorItem
                            {
                                QuestionID = reader.GetInt32(0),
                                QuestionText = reader.GetString(1),
                                QuestionTypeID = reader.GetByte(2),
                                QuestionTypeTitle = reader.GetString(3),
                                HasRow = reader.GetInt32(4) == 1,
                                IsRequired = reader.GetBoolean(5),
                                ReadFromPreviousVisit = reader.GetBoolean(6),
                                SortOrder = reader.GetInt32(7)
                            });
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Upserts display rows for one tour scope in a single transaction and returns how many
        /// items were written. SortOrder comes from the item's position, 10, 20, 30 and so on, so
        /// the caller sets the order by arranging the list. Rows of the scope that are not in the
        /// request are left as they are.
        /// </summary>
        public int SaveQuestionTourDisplays(QuestionTourDisplaySaveRequest request)
        {
            if (request == null || request.TourID <= 0)
                throw new InvalidOperationException("تور را انتخاب کنید");

            // Null items and items without a positive QuestionID are dropped; an empty remainder
            // throws before any connection is opened.
            var items = (request.Items ?? new List<QuestionTourDisplaySaveItem>())
                .Where(i => i != null && i.QuestionID > 0)
                .ToList();
            if (items.Count == 0)
                throw new InvalidOperationException("حداقل یک سئوال برای ذخیره لازم است");

            using (var conn = new SqlConnection(GarratixConfig.ConnectionString))
            {
                conn.Open();
                using (var tx = conn.BeginTransaction())
                {
                    var sortOrder = 10;
                    var saved = 0;
                    foreach (var item in items)
                    {
                        var existingId = 0;
                        // The lookup uses the same ISNULL(..., -1) matching as delete and clear,
                        // so a null SubTourID or PackageNo identifies rows stored with NULL there.
                        using (var cmd = new SqlCommand(
                            @"SELECT QuestionTourDisplayID
                              FROM dbo.Tbl_QuestionTourDisplay
                              WHERE QuestionID = @QuestionID AND TourID = @TourID
                                AND ISNULL(SubTourID, -1) = ISNULL(@SubTourID, -1)
                                AND ISNULL(PackageNo, -1) = ISNULL(@PackageNo, -1)",
                            conn, tx))
                        {
                            cmd.Parameters.Add(new SqlParameter("@QuestionID", SqlDbType.Int) { Value = item.QuestionID });
                            cmd.Parameters.Add(new SqlParameter("@TourID", SqlDbType.Int) { Value = request.TourID });
                            cmd.Parameters.Add(NullableInt("@SubTourID", request.SubTourID));
                            cmd.Parameters.Add(NullableInt("@PackageNo", request.PackageNo));
                            var existing = cmd.ExecuteScalar();
                            // ExecuteScalar returns null when no row exists, which leaves
                            // existingId at 0 and sends the item to the insert branch.
                            if (existing != null && existing != DBNull.Value)
                                existingId = Convert.ToInt32(existing);
                        }

                        if (existingId > 0)
                        {
                            ExecuteNonQuery(conn, tx, @"UPDATE dbo.Tbl_QuestionTourDisplay
                                  SET IsRequired = @IsRequired,
                                      ReadFromPreviousVisit = @ReadFromPreviousVisit,
                                      SortOrder = @SortOrder
                                  WHERE QuestionTourDisplayID = @ID",
                                new SqlParameter("@IsRequired", SqlDbType.Bit) { Value = item.IsRequired },
                                new SqlParameter("@ReadFromPreviousVisit", SqlDbType.Bit) { Value = item.ReadFromPreviousVisit },
                                new SqlParameter("@SortOrder", SqlDbType.Int) { Value = sortOrder },
                                new SqlParameter("@ID", SqlDbType.Int) { Value = existingId });
                        }
                        else
                        {
                            ExecuteNonQuery(conn, tx, @"INSERT INTO dbo.Tbl_QuestionTourDisplay
                                    (QuestionID, TourID, SubTourID, PackageNo, IsRequired, ReadFromPreviousVisit, SortOrder)
                                  VALUES (@QuestionID, @TourID, @SubTourID, @PackageNo, @IsRequired, @ReadFromPreviousVisit, @SortOrder)",
                                new SqlParameter("@QuestionID", SqlDbType.Int) { Value = item.QuestionID },
                                new SqlParameter("@TourID", SqlDbType.Int) { Value = request.TourID },
                                NullableInt("@SubTourID", request.SubTourID),
                                NullableInt("@PackageNo", request.PackageNo),
                                new SqlParameter("@IsRequired", SqlDbType.Bit) { Value = item.IsRequired },
                                new SqlParameter("@ReadFromPreviousVisit", SqlDbType.Bit) { Value = item.ReadFromPreviousVisit },
                                new SqlParameter("@SortOrder", SqlDbType.Int) { Value = sortOrder });
                        }
                        // Steps of 10 leave room between neighbours; three items get 10, 20 and
                        // 30.
                        sortOrder += 10;
                        saved++;
                    }

                    tx.Commit();
                    return saved;
                }
            }
        }

        /// <summary>
        /// Deletes one question's display row in an exact scope and returns the affected row count;
        /// a null request or a non-positive tour or question ID returns 0 without touching the
        /// database.
        /// </summary>
        public int DeleteQuestionTourDisplay(QuestionTourDisplayKeyRequest request)
        {
            if (request == null || request.TourID <= 0 || request.QuestionID <= 0)
                return 0;

            using (var conn = new SqlConnection(GarratixConfig.ConnectionString))
            {
                conn.Open();
                using (var cmd = new SqlCommand(
                    @"DELETE FROM dbo.Tbl_QuestionTourDisplay
                      WHERE QuestionID = @QuestionID AND TourID = @TourID
                        AND ISNULL(SubTourID, -1) = ISNULL(@SubTourID, -1)
                        AND ISNULL(PackageNo, -1) = ISNULL(@PackageNo, -1)",
                    conn))
                {
                    cmd.Parameters.Add(new SqlParameter("@QuestionID", SqlDbType.Int) { Value = request.QuestionID });
                    cmd.Parameters.Add(new SqlParameter("@TourID", SqlDbType.Int) { Value = request.TourID });
                    cmd.Parameters.Add(NullableInt("@SubTourID", request.SubTourID));
                    cmd.Parameters.Add(NullableInt("@PackageNo", request.PackageNo));
                    return cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Removes every display row of the exact scope; passing a null subTourId clears only rows
        /// stored with a null sub-tour, not those of all sub-tours.
        /// </summary>
        public int ClearQuestionTourDisplays(int tourId, int? subTourId, int? packageNo)
        {
            if (tourId <= 0)
                return 0;

            using (var conn = new SqlConnection(GarratixConfig.ConnectionString))
            {
                conn.Open();
                using (var cmd = new SqlCommand(
                    @"DELETE FROM dbo.Tbl_QuestionTourDisplay
                      WHERE TourID = @TourID
                        AND ISNULL(SubTourID, -1) = ISNULL(@SubTourID, -1)
                        AND ISNULL(PackageNo, -1) = ISNULL(@PackageNo, -1)",
                    conn))
                {
                    cmd.Parameters.Add(new SqlParameter("@TourID", SqlDbType.Int) { Value = tourId });
                    cmd.Parameters.Add(NullableInt("@SubTourID", subTourId));
                    cmd.Parameters.Add(NullableInt("@PackageNo", packageNo));
                    return cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Fills RequiredQuestionIDs, PreviousVisitQuestionIDs and SortOrders for the matched
        /// questions. It reads the tour's display rows, keeps only those at the most specific scope
        /// rank found, uses their flags and sort orders for the questions they cover, and gives the
        /// remaining matched questions sort orders after the highest configured one.
        /// </summary>
        private static void ApplyTourDisplayToMatch(SqlConnection conn, QuestionVisitMatchRequest request, List<int> matchedQuestionIds, QuestionVisitMatchResult result)
        {
            // The lists are created when missing so callers can pass a result without them.
            if (result.SortOrders == null)
                result.SortOrders = new List<QuestionTourDisplaySortItem>();
            if (result.RequiredQuestionIDs == null)
                result.RequiredQuestionIDs = new List<long>();
            if (result.PreviousVisitQuestionIDs == null)
                result.PreviousVisitQuestionIDs = new List<long>();

            // With nothing matched the lists are left empty.
            if (matchedQuestionIds == null || matchedQuestionIds.Count == 0)
                return;

            var displaysForTour = new List<TourDisplayPick>();
            // Without a positive TourID no display rows are read, so every matched question takes
            // the unconfigured path with sort orders 1, 2, 3 by ascending ID.
            if (request.TourID > 0)
            {
                // This filter treats a null on either side as a wildcard, unlike the exact ISNULL
                // matching of the editor; the rank computed below then decides which of the loaded
                // rows count.
                using (var cmd = new SqlCommand(
                    @"SELECT d.QuestionID, d.IsRequired, d.ReadFromPreviousVisit, d.SortOrder, d.SubTourID, d.PackageNo
                      FROM dbo.Tbl_QuestionTourDisplay d
                      WHERE d.TourID = @TourID
                        AND (d.SubTourID IS NULL OR @SubTourID IS NULL OR d.SubTourID = @SubTourID)
                        AND (d.PackageNo IS NULL OR @PackageNo IS NULL OR d.PackageNo = @PackageNo)",
                    conn))
                {
                    cmd.Parameters.Add(new SqlParameter("@TourID", SqlDbType.Int) { Value = request.TourID });
                    cmd.Parameters.Add(NullableInt("@SubTourID", request.SubTourID));
                    cmd.Parameters.Add(NullableInt("@PackageNo", request.PackageNo));
                    using (var reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            displaysForTour.Add(new TourDisplayPick
                            {
                                QuestionID = reader.GetInt32(0),
                                IsRequired = reader.GetBoolean(1),
                                ReadFromPreviousVisit = reader.GetBoolean(2),
                                SortOrder = reader.GetInt32(3),
                                SubTourID = reader.IsDBNull(4) ? (int?)null : reader.GetInt32(4),
                                PackageNo = reader.IsDBNull(5) ? (int?)null : reader.GetInt32(5)
                            });
                        }
                    }
                }
            }

            // Highest scope wins; only rows matching that scope are applied.
            var bestScopeRank = 0;
            // With request sub-tour 2 and package 5, rows (null, null), (2, null) and (2, 5) rank
            // 1, 2 and 4, so only (2, 5) rows are applied, and a question configured only at tour
            // level gets no flags. When the request has no sub-tour, rows naming one rank 0 and
            // are ignored.
            foreach (var display in displaysForTour)
            {
                var scopeRank = QuestionTourDisplayScopeRank(
                    display.SubTourID, display.PackageNo, request.SubTourID, request.PackageNo);
                if (scopeRank > bestScopeRank)
                    bestScopeRank = scopeRank;
            }

            var configuredByQuestionId = new Dictionary<int, TourDisplayPick>();
            // When every row ranks 0, or none were read, no question is configured.
            if (bestScopeRank > 0)
            {
                foreach (var display in displaysForTour)
                {
                    var scopeRank = QuestionTourDisplayScopeRank(
                        display.SubTourID, display.PackageNo, request.SubTourID, request.PackageNo);
                    if (scopeRank != bestScopeRank)
                        continue;
                    // Display rows for questions outside the matched set are ignored, so a
                    // configured but hidden question stays hidden.
                    if (!matchedQuestionIds.Contains(display.QuestionID))
                        continue;

                    configuredByQuestionId[display.QuestionID] = display;
                }
            }

            // Configured sort orders 10 and 20 give a maximum of 20, after which unconfigured
            // questions are numbered.
            var maxSortOrder = 0;
            foreach (var pick in configuredByQuestionId.Values)
            {
                if (pick.SortOrder > maxSortOrder)
                    maxSortOrder = pick.SortOrder;
            }

            var extraMatched = new List<int>();
            foreach (var qid in matchedQuestionIds)
            {
                if (!configuredByQuestionId.ContainsKey(qid))
                    extraMatched.Add(qid);
            }

            // Unconfigured questions are numbered in ascending ID order; with extras 7 and 3 and a
            // maximum of 20, question 3 gets 21 and question 7 gets 22.
            extraMatched.Sort();
            var extraSortByQuestionId = new Dictionary<int, int>();
            for (var i = 0; i < extraMatched.Count; i++)
            {
                // The sum is done in long so a maximum near int.MaxValue cannot wrap; such values
                // are clamped to int.MaxValue.
                var computed = (long)maxSortOrder + 1 + i;
                extraSortByQuestionId[extraMatched[i]] = computed > int.MaxValue
                    ? int.MaxValue
                    : (int)computed;
            }

            // Entries are added in the order of matchedQuestionIds, not by SortOrder, so a
            // consumer must sort by SortOrder itself.
            foreach (var qid in matchedQuestionIds)
            {
                if (configuredByQuestionId.TryGetValue(qid, out var pick))
                {
                    if (pick.IsRequired)
                        result.RequiredQuestionIDs.Add(qid);
                    if (pick.ReadFromPreviousVisit)
                        result.PreviousVisitQuestionIDs.Add(qid);
                    result.SortOrders.Add(new QuestionTourDisplaySortItem
                    {
                        QuestionID = qid,
                        SortOrder = pick.SortOrder
                    });
                }
                else
                {
                    result.SortOrders.Add(new QuestionTourDisplaySortItem
                    {
                        QuestionID = qid,
                        SortOrder = extraSortByQuestionId[qid]
                    });
                }
            }
        }

        /// <summary>
        /// Holds one dbo.Tbl_QuestionTourDisplay row as read for the requested tour, including its
        /// scope columns so the rank can be computed in memory.
        /// </summary>
        private sealed class TourDisplayPick
        {
            public int QuestionID;
            public bool IsRequired;
            public bool ReadFromPreviousVisit;
            public int SortOrder;
            public int? SubTourID;
            public int? PackageNo;
        }

        /// <summary>Higher = more specific display row for the request scope (4=subTour+package, 3=package only, 2=subTour only, 1=tour only, 0=no match).</summary>
        private static int QuestionTourDisplayScopeRank(int? rowSub, int? rowPack, int? requestSub, int? requestPack)
        {
            // A side that is null never produces a match, so a request without a sub-tour gives
            // subMatch false for every row. For row (null, 5) and request (2, 5), packMatch holds
            // and the row has no sub-tour, giving 3.
            var subMatch = rowSub.HasValue && requestSub.HasValue && rowSub.Value == requestSub.Value;
            var packMatch = rowPack.HasValue && requestPack.HasValue && rowPack.Value == requestPack.Value;
            if (subMatch && packMatch)
                return 4;
            if (!rowSub.HasValue && packMatch)
                return 3;
            if (subMatch && !rowPack.HasValue)
                return 2;
            if (!rowSub.HasValue && !rowPack.HasValue)
                return 1;
            return 0;
        }

        /// <summary>
        /// Turns the request's attributes into rows for dbo.SP_QuestionFindMatching and returns the
        /// distinct question IDs it yields, in the order they come back. A SqlException during any
        /// step makes it return null, which the caller reads as matching unavailable; other
        /// exceptions propagate.
        /// </summary>
        private List<int> FindMatchingQuestionIds(SqlConnection conn, QuestionVisitMatchRequest request)
        {
            var ids = new List<int>();
            try
            {
                var values = new DataTable();
                values.Columns.Add("QuestionConditionTypeID", typeof(byte));
                values.Columns.Add("ValueID", typeof(int));

                // Codes are looked up case-insensitively, and an attribute whose code has no row
                // in the lookup table adds no value row.
                var conditionTypes = new Dictionary<string, byte>(StringComparer.OrdinalIgnoreCase);
                using (var cmd = new SqlCommand(
                    "SELECT QuestionConditionTypeID, Code FROM dbo.Tbl_QuestionConditionType",
                    conn))
                using (var reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                        conditionTypes[reader.GetString(1)] = reader.GetByte(0);
                }

                // Only positive attributes are sent. BrandID 12 and ProductID 40 in product group
                // 7 give the rows (BRAND, 12), (PRODUCT, 40) and (PRODUCT_GROUP, 7); SkillID is
                // sent under the SPECIALITY code.
                if (request.BrandID.GetValueOrDefault() > 0 && conditionTypes.TryGetValue("BRAND", out var ct))
                    values.Rows.Add(ct, request.BrandID.Value);
                if (request.ProductID.GetValueOrDefault() > 0 && conditionTypes.TryGetValue("PRODUCT", out ct))
                    values.Rows.Add(ct, request.ProductID.Value);
                if (request.SkillID.GetValueOrDefault() > 0 && conditionTypes.TryGetValue("SPECIALITY", out ct))
                    values.Rows.Add(ct, request.SkillID.Value);
                // The product group is not in the request, so it is read from dbo.Tbl_Product; a
                // product without a group adds no PRODUCT_GROUP row.
                if (request.ProductID.GetValueOrDefault() > 0 && conditionTypes.TryGetValue("PRODUCT_GROUP", out ct))
                {
                    var groupId = GetProductGroupId(conn, request.ProductID.Value);
                    if (groupId.HasValue)
                        values.Rows.Add(ct, groupId.Value);
                }
                if (request.VisitType.GetValueOrDefault() > 0 && conditionTypes.TryGetValue("VISIT_TYPE", out ct))
                    values.Rows.Add(ct, request.VisitType.Value);

                var tourScope = new DataTable();
                tourScope.Columns.Add("TourID", typeof(int));
                tourScope.Columns.Add("SubTourID", typeof(int));
                tourScope.Columns.Add("PackageNo", typeof(int));
                // The tour-scope table stays empty when TourID is not positive; missing sub-tour
                // or package values are sent as DBNull.
                if (request.TourID > 0)
                {
                    var scopeRow = tourScope.NewRow();
                    scopeRow["TourID"] = request.TourID;
                    scopeRow["SubTourID"] = request.SubTourID.HasValue ? (object)request.SubTourID.Value : DBNull.Value;
                    scopeRow["PackageNo"] = request.PackageNo.HasValue ? (object)request.PackageNo.Value : DBNull.Value;
                    tourScope.Rows.Add(scopeRow);
                }

                using (var cmd = new SqlCommand("dbo.SP_QuestionFindMatching", conn))
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    // Structured parameters must name the table types that exist on the server,
                    // and the DataTable columns must follow the type's column order.
                    var pValues = cmd.Parameters.AddWithValue("@Values", values);
                    pValues.SqlDbType = SqlDbType.Structured;
                    pValues.TypeName = "dbo.QuestionValueTVP";

                    var pTour = cmd.Parameters.AddWithValue("@TourScope", tourScope);
                    pTour.SqlDbType = SqlDbType.Structured;
                    pTour.TypeName = "dbo.QuestionTourScopeTVP";

                    using (var reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            var qid = Convert.ToInt32(reader.GetValue(0));
                            // Repeated IDs from the procedure are kept once, at their first
                            // position.
                            if (!ids.Contains(qid))
                                ids.Add(qid);
                        }
                    }
                }
            }
            catch (SqlException)
            {
                return null;
            }

            return ids;
        }

        /// <summary>
        /// Runs outside any transaction (tx is null); returns null when the product does not exist
        /// or has no group.
        /// </summary>
        private static int? GetProductGroupId(SqlConnection conn, int productId)
        {
            var scalar = ExecuteScalar(conn, null,
                "SELECT ProductGroupID FROM dbo.Tbl_Product WHERE ProductID = @ProductID",
                new SqlParameter("@ProductID", SqlDbType.Int) { Value = productId });
            if (scalar == null || scalar == DBNull.Value)
                return null;
            return Convert.ToInt32(scalar);
        }

        /// <summary>
        /// SPECIALITY and PRODUCT_GROUP values refer to nodes of parent-child tables, so they are
        /// expanded on save and collapsed on load.
        /// </summary>
        private static bool IsTreeCondition(string code)
        {
            return string.Equals(code, "SPECIALITY", StringComparison.OrdinalIgnoreCase)
                || string.Equals(code, "PRODUCT_GROUP", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Returns the query for one node's direct children, or null for codes that are not trees,
        /// which ExpandTreeDescendants treats as nothing to expand.
        /// </summary>
        private static string TreeChildrenSql(string code)
        {
            if (string.Equals(code, "SPECIALITY", StringComparison.OrdinalIgnoreCase))
                return "SELECT SkillID FROM dbo.Tbl_Skill WHERE ParentSkillID = @ParentID";
            if (string.Equals(code, "PRODUCT_GROUP", StringComparison.OrdinalIgnoreCase))
                return "SELECT ProductGroupID FROM dbo.Tbl_ProductGroup WHERE ParentProductGroupID = @ParentID";
            return null;
        }

        /// <summary>
        /// Returns a template whose {0} receives a parameter list, reading each listed node with
        /// its direct parent; null for non-tree codes.
        /// </summary>
        private static string TreeParentSql(string code)
        {
            if (string.Equals(code, "SPECIALITY", StringComparison.OrdinalIgnoreCase))
                return "SELECT SkillID, ParentSkillID FROM dbo.Tbl_Skill WHERE SkillID IN ({0})";
            if (string.Equals(code, "PRODUCT_GROUP", StringComparison.OrdinalIgnoreCase))
                return "SELECT ProductGroupID, ParentProductGroupID FROM dbo.Tbl_ProductGroup WHERE ProductGroupID IN ({0})";
            return null;
        }

        /// <summary>
        /// Maps condition type ID to Code, the same lookup SaveQuestions and UpdateQuestions read
        /// inline.
        /// </summary>
        private static Dictionary<byte, string> LoadConditionTypeCodes(SqlConnection conn)
        {
            var result = new Dictionary<byte, string>();
            using (var cmd = new SqlCommand(
                "SELECT QuestionConditionTypeID, Code FROM dbo.Tbl_QuestionConditionType", conn))
            using (var reader = cmd.ExecuteReader())
            {
                while (reader.Read())
                    result[reader.GetByte(0)] = reader.GetString(1);
            }
            return result;
        }

        /// <summary>
        /// Walks the tree breadth-first from the selected nodes, one child query per node, and
        /// returns the selected nodes with all their descendants. Selecting 10, whose children are
        /// 11 and 12, with 13 under 12, gives {10, 11, 12, 13}. The HashSet skips nodes already
        /// seen, so a cycle in the parent links still ends; the returned order is not specified.
        /// </summary>
        private static List<int> ExpandTreeDescendants(SqlConnection conn, SqlTransaction tx, string code, List<int> selectedIds)
        {
            var expanded = new HashSet<int>(selectedIds.Where(id => id > 0));
            var childrenSql = TreeChildrenSql(code);
            // Non-tree codes and an empty selection return the cleaned IDs without querying.
            if (childrenSql == null || expanded.Count == 0)
                return expanded.ToList();

            var queue = new Queue<int>(expanded);
            while (queue.Count > 0)
            {
                var parentId = queue.Dequeue();
                using (var cmd = new SqlCommand(childrenSql, conn, tx))
                {
                    cmd.Parameters.Add(new SqlParameter("@ParentID", SqlDbType.Int) { Value = parentId });
                    using (var reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            var childId = reader.GetInt32(0);
                            if (expanded.Add(childId))
                                queue.Enqueue(childId);
                        }
                    }
                }
            }

            return expanded.ToList();
        }

        /// <summary>Keeps only ancestors: drops any selected node whose parent is also selected.</summary>
        private static List<int> CollapseTreeToRoots(SqlConnection conn, string code, IList<int> valueIds)
        {
            // Empty input returns at once, which also keeps BuildInClause from producing an empty
            // IN list.
            var ids = (valueIds ?? new List<int>()).Where(id => id > 0).Distinct().ToList();
            if (ids.Count == 0)
                return ids;

            var sqlTemplate = TreeParentSql(code);
            if (sqlTemplate == null)
                return ids;

            // The TreeNodeID parameters are substituted into the template, so the IN list holds
            // parameter names, not values.
            var inClause = BuildInClause("TreeNodeID", ids, out var parameters);
            var parentById = new Dictionary<int, int?>();
            using (var cmd = new SqlCommand(string.Format(sqlTemplate, inClause), conn))
            {
                cmd.Parameters.AddRange(parameters);
                using (var reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        var nodeId = reader.GetInt32(0);
                        int? parentId = reader.IsDBNull(1) ? (int?)null : reader.GetInt32(1);
                        parentById[nodeId] = parentId;
                    }
                }
            }

            // Only the direct parent is checked. Data saved through ExpandTreeDescendants holds
            // whole subtrees, so every descendant's parent is selected and only the root survives;
            // for a hand-picked {10, 13} where 13's parent 12 is not selected, both stay.
            var selected = new HashSet<int>(ids);
            return ids.Where(id =>
            {
                // Nodes missing from the table or without a parent are kept.
                if (!parentById.TryGetValue(id, out var parentId) || !parentId.HasValue)
                    return true;
                return !selected.Contains(parentId.Value);
            }).ToList();
        }

        /// <summary>
        /// Writes the rules of one updated question and returns how many were updated or inserted
        /// and linked. A positive QuestionRuleID updates that rule and replaces its conditions; a
        /// rule without an ID is inserted unless it is empty. Rule rows can be shared, so updating
        /// one here also changes it for other questions linked to it.
        /// </summary>
        private static int PersistQuestionRules(SqlConnection conn, SqlTransaction tx, QuestionUpdateItem question, int userId,
            Dictionary<byte, string> conditionCodes)
        {
            var rules = (question.Rules ?? new List<QuestionRuleSaveItem>())
                .Where(r => r != null)
                .ToList();

            var ruleCount = 0;

            // With ReplaceRules set, all the question's links are deactivated first and only rules
            // in the request are relinked by EnsureQuestionRuleLink; without it, links are only
            // added or reactivated and omitted rules stay linked.
            if (question.ReplaceRules)
            {
                ExecuteNonQuery(conn, tx, @"UPDATE dbo.Tbl_Question_QuestionRule
                      SET IsActive = 0
                      WHERE QuestionID = @QuestionID AND IsActive = 1",
                    new SqlParameter("@QuestionID", SqlDbType.Int) { Value = question.QuestionID });
            }

            foreach (var rule in rules)
            {
                // A rule ID that does not exist throws, rolling back the whole batch.
                if (rule.QuestionRuleID > 0)
                {
                    const string isAttached = "SELECT COUNT(1) FROM dbo.Tbl_QuestionRule WHERE QuestionRuleID = @QuestionRuleID";
                    var itemCount = ExecuteScalar(conn, tx, isAttached,
                        new SqlParameter("@QuestionRuleID", SqlDbType.Int) { Value = rule.QuestionRuleID });
                    if (Convert.ToInt32(itemCount) == 0)
                        throw new InvalidOperationException("قانون پیدا نشد");

                    ExecuteNonQuery(conn, tx, @"UPDATE dbo.Tbl_QuestionRule
                          SET RuleName = @RuleName, RuleDescription = @RuleDescription, IsActive = @IsActive,
                              ModifiedDate = SYSDATETIME(), ModifiedBy = @ModifiedBy
                          WHERE QuestionRuleID = @QuestionRuleID",
                        NVarCharOrNull("@RuleName", rule.RuleName, 200),
                        NVarCharOrNull("@RuleDescription", rule.RuleDescription, 500),
                        new SqlParameter("@IsActive", SqlDbType.Bit) { Value = rule.IsActive },
                        new SqlParameter("@ModifiedBy", SqlDbType.Int) { Value = userId },
                        new SqlParameter("@QuestionRuleID", SqlDbType.Int) { Value = rule.QuestionRuleID });

                    // Conditions are deleted and rebuilt from the request rather than matched one
                    // by one, so condition row IDs change on every save.
                    ExecuteNonQuery(conn, tx, @"DELETE FROM dbo.Tbl_QuestionRuleCondition WHERE QuestionRuleID = @QuestionRuleID",
                        new SqlParameter("@QuestionRuleID", SqlDbType.Int) { Value = rule.QuestionRuleID });
                    InsertRuleConditions(conn, tx, rule.QuestionRuleID, rule, conditionCodes);
                    EnsureQuestionRuleLink(conn, tx, question.QuestionID, rule.QuestionRuleID);
                    ruleCount++;
                    continue;
                }

                // New rules with nothing to store are skipped and not counted.
                if (IsEmptyNewRule(rule, conditionCodes))
                    continue;

                var ruleId = InsertQuestionRule(conn, tx, userId, rule, conditionCodes);
                EnsureQuestionRuleLink(conn, tx, question.QuestionID, ruleId);
                ruleCount++;
            }

            return ruleCount;
        }

        /// <summary>
        /// A rule counts as empty only when it is new (ID 0), has no name or description, and no
        /// condition would produce a stored row; a new rule with just a name is still inserted.
        /// </summary>
        private static bool IsEmptyNewRule(QuestionRuleSaveItem rule, Dictionary<byte, string> conditionCodes)
        {
            if (rule.QuestionRuleID != 0)
                return false;
            if (!string.IsNullOrWhiteSpace(rule.RuleName) || !string.IsNullOrWhiteSpace(rule.RuleDescription))
                return false;
            return !RuleHasPersistableCondition(rule, conditionCodes);
        }

        /// <summary>
        /// Mirrors the skip rules of InsertRuleConditions: a TOUR_SCOPE condition needs a scope
        /// with a positive TourID, any other needs a positive value ID. The conditionCodes indexer
        /// throws for an unknown type ID, so callers validate types first.
        /// </summary>
        private static bool RuleHasPersistableCondition(QuestionRuleSaveItem rule, Dictionary<byte, string> conditionCodes)
        {
            foreach (var c in (rule.Conditions ?? new List<QuestionConditionSaveItem>()).Where(x => x != null))
            {
                var isTourScope = string.Equals(conditionCodes[c.QuestionConditionTypeID], "TOUR_SCOPE",
                    StringComparison.OrdinalIgnoreCase);

                if (isTourScope)
                {
                    if ((c.TourScopes ?? new List<QuestionTourScopeSaveItem>()).Any(ts => ts != null && ts.TourID > 0))
                        return true;
                }
                else if ((c.ValueIds ?? new List<int>()).Any(id => id > 0))
                {
                    return true;
                }
            }

            return false;
        }

        private static string BuildInClause(string prefix, IList<int> ids, out SqlParameter[] parameters)
        {
            var names = new string[ids.Count];
            parameters = new SqlParameter[ids.Count];
            for (var i = 0; i < ids.Count; i++)
            {
                names[i] = "@" + prefix + i;
                parameters[i] = new SqlParameter(names[i], SqlDbType.Int) { Value = ids[i] };
            }

            return string.Join(",", names);
        }

        /// <summary>
        /// Copies name, type and value into new objects, enough for these int parameters, so the
        /// same IN list can be reused by another command.
        /// </summary>
        private static SqlParameter[] CloneParameters(SqlParameter[] source)
        {
            var result = new SqlParameter[source.Length];
            for (var i = 0; i < source.Length; i++)
                result[i] = new SqlParameter(source[i].ParameterName, source[i].SqlDbType) { Value = source[i].Value };
            return result;
        }

        /// <summary>
        /// Inserts the rule row, then its conditions with the new ID; the caller is responsible for
        /// linking it to questions.
        /// </summary>
        private static int InsertQuestionRule(SqlConnection conn, SqlTransaction tx, int userId, QuestionRuleSaveItem rule,
            Dictionary<byte, string> conditionCodes)
        {
            var ruleId = InsertIdentity(conn, tx, @"INSERT INTO dbo.Tbl_QuestionRule (RuleName, RuleDescription, IsActive, CreatedBy)
                  VALUES (@RuleName, @RuleDescription, @IsActive, @CreatedBy)",
                NVarCharOrNull("@RuleName", rule.RuleName, 200),
                NVarCharOrNull("@RuleDescription", rule.RuleDescription, 500),
                new SqlParameter("@IsActive", SqlDbType.Bit) { Value = rule.IsActive },
                new SqlParameter("@CreatedBy", SqlDbType.Int) { Value = userId });

            InsertRuleConditions(conn, tx, ruleId, rule, conditionCodes);
            return ruleId;
        }

        /// <summary>
        /// Keeps at most one link row per question and rule pair: an existing link is reactivated,
        /// otherwise one is inserted, so saving the same rule twice does not duplicate links.
        /// </summary>
        private static void EnsureQuestionRuleLink(SqlConnection conn, SqlTransaction tx, int questionId, int ruleId)
        {
            const string sql = @"SELECT QuestionQuestionRuleID
                  FROM dbo.Tbl_Question_QuestionRule
                  WHERE QuestionID = @QuestionID AND QuestionRuleID = @QuestionRuleID";
            var existing = ExecuteScalar(conn, tx, sql,
                new SqlParameter("@QuestionID", SqlDbType.Int) { Value = questionId },
                new SqlParameter("@QuestionRuleID", SqlDbType.Int) { Value = ruleId });

            if (existing != null && existing != DBNull.Value)
            {
                ExecuteNonQuery(conn, tx, @"UPDATE dbo.Tbl_Question_QuestionRule
                      SET IsActive = 1
                      WHERE QuestionQuestionRuleID = @QuestionQuestionRuleID",
                    new SqlParameter("@QuestionQuestionRuleID", SqlDbType.Int) { Value = Convert.ToInt32(existing) });
                return;
            }

            ExecuteNonQuery(conn, tx, @"INSERT INTO dbo.Tbl_Question_QuestionRule (QuestionID, QuestionRuleID, IsActive)
                  VALUES (@QuestionID, @QuestionRuleID, 1)",
                new SqlParameter("@QuestionID", SqlDbType.Int) { Value = questionId },
                new SqlParameter("@QuestionRuleID", SqlDbType.Int) { Value = ruleId });
        }

        /// <summary>
        /// Inserts one condition row per condition that has something to store, then its values or
        /// tour scopes. Conditions with no usable values or scopes are skipped, so no empty
        /// condition row is written.
        /// </summary>
        private static void InsertRuleConditions(SqlConnection conn, SqlTransaction tx, int ruleId, QuestionRuleSaveItem rule,
            Dictionary<byte, string> conditionCodes)
        {
            foreach (var c in (rule.Conditions ?? new List<QuestionConditionSaveItem>()).Where(x => x != null))
            {
                var isTourScope = string.Equals(conditionCodes[c.QuestionConditionTypeID], "TOUR_SCOPE",
                    StringComparison.OrdinalIgnoreCase);

                // Value IDs are filtered to positive ones and de-duplicated before use.
                var valueIds = (c.ValueIds ?? new List<int>()).Where(id => id > 0).Distinct().ToList();
                var tourScopes = (c.TourScopes ?? new List<QuestionTourScopeSaveItem>())
                    .Where(ts => ts != null && ts.TourID > 0)
                    .ToList();

                if (isTourScope)
                {
                    if (tourScopes.Count == 0)
                        continue;
                }
                else if (valueIds.Count == 0)
                {
                    continue;
                }

                var conditionId = InsertIdentity(conn, tx, @"INSERT INTO dbo.Tbl_QuestionRuleCondition (QuestionRuleID, QuestionConditionTypeID, QuestionMatchTypeID)
                      VALUES (@QuestionRuleID, @QuestionConditionTypeID, @QuestionMatchTypeID)",
                    new SqlParameter("@QuestionRuleID", SqlDbType.Int) { Value = ruleId },
                    new SqlParameter("@QuestionConditionTypeID", SqlDbType.TinyInt) { Value = c.QuestionConditionTypeID },
                    new SqlParameter("@QuestionMatchTypeID", SqlDbType.TinyInt) { Value = c.QuestionMatchTypeID });

                if (isTourScope)
                {
                    var seen = new HashSet<string>();
                    foreach (var scope in tourScopes)
                    {
                        // The key joins tour, sub-tour and package with empty text for nulls, so
                        // tour 5 alone is "5::" and with sub-tour 2 "5:2:"; repeated scopes are
                        // stored once.
                        var scopeKey = scope.TourID + ":" + (scope.SubTourID.HasValue ? scope.SubTourID.Value.ToString() : "")
                            + ":" + (scope.PackageNo.HasValue ? scope.PackageNo.Value.ToString() : "");
                        if (!seen.Add(scopeKey))
                            continue;

                        ExecuteNonQuery(conn, tx, @"INSERT INTO dbo.Tbl_QuestionRuleConditionTourScope (QuestionRuleConditionID, TourID, SubTourID, PackageNo)
                              VALUES (@QuestionRuleConditionID, @TourID, @SubTourID, @PackageNo)",
                            new SqlParameter("@QuestionRuleConditionID", SqlDbType.Int) { Value = conditionId },
                            new SqlParameter("@TourID", SqlDbType.Int) { Value = scope.TourID },
                            NullableInt("@SubTourID", scope.SubTourID),
                            NullableInt("@PackageNo", scope.PackageNo));
                    }

                    continue;
                }

                // Tree conditions store the selected nodes with all descendants, which
                // GetQuestionsByIds later collapses back to the selected roots for display.
                if (conditionCodes.TryGetValue(c.QuestionConditionTypeID, out var condCode)
                    && IsTreeCondition(condCode))
                {
                    valueIds = ExpandTreeDescendants(conn, tx, condCode, valueIds);
                }

                foreach (var valueId in valueIds)
                {
                    ExecuteNonQuery(conn, tx, @"INSERT INTO dbo.Tbl_QuestionRuleConditionValue (QuestionRuleConditionID, ValueID)
                          VALUES (@QuestionRuleConditionID, @ValueID)",
                        new SqlParameter("@QuestionRuleConditionID", SqlDbType.Int) { Value = conditionId },
                        new SqlParameter("@ValueID", SqlDbType.Int) { Value = valueId });
                }
            }
        }

        /// <summary>
        /// Runs a scalar query on the given connection and transaction; tx may be null for reads
        /// outside a transaction.
        /// </summary>
        private static object ExecuteScalar(SqlConnection conn, SqlTransaction tx, string sql, params SqlParameter[] parameters)
        {
            using (var cmd = new SqlCommand(sql, conn, tx))
            {
                if (parameters != null && parameters.Length > 0)
                    cmd.Parameters.AddRange(parameters);
                return cmd.ExecuteScalar();
            }
        }

        private static int InsertIdentity(SqlConnection conn, SqlTransaction tx, string sql, params SqlParameter[] parameters)
        {
            // SCOPE_IDENTITY returns the identity created by the insert in this same batch, so
            // identities generated by triggers or other sessions do not leak in.
            using (var cmd = new SqlCommand(sql + "; SELECT CAST(SCOPE_IDENTITY() AS int);", conn, tx))
            {
                if (parameters != null && parameters.Length > 0)
                    cmd.Parameters.AddRange(parameters);
                return Convert.ToInt32(cmd.ExecuteScalar());
            }
        }

        private static void ExecuteNonQuery(SqlConnection conn, SqlTransaction tx, string sql, params SqlParameter[] parameters)
        {
            using (var cmd = new SqlCommand(sql, conn, tx))
            {
                if (parameters != null && parameters.Length > 0)
                    cmd.Parameters.AddRange(parameters);
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Blank or whitespace text becomes DB NULL and other text is trimmed, so rules saved with
        /// " " for a name store NULL.
        /// </summary>
        private static SqlParameter NVarCharOrNull(string name, string value, int size)
        {
            var p = new SqlParameter(name, SqlDbType.NVarChar, size);
            p.Value = string.IsNullOrWhiteSpace(value) ? (object)DBNull.Value : value.Trim();
            return p;
        }

        /// <summary>
        /// Turns a missing value into DBNull, which the ISNULL(..., -1) scope comparisons then
        /// equate with stored NULLs.
        /// </summary>
        private static SqlParameter NullableInt(string name, int? value)
        {
            var p = new SqlParameter(name, SqlDbType.Int);
            p.Value = value.HasValue ? (object)value.Value : DBNull.Value;
            return p;
        }

        /// <summary>
        /// Returns every question row, active or not, with no filter or ordering, so a consumer can
        /// mirror the table.
        /// </summary>
        public List<QuestionSyncItem> GetSyncQuestions()
        {
            var result = new List<QuestionSyncItem>();
            using (var conn = new SqlConnection(GarratixConfig.ConnectionString))
            {
                conn.Open();
                using (var cmd = new SqlCommand(
                    "SELECT QuestionID, QuestionTypeID, QuestionText, IsActive FROM dbo.Tbl_Question",
                    conn))
                using (var reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        result.Add(new QuestionSyncItem
                        {
                            QuestionID = reader.GetInt32(0),
                            QuestionTypeID = reader.GetByte(1),
                            QuestionText = reader.GetString(2),
                            IsActive = reader.GetBoolean(3)
                        });
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Returns every option row, including deactivated ones, so a consumer can mirror
        /// deactivations.
        /// </summary>
        public List<QuestionOptionSyncItem> GetSyncQuestionOptions()
        {
            var result = new List<QuestionOptionSyncItem>();
            using (var conn = new SqlConnection(GarratixConfig.ConnectionString))
            {
                conn.Open();
                using (var cmd = new SqlCommand(
                    "SELECT QuestionOptionID, QuestionID, OptionText, SortOrder, IsActive FROM dbo.Tbl_QuestionOption",
                    conn))
                using (var reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        result.Add(new QuestionOptionSyncItem
                        {
                            QuestionOptionID = reader.GetInt32(0),
                            QuestionID = reader.GetInt32(1),
                            OptionText = reader.GetString(2),
                            SortOrder = reader.GetInt32(3),
                            IsActive = reader.GetBoolean(4)
                        });
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Returns every display row across all tours with nullable scope columns kept as null.
        /// </summary>
        public List<QuestionTourDisplaySyncItem> GetSyncQuestionTourDisplays()
        {
            var result = new List<QuestionTourDisplaySyncItem>();
            using (var conn = new SqlConnection(GarratixConfig.ConnectionString))
            {
                conn.Open();
                using (var cmd = new SqlCommand(
                    "SELECT QuestionTourDisplayID, QuestionID, TourID, SubTourID, PackageNo, IsRequired, ReadFromPreviousVisit, SortOrder FROM dbo.Tbl_QuestionTourDisplay",
                    conn))
                using (var reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        result.Add(new QuestionTourDisplaySyncItem
                        {
                            QuestionTourDisplayID = reader.GetInt32(0),
                            QuestionID = reader.GetInt32(1),
                            TourID = reader.GetInt32(2),
                            SubTourID = reader.IsDBNull(3) ? (int?)null : reader.GetInt32(3),
                            PackageNo = reader.IsDBNull(4) ? (int?)null : reader.GetInt32(4),
                            IsRequired = reader.GetBoolean(5),
                            ReadFromPreviousVisit = reader.GetBoolean(6),
                            SortOrder = reader.GetInt32(7)
                        });
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// ISNULL turns a null RuleName into an empty string so GetString does not throw on it.
        /// </summary>
        public List<QuestionRuleSyncItem> GetSyncQuestionRules()
        {
            var result = new List<QuestionRuleSyncItem>();
            using (var conn = new SqlConnection(GarratixConfig.ConnectionString))
            {
                conn.Open();
                using (var cmd = new SqlCommand(
                    "SELECT QuestionRuleID, ISNULL(RuleName, N''), IsActive FROM dbo.Tbl_QuestionRule",
                    conn))
                using (var reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        result.Add(new QuestionRuleSyncItem
                        {
                            QuestionRuleID = reader.GetInt32(0),
                            RuleName = reader.GetString(1),
                            IsActive = reader.GetBoolean(2)
                        });
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Returns every question-rule link, including inactive ones left by ReplaceRules.
        /// </summary>
        public List<QuestionQuestionRuleSyncItem> GetSyncQuestionQuestionRules()
        {
            var result = new List<QuestionQuestionRuleSyncItem>();
            using (var conn = new SqlConnection(GarratixConfig.ConnectionString))
            {
                conn.Open();
                using (var cmd = new SqlCommand(
                    "SELECT QuestionQuestionRuleID, QuestionID, QuestionRuleID, IsActive FROM dbo.Tbl_Question_QuestionRule",
                    conn))
                using (var reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        result.Add(new QuestionQuestionRuleSyncItem
                        {
                            QuestionQuestionRuleID = reader.GetInt32(0),
                            QuestionID = reader.GetInt32(1),
                            QuestionRuleID = reader.GetInt32(2),
                            IsActive = reader.GetBoolean(3)
                        });
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Returns every condition row; the conditions rebuilt on each rule update appear here
        /// under new IDs.
        /// </summary>
        public List<QuestionRuleConditionSyncItem> GetSyncQuestionRuleConditions()
        {
            var result = new List<QuestionRuleConditionSyncItem>();
            using (var conn = new SqlConnection(GarratixConfig.ConnectionString))
            {
                conn.Open();
                using (var cmd = new SqlCommand(
                    "SELECT QuestionRuleConditionID, QuestionRuleID, QuestionConditionTypeID, QuestionMatchTypeID FROM dbo.Tbl_QuestionRuleCondition",
                    conn))
                using (var reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        result.Add(new QuestionRuleConditionSyncItem
                        {
                            QuestionRuleConditionID = reader.GetInt32(0),
                            QuestionRuleID = reader.GetInt32(1),
                            QuestionConditionTypeID = reader.GetByte(2),
                            QuestionMatchTypeID = reader.GetByte(3)
                        });
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Returns every stored condition value, including tree descendants added by
        /// ExpandTreeDescendants.
        /// </summary>
        public List<QuestionRuleConditionValueSyncItem> GetSyncQuestionRuleConditionValues()
        {
            var result = new List<QuestionRuleConditionValueSyncItem>();
            using (var conn = new SqlConnection(GarratixConfig.ConnectionString))
            {
                conn.Open();
                using (var cmd = new SqlCommand(
                    "SELECT QuestionRuleConditionID, ValueID FROM dbo.Tbl_QuestionRuleConditionValue",
                    conn))
                using (var reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        result.Add(new QuestionRuleConditionValueSyncItem
                        {
                            QuestionRuleConditionID = reader.GetInt32(0),
                            ValueID = reader.GetInt32(1)
                        });
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Returns every tour scope row with nullable sub-tour and package kept as null.
        /// </summary>
        public List<QuestionRuleConditionTourScopeSyncItem> GetSyncQuestionRuleConditionTourScopes()
        {
            var result = new List<QuestionRuleConditionTourScopeSyncItem>();
            using (var conn = new SqlConnection(GarratixConfig.ConnectionString))
            {
                conn.Open();
                using (var cmd = new SqlCommand(
                    "SELECT QuestionRuleConditionTourScopeID, QuestionRuleConditionID, TourID, SubTourID, PackageNo FROM dbo.Tbl_QuestionRuleConditionTourScope",
                    conn))
                using (var reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        result.Add(new QuestionRuleConditionTourScopeSyncItem
                        {
                            QuestionRuleConditionTourScopeID = reader.GetInt32(0),
                            QuestionRuleConditionID = reader.GetInt32(1),
                            TourID = reader.GetInt32(2),
                            SubTourID = reader.IsDBNull(3) ? (int?)null : reader.GetInt32(3),
                            PackageNo = reader.IsDBNull(4) ? (int?)null : reader.GetInt32(4)
                        });
                    }
                }
            }
            return result;
        }

        #endregion
    }
}
