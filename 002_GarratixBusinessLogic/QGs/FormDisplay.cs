/*
 * Defines three plain data shapes with no behavior: one row per answered question for showing a
 * form, a summary of a form filled in for an entity object, and a form row used in doctor visit
 * searches.
 */
using System.Data.Objects;

namespace Garratix.BusinessLogic.QGs
{
    public class FormDisplay
    {
        public string FormName { get; set; }
        public string Question { get; set; }
        public string QuestionType { get; set; }
        public string AnswerText { get; set; }
        /// <summary>
        /// Nullable, unlike the required FormQuestionAnswerID below.
        /// </summary>
        public long? RowID { get; set; }
        public int FormQuestionAnswerID { get; set; }
        /// <summary>
        /// The parent question ID and name are optional and left null when not set.
        /// </summary>
        public int? ParentFormQuestionID { get; set; }
        public string ParentQuestion_Name { get; set; }
    }
    public class FilledForm 
    {
        public int FormID { get; set; }
        public string FormName { get; set; }
        public int EntityObjectID { get; set; }
        public string AnsweringCode { get; set; }
        public int? InsertDateID { get; set; }
        public int? InsertUserID { get; set; }
    }


    /// <summary>
    /// Carries the same scalar properties as Form but none of its navigation collections.
    /// </summary>
    public class FormDoctorVisitSearch 
    {
        public int FormID { get; set; }
        public string Title { get; set; }
        public int FormTypeID { get; set; }
        public int Priority { get; set; }
        public bool? IsDefault { get; set; }
        public int? StartDateID { get; set; }
        public int? EndDateID { get; set; }
        public bool RtoL { get; set; }
        public bool? IsActive { get; set; }
        public int? InsertDateID { get; set; }
        public int? InsertUserID { get; set; }
        public int? EditDateID { get; set; }
        public int? EditUserID { get; set; }
    }
 
}
