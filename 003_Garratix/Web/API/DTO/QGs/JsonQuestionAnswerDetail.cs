/*
 * Holds one selectable entry under a form question, optionally tied to a FormQuestionAnswerID,
 * with its Priority, LookUpText, LookUpObjectID, a double Weight, and default and active markers.
 */
using System;
using System.Xml.Serialization;


namespace Garratix.Web.API.DTO.QGs
{
    public class JsonFormQuestionAnswerDetail : BaseJsonObject
    {
        #region properties
        public int FormQuestionAnswerDetailID { get; set; }
        public int FormQuestionID { get; set; }
        public Nullable<int> FormQuestionAnswerID { get; set; }
        public int Priority { get; set; }
        public string LookUpText { get; set; }
        public Nullable<int> LookUpObjectID { get; set; }
        /// <summary>
        /// IsDefault and IsActive are nullable ints rather than bools, so a value may be null, 0, 1
        /// or any other integer.
        /// </summary>
        public Nullable<int> IsDefault { get; set; }
        public Nullable<int> IsActive { get; set; }
        public Nullable<int> InsertEditDateID { get; set; }
        public Nullable<int> InsertEditUserID { get; set; }
        public Nullable<double> Weight { get; set; }
        #endregion

    }
}
