/*
 * Shapes for data from doctor visits: department grades, product adoption and product grade
 * entries, and form answers with their detail rows. FormAnswerStr nests a list of
 * FormAnswerDetailsStr, linked through FormAnswerID, and it is the only type here with logic. Two
 * of its text properties return their stored value through BaseStatic.ReplaceFunction on every
 * read. Every type except DoctorDepartmentGradeStr derives from BaseJsonObject.
 */
namespace Garratix.API.DTO.Tablet.DoctorVisit {
    using System;
    
    
    public class DoctorDepartmentGradeStr {
        
        public int DoctorDepartmentGradeID { get; set; }
        
        public int DoctorID { get; set; }
        
        public short DepartmentID { get; set; }
        
        public Nullable<int> UserID { get; set; }
        
        public Nullable<int> DepartmentGradeID { get; set; }
        
        public Nullable<int> InsertEditDateID { get; set; }
        
        public Nullable<int> InsertEditUserID { get; set; }
        
        public string DepUserText { get; set; }
        
        public string DepName { get; set; }
        
        public string PFullDate { get; set; }
        
        public Nullable<int> DoctorDepartmentGradeID_SQL { get; set; }
        
        public Nullable<int> Status { get; set; }
    }
    
    public class DoctorProductAdoptionStr : Garratix.Web.API.DTO.BaseJsonObject
    {
        
        public int ProductID { get; set; }
        
        public int ProductAdoptionID { get; set; }
        
        public int AdoptionDateID { get; set; }
    }
    
    public class DoctorProductGradesStr : Garratix.Web.API.DTO.BaseJsonObject
    {
        
        public int ProductID { get; set; }
        
        public int ProductGradeID { get; set; }
        
        public int InsertEditDateID { get; set; }
    }
    
    public class FormAnswerDetailsStr : Garratix.Web.API.DTO.BaseJsonObject
    {
        
        public int FormAnswerDetailID { get; set; }
        
        public int FormAnswerID { get; set; }
        
        public int LookupObjectID { get; set; }
        
        public Nullable<int> FormQuestionAnswerDetailID { get; set; }
        
        public string LookupObjectText { get; set; }
        
        public Nullable<int> LookupEntityType { get; set; }
        
        public string LookupEntityTypeText { get; set; }
    }
    
    public class FormAnswerStr : Garratix.Web.API.DTO.BaseJsonObject
    {
        
        public int FormAnswerID { get; set; }
        
        /// <summary>
        /// _AnsweringCode is public and holds the value exactly as it was set. AnsweringCode writes
        /// to it, but reads back through ReplaceFunction, so the two can return different text for
        /// the same object.
        /// </summary>
        public string _AnsweringCode { get; set; }
        public string AnsweringCode
        {
            get
            {
                // The transform runs on each get rather than once on set. The stored value is
                // never rewritten, and every read calls ReplaceFunction again.
                return Garratix.BusinessLogic.Cmn.BaseStatic.ReplaceFunction(_AnsweringCode);
            }
            set
            {
                _AnsweringCode = value;
            }
        }
        
        public int FormID { get; set; }
        
        public int FormQuestionID { get; set; }
        
        public Nullable<int> FormQuestionAnswerID { get; set; }
        
        /// <summary>
        /// EntityID is a nullable byte, so only 0–255 fit. EntityObjectID is a separate nullable
        /// int.
        /// </summary>
        public Nullable<byte> EntityID { get; set; }
        
        public Nullable<int> EntityObjectID { get; set; }
        
        /// <summary>
        /// Txt, DateID, Num, TimeValue and YesNo are each optional. YesNo is a nullable int rather
        /// than a bool, so it is not limited to two values.
        /// </summary>
        public string Txt { get; set; }
        
        public Nullable<int> DateID { get; set; }
        
        public Nullable<double> Num { get; set; }
        
        /// <summary>
        /// Same split as _AnsweringCode: the public backing property keeps the raw time text, and
        /// TimeValue returns it through ReplaceFunction.
        /// </summary>
        public string _TimeValue { get; set; }
        public string TimeValue
        {
            get
            {
                return Garratix.BusinessLogic.Cmn.BaseStatic.ReplaceFunction(_TimeValue);
            }
            set
            {
                _TimeValue = value;
            }
        }
        
        public Nullable<int> YesNo { get; set; }
        
        public Nullable<int> InsertDateID { get; set; }
        
        public Nullable<int> InsertUserID { get; set; }
        
        public Nullable<int> EditDateID { get; set; }
        
        public Nullable<int> EditUserID { get; set; }
        
        /// <summary>
        /// Null until assigned, since nothing here creates the list. Readers must handle a
        /// FormAnswerStr that has no details.
        /// </summary>
        public System.Collections.Generic.List<FormAnswerDetailsStr> FormAnswerDetails { get; set; }
    }
}
