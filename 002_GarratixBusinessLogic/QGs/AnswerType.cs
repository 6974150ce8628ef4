/*
 * Answer-type record with an integer key, EName and PName strings and optional audit date and user
 * IDs. Its collection holds the FormQuestionAnswer rows whose AnswerTypeID refers to it.
 */
using System;
using System.Collections.Generic;
using Encrypt_DecryptFile.Encryption;
using System.Security.Cryptography;
using Garratix.Common.Xml;

namespace Garratix.BusinessLogic.QGs
{
    public class AnswerType
    {
        public int AnswerTypeID { get; set; }
        public string EName { get; set; }
        public string PName { get; set; }
        public Nullable<int> InsertEditDateID { get; set; }
        public Nullable<int> InsertEditUserID { get; set; }


        public virtual ICollection<FormQuestionAnswer> NpFormQuestionAnswers { get; set; }
    }
}
