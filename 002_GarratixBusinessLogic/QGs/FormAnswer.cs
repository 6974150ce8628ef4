/*
 * One stored response to one FormQuestion of one Form. It carries several nullable value fields
 * (Txt, DateID, Num, TimeValue, YesNo), and FormAnswerDetail rows hang off it. Unlike the other
 * entities here, it keeps separate insert and edit audit fields rather than one combined pair.
 */
using System;
using System.Collections.Generic;
using Encrypt_DecryptFile.Encryption;
using System.Security.Cryptography;
using Garratix.Common.Xml;

namespace Garratix.BusinessLogic.QGs
{
    public class FormAnswer
    {
        public int FormAnswerID { get; set; }
        public string AnsweringCode { get; set; }
        public int FormID { get; set; }
        public int FormQuestionID { get; set; }
        /// <summary>
        /// This is nullable, so an answer can exist without pointing to a defined
        /// FormQuestionAnswer. NpFormQuestionAnswer is the matching navigation property.
        /// </summary>
        public Nullable<int> FormQuestionAnswerID { get; set; }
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


        public virtual Form NpForm { get; set; }
        public virtual FormQuestion NpFormQuestion { get; set; }
        public virtual FormQuestionAnswer NpFormQuestionAnswer { get; set; }
        public virtual ICollection<FormAnswerDetail> NpFormAnswerDetails { get; set; }

    }
}
