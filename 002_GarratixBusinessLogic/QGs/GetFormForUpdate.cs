/*
 * Matches FormUpdate field for field and adds a nullable ParentFormQuestionID, so one record can
 * also name a parent of the question it carries.
 */
namespace Garratix.BusinessLogic.QGs
{
    public class GetFormForUpdate
    {
        public int FormID { get; set; }

        public string FormName { get; set; }

        public string QuestionType { get; set; }

        public string Question { get; set; }

        public string text { get; set; }

        public double? Num { get; set; }

        public string TimeValue { get; set; }
        
        public int? YesNo { get; set; }

        public int? DateID { get; set; }

        public int? InsertDateID { get; set; }

        public int? InsertUserID { get; set; }

        public int? FormQuestionID { get; set; }

        /// <summary>
        /// Null when no parent question ID is given; it is the one field FormUpdate does not have,
        /// so a value here has nowhere to go in a FormUpdate.
        /// </summary>
        public int? ParentFormQuestionID { get; set; }

        public int? FormQuestionAnswerID { get; set; }

        public string LookupObjectID { get; set; }

        public string LookupObjectText { get; set; }
        
        public string FormQuestionAnswerDetailID { get; set; }
        
        public int? LookUpMode { get; set; }
        
        public string LookUpType { get; set; }
        
        /// <summary>
        /// A byte, so values run from 0 to 255; like IsGroup and IsForce it is never null.
        /// </summary>
        public byte Priority { get; set; }
        
        public bool IsGroup { get; set; }

        public bool IsForce { get; set; }
    }
}
