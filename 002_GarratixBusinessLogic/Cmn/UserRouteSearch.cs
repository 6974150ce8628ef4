/*
 * Search row derived from BaseEntity that ties a user to a route with an access type; the user and
 * route IDs come with display names, and the access type has PName and EName strings.
 */
using Garratix.BusinessLogic.Cmn;
using System;
using System.ComponentModel.DataAnnotations;

namespace Garratix.BusinessLogic.Cmn
{
    public class UserRouteSearch : BaseEntity
    {
        public Nullable<long> RowID { get; set; }
        public int UserRouteID { get; set; }
        public int UserID { get; set; }
        public string User_DisplayName { get; set; }
        public int RouteID { get; set; }
        public string Route_Name { get; set; }
        /// <summary>
        /// AccessTypeDfnID is a non-nullable long, so unlike the DfnID fields on InvoiceSearch it
        /// cannot hold null.
        /// </summary>
        public long AccessTypeDfnID { get; set; }
        public string AccessType_PName { get; set; }
        public string AccessType_EName { get; set; }
        public Nullable<int> InsertDateID { get; set; }
        public Nullable<int> InsertUserID { get; set; }
        public Nullable<int> EditDateID { get; set; }
        public Nullable<int> EditUserID { get; set; }
        public string Details { get; set; }
    }
}
