/*
 * Question or question group within a Form. ParentFormQuestionID is nullable: rows with null sit
 * at the top, and the others nest under another question. Priority is a byte, which limits it to
 * 0–255. IsForce and IsActive are plain flags, and the collections link to given answers, defined
 * answer slots and choice rows.
 */
using System;
using System.Collections.Generic;
using Encrypt_DecryptFile.Encryption;
using System.Security.Cryptography;
using Garratix.Common.Xml;

namespace Garratix.BusinessLogic.QGs
{
    public class FormQuestion
    {
        public int FormQuestionID { get; set; }
        public int FormID { get; set; }
        public string Title { get; set; }
        public byte Priority { get; set; }
        public bool IsGroup { get; set; }
        public Nullable<int> ParentFormQuestionID { get; set; }
        public string Description { get; set; }
        public bool IsForce { get; set; }
        public bool IsActive { get; set; }
        public Nullable<int> InsertEditDateID { get; set; }
        public Nullable<int> InsertEditUserID { get; set; }

        public virtual Form NpForm { get; set; }
        public virtual ICollection<FormAnswer> NpFormAnswers { get; set; }
        public virtual ICollection<FormQuestionAnswer> NpFormQuestionAnswers { get; set; }
        public virtual ICollection<FormQuestionAnswerDetail> NpFormQuestionAnswerDetails { get; set; }
    }
}
