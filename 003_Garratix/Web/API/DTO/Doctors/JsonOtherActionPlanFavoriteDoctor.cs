/*
 * Holds one action plan type row made of an int key, a PName string and twelve nullable int DOWAP
 * columns. The columns are numbered 11 through 62 as six pairs ending in 1 and 2.
 */
namespace Garratix.Web.API.DTO.Doctors
{
    using System;
    
    public class JsonOtherActionPlanFavoriteDoctor : BaseJsonObject
    {
        public int ActionPlanTypeID { get; set; }
        public string PName { get; set; }
        /// <summary>
        /// The columns are fixed properties rather than a collection, so each one is addressed by
        /// name and the set cannot grow without new members.
        /// </summary>
        public Nullable<int> DOWAP11 { get; set; }
        public Nullable<int> DOWAP12 { get; set; }
        public Nullable<int> DOWAP21 { get; set; }
        public Nullable<int> DOWAP22 { get; set; }
        public Nullable<int> DOWAP31 { get; set; }
        public Nullable<int> DOWAP32 { get; set; }
        public Nullable<int> DOWAP41 { get; set; }
        public Nullable<int> DOWAP42 { get; set; }
        public Nullable<int> DOWAP51 { get; set; }
        public Nullable<int> DOWAP52 { get; set; }
        public Nullable<int> DOWAP61 { get; set; }
        public Nullable<int> DOWAP62 { get; set; }
    }
}
