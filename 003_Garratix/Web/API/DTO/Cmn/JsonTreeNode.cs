/*
 * Generic tree node keyed by a string EntityID and ParentID. It holds display text, a byte code,
 * an optional user type and an active flag.
 */
using System;
using Garratix.Web.API.DTO.Cmn;

namespace Garratix.Web.API.DTO.Cmn
{
	public class JsonTreeNode: BaseJsonObject
	{
		public String EntityID { get; set; }
		public String ParentID { get; set; }
		public String Text { get; set; }
        public String FullText { get; set; }
        public Byte Code { get; set; }
        /// <summary>
        /// Nullable, so nodes without a user type carry null.
        /// </summary>
        public Byte? UserTypeID { get; set; }
        public bool IsActive { get; set; }
    }
}
