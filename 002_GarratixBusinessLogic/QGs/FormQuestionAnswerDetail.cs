/*
 * Predefined choice row under a FormQuestion, optionally also tied to one FormQuestionAnswer. It
 * holds display text, a lookup object ID, a Priority and a nullable Weight. IsDefault and IsActive
 * are nullable ints rather than bools, so callers compare numbers and must handle null.
 * FormAnswerDetail rows reference it.
 */
using System;
using System.Collections.Generic;
using Encrypt_DecryptFile.Encryption;
using System.Security.Cryptography;
using Garratix.Common.Xml;

namespace Garratix.BusinessLogic.QGs
{
    public class FormQuestionAnswerDetail
    {
        public int FormQuestionAnswerDetailID { get; set; }
        public int FormQuestionID { get; set; }
        public Nullable<int> FormQuestionAnswerID { get; set; }
        public int Priority { get; set; }
        public string LookUpText { get; set; }
        public Nullable<int> LookUpObjectID { get; set; }
        public Nullable<int> IsDefault { get; set; }
        public Nullable<int> IsActive { get; set; }
        public Nullable<int> InsertEditDateID { get; set; }
        public Nullable<int> InsertEditUserID { get; set; }
        public Nullable<double> Weight { get; set; }


        public virtual ICollection<FormAnswerDetail> NpFormAnswerDetails { get; set; }
        public virtual FormQuestion NpFormQuestion { get; set; }
        public virtual FormQuestionAnswer NpFormQuestionAnswer { get; set; }
    }
}
