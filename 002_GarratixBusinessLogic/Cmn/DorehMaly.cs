/*
 * DorehMaly record with a Name and audit IDs; AzTarikh and TaTarikh are each stored twice, once as
 * a nullable int ID and once as a string.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Garratix.Common.Resource;
using System.Linq.Expressions;
using System.Transactions;
using System.Security.Policy;
using System.Web.Configuration;
namespace Garratix.BusinessLogic.Cmn
{
    public class DorehMaly
    {
       
        public Int32 DorehMalyID { get; set; }
        public String Name { get; set; }
        /// <summary>
        /// Nothing here keeps AzTarikhID in step with AzTarikh, or TaTarikhID in step with
        /// TaTarikh.
        /// </summary>
        public Nullable<Int32> AzTarikhID { get; set; }
        public string AzTarikh { get; set; }
        public Nullable<Int32> TaTarikhID { get; set; }
        public string TaTarikh { get; set; }
        public Nullable<Int32> InsertDateID { get; set; }
        public Nullable<Int32> InsertUserID { get; set; }
        public Nullable<Int32> EditDateID { get; set; }
        public Nullable<Int32> EditUserID { get; set; }
    }
}
