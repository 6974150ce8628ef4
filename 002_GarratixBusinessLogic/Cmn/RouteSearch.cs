/*
 * Search row with the same fields as Route, but without its navigation collections, its Name
 * validation or the BaseEntity base.
 */
using System;
using System.ComponentModel.DataAnnotations;


namespace Garratix.BusinessLogic.Cmn
{
    public class RouteSearch
    {
        public int RouteID { get; set; }
        public string Name { get; set; }
        public Boolean? IsActive { get; set; }
        public Int32? InsertEditDateID { get; set; }
        public Int32? InsertEditUserID { get; set; }
        
    }
}
