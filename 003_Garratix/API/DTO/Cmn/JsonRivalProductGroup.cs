/*
 * Holds one RivalProductGroup within a tree, with a TreeCode string, a RivalProductGroupFullText
 * and audit IDs.
 */
using System.Web;

namespace Garratix.API.DTO.Cmn
{
    public class JsonRivalProductGroup
    {
    
        public int RivalProductGroupID { set; get; }
        public string Name { set; get; }
        public string TreeCode { set; get; }
        /// <summary>
        /// ParentRivalProductGroupID is nullable, so a group can be stored without a parent.
        /// </summary>
        public int? ParentRivalProductGroupID { set; get; }
        public bool IsActive { set; get; }
        public int? InsertDateID { set; get; }
        public int? InsertUserID { set; get; }
        public int? EditDateID { set; get; }
        public int? EditUserID { set; get; }
        public string RivalProductGroupFullText { set; get; }
    }
}
