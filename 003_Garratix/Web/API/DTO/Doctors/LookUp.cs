/*
 * Holds one lookup entry: an int key, EName and PName strings, and a combined insert/edit date and
 * user stamp.
 */
namespace Garratix.Web.API.DTO.Doctors
{
    using System;
    
    public class LookUp : BaseJsonObject
    {
        public int LookUpID { get; set; }
        public string EName { get; set; }
        public string PName { get; set; }
        public Nullable<int> InsertEditDateID { get; set; }
        public Nullable<int> InsertEditUserID { get; set; }
    }
}
