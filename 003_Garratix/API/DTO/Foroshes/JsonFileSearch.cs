/*
 * Row of a daily Forosh search result that pairs each ID (date, Pakhsh, PakhshMarkaz, Darokhane,
 * product, insert user) with its display text.
 */
using Garratix.Web.API.DTO;
using System;

namespace Garratix.API.DTO.Foroshes
{
    /// <summary>
    /// Extends BaseJsonObject, so it also carries whatever members that base defines.
    /// </summary>
    public class JsonFileSearch : BaseJsonObject
    {

        public int ForoshDailyID { get; set; }
        public Nullable<int> ForoshDateID { get; set; }
        public string ForoshDate { get; set; }
        public int PakhshID { get; set; }
        public Nullable<int> PakhshMarkazID { get; set; }
        public string Pakhsh_Name { get; set; }
        public string PakhshMarkaz_Name { get; set; }
        public Nullable<int> DarokhaneID { get; set; }
        public string Darokhane_Name { get; set; }
        public Nullable<int> ProductID { get; set; }
        public string ProductCode { get; set; }
        public string Product_Name { get; set; }
        public Nullable<int> KhalesNum { get; set; }
        /// <summary>
        /// A nullable long rather than an int, so it holds a wider range than the int-typed
        /// KhalesNum.
        /// </summary>
        public Nullable<long> KhalesFee { get; set; }
        public Nullable<int> InsertDateID { get; set; }
        public string InsertDate { get; set; }
        public Nullable<int> InsertUserID { get; set; }
        public string InsertUser_DisplayName { get; set; }


    }
}
