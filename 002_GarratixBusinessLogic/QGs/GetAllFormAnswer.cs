/*
 * Holds one stored form answer and inherits BaseEntity: it names the form and question, an
 * optional FormQuestionAnswerID, an optional entity link, the answer value in typed fields and
 * nullable insert and edit stamps.
 */
namespace Garratix.BusinessLogic.QGs
{
    using System;
    
    public class GetAllFormAnswer : BaseEntity
    {
        public int FormAnswerID { get; set; }
        public string AnsweringCode { get; set; }
        public int FormID { get; set; }
        public int FormQuestionID { get; set; }
        public Nullable<int> FormQuestionAnswerID { get; set; }
        /// <summary>
        /// A nullable byte here, while FormEntity requires EntityID; null means no entity is given.
        /// </summary>
        public Nullable<byte> EntityID { get; set; }
        public Nullable<int> EntityObjectID { get; set; }
        public string Txt { get; set; }
        public Nullable<int> DateID { get; set; }
        public Nullable<double> Num { get; set; }
        public string TimeValue { get; set; }
        public Nullable<int> YesNo { get; set; }
        public Nullable<int> InsertDateID { get; set; }
        public Nullable<int> InsertUserID { get; set; }
        public Nullable<int> EditDateID { get; set; }
        public Nullable<int> EditUserID { get; set; }
    }
}
