/*
 * Describes one answer slot of a form question: the parent FormQuestionID, title, Priority, answer
 * type, a decimal weight, a default value, and the numeric limits and lookup settings that apply
 * to it.
 */
using System;
using System.Xml.Serialization;


namespace Garratix.Web.API.DTO.QGs
{
    public class JsonFormQuestionAnswer : BaseJsonObject
    {
        #region properties
        public int FormQuestionAnswerID { get; set; }
        public int FormQuestionID { get; set; }
        public string Title { get; set; }
        public int Priority { get; set; }
        public int AnswerTypeID { get; set; }
        public Nullable<decimal> WeightA { get; set; }
        public string DefaultValue { get; set; }
        /// <summary>
        /// TxtNumLen, NumStartValue and NumEndValue are nullable, so a limit that does not apply is
        /// null rather than 0.
        /// </summary>
        public Nullable<int> TxtNumLen { get; set; }
        public Nullable<double> NumStartValue { get; set; }
        public Nullable<double> NumEndValue { get; set; }
        /// <summary>
        /// HasOtherChoice, LookUpID and LookUpMode are nullable ints, so null and every integer
        /// value pass through unchecked.
        /// </summary>
        public Nullable<int> HasOtherChoice { get; set; }
        public Nullable<int> LookUpID { get; set; }
        public Nullable<int> LookUpMode { get; set; }
        public Nullable<int> InsertEditDateID { get; set; }
        public Nullable<int> InsertEditUserID { get; set; }
        #endregion

    }
}
