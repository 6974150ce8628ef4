/*
 * Carries one form answer update. It holds the form and question identity and the answer in
 * whichever field fits its kind: text, Num, TimeValue, YesNo, DateID or a lookup object. It also
 * holds lookup settings and the Priority, IsGroup and IsForce markers for the question.
 */
using System;
using System.Xml.Serialization;


namespace Garratix.Web.API.DTO.QGs
{
    public class JsonFormUpdate : BaseJsonObject
    {
        public int FormID { get; set; }
        [XmlElement(IsNullable = true)]
        public string FormName { get; set; }
        [XmlElement(IsNullable = true)]
        public string QuestionType { get; set; }
        [XmlElement(IsNullable = true)]
        public string Question { get; set; }
        /// <summary>
        /// The lower-case name text is kept as written; XmlSerializer uses it as the element name
        /// unless told otherwise.
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string text { get; set; }
        public Nullable<double> Num { get; set; }
        [XmlElement(IsNullable = true)]
        public string TimeValue { get; set; }
        public Nullable<int> YesNo { get; set; }
        public Nullable<int> DateID { get; set; }
        public Nullable<int> InsertDateID { get; set; }
        public Nullable<int> InsertUserID { get; set; }
        public Nullable<int> FormQuestionID { get; set; }
        public Nullable<int> FormQuestionAnswerID { get; set; }
        /// <summary>
        /// LookupObjectID and FormQuestionAnswerDetailID are strings, not ints, so they carry
        /// whatever text a client sends.
        /// </summary>
        public string LookupObjectID { get; set; }
        [XmlElement(IsNullable = true)]
        public string LookupObjectText { get; set; }
        public string FormQuestionAnswerDetailID { get; set; }
        public Nullable<int> LookUpMode { get; set; }
        [XmlElement(IsNullable = true)]
        public string LookUpType { get; set; }
        /// <summary>
        /// Priority is a byte limited to 0 through 255, and IsGroup and IsForce are plain bools
        /// that default to false.
        /// </summary>
        public byte Priority { get; set; }
        public bool IsGroup { get; set; }
        public bool IsForce { get; set; }
        /// <summary>
        /// ParentFormQuestionID is nullable, so a question without a parent carries null.
        /// </summary>
        public Nullable<int> ParentFormQuestionID { get; set; }
        
    }
}
