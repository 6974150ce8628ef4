/*
 * Holds one favorite link between a Darokhane and a User, with both foreign keys nullable and
 * virtual references NpDarokhane and NpUser beside them.
 */
using Garratix.BusinessLogic.Profile;
using Garratix.Common;
using System;
using System.ComponentModel.DataAnnotations;

namespace Garratix.BusinessLogic.Darokhanes
{
    public class FavoriteDarokhane :BaseEntity
    {
        public int FavoriteDarokhaneID { get; set; }
        public Nullable<int> DarokhaneID { get; set; }
        public Nullable<int> UserID { get; set; }
        public Nullable<int> InsertEditDateID { get; set; }
        public Nullable<int> InsertEditUserID { get; set; }
        public virtual Darokhane NpDarokhane { get; set; }
        public virtual User NpUser { get; set; }
    }
}
