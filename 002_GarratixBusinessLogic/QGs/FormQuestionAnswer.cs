/*
 * Defined answer slot for a FormQuestion, typed by AnswerTypeID through NpAnswerType. It carries
 * an optional WeightA, a default value, a text length and numeric start and end values. It may
 * point to a LookUp through LookUpID and NpLookup. Given answers (FormAnswer) and choice rows
 * (FormQuestionAnswerDetail) refer back to it.
 */
using System;
using System.Collections.Generic;
using Encrypt_DecryptFile.Encryption;
using System.Security.Cryptography;
using Garratix.Common.Xml;

namespace Garratix.BusinessLogic.QGs
{
    public class FormQuestionAnswer
    {
        public int FormQuestionAnswerID { get; set; }
        public int FormQuestionID { get; set; }
        public string Title { get; set; }
        public int Priority { get; set; }
        public int AnswerTypeID { get; set; }
        public Nullable<decimal> WeightA { get; set; }
        public string DefaultValue { get; set; }
        public Nullable<int> TxtNumLen { get; set; }
        public Nullable<double> NumStartValue { get; set; }
        public Nullable<double> NumEndValue { get; set; }
        /// <summary>
        /// HasOtherChoice and LookUpMode are nullable ints. No values for them are defined in this
        /// class, so their meaning comes from the code that reads them.
        /// </summary>
        public Nullable<int> HasOtherChoice { get; set; }
        public Nullable<int> LookUpID { get; set; }
        public Nullable<int> LookUpMode { get; set; }
        public Nullable<int> InsertEditDateID { get; set; }
        public Nullable<int> InsertEditUserID { get; set; }

        public virtual ICollection<FormAnswer> NpFormAnswers { get; set; }
        public virtual AnswerType NpAnswerType { get; set; }
        public virtual FormQuestion NpFormQuestion { get; set; }
        public virtual ICollection<FormQuestionAnswerDetail> NpFormQuestionAnswerDetails { get; set; }
        public virtual LookUp NpLookup { get; set; }
    }
}
