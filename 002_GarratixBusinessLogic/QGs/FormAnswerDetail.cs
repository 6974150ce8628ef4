/*
 * Child row of a FormAnswer that records one lookup object by its required LookupObjectID and
 * LookupObjectText, plus an optional entity type number and text. FormQuestionAnswerDetailID is
 * nullable, so a detail can point to a predefined choice row or stand alone. The two Np properties
 * lead to both parents.
 */
using System;
using Encrypt_DecryptFile.Encryption;
using System.Security.Cryptography;
using Garratix.Common.Xml;

namespace Garratix.BusinessLogic.QGs
{
    public class FormAnswerDetail
    {
        public int FormAnswerDetailID { get; set; }
        public int FormAnswerID { get; set; }
        public int LookupObjectID { get; set; }
        public Nullable<int> FormQuestionAnswerDetailID { get; set; }
        public string LookupObjectText { get; set; }
        public Nullable<int> LookupEntityType { get; set; }
        public string LookupEntityTypeText { get; set; }
        public Nullable<int> InsertEditDateID { get; set; }
        public Nullable<int> InsertEditUserID { get; set; }


        public virtual FormAnswer NpFormAnswer { get; set; }
        public virtual FormQuestionAnswerDetail NpFormQuestionAnswerDetail { get; set; }
        
    }
}
