/*
 * Flat row pairing a location with its parent location, each with an ID, a name and a nullable
 * active flag, plus LocationFullText.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Garratix.Common.Resource;


namespace Garratix.BusinessLogic.Cmn
{
    public class ChildLocation
    {
        /// <summary>
        /// ParentLocationID and LocationID are strings, not ints like LocationID on Company_Search.
        /// </summary>
        public string ParentLocationID { get; set; }
        public Nullable<Boolean> Location_IsActive { get; set; }
        public Nullable<Boolean> ParentLocation_IsActive { get; set; }
        public string Location_Name { get; set; }
        public string LocationFullText { get; set; }        
        public string LocationID { get; set; }
        public string ParentLocation_Name { get; set; }
    }
}
