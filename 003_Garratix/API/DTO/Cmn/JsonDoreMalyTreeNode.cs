/*
 * Holds one tree node with int EntityID and EntityIDStr, a string ParentID, and Text and FullText.
 */
using System.Web;

namespace Garratix.API.DTO.Cmn
{
    public class JsonDoreMalyTreeNode
    {
        public int EntityID { set; get; }
        /// <summary>
        /// EntityIDStr is declared as an int, so it carries a number, not text.
        /// </summary>
        public int EntityIDStr { set; get; }
        public string ParentID { set; get; }
        public string Text { set; get; }
        public string FullText { set; get; }
    }
}
