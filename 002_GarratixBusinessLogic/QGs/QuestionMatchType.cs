/*
 * Reference row for a condition match type: a byte ID with Code and Title.
 */
using Encrypt_DecryptFile.Encryption;
using System.Security.Cryptography;
using Garratix.Common.Xml;

namespace Garratix.BusinessLogic.QGs
{
    public class QuestionMatchType
    {
        public byte QuestionMatchTypeID { get; set; }
        public string Code { get; set; }
        public string Title { get; set; }
    }
}
