/*
 * Reference row for a rule condition type: a byte ID, Code, Title and an IsSpecial flag.
 */
using Encrypt_DecryptFile.Encryption;
using System.Security.Cryptography;
using Garratix.Common.Xml;

namespace Garratix.BusinessLogic.QGs
{
    public class QuestionConditionType
    {
        public byte QuestionConditionTypeID { get; set; }
        public string Code { get; set; }
        public string Title { get; set; }
        public bool IsSpecial { get; set; }
    }
}
