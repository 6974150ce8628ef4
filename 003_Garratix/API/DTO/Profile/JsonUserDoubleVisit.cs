/*
 * Links a user to a double-visit entry by IDs, with one combined insert/edit audit stamp.
 */
using Garratix.Web.API.DTO;
using System;

namespace Garratix.API.DTO.Profile
{

    public class JsonUserDoubleVisit : BaseJsonObject
    {
       
        public int UserDoubleVisitID { get; set; }
        public int UserID { get; set; }
        public int DoubleVisitID { get; set; }
        public Nullable<int> InsertEditDateID { get; set; }
        public Nullable<int> InsertEditUserID { get; set; }
    }
}
